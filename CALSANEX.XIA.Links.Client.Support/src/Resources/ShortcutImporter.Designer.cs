namespace CALSANEX.XIA.Links.Client.Support.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
   internal class ShortcutImporter {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ShortcutImporter() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.XIA.Links.Client.Support.Resources.ShortcutImporter", typeof(ShortcutImporter).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Directory not found ({0}).
        /// </summary>
        internal static string DirectoryNotFoundException {
            get {
                return ResourceManager.GetString("DirectoryNotFoundException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drive not found ({0}).
        /// </summary>
        internal static string DriveNotFoundException {
            get {
                return ResourceManager.GetString("DriveNotFoundException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File not found ({0}).
        /// </summary>
        internal static string FileNotFoundException {
            get {
                return ResourceManager.GetString("FileNotFoundException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Directory.
        /// </summary>
        internal static string ImportDirectory {
            get {
                return ResourceManager.GetString("ImportDirectory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drive.
        /// </summary>
        internal static string ImportDrive {
            get {
                return ResourceManager.GetString("ImportDrive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Links an open folder window to {0}.
        /// </summary>
        internal static string ImportedDirectoryDescription {
            get {
                return ResourceManager.GetString("ImportedDirectoryDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exception occurred while attempting to import shortcut ({0}). {1}.
        /// </summary>
        internal static string ImportException {
            get {
                return ResourceManager.GetString("ImportException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File.
        /// </summary>
        internal static string ImportFile {
            get {
                return ResourceManager.GetString("ImportFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link.
        /// </summary>
        internal static string ImportLinkFile {
            get {
                return ResourceManager.GetString("ImportLinkFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modern Application.
        /// </summary>
        internal static string ImportModernApplication {
            get {
                return ResourceManager.GetString("ImportModernApplication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Url.
        /// </summary>
        internal static string ImportUrlFile {
            get {
                return ResourceManager.GetString("ImportUrlFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modern Application Client Registry Requirements.
        /// </summary>
        internal static string ModernApplicationClientRegistryRequirement {
            get {
                return ResourceManager.GetString("ModernApplicationClientRegistryRequirement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Links a Modern Application for {0} with the specified client registry requirements.
        /// </summary>
        internal static string ModernApplicationClientRegistryRequirementDescription {
            get {
                return ResourceManager.GetString("ModernApplicationClientRegistryRequirementDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Web.
        /// </summary>
        internal static string WebShortcut {
            get {
                return ResourceManager.GetString("WebShortcut", resourceCulture);
            }
        }
    }
}

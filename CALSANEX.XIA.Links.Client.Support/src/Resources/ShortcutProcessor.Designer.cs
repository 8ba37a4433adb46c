namespace CALSANEX.XIA.Links.Client.Support.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
   internal class ShortcutProcessor {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ShortcutProcessor() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.XIA.Links.Client.Support.Resources.ShortcutProcessor", typeof(ShortcutProcessor).Assembly);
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
        ///   Looks up a localized string similar to Exception occurred while attempting to get shortcut icon source value ({0}).
        /// </summary>
        internal static string GetProcessedShortcutIconException {
            get {
                return ResourceManager.GetString("GetProcessedShortcutIconException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exception occurred while attempting to get shortcut client file requirement value ({0}, &apos;{1}&apos;, &apos;{2}&apos;).
        /// </summary>
        internal static string GetProcessedShortcutMeetsClientFileRequirementException {
            get {
                return ResourceManager.GetString("GetProcessedShortcutMeetsClientFileRequirementException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exception occurred while attempting to get shortcut client registry requirement value ({0}, &apos;{1}&apos;, &apos;{2}&apos;).
        /// </summary>
        internal static string GetProcessedShortcutMeetsClientRegistryRequirementException {
            get {
                return ResourceManager.GetString("GetProcessedShortcutMeetsClientRegistryRequirementException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom.
        /// </summary>
        internal static string IconSourceString {
            get {
                return ResourceManager.GetString("IconSourceString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The current icon is specified as a custom icon ({0}), which is not found.
        /// </summary>
        internal static string IconSourceStringDescription {
            get {
                return ResourceManager.GetString("IconSourceStringDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Icon size must be one of the following ({0}).
        /// </summary>
        internal static string InvalidIconSizeException {
            get {
                return ResourceManager.GetString("InvalidIconSizeException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing shortcut ({0}, $&apos;{1}&apos;, $&apos;{2}&apos;).
        /// </summary>
        internal static string ProcessingShortcut {
            get {
                return ResourceManager.GetString("ProcessingShortcut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exception occurred while attempting process shortcut ({0}, $&apos;{1}&apos;, $&apos;{2}&apos;). {3}.
        /// </summary>
        internal static string ProcessingShortcutException {
            get {
                return ResourceManager.GetString("ProcessingShortcutException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shortcut process already in progress ({0}).
        /// </summary>
        internal static string ProcessInProgressException {
            get {
                return ResourceManager.GetString("ProcessInProgressException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing shortcut icon value ({0}, $&apos;{1}&apos;, $&apos;{2}&apos;).
        /// </summary>
        internal static string ProcessShortcutIcon {
            get {
                return ResourceManager.GetString("ProcessShortcutIcon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid shortcut client file validation numeric data type ({0}, $&apos;{1}&apos;, $&apos;{2}&apos;).
        /// </summary>
        internal static string RegistryInvalidNumericDataTypeException {
            get {
                return ResourceManager.GetString("RegistryInvalidNumericDataTypeException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid shortcut client file validation string data type ({0}, $&apos;{1}&apos;, $&apos;{2}&apos;).
        /// </summary>
        internal static string RegistryInvalidStringDataTypeException {
            get {
                return ResourceManager.GetString("RegistryInvalidStringDataTypeException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shortcut custom icon file not found ({0}).
        /// </summary>
        internal static string ShortcutCustomIconNotFoundException {
            get {
                return ResourceManager.GetString("ShortcutCustomIconNotFoundException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shortcut is not valid and access to repair shortcut is denied ({0}).
        /// </summary>
        internal static string ShortcutRepairAccessDeniedWarning {
            get {
                return ResourceManager.GetString("ShortcutRepairAccessDeniedWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shortcut is not valid and repair shortcut feature is not configured ({0}).
        /// </summary>
        internal static string ShortcutRepairInvalidWarning {
            get {
                return ResourceManager.GetString("ShortcutRepairInvalidWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shortcut is not valid and required path was not found ({0}).
        /// </summary>
        internal static string ShortcutRepairPathNotFoundWarning {
            get {
                return ResourceManager.GetString("ShortcutRepairPathNotFoundWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exception occurred while attempting to perform shortcut client file requirement validation against a string ({0}, &apos;{1}&apos;, &apos;{2}&apos;).
        /// </summary>
        internal static string UnexpectedRegistryValueValidationTypeException {
            get {
                return ResourceManager.GetString("UnexpectedRegistryValueValidationTypeException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown shortcut client file validation type ({0}, $&apos;{1}&apos;, $&apos;{2}&apos;).
        /// </summary>
        internal static string UnknownClientRequirementTypeException {
            get {
                return ResourceManager.GetString("UnknownClientRequirementTypeException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown shortcut icon source ({0}).
        /// </summary>
        internal static string UnknownIconSourceException {
            get {
                return ResourceManager.GetString("UnknownIconSourceException", resourceCulture);
            }
        }
    }
}

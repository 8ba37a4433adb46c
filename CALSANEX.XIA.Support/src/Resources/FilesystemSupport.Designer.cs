namespace CALSANEX.XIA.Support.Resources {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class FilesystemSupport {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal FilesystemSupport() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.XIA.Support.Resources.FilesystemSupport", typeof(FilesystemSupport).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string GetFullPathException {
            get {
                return ResourceManager.GetString("GetFullPathException", resourceCulture);
            }
        }
        
        internal static string SourcePathNotSpecifiedException {
            get {
                return ResourceManager.GetString("SourcePathNotSpecifiedException", resourceCulture);
            }
        }
        
        internal static string DestinationPathNotSpecifiedException {
            get {
                return ResourceManager.GetString("DestinationPathNotSpecifiedException", resourceCulture);
            }
        }
        
        internal static string SourceDestinationInvalidException {
            get {
                return ResourceManager.GetString("SourceDestinationInvalidException", resourceCulture);
            }
        }
        
        internal static string SourceNotFoundException {
            get {
                return ResourceManager.GetString("SourceNotFoundException", resourceCulture);
            }
        }
        
        internal static string DestinationExistsException {
            get {
                return ResourceManager.GetString("DestinationExistsException", resourceCulture);
            }
        }
        
        internal static string CopyDirectoryException {
            get {
                return ResourceManager.GetString("CopyDirectoryException", resourceCulture);
            }
        }
    }
}

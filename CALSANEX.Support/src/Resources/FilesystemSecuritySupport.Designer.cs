namespace CALSANEX.Support.Resources {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class FilesystemSecuritySupport {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal FilesystemSecuritySupport() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.Support.Resources.FilesystemSecuritySupport", typeof(FilesystemSecuritySupport).Assembly);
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
        
        internal static string ChangeOwnerException {
            get {
                return ResourceManager.GetString("ChangeOwnerException", resourceCulture);
            }
        }
        
        internal static string EnableInheritanceException {
            get {
                return ResourceManager.GetString("EnableInheritanceException", resourceCulture);
            }
        }
        
        internal static string FileDirectoryNotFoundException {
            get {
                return ResourceManager.GetString("FileDirectoryNotFoundException", resourceCulture);
            }
        }
        
        internal static string ReplaceChildPermissionsException {
            get {
                return ResourceManager.GetString("ReplaceChildPermissionsException", resourceCulture);
            }
        }
    }
}

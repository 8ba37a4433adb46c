namespace CALSANEX.Support.Resources {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class FileSupport {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal FileSupport() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.Support.Resources.FileSupport", typeof(FileSupport).Assembly);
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
        
        internal static string GetPercentFreeException {
            get {
                return ResourceManager.GetString("GetPercentFreeException", resourceCulture);
            }
        }
        
        internal static string GetPercentUsedException {
            get {
                return ResourceManager.GetString("GetPercentUsedException", resourceCulture);
            }
        }
        
        internal static string PathNotSpecifiedException {
            get {
                return ResourceManager.GetString("PathNotSpecifiedException", resourceCulture);
            }
        }
        
        internal static string ReadAllTextSharedException {
            get {
                return ResourceManager.GetString("ReadAllTextSharedException", resourceCulture);
            }
        }
    }
}

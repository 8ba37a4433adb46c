namespace CALSANEX.Support.Resources {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class GraphicsSupport {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal GraphicsSupport() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.Support.Resources.GraphicsSupport", typeof(GraphicsSupport).Assembly);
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
        
        internal static string DrawImageFileException {
            get {
                return ResourceManager.GetString("DrawImageFileException", resourceCulture);
            }
        }
        
        internal static string FileNotFoundException {
            get {
                return ResourceManager.GetString("FileNotFoundException", resourceCulture);
            }
        }
        
        internal static string FilenameNotSpecifiedException {
            get {
                return ResourceManager.GetString("FilenameNotSpecifiedException", resourceCulture);
            }
        }
        
        internal static string MeasureStringException {
            get {
                return ResourceManager.GetString("MeasureStringException", resourceCulture);
            }
        }
        
        internal static string TruncateStringException {
            get {
                return ResourceManager.GetString("TruncateStringException", resourceCulture);
            }
        }
    }
}

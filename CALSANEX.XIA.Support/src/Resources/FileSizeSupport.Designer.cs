namespace CALSANEX.XIA.Support.Resources {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class FileSizeSupport {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal FileSizeSupport() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.XIA.Support.Resources.FileSizeSupport", typeof(FileSizeSupport).Assembly);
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
        
        internal static string BitString {
            get {
                return ResourceManager.GetString("BitString", resourceCulture);
            }
        }
        
        internal static string BitsString {
            get {
                return ResourceManager.GetString("BitsString", resourceCulture);
            }
        }
        
        internal static string ByteString {
            get {
                return ResourceManager.GetString("ByteString", resourceCulture);
            }
        }
        
        internal static string ConvertBitsToStringException {
            get {
                return ResourceManager.GetString("ConvertBitsToStringException", resourceCulture);
            }
        }
        
        internal static string ConvertKilobytesToStringException {
            get {
                return ResourceManager.GetString("ConvertKilobytesToStringException", resourceCulture);
            }
        }
        
        internal static string ConvertMegabytesToStringException {
            get {
                return ResourceManager.GetString("ConvertMegabytesToStringException", resourceCulture);
            }
        }
        
        internal static string ConvertToStringException {
            get {
                return ResourceManager.GetString("ConvertToStringException", resourceCulture);
            }
        }
    }
}

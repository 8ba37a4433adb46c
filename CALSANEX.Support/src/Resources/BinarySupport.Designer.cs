namespace CALSANEX.Support.Resources {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class BinarySupport {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal BinarySupport() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.Support.Resources.BinarySupport", typeof(BinarySupport).Assembly);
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
        
        internal static string ConvertHexStringException {
            get {
                return ResourceManager.GetString("ConvertHexStringException", resourceCulture);
            }
        }
        
        internal static string InitializeArrayException {
            get {
                return ResourceManager.GetString("InitializeArrayException", resourceCulture);
            }
        }
        
        internal static string IsValidHexStringException {
            get {
                return ResourceManager.GetString("IsValidHexStringException", resourceCulture);
            }
        }
        
        internal static string ToBinaryStringException {
            get {
                return ResourceManager.GetString("ToBinaryStringException", resourceCulture);
            }
        }
        
        internal static string ToByteArrayException {
            get {
                return ResourceManager.GetString("ToByteArrayException", resourceCulture);
            }
        }
        
        internal static string ToHexStringBytesException {
            get {
                return ResourceManager.GetString("ToHexStringBytesException", resourceCulture);
            }
        }
        
        internal static string ToHexStringException {
            get {
                return ResourceManager.GetString("ToHexStringException", resourceCulture);
            }
        }
    }
}

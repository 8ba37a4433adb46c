namespace CALSANEX.Support.Resources {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DataReaderSupport {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal DataReaderSupport() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.Support.Resources.DataReaderSupport", typeof(DataReaderSupport).Assembly);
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
        
        internal static string GetBinaryException {
            get {
                return ResourceManager.GetString("GetBinaryException", resourceCulture);
            }
        }
        
        internal static string GetBooleanException {
            get {
                return ResourceManager.GetString("GetBooleanException", resourceCulture);
            }
        }
        
        internal static string GetDateTimeException {
            get {
                return ResourceManager.GetString("GetDateTimeException", resourceCulture);
            }
        }
        
        internal static string GetDecimalException {
            get {
                return ResourceManager.GetString("GetDecimalException", resourceCulture);
            }
        }
        
        internal static string GetGuidException {
            get {
                return ResourceManager.GetString("GetGuidException", resourceCulture);
            }
        }
        
        internal static string GetInt64Exception {
            get {
                return ResourceManager.GetString("GetInt64Exception", resourceCulture);
            }
        }
        
        internal static string GetIntegerException {
            get {
                return ResourceManager.GetString("GetIntegerException", resourceCulture);
            }
        }
        
        internal static string GetStringException {
            get {
                return ResourceManager.GetString("GetStringException", resourceCulture);
            }
        }
        
        internal static string InvalidCastException {
            get {
                return ResourceManager.GetString("InvalidCastException", resourceCulture);
            }
        }
    }
}

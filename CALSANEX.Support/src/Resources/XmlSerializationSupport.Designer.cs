namespace CALSANEX.Support.Resources {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class XmlSerializationSupport {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal XmlSerializationSupport() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.Support.Resources.XmlSerializationSupport", typeof(XmlSerializationSupport).Assembly);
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
        
        internal static string LoadXmlException {
            get {
                return ResourceManager.GetString("LoadXmlException", resourceCulture);
            }
        }
        
        internal static string PrivateKeyNotSpecifiedException {
            get {
                return ResourceManager.GetString("PrivateKeyNotSpecifiedException", resourceCulture);
            }
        }
        
        internal static string SignXmlException {
            get {
                return ResourceManager.GetString("SignXmlException", resourceCulture);
            }
        }
        
        internal static string SignatureModifiedException {
            get {
                return ResourceManager.GetString("SignatureModifiedException", resourceCulture);
            }
        }
        
        internal static string SignatureNotFoundException {
            get {
                return ResourceManager.GetString("SignatureNotFoundException", resourceCulture);
            }
        }
        
        internal static string ToXmlException {
            get {
                return ResourceManager.GetString("ToXmlException", resourceCulture);
            }
        }
        
        internal static string ValueNullException {
            get {
                return ResourceManager.GetString("ValueNullException", resourceCulture);
            }
        }
        
        internal static string XmlSerializerCustomSerializerRequiredWarning {
            get {
                return ResourceManager.GetString("XmlSerializerCustomSerializerRequiredWarning", resourceCulture);
            }
        }
    }
}

namespace CALSANEX.Windows.UI.Resources {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class IPv4AddressTextBox {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal IPv4AddressTextBox() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.Windows.UI.Resources.IPv4AddressTextBox", typeof(IPv4AddressTextBox).Assembly);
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
        
        internal static string AddressPasteNotHandledException {
            get {
                return ResourceManager.GetString("AddressPasteNotHandledException", resourceCulture);
            }
        }
        
        internal static string InvalidOctet {
            get {
                return ResourceManager.GetString("InvalidOctet", resourceCulture);
            }
        }
        
        internal static string InvalidOctetTitle {
            get {
                return ResourceManager.GetString("InvalidOctetTitle", resourceCulture);
            }
        }
    }
}

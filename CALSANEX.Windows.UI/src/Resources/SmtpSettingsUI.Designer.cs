namespace CALSANEX.Windows.UI.Resources {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SmtpSettingsUI {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal SmtpSettingsUI() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.Windows.UI.Resources.SmtpSettingsUI", typeof(SmtpSettingsUI).Assembly);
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
        
        internal static string FromAddressInvalidException {
            get {
                return ResourceManager.GetString("FromAddressInvalidException", resourceCulture);
            }
        }
        
        internal static string FromAddressNotSpecifiedException {
            get {
                return ResourceManager.GetString("FromAddressNotSpecifiedException", resourceCulture);
            }
        }
        
        internal static string HostNotSpecifiedException {
            get {
                return ResourceManager.GetString("HostNotSpecifiedException", resourceCulture);
            }
        }
        
        internal static string PortNotSpecifiedException {
            get {
                return ResourceManager.GetString("PortNotSpecifiedException", resourceCulture);
            }
        }
        
        internal static string SendTestEmailHandlerNullException {
            get {
                return ResourceManager.GetString("SendTestEmailHandlerNullException", resourceCulture);
            }
        }
        
        internal static string SendTestEmailTitle {
            get {
                return ResourceManager.GetString("SendTestEmailTitle", resourceCulture);
            }
        }
        
        internal static string TimeoutNotSpecifiedException {
            get {
                return ResourceManager.GetString("TimeoutNotSpecifiedException", resourceCulture);
            }
        }
    }
}

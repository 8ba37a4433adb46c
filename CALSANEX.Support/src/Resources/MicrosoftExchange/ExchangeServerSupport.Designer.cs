namespace CALSANEX.Support.Resources.MicrosoftExchange {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ExchangeServerSupport {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal ExchangeServerSupport() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.Support.Resources.MicrosoftExchange.ExchangeServerSupport", typeof(ExchangeServerSupport).Assembly);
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
        
        internal static string ComputerNotDomainMemberException {
            get {
                return ResourceManager.GetString("ComputerNotDomainMemberException", resourceCulture);
            }
        }
        
        internal static string DetectExchangeServerException {
            get {
                return ResourceManager.GetString("DetectExchangeServerException", resourceCulture);
            }
        }
        
        internal static string DetectExchangeServers {
            get {
                return ResourceManager.GetString("DetectExchangeServers", resourceCulture);
            }
        }
        
        internal static string DetectExchangeServersAutomaticException {
            get {
                return ResourceManager.GetString("DetectExchangeServersAutomaticException", resourceCulture);
            }
        }
        
        internal static string DetectExchangeServersException {
            get {
                return ResourceManager.GetString("DetectExchangeServersException", resourceCulture);
            }
        }
        
        internal static string DetectedExchangeServer {
            get {
                return ResourceManager.GetString("DetectedExchangeServer", resourceCulture);
            }
        }
        
        internal static string ExchangeNotInstalledException {
            get {
                return ResourceManager.GetString("ExchangeNotInstalledException", resourceCulture);
            }
        }
        
        internal static string ServerVersionNotSupportedException {
            get {
                return ResourceManager.GetString("ServerVersionNotSupportedException", resourceCulture);
            }
        }
    }
}

namespace CALSANEX.XIA.Support.Resources.PowerShell {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class PowerShellConnectionSupport {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal PowerShellConnectionSupport() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.XIA.Support.Resources.PowerShell.PowerShellConnectionSupport", typeof(PowerShellConnectionSupport).Assembly);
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
        
        internal static string ConnectedCustomPowerShellRunspace {
            get {
                return ResourceManager.GetString("ConnectedCustomPowerShellRunspace", resourceCulture);
            }
        }
        
        internal static string ConnectedPowerShellRunspace {
            get {
                return ResourceManager.GetString("ConnectedPowerShellRunspace", resourceCulture);
            }
        }
        
        internal static string ConnectingLocalRunspace {
            get {
                return ResourceManager.GetString("ConnectingLocalRunspace", resourceCulture);
            }
        }
        
        internal static string ConnectingLocalRunspaceOwnProcess {
            get {
                return ResourceManager.GetString("ConnectingLocalRunspaceOwnProcess", resourceCulture);
            }
        }
        
        internal static string ConnectingPowerShellRunspace {
            get {
                return ResourceManager.GetString("ConnectingPowerShellRunspace", resourceCulture);
            }
        }
        
        internal static string ConnectingPowerShellRunspaceCustomShell {
            get {
                return ResourceManager.GetString("ConnectingPowerShellRunspaceCustomShell", resourceCulture);
            }
        }
        
        internal static string ConnectingPowerShellSpecificCredentials {
            get {
                return ResourceManager.GetString("ConnectingPowerShellSpecificCredentials", resourceCulture);
            }
        }
        
        internal static string ConnectionFailedException {
            get {
                return ResourceManager.GetString("ConnectionFailedException", resourceCulture);
            }
        }
        
        internal static string HttpsConnectionFailedAttemptHttp {
            get {
                return ResourceManager.GetString("HttpsConnectionFailedAttemptHttp", resourceCulture);
            }
        }
        
        internal static string MachineNameNotSpecifiedException {
            get {
                return ResourceManager.GetString("MachineNameNotSpecifiedException", resourceCulture);
            }
        }
    }
}

namespace CALSANEX.Support.Resources {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class NetworkSupport {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal NetworkSupport() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.Support.Resources.NetworkSupport", typeof(NetworkSupport).Assembly);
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
        
        internal static string AddressNotIPv4Exception {
            get {
                return ResourceManager.GetString("AddressNotIPv4Exception", resourceCulture);
            }
        }
        
        internal static string CidrMaskInvalidException {
            get {
                return ResourceManager.GetString("CidrMaskInvalidException", resourceCulture);
            }
        }
        
        internal static string ConvertCidrMaskException {
            get {
                return ResourceManager.GetString("ConvertCidrMaskException", resourceCulture);
            }
        }
        
        internal static string ConvertIPv4ToLongException {
            get {
                return ResourceManager.GetString("ConvertIPv4ToLongException", resourceCulture);
            }
        }
        
        internal static string ConvertToCidrMaskException {
            get {
                return ResourceManager.GetString("ConvertToCidrMaskException", resourceCulture);
            }
        }
        
        internal static string FirstAddressNotInterNetworkException {
            get {
                return ResourceManager.GetString("FirstAddressNotInterNetworkException", resourceCulture);
            }
        }
        
        internal static string GetDefaultIPv4BroadcastAddressException {
            get {
                return ResourceManager.GetString("GetDefaultIPv4BroadcastAddressException", resourceCulture);
            }
        }
        
        internal static string GetIPv4BroadcastAddressException {
            get {
                return ResourceManager.GetString("GetIPv4BroadcastAddressException", resourceCulture);
            }
        }
        
        internal static string GetIPv4BroadcastAddressesException {
            get {
                return ResourceManager.GetString("GetIPv4BroadcastAddressesException", resourceCulture);
            }
        }
        
        internal static string GetUncServerNameException {
            get {
                return ResourceManager.GetString("GetUncServerNameException", resourceCulture);
            }
        }
        
        internal static string IsLocalMachineException {
            get {
                return ResourceManager.GetString("IsLocalMachineException", resourceCulture);
            }
        }
        
        internal static string IsLocalMachineInSubnetException {
            get {
                return ResourceManager.GetString("IsLocalMachineInSubnetException", resourceCulture);
            }
        }
        
        internal static string IsOnlineException {
            get {
                return ResourceManager.GetString("IsOnlineException", resourceCulture);
            }
        }
        
        internal static string NoAddressSpecified {
            get {
                return ResourceManager.GetString("NoAddressSpecified", resourceCulture);
            }
        }
        
        internal static string SecondAddressNotInterNetworkException {
            get {
                return ResourceManager.GetString("SecondAddressNotInterNetworkException", resourceCulture);
            }
        }
        
        internal static string StandardizeMacAddressException {
            get {
                return ResourceManager.GetString("StandardizeMacAddressException", resourceCulture);
            }
        }
        
        internal static string SubnetMaskInvalidIPv4SubnetMaskException {
            get {
                return ResourceManager.GetString("SubnetMaskInvalidIPv4SubnetMaskException", resourceCulture);
            }
        }
        
        internal static string ValueNotUncException {
            get {
                return ResourceManager.GetString("ValueNotUncException", resourceCulture);
            }
        }
    }
}

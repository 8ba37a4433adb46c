namespace CALSANEX.Support.Resources {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ComputerManagementSupport {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal ComputerManagementSupport() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.Support.Resources.ComputerManagementSupport", typeof(ComputerManagementSupport).Assembly);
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
        
        internal static string ComputerSystemClassNotFoundException {
            get {
                return ResourceManager.GetString("ComputerSystemClassNotFoundException", resourceCulture);
            }
        }
        
        internal static string ComputerSystemProductClassNotFoundException {
            get {
                return ResourceManager.GetString("ComputerSystemProductClassNotFoundException", resourceCulture);
            }
        }
        
        internal static string GetComputerDomainNameException {
            get {
                return ResourceManager.GetString("GetComputerDomainNameException", resourceCulture);
            }
        }
        
        internal static string GetDomainRoleException {
            get {
                return ResourceManager.GetString("GetDomainRoleException", resourceCulture);
            }
        }
        
        internal static string GetNetBiosNameException {
            get {
                return ResourceManager.GetString("GetNetBiosNameException", resourceCulture);
            }
        }
        
        internal static string GetOperatingSystemNameException {
            get {
                return ResourceManager.GetString("GetOperatingSystemNameException", resourceCulture);
            }
        }
        
        internal static string GetSerialNumberException {
            get {
                return ResourceManager.GetString("GetSerialNumberException", resourceCulture);
            }
        }
        
        internal static string OperatingSystemClassNotFoundException {
            get {
                return ResourceManager.GetString("OperatingSystemClassNotFoundException", resourceCulture);
            }
        }
    }
}

namespace CALSANEX.XIA.Support.Resources.PowerShell {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class PowerShellRunspaceSupport {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal PowerShellRunspaceSupport() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.XIA.Support.Resources.PowerShell.PowerShellRunspaceSupport", typeof(PowerShellRunspaceSupport).Assembly);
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
        
        internal static string GetHostVersionException {
            get {
                return ResourceManager.GetString("GetHostVersionException", resourceCulture);
            }
        }
        
        internal static string ModuleNameNotSpecifiedException {
            get {
                return ResourceManager.GetString("ModuleNameNotSpecifiedException", resourceCulture);
            }
        }
        
        internal static string ModuleNotInstalledException {
            get {
                return ResourceManager.GetString("ModuleNotInstalledException", resourceCulture);
            }
        }
        
        internal static string GetInstalledModuleVersionException {
            get {
                return ResourceManager.GetString("GetInstalledModuleVersionException", resourceCulture);
            }
        }
        
        internal static string NoCommandSpecifiedException {
            get {
                return ResourceManager.GetString("NoCommandSpecifiedException", resourceCulture);
            }
        }
        
        internal static string IsCommandAvailableException {
            get {
                return ResourceManager.GetString("IsCommandAvailableException", resourceCulture);
            }
        }
        
        internal static string IsModuleInstalledException {
            get {
                return ResourceManager.GetString("IsModuleInstalledException", resourceCulture);
            }
        }
        
        internal static string ImportModuleException {
            get {
                return ResourceManager.GetString("ImportModuleException", resourceCulture);
            }
        }
        
        internal static string CreateNewObjectException {
            get {
                return ResourceManager.GetString("CreateNewObjectException", resourceCulture);
            }
        }
    }
}

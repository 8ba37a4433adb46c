namespace CALSANEX.XIA.Links.Client.Support.Resources {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ClientRegistry {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal ClientRegistry() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.XIA.Links.Client.Support.Resources.ClientRegistry", typeof(ClientRegistry).Assembly);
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
        
        internal static string LoadSettings {
            get {
                return ResourceManager.GetString("LoadSettings", resourceCulture);
            }
        }
        
        internal static string LoadLocalSettings {
            get {
                return ResourceManager.GetString("LoadLocalSettings", resourceCulture);
            }
        }
        
        internal static string LoadSettingsException {
            get {
                return ResourceManager.GetString("LoadSettingsException", resourceCulture);
            }
        }
        
        internal static string SaveSettings {
            get {
                return ResourceManager.GetString("SaveSettings", resourceCulture);
            }
        }
        
        internal static string SaveSettingsException {
            get {
                return ResourceManager.GetString("SaveSettingsException", resourceCulture);
            }
        }
        
        internal static string GetCurrentClientRegistrySettingsException {
            get {
                return ResourceManager.GetString("GetCurrentClientRegistrySettingsException", resourceCulture);
            }
        }
    }
}

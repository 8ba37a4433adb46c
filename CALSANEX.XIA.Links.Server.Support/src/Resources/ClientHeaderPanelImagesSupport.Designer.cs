namespace CALSANEX.XIA.Links.Server.Support.Resources {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ClientHeaderPanelImagesSupport {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal ClientHeaderPanelImagesSupport() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.XIA.Links.Server.Support.Resources.ClientHeaderPanelImagesSupport", typeof(ClientHeaderPanelImagesSupport).Assembly);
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
        
        internal static string GetClientHeaderPanelImages {
            get {
                return ResourceManager.GetString("GetClientHeaderPanelImages", resourceCulture);
            }
        }
        
        internal static string SetClientHeaderPanelImages {
            get {
                return ResourceManager.GetString("SetClientHeaderPanelImages", resourceCulture);
            }
        }
        
        internal static string SetClientHeaderPanelImage {
            get {
                return ResourceManager.GetString("SetClientHeaderPanelImage", resourceCulture);
            }
        }
    }
}

namespace CALSANEX.XIA.Links.Client.Resources {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ClientHeaderPanelSettingsUI {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal ClientHeaderPanelSettingsUI() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.XIA.Links.Client.Resources.ClientHeaderPanelSettingsUI", typeof(ClientHeaderPanelSettingsUI).Assembly);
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
        
        internal static string BrowseHeaderPanelImageTitle {
            get {
                return ResourceManager.GetString("BrowseHeaderPanelImageTitle", resourceCulture);
            }
        }
        
        internal static string HeightInvalidException {
            get {
                return ResourceManager.GetString("HeightInvalidException", resourceCulture);
            }
        }
        
        internal static string ImageFilesFilter {
            get {
                return ResourceManager.GetString("ImageFilesFilter", resourceCulture);
            }
        }
        
        internal static string InvalidFileTypeException {
            get {
                return ResourceManager.GetString("InvalidFileTypeException", resourceCulture);
            }
        }
    }
}

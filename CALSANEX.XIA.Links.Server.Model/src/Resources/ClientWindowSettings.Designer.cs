namespace CALSANEX.XIA.Links.Server.Model.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ClientWindowSettings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ClientWindowSettings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.XIA.Links.Server.Model.Resources.ClientWindowSettings", typeof(ClientWindowSettings).Assembly);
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
        
        internal static string ClientWindowSettingsString {
            get {
                return ResourceManager.GetString("ClientWindowSettingsString", resourceCulture);
            }
        }
        
        internal static string DefaultTitleBarText {
            get {
                return ResourceManager.GetString("DefaultTitleBarText", resourceCulture);
            }
        }
        
        internal static string Height {
            get {
                return ResourceManager.GetString("Height", resourceCulture);
            }
        }
        
        internal static string HeightDescription {
            get {
                return ResourceManager.GetString("HeightDescription", resourceCulture);
            }
        }
        
        internal static string SaveWindowSize {
            get {
                return ResourceManager.GetString("SaveWindowSize", resourceCulture);
            }
        }
        
        internal static string SaveWindowSizeDescription {
            get {
                return ResourceManager.GetString("SaveWindowSizeDescription", resourceCulture);
            }
        }
        
        internal static string ShowCloseButton {
            get {
                return ResourceManager.GetString("ShowCloseButton", resourceCulture);
            }
        }
        
        internal static string ShowCloseButtonDescription {
            get {
                return ResourceManager.GetString("ShowCloseButtonDescription", resourceCulture);
            }
        }
        
        internal static string TitleBarText {
            get {
                return ResourceManager.GetString("TitleBarText", resourceCulture);
            }
        }
        
        internal static string TitleBarTextDescription {
            get {
                return ResourceManager.GetString("TitleBarTextDescription", resourceCulture);
            }
        }
        
        internal static string Width {
            get {
                return ResourceManager.GetString("Width", resourceCulture);
            }
        }
        
        internal static string WidthDescription {
            get {
                return ResourceManager.GetString("WidthDescription", resourceCulture);
            }
        }
        
        internal static string WindowState {
            get {
                return ResourceManager.GetString("WindowState", resourceCulture);
            }
        }
        
        internal static string WindowStateDescription {
            get {
                return ResourceManager.GetString("WindowStateDescription", resourceCulture);
            }
        }
    }
}

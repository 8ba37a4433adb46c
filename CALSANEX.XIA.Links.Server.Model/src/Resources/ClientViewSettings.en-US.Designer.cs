namespace CALSANEX.XIA.Links.Server.Model.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ClientViewSettings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ClientViewSettings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.XIA.Links.Server.Model.Resources.ClientViewSettings", typeof(ClientViewSettings).Assembly);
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
        
        internal static string AllowChangeViewMode {
            get {
                return ResourceManager.GetString("AllowChangeViewMode", resourceCulture);
            }
        }
        
        internal static string AllowChangeViewModeDescription {
            get {
                return ResourceManager.GetString("AllowChangeViewModeDescription", resourceCulture);
            }
        }
        
        internal static string AllShortcutsSectionDescription {
            get {
                return ResourceManager.GetString("AllShortcutsSectionDescription", resourceCulture);
            }
        }
        
        internal static string AllShortcutsSectionDescriptionDefaultValue {
            get {
                return ResourceManager.GetString("AllShortcutsSectionDescriptionDefaultValue", resourceCulture);
            }
        }
        
        internal static string AllShortcutsSectionDescriptionDescription {
            get {
                return ResourceManager.GetString("AllShortcutsSectionDescriptionDescription", resourceCulture);
            }
        }
        
        internal static string ClientViewSettingsString {
            get {
                return ResourceManager.GetString("ClientViewSettingsString", resourceCulture);
            }
        }
        
        internal static string DefaultSectionIdentifier {
            get {
                return ResourceManager.GetString("DefaultSectionIdentifier", resourceCulture);
            }
        }
        
        internal static string DefaultSectionIdentifierDescription {
            get {
                return ResourceManager.GetString("DefaultSectionIdentifierDescription", resourceCulture);
            }
        }
        
        internal static string DefaultViewMode {
            get {
                return ResourceManager.GetString("DefaultViewMode", resourceCulture);
            }
        }
        
        internal static string DefaultViewModeDescription {
            get {
                return ResourceManager.GetString("DefaultViewModeDescription", resourceCulture);
            }
        }
        
        internal static string Details {
            get {
                return ResourceManager.GetString("Details", resourceCulture);
            }
        }
        
        internal static string FontName {
            get {
                return ResourceManager.GetString("FontName", resourceCulture);
            }
        }
        
        internal static string FontNameDescription {
            get {
                return ResourceManager.GetString("FontNameDescription", resourceCulture);
            }
        }
        
        internal static string HideEmptySections {
            get {
                return ResourceManager.GetString("HideEmptySections", resourceCulture);
            }
        }
        
        internal static string HideEmptySectionsDescription {
            get {
                return ResourceManager.GetString("HideEmptySectionsDescription", resourceCulture);
            }
        }
        
        internal static string LargeIcons {
            get {
                return ResourceManager.GetString("LargeIcons", resourceCulture);
            }
        }
        
        internal static string MediumIcons {
            get {
                return ResourceManager.GetString("MediumIcons", resourceCulture);
            }
        }
        
        internal static string ShowAllShortcutsSection {
            get {
                return ResourceManager.GetString("ShowAllShortcutsSection", resourceCulture);
            }
        }
        
        internal static string ShowAllShortcutsSectionDescription {
            get {
                return ResourceManager.GetString("ShowAllShortcutsSectionDescription", resourceCulture);
            }
        }
        
        internal static string Tiles {
            get {
                return ResourceManager.GetString("Tiles", resourceCulture);
            }
        }
    }
}

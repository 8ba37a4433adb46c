namespace CALSANEX.XIA.Links.Server.Model.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ClientsSettings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ClientsSettings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.XIA.Links.Server.Model.Resources.ClientsSettings", typeof(ClientsSettings).Assembly);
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
        
        internal static string ClientSettingsValidationException {
            get {
                return ResourceManager.GetString("ClientSettingsValidationException", resourceCulture);
            }
        }
        
        internal static string ClientsSettingsSummary {
            get {
                return ResourceManager.GetString("ClientsSettingsSummary", resourceCulture);
            }
        }
        
        internal static string DefaultSystemAdministratorSettingsDescription {
            get {
                return ResourceManager.GetString("DefaultSystemAdministratorSettingsDescription", resourceCulture);
            }
        }
        
        internal static string DefaultSystemAdministratorSettingsDisplayName {
            get {
                return ResourceManager.GetString("DefaultSystemAdministratorSettingsDisplayName", resourceCulture);
            }
        }
        
        internal static string DefaultSystemAdministratorSettingsHomePageDescription {
            get {
                return ResourceManager.GetString("DefaultSystemAdministratorSettingsHomePageDescription", resourceCulture);
            }
        }
        
        internal static string DefaultUserSettingsDescription {
            get {
                return ResourceManager.GetString("DefaultUserSettingsDescription", resourceCulture);
            }
        }
        
        internal static string DefaultUserSettingsDisplayName {
            get {
                return ResourceManager.GetString("DefaultUserSettingsDisplayName", resourceCulture);
            }
        }
        
        internal static string DefaultUserSettingsHomePageDescription {
            get {
                return ResourceManager.GetString("DefaultUserSettingsHomePageDescription", resourceCulture);
            }
        }
        
        internal static string DisabledSummary {
            get {
                return ResourceManager.GetString("DisabledSummary", resourceCulture);
            }
        }
        
        internal static string DisplayNameNotSpecifiedException {
            get {
                return ResourceManager.GetString("DisplayNameNotSpecifiedException", resourceCulture);
            }
        }
        
        internal static string DragAndDrop {
            get {
                return ResourceManager.GetString("DragAndDrop", resourceCulture);
            }
        }
        
        internal static string DragAndDropDescription {
            get {
                return ResourceManager.GetString("DragAndDropDescription", resourceCulture);
            }
        }
        
        internal static string DuplicateDisplayName {
            get {
                return ResourceManager.GetString("DuplicateDisplayName", resourceCulture);
            }
        }
        
        internal static string Favorites {
            get {
                return ResourceManager.GetString("Favorites", resourceCulture);
            }
        }
        
        internal static string FavoritesDescription {
            get {
                return ResourceManager.GetString("FavoritesDescription", resourceCulture);
            }
        }
        
        internal static string General {
            get {
                return ResourceManager.GetString("General", resourceCulture);
            }
        }
        
        internal static string GeneralDescription {
            get {
                return ResourceManager.GetString("GeneralDescription", resourceCulture);
            }
        }
        
        internal static string HeaderPanel {
            get {
                return ResourceManager.GetString("HeaderPanel", resourceCulture);
            }
        }
        
        internal static string HeaderPanelDescription {
            get {
                return ResourceManager.GetString("HeaderPanelDescription", resourceCulture);
            }
        }
        
        internal static string HomePage {
            get {
                return ResourceManager.GetString("HomePage", resourceCulture);
            }
        }
        
        internal static string HomePageDescription {
            get {
                return ResourceManager.GetString("HomePageDescription", resourceCulture);
            }
        }
        
        internal static string Identifier {
            get {
                return ResourceManager.GetString("Identifier", resourceCulture);
            }
        }
        
        internal static string IdentifierDescription {
            get {
                return ResourceManager.GetString("IdentifierDescription", resourceCulture);
            }
        }
        
        internal static string Items {
            get {
                return ResourceManager.GetString("Items", resourceCulture);
            }
        }
        
        internal static string ItemsDescription {
            get {
                return ResourceManager.GetString("ItemsDescription", resourceCulture);
            }
        }
        
        internal static string Localization {
            get {
                return ResourceManager.GetString("Localization", resourceCulture);
            }
        }
        
        internal static string LocalizationDescription {
            get {
                return ResourceManager.GetString("LocalizationDescription", resourceCulture);
            }
        }
        
        internal static string Menu {
            get {
                return ResourceManager.GetString("Menu", resourceCulture);
            }
        }
        
        internal static string MenuDescription {
            get {
                return ResourceManager.GetString("MenuDescription", resourceCulture);
            }
        }
        
        internal static string Navigation {
            get {
                return ResourceManager.GetString("Navigation", resourceCulture);
            }
        }
        
        internal static string NavigationDescription {
            get {
                return ResourceManager.GetString("NavigationDescription", resourceCulture);
            }
        }
        
        internal static string OfflineMode {
            get {
                return ResourceManager.GetString("OfflineMode", resourceCulture);
            }
        }
        
        internal static string OfflineModeDescription {
            get {
                return ResourceManager.GetString("OfflineModeDescription", resourceCulture);
            }
        }
        
        internal static string Permissions {
            get {
                return ResourceManager.GetString("Permissions", resourceCulture);
            }
        }
        
        internal static string PermissionsDescription {
            get {
                return ResourceManager.GetString("PermissionsDescription", resourceCulture);
            }
        }
        
        internal static string Search {
            get {
                return ResourceManager.GetString("Search", resourceCulture);
            }
        }
        
        internal static string SearchDescription {
            get {
                return ResourceManager.GetString("SearchDescription", resourceCulture);
            }
        }
        
        internal static string ShortcutProcessor {
            get {
                return ResourceManager.GetString("ShortcutProcessor", resourceCulture);
            }
        }
        
        internal static string ShortcutProcessorDescription {
            get {
                return ResourceManager.GetString("ShortcutProcessorDescription", resourceCulture);
            }
        }
        
        internal static string TitlePanel {
            get {
                return ResourceManager.GetString("TitlePanel", resourceCulture);
            }
        }
        
        internal static string TitlePanelDescription {
            get {
                return ResourceManager.GetString("TitlePanelDescription", resourceCulture);
            }
        }
        
        internal static string View {
            get {
                return ResourceManager.GetString("View", resourceCulture);
            }
        }
        
        internal static string ViewDescription {
            get {
                return ResourceManager.GetString("ViewDescription", resourceCulture);
            }
        }
        
        internal static string Window {
            get {
                return ResourceManager.GetString("Window", resourceCulture);
            }
        }
        
        internal static string WindowDescription {
            get {
                return ResourceManager.GetString("WindowDescription", resourceCulture);
            }
        }
        
        internal static string YourOrganization {
            get {
                return ResourceManager.GetString("YourOrganization", resourceCulture);
            }
        }
    }
}

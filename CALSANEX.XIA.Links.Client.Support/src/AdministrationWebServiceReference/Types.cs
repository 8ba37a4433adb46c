namespace CALSANEX.XIA.Links.Client.Support.AdministrationWebServiceReference {
    using CALSANEX.XIA.Links.Server.Model;
    using CALSANEX.XIA.Links.Server.Model.Licensing;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://calsanex-solutions.com/xialinks/ManagementWebService")]
    public partial class ClientLocalizationValues : GlobalSerializableBase {
        
        private string aboutMenuField;
        
        private string addUserFavoriteMenuField;
        
        private string addUserFavoritesMenuField;
        
        private string administrationMenuField;
        
        private string allShortcutsSectionNameField;
        
        private string clientsSettingsMenuField;
        
        private string connectMenuField;
        
        private string deleteShortcutMenuField;
        
        private string detailsMenuField;
        
        private string diagnosticsMenuField;
        
        private string duplicateShortcutMenuField;
        
        private string enableLoggingMenuField;
        
        private string exitMenuField;
        
        private string favoritesTitleField;
        
        private string fileMenuField;
        
        private string groupPolicyTemplatesMenuField;
        
        private string helpMenuField;
        
        private string homePageSectionNameField;
        
        private string importClassicConfigurationMenuField;
        
        private string largeIconsMenuField;
        
        private string mediumIconsMenuField;
        
        private string newShortcutMenuField;
        
        private string newDirectoryShortcutMenuField;
        
        private string newFileShortcutMenuField;
        
        private string newWebShortcutMenuField;
        
        private string offlineStatusField;
        
        private string onlineStatusField;
        
        private string openFavoriteMenuField;
        
        private string openMenuField;
        
        private string refreshMenuField;
        
        private string reloadShortcutUsageDataMenuField;
        
        private string removeUserFavoriteConfirmationField;
        
        private string removeUserFavoritesConfirmationField;
        
        private string removeUserFavoriteMenuField;
        
        private string removeUserFavoritesMenuField;
        
        private string removeUserFavoriteTitleField;
        
        private string removeUserFavoritesTitleField;
        
        private string renameShortcutMenuField;
        
        private string repairShortcutMenuField;
        
        private string searchTitleField;
        
        private string serverSettingsMenuField;
        
        private string shortcutPropertiesMenuField;
        
        private string shortcutsTitleField;
        
        private string showLoggingDirectoryMenuField;
        
        private string showNavigationMenuField;
        
        private string showUnavailableShortcutsMenuField;

        private string tilesMenuField;

        private string toolsMenuField;

        private string viewHelpMenuField;

        private string viewMenuField;

        private string viewModeMenuField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string AboutMenu {
            get {
                return this.aboutMenuField;
            }
            set {
                this.aboutMenuField = value;
                this.RaisePropertyChanged("AboutMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string AddUserFavoriteMenu {
            get {
                return this.addUserFavoriteMenuField;
            }
            set {
                this.addUserFavoriteMenuField = value;
                this.RaisePropertyChanged("AddUserFavoriteMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string AddUserFavoritesMenu {
            get {
                return this.addUserFavoritesMenuField;
            }
            set {
                this.addUserFavoritesMenuField = value;
                this.RaisePropertyChanged("AddUserFavoritesMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string AdministrationMenu {
            get {
                return this.administrationMenuField;
            }
            set {
                this.administrationMenuField = value;
                this.RaisePropertyChanged("AdministrationMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string AllShortcutsSectionName {
            get {
                return this.allShortcutsSectionNameField;
            }
            set {
                this.allShortcutsSectionNameField = value;
                this.RaisePropertyChanged("AllShortcutsSectionName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string ClientsSettingsMenu {
            get {
                return this.clientsSettingsMenuField;
            }
            set {
                this.clientsSettingsMenuField = value;
                this.RaisePropertyChanged("ClientsSettingsMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string ConnectMenu {
            get {
                return this.connectMenuField;
            }
            set {
                this.connectMenuField = value;
                this.RaisePropertyChanged("ConnectMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string DeleteShortcutMenu {
            get {
                return this.deleteShortcutMenuField;
            }
            set {
                this.deleteShortcutMenuField = value;
                this.RaisePropertyChanged("DeleteShortcutMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string DetailsMenu {
            get {
                return this.detailsMenuField;
            }
            set {
                this.detailsMenuField = value;
                this.RaisePropertyChanged("DetailsMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string DiagnosticsMenu {
            get {
                return this.diagnosticsMenuField;
            }
            set {
                this.diagnosticsMenuField = value;
                this.RaisePropertyChanged("DiagnosticsMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string DuplicateShortcutMenu {
            get {
                return this.duplicateShortcutMenuField;
            }
            set {
                this.duplicateShortcutMenuField = value;
                this.RaisePropertyChanged("DuplicateShortcutMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string EnableLoggingMenu {
            get {
                return this.enableLoggingMenuField;
            }
            set {
                this.enableLoggingMenuField = value;
                this.RaisePropertyChanged("EnableLoggingMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string ExitMenu {
            get {
                return this.exitMenuField;
            }
            set {
                this.exitMenuField = value;
                this.RaisePropertyChanged("ExitMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string FavoritesTitle {
            get {
                return this.favoritesTitleField;
            }
            set {
                this.favoritesTitleField = value;
                this.RaisePropertyChanged("FavoritesTitle");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string FileMenu {
            get {
                return this.fileMenuField;
            }
            set {
                this.fileMenuField = value;
                this.RaisePropertyChanged("FileMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string GroupPolicyTemplatesMenu {
            get {
                return this.groupPolicyTemplatesMenuField;
            }
            set {
                this.groupPolicyTemplatesMenuField = value;
                this.RaisePropertyChanged("GroupPolicyTemplatesMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string HelpMenu {
            get {
                return this.helpMenuField;
            }
            set {
                this.helpMenuField = value;
                this.RaisePropertyChanged("HelpMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string HomePageSectionName {
            get {
                return this.homePageSectionNameField;
            }
            set {
                this.homePageSectionNameField = value;
                this.RaisePropertyChanged("HomePageSectionName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string ImportClassicConfigurationMenu {
            get {
                return this.importClassicConfigurationMenuField;
            }
            set {
                this.importClassicConfigurationMenuField = value;
                this.RaisePropertyChanged("ImportClassicConfigurationMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string LargeIconsMenu {
            get {
                return this.largeIconsMenuField;
            }
            set {
                this.largeIconsMenuField = value;
                this.RaisePropertyChanged("LargeIconsMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string MediumIconsMenu {
            get {
                return this.mediumIconsMenuField;
            }
            set {
                this.mediumIconsMenuField = value;
                this.RaisePropertyChanged("MediumIconsMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string NewShortcutMenu {
            get {
                return this.newShortcutMenuField;
            }
            set {
                this.newShortcutMenuField = value;
                this.RaisePropertyChanged("NewShortcutMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string NewDirectoryShortcutMenu {
            get {
                return this.newDirectoryShortcutMenuField;
            }
            set {
                this.newDirectoryShortcutMenuField = value;
                this.RaisePropertyChanged("NewDirectoryShortcutMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string NewFileShortcutMenu {
            get {
                return this.newFileShortcutMenuField;
            }
            set {
                this.newFileShortcutMenuField = value;
                this.RaisePropertyChanged("NewFileShortcutMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string NewWebShortcutMenu {
            get {
                return this.newWebShortcutMenuField;
            }
            set {
                this.newWebShortcutMenuField = value;
                this.RaisePropertyChanged("NewWebShortcutMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string OfflineStatus {
            get {
                return this.offlineStatusField;
            }
            set {
                this.offlineStatusField = value;
                this.RaisePropertyChanged("OfflineStatus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string OnlineStatus {
            get {
                return this.onlineStatusField;
            }
            set {
                this.onlineStatusField = value;
                this.RaisePropertyChanged("OnlineStatus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string OpenFavoriteMenu {
            get {
                return this.openFavoriteMenuField;
            }
            set {
                this.openFavoriteMenuField = value;
                this.RaisePropertyChanged("OpenFavoriteMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string OpenMenu {
            get {
                return this.openMenuField;
            }
            set {
                this.openMenuField = value;
                this.RaisePropertyChanged("OpenMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string RefreshMenu {
            get {
                return this.refreshMenuField;
            }
            set {
                this.refreshMenuField = value;
                this.RaisePropertyChanged("RefreshMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string ReloadShortcutUsageDataMenu {
            get {
                return this.reloadShortcutUsageDataMenuField;
            }
            set {
                this.reloadShortcutUsageDataMenuField = value;
                this.RaisePropertyChanged("ReloadShortcutUsageDataMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public string RemoveUserFavoriteConfirmation {
            get {
                return this.removeUserFavoriteConfirmationField;
            }
            set {
                this.removeUserFavoriteConfirmationField = value;
                this.RaisePropertyChanged("RemoveUserFavoriteConfirmation");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public string RemoveUserFavoritesConfirmation {
            get {
                return this.removeUserFavoritesConfirmationField;
            }
            set {
                this.removeUserFavoritesConfirmationField = value;
                this.RaisePropertyChanged("RemoveUserFavoritesConfirmation");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public string RemoveUserFavoriteMenu {
            get {
                return this.removeUserFavoriteMenuField;
            }
            set {
                this.removeUserFavoriteMenuField = value;
                this.RaisePropertyChanged("RemoveUserFavoriteMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string RemoveUserFavoritesMenu {
            get {
                return this.removeUserFavoritesMenuField;
            }
            set {
                this.removeUserFavoritesMenuField = value;
                this.RaisePropertyChanged("RemoveUserFavoritesMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public string RemoveUserFavoriteTitle {
            get {
                return this.removeUserFavoriteTitleField;
            }
            set {
                this.removeUserFavoriteTitleField = value;
                this.RaisePropertyChanged("RemoveUserFavoriteTitle");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public string RemoveUserFavoritesTitle {
            get {
                return this.removeUserFavoritesTitleField;
            }
            set {
                this.removeUserFavoritesTitleField = value;
                this.RaisePropertyChanged("RemoveUserFavoritesTitle");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public string RenameShortcutMenu {
            get {
                return this.renameShortcutMenuField;
            }
            set {
                this.renameShortcutMenuField = value;
                this.RaisePropertyChanged("RenameShortcutMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public string RepairShortcutMenu {
            get {
                return this.repairShortcutMenuField;
            }
            set {
                this.repairShortcutMenuField = value;
                this.RaisePropertyChanged("RepairShortcutMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public string SearchTitle {
            get {
                return this.searchTitleField;
            }
            set {
                this.searchTitleField = value;
                this.RaisePropertyChanged("SearchTitle");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public string ServerSettingsMenu {
            get {
                return this.serverSettingsMenuField;
            }
            set {
                this.serverSettingsMenuField = value;
                this.RaisePropertyChanged("ServerSettingsMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public string ShortcutPropertiesMenu {
            get {
                return this.shortcutPropertiesMenuField;
            }
            set {
                this.shortcutPropertiesMenuField = value;
                this.RaisePropertyChanged("ShortcutPropertiesMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public string ShortcutsTitle {
            get {
                return this.shortcutsTitleField;
            }
            set {
                this.shortcutsTitleField = value;
                this.RaisePropertyChanged("ShortcutsTitle");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public string ShowLoggingDirectoryMenu {
            get {
                return this.showLoggingDirectoryMenuField;
            }
            set {
                this.showLoggingDirectoryMenuField = value;
                this.RaisePropertyChanged("ShowLoggingDirectoryMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        public string ShowNavigationMenu {
            get {
                return this.showNavigationMenuField;
            }
            set {
                this.showNavigationMenuField = value;
                this.RaisePropertyChanged("ShowNavigationMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=45)]
        public string ShowUnavailableShortcutsMenu {
            get {
                return this.showUnavailableShortcutsMenuField;
            }
            set {
                this.showUnavailableShortcutsMenuField = value;
                this.RaisePropertyChanged("ShowUnavailableShortcutsMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=46)]
        public string TilesMenu {
            get {
                return this.tilesMenuField;
            }
            set {
                this.tilesMenuField = value;
                this.RaisePropertyChanged("TilesMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=47)]
        public string ToolsMenu {
            get {
                return this.toolsMenuField;
            }
            set {
                this.toolsMenuField = value;
                this.RaisePropertyChanged("ToolsMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=48)]
        public string ViewHelpMenu {
            get {
                return this.viewHelpMenuField;
            }
            set {
                this.viewHelpMenuField = value;
                this.RaisePropertyChanged("ViewHelpMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=49)]
        public string ViewMenu {
            get {
                return this.viewMenuField;
            }
            set {
                this.viewMenuField = value;
                this.RaisePropertyChanged("ViewMenu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=50)]
        public string ViewModeMenu {
            get {
                return this.viewModeMenuField;
            }
            set {
                this.viewModeMenuField = value;
                this.RaisePropertyChanged("ViewModeMenu");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://calsanex-solutions.com/xialinks/ManagementWebService")]
    public partial class ClientLocalizationSettings : GlobalSerializableBase {
        
        private ClientLocalizationValues valuesField;
        
        private bool enabledField;
        
        private bool useRightToLeftField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ClientLocalizationValues Values {
            get {
                return this.valuesField;
            }
            set {
                this.valuesField = value;
                this.RaisePropertyChanged("Values");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
                this.RaisePropertyChanged("Enabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool UseRightToLeft {
            get {
                return this.useRightToLeftField;
            }
            set {
                this.useRightToLeftField = value;
                this.RaisePropertyChanged("UseRightToLeft");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://calsanex-solutions.com/xialinks/ManagementWebService")]
    public partial class ClientSettings : GlobalSerializableBase {
        
        private ClientLocalizationSettings localizationField;
        
        private ClientDragAndDropSettings dragAndDropField;
        
        private ClientFavoritesSettings favoritesField;
        
        private ClientGeneralSettings generalField;
        
        private ClientHeaderPanelSettings headerPanelField;
        
        private ClientHomePageSettings homePageField;
        
        private ClientMenuSettings menuField;
        
        private ClientNavigationSettings navigationField;
        
        private ClientOfflineModeSettings offlineModeField;
        
        private ServerPermission permissionsField;
        
        private ClientSearchSettings searchField;
        
        private ClientShortcutProcessorSettings shortcutProcessorField;
        
        private ClientTitlePanelSettings titlePanelField;
        
        private ClientViewSettings viewField;
        
        private ClientWindowSettings windowField;
        
        private System.Guid identifierField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ClientLocalizationSettings Localization {
            get {
                return this.localizationField;
            }
            set {
                this.localizationField = value;
                this.RaisePropertyChanged("Localization");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ClientDragAndDropSettings DragAndDrop {
            get {
                return this.dragAndDropField;
            }
            set {
                this.dragAndDropField = value;
                this.RaisePropertyChanged("DragAndDrop");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ClientFavoritesSettings Favorites {
            get {
                return this.favoritesField;
            }
            set {
                this.favoritesField = value;
                this.RaisePropertyChanged("Favorites");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ClientGeneralSettings General {
            get {
                return this.generalField;
            }
            set {
                this.generalField = value;
                this.RaisePropertyChanged("General");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public ClientHeaderPanelSettings HeaderPanel {
            get {
                return this.headerPanelField;
            }
            set {
                this.headerPanelField = value;
                this.RaisePropertyChanged("HeaderPanel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public ClientHomePageSettings HomePage {
            get {
                return this.homePageField;
            }
            set {
                this.homePageField = value;
                this.RaisePropertyChanged("HomePage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public ClientMenuSettings Menu {
            get {
                return this.menuField;
            }
            set {
                this.menuField = value;
                this.RaisePropertyChanged("Menu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public ClientNavigationSettings Navigation {
            get {
                return this.navigationField;
            }
            set {
                this.navigationField = value;
                this.RaisePropertyChanged("Navigation");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public ClientOfflineModeSettings OfflineMode {
            get {
                return this.offlineModeField;
            }
            set {
                this.offlineModeField = value;
                this.RaisePropertyChanged("OfflineMode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public ServerPermission Permissions {
            get {
                return this.permissionsField;
            }
            set {
                this.permissionsField = value;
                this.RaisePropertyChanged("Permissions");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public ClientSearchSettings Search {
            get {
                return this.searchField;
            }
            set {
                this.searchField = value;
                this.RaisePropertyChanged("Search");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public ClientShortcutProcessorSettings ShortcutProcessor {
            get {
                return this.shortcutProcessorField;
            }
            set {
                this.shortcutProcessorField = value;
                this.RaisePropertyChanged("ShortcutProcessor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public ClientTitlePanelSettings TitlePanel {
            get {
                return this.titlePanelField;
            }
            set {
                this.titlePanelField = value;
                this.RaisePropertyChanged("TitlePanel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public ClientViewSettings View {
            get {
                return this.viewField;
            }
            set {
                this.viewField = value;
                this.RaisePropertyChanged("View");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public ClientWindowSettings Window {
            get {
                return this.windowField;
            }
            set {
                this.windowField = value;
                this.RaisePropertyChanged("Window");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.Guid Identifier {
            get {
                return this.identifierField;
            }
            set {
                this.identifierField = value;
                this.RaisePropertyChanged("Identifier");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://calsanex-solutions.com/xialinks/ManagementWebService")]
    public partial class ClientsSettings : GlobalSerializableBase {
        
        private ClientSettings[] clientSettingsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ClientSettings", Order=0)]
        public ClientSettings[] ClientSettings {
            get {
                return this.clientSettingsField;
            }
            set {
                this.clientSettingsField = value;
                this.RaisePropertyChanged("ClientSettings");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://calsanex-solutions.com/xialinks/ManagementWebService")]
    public partial class XiaLinksEnterpriseLicense : BaseLicense {
        
        private string[] coverageValuesField;
        
        private LicenseCoverageType coverageTypeField;
        
        private string coverageTypeStringField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("CoverageValue")]
        public string[] CoverageValues {
            get {
                return this.coverageValuesField;
            }
            set {
                this.coverageValuesField = value;
                this.RaisePropertyChanged("CoverageValues");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public LicenseCoverageType CoverageType {
            get {
                return this.coverageTypeField;
            }
            set {
                this.coverageTypeField = value;
                this.RaisePropertyChanged("CoverageType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CoverageTypeString {
            get {
                return this.coverageTypeStringField;
            }
            set {
                this.coverageTypeStringField = value;
                this.RaisePropertyChanged("CoverageTypeString");
            }
        }
    }
}

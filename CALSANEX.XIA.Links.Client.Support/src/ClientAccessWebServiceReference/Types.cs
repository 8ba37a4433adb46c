namespace CALSANEX.XIA.Links.Client.Support.ClientAccessWebServiceReference
{
    using System.Xml.Serialization;
    using CALSANEX.XIA.Links.Server.Model;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://calsanex-solutions.com/xialinks/XiaLinksWebService")]
    public class ClientLocalizationValues : GlobalSerializableBase
    {
        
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

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string AboutMenu
        {
            get
            {
                return this.aboutMenuField;
            }
            set
            {
                this.aboutMenuField = value;
                RaisePropertyChanged("AboutMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string AddUserFavoriteMenu
        {
            get
            {
                return this.addUserFavoriteMenuField;
            }
            set
            {
                this.addUserFavoriteMenuField = value;
                RaisePropertyChanged("AddUserFavoriteMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string AddUserFavoritesMenu
        {
            get
            {
                return this.addUserFavoritesMenuField;
            }
            set
            {
                this.addUserFavoritesMenuField = value;
                RaisePropertyChanged("AddUserFavoritesMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string AdministrationMenu
        {
            get
            {
                return this.administrationMenuField;
            }
            set
            {
                this.administrationMenuField = value;
                RaisePropertyChanged("AdministrationMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string AllShortcutsSectionName
        {
            get
            {
                return this.allShortcutsSectionNameField;
            }
            set
            {
                this.allShortcutsSectionNameField = value;
                RaisePropertyChanged("AllShortcutsSectionName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string ClientsSettingsMenu
        {
            get
            {
                return this.clientsSettingsMenuField;
            }
            set
            {
                this.clientsSettingsMenuField = value;
                RaisePropertyChanged("ClientsSettingsMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string ConnectMenu
        {
            get
            {
                return this.connectMenuField;
            }
            set
            {
                this.connectMenuField = value;
                RaisePropertyChanged("ConnectMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string DeleteShortcutMenu
        {
            get
            {
                return this.deleteShortcutMenuField;
            }
            set
            {
                this.deleteShortcutMenuField = value;
                RaisePropertyChanged("DeleteShortcutMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string DetailsMenu
        {
            get
            {
                return this.detailsMenuField;
            }
            set
            {
                this.detailsMenuField = value;
                RaisePropertyChanged("DetailsMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string DiagnosticsMenu
        {
            get
            {
                return this.diagnosticsMenuField;
            }
            set
            {
                this.diagnosticsMenuField = value;
                RaisePropertyChanged("DiagnosticsMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string DuplicateShortcutMenu
        {
            get
            {
                return this.duplicateShortcutMenuField;
            }
            set
            {
                this.duplicateShortcutMenuField = value;
                RaisePropertyChanged("DuplicateShortcutMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string EnableLoggingMenu
        {
            get
            {
                return this.enableLoggingMenuField;
            }
            set
            {
                this.enableLoggingMenuField = value;
                RaisePropertyChanged("EnableLoggingMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string ExitMenu
        {
            get
            {
                return this.exitMenuField;
            }
            set
            {
                this.exitMenuField = value;
                RaisePropertyChanged("ExitMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string FavoritesTitle
        {
            get
            {
                return this.favoritesTitleField;
            }
            set
            {
                this.favoritesTitleField = value;
                RaisePropertyChanged("FavoritesTitle");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string FileMenu
        {
            get
            {
                return this.fileMenuField;
            }
            set
            {
                this.fileMenuField = value;
                RaisePropertyChanged("FileMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string GroupPolicyTemplatesMenu
        {
            get
            {
                return this.groupPolicyTemplatesMenuField;
            }
            set
            {
                this.groupPolicyTemplatesMenuField = value;
                RaisePropertyChanged("GroupPolicyTemplatesMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string HelpMenu
        {
            get
            {
                return this.helpMenuField;
            }
            set
            {
                this.helpMenuField = value;
                RaisePropertyChanged("HelpMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string HomePageSectionName
        {
            get
            {
                return this.homePageSectionNameField;
            }
            set
            {
                this.homePageSectionNameField = value;
                RaisePropertyChanged("HomePageSectionName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string ImportClassicConfigurationMenu
        {
            get
            {
                return this.importClassicConfigurationMenuField;
            }
            set
            {
                this.importClassicConfigurationMenuField = value;
                RaisePropertyChanged("ImportClassicConfigurationMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string LargeIconsMenu
        {
            get
            {
                return this.largeIconsMenuField;
            }
            set
            {
                this.largeIconsMenuField = value;
                RaisePropertyChanged("LargeIconsMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string MediumIconsMenu
        {
            get
            {
                return this.mediumIconsMenuField;
            }
            set
            {
                this.mediumIconsMenuField = value;
                RaisePropertyChanged("MediumIconsMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string NewShortcutMenu
        {
            get
            {
                return this.newShortcutMenuField;
            }
            set
            {
                this.newShortcutMenuField = value;
                RaisePropertyChanged("NewShortcutMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string NewDirectoryShortcutMenu
        {
            get
            {
                return this.newDirectoryShortcutMenuField;
            }
            set
            {
                this.newDirectoryShortcutMenuField = value;
                RaisePropertyChanged("NewDirectoryShortcutMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string NewFileShortcutMenu
        {
            get
            {
                return this.newFileShortcutMenuField;
            }
            set
            {
                this.newFileShortcutMenuField = value;
                RaisePropertyChanged("NewFileShortcutMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string NewWebShortcutMenu
        {
            get
            {
                return this.newWebShortcutMenuField;
            }
            set
            {
                this.newWebShortcutMenuField = value;
                RaisePropertyChanged("NewWebShortcutMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string OfflineStatus
        {
            get
            {
                return this.offlineStatusField;
            }
            set
            {
                this.offlineStatusField = value;
                RaisePropertyChanged("OfflineStatus");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string OnlineStatus
        {
            get
            {
                return this.onlineStatusField;
            }
            set
            {
                this.onlineStatusField = value;
                RaisePropertyChanged("OnlineStatus");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string OpenFavoriteMenu
        {
            get
            {
                return this.openFavoriteMenuField;
            }
            set
            {
                this.openFavoriteMenuField = value;
                RaisePropertyChanged("OpenFavoriteMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string OpenMenu
        {
            get
            {
                return this.openMenuField;
            }
            set
            {
                this.openMenuField = value;
                RaisePropertyChanged("OpenMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string RefreshMenu
        {
            get
            {
                return this.refreshMenuField;
            }
            set
            {
                this.refreshMenuField = value;
                RaisePropertyChanged("RefreshMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string ReloadShortcutUsageDataMenu
        {
            get
            {
                return this.reloadShortcutUsageDataMenuField;
            }
            set
            {
                this.reloadShortcutUsageDataMenuField = value;
                RaisePropertyChanged("ReloadShortcutUsageDataMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public string RemoveUserFavoriteConfirmation
        {
            get
            {
                return this.removeUserFavoriteConfirmationField;
            }
            set
            {
                this.removeUserFavoriteConfirmationField = value;
                RaisePropertyChanged("RemoveUserFavoriteConfirmation");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public string RemoveUserFavoritesConfirmation
        {
            get
            {
                return this.removeUserFavoritesConfirmationField;
            }
            set
            {
                this.removeUserFavoritesConfirmationField = value;
                RaisePropertyChanged("RemoveUserFavoritesConfirmation");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public string RemoveUserFavoriteMenu
        {
            get
            {
                return this.removeUserFavoriteMenuField;
            }
            set
            {
                this.removeUserFavoriteMenuField = value;
                RaisePropertyChanged("RemoveUserFavoriteMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string RemoveUserFavoritesMenu
        {
            get
            {
                return this.removeUserFavoritesMenuField;
            }
            set
            {
                this.removeUserFavoritesMenuField = value;
                RaisePropertyChanged("RemoveUserFavoritesMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public string RemoveUserFavoriteTitle
        {
            get
            {
                return this.removeUserFavoriteTitleField;
            }
            set
            {
                this.removeUserFavoriteTitleField = value;
                RaisePropertyChanged("RemoveUserFavoriteTitle");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public string RemoveUserFavoritesTitle
        {
            get
            {
                return this.removeUserFavoritesTitleField;
            }
            set
            {
                this.removeUserFavoritesTitleField = value;
                RaisePropertyChanged("RemoveUserFavoritesTitle");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public string RenameShortcutMenu
        {
            get
            {
                return this.renameShortcutMenuField;
            }
            set
            {
                this.renameShortcutMenuField = value;
                RaisePropertyChanged("RenameShortcutMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public string RepairShortcutMenu
        {
            get
            {
                return this.repairShortcutMenuField;
            }
            set
            {
                this.repairShortcutMenuField = value;
                RaisePropertyChanged("RepairShortcutMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public string SearchTitle
        {
            get
            {
                return this.searchTitleField;
            }
            set
            {
                this.searchTitleField = value;
                RaisePropertyChanged("SearchTitle");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public string ServerSettingsMenu
        {
            get
            {
                return this.serverSettingsMenuField;
            }
            set
            {
                this.serverSettingsMenuField = value;
                RaisePropertyChanged("ServerSettingsMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public string ShortcutPropertiesMenu
        {
            get
            {
                return this.shortcutPropertiesMenuField;
            }
            set
            {
                this.shortcutPropertiesMenuField = value;
                RaisePropertyChanged("ShortcutPropertiesMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public string ShortcutsTitle
        {
            get
            {
                return this.shortcutsTitleField;
            }
            set
            {
                this.shortcutsTitleField = value;
                RaisePropertyChanged("ShortcutsTitle");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public string ShowLoggingDirectoryMenu
        {
            get
            {
                return this.showLoggingDirectoryMenuField;
            }
            set
            {
                this.showLoggingDirectoryMenuField = value;
                RaisePropertyChanged("ShowLoggingDirectoryMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        public string ShowNavigationMenu
        {
            get
            {
                return this.showNavigationMenuField;
            }
            set
            {
                this.showNavigationMenuField = value;
                RaisePropertyChanged("ShowNavigationMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=45)]
        public string ShowUnavailableShortcutsMenu
        {
            get
            {
                return this.showUnavailableShortcutsMenuField;
            }
            set
            {
                this.showUnavailableShortcutsMenuField = value;
                RaisePropertyChanged("ShowUnavailableShortcutsMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=46)]
        public string TilesMenu
        {
            get
            {
                return this.tilesMenuField;
            }
            set
            {
                this.tilesMenuField = value;
                RaisePropertyChanged("TilesMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=47)]
        public string ToolsMenu
        {
            get
            {
                return this.toolsMenuField;
            }
            set
            {
                this.toolsMenuField = value;
                RaisePropertyChanged("ToolsMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=48)]
        public string ViewHelpMenu
        {
            get
            {
                return this.viewHelpMenuField;
            }
            set
            {
                this.viewHelpMenuField = value;
                RaisePropertyChanged("ViewHelpMenu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=49)]
        public string ViewMenu
        {
            get
            {
                return this.viewMenuField;
            }
            set
            {
                this.viewMenuField = value;
                RaisePropertyChanged("ViewMenu");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=50)]
        public string ViewModeMenu
        {
            get
            {
                return this.viewModeMenuField;
            }
            set
            {
                this.viewModeMenuField = value;
                RaisePropertyChanged("ViewModeMenu");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://calsanex-solutions.com/xialinks/XiaLinksWebService")]
    public class ClientLocalizationSettings : GlobalSerializableBase
    {
        
        private ClientLocalizationValues valuesField;
        
        private bool enabledField;

        private bool useRightToLeftField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ClientLocalizationValues Values
        {
            get
            {
                return this.valuesField;
            }
            set
            {
                this.valuesField = value;
                RaisePropertyChanged("Values");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Enabled
        {
            get
            {
                return this.enabledField;
            }
            set
            {
                this.enabledField = value;
                RaisePropertyChanged("Enabled");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool UseRightToLeft
        {
            get
            {
                return this.useRightToLeftField;
            }
            set
            {
                this.useRightToLeftField = value;
                RaisePropertyChanged("UseRightToLeft");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://calsanex-solutions.com/xialinks/XiaLinksWebService")]
    public class ClientSettings : GlobalSerializableBase
    {
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ClientLocalizationSettings Localization
        {
            get
            {
                return this.localizationField;
            }
            set
            {
                this.localizationField = value;
                RaisePropertyChanged("Localization");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ClientDragAndDropSettings DragAndDrop
        {
            get
            {
                return this.dragAndDropField;
            }
            set
            {
                this.dragAndDropField = value;
                RaisePropertyChanged("DragAndDrop");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ClientFavoritesSettings Favorites
        {
            get
            {
                return this.favoritesField;
            }
            set
            {
                this.favoritesField = value;
                RaisePropertyChanged("Favorites");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ClientGeneralSettings General
        {
            get
            {
                return this.generalField;
            }
            set
            {
                this.generalField = value;
                RaisePropertyChanged("General");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public ClientHeaderPanelSettings HeaderPanel
        {
            get
            {
                return this.headerPanelField;
            }
            set
            {
                this.headerPanelField = value;
                RaisePropertyChanged("HeaderPanel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public ClientHomePageSettings HomePage
        {
            get
            {
                return this.homePageField;
            }
            set
            {
                this.homePageField = value;
                RaisePropertyChanged("HomePage");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public ClientMenuSettings Menu
        {
            get
            {
                return this.menuField;
            }
            set
            {
                this.menuField = value;
                RaisePropertyChanged("Menu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public ClientNavigationSettings Navigation
        {
            get
            {
                return this.navigationField;
            }
            set
            {
                this.navigationField = value;
                RaisePropertyChanged("Navigation");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public ClientOfflineModeSettings OfflineMode
        {
            get
            {
                return this.offlineModeField;
            }
            set
            {
                this.offlineModeField = value;
                RaisePropertyChanged("OfflineMode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public ServerPermission Permissions
        {
            get
            {
                return this.permissionsField;
            }
            set
            {
                this.permissionsField = value;
                RaisePropertyChanged("Permissions");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public ClientSearchSettings Search
        {
            get
            {
                return this.searchField;
            }
            set
            {
                this.searchField = value;
                RaisePropertyChanged("Search");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public ClientShortcutProcessorSettings ShortcutProcessor
        {
            get
            {
                return this.shortcutProcessorField;
            }
            set
            {
                this.shortcutProcessorField = value;
                RaisePropertyChanged("ShortcutProcessor");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public ClientTitlePanelSettings TitlePanel
        {
            get
            {
                return this.titlePanelField;
            }
            set
            {
                this.titlePanelField = value;
                RaisePropertyChanged("TitlePanel");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public ClientViewSettings View
        {
            get
            {
                return this.viewField;
            }
            set
            {
                this.viewField = value;
                RaisePropertyChanged("View");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public ClientWindowSettings Window
        {
            get
            {
                return this.windowField;
            }
            set
            {
                this.windowField = value;
                RaisePropertyChanged("Window");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.Guid Identifier
        {
            get
            {
                return this.identifierField;
            }
            set
            {
                this.identifierField = value;
                RaisePropertyChanged("Identifier");
            }
        }
    }
}

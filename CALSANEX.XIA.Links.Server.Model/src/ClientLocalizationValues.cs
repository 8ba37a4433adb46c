using CALSANEX.Support;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Resources;
using System.Xml.Serialization;
#pragma warning disable 1591


namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>
    /// Interface captions that can be edited by property name as well as directly. Every caption
    /// starts with its default value from the resources. The empty-text and length rules are
    /// applied only in SetValue, never by the property setters.
    /// </summary>
    [Serializable()]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ClientLocalizationValues")]
    public class ClientLocalizationValues : GlobalSerializableBase
    {
        // Maximum value length
        public const int MaximumLocalizationValueLength = 80;

        #region Private members

        // Localization values
        private string _AboutMenu = Resources.ClientLocalizationValues.AboutMenuDefaultValue;
        /// <summary>
        /// Each field below backs the public string property of the same name, which is what
        /// ValueNames, GetValue and SetValue find by reflection.
        /// </summary>
        private string _AddUserFavoriteMenu = Resources.ClientLocalizationValues.AddUserFavoriteMenuDefaultValue;
        private string _AddUserFavoritesMenu = Resources.ClientLocalizationValues.AddUserFavoritesMenuDefaultValue;
        private string _AdministrationMenu = Resources.ClientLocalizationValues.AdministrationMenuDefaultValue;
        private string _AllShortcutsSectionName = Resources.ClientLocalizationValues.AllShortcutsSectionNameDefaultValue;
        private string _ClientsSettingsMenu = Resources.ClientLocalizationValues.ClientsSettingsMenuDefaultValue;
        private string _ConnectMenu = Resources.ClientLocalizationValues.ConnectMenuDefaultValue;
        private string _DeleteShortcutMenu = Resources.ClientLocalizationValues.DeleteShortcutMenuDefaultValue;
        private string _DetailsMenu = Resources.ClientLocalizationValues.DetailsMenuDefaultValue;
        private string _DiagnosticsMenu = Resources.ClientLocalizationValues.DiagnosticsMenuDefaultValue;
        private string _DuplicateShortcutMenu = Resources.ClientLocalizationValues.DuplicateShortcutMenuDefaultValue;
        private string _EnableLoggingMenu = Resources.ClientLocalizationValues.EnableLoggingMenuDefaultValue;
        private string _ExitMenu = Resources.ClientLocalizationValues.ExitMenuDefaultValue;
        private string _FavoritesTitle = Resources.ClientLocalizationValues.FavoritesTitleDefaultValue;
        private string _FileMenu = Resources.ClientLocalizationValues.FileMenuDefaultValue;
        private string _GroupPolicyTemplatesMenu = Resources.ClientLocalizationValues.GroupPolicyTemplatesMenuDefaultValue;
        private string _HelpMenu = Resources.ClientLocalizationValues.HelpMenuDefaultValue;
        private string _HomePageSectionName = Resources.ClientLocalizationValues.HomePageSectionNameDefaultValue;
        private string _ImportClassicConfigurationMenu = Resources.ClientLocalizationValues.ImportClassicConfigurationMenuDefaultValue;
        private string _LargeIconsMenu = Resources.ClientLocalizationValues.LargeIconsMenuDefaultValue;
        private string _MediumIconsMenu = Resources.ClientLocalizationValues.MediumIconsMenuDefaultValue;
        private string _NewShortcutMenu = Resources.ClientLocalizationValues.NewShortcutMenuDefaultValue;
        private string _NewDirectoryShortcutMenu = Resources.ClientLocalizationValues.NewDirectoryShortcutMenuDefaultValue;
        private string _NewFileShortcutMenu = Resources.ClientLocalizationValues.NewFileShortcutMenuDefaultValue;
        private string _NewWebShortcutMenu = Resources.ClientLocalizationValues.NewWebShortcutMenuDefaultValue;
        private string _OfflineStatus = Resources.ClientLocalizationValues.OfflineStatusDefaultValue;
        private string _OnlineStatus = Resources.ClientLocalizationValues.OnlineStatusDefaultValue;
        private string _OpenFavoriteMenu = Resources.ClientLocalizationValues.OpenFavoriteMenuDefaultValue;
        private string _OpenMenu = Resources.ClientLocalizationValues.OpenMenuDefaultValue;
        private string _RefreshMenu = Resources.ClientLocalizationValues.RefreshMenuDefaultValue;
        private string _ReloadShortcutUsageDataMenu = Resources.ClientLocalizationValues.ReloadShortcutUsageDataMenuDefaultValue;
        private string _RemoveUserFavoriteConfirmation = Resources.ClientLocalizationValues.RemoveUserFavoriteConfirmationDefaultValue;
        private string _RemoveUserFavoritesConfirmation = Resources.ClientLocalizationValues.RemoveUserFavoritesConfirmationDefaultValue;
        private string _RemoveUserFavoriteMenu = Resources.ClientLocalizationValues.RemoveUserFavoriteMenuDefaultValue;
        private string _RemoveUserFavoritesMenu = Resources.ClientLocalizationValues.RemoveUserFavoritesMenuDefaultValue;
        private string _RemoveUserFavoriteTitle = Resources.ClientLocalizationValues.RemoveUserFavoriteTitleDefaultValue;
        private string _RemoveUserFavoritesTitle = Resources.ClientLocalizationValues.RemoveUserFavoritesTitleDefaultValue;
        private string _RenameShortcutMenu = Resources.ClientLocalizationValues.RenameShortcutMenuDefaultValue;
        private string _RepairShortcutMenu = Resources.ClientLocalizationValues.RepairShortcutMenuDefaultValue;
        private string _SearchTitle = Resources.ClientLocalizationValues.SearchTitleDefaultValue;
        private string _ServerSettingsMenu = Resources.ClientLocalizationValues.ServerSettingsMenuDefaultValue;
        private string _ShortcutPropertiesMenu = Resources.ClientLocalizationValues.ShortcutPropertiesMenuDefaultValue;
        private string _ShortcutsTitle = Resources.ClientLocalizationValues.ShortcutsTitleDefaultValue;
        private string _ShowLoggingDirectoryMenu = Resources.ClientLocalizationValues.ShowLoggingDirectoryMenuDefaultValue;
        private string _ShowNavigationMenu = Resources.ClientLocalizationValues.ShowNavigationMenuDefaultValue;
        private string _ShowUnavailableShortcutsMenu = Resources.ClientLocalizationValues.ShowUnavailableShortcutsMenuDefaultValue;
        private string _TilesMenu = Resources.ClientLocalizationValues.TilesMenuDefaultValue;
        private string _ToolsMenu = Resources.ClientLocalizationValues.ToolsMenuDefaultValue;
        private string _ViewHelpMenu = Resources.ClientLocalizationValues.ViewHelpMenuDefaultValue;
        private string _ViewMenu = Resources.ClientLocalizationValues.ViewMenuDefaultValue;
        private string _ViewModeMenu = Resources.ClientLocalizationValues.ViewModeMenuDefaultValue;

        #endregion

        #region Construction and destruction

        /// <summary>
        /// The captions are set by the field initialisers, so a new instance never holds null
        /// captions.
        /// </summary>
        public ClientLocalizationValues()
            : base()
        {
        }

        // Creates a clone of this instance
        public ClientLocalizationValues Clone()
        {
            // The copy comes from binary serialization, so every field type reachable from this
            // class must stay marked [Serializable].
            return (ClientLocalizationValues)BinarySerializationSupport.Clone(this);
        }

        #endregion

        #region Properties

        // Gets the names of the available property values
        [XmlIgnore()]
        [Browsable(false)]
        public SerializableStringCollection ValueNames
        {
            // Built by reflection on every read, so a new public string property with a getter and
            // setter becomes editable by name without further changes.
            get
            {
                // A fresh collection is returned each time, so callers can change it without
                // affecting this object.
                SerializableStringCollection values = new SerializableStringCollection();

                // GetProperties returns public instance properties, including inherited ones, in
                // no guaranteed order. Callers should not rely on the order of the names.
                foreach (PropertyInfo property in this.GetType().GetProperties())
                {
                    // If this is a readable and writable string, add its name to the collection of names
                    if (property.PropertyType == typeof(System.String) && (property.CanRead && property.CanWrite))
                    {
                        // Only the property name is added, never its current value.
                        values.Add(property.Name);
                    }
                }

                // Returns an empty collection only if no public string property can be both read
                // and written.
                return values;
            }
        }

        // Gets the value for the specified property name
        public string GetValue(string valueName)
        {
            // Every failure is rethrown as an ArgumentException that names the value and keeps the
            // first exception as the inner one. A missing name therefore surfaces as an
            // ArgumentException wrapped inside another.
            try
            {
                // Search for the matching property
                PropertyInfo valueProperty = this.GetType().GetProperty(valueName);
                // GetProperty matches the name case-sensitively, so "aboutmenu" is not found. A
                // null name makes GetProperty throw, and the catch below wraps that too.
                if (valueProperty == null)
                    throw new ArgumentException(Resources.ClientLocalizationValues.PropertyNotFoundException);

                // Verify the property is readable and writable
                if (!(valueProperty.PropertyType == typeof(System.String) && (valueProperty.CanRead && valueProperty.CanWrite)))
                    throw new ArgumentException(Resources.ClientLocalizationValues.PropertyInvalidException);

                // Return the value
                return (string)valueProperty.GetValue(this, null);
            }
            catch (Exception exception)
            {
                // The message combines the requested name with the inner message, so callers see
                // both.
                throw new ArgumentException(String.Format(Resources.ClientLocalizationValues.GetValueException, valueName, exception.Message), exception);
            }
        }

        // Sets the value for the specified property name
        public void SetValue(string valueName, string value)
        {
            // The value is checked before the name is looked up. An empty value is therefore
            // reported even when the name is also unknown.
            try
            {
                // Ensure value has been specified
                if (value == null || value.Trim().Length == 0)
                    throw new ArgumentException(Resources.ClientLocalizationValues.ValueNotSpecifiedException);
                // Length counts the untrimmed text, and the value is stored untrimmed. Text of 81
                // characters fails, while 80 characters, including leading spaces, is accepted.
                if (value.Length > MaximumLocalizationValueLength)
                    throw new ArgumentException(String.Format(Resources.ClientLocalizationValues.MaximumLocalizationValueLengthException, MaximumLocalizationValueLength));

                // Search for the matching property
                PropertyInfo valueProperty = this.GetType().GetProperty(valueName);
                // The same lookup and type check as GetValue, so only names listed by ValueNames
                // can be set.
                if (valueProperty == null)
                    throw new ArgumentException(Resources.ClientLocalizationValues.PropertyNotFoundException);

                // Verify the property is readable and writable
                if (!(valueProperty.PropertyType == typeof(System.String) && (valueProperty.CanRead && valueProperty.CanWrite)))
                    throw new ArgumentException(Resources.ClientLocalizationValues.PropertyInvalidException);

                // Set the value
                valueProperty.SetValue(this, value, null);
            }
            catch (Exception exception)
            {
                // A null value is allowed in this message. String.Format writes it as empty text.
                throw new ArgumentException(String.Format(Resources.ClientLocalizationValues.SetValueException, valueName, value, exception.Message), exception);
            }
        }

        // Gets the display name for the specified property name
        public string GetDisplayName(string valueName)
        {
            // The name is checked against the properties first, so display names can be requested
            // only for editable captions.
            try
            {
                // Search for the matching property
                PropertyInfo valueProperty = this.GetType().GetProperty(valueName);
                // An unknown name fails here even if a resource with that key exists.
                if (valueProperty == null)
                    throw new ArgumentException(Resources.ClientLocalizationValues.PropertyNotFoundException);

                // Verify the property is readable and writable
                if (!(valueProperty.PropertyType == typeof(System.String) && (valueProperty.CanRead && valueProperty.CanWrite)))
                    throw new ArgumentException(Resources.ClientLocalizationValues.PropertyInvalidException);

                // Resolves and returns the associated resource value
                return StringSupport.ResolveString(Resources.ClientLocalizationValues.ResourceManager, valueName);
            }
            catch (Exception exception)
            {
                // Wrapped in the same way as GetValue, with the inner exception kept.
                throw new ArgumentException(String.Format(Resources.ClientLocalizationValues.GetDisplayNameException, valueName, exception.Message), exception);
            }
        }

        // Gets or sets the about menu
        public string AboutMenu
        {
            get
            {
                return _AboutMenu;
            }
            set
            {
                _AboutMenu = value;
            }
        }

        // Gets or sets the add user favorite menu
        public string AddUserFavoriteMenu
        {
            get
            {
                return _AddUserFavoriteMenu;
            }
            set
            {
                _AddUserFavoriteMenu = value;
            }
        }

        // Gets or sets the add user favorites menu
        public string AddUserFavoritesMenu
        {
            get
            {
                return _AddUserFavoritesMenu;
            }
            set
            {
                _AddUserFavoritesMenu = value;
            }
        }

        // Gets or sets the administration menu
        public string AdministrationMenu
        {
            get
            {
                return _AdministrationMenu;
            }
            set
            {
                _AdministrationMenu = value;
            }
        }

        // Gets or sets the all shortcuts section name
        public string AllShortcutsSectionName
        {
            get
            {
                return _AllShortcutsSectionName;
            }
            set
            {
                _AllShortcutsSectionName = value;
            }
        }

        // Gets or sets the client settings menu
        public string ClientsSettingsMenu
        {
            get
            {
                return _ClientsSettingsMenu;
            }
            set
            {
                _ClientsSettingsMenu = value;
            }
        }

        // Gets or sets the connect menu
        public string ConnectMenu
        {
            get
            {
                return _ConnectMenu;
            }
            set
            {
                _ConnectMenu = value;
            }
        }

        // Gets or sets the delete shortcut menu
        public string DeleteShortcutMenu
        {
            get
            {
                return _DeleteShortcutMenu;
            }
            set
            {
                _DeleteShortcutMenu = value;
            }
        }

        // Gets or sets the details menu
        public string DetailsMenu
        {
            get
            {
                return _DetailsMenu;
            }
            set
            {
                _DetailsMenu = value;
            }
        }

        // Gets or sets the diagnostics menu
        public string DiagnosticsMenu
        {
            get
            {
                return _DiagnosticsMenu;
            }
            set
            {
                _DiagnosticsMenu = value;
            }
        }

        // Gets or sets the duplicate shortcut menu
        public string DuplicateShortcutMenu
        {
            get
            {
                return _DuplicateShortcutMenu;
            }
            set
            {
                _DuplicateShortcutMenu = value;
            }
        }

        // Gets or sets the enable logging menu
        public string EnableLoggingMenu
        {
            get
            {
                return _EnableLoggingMenu;
            }
            set
            {
                _EnableLoggingMenu = value;
            }
        }

        // Gets or sets the exit menu
        public string ExitMenu
        {
            get
            {
                return _ExitMenu;
            }
            set
            {
                _ExitMenu = value;
            }
        }

        // Gets or sets the favorites title
        public string FavoritesTitle
        {
            get
            {
                return _FavoritesTitle;
            }
            set
            {
                _FavoritesTitle = value;
            }
        }

        // Gets or sets the file menu
        public string FileMenu
        {
            get
            {
                return _FileMenu;
            }
            set
            {
                _FileMenu = value;
            }
        }

        // Gets or sets the group policy templates menu
        public string GroupPolicyTemplatesMenu
        {
            get
            {
                return _GroupPolicyTemplatesMenu;
            }
            set
            {
                _GroupPolicyTemplatesMenu = value;
            }
        }

        // Gets or sets the help menu
        public string HelpMenu
        {
            get
            {
                return _HelpMenu;
            }
            set
            {
                _HelpMenu = value;
            }
        }

        // Gets or sets the home page section name
        public string HomePageSectionName
        {
            get
            {
                return _HomePageSectionName;
            }
            set
            {
                _HomePageSectionName = value;
            }
        }

        // Gets or sets the import classic configuration menu
        public string ImportClassicConfigurationMenu
        {
            get
            {
                return _ImportClassicConfigurationMenu;
            }
            set
            {
                _ImportClassicConfigurationMenu = value;
            }
        }

        // Gets or sets the large icons menu
        public string LargeIconsMenu
        {
            get
            {
                return _LargeIconsMenu;
            }
            set
            {
                _LargeIconsMenu = value;
            }
        }

        // Gets or sets the medium icons menu
        public string MediumIconsMenu
        {
            get
            {
                return _MediumIconsMenu;
            }
            set
            {
                _MediumIconsMenu = value;
            }
        }

        // Gets or sets the new shortcut menu
        public string NewShortcutMenu
        {
            get
            {
                return _NewShortcutMenu;
            }
            set
            {
                _NewShortcutMenu = value;
            }
        }

        // Gets or sets the new directory shortcut menu
        public string NewDirectoryShortcutMenu
        {
            get
            {
                return _NewDirectoryShortcutMenu;
            }
            set
            {
                _NewDirectoryShortcutMenu = value;
            }
        }

        // Gets or sets the new file shortcut menu
        public string NewFileShortcutMenu
        {
            get
            {
                return _NewFileShortcutMenu;
            }
            set
            {
                _NewFileShortcutMenu = value;
            }
        }

        // Gets or sets the new web shortcut menu
        public string NewWebShortcutMenu
        {
            get
            {
                return _NewWebShortcutMenu;
            }
            set
            {
                _NewWebShortcutMenu = value;
            }
        }

        // Gets or sets the offline status message
        public string OfflineStatus
        {
            get
            {
                return _OfflineStatus;
            }
            set
            {
                _OfflineStatus = value;
            }
        }

        // Gets or sets the online status message
        public string OnlineStatus
        {
            get
            {
                return _OnlineStatus;
            }
            set
            {
                _OnlineStatus = value;
            }
        }

        // Gets or sets the open favorite menu
        public string OpenFavoriteMenu
        {
            get
            {
                return _OpenFavoriteMenu;
            }
            set
            {
                _OpenFavoriteMenu = value;
            }
        }

        // Gets or sets the open menu
        public string OpenMenu
        {
            get
            {
                return _OpenMenu;
            }
            set
            {
                _OpenMenu = value;
            }
        }

        // Gets or sets the refresh menu
        public string RefreshMenu
        {
            get
            {
                return _RefreshMenu;
            }
            set
            {
                _RefreshMenu = value;
            }
        }

        // Gets or sets the reload shortcut usage data menu
        public string ReloadShortcutUsageDataMenu
        {
            get
            {
                return _ReloadShortcutUsageDataMenu;
            }
            set
            {
                _ReloadShortcutUsageDataMenu = value;
            }
        }

        // Gets or sets the remove user favorite confirmation
        public string RemoveUserFavoriteConfirmation
        {
            get
            {
                return _RemoveUserFavoriteConfirmation;
            }
            set
            {
                _RemoveUserFavoriteConfirmation = value;
            }
        }

        // Gets or sets the remove user favorites confirmation
        public string RemoveUserFavoritesConfirmation
        {
            get
            {
                return _RemoveUserFavoritesConfirmation;
            }
            set
            {
                _RemoveUserFavoritesConfirmation = value;
            }
        }

        // Gets or sets the remove user favorite menu
        public string RemoveUserFavoriteMenu
        {
            get
            {
                return _RemoveUserFavoriteMenu;
            }
            set
            {
                _RemoveUserFavoriteMenu = value;
            }
        }

        // Gets or sets the remove user favorites menu
        public string RemoveUserFavoritesMenu
        {
            get
            {
                return _RemoveUserFavoritesMenu;
            }
            set
            {
                _RemoveUserFavoritesMenu = value;
            }
        }

        // Gets or sets the remove user favorite title
        public string RemoveUserFavoriteTitle
        {
            get
            {
                return _RemoveUserFavoriteTitle;
            }
            set
            {
                _RemoveUserFavoriteTitle = value;
            }
        }

        // Gets or sets the remove user favorites title
        public string RemoveUserFavoritesTitle
        {
            get
            {
                return _RemoveUserFavoritesTitle;
            }
            set
            {
                _RemoveUserFavoritesTitle = value;
            }
        }

        // Gets or sets the rename shortcut menu
        public string RenameShortcutMenu
        {
            get
            {
                return _RenameShortcutMenu;
            }
            set
            {
                _RenameShortcutMenu = value;
            }
        }

        // Gets or sets the repair shortcut menu
        public string RepairShortcutMenu
        {
            get
            {
                return _RepairShortcutMenu;
            }
            set
            {
                _RepairShortcutMenu = value;
            }
        }

        // Gets or sets the search title
        public string SearchTitle
        {
            get
            {
                return _SearchTitle;
            }
            set
            {
                _SearchTitle = value;
            }
        }

        // Gets or sets the server settings menu
        public string ServerSettingsMenu
        {
            get
            {
                return _ServerSettingsMenu;
            }
            set
            {
                _ServerSettingsMenu = value;
            }
        }

        // Gets or sets the shortcut properties menu
        public string ShortcutPropertiesMenu
        {
            get
            {
                return _ShortcutPropertiesMenu;
            }
            set
            {
                _ShortcutPropertiesMenu = value;
            }
        }

        // Gets or sets the shortcuts title
        public string ShortcutsTitle
        {
            get
            {
                return _ShortcutsTitle;
            }
            set
            {
                _ShortcutsTitle = value;
            }
        }

        // Gets or sets the show logging directory menu
        public string ShowLoggingDirectoryMenu
        {
            get
            {
                return _ShowLoggingDirectoryMenu;
            }
            set
            {
                _ShowLoggingDirectoryMenu = value;
            }
        }

        // Gets or sets the show navigation menu
        public string ShowNavigationMenu
        {
            get
            {
                return _ShowNavigationMenu;
            }
            set
            {
                _ShowNavigationMenu = value;
            }
        }

        // Gets or sets the show available and unavailable shortcuts menu
        public string ShowUnavailableShortcutsMenu
        {
            get
            {
                return _ShowUnavailableShortcutsMenu;
            }
            set
            {
                _ShowUnavailableShortcutsMenu = value;
            }
        }

        // Gets or sets the tiles menu
        public string TilesMenu
        {
            get
            {
                return _TilesMenu;
            }
            set
            {
                _TilesMenu = value;
            }
        }

        // Gets or sets the tools menu
        public string ToolsMenu
        {
            get
            {
                return _ToolsMenu;
            }
            set
            {
                _ToolsMenu = value;
            }
        }

        // Gets or sets the view help menu
        public string ViewHelpMenu
        {
            get
            {
                return _ViewHelpMenu;
            }
            set
            {
                _ViewHelpMenu = value;
            }
        }

        // Gets or sets the view menu
        public string ViewMenu
        {
            get
            {
                return _ViewMenu;
            }
            set
            {
                _ViewMenu = value;
            }
        }

        // Gets or sets the view mode menu
        public string ViewModeMenu
        {
            get
            {
                return _ViewModeMenu;
            }
            set
            {
                _ViewModeMenu = value;
            }
        }

        #endregion
    }
}

#pragma warning restore 1591

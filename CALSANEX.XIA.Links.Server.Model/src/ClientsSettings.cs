namespace CALSANEX.XIA.Links.Server.Model
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Xml.Serialization;
	using CALSANEX.Support;

	/// <summary>
	/// Containtes Xia Links client machine settings.
	/// </summary>
	[XmlRoot("ClientsSettings")]
	[GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ClientsSettings")]
	[Serializable()]
	public class ClientsSettings : GlobalSerializableBase
	{
		/// <summary>
		/// Initializes a new instance of the ClientsSettings class.
		/// </summary>
		public ClientsSettings()
		{
		}

		/// <summary>
		/// <para>Returns a String that represents the current Object.</para>
		/// </summary>
		/// 
		/// <returns>
		/// A String that represents the current Object.
		/// </returns>
		/// 
		public override string ToString()
		{
			// The count comes from Items, so a null Items assigned through the setter makes this
			// throw instead of returning a summary.
			return string.Format(Resources.ClientsSettings.ClientsSettingsSummary, Items.Count);
		}

		/// <summary>
		/// Deserializes xml into a ClientsSettings object.
		/// </summary>
		/// 
		/// <param name="xml">The xml to deserialize into a ClientsSettings object.</param>
		/// 
		/// <returns>Returns a ClientsSettings object.</returns>
		/// 
		public static ClientsSettings FromXml(string xml)
		{
			// The cast below throws InvalidCastException if the helper returns anything other than
			// a ClientsSettings; a null result passes through as null.
			object returnObject = XmlSerializationSupport.FromXml(xml, typeof(ClientsSettings));
				
			return (ClientsSettings)returnObject;
		}

		/// <summary>
		/// Validates the settings.
		/// </summary>
		public void Validate()
		{
			// Items are checked in collection order and the first failure stops the loop, so later
			// invalid items go unreported until that one is corrected.
			foreach (ClientSettings item in Items)
			{
				try
				{
					item.Validate();
				}
				catch (System.Exception valE)
				{
					// The inner failure is rethrown as an ArgumentException carrying the item's
					// display name, its identifier and the inner message, so the caller learns
					// which entry failed. The original exception object is not attached as the
					// inner exception.
					throw new System.ArgumentException(string.Format(Resources.ClientsSettings.ClientSettingsValidationException, item.General.DisplayName, item.Identifier, valE.Message));
				}
			}
		}

		/// <summary>
		/// Gets or sets the list of enabled and disabled client settings.
		/// </summary>
		[XmlElement("ClientSettings")]
		public ClientSettingsCollection Items
		{
			get
			{
				return this._Items;
			}
			set
			{
				// No null check is made here; Validate, ToString and Sort all assume Items is
				// non-null.
				this._Items = value;
			}
		}

		/// <summary>
		/// The collection starts empty so that a freshly constructed object, or XML with no
		/// ClientSettings elements, still has a usable list.
		/// </summary>
		private ClientSettingsCollection _Items = new ClientSettingsCollection();

		/// <summary>
		/// Creates default user settings.
		/// </summary>
		/// 
		/// <param name="organizationName">The name of the organization.</param>
		/// 
		/// <returns>Returns default user settings.</returns>
		/// 
		public static ClientSettings CreateDefaultUserSettings(string organizationName)
		{
			// The defaults here differ from the administrator defaults in diagnostics and
			// unavailable-shortcut menus, command-line and file-name search, empty-section hiding
			// and access type. Keep the two factories aligned when a new setting is added.
			ClientSettings result = new ClientSettings();

			// Default user properties.
			result.General.DisplayName = Resources.ClientsSettings.DefaultUserSettingsDisplayName;
			result.General.Description = Resources.ClientsSettings.DefaultUserSettingsDescription;

			result.DragAndDrop.EnableToClientMachine = false;

			result.HomePage.Enabled = true;

			// A null or empty organization name falls back to the localized placeholder title, so
			// the home page title is never left empty.
			if (string.IsNullOrEmpty(organizationName))
			{
				result.HomePage.Title = Resources.ClientsSettings.YourOrganization;
			}
			else
			{
				result.HomePage.Title = organizationName;
			}

			result.HomePage.Description = Resources.ClientsSettings.DefaultUserSettingsHomePageDescription;

			result.Menu.ShowDiagnosticsMenu = false;
			result.Menu.ShowViewUnavailableShortcutsMenu = false;

			// This group applies to all users, while the administrator defaults restrict theirs to
			// system administrators.
			result.Permissions.AccessType = ServerPermissionAccessType.AllUsers;

			result.Search.Fields.CommandLineParameters = false;
			result.Search.Fields.FileName = false;

			result.View.HideEmptySections = true;

			return result;
		}

		/// <summary>
		/// Creates default system administrator settings.
		/// </summary>
		/// 
		/// <param name="organizationName">The name of the organization.</param>
		/// 
		/// <returns>Returns default system administrator settings.</returns>
		/// 
		public static ClientSettings CreateDefaultSystemAdministratorsSettings(string organizationName)
		{
			// This mirrors CreateDefaultUserSettings but turns on the diagnostic and search
			// options that ordinary users do not get.
			ClientSettings result = new ClientSettings();

			// Default system administrator properties.
			result.General.DisplayName = Resources.ClientsSettings.DefaultSystemAdministratorSettingsDisplayName;
			result.General.Description =  Resources.ClientsSettings.DefaultSystemAdministratorSettingsDescription;

			result.DragAndDrop.EnableToClientMachine = false;

			result.HomePage.Enabled = true;

			// Same fallback as the user defaults: a null or empty name uses the localized
			// placeholder.
			if (string.IsNullOrEmpty(organizationName))
			{
				result.HomePage.Title = Resources.ClientsSettings.YourOrganization;
			}
			else
			{
				result.HomePage.Title = organizationName;
			}

			result.HomePage.Description = Resources.ClientsSettings.DefaultSystemAdministratorSettingsHomePageDescription;

			result.Menu.ShowDiagnosticsMenu = true;
			result.Menu.ShowViewUnavailableShortcutsMenu = true;

			// Only system administrators receive this group, which is why the extra menus and
			// search fields can be enabled here.
			result.Permissions.AccessType = ServerPermissionAccessType.SystemAdministrators;

			result.Search.Fields.CommandLineParameters = true;
			result.Search.Fields.FileName = true;

			result.View.HideEmptySections = false;

			return result;
		}
    }

	/// <summary>
	/// Contains ClientSettings objects.
	/// </summary>
	[XmlRoot("ClientsSettings")]
	[Serializable()]
	[Editor(typeof(AdvancedCollectionEditor), typeof(UITypeEditor))]
	public class ClientSettingsCollection : Collection<ClientSettings>
	{
		/// <summary>
		/// Initializes a new instance of the ClientSettingsCollection class.
		/// </summary>
		public ClientSettingsCollection() : base(new List<ClientSettings>())
		{
		}

		/// <summary>
		/// Finds a ClientSettings object using an identifier.
		/// </summary>
		/// 
		/// <param name="identifier">The identifier to search.</param>
		/// 
		/// <returns>Returns the matching ClientSettings object, or null if no match is found.</returns>
		/// 
		public ClientSettings FindByIdentifier(Guid identifier)
		{
			// This is a linear scan that returns the first match, so when identifiers are
			// duplicated only the earliest entry is ever found.
			foreach (ClientSettings item in Items)
			{
				if (item.Identifier == identifier)
				{
					return item;
				}
			}

			return null;
		}

		/// <summary>
		/// Removes the first element in the collection that matches the specified identiifer.
		/// </summary>
		/// 
		/// <param name="identifier">The identifier.</param>
		/// 
		public void Remove(Guid identifier)
		{
			// When nothing matches, null is passed to the base Remove. That call returns false and
			// the collection is left unchanged.
			this.Remove(FindByIdentifier(identifier));
		}

		/// <summary>
		/// Determines whether a element in the collection matches the specified identifier.
		/// </summary>
		/// 
		/// <param name="identifier">The identifier.</param>
		/// 
		public bool Contains(Guid identifier)
		{
			// A null entry in the list would make FindByIdentifier throw here, because its
			// identifier is read without a null check.
			return FindByIdentifier(identifier) != null;
		}

		/// <summary>
		/// Sorts the collection of client machine settings in the collection.
		/// </summary>
		public void Sort()
		{
			((List<ClientSettings>)Items).Sort();
		}
	}

	/// <summary>
	/// Configuration settings to control are instance of Xia Links behaves.
	/// </summary>
	[GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ClientsSettings")]
	[Serializable()]
	public class ClientSettings : GlobalSerializableBase, IComparable<ClientSettings>
	{
		/// <summary>
		/// Initializes a new instance of the ClientSettings class.
		/// </summary>
		public ClientSettings()
		{
		}

		/// <summary>
		/// <para>Returns a String that represents the current Object.</para>
		/// </summary>
		/// 
		/// <returns>
		/// A String that represents the current Object.
		/// </returns>
		/// 
		public override string ToString()
		{
			// A disabled group is shown through the localized DisabledSummary format, and an
			// enabled group is shown by its bare display name.
			if (!this.General.Enabled)
			{
				return string.Format(Resources.ClientsSettings.DisabledSummary, this.General.DisplayName);
			}
			else
			{
				return this.General.DisplayName;
			}
		}

		/// <summary>
		/// Deserializes xml into an ClientSettings object.
		/// </summary>
		/// 
		/// <param name="xml">The xml to deserialize into an ClientSettings object.</param>
		/// 
		/// <returns>Returns an ClientSettings object.</returns>
		/// 
		public static ClientSettings FromXml(string xml)
		{
			// A result of another type fails the cast with an InvalidCastException.
			object returnObject = XmlSerializationSupport.FromXml(xml, typeof(ClientSettings));
			
			return (ClientSettings)returnObject;
		}

		/// <summary>
		/// Deserializes xml into an ClientSettings object.
		/// </summary>
		/// 
		/// <param name="xml">The xml to deserialize into an ClientSettings object.</param>
		/// <param name="validate">true to validate the xml; otherwise false.</param>
		/// 
		/// <returns>Returns an ClientSettings object.</returns>
		/// 
		public static ClientSettings FromXml(string xml, bool validate)
		{
			object returnObject = XmlSerializationSupport.FromXml(xml, typeof(ClientSettings), validate);
			
			return (ClientSettings)returnObject;
		}

		/// <summary>
		/// Deserializes a file containing xml into an ClientSettings object.
		/// </summary>
		/// 
		/// <param name="filePath">The file containing the xml.</param>
		/// <param name="validate">true to validate the xml; otherwise false.</param>
		/// 
		/// <returns>Returns an ClientSettings object.</returns>
		/// 
		public static ClientSettings LoadXml(string filePath, bool validate)
		{
			// This is the same as FromXml with validation, except that the XML is read from a file
			// path.
			object returnObject = XmlSerializationSupport.LoadXml(filePath, typeof(ClientSettings), validate);
			
			return (ClientSettings)returnObject;
		}

		/// <summary>
		/// Performs a deep clone on the object.
		/// </summary>
		/// 
		/// <returns>Returns a deep clone of the object.</returns>
		/// 
		public ClientSettings Clone()
		{
			// The copy is made by binary serialization, so every type reachable from this object
			// must be marked [Serializable] or the clone fails.
			object returnObject = BinarySerializationSupport.Clone(this);
			
			return (ClientSettings)returnObject;
		}

		/// <summary>
		/// Validates the settings.
		/// </summary>
		public void Validate()
		{
			// A display name is the only required field. It feeds ToString, sorting and the error
			// text produced by ClientsSettings.Validate.
			if (string.IsNullOrEmpty(this.General.DisplayName))
			{
				throw new System.ArgumentException(Resources.ClientsSettings.DisplayNameNotSpecifiedException);
			}
		}

		/// <summary>
		/// Duplicates the ClientSettings object.
		/// </summary>
		/// 
		/// <returns>Returns a duplicate of the ClientSettings object with the display name slightly modified.</returns>
		/// 
		public ClientSettings Duplicate()
		{
			// Clone keeps the original identifier, so a new one is assigned below to stop the
			// duplicate colliding with its source in lookups by identifier.
			ClientSettings result = this.Clone();

			// The new name comes from the localized DuplicateDisplayName format applied to the
			// source name.
			result.General.DisplayName = string.Format(Resources.ClientsSettings.DuplicateDisplayName, this.General.DisplayName);
			result.Identifier = Guid.NewGuid();

			return result;
		}

		/// <summary>
		/// Gets or sets the unique identifier of the client machine settings.
		/// </summary>
		[XmlAttribute()]
		public Guid Identifier
		{
			get
			{
				// An empty identifier is replaced lazily on first read, so an object never reports
				// Guid.Empty. Because of this, the first read fixes the value that is later
				// serialized.
				if (this._Identifier.Equals(Guid.Empty))
				{
					this._Identifier = Guid.NewGuid();
				}

                return _Identifier;
			}
			set
			{
				this._Identifier = value;
			}
		}

		/// <summary>
		/// The identifier starts empty on purpose, so that the getter generates one only when the
		/// XML did not supply it.
		/// </summary>
		private Guid _Identifier = Guid.Empty;

		/// <summary>
		/// Gets or sets the localization sub section.
		/// </summary>
		[XmlElement()]
		public ClientLocalizationSettings Localization
		{
			get
			{
                return _Localization;
			}
			set
			{
				this._Localization = value;
			}
		}

		private ClientLocalizationSettings _Localization = new ClientLocalizationSettings();

		/// <summary>
		/// Gets or sets the drag and drop sub section.
		/// </summary>
		[XmlElement()]
		public ClientDragAndDropSettings DragAndDrop
		{
			get
			{
                return _DragAndDrop;
			}
			set
			{
				this._DragAndDrop = value;
			}
		}

		private ClientDragAndDropSettings _DragAndDrop = new ClientDragAndDropSettings();

		/// <summary>
		/// Gets or sets the favorites sub section.
		/// </summary>
		[XmlElement()]
		public ClientFavoritesSettings Favorites
		{
			get
			{
                return _Favorites;
			}
			set
			{
				this._Favorites = value;
			}
		}

		private ClientFavoritesSettings _Favorites = new ClientFavoritesSettings();

		/// <summary>
		/// Gets or sets the general sub section.
		/// </summary>
		[XmlElement()]
		public ClientGeneralSettings General
		{
			get
			{
                return _General;
			}
			set
			{
				this._General = value;
			}
		}

		private ClientGeneralSettings _General = new ClientGeneralSettings();

		/// <summary>
		/// Gets or sets the header panel sub section.
		/// </summary>
		[XmlElement()]
		public ClientHeaderPanelSettings HeaderPanel
		{
			get
			{
                return _HeaderPanel;
			}
			set
			{
				this._HeaderPanel = value;
			}
		}

		private ClientHeaderPanelSettings _HeaderPanel = new ClientHeaderPanelSettings();

		/// <summary>
		/// Gets or sets the home page sub section.
		/// </summary>
		[XmlElement()]
		public ClientHomePageSettings HomePage
		{
			get
			{
                return _HomePage;
			}
			set
			{
				this._HomePage = value;
			}
		}

		private ClientHomePageSettings _HomePage = new ClientHomePageSettings();

		/// <summary>
		/// Gets or sets the menu sub section.
		/// </summary>
		[XmlElement()]
		public ClientMenuSettings Menu
		{
			get
			{
                return _Menu;
			}
			set
			{
				this._Menu = value;
			}
		}

		private ClientMenuSettings _Menu = new ClientMenuSettings();

		/// <summary>
		/// Gets or sets the navigation sub section.
		/// </summary>
		[XmlElement()]
		public ClientNavigationSettings Navigation
		{
			get
			{
                return _Navigation;
			}
			set
			{
				this._Navigation = value;
			}
		}

		private ClientNavigationSettings _Navigation = new ClientNavigationSettings();

		/// <summary>
		/// Gets or sets the offline mode sub section.
		/// </summary>
		[XmlElement()]
		public ClientOfflineModeSettings OfflineMode
		{
			get
			{
                return _OfflineMode;
			}
			set
			{
				this._OfflineMode = value;
			}
		}

		private ClientOfflineModeSettings _OfflineMode = new ClientOfflineModeSettings();

		/// <summary>
		/// Gets or sets the permissions sub section.
		/// </summary>
		[XmlElement()]
		public ServerPermission Permissions
		{
			get
			{
                return _Permissions;
			}
			set
			{
				this._Permissions = value;
			}
		}

		private ServerPermission _Permissions = new ServerPermission();

		/// <summary>
		/// Gets or sets the search sub section.
		/// </summary>
		[XmlElement()]
		public ClientSearchSettings Search
		{
			get
			{
                return _Search;
			}
			set
			{
				this._Search = value;
			}
		}

		private ClientSearchSettings _Search = new ClientSearchSettings();

		/// <summary>
		/// Gets or sets the shortcut processor sub section.
		/// </summary>
		[XmlElement()]
		public ClientShortcutProcessorSettings ShortcutProcessor
		{
			get
			{
                return _ShortcutProcessor;
			}
			set
			{
				this._ShortcutProcessor = value;
			}
		}

		private ClientShortcutProcessorSettings _ShortcutProcessor = new ClientShortcutProcessorSettings();

		/// <summary>
		/// Gets or sets the title panel sub section.
		/// </summary>
		[XmlElement()]
		public ClientTitlePanelSettings TitlePanel
		{
			get
			{
                return _TitlePanel;
			}
			set
			{
				this._TitlePanel = value;
			}
		}

		private ClientTitlePanelSettings _TitlePanel = new ClientTitlePanelSettings();

		/// <summary>
		/// Gets or sets the view sub section.
		/// </summary>
		[XmlElement()]
		public ClientViewSettings View
		{
			get
			{
                return _View;
			}
			set
			{
				this._View = value;
			}
		}

		private ClientViewSettings _View = new ClientViewSettings();

		/// <summary>
		/// Gets or sets the window sub section.
		/// </summary>
		[XmlElement()]
		public ClientWindowSettings Window
		{
			get
			{
                return _Window;
			}
			set
			{
				this._Window = value;
			}
		}

		private ClientWindowSettings _Window = new ClientWindowSettings();

		#region IComparable<ClientSettings> Members

		/// <summary>
		/// Determines whether the object occurs before, after or at the same location in the sort order than a specified object.
		/// </summary>
		/// 
		/// <param name="other">The object to compare to.</param>
		/// 
		/// <returns>If less than zero this instance precedes other in the sort order; Otherwise zero if this instance occurs at the same position in the sort order as other; Otherwise greater than zero.</returns>
		/// 
		public int CompareTo(ClientSettings other)
		{
			// Names are compared case-insensitively, and null names sort before non-null ones. A
			// null other throws a NullReferenceException.
			return string.Compare(this.General.DisplayName, other.General.DisplayName, true);
		}

		#endregion
	}
}

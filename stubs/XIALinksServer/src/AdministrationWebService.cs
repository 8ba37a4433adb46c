using System;
using System.Collections.Generic;
using System.Web.Services;
using System.Xml.Serialization;

using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model;
using CALSANEX.XIA.Links.Server.Model.Licensing;
using CALSANEX.XIA.Links.Server.Support;
using CALSANEX.XIA.Links.Server.Support.Licensing;

namespace XIALinksServer
{
	/// <summary>
	/// Stand-in for the server's administration web service (webservice/AdministrationWebService.asmx):
	/// the operations the client's administration screens call, each done through the server model and
	/// support libraries. Every operation past the connection test is for system administrators only.
	/// </summary>
	[WebService(Namespace = Namespace)]
	[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
	public class AdministrationWebService : WebService
	{
		/// <summary>Contract namespace of the client's AdministrationWebServiceSoap; SOAP actions are Namespace/Operation.</summary>
		public const string Namespace = "https://linksvendor.example/xialinks/ManagementWebService";

		#region Connection

		[WebMethod]
		public string GET_AuthenticatedUserName()
		{
			return SecuritySupport.CurrentPrincipal.Identity.Name;
		}

		/// <summary>The server settings hold no minimum client version, so none is required.</summary>
		[WebMethod]
		public string GET_MinimumClientVersionXml()
		{
			return ClientAccessWebService.MinimumClientVersion.ToXml();
		}

		#endregion

		#region Clients

		[WebMethod]
		public string GET_ClientsSettingsXml()
		{
			SystemSecurity.ValidateIsSystemAdministrator();
			return SystemConfiguration.Current.Clients.ToXml();
		}

		[WebMethod]
		public void SET_ClientsSettingsXml(string xml)
		{
			SystemSecurity.ValidateIsSystemAdministrator();
			SystemConfiguration systemConfiguration = SystemConfiguration.Current;
			systemConfiguration.Clients = ClientsSettings.FromXml(xml);
			systemConfiguration.Save();
		}

		[WebMethod]
		public string GET_ClientHeaderPanelImagesXml()
		{
			SystemSecurity.ValidateIsSystemAdministrator();
			return ClientHeaderPanelImagesSupport.GetClientHeaderPanelImages().ToXml();
		}

		[WebMethod]
		public void SET_ClientHeaderPanelImagesXml(string xml)
		{
			SystemSecurity.ValidateIsSystemAdministrator();
			ClientHeaderPanelImagesSupport.SetClientHeaderPanelImages(ClientHeaderPanelImages.FromXml(xml));
		}

		[WebMethod]
		public string GET_ClientTitleImagesXml()
		{
			SystemSecurity.ValidateIsSystemAdministrator();
			return ClientTitleImagesSupport.GetClientTitleImages().ToXml();
		}

		[WebMethod]
		public void SET_ClientTitleImagesXml(string xml)
		{
			SystemSecurity.ValidateIsSystemAdministrator();
			ClientTitleImagesSupport.SetClientTitleImages(ClientTitleImages.FromXml(xml));
		}

		#endregion

		#region Server

		[WebMethod]
		public string GET_ServerSettingsXml()
		{
			SystemSecurity.ValidateIsSystemAdministrator();
			return SystemConfiguration.Current.Server.ToXml();
		}

		[WebMethod]
		public void SET_ServerSettingsXml(string xml)
		{
			SystemSecurity.ValidateIsSystemAdministrator();
			SystemConfiguration systemConfiguration = SystemConfiguration.Current;
			systemConfiguration.Server = ServerSettings.FromXml(xml);
			systemConfiguration.Save();
		}

		[WebMethod]
		public string GET_ShortcutsUsageDataXml()
		{
			SystemSecurity.ValidateIsSystemAdministrator();
			return ShortcutsUsageData.Current.ToXml();
		}

		[WebMethod]
		public void DO_ClearSystemConfigurationCache()
		{
			SystemSecurity.ValidateIsSystemAdministrator();
			SystemConfiguration.ClearCache();
		}

		[WebMethod]
		public void DO_RemoveOrphanedUserFavorites()
		{
			SystemSecurity.ValidateIsSystemAdministrator();
			UserFavoritesSupport.RemoveOrphanedUserFavorites();
		}

		#endregion

		#region Licensing

		[WebMethod]
		public string GET_LicensingInformationXml()
		{
			SystemSecurity.ValidateIsSystemAdministrator();
			ServerLicensing.EvaluateLicense();
			return LicensingInformation.Current.ToXml();
		}

		/// <summary>Replaces the licence file with a signed licence that passes the server licensing's checks.</summary>
		[WebMethod]
		public void DO_UploadLicenseFile(string xml)
		{
			SystemSecurity.ValidateIsSystemAdministrator();
			ServerLicensing.ReplaceLienseFile(xml);
		}

		#endregion

		#region Diagnostics

		[WebMethod]
		public bool GET_IsTraceEnabled()
		{
			SystemSecurity.ValidateIsSystemAdministrator();
			return DiagnosticsSupport.IsTraceEnabled;
		}

		[WebMethod]
		public string GET_TraceLogPath()
		{
			SystemSecurity.ValidateIsSystemAdministrator();
			return DiagnosticsSupport.TraceLogPath;
		}

		[WebMethod]
		public void DO_EnableTrace()
		{
			SystemSecurity.ValidateIsSystemAdministrator();
			DiagnosticsSupport.EnableTrace();
		}

		[WebMethod]
		public void DO_DisableTrace()
		{
			SystemSecurity.ValidateIsSystemAdministrator();
			DiagnosticsSupport.DisableTrace();
		}

		#endregion

		#region Accounts

		/// <summary>The account name as the server knows it: the name resolved to its security identifier and back.</summary>
		[WebMethod]
		public string GET_ResolvedAccountName(string accountName)
		{
			SystemSecurity.ValidateIsSystemAdministrator();
			SerializableAccountReference reference = new SerializableAccountReference { AccountName = accountName };
			reference.ResolveSecurityIdentifier();
			reference.ResolveAccountName();
			return reference.AccountName;
		}

		[WebMethod]
		public string[] GET_ResolvedAccountNames(string[] accountNames)
		{
			List<string> result = new List<string>();
			foreach (string accountName in accountNames ?? new string[0])
			{
				result.Add(GET_ResolvedAccountName(accountName));
			}
			return result.ToArray();
		}

		/// <summary>The account names of the given security identifiers.</summary>
		[WebMethod]
		public string[] GET_ResolvedSecurityIdentifiers(string[] securityIdentifiers)
		{
			SystemSecurity.ValidateIsSystemAdministrator();
			List<string> result = new List<string>();
			foreach (string securityIdentifier in securityIdentifiers ?? new string[0])
			{
				SerializableAccountReference reference = new SerializableAccountReference { SecurityIdentifier = securityIdentifier };
				reference.ResolveAccountName();
				result.Add(reference.AccountName);
			}
			return result.ToArray();
		}

		[WebMethod]
		[return: XmlElement("AccountSources")]
		public AccountSourcesMessage GET_AccountSources()
		{
			SystemSecurity.ValidateIsSystemAdministrator();
			List<AccountSourceMessage> result = new List<AccountSourceMessage>();
			foreach (AccountSource accountSource in AccountBrowserSupport.GetAccountSources().Items)
			{
				result.Add(new AccountSourceMessage { Identifier = accountSource.Identifier, Name = accountSource.Name, SourceType = AccountSourceMessageType.Windows });
			}
			return new AccountSourcesMessage { Items = result.ToArray() };
		}

		/// <summary>The users and groups of one of the sources GET_AccountSources lists, recognised by its name.</summary>
		[WebMethod]
		[return: XmlElement("Accounts")]
		public AccountsMessage GET_Accounts(AccountSourceMessage accountSource, string filter)
		{
			SystemSecurity.ValidateIsSystemAdministrator();
			AccountSource source = AccountBrowserSupport.GetAccountSources().Items.FindByName(accountSource.Name);
			if (source == null)
			{
				throw new ArgumentException(string.Format("Account source {0} was not found.", accountSource.Name));
			}

			List<AccountMessage> result = new List<AccountMessage>();
			foreach (Account account in AccountBrowserSupport.GetAccounts(source, filter).Items)
			{
				result.Add(new AccountMessage { AccountType = account.AccountType, Name = account.Name, Description = account.Description, Sid = account.Sid, IsEnabled = account.IsEnabled });
			}
			return new AccountsMessage { Items = result.ToArray() };
		}

		#endregion

		#region Sections

		[WebMethod]
		public string GET_SectionsXml()
		{
			SystemSecurity.ValidateIsSystemAdministrator();
			return SystemConfiguration.Current.Sections.ToXml();
		}

		[WebMethod]
		public string GET_SectionXml(Guid identifier)
		{
			SystemSecurity.ValidateIsSystemAdministrator();
			return new SectionPackage(FindSection(SystemConfiguration.Current, identifier), SectionsSupport.GetSectionCustomImage(identifier)).ToXml();
		}

		[WebMethod]
		public void SET_SectionXml(string xml)
		{
			SystemSecurity.ValidateIsSystemAdministrator();
			SectionPackage sectionPackage = SectionPackage.FromXml(xml);
			SectionsSupport.UpdateSection(sectionPackage.Section, sectionPackage.CustomImageData);
		}

		[WebMethod]
		public void DO_RenameSection(Guid identifier, string newDisplayName)
		{
			SystemSecurity.ValidateIsSystemAdministrator();
			SystemConfiguration systemConfiguration = SystemConfiguration.Current;
			Section section = FindSection(systemConfiguration, identifier);
			section.General.DisplayName = newDisplayName;
			section.Validate();
			systemConfiguration.Save();
		}

		[WebMethod]
		public void DO_MoveSection(Guid identifier, Guid newParentSectionIdentifier)
		{
			SectionsSupport.MoveSection(identifier, newParentSectionIdentifier);
		}

		/// <summary>Deletes the section with its child sections, their shortcuts and their custom images and icons.</summary>
		[WebMethod]
		public void DO_DeleteSection(Guid identifier)
		{
			SystemSecurity.ValidateIsSystemAdministrator();
			SystemConfiguration systemConfiguration = SystemConfiguration.Current;
			SectionCollection sections = systemConfiguration.Sections.Items.FindByParentSectionIdentifier(identifier, true);
			sections.Add(FindSection(systemConfiguration, identifier));
			sections.SortForDeletion();

			List<Guid> shortcutIdentifiers = new List<Guid>();
			foreach (Section section in sections)
			{
				foreach (BaseShortcut shortcut in systemConfiguration.Shortcuts.Items.FindByParentSectionIdentifier(section.Identifier))
				{
					shortcutIdentifiers.Add(shortcut.Identifier);
					systemConfiguration.Shortcuts.Items.Remove(shortcut);
				}
				systemConfiguration.Sections.Items.Remove(section);
			}
			systemConfiguration.Save();

			foreach (Guid shortcutIdentifier in shortcutIdentifiers)
			{
				ShortcutsSupport.DeleteShortcutCustomIcon(shortcutIdentifier);
			}
			foreach (Section section in sections)
			{
				SectionsSupport.DeleteSectionCustomImage(section.Identifier);
			}
		}

		[WebMethod]
		public void DO_ResetSecurityInheritance(Guid sectionIdentifier)
		{
			SystemSecurity.ValidateIsSystemAdministrator();
			SystemConfiguration systemConfiguration = SystemConfiguration.Current;
			systemConfiguration.ResetSecurityInheritance(sectionIdentifier);
			systemConfiguration.Save();
		}

		#endregion

		#region Shortcuts

		[WebMethod]
		public string GET_ShortcutXml(Guid identifier)
		{
			SystemSecurity.ValidateIsSystemAdministrator();
			return new ShortcutPackage(FindShortcut(SystemConfiguration.Current, identifier), ShortcutsSupport.GetShortcutCustomIcon(identifier)).ToXml();
		}

		[WebMethod]
		public void SET_ShortcutXml(string xml)
		{
			SystemSecurity.ValidateIsSystemAdministrator();
			ShortcutPackage shortcutPackage = ShortcutPackage.FromXml(xml);
			ShortcutsSupport.UpdateShortcut(shortcutPackage.Shortcut, shortcutPackage.CustomIconData);
		}

		[WebMethod]
		public void DO_DeleteShortcuts(Guid[] identifiers)
		{
			SystemSecurity.ValidateIsSystemAdministrator();
			SystemConfiguration systemConfiguration = SystemConfiguration.Current;
			foreach (Guid identifier in identifiers)
			{
				systemConfiguration.Shortcuts.Items.Remove(FindShortcut(systemConfiguration, identifier));
			}
			systemConfiguration.Save();

			foreach (Guid identifier in identifiers)
			{
				ShortcutsSupport.DeleteShortcutCustomIcon(identifier);
			}
		}

		[WebMethod]
		public void DO_RenameShortcut(Guid identifier, string newDisplayName)
		{
			SystemSecurity.ValidateIsSystemAdministrator();
			SystemConfiguration systemConfiguration = SystemConfiguration.Current;
			BaseShortcut shortcut = FindShortcut(systemConfiguration, identifier);
			shortcut.General.DisplayName = newDisplayName;
			shortcut.Validate();
			systemConfiguration.Save();
		}

		/// <summary>Moves the shortcut into another section; an empty section identifier is the top level.</summary>
		[WebMethod]
		public void DO_MoveShortcut(Guid identifier, Guid sectionIdentifier)
		{
			SystemSecurity.ValidateIsSystemAdministrator();
			SystemConfiguration systemConfiguration = SystemConfiguration.Current;
			BaseShortcut shortcut = FindShortcut(systemConfiguration, identifier);
			if (sectionIdentifier != Guid.Empty)
			{
				FindSection(systemConfiguration, sectionIdentifier);
			}
			shortcut.ParentSectionIdentifier = sectionIdentifier;
			systemConfiguration.Save();
		}

		#endregion

		#region Helper Methods

		private static Section FindSection(SystemConfiguration systemConfiguration, Guid identifier)
		{
			Section section = systemConfiguration.Sections.Items.FindByIdentifier(identifier);
			if (section == null)
			{
				throw new ArgumentException(string.Format("Section {0} was not found.", identifier));
			}
			return section;
		}

		private static BaseShortcut FindShortcut(SystemConfiguration systemConfiguration, Guid identifier)
		{
			BaseShortcut shortcut = systemConfiguration.Shortcuts.Items.FindByIdentifier(identifier);
			if (shortcut == null)
			{
				throw new ArgumentException(string.Format("Shortcut {0} was not found.", identifier));
			}
			return shortcut;
		}

		#endregion
	}
}

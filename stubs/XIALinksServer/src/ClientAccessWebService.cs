using System;
using System.Web.Configuration;
using System.Web.Services;

using CALSANEX.Support;
using CALSANEX.Support.Compression;
using CALSANEX.XIA.Links.Server.Model;
using CALSANEX.XIA.Links.Server.Model.Licensing;
using CALSANEX.XIA.Links.Server.Support;
using CALSANEX.XIA.Links.Server.Support.Licensing;

namespace XIALinksServer
{
	/// <summary>
	/// Stand-in for the server's client access web service (webservice/ClientAccessWebService.asmx):
	/// the operations every client calls, each done through the server model and support libraries.
	/// </summary>
	[WebService(Namespace = Namespace)]
	[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
	public class ClientAccessWebService : WebService
	{
		/// <summary>Contract namespace of the client's ClientAccessWebServiceSoap; SOAP actions are Namespace/Operation.</summary>
		public const string Namespace = "https://linksvendor.example/xialinks/XiaLinksWebService";

		/// <summary>The server settings hold no minimum client version: the site's appSetting MinimumClientVersion gives it (0.0.0.0 when unset).</summary>
		internal static SerializableVersion MinimumClientVersion => SerializableVersion.FromVersion(new Version(WebConfigurationManager.AppSettings["MinimumClientVersion"] ?? "0.0.0.0"));

		#region Connection

		[WebMethod]
		public string GET_AuthenticatedUserName()
		{
			return SecuritySupport.CurrentPrincipal.Identity.Name;
		}

		[WebMethod]
		public bool GET_IsAuthenticated()
		{
			return SecuritySupport.CurrentPrincipal.Identity.IsAuthenticated;
		}

		[WebMethod]
		public string GET_MinimumClientVersionXml()
		{
			return MinimumClientVersion.ToXml();
		}

		/// <summary>Whether the server holds a valid licence file, as the server licensing evaluates it.</summary>
		[WebMethod]
		public bool GET_IsLicensed()
		{
			ServerLicensing.EvaluateLicense();
			return LicensingInformation.Current.IsLicensed;
		}

		[WebMethod]
		public bool GET_IsSystemAdministrator()
		{
			return SystemSecurity.IsSystemAdministrator;
		}

		#endregion

		#region Client Settings

		[WebMethod]
		public string GET_ShortcutUsageDataSettingsXml()
		{
			return SystemConfiguration.Current.Server.ShortcutUsageData.ToXml();
		}

		/// <summary>The first client settings that apply to the caller, or an empty string when none do.</summary>
		[WebMethod]
		public string GET_CurrentClientSettingsXml()
		{
			return ClientSettingsSupport.GetCurrentClientSettings()?.ToXml() ?? string.Empty;
		}

		[WebMethod]
		public string GET_CurrentClientHeaderPanelImageXml()
		{
			return ClientHeaderPanelImagesSupport.GetCurrentClientHeaderPanelImage()?.ToXml() ?? string.Empty;
		}

		[WebMethod]
		public string GET_CurrentClientTitleImageXml()
		{
			return ClientTitleImagesSupport.GetCurrentClientTitleImage()?.ToXml() ?? string.Empty;
		}

		#endregion

		#region Sections and Shortcuts

		[WebMethod]
		public string GET_AvailableSectionsXml()
		{
			return SectionsSupport.GetAvailableSections().ToXml();
		}

		[WebMethod]
		public string GET_AvailableSectionCustomImagesCompressedXml()
		{
			return CompressionSupport.CompressString(SectionsSupport.GetAvailableSectionCustomImages().ToXml());
		}

		[WebMethod]
		public string GET_AvailableShortcutsXml()
		{
			return ShortcutsSupport.GetAvailableShortcuts().ToXml();
		}

		[WebMethod]
		public string GET_AvailableShortcutCustomIconsCompressedXml()
		{
			return CompressionSupport.CompressString(ShortcutsSupport.GetAvailableShortcutCustomIcons().ToXml());
		}

		[WebMethod]
		public void DO_IncrementShortcutUsageCount(Guid authorizationIdentifier, Guid shortcutIdentifier)
		{
			ShortcutUsageDataSupport.IncrementShortcutUsageCount(authorizationIdentifier, shortcutIdentifier);
		}

		#endregion

		#region User Favorites

		[WebMethod]
		public string GET_UserFavoritesXml()
		{
			return UserFavoritesSupport.GetUserFavorites().ToXml();
		}

		[WebMethod]
		public void DO_AddUserFavorite(Guid shortcutIdentifier)
		{
			UserFavoritesSupport.AddUserFavorite(shortcutIdentifier);
		}

		[WebMethod]
		public void DO_RemoveUserFavorite(Guid shortcutIdentifier)
		{
			UserFavoritesSupport.RemoveUserFavorite(shortcutIdentifier);
		}

		#endregion
	}
}

using System.Xml;
using System.Xml.XPath;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model.Resources;

namespace CALSANEX.XIA.Links.Server.Model.Migration {
	/// <summary>
	/// Provides a method to migrate a system configuration to schema version 700
	/// </summary>
	class SystemConfigurationMigrationV700 {
		/// <summary>
		/// Converts the XmlDocument representing the old schema version to the new schema version
		/// </summary>
		/// <param name="document"></param>
		public static void Migrate(XmlDocument document) {
			// The version passed to the log message is the schema number this step produces,
			// matching the class name.
			DiagnosticsSupport.Log(string.Format(Resources.SystemConfigurationMigration.MigratingSystemConfigurationToVersion, "700"));
			// Only favorites settings change in this step; every other part of the document is
			// left as it is.
			MigrateFavoritesSettings(document.CreateNavigator());
		}

		/// <summary>
		/// Migrates favorites settings to the new version of the server schema
		/// </summary>
		/// <param name="nav"></param>
		private static void MigrateFavoritesSettings(XPathNavigator nav) {
			//select <ClientSettings>
			string settingsPath = @"/SystemConfiguration/Clients/ClientSettings";
			// Every ClientSettings element under Clients is visited; a document with none passes
			// through unchanged.
			XPathNodeIterator settingsIterator = nav.Select(settingsPath);
			//loop through all <ClientSettings>
			while (settingsIterator.MoveNext()) {
				//Get display name
				XPathNavigator generalNav = settingsIterator.Current.SelectSingleNode("General");
				//DisplayName
				string displayName = (generalNav == null) ? string.Empty : generalNav.GetAttribute("DisplayName", string.Empty);
				// A ClientSettings without a General element is still migrated and is logged with
				// an empty display name.
				DiagnosticsSupport.Log(string.Format(Resources.SystemConfigurationMigration.MigrateFavoritesSettings, displayName));
				//ShowFavorites
				XPathNavigator viewNav = settingsIterator.Current.SelectSingleNode("View");
				// With no View element the old default of true is kept; if View exists but lacks
				// ShowFavorites, GetAttribute returns an empty string, which is copied as is.
				string showFavorites = (viewNav == null) ? "true" : viewNav.GetAttribute("ShowFavorites", string.Empty);
				//create Favorites
				settingsIterator.Current.AppendChild("<Favorites />");
				//add ShowFavorites
				settingsIterator.Current.SelectSingleNode("Favorites").CreateAttribute(string.Empty, "ShowFavorites", string.Empty, showFavorites);
			}
		}
	}
}

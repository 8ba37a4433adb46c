using System;
using System.IO;
using System.Security.Cryptography;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model;
using Xunit;

namespace CALSANEX.XIA.Links.Server.Model.Tests
{
	public class SystemConfigurationTests
	{
		[Fact]
		public void SavedConfigurationLoadsBackWithSectionsShortcutsAndClientSettings()
		{
			SystemConfiguration configuration = new SystemConfiguration();
			Section tools = TestServer.AddSection(configuration, "Tools", Guid.Empty, "Staff");
			Section reports = TestServer.AddSection(configuration, "Reports", tools.Identifier);
			WebShortcut portal = TestServer.AddShortcut(configuration, "Portal", reports.Identifier);
			ClientSettings users = ClientsSettings.CreateDefaultUserSettings("Example Ltd");
			users.Localization.Enabled = true;
			users.Localization.Values.ExitMenu = "Quit";
			configuration.Clients.Items.Add(users);
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");

			try
			{
				configuration.SaveAs(path);
				SystemConfiguration loaded = SystemConfiguration.LoadFromFile(path);

				Assert.Equal(700, loaded.SchemaVersion);
				Section loadedTools = loaded.Sections.Items.FindByIdentifier(tools.Identifier);
				Assert.False(loadedTools.Security.Inherit);
				Assert.Equal("Staff", loadedTools.Security.Permissions.AllowedAccounts.Items[0].AccountName);
				Assert.Equal(tools.Identifier, loaded.Sections.Items.FindByIdentifier(reports.Identifier).ParentSectionIdentifier);
				WebShortcut loadedPortal = Assert.IsType<WebShortcut>(loaded.Shortcuts.Items.FindByIdentifier(portal.Identifier));
				Assert.Equal("http://intranet.example/Portal", loadedPortal.Web.Url);
				Assert.Equal(reports.Identifier, loadedPortal.ParentSectionIdentifier);
				ClientSettings loadedUsers = loaded.Clients.Items.FindByIdentifier(users.Identifier);
				Assert.Equal("Example Ltd", loadedUsers.HomePage.Title);
				Assert.Equal(ServerPermissionAccessType.AllUsers, loadedUsers.Permissions.AccessType);
				Assert.True(loadedUsers.Localization.Enabled);
				Assert.Equal("Quit", loadedUsers.Localization.Values.ExitMenu);
			}
			finally
			{
				TestServer.Delete(path);
			}
		}

		[Fact]
		public void DeletedShortcutsUsageDataStaysDeletedWhileItIsCached()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(ShortcutsUsageData.FilePath));
			ShortcutsUsageData.Current.Save();

			ShortcutsUsageData.DeleteShortcutsUsageData();

			Assert.False(ShortcutsUsageData.FileExists);
		}

		[Fact]
		public void ShortcutInheritsPermissionsFromTheNearestSectionThatSetsThem()
		{
			SystemConfiguration configuration = new SystemConfiguration();
			Section tools = TestServer.AddSection(configuration, "Tools", Guid.Empty, "Staff");
			Section reports = TestServer.AddSection(configuration, "Reports", tools.Identifier);
			WebShortcut portal = TestServer.AddShortcut(configuration, "Portal", reports.Identifier);
			WebShortcut orphan = TestServer.AddShortcut(configuration, "Orphan", Guid.NewGuid());
			WebShortcut foreign = new WebShortcut();

			Assert.Same(tools.Security.Permissions, configuration.GetEffectivePermissions(portal));
			// A missing parent section or a shortcut of another configuration falls back to the server defaults.
			Assert.Same(configuration.Server.Security.DefaultPermissions, configuration.GetEffectivePermissions(orphan));
			Assert.Same(configuration.Server.Security.DefaultPermissions, configuration.GetEffectivePermissions(foreign));
		}

		[Fact]
		public void OlderConfigurationMigratesFavoritesSettingsFromTheViewSettings()
		{
			string older =
				"<SystemConfiguration SchemaVersion=\"600\"><Clients>" +
				"<ClientSettings><General DisplayName=\"Hidden favorites\" /><View ShowFavorites=\"false\" /></ClientSettings>" +
				"<ClientSettings><General DisplayName=\"No view\" /></ClientSettings>" +
				"</Clients></SystemConfiguration>";
			string signingKey = XmlSerializationSupport.PrivateKey;
			using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024))
			{
				// The migrated file is written signed, with whatever key the server is given.
				XmlSerializationSupport.PrivateKey = rsa.ToXmlString(true);
				try
				{
					SystemConfiguration migrated = SystemConfiguration.FromXml(SystemConfigurationMigration.MigrateXml(older));

					Assert.Equal(700, migrated.SchemaVersion);
					Assert.False(migrated.Clients.Items[0].Favorites.ShowFavorites);
					Assert.True(migrated.Clients.Items[1].Favorites.ShowFavorites);
				}
				finally
				{
					XmlSerializationSupport.PrivateKey = signingKey;
				}
			}
		}

		[Fact]
		public void MigrationWrapsUnreadableConfigurations()
		{
			Assert.Throws<SystemConfigurationMigrationException>(() => SystemConfigurationMigration.MigrateXml("<SystemConfiguration"));
		}
	}
}

using System;
using System.IO;
using CALSANEX.XIA.Links.Server.Model;
using CALSANEX.XIA.Links.Server.Support;
using Xunit;

namespace CALSANEX.XIA.Links.Server.Model.Tests
{
	public class UserFavoritesSupportTests : IDisposable
	{
		private readonly SystemConfiguration configuration = new SystemConfiguration();
		private readonly ClientSettings users = ClientsSettings.CreateDefaultUserSettings("Example Ltd");
		private readonly WebShortcut visible, hidden;

		public UserFavoritesSupportTests()
		{
			Section staff = TestServer.AddSection(configuration, "Staff", Guid.Empty, "Staff");
			Section finance = TestServer.AddSection(configuration, "Finance", Guid.Empty, "Finance");
			visible = TestServer.AddShortcut(configuration, "Visible", staff.Identifier);
			hidden = TestServer.AddShortcut(configuration, "Hidden", finance.Identifier);
			configuration.Clients.Items.Add(users);
			TestServer.Install(configuration);
			TestServer.SignIn("carol", "Staff");
		}

		public void Dispose()
		{
			string directory = Path.Combine(UserFavoritesSupport.DirectoryRootPath, "carol");
			if (Directory.Exists(directory))
				Directory.Delete(directory, true);
		}

		[Fact]
		public void AnAdministratorRemovesAFavoriteWhoseShortcutIsGone()
		{
			UserFavoritesSupport.AddUserFavorite(visible.Identifier);
			configuration.Shortcuts.Items.Remove(visible.Identifier);
			configuration.Server.Security.SystemAdministrators.Items.Add(TestServer.Account("Admins"));
			TestServer.Install(configuration);
			TestServer.SignIn("dave", "Admins");

			UserFavoritesSupport.RemoveOrphanedUserFavorites();

			Assert.False(Directory.Exists(Path.Combine(UserFavoritesSupport.DirectoryRootPath, "carol")));
		}

		[Fact]
		public void ShortcutTheUserCannotSeeIsNotAdded()
		{
			Assert.Throws<UserFavoritesSupportException>(() => UserFavoritesSupport.AddUserFavorite(hidden.Identifier));
			Assert.False(UserFavoritesSupport.GetUserFavorites().Items.HasValues);
		}

		[Fact]
		public void FavoritesTurnedOffInTheClientSettingsRefuseChanges()
		{
			users.Favorites.EnableUserFavorites = false;
			TestServer.Install(configuration);

			Assert.Throws<UserFavoritesSupportException>(() => UserFavoritesSupport.AddUserFavorite(visible.Identifier));
		}
	}
}

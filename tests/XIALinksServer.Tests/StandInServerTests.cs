using System;
using System.Drawing;
using System.IO;
using System.Security.Principal;
using System.ServiceModel;

using CALSANEX.Support;
using CALSANEX.Support.Compression;
using CALSANEX.XIA.Links.Client.Model;
using CALSANEX.XIA.Links.Client.Support;
using CALSANEX.XIA.Links.Server.Model;
using Xunit;

using AdministrationWebServiceSoapClient = CALSANEX.XIA.Links.Client.Support.AdministrationWebServiceReference.AdministrationWebServiceSoapClient;
using ClientAccessWebServiceSoapClient = CALSANEX.XIA.Links.Client.Support.ClientAccessWebServiceReference.ClientAccessWebServiceSoapClient;

namespace XIALinksServer.Tests
{
	/// <summary>
	/// The client's own ServerConnection and web-service clients against the stand-in server. The account the
	/// server runs under, calling from this machine, is its system administrator; "alice" is an ordinary user.
	/// </summary>
	public class StandInServerTests : IClassFixture<StandInServer>
	{
		private const string User = "alice";
		private static readonly string Administrator = WindowsIdentity.GetCurrent().Name;

		private readonly StandInServer _Server;

		public StandInServerTests(StandInServer server)
		{
			_Server = server;
		}

		[Fact]
		public void Connecting_ReturnsTheAccountNameSent_AndTheServerIsNotLicensed()
		{
			try
			{
				ServerConnection.ConnectClientAccess(Settings(User));

				Assert.Equal(User, ServerConnection.ClientAccess.GET_AuthenticatedUserName());
				Assert.False(ServerConnection.ClientAccess.GET_IsSystemAdministrator());
				Assert.False(ServerConnection.ClientAccess.GET_IsLicensed());
			}
			finally
			{
				ServerConnection.Disconnect();
			}
		}

		[Fact]
		public void SavedSection_ComesBackInTheAvailableSections()
		{
			Section section = new Section("Finance", "Finance applications");

			ConnectAdministration(Administrator).SET_SectionXml(new SectionPackage(section).ToXml());

			Sections available = Sections.FromXml(ConnectClientAccess(Administrator).GET_AvailableSectionsXml());
			Assert.Equal("Finance", available.Items.FindByIdentifier(section.Identifier).General.DisplayName);
		}

		[Fact]
		public void RenamedShortcut_ComesBackRenamed()
		{
			// A new data folder starts with the well-known shortcuts.
			Guid calculator = WellKnownData.WellKnownShortcuts.Items[0].Identifier;
			AdministrationWebServiceSoapClient administration = ConnectAdministration(Administrator);

			administration.DO_RenameShortcut(calculator, "Pocket Calculator");

			Assert.Equal("Pocket Calculator", ShortcutPackage.FromXml(administration.GET_ShortcutXml(calculator)).Shortcut.General.DisplayName);
			SystemConfiguration stored = SystemConfiguration.LoadFromFile(Path.Combine(_Server.DataFolder, "SystemConfiguration.xml"));
			Assert.Equal("Pocket Calculator", stored.Shortcuts.Items.FindByIdentifier(calculator).General.DisplayName);
		}

		[Fact]
		public void Favorite_IsAddedThenRemoved()
		{
			Guid calculator = WellKnownData.WellKnownShortcuts.Items[0].Identifier;
			ClientAccessWebServiceSoapClient clientAccess = ConnectClientAccess(Administrator);

			clientAccess.DO_AddUserFavorite(calculator);
			Assert.True(UserFavorites.FromXml(clientAccess.GET_UserFavoritesXml()).Items.Exists(calculator));

			clientAccess.DO_RemoveUserFavorite(calculator);
			Assert.False(UserFavorites.FromXml(clientAccess.GET_UserFavoritesXml()).Items.Exists(calculator));
		}

		[Fact]
		public void ChangeByAnAccountThatIsNotASystemAdministrator_IsRefused()
		{
			Guid paint = WellKnownData.WellKnownShortcuts.Items[1].Identifier;

			Assert.ThrowsAny<FaultException>(() => ConnectAdministration(User).DO_RenameShortcut(paint, "Renamed by a user"));

			string name = ShortcutPackage.FromXml(ConnectAdministration(Administrator).GET_ShortcutXml(paint)).Shortcut.General.DisplayName;
			Assert.Equal(WellKnownData.WellKnownShortcuts.Items[1].General.DisplayName, name);
		}

		[Fact]
		public void CompressedCustomIcons_DecompressOnTheClientSide()
		{
			byte[] iconData;
			using (MemoryStream stream = new MemoryStream())
			{
				SystemIcons.Application.Save(stream);
				iconData = stream.ToArray();
			}
			WebShortcut shortcut = new WebShortcut();
			shortcut.General.DisplayName = "Intranet";
			shortcut.Web.Url = "https://intranet.example/";
			shortcut.Icon.IconSource = ShortcutIconSource.Custom;
			ConnectAdministration(Administrator).SET_ShortcutXml(new ShortcutPackage(shortcut, iconData).ToXml());

			string compressed = ConnectClientAccess(Administrator).GET_AvailableShortcutCustomIconsCompressedXml();

			ShortcutCustomIcons icons = ShortcutCustomIcons.FromXml(CompressionSupport.DecompressString(compressed));
			Assert.Equal(iconData, icons.Items.FindByIdentifier(shortcut.Identifier).IconData);
		}

		#region Helper Methods

		private ServerConnectionSettings Settings(string accountName)
		{
			return new ServerConnectionSettings { Url = _Server.Url, Credentials = new SerializableCredentials(accountName, string.Empty) };
		}

		private ClientAccessWebServiceSoapClient ConnectClientAccess(string accountName)
		{
			ServerConnection.ConnectClientAccess(Settings(accountName));
			return ServerConnection.ClientAccess;
		}

		private AdministrationWebServiceSoapClient ConnectAdministration(string accountName)
		{
			ServerConnection.ConnectAdministration(Settings(accountName));
			return ServerConnection.Administration;
		}

		#endregion
	}
}

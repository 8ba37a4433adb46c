using CALSANEX.XIA.Links.Server.Model;
using CALSANEX.XIA.Links.Server.Support;
using Xunit;

namespace CALSANEX.XIA.Links.Server.Model.Tests
{
	public class ClientSettingsSupportTests
	{
		private readonly ClientSettings administrators, disabled, specified, everyone;

		public ClientSettingsSupportTests()
		{
			SystemConfiguration configuration = new SystemConfiguration();
			// Listed in priority order: the first enabled settings the caller may use apply.
			administrators = ClientsSettings.CreateDefaultSystemAdministratorsSettings("Example Ltd");
			disabled = ClientsSettings.CreateDefaultUserSettings("Disabled");
			disabled.General.Enabled = false;
			specified = ClientsSettings.CreateDefaultUserSettings("Sales");
			specified.Permissions.AccessType = ServerPermissionAccessType.SpecifiedUsers;
			specified.Permissions.Accounts.Items.Add(TestServer.Account("Sales"));
			everyone = ClientsSettings.CreateDefaultUserSettings("Everyone");
			configuration.Clients.Items.Add(administrators);
			configuration.Clients.Items.Add(disabled);
			configuration.Clients.Items.Add(specified);
			configuration.Clients.Items.Add(everyone);
			configuration.Server.Security.SystemAdministrators.Items.Add(TestServer.Account("Admins"));
			TestServer.Install(configuration);
		}

		[Theory]
		[InlineData("dave", "Admins", "Example Ltd")]
		[InlineData("erin", "Sales", "Sales")]
		[InlineData("frank", "Staff", "Everyone")]
		public void FirstEnabledSettingsTheCallerMayUseApply(string user, string group, string title)
		{
			TestServer.SignIn(user, group);

			Assert.Equal(title, ClientSettingsSupport.GetCurrentClientSettings().HomePage.Title);
		}

		[Fact]
		public void NoSettingsApplyWhenNoneAllowTheCaller()
		{
			SystemConfiguration configuration = SystemConfiguration.Current;
			configuration.Clients.Items.Remove(everyone.Identifier);
			TestServer.Install(configuration);
			TestServer.SignIn("frank", "Staff");

			Assert.Null(ClientSettingsSupport.GetCurrentClientSettings());
		}
	}
}

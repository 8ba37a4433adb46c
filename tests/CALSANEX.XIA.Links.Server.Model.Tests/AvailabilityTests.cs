using System;
using System.Linq;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model;
using CALSANEX.XIA.Links.Server.Support;
using Xunit;

namespace CALSANEX.XIA.Links.Server.Model.Tests
{
	/// <summary>What SectionsSupport and ShortcutsSupport hand a signed-in user.</summary>
	public class AvailabilityTests
	{
		private readonly Section staff, finance, staffChild, financeChild;
		private readonly WebShortcut staffShortcut, financeShortcut, disabledShortcut, deniedShortcut;

		public AvailabilityTests()
		{
			SystemConfiguration configuration = new SystemConfiguration();
			staff = TestServer.AddSection(configuration, "Staff", Guid.Empty, "Staff");
			finance = TestServer.AddSection(configuration, "Finance", Guid.Empty, "Finance");
			staffChild = TestServer.AddSection(configuration, "Staff child", staff.Identifier);
			// Allowed on its own, but under a section the user may not see.
			financeChild = TestServer.AddSection(configuration, "Finance child", finance.Identifier, "Staff");
			staffShortcut = TestServer.AddShortcut(configuration, "Staff shortcut", staffChild.Identifier);
			staffShortcut.General.AdminDescription = "Kept for administrators";
			financeShortcut = TestServer.AddShortcut(configuration, "Finance shortcut", finance.Identifier);
			disabledShortcut = TestServer.AddShortcut(configuration, "Disabled shortcut", staff.Identifier);
			disabledShortcut.General.Enabled = false;
			deniedShortcut = TestServer.AddShortcut(configuration, "Denied shortcut", staff.Identifier);
			deniedShortcut.Security.Inherit = false;
			deniedShortcut.Security.Permissions.AllowedAccounts.Items.Add(TestServer.Account("Staff"));
			deniedShortcut.Security.Permissions.DeniedAccounts.Items.Add(TestServer.Account("alice"));
			TestServer.Install(configuration);
		}

		[Fact]
		public void UserGetsOnlyTheSectionsItsGroupsAllow()
		{
			TestServer.SignIn("alice", "Staff");

			Guid[] available = SectionsSupport.GetAvailableSections().Items.Select(s => s.Identifier).ToArray();

			Assert.Equal(new[] { staff.Identifier, staffChild.Identifier }, available);
		}

		[Fact]
		public void UserGetsOnlyEnabledShortcutsItsGroupsAllowAndNotThoseItIsDenied()
		{
			TestServer.SignIn("alice", "Staff");

			Shortcuts available = ShortcutsSupport.GetAvailableShortcuts();

			Assert.Equal(new[] { staffShortcut.Identifier }, available.Items.Select(s => s.Identifier).ToArray());
			Assert.Equal(string.Empty, available.Items[0].General.AdminDescription);
			Assert.Equal("Kept for administrators", SystemConfiguration.Current.Shortcuts.Items.FindByIdentifier(staffShortcut.Identifier).General.AdminDescription);
		}

		[Fact]
		public void ChangeByAnAccountThatIsNotASystemAdministratorIsRefused()
		{
			TestServer.SignIn("alice", "Staff");
			staff.General.DisplayName = "Renamed by a user";

			Assert.Throws<AccessDeniedException>(() => SectionsSupport.UpdateSection(staff, null));
			Assert.Equal("Staff", SystemConfiguration.Current.Sections.Items.FindByIdentifier(staff.Identifier).General.DisplayName);
		}

		[Fact]
		public void ConfiguredSystemAdministratorGetsEverything()
		{
			SystemConfiguration configuration = SystemConfiguration.Current;
			configuration.Server.Security.SystemAdministrators.Items.Add(TestServer.Account("Admins"));
			TestServer.Install(configuration);
			TestServer.SignIn("bob", "Admins");

			Assert.Equal(4, SectionsSupport.GetAvailableSections().Items.Count);
			Assert.Equal(4, ShortcutsSupport.GetAvailableShortcuts().Items.Count);
		}
	}
}

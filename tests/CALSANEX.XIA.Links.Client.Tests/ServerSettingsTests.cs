using System.IO;
using System.Linq;
using System.Windows.Forms;
using CALSANEX.XIA.Links.Client.Support;
using CALSANEX.XIA.Links.Server.Model;
using Xunit;
using static CALSANEX.XIA.Links.Client.Tests.AdministrationSession;
using static CALSANEX.XIA.Links.Client.Tests.ClientSession;

namespace CALSANEX.XIA.Links.Client.Tests
{
	/// <summary>
	/// The Server Settings pages that act on the server at once, from a system administrator's main window.
	/// </summary>
	public class ServerSettingsTests : IClassFixture<StandInServer>
	{
		private readonly StandInServer server;

		public ServerSettingsTests(StandInServer server)
		{
			this.server = server;
		}

		private static bool ServerHasSection(string name)
		{
			return Sections.FromXml(ServerConnection.Administration.GET_SectionsXml()).Items.Cast<Section>().Any(section => section.General.DisplayName == name);
		}

		[Fact]
		public void ClearingTheServerCacheReadsTheConfigurationFileAgain()
		{
			Run(() =>
			{
				MainForm form = StartAsAdministrator(server);
				// A change made to the file behind the server's back shows only once its cache is cleared.
				string file = Path.Combine(server.Folder, "App_Data", "SystemConfiguration.xml");
				SystemConfiguration configuration = SystemConfiguration.LoadFromFile(file);
				configuration.Sections.Items.Add(new Section("Added to the file", string.Empty));
				configuration.SaveAs(file);
				Assert.False(ServerHasSection("Added to the file"));

				OnDialog<ServerSettingsForm>(dialog =>
				{
					Field<TabControl>(dialog, "tabControl").SelectedTab = Field<TabPage>(dialog, "cacheTab");
					// Confirmed, then done.
					AnswerYes();
					AnswerYes();
					Field<Button>(Field<ServerCacheUI>(dialog, "serverCacheUI1"), "clearCacheButton").PerformClick();
					Field<Button>(dialog, "cancelButton").PerformClick();
				});
				Field<ToolStripMenuItem>(form, "serverSettingsMenu").PerformClick();

				Assert.True(ServerHasSection("Added to the file"));
			});
		}

		[Fact]
		public void TheServerTraceIsSwitchedOnAndOff()
		{
			Run(() =>
			{
				MainForm form = StartAsAdministrator(server);
				bool wasOn = true, switchedOn = false, switchedOff = true;

				OnDialog<ServerSettingsForm>(dialog =>
				{
					Field<TabControl>(dialog, "tabControl").SelectedTab = Field<TabPage>(dialog, "diagnosticsTab");
					CheckBox trace = Field<CheckBox>(Field<ServerDiagnosticsUI>(dialog, "serverDiagnosticsUI"), "enableTraceCheckBox");
					wasOn = trace.Checked;
					trace.Checked = true;
					switchedOn = ServerConnection.Administration.GET_IsTraceEnabled();
					trace.Checked = false;
					switchedOff = ServerConnection.Administration.GET_IsTraceEnabled();
					Field<Button>(dialog, "cancelButton").PerformClick();
				});
				Field<ToolStripMenuItem>(form, "serverSettingsMenu").PerformClick();

				Assert.False(wasOn);
				Assert.True(switchedOn);
				Assert.False(switchedOff);
			});
		}
	}
}

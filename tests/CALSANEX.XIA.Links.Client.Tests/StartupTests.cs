using System;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using CALSANEX.XIA.Links.Client.Model;
using CALSANEX.XIA.Links.Client.Support;
using Microsoft.Win32;
using Xunit;
using static CALSANEX.XIA.Links.Client.Tests.AdministrationSession;
using static CALSANEX.XIA.Links.Client.Tests.ClientSession;

namespace CALSANEX.XIA.Links.Client.Tests
{
	/// <summary>
	/// The start as Program.Main runs it (the splash is shown and its timer starts it) from the user's registry
	/// settings, and the connection prompt. The stand-in has no licence, so every start stops at
	/// ValidateServerLicensing, shows why and ends the program.
	/// </summary>
	public class StartupTests : IClassFixture<StandInServer>
	{
		private const string UserKey = @"HKEY_CURRENT_USER\Software\CALSANEX Solutions\XIA Links\XIA Links Client";

		private static readonly ResourceManager messages = new ResourceManager("CALSANEX.XIA.Links.Client.Resources.StartupForm", typeof(StartupForm).Assembly);

		private readonly StandInServer server;

		public StartupTests(StandInServer server)
		{
			this.server = server;
		}

		private static void SaveSettings(string url, ClientAuthenticationMode mode, string username)
		{
			ClientRegistry.SaveSettings(new ClientRegistrySettings { Url = url, AuthenticationMode = mode, Username = username });
		}

		/// <summary>Shows the splash and waits until the start has ended, with no main window.</summary>
		private static void Start()
		{
			StartupForm startup = new StartupForm();
			startup.Show();
			WaitFor(() => startup.IsDisposed, "the start ends");
			Assert.Empty(Application.OpenForms.OfType<MainForm>());
		}

		[Fact]
		public void AUsersStartStopsAtTheLicenceCheck()
		{
			Run(() =>
			{
				// The prompt comes up with the saved address and account.
				SaveSettings(server.Url, ClientAuthenticationMode.Prompt, StandInServer.UserName);
				OnDialog<ConnectionForm>(dialog => Field<Button>(dialog, "connectButton").PerformClick());
				AnswerYes();

				Start();

				Assert.Equal(messages.GetString("ServerNotLicensedUserException"), LastAnswered);
			});
		}

		[Fact]
		public void AnAdministratorsStartStopsAtTheLicenceCheckAfterServerSettings()
		{
			Run(() =>
			{
				// With current credentials the client connects as the account the stand-in runs under, its system administrator.
				SaveSettings(server.Url, ClientAuthenticationMode.CurrentCredentials, string.Empty);
				OnDialog<ServerSettingsForm>(dialog => Field<Button>(dialog, "cancelButton").PerformClick());
				AnswerYes();
				AnswerYes();

				Start();

				Assert.Equal(messages.GetString("ServerNotLicensedSystemAdministratorException"), LastAnswered);
			});
		}

		[Fact]
		public void AStartWithNoServerAndOfflineDataTooOldEndsAfterItsError()
		{
			string zip = Path.Combine(Environment.ExpandEnvironmentVariables(@"%APPDATA%\CALSANEX Solutions\XIA Links Client\Offline Data"), "OfflineData.zip");
			try
			{
				Run(() =>
				{
					// An online start saves the offline data, which is then a year older than it may be.
					server.Connect();
					StartOnline();
					foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
					ServerConnection.Disconnect();
					File.SetLastWriteTime(zip, DateTime.Now.AddDays(-400));
					SaveSettings("http://127.0.0.1:9", ClientAuthenticationMode.CurrentCredentials, string.Empty);
					AnswerYes();

					Start();
					DateTime settled = DateTime.Now.AddSeconds(3);
					WaitFor(() => DateTime.Now > settled, "the start has had time to go on");

					Assert.Empty(Application.OpenForms.OfType<MainForm>());
					Assert.StartsWith(messages.GetString("LoadOfflineDataFatalException").Split('{')[0], LastAnswered);
				});
			}
			finally
			{
				File.SetLastWriteTime(zip, DateTime.Now);
			}
		}

		[Fact]
		public void ConnectionFormConnectsAndSavesTheAddressAndAccount()
		{
			Run(() =>
			{
				SaveSettings(string.Empty, ClientAuthenticationMode.Prompt, string.Empty);
				OnDialog<ConnectionForm>(dialog =>
				{
					Field<TextBox>(dialog, "urlTextBox").Text = server.Url;
					Field<TextBox>(dialog, "usernameTextBox").Text = StandInServer.UserName;
					Field<Button>(dialog, "connectButton").PerformClick();
				});

				// As the splash prompts.
				using (ConnectionForm form = new ConnectionForm())
				{
					form.Settings = ClientRegistry.LoadSettings();
					form.ShowDialog();
				}

				Assert.Equal(StandInServer.UserName, ServerConnection.ClientAccess.GET_AuthenticatedUserName());
				Assert.False(ServerConnection.IsAdministrationConnected);
				Assert.Equal(server.Url, Registry.GetValue(UserKey, "Url", null));
				Assert.Equal(StandInServer.UserName, Registry.GetValue(UserKey, "Username", null));
			});
		}
	}
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Client.Model;
using CALSANEX.XIA.Links.Client.Support;
using CALSANEX.XIA.Links.Server.Model;
using Xunit;

// The client keeps its connection in static state and Windows Forms wants one UI thread: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CALSANEX.XIA.Links.Client.Tests
{
	/// <summary>
	/// The server stand-in (stubs/XIALinksServer) on a free local port, with a configuration of two sections
	/// that the user "alice" may see: Tools (Local page, Team site) and Reference (Handbook, the one shortcut
	/// available offline). A web shortcut opens through xdg-open on Unix: the one first on the PATH here writes the
	/// address it is given to a marker file.
	/// </summary>
	public sealed class StandInServer : IDisposable
	{
		public const string UserName = "alice";

		private readonly Process process;

		public StandInServer() : this(null)
		{
		}

		/// <summary>A stand-in whose web.config sets MinimumClientVersion: it runs from a copy of its site, which holds that file.</summary>
		internal StandInServer(string minimumClientVersion)
		{
			Folder = Path.Combine(Path.GetTempPath(), "CALSANEX.XIA.Links.Client.Tests." + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Folder);
			MarkerPath = Path.Combine(Folder, "opened");
			string script = Path.Combine(Folder, "xdg-open");
			File.WriteAllText(script, "#!/bin/sh\necho \"$1\" > '" + MarkerPath + "'\n");
			Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
			Environment.SetEnvironmentVariable("PATH", Folder + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));

			SystemConfiguration configuration = new SystemConfiguration();
			configuration.Clients.Items.Add(ClientsSettings.CreateDefaultUserSettings("Example"));
			Section tools = AddSection(configuration, "Tools");
			Section reference = AddSection(configuration, "Reference");
			AddShortcut(configuration, "Local page", "http://intranet.example/local", tools, false);
			AddShortcut(configuration, "Team site", "http://intranet.example/team", tools, false);
			Handbook = AddShortcut(configuration, "Handbook", "http://intranet.example/handbook", reference, true);
			string data = Path.Combine(Folder, "App_Data");
			Directory.CreateDirectory(data);
			configuration.SaveAs(Path.Combine(data, "SystemConfiguration.xml"));

			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Url = "http://127.0.0.1:" + port;

			string server = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(StandInServer).Assembly.Location), "..", "..", "..", "..", "stubs", "XIALinksServer", "bin", "Debug", "XIALinksServer.exe"));
			if (minimumClientVersion != null)
			{
				string site = Path.Combine(Folder, "site");
				Process.Start("cp", "-r \"" + Path.GetDirectoryName(server) + "\" \"" + site + "\"").WaitForExit();
				server = Path.Combine(site, "XIALinksServer.exe");
				string webConfig = Path.Combine(site, "web.config");
				File.WriteAllText(webConfig, File.ReadAllText(webConfig).Replace("<appSettings>", "<appSettings><add key=\"MinimumClientVersion\" value=\"" + minimumClientVersion + "\" />"));
			}
			// The stand-in stops at the end of its standard input: it is kept open.
			process = Process.Start(new ProcessStartInfo("mono", "\"" + server + "\" " + port + " \"" + data + "\"") { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true });
			process.OutputDataReceived += (sender, e) => { };
			process.BeginOutputReadLine();
			StringBuilder errors = new StringBuilder();
			process.ErrorDataReceived += (sender, e) => { lock (errors) errors.AppendLine(e.Data); };
			process.BeginErrorReadLine();
			for (DateTime until = DateTime.Now.AddSeconds(30); ; Thread.Sleep(200))
			{
				try
				{
					using (new TcpClient("127.0.0.1", port)) break;
				}
				catch (SocketException) when (DateTime.Now < until && !process.HasExited)
				{
				}
				catch (SocketException ex)
				{
					lock (errors) throw new InvalidOperationException("The server stand-in did not start: " + errors, ex);
				}
			}
		}

		public string Folder { get; }

		public string MarkerPath { get; }

		public string Url { get; }

		public WebShortcut Handbook { get; }

		/// <summary>Connects as the splash does after ConnectionForm, with the account "alice".</summary>
		public void Connect()
		{
			ServerConnection.Disconnect();
			ServerConnectionSettings settings = new ServerConnectionSettings();
			settings.Url = Url;
			settings.Credentials = new SerializableCredentials(UserName, string.Empty, string.Empty);
			ServerConnection.ConnectClientAccess(settings);
		}

		private static Section AddSection(SystemConfiguration configuration, string name)
		{
			Section section = new Section(name, string.Empty);
			section.Security.Inherit = false;
			SerializableAccountReference account = new SerializableAccountReference();
			account.AccountName = UserName;
			section.Security.Permissions.AllowedAccounts.Items.Add(account);
			configuration.Sections.Items.Add(section);
			return section;
		}

		private static WebShortcut AddShortcut(SystemConfiguration configuration, string name, string url, Section section, bool availableOffline)
		{
			WebShortcut shortcut = new WebShortcut();
			shortcut.General.DisplayName = name;
			shortcut.Web.Url = url;
			shortcut.ParentSectionIdentifier = section.Identifier;
			shortcut.Behavior.IsAvailableOffline = availableOffline;
			configuration.Shortcuts.Items.Add(shortcut);
			return shortcut;
		}

		public void Dispose()
		{
			ServerConnection.Disconnect();
			if (!process.HasExited)
				process.Kill();
			process.WaitForExit();
			Directory.Delete(Folder, true);
		}
	}

	/// <summary>
	/// Runs the client on one STA thread, as the program does, and starts it the way StartupForm does past its
	/// licence check (the stand-in, like a server without a licence, refuses that check).
	/// </summary>
	public static class ClientSession
	{
		private static readonly Thread thread;
		private static readonly Queue<Action> work = new Queue<Action>();

		static ClientSession()
		{
			thread = new Thread(() =>
			{
				SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
				while (true)
				{
					Action action;
					lock (work)
					{
						while (work.Count == 0) Monitor.Wait(work);
						action = work.Dequeue();
					}
					action();
				}
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.IsBackground = true;
			thread.Start();
		}

		/// <summary>
		/// Runs the test body on the client's UI thread and passes on its failure. A message box the test
		/// did not expect is closed and fails the test with its text.
		/// </summary>
		public static void Run(Action body)
		{
			Exception failure = null;
			// Not disposed: a body that overruns its time still signals it when it ends.
			ManualResetEvent done = new ManualResetEvent(false);
			lock (work)
			{
				work.Enqueue(() =>
				{
					System.Windows.Forms.Timer watchdog = new System.Windows.Forms.Timer { Interval = 100 };
					watchdog.Tick += (sender, e) => AnswerMessageBox();
					unexpectedMessage = null;
					expectedAnswers = 0;
					LastAnswered = null;
					watchdog.Start();
					try { body(); }
					catch (TargetInvocationException ex) { failure = ex.InnerException; }
					catch (Exception ex) { failure = ex; }
					finally
					{
						watchdog.Dispose();
						string missed = AdministrationSession.EndWaiting();
						if (failure == null && missed != null) failure = new InvalidOperationException(missed);
						foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
						ServerConnection.Disconnect();
						done.Set();
					}
				});
				Monitor.Pulse(work);
			}
			Assert.True(done.WaitOne(TimeSpan.FromMinutes(3)), "The client did not finish.");
			if (failure == null && unexpectedMessage != null)
				failure = new InvalidOperationException(unexpectedMessage);
			if (failure != null)
				throw new Exception(failure.Message, failure);
		}

		private static string unexpectedMessage;
		private static int expectedAnswers;

		private static void AnswerMessageBox()
		{
			Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType().Name == "MessageBoxForm");
			if (box == null) return;
			if (expectedAnswers > 0)
			{
				expectedAnswers--;
				LastAnswered = Convert.ToString(box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
				box.DialogResult = DialogResult.Yes;
				return;
			}
			FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
			unexpectedMessage = unexpectedMessage ?? "Message box: " + box.Text + " - " + (text == null ? string.Empty : Convert.ToString(text.GetValue(box)));
			box.DialogResult = DialogResult.Cancel;
		}

		/// <summary>The text of the last message box answered with Yes.</summary>
		public static string LastAnswered { get; private set; }

		/// <summary>Answers the next message box with Yes, as a user confirming.</summary>
		public static void AnswerYes()
		{
			expectedAnswers++;
		}

		/// <summary>Pumps the message loop until the condition holds.</summary>
		public static void WaitFor(Func<bool> condition, string what)
		{
			for (DateTime until = DateTime.Now.AddSeconds(60); !condition(); Thread.Sleep(20))
			{
				Application.DoEvents();
				Assert.True(unexpectedMessage == null, unexpectedMessage);
				Assert.True(DateTime.Now < until, "Timed out waiting until " + what);
			}
		}

		/// <summary>
		/// StartupForm's start after ValidateServerLicensing: the downloads, the offline data, then the shortcut
		/// processing, whose completion builds and shows the main window.
		/// </summary>
		public static MainForm StartOnline()
		{
			return Start(new StartupForm(), "GetShortcutUsageDataSettings", "GetClientSettings", "GetClientHeaderPanelImage",
				"GetClientTitleImage", "GetSections", "GetSectionCustomImages", "GetShortcuts", "GetShortcutCustomIcons",
				"GetUserFavorites", "UpdateOfflineData", "ProcessShortcuts");
		}

		/// <summary>StartupForm's start with no connection: the offline data, then the shortcut processing.</summary>
		public static MainForm StartOffline()
		{
			ServerConnection.Disconnect();
			return Start(new StartupForm(), "LoadOfflineData", "ProcessShortcuts");
		}

		private static MainForm Start(StartupForm startup, params string[] steps)
		{
			// The designer starts the splash's timer, whose first tick would run the whole start.
			Field<System.Windows.Forms.Timer>(startup, "startupTimer").Enabled = false;
			foreach (string step in steps)
				typeof(StartupForm).GetMethod(step, BindingFlags.Instance | BindingFlags.NonPublic, null, Type.EmptyTypes, null).Invoke(startup, null);
			WaitFor(() => Application.OpenForms.OfType<MainForm>().Any(form => form.Visible), "the main window shows");
			return Application.OpenForms.OfType<MainForm>().Single();
		}

		/// <summary>A control or other field of the form, as its designer code declares it.</summary>
		public static T Field<T>(object form, string name)
		{
			return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
		}
	}
}

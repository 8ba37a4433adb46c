using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CALSANEX.XIA.Links.Client.Model;
using CALSANEX.XIA.Links.Client.Support;

namespace CALSANEX.XIA.Links.Client.Tests
{
	/// <summary>
	/// Helpers for the administration jobs: an administrator's connection, and the dialogs MainForm opens
	/// with ShowDialog, which the test fills in while they are shown.
	/// </summary>
	public static class AdministrationSession
	{
		/// <summary>Dialog handlers still waiting, with the dialog each waits for.</summary>
		private static readonly Dictionary<Timer, string> waiting = new Dictionary<Timer, string>();

		/// <summary>
		/// Connects both web services with the current account, as the splash does for a system
		/// administrator. The stand-in takes the account it runs under, calling from this machine, as its
		/// local web service account, which the server model counts as a system administrator.
		/// </summary>
		public static void ConnectAdministrator(StandInServer server)
		{
			ServerConnection.Disconnect();
			ServerConnectionSettings settings = new ServerConnectionSettings();
			settings.Url = server.Url;
			ServerConnection.ConnectClientAccess(settings);
			ServerConnection.ConnectAdministration(settings);
		}

		/// <summary>Connects as the system administrator and shows the main window online.</summary>
		public static MainForm StartAsAdministrator(StandInServer server)
		{
			ConnectAdministrator(server);
			return ClientSession.StartOnline();
		}

		/// <summary>
		/// Runs the action on the next dialog of type T once it is shown; the action fills it in and
		/// closes it as the user would.
		/// </summary>
		public static void OnDialog<T>(Action<T> action) where T : Form
		{
			When(typeof(T).Name, () => Application.OpenForms.OfType<T>().FirstOrDefault(form => form.Visible && form.Modal), action);
		}

		/// <summary>
		/// Chooses the file in the next open-file dialog, as the user types its name and clicks Open
		/// (Mono's dialog: an editable file name box and an Open button).
		/// </summary>
		public static void OnFileDialog(string path)
		{
			When("The open-file dialog", () => Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Visible && form.GetType().Name == "DialogForm"), dialog =>
			{
				dialog.Controls.OfType<ComboBox>().Single(box => box.GetType() == typeof(ComboBox) && box.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
				dialog.Controls.OfType<Button>().Single(button => button.Text == "Open").PerformClick();
			});
		}

		/// <summary>Runs the action once on the form, as soon as the message loop finds it.</summary>
		private static void When<T>(string what, Func<T> find, Action<T> action) where T : Form
		{
			Timer timer = new Timer { Interval = 50 };
			waiting.Add(timer, what);
			timer.Tick += (sender, e) =>
			{
				T dialog = find();
				if (dialog == null) return;
				timer.Dispose();
				waiting.Remove(timer);
				action(dialog);
			};
			timer.Start();
		}

		/// <summary>Stops the handlers still waiting at the end of a test and names the first dialog that never showed.</summary>
		internal static string EndWaiting()
		{
			string missed = waiting.Values.Select(what => what + " never showed.").FirstOrDefault();
			foreach (Timer timer in waiting.Keys) timer.Dispose();
			waiting.Clear();
			return missed;
		}

		/// <summary>Calls a form's event handler, as the control wired to it does.</summary>
		public static void Raise(object form, string handler, EventArgs e)
		{
			form.GetType().GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { form, e });
		}
	}
}

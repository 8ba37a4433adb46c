using System;
using System.Threading;
using System.Windows.Forms;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Client.Model;
using CALSANEX.XIA.Links.Client.Support;

namespace CALSANEX.XIA.Links.Client
{
	/// <summary>
	/// The client's entry point: shows the splash in its default Connect mode and runs the message loop on its own,
	/// since StartupForm disposes itself once it has shown MainForm and MainForm ends the application itself.
	/// </summary>
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			ClientRegistrySettings settings = ClientRegistry.Current;

			if (settings.EnableTrace)
			{
				DiagnosticsSupport.EnableTrace();
			}

			bool createdNew;

			using (Mutex instanceMutex = new Mutex(true, typeof(Program).Assembly.GetName().Name, out createdNew))
			{
				if (!createdNew && !settings.AllowMultipleInstances)
				{
					return;
				}

				new StartupForm().Show();
				Application.Run();
			}
		}
	}
}

using System;
using System.IO;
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
			using (FileStream instanceLock = LockInstanceFile(ref createdNew))
			{
				if (!createdNew && !settings.AllowMultipleInstances)
				{
					return;
				}

				new StartupForm().Show();
				Application.Run();
			}
		}

		/// <summary>
		/// Under Mono a named Mutex is not shared between processes, so there the running instance also holds a lock on a
		/// file in the user's application data folder; an instance that cannot take it is not the first one.
		/// Returns the locked file, or null on Windows and when another instance holds the lock.
		/// </summary>
		private static FileStream LockInstanceFile(ref bool createdNew)
		{
			if (Type.GetType("Mono.Runtime") == null)
			{
				return null;
			}

			string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CALSANEX Solutions", "XIA Links Client");
			Directory.CreateDirectory(folder);
			FileStream file = new FileStream(Path.Combine(folder, "Instance.lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);

			try
			{
				file.Lock(0, 1);
				return file;
			}
			catch (IOException)
			{
				file.Dispose();
				createdNew = false;
				return null;
			}
		}
	}
}

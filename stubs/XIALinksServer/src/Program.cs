using System;
using System.IO;
using System.Threading;
using System.Web.Hosting;
using Mono.Unix;
using Mono.Unix.Native;

using CALSANEX.XIA.Links.Server.Model;

namespace XIALinksServer
{
	/// <summary>
	/// Stand-in for the XIA Links server, which is not part of this repository: serves
	/// webservice/ClientAccessWebService.asmx and webservice/AdministrationWebService.asmx on 127.0.0.1
	/// from a small self-host of System.Web, doing the work through the server model and support libraries.
	/// Sign-in is a stand-in too: the HTTP Basic account name is taken as the user WITHOUT A PASSWORD CHECK
	/// (BasicSignInModule).
	/// Usage: XIALinksServer.exe PORT DATAFOLDER (the data folder stands for the site's App_Data).
	/// Ctrl+C, SIGTERM or the end of standard input stop it in order, saving what ASP.NET's cache holds.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length != 2 || !int.TryParse(args[0], out int port))
			{
				Console.Error.WriteLine("Usage: mono XIALinksServer.exe PORT DATAFOLDER");
				return 2;
			}

			string dataFolder = Path.GetFullPath(args[1]);
			Directory.CreateDirectory(dataFolder);
			Directory.CreateDirectory(Path.Combine(dataFolder, "Shortcuts Usage Data"));

			// A data folder without a configuration starts a new one as the server model makes it.
			string configurationPath = Path.Combine(dataFolder, "SystemConfiguration.xml");
			if (!File.Exists(configurationPath))
			{
				CreateSystemConfiguration().SaveAs(configurationPath);
			}

			Host host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", AppDomain.CurrentDomain.BaseDirectory);
			UnixSignal[] signals = { new UnixSignal(Signum.SIGINT), new UnixSignal(Signum.SIGTERM) };
			new Thread(() => { UnixSignal.WaitAny(signals); host.Stop(); }) { IsBackground = true }.Start();
			new Thread(() => { using (Stream input = Console.OpenStandardInput()) while (input.Read(new byte[256], 0, 256) > 0) { } host.Stop(); }) { IsBackground = true }.Start();
			host.Run(port, dataFolder);
			// Run ends by shutting ASP.NET down: wait until its application domain has gone.
			try { while (true) { Thread.Sleep(100); host.ToString(); } } catch (AppDomainUnloadedException) { }
			return 0;
		}

		/// <summary>
		/// A new configuration: the default client settings for system administrators and for users,
		/// and the well-known sections and shortcuts.
		/// </summary>
		private static SystemConfiguration CreateSystemConfiguration()
		{
			SystemConfiguration systemConfiguration = new SystemConfiguration
			{
				Sections = WellKnownData.WellKnownSections,
				Shortcuts = WellKnownData.WellKnownShortcuts
			};
			systemConfiguration.Clients.Items.Add(ClientsSettings.CreateDefaultSystemAdministratorsSettings(null));
			systemConfiguration.Clients.Items.Add(ClientsSettings.CreateDefaultUserSettings(null));
			return systemConfiguration;
		}
	}
}

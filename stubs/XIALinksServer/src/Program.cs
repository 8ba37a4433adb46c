using System;
using System.IO;
using System.Web.Hosting;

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

			// A data folder without a configuration starts a new one as the server model makes it.
			string configurationPath = Path.Combine(dataFolder, "SystemConfiguration.xml");
			if (!File.Exists(configurationPath))
			{
				CreateSystemConfiguration().SaveAs(configurationPath);
			}

			Host host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", AppDomain.CurrentDomain.BaseDirectory);
			host.Run(port, dataFolder);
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

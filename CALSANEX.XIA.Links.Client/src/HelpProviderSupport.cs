using System.IO;
using System.Windows.Forms;

namespace CALSANEX.XIA.Links.Client
{
	/// <summary>
	/// Points the forms' help providers at the client's help file, which sits beside the program.
	/// The main window switches help off for every form when the client settings hide View Help.
	/// </summary>
	public static class HelpProviderSupport
	{
		private static bool _EnableHelp = true;

		public static bool EnableHelp
		{
			get { return _EnableHelp; }
			set { _EnableHelp = value; }
		}

		public static string HelpNamespace
		{
			get { return Path.Combine(Application.StartupPath, "CALSANEX.XIA.Links.Client.chm"); }
		}

		/// <summary>
		/// With help switched off the provider gets no help file, so F1 shows nothing.
		/// </summary>
		public static void SetupHelpProvider(HelpProvider helpProvider)
		{
			helpProvider.HelpNamespace = EnableHelp ? HelpNamespace : null;
		}
	}
}

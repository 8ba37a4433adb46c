using CALSANEX.Support;
using System.Web;

namespace CALSANEX.XIA.Links.Server.Model
{
	#region FileShortcutElevationMode

	/// <summary>
	/// Specifies the elevation mode for executables within file shortcut.
	/// </summary>
	public enum FileShortcutElevationMode
	{
		/// <summary>
		/// Values are set explicitly, so changing a number alters what stored or serialized
		/// settings mean.
		/// </summary>
		CurrentUser = 0,
		RunAsAdministrator = 1,
		RunAsUser = 2
	}

	#endregion
}

/*
 * Defines three shortcut icon sources; Automatic, being zero, is the enum's default value.
 */
using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
	#region ShortcutIconSource

	public enum ShortcutIconSource
	{
		Automatic = 0,
		UnmanagedFile = 1,
		Custom = 2
	}

	#endregion
}

using CALSANEX.Support;
using System.Web;

namespace CALSANEX.XIA.Links.Server.Model
{
	#region ShortcutWindowStyle

	/// <summary>
	/// Specifies the window mode for launching shortcuts.
	/// </summary>
	public enum ShortcutWindowStyle
	{
		/// <summary>
		/// Zero is Normal, so an unset style launches a normal window.
		/// </summary>
		Normal = 0,
		Minimized = 1,
		Maximized = 2
	}

	#endregion
}

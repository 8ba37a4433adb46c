// Stand-in for Windows Script Host's COM library (IWshRuntimeLibrary, wshom.ocx), which has no
// package and no COM host under Mono: only the members ClientInstallerSupport (003) calls. A
// shortcut is saved for real, as a plain text file of its properties, not as a binary shell link.
namespace IWshRuntimeLibrary
{
	using System.IO;
	using System.Text;

	/// <summary>
	/// The script host's shell object; it hands out shortcuts.
	/// </summary>
	public class WshShell
	{
		/// <summary>
		/// Returns a new shortcut that <see cref="WshShortcut.Save"/> writes to <paramref name="PathLink"/>.
		/// </summary>
		public object CreateShortcut(string PathLink)
		{
			return new WshShortcut(PathLink);
		}
	}

	/// <summary>
	/// A shortcut to a program, held in memory until it is saved.
	/// </summary>
	public class WshShortcut
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="WshShortcut"/> class for the file <paramref name="fullName"/>.
		/// </summary>
		public WshShortcut(string fullName)
		{
			FullName = fullName;
		}

		/// <summary>
		/// Gets the path of the shortcut file.
		/// </summary>
		public string FullName { get; }

		/// <summary>
		/// Gets or sets the path of the program the shortcut starts.
		/// </summary>
		public string TargetPath { get; set; } = string.Empty;

		/// <summary>
		/// Gets or sets the folder the program starts in.
		/// </summary>
		public string WorkingDirectory { get; set; } = string.Empty;

		/// <summary>
		/// Gets or sets the window style: 1 normal, 3 maximized, 7 minimized.
		/// </summary>
		public int WindowStyle { get; set; } = 1;

		/// <summary>
		/// Gets or sets the icon file of the shortcut.
		/// </summary>
		public string IconLocation { get; set; } = string.Empty;

		/// <summary>
		/// Writes the shortcut to <see cref="FullName"/>, replacing any file there. The folder must exist.
		/// </summary>
		public void Save()
		{
			StringBuilder text = new StringBuilder();
			text.AppendLine("[Shortcut]");
			text.AppendLine("TargetPath=" + TargetPath);
			text.AppendLine("WorkingDirectory=" + WorkingDirectory);
			text.AppendLine("WindowStyle=" + WindowStyle);
			text.AppendLine("IconLocation=" + IconLocation);
			File.WriteAllText(FullName, text.ToString(), Encoding.UTF8);
		}
	}
}

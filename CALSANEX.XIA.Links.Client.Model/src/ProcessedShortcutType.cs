namespace CALSANEX.XIA.Links.Client.Model
{
	/// <summary>
	/// Represents a shortcut type.
	/// </summary>
	public enum ProcessedShortcutType
	{
		/// <summary>
		/// Unknown.
		/// </summary>
		Unknown = 0,
		/// <summary>
		/// Directory shortcut.
		/// </summary>
		DirectoryShortcut = 1,
		/// <summary>
		/// File shortcut.
		/// </summary>
		FileShortcut = 2,
		/// <summary>
		/// Web shortcut.
		/// </summary>
		WebShortcut = 3
	}
}

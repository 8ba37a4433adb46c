// Stand-in for the Windows shell's link object (the shell link coclass with its IShellLinkW and
// IPersistFile interfaces), which Mono cannot create through COM: only the members 009 ShellLink
// calls. A link is saved and loaded for real, as a plain text file: the line "[Shell Link Stand-In]"
// and then one "Name=value" line each for the target, arguments, working folder, show command, icon
// path and index and description. 009 ShortcutSupport reads the run-as-administrator mark as bit 32
// of the byte at offset 21, which is the carriage return that ends that first line.
namespace WindowsShell
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Runtime.InteropServices.ComTypes;
	using System.Text;

	/// <summary>
	/// The link's properties as 009 ShellLink reads and writes them; each method returns an HRESULT.
	/// </summary>
	public interface IShellLinkW
	{
		int GetPath(StringBuilder pszFile, int cchMaxPath, IntPtr pfd, uint fFlags);
		int GetIDList(out IntPtr ppidl);
		int GetDescription(StringBuilder pszName, int cchMaxName);
		int SetDescription(string pszName);
		int GetWorkingDirectory(StringBuilder pszDir, int cchMaxPath);
		int SetWorkingDirectory(string pszDir);
		int GetArguments(StringBuilder pszArgs, int cchMaxPath);
		int SetArguments(string pszArgs);
		int GetShowCmd(out int piShowCmd);
		int SetShowCmd(int iShowCmd);
		int GetIconLocation(StringBuilder pszIconPath, int cchIconPath, out int piIcon);
		int SetIconLocation(string pszIconPath, int iIcon);
		int SetPath(string pszFile);
	}

	/// <summary>
	/// A shell link held in memory, loaded from and saved to a link file through <see cref="IPersistFile"/>.
	/// </summary>
	public class NativeShellLink : IShellLinkW, IPersistFile
	{
		private const string Header = "[Shell Link Stand-In]";
		private const int E_NOTIMPL = unchecked((int)0x80004001);
		private Dictionary<string, string> values = NewValues();
		private string currentFile;

		private static Dictionary<string, string> NewValues()
		{
			return new Dictionary<string, string> { { "Target", "" }, { "Arguments", "" }, { "WorkingDirectory", "" }, { "ShowCommand", "1" }, { "IconPath", "" }, { "IconIndex", "0" }, { "Description", "" } };
		}

		/// <summary>
		/// Copies <paramref name="value"/> into the caller's buffer of <paramref name="size"/> characters, cutting it off
		/// to leave room for the terminating null as the shell does.
		/// </summary>
		private static int Copy(string value, StringBuilder buffer, int size)
		{
			buffer.Clear().Append(value.Length < size ? value : value.Substring(0, Math.Max(size - 1, 0)));
			return 0;
		}

		private int Set(string name, string value)
		{
			values[name] = (value ?? string.Empty).Replace("\r", " ").Replace("\n", " ");
			return 0;
		}

		public int GetPath(StringBuilder pszFile, int cchMaxPath, IntPtr pfd, uint fFlags) { return Copy(values["Target"], pszFile, cchMaxPath); }

		/// <summary>
		/// A shell item ID list needs the shell's namespace, which the stand-in does not have.
		/// </summary>
		public int GetIDList(out IntPtr ppidl)
		{
			ppidl = IntPtr.Zero;
			return E_NOTIMPL;
		}

		public int GetDescription(StringBuilder pszName, int cchMaxName) { return Copy(values["Description"], pszName, cchMaxName); }

		public int SetDescription(string pszName) { return Set("Description", pszName); }

		public int GetWorkingDirectory(StringBuilder pszDir, int cchMaxPath) { return Copy(values["WorkingDirectory"], pszDir, cchMaxPath); }

		public int SetWorkingDirectory(string pszDir) { return Set("WorkingDirectory", pszDir); }

		public int GetArguments(StringBuilder pszArgs, int cchMaxPath) { return Copy(values["Arguments"], pszArgs, cchMaxPath); }

		public int SetArguments(string pszArgs) { return Set("Arguments", pszArgs); }

		public int GetShowCmd(out int piShowCmd)
		{
			int.TryParse(values["ShowCommand"], out piShowCmd);
			return 0;
		}

		public int SetShowCmd(int iShowCmd) { return Set("ShowCommand", iShowCmd.ToString()); }

		public int GetIconLocation(StringBuilder pszIconPath, int cchIconPath, out int piIcon)
		{
			int.TryParse(values["IconIndex"], out piIcon);
			return Copy(values["IconPath"], pszIconPath, cchIconPath);
		}

		public int SetIconLocation(string pszIconPath, int iIcon)
		{
			Set("IconIndex", iIcon.ToString());
			return Set("IconPath", pszIconPath);
		}

		public int SetPath(string pszFile) { return Set("Target", pszFile); }

		public void GetClassID(out Guid pClassID) { pClassID = typeof(NativeShellLink).GUID; }

		/// <summary>
		/// Returns S_FALSE: the stand-in does not track changes since the last save.
		/// </summary>
		public int IsDirty() { return 1; }

		/// <summary>
		/// Reads the link file at <paramref name="pszFileName"/>; a file that is not one throws.
		/// </summary>
		public void Load(string pszFileName, int dwMode)
		{
			string[] lines = File.ReadAllLines(pszFileName, Encoding.UTF8);

			if (lines.Length == 0 || !lines[0].StartsWith(Header))
			{
				throw new InvalidDataException(pszFileName + " is not a link file.");
			}

			values = NewValues();
			for (int i = 1; i < lines.Length; i++)
			{
				int separator = lines[i].IndexOf('=');
				if (separator > 0 && values.ContainsKey(lines[i].Substring(0, separator)))
				{
					values[lines[i].Substring(0, separator)] = lines[i].Substring(separator + 1);
				}
			}

			currentFile = pszFileName;
		}

		/// <summary>
		/// Writes the link file to <paramref name="pszFileName"/>, replacing any file there.
		/// </summary>
		public void Save(string pszFileName, bool fRemember)
		{
			StringBuilder text = new StringBuilder(Header + "\r\n");
			foreach (KeyValuePair<string, string> value in values)
			{
				text.Append(value.Key + "=" + value.Value + "\r\n");
			}

			File.WriteAllText(pszFileName, text.ToString());
			if (fRemember)
			{
				currentFile = pszFileName;
			}
		}

		public void SaveCompleted(string pszFileName) { }

		public void GetCurFile(out string ppszFileName) { ppszFileName = currentFile; }
	}
}

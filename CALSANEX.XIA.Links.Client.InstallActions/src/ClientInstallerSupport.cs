using System;
using System.IO;
using System.Runtime.InteropServices;
using IWshRuntimeLibrary;
using CALSANEX.Support;
// Added to remove ambiguity.
using File = System.IO.File;
using ResourceStrings = CALSANEX.XIA.Links.Client.InstallActions.Resources.ClientInstallerSupport;

namespace CALSANEX.XIA.Links.Client.InstallActions
{
	public class ClientInstallerSupport
	{
		/// <summary>
		/// Static state shared by every step; SetupInstaller must fill it before any other member
		/// is used.
		/// </summary>
		static string _ClientRootPath = string.Empty;
		static bool _RunAtStartup = false;
		static string _ShortcutName = string.Empty;
		static string _IconFilePath = string.Empty;


		public static string ClientRootPath
		{
			get
			{
				return _ClientRootPath;
			} // End of get.
			set
			{
				_ClientRootPath = value;
			} // End of set.
		} // End of ClientRootPath property.


		public static bool RunAtStartup
		{
			get
			{
				return _RunAtStartup;
			} // End of get.
			set
			{
				_RunAtStartup = value;
			} // End of set.
		} // End of RunAtStartup property.


		public static string ShortcutName
		{
			get
			{
				// A null or empty value, including a missing installer parameter, falls back to
				// the resource default and is stored, so later reads skip the lookup.
				if (string.IsNullOrEmpty(_ShortcutName))
				{
					_ShortcutName = ResourceStrings.DefaultShortcutName;
				} // End of if block.

				return _ShortcutName;
			} // End of get.
			set
			{
				_ShortcutName = value;
			} // End of set.
		} // End of ShortcutName property.


		public static string IconFilePath
		{
			get
			{
				return _IconFilePath;
			} // End of get.
			set
			{
				_IconFilePath = value;
			} // End of set.
		} // End of IconFilePath property.


		public static string IconFileTargetPath
		{
			get
			{
				// The icon lives beside the client folder, not inside it: for a root of
				// C:\App\Client the target is C:\App\Common\Icons\CustomIcon.ico. A root with no
				// parent makes Parent null and throws here.
				return Path.Combine(new DirectoryInfo(ClientRootPath).Parent.FullName, @"Common\Icons\CustomIcon.ico");
			} // End of get.
		} // End of IconFileTargetPath property.


		public static void ValidateRootPath()
		{
			DiagnosticsSupport.Log(string.Format(ResourceStrings.ValidatingRootPath, ClientRootPath));

			if (string.IsNullOrEmpty(ClientRootPath))
			{
				throw new ArgumentException(ResourceStrings.RootPathNotSpecifiedException);
			} // End of if block.

			if (!Directory.Exists(ClientRootPath))
			{
				throw new DirectoryNotFoundException(string.Format(ResourceStrings.RootPathNotFoundException, ClientRootPath));
			} // End of if block.
		} // End of ValidateRootPath method.


		public static void GenerateClientEncryptionKeys()
		{
			DiagnosticsSupport.Log(ResourceStrings.GenerateClientEncryptionKeys);

			EncryptionSupport.EncryptionDirectory = Path.Combine(ClientRootPath, @"Encryption");
			EncryptionSupport.GenerateKeys();
		} // End of GenerateClientEncryptionKeys method.


		/// <summary>
		/// The desktop and start-menu links are always made, the startup link only when
		/// RunAtStartup is set; any failure is wrapped and aborts the install.
		/// </summary>
		public static void CreateShortcuts()
		{
			try
			{
				DiagnosticsSupport.Log(ResourceStrings.CreateShortcuts);

				string executablePath = string.Format(@"{0}\CALSANEX.XIA.Links.Client.exe", ClientRootPath);
				string desktopFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory), string.Format(@"{0}.lnk", ShortcutName));
				string programsFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonStartMenu), string.Format(@"Programs\CALSANEX Solutions\XIA Links\{0}.lnk", ShortcutName));
				string startUpFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonStartMenu), string.Format(@"Programs\StartUp\{0}.lnk", ShortcutName));

				CreateShortcut(desktopFilePath, executablePath);
				CreateShortcut(programsFilePath, executablePath);

				if (RunAtStartup)
				{
					CreateShortcut(startUpFilePath, executablePath);
				} // End of if block.
			}
			catch (Exception exception)
			{
				throw new ClientInstallationException(string.Format(ResourceStrings.CreateShortcutsException, exception.Message), exception);
			} // End of try/catch block.
		} // End of CreateShortcuts method.


		private static void CreateShortcut(string filePath, string executablePath)
		{
			DiagnosticsSupport.Log(string.Format(ResourceStrings.CreateShortcut, filePath, executablePath));

			// An existing shortcut is removed first so a reinstall writes a fresh link rather than
			// editing the old one.
			if (File.Exists(filePath))
			{
				File.Delete(filePath);
			} // End of if block.

			// The shell is created through the interop library's WshShell (the script host's COM class
			// on Windows); a failure here surfaces as the shortcut error below.
			WshShell windowsScriptHost = new WshShell();
			WshShortcut shortcut = (WshShortcut)windowsScriptHost.CreateShortcut(filePath);

			shortcut.TargetPath = executablePath;
			shortcut.WorkingDirectory = Path.GetDirectoryName(executablePath);
			// A window style of 1 opens the client in a normal window.
			shortcut.WindowStyle = 1;

			// Only points at the custom icon if CopyCustomIcon actually placed it, so
			// CopyCustomIcon has to run before CreateShortcuts.
			if (File.Exists(IconFileTargetPath))
			{
				shortcut.IconLocation = IconFileTargetPath;
			} // End of if block.

			shortcut.Save();
		} // End of CreateShortcut method.


		public static void CopyCustomIcon()
		{
			try
			{
				// An icon is optional: a missing parameter or a missing source file is logged and
				// swallowed, so install carries on with the default icon.
				if (string.IsNullOrEmpty(IconFilePath))
				{
					DiagnosticsSupport.Log(ResourceStrings.CopyCustomIconNotSpecifiedWarning);
				}
				else
				{
					DiagnosticsSupport.Log(string.Format(ResourceStrings.CopyCustomIcon, IconFilePath, IconFileTargetPath));

					if (!File.Exists(IconFilePath))
					{
						throw new FileNotFoundException(ResourceStrings.CustomIconNotFoundWarning);
					} // End of if block.

					// Overwrites any icon left by an earlier install.
					File.Copy(IconFilePath, IconFileTargetPath, true);
				} // End of if/else block.
			}
			catch (Exception exception)
			{
				DiagnosticsSupport.Log(string.Format(ResourceStrings.CopyCustomIconException, IconFilePath, exception.Message));
			} // End of try/catch block.
		} // End of CopyCustomIcon method.


		public static void DeleteShortcuts()
		{
			try
			{
				DiagnosticsSupport.Log(ResourceStrings.DeleteShortcuts);

				string desktopFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory), string.Format(@"{0}.lnk", ShortcutName));
				string programsFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonStartMenu), string.Format(@"Programs\CALSANEX Solutions\XIA Links\{0}.lnk", ShortcutName));
				string startUpFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonStartMenu), string.Format(@"Programs\StartUp\{0}.lnk", ShortcutName));

				DeleteShortcut(desktopFilePath);
				DeleteShortcut(programsFilePath);
				// The startup link is deleted whether or not it was created; File.Delete does not
				// throw when a file is absent.
				DeleteShortcut(startUpFilePath);
			}
			catch (Exception exception)
			{
				// Uninstall must not fail over leftover shortcuts, so every error here is only
				// logged.
				DiagnosticsSupport.Log(string.Format(ResourceStrings.DeleteShortcutsException, exception.Message));
			} // End of try/catch block.
		} // End of DeleteShortcuts method.


		private static void DeleteShortcut(string path)
		{
			DiagnosticsSupport.Log(string.Format(ResourceStrings.DeleteShortcut, path));
			File.Delete(path);
		} // End of DeleteShortcut method.

	} // End of ClientInstallerSupport class.
} // End of XIA.Links.Client.InstallActions namespace.

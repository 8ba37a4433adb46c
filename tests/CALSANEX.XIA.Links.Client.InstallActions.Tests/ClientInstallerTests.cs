using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using CALSANEX.Support;
using Xunit;

namespace CALSANEX.XIA.Links.Client.InstallActions.Tests
{
	/// <summary>
	/// Runs the setup's custom action as the setup host does: parameters in the context, then Install
	/// or Uninstall. Mono has no all-users desktop or start menu, so the links land in the current
	/// folder, which each test points at its own temp folder.
	/// </summary>
	public class ClientInstallerTests : IDisposable
	{
		readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
		readonly string clientRoot;
		readonly string previousDirectory = Environment.CurrentDirectory;

		public ClientInstallerTests()
		{
			clientRoot = Path.Combine(folder, "Client");
			Directory.CreateDirectory(clientRoot);
			Environment.CurrentDirectory = folder;
		}

		public void Dispose()
		{
			Environment.CurrentDirectory = previousDirectory;
			Directory.Delete(folder, true);
		}

		static ClientInstaller CreateInstaller(string clientRootPath, string iconFilePath, string runAtStartup, string shortcutName)
		{
			ClientInstaller installer = new ClientInstaller();
			installer.Context = new InstallContext();
			installer.Context.Parameters["ClientRootPath"] = clientRootPath;
			installer.Context.Parameters["IconFilePath"] = iconFilePath;
			installer.Context.Parameters["RunAtStartup"] = runAtStartup;
			installer.Context.Parameters["ShortcutName"] = shortcutName;
			return installer;
		}

		static string LinkPath(Environment.SpecialFolder specialFolder, string relativePath)
		{
			return Path.Combine(Environment.GetFolderPath(specialFolder), relativePath);
		}

		[Fact]
		public void InstallCreatesKeysIconAndShortcutsAndUninstallRemovesTheShortcuts()
		{
			string iconFilePath = Path.Combine(folder, "Custom.ico");
			File.WriteAllBytes(iconFilePath, new byte[] { 0, 0, 1, 0 });
			// The setup makes the icon folder beside the client root (on Windows; under Mono the
			// icon's relative path is a plain file name).
			Directory.CreateDirectory(Path.Combine(folder, "Common", "Icons"));
			string[] links =
			{
				LinkPath(Environment.SpecialFolder.CommonDesktopDirectory, "Links.lnk"),
				LinkPath(Environment.SpecialFolder.CommonStartMenu, @"Programs\CALSANEX Solutions\XIA Links\Links.lnk"),
				LinkPath(Environment.SpecialFolder.CommonStartMenu, @"Programs\StartUp\Links.lnk"),
			};

			CreateInstaller(clientRoot, iconFilePath, "true", "Links").Install(new Hashtable());

			Assert.True(EncryptionSupport.PrivateKeyExists && EncryptionSupport.PublicKeyExists);
			Assert.StartsWith(clientRoot, EncryptionSupport.PrivateKeyPath);
			Assert.Equal(File.ReadAllBytes(iconFilePath), File.ReadAllBytes(ClientInstallerSupport.IconFileTargetPath));
			foreach (string link in links)
			{
				string text = File.ReadAllText(link);
				Assert.Contains("CALSANEX.XIA.Links.Client.exe", text);
				Assert.Contains(ClientInstallerSupport.IconFileTargetPath, text);
			}

			CreateInstaller(clientRoot, null, null, "Links").Uninstall(null);

			Assert.All(links, link => Assert.False(File.Exists(link)));
		}

		[Fact]
		public void InstallWithoutOptionsUsesDefaultNameAndMakesNoStartupLinkOrIcon()
		{
			CreateInstaller(clientRoot, null, null, null).Install(new Hashtable());

			Assert.True(File.Exists(LinkPath(Environment.SpecialFolder.CommonDesktopDirectory, "XIA Links Client.lnk")));
			Assert.False(File.Exists(LinkPath(Environment.SpecialFolder.CommonStartMenu, @"Programs\StartUp\XIA Links Client.lnk")));
			Assert.False(File.Exists(ClientInstallerSupport.IconFileTargetPath));
		}

		[Fact]
		public void InstallRefusesAMissingOrUnspecifiedClientRoot()
		{
			string missingRoot = Path.Combine(folder, "Missing");

			Assert.Throws<DirectoryNotFoundException>(() => CreateInstaller(missingRoot, null, "true", "Links").Install(new Hashtable()));
			Assert.Throws<ArgumentException>(() => CreateInstaller(null, null, "true", "Links").Install(new Hashtable()));
			Assert.False(File.Exists(LinkPath(Environment.SpecialFolder.CommonDesktopDirectory, "Links.lnk")));
		}
	}
}

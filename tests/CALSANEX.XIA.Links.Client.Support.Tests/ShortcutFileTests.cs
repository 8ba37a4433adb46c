using System;
using System.Drawing;
using System.IO;
using CALSANEX.XIA.Links.Client.Model;
using CALSANEX.XIA.Links.Server.Model;
using Xunit;

namespace CALSANEX.XIA.Links.Client.Support.Tests
{
	public class ShortcutFileTests
	{
		private readonly string folder = Path.Combine(Path.GetTempPath(), "Shortcut files " + Guid.NewGuid().ToString("N"));

		public ShortcutFileTests()
		{
			Directory.CreateDirectory(folder);
		}

		[Fact]
		public void Import_Folder_GivesDirectoryShortcut()
		{
			DirectoryShortcut shortcut = Assert.IsType<DirectoryShortcut>(ShortcutImporter.Import(folder).Shortcut);

			Assert.Equal(Path.GetFileName(folder), shortcut.General.DisplayName);
			Assert.Equal(folder, shortcut.Directory.Path);
		}

		[Fact]
		public void Import_UrlFile_GivesWebShortcut()
		{
			string path = Path.Combine(folder, "Intranet.url");
			File.WriteAllText(path, "[InternetShortcut]\r\nURL=https://intranet.example/page?a=b\r\nIconIndex=0\r\n");

			WebShortcut shortcut = Assert.IsType<WebShortcut>(ShortcutImporter.Import(path).Shortcut);

			Assert.Equal("Intranet", shortcut.General.DisplayName);
			Assert.Equal("https://intranet.example/page?a=b", shortcut.Web.Url);
		}

		[Fact]
		public void Import_MissingPath_ThrowsImporterException()
		{
			Assert.Throws<ShortcutImporterException>(() => ShortcutImporter.Import(Path.Combine(folder, "missing.url")));
		}

		[Fact]
		public void Export_WebShortcut_WritesUrlFileThatImportsBack()
		{
			ProcessedShortcut processedShortcut = new ProcessedShortcut
			{
				DisplayName = "Help: desk",
				FileName = "https://helpdesk.example/",
				ShortcutType = ProcessedShortcutType.WebShortcut,
			};

			string path = ShortcutExporter.Export(processedShortcut, folder);

			Assert.Equal(".url", Path.GetExtension(path));
			WebShortcut shortcut = Assert.IsType<WebShortcut>(ShortcutImporter.Import(path).Shortcut);
			Assert.Equal(Path.GetFileNameWithoutExtension(path), shortcut.General.DisplayName);
			Assert.Equal("https://helpdesk.example/", shortcut.Web.Url);
		}

		[Fact]
		public void Export_DirectoryShortcut_WritesLinkFileAndIconIntoTheExportFoldersThatImportsBack()
		{
			ProcessedShortcut processedShortcut = new ProcessedShortcut { DisplayName = "Folder", FileName = folder, ShortcutType = ProcessedShortcutType.DirectoryShortcut, Identifier = Guid.NewGuid(), IconSource = ProcessedShortcutIconSource.Custom };
			processedShortcut.SmallIcon = new Bitmap(16, 16);
			processedShortcut.MediumIcon = new Bitmap(32, 32);
			processedShortcut.ExtraLargeIcon = new Bitmap(48, 48);

			// As a drag out of the list exports it: into the per-user folders under TEMP and APPDATA (set for the test run).
			string path = ShortcutExporter.Export(processedShortcut);

			string clientFolder = Path.Combine("CALSANEX Solutions", "XIA Links Client");
			Assert.Equal(Path.Combine(Environment.GetEnvironmentVariable("TEMP"), clientFolder, "Shortcuts", "Folder.lnk"), path);
			Assert.True(File.Exists(Path.Combine(Environment.GetEnvironmentVariable("APPDATA"), clientFolder, "Exported Custom Icons", processedShortcut.Identifier + ".ico")));
			DirectoryShortcut shortcut = Assert.IsType<DirectoryShortcut>(ShortcutImporter.Import(path).Shortcut);
			Assert.Equal(folder, shortcut.Directory.Path);
		}

		[Fact]
		public void Export_FileShortcut_WritesLinkFileThatImportsBack()
		{
			string target = Path.Combine(folder, "tool.sh");
			ProcessedShortcut processedShortcut = new ProcessedShortcut
			{
				DisplayName = "Tool",
				Description = "Runs the tool",
				FileName = target,
				CommandLineParameters = "--all \"a b\"",
				WorkingDirectory = folder,
				WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized,
				ShortcutType = ProcessedShortcutType.FileShortcut,
			};

			FileShortcut shortcut = Assert.IsType<FileShortcut>(ShortcutImporter.Import(ShortcutExporter.Export(processedShortcut, folder)).Shortcut);

			Assert.Equal(target, Assert.Single(shortcut.File.SearchLocations));
			Assert.Equal("--all \"a b\"", shortcut.File.CommandLineParameters);
			Assert.Equal(folder, shortcut.File.WorkingDirectory);
			Assert.Equal(ShortcutWindowStyle.Maximized, shortcut.File.WindowStyle);
			Assert.Equal("Runs the tool", shortcut.General.Description);
			Assert.Equal(FileShortcutElevationMode.CurrentUser, shortcut.File.ElevationMode);
		}
	}
}

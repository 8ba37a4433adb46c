using System;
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
		public void Export_DirectoryShortcut_ThrowsExporterException()
		{
			ProcessedShortcut processedShortcut = new ProcessedShortcut { DisplayName = "Folder", FileName = folder, ShortcutType = ProcessedShortcutType.DirectoryShortcut };

			Assert.Throws<ShortcutExporterException>(() => ShortcutExporter.Export(processedShortcut, folder));
		}
	}
}

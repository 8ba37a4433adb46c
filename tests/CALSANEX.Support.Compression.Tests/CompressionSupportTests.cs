namespace CALSANEX.Support.Compression.Tests {
	using System;
	using System.IO;
	using System.Linq;
	using System.Text;

	using Xunit;

	using SysZip = System.IO.Compression;

	public class CompressionSupportTests : IDisposable {
		private static readonly char Separator = Path.DirectorySeparatorChar;

		private readonly string folder = Path.Combine(Path.GetTempPath(), "CompressionSupportTests-" + Guid.NewGuid().ToString("N"));

		public CompressionSupportTests() {
			Directory.CreateDirectory(folder);
		}

		public void Dispose() {
			Directory.Delete(folder, true);
		}

		/// <summary>
		/// A zip with a.txt at its root and docs/b.txt in a folder.
		/// </summary>
		private static byte[] MakeZip() {
			using (var memory = new MemoryStream()) {
				using (var zip = new SysZip.ZipArchive(memory, SysZip.ZipArchiveMode.Create, true)) {
					foreach (var (name, text) in new[] { ("a.txt", "first file"), ("docs/b.txt", "second file, in a folder") }) {
						using (var writer = new StreamWriter(zip.CreateEntry(name).Open())) {
							writer.Write(text);
						}
					}
				}
				return memory.ToArray();
			}
		}

		[Fact]
		public void CompressStringThenDecompressStringGivesBackTheText() {
			string text = "<SectionCustomImages><Image Name=\"Größe €\">" + new string('x', 70000) + "</Image></SectionCustomImages>";

			string compressed = CompressionSupport.CompressString(text);

			Assert.NotEqual(text, compressed);
			Assert.True(compressed.Length < text.Length);
			Assert.Equal(text, CompressionSupport.DecompressString(compressed));
		}

		[Fact]
		public void EmptyStringStaysEmpty() {
			Assert.Equal(string.Empty, CompressionSupport.CompressString(string.Empty));
			Assert.Equal(string.Empty, CompressionSupport.DecompressString(string.Empty));
		}

		[Fact]
		public void DecompressStringReportsDataThatIsNotCompressed() {
			Assert.Throws<CompressionSupportException>(() => CompressionSupport.DecompressString("not base64!"));
		}

		[Fact]
		public void UnzipToMemoryGivesEachFileWithItsNameAndContents() {
			UncompressedFiles files = CompressionSupport.UnzipToMemory(MakeZip());

			Assert.Equal(
				new[] { Separator + "a.txt", Separator + "docs" + Separator + "b.txt" },
				files.Items.Select(file => file.FullName));
			Assert.Equal(
				new[] { "first file", "second file, in a folder" },
				files.Items.Select(file => Encoding.UTF8.GetString(file.FileData)));
		}

		[Fact]
		public void UnzipWritesTheFilesIntoTheFolderAndNamesThem() {
			string zipPath = Path.Combine(folder, "data.zip");
			File.WriteAllBytes(zipPath, MakeZip());
			string output = Path.Combine(folder, "out");

			SerializableStringCollection names = CompressionSupport.Unzip(zipPath, output);

			Assert.Equal(2, names.Count);
			Assert.Equal("first file", File.ReadAllText(names[0]));
			Assert.Equal("second file, in a folder", File.ReadAllText(Path.Combine(output, "docs", "b.txt")));
			Assert.Equal(Path.Combine(output, "docs", "b.txt"), names[1]);

			// A bare file name unzips into the current folder.
			string current = Environment.CurrentDirectory;
			try {
				Environment.CurrentDirectory = folder;
				Assert.Equal("first file", File.ReadAllText(CompressionSupport.Unzip("data.zip")[0]));
			}
			finally {
				Environment.CurrentDirectory = current;
			}
		}

		[Fact]
		public void UnzipReportsAMissingZipAndCreatesNoFolder() {
			string output = Path.Combine(folder, "out");

			Assert.Throws<CompressionSupportException>(() => CompressionSupport.Unzip(Path.Combine(folder, "missing.zip"), output));
			Assert.False(Directory.Exists(output));
		}

		[Fact]
		public void AddFileToZipCreatesTheArchiveAndReplacesAFileThatIsThere() {
			string zipPath = Path.Combine(folder, "OfflineData.zip");
			var zip = new Xceed.Zip.ZipArchive(new Xceed.FileSystem.DiskFile(zipPath));

			CompressionSupport.AddFileToZip(zip, "Sections.xml", Encoding.UTF8.GetBytes("old"));
			CompressionSupport.AddFileToZip(zip, "Shortcuts.xml", Encoding.UTF8.GetBytes("shortcuts"));
			CompressionSupport.AddFileToZip(zip, "Sections.xml", Encoding.UTF8.GetBytes("new"));

			UncompressedFiles files = CompressionSupport.UnzipToMemory(File.ReadAllBytes(zipPath));
			files.Items.Sort();
			Assert.Equal(
				new[] { Separator + "Sections.xml=new", Separator + "Shortcuts.xml=shortcuts" },
				files.Items.Select(file => file.FullName + "=" + Encoding.UTF8.GetString(file.FileData)));
		}

		[Fact]
		public void AZipWithOneEncryptedFileIsEncryptedAndIsNotUnzipped() {
			byte[] zip = MakeZip();
			Assert.False(CompressionSupport.IsEncrypted(zip));
			// Sets the "encrypted" flag of the last central directory header (docs/b.txt).
			int header = Enumerable.Range(0, zip.Length - 4).Last(i => BitConverter.ToUInt32(zip, i) == 0x02014b50);
			zip[header + 8] |= 1;

			Assert.True(CompressionSupport.IsEncrypted(zip));
			Assert.Throws<CompressionSupportException>(() => CompressionSupport.UnzipToMemory(zip, "password"));
		}
	}
}

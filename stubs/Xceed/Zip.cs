// Stand-in for the commercial Xceed library (Xceed.Zip): a small working replacement with only the
// members this repo calls. It hands the work on to System.IO.Compression.ZipArchive; it cannot decrypt
// a password-protected entry and reports one with an exception instead.
namespace Xceed.Zip {
	using System;
	using System.IO;
	using System.Linq;

	using Xceed.FileSystem;

	using SysZip = System.IO.Compression;

	/// <summary>
	/// Holds the license key a caller sets. This stand-in is not the commercial library, has nothing
	/// of it to license and checks no key.
	/// </summary>
	public static class Licenser {
		/// <summary>
		/// Gets or sets the license key.
		/// </summary>
		public static string LicenseKey { get; set; }
	}

	/// <summary>
	/// A zip archive held by a host file. Every change is written to the host at once.
	/// </summary>
	public class ZipArchive {
		/// <summary>
		/// Initializes a new instance of the <see cref="ZipArchive"/> class; a host file that does not
		/// exist yet is created by the first change.
		/// </summary>
		public ZipArchive(AbstractFile hostFile) {
			HostFile = hostFile ?? throw new ArgumentNullException(nameof(hostFile));
		}

		/// <summary>
		/// Gets the file that holds the archive.
		/// </summary>
		public AbstractFile HostFile { get; }

		/// <summary>
		/// Gets or sets the password for encrypted entries. This stand-in cannot decrypt, so it is kept only.
		/// </summary>
		public string DefaultDecryptionPassword { get; set; }

		/// <summary>
		/// Gets the files in the archive, in its own order; <paramref name="recursive"/> includes those in folders.
		/// </summary>
		public AbstractFile[] GetFiles(bool recursive, params object[] filters) {
			if (filters != null && filters.Length > 0) {
				throw new NotSupportedException("This stand-in for the Xceed library does not filter files.");
			}
			if (!HostFile.Exists) {
				return new AbstractFile[0];
			}
			return Read((archive, encrypted) => archive.Entries
				.Select(entry => Normalize(entry.FullName))
				.Where(path => path.Length > 0 && !path.EndsWith("/") && (recursive || path.IndexOf('/') < 0))
				.Select(path => (AbstractFile)new ZippedFile(this, path))
				.ToArray());
		}

		/// <summary>
		/// Gets a reference to a file in the archive, whether it exists or not.
		/// </summary>
		public AbstractFile GetFile(string fullName) {
			return new ZippedFile(this, Normalize(fullName));
		}

		/// <summary>
		/// Extracts the files into <paramref name="destination"/>, keeping their folders.
		/// </summary>
		public void CopyFilesTo(AbstractFolder destination, bool recursive, bool replaceExistingFiles) {
			foreach (ZippedFile file in GetFiles(recursive)) {
				using (Stream source = file.OpenRead()) {
					destination.Store(file.Path, source, replaceExistingFiles);
				}
			}
		}

		/// <summary>
		/// Entry names use '/' and no leading separator.
		/// </summary>
		internal static string Normalize(string name) {
			return (name ?? string.Empty).Replace('\\', '/').TrimStart('/');
		}

		/// <summary>
		/// Runs <paramref name="job"/> over the archive opened for reading, with each entry's encryption flag.
		/// </summary>
		internal T Read<T>(Func<SysZip.ZipArchive, bool[], T> job) {
			Stream host = HostFile.OpenHost(false, out bool leaveOpen);
			try {
				bool[] encrypted = ReadEncryptedFlags(host);
				using (var archive = new SysZip.ZipArchive(host, SysZip.ZipArchiveMode.Read, true)) {
					return job(archive, encrypted);
				}
			}
			finally {
				if (!leaveOpen) {
					host.Dispose();
				}
			}
		}

		/// <summary>
		/// Runs <paramref name="job"/> over the archive opened for update and writes the result to the host.
		/// </summary>
		internal void Update(Action<SysZip.ZipArchive> job) {
			Stream host = HostFile.OpenHost(true, out bool leaveOpen);
			try {
				using (var archive = new SysZip.ZipArchive(host, SysZip.ZipArchiveMode.Update, true)) {
					job(archive);
				}
			}
			finally {
				if (!leaveOpen) {
					host.Dispose();
				}
			}
		}

		/// <summary>
		/// System.IO.Compression does not tell whether an entry is encrypted, so bit 0 of each central
		/// directory header's flags is read here, in the order of the archive's entries.
		/// </summary>
		private static bool[] ReadEncryptedFlags(Stream host) {
			const int EndRecordSize = 22;
			int tailLength = (int)Math.Min(host.Length, EndRecordSize + ushort.MaxValue);
			var tail = new byte[tailLength];
			host.Position = host.Length - tailLength;
			ReadFully(host, tail);
			var flags = new bool[0];
			for (int i = tailLength - EndRecordSize; i >= 0; i--) {
				if (BitConverter.ToUInt32(tail, i) != 0x06054b50) {
					continue;
				}
				flags = new bool[BitConverter.ToUInt16(tail, i + 10)];
				host.Position = BitConverter.ToUInt32(tail, i + 16);
				var header = new byte[46];
				for (int entry = 0; entry < flags.Length; entry++) {
					ReadFully(host, header);
					if (BitConverter.ToUInt32(header, 0) != 0x02014b50) {
						break;
					}
					flags[entry] = (BitConverter.ToUInt16(header, 8) & 1) != 0;
					host.Position += BitConverter.ToUInt16(header, 28) + BitConverter.ToUInt16(header, 30) + BitConverter.ToUInt16(header, 32);
				}
				break;
			}
			// A stream that is not a zip archive is reported by System.IO.Compression below.
			host.Position = 0;
			return flags;
		}

		private static void ReadFully(Stream stream, byte[] buffer) {
			int read = 0;
			int count;
			while (read < buffer.Length && (count = stream.Read(buffer, read, buffer.Length - read)) > 0) {
				read += count;
			}
			if (read < buffer.Length) {
				throw new InvalidDataException("The zip archive ends too early.");
			}
		}
	}

	/// <summary>
	/// A file in a zip archive.
	/// </summary>
	public class ZippedFile : AbstractFile {
		private readonly ZipArchive archive;

		internal ZippedFile(ZipArchive archive, string path) {
			this.archive = archive;
			Path = path;
		}

		/// <summary>
		/// Gets the entry's name in the archive ('/' between folders).
		/// </summary>
		internal string Path { get; }

		public override string Name => Path.Substring(Path.LastIndexOf('/') + 1);

		/// <summary>
		/// Gets the file's path in the archive, from its root: a separator, then the folders and the name.
		/// </summary>
		public override string FullName => System.IO.Path.DirectorySeparatorChar + Path.Replace('/', System.IO.Path.DirectorySeparatorChar);

		public override bool Exists => archive.HostFile.Exists && archive.Read((zip, encrypted) => Find(zip) >= 0);

		/// <summary>
		/// Gets whether the file is encrypted, so that it needs a password to be read.
		/// </summary>
		public bool Encrypted => archive.HostFile.Exists && archive.Read((zip, encrypted) => {
			int index = Find(zip);
			return index >= 0 && index < encrypted.Length && encrypted[index];
		});

		/// <summary>
		/// Adds the file to the archive, empty.
		/// </summary>
		public void Create() {
			archive.Update(zip => {
				if (Find(zip) >= 0) {
					throw new IOException(string.Format("'{0}' already exists in the zip archive.", Path));
				}
				zip.CreateEntry(Path);
			});
		}

		/// <summary>
		/// Returns a copy of the file's uncompressed contents.
		/// </summary>
		public override Stream OpenRead() {
			return archive.Read((zip, encrypted) => {
				int index = Find(zip);
				if (index < 0) {
					throw new FileNotFoundException(string.Format("'{0}' is not in the zip archive.", Path), Path);
				}
				if (index < encrypted.Length && encrypted[index]) {
					throw new NotSupportedException(string.Format(
						"'{0}' is encrypted; this stand-in for the Xceed library cannot decrypt it.",
						Path));
				}
				var contents = new MemoryStream();
				using (Stream entry = zip.Entries[index].Open()) {
					entry.CopyTo(contents);
				}
				contents.Position = 0;
				return (Stream)contents;
			});
		}

		/// <summary>
		/// Opens the file for writing; what is written replaces its contents in the archive when the
		/// stream is closed. Without <paramref name="overwrite"/>, a file that exists is not replaced.
		/// </summary>
		public Stream OpenWrite(bool overwrite) {
			if (!overwrite && Exists) {
				throw new IOException(string.Format("'{0}' already exists in the zip archive.", Path));
			}
			return new EntryWriter(this);
		}

		private int Find(SysZip.ZipArchive zip) {
			for (int index = 0; index < zip.Entries.Count; index++) {
				if (ZipArchive.Normalize(zip.Entries[index].FullName) == Path) {
					return index;
				}
			}
			return -1;
		}

		private void Replace(byte[] contents) {
			archive.Update(zip => {
				int index = Find(zip);
				if (index >= 0) {
					zip.Entries[index].Delete();
				}
				using (Stream entry = zip.CreateEntry(Path).Open()) {
					entry.Write(contents, 0, contents.Length);
				}
			});
		}

		/// <summary>
		/// Collects what is written and stores it in the archive when closed.
		/// </summary>
		private sealed class EntryWriter : MemoryStream {
			private readonly ZippedFile file;
			private bool stored;

			internal EntryWriter(ZippedFile file) {
				this.file = file;
			}

			protected override void Dispose(bool disposing) {
				if (disposing && !stored) {
					stored = true;
					file.Replace(ToArray());
				}
				base.Dispose(disposing);
			}
		}
	}
}

// Stand-in for the commercial Xceed library (Xceed.FileSystem): a small working replacement with only
// the members this repo calls (010, 002 and 008). Files on disk and in streams host a Xceed.Zip.ZipArchive;
// folders on disk and in memory take its files.
namespace Xceed.FileSystem {
	using System;
	using System.Collections.Generic;
	using System.IO;

	/// <summary>
	/// A file on disk, in a stream or in a zip archive.
	/// </summary>
	public abstract class AbstractFile {
		/// <summary>
		/// Gets the name of the file, without its folder.
		/// </summary>
		public abstract string Name { get; }

		/// <summary>
		/// Gets the full name of the file.
		/// </summary>
		public abstract string FullName { get; }

		/// <summary>
		/// Gets whether the file exists.
		/// </summary>
		public abstract bool Exists { get; }

		/// <summary>
		/// Opens the file's contents for reading.
		/// </summary>
		public abstract Stream OpenRead();

		/// <summary>
		/// Opens the file as the host of a zip archive, read-only or for update. When
		/// <paramref name="leaveOpen"/> comes back true, the archive must not close the stream.
		/// </summary>
		internal virtual Stream OpenHost(bool write, out bool leaveOpen) {
			throw new NotSupportedException(string.Format("'{0}' cannot hold a zip archive.", FullName));
		}

		public override string ToString() => FullName;
	}

	/// <summary>
	/// A file on disk.
	/// </summary>
	public class DiskFile : AbstractFile {
		private readonly string path;

		/// <summary>
		/// Initializes a new instance of the <see cref="DiskFile"/> class; the file need not exist yet.
		/// </summary>
		public DiskFile(string fullName) {
			path = Path.GetFullPath(fullName);
		}

		public override string Name => Path.GetFileName(path);

		public override string FullName => path;

		public override bool Exists => File.Exists(path);

		public override Stream OpenRead() => File.OpenRead(path);

		internal override Stream OpenHost(bool write, out bool leaveOpen) {
			leaveOpen = false;
			return write
				? new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None)
				: (Stream)new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
		}
	}

	/// <summary>
	/// A file whose contents are a stream the caller owns; the stream is never closed here.
	/// </summary>
	public class StreamFile : AbstractFile {
		private readonly Stream stream;

		/// <summary>
		/// Initializes a new instance of the <see cref="StreamFile"/> class over <paramref name="stream"/>.
		/// </summary>
		public StreamFile(Stream stream) {
			this.stream = stream ?? throw new ArgumentNullException(nameof(stream));
		}

		public override string Name => string.Empty;

		public override string FullName => string.Empty;

		public override bool Exists => true;

		public override Stream OpenRead() {
			if (stream.CanSeek) {
				stream.Position = 0;
			}
			return stream;
		}

		internal override Stream OpenHost(bool write, out bool leaveOpen) {
			leaveOpen = true;
			return OpenRead();
		}
	}

	/// <summary>
	/// A folder that the files of a zip archive can be copied into.
	/// </summary>
	public abstract class AbstractFolder {
		/// <summary>
		/// Stores <paramref name="contents"/> as the file at <paramref name="path"/> ('/' between folders);
		/// without <paramref name="replace"/>, a file that is there already is an error.
		/// </summary>
		internal abstract void Store(string path, Stream contents, bool replace);
	}

	/// <summary>
	/// A folder on disk.
	/// </summary>
	public class DiskFolder : AbstractFolder {
		/// <summary>
		/// Initializes a new instance of the <see cref="DiskFolder"/> class.
		/// </summary>
		public DiskFolder(string fullName) {
			FullName = Path.GetFullPath(fullName);
		}

		/// <summary>
		/// Gets the full path of the folder.
		/// </summary>
		public string FullName { get; }

		internal override void Store(string path, Stream contents, bool replace) {
			string target = Path.Combine(FullName, path.Replace('/', Path.DirectorySeparatorChar));
			Directory.CreateDirectory(Path.GetDirectoryName(target));
			using (var output = new FileStream(target, replace ? FileMode.Create : FileMode.CreateNew)) {
				contents.CopyTo(output);
			}
		}

		public override string ToString() => FullName;
	}

	/// <summary>
	/// A folder held in memory.
	/// </summary>
	public class MemoryFolder : AbstractFolder {
		private readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();

		/// <summary>
		/// Initializes a new instance of the <see cref="MemoryFolder"/> class, named by a drive and a folder.
		/// </summary>
		public MemoryFolder(string driveName, string fullName) {
			FullName = driveName + ":/" + fullName;
		}

		/// <summary>
		/// Gets the name of the folder.
		/// </summary>
		public string FullName { get; }

		/// <summary>
		/// Gets a reference to a file in the folder, whether it exists or not.
		/// </summary>
		public AbstractFile GetFile(string name) {
			return new MemoryFile(this, Xceed.Zip.ZipArchive.Normalize(name));
		}

		internal override void Store(string path, Stream contents, bool replace) {
			if (!replace && files.ContainsKey(path)) {
				throw new IOException(string.Format("'{0}' already exists in '{1}'.", path, FullName));
			}
			var copy = new MemoryStream();
			contents.CopyTo(copy);
			files[path] = copy.ToArray();
		}

		public override string ToString() => FullName;

		/// <summary>
		/// A file in a <see cref="MemoryFolder"/>.
		/// </summary>
		private sealed class MemoryFile : AbstractFile {
			private readonly MemoryFolder folder;
			private readonly string path;

			internal MemoryFile(MemoryFolder folder, string path) {
				this.folder = folder;
				this.path = path;
			}

			public override string Name => path.Substring(path.LastIndexOf('/') + 1);

			public override string FullName => folder.FullName + "/" + path;

			public override bool Exists => folder.files.ContainsKey(path);

			public override Stream OpenRead() {
				if (!folder.files.TryGetValue(path, out byte[] contents)) {
					throw new FileNotFoundException(string.Format("'{0}' is not in '{1}'.", path, folder.FullName), FullName);
				}
				return new MemoryStream(contents, false);
			}
		}
	}

	/// <summary>
	/// Marks a batch of changes to a zip archive. This stand-in writes every change to the archive's
	/// host at once, so the batch has nothing to do.
	/// </summary>
	public sealed class AutoBatchUpdate : IDisposable {
		/// <summary>
		/// Initializes a new instance of the <see cref="AutoBatchUpdate"/> class for <paramref name="archive"/>.
		/// </summary>
		public AutoBatchUpdate(Xceed.Zip.ZipArchive archive) {
		}

		public void Dispose() {
		}
	}
}

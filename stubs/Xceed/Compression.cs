// Stand-in for the commercial Xceed library (Xceed.Compression): a small working replacement with only
// the members this repo calls. It hands the work on to System.IO.Compression.DeflateStream.
namespace Xceed.Compression {
	using System;
	using System.IO;
	using System.IO.Compression;

	/// <summary>
	/// A stream that compresses what is written to it into the inner stream, or decompresses what is
	/// read from the inner stream (raw deflate). Disposing it closes the inner stream.
	/// </summary>
	public class CompressedStream : Stream {
		private readonly Stream inner;
		private DeflateStream deflate;

		/// <summary>
		/// Initializes a new instance of the <see cref="CompressedStream"/> class over <paramref name="inner"/>.
		/// </summary>
		public CompressedStream(Stream inner) {
			this.inner = inner ?? throw new ArgumentNullException(nameof(inner));
		}

		public override bool CanRead => inner.CanRead && (deflate == null || deflate.CanRead);
		public override bool CanWrite => inner.CanWrite && (deflate == null || deflate.CanWrite);
		public override bool CanSeek => false;
		public override long Length => throw new NotSupportedException();
		public override long Position {
			get => throw new NotSupportedException();
			set => throw new NotSupportedException();
		}

		public override int Read(byte[] buffer, int offset, int count) {
			return Deflate(CompressionMode.Decompress).Read(buffer, offset, count);
		}

		public override void Write(byte[] buffer, int offset, int count) {
			Deflate(CompressionMode.Compress).Write(buffer, offset, count);
		}

		public override void Flush() {
			deflate?.Flush();
		}

		public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();

		public override void SetLength(long value) => throw new NotSupportedException();

		protected override void Dispose(bool disposing) {
			if (disposing) {
				// Disposing the deflate stream writes its final block and closes the inner stream.
				if (deflate != null) {
					deflate.Dispose();
				}
				else {
					inner.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The first read or write fixes the direction of the stream.
		/// </summary>
		private DeflateStream Deflate(CompressionMode mode) {
			if (deflate == null) {
				deflate = new DeflateStream(inner, mode);
			}
			else if (deflate.CanRead != (mode == CompressionMode.Decompress)) {
				throw new InvalidOperationException("A CompressedStream either reads or writes, not both.");
			}
			return deflate;
		}
	}
}

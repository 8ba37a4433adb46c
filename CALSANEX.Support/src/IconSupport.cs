using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace CALSANEX.Support
{
	/// <summary>
	/// Reads, writes and extracts icons.
	/// </summary>
	public static class IconSupport
	{
		#region Native

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		private struct SHFILEINFO
		{
			public IntPtr hIcon;
			public int iIcon;
			public uint dwAttributes;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
			public string szDisplayName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
			public string szTypeName;
		}

		[DllImport("shell32.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, SHGFI uFlags);

		[DllImport("shell32.dll", EntryPoint = "SHGetFileInfoW")]
		private static extern IntPtr SHGetFileInfo(IntPtr pidl, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, SHGFI uFlags);

		[DllImport("shell32.dll", EntryPoint = "#727")]
		private static extern int SHGetImageList(int iImageList, ref Guid riid, out IImageList ppv);

		[DllImport("user32.dll")]
		private static extern bool DestroyIcon(IntPtr hIcon);

		private const uint FILE_ATTRIBUTE_NORMAL = 0x80;
		private const int ILD_TRANSPARENT = 0x1;

		#endregion
		#region Conversion

		/// <summary>
		/// Reads an icon from .ico bytes.
		/// </summary>
		public static Icon ConvertToIcon(byte[] data)
		{
			using (MemoryStream stream = new MemoryStream(data))
			{
				return new Icon(stream);
			}
		}

		/// <summary>
		/// Reads the image of the given size from .ico bytes; a size of -1 by -1 takes the largest image.
		/// </summary>
		public static Icon ConvertToIcon(byte[] data, Size size)
		{
			if (size.Width < 0 || size.Height < 0) size = GetLargestSize(data);
			using (MemoryStream stream = new MemoryStream(data))
			{
				return new Icon(stream, size);
			}
		}

		/// <summary>
		/// Writes the icon as .ico bytes.
		/// </summary>
		public static byte[] ConvertToBinary(Icon icon)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				icon.Save(stream);
				return stream.ToArray();
			}
		}

		/// <summary>
		/// Makes one icon holding each bitmap as one of its images (32 bits per pixel, with alpha).
		/// </summary>
		public static Icon ConvertBitmapsToIcon(Collection<Bitmap> bitmaps)
		{
			using (MemoryStream stream = new MemoryStream())
			using (BinaryWriter writer = new BinaryWriter(stream))
			{
				byte[][] images = new byte[bitmaps.Count][];
				for (int i = 0; i < bitmaps.Count; i++) images[i] = GetIconImage(bitmaps[i]);

				writer.Write((short)0);
				writer.Write((short)1);
				writer.Write((short)bitmaps.Count);
				int offset = 6 + 16 * bitmaps.Count;
				for (int i = 0; i < bitmaps.Count; i++)
				{
					writer.Write((byte)(bitmaps[i].Width >= 256 ? 0 : bitmaps[i].Width));
					writer.Write((byte)(bitmaps[i].Height >= 256 ? 0 : bitmaps[i].Height));
					writer.Write((byte)0);
					writer.Write((byte)0);
					writer.Write((short)1);
					writer.Write((short)32);
					writer.Write(images[i].Length);
					writer.Write(offset);
					offset += images[i].Length;
				}
				foreach (byte[] image in images) writer.Write(image);
				writer.Flush();
				stream.Position = 0;
				return new Icon(stream);
			}
		}

		private static byte[] GetIconImage(Bitmap bitmap)
		{
			int width = bitmap.Width, height = bitmap.Height;
			int maskStride = ((width + 31) / 32) * 4;
			using (MemoryStream stream = new MemoryStream())
			using (BinaryWriter writer = new BinaryWriter(stream))
			{
				writer.Write(40);
				writer.Write(width);
				writer.Write(height * 2);
				writer.Write((short)1);
				writer.Write((short)32);
				writer.Write(0);
				writer.Write(width * height * 4 + maskStride * height);
				writer.Write(0);
				writer.Write(0);
				writer.Write(0);
				writer.Write(0);
				for (int y = height - 1; y >= 0; y--)
				{
					for (int x = 0; x < width; x++) writer.Write(bitmap.GetPixel(x, y).ToArgb());
				}
				for (int y = height - 1; y >= 0; y--)
				{
					byte[] row = new byte[maskStride];
					for (int x = 0; x < width; x++)
					{
						if (bitmap.GetPixel(x, y).A == 0) row[x / 8] |= (byte)(0x80 >> (x % 8));
					}
					writer.Write(row);
				}
				writer.Flush();
				return stream.ToArray();
			}
		}

		private static Size GetLargestSize(byte[] data)
		{
			int count = BitConverter.ToInt16(data, 4);
			Size largest = new Size(16, 16);
			for (int i = 0; i < count; i++)
			{
				int width = data[6 + 16 * i] == 0 ? 256 : data[6 + 16 * i];
				int height = data[7 + 16 * i] == 0 ? 256 : data[7 + 16 * i];
				if (width * height > largest.Width * largest.Height) largest = new Size(width, height);
			}
			return largest;
		}

		#endregion
		#region Extraction

		/// <summary>
		/// Extracts the large icon that the shell shows for a file.
		/// </summary>
		public static Icon ExtractIcon(string path)
		{
			return ExtractIcon(path, IconSize.Large);
		}

		/// <summary>
		/// Extracts the icon that the shell shows for a file, or, for a pattern such as "*.htm", for that file type.
		/// </summary>
		public static Icon ExtractIcon(string path, IconSize iconSize)
		{
			bool pattern = path.StartsWith("*", StringComparison.Ordinal);
			if (!IsWindows) return pattern || !File.Exists(path) ? (Icon)SystemIcons.WinLogo.Clone() : Icon.ExtractAssociatedIcon(path);
			SHFILEINFO info = new SHFILEINFO();
			SHGFI flags = SHGFI.SysIconIndex | (pattern ? SHGFI.UseFileAttributes : 0);
			SHGetFileInfo(pattern ? path.Substring(1) : path, FILE_ATTRIBUTE_NORMAL, ref info, (uint)Marshal.SizeOf(info), flags);
			return GetSystemIcon(info.iIcon, iconSize);
		}

		/// <summary>
		/// Extracts the large icon that the shell shows for an item list (a PIDL).
		/// </summary>
		public static Icon ExtractIcon(IntPtr pidl)
		{
			if (!IsWindows) return (Icon)SystemIcons.WinLogo.Clone();
			SHFILEINFO info = new SHFILEINFO();
			SHGetFileInfo(pidl, 0, ref info, (uint)Marshal.SizeOf(info), SHGFI.SysIconIndex | SHGFI.PIDL);
			return GetSystemIcon(info.iIcon, IconSize.Large);
		}

		private static Icon GetSystemIcon(int index, IconSize iconSize)
		{
			// The system image lists: 0 small (16), 1 large (32), 2 extra large (48), 4 jumbo (256).
			int imageList = iconSize == IconSize.Small ? 0 : iconSize == IconSize.Medium ? 1 : iconSize == IconSize.Large ? 2 : 4;
			Guid iid = typeof(IImageList).GUID;
			IImageList list;
			NativeSupport.ValidateReturnValue(SHGetImageList(imageList, ref iid, out list));
			IntPtr handle = IntPtr.Zero;
			NativeSupport.ValidateReturnValue(list.GetIcon(index, ILD_TRANSPARENT, ref handle));
			try
			{
				return (Icon)Icon.FromHandle(handle).Clone();
			}
			finally
			{
				DestroyIcon(handle);
				Marshal.ReleaseComObject(list);
			}
		}

		private static bool IsWindows
		{
			get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
		}

		#endregion
	}
}

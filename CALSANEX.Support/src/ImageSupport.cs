using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace CALSANEX.Support
{
	/// <summary>
	/// Converts images to and from bytes, and resizes them.
	/// </summary>
	public static class ImageSupport
	{
		/// <summary>
		/// Returns the image as PNG bytes.
		/// </summary>
		public static byte[] ConvertToBinary(Image image)
		{
			return ConvertToBinary(image, ImageFormat.Png, false);
		}

		/// <summary>
		/// Returns the image's bytes in the given format, disposing the image afterwards when asked.
		/// </summary>
		public static byte[] ConvertToBinary(Image image, ImageFormat format, bool disposeImage)
		{
			try
			{
				using (MemoryStream stream = new MemoryStream())
				{
					image.Save(stream, format);
					return stream.ToArray();
				}
			}
			finally
			{
				if (disposeImage) image.Dispose();
			}
		}

		/// <summary>
		/// Reads a bitmap from image bytes; the bitmap does not depend on the bytes afterwards.
		/// </summary>
		public static Bitmap ConvertToBitmap(byte[] data)
		{
			using (MemoryStream stream = new MemoryStream(data))
			using (Image image = Image.FromStream(stream))
			{
				return new Bitmap(image);
			}
		}

		/// <summary>
		/// Scales the image to fit within width by height, keeping its proportions.
		/// </summary>
		public static Bitmap ResizeImage(Image image, int width, int height)
		{
			Size size = GetFittedSize(image.Size, width, height);
			return Draw(image, size, new Rectangle(Point.Empty, size), Color.Transparent);
		}

		/// <summary>
		/// Scales the image to fit within width by height, keeping its proportions, centred on a width by height
		/// canvas filled with the background colour.
		/// </summary>
		public static Bitmap ResizeImage(Image image, int width, int height, Color backgroundColor)
		{
			Size size = GetFittedSize(image.Size, width, height);
			Rectangle bounds = new Rectangle((width - size.Width) / 2, (height - size.Height) / 2, size.Width, size.Height);
			return Draw(image, new Size(width, height), bounds, backgroundColor);
		}

		private static Size GetFittedSize(Size size, int width, int height)
		{
			double scale = Math.Min((double)width / size.Width, (double)height / size.Height);
			return new Size(Math.Max(1, (int)Math.Round(size.Width * scale)), Math.Max(1, (int)Math.Round(size.Height * scale)));
		}

		private static Bitmap Draw(Image image, Size canvas, Rectangle bounds, Color backgroundColor)
		{
			Bitmap bitmap = new Bitmap(canvas.Width, canvas.Height, PixelFormat.Format32bppArgb);
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				graphics.Clear(backgroundColor);
				graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
				graphics.SmoothingMode = SmoothingMode.HighQuality;
				graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
				graphics.DrawImage(image, bounds);
			}
			return bitmap;
		}
	}
}

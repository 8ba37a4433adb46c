using System;
using CALSANEX.Support;
using CALSANEX.XIA.Support.Resources;

namespace CALSANEX.XIA.Support
{

	/// <summary>
	///   Provides method to format file and other sized data in human readable text.
	/// </summary>
	public static class FileSizeSupport
	{

		/// <summary>
		///   Converts a specified bit size to a human readable string.
		/// </summary>
		/// <param name="sizeBits">
		///   The file size in bits to format.
		///   </param>
		/// <returns>
		///   A human readable string containing the specified file size in bits, bytes, kilobytes, megabytes, gigabytes or terabytes.
		///   </returns>
		/// <exception cref="FileSizeSupportException">
		///   The <paramref name="sizeBits"/> value is invalid.
		///   </exception>
		public static string ConvertBitsToString(long sizeBits)
		{
			try
			{
				// A size of exactly one bit uses the singular resource string.
				if (sizeBits == 1)
				{
					return CALSANEX.XIA.Support.Resources.FileSizeSupport.BitString;
				}
				// Sizes between 2 and 7 bits are reported in bits. Zero and negative values fall
				// through to byte conversion, where a negative value throws.
				if (sizeBits > 0 && sizeBits < 8)
				{
					return String.Format(CALSANEX.XIA.Support.Resources.FileSizeSupport.BitsString, sizeBits);
				}
				// The bit count is divided by 8 and rounded, so 12 bits gives 1.5, which rounds to
				// 2 bytes; Convert rounds half to even.
				return FileSizeSupport.ConvertToStringInternal(Convert.ToUInt64(sizeBits / 8.0));
			}
			catch (Exception ex)
			{
				throw new FileSizeSupportException(String.Format(CALSANEX.XIA.Support.Resources.FileSizeSupport.ConvertBitsToStringException, sizeBits, typeof(long), ex.Message), ex);
			}
		}

		/// <summary>
		///   Converts a specified size, in kilobytes, to a human readable string.
		/// </summary>
		/// <param name="sizeKilobytes">
		///   The file size in kilobytes to format.
		///   </param>
		/// <returns>
		///   A human readable string containing the specified file size in bytes, kilobytes, megabytes, gigabytes or terabytes.
		///   </returns>
		/// <exception cref="FileSizeSupportException">
		///   The <paramref name="sizeKilobytes"/> value is invalid.
		///   </exception>
		public static string ConvertKilobytesToString(int sizeKilobytes)
		{
			try
			{
				// A negative count throws in Convert.ToUInt64. For example, 1536 KB gives 1572864
				// bytes, shown as "1.5 MB".
				return FileSizeSupport.ConvertToStringInternal(sizeKilobytes == 0 ? 0 : Convert.ToUInt64(sizeKilobytes) * 1024ul);
			}
			catch (Exception ex)
			{
				throw new FileSizeSupportException(String.Format(CALSANEX.XIA.Support.Resources.FileSizeSupport.ConvertKilobytesToStringException, sizeKilobytes, typeof(int), ex.Message), ex);
			}
		}

		/// <summary>
		///   Converts a specified size, in kilobytes, to a human readable string.
		/// </summary>
		/// <param name="sizeKilobytes">
		///   The file size in kilobytes to format.
		///   </param>
		/// <returns>
		///   A human readable string containing the specified file size in bytes, kilobytes, megabytes, gigabytes or terabytes.
		///   </returns>
		/// <exception cref="FileSizeSupportException">
		///   The <paramref name="sizeKilobytes"/> value is invalid.
		///   </exception>
		public static string ConvertKilobytesToString(long sizeKilobytes)
		{
			try
			{
				return FileSizeSupport.ConvertToStringInternal(sizeKilobytes == 0 ? 0 : Convert.ToUInt64(sizeKilobytes) * 1024ul);
			}
			catch (Exception ex)
			{
				throw new FileSizeSupportException(String.Format(CALSANEX.XIA.Support.Resources.FileSizeSupport.ConvertKilobytesToStringException, sizeKilobytes, typeof(long), ex.Message), ex);
			}
		}

		/// <summary>
		///   Converts a specified size, in kilobytes, to a human readable string.
		/// </summary>
		/// <param name="sizeKilobytes">
		///   The file size in kilobytes to format.
		///   </param>
		/// <returns>
		///   A human readable string containing the specified file size in bytes, kilobytes, megabytes, gigabytes or terabytes.
		///   </returns>
		/// <exception cref="FileSizeSupportException">
		///   The <paramref name="sizeKilobytes"/> value is invalid.
		///   </exception>
		public static string ConvertKilobytesToString(ulong sizeKilobytes)
		{
			try
			{
				// The ulong multiply is unchecked by default, so a count above about 1.8e16 KB
				// wraps silently instead of throwing.
				return FileSizeSupport.ConvertToStringInternal(sizeKilobytes == 0 ? 0 : sizeKilobytes * 1024ul);
			}
			catch (Exception ex)
			{
				throw new FileSizeSupportException(String.Format(CALSANEX.XIA.Support.Resources.FileSizeSupport.ConvertKilobytesToStringException, sizeKilobytes, typeof(ulong), ex.Message), ex);
			}
		}

		/// <summary>
		///   Converts a specified size, in megabytes, to a human readable string.
		/// </summary>
		/// <param name="sizeMegabytes">
		///   The file size in megabytes to format.
		///   </param>
		/// <returns>
		///   A human readable string containing the specified file size in bytes, kilobytes, megabytes, gigabytes or terabytes.
		///   </returns>
		/// <exception cref="FileSizeSupportException">
		///   The <paramref name="sizeMegabytes"/> value is invalid.
		///   </exception>
		public static string ConvertMegabytesToString(int sizeMegabytes)
		{
			try
			{
				// 1048576 is 1024 × 1024. A negative count throws in Convert.ToUInt64.
				return FileSizeSupport.ConvertToStringInternal(sizeMegabytes == 0 ? 0 : Convert.ToUInt64(sizeMegabytes) * 1048576ul);
			}
			catch (Exception ex)
			{
				throw new FileSizeSupportException(String.Format(CALSANEX.XIA.Support.Resources.FileSizeSupport.ConvertMegabytesToStringException, sizeMegabytes, typeof(int), ex.Message), ex);
			}
		}

		/// <summary>
		///   Converts a specified size, in megabytes, to a human readable string.
		/// </summary>
		/// <param name="sizeMegabytes">
		///   The file size in megabytes to format.
		///   </param>
		/// <returns>
		///   A human readable string containing the specified file size in bytes, kilobytes, megabytes, gigabytes or terabytes.
		///   </returns>
		/// <exception cref="FileSizeSupportException">
		///   The <paramref name="sizeMegabytes"/> value is invalid.
		///   </exception>
		public static string ConvertMegabytesToString(uint sizeMegabytes)
		{
			try
			{
				return FileSizeSupport.ConvertToStringInternal(sizeMegabytes == 0 ? 0 : (ulong)sizeMegabytes * 1048576ul);
			}
			catch (Exception ex)
			{
				throw new FileSizeSupportException(String.Format(CALSANEX.XIA.Support.Resources.FileSizeSupport.ConvertMegabytesToStringException, sizeMegabytes, typeof(uint), ex.Message), ex);
			}
		}

		/// <summary>
		///   Converts a specified size, in megabytes, to a human readable string.
		/// </summary>
		/// <param name="sizeMegabytes">
		///   The file size in megabytes to format.
		///   </param>
		/// <returns>
		///   A human readable string containing the specified file size in bytes, kilobytes, megabytes, gigabytes or terabytes.
		///   </returns>
		/// <exception cref="FileSizeSupportException">
		///   The <paramref name="sizeMegabytes"/> value is invalid.
		///   </exception>
		public static string ConvertMegabytesToString(ulong sizeMegabytes)
		{
			try
			{
				// The ulong multiply is unchecked by default, so a very large count wraps
				// silently.
				return FileSizeSupport.ConvertToStringInternal(sizeMegabytes == 0 ? 0 : sizeMegabytes * 1048576ul);
			}
			catch (Exception ex)
			{
				throw new FileSizeSupportException(String.Format(CALSANEX.XIA.Support.Resources.FileSizeSupport.ConvertMegabytesToStringException, sizeMegabytes, typeof(ulong), ex.Message), ex);
			}
		}

		/// <summary>
		///   Converts a specified size, in bytes, to a human readable string.
		/// </summary>
		/// <param name="sizeBytes">
		///   The file size in bytes to format.
		///   </param>
		/// <returns>
		///   A human readable string containing the specified file size in bytes, kilobytes, megabytes, gigabytes or terabytes.
		///   </returns>
		/// <exception cref="FileSizeSupportException">
		///   The <paramref name="sizeBytes"/> value is invalid.
		///   </exception>
		public static string ConvertToString(int sizeBytes)
		{
			try
			{
				// A negative size throws an OverflowException, which is reported as a
				// FileSizeSupportException.
				return FileSizeSupport.ConvertToStringInternal(Convert.ToUInt64(sizeBytes));
			}
			catch (Exception ex)
			{
				throw new FileSizeSupportException(String.Format(CALSANEX.XIA.Support.Resources.FileSizeSupport.ConvertToStringException, sizeBytes, typeof(int), ex.Message), ex);
			}
		}

		/// <summary>
		///   Converts a specified size, in bytes, to a human readable string.
		/// </summary>
		/// <param name="sizeBytes">
		///   The file size in bytes to format.
		///   </param>
		/// <returns>
		///   A human readable string containing the specified file size in bytes, kilobytes, megabytes, gigabytes or terabytes.
		///   </returns>
		/// <exception cref="FileSizeSupportException">
		///   The <paramref name="sizeBytes"/> value is invalid.
		///   </exception>
		public static string ConvertToString(long sizeBytes)
		{
			try
			{
				return FileSizeSupport.ConvertToStringInternal(Convert.ToUInt64(sizeBytes));
			}
			catch (Exception ex)
			{
				throw new FileSizeSupportException(String.Format(CALSANEX.XIA.Support.Resources.FileSizeSupport.ConvertToStringException, sizeBytes, typeof(long), ex.Message), ex);
			}
		}

		/// <summary>
		///   Converts a specified size, in bytes, to a human readable string.
		/// </summary>
		/// <param name="sizeBytes">
		///   The file size in bytes to format.
		///   </param>
		/// <returns>
		///   A human readable string containing the specified file size in bytes, kilobytes, megabytes, gigabytes or terabytes.
		///   </returns>
		/// <exception cref="FileSizeSupportException">
		///   The <paramref name="sizeBytes"/> value is invalid.
		///   </exception>
		public static string ConvertToString(ulong sizeBytes)
		{
			try
			{
				return FileSizeSupport.ConvertToStringInternal(sizeBytes);
			}
			catch (Exception ex)
			{
				throw new FileSizeSupportException(String.Format(CALSANEX.XIA.Support.Resources.FileSizeSupport.ConvertToStringException, sizeBytes, typeof(ulong), ex.Message), ex);
			}
		}

		/// <summary>
		///   Converts a specified size, in bytes, to a human readable string.
		/// </summary>
		/// <param name="sizeBytes">
		///   The file size in bytes to format.
		///   </param>
		/// <returns>
		///   A human readable string containing the specified file size in bytes, kilobytes, megabytes, gigabytes or terabytes.
		///   </returns>
		/// <exception cref="FileSizeSupportException">
		///   The <paramref name="sizeBytes"/> value is invalid.
		///   </exception>
		public static string ConvertToString(double sizeBytes)
		{
			try
			{
				// The double is rounded to the nearest whole byte; negative or NaN values throw.
				return FileSizeSupport.ConvertToStringInternal(Convert.ToUInt64(sizeBytes));
			}
			catch (Exception ex)
			{
				throw new FileSizeSupportException(String.Format(CALSANEX.XIA.Support.Resources.FileSizeSupport.ConvertToStringException, sizeBytes, typeof(double), ex.Message), ex);
			}
		}


		/// <summary>
		///   Converts a specified byte size to a human readable string.
		/// </summary>
		/// <param name="sizeBytes">
		///   The file size in bytes to format.
		///   </param>
		/// <returns>
		///   A human readable string containing the specified file size in bytes, kilobytes, megabytes, gigabytes or terabytes.
		///   </returns>
		public static string ConvertToStringInternal(ulong sizeBytes)
		{
			// Exactly one byte uses the singular resource string. Zero is shown as "0 bytes" using
			// the literal suffix, which is not localised.
			if (sizeBytes == 1)
			{
				return CALSANEX.XIA.Support.Resources.FileSizeSupport.ByteString;
			}

			// The suffixes are literal text, not resources, and are not localised.
			string[] suffix = { "bytes", "KB", "MB", "GB", "TB" };
			double outputSize = Convert.ToDouble(sizeBytes);

			int i = 0;
			// The value is divided by 1024 while it is at least 1024, stopping at TB. For example,
			// 1536 gives "1.5 KB", and 2^50 gives "1,024 TB".
			for (; outputSize >= 1024 && i < suffix.Length - 1; i++, outputSize /= 1024)
			{
			}
			// The value is shown to at most two decimals, with group separators from the current
			// culture.
			return string.Format("{0:#,##0.##} {1}", outputSize, suffix[i]);
		}
	}
}

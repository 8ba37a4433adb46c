using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace CALSANEX.Support
{
  /// <summary>
  /// Provide binary support.
  /// </summary>
  public class BinarySupport
  {
    /// <summary>
    /// Gets the value of the first 4 bits (first nibble).
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns>The first nibble of a byte.</returns>
    public static Byte GetFirstNibble(Byte value)
    {
      // The high four bits shift down, so 0xA7 gives 0x0A.
      return (Byte)(value >> 4);
    }

    /// <summary>
    /// Gets the value of the last 4 bits (second nibble).
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns>The second nibble of a byte.</returns>
    public static Byte GetSecondNibble(Byte value)
    {
      // Masking with 15 keeps the low four bits, so 0xA7 gives 0x07.
      return (byte)(value & 15);
    }

    /// <summary>
    /// Gets the nibbles of a byte array.
    /// </summary>
    /// <remarks>
    /// A nibble is half a byte.
    /// </remarks>
    /// <param name="values">The values to extract nibbles from.</param>
    /// <returns>A byte array containing nibbles.</returns>
    public static Byte[] GetNibbles(Byte[] values)
    {
      // The result holds two entries per input byte, high nibble first, so { 0xA7 } gives { 0x0A,
      // 0x07 }.
      Collection<Byte> result = new Collection<byte>();

      // Null input returns null rather than an empty array.
      if (values == null)
      {
        return null;
      }

      foreach (Byte value in values)
      {
        // get first nibble
        result.Add(GetFirstNibble(value));

        // get second nibble
        result.Add(GetSecondNibble(value));
      }

      return result.ToArray();
    }

    /// <summary>
    /// Equalses the specified value.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="other">The other.</param>
    /// <returns></returns>
    public static Boolean Equals(Byte[] value, Byte[] other)
    {
      // Two null arrays count as equal; one null and one non-null do not.
      if (value == null && other == null)
      {
        return true;
      }
      else if (value == null || other == null)
      {
        return false;
      }
      else if (value.Length != other.Length)
      {
        return false;
      }
      else
      {
        for (int i = 0; i < value.Length; i++)
        {
          if (value[i] != other[i])
          {
            return false;
          }
        }

        return true;
      }
    }

    /// <summary>
    /// Determines whether the specified hex string is a valid hex string.
    /// </summary>
    /// <param name="hexString">The hex string.</param>
    /// <returns>
    /// 	<c>true</c> if the specified hex string is a valid hex string; otherwise, <c>false</c>.
    /// </returns>
    public static Boolean IsHexString(String hexString)
    {
      // Whitespace, colons and hyphens are ignored, so "0A:1b-2C" passes; an odd count of digits
      // still passes.
      try
      {
        // remove whitespace
        hexString = StringSupport.RemoveWhitespace(hexString);

        // remove any colon characters
        hexString = hexString.Replace(":", String.Empty);

        // remove any hyphen characters
        hexString = hexString.Replace("-", String.Empty);

        using (StringReader reader = new StringReader(hexString))
        {
          for (int i = 0; i < hexString.Length; i++)
          {
            int number;
            // Each character is parsed on its own as a single hex digit.
            if (!Int32.TryParse(new String(new Char[] { (Char)reader.Read() }), NumberStyles.HexNumber, null, out number))
            {
              return false;
            }
          }
        }

        return true;
      }
      catch (Exception ex)
      {
        // Any failure, including a null argument, is rethrown wrapped in BinarySupportException.
        throw new BinarySupportException(String.Format(Resources.BinarySupport.IsValidHexStringException, hexString, ex.Message), ex);
      }
    }

    /// <summary>
    /// Converts a hex string to a byte array.
    /// </summary>
    /// <param name="hexString">The hex string.</param>
    /// <returns>A byte array.</returns>
    public static Byte[] FromHexString(String hexString)
    {
      // Accepts the same separators that IsHexString ignores, for example "0A-1B" gives { 0x0A,
      // 0x1B }.
      try
      {
        // remove whitespace
        hexString = StringSupport.RemoveWhitespace(hexString);

        // remove any colon characters
        hexString = hexString.Replace(":", String.Empty);

        // remove any hyphen characters
        hexString = hexString.Replace("-", String.Empty);

        // Integer division drops a trailing odd digit, so "ABC" yields the single byte 0xAB.
        int bytes = hexString.Length / 2;
        Byte[] result = new byte[bytes];

        using (StringReader reader = new StringReader(hexString))
        {
          for (int i = 0; i < bytes; i++)
          {
            String value = new String(new Char[] { (Char)reader.Read(), (Char)reader.Read() });

            // Conversion of a non-hex pair throws and is wrapped below.
            result[i] = Convert.ToByte(value, 16);
          }
        }

        return result;
      }
      catch (Exception ex)
      {
        throw new BinarySupportException(String.Format(Resources.BinarySupport.ConvertHexStringException, hexString, ex.Message), ex);
      }
    }

    /// <summary>
    /// Converts the value of a boolean array to its equivalent string representation that is encoded with hexadecimal digits.
    /// </summary>
    /// <param name="values">The array to convert.</param>
    /// <returns>A string representation of the array.</returns>
    public static String ToHexString(Boolean[] values)
    {
      return ToHexString(values, " ");
    }

    /// <summary>
    /// Converts the value of a boolean array to its equivalent string representation that is encoded with hexadecimal digits.
    /// </summary>
    /// <param name="values">The array to convert.</param>
    /// <param name="delimiter">The character or characters to delimit values.</param>
    /// <returns>A string representation of the array.</returns>
    public static String ToHexString(Boolean[] values, String delimiter)
    {
      try
      {
        // Null or empty input gives an empty string, unlike ToByteArray which gives null.
        if (values == null || values.Length == 0)
        {
          return String.Empty;
        }

        System.Collections.BitArray bits = new System.Collections.BitArray(values);
        // Rounds the bit count up to whole bytes, so 9 values need 2 bytes.
        Byte[] data = new Byte[(Int32)Math.Ceiling((Decimal)bits.Length / (Decimal)8)];
        // BitArray puts the first value in the lowest bit of the first byte.
        bits.CopyTo(data, 0);

        return ToHexString(data, delimiter);
      }
      catch (Exception ex)
      {
        throw new BinarySupportException(String.Format(Resources.BinarySupport.ToHexStringException, ex.Message), ex);
      }
    }

    /// <summary>
    /// Converts an array of <see cref="System.Boolean"/> values to their equivalent <see cref="T:System.Byte">System.Byte</see> array.
    /// </summary>
    /// <param name="values">An array of <see cref="T:System.Boolean">System.Boolean</see> values.</param>
    /// <returns>A byte array.</returns>
    public static Byte[] ToByteArray(Boolean[] values)
    {
      try
      {
        // Null or empty input returns null rather than an empty array.
        if (values == null || values.Length == 0)
        {
          return null;
        }

        System.Collections.BitArray bits = new System.Collections.BitArray(values);
        // Rounds up to whole bytes, so 9 values need 2 bytes with the top 7 bits of the last byte
        // left zero.
        Byte[] data = new Byte[(Int32)Math.Ceiling((Decimal)bits.Length / (decimal)8)];
        bits.CopyTo(data, 0);

        return data;
      }
      catch (Exception ex)
      {
        throw new BinarySupportException(String.Format(Resources.BinarySupport.ToByteArrayException, ex.Message), ex);
      }
    }

    /// <summary>
    /// Converts the value of a <see cref="T:System.Byte">System.Byte</see> array to its equivalent string representation that is encoded with hexadecimal digits.
    /// </summary>
    /// <param name="value">The byte to convert.</param>
    /// <returns>A string representation of the byte array.</returns>
    public static String ToHexString(Byte value)
    {
      return String.Format("{0:X2}", value);
    }

    /// <summary>
    /// Converts the value of a <see cref="T:System.Byte">System.Byte</see> array to its equivalent string representation that is encoded with hexadecimal digits.
    /// </summary>
    /// <param name="values">The byte array to convert.</param>
    /// <returns>A string representation of the byte array.</returns>
    public static String ToHexString(Byte[] values)
    {
      return ToHexString(values, " ");
    }

    /// <summary>
    /// Converts the value of a <see cref="T:System.Byte">System.Byte</see> array to its equivalent string representation that is encoded with hexadecimal digits.
    /// </summary>
    /// <param name="values">The byte array to convert.</param>
    /// <param name="delimiter">The character or characters to delimit bytes.</param>
    /// <returns>A string representation of the byte array.</returns>
    public static String ToHexString(Byte[] values, String delimiter)
    {
      try
      {
        if (values == null)
        {
          return String.Empty;
        }

        // Sized for two digits per byte; delimiters may grow it further.
        StringBuilder result = new StringBuilder(values.Length * 2);

        foreach (Byte value in values)
        {
          // The delimiter goes between values only, never before the first or after the last.
          if (result.Length > 0)
          {
            result.Append(delimiter);
          }

          // Each byte is always two uppercase digits, so 0x0A gives "0A".
          result.AppendFormat("{0:X2}", value);
        }

        return result.ToString();
      }
      catch (Exception ex)
      {
        throw new BinarySupportException(String.Format(Resources.BinarySupport.ToHexStringBytesException, ex.Message), ex);
      }
    }

    /// <summary>
    /// Converts the value of a <see cref="T:System.Byte">System.Byte</see> array into a string representation.
    /// </summary>
    /// <param name="values">The byte array to convert.</param>
    /// <returns>A string representation of the byte array.</returns>
    public static String ToBinaryString(Byte[] values)
    {
      try
      {
        // Null input gives an empty string.
        if (values == null)
        {
          return String.Empty;
        }

        StringBuilder result = new StringBuilder();
        foreach (Byte value in values)
        {
          if (result.Length > 0)
          {
            // Bytes are separated by a single space, for example "00001010 11111111".
            result.Append(" ");
          }

          result.Append(ToBinaryString(value));
        }

        return result.ToString();
      }
      catch (Exception ex)
      {
        throw new BinarySupportException(String.Format(Resources.BinarySupport.ToBinaryStringException, ex.Message), ex);
      }
    }

    /// <summary>
    /// Converts the value of a <see cref="T:System.Byte">System.Byte</see> array into a string representation.
    /// </summary>
    /// <param name="value">The byte to convert.</param>
    /// <returns>A string representation of the byte array.</returns>
    public static String ToBinaryString(Byte value)
    {
      // BitArray enumerates the lowest bit first, so the bits are reversed beforehand to print the
      // highest bit first; 0x0A prints as "00001010".
      value = GetBigEndian(value);

      StringBuilder result = new StringBuilder(8);
      foreach (Boolean bit in new System.Collections.BitArray(new Byte[] { value }))
      {
        result.Append(Convert.ToString(Convert.ToInt32(bit)));
      }

      return result.ToString();
    }

    /// <summary>
    /// Gets the value of a byte array with a big-endian data organization.
    /// </summary>
    /// <param name="value">The byte array.</param>
    /// <returns>A byte array whos data organization is big-endian.</returns>
    public static Byte[] GetBigEndian(Byte[] value)
    {
      // do we need to change anything?
      if (!BitConverter.IsLittleEndian)
      {
        // On big-endian hardware the same array instance is returned, not a copy.
        return value;
      }

      // On little-endian hardware a copy is reversed, leaving the caller's array unchanged.
      Byte[] result = new Byte[value.Length];
      value.CopyTo(result, 0);

      for (int i = 0; i < result.Length; i++)
      {
        result[i] = GetBigEndian(result[i]);
      }

      return result;
    }

    /// <summary>
    /// Gets the value of a byte with a big-endian data organization.
    /// </summary>
    /// <param name="value">The bytes value.</param>
    /// <returns>A byte who's data organization is big-endian.</returns>
    public static Byte GetBigEndian(Byte value)
    {
      // do we need to change anything?
      if (!BitConverter.IsLittleEndian)
      {
        return value;
      }

      // Mirrors the bit order within the byte, so 0x01 becomes 0x80 and 0x0A becomes 0x50.
      Byte result = 0;
      for (int i = 0; i < 8; i++)
      {
        // apply current bit
        if ((value & (1 << i)) != 0)
        {
          result |= (Byte)(1 << (7 - i));
        }
      }

      return result;
    }

    /// <summary>
    /// Initializes a byte array with the specified size.
    /// </summary>
    /// <param name="size">The size.</param>
    /// <param name="initialValue">The initial value for each byte within the array.</param>
    /// <returns>A byte array of specified size.</returns>
    public static Byte[] InitializeArray(Int32 size, Byte initialValue)
    {
      try
      {
        // A negative size throws here and is wrapped below.
        Byte[] result = new Byte[size];
        for (int i = 0; i < size; i++)
        {
          result[i] = Convert.ToByte(initialValue);
        }

        return result;
      }
      catch (Exception ex)
      {
        throw new BinarySupportException(String.Format(Resources.BinarySupport.InitializeArrayException, ex.Message), ex);
      }
    }
  }
}

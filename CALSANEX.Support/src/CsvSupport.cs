using System;

namespace CALSANEX.Support
{
  /// <summary>
  /// Provide methods for managing CSV content.
  /// </summary>
  public static class CsvSupport
  {
    /// <summary>
    /// Prepares the value for inclusion in a CSV string.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="delimiter">The value's delimiter.</param>
    /// <param name="preserveWhiteSpace">
    /// When <b>true</b> preserve leading and trailing whitespace, otherwise <b>false</b> to trim.
    /// This parameter has no meaning if the value doesn't contain the specified delimiter or quotes.
    /// </param>
    /// <returns>The prepared value.</returns>
    public static String PrepareValue(String value, String delimiter, Boolean preserveWhiteSpace)
    {
      // Null and empty both give an empty string.
      if (String.IsNullOrEmpty(value))
      {
        return String.Empty;
      }

      // prepare value
      value = StringSupport.StandardizeLineBreaks(value);

      // remove environment new lines
      value = value.Replace(Environment.NewLine, String.Empty);

      // prepare value to be inserted?
      if (value.Contains("\"") || value.Contains(delimiter))
      {
        // trim value?
        if (!preserveWhiteSpace)
        {
          // Trimming happens only when the value gets quoted, so unquoted values keep their
          // spaces.
          value = value.Trim();
        }

        // escape embedded quotes
        value = value.Replace("\"", "\"\"");

        // wrap value in quotes
        value = String.Format("\"{0}\"", value);
      }

      // Example with delimiter ",": a,"b" becomes "a,""b""".
      return value;
    }
  }
}

/*
 * Formats one value as a CSV field: null or empty gives empty, newlines are stripped, and a value
 * holding a quote or the delimiter gets its quotes doubled and is quoted.
 */
using System;

namespace CALSANEX.XIA.Support
{
  public static class CsvSupport
  {
    public static string PrepareValue(string value, string delimiter, bool preserveWhiteSpace)
    {
      if (string.IsNullOrEmpty(value))
      {
        return (string.Empty);
      }
      value = StringSupport.StandardizeLineBreaks(value);
      // Strip end of line characters.
      value = value.Replace(Environment.NewLine, string.Empty);
      if (value.Contains("\"") || value.Contains(delimiter))
      {
        // Trimming only applies to values being quoted.
        if (!preserveWhiteSpace)
        {
          value = value.Trim();
        }
        value = value.Replace("\"", "\"\"");
        value = string.Format("\"{0}\"", value);
      }
      return (value);
    }
  }
}

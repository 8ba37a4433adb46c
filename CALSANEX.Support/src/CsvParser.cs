/*
 * Splits one line of delimited text into fields while honoring double quotes. ParseLine walks the
 * characters through three quote states and appends each finished field after
 * StringSupport.CleanString. Malformed quoting is logged rather than thrown.
 */
using System;
using System.Text;
using CALSANEX.Support.Resources;

namespace CALSANEX.Support
{
	#region CSV Parser

	public static class CsvParser
	{
		public static SerializableStringCollection ParseLine(string line)
		{
			return ParseLine(line, ",");
		}

		public static SerializableStringCollection ParseLine(string line, string delimiter)
		{
			return ParseLine(line, delimiter, true, true);
		}

		/// <summary>
		/// Null or empty input returns an empty collection. Otherwise at least one field is always
		/// added, so a trailing delimiter, as in a, yields two fields.
		/// </summary>
		public static SerializableStringCollection ParseLine(string line, string delimiter, bool allowEmptyValues, bool allowDuplicateValues)
		{
			SerializableStringCollection result = new SerializableStringCollection();
			result.AllowDuplicateValues = allowDuplicateValues;
			result.AllowEmptyValues = allowEmptyValues;

			if (string.IsNullOrEmpty(line))
				return result;

			StringBuilder buffer = new StringBuilder();
			CsvParserLocationType location = CsvParserLocationType.None;
			// Characters are compared to the delimiter one at a time, so only a single-character
			// delimiter can match. A newline delimiter is therefore reduced to \n, and
			// Environment.NewLine sequences in the line are collapsed to it.
			if ((StringSupport.Equals(delimiter, "\n", false)) || (StringSupport.Equals(delimiter, Environment.NewLine, false)))
			{
				line = line.Replace(Environment.NewLine, "\n");
				delimiter = "\n";
			}

			foreach (char character in line.ToCharArray())
			{
				string tempCharacter = Convert.ToString(character);
				if (IsDelimiter(tempCharacter, delimiter))
				{
					if (location == CsvParserLocationType.InsideQuotation)
					{
						// delimiter is inside quotes, just treat it as a regular character
						buffer.Append(tempCharacter);
						continue;
					}

					result.Add(StringSupport.CleanString(Convert.ToString(buffer)));
					buffer = new StringBuilder();
					location = CsvParserLocationType.None;
				}
				else if (IsDoubleQuote(tempCharacter))
				{
					// A quote right after a closing quote re-enters quoting and keeps a literal
					// quote, so the field "a""b" parses to a"b.
					if (location == CsvParserLocationType.OutsideQuotation)
					{
						buffer.Append("\"");
						location = CsvParserLocationType.InsideQuotation;
					}
					else if (location == CsvParserLocationType.InsideQuotation)
					{
						location = CsvParserLocationType.OutsideQuotation;
					}
					else
					{
						location = CsvParserLocationType.InsideQuotation;
					}
				}
				else
				{
					// Text after a closing quote is logged as a format problem but still kept in
					// the field.
					if (location == CsvParserLocationType.OutsideQuotation)
					{
						DiagnosticsSupport.Log(String.Format(CALSANEX.Support.Resources.CsvParser.CsvFormatValueOutsideQuotation, line));
						location = CsvParserLocationType.None;
					}
					
					buffer.Append(tempCharacter);
				}
			}

			if (location == CsvParserLocationType.InsideQuotation)
				DiagnosticsSupport.Log(String.Format(CALSANEX.Support.Resources.CsvParser.CsvFormatTerminatesInsideQuotation, line));

			result.Add(StringSupport.CleanString(Convert.ToString(buffer)));
			return result;
		}

		#region Private helper methods

		private static bool IsDelimiter(string character, string delimiter)
		{
			return StringSupport.Equals(character, delimiter);
		}

		private static bool IsDoubleQuote(string character)
		{
			return StringSupport.Equals(character, "\"");
		}

		#endregion
	}

	#endregion
}

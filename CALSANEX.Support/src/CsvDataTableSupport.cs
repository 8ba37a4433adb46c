/*
 * Converts between DataTable objects and delimited text. FromDataTable writes an optional header
 * line and one line per row, skips the named columns and escapes each value through
 * CsvSupport.PrepareValue. ToDataTable first builds the columns with AddColumns, then parses each
 * line into a row with CsvParser.ParseLine, so the column count is settled before any row is
 * added.
 */
namespace CALSANEX.Support
{
	using System;
	using System.Data;
	using System.Text;
	using CALSANEX.Support.Resources;

	public class CsvDataTableSupport
	{
		/// <summary>
		/// Defaults to comma-delimited output with bracketed headers and no preserved white space.
		/// </summary>
		public static string FromDataTable(DataTable dataTable)
		{
			return CsvDataTableSupport.FromDataTable(dataTable, true, true);
		}

		public static string FromDataTable(DataTable dataTable, SerializableStringCollection ignoreColumns)
		{
			return CsvDataTableSupport.FromDataTable(dataTable, true, true, ",", false, ignoreColumns);
		}

		public static string FromDataTable(DataTable dataTable, string delimiter)
		{
			return CsvDataTableSupport.FromDataTable(dataTable, true, true, delimiter, false, new SerializableStringCollection());
		}

		/// <summary>
		/// Unlike the parameterless overload, this one never brackets the headers.
		/// </summary>
		public static string FromDataTable(DataTable dataTable, bool includeHeaders)
		{
			return CsvDataTableSupport.FromDataTable(dataTable, includeHeaders, false, ",", false, new SerializableStringCollection());
		}

		public static string FromDataTable(DataTable dataTable, bool includeHeaders, bool highlightHeaders)
		{
			return CsvDataTableSupport.FromDataTable(dataTable, includeHeaders, highlightHeaders, ",", false, new SerializableStringCollection());
		}

		/// <summary>
		/// ignoreColumns must be non-null, because Contains is called on it for every column of the
		/// header and of each row. Each output line ends with Environment.NewLine.
		/// </summary>
		public static string FromDataTable(DataTable dataTable, bool includeHeaders, bool highlightHeaders, string delimiter, bool preserveWhiteSpace, SerializableStringCollection ignoreColumns)
		{

			StringBuilder result = new StringBuilder();

			if (includeHeaders)
			{
				StringBuilder headersLine = new StringBuilder();
				foreach (DataColumn column in dataTable.Columns)
				{
					if (ignoreColumns.Contains(column.ColumnName))
						continue;

					if (headersLine.ToString().Length != 0)
						headersLine.Append(delimiter);

					string temp = column.ColumnName;
					// For example, a column named Total is written as [Total] before escaping.
					if (highlightHeaders)
						temp = string.Format("[{0}]", temp);

					temp = CsvSupport.PrepareValue(temp, delimiter, preserveWhiteSpace);

					headersLine.Append(temp);
				}

				result.AppendLine(headersLine.ToString());
			}

			foreach (DataRow row in dataTable.Rows)
			{
				StringBuilder rowBuffer = new StringBuilder();
				// Tracks the separator with a flag rather than the buffer length, so an empty
				// first value still gets a delimiter after it.
				bool firstField = true;
				foreach (DataColumn column in dataTable.Columns)
				{
					if (ignoreColumns.Contains(column.ColumnName))
						continue;

					if (!firstField)
						rowBuffer.Append(delimiter);
					firstField = false;

					string buffer = String.Empty;

					buffer = CsvSupport.PrepareValue(StringSupport.GetDisplayValue(row[column.ColumnName]), delimiter, preserveWhiteSpace);
					rowBuffer.Append(buffer);
				}

				result.AppendLine(rowBuffer.ToString());
			}

			return result.ToString();
		}

		/// <summary>
		/// Defaults to no header line and a comma delimiter.
		/// </summary>
		public static DataTable ToDataTable(string data)
		{
			return ToDataTable(data, false, ",");
		}

		public static DataTable ToDataTable(string data, bool includeHeaders)
		{
			return ToDataTable(data, includeHeaders, ",");
		}

		public static DataTable ToDataTable(string data, bool includeHeaders, string delimiter)
		{
			DataTable result = new DataTable();

			// Null or empty input gives a table with no columns and no rows.
			if (string.IsNullOrEmpty(data))
				return result;

			AddColumns(result, data, includeHeaders, delimiter);

			bool skippedHeaderLine = false;
			int counter = 0;
			// Lines are split on Environment.NewLine only. counter counts every line, empty ones
			// included, so error messages report the 1-based physical line.
			foreach (string line in data.Split(new string[] { Environment.NewLine }, StringSplitOptions.None))
			{
				counter++;

				if (string.IsNullOrEmpty(line))
					continue;

				// The first non-empty line is skipped as the header; AddColumns read the column
				// names from that same line.
				if (includeHeaders && !skippedHeaderLine)
				{
					skippedHeaderLine = true;
					continue;
				}

				CALSANEX.Support.SerializableStringCollection parsedLine = CsvParser.ParseLine(line, delimiter);

				// Only reachable with headers, because without them the column count equals the
				// longest line's field count.
				if (parsedLine.Count > result.Columns.Count)
					throw new ArgumentException(string.Format(CALSANEX.Support.Resources.CsvSupport.LineExceedsFieldCount, counter));

				DataRow row = result.Rows.Add((object[])parsedLine.ToArray());
				// Short lines are padded: with columns Col0 and Col1, the line c becomes the row c
				// plus an empty string.
				if (result.Columns.Count > parsedLine.Count)
				{
					for (int index = parsedLine.Count; index < result.Columns.Count; index++)
						row[index] = string.Empty;
				}
			}

			return result;
		}

		private static void AddColumns(DataTable table, string data, bool includeHeaders, string delimiter)
		{
			if (includeHeaders)
			{
				string[] dataLines = data.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
				if (dataLines.Length == 0)
					return;

				string headerLine = dataLines[0];
				foreach (string columnName in CsvParser.ParseLine(headerLine, delimiter))
					table.Columns.Add(columnName);
			}
			else
			{
				// Without headers, columns are named Col0, Col1 and so on up to the widest line,
				// so a,b followed by c gives Col0 and Col1.
				int maxFieldCount = GetMaxFieldCount(data, delimiter);
				for (int i = 0; i < maxFieldCount; i++)
					table.Columns.Add(string.Format("Col{0}", i));
			}
		}

		private static int GetMaxFieldCount(string data, string delimiter)
		{
			int result = 0;
			foreach (string line in data.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))
			{
				SerializableStringCollection parsedLine = CsvParser.ParseLine(line, delimiter);
				if (parsedLine.Count > result)
					result = parsedLine.Count;
			}

			return result;
		}
	}
}

/*
 * Reads a column from a DataRow as a cleaned string, turning missing values into an empty string.
 * Every failure is wrapped in DataSetDataConverterException with the cause as inner exception. Two
 * exception types are also declared here.
 */
using System;
using System.Data;
using CALSANEX.Support.Resources;

namespace CALSANEX.Support
{
	public static class DataSetDataConverter
	{
		public static string GetString(DataRow row, string columnName)
		{
			// Argument and type checks throw inside the try, so they reach callers only as
			// DataSetDataConverterException. The same holds for errors from the row indexer, such
			// as an unknown column.
			try
			{
				if (row == null)
					throw new ArgumentException(CALSANEX.Support.Resources.DataSetDataConverter.RowNotSpecifiedException);
				if (string.IsNullOrEmpty(columnName))
					throw new ArgumentException(CALSANEX.Support.Resources.DataSetDataConverter.ColumnNameNotSpecifiedException);
				// Both null and DBNull become an empty string rather than an error.
				if ((row[columnName] == null) || (row[columnName] == System.DBNull.Value))
					return string.Empty;
				// Any non-string value, such as an int, is rejected instead of converted.
				if (!(row[columnName] is string))
					throw new System.InvalidCastException(string.Format(CALSANEX.Support.Resources.DataSetDataConverter.InvalidTypeException, row[columnName].GetType().Name));

				return StringSupport.CleanString((string)row[columnName]);
			}
			catch (Exception e)
			{
				throw new DataSetDataConverterException(string.Format(CALSANEX.Support.Resources.DataSetDataConverter.GetStringException, columnName, e.Message), e);
			}
		}
	}

	#region Exceptions

	[Serializable()]
	public class DataReaderSupportException : Exception
	{
		public DataReaderSupportException()
			: base() {}

		public DataReaderSupportException(string message)
			: base(message) { }

		public DataReaderSupportException(string message, Exception inner)
			: base(message, inner) { }

		protected DataReaderSupportException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
	}

	[Serializable()]
	public class DataSetDataConverterException : Exception
	{
		public DataSetDataConverterException()
			: base() {}

		public DataSetDataConverterException(string message)
			: base(message) { }

		public DataSetDataConverterException(string message, Exception inner)
			: base(message, inner) { }

		protected DataSetDataConverterException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
	}
	#endregion
}

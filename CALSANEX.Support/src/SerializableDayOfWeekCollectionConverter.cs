using System;
using System.ComponentModel;
using System.Globalization;

namespace CALSANEX.Support
{
	public class SerializableDayOfWeekCollectionConverter : TypeConverter
	{
		#region Constructors
		public SerializableDayOfWeekCollectionConverter()
		{
		}
		#endregion
		#region Converters and Parsers
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			// Convert from a string
			if(sourceType == typeof(string))return true;

			// Do not convert from anything else
			return base.CanConvertFrom(context, sourceType);
		}
		/// <summary>
		/// Non-string input gives an empty collection. A string like "Friday, Monday" is split on
		/// commas and sorted to Monday then Friday, so the ToCsv output of ConvertTo reads back to
		/// the same set.
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// Force to a string
			string stringValue = value as string;
			if(stringValue == null)return new SerializableDayOfWeekCollection();

			// Parse the list
			SerializableDayOfWeekCollection collection = new SerializableDayOfWeekCollection();
			collection.Parse(stringValue, ",");
			collection.Sort();
			return collection;
		}
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			// Convert to a string
			if(destinationType == typeof(string))return ((SerializableDayOfWeekCollection)value).ToCsv();

			// Do not convert to anything else
			return base.ConvertTo(context, culture, value, destinationType);
		}
		#endregion
	}
}

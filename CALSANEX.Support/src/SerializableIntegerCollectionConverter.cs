using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace CALSANEX.Support
{
    /// <summary>
    /// Deserializes a comma delimited string into a <see cref="SerializableIntegerCollection"/>
    /// </summary>
    public class SerializableIntegerCollectionConverter : TypeConverter
    {


        /// <summary>
        /// Overrides CanConvertFrom and specifies that it can convert from string.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Allows the property grid to accept text typed by the user.
            if (sourceType == typeof(string))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }


        /// <summary>
        /// Overrides the ConvertFrom method. If converting from string, parses it.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            if (text != null)
            {
                SerializableIntegerCollection collection = new SerializableIntegerCollection();
                // The text is split on commas only; parsing of each entry is left to
                // SerializableIntegerCollection.
                collection.Parse(text, ",");
                return collection;
            }
            else
            {
                // Any non-string input gives an empty collection instead of deferring to the base
                // converter.
                return new SerializableIntegerCollection();
            }
        }


        /// <summary>
        /// Overrides the ConvertTo method. If converting to string, converts from
        /// <see cref="SerializableIntegerCollection"/>
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                // Assumes value is a SerializableIntegerCollection; other types throw
                // InvalidCastException, and null throws on the call.
                return ((SerializableIntegerCollection)value).ToCsv();
            }
            else
            {
                return base.ConvertTo(context, culture, value, destinationType);
            }
        }
    }
}

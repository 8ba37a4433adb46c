using System;
using System.ComponentModel;
using System.Globalization;

namespace CALSANEX.Support
{
    /// <summary>
    /// Converts a <see cref="SerializableReferenceNumber"/> object to an from a string value.
    /// </summary>
    public class SerializableReferenceNumberConverter : TypeConverter
    {
        /// <summary>
        /// Determines whether this object can be converted to a particular type.
        /// </summary>
        /// <param name="context">Type descriptor context.</param>
        /// <param name="sourceType">Source type.</param>
        /// <returns><b>true</b> if this object can potentially be converted; otherwise, <b>false</b>.</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }

            // Only strings are accepted here; other source types are left to the base converter.
            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Converts a string to a <see cref="SerializableReferenceNumber"/> object.
        /// </summary>
        /// <param name="context">Type descriptor context.</param>
        /// <param name="culture">Culture.</param>
        /// <param name="value">Object value in string form.</param>
        /// <returns><see cref="SerializableReferenceNumber"/></returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var stringValue = value as string;

            if (stringValue == null)
            {
                // Null or non-string input yields a default reference number. Unlike
                // IPAddressConverter, an empty string is passed on to the string constructor.
                return new SerializableReferenceNumber();
            }

            return new SerializableReferenceNumber(stringValue);
        }
    }
}

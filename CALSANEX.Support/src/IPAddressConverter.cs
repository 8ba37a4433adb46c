using System;
using System.ComponentModel;
using System.Globalization;
using System.Net;

namespace CALSANEX.Support
{
    /// <summary>
    /// Converts IP addresses to their string representations (and from Xml strings).
    /// </summary>
    public class IPAddressConverter : TypeConverter
    {
        #region Methods

        /// <summary>
        /// Determines whether this object can be converted to a type.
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
        /// Converts a string to an <see cref="IPAddress"/> object.
        /// </summary>
        /// <param name="context">Type descriptor context.</param>
        /// <param name="culture">Culture.</param>
        /// <param name="value">Object value in string form.</param>
        /// <returns><see cref="IPAddress"/></returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var stringValue = value as string;

            if (string.IsNullOrEmpty(stringValue))
            {
                return new IPAddress(0);
            }

            // Text that is not a valid address makes IPAddress.Parse throw a FormatException.
            return IPAddress.Parse(stringValue);
        }

        /// <summary>
        /// Converts an <see cref="IPAddress"/> object to its string representation expression.
        /// </summary>
        /// <param name="context">Type descriptor context.</param>
        /// <param name="culture">Culture.</param>
        /// <param name="value"><see cref="IPAddress"/></param>
        /// <param name="destinationType"><see cref="string"/></param>
        /// <returns>A string.</returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                // value must be a non-null IPAddress. Any other type fails the cast, and null
                // fails on ToString.
                return ((IPAddress)value).ToString();
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        #endregion
    }
}

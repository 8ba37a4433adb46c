using System;
using System.ComponentModel;
using System.Globalization;

namespace CALSANEX.Support
{
  /// <summary>
  /// Provide <see cref="SerializableVersion"/> formatting support.
  /// </summary>
  public class SerializableVersionConverter : TypeConverter
  {
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="SerializableVersionConverter"/> class.
    /// </summary>
    public SerializableVersionConverter() { }
    #endregion

    #region Methods

    /// <summary>Returns whether this converter can convert an object of the given source type to the type of this converter.</summary>
    /// <returns>
    /// True if the converter can convert the provided source type; otherwise, false.
    /// </returns>
    /// <param name="context">An <see cref="ITypeDescriptorContext"/> that provides a format context.</param>
    /// <param name="sourceType">A <see cref="Type"/> that represents the type you want to convert from.</param>
    public override Boolean CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
    {
      // Only strings are accepted directly; other source types fall back to the base converter.
      if (sourceType == typeof(String))
      {
        return true;
      }

      return base.CanConvertFrom(context, sourceType);
    }

    /// <summary>
    /// Converts the given object to the converter's native type.
    /// </summary>
    /// <returns>An <see cref="Object"/> that represents the converted value.</returns>
    /// <param name="context">An <see cref="ITypeDescriptorContext"/> that provides a format context.</param>
    /// <param name="culture">The <see cref="CultureInfo"/> to use as the current culture.</param>
    /// <param name="value">The <see cref="Object"/> to convert.</param>
    public override Object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, Object value)
    {
      // A non-string value becomes null here and is treated the same as an empty string.
      String data = value as String;
      if (String.IsNullOrEmpty(data))
      {
        // Null or empty input yields a default version rather than an error.
        return new SerializableVersion();
      }
      else
      {
        // Parsing rules and any failure on bad text come from SerializableVersion.FromString.
        return SerializableVersion.FromString(data);
      }
    }

    /// <summary>Converts the given value object to the specified type, using the specified context and culture information.</summary>
    /// <returns>An <see cref="Object"/> that represents the converted value.</returns>
    /// <param name="context">An <see cref="ITypeDescriptorContext"/> that provides a format context.</param>
    /// <param name="culture">An optional <see cref="CultureInfo"/>. If not supplied, the current culture is assumed.</param>
    /// <param name="value">The <see cref="Object"/> to convert.</param>
    /// <param name="destinationType">The <see cref="Type"/> to convert the value parameter to.</param>
    public override Object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, Object value, Type destinationType)
    {
      // The cast throws if the value is not a SerializableVersion.
      if (destinationType == typeof(String))
      {
        return ((SerializableVersion)value).Value;
      }

      // Other destination types are handled by the base converter.
      return base.ConvertTo(context, culture, value, destinationType);
    }
    #endregion
  }
}

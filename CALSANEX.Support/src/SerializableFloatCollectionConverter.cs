using System;
using System.ComponentModel;
using System.Globalization;

namespace CALSANEX.Support
{
    public class SerializableFloatCollectionConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            SerializableFloatCollection collection = new SerializableFloatCollection();
            if (text != null)
            {
                collection.Parse(text, ",");
            }
            return collection;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                return ((SerializableFloatCollection)value).ToCsv();
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}

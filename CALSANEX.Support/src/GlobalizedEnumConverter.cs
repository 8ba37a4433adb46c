using System;
using System.ComponentModel;
using System.Globalization;

namespace CALSANEX.Support
{
	/// <summary>
	/// Shows the members of an enum marked with <see cref="GlobalizedEnumAttribute"/> by their texts from its resources
	/// (the key is the member name), and reads those texts, or the member names, back.
	/// </summary>
	public class GlobalizedEnumConverter : EnumConverter
	{
		public GlobalizedEnumConverter(Type type)
			: base(type)
		{
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value is Enum && value.GetType() == EnumType)
			{
				return EnumSupport.ResolveEnumValue((Enum)value);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			string text = value as string;
			if (text != null)
			{
				foreach (Enum member in Enum.GetValues(EnumType))
				{
					if (StringSupport.Equals(EnumSupport.ResolveEnumValue(member), text)) return member;
				}
			}
			return base.ConvertFrom(context, culture, value);
		}
	}
}

/*
 * Wraps System.Drawing.Color so it can round-trip through XML and property grids as one string
 * attribute. The Value property is the serialized form: reading it emits an HTML colour (a name or
 * #RRGGBB) when the colour is opaque and #RRGGBBAA otherwise. Setting it goes through ParseColor,
 * which accepts those forms plus rgb(), percentage rgb() and rgba(). The converter lets a designer
 * build an instance from text through the same parser.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace CALSANEX.Support
{
	public class SerializableColorConverter: ExpandableGlobalizedObjectConverter
	{
		#region Constructors
		public SerializableColorConverter()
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
		public override System.Object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			// Force to a string
			string stringValue = value as string;
			// Anything that is not a string yields a new instance, which is black, rather than
			// deferring to the base converter.
			if(stringValue == null)return new SerializableColor();

			// Parse the string
			return SerializableColor.FromParse(stringValue);
		}
		#endregion
	}
	[Serializable]
	[XmlRoot("Color")]
	[TypeConverter(typeof(SerializableColorConverter))]
	[GlobalizedClass("CALSANEX.Support.Resources.SerializableColor")]
	public class SerializableColor: GlobalSerializableBase
	{
		#region Color Members
		/// <summary>
		/// Black matches what ParseColor returns for empty text.
		/// </summary>
		private Color _Color = Color.Black;
		#endregion
		#region Constructors
		public SerializableColor()
		{
		}
		public SerializableColor(Color color)
		{
			// Store whatever color as passed
			this.Color = color;
		}
		public SerializableColor(string stringValue)
		{
			// Parse the string
			this.Value = stringValue;
		}
		#endregion
		#region Overrides
		public override string ToString()
		{
			return this.Value;
		}
		#endregion
		#region Converters and Parsers
		public static SerializableColor FromParse(string stringValue)
		{
			return new SerializableColor()
			{
				Color = ParseColor(stringValue),
			};
		}
		/// <summary>
		/// Checked in order: empty gives Black, "none" gives Transparent, then percentage rgb(),
		/// then rgb()/rgba(), then "#RRGGBBAA" with alpha last as written by ToHexString. Anything
		/// else goes to ColorTranslator.FromHtml, which handles hex and named colours.
		/// </summary>
		public static Color ParseColor(string stringValue)
		{
			stringValue = StringSupport.CleanString(stringValue);
			if(String.IsNullOrEmpty(stringValue)) return Color.Black;
			if(StringSupport.Equals(stringValue, "none")) return Color.Transparent;

			// Detect percentage rgb(100%, 0%, 52%)
			Regex rgbRegex = new Regex(@"rgb\(([\d.]+)%,\s*([\d.]+)%,\s*([\d.]+)%\)", RegexOptions.IgnoreCase);
            Match match = rgbRegex.Match(stringValue);
			// Example: rgb(100%, 0%, 52%) gives r=255, g=0 and b=round(132.6)=133. Percentages
			// above 100 produce components above 255, and FromArgb then throws ArgumentException.
			if(match.Success)
            {
                // Obtain output using Invariant Culture
				int r = (int)Math.Round(double.Parse(match.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture) * 255 / 100);
 				int g = (int)Math.Round(double.Parse(match.Groups[2].Value, System.Globalization.CultureInfo.InvariantCulture) * 255 / 100);
				int b = (int)Math.Round(double.Parse(match.Groups[3].Value, System.Globalization.CultureInfo.InvariantCulture) * 255 / 100);

				// Return parsed color
				return Color.FromArgb(r, g, b);
            }

			// Detect rgb(255, 0, 133) and rgba
			Regex rgbaRegex = new Regex(@"rgba?\s*\(\s*(\d+)\s*,\s*(\d+)\s*,\s*(\d+)(?:\s*,\s*([0-9.]+))?\s*\)", RegexOptions.IgnoreCase);
            match = rgbaRegex.Match(stringValue);
			if(match.Success)
			{
				int r = int.Parse(match.Groups[1].Value);
				int g = int.Parse(match.Groups[2].Value);
				int b = int.Parse(match.Groups[3].Value);
				// Alpha is a 0..1 fraction and is truncated, so 0.5 gives 127. A component above
				// 255 or an alpha above 1 makes FromArgb throw.
				int a = (int)((match.Groups[4].Success ? float.Parse(match.Groups[4].Value, System.Globalization.CultureInfo.InvariantCulture) : 1.0) * 255);
				return Color.FromArgb(a, r, g, b);
			}

			// Detect #RRGGBBAA, the form ToHexString writes for colours that are not opaque
			if(Regex.IsMatch(stringValue, @"^#[0-9A-Fa-f]{8}$"))
			{
				// Example: "#FF000080" gives alpha 0x80=128 with red 255 and green and blue 0.
				// This check runs before FromHtml so that the last two digits are read as alpha.
				uint rgba = Convert.ToUInt32(stringValue.Substring(1), 16);
				return Color.FromArgb((int)(rgba & 0xFF), (int)((rgba >> 24) & 0xFF), (int)((rgba >> 16) & 0xFF), (int)((rgba >> 8) & 0xFF));
			}

			// Text none of the forms recognise makes FromHtml throw, and the exception propagates
			// to the Value setter or the constructor.
			return ColorTranslator.FromHtml(stringValue);
		}
		/// <summary>
		/// Alpha is appended last, and only when it is below 255: Color.FromArgb(128, 255, 0, 0)
		/// gives "#FF000080", which ParseColor reads back.
		/// </summary>
		public static string ToHexString(Color color)
		{
			//#285F48
			if(color.A == 255)
			{
				// Do not supply alpha value
				return string.Format("#{0}{1}{2}", color.R.ToString("X2"), color.G.ToString("X2"), color.B.ToString("X2"));
			}
			else
			{
				// Include alpha value
				return string.Format("#{0}{1}{2}{3}", color.R.ToString("X2"), color.G.ToString("X2"), color.B.ToString("X2"), color.A.ToString("X2"));
			}
		}
		#endregion
		#region Accessors
		[XmlIgnore]
		[Browsable(false)]
		[ReadOnly(true)]
		public bool IsWhite
		{
			get
			{
				if(this.Color == Color.White) return true;
				// Color equality also compares whether a colour is named, so white built from
				// components fails the first test and is caught by this one.
				if(this.Color.R == 255 && this.Color.G == 255 && this.Color.B == 255 && this.Color.A == 255) return true;
				return false;
			}
		}

		[XmlIgnore]
		[RefreshProperties(RefreshProperties.All)]
		public Color Color
		{
			get
			{
				return this._Color;
			}
			set
			{
				this._Color = value;
			}
		}
		[XmlAttribute]
		[RefreshProperties(RefreshProperties.All)]
		public string Value
		{
			get
			{
				// ColorTranslator.ToHtml drops alpha, so colours that are not opaque use the hex
				// form that keeps it.
				if(this.Color.A != 255) return this.HexValue;
				return ColorTranslator.ToHtml(this.Color);
			}
			set
			{
				// Invalid text throws from ParseColor, and the current colour is left unchanged.
				this.Color = ParseColor(value);
			}
		}
		[XmlIgnore]
		[ReadOnly(true)]
		[RefreshProperties(RefreshProperties.All)]
		public string HexValue
		{
			get
			{
				return ToHexString(this.Color);
			}
		}
		#endregion
	}
}

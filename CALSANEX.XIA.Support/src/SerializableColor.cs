/*
 * Wraps a System.Drawing.Color so it can be stored as XML through the settable Value attribute,
 * which holds the HTML form of the color; Color itself is excluded from XML. Unset, empty or
 * unparseable values all fall back to black. Value and HexValue are computed from Color on every
 * read.
 */
namespace CALSANEX.XIA.Support
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Globalization;
    using System.Xml.Serialization;

    [Serializable]
    [XmlRoot("Color")]
    [TypeConverter(typeof(SerializableColorConverter))]
    public class SerializableColor : GlobalSerializableClassicBase
    {
        private Color _Color = Color.Black;

        public SerializableColor()
        {
            // Each constructor sets the resource manager inherited from the base class before
            // assigning any color.
            this.ResourceManager = CALSANEX.XIA.Support.Resources.SerializableColor.ResourceManager;
        }

        public SerializableColor(Color color)
        {
            this.ResourceManager = CALSANEX.XIA.Support.Resources.SerializableColor.ResourceManager;
            this.Color = color;
        }

        public SerializableColor(string color)
        {
            this.ResourceManager = CALSANEX.XIA.Support.Resources.SerializableColor.ResourceManager;
            this.Value = color;
        }

        public override string ToString()
        {
            return this.Value;
        }

        [XmlIgnore]
        [RefreshProperties(RefreshProperties.All)]
        public Color Color
        {
            get
            {
                Color result = this._Color;
                return result;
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
                // Named colors come back by name, so Color.Red gives "Red", and others come back
                // as #RRGGBB; alpha is dropped.
                return ColorTranslator.ToHtml(this.Color);
            }

            set
            {
                try
                {
                    if (string.IsNullOrEmpty(value))
                    {
                        this.Color = Color.Black;
                        return;
                    }

                    this.Color = ColorTranslator.FromHtml(value);
                }
                catch (Exception)
                {
                    // Any string ColorTranslator rejects becomes black instead of throwing, so a
                    // bad attribute loads silently as black.
                    this.Color = Color.Black;
                }
            }
        }

        [XmlAttribute]
        [RefreshProperties(RefreshProperties.All)]
        public string HexValue
        {
            get
            {
                // Always six hex digits, even for named colors: Color.Red gives #FF0000 where
                // Value gives Red.
                return string.Format(CultureInfo.InvariantCulture, "#{0}{1}{2}", this.Color.R.ToString("X2", CultureInfo.InvariantCulture), this.Color.G.ToString("X2", CultureInfo.InvariantCulture), this.Color.B.ToString("X2", CultureInfo.InvariantCulture));
            }
        }
    }
}

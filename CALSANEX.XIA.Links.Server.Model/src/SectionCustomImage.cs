using System;
using System.Xml.Serialization;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model.Resources;
using System.Drawing;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>
    ///   Represents the custom image of a section
    /// </summary>
    [Serializable]
    [XmlRoot("SectionCustomImage")]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.SectionCustomImages")]
    public class SectionCustomImage : GlobalSerializableBase
    {
        // Private Fields
        private byte[]          _ImageData                           = null;
        private Guid            _Identifier                          = Guid.Empty;

        #region Constructor

        public SectionCustomImage() {}

        #endregion

        #region Public Methods

        #region Static Methods

        /// <summary>
        ///  Creates a Section Custom Image object based on a serialized XML string
        /// </summary>
        /// <param name="xml">XML string containing a Section Custom Image object</param>
        /// <returns>SectionCustomImage object</returns>
        public static SectionCustomImage FromXml(string xml)
        {
            return (SectionCustomImage)XmlSerializationSupport.FromXml(xml, typeof(SectionCustomImage));
        }

        #endregion

        public override string ToString()
        {
            // Entries without data show a no-data text containing the identifier.
            if (this.ImageData == null)
                return string.Format(Resources.SectionCustomImages.NoDataString, this.Identifier);

            return Convert.ToString(this.Identifier);
        }

        #region Public Properties

        /// <summary>
        ///   Gets/sets the section custom image unique identifier
        /// </summary>
        [XmlAttribute]
        public Guid Identifier
        {
            get { return _Identifier; }
            set { _Identifier = value; }
        }

        /// <summary>
        /// Given the specified Image data, this property retrieves an equivalent
        /// <see cref="System.Drawing.Bitmap" /> of the image.
        /// </summary>
        [XmlIgnore]
        public Bitmap Image
        {
            get
            {
                // Decodes a new Bitmap on each read; null data gives null.
                return this.ImageData == null ? null : ImageSupport.ConvertToBitmap(this.ImageData);
            }
            set
            {
                // Stored images are resized to 200 by 140 before encoding, so reading back never
                // returns the original size.
                this.ImageData = value == null ? null : ImageSupport.ConvertToBinary(ImageSupport.ResizeImage(value, 200, 140));
            }
        }

        /// <summary>
        ///   Gets/sets Image binary data
        /// </summary>
        public byte[] ImageData
        {
            get { return _ImageData; }
            set { _ImageData = value; }
        }

        #endregion
        #endregion
    }
}

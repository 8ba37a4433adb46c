using System.Drawing;
using System.Xml.Serialization;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model.Resources;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>
    ///   Represents the data required to import a stand-alone Section to a existing Links configuration
    /// </summary>
    /// <remarks>
    ///   This class is used for stand-alone section import/export
    /// </remarks>
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.SectionPackage")]
    public class SectionPackage : GlobalSerializableBase
    {
        // Private Fields
        private Section               _Section                   = null;
        private byte[]                _CustomImageData           = null;
    
        #region Constructors

        public SectionPackage() { }

        /// <summary>
        /// Delegates to the parameterless constructor so field defaults apply.
        /// </summary>
        public SectionPackage(Section section) : this() 
        {
            Section = section;
        }

        public SectionPackage(Section section, byte[] customImageData) : this() 
        {
            Section = section;
            CustomImageData = customImageData;
        }

        #endregion
        #region Public Methods

        public override string ToString()
        {
            // Shows the section's display name, or a not-configured text when no section is set.
            return this.Section == null ? Resources.SectionPackage.NotConfigured : this.Section.General.DisplayName;
        }

        #region Static Methods

        /// <summary>
        ///  Creates a Section Package object based on a serialized XML string
        /// </summary>
        /// <param name="xml">XML string containing a Section Package object</param>
        /// <returns>SectionPackage object</returns>
        public static SectionPackage FromXml(string xml)
        {
            // Cast assumes the XML holds a SectionPackage root.
            return (SectionPackage)XmlSerializationSupport.FromXml(xml, typeof(SectionPackage));
        }

        #endregion

        #endregion

        #region Public Properties

        /// <summary>
        ///   Gets/sets the Section
        /// </summary>
        public Section Section
        {
            get { return _Section; }
            set { _Section = value; }
        }

        /// <summary>
        ///  Retrieves the custom image as a bitmap
        /// </summary>
        [XmlIgnore]
        public Bitmap CustomImage 
        {
            get 
            {
                // Builds a new Bitmap on each read; callers own and dispose it. Null image data
                // gives null.
                return this.CustomImageData == null ? null : ImageSupport.ConvertToBitmap(this.CustomImageData);
            }
            set
            {
                // Stored without resizing, unlike SectionCustomImage.Image; null clears the data.
                this.CustomImageData = value == null ? null : ImageSupport.ConvertToBinary(value);
            }
        }

        /// <summary>
        ///   Gets/sets the Custom Image data
        /// </summary>
        public byte[] CustomImageData
        {
            get { return _CustomImageData; }
            set { _CustomImageData = value; }
        }

        #endregion
    }
}

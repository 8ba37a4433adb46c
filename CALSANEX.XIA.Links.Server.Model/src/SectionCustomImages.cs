using System;
using System.Xml.Serialization;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model.Resources;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>
    ///   Represents the section custom images XML file
    /// </summary>
    /// <remarks>
    ///   This class is used for stand-alone section custom images import/export
    /// </remarks>
    [Serializable]
    [XmlRoot("SectionCustomImages")]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.SectionCustomImages")]
    public class SectionCustomImages : GlobalSerializableBase
    {
        // Private Fields
        private SectionCustomImageCollection _Items              = new SectionCustomImageCollection();

        #region Constructor

        public SectionCustomImages() { }

        #endregion

        #region Public Methods

        public override string ToString()
        {
            // Summary shows the number of images in the collection.
            return string.Format(Resources.SectionCustomImages.SectionCustomImagesSummary, this.Items.Count);
        }

        #region Static Methods

        /// <summary>
        ///  Creates a Section Custom Images object based on a serialized XML string
        /// </summary>
        /// <param name="xml">XML string containing a Section Custom Images object</param>
        /// <returns>SectionCustomImages object</returns>
        public static SectionCustomImages FromXml(string xml)
        {
            return (SectionCustomImages)XmlSerializationSupport.FromXml(xml, typeof(SectionCustomImages));
        }

        /// <summary>
        ///  Creates a Section Custom Images object based on a serialized XML string
        /// </summary>
        /// <param name="xml">XML string containing a Section Custom Images object</param>
        /// <param name="validate">Indicates whether or not the XML should be validated against the XSD</param>
        /// <returns>SectionCustomImages object</returns>
        public static SectionCustomImages FromXml(string xml, bool validate)
        {
            // With validate true the XML is checked against the schema before the object is built.
            return (SectionCustomImages)XmlSerializationSupport.FromXml(xml, typeof(SectionCustomImages), validate);
        }

        /// <summary>
        ///  Creates a Section Custom Images object based on the contents of an XML file
        /// </summary>
        /// <param name="filePath">SectionCustomImages XML containing the data to retrieve</param>
        /// <param name="validate">Indicates whether or not the XML should be validated against the XSD</param>
        /// <returns>SectionCustomImages object</returns>
        public static SectionCustomImages LoadXml(string filePath, bool validate)
        {
            // Reads the file from disk; validate has the same meaning as in FromXml.
            return (SectionCustomImages)XmlSerializationSupport.LoadXml(filePath, typeof(SectionCustomImages), validate);
        }

        #region Public Methods

        /// <summary>
        ///   Creates a clone of the current object
        /// </summary>
        /// <returns>The new clone</returns>
        public SectionCustomImages Clone()
        {
            // Deep copy through binary serialization, including the image bytes.
            return (SectionCustomImages)BinarySerializationSupport.Clone(this);
        }

        #endregion
        #endregion

        #endregion

        #region Public Properties

        /// <summary>
        ///   Gets/sets the section custom images
        /// </summary>
        [XmlElement("SectionCustomImage")]
        public SectionCustomImageCollection Items
        {
            // Serialized as repeated SectionCustomImage elements directly under the root.
            get { return _Items; }
            set { _Items = value; }
        }

        #endregion
    }
}

using System;
using System.Xml.Serialization;
using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>
    ///   Represents the image settings for a Section
    /// </summary>
    [Serializable]
    [XmlRoot("Image")]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.SectionImageSettings")]
    public class SectionImageSettings : GlobalSerializableBase
    {
        // Private Fields
        private SectionImageSource    _ImageSource                = SectionImageSource.Default;
    

        #region Constructor

        public SectionImageSettings(){ }

        #endregion

        #region Public Methods

        public override string ToString()
        {
            // Display text is the display value of the image source.
            return StringSupport.GetDisplayValue(ImageSource);
        }

        /// <summary>
        ///   Creates a clone of the current object
        /// </summary>
        /// <returns>The new clone</returns>
        public SectionImageSettings Clone()
        {
            // Deep copy through binary serialization.
            return (SectionImageSettings)BinarySerializationSupport.Clone(this);
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///   Gets/sets the Image Source
        /// </summary>
        [XmlAttribute]
        public SectionImageSource ImageSource
        {
            get { return _ImageSource; }
            set { _ImageSource = value; }
        }

        #endregion
    }
}

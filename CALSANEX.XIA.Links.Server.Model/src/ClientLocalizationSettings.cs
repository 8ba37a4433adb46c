using CALSANEX.Support;
using System;
using System.Xml.Serialization;
#pragma warning disable 1591


namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>
    /// Localization of the client's captions. The values apply only while enabled; otherwise the
    /// client shows the default captions.
    /// </summary>
    [Serializable()]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ClientLocalizationSettings")]
    public class ClientLocalizationSettings : GlobalSerializableBase
    {
        #region Private members

        // Settings
        private ClientLocalizationValues _Values = new ClientLocalizationValues();
        private bool _Enabled = false;
        private bool _UseRightToLeft = false;

        #endregion

        #region Construction and destruction

        public ClientLocalizationSettings() : base()
        {
        }

        // Creates a clone of this instance
        public ClientLocalizationSettings Clone()
        {
            return (ClientLocalizationSettings)BinarySerializationSupport.Clone(this);
        }

        #endregion

        #region Properties

        // Gets or sets the localized captions
        [XmlElement()]
        public ClientLocalizationValues Values
        {
            get
            {
                return _Values;
            }
            set
            {
                _Values = value;
            }
        }

        // Gets or sets whether the localized captions are used
        [XmlAttribute()]
        public bool Enabled
        {
            get
            {
                return _Enabled;
            }
            set
            {
                _Enabled = value;
            }
        }

        // Gets or sets whether the client lays out its window from right to left
        [XmlAttribute()]
        public bool UseRightToLeft
        {
            get
            {
                return _UseRightToLeft;
            }
            set
            {
                _UseRightToLeft = value;
            }
        }

        #endregion
    }
}

#pragma warning restore 1591

/*
 * Carries a client's general settings: a display name, a description and an enabled flag. Each is
 * written as an XML attribute, under a root element named General when this type is serialized on
 * its own.
 */
using CALSANEX.Support;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Xml.Serialization;
#pragma warning disable 1591


namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>
    /// XmlRoot names the root element General only when XmlSerializer writes this type as the
    /// document root. As a nested member, the containing property's element name is used instead.
    /// </summary>
    [Serializable()]
    [XmlRoot("General")]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ClientGeneralSettings")]
    public class ClientGeneralSettings : GlobalSerializableBase
    {
        #region Private members

        // Settings
        private string _DisplayName = string.Empty;
        /// <summary>
        /// Both strings start empty rather than null, so DisplayName and Description return an
        /// empty string until a value is set.
        /// </summary>
        private string _Description = string.Empty;
        /// <summary>
        /// Enabled defaults to true, so a client can reach this server unless the flag is turned
        /// off.
        /// </summary>
        private bool _Enabled = true;

        #endregion

        #region Construction and destruction

        public ClientGeneralSettings() : base()
        {
        }

        // Creates a clone of this instance
        public ClientGeneralSettings Clone()
        {
            // The copy is produced by BinarySerializationSupport and cast back to this type.
            return (ClientGeneralSettings)BinarySerializationSupport.Clone(this);
        }

        #endregion

        #region Properties

        // Gets or sets the display name
        [XmlAttribute()]
        public string DisplayName
        {
            get
            {
                return _DisplayName;
            }
            set
            {
                _DisplayName = value;
            }
        }

        // Gets or sets the description
        [XmlAttribute()]
        [Editor(typeof(MultilineStringEditor), typeof(UITypeEditor))]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                _Description = value;
            }
        }

        // Gets or sets whether the client can be used to access this server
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

        #endregion
    }
}

#pragma warning restore 1591

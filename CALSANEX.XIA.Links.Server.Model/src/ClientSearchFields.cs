using CALSANEX.Support;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
#pragma warning disable 1591


namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>
    /// Which shortcut fields a client search matches. The description and file name are searched by
    /// default, and command line parameters are not.
    /// </summary>
    [Serializable()]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ClientSearchFields")]
    public class ClientSearchFields : GlobalSerializableBase
    {
        #region Private members

        // Search field settings
        private bool _CommandLineParameters = false;
        /// <summary>
        /// An absent XML attribute keeps this default on load.
        /// </summary>
        private bool _Description = true;
        private bool _FileName = true;

        #endregion

        #region Construction and destruction

        /// <summary>
        /// The defaults come from the field initialisers.
        /// </summary>
        public ClientSearchFields() : base()
        {
        }

        #endregion

        #region Properties

        // Gets or sets whether the shortcut description is searched
        [XmlAttribute()]
        public bool Description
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

        // Gets or sets whether the shortcut file name is searched
        [XmlAttribute()]
        public bool FileName
        {
            get
            {
                return _FileName;
            }
            set
            {
                _FileName = value;
            }
        }

        // Gets or sets whether the shortcut command line parameters are searched
        [XmlAttribute()]
        public bool CommandLineParameters
        {
            get
            {
                return _CommandLineParameters;
            }
            set
            {
                _CommandLineParameters = value;
            }
        }

        #endregion
    }
}

#pragma warning restore 1591

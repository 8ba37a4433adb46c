/*
 * Holds whether the client's search feature is enabled and which shortcut fields it searches, the
 * latter kept in a nested ClientSearchFields object. ToString turns the enabled flag into an
 * Enabled or Disabled resource title.
 */
using CALSANEX.Support;
using System;
using System.Xml.Serialization;
#pragma warning disable 1591


namespace CALSANEX.XIA.Links.Server.Model
{
    [Serializable()]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ClientSearchSettings")]
    public class ClientSearchSettings : GlobalSerializableBase
    {
        #region Private members

        // Search settings
        private bool _Enabled = true;
        /// <summary>
        /// Fields starts as a fresh ClientSearchFields. Until changed, the description and file
        /// name are searched and the command line parameters are not.
        /// </summary>
        private ClientSearchFields _Fields = new ClientSearchFields();

        #endregion

        #region Construction and destruction

        public ClientSearchSettings() : base()
        {
        }

        // Gets the human readable description of the search settings
        public override string ToString()
        {
            // Only Enabled decides the text; the chosen Fields are not reflected in it.
            if (Enabled == false)
                return Resources.ClientSearchSettings.DisabledTitle;
            else
                return Resources.ClientSearchSettings.EnabledTitle;
        }

        // Creates a clone of this instance
        public ClientSearchSettings Clone()
        {
            return (ClientSearchSettings)BinarySerializationSupport.Clone(this);
        }

        #endregion

        #region Properties

        // Gets or sets whether the search button is shown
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

        // Gets or sets the search fields
        public ClientSearchFields Fields
        {
            get
            {
                return _Fields;
            }
            // Having no XmlAttribute, Fields is written by XmlSerializer as a child element
            // carrying its own attributes. The setter stores the given object as is, with no null
            // check.
            set
            {
                _Fields = value;
            }
        }

        #endregion
    }
}

#pragma warning restore 1591

/*
 * Holds two flags, both on by default, that say whether drag and drop from the client machine and
 * to the client machine is allowed. Both are written as XML attributes when the object is
 * serialized.
 */
using CALSANEX.Support;
using System;
using System.Drawing.Design;
using System.Xml.Serialization;
#pragma warning disable 1591


namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>
    /// Marked Serializable so instances can take part in .NET runtime serialization, which the
    /// Clone method below passes through BinarySerializationSupport.
    /// </summary>
    [Serializable()]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ClientDragAndDropSettings")]
    public class ClientDragAndDropSettings : GlobalSerializableBase
    {
        #region Private members

        // Settings
        private bool _EnableFromClientMachine = true;
        /// <summary>
        /// Both defaults are true, so a new instance allows drags both ways. An instance loaded
        /// from XML that lacks these attributes also keeps true for the missing ones.
        /// </summary>
        private bool _EnableToClientMachine = true;

        #endregion

        #region Construction and destruction

        public ClientDragAndDropSettings() : base()
        {
        }

        // Creates a clone of this instance
        public ClientDragAndDropSettings Clone()
        {
            // The copy is produced by BinarySerializationSupport and cast back to this type.
            return (ClientDragAndDropSettings)BinarySerializationSupport.Clone(this);
        }

        #endregion

        #region Properties

        // Gets or sets whether drags from the client machine are enabled
        [XmlAttribute()]
        public bool EnableFromClientMachine
        {
            get
            {
                return _EnableFromClientMachine;
            }
            set
            {
                _EnableFromClientMachine = value;
            }
        }

        // Gets or sets whether drags to the client machine are enabled
        [XmlAttribute()]
        public bool EnableToClientMachine
        {
            get
            {
                return _EnableToClientMachine;
            }
            set
            {
                _EnableToClientMachine = value;
            }
        }

        #endregion
    }
}

#pragma warning restore 1591

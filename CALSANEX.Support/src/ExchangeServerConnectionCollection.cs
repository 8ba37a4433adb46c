using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Design;
using System.Xml.Serialization;

namespace CALSANEX.Support
{
    /// <summary>
    /// Represents a collection of Microsoft Exchange server connections.
    /// </summary>
    [Serializable]
    [XmlRoot("ServerConnections")]
    [Editor(typeof(AdvancedCollectionEditor), typeof(UITypeEditor))]
    public class ExchangeServerConnectionCollection : Collection<ExchangeServerConnection>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ExchangeServerConnectionCollection"/> class.
        /// </summary>
        public ExchangeServerConnectionCollection()
            : base(new List<ExchangeServerConnection>())
        { }

        #endregion

        #region Methods

        /// <summary>
        /// Adds a Microsoft Exchange server connection.
        /// </summary>
        /// <param name="name">The name of the Microsoft Exchange server.</param>
        /// <param name="version">The version of the Microsoft Exchange server.</param>
        public ExchangeServerConnection Add(string name, SerializableVersion version)
        {
            // Create the connection
            var psoItem = new ExchangeServerConnection();

            // Initialize the properties
            psoItem.Name = name;
            // Name and version are stored as given, with no null or duplicate check. A null
            // version makes Sort throw, because CompareTo calls Version.Equals. Sort casts Items
            // to List, which holds only because the constructor wraps a new List.
            psoItem.Version = version;

            // Add it to the collection
            this.Add(psoItem);

            // Return it
            return (psoItem);
        }

        /// <summary>
        /// Sorts the collection.
        /// </summary>
        public void Sort()
        {
            ((List<ExchangeServerConnection>)Items).Sort();
        }

        #endregion
    }
}

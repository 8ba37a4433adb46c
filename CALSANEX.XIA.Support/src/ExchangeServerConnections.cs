/*
 * Holds a sortable list of Exchange server connections, each a name and a version, that can be
 * serialized as XML or binary. The collection wraps a List so Sort can call List.Sort, which
 * orders entries through ExchangeServerConnection.CompareTo: by descending version, then by name.
 * ToStringCollection sorts the object that Clone returns and yields just the names, in that order.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ExchangeServerConnectionsResource = CALSANEX.XIA.Support.Resources.MicrosoftExchange.ExchangeServerConnections;

namespace CALSANEX.XIA.Support
{
    [Serializable]
    [XmlRoot("ServerConnections")]
    public class ExchangeServerConnections : GlobalSerializableClassicBase
    {
        private ExchangeServerConnectionCollection _Items = new ExchangeServerConnectionCollection();

        public ExchangeServerConnections()
        {
            ResourceManager = ExchangeServerConnectionsResource.ResourceManager;
        }

        public override String ToString()
        {
            return String.Format(ExchangeServerConnectionsResource.ExchangeServerConnectionsSummary, Items.Count);
        }

        public SerializableStringCollection ToStringCollection()
        {
            // Sorting is done on the object returned by Clone, not on this instance's Items.
            ExchangeServerConnections connections = Clone();
            connections.Items.Sort();

            SerializableStringCollection collection = new SerializableStringCollection();
            foreach (ExchangeServerConnection connection in connections.Items)
            {
                collection.Add(connection.Name);
            }

            return collection;
        }

        public ExchangeServerConnections Clone()
        {
            return (ExchangeServerConnections)BinarySerializationSupport.Clone(this);
        }

        [Browsable(false)]
        [XmlIgnore]
        public Boolean HasItems
        {
            get { return Items.Count > 0; }
        }

        /// <summary>
        /// Each connection is written as a repeated ServerConnection element directly under the
        /// root, with no wrapper element for the collection.
        /// </summary>
        [XmlElement("ServerConnection")]
        public ExchangeServerConnectionCollection Items
        {
            get { return _Items; }
            set { _Items = value; }
        }
    }

    [Serializable]
    [XmlRoot("ServerConnections")]
    [Editor(typeof(AdvancedCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public class ExchangeServerConnectionCollection : Collection<ExchangeServerConnection>
    {
        /// <summary>
        /// The List handed to the base is what Items returns, and the cast in Sort relies on that.
        /// </summary>
        public ExchangeServerConnectionCollection() : 
            base(new List<ExchangeServerConnection>())
        {

        }

        /// <summary>
        /// Builds and appends a connection and returns it to the caller; duplicate names are not
        /// checked.
        /// </summary>
        public ExchangeServerConnection Add(String name, SerializableVersion version)
        {
            ExchangeServerConnection connection = new ExchangeServerConnection();
            connection.Name = name;
            connection.Version = version;
            base.Add(connection);

            return connection;
        }

        public void Sort()
        {
            ((List<ExchangeServerConnection>)Items).Sort();
        }
    }

    [Serializable]
    [XmlRoot("ServerConnection")]
    public class ExchangeServerConnection : GlobalSerializableClassicBase, IComparable<ExchangeServerConnection>
    {
        private String _Name = String.Empty;
        private SerializableVersion _Version = new SerializableVersion();

        public ExchangeServerConnection()
        {
            ResourceManager = ExchangeServerConnectionsResource.ResourceManager;
        }

        [XmlAttribute]
        public String Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        [XmlAttribute]
        public SerializableVersion Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        /// <summary>
        /// other.Version.CompareTo(Version) swaps the operands, so the connection whose version
        /// compares greater sorts first. Equal versions fall back to String.Compare on names, which
        /// is culture-aware and case-sensitive: servers named B and A with the same version order A
        /// before B.
        /// </summary>
        public Int32 CompareTo(ExchangeServerConnection other)
        {
            if (Version.Equals(other.Version))
            {
                return String.Compare(Name, other.Name);
            }
            else
            {
                return other.Version.CompareTo(Version);
            }
        }
    }
}

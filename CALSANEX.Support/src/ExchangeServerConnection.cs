using System;
using System.Xml.Serialization;
using CALSANEX.Support.Resources.MicrosoftExchange;

namespace CALSANEX.Support
{
    /// <summary>
    /// Represents a Microsoft Exchange server connection.
    /// </summary>
    [Serializable]
    [XmlRoot("ServerConnection")]
    [GlobalizedClass("CALSANEX.Support.Resources.MicrosoftExchange.ExchangeServerConnections")]
    public class ExchangeServerConnection : GlobalSerializableBase, IComparable<ExchangeServerConnection>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ExchangeServerConnection"/> class.
        /// </summary>
        public ExchangeServerConnection()
        { }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the name of a Microsoft Exchange server.
        /// </summary>
        /// <value><see cref="String"/></value>
        [XmlAttribute]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                if (_Name != value)
                {
                    _Name = value;
                }
            }
        }
        /// <summary>
        /// Starts empty rather than null. CompareTo passes Name to string.Compare, where a null
        /// name sorts before any other name.
        /// </summary>
        private string _Name = string.Empty;

        /// <summary>
        /// Gets or sets the version of a Microsoft Exchange server.
        /// </summary>
        /// <value><see cref="SerializableVersion"/></value>
        [XmlAttribute]
        public SerializableVersion Version
        {
            get
            {
                return _Version;
            }
            set
            {
                _Version = value;
            }
        }
        /// <summary>
        /// Non-null default, so CompareTo can call Version.Equals on a newly created connection.
        /// </summary>
        private SerializableVersion _Version = new SerializableVersion();

        #endregion

        #region IComparable<ExchangeServerConnection> Members

        /// <summary>
        /// Compares versions first, and if equal compares names.
        /// </summary>
        /// <param name="other"><see cref="ExchangeServerConnection"/></param>
        /// <returns><see cref="int"/></returns>
        public int CompareTo(ExchangeServerConnection other)
        {
            // Versions are compared other-against-this, so higher versions sort first. Equal
            // versions fall back to a culture-sensitive, case-sensitive name comparison. other
            // must not be null, because its Version is read.
            return
                (Version.Equals(other.Version) ?
                    string.Compare(Name, other.Name) :
                    other.Version.CompareTo(Version));
        }

        #endregion
    }
}

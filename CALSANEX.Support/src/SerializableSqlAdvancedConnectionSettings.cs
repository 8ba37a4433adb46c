using CALSANEX.Support.Resources;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CALSANEX.Support
{
    /// <summary>
    /// Advanced SQL connection settings.
    /// </summary>
    [Serializable]
    [XmlRoot("Advanced")]
    [GlobalizedClass("CALSANEX.Support.Resources.SerializableSqlAdvancedConnectionSettings")]
    public class SerializableSqlAdvancedConnectionSettings : GlobalSerializableBase
    {
        /// <summary>
        /// These defaults match the values ToConnectionString leaves out, so unchanged settings add
        /// no keywords to the connection string.
        /// </summary>
        private int _ConnectionTimeout = 15;
        /// <summary>
        /// Zero-initialized; ToConnectionString omits it when it equals the Default member.
        /// </summary>
        private SerializableSqlConnectionOptionalBooleanValue _Encrypt;
        private string _FailoverPartner = string.Empty;
        private int _PacketSize = 4096;
        private int _TcpPort = 1433;
        private SerializableSqlConnectionOptionalBooleanValue _TrustServerCertificate;

        /// <summary>
        /// Initializes a new instance of the SerializableSqlAdvancedConnectionSettings class.
        /// </summary>
        public SerializableSqlAdvancedConnectionSettings()
        {
        }

        /// <summary>
        /// Gets the instance from the XML data specified.
        /// </summary>
        /// <param name="xml">The XML data to specify.</param>
        public static SerializableSqlAdvancedConnectionSettings FromXml(string xml)
        {
            return (SerializableSqlAdvancedConnectionSettings)XmlSerializationSupport.FromXml(xml, typeof(SerializableSqlAdvancedConnectionSettings));
        }

        /// <summary>
        /// Clones all values from the instance into a new instance.
        /// </summary>
        /// <returns>A new instance with values from the <see cref="SerializableSqlAdvancedConnectionSettings" />.</returns>
        public SerializableSqlAdvancedConnectionSettings Clone()
        {
            return (SerializableSqlAdvancedConnectionSettings)BinarySerializationSupport.Clone(this);
        }

        /// <summary>
        /// Gets or sets the ConnectionTimeout property.
        /// </summary>
        [XmlAttribute]
        [RefreshProperties(RefreshProperties.All)]
        public int ConnectionTimeout
        {
            get
            {
                return _ConnectionTimeout;
            }

            set
            {
                _ConnectionTimeout = value;
            }
        }

        /// <summary>
        /// Gets or sets the Encrypt property.
        /// </summary>
        [XmlAttribute]
        [RefreshProperties(RefreshProperties.All)]
        public SerializableSqlConnectionOptionalBooleanValue Encrypt
        {
            get
            {
                return _Encrypt;
            }

            set
            {
                _Encrypt = value;
            }
        }

        /// <summary>
        /// Gets or sets the FailoverPartner property.
        /// </summary>
        [XmlAttribute]
        public string FailoverPartner
        {
            get
            {
                return _FailoverPartner;
            }

            set
            {
                _FailoverPartner = value;
            }
        }

        /// <summary>
        /// Gets or sets the PacketSize property.
        /// </summary>
        [XmlAttribute]
        [RefreshProperties(RefreshProperties.All)]
        public int PacketSize
        {
            get
            {
                // A value of 0, such as one that was never set, is replaced by 4096 on first read
                // and then kept.
                if (_PacketSize == 0)
                {
                    _PacketSize = 4096;
                }

                return _PacketSize;
            }

            set
            {
                _PacketSize = value;
            }
        }

        /// <summary>
        /// Gets or sets the TcpPort property.
        /// </summary>
        [XmlAttribute]
        [RefreshProperties(RefreshProperties.All)]
        public int TcpPort
        {
            get
            {
                // A value of 0 is replaced by 1433 on read, so a port of 0 can never be stored.
                if (_TcpPort == 0)
                {
                    _TcpPort = 1433;
                }

                return _TcpPort;
            }

            set
            {
                _TcpPort = value;
            }
        }

        /// <summary>
        /// Gets or sets the TrustServerCertificate property.
        /// </summary>
        [XmlAttribute]
        public SerializableSqlConnectionOptionalBooleanValue TrustServerCertificate
        {
            get
            {
                return _TrustServerCertificate;
            }

            set
            {
                _TrustServerCertificate = value;
            }
        }
    }
}

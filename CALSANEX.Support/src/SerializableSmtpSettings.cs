using System;
using System.Xml.Serialization;

namespace CALSANEX.Support
{
    /// <summary>
    /// SMTP (mail server) settings.
    /// </summary>
    [Serializable]
    [XmlRoot("Smtp")]
    public class SerializableSmtpSettings : GlobalSerializableBase
    {
        private SerializableCredentials _Credentials = new SerializableCredentials();

        /// <summary>
        /// Gets or sets whether mail is sent.
        /// </summary>
        [XmlAttribute]
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets or sets the mail server's host name or address.
        /// </summary>
        [XmlAttribute]
        public string Host { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the mail server's port.
        /// </summary>
        [XmlAttribute]
        public int Port { get; set; } = 25;

        /// <summary>
        /// Gets or sets whether the connection uses SSL.
        /// </summary>
        [XmlAttribute]
        public bool EnableSsl { get; set; }

        /// <summary>
        /// Gets or sets the time-out in milliseconds.
        /// </summary>
        [XmlAttribute]
        public int Timeout { get; set; } = 100000;

        /// <summary>
        /// Gets or sets the sender's address.
        /// </summary>
        [XmlAttribute]
        public string FromAddress { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the encoding of message bodies.
        /// </summary>
        [XmlAttribute]
        public SmtpMessageBodyEncoding MessageBodyEncoding { get; set; }

        /// <summary>
        /// Gets or sets the credentials to sign in to the mail server with.
        /// </summary>
        public SerializableCredentials Credentials
        {
            get { return _Credentials; }
            set { _Credentials = value; }
        }
    }
}

namespace CALSANEX.XIA.Support
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Net;    
    using System.Xml.Serialization;
    
    #endregion Using Directives

    /// <summary>
    /// Custom condensed version of SystemWebProxySettings.
    /// </summary>
    [Serializable]
    [XmlRoot("Proxy")]
    public class SerializableWebProxySettings : GlobalSerializableClassicBase
    {
        #region Fields (4)

        private bool _Enabled;
        /// <summary>
        /// Local addresses go straight through the proxy-bypass path unless this is turned off.
        /// </summary>
        private bool _BypassProxyOnLocal = true;
        private string _Address = string.Empty;
        private SerializableCredentials _Credentials = new SerializableCredentials();

        #endregion Fields

        #region Constructors (1)

        /// <summary>
        /// Initializes a new instance of the <see cref="SerializableWebProxySettings" /> class.
        /// </summary>
        public SerializableWebProxySettings()
        {
            // Presumably used by the base class to look up localised text for this type's display.
            ResourceManager = Resources.SerializableWebProxySettings.ResourceManager;
        }

        #endregion Constructors

        #region Methods (3)

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            if (!Enabled)
            {
                // Disabled takes precedence over the address, so a stored address is not shown
                // while the proxy is off.
                return Resources.SerializableWebProxySettings.DirectConnection;
            }

            if (string.IsNullOrEmpty(Address))
            {
                return Resources.SerializableWebProxySettings.NotConfigured;
            }

            return Address;
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public SerializableWebProxySettings Clone()
        {
            // A deep copy through binary serialization; the type must stay [Serializable], along
            // with Credentials.
            return (SerializableWebProxySettings)BinarySerializationSupport.Clone(this);
        }

        /// <summary>
        /// Creates a serializable web settings class from an XML string.
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <returns></returns>
        public static SerializableWebProxySettings FromXml(string xml)
        {
            return (SerializableWebProxySettings)XmlSerializationSupport.FromXml(xml, typeof(SerializableWebProxySettings));
        }

        #endregion Methods

        #region Properties (4)

        /// <summary>
        /// Gets or sets a value indicating whether the proxy is configured.
        /// </summary>
        /// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
        [XmlAttribute]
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

        /// <summary>
        /// Gets or sets a value indicating whether proxy should be bypassed on local resources.
        /// </summary>
        /// <value><c>true</c> if [bypass proxy on local]; otherwise, <c>false</c>.</value>
        [XmlAttribute]
        public bool BypassProxyOnLocal
        {
            get
            {
                return _BypassProxyOnLocal;
            }

            set
            {
                _BypassProxyOnLocal = value;
            }
        }

        /// <summary>
        /// Gets or sets the proxy address to be used.
        /// </summary>
        /// <value>The address.</value>
        [XmlAttribute]
        [RefreshProperties(RefreshProperties.All)]
        public string Address
        {
            get
            {
                return _Address;
            }

            set
            {
                // Every assignment, including one made during XML deserialization, passes through
                // FormatWebUrl. The stored value may therefore differ from the value that was
                // assigned.
                _Address = WebSupport.FormatWebUrl(value, WebUrlFormatType.DefaultHttp);
            }
        }

        /// <summary>
        /// Gets or sets credentials to authenticate with the proxy.
        /// </summary>
        /// <value>The credentials.</value>
        public SerializableCredentials Credentials
        {
            get
            {
                return _Credentials;
            }

            set
            {
                _Credentials = value;
            }
        }

        #endregion Properties

        /// <summary>
        /// Converts the custom web proxy settings to system web proxy.
        /// </summary>
        /// <returns></returns>
        public WebProxy ToWebProxy()
        {
            if (!Enabled)
            {
                // Null here means that no proxy should be used, both when the proxy is disabled
                // and when it has no address.
                return null;
            }

            if (string.IsNullOrEmpty(Address))
            {
                DiagnosticsSupport.Log(Resources.SerializableWebProxySettings.AddressNotConfiguredWarning);
                return null;
            }

            DiagnosticsSupport.Log(string.Format(Resources.SerializableWebProxySettings.ConnectingProxy, Address));

            // new Uri throws a UriFormatException if Address, after formatting, is not an absolute
            // URI.
            return new WebProxy()
            {
                Address = new Uri(Address),
                BypassProxyOnLocal = BypassProxyOnLocal,
                Credentials = Credentials.ToNetworkCredential()
            };
        }
    }
}

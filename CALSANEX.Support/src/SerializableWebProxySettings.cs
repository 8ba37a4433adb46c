/*
 * HOLDS HTTP PROXY SETTINGS THAT ARE XML-SERIALIZED AS ATTRIBUTES AND TURNED INTO A
 * SYSTEM.NET.WEBPROXY ON DEMAND. THE SETTINGS START DISABLED, WITH AN EMPTY ADDRESS,
 * BYPASS-ON-LOCAL TURNED ON AND A NEW CREDENTIALS OBJECT. TOSTRING AND TOWEBPROXY BOTH CHECK
 * ENABLED FIRST AND THE ADDRESS SECOND.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Drawing.Design;
using System.ComponentModel;
using CALSANEX.Support.Resources;
using System.Net;
using System.Windows.Forms.Design;

namespace CALSANEX.Support
{
    [Serializable()]
    [XmlRoot("Proxy")]
    [GlobalizedClass("CALSANEX.Support.Resources.SerializableWebProxySettings")]
    public class SerializableWebProxySettings : GlobalSerializableBase
    {
        #region Constructors

        public SerializableWebProxySettings()
        {
        }

        #endregion

        #region System Object Overloads

        public override String ToString()
        {
            if (this.Enabled == false)
            {
                return Resources.SerializableWebProxySettings.DirectConnection;
            }

            if (String.IsNullOrEmpty(this.Address) == true)
            {
                return Resources.SerializableWebProxySettings.NotConfigured;
            }

            return this.Address;
        }

        #endregion
        #region Public Functions

        public SerializableWebProxySettings Clone()
        {
            return (SerializableWebProxySettings)BinarySerializationSupport.Clone(this);
        }

        public static SerializableWebProxySettings FromXml(String xml)
        {
            return (SerializableWebProxySettings)XmlSerializationSupport.FromXml(xml, typeof(SerializableWebProxySettings));
        }

        #endregion
        #region Public Properties

        private Boolean _Enabled;
        private Boolean _BypassProxyOnLocal = true;
        private String _Address = String.Empty;
        private SerializableCredentials _Credentials = new SerializableCredentials();

        [XmlAttribute()]
        public Boolean Enabled
        {
            get { return _Enabled; }
            set { _Enabled = value; }
        }

        [XmlAttribute()]
        public Boolean BypassProxyOnLocal
        {
            get { return _BypassProxyOnLocal; }
            set { _BypassProxyOnLocal = value; }
        }

        [XmlAttribute()]
        [RefreshProperties(RefreshProperties.All)]
        public String Address
        {
            get { return _Address; }
            // EVERY ASSIGNMENT GOES THROUGH URISUPPORT.FORMATWEBURL, INCLUDING ONE MADE DURING
            // DESERIALIZATION, SO THE STORED ADDRESS CAN DIFFER FROM THE TEXT GIVEN.
            set { _Address = UriSupport.FormatWebUrl(value, WebUrlFormatType.DefaultHttp); }
        }

        public SerializableCredentials Credentials
        {
            get { return _Credentials; }
            set { _Credentials = value; }
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// RETURNS NULL WHEN THE PROXY IS DISABLED OR HAS NO ADDRESS, AND LOGS A WARNING ONLY IN
        /// THE SECOND CASE. OTHERWISE THE ADDRESS MUST FORM AN ABSOLUTE URI, OR THE URI CONSTRUCTOR
        /// THROWS. THE RETURNED PROXY TAKES BYPASSPROXYONLOCAL AND THE CONVERTED CREDENTIALS FROM
        /// THIS INSTANCE.
        /// </summary>
        public WebProxy ToWebProxy()
        {
            if (this.Enabled == false)
            {
                return null;
            }

            if (String.IsNullOrEmpty(this.Address) == true)
            {
                DiagnosticsSupport.Log(Resources.SerializableWebProxySettings.AddressNotConfiguredWarning);
                return null;
            }

            DiagnosticsSupport.Log(String.Format(Resources.SerializableWebProxySettings.ConnectingProxy, this.Address));
            return new WebProxy()
            {
                Address = new Uri(this.Address),
                BypassProxyOnLocal = this.BypassProxyOnLocal,
                Credentials = this.Credentials.ToNetworkCredential()
            };
        }

        #endregion
    }
}

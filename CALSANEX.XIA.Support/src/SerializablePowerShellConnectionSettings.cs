/*
 * Holds the WS-Management connection options that ConnectInternal reads: protocol, ports, path,
 * shell URI, timeouts, authentication, certificate checks and redirection count. Defaults give a
 * plain HTTP connection on port 5985 to /wsman with the standard PowerShell shell URI and 180000
 * ms timeouts. Each property serializes as an attribute of a Connection element. Clone makes an
 * independent copy through binary serialization, and FromXml reads settings back from XML.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

using CALSANEX.Support.Resources.PowerShell;

namespace CALSANEX.Support
{
    [Serializable]
    [XmlRoot("Connection")]
    [GlobalizedClass("CALSANEX.Support.Resources.PowerShell.SerializablePowerShellConnectionSettings")]
    public class SerializablePowerShellConnectionSettings : GlobalSerializableBase
    {
        #region Private Fields

        /// <summary>
        /// False by default, which lets a local machine with the default shell URI get an
        /// in-process runspace.
        /// </summary>
        private bool _AlwaysUseRemoting;
        private PowerShellConnectionAuthenticationMechanism _AuthenticationMechanism;
        private bool _IgnoreCertificateIssues;
        private int _MaximumConnectionRedirectionCount;
        private int _HttpPort = 5985;
        private int _HttpsPort = 5986;
        /// <summary>
        /// Milliseconds. OperationTimeout also becomes the wait limit in ExecuteCommand and
        /// ExecuteScript, through the runspace's ConnectionInfo.
        /// </summary>
        private int _OpenTimeout = 180000;
        private int _OperationTimeout = 180000;
        private string _Path = "/wsman";
        /// <summary>
        /// Defaults to Http, so the HTTPS-then-HTTP fallback happens only when Automatic is chosen.
        /// </summary>
        private PowerShellConnectionProtocol _Protocol = PowerShellConnectionProtocol.Http;
        private string _ShellUri = "http://schemas.microsoft.com/powershell/Microsoft.PowerShell";

        #endregion

        #region Constructors

        public SerializablePowerShellConnectionSettings()
        {
            ResourceManagers.Add(global::CALSANEX.Support.Resources.PowerShell.SerializablePowerShellConnectionSettings.ResourceManager);
        }

        #endregion
        #region Public Properties

        [XmlAttribute]
        public bool AlwaysUseRemoting
        {
            get => _AlwaysUseRemoting;
            set => _AlwaysUseRemoting = value;
        }
        [XmlAttribute]
        public PowerShellConnectionAuthenticationMechanism AuthenticationMechanism
        {
            get => _AuthenticationMechanism;
            set => _AuthenticationMechanism = value;
        }
        [XmlAttribute]
        [RefreshProperties(RefreshProperties.All)]
        public int HttpPort
        {
            get => _HttpPort;
            set => _HttpPort = value;
        }
        [XmlAttribute]
        [RefreshProperties(RefreshProperties.All)]
        public int HttpsPort
        {
            get => _HttpsPort;
            set => _HttpsPort = value;
        }
        [XmlAttribute]
        public bool IgnoreCertificateIssues
        {
            get => _IgnoreCertificateIssues;
            set => _IgnoreCertificateIssues = value;
        }
        /// <summary>
        /// Decides whether ConnectInternal may use a local runspace and whether it queries the host
        /// version after opening.
        /// </summary>
        [XmlIgnore]
        public bool IsDefaultShellUri => StringSupport.Equals(ShellUri, "http://schemas.microsoft.com/powershell/Microsoft.PowerShell");

        [XmlAttribute]
        public int MaximumConnectionRedirectionCount
        {
            get => _MaximumConnectionRedirectionCount;
            set => _MaximumConnectionRedirectionCount = value;
        }
        [XmlAttribute]
        public int OpenTimeout
        {
            get => _OpenTimeout;
            set => _OpenTimeout = value;
        }
        [XmlAttribute]
        public int OperationTimeout
        {
            get => _OperationTimeout;
            set => _OperationTimeout = value;
        }
        [XmlAttribute]
        [RefreshProperties(RefreshProperties.Repaint)]
        public string Path
        {
            // The getter trims the value and stores the result, so "wsman " becomes "/wsman". An
            // empty path stays empty and the URL ends at the port.
            get
            {
                _Path = _Path.Trim();

                if (!string.IsNullOrEmpty(_Path) && !_Path.StartsWith("/"))
                    _Path = $"/{_Path}";

                return _Path;
            }
            set => _Path = value;
        }
        [XmlAttribute]
        [RefreshProperties(RefreshProperties.All)]
        public PowerShellConnectionProtocol Protocol
        {
            get => _Protocol;
            set => _Protocol = value;
        }
        [XmlAttribute]
        public string ShellUri
        {
            get => _ShellUri;
            set => _ShellUri = value;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Binary serialization needs the type to be marked Serializable. The HTTP retry uses this
        /// copy so the caller's object keeps its Automatic protocol.
        /// </summary>
        public SerializablePowerShellConnectionSettings Clone()
        {
            return (SerializablePowerShellConnectionSettings)BinarySerializationSupport.Clone(this);
        }
        public static SerializablePowerShellConnectionSettings FromXml(string xml)
        {
            return (SerializablePowerShellConnectionSettings)XmlSerializationSupport.FromXml(xml, typeof(SerializablePowerShellConnectionSettings));
        }
        /// <summary>
        /// Reports only the protocol. Any value other than Automatic or Http is shown as an HTTPS
        /// connection.
        /// </summary>
        public override string ToString()
        {
            if (Protocol == PowerShellConnectionProtocol.Automatic)
                return global::CALSANEX.Support.Resources.PowerShell.SerializablePowerShellConnectionSettings.AutomaticConnection;
            else if (Protocol == PowerShellConnectionProtocol.Http)
                return global::CALSANEX.Support.Resources.PowerShell.SerializablePowerShellConnectionSettings.HttpConnection;
            else
                return global::CALSANEX.Support.Resources.PowerShell.SerializablePowerShellConnectionSettings.HttpsConnection;
        }
        #endregion
    }
}

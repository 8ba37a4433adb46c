/*
 * Holds one shared connection to each of the server's two SOAP web services, client access and
 * administration, in static fields for the whole process. ConnectClientAccess and
 * ConnectAdministration build a BasicHttpBinding from the given settings and test the credentials
 * with an authenticated-user-name call. They then compare the entry assembly's version with the
 * server's minimum client version and only after that store the new client, wrapping any failure
 * in ServerConnectionException. The accessor properties throw until a connect call has succeeded,
 * while the Is... properties probe without throwing. Disconnect clears both clients.
 */
using System;
using System.Net;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;

using CALSANEX.Support;

using CALSANEX.XIA.Links.Client.Model;

using CALSANEX.XIA.Links.Client.Support.AdministrationWebServiceReference;
using CALSANEX.XIA.Links.Client.Support.ClientAccessWebServiceReference;

using CALSANEX.XIA.Links.Server.Model;

namespace CALSANEX.XIA.Links.Client.Support {
    public class ServerConnection {
        /// <summary>
        /// Null means not connected. It is filled by ConnectClientAccess only after its checks
        /// pass, or directly through the ClientAccess setter.
        /// </summary>
        private static ClientAccessWebServiceSoapClient _ClientAccess = null;
        /// <summary>
        /// Holds the base server Url from the settings, not the full web service endpoint URL, and
        /// is set only on a successful ConnectClientAccess.
        /// </summary>
        private static string _ClientAccessUrl = string.Empty;

        private static AdministrationWebServiceSoapClient _Administration = null;

        #region Client Access Web Service

        /// <summary>
        /// The getter throws InvalidOperationException instead of returning null, so callers should
        /// test IsClientAccessConnected first. The setter does no check, and assigning null acts
        /// like disconnecting this client.
        /// </summary>
        public static ClientAccessWebServiceSoapClient ClientAccess {
            get {
                if (_ClientAccess == null) {
                    throw new InvalidOperationException(Resources.ServerConnection.ClientAccessWebServiceNotConnectedException);
                }
                return _ClientAccess;
            }
            set => _ClientAccess = value;
        }

        public static bool IsClientAccessConnected => _ClientAccess != null;

        public static string ClientAccessUrl {
            get => _ClientAccessUrl;
            set => _ClientAccessUrl = value;
        }

        #endregion

        #region Administration Web Service

        public static AdministrationWebServiceSoapClient Administration {
            get {
                if (_Administration == null) {
                    throw new InvalidOperationException(Resources.ServerConnection.AdministrationWebServiceNotConnectedException);
                }
                return _Administration;
            }
            set => _Administration = value;
        }

        public static bool IsAdministrationConnected => _Administration != null;

        #endregion

        /// <summary>
        /// Only drops both client references. ClientAccessUrl keeps its last value.
        /// </summary>
        public static void Disconnect() {
            _ClientAccess = null;
            _Administration = null;
        }

        /// <summary>
        /// Never throws: when not connected it returns false without a network call, and any
        /// failure of the probe call, such as a timeout or rejected credentials, is logged and
        /// reported as false.
        /// </summary>
        public static bool IsRefreshAvailable {
            get {
                try {
                    // Check if currently connected
                    if (!IsClientAccessConnected) {
                        return false;
                    }

                    // Make a simple web service request to check if credentials are still accepted
                    ClientAccess.GET_AuthenticatedUserName();

                    return true;
                }
                catch (Exception e) {
                    DiagnosticsSupport.Log(string.Format(Resources.ServerConnection.IsRefreshAvailableException, e.Message));
                    return false;
                }
            }
        }

        /// <summary>
        /// Builds a throwaway client from the saved ClientRegistry settings under the current
        /// Windows identity and returns the server's GET_IsAuthenticated answer. That client is not
        /// stored, so a connect call is still needed afterwards. The url is declared outside the
        /// try so the catch can log it; it is still empty if the failure came before it was read.
        /// </summary>
        public static bool IsAutoReconnectAvailable {
            get {
                string url = string.Empty;

                try {
                    // Check if a saved connection is available
                    if (!ClientRegistry.Current.IsCurrentCredentialsEnabled) { return false; }

                    // Set up the connection settings
                    url = ClientRegistry.Current.Url;
                    if (url.EndsWith("/")) { url = url.TrimEnd(char.Parse("/")); }
                    url = string.Format("{0}/webservice/ClientAccessWebService.asmx", url);

                    DiagnosticsSupport.Log(string.Format(Resources.ServerConnection.IsAutoReconnectAvailable, url));

                    EndpointAddress endpointAddress = new EndpointAddress(url);
                    HttpClientCredentialType clientCredentialType = HttpClientCredentialType.Windows;
                    BasicHttpSecurityMode basicHttpSecurityMode = url.StartsWith("https://", StringComparison.CurrentCultureIgnoreCase) ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.TransportCredentialOnly;
                    // TimeSpan(0, 0, n) reads the registry values as seconds, so 90 gives
                    // 00:01:30.
                    BasicHttpBinding basicHttpBinding = new BasicHttpBinding(basicHttpSecurityMode) {
                        Security = { Transport = { ClientCredentialType = clientCredentialType } },
                        ReceiveTimeout = new TimeSpan(0, 0, ClientRegistry.Current.ReceiveTimeout),
                        SendTimeout = new TimeSpan(0, 0, ClientRegistry.Current.SendTimeout)
                    };

                    ClientAccessWebServiceSoapClient clientAccess = new ClientAccessWebServiceSoapClient(basicHttpBinding, endpointAddress);
                    // This matches the UseDefaultCredentials branch of ConnectClientAccess: no
                    // explicit Windows credential, with the user name taken from the current
                    // identity.
                    clientAccess.ClientCredentials.Windows.ClientCredential = null;
                    clientAccess.ClientCredentials.UserName.UserName = System.Security.Principal.WindowsIdentity.GetCurrent().Name;

                    return clientAccess.GET_IsAuthenticated();
                }
                catch (Exception e) {
                    DiagnosticsSupport.Log(string.Format(Resources.ServerConnection.IsAutoReconnectAvailableException, url, e.Message));
                    return false;
                }
            }
        }

        /// <summary>
        /// The static client and URL are assigned only at the end, so a failed attempt leaves any
        /// earlier connection in place. Every exception leaves as ServerConnectionException.
        /// </summary>
        public static void ConnectClientAccess(ServerConnectionSettings connectionSettings) {
            try {
                DiagnosticsSupport.Log(string.Format(Resources.ServerConnection.ConnectingWebService, connectionSettings.ClientAccessWebServiceUrl));

                EndpointAddress endpointAddress = new EndpointAddress(connectionSettings.ClientAccessWebServiceUrl);
                HttpClientCredentialType clientCredentialType = HttpClientCredentialType.Windows;
                // The security mode follows the base Url, while the endpoint uses
                // ClientAccessWebServiceUrl.
                BasicHttpSecurityMode basicHttpSecurityMode = connectionSettings.Url.StartsWith("https://", StringComparison.CurrentCultureIgnoreCase) ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.TransportCredentialOnly;
                // MaxReceivedMessageSize is given in megabytes: a setting of 4 gives 4 * 1048576 =
                // 4,194,304 bytes. Timeouts are in seconds.
                BasicHttpBinding basicHttpBinding = new BasicHttpBinding(basicHttpSecurityMode) {
                    Security = { Transport = { ClientCredentialType = clientCredentialType } },
                    MaxReceivedMessageSize = connectionSettings.MaxReceivedMessageSize * 1048576,
                    ReceiveTimeout = new TimeSpan(0, 0, connectionSettings.ReceiveTimeout),
                    SendTimeout = new TimeSpan(0, 0, connectionSettings.SendTimeout)
                };

                ClientAccessWebServiceSoapClient clientAccess = new ClientAccessWebServiceSoapClient(basicHttpBinding, endpointAddress);
                // With default credentials, no explicit credential is set and the current Windows
                // account name is used. Otherwise an explicit NetworkCredential and the configured
                // AccountName are used.
                clientAccess.ClientCredentials.Windows.ClientCredential = connectionSettings.Credentials.UseDefaultCredentials ? null : connectionSettings.Credentials.ToNetworkCredential();
                clientAccess.ClientCredentials.UserName.UserName = connectionSettings.Credentials.UseDefaultCredentials ? System.Security.Principal.WindowsIdentity.GetCurrent().Name : connectionSettings.Credentials.AccountName;

                DiagnosticsSupport.Log(Resources.ServerConnection.TestingWebServiceConnection);
                // This is the first real request, so authentication and transport failures show up
                // here before any state changes.
                string userName = clientAccess.GET_AuthenticatedUserName();
                DiagnosticsSupport.Log(string.Format(Resources.ServerConnection.ConnectedWebService, userName));

                CALSANEX.Support.SerializableVersion minimumClientVersion = CALSANEX.Support.SerializableVersion.FromXml(clientAccess.GET_MinimumClientVersionXml());
                CALSANEX.Support.SerializableVersion clientVersion = CALSANEX.Support.SerializableVersion.FromVersion(Assembly.GetEntryAssembly().GetName().Version);
                if (clientVersion < minimumClientVersion) {
                    throw new InvalidOperationException(string.Format(Resources.ServerConnection.ClientAccessClientVersionException, clientVersion, minimumClientVersion));
                }

                ClientAccess = clientAccess;
                ClientAccessUrl = connectionSettings.Url;
            }
            catch (TimeoutException e) {
                // TimeoutException is caught before the general catch, so timeouts get their own
                // message naming the base Url.
                throw new ServerConnectionException(string.Format(Resources.ServerConnection.ConnectClientAccessTimeoutException, connectionSettings.Url), e);
            }
            catch (Exception e) {
                // When a security exception wraps a WebException, the WebException supplies both
                // the reported message and the inner exception, which surfaces the underlying HTTP
                // error.
                if ((e is System.ServiceModel.Security.MessageSecurityException) && (e.InnerException is WebException)) { e = e.InnerException; }
                throw new ServerConnectionException(string.Format(Resources.ServerConnection.ConnectClientAccessException, connectionSettings.Url, e.Message), e);
            }
        }

        /// <summary>
        /// Follows the same steps as ConnectClientAccess against the administration endpoint. It
        /// uses the management-client version message and does not record a URL.
        /// </summary>
        public static void ConnectAdministration(ServerConnectionSettings connectionSettings) {
            try {
                DiagnosticsSupport.Log(string.Format(Resources.ServerConnection.ConnectingAdministrationWebService, connectionSettings.AdministrationWebServiceUrl));

                EndpointAddress endpointAddress = new EndpointAddress(connectionSettings.AdministrationWebServiceUrl);
                HttpClientCredentialType clientCredentialType = HttpClientCredentialType.Windows;
                BasicHttpSecurityMode basicHttpSecurityMode = connectionSettings.Url.StartsWith("https://", StringComparison.CurrentCultureIgnoreCase) ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.TransportCredentialOnly;
                BasicHttpBinding basicHttpBinding = new BasicHttpBinding(basicHttpSecurityMode) {
                    Security = { Transport = { ClientCredentialType = clientCredentialType } },
                    MaxReceivedMessageSize = connectionSettings.MaxReceivedMessageSize * 1048576,
                    ReceiveTimeout = new TimeSpan(0, 0, connectionSettings.ReceiveTimeout),
                    SendTimeout = new TimeSpan(0, 0, connectionSettings.SendTimeout)
                };

                AdministrationWebServiceSoapClient administrationAccess = new AdministrationWebServiceSoapClient(basicHttpBinding, endpointAddress);
                administrationAccess.ClientCredentials.Windows.ClientCredential = connectionSettings.Credentials.UseDefaultCredentials ? null : connectionSettings.Credentials.ToNetworkCredential();
                administrationAccess.ClientCredentials.UserName.UserName = connectionSettings.Credentials.UseDefaultCredentials ? System.Security.Principal.WindowsIdentity.GetCurrent().Name : connectionSettings.Credentials.AccountName;

                DiagnosticsSupport.Log(Resources.ServerConnection.TestingWebServiceConnection);
                string userName = administrationAccess.GET_AuthenticatedUserName();
                DiagnosticsSupport.Log(string.Format(Resources.ServerConnection.ConnectedAdministrationWebService, userName));

                CALSANEX.Support.SerializableVersion minimumClientVersion = CALSANEX.Support.SerializableVersion.FromXml(administrationAccess.GET_MinimumClientVersionXml());
                CALSANEX.Support.SerializableVersion clientVersion = CALSANEX.Support.SerializableVersion.FromVersion(Assembly.GetEntryAssembly().GetName().Version);
                if (clientVersion < minimumClientVersion) {
                    throw new InvalidOperationException(string.Format(Resources.ServerConnection.ManagementClientVersionException, clientVersion, minimumClientVersion));
                }

                Administration = administrationAccess;
            }
            catch (TimeoutException e) {
                throw new ServerConnectionException(string.Format(Resources.ServerConnection.ConnectAdministrationTimeoutException, connectionSettings.Url), e);
            }
            catch (Exception e) {
                if ((e is System.ServiceModel.Security.MessageSecurityException) && (e.InnerException is WebException)) { e = e.InnerException; }
                throw new ServerConnectionException(string.Format(Resources.ServerConnection.ConnectAdministrationException, connectionSettings.Url, e.Message), e);
            }
        }
    }

    /// <summary>
    /// The only exception type the connect methods let escape. It carries a localized message and
    /// the original cause as InnerException.
    /// </summary>
    [Serializable]
    public class ServerConnectionException : Exception {
        public ServerConnectionException(string message, Exception inner) : base(message, inner) { }
    }
}

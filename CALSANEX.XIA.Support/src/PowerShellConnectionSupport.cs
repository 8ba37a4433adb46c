/*
 * Opens a PowerShell runspace, either locally (in this process or a separate one) or remotely over
 * WS-Management, and disposes it again. Every Connect overload ends in ConnectInternal. It goes
 * local when the shell URI is the default, remoting is not forced and the machine is local.
 * Otherwise it builds a URL and WSManConnectionInfo from the settings and the optional
 * credentials. With the Automatic protocol, a failed HTTPS attempt is retried over HTTP on a
 * cloned settings object, leaving the caller's settings unchanged. The opened runspace belongs to
 * the caller, who releases it with Disconnect.
 */
using System;
using CALSANEX.Support;
using System.Management.Automation;
using System.Management.Automation.Runspaces;

using CALSANEX.XIA.Support.Resources.PowerShell;

namespace CALSANEX.XIA.Support
{
    public static class PowerShellConnectionSupport
    {
        #region Public Methods
        public static Runspace Connect()
        {
            return Connect(Environment.MachineName);
        }
        /// <summary>
        /// createProcess only matters when the local branch is taken. It then runs the runspace in
        /// a separate PowerShell process instead of this one.
        /// </summary>
        public static Runspace Connect(bool createProcess)
        {
            return ConnectInternal(Environment.MachineName, new SerializablePowerShellConnectionSettings(), null, createProcess);
        }
        public static Runspace Connect(string machineName)
        {
            return Connect(machineName, new SerializablePowerShellConnectionSettings());
        }
        public static Runspace Connect(string machineName, SerializablePowerShellConnectionSettings settings)
        {
            return Connect(machineName, settings, null);
        }
        /// <summary>
        /// Null credentials connect as the current identity, because no PSCredential is built.
        /// </summary>
        public static Runspace Connect(string machineName, SerializablePowerShellConnectionSettings settings, SerializableCredentials credentials)
        {
            return ConnectInternal(machineName, settings, credentials, false);
        }
        public static Runspace ConnectInternal(string machineName, SerializablePowerShellConnectionSettings settings, SerializableCredentials credentials, bool createProcess)
        {
            try
            {
                Runspace runspace = null;

                if (string.IsNullOrEmpty(machineName))
                    throw new ArgumentException(global::CALSANEX.XIA.Support.Resources.PowerShell.PowerShellConnectionSupport.MachineNameNotSpecifiedException);

                // All three conditions must hold. A custom shell URI or AlwaysUseRemoting forces
                // WSMan even to this machine.
                if (settings.IsDefaultShellUri && !settings.AlwaysUseRemoting && NetworkSupport.IsLocalMachine(machineName))
                {
                    DiagnosticsSupport.Log(createProcess ? global::CALSANEX.XIA.Support.Resources.PowerShell.PowerShellConnectionSupport.ConnectingLocalRunspaceOwnProcess : global::CALSANEX.XIA.Support.Resources.PowerShell.PowerShellConnectionSupport.ConnectingLocalRunspace);

                    runspace = createProcess ? RunspaceFactory.CreateOutOfProcessRunspace(null) : RunspaceFactory.CreateRunspace();
                }
                else
                {
                    string protocol = settings.Protocol == PowerShellConnectionProtocol.Automatic || settings.Protocol == PowerShellConnectionProtocol.Https ? "https" : "http";
                    int port = settings.Protocol == PowerShellConnectionProtocol.Automatic || settings.Protocol == PowerShellConnectionProtocol.Https ? settings.HttpsPort : settings.HttpPort;

                    // The Path getter adds a leading slash when one is missing, so the port and
                    // path join correctly.
                    string url = $"{protocol}://{machineName}:{port}{settings.Path}";

                    DiagnosticsSupport.Log(settings.IsDefaultShellUri ? string.Format(global::CALSANEX.XIA.Support.Resources.PowerShell.PowerShellConnectionSupport.ConnectingPowerShellRunspace, url) : string.Format(global::CALSANEX.XIA.Support.Resources.PowerShell.PowerShellConnectionSupport.ConnectingPowerShellRunspaceCustomShell, url, settings.ShellUri));

                    PSCredential psCredential = null;

                    // UseDefaultCredentials leaves psCredential null, so the connection uses the
                    // current user's identity.
                    if (credentials != null && !credentials.UseDefaultCredentials)
                    {
                        DiagnosticsSupport.Log(string.Format(global::CALSANEX.XIA.Support.Resources.PowerShell.PowerShellConnectionSupport.ConnectingPowerShellSpecificCredentials, credentials.AccountName));

                        psCredential = new PSCredential(credentials.AccountName, credentials.Password.DecryptPasswordSecure());
                    }

                    WSManConnectionInfo wsmanConnectionInfo = new WSManConnectionInfo(new Uri(url), settings.ShellUri, psCredential);
                    wsmanConnectionInfo.OpenTimeout = settings.OpenTimeout;
                    wsmanConnectionInfo.OperationTimeout = settings.OperationTimeout;
                    wsmanConnectionInfo.MaximumConnectionRedirectionCount = settings.MaximumConnectionRedirectionCount;
                    // Basic, Kerberos and Negotiate map directly. Automatic forces Negotiate only
                    // when this computer is not in a domain; otherwise WSManConnectionInfo keeps
                    // its own default mechanism.
                    if (settings.AuthenticationMechanism == PowerShellConnectionAuthenticationMechanism.Basic)
                        wsmanConnectionInfo.AuthenticationMechanism = AuthenticationMechanism.Basic;
                    if (settings.AuthenticationMechanism == PowerShellConnectionAuthenticationMechanism.Kerberos)
                        wsmanConnectionInfo.AuthenticationMechanism = AuthenticationMechanism.Kerberos;
                    if (settings.AuthenticationMechanism == PowerShellConnectionAuthenticationMechanism.Negotiate)
                        wsmanConnectionInfo.AuthenticationMechanism = AuthenticationMechanism.Negotiate;
                    if (settings.AuthenticationMechanism == PowerShellConnectionAuthenticationMechanism.Automatic && !ComputerManagementSupport.IsDomainMember)
                        wsmanConnectionInfo.AuthenticationMechanism = AuthenticationMechanism.Negotiate;
                    // One setting controls all three certificate checks: true skips the CA, name
                    // and revocation checks together.
                    wsmanConnectionInfo.SkipCACheck = settings.IgnoreCertificateIssues;
                    wsmanConnectionInfo.SkipCNCheck = settings.IgnoreCertificateIssues;
                    wsmanConnectionInfo.SkipRevocationCheck = settings.IgnoreCertificateIssues;

                    runspace = RunspaceFactory.CreateRunspace(wsmanConnectionInfo);
                }

                // Open blocks until the runspace is ready, and any failure goes to the catch
                // below.
                runspace.Open();

                // The host version is queried only for the default shell URI. That query runs
                // inside the try, so if it fails the catch handles it like a connection failure.
                DiagnosticsSupport.Log(settings.IsDefaultShellUri ? string.Format(global::CALSANEX.XIA.Support.Resources.PowerShell.PowerShellConnectionSupport.ConnectedPowerShellRunspace, GetHostVersion(runspace)) : global::CALSANEX.XIA.Support.Resources.PowerShell.PowerShellConnectionSupport.ConnectedCustomPowerShellRunspace);

                return runspace;
            }
            catch (Exception e)
            {
                // Only Automatic retries. The clone's protocol is Http, so a failure on the retry
                // is not retried again and surfaces as PowerShellConnectionException.
                if (settings.Protocol == PowerShellConnectionProtocol.Automatic)
                {
                    DiagnosticsSupport.Log(string.Format(global::CALSANEX.XIA.Support.Resources.PowerShell.PowerShellConnectionSupport.HttpsConnectionFailedAttemptHttp, e.Message));

                    settings = settings.Clone();
                    settings.Protocol = PowerShellConnectionProtocol.Http;

                    return Connect(machineName, settings, credentials);
                }

                throw new PowerShellConnectionException(string.Format(global::CALSANEX.XIA.Support.Resources.PowerShell.PowerShellConnectionSupport.ConnectionFailedException, machineName, e.Message), e);
            }
        }

        /// <summary>
        /// Invokes synchronously with no timeout and raises the first error unwrapped. The first
        /// result's BaseObject is cast to Version, which fails if the output is empty or of another
        /// type.
        /// </summary>
        public static SerializableVersion GetHostVersion(Runspace runspace)
        {
            using (var shell = PowerShell.Create())
            {
                shell.Runspace = runspace;
                shell.AddScript("$PSVersionTable.PSVersion");
                var results = shell.Invoke();

                if (shell.Streams.Error.Count > 0)
                    throw shell.Streams.Error[0].Exception;

                return new SerializableVersion((Version)results[0].BaseObject);
            }
        }

        /// <summary>
        /// Null is allowed so callers can disconnect without checking. Disposing closes the
        /// runspace.
        /// </summary>
        public static void Disconnect(Runspace runspace)
        {
            if (runspace == null)
                return;

            runspace.Dispose();
        }
        #endregion
    }
}

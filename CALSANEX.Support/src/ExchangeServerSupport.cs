using System;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.Management.Automation;
using System.Text;
using CALSANEX.Support.Resources.MicrosoftExchange;

namespace CALSANEX.Support
{
    /// <summary>
    /// Provides methods to manage a Microsoft Exchange server.
    /// </summary>
    public static class ExchangeServerSupport
    {
        #region Methods

        /// <summary>
        /// Detects a collection of Microsoft Exchange servers.
        /// </summary>
        /// <remarks>The NetBios names are useful for ping'ing a server.</remarks>
        /// <returns><see cref="ExchangeServerConnections"/></returns>
        /// <exception cref="ExchangeServerSupportException">Thrown if there is an error.</exception>
        public static ExchangeServerConnections DetectExchangeServers()
        {
            return (DetectExchangeServers(false));
        }

        /// <summary>
        /// Detects a collection of Microsoft Exchange servers.
        /// </summary>
        /// <param name="useNetBiosServerNames">Specify <b>true</b> to use the NetBios server names.</param>
        /// <remarks>The NetBios names are useful for ping'ing a server.</remarks>
        /// <returns><see cref="ExchangeServerConnections"/></returns>
        /// <exception cref="ExchangeServerSupportException">Thrown if there is an error or the computer is not a member of a domain.</exception>
        public static ExchangeServerConnections DetectExchangeServers(bool useNetBiosServerNames)
        {
            try
            {
                // Check whether this computer is a member of a domain or not
                if (!ComputerManagementSupport.IsDomainMember)
                {
                    // Thrown inside the try, so callers receive it as an
                    // ExchangeServerSupportException like any other failure.
                    throw new InvalidOperationException(CALSANEX.Support.Resources.MicrosoftExchange.ExchangeServerSupport.ComputerNotDomainMemberException);
                }

                // Return the search results
                return (DetectExchangeServers(ComputerManagementSupport.ComputerDomainName, useNetBiosServerNames));
            }
            catch (Exception e)
            {
                // Only the message is kept; the original exception is not attached as inner. A
                // failure from the domain overload is already an ExchangeServerSupportException
                // and is wrapped a second time here.
                throw new ExchangeServerSupportException(string.Format(CALSANEX.Support.Resources.MicrosoftExchange.ExchangeServerSupport.DetectExchangeServersAutomaticException, e.Message));
            }
        }

        /// <summary>
        /// Detects a collection of Microsoft Exchange servers.
        /// </summary>
        /// <param name="domainName">Specify the domain name used for searching for Microsoft Exchange servers.</param>
        /// <returns><see cref="ExchangeServerConnections"/></returns>
        /// <exception cref="ExchangeServerSupportException">Thrown if there is an error.</exception>
        public static ExchangeServerConnections DetectExchangeServers(string domainName)
        {
            return (DetectExchangeServers(domainName, false));
        }

        /// <summary>
        /// Detects a collection of Microsoft Exchange servers.
        /// </summary>
        /// <param name="domainName">Specify the domain name used for searching for Microsoft Exchange servers.</param>
        /// <param name="useNetBiosServerNames">Specify <b>true</b> to use the NetBios server names.</param>
        /// <remarks>The NetBios names are useful for ping'ing a server.</remarks>
        /// <returns><see cref="ExchangeServerConnections"/></returns>
        /// <exception cref="ExchangeServerSupportException">Thrown if there is an error.</exception>
        public static ExchangeServerConnections DetectExchangeServers(string domainName, bool useNetBiosServerNames)
        {
            // The default minimum major version is 14, which the next overload documents as
            // Exchange Server 2010. Older servers are logged and skipped.
            return (DetectExchangeServers(domainName, useNetBiosServerNames, 14));
        }

        /// <summary>
        /// Detects a collection of Microsoft Exchange servers.
        /// </summary>
        /// <param name="domainName">Specify the domain name used for searching for Microsoft Exchange servers.</param>
        /// <param name="useNetBiosServerNames">Specify <b>true</b> to use the NetBios server names.</param>
        /// <param name="minimumMajorVersionNumber">Specify the minimum major version number of Microsoft Exchange. For Microsoft Exchange Server 2010 the minimum major version number is 14.</param>
        /// <remarks>The NetBios names are useful for ping'ing a server. Servers older than the minimum version are logged and skipped.</remarks>
        /// <returns><see cref="ExchangeServerConnections"/></returns>
        /// <exception cref="ExchangeServerSupportException">Thrown if there is an error or Exchange is not installed in the forest.</exception>
        public static ExchangeServerConnections DetectExchangeServers(string domainName, bool useNetBiosServerNames, int minimumMajorVersionNumber)
        {
            try
            {
                // Resolves the forest root domain and checks that the Exchange container exists
                // under its configuration partition. It then searches that container for server
                // objects whose msExchCurrentServerRoles has the bit with value 2 set, using the
                // LDAP bitwise-AND matching rule.
                DiagnosticsSupport.Log(string.Format(CALSANEX.Support.Resources.MicrosoftExchange.ExchangeServerSupport.DetectExchangeServers, domainName));

                // Collection of servers
                var servers = new ExchangeServerConnections();

                // Get the distinguished name of the domain
                var domainDistinguishedName = GetRootDomainDistinguishedName(domainName);

                // Construct the ADsPath
                var exchangeServicesContainerPath = string.Format("CN=Microsoft Exchange,CN=Services,CN=Configuration,{0}", domainDistinguishedName);

                // Check if Microsoft Exchange has been installed in the forest
                if (!DirectoryEntry.Exists(string.Format("LDAP://{0}", exchangeServicesContainerPath)))
                {
                    // Thrown inside the try, so callers see it wrapped in
                    // ExchangeServerSupportException together with the domain name.
                    throw new ArgumentException(CALSANEX.Support.Resources.MicrosoftExchange.ExchangeServerSupport.ExchangeNotInstalledException);
                }

                // Create a directory searcher object
                var searcher = new DirectorySearcher();

                // Search the entire subtree of the Microsoft Exchange container
                searcher.SearchScope = SearchScope.Subtree;

                // The query to filter the search results
                searcher.Filter = @"(&(objectClass=msExchExchangeServer)(objectCategory=msExchExchangeServer)(msExchCurrentServerRoles:1.2.840.113556.1.4.803:=2))";

                // Root of the search
                searcher.SearchRoot = new DirectoryEntry(string.Format("LDAP://{0}", exchangeServicesContainerPath));

                // Execute the query
                foreach (SearchResult result in searcher.FindAll())
                {
                    // Read before the inner try so that a later failure for this server can still
                    // be logged by name. A result without a name value throws here, and that
                    // aborts the whole detection through the outer catch.
                    var serverName = Convert.ToString(result.Properties["name"][0]);

                    // Failures for a single server are logged and that server is skipped, so one
                    // bad entry does not stop detection. Such failures include a missing
                    // serialNumber, a version below the minimum, or an address lookup error.
                    try
                    {
                        // Get the Microsoft Exchange server directory entry
                        using (var serverEntry = result.GetDirectoryEntry())
                        {
                            // Parse the version number
                            var version = ParseExchangeServerVersion(Convert.ToString(serverEntry.Properties["serialNumber"][0]));

                            // Check the version number
                            if (version.Major < minimumMajorVersionNumber)
                            {
                                // Thrown only to reach the per-server catch, which logs the reason
                                // and skips the server.
                                throw new ArgumentException(string.Format(CALSANEX.Support.Resources.MicrosoftExchange.ExchangeServerSupport.ServerVersionNotSupportedException, version));
                            }

                            // Get the DNS name or NetBios name of the server
                            var serverAddress = GetServerAddress(serverEntry, useNetBiosServerNames);

                            // Log the information
                            DiagnosticsSupport.Log(string.Format(CALSANEX.Support.Resources.MicrosoftExchange.ExchangeServerSupport.DetectedExchangeServer, serverAddress, version));

                            // Add it to the collection
                            servers.Items.Add(serverAddress, version);
                        }
                    }
                    catch (Exception e)
                    {
                        // The second argument marks this log entry differently from the
                        // informational entries above.
                        DiagnosticsSupport.Log(string.Format(CALSANEX.Support.Resources.MicrosoftExchange.ExchangeServerSupport.DetectExchangeServerException, serverName, e.Message), true);
                    }
                }

                // Sort
                servers.Items.Sort();

                // Sorted highest version first, then by name. The collection is empty when no
                // server passes the checks.
                return servers;
            }
            catch (Exception e)
            {
                // Also wraps the not-installed case and any domain or directory lookup failure.
                // Only the inner message is kept.
                throw new ExchangeServerSupportException(string.Format(CALSANEX.Support.Resources.MicrosoftExchange.ExchangeServerSupport.DetectExchangeServersException, domainName, e.Message));
            }
        }

        /// <summary>
        /// Parses the Microsoft Exchange server version.
        /// </summary>
        /// <param name="exchangeVersion">String containing the Microsoft Exchange server version.</param>
        /// <returns><see cref="SerializableVersion"/></returns>
        public static SerializableVersion ParseExchangeServerVersion(string exchangeVersion)
        {
            // Check for null or empty
            if (string.IsNullOrEmpty(exchangeVersion))
            {
                // Null or empty input returns a default version instead of throwing.
                return new SerializableVersion();
            }

            // A string builder to create a new version string
            var versionBuilder = new StringBuilder();

            // Check for continuity
            var numberEncountered = false;

            // Walk through the version character-by-character
            foreach (var character in exchangeVersion.ToCharArray())
            {
                if (char.IsNumber(character))
                {
                    versionBuilder.Append(Convert.ToString(character));

                    numberEncountered = true;
                }
                else if (numberEncountered)
                {
                    // Any other character after a digit is dropped without ending the number, so
                    // "14a3" gives "143". A trailing separator is kept: "14.3 " gives "14.3.".
                    if (character == '.' || character == ' ')
                    {
                        versionBuilder.Append(".");

                        // Clearing the flag collapses repeated separators, so "14..3" gives
                        // "14.3".
                        numberEncountered = false;
                    }
                }
            }

            // Convert to a version and return
            return (SerializableVersion.FromString(versionBuilder.ToString()));
        }
        #endregion

        #region Helper Methods

        /// <summary>
        /// Gets the address of a Microsoft Exchange server.
        /// </summary>
        /// <param name="serverEntry"><see cref="DirectoryEntry"/></param>
        /// <param name="useNetBiosServerNames">Specify <b>true</b> to use the NetBios server names.</param>
        /// <returns><see cref="String"/></returns>
        private static string GetServerAddress(DirectoryEntry serverEntry, bool useNetBiosServerNames)
        {
            // Find the network address
            foreach (var networkAddress in serverEntry.Properties["networkAddress"])
            {
                // The first networkAddress entry with the wanted prefix wins, and the prefix is
                // removed from it. A NetBIOS entry is never used when DNS names are asked for, and
                // the reverse also holds.
                var address = Convert.ToString(networkAddress);

                if (!useNetBiosServerNames && StringSupport.Contains(address, "ncacn_ip_tcp:"))
                {
                    return (address.Replace("ncacn_ip_tcp:", string.Empty));
                }
                else if (useNetBiosServerNames && StringSupport.Contains(address, "netbios:"))
                {
                    return (address.Replace("netbios:", string.Empty));
                }
            }

            // Fallback when no entry carries the wanted prefix. A missing name becomes an empty
            // string through Convert.ToString.
            return Convert.ToString(serverEntry.Properties["name"].Value);
        }

        /// <summary>
        /// Gets the distinguished name of the root domain.
        /// </summary>
        /// <param name="domainName">Domain name.</param>
        /// <returns>Distinguished name of the root domain.</returns>
        private static string GetRootDomainDistinguishedName(string domainName)
        {
            // Obtain the root domain entry and get its distinguished name
            return (ActiveDirectorySupport.GetDistinguishedName(Domain.GetDomain(new DirectoryContext(DirectoryContextType.Domain, domainName)).Forest.RootDomain.GetDirectoryEntry()));
        }

        #endregion
    }
}

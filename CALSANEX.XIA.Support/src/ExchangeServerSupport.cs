/*
 * Finds Exchange servers in Active Directory for a domain, either named by the caller or taken
 * from the computer's own domain. The overloads fill in defaults (FQDN addresses, minimum major
 * version 14) and all end in one search under the Microsoft Exchange container of the forest
 * root's configuration partition. Each server's version is parsed from its serialNumber attribute
 * and its address from networkAddress. Servers that fail are logged and skipped, while a failure
 * of the search as a whole surfaces as ExchangeServerSupportException. The result is sorted by
 * descending version, then by name.
 */
using System;
using System.Text;
using System.DirectoryServices;
using ExchangeServerSupportResource = CALSANEX.XIA.Support.Resources.MicrosoftExchange.ExchangeServerSupport;
using System.DirectoryServices.ActiveDirectory;

namespace CALSANEX.XIA.Support
{
    public static class ExchangeServerSupport
    {
        public static ExchangeServerConnections DetectExchangeServers()
        {
            // Defaulting to FQDN server names rather than NetBIOS names.
            return DetectExchangeServers(false);
        }

        public static ExchangeServerConnections DetectExchangeServers(bool useNetBiosServerNames)
        {
            try
            {
                // The domain check throws inside the try, so callers get the same
                // ExchangeServerSupportException as for any other failure; an exception from the
                // domain overload is wrapped a second time by the catch below.
                if (ComputerManagementSupport.IsDomainMember == false)
                {
                    throw new InvalidOperationException(ExchangeServerSupportResource.ComputerNotDomainMemberException);
                }

                return DetectExchangeServers(ComputerManagementSupport.ComputerDomainName, useNetBiosServerNames);
            }
            catch (Exception exception)
            {
                throw new ExchangeServerSupportException(String.Format(ExchangeServerSupportResource.DetectExchangeServersAutomaticException, exception.Message));
            }
        }

        public static ExchangeServerConnections DetectExchangeServers(String domainName)
        {
            return DetectExchangeServers(domainName, false);
        }

        public static ExchangeServerConnections DetectExchangeServers(String domainName, Boolean useNetBiosServerNames)
        {
            // The default minimum major version is 14; the loop below rejects any server whose
            // parsed major version is lower.
            return DetectExchangeServers(domainName, useNetBiosServerNames, 14);
        }

        public static ExchangeServerConnections DetectExchangeServers(String domainName, Boolean useNetBiosServerNames, Int32 minimumMajorVersionNumber)
        {
            try
            {
                DiagnosticsSupport.Log(string.Format(ExchangeServerSupportResource.DetectExchangeServers, domainName));

                ExchangeServerConnections connections = new ExchangeServerConnections();
                // The configuration partition is named under the forest root domain, so the given
                // domain is first resolved to the root's distinguished name.
                String rootDomainDistinguishedName = GetRootDomainDistinguishedName(domainName);

                String exchangeContainerDistinguishedName = String.Format("CN=Microsoft Exchange,CN=Services,CN=Configuration,{0}", rootDomainDistinguishedName);
                // Checking the container first turns a missing Exchange organisation into a clear
                // error instead of a failing search.
                if (DirectoryEntry.Exists(String.Format("LDAP://{0}", exchangeContainerDistinguishedName)) == false)
                {
                    throw new ArgumentException(ExchangeServerSupportResource.ExchangeNotInstalledException);
                }

                DirectorySearcher searcher = new DirectorySearcher();
                searcher.SearchScope = SearchScope.Subtree;
                // Matches Exchange server objects whose msExchCurrentServerRoles has bit value 2
                // set; the OID is the LDAP bitwise-AND matching rule.
                searcher.Filter = "(&(objectClass=msExchExchangeServer)(objectCategory=msExchExchangeServer)(msExchCurrentServerRoles:1.2.840.113556.1.4.803:=2))";
                searcher.SearchRoot = new DirectoryEntry(String.Format("LDAP://{0}", exchangeContainerDistinguishedName));

                SearchResultCollection servers = searcher.FindAll();
                foreach (SearchResult server in servers)
                {
                    // The name is read before the inner try so that the log entry can identify a
                    // server whose later lookups fail.
                    String name = Convert.ToString(server.Properties["name"][0]);

                    try
                    {
                        using (DirectoryEntry serverEntry = server.GetDirectoryEntry())
                        {
                            // Only the first serialNumber value is used; if the attribute is
                            // missing, the indexer throws and the server is logged and skipped.
                            SerializableVersion version = ParseExchangeServerVersion(Convert.ToString(serverEntry.Properties["serialNumber"][0]));

                            if (version.Major < minimumMajorVersionNumber)
                            {
                                throw new ArgumentException(String.Format(ExchangeServerSupportResource.ServerVersionNotSupportedException, version));
                            }

                            String address = GetServerAddress(serverEntry, useNetBiosServerNames);

                            DiagnosticsSupport.Log(string.Format(ExchangeServerSupportResource.DetectedExchangeServer, address, version));

                            connections.Items.Add(address, version);
                        }
                    }
                    catch (Exception exception)
                    {
                        // Per-server failures, including a version that is too old, only go to the
                        // log, so one bad server does not stop the others from being added.
                        DiagnosticsSupport.Log(string.Format(ExchangeServerSupportResource.DetectExchangeServerException, name, exception.Message), true);
                    }
                }

                connections.Items.Sort();
                return connections;
            }
            catch (Exception exception)
            {
                throw new ExchangeServerSupportException(String.Format(ExchangeServerSupportResource.DetectExchangeServersException, domainName, exception.Message));
            }
        }

        public static SerializableVersion ParseExchangeServerVersion(String exchangeVersion)
        {
            if (String.IsNullOrEmpty(exchangeVersion))
            {
                return new SerializableVersion();
            }

            StringBuilder value = new StringBuilder();

            Boolean stillCountingNumbers = false;
            foreach (Char character in exchangeVersion.ToCharArray())
            {
                if (Char.IsNumber(character))
                {
                    value.Append(Convert.ToString(character));
                    stillCountingNumbers = true;
                }
                else if (stillCountingNumbers)
                {
                    if (character == '.' || character == ' ')
                    {
                        value.Append(".");
                        stillCountingNumbers = false;
                    }
                }
            }

            return SerializableVersion.FromString(value.ToString());
        }

        /// <summary>
        /// Returns the first networkAddress entry that carries the requested prefix, with the
        /// prefix removed: ncacn_ip_tcp: for the default FQDN form, netbios: when NetBIOS names are
        /// asked for. Entries with the other prefix are passed over.
        /// </summary>
        private static String GetServerAddress(DirectoryEntry serverEntry, Boolean useNetBiosServerNames)
        {
            foreach (Object networkAddress in serverEntry.Properties["networkAddress"])
            {
                String address = Convert.ToString(networkAddress);

                if (useNetBiosServerNames == false && StringSupport.Contains(address, "ncacn_ip_tcp:"))
                {
                    return address.Replace("ncacn_ip_tcp:", String.Empty);
                }

                if (useNetBiosServerNames && StringSupport.Contains(address, "netbios:"))
                {
                    return address.Replace("netbios:", String.Empty);
                }
            }

            // If networkAddress fails, just go with shortname...
            return Convert.ToString(serverEntry.Properties["name"].Value);
        }

        /// <summary>
        /// Resolves the named domain, climbs to its forest's root domain and returns that root's
        /// distinguished name.
        /// </summary>
        private static String GetRootDomainDistinguishedName(String domainName)
        {
            DirectoryContext context = new DirectoryContext(DirectoryContextType.Domain, domainName);
            Domain domain = Domain.GetDomain(context);
            Domain rootDomain = domain.Forest.RootDomain;
            DirectoryEntry entry = rootDomain.GetDirectoryEntry();

            return ActiveDirectorySupport.GetDistinguishedName(entry);
        }
    }
}

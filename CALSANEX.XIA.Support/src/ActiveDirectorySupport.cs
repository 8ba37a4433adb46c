using System;
using System.Diagnostics.CodeAnalysis;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Management.Automation;
using ActiveDirectorySupportResources = CALSANEX.XIA.Support.Resources.ActiveDirectorySupport;
using ActiveDs;

namespace CALSANEX.XIA.Support
{
    /// <summary>
    /// ActiveDirectorySupport is a collection of static methods and properties to assit with Active Directory related operations.
    /// </summary>
    public static class ActiveDirectorySupport
    {
        /// <summary>
        /// Gets the parent distinguished name of the specified distinguished name.
        /// </summary>
        /// <param name="distinguishedName"></param>
        /// <returns></returns>
        public static string GetParentDistinguishedName(string distinguishedName)
        {
            // Verify input parameters
            if (string.IsNullOrEmpty(distinguishedName))
            {
                // Just exit
                return string.Empty;
            }

            // Attempt to retrieve the parent distinguished name
            string parentDistinguishedName = Regex.Replace(distinguishedName, @"^(OU|CN|DC)=.+?(?<!\\),", string.Empty);

            // Determine if the parent is the same as the child
            if (StringSupport.Equals(distinguishedName, parentDistinguishedName))
            {
                // Just exit
                return string.Empty;
            }

            // The regex removes only the leading OU, CN or DC component up to the first comma not
            // preceded by a backslash, so an escaped comma inside a name stays with that
            // component. For example "CN=Smith\, J,OU=Staff,DC=corp,DC=local" becomes
            // "OU=Staff,DC=corp,DC=local". A name with no unescaped comma, or one that starts with
            // another attribute type, comes back unchanged and so yields an empty string.
            return parentDistinguishedName;
        }

        /// <summary>
        /// Formats the specified distinguished name.
        /// </summary>
        /// <param name="distinguishedName"></param>
        /// <returns></returns>
        public static string FormatDistinguishedName(string distinguishedName)
        {
            distinguishedName = distinguishedName.Trim();
            // Whitespace after each unescaped comma is dropped, so "OU=Staff, DC=corp" becomes
            // "OU=Staff,DC=corp"; an escaped comma such as "\," keeps what follows it.
            distinguishedName = Regex.Replace(distinguishedName, @"(?<!\\),\s*", ",");
            // Attribute types are upper-cased so later case-sensitive comparisons see one
            // spelling. The lookbehind skips text directly after a backslash, but any other "ou="
            // inside a value is also upper-cased.
            distinguishedName = Regex.Replace(distinguishedName, @"(?<!\\)ou=", "OU=", RegexOptions.IgnoreCase);
            distinguishedName = Regex.Replace(distinguishedName, @"(?<!\\)cn=", "CN=", RegexOptions.IgnoreCase);
            distinguishedName = Regex.Replace(distinguishedName, @"(?<!\\)dc=", "DC=", RegexOptions.IgnoreCase);
            return distinguishedName;
        }

        /// <summary>
        /// Formats the specified distinguished name path.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string FormatDistinguishedNamePath(string path)
        {
            return FormatDistinguishedNamePath(path, string.Empty);
        }

        /// <summary>
        /// Formats the specified distinguished name path.
        /// </summary>
        /// <param name="path"></param>
        /// <param name="serverName">The Fully Qualified Domain Name (FQDN) or NetBIOS server name to connect to.</param>
        /// <returns></returns>
        public static string FormatDistinguishedNamePath(string path, string serverName)
        {
            path = path.TrimEnd('/');
            path = StringSupport.Replace(path, @"LDAP://", string.Empty);
            if (string.IsNullOrEmpty(path))
            {
                return string.Empty;
            }
            path = string.IsNullOrEmpty(serverName) ? string.Format("LDAP://{0}", path) : string.Format("LDAP://{0}/{1}", serverName, path);
            return path;
        }

        /// <summary>
        /// Formats the specified canonical name path.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string FormatCanonicalNamePath(string path)
        {
            // The scheme is removed before trimming here, which is the reverse of the order used
            // for distinguished name paths; the result is re-prefixed, so an input that is empty
            // after trimming gives an empty string.
            path = StringSupport.Replace(path, @"LDAP://", string.Empty);
            path = path.TrimEnd('/');
            path = path.Trim();
            return string.IsNullOrEmpty(path) ? string.Empty : string.Format("LDAP://{0}", path);
        }

        /// <summary>
        /// Parses the domain name from the specified path.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string ParseDomainNameFromPath(string path)
        {
            path = StringSupport.Replace(path, @"LDAP://", string.Empty);
            if (path.Contains(@"/"))
            {
                path = path.Substring(0, path.IndexOf(@"/"));
            }
            path = StringSupport.CleanString(path);
            return path;
        }

        /// <summary>
        /// Encodes the specified canonical name path.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string EncodeCanonicalName(string path)
        {
            // Backslashes are doubled before slashes are escaped. Reversing the two steps would
            // double the backslash added by the slash escape and turn "\/" into "\\/".
            path = path.Replace(@"\", @"\\");
            path = path.Replace(@"/", @"\/");
            return path;
        }

        /// <summary>
        /// Encodes the specified distinguished name path.
        /// </summary>
        /// <param name="distinguishedName"></param>
        /// <returns></returns>
        public static string EncodeDistinguishedName(string distinguishedName)
        {
            // Only forward slashes are escaped because "/" separates the server from the object in
            // an ADSI path; commas and other DN escapes are left as given.
            distinguishedName = distinguishedName.Replace("/", @"\/");
            return distinguishedName;
        }

        /// <summary>
        /// Encodes the specified filter value using the Least Draconian filter encoding as outlined in:
        /// http://www.ietf.org/rfc/rfc2254.txt
        /// http://support.microsoft.com/default.aspx?scid=kb;EN-US;Q309299
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string EncodeFilter(string value)
        {
            return EncodeFilter(value, true);
        }

        /// <summary>
        /// Encodes the specified filter value using the Least Draconian filter encoding as outlined in:
        /// http://www.ietf.org/rfc/rfc2254.txt
        /// http://support.microsoft.com/default.aspx?scid=kb;EN-US;Q309299
        /// </summary>
        /// <param name="value"></param>
        /// <param name="encodeWildcards"></param>
        /// <returns></returns>
        public static string EncodeFilter(string value, bool encodeWildcards)
        {
            // Null and empty values are returned as they are, so a null input stays null rather
            // than becoming an empty string.
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            StringBuilder buffer = new StringBuilder();

            foreach (char currentChar in value)
            {
                // The backslash is checked first, so the backslashes written by the hex escapes
                // below are never encoded a second time.
                if (currentChar == Convert.ToChar(@"\"))
                {
                    buffer.Append(@"\5c");
                }
                else if (currentChar == Convert.ToChar(@"("))
                {
                    buffer.Append(@"\28");
                }
                else if (currentChar == Convert.ToChar(@")"))
                {
                    buffer.Append(@"\29");
                }
                else if (currentChar == Convert.ToChar(@"/"))
                {
                    // The slash is encoded as \2f even though RFC 2254 does not require it,
                    // presumably because it would otherwise clash with the "/" separator of an
                    // ADSI path.
                    buffer.Append(@"\2f");
                }
                else if (currentChar == Convert.ToChar("*") && encodeWildcards)
                {
                    buffer.Append(@"\2a");
                }
                else if (!char.IsControl(currentChar))
                {
                    buffer.Append(currentChar);
                }
            }

            return Convert.ToString(buffer);
        }

        /// <summary>
        /// Gets the configuration naming context from the specified domain name.
        /// </summary>
        /// <param name="domainName"></param>
        /// <returns></returns>
        public static string GetConfigurationNamingContext(string domainName)
        {
            // rootDSE is read from the given domain or server; the value is returned as it is and
            // can be null if the attribute is not present.
            using (DirectoryEntry rootEntry = new DirectoryEntry(string.Format("LDAP://{0}/rootDSE", domainName)))
            {
                return (string)rootEntry.Properties["configurationNamingContext"].Value;
            }
        }

        /// <summary>
        /// Gets the domain name of the parent domain of the specified path.
        /// </summary>
        /// <param name="path">The Active Directory object path.</param>
        /// <returns></returns>
        public static string GetParentDomainName(string path)
        {
            return GetParentDomainName(path, string.Empty);
        }

        /// <summary>
        /// Gets the domain name of the parent domain of the specified path.
        /// </summary>
        /// <param name="path">The Active Directory object path.</param>
        /// <param name="domainController">The Fully Qualified Domain Name (FQDN) or NetBIOS server name to connect to.</param>
        /// <returns></returns>
        public static string GetParentDomainName(string path, string domainController)
        {
            try
            {
                // Format path parameter
                path = FormatCanonicalNamePath(path);

                // Validate parameters
                if (string.IsNullOrEmpty(path))
                {
                    throw new ArgumentException(ActiveDirectorySupportResources.PathNotSpecifiedException);
                }

                // Get a distinguished name reference to the object
                using (DirectoryEntry objectEntry = new DirectoryEntry(FormatDistinguishedNamePath(ConvertToDistinguishedName(path, domainController), domainController)))
                {
                    // Verify that the object isn't actually a domain
                    if (StringSupport.Equals(objectEntry.SchemaClassName, @"domainDNS"))
                    {
                        return GetCanonicalName(objectEntry);
                    }

                    // Get the parent domain of the specifed object recursively as needed
                    using (DirectoryEntry parentDomainEntry = GetParentDomainEntry(objectEntry))
                    {
                        // The domain entry returned is disposed by this using block. For a
                        // non-domain object it is a Parent entry created during the walk, not
                        // objectEntry.
                        return GetCanonicalName(parentDomainEntry, domainController);
                    }
                }
            }
            catch (Exception exception)
            {
                // Every failure, including the argument check above, is wrapped, so callers see
                // only ActiveDirectorySupportException with the original as inner exception.
                if (!string.IsNullOrEmpty(domainController))
                {
                    throw new ActiveDirectorySupportException(string.Format(ActiveDirectorySupportResources.GetParentDomainDnsDomainControllerException, path, domainController, exception.Message), exception);
                }

                throw new ActiveDirectorySupportException(string.Format(ActiveDirectorySupportResources.GetParentDomainDnsException, path, exception.Message), exception);
            }
        }

        /// <summary>
        /// Gets the parent domain of the specified object.
        /// </summary>
        /// <param name="entry"></param>
        /// <returns></returns>
        public static DirectoryEntry GetParentDomainEntry(DirectoryEntry entry)
        {
            try
            {
                // Validate parameters
                if (entry == null)
                {
                    throw new ArgumentException(ActiveDirectorySupportResources.EntryNotSpecifiedException);
                }

                // Get the parent domain of the specifed object recursively as needed
                return GetParentDomainEntryInternal(entry);
            }
            catch (Exception exception)
            {
                string path = entry == null ? ActiveDirectorySupportResources.NotSpecified : entry.Path;

                throw new ActiveDirectorySupportException(string.Format(ActiveDirectorySupportResources.GetParentDomainEntryException, path, exception.Message), exception);
            }
        }

        /// <summary>
        /// Gets the parent domain of the specified object.
        /// </summary>
        /// <param name="entry"></param>
        /// <returns></returns>
        private static DirectoryEntry GetParentDomainEntryInternal(DirectoryEntry entry)
        {
            // Determine if this entry is itself a domain
            if (StringSupport.Equals(entry.SchemaClassName, @"domainDNS"))
            {
                return entry;
            }

            // Get the parent domain of the specifed object recursively as needed
            return GetParentDomainEntryInternal(entry.Parent);
        }

        /// <summary>
        /// Gets the domain name from the specified domain controller.
        /// </summary>
        /// <param name="domainController">The Fully Qualified Domain Name (FQDN) or NetBIOS server name to connect to.</param>
        /// <returns></returns>
        public static string GetDomainName(string domainController)
        {
            try
            {
                using (DirectoryEntry rootEntry = new DirectoryEntry(string.Format("LDAP://{0}/rootDSE", domainController)))
                {
                    // defaultNamingContext is the DN of the domain that the controller serves;
                    // translating it to canonical form gives a DNS-style name such as
                    // "corp.local".
                    return ConvertToCanonicalNameInternal((string)rootEntry.Properties["defaultNamingContext"].Value, domainController);
                }
            }
            catch (Exception exception)
            {
                throw new ActiveDirectorySupportException(string.Format(ActiveDirectorySupportResources.GetDomainNameException, domainController, exception.Message), exception);
            }
        }

        /// <summary>
        /// Gets the domain controller name from the specified domain.
        /// </summary>
        /// <param name="domainName">The Fully Qualified Domain Name (FQDN) or NetBIOS domain name to connect to.</param>
        /// <returns></returns>
        public static string GetDomainControllerName(string domainName)
        {
            try
            {
                // Connect to the supplied domain
                using (DirectoryEntry domainEntry = new DirectoryEntry(string.Format("LDAP://{0}", domainName)))
                {
                    // Verify this connection is valid
                    string validate = (string)domainEntry.Properties["distinguishedName"].Value;

                    // Retrieve the domain controller name provided by this domain entry
                    return domainEntry.Options.GetCurrentServerName();
                }
            }
            catch (Exception exception)
            {
                throw new ActiveDirectorySupportException(string.Format(ActiveDirectorySupportResources.GetDomainControllerNameException, domainName, exception.Message), exception);
            }
        }

        /// <summary>
        /// Gets the canonical name of the specified object.
        /// </summary>
        /// <param name="entry"></param>
        /// <returns></returns>
        public static string GetCanonicalName(DirectoryEntry entry)
        {
            // With an empty controller, the translation runs against the global catalog rather
            // than a specific server.
            return ConvertToCanonicalName(GetDistinguishedName(entry), string.Empty);
        }

        /// <summary>
        /// Gets the canonical name of the specified object.
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="domainController">The Fully Qualified Domain Name (FQDN) or NetBIOS server name to connect to.</param>
        /// <returns></returns>
        public static string GetCanonicalName(DirectoryEntry entry, string domainController)
        {
            return ConvertToCanonicalName(GetDistinguishedName(entry), domainController);
        }

        /// <summary>
        /// Returns all UPN suffixes defined for the current, or default domain ensuring that there are no duplicates and that all
        /// entries are sorted accordingly so that UIs will be consistent when binding this information.
        /// </summary>
        /// <returns></returns>
        public static SerializableStringCollection GetUpnSuffixes()
        {
            try
            {
                // Verify that this computer is part of a domain
                if (!ComputerManagementSupport.IsDomainMember)
                {
                    // This is rethrown without the inner exception, so the original stack trace is
                    // lost to callers.
                    throw new InvalidOperationException(ActiveDirectorySupportResources.ComputerNotDomainMemberException);
                }

                // Use the domain that this computer currently belongs to, to query the UPN suffixes.
                return GetUpnSuffixesInternal(ComputerManagementSupport.ComputerDomainName);
            }
            catch (Exception exception)
            {
                throw new ActiveDirectorySupportException(string.Format(ActiveDirectorySupportResources.GetUpnSuffixesDefaultException, exception.Message));
            }
        }

        /// <summary>
        /// Returns all UPN suffixes defined for the specified domain ensuring that there are no duplicates and that all
        /// entries are sorted accordingly so that UIs will be consistent when binding this information.
        /// </summary>
        /// <returns></returns>
        public static SerializableStringCollection GetUpnSuffixes(string domainName)
        {
            try
            {
                // Use the specified domain
                return GetUpnSuffixesInternal(domainName);
            }
            catch (Exception exception)
            {
                throw new ActiveDirectorySupportException(string.Format(ActiveDirectorySupportResources.GetUpnSuffixesException, domainName, exception.Message), exception);
            }
        }

        /// <summary>
        /// Returns all UPN suffixes defined for the specified domain ensuring that there are no duplicates and that all
        /// entries are sorted accordingly so that UIs will be consistent when binding this information.
        /// </summary>
        /// <returns></returns>
        private static SerializableStringCollection GetUpnSuffixesInternal(string domainName)
        {
            // Set validate paramenters
            if (string.IsNullOrEmpty(domainName))
            {
                throw new ArgumentException(ActiveDirectorySupportResources.DomainNameNotSpecifiedException);
            }

            // Create alias set
            SerializableStringCollection upnSuffixes = new SerializableStringCollection();

            // Retrieve the Partitions container instance for this domain
            using (DirectoryEntry partitions = new DirectoryEntry(string.Format("LDAP://{0}/CN=Partitions,{1}", domainName, GetConfigurationNamingContext(domainName))))
            {
                // Iterate through the me crossRef objects contained withing the Partition container attempting to retrieve the dnsRoot entries for each domain defined within the forest
                // Adding them to this objects added alias distribution entries
                foreach (DirectoryEntry crossRefs in partitions.Children)
                {
                    // Bit 2 of systemFlags marks a crossRef that names a domain, so only domain
                    // crossRefs contribute a dnsRoot. A crossRef without systemFlags would make
                    // this cast throw.
                    if (EnumSupport.IsBitSet((int)crossRefs.Properties["systemFlags"].Value, 2))
                    {
                        upnSuffixes.Add(StringSupport.CleanString((string)crossRefs.Properties["dnsRoot"].Value));
                    }
                }

                // Add any additional UPN suffixes specific to this domain partition
                foreach (string uPNSuffix in partitions.Properties["uPNSuffixes"])
                {
                    upnSuffixes.Add(StringSupport.CleanString(uPNSuffix));
                }
            }

            // Sort all domains alphabetically
            upnSuffixes.Sort();

            return upnSuffixes;
        }

        /// <summary>
        /// Converts the specified distinguished name to a canonical name.
        /// </summary>
        /// <param name="distinguishedName"></param>
        /// <returns></returns>
        public static string ConvertToCanonicalName(string distinguishedName)
        {
            return ConvertToCanonicalName(distinguishedName, string.Empty);
        }

        /// <summary>
        /// Converts the specified distinguished name to a canonical name.
        /// </summary>
        /// <param name="distinguishedName"></param>
        /// <param name="domainController">The Fully Qualified Domain Name (FQDN) or NetBIOS server name to connect to.</param>
        /// <returns></returns>
        public static string ConvertToCanonicalName(string distinguishedName, string domainController)
        {
            try
            {
                return ConvertToCanonicalNameInternal(distinguishedName, domainController);
            }
            catch (Exception exception)
            {
                if (!string.IsNullOrEmpty(domainController))
                {
                    throw new ActiveDirectorySupportException(string.Format(ActiveDirectorySupportResources.ConvertToCanonicalNameDomainControllerException, distinguishedName, domainController, exception.Message), exception);
                }

                throw new ActiveDirectorySupportException(string.Format(ActiveDirectorySupportResources.ConvertToCanonicalNameException, distinguishedName, exception.Message), exception);
            }
        }

        /// <summary>
        /// Converts the specified distinguished name to a canonical name.
        /// </summary>
        /// <param name="distinguishedName"></param>
        /// <param name="domainController">The Fully Qualified Domain Name (FQDN) or NetBIOS server name to connect to.</param>
        /// <returns></returns>
        private static string ConvertToCanonicalNameInternal(string distinguishedName, string domainController)
        {
            // Create constant, set validate paramenters
            string remainingName = StringSupport.Replace(distinguishedName, @"LDAP://", string.Empty);
            // The three constants make this a DN-to-canonical translation, for example
            // "OU=Staff,DC=corp,DC=local" to "corp.local/Staff".
            const ADS_NAME_TYPE_ENUM nameSetType = ADS_NAME_TYPE_ENUM.ADS_NAME_TYPE_1779;
            const ADS_NAME_TYPE_ENUM nameGetType = ADS_NAME_TYPE_ENUM.ADS_NAME_TYPE_CANONICAL;

            // Format parameters for name of class
            ADS_NAME_INITTYPE_ENUM nameInitType = string.IsNullOrEmpty(domainController) ? ADS_NAME_INITTYPE_ENUM.ADS_NAME_INITTYPE_GC : ADS_NAME_INITTYPE_ENUM.ADS_NAME_INITTYPE_SERVER;

            // Create new NameTranslate COM object instance
            object reference = Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("274FAE1F-3626-11d1-A3A4-00C04FB950DC")));

            // Initialize object by specifying name type to translate from
            NameTranslate nameTranslate = (NameTranslate)reference;
            nameTranslate.Init((int)nameInitType, domainController);

            // Perform translation, replacing name delimiters accordingly
            nameTranslate.Set((int)nameSetType, remainingName);
            // Translating a domain root gives a canonical name with a trailing slash, for example
            // "corp.local/". That slash and any trailing backslashes are trimmed to return
            // "corp.local".
            return StringSupport.CleanString(StringSupport.TrimEndForwardslashes(StringSupport.TrimEndBackslashes(nameTranslate.Get((int)nameGetType))));
        }

        /// <summary>
        /// Converts the specified distinguished name to a NetBIOS name.
        /// </summary>
        /// <param name="distinguishedName"></param>
        /// <returns></returns>
        public static string ConvertToNetBiosName(string distinguishedName)
        {
            return ConvertToNetBiosName(distinguishedName, string.Empty, false);
        }

        /// <summary>
        /// Converts the specified distinguished name to a NetBIOS name.
        /// </summary>
        /// <param name="distinguishedName"></param>
        /// <param name="serverName">The Fully Qualified Domain Name (FQDN) or NetBIOS server name to connect to.</param>
        /// <returns></returns>
        public static string ConvertToNetBiosName(string distinguishedName, string serverName)
        {
            return ConvertToNetBiosName(distinguishedName, serverName, false);
        }

        /// <summary>
        /// Converts the specified distinguished name to a NetBIOS name.
        /// </summary>
        /// <param name="distinguishedName"></param>
        /// <param name="ignoreExceptions"></param>
        /// <returns></returns>
        public static string ConvertToNetBiosName(string distinguishedName, bool ignoreExceptions)
        {
            return ConvertToNetBiosName(distinguishedName, string.Empty, ignoreExceptions);
        }

        /// <summary>
        /// Converts the specified distinguished name to a NetBIOS name.
        /// </summary>
        /// <param name="distinguishedName"></param>
        /// <param name="domainController">The Fully Qualified Domain Name (FQDN) or NetBIOS server name to connect to.</param>
        /// <param name="ignoreExceptions"></param>
        /// <returns></returns>
        public static string ConvertToNetBiosName(string distinguishedName, string domainController, bool ignoreExceptions)
        {
            try
            {
                // Create constant, set validate paramenters
                string remainingName = StringSupport.Replace(distinguishedName, @"LDAP://", string.Empty);
                const ADS_NAME_TYPE_ENUM nameSetType = ADS_NAME_TYPE_ENUM.ADS_NAME_TYPE_1779;
                const ADS_NAME_TYPE_ENUM nameGetType = ADS_NAME_TYPE_ENUM.ADS_NAME_TYPE_NT4;

                // Format parameters for name of class
                ADS_NAME_INITTYPE_ENUM nameInitType = string.IsNullOrEmpty(domainController) ? ADS_NAME_INITTYPE_ENUM.ADS_NAME_INITTYPE_GC : ADS_NAME_INITTYPE_ENUM.ADS_NAME_INITTYPE_SERVER;

                // Create new NameTranslate COM object instance
                object reference = Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("274FAE1F-3626-11d1-A3A4-00C04FB950DC")));

                // Initialize object by specifying name type to translate from
                NameTranslate nameTranslate = (NameTranslate)reference;
                nameTranslate.Init((int)nameInitType, domainController);

                // Perform translation, replacing name delimiters accordingly
                nameTranslate.Set((int)nameSetType, remainingName);
                // NT4 form is "DOMAIN\name"; for a domain root it is "DOMAIN\", so a trailing
                // backslash is trimmed to give "DOMAIN".
                return StringSupport.CleanString(StringSupport.TrimEndBackslashes(nameTranslate.Get((int)nameGetType)));
            }
            catch (Exception exception)
            {
                if (ignoreExceptions)
                {
                    // With ignoreExceptions set, the input is handed back unchanged, so callers
                    // cannot tell a failed translation from success except by its format.
                    return distinguishedName;
                }

                if (!string.IsNullOrEmpty(domainController))
                {
                    throw new ActiveDirectorySupportException(string.Format(ActiveDirectorySupportResources.ConvertToNetBiosNameDomainControllerException, distinguishedName, domainController, exception.Message), exception);
                }

                throw new ActiveDirectorySupportException(string.Format(ActiveDirectorySupportResources.ConvertToNetBiosNameException, distinguishedName, exception.Message), exception);
            }
        }

        /// <summary>
        /// Converts the specified DNS domain name to a NetBIOS domain name.
        /// </summary>
        /// <param name="domainName"></param>
        /// <returns></returns>
        public static string ConvertToDomainNetBiosName(string domainName)
        {
            return ConvertToDomainNetBiosName(domainName, string.Empty);
        }

        /// <summary>
        /// Converts the specified DNS domain name to a NetBIOS domain name.
        /// </summary>
        /// <param name="domainDnsName"></param>
        /// <param name="domainController">The Fully Qualified Domain Name (FQDN) or NetBIOS server name to connect to.</param>
        /// <returns></returns>
        public static string ConvertToDomainNetBiosName(string domainDnsName, string domainController)
        {
            try
            {
                // Create new NameTranslate COM object instance
                object reference = Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("274FAE1F-3626-11d1-A3A4-00C04FB950DC")));

                // Create constant, set validate paramenters
                ADS_NAME_INITTYPE_ENUM nameInitType = string.IsNullOrEmpty(domainController) ? ADS_NAME_INITTYPE_ENUM.ADS_NAME_INITTYPE_GC : ADS_NAME_INITTYPE_ENUM.ADS_NAME_INITTYPE_SERVER;
                const ADS_NAME_TYPE_ENUM nameSetType = ADS_NAME_TYPE_ENUM.ADS_NAME_TYPE_CANONICAL;
                const ADS_NAME_TYPE_ENUM nameGetType = ADS_NAME_TYPE_ENUM.ADS_NAME_TYPE_NT4;

                // Initialize object by specifying name type to translate from
                NameTranslate nameTranslate = (NameTranslate)reference;
                nameTranslate.Init((int)nameInitType, domainController);

                // Perform translation
                string remainingName = StringSupport.Replace(domainDnsName, @"LDAP://", string.Empty);
                // Canonical input for a domain needs a trailing slash, so "corp.local" is sent as
                // "corp.local/". The test is on the raw argument, not on the string with the
                // scheme removed.
                remainingName = domainDnsName.EndsWith("/") ? remainingName : string.Format("{0}/", remainingName);
                nameTranslate.Set((int)nameSetType, remainingName);
                return StringSupport.CleanString(StringSupport.TrimEndBackslashes(nameTranslate.Get((int)nameGetType)));
            }
            catch (Exception exception)
            {
                if (!string.IsNullOrEmpty(domainController))
                {
                    throw new ActiveDirectorySupportException(string.Format(ActiveDirectorySupportResources.ConvertToDomainNetBiosNameDomainControllerException, domainDnsName, domainController, exception.Message), exception);
                }

                throw new ActiveDirectorySupportException(string.Format(ActiveDirectorySupportResources.ConvertToDomainNetBiosNameException, domainDnsName, exception.Message), exception);
            }
        }

        /// <summary>
        /// Gets the distinguished name of the specified object.
        /// </summary>
        /// <param name="entry"></param>
        /// <returns></returns>
        public static string GetDistinguishedName(DirectoryEntry entry)
        {
            try
            {
                // Validate parameters
                if (entry == null)
                {
                    throw new ArgumentException(ActiveDirectorySupportResources.EntryNotSpecifiedException);
                }

                // The value is returned as it is, and is null when the attribute was not loaded.
                return (string)entry.Properties["distinguishedName"].Value;
            }
            catch (Exception exception)
            {
                string path = entry == null ? ActiveDirectorySupportResources.NotSpecified : entry.Path;

                throw new ActiveDirectorySupportException(string.Format(ActiveDirectorySupportResources.GetDistinguishedNameException, path, exception.Message), exception);
            }
        }

        /// <summary>
        /// Converts the specified canonical path to a distinguished name.
        /// </summary>
        /// <param name="canonicalPath"></param>
        /// <returns></returns>
        public static string ConvertToDistinguishedName(string canonicalPath)
        {
            return ConvertToDistinguishedName(canonicalPath, string.Empty);
        }

        /// <summary>
        /// Converts the specified canonical path to a distinguished name.
        /// </summary>
        /// <param name="canonicalPath"></param>
        /// <param name="domainController">The Fully Qualified Domain Name (FQDN) or NetBIOS server name to connect to.</param>
        /// <returns></returns>
        public static string ConvertToDistinguishedName(string canonicalPath, string domainController)
        {
            try
            {
                return ConvertToDistinguishedNameInternal(canonicalPath, domainController);
            }
            catch (Exception exception)
            {
                if (!string.IsNullOrEmpty(domainController))
                {
                    throw new ActiveDirectorySupportException(string.Format(ActiveDirectorySupportResources.ConvertToDistinguishedNameDomainControllerException, canonicalPath, domainController, exception.Message), exception);
                }

                throw new ActiveDirectorySupportException(string.Format(ActiveDirectorySupportResources.ConvertToDistinguishedNameException, canonicalPath, exception.Message), exception);
            }
        }

        /// <summary>
        /// Converts the specified canonical path to a distinguished name.
        /// </summary>
        /// <param name="canonicalPath"></param>
        /// <param name="domainController">The Fully Qualified Domain Name (FQDN) or NetBIOS server name to connect to.</param>
        /// <returns></returns>
        private static string ConvertToDistinguishedNameInternal(string canonicalPath, string domainController)
        {
            // Create constant, set validate paramenters
            string remainingName = StringSupport.Replace(canonicalPath, @"LDAP://", string.Empty);
            // A trailing slash is added so that a bare domain such as "corp.local" is read as the
            // canonical name of its root.
            remainingName = remainingName.EndsWith("/") ? remainingName : string.Format("{0}/", remainingName);
            const ADS_NAME_TYPE_ENUM nameSetType = ADS_NAME_TYPE_ENUM.ADS_NAME_TYPE_CANONICAL;
            const ADS_NAME_TYPE_ENUM nameGetType = ADS_NAME_TYPE_ENUM.ADS_NAME_TYPE_1779;

            // Format parameters for name of class
            ADS_NAME_INITTYPE_ENUM nameInitType = string.IsNullOrEmpty(domainController) ? ADS_NAME_INITTYPE_ENUM.ADS_NAME_INITTYPE_GC : ADS_NAME_INITTYPE_ENUM.ADS_NAME_INITTYPE_SERVER;

            // Create new NameTranslate COM object instance
            object reference = Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("274FAE1F-3626-11d1-A3A4-00C04FB950DC")));

            // Initialize object by specifying name type to translate from
            NameTranslate nameTranslate = (NameTranslate)reference;
            nameTranslate.Init((int)nameInitType, domainController);

            // Perform translation, replacing name delimiters accordingly
            nameTranslate.Set((int)nameSetType, remainingName);
            string name = nameTranslate.Get((int)nameGetType).Replace("/", @"\/");
            return StringSupport.CleanString(name);
        }

        /// <summary>
        /// Gets a value indicating whether the specified object exists.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool GetObjectExists(string path)
        {
            return GetObjectExists(path, string.Empty);
        }

        /// <summary>
        /// Gets a value indicating whether the specified object exists.
        /// </summary>
        /// <param name="path"></param>
        /// <param name="domainController">The Fully Qualified Domain Name (FQDN) or NetBIOS server name to connect to.</param>
        /// <returns></returns>
        public static bool GetObjectExists(string path, string domainController)
        {
            try
            {
                // Convert the specified path to a distinguished name
                string distinguishedName = ConvertToDistinguishedNameInternal(path, domainController);

                // Seed the executing domain controller as needed
                distinguishedName = string.IsNullOrEmpty(domainController) ? string.Format("LDAP://{0}", distinguishedName) : string.Format("LDAP://{0}/{1}", domainController, distinguishedName);

                // Validate this entry ensuring it actually exists, domain queries against GC's return false even if query should yield true to an LDAP query
                return DirectoryEntry.Exists(distinguishedName);
            }
            catch (Exception exception)
            {
                // Get a reference to the actual exception which is causing the problem
                if (exception is COMException && ((COMException)exception).HResult == -2147016426)
                {
                    return false;
                }

                if (!string.IsNullOrEmpty(domainController))
                {
                    throw new ActiveDirectorySupportException(string.Format(ActiveDirectorySupportResources.GetObjectExistsDomainControllerException, path, domainController, exception.Message), exception);
                }

                throw new ActiveDirectorySupportException(string.Format(ActiveDirectorySupportResources.GetObjectExistsException, path, exception.Message), exception);
            }
        }

        /// <summary>
        /// Gets the schema class name of the specified object.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetObjectSchemaClassName(string path)
        {
            return GetObjectSchemaClassName(path, string.Empty);
        }

        /// <summary>
        /// Gets the schema class name of the specified object.
        /// </summary>
        /// <param name="path"></param>
        /// <param name="domainController">The Fully Qualified Domain Name (FQDN) or NetBIOS server name to connect to.</param>
        /// <returns></returns>
        public static string GetObjectSchemaClassName(string path, string domainController)
        {
            try
            {
                // Convert the specified path to a distinguished name
                string distinguishedName = ConvertToDistinguishedName(path, domainController);

                // Configure domain controller as needed
                distinguishedName = string.IsNullOrEmpty(domainController) ? string.Format("LDAP://{0}", distinguishedName) : string.Format("LDAP://{0}/{1}", domainController, distinguishedName);

                // Retrieve schema class name from LDAP connection object
                using (DirectoryEntry entry = new DirectoryEntry(distinguishedName))
                {
                    return entry.SchemaClassName;
                }
            }
            catch (Exception exception)
            {
                if (!string.IsNullOrEmpty(domainController))
                {
                    throw new ActiveDirectorySupportException(string.Format(ActiveDirectorySupportResources.GetObjectSchemaClassNameDomainControllerException, path, domainController, exception.Message), exception);
                }

                throw new ActiveDirectorySupportException(string.Format(ActiveDirectorySupportResources.GetObjectSchemaClassName, path, exception.Message), exception);
            }
        }

        /// <summary>
        /// Converts the specified IADsLargeInteger to a long.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static long ConvertToLong(IADsLargeInteger value)
        {
            try
            {
                // LowPart is cast to uint so a low word of 0x80000000 or more is not
                // sign-extended. For example HighPart 1 and LowPart -1 give 4294967296 +
                // 4294967295 = 8589934591.
                return (uint)value.LowPart + ((long)value.HighPart << 32);
            }
            catch (Exception exception)
            {
                throw new ActiveDirectorySupportException(string.Format(ActiveDirectorySupportResources.ConvertToLongException, exception.Message), exception);
            }
        }

        /// <summary>
        /// Converts the specified IADsLargeInteger to a DateTime which has a version of value delimited to DateTimeKind.Utc.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static DateTime ConvertToDateTime(IADsLargeInteger value)
        {
            try
            {
                // The 64-bit value is a FILETIME count of 100 ns ticks since 1601 in UTC. Values
                // such as 0x7FFFFFFFFFFFFFFF, used for "never", are out of range and end up in the
                // catch.
                return System.DateTime.FromFileTimeUtc((uint)value.LowPart + ((long)value.HighPart << 32));
            }
            catch (Exception exception)
            {
                throw new ActiveDirectorySupportException(string.Format(ActiveDirectorySupportResources.ConvertToDateTimeException, exception.Message), exception);
            }
        }
    }
}

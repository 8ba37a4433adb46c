using System;
using System.DirectoryServices.ActiveDirectory;
using ActiveDirectoryDomainSupportResources = CALSANEX.XIA.Support.Resources.ActiveDirectoryDomainSupport;

namespace CALSANEX.XIA.Support
{
    /// <summary>
    /// ActiveDirectoryDomainSupport is a collection of static methods and properties to assit with Active Directory domain functionality.
    /// </summary>
    public static class ActiveDirectoryDomainSupport
    {
        /// <summary>
        /// Gets the child domain names for a specified domain.
        /// </summary>
        /// <param name="domainName"></param>
        /// <returns></returns>
        public static SerializableStringCollection GetChildDomainNames(string domainName)
        {
            return GetChildDomainNames(domainName, true);
        }

        /// <summary>
        /// Gets the child domain names for a specified domain.
        /// </summary>
        /// <param name="domainName"></param>
        /// <param name="recurse"></param>
        /// <returns></returns>
        public static SerializableStringCollection GetChildDomainNames(string domainName, bool recurse)
        {
            SerializableStringCollection domainNames = new SerializableStringCollection();
            // Names are appended depth-first, each child before its own descendants. The domain
            // itself is never included.
            RecurseGetChildDomainNames(domainName, domainNames, recurse);
            return domainNames;
        }

        /// <summary>
        /// Recursively gets the child domain names for a specified domain.
        /// </summary>
        /// <param name="domainName"></param>
        /// <param name="domainNames"></param>
        /// <param name="recurse"></param>
        private static void RecurseGetChildDomainNames(string domainName, SerializableStringCollection domainNames, bool recurse)
        {
            try
            {
                // Connect to the supplied domain
                Domain domain = Domain.GetDomain(new DirectoryContext(DirectoryContextType.Domain, domainName));

                // Iterate through each child domain container attempting to resolve those domain names
                foreach (Domain childDomain in domain.Children)
                {
                    domainNames.Add(childDomain.Name);

                    // Iterate through each child domain's children recursively as needed
                    if (recurse)
                    {
                        RecurseGetChildDomainNames(childDomain.Name, domainNames, recurse);
                    }
                }
            }
            catch (Exception exception)
            {
                // The exception is passed as a format argument rather than as the inner exception,
                // so the cause survives only as text.
                throw new ActiveDirectorySupportException(string.Format(ActiveDirectoryDomainSupportResources.GetChildDomainNamesException, domainName, exception.Message, exception));
            }
        }

        /// <summary>
        /// Gets the domain funcational level from the current domain.
        /// </summary>
        /// <returns></returns>
        public static ActiveDirectoryDomainFunctionalLevel GetDomainFunctionalLevel()
        {
            try
            {
                // Determine the functional level by accessing the domain's functionality setting in RootDSE
                return GetDomainFunctionalLevelInternal(Domain.GetComputerDomain().Name);
            }
            catch (Exception exception)
            {
                throw new ActiveDirectorySupportException(string.Format(ActiveDirectoryDomainSupportResources.GetDomainFunctionalLevelDefaultException, exception.Message));
            }
        }

        /// <summary>
        /// Gets the domain funcational level from the specified domain.
        /// </summary>
        /// <param name="domain"></param>
        /// <returns></returns>
        public static ActiveDirectoryDomainFunctionalLevel GetDomainFunctionalLevel(Domain domain)
        {
            try
            {
                // Determine the functional level by accessing the domain's functionality setting in RootDSE
                return GetDomainFunctionalLevelInternal(domain.Name);
            }
            catch (Exception exception)
            {
                throw new ActiveDirectorySupportException(string.Format(ActiveDirectoryDomainSupportResources.GetDomainFunctionalLevel, domain.Name, exception.Message));
            }
        }

        /// <summary>
        /// Gets the domain funcational level from the specified domain name.
        /// </summary>
        /// <param name="domainName"></param>
        /// <returns></returns>
        public static ActiveDirectoryDomainFunctionalLevel GetDomainFunctionalLevel(string domainName)
        {
            try
            {
                // Determine the functional level by accessing the domain's functionality setting in RootDSE
                return GetDomainFunctionalLevelInternal(domainName);
            }
            catch (Exception exception)
            {
                throw new ActiveDirectoryDomainSupportException(string.Format(ActiveDirectoryDomainSupportResources.GetDomainFunctionalLevel, domainName, exception.Message), exception);
            }
        }

        /// <summary>
        /// Gets the domain funcational level from the specified domain name.
        /// </summary>
        /// <param name="domainName"></param>
        /// <returns></returns>
        private static ActiveDirectoryDomainFunctionalLevel GetDomainFunctionalLevelInternal(string domainName)
        {
            // Connect to RootDSE and retrieve function functionality
            System.DirectoryServices.DirectoryEntry domainRoot = new System.DirectoryServices.DirectoryEntry(string.Format(@"LDAP://{0}", domainName));
            // Functionality is read from RootDSE, while nTMixedDomain is read from the domain
            // object itself; the two use separate binds.
            System.DirectoryServices.DirectoryEntry rootDSE = new System.DirectoryServices.DirectoryEntry(string.Format(@"LDAP://{0}/RootDSE", domainName));
            // A RootDSE without domainFunctionality is treated as level 0.
            int functionality = rootDSE.Properties.Contains("domainFunctionality") ? Int32.Parse((string)rootDSE.Properties["domainFunctionality"].Value) : 0;
            // nTMixedDomain is needed only to split level 0 into mixed and native mode. The cast
            // throws if the attribute is missing.
            bool mixedMode = (int)domainRoot.Properties["nTMixedDomain"].Value > 0 ? true : false;

            // Determine the functional level by analyzing functionality setting in RootDSE
            // Additional information can be found at:
            // http://msdn.microsoft.com/en-us/library/cc223207.aspx
            if (functionality == 0 & mixedMode)
            {
                return ActiveDirectoryDomainFunctionalLevel.Windows2000Mixed;
            }
            else if (functionality == 0 && !mixedMode)
            {
                return ActiveDirectoryDomainFunctionalLevel.Windows2000Native;
            }
            else if (functionality == 1)
            {
                return ActiveDirectoryDomainFunctionalLevel.WindowsServer2003Interim;
            }
            else if (functionality == 2)
            {
                return ActiveDirectoryDomainFunctionalLevel.WindowsServer2003;
            }
            else if (functionality == 3)
            {
                return ActiveDirectoryDomainFunctionalLevel.WindowsServer2008;
            }
            else if (functionality == 4)
            {
                return ActiveDirectoryDomainFunctionalLevel.WindowsServer2008R2;
            }
            else if (functionality == 5)
            {
                return ActiveDirectoryDomainFunctionalLevel.WindowsServer2012;
            }
            else if (functionality == 6)
            {
                return ActiveDirectoryDomainFunctionalLevel.WindowsServer2012R2;
            }
            else if (functionality == 7)
            {
                return ActiveDirectoryDomainFunctionalLevel.WindowsServer2016;
            }
            else if (functionality == 10)
            {
                return ActiveDirectoryDomainFunctionalLevel.WindowsServer2025;
            }
            else
            {
                throw new ArgumentException(string.Format(ActiveDirectoryDomainSupportResources.DomainFunctionalityUnknownException, functionality));
            }
        }

        /// <summary>
        /// Gets the forest funcational level from the current forest.
        /// </summary>
        /// <returns></returns>
        public static ActiveDirectoryForestFunctionalLevel GetForestFunctionalLevel()
        {
            try
            {
                // Determine the functional level by accessing the domain's functionality setting in RootDSE
                return GetForestFunctionalLevelInternal(Domain.GetComputerDomain().Forest.Name);
            }
            catch (Exception exception)
            {
                throw new ActiveDirectorySupportException(string.Format(ActiveDirectoryDomainSupportResources.GetForestFunctionalLevelDefaultException, exception.Message));
            }
        }

        /// <summary>
        /// Gets the forest funcational level from the specified forest.
        /// </summary>
        /// <returns></returns>
        public static ActiveDirectoryForestFunctionalLevel GetForestFunctionalLevel(string forestName)
        {
            try
            {
                // Determine the functional level by accessing the domain's functionality setting in RootDSE
                return GetForestFunctionalLevelInternal(forestName);
            }
            catch (Exception exception)
            {
                throw new ActiveDirectoryDomainSupportException(string.Format(ActiveDirectoryDomainSupportResources.GetForestFunctionalLevelException, forestName, exception.Message));
            }
        }

        /// <summary>
        /// Gets the forest funcational level from the specified forest.
        /// </summary>
        /// <param name="forest"></param>
        /// <returns></returns>
        public static ActiveDirectoryForestFunctionalLevel GetForestFunctionalLevel(Forest forest)
        {
            try
            {
                return GetForestFunctionalLevelInternal(forest.Name);
            }
            catch (Exception exception)
            {
                throw new ActiveDirectorySupportException(string.Format(ActiveDirectoryDomainSupportResources.GetForestFunctionalLevelException, forest.Name, exception.Message));
            }
        }

        /// <summary>
        /// Gets the forest funcational level from the specified forest.
        /// </summary>
        /// <param name="forestName"></param>
        /// <returns></returns>
        private static ActiveDirectoryForestFunctionalLevel GetForestFunctionalLevelInternal(string forestName)
        {
            System.DirectoryServices.DirectoryEntry rootDSE = new System.DirectoryServices.DirectoryEntry(string.Format(@"LDAP://{0}/RootDSE", forestName));
            int functionality = rootDSE.Properties.Contains("forestFunctionality") ? Int32.Parse((string)rootDSE.Properties["forestFunctionality"].Value) : 0;

            // Determine the functional level by analyzing functionality setting in forest
            if (functionality == 10)
            {
                return ActiveDirectoryForestFunctionalLevel.WindowsServer2025;
            }

            // Any other raw value must match a defined enum member, otherwise an unknown-level
            // exception is thrown.
            if (!EnumSupport.IsEnumResolved((ActiveDirectoryForestFunctionalLevel)functionality))
            {
                throw new ArgumentException(string.Format(ActiveDirectoryDomainSupportResources.ForestFunctionalityUnknownException, functionality));
            }

            return (ActiveDirectoryForestFunctionalLevel)functionality;
        }
    }
}

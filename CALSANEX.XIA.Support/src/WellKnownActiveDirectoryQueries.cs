namespace CALSANEX.XIA.Support
{
    /// <summary>
    /// WellKnownActiveDirectoryQueries is a collection of static methods and properties to provide Active Directory query string values.
    /// </summary>
    public static class WellKnownActiveDirectoryQueries
    {
        /// <summary>
        /// Gets all query string values for DisabledUserAccounts.
        /// </summary>
        public static string DisabledUserAccounts
        {
            get
            {
                // Bit 2 of userAccountControl is ACCOUNTDISABLE; the OID is the bitwise-AND
                // matching rule.
                return "(&(objectCategory=person)(objectClass=user)(userAccountControl:1.2.840.113556.1.4.803:=2))";
            }
        }

        /// <summary>
        /// Gets all query string values for EmptySecurityGroups.
        /// </summary>
        public static string EmptySecurityGroups
        {
            get
            {
                // 2147483648 is the security-group bit of groupType. "!member=*" matches groups
                // whose member attribute is empty.
                return "(&(objectCategory=group)(objectClass=group)(groupType:1.2.840.113556.1.4.803:=2147483648)(!member=*))";
            }
        }

        /// <summary>
        /// Gets all query string values for EnabledUserAccounts.
        /// </summary>
        public static string EnabledUserAccounts
        {
            get
            {
                return "(&(objectCategory=person)(objectClass=user)(!userAccountControl:1.2.840.113556.1.4.803:=2))";
            }
        }

        /// <summary>
        /// Gets all query string values for ExchangeServers.
        /// </summary>
        public static string ExchangeServers
        {
            get
            {
                return "(&(objectClass=msExchExchangeServer)(!(objectClass=msExchExchangeServerPolicy))(!(objectClass=msExchExchangeTransportServer)))";
            }
        }

        /// <summary>
        /// Gets all query string values for PasswordNeverExpires.
        /// </summary>
        public static string PasswordNeverExpires
        {
            get
            {
                // 65536 is the DONT_EXPIRE_PASSWORD bit of userAccountControl.
                return "(&(objectCategory=person)(objectClass=user)(userAccountControl:1.2.840.113556.1.4.803:=65536))";
            }
        }

        /// <summary>
        /// Gets all query string values for SecurityGroups.
        /// </summary>
        public static string SecurityGroups
        {
            get
            {
                return "(&(objectCategory=group)(objectClass=group)(groupType:1.2.840.113556.1.4.803:=2147483648))";
            }
        }

        /// <summary>
        /// Gets all query string values for WindowsServers.
        /// </summary>
        public static string WindowsServers
        {
            get
            {
                // Computer accounts carry objectClass user, so both tests select only machines.
                // Enabled servers are found by a case-insensitive "server" substring in
                // operatingSystem.
                return "(&(&(&(objectCategory=computer)(objectClass=user)(!useraccountcontrol:1.2.840.113556.1.4.803:=2)(operatingSystem=*server*))))";
            }
        }

        /// <summary>
        /// Gets all query string values for WindowsWorkstations.
        /// </summary>
        public static string WindowsWorkstations
        {
            get
            {
                // Workstations are enabled computers whose operatingSystem does not contain
                // "server". Computers with no operatingSystem value also match.
                return "(&(&(&(objectCategory=computer)(objectClass=user)(!useraccountcontrol:1.2.840.113556.1.4.803:=2)(!operatingSystem=*server*))))";
            }
        }

        /// <summary>
        /// Gets all query string values for WindowsMachines.
        /// </summary>
        public static string WindowsMachines
        {
            get
            {
                return "(&(&(objectCategory=computer)(objectClass=user)(!useraccountcontrol:1.2.840.113556.1.4.803:=2)))";
            }
        }
    }
}

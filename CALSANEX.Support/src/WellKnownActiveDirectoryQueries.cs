using System;

namespace CALSANEX.Support
{
  /// <summary>
  /// This is a utility class used for building LDAP queries. Authentication method 
  /// on the searcher must be set to options.Secure.
  /// </summary>
  public static class WellKnownActiveDirectoryQueries
  {
    /// <summary>
    /// Gets a list of disabled user accounts.
    /// </summary>
    public static String DisabledUserAccounts { get { return @"(&(objectCategory=person)(objectClass=user)(userAccountControl:1.2.840.113556.1.4.803:=2))"; } }

    /// <summary>
    /// Gets a list of security groups that are empty.
    /// </summary>
    public static String EmptySecurityGroups { get { return @"(&(objectCategory=group)(objectClass=group)(groupType:1.2.840.113556.1.4.803:=2147483648)(!member=*))"; } }

    /// <summary>
    /// Gets a list of enabled user accounts.
    /// </summary>
    public static String EnabledUserAccounts { get { return @"(&(objectCategory=person)(objectClass=user)(!userAccountControl:1.2.840.113556.1.4.803:=2))"; } }

    /// <summary>
    /// Gets a list of exchange servers.
    /// </summary>
    public static String ExchangeServers { get { return @"(&(objectClass=msExchExchangeServer)(!(objectClass=msExchExchangeServerPolicy))(!(objectClass=msExchExchangeTransportServer)))"; } }

    /// <summary>
    /// Gets a list of user accounts where the password will never expire.
    /// </summary>
    public static String PasswordNeverExpires { get { return @"(&(objectCategory=person)(objectClass=user)(userAccountControl:1.2.840.113556.1.4.803:=65536))"; } }

    /// <summary>
    /// Gets an active list of all security groups.
    /// </summary>
    public static String SecurityGroups { get { return @"(&(objectCategory=group)(objectClass=group)(groupType:1.2.840.113556.1.4.803:=2147483648))"; } }

    /// <summary>
    /// Gets an active list of Windows servers.
    /// </summary>
    public static String WindowsServers { get { return @"(&(&(&(objectCategory=computer)(objectClass=user)(!useraccountcontrol:1.2.840.113556.1.4.803:=2)(operatingSystem=*server*))))"; } }

    /// <summary>
    /// Gets an active list of Windows workstations.
    /// </summary>
    public static String WindowsWorkstations { get { return @"(&(&(&(objectCategory=computer)(objectClass=user)(!useraccountcontrol:1.2.840.113556.1.4.803:=2)(!operatingSystem=*server*))))"; } }

    /// <summary>
    /// Gets an active list of all Windows machines.
    /// </summary>
    public static String WindowsMachines { get { return @"(&(&(objectCategory=computer)(objectClass=user)(!useraccountcontrol:1.2.840.113556.1.4.803:=2)))"; } }
  }//End WellKnownActiveDirectoryQueries
}//End Namespace

using System;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.Management;
using ActiveDs;
using CALSANEX.Support;

namespace CALSANEX.XIA.Support
{
  /// <summary>
  /// Converts between canonical paths ("contoso.com/OU"), distinguished names and NetBIOS names
  /// through NameTranslate against the global catalog, and reads the local machine's domain role
  /// through WMI.
  /// </summary>
  public class DirectorySupport
  {
    /// <summary>
    /// Only these schema classes are accepted as targets by GetDirectoryEntry, and so by
    /// FromCanonical. Replacing the collection changes which objects are accepted for the whole
    /// process.
    /// </summary>
    static SerializableStringCollection _AllowedTargets = new SerializableStringCollection(
      new string[] { "domainDNS", "organizationalUnit", "container", "configuration" });

    public static SerializableStringCollection AllowedTargets
    {
      get
      {
        return _AllowedTargets;
      }
      set
      {
        _AllowedTargets = value;
      }
    }

    /// <summary>
    /// Converts the canonical (friendly format) directory path to a standard LDAP
    /// path avaialble via LDAP://DomainDNS/DN= or LDAP://DomainDNS.  In addition,
    /// this method verifies the existence of the provided canonical path.  If the
    /// path does not exist or is invalid, an exception is thrown.
    /// </summary>
    /// <param name="LDAPPath"></param>
    /// <returns></returns>
    public static LDAPPathInformation FromCanonical(string LDAPPath)
    {
      LDAPPathInformation Details = new LDAPPathInformation();

      try
      {
        if (string.IsNullOrEmpty(LDAPPath))
        {
          throw new ArgumentException(Support.Resources.DirectorySupport.LDAPPathEmpty);
        }

        if (LDAPPath.EndsWith("/"))
        {
          LDAPPath = LDAPPath.Substring(0, LDAPPath.Length - 1);
        }

        Details.CanonicalName = LDAPPath;
        Details.DomainDNS = ExtractDomanDNS(LDAPPath);
        Details.DomainDN = GetDomainDN(Details.DomainDNS);
        Details.DistinguishedName = DirectorySupport.GetDistinguishedName(LDAPPath);

        // If there is no trailing distinguishedName (i.e. LDAP://DomainDNS/OU) we
        // are using a DomainDNS root path (i.e. LDAP://DomainDNS).
        if (string.IsNullOrEmpty(Details.DistinguishedName))
        {
          Details.DistinguishedName = Details.DomainDN;
          Details.DirectoryEntry = DirectorySupport.GetDirectoryEntry(Details.CanonicalName);
        }
        else
        {
          Details.DirectoryEntry = GetDirectoryEntry(Details.DistinguishedName);
        }

        return Details;
      }
      catch (Exception Ex)
      {
        // Every failure, including the empty-path argument error, is wrapped in
        // ApplicationException with the inner exception kept, so callers only need to catch that
        // one type.
        throw new ApplicationException(string.Format(Support.Resources.DirectorySupport.ConvertPathFailed, LDAPPath, Ex.Message), Ex);
      }
    }

    private static string ExtractDomanDNS(string LDAPPath)
    {
      if (!LDAPPath.StartsWith("LDAP://"))
      {
        throw new ArgumentException(string.Format(Support.Resources.DirectorySupport.LDAPPathInvalid));
      }

      string Result = LDAPPath.Replace("LDAP://", string.Empty);

      if (Result.Contains("/"))
      {
        Result = Result.Split(new char[] { char.Parse("/") }, StringSplitOptions.RemoveEmptyEntries)[0];
      }

      return Result;
    }

    private static string GetDomainDN(string DomainDNS)
    {
      try
      {
        DirectoryEntry De = new DirectoryEntry(string.Format("LDAP://{0}", DomainDNS));
        return DirectorySupport.GetDistinguishedName(De);
      }
      catch (Exception Ex)
      {
        throw new ApplicationException(string.Format(Support.Resources.DirectorySupport.GetDistinguishedNameFailed, DomainDNS, Ex.Message));
      }
    }

    /// <summary>
    /// Determines the Canonical DNS-Style name {for example path:
    /// LDAP://DomainDC=contos,DC=com/OU=UserAccounts,DC=Contos,DC=com will result in
    /// return value "contoso.com/UserAccounts"} based on the DirectoryEntry object
    /// path and returns the full name.
    /// </summary>
    /// <param name="Entry"></param>
    public static string GetCanonicalName(DirectoryEntry Entry)
    {
      return GetCanonicalName(GetDistinguishedName(Entry));
    }

    /// <summary>
    /// Creates a mapping of the DistinguishedName object to the Canonical name of the
    /// entry (DomainDC=contos,DC=com/OU=UserAccounts,DC=Contos,DC=com =>
    /// contoso.com/UserAccounts).
    /// </summary>
    /// <param name="DistinguishedName"></param>
    /// <returns></returns>
    public static string GetCanonicalName(string DistinguishedName)
    {
      try
      {
        // Init with the GC type binds to the global catalog, so a translation needs the machine to
        // reach a domain it can resolve.
        DistinguishedName = StringSupport.Replace(DistinguishedName, "LDAP://", string.Empty);
        NameTranslate Translator = (NameTranslate)Activator.CreateInstance(System.Runtime.InteropServices.Marshal.GetTypeFromCLSID(new Guid("{274FAE1F-3626-11D1-A3A4-00C04FB950DC}")));
        Translator.Init((int)ADS_NAME_INITTYPE_ENUM.ADS_NAME_INITTYPE_GC, string.Empty);
        Translator.Set((int)ADS_NAME_TYPE_ENUM.ADS_NAME_TYPE_1779, DistinguishedName);

        string FullDomainDNS = Translator.Get((int)ADS_NAME_TYPE_ENUM.ADS_NAME_TYPE_CANONICAL);

        // Remove any trailing slash returned by the Name Translation Service.
        if (FullDomainDNS.EndsWith("/"))
          FullDomainDNS = FullDomainDNS.Substring(0, FullDomainDNS.Length - 1);

        return FullDomainDNS;
      }
      catch (Exception Ex)
      {
        throw new DirectorySupportException(string.Format(Support.Resources.DirectorySupport.GetDNSNameException, DistinguishedName, Ex.Message), Ex);
      }
    }

    public static string GetNetBIOS(string DistinguishedName)
    {
      return GetNetBIOS(DistinguishedName, true);
    }

    public static string GetNetBIOS(string DistinguishedName, bool TolerateExceptions)
    {
      try
      {
        DistinguishedName = StringSupport.Replace(DistinguishedName, "LDAP://", string.Empty);
        NameTranslate Translator = (NameTranslate)Activator.CreateInstance(System.Runtime.InteropServices.Marshal.GetTypeFromCLSID(new Guid("{274FAE1F-3626-11D1-A3A4-00C04FB950DC}")));
        Translator.Init((int)ADS_NAME_INITTYPE_ENUM.ADS_NAME_INITTYPE_GC, string.Empty);
        Translator.Set((int)ADS_NAME_TYPE_ENUM.ADS_NAME_TYPE_1779, DistinguishedName);

        string FullNetBiosName = Translator.Get((int)ADS_NAME_TYPE_ENUM.ADS_NAME_TYPE_NT4);

        return FullNetBiosName;
      }
      catch (Exception Ex)
      {
        if (TolerateExceptions)
        {
          // In tolerant mode the input, with its LDAP prefix already removed, is returned
          // unchanged, so the caller cannot tell a failed translation apart from a successful one.
          return DistinguishedName;
        }
        else
        {
          throw new DirectorySupportException(string.Format(Support.Resources.DirectorySupport.GetNetBIOSException, DistinguishedName, Ex.Message), Ex);
        }
      }
    }

    /// <summary>
    /// Returns the NetBIOS name of the domain given the domain.  For example if the
    /// domain is contoso.com, the NetBIOS name may be CONTOSO.
    /// </summary>
    /// <param name="DomainName"></param>
    /// <returns></returns>
    public static string GetNetBIOSName(string DomainName)
    {
      try
      {
        // Canonical domain names must end with "/" for NameTranslate. "contoso.com" becomes
        // "contoso.com/", and the NT4 result "CONTOSO\" then has its backslash removed.
        if (!DomainName.EndsWith("/"))
        {
          DomainName = string.Format("{0}/", DomainName);
        }

        NameTranslate Translator = (NameTranslate)Activator.CreateInstance(System.Runtime.InteropServices.Marshal.GetTypeFromCLSID(new Guid("{274FAE1F-3626-11D1-A3A4-00C04FB950DC}")));
        Translator.Init((int)ADS_NAME_INITTYPE_ENUM.ADS_NAME_INITTYPE_GC, string.Empty);

        Translator.Set((int)ADS_NAME_TYPE_ENUM.ADS_NAME_TYPE_CANONICAL, DomainName);

        string Result = Translator.Get((int)ADS_NAME_TYPE_ENUM.ADS_NAME_TYPE_NT4);
        return Result.Replace("\\", string.Empty);
      }
      catch (Exception Ex)
      {
        throw new DirectorySupportException(string.Format(Support.Resources.DirectorySupport.GetNetBIOSNameException, DomainName, Ex.Message), Ex);
      }
    }

    /// <summary>
    /// Uses NameTranslate to convert DNS-Style names (contoso.com/UserAccounts) to
    /// LDAP paths (DC=contoso,DC=com/OU=UserAccounts,DC-contoso,DC=com).
    /// </summary>
    /// <param name="LDAPPath"></param>
    private static string GetDistinguishedName(string LDAPPath)
    {
      string FullDomainDNS = LDAPPath.Replace("LDAP://", string.Empty);

      // A name without a slash is a bare domain. The empty result tells FromCanonical to use the
      // domain's own DN instead.
      if (!FullDomainDNS.Contains("/"))
      {
        return string.Empty;
      }
      else
      {
        NameTranslate Translator = (NameTranslate)Activator.CreateInstance(System.Runtime.InteropServices.Marshal.GetTypeFromCLSID(new Guid("{274FAE1F-3626-11D1-A3A4-00C04FB950DC}")));
        Translator.Init((int)ADS_NAME_INITTYPE_ENUM.ADS_NAME_INITTYPE_GC, string.Empty);
        Translator.Set((int)ADS_NAME_TYPE_ENUM.ADS_NAME_TYPE_CANONICAL, FullDomainDNS);

        string DistinguishedName = Translator.Get((int)ADS_NAME_TYPE_ENUM.ADS_NAME_TYPE_1779);

        return DistinguishedName;
      }
    }

    private static DirectoryEntry GetDirectoryEntry(string LDAPPath)
    {
      if (!LDAPPath.StartsWith("LDAP://"))
      {
        LDAPPath = string.Format("LDAP://{0}", LDAPPath);
      }

      // The existence check binds to the directory, then the constructor binds again. A missing
      // path raises an ArgumentException, which the caller later wraps.
      if (!DirectoryEntry.Exists(LDAPPath))
      {
        throw new ArgumentException(Support.Resources.DirectorySupport.DirectoryPathDoesNotExist);
      }

      DirectoryEntry DE = new DirectoryEntry(LDAPPath);

      if (!AllowedTargets.Contains(DE.SchemaClassName))
      {
        throw new ArgumentException(string.Format(Support.Resources.DirectorySupport.InvalidTargetSchemaClass, DE.SchemaClassName));
      }

      return DE;
    }

    /// <summary>
    /// Find any child domains that may exist under the specified domain.  This method
    /// recurses down the child hierarchy and adds all domain names to the Serializable
    /// string collection.
    /// </summary>
    /// <param name="ParentDomain"></param>
    /// <returns></returns>
    public static SerializableStringCollection FindChildDomains(string ParentDomain)
    {
      SerializableStringCollection Domains = new SerializableStringCollection();
      RecurseDomains(ParentDomain, Domains);

      return Domains;
    }

    private static void RecurseDomains(string ParentDomain, SerializableStringCollection DomainNames)
    {
      try
      {
        System.DirectoryServices.ActiveDirectory.Domain Domain =
          System.DirectoryServices.ActiveDirectory.Domain.GetDomain(new DirectoryContext(DirectoryContextType.Domain, ParentDomain));

        foreach (System.DirectoryServices.ActiveDirectory.Domain Child in Domain.Children)
        {
          // Names are added depth-first, so each child comes right before its own descendants. A
          // failure at any level discards the whole search.
          DomainNames.Add(Child.Name);

          // Recurse a little further.
          RecurseDomains(Child.Name, DomainNames);
        }
      }
      catch (Exception Ex)
      {
        // The inner exception is passed to string.Format as an extra argument, not to the
        // exception constructor.
        throw new DirectorySupportException(string.Format(Support.Resources.DirectorySupport.GetChildDomainsException, ParentDomain, Ex.Message, Ex));
      }
    }

    public static string GetDistinguishedName(DirectoryEntry Entry)
    {
      try
      {
        // This throws when the entry cannot be bound or lacks the attribute. Both cases are
        // reported with the entry's path.
        return Entry.Properties["distinguishedName"].Value.ToString();
      }
      catch (Exception Ex)
      {
        throw new InvalidOperationException(string.Format(Support.Resources.DirectorySupport.GetEntryDistinguishedNameFailed, Entry.Path, Ex.Message), Ex);
      }
    }

    public static bool IsDomainMember
    {
      get
      {
        // Contains DomainRole, which is:
        // 0 == Standalone Workstation
        // 1 == Member Workstation
        // 2 == Standalone Server
        // 3 == Member Server
        // 4 == Domain Controller
        // 5 == PDC
        using (ManagementObject ManObj = new ManagementObject(string.Format("Win32_ComputerSystem.Name='{0}'", Environment.MachineName)))
        {
          ManObj.Get();

          ushort DomainRole = (ushort)ManObj["DomainRole"];
          // Only roles 0 and 2 count as standalone. Roles 1 and 3 to 5, which include domain
          // controllers, count as members.
          bool Result = (DomainRole != 0 && DomainRole != 2);
          return Result;
        }
      }
    }

    public static bool IsDomainController
    {
      get
      {
        // Contains DomainRole, which is:
        // 0 == Standalone Workstation
        // 1 == Member Workstation
        // 2 == Standalone Server
        // 3 == Member Server
        // 4 == Domain Controller
        // 5 == PDC
        using (ManagementObject ManObj = new ManagementObject(string.Format("Win32_ComputerSystem.Name='{0}'", Environment.MachineName)))
        {
          ManObj.Get();

          ushort DomainRole = (ushort)ManObj["DomainRole"];
          bool Result = (DomainRole == 4 || DomainRole == 5);
          return Result;
        }
      }
    }
  }

  /// <summary>
  /// A plain holder for the forms of one path. The DirectoryEntry is created by FromCanonical, and
  /// releasing it is left to the caller.
  /// </summary>
  public class LDAPPathInformation
  {
    string _CanonicalName = "";
    string _DomainDNS = "";
    string _DomainDN = "";
    string _DistinguishedName = "";
    DirectoryEntry _DirectoryEntry;

    public override string ToString()
    {
      return string.Format( Support.Resources.DirectorySupport.String, CanonicalName, DomainDNS, DomainDN, DistinguishedName );
    }

    public static LDAPPathInformation FromCanonical( string LDAPPath )
    {
      return DirectorySupport.FromCanonical( LDAPPath );
    }

    /// <summary>
    /// The DNS-Style canonical full path (contoso.com/UserAccounts).
    /// </summary>
    public string CanonicalName
    {
      get
      {
        return _CanonicalName;
      }
      set
      {
        _CanonicalName = value;
      }
    }

    /// <summary>
    /// The DNS style Domain component (contoso.com).
    /// </summary>
    public string DomainDNS
    {
      get
      {
        return _DomainDNS;
      }
      set
      {
        _DomainDNS = value;
      }
    }

    /// <summary>
    /// The LDAP Domain suffix (DC=contoso,DC=com).
    /// </summary>
    public string DomainDN
    {
      get
      {
        return _DomainDN;
      }
      set
      {
        _DomainDN = value;
      }
    }

    /// <summary>
    /// The LDAP name with suffixes (DC=contoso,DC=com/OU=Users).
    /// </summary>
    public string DistinguishedName
    {
      get
      {
        return _DistinguishedName;
      }
      set
      {
        _DistinguishedName = value;
      }
    }

    public System.DirectoryServices.DirectoryEntry DirectoryEntry
    {
      get
      {
        return _DirectoryEntry;
      }
      set
      {
        _DirectoryEntry = value;
      }
    }
  }
}

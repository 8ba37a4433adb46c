using System;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.Runtime.Serialization;
using System.Security.Permissions;

using ActiveDirectoryDomainSupportResource = CALSANEX.Support.Resources.ActiveDirectoryDomainSupport;

namespace CALSANEX.Support
{
  /// <summary>
  /// This class is an exception that is thrown by ActiveDirectoryDomainSupport class methods.
  /// </summary>
  [Serializable()]
  public class ActiveDirectoryDomainSupportException : System.Exception
  {
    /// <summary>
    /// Initializes a new instance of the ActiveDirectoryDomainSupportException class.
    /// </summary>
    public ActiveDirectoryDomainSupportException()
      : base()
    {
    }//End ActiveDirectoryDomainSupportException

    /// <summary>
    /// Initializes a new instance of the ActiveDirectoryDomainSupportException class.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    public ActiveDirectoryDomainSupportException(String message)
      : base(message)
    {
    }//End ActiveDirectoryDomainSupportException

    /// <summary>
    /// Initializes a new instance of the ActiveDirectoryDomainSupportException class.
    /// </summary>
    /// <param name="message">The error message that explains the reason for the exception.</param>
    /// <param name="inner">The exception that is the cause of the current exception. If the innerException parameter is not a null reference, 
    /// the current exception is raised in a catch block that handles the inner exception.</param>
    public ActiveDirectoryDomainSupportException(String message, Exception inner)
      : base(message, inner)
    {
    }//End ActiveDirectoryDomainSupportException

    /// <summary>
    /// Initializes a new instance of the ActiveDirectoryDomainSupportException class.
    /// </summary>
    /// <param name="info">The System.Runtime.Serialization.SerializationInfo that holds the serialized object data about the exception being thrown.</param>
    /// <param name="context">The System.Runtime.Serialization.SerializationInfo that holds the serialized object data about the exception being thrown.</param>
    protected ActiveDirectoryDomainSupportException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }//End ActiveDirectoryDomainSupportException
  }//End ActiveDirectoryDomainSupportException

  /// <summary>
  /// This is a utility class used for Active Directory domain tasks.
  /// </summary>
  public static class ActiveDirectoryDomainSupport
  {
    /// <summary>
    /// Gets a collection of child domain names.
    /// </summary>
    /// <param name="domainName">The domain for which to enumerate child domains.</param>
    public static SerializableStringCollection GetChildDomainNames(String domainName)
    {
      // By default child domains are followed to every depth, not just one level.
      return GetChildDomainNames(domainName, true);
    }//End GetChildDomainNames

    /// <summary>
    /// Gets a collection of child domain names.
    /// </summary>
    /// <param name="domainName">The domain for which to enumerate child domains.</param>
    /// <param name="recurse">Whether or not to enumerate the child domains of child domains.</param>
    public static SerializableStringCollection GetChildDomainNames(String domainName, Boolean recurse)
    {
      //Declare the local variable and instantiate it immediately
      SerializableStringCollection domainNames = new SerializableStringCollection();

      //Get a recursive look at the domain names
      RecurseGetChildDomainNames(domainName, domainNames, recurse);

      //Return the output
      return domainNames;
    }//End GetChildDomainNames

    /// <summary>
    /// Recurses the child domain names.
    /// </summary>
    /// <param name="domainName">Name of the domain.</param>
    /// <param name="recurse">Whether or not to enumerate the child domains of child domains.</param>
    /// <param name="domainNames">The domain names.</param>
    private static void RecurseGetChildDomainNames(String domainName, SerializableStringCollection domainNames, Boolean recurse)
    {
      // The walk is depth first, so each child is listed before its own children. Names are not
      // sorted or de-duplicated. A failure at any depth aborts the whole walk. It is re-wrapped at
      // every level on the way up, so its message nests once per level.
      try
      {
        //Loop through the child domains
        foreach (Domain current in Domain.GetDomain(new DirectoryContext(DirectoryContextType.Domain, domainName)).Children)
        {
          //Add the child domain name to the result set
          domainNames.Add(current.Name);

          //Do we need to dig down further?
          if (recurse)
          {
            //Recurse the structure
            RecurseGetChildDomainNames(current.Name, domainNames, recurse);
          }//End If
        }//End foreach
      }
      catch (Exception ex)
      {
        //Throw a meaningful exception
        throw new ActiveDirectorySupportException(
        String.Format(ActiveDirectoryDomainSupportResource.GetChildDomainNamesException, domainName, ex.Message), ex);
      }//End Try/Catch
    }//End RecurseGetChildDomainNames

    /// <summary>
    /// Gets the domain functional level.
    /// </summary>
    public static ActiveDirectoryDomainFunctionalLevel GetDomainFunctionalLevel()
    {
      // Uses the domain this computer is joined to, so a computer outside any domain fails here
      // and the failure is wrapped.
      try
      {
        //Call the internal method using the current domain name
        return GetDomainFunctionalLevelInternal(Domain.GetComputerDomain().Name);
      }
      catch (Exception ex)
      {
        //Throw a meaningful exception
        throw new ActiveDirectorySupportException(
        String.Format(ActiveDirectoryDomainSupportResource.GetDomainFunctionalLevelDefaultException, ex.Message));
      }//End Try/Catch
    }//End GetDomainFunctionalLevel

    /// <summary>
    /// Gets the domain functional level.
    /// </summary>
    /// <param name="domain">The domain to test during the call.</param>
    public static ActiveDirectoryDomainFunctionalLevel GetDomainFunctionalLevel(Domain domain)
    {
      // Only the domain's name is used, and the level is read freshly over LDAP rather than from
      // the Domain object.
      try
      {
        //Send the call into the internal method
        return GetDomainFunctionalLevelInternal(domain.Name);
      }
      catch (Exception ex)
      {
        //Throw a meaningful exception
        throw new ActiveDirectorySupportException(
        String.Format(ActiveDirectoryDomainSupportResource.GetDomainFunctionalLevel, domain.Name, ex.Message));
      }//End Try/Catch
    }//End GetDomainFunctionalLevel

    /// <summary>
    /// Gets the domain functional level.
    /// </summary>
    /// <param name="domainName">The domain to test during the call.</param>
    public static ActiveDirectoryDomainFunctionalLevel GetDomainFunctionalLevel(String domainName)
    {
      // Errors from this overload are wrapped as ActiveDirectoryDomainSupportException with the
      // inner exception kept.
      try
      {
        //Send the call into the internal method
        return GetDomainFunctionalLevelInternal(domainName);
      }
      catch (Exception ex)
      {
        //Throw a meaningful exception
        throw new ActiveDirectoryDomainSupportException(
        String.Format(ActiveDirectoryDomainSupportResource.GetDomainFunctionalLevel, domainName, ex.Message), ex);
      }//End Try/Catch
    }//End GetDomainFunctionalLevel

    /// <summary>
    /// Gets the domain functional level of the specified domain.
    /// </summary>
    /// <param name="domainName">The name of the domain to test.</param>
    /// <return>The functional level of the specified domain.</returns>
    /// <permission cref="T:System.Security.Permissions.SecurityPermission">Inheritance demand.</permission>
    /// <permission cref="T:System.DirectoryServices.DirectoryServicesPermission">Full access to directory services.</permission>
    private static ActiveDirectoryDomainFunctionalLevel GetDomainFunctionalLevelInternal(String domainName)
    {
      //Get a new instance of the domain
      DirectoryEntry ldapEntry = new DirectoryEntry(String.Format("LDAP://{0}", domainName));

      //The domain functional level depends on both the root DSE and the d/p object
      DirectoryEntry rootDseEntry = new DirectoryEntry(String.Format("LDAP://{0}/RootDSE", domainName));

      //The functional level attribute may not always be present.  If it isn't set it to invalid value (and assume win2k)
      Int32 domainFunctionalLevel = rootDseEntry.Properties.Contains("domainFunctionality") ?
        Int32.Parse((String)rootDseEntry.Properties["domainFunctionality"].Value) : 0;

      //Get some more data
      Boolean isMixed = (Int32)ldapEntry.Properties["nTMixedDomain"].Value > 0;

      //Windows 2000 native, according to the openldap docs:
      //DOMAIN_BEHAVIOR_VERSION_WIN2000 0
      //Determine the corresponding string value
      if (domainFunctionalLevel == 0 && isMixed)
        return ActiveDirectoryDomainFunctionalLevel.Windows2000Mixed;
      // Only level 0 consults nTMixedDomain. A rootDSE without domainFunctionality is treated as 0
      // and lands in one of these first two cases.
      if (domainFunctionalLevel == 0 && !isMixed)
        return ActiveDirectoryDomainFunctionalLevel.Windows2000Native;
      if (domainFunctionalLevel == 1)
        return ActiveDirectoryDomainFunctionalLevel.WindowsServer2003Interim;
      if (domainFunctionalLevel == 2)
        return ActiveDirectoryDomainFunctionalLevel.WindowsServer2003;
      if (domainFunctionalLevel == 3)
        return ActiveDirectoryDomainFunctionalLevel.WindowsServer2008;
      if (domainFunctionalLevel == 4)
        return ActiveDirectoryDomainFunctionalLevel.WindowsServer2008R2;
      if (domainFunctionalLevel == 5)
        return ActiveDirectoryDomainFunctionalLevel.WindowsServer2012;
      if (domainFunctionalLevel == 6)
        return ActiveDirectoryDomainFunctionalLevel.WindowsServer2012R2;
      if (domainFunctionalLevel == 7)
        return ActiveDirectoryDomainFunctionalLevel.WindowsServer2016;
      // The values 8 and 9, and any value not listed here, fall through to the ArgumentException
      // below.
      if (domainFunctionalLevel == 10)
        return ActiveDirectoryDomainFunctionalLevel.WindowsServer2025;

      //Indicate the detected level is unknown
      throw new ArgumentException(String.Format(
        ActiveDirectoryDomainSupportResource.DomainFunctionalityUnknownException, domainFunctionalLevel));
    }//End GetDomainFunctionalLevelInternal

    /// <summary>
    /// Gets the forest functional level.
    /// </summary>
    public static ActiveDirectoryForestFunctionalLevel GetForestFunctionalLevel()
    {
      // Uses the forest of the computer's domain, so a computer outside any domain fails here and
      // the failure is wrapped.
      try
      {
        //Call the internal method using the current forest name
        return GetForestFunctionalLevelInternal(Domain.GetComputerDomain().Forest.Name);
      }
      catch (Exception ex)
      {
        //Throw a meaningful exception
        throw new ActiveDirectorySupportException(
        String.Format(ActiveDirectoryDomainSupportResource.GetForestFunctionalLevelDefaultException, ex.Message));
      }//End Try/Catch
    }//End GetForestFunctionalLevel

    /// <summary>
    /// Gets the forest functional level.
    /// </summary>
    /// <param name="forest">The forest to test during the call.</param>
    public static ActiveDirectoryForestFunctionalLevel GetForestFunctionalLevel(Forest forest)
    {
      // Only the forest's name is used, and the level is read freshly from that forest's RootDSE.
      try
      {
        //Send the call into the internal method
        return GetForestFunctionalLevelInternal(forest.Name);
      }
      catch (Exception ex)
      {
        //Throw a meaningful exception
        throw new ActiveDirectorySupportException(
        String.Format(ActiveDirectoryDomainSupportResource.GetForestFunctionalLevelException, forest.Name, ex.Message));
      }//End Try/Catch
    }//End GetForestFunctionalLevel

    /// <summary>
    /// Gets the forest functional level.
    /// </summary>
    /// <param name="forestName">The forest to test during the call.</param>
    public static ActiveDirectoryForestFunctionalLevel GetForestFunctionalLevel(String forestName)
    {
      // Errors from this overload are wrapped as ActiveDirectoryDomainSupportException.
      try
      {
        //Send the call into the internal method
        return GetForestFunctionalLevelInternal(forestName);
      }
      catch (Exception ex)
      {
        //Throw a meaningful exception
        throw new ActiveDirectoryDomainSupportException(
        String.Format(ActiveDirectoryDomainSupportResource.GetForestFunctionalLevelException, forestName, ex.Message));
      }//End Try/Catch
    }//End GetForestFunctionalLevel

    /// <summary>
    /// Gets the forest functional level.
    /// </summary>
    /// <param name="forestName">The forest to test during the call.</param>
    /// <return>The forest functional level.</returns>
    /// <permission cref="T:System.Security.Permissions.SecurityPermission">Inheritance demand.</permission>
    /// <permission cref="T:System.DirectoryServices.DirectoryServicesPermission">Full access to directory services.</permission>
    private static ActiveDirectoryForestFunctionalLevel GetForestFunctionalLevelInternal(String forestName)
    {
      //Initialize the root LDAP path
      String rootPath = String.Format("LDAP://{0}/RootDSE", forestName);

      //Get a reference to the forest object
      DirectoryEntry rootDse = new DirectoryEntry(rootPath);

      //Get the forest functionality from the Root DSE
      Int32 forestFunctionalLevel = rootDse.Properties.Contains("forestFunctionality") ?
        Int32.Parse((String)rootDse.Properties["forestFunctionality"].Value) : 0;

      //Determine the corresponding value
      if (forestFunctionalLevel == 10)
      {
        // Values other than 10 are cast straight to the enum, so its numeric values must equal the
        // forestFunctionality numbers. A missing attribute counts as 0, and a value the enum does
        // not resolve throws an ArgumentException.
        return ActiveDirectoryForestFunctionalLevel.WindowsServer2025;
      }//End If

      //Determine if we know what this value is
      if (!EnumSupport.IsEnumResolved((ActiveDirectoryForestFunctionalLevel)forestFunctionalLevel))
      {
        //Indicate the detected level is unknown
        throw new ArgumentException(String.Format(
          ActiveDirectoryDomainSupportResource.ForestFunctionalityUnknownException, forestFunctionalLevel));
      }//End If

      //Send back the known value
      return (ActiveDirectoryForestFunctionalLevel)forestFunctionalLevel;
    }//End GetForestFunctionalLevelInternal
  }//End Class
}//End Namespace

using System;
using System.DirectoryServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

using CALSANEX.Support;
using ActiveDirectorySupportResource = CALSANEX.Support.Resources.ActiveDirectorySupport;

using ActiveDs;

namespace CALSANEX.Support
{
  /// <summary>
  /// This is a utility class used for Active Directory tasks.
  /// </summary>
  public static class ActiveDirectorySupport
  {
    /// <summary>
    /// Gets the parent distinguished name.
    /// </summary>
    /// <param name="distinguishedName">The name of the distinguished.</param>
    /// <returns>The parent distinguished name.</returns>
    public static String GetParentDistinguishedName(String distinguishedName)
    {
      //What if the passed in value is Null or Empty?
      if (String.IsNullOrEmpty(distinguishedName))
      {
        //Return an empty string
        return String.Empty;
      }//End If

      //We need to remove the leading RDN so that the parent gets returned, with the full
      //DN.
      //Strip off the leading CN/OU/DC, unless is's escaped with backslash.
      String parent = Regex.Replace(distinguishedName, @"^(OU|CN|DC)=.+?(?<!\\),", String.Empty);

      //Are we back to square 1?  Is the value the same?
      if (StringSupport.Equals(distinguishedName, parent))
      {
        //Return an empty string
        return String.Empty;
      }//End If

      //Send back the trimmed version
      return parent;
    }//End GetParentDistinguishedName

    /// <summary>
    /// Formats a distinguished name.
    /// </summary>
    /// <param name="distinguishedName">Distinguished name.</param>
    /// <returns>Fully handled distinguished name with properly sure backslashes are present where needed.</returns>
    public static String FormatDistinguishedName(String distinguishedName)
    {
      //Trim off any leading or trailing spaces
      distinguishedName = distinguishedName.Trim();

      //Set any weird distinguished name situations
      distinguishedName = Regex.Replace(distinguishedName, @"(?<!\\),\s*", @",");    //Remove space if it precedes a ',' that is not preceded by a '\'
      // The comma cleanup above must run first so that "cn=Joe, ou=Sales,dc=corp" ends up as
      // "CN=Joe,OU=Sales,DC=corp". Matching ignores case, so "Ou=" and "oU=" are also upper-cased.
      // A null argument throws at the Trim call.
      distinguishedName = Regex.Replace(distinguishedName, @"(?<!\\)ou=", @"OU=", RegexOptions.IgnoreCase); //Set any 'ou' to 'OU' if they not escaped with a backslash
      // The same rule applies to "cn=", which is skipped only when the character directly before
      // it is a backslash.
      distinguishedName = Regex.Replace(distinguishedName, @"(?<!\\)cn=", @"CN=", RegexOptions.IgnoreCase);  //Set any 'cn' to 'CN' if they not escaped with a backslash
      // The same rule applies to "dc=", so the domain components at the end of a name are also
      // normalised.
      distinguishedName = Regex.Replace(distinguishedName, @"(?<!\\)dc=", @"DC=", RegexOptions.IgnoreCase);  //Set any 'dc' to 'DC' if they not escaped with a backslash

      //Return the formatted value
      return distinguishedName;
    }//End FormatDistinguishedName

    /// <summary>
    /// This is a standard way to format the Distinguished Name paths
    /// </summary>
    /// <param name="path">The path.</param>
    /// <returns>The formatted distinguished name path</returns>
    public static String FormatDistinguishedNamePath(String path)
    {
      return FormatDistinguishedNamePath(path, String.Empty);
    }//End FormatDistinguishedNamePath

    /// <summary>
    /// This is a standard way to format the Distinguished Name paths
    /// </summary>
    /// <param name="path">The path.</param>
    /// <param name="serverName">The domain controller name.</param>
    /// <returns>The formatted distinguished name path</returns>
    /// <remarks>
    /// This must agnostically accept an ADsPath to a directory that produces a distinguished/canonical value that
    /// will not have a leading forwardslash.  Some callers may post regionalized
    /// values.  Subsequent relative removal is likely necessary someplace.
    /// </remarks>
    public static String FormatDistinguishedNamePath(String path, String serverName)
    {
      //Take off any trailing forwardslashes
      path = path.TrimEnd(Char.Parse(@"/"));

      //Clean out the "LDAP://" part if it exists
      path = StringSupport.Replace(path, "LDAP://", String.Empty);

      //Is there anything left?
      if (String.IsNullOrEmpty(path))
      {
        //Return empty string since there is nothing left
        return String.Empty;
      }//End If

      //Inspect the domain controller
      path = String.IsNullOrEmpty(serverName) ?
        String.Format("LDAP://{0}", path) :
        String.Format("LDAP://{0}/{1}", serverName, path);

      //Return the formatted value
      return path;
    }//End FormatDistinguishedNamePath

    /// <summary>
    /// This is a standard way to format the Canonical Names paths
    /// </summary>
    /// <param name="path">The path.</param>
    /// <returns>The formatted canonical name path</returns>
    public static String FormatCanonicalNamePath(String path)
    {
      //Clean out the "LDAP://" part if it exists
      path = StringSupport.Replace(path, "LDAP://", String.Empty);

      //Cleanup the path of any forward slash
      path = path.TrimEnd(Char.Parse(@"/"));

      //Cleanup the path of any white space
      path = path.Trim();

      //Is there anything left?
      if (String.IsNullOrEmpty(path))
      {
        //Return empty string since there is nothing left
        return String.Empty;
      }//End If

      //Return the formatted value
      return String.Format("LDAP://{0}", path);
    }//End FormatCanonicalNamePath

    /// <summary>
    /// Parses the domain name from the path.
    /// </summary>
    /// <param name="path">The path.</param>
    public static String ParseDomainNameFromPath(String path)
    {
      //Initialize the output variable
      path = StringSupport.Replace(path, "LDAP://", String.Empty);

      //Now, remove anything after and including a trailing slash
      if (path.Contains("/"))
      {
        //Remove the beginning of the path from the input string
        path = path.Substring(0, path.IndexOf(@"/"));
      }//End If

      //Clean up the output variable
      path = StringSupport.CleanString(path);

      //Return the output
      return path;
    }//End ParseDomainNameFromPath

    /// <summary>
    /// Encodes the canonical name.
    /// </summary>
    /// <param name="path">The path.</param>
    /// <returns>The encoded canonical name</returns>
    public static String EncodeCanonicalName(String path)
    {
      //Handle any special situations
      path = path.Replace(@"\", @"\\");
      // Backslashes must be doubled before slashes are escaped, or the backslash added for each
      // '/' would be doubled too. In this order "a/b\c" becomes "a\/b\\c". The other order would
      // turn "a/b" into "a\\/b".
      path = path.Replace("/", @"\/");

      //Return the encoded value
      return path;
    }//End EncodeCanonicalName

    /// <summary>Encodes a distinguished name.</summary>
    /// <param name="distinguishedName">The fully handled distinguished name delimited with backslashes, but not yet encoded for path mode.</param>
    /// <returns>The distinguished name that is encoded to work in distinguished name mode.</returns>
    /// <remarks>
    /// This prepares an input fully formed distinguished name for use in string.Format mode.  Embedded
    /// forwardslashes must be encoded to work in that situation.  The input value must have the path
    /// to domain controller removed - it is assumed that the value has the path appended where it will
    /// be used.
    /// </remarks>
    public static String EncodeDistinguishedName(String distinguishedName)
    {
      //Handle any forwardslashes in the path/filter
      distinguishedName = distinguishedName.Replace(@"/", @"\/");
      // Only forward slashes are escaped. Backslashes are left as they are because the input is
      // expected to be escaped already. For example, "CN=A/B,DC=x" becomes "CN=A\/B,DC=x".
      return distinguishedName;
    }//End EncodeDistinguishedName

    /// <summary>
    /// Encodes a filter parameter that will work with the active directory classes.
    /// </summary>
    /// <param name="value">The fully handled value that will be encoded to be fit for use.</param>
    /// <returns>The encoded value used for directory entry or search result classes.</returns>
    /// <remarks>
    /// This routine should be used at the last minute during operations.  That way
    /// the developer can always visually inspect filter parameters in their original
    /// form, as well as the encoded form.
    /// </remarks>
    public static String EncodeFilter(String value)
    {
      // The default encodes '*' as "\2a", so it matches a literal asterisk. Pass false to keep '*'
      // as a wildcard in the filter.
      return EncodeFilter(value, true);
    }//End EncodeFilter

    /// <summary>
    /// Encodes a filter parameter that will work with the active directory classes.
    /// </summary>
    /// <param name="value">The fully handled value that will be encoded to be fit for use.</param>
    /// <param name="encodeWildcards">True to encode wildcards, otherwise false.</param>
    /// <returns>
    /// The encoded value used for directory entry or search result classes.
    /// </returns>
    /// <remarks>
    /// This routine should be used at the last minute during operations.  That way
    /// the developer can always visually inspect filter parameters in their original
    /// form, as well as the encoded form.
    /// </remarks>
    public static String EncodeFilter(String value, Boolean encodeWildcards)
    {
      //Make sure there is something to encode
      if (String.IsNullOrEmpty(value))
      {
        //Return the original value
        return value;
      }//End If

      //Create a new StringBuilder
      StringBuilder encodedFilter = new StringBuilder();

      //Walk the characters in the string
      foreach (Char current in value)
      {
        //Look for the backslash
        if (current == Char.Parse(@"\"))
        {
          //Append the encoding
          encodedFilter.Append(@"\5c");
          // Each branch ends with continue so that an encoded character is not also appended raw.
          // The loop reads only the input characters, so the backslash of an emitted "\28" is
          // never re-encoded. For example, "a(b)*" becomes "a\28b\29\2a".
          continue;
        }//End If

        //Look for the paren
        if (current == Char.Parse(@"("))
        {
          //Append the encoding
          encodedFilter.Append(@"\28");
          continue;
        }//End If

        //Look for the paren
        if (current == Char.Parse(@")"))
        {
          //Append the encoding
          encodedFilter.Append(@"\29");
          continue;
        }//End If

        //Look for forwardslashes
        if (current == Char.Parse(@"/"))
        {
          //Append the encoding
          encodedFilter.Append(@"\2f");
          continue;
        }//End If

        //Look for the wildcard
        if (current == Char.Parse(@"*") & encodeWildcards == true)
        {
          //Append the encoding
          encodedFilter.Append(@"\2a");
          // Both operands are Booleans, so the non-short-circuit & gives the same result as &&.
          // When encodeWildcards is false, '*' falls through to the control check and is appended
          // unchanged. Control characters such as tab or newline are dropped, not encoded, so the
          // output can be shorter than the input.
          continue;
        }//End If

        //Look for control characters to remove
        if (Char.IsControl(current))
        {
          //Do not add the character to filter
          continue;
        }//End If

        //Append the current character if still here
        encodedFilter.Append(current);
      }//End foreach

      //Return the encoded value
      return Convert.ToString(encodedFilter);
    }//End EncodeFilter

    /// <summary>
    /// Gets the configuration naming context for the specified domain.
    /// </summary>
    /// <param name="domainName">The name of the domain.</param>
    /// <returns>
    /// The configurationNamingContext value in the root DSE object of the specified domain.
    /// </returns>
    public static String GetConfigurationNamingContext(String domainName)
    {
      //Construct the path to the root domain
      String rootDsePath = String.Format("LDAP://{0}/rootDSE", domainName);

      //Create a new directory entry for the root domain
      using (DirectoryEntry rootDSE = new DirectoryEntry(rootDsePath))
      {
        //Return the property to the caller
        return (String)rootDSE.Properties["configurationNamingContext"].Value;
      }//End using
    }//End GetConfigurationNamingContext

    /// <summary>
    /// Gets the parent domain name for the specified object.
    /// </summary>
    /// <param name="path">The path to the object.</param>
    public static String GetParentDomainName(String path)
    {
      return GetParentDomainName(path, String.Empty);
    }//End GetParentDomainName

    /// <summary>
    /// Gets the parent domain name of an object using the specified domain controller.
    /// </summary>
    /// <param name="path">The path to the object to test.</param>
    /// <param name="domainController">The domain controller name through which to enumerate.</param>
    /// <returns>The canonical name of the parent domain object.</returns>
    public static String GetParentDomainName(String path, String domainController)
    {

      try
      {
        //Make sure the path is complete with included domain information
        path = ActiveDirectorySupport.FormatCanonicalNamePath(path);

        //Did we receive any data?
        if (String.IsNullOrEmpty(path))
        {
          //Throw an argument exception
          throw new ArgumentException(ActiveDirectorySupportResource.PathNotSpecifiedException);
        }//End If

        //Create a new directory entry
        using (DirectoryEntry entry = new DirectoryEntry(FormatDistinguishedNamePath(ConvertToDistinguishedName(path, domainController), domainController)))
        {
          //Are we already a domain?
          if (StringSupport.Equals(entry.SchemaClassName, "domainDNS"))
          {
            //Return our own name
            return GetCanonicalName(entry);
          }//End If

          //Get the parent domain entry
          using (DirectoryEntry parentEntry = GetParentDomainEntry(entry))
          {
            //Return the name of the parent entry
            return GetCanonicalName(parentEntry, domainController);
          }//End using
        }//End using
      }
      catch (Exception ex)
      {
        //What version of the method was called
        if (!String.IsNullOrEmpty(domainController))
        {
          //Throw a meaningful exception
          throw new ActiveDirectorySupportException(String.Format(ActiveDirectorySupportResource.GetParentDomainDnsDomainControllerException, path,
            domainController, ex.Message), ex);
        }//End If

        //Throw a meaningful exception
        throw new ActiveDirectorySupportException(
        String.Format(ActiveDirectorySupportResource.GetParentDomainDnsException, path, ex.Message), ex);
      }//End Try/Catch
    }//End GetParentDomainName

    /// <summary>
    /// Gets the parent domain entry.
    /// </summary>
    /// <param name="entry">The entry.</param>
    public static DirectoryEntry GetParentDomainEntry(DirectoryEntry entry)
    {
      // A null entry is turned into an ArgumentException and then wrapped like every other
      // failure. If the entry passed in is itself a domainDNS object, that same instance is
      // returned, so a caller who disposes the result also disposes its own argument.
      try
      {
        //Are we already a domain?
        if (entry == null)
        {
          //Throw an argument exception
          throw new ArgumentException(ActiveDirectorySupportResource.EntryNotSpecifiedException);
        }//End If

        //Get the parent entry
        return GetParentDomainEntryInternal(entry);
      }
      catch (Exception ex)
      {
        //Grab the correct path
        String path = entry == null ? ActiveDirectorySupportResource.NotSpecified : entry.Path;

        //Throw a meaningful exception
        throw new ActiveDirectorySupportException(
        String.Format(ActiveDirectorySupportResource.GetParentDomainEntryException, path, ex.Message), ex);
      }//End Try/Catch
    }//End GetParentDomainEntry

    /// <summary>
    /// This function does all the heavy lifting for GetParentDomainEntry.
    /// </summary>
    /// <param name="entry">The directory entry to test against.</param>
    /// <returns>A directory entry of the parent domain to the object passed in.</returns>
    /// <exception cref="T:System.DirectoryServices.DirectoryServicesCOMException"></exception>
    private static DirectoryEntry GetParentDomainEntryInternal(DirectoryEntry entry)
    {
      //Are we already a domain?
      if (StringSupport.Equals(entry.SchemaClassName, "domainDNS"))
      {
        //Send it back up the recursion chain
        return entry;
      }//End If

      //Get the parent entry
      return GetParentDomainEntryInternal(entry.Parent);
    }//End GetParentDomainEntryInternal

    /// <summary>
    /// Gets the name of the domain as a canonical name based on a domain controller.
    /// </summary>
    /// <param name="domainController">The active directory domain controller to test against.</param>
    public static String GetDomainName(String domainController)
    {
      try
      {
        //Construct the fully qualified root DSE path
        String rootDsePath = String.Format("LDAP://{0}/rootDSE", domainController);

        //Create a new root dse
        using (DirectoryEntry rootDse = new DirectoryEntry(rootDsePath))
        {
          //Return the canonical name
          return ActiveDirectorySupport.ConvertToCanonicalNameInternal((String)rootDse.Properties["defaultNamingContext"].Value, domainController);
        }//End using
      }
      catch (Exception ex)
      {
        //Throw a meaningful exception
        throw new ActiveDirectorySupportException(
        String.Format(ActiveDirectorySupportResource.GetDomainNameException, domainController, ex.Message), ex);
      }//End Try/Catch
    }//End GetDomainName

    /// <summary>
    /// This returns the name of the domain controller that is used to modify the root object passed in.
    /// </summary>
    /// <param name="domainName">The active directory domain name to check.</param>
    /// <returns>The domain controller used to modify the root object of the domain.</returns>
    public static String GetDomainControllerName(String domainName)
    {
      // The distinguishedName read inside the using block is kept only to force a bind.
      // GetCurrentServerName reports the server that served that bind, and it would have none to
      // report before one happens.
      try
      {
        //Construct the fully qualified root path
        String rootPath = String.Format("LDAP://{0}", domainName);

        //Create a new directory entry
        using (DirectoryEntry entry = new DirectoryEntry(rootPath))
        {
          //Bind to the object so the server name resolves - .NET CAPABILITY
          String junk = (String)entry.Properties["distinguishedName"].Value;

          //Return the server name to the caller
          return entry.Options.GetCurrentServerName();
        }//End using
      }
      catch (Exception ex)
      {
        //Throw a meaningful exception
        throw new ActiveDirectorySupportException(
        String.Format(ActiveDirectorySupportResource.GetDomainControllerNameException, domainName, ex.Message), ex);
      }//End Try/Catch
    }//End GetDomainControllerName

    /// <summary>
    /// Converts the distinguished name to a canonical name.
    /// </summary>
    /// <param name="entry">The active directory entry.</param>
    public static String GetCanonicalName(DirectoryEntry entry)
    {
      //Send the call through the generic method
      return ConvertToCanonicalName(GetDistinguishedName(entry));
    }//End GetCanonicalName

    /// <summary>
    /// Converts the distinguished name to a canonical name.
    /// </summary>
    /// <param name="entry">The active directory entry.</param>
    /// <param name="domainController">The domain controller name through which to enumerate.</param>
    public static String GetCanonicalName(DirectoryEntry entry, String domainController)
    {
      //Send the call through the generic method
      return ConvertToCanonicalName(GetDistinguishedName(entry), domainController);
    }//End GetCanonicalName

    /// <summary>
    /// Gets the UPN suffixes defined in the forest.
    /// </summary>
    public static SerializableStringCollection GetUpnSuffixes()
    {
      try
      {
        // Domain membership is checked before ComputerDomainName is read. The
        // InvalidOperationException raised here is turned into an ActiveDirectorySupportException
        // by the catch below.
        if (ComputerManagementSupport.IsDomainMember == false)
        {
          //Throw an invalid operation exception
          throw new InvalidOperationException(ActiveDirectorySupportResource.ComputerNotDomainMemberException);
        }//End If

        //Send into the private call
        return GetUpnSuffixesInternal(ComputerManagementSupport.ComputerDomainName);
      }
      catch (Exception ex)
      {
        //Throw a meaningful exception
        throw new ActiveDirectorySupportException(
        String.Format(ActiveDirectorySupportResource.GetUpnSuffixesDefaultException, ex.Message));
      }//End Try/Catch
    }//End GetUpnSuffixes

    /// <summary>
    /// Gets the UPN suffixes defined in the forest.
    /// </summary>
    public static SerializableStringCollection GetUpnSuffixes(String domainName)
    {
      // An empty domain name reaches the internal method's ArgumentException and is wrapped here
      // with the inner exception kept.
      try
      {
        //Send into the private call
        return GetUpnSuffixesInternal(domainName);
      }
      catch (Exception ex)
      {
        //Throw a meaningful exception
        throw new ActiveDirectorySupportException(
        String.Format(ActiveDirectorySupportResource.GetUpnSuffixesException, domainName, ex.Message), ex);
      }//End Try/Catch
    }//End GetUpnSuffixes

    /// <summary>
    /// Gets the UPN suffixes for the domain
    /// </summary>
    private static SerializableStringCollection GetUpnSuffixesInternal(String domainName)
    {
      //What if we didn't get a valid domain?
      if (String.IsNullOrEmpty(domainName))
      {
        //Throw an argument exception
        throw new ArgumentException(ActiveDirectorySupportResource.DomainNameNotSpecifiedException);
      }//End If

      //Declare the local value
      SerializableStringCollection suffices = new SerializableStringCollection();

      //Create the directory entry for the configuration naming context partitons
      using (DirectoryEntry partitions = new DirectoryEntry(String.Format("LDAP://{0}/CN=Partitions,{1}",
        domainName, GetConfigurationNamingContext(domainName))))
      {
        //Walk the collection of DNS names of the partitions
        foreach (DirectoryEntry current in partitions.Children)
        {
          //Look for the domain partition flag
          if (EnumSupport.IsBitSet((Int32)current.Properties["systemFlags"].Value, 2))
          {
            //Add in the correct UPN suffix
            suffices.Add(StringSupport.CleanString((String)current.Properties["dnsRoot"].Value));
          }//End If
        }//End foreach

        //Add any custom UPN suffices
        foreach (String current in partitions.Properties["uPNSuffixes"])
        {
          //Add the UPN suffix
          suffices.Add(StringSupport.CleanString(current));
        }//End foreach
      }//End using

      //Sort the collection
      suffices.Sort();

      //Return the values to the caller
      return suffices;
    }//End GetUpnSuffixesInternal

    /// <summary>
    /// Converts a fully-qualified distinguished name to a fully-qualified
    /// name in canonical format.
    /// </summary>
    /// <param name="distinguishedName">The name to convert.</param>
    /// <return>The canonicalized path.</returns>
    /// <permission cref="T:System.Security.Permissions.SecurityPermission">Inheritance demand.</permission>
    /// <permission cref="T:System.DirectoryServices.DirectoryServicesPermission">Full access to directory services.</permission>
    public static String ConvertToCanonicalName(String distinguishedName)
    {

      // An empty domain controller makes NameTranslate initialise against the global catalog
      // instead of a named server.
      return ConvertToCanonicalName(distinguishedName, String.Empty);
    }//End ConvertToCanonicalName

    /// <summary>
    /// Converts a fully-qualified distinguished name to a fully-qualified
    /// name in canonical format using the specified domain controller.
    /// </summary>
    /// <param name="distinguishedName">The name to convert.</param>
    /// <param name="domainController">The domain controller name through which to enumerate.</param>
    /// <return>The canonicalized path.</returns>
    /// <permission cref="T:System.Security.Permissions.SecurityPermission">Inheritance demand.</permission>
    /// <permission cref="T:System.DirectoryServices.DirectoryServicesPermission">Full access to directory services.</permission>
    public static String ConvertToCanonicalName(String distinguishedName, String domainController)
    {
      // Errors are wrapped, and the domain controller appears in the message only when one was
      // given.
      try
      {
        //Send to the private method
        return ConvertToCanonicalNameInternal(distinguishedName, domainController);
      }
      catch (Exception ex)
      {
        //What version of the method was called
        if (!String.IsNullOrEmpty(domainController))
        {
          //Throw a meaningful exception
          throw new ActiveDirectorySupportException(String.Format(ActiveDirectorySupportResource.ConvertToCanonicalNameDomainControllerException,
            distinguishedName, domainController, ex.Message), ex);
        } //End If

        //Throw a meaningful exception
        throw new ActiveDirectorySupportException(
        String.Format(ActiveDirectorySupportResource.ConvertToCanonicalNameException, distinguishedName, ex.Message), ex);
      }//End Try/Catch
    }//End ConvertToCanonicalName

    /// <summary>
    /// Converts a fully-qualified distinguished name to a fully-qualified name in canonical format using the specified domain controller.
    /// </summary>
    /// <param name="distinguishedName">The name to convert.</param>
    /// <param name="domainController">The domain controller name through which to enumerate.</param>
    /// <return>The canonicalized path.</returns>
    /// <permission cref="T:System.Security.Permissions.SecurityPermission">Inheritance demand.</permission>
    /// <permission cref="T:System.DirectoryServices.DirectoryServicesPermission">Full access to directory services.</permission>
    private static String ConvertToCanonicalNameInternal(String distinguishedName, String domainController)
    {
      //LDAP path is not relevant in this mode
      String value = StringSupport.Replace(distinguishedName, @"LDAP://", String.Empty);

      //Create a new NameTranslate object
      ActiveDs.NameTranslate translate = (ActiveDs.NameTranslate)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("{274FAE1F-3626-11D1-A3A4-00C04FB950DC}")));

      //Decide which Init method to use
      ADS_NAME_INITTYPE_ENUM styleType = String.IsNullOrEmpty(domainController) ?
        ADS_NAME_INITTYPE_ENUM.ADS_NAME_INITTYPE_GC : ADS_NAME_INITTYPE_ENUM.ADS_NAME_INITTYPE_SERVER;

      //Prepare the class
      translate.Init((Int32)styleType, domainController);

      //Set the input path format
      translate.Set((Int32)ADS_NAME_TYPE_ENUM.ADS_NAME_TYPE_1779, value);

      //Return the canonical value
      return StringSupport.CleanString(StringSupport.TrimEndForwardslashes(StringSupport.TrimEndBackslashes(
        translate.Get((Int32)ADS_NAME_TYPE_ENUM.ADS_NAME_TYPE_CANONICAL))));
    }//End ConvertToCanonicalNameInternal

    /// <summary>
    /// Converts a fully-qualified distinguished name to a fully-qualified
    /// name in NetBios format
    /// </summary>
    /// <param name="distinguishedName">The name to convert.</param>
    /// <return>The NetBios path.</returns>
    /// <permission cref="T:System.Security.Permissions.SecurityPermission">Inheritance demand.</permission>
    /// <permission cref="T:System.DirectoryServices.DirectoryServicesPermission">Full access to directory services.</permission>
    /// <remarks>Errors are thrown.</remarks>
    public static String ConvertToNetBiosName(String distinguishedName)
    {
      // Errors are thrown because ignoreExceptions is false, and the global catalog is used.
      return ConvertToNetBiosName(distinguishedName, String.Empty, false);
    }//End ConvertToNetBiosName

    /// <summary>
    /// Converts a fully-qualified distinguished name to a fully-qualified
    /// name in NetBios format
    /// </summary>
    /// <param name="distinguishedName">The name to convert.</param>
    /// <param name="serverName">The domain server name or fully-qualified domain name.</param>
    /// <return>The NetBios path.</returns>
    /// <permission cref="T:System.Security.Permissions.SecurityPermission">Inheritance demand.</permission>
    /// <permission cref="T:System.DirectoryServices.DirectoryServicesPermission">Full access to directory services.</permission>
    /// <remarks>Errors are thrown.</remarks>
    public static String ConvertToNetBiosName(String distinguishedName, String serverName)
    {
      // Errors are thrown because ignoreExceptions is false.
      return ConvertToNetBiosName(distinguishedName, serverName, false);
    }//End ConvertToNetBiosName

    /// <summary>
    /// Converts a fully-qualified distinguished name to a fully-qualified
    /// name in NetBios format
    /// </summary>
    /// <param name="distinguishedName">The fully qualified distinguished name.</param>
    /// <param name="ignoreExceptions">Whether or not to ignore exceptions and return the original value.</param>
    /// <return>The NetBios path.</returns>
    public static String ConvertToNetBiosName(String distinguishedName, Boolean ignoreExceptions)
    {
      // An empty domain controller makes the conversion go through the global catalog.
      return ConvertToNetBiosName(distinguishedName, String.Empty, ignoreExceptions);
    }//End ConvertToNetBiosName

    /// <summary>
    /// Converts a fully-qualified distinguished name to a fully-qualified
    /// name in NetBios format.
    /// </summary>
    /// <param name="distinguishedName">The fully qualified distinguished name.</param>
    /// <param name="domainController">The domain controller name through which to enumerate.</param>
    /// <param name="ignoreExceptions">Whether or not to ignore exceptions and return the original value.</param>
    /// <return>The NetBios path.</returns>
    /// <permission cref="T:System.Security.Permissions.SecurityPermission">Inheritance demand.</permission>
    /// <permission cref="T:System.DirectoryServices.DirectoryServicesPermission">Full access to directory services.</permission>
    public static String ConvertToNetBiosName(String distinguishedName, String domainController, Boolean ignoreExceptions)
    {
      try
      {
        //LDAP path is not relevant in this mode
        String value = StringSupport.Replace(distinguishedName, @"LDAP://", String.Empty);

        //Decide which Init method to use
        ADS_NAME_INITTYPE_ENUM styleType = String.IsNullOrEmpty(domainController) ?
          ADS_NAME_INITTYPE_ENUM.ADS_NAME_INITTYPE_GC : ADS_NAME_INITTYPE_ENUM.ADS_NAME_INITTYPE_SERVER;

        //Create a new NameTranslate object
        ActiveDs.NameTranslate translate = (ActiveDs.NameTranslate)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("{274FAE1F-3626-11D1-A3A4-00C04FB950DC}")));

        //Prepare the class
        translate.Init((Int32)styleType, domainController);

        //Set the input path format
        translate.Set((Int32)ADS_NAME_TYPE_ENUM.ADS_NAME_TYPE_1779, value);

        //Return the canonical value
        return StringSupport.CleanString(StringSupport.TrimEndBackslashes(translate.Get((Int32)ADS_NAME_TYPE_ENUM.ADS_NAME_TYPE_NT4)));
      }
      catch (Exception ex)
      {
        //Do we want to ignore it?
        if (ignoreExceptions)
        {
          //Return the value that was passed in
          return distinguishedName;
        }//End If

        //What version of the method was called
        if (!String.IsNullOrEmpty(domainController))
        {
          //Throw a meaningful exception
          throw new ActiveDirectorySupportException(String.Format(ActiveDirectorySupportResource.ConvertToNetBiosNameDomainControllerException,
            distinguishedName, domainController, ex.Message), ex);
        } //End If

        //Throw a meaningful exception
        throw new ActiveDirectorySupportException(
        String.Format(ActiveDirectorySupportResource.ConvertToNetBiosNameException, distinguishedName, ex.Message), ex);
      }//End Try/Catch
    }//End ConvertToNetBiosName

    /// <summary>
    /// Converts a domain DNS name to a fully-qualified
    /// name in NetBios format
    /// </summary>
    /// <param name="domainName">The name to convert.</param>
    /// <return>The NetBios path.</returns>
    /// <permission cref="T:System.Security.Permissions.SecurityPermission">Inheritance demand.</permission>
    /// <permission cref="T:System.DirectoryServices.DirectoryServicesPermission">Full access to directory services.</permission>
    /// <remarks>Errors are thrown.</remarks>
    public static String ConvertToDomainNetBiosName(String domainName)
    {
      // An empty domain controller makes the conversion go through the global catalog.
      return ConvertToDomainNetBiosName(domainName, String.Empty);
    }//End ConvertToDomainNetBiosName

    /// <summary>
    /// Converts a domain DNS name to a fully-qualified name in NetBios format.
    /// </summary>
    /// <param name="domainDnsName">The domain DNS name.</param>
    /// <param name="domainController">The domain controller name through which to enumerate.</param>
    /// <return>The NetBios path.</returns>
    /// <permission cref="T:System.Security.Permissions.SecurityPermission">Inheritance demand.</permission>
    /// <permission cref="T:System.DirectoryServices.DirectoryServicesPermission">Full access to directory services.</permission>
    public static String ConvertToDomainNetBiosName(String domainDnsName, String domainController)
    {
      // A canonical domain name must end in '/', for example "corp.example.com/". The NT4 result
      // for a domain, such as "CORP\", has its trailing backslash trimmed to "CORP".
      try
      {
        //Create a new NameTranslate object
        ActiveDs.NameTranslate translate = (ActiveDs.NameTranslate)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("{274FAE1F-3626-11D1-A3A4-00C04FB950DC}")));

        //Decide which Init method to use
        ADS_NAME_INITTYPE_ENUM styleType = String.IsNullOrEmpty(domainController) ?
          ADS_NAME_INITTYPE_ENUM.ADS_NAME_INITTYPE_GC : ADS_NAME_INITTYPE_ENUM.ADS_NAME_INITTYPE_SERVER;

        //Prepare the class
        translate.Init((Int32)styleType, domainController);

        //Large/Fully-Qualified domain names must have a trailing forward slash
        String domainLdapPath = StringSupport.Replace(domainDnsName, @"LDAP://", String.Empty);
        domainLdapPath = domainDnsName.EndsWith(@"/") ? domainLdapPath : String.Format(@"{0}/", domainLdapPath);

        //Set the input path format
        translate.Set((Int32)ADS_NAME_TYPE_ENUM.ADS_NAME_TYPE_CANONICAL, domainLdapPath);

        //Return the canonical value
        return StringSupport.CleanString(StringSupport.TrimEndBackslashes(translate.Get((Int32)ADS_NAME_TYPE_ENUM.ADS_NAME_TYPE_NT4)));
      }
      catch (Exception ex)
      {
        //What version of the method was called
        if (!String.IsNullOrEmpty(domainController))
        {
          //Throw a meaningful exception
          throw new ActiveDirectorySupportException(String.Format(ActiveDirectorySupportResource.ConvertToDomainNetBiosNameDomainControllerException,
            domainDnsName, domainController, ex.Message), ex);
        } //End If

        //Throw a meaningful exception
        throw new ActiveDirectorySupportException(
        String.Format(ActiveDirectorySupportResource.ConvertToDomainNetBiosNameException, domainDnsName, ex.Message), ex);
      }//End Try/Catch
    }//End ConvertToDomainNetBiosName

    /// <summary>
    /// This is a shortcut method to get the distinguished name property of an object.
    /// </summary>
    /// <param name="entry">The Directory entry to interrogate.</param>
    public static String GetDistinguishedName(DirectoryEntry entry)
    {
      try
      {
        //Are we already a domain?
        if (entry == null)
        {
          //Throw an argument exception
          throw new ArgumentException(ActiveDirectorySupportResource.EntryNotSpecifiedException);
        }//End If

        //Send back the distinguised name
        return (String)entry.Properties["distinguishedName"].Value;
      }
      catch (Exception ex)
      {
        //Grab the correct path
        String path = entry == null ? ActiveDirectorySupportResource.NotSpecified : entry.Path;

        //Throw a meaningful exception
        throw new ActiveDirectorySupportException(
        String.Format(ActiveDirectorySupportResource.GetDistinguishedNameException, path, ex.Message), ex);
      }//End Try/Catch
    }//End GetDistinguishedName

    /// <summary>
    /// Converts a fully-qualified name in canonical format to a fully-qualified
    /// name in distinguished name format.
    /// </summary>
    /// <param name="canonicalPath">The canonical path to convert.</param>
    /// <return>The fully-qualified distinguished name.</returns>
    public static String ConvertToDistinguishedName(String canonicalPath)
    {
      // An empty domain controller makes the conversion go through the global catalog.
      return ConvertToDistinguishedName(canonicalPath, String.Empty);
    }//End ConvertToDistinguishedName

    /// <summary>
    /// Converts a fully-qualified name in canonical format to a fully-qualified
    /// name in distinguished name format.
    /// </summary>
    /// <param name="canonicalPath">The canonical path to convert.</param>
    /// <param name="domainController">The domain controller name through which to enumerate.</param>
    /// <return>The fully-qualified distinguished name.</returns>
    /// <permission cref="T:System.Security.Permissions.SecurityPermission">Inheritance demand.</permission>
    /// <permission cref="T:System.DirectoryServices.DirectoryServicesPermission">Full access to directory services.</permission>
    public static String ConvertToDistinguishedName(String canonicalPath, String domainController)
    {
      try
      {
        //Send through the private method
        return ConvertToDistinguishedNameInternal(canonicalPath, domainController);
      }
      catch (Exception ex)
      {
        //What version of the method was called
        if (!String.IsNullOrEmpty(domainController))
        {
          //Throw a meaningful exception
          throw new ActiveDirectorySupportException(String.Format(ActiveDirectorySupportResource.ConvertToDistinguishedNameDomainControllerException,
            canonicalPath, domainController, ex.Message), ex);
        } //End If

        //Throw a meaningful exception
        throw new ActiveDirectorySupportException(
        String.Format(ActiveDirectorySupportResource.ConvertToDistinguishedNameException, canonicalPath, ex.Message), ex);
      }//End Try/Catch
    }//End ConvertToDistinguishedName

    /// <summary>
    /// Converts a fully-qualified name in canonical format to a fully-qualified name in distinguished name format.
    /// </summary>
    /// <param name="canonicalPath">The canonical path to convert.</param>
    /// <param name="domainController">The domain controller name through which to enumerate.</param>
    /// <return>The fully-qualified distinguished name.</returns>
    /// <permission cref="T:System.Security.Permissions.SecurityPermission">Inheritance demand.</permission>
    /// <permission cref="T:System.DirectoryServices.DirectoryServicesPermission">Full access to directory services.</permission>
    private static String ConvertToDistinguishedNameInternal(String canonicalPath, String domainController)
    {
      //LDAP path is not relevant in this mode
      String value = StringSupport.Replace(canonicalPath, @"LDAP://", String.Empty);

      //Domains must have a trailing slash
      if (!value.EndsWith(@"/"))
      {
        //Append a trailing slash
        value = String.Format("{0}/", value);
      }//End If

      //Create a new NameTranslate object
      ActiveDs.NameTranslate translate = (ActiveDs.NameTranslate)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("{274FAE1F-3626-11D1-A3A4-00C04FB950DC}")));

      //Decide which Init method to use
      ADS_NAME_INITTYPE_ENUM styleType = String.IsNullOrEmpty(domainController) ?
        ADS_NAME_INITTYPE_ENUM.ADS_NAME_INITTYPE_GC : ADS_NAME_INITTYPE_ENUM.ADS_NAME_INITTYPE_SERVER;

      //Prepare the class
      translate.Init((Int32)styleType, domainController);

      //Set the input path format
      translate.Set((Int32)ADS_NAME_TYPE_ENUM.ADS_NAME_TYPE_CANONICAL, value);

      //Return the DN value
      return StringSupport.CleanString(translate.Get((Int32)ADS_NAME_TYPE_ENUM.ADS_NAME_TYPE_1779).Replace(@"/", @"\/"));
    }//End ConvertToDistinguishedNameInternal

    /// <summary>
    /// Tests a path to see if it exists.
    /// </summary>
    /// <param name="path">The path to the object to test.</param>
    public static Boolean GetObjectExists(String path)
    {
      // An empty domain controller makes the check go through the global catalog and a serverless
      // path.
      return GetObjectExists(path, String.Empty);
    }//End GetObjectExists

    /// <summary>
    /// Tests a path to see if it exists using the specified domain controller.
    /// </summary>
    /// <param name="path">The path to the object to test.</param>
    /// <param name="domainController">The domain controller name through which to enumerate.</param>
    public static Boolean GetObjectExists(String path, String domainController)
    {
      // This calls ConvertToDistinguishedNameInternal rather than the public wrapper so that a
      // COMException reaches the catch below unwrapped. Through the wrapper it would arrive as an
      // ActiveDirectorySupportException, the HResult test would never match, and a missing object
      // would throw instead of returning false. Any other failure is still wrapped.
      try
      {
        //Strip out any Canonical names used by the UI for readability
        String distinguishedName = ConvertToDistinguishedNameInternal(path, domainController);

        //Add the LDAP path back in
        distinguishedName = String.IsNullOrEmpty(domainController) ?
          String.Format("LDAP://{0}", distinguishedName) : String.Format("LDAP://{0}/{1}", domainController, distinguishedName);

        //Determine if the entry exists
        return DirectoryEntry.Exists(distinguishedName);
      }
      catch (Exception ex)
      {
        //Did we get the unknown destination error?
        if (ex is COMException && ((COMException)ex).HResult == -2147016426)
        {
          //The object does not exist
          return false;
        }//End If

        //What version of the method was called
        if (!String.IsNullOrEmpty(domainController))
        {
          //Throw a meaningful exception
          throw new ActiveDirectorySupportException(String.Format(ActiveDirectorySupportResource.GetObjectExistsDomainControllerException,
            path, domainController, ex.Message), ex);
        } //End If

        //Throw a meaningful exception
        throw new ActiveDirectorySupportException(
        String.Format(ActiveDirectorySupportResource.GetObjectExistsException, path, ex.Message), ex);
      }//End Try/Catch
    }//End GetObjectExists

    /// <summary>
    /// Gets the object schema class name for the specified object path.
    /// </summary>
    /// <param name="path">The path to the object.</param>
    public static String GetObjectSchemaClassName(String path)
    {
      // An empty domain controller makes the lookup go through the global catalog and a serverless
      // path.
      return GetObjectSchemaClassName(path, String.Empty);
    }//End GetObjectSchemaClassName

    /// <summary>
    /// Gets the object schema class name for the specified object path.
    /// </summary>
    /// <param name="path">The path to the object.</param>
    /// <param name="domainController">The domain controller name through which to enumerate.</param>
    public static String GetObjectSchemaClassName(String path, String domainController)
    {
      // This goes through the public ConvertToDistinguishedName, so a conversion failure arrives
      // here already wrapped. The message thrown below then nests the inner message inside its
      // own.
      try
      {
        //Strip out any Canonical names used by the UI for readability
        String distinguishedName = ConvertToDistinguishedName(path, domainController);

        //Add the LDAP path back in
        distinguishedName = String.IsNullOrEmpty(domainController) ?
          String.Format("LDAP://{0}", distinguishedName) : String.Format("LDAP://{0}/{1}", domainController, distinguishedName);

        //Open the directory entry
        using (DirectoryEntry entry = new DirectoryEntry(distinguishedName))
        {
          //Return the schema class name
          return entry.SchemaClassName;
        }//End using
      }
      catch (Exception ex)
      {
        //What version of the method was called
        if (!String.IsNullOrEmpty(domainController))
        {
          //Throw a meaningful exception
          throw new ActiveDirectorySupportException(String.Format(ActiveDirectorySupportResource.GetObjectSchemaClassNameDomainControllerException,
            path, domainController, ex.Message), ex);
        } //End If

        //Throw a meaningful exception
        throw new ActiveDirectorySupportException(
        String.Format(ActiveDirectorySupportResource.GetObjectSchemaClassName, path, ex.Message), ex);
      }//End Try/Catch
    }//End GetObjectSchemaClassName

    /// <summary>
    /// Converts the IADsLargeInteger value to a Long.
    /// </summary>
    /// <param name="value">Value to convert.</param>
    public static Int64 ConvertToLong(IADsLargeInteger value)
    {
      // LowPart is cast to UInt32 before widening so its top bit counts as magnitude, not sign.
      // With LowPart = -1 and HighPart = 1 the result is 4294967295 + 4294967296 = 8589934591.
      // Without the UInt32 cast it would be -1 + 4294967296 = 4294967295. A null value throws
      // inside the try and is wrapped.
      try
      {
        //Return the converted value
        return (Int64)(UInt32)value.LowPart + ((Int64)value.HighPart << 32);
      }
      catch (Exception ex)
      {
        //Throw a meaningful exception
        throw new ActiveDirectorySupportException(String.Format(ActiveDirectorySupportResource.ConvertToLongException, ex.Message), ex);
      }//End Try/Catch
    }//End ConvertToLong

    /// <summary>
    /// Converts the IADsLargeInteger value to a date/time.
    /// </summary>
    /// <param name="value">Value to convert.</param>
    /// <returns>The date/time value.</returns>
    public static DateTime ConvertToDateTime(IADsLargeInteger value)
    {
      // The low and high parts are combined as in ConvertToLong and read as a UTC file time. A
      // negative combined value, or one beyond the largest DateTime such as Int64.MaxValue, makes
      // FromFileTimeUtc throw ArgumentOutOfRangeException, which is wrapped here. Zero gives the
      // earliest file time rather than an error.
      try
      {
        //Return the converted value
        return DateTime.FromFileTimeUtc((UInt32)value.LowPart + ((Int64)value.HighPart << 32));
      }
      catch (Exception ex)
      {
        //Throw a meaningful exception
        throw new ActiveDirectorySupportException(String.Format(ActiveDirectorySupportResource.ConvertToDateTimeException, ex.Message), ex);
      }//End Try/Catch
    }//End ConvertToDateTime
  }//End Class
}//End Namespace

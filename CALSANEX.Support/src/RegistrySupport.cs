namespace CALSANEX.Support
{
  using System;
  using System.ComponentModel;
  using System.Runtime.InteropServices;
  using System.Security.AccessControl;
  using System.Text;
  using Microsoft.Win32;

  /// <summary>
  /// Provides functionality for registry value access <see cref="RegistrySupport"/>.
  /// </summary>
  public static class RegistrySupport
  {
    #region Constants

    /// <summary>
    /// Key names must start with this prefix, trailing backslash included, to be routed to the
    /// local machine hive; the prefix is stripped before the subkey is opened.
    /// </summary>
    private static readonly string localMachineHiveName = @"HKEY_LOCAL_MACHINE\";
    private static readonly string currentUserHiveName = @"HKEY_CURRENT_USER\";
    
    // from winreg.h
    private static UIntPtr HKEY_LOCAL_MACHINE = new UIntPtr(0x80000002u);
    /// <summary>
    /// Predefined root handles are passed straight to RegOpenKeyExW as the parent key; they are
    /// never opened here and so never closed.
    /// </summary>
    private static UIntPtr HKEY_CURRENT_USER = new UIntPtr(0x80000001u);

    /// <summary>
    /// Read access is needed by RegLoadMUIStringW; query-value access is enough for
    /// RegQueryInfoKey, which only reads the key's metadata.
    /// </summary>
    private static int KEY_READ_PERMISSION = 0x20019;
    private static int KEY_QUERY_VALUE_PERMISSION = 0x0001;

    #endregion

    #region Methods

    /// <summary>
    /// Exposes the Win32 RegOpenKey function.
    /// </summary>
    /// <param name="hKey">The hKey.</param>
    /// <param name="lpSubKey">The lpSubKey.</param>
    /// <param name="ulOptions">The ulOptions.</param>
    /// <param name="samDesired">The samDesired.</param>
    /// <param name="phkResult">The phkResult.</param>
    [DllImport("advapi32.dll", CharSet = CharSet.Unicode)]
    private static extern int RegOpenKeyExW(UIntPtr hKey, String lpSubKey, int ulOptions, int samDesired, out UIntPtr phkResult);

    /// <summary>
    /// Exposes the Win32 RegLoadMUIString() function. This function loads the localized string resource that
    /// corresponds to the specified registry value.
    /// </summary>
    /// <param name="hKey">A handle to a registry key. The registry value name specified in the pszValue parameter is relative to this handle.</param>
    /// <param name="pszValue">String containing the path to the registry value.</param>
    /// <param name="pszOutBuf">The address of a buffer that receives the null-terminated string that is loaded from the registry value.</param>
    /// <param name="cbOutBuf">The size, in bytes, of the buffer pointed to by the pszOutBuf parameter.</param>
    /// <param name="pcbData">Pointer to a 32-bit variable to recieve the size of the string. The size includes the size of the
    /// terminating null character.</param>
    /// <param name="Flags">If this value is specified, redirection will be disabled in 32-bit applications running on 64-bit servers. RegLoadMUIString fails
    /// if the value specified in this parameter is incorrect.</param>
    /// <param name="pszDirectory">String containing a path to the directory to use to load the indirect string when the source is not registered. If the string is not found in the directory specified by pszDirectory, the function fails with ERROR_FILE_NOT_FOUND. Set this parameter to NULL if this value is unknown. In this case, if the string is not found in the currently registered sources, RegLoadMUIString will search System32 for the module. 
    /// <para>
    /// If a specific path is not specified, the file is assumed to be in the Windows System32 folder.
    /// </para>
    /// </param>
    /// <remarks>
    /// Description taken from http://msdn2.microsoft.com/en-us/library/ms724403.aspx
    /// </remarks>
    [DllImport("advapi32.dll", CharSet = CharSet.Unicode)]
    private static extern int RegLoadMUIStringW(UIntPtr hKey, String pszValue, StringBuilder pszOutBuf, int cbOutBuf, out int pcbData, uint Flags, String pszDirectory);

    /// <summary>
    /// Exposes the Win32 RegCloseKey() function.
    /// </summary>
    /// <param name="hKey">A handle to the open key to be closed.</param>
    /// <returns>If the function succeeds, the return value is ERROR_SUCCESS. If the function fails, the return value
    /// is a nonzero error code defined in Winerror.h.</returns>
    [DllImport("advapi32.dll")]
    private static extern int RegCloseKey(UIntPtr hKey);

    [DllImport("advapi32.dll", CharSet = CharSet.Unicode)]
    public static extern int RegQueryInfoKey(
          UIntPtr hKey,                         // handle of key to query
          UIntPtr lpClass,       // address of buffer for class string
          UIntPtr lpcbClass,               // address of size of class string buffer
          UIntPtr lpReserved,                   // reserved
          out int lpcSubKeys,           // address of buffer for number of subkeys
          out int lpcbMaxSubKeyLen,      // address of buffer for longest subkey name length
          out int lpcbMaxClassLen,     // address of buffer for longest class string length
          out int lpcValues,           // address of buffer for number of value entries
          out int lpcbMaxValueNameLen,  // address of buffer for longest value name length
          out int lpcbMaxValueLen,    // address of buffer for longest value data length
          out int lpcbSecurityDescriptor,   // address of buffer for security descriptor length
          out long lpftLastWriteTime  // address of buffer for last write time
          );

    #endregion

    #region Public Methods

    /// <returns>A String value representing the registry value</returns>
    public static string ResolveMuiString(string keyName, string valueName)
    {
      // Starts at zero so the finally block can tell whether a handle was ever opened and skip the
      // close if the open failed.
      UIntPtr keyHandle = UIntPtr.Zero;

      try
      {
        // The capacity is passed as the buffer size argument, which the API reads as bytes, so the
        // usable length is smaller than 1024 characters.
        StringBuilder sb = new StringBuilder(1024);
        int pcbData = 0;

        // Always opens under HKEY_LOCAL_MACHINE, so keyName here must be a subkey path without any
        // hive prefix.
        int result = RegOpenKeyExW(HKEY_LOCAL_MACHINE, keyName, 0, KEY_READ_PERMISSION, out keyHandle);

        if (result != 0)
        {
          throw new Win32Exception(result);
        }

        // A zero flags value and a null directory let the API resolve the indirect string from the
        // registered sources.
        result = RegLoadMUIStringW(keyHandle, valueName, sb, sb.Capacity, out pcbData, 0, null);

        if (result != 0)
        {
          throw new Win32Exception(result);
        }

        return sb.ToString();
      }
      catch (Exception ex)
      {
        // Every failure, including Win32 errors, is wrapped so callers only need to catch
        // RegistrySupportException; the original stays as the inner exception.
        throw new RegistrySupportException(String.Format(global::CALSANEX.Support.Resources.RegistrySupport.ResolveMuiStringException, valueName, keyName, ex.Message), ex);
      }
      finally
      {
        // Runs on success and on failure, so a handle opened before a later error is still
        // released.
        CloseRegistryKey(keyHandle);
      }
    }

    #region KeyExists()

    /// <summary>
    /// This method determines whether or not the specified registry key name exists.
    /// </summary>
    /// <param name="keyName">String containing the registry key name to check for. This should include the root key name (e.g. HKEY_LOCAL_MACHINE\)</param>
    /// <returns>Boolean value where true indicates that the key exists; false otherwise.</returns>
    public static bool KeyExists(string keyName)
    {
      try
      {
        // Only the two supported hive prefixes are accepted; any other prefix raises an
        // ArgumentException, which the catch below wraps.
        if (keyName.StartsWith(localMachineHiveName, StringComparison.OrdinalIgnoreCase))
        {
          keyName = RemoveHiveName(keyName);

          // OpenSubKey returns null rather than throwing when the key is missing, which is what
          // turns absence into false.
          using (RegistryKey rootKey = Registry.LocalMachine.OpenSubKey(keyName, RegistryRights.ExecuteKey))
          {
            return (rootKey != null);
          }
        }
        else if (keyName.StartsWith(currentUserHiveName, StringComparison.OrdinalIgnoreCase))
        {
          keyName = RemoveHiveName(keyName);

          using (RegistryKey rootKey = Registry.CurrentUser.OpenSubKey(keyName, RegistryRights.ExecuteKey))
          {
            return (rootKey != null);
          }
        }
        else
        {
          throw new ArgumentException(global::CALSANEX.Support.Resources.RegistrySupport.KeyNameFormatNotSupportedException);
        }
      }
      catch (Exception ex)
      {
        // keyName may already have its hive prefix removed by this point, so the message can show
        // the shortened path.
        throw new RegistrySupportException(String.Format(global::CALSANEX.Support.Resources.RegistrySupport.KeyExistsException, keyName, ex.Message), ex);
      }
    }

    #endregion

    #region GetLastModifiedDate()

    public static DateTime GetLastModifiedDate(string keyName)
    {
      UIntPtr keyHandle = UIntPtr.Zero;

      try
      {
        // The hive must be resolved before RemoveHiveName strips the prefix it depends on.
        UIntPtr hKey = GetHivePointer(keyName);
        keyName = RemoveHiveName(keyName);

        // With no recognised prefix the path is taken as relative to HKEY_LOCAL_MACHINE, because
        // GetHivePointer falls back to it.
        int result = RegOpenKeyExW(hKey, keyName, 0, KEY_QUERY_VALUE_PERMISSION, out keyHandle);
        if (result != 0)
        {
          throw new Win32Exception(result);
        }

        int lpcSubKeys;
        int lpcbMaxSubKeyLen;
        int lpcbMaxClassLen;
        int lpcValues;
        int lpcbMaxValueNameLen;
        int lpcbMaxValueLen;
        int lpcbSecurityDescriptor;
        long lpftLastWriteTime;

        // Passing zero pointers for the class buffer and its size skips the class string; only the
        // last write time is used.
        result = RegQueryInfoKey(keyHandle, UIntPtr.Zero, UIntPtr.Zero, UIntPtr.Zero,
                                          out lpcSubKeys, out lpcbMaxSubKeyLen, out lpcbMaxClassLen, out lpcValues,
                                          out lpcbMaxValueNameLen, out lpcbMaxValueLen, out lpcbSecurityDescriptor, out lpftLastWriteTime);

        if (result != 0)
        {
          throw new Win32Exception(result);
        }

        // The registry stores the last write time as a FILETIME, so the result is UTC, not local
        // time.
        return DateTime.FromFileTimeUtc(lpftLastWriteTime);
      }
      catch (Exception ex)
      {
        throw new RegistrySupportException(String.Format(global::CALSANEX.Support.Resources.RegistrySupport.GetLastModifiedDateException, keyName, ex.Message), ex);
      }
      finally
      {
        CloseRegistryKey(keyHandle);
      }
    }

    #endregion

    #region GetHivePointer()

    private static UIntPtr GetHivePointer(string keyName)
    {
      if (keyName.StartsWith(localMachineHiveName, StringComparison.InvariantCultureIgnoreCase))
      {
        return HKEY_LOCAL_MACHINE;
      }
      else if (keyName.StartsWith(currentUserHiveName, StringComparison.InvariantCultureIgnoreCase))
      {
        return HKEY_CURRENT_USER;
      }

      // Unrecognised or missing prefixes default to the local machine hive.
      return HKEY_LOCAL_MACHINE;
    } 

    #endregion

    #region RemoveHiveName()

    /// <summary>
    /// Input with no known prefix is returned unchanged. Example: "HKEY_CURRENT_USER\Software\X"
    /// becomes "Software\X".
    /// </summary>
    private static string RemoveHiveName(string keyName)
    {
      if (keyName.StartsWith(localMachineHiveName, StringComparison.OrdinalIgnoreCase))
      {
        keyName = keyName.Substring(localMachineHiveName.Length, keyName.Length -
                                localMachineHiveName.Length);
      }

      if (keyName.StartsWith(currentUserHiveName, StringComparison.OrdinalIgnoreCase))
      {
        keyName = keyName.Substring(currentUserHiveName.Length, keyName.Length -
                                currentUserHiveName.Length);
      }

      return keyName;
    } 

    #endregion

    #region CloseRegistryKey()

    /// <summary>
    /// A zero handle means no key was opened, so there is nothing to close.
    /// </summary>
    private static void CloseRegistryKey(UIntPtr hKey)
    {
      if (hKey == UIntPtr.Zero)
      {
        return;
      }
      else
      {
        RegCloseKey(hKey);
      }
    }

    #endregion

    #endregion
  }
}

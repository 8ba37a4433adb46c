/*
 * Reads registry data through the managed Microsoft.Win32 API and through direct advapi32 calls:
 * whether a key exists, the localized (MUI) form of a value, and a key's last write time.
 * GetHivePointer and RemoveHiveName split a prefixed key name into a predefined hive handle and a
 * relative path. Native handles opened by RegOpenKeyExW are released in finally blocks through
 * CloseRegistryKey. ResolveMuiString, KeyExists and GetLastModifiedDate turn nonzero Win32 results
 * into Win32Exception and wrap every failure in RegistrySupportException.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Security.AccessControl;
using Microsoft.Win32;

namespace CALSANEX.XIA.Support
{
	public static class RegistrySupport
	{
		/// <summary>
		/// The trailing backslash is part of each prefix, so stripping
		/// "HKEY_LOCAL_MACHINE\Software\X" leaves the relative path "Software\X".
		/// </summary>
		private static readonly string	localMachineHiveName = "HKEY_LOCAL_MACHINE\\";
		private static readonly string	currentUserHiveName	 = "HKEY_CURRENT_USER\\";

		/// <summary>
		/// These are the Win32 predefined root key handles, passed as hKey to RegOpenKeyExW.
		/// </summary>
		private static UIntPtr HKEY_LOCAL_MACHINE	= new UIntPtr(0x80000002);
		private static UIntPtr HKEY_CURRENT_USER	= new UIntPtr(0x80000001);
		/// <summary>
		/// These are access masks passed as samDesired: the full read right and the narrower
		/// query-value right.
		/// </summary>
		private static int	KEY_READ_PERMISSION		= 0x20019;
		private static int	KEY_QUERY_VALUE_PERMISSION	 = 0x0001;
	
		
		[DllImport("advapi32.dll", CharSet=CharSet.Unicode)]
		private static extern int RegOpenKeyExW(
			UIntPtr hKey,
			String lpSubKey,
			int ulOptions,
			int samDesired,
			out UIntPtr phkResult
		);

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode)]
		private static extern int RegLoadMUIStringW(
			UIntPtr hKey, 
			string pszValue, 
			StringBuilder pszOutBuf, 
			int cbOutBuf, 
			out int pcbData,
			uint Flags,
			string pszDirectory);

		[DllImport("advapi32.dll")]
		private static extern int RegCloseKey(UIntPtr hKey);
        
        /// <summary>
        /// Class and reserved arguments are declared as UIntPtr, so callers pass UIntPtr.Zero for
        /// them; the last write time comes back as a 64-bit FILETIME.
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Unicode)]
        public static extern int RegQueryInfoKey(
			UIntPtr hKey,
			UIntPtr lpClass,
			UIntPtr lpcbClass,
			UIntPtr lpReserved,
			out Int32 lpcSubKeys,
			out Int32 lpcbMaxSubKeyLen,
			out Int32 lpcbMaxClassLen,
			out Int32 lpcValues,
			out Int32 lpcbMaxValueNameLen,
			out Int32 lpcbMaxValueLen,
			out Int32 lpcbSecurityDescriptor,
			out Int64 lpftLastWriteTime);

		/// <summary>
		/// The key is always opened under HKEY_LOCAL_MACHINE and the name is not stripped, so
		/// keyName must be a relative path without a hive prefix.
		/// </summary>
		public static string ResolveMuiString(string keyName, string valueName)
		{
			UIntPtr hkey = UIntPtr.Zero;

			try
			{
				StringBuilder		buffer	= new StringBuilder(1024);
				int					readBytes = 0;

				int res = RegOpenKeyExW(HKEY_LOCAL_MACHINE, keyName, 0, KEY_READ_PERMISSION, out hkey);

				if (res != 0)
				{
					throw new Win32Exception(res);
				}

				// Flags 0 and a null directory are passed, and the result is read from the
				// 1024-character buffer.
				res = RegLoadMUIStringW(hkey, valueName, buffer, buffer.Capacity, out readBytes, 0, null);

				if (res != 0)
				{
					throw new Win32Exception(res);
				}

				return buffer.ToString();
			}
			catch (Exception exception)
			{
				throw new RegistrySupportException(String.Format(Resources.RegistrySupport.ResolveMuiStringException, valueName, keyName, exception.Message), exception);
			}
			finally
			{
				CloseRegistryKey(hkey);
			}
		}

		public static bool KeyExists(string keyName)
		{
			try
			{
				// Only HKEY_LOCAL_MACHINE and HKEY_CURRENT_USER prefixes are accepted, and any
				// other form throws. GetLastModifiedDate, by contrast, falls back to the local
				// machine hive.
				if (keyName.StartsWith(localMachineHiveName, StringComparison.OrdinalIgnoreCase))
				{
					keyName = RemoveHiveName(keyName);

					// OpenSubKey returns null for a missing key, which gives false. Other errors
					// throw and are wrapped below, and the using block disposes any key that was
					// opened.
					using (RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
						keyName, 
						RegistryRights.ExecuteKey))
					{
						return key != null;
					}
				}
				else if (keyName.StartsWith(currentUserHiveName, StringComparison.OrdinalIgnoreCase))
				{
					keyName = RemoveHiveName(keyName);

					using (RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
						keyName, 
						RegistryRights.ExecuteKey))
					{
						return key != null;
					}
				}
				else
				{
					throw new ArgumentException(Resources.RegistrySupport.KeyNameFormatNotSupportedException);
				}
			}
			catch (Exception exception)
			{
				// By this point keyName may already have had its prefix removed.
				throw new RegistrySupportException(String.Format(Resources.RegistrySupport.KeyExistsException, keyName, exception.Message), exception);
			}
		}

        public static DateTime GetLastModifiedDate(string keyName)
        {
            UIntPtr hkey = UIntPtr.Zero;

            try
            {
                // A name with no recognized prefix is opened under HKEY_LOCAL_MACHINE without any
                // change.
                UIntPtr hive = GetHivePointer(keyName);
                keyName = RemoveHiveName(keyName);

                // The query-value right is the only access requested for reading the key's
                // metadata.
                int res = RegOpenKeyExW(hive, keyName, 0, KEY_QUERY_VALUE_PERMISSION, out hkey);

                if (res != 0)
                {
                    throw new Win32Exception(res);
                }

                Int32 numSubKeys;
                Int32 maxSubKeyLength;
                Int32 maxClassLength;
                Int32 numValues;
                Int32 maxValueNameLength;
                Int32 maxValueLength;
                Int32 secDescriptorLength;
                long lastWriteTime;

                // Of all the outputs, only lastWriteTime is used.
                res = RegQueryInfoKey(
                    hkey,
                    UIntPtr.Zero,
                    UIntPtr.Zero,
                    UIntPtr.Zero,
                    out numSubKeys,
                    out maxSubKeyLength,
                    out maxClassLength,
                    out numValues,
                    out maxValueNameLength,
                    out maxValueLength,
                    out secDescriptorLength,
                    out lastWriteTime);

                if (res != 0)
                {
                    throw new Win32Exception(res);
                }

                // FILETIME counts 100-nanosecond intervals since 1601 UTC, so the result has
                // DateTimeKind.Utc.
                return DateTime.FromFileTimeUtc(lastWriteTime);
            }
            catch (Exception exception)
            {
                // keyName is the stripped path here.
                throw new RegistrySupportException(String.Format(Resources.RegistrySupport.GetLastModifiedDateException, keyName, exception.Message), exception);
            }
            finally
            {
                CloseRegistryKey(hkey);
            }
        }
        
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
            else
            {
                return HKEY_LOCAL_MACHINE;
            }
        }

        private static string RemoveHiveName(string keyName)
        {
            if (keyName.StartsWith(localMachineHiveName, StringComparison.OrdinalIgnoreCase))
            {
                keyName = keyName.Substring(localMachineHiveName.Length, keyName.Length - localMachineHiveName.Length);
            }

            // A name without either prefix is returned unchanged.
            if (keyName.StartsWith(currentUserHiveName, StringComparison.OrdinalIgnoreCase))
            {
                keyName = keyName.Substring(currentUserHiveName.Length, keyName.Length - currentUserHiveName.Length);
            }
            
            return keyName;
        }

		private static void CloseRegistryKey(UIntPtr hKey)
		{
			// A zero handle means no key was opened, so there is nothing to close.
			if (hKey == UIntPtr.Zero)
			{
				return; 
			}

			RegCloseKey(hKey);
		}
	}
}

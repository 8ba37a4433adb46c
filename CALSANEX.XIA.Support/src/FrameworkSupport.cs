using System;
using Microsoft.Win32;
using CALSANEX.Support;

namespace CALSANEX.XIA.Support
{

	/// <summary>
	///   Provides helper methods of the installed .NET Framework.
	/// </summary>
	public class FrameworkSupport
	{

		/// <summary>
		///   Indicates whether Framework Version 3.5 is installed.
		/// </summary>
		public static bool Framework35Installed
		{
			get
			{
				try
				{
					// The local machine is opened through the remote registry API. When the subkey
					// is missing, key is null and the resulting exception is logged and treated as
					// not installed.
					RegistryKey key = RegistryKey.OpenRemoteBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Environment.MachineName).OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v3.5");

					// A missing or non-DWORD "Install" value throws on the cast and is treated as
					// not installed.
					return (int)key.GetValue("Install") >= 1;
				}
				catch (Exception ex)
				{
					DiagnosticsSupport.Log(ex.ToString());
				}
				return false;
			}
		}

		/// <summary>
		///   Indicates whether Framework Version 3.5 SP1 is installed.
		/// </summary>
		public static bool Framework351Installed
		{
			get
			{
				try
				{
					RegistryKey key = RegistryKey.OpenRemoteBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Environment.MachineName).OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v3.5");
					// Primary install:
					int installed = (int)key.GetValue("Install");

					// Service pack installed:
					int servicePack = (int)key.GetValue("SP");

					// Both the base install and service pack level 1 or higher are required; a
					// missing "SP" value reports false.
					return installed >= 1 && servicePack >= 1;

				}
				catch (Exception ex)
				{
					DiagnosticsSupport.Log(ex.ToString());
				}
				return false;
			}
		}
	}
}

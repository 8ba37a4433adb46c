/*
 * Reports process bitness from pointer size and encodes the OS version as major * 100 + minor,
 * which each named flag compares against a threshold, so a flag is also true on every later
 * version.
 */
using System;

namespace CALSANEX.XIA.Support
{
	public class PlatformSupport
	{
		public static bool Is64Bit
		{
			get
			{
				return IntPtr.Size == 8;
			}
		}

		public static bool Is32Bit
		{
			get
			{
				return IntPtr.Size == 4;
			}
		}
		
		public static int Verion
		{
			get
			{
				// For example, version 6.1 gives 601: Win2008R2 and all lower flags are true, and
				// Win2012 is false.
				return Environment.OSVersion.Version.Major * 100 + Environment.OSVersion.Version.Minor;
			}
		}
		
		public static bool Win2000
		{
			get
			{
				return Verion >= 500;
			}
		}
		
		public static bool Win2003
		{
			get
			{
				return Verion >= 502;
			}
		}
		
		public static bool WinXP
		{
			get
			{
				return Verion >= 501;
			}
		}
		
		public static bool Win2008
		{
			get
			{
				return Verion >= 600;
			}
		}
		
		public static bool Win2008R2
		{
			get
			{
				return Verion >= 601;
			}
		}

		public static bool Win2012
		{
			get
			{
				return Verion >= 602;
			}
		}
	}
}

/*
 * Reports process bitness from pointer size, and the OS version as one number, major times 100
 * plus minor, which each Win flag compares against.
 */
using System;

namespace CALSANEX.Support
{
    public class PlatformSupport
    {
        public static bool Is64Bit { get { return System.IntPtr.Size == 8; } }
        public static bool Is32Bit { get { return System.IntPtr.Size == 4; } }
        public static Int32 Verion
        {
            get
            {
                // For version 6.1 this gives 6*100 + 1 = 601, so Win2008R2 and every lower flag
                // are true while Win2012 (602) is false.
                Int32 major = System.Environment.OSVersion.Version.Major * 100;
                Int32 minor = System.Environment.OSVersion.Version.Minor;
                return major + minor;
            }
        }
        public static bool Win2000 { get { return Verion >= 500; } }
        public static bool Win2003 { get { return Verion >= 502; } }
        public static bool WinXP { get { return Verion >= 501; } }
        public static bool Win2008 { get { return Verion >= 600; } }
        public static bool Win2008R2 { get { return Verion >= 601; } }
        public static bool Win2012 { get { return Verion >= 602; } }
    }
}

/*
 * Forest functional levels tagged with GlobalizedEnumConverter and a resource base name; implicit
 * values run 0 to 7 from Windows2000.
 */
namespace CALSANEX.Support
{
    [System.ComponentModel.TypeConverter(typeof(CALSANEX.Support.GlobalizedEnumConverter))]
    [CALSANEX.Support.GlobalizedEnum("CALSANEX.Support.Resources.ActiveDirectoryForestFunctionalLevel")]
    public enum ActiveDirectoryForestFunctionalLevel
    {
        Windows2000,
        WindowsServer2003Interim,
        WindowsServer2003,
        WindowsServer2008,
        WindowsServer2008R2,
        WindowsServer2012,
        WindowsServer2012R2,
        WindowsServer2016,
        /// <summary>
        /// Pinned to 10, so 8 and 9 have no member and Unknown follows as 11.
        /// </summary>
        WindowsServer2025 = 10,
        Unknown
    }
}

/*
 * Domain functional levels tagged with GlobalizedEnumConverter and a resource base name; members
 * take implicit values 0 to 11 in declaration order.
 */
namespace CALSANEX.Support
{
    [System.ComponentModel.TypeConverter(typeof(CALSANEX.Support.GlobalizedEnumConverter))]
    [CALSANEX.Support.GlobalizedEnum("CALSANEX.Support.Resources.ActiveDirectoryDomainFunctionalLevel")]
    public enum ActiveDirectoryDomainFunctionalLevel
    {
        Windows2000Mixed,
        Windows2000Native,
        WindowsServer2003Interim,
        WindowsServer2003,
        WindowsServer2008,
        WindowsServer2008R2,
        WindowsServer2012,
        WindowsServer2012R2,
        WindowsServer2016,
        WindowsServer2025,
        /// <summary>
        /// WindowsNT is 10 and Unknown 11; inserting a member above them renumbers both.
        /// </summary>
        WindowsNT,
        Unknown
    }
}

/*
 * Cloud environments tagged for globalized names; the default, value 0, is Public.
 */
namespace CALSANEX.Support
{
    [System.ComponentModel.TypeConverter(typeof(GlobalizedEnumConverter))]
    [GlobalizedEnum("CALSANEX.Support.Resources.MicrosoftAuthentication.MicrosoftOnlineEnvironment")]
    public enum MicrosoftOnlineEnvironment
    {
        Public,
        China,
        USGovernment
    }
}

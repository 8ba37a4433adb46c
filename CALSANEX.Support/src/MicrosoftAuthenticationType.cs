/*
 * Authentication modes tagged with GlobalizedEnumConverter and a resource base name; default value
 * 0 is Credentials.
 */
namespace CALSANEX.Support
{
    [System.ComponentModel.TypeConverter(typeof(GlobalizedEnumConverter))]
    [GlobalizedEnum("CALSANEX.Support.Resources.MicrosoftAuthentication.MicrosoftAuthenticationType")]
    public enum MicrosoftAuthenticationType
    {
        Credentials,
        Interactive,
        ServicePrincipalCertificate,
        ServicePrincipalClientSecret
    }
}

/*
 * Interop enum with explicit values 1 to 3, matched to its COM counterpart through the
 * TypeIdentifier scope and name.
 */
namespace ActiveDs
{
    [System.Runtime.InteropServices.TypeIdentifier("97d25db0-0363-11cf-abc4-02608c9e7553", "ActiveDs.ADS_NAME_INITTYPE_ENUM")]
    public enum ADS_NAME_INITTYPE_ENUM
    {
        ADS_NAME_INITTYPE_DOMAIN = 1,
        ADS_NAME_INITTYPE_SERVER = 2,
        ADS_NAME_INITTYPE_GC = 3
    }
}

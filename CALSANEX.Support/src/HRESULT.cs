/*
 * COM result codes as signed ints: S_OK zero, the others negative.
 */
namespace CALSANEX.Support
{
    public enum HRESULT
    {
        TYPE_E_ELEMENTNOTFOUND = -2147023728,
        NO_OBJECT = -2147221019,
        S_OK = 0
    }
}

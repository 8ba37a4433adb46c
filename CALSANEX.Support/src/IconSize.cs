/*
 * Four icon sizes, Small through ExtraLarge, valued 0 to 3.
 */
namespace CALSANEX.Support
{
    public enum IconSize
    {
        Small,
        Medium,
        Large,
        ExtraLarge
    }
}

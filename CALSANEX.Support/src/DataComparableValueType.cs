/*
 * Kinds of compared value, with implicit values 0 through 7.
 */
namespace CALSANEX.Support
{
    public enum DataComparableValueType
    {
        Standard,
        System,
        BackingVariable,
        Binary,
        ImageBinary,
        Volatile,
        Shortcut,
        Display,
    }
}

/*
 * Three change kinds: value changed, item added, item removed.
 */
namespace CALSANEX.Support
{
    public enum DataComparerChangeType
    {
        ValueChanged,
        ItemAdded,
        ItemRemoved
    }
}

/*
 * Internal enum marking a JSON scan position around titles and values.
 */
namespace CALSANEX.Support
{
    internal enum JsonSyntaxHighlighterLocationType
    {
        None,
        BeforeTitle,
        Title,
        BeforeValue,
        Value
    }
}

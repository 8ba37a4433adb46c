/*
 * Public enum selecting one of two named JSON highlighter styles.
 */
namespace CALSANEX.Support
{
    public enum JsonSyntaxHighlighterStyle
    {
        VisualStudio,
        Azure
    }
}

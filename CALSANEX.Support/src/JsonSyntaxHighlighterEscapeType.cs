/*
 * Internal enum with three escape states: None, Detected and Active.
 */
namespace CALSANEX.Support
{
    internal enum JsonSyntaxHighlighterEscapeType
    {
        None,
        Detected,
        Active
    }
}

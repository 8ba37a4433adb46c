/*
 * Internal two-state marker: ordinary text (None) or inside a comment.
 */
namespace CALSANEX.Support
{
    internal enum CiscoSyntaxLocationType
    {
        None,
        InComment
    }
}

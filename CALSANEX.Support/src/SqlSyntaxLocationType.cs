/*
 * Names lexical positions within SQL text: comment lines and blocks, string literals, delimited
 * identifiers.
 */
using System.Security.Principal;

namespace CALSANEX.Support
{
	internal enum SqlSyntaxLocationType
	{
		None = 0,
		StartCommentLine = 1,
		InCommentLine = 2,
		StartCommentBlock = 3,
		InCommentBlock = 4,
		EndCommentBlock = 5,
		InLiteralString = 6,
		InDelimitedIdentifier = 7
	}
}

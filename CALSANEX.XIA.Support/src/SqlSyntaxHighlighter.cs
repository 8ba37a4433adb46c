using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;

namespace CALSANEX.XIA.Support
{
    /// <summary>
    /// Generates syntax highlighted XHTML for SQL passed in through the Highlight() method.
    /// </summary>
    public class SqlSyntaxHighlighter
    {
        #region Fields (5)

        /// <summary>
        /// Point size written into the wrapper div's style; it is only read when the div is opened,
        /// so a change affects later calls to Highlight only.
        /// </summary>
        private static int _FontSize = 9;
        private static bool _DisplayLineNumbers = false;
        /// <summary>
        /// All three word lists are static and shared by every caller; assigning one through its
        /// setter changes highlighting for the whole process.
        /// </summary>
        private static SerializableStringCollection _Functions = null;
        private static SerializableStringCollection _Keywords = null;
        private static SerializableStringCollection _Operators = null;

        #endregion Fields

        #region Properties (5)


        /// <summary>
        /// Gets or sets the font size (in points) for the XHTML output.
        /// </summary>
        /// <value>The font size.</value>
        public static int FontSize
        {
            get { return _FontSize; }
            set { _FontSize = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether line numbers are displayed in the XHTML output.
        /// </summary>
        /// <value><c>true</c> if [display line numbers]; otherwise, <c>false</c>.</value>
        public static bool DisplayLineNumbers
        {
            get { return _DisplayLineNumbers; }
            set { _DisplayLineNumbers = value; }
        }

        /// <summary>
        /// Gets or sets the functions the current internal populations to generate XHTML color highlighting for.
        /// </summary>
        /// <value>The functions.</value>
        public static SerializableStringCollection Functions
        {
            get
            {
                // The list is built from the resource text on first read; assigning null through
                // the setter makes the next read rebuild it from the resource.
                if (_Functions == null)
                {
                    _Functions = new SerializableStringCollection();
                    _Functions.Parse(Resources.SqlSyntaxHighlighter.Functions);
                }

                return _Functions;
            }

            set
            {
                _Functions = value;
            }
        }

        /// <summary>
        /// Gets or sets the keywords the current internal populations to generate XHTML color highlighting for.
        /// </summary>
        /// <value>The keywords.</value>
        public static SerializableStringCollection Keywords
        {
            get
            {
                // Built lazily like Functions; the check and the assignment are not locked, so two
                // threads reading first at the same time may each parse the resource.
                if (_Keywords == null)
                {
                    _Keywords = new SerializableStringCollection();
                    _Keywords.Parse(Resources.SqlSyntaxHighlighter.Keywords);
                }

                return _Keywords;
            }

            set
            {
                _Keywords = value;
            }
        }

        /// <summary>
        /// Gets or sets the operators the current internal populations to generate XHTML color highlighting for.
        /// </summary>
        /// <value>The operators.</value>
        public static SerializableStringCollection Operators
        {
            get
            {
                // Built lazily like Functions; the resource is parsed again only after the field
                // has been set back to null.
                if (_Operators == null)
                {
                    _Operators = new SerializableStringCollection();
                    _Operators.Parse(Resources.SqlSyntaxHighlighter.Operators);
                }

                return _Operators;
            }

            set
            {
                _Operators = value;
            }
        }


        #endregion Properties

        #region Methods (31)


        /// <summary>
        /// Applies color highlighting to the specified sql.
        /// </summary>
        /// <param name="sql">The sql.</param>
        /// <returns>A <see cref="System.String" /> of the final resulting XHTML.</returns>
        public static string Highlight(String sql)
        {
            // One pass, character by character, through a state machine held in currentLocation.
            // Comments are tested first, then block comments, literals, bracketed identifiers and
            // finally words, so a quote inside a comment never starts a literal.
            StringBuilder builder = new StringBuilder();
            WriteStartDiv(builder);

            sql = StringSupport.StandardizeLineBreaks(sql);
            // After standardising line breaks, every line ends in Environment.NewLine, so this
            // split gives one entry per source line. Empty lines are kept so that line numbers
            // stay aligned.
            String[] lines = sql.Split(new String[] { Environment.NewLine }, StringSplitOptions.None);

            // currentLocation is carried from one line to the next. This lets block comments and
            // string literals span lines, while line comments and bracketed identifiers are closed
            // at the end of each line.
            SqlSyntaxLocationType currentLocation = SqlSyntaxLocationType.None;
            StringBuilder wordBuilder = new StringBuilder();
            int lineNumber = 0;

            foreach (String line in lines)
            {
                // Increment line number tracker
                lineNumber++;

                if (DisplayLineNumbers)
                {
                    WriteLineNumber(builder, lineNumber);
                }

                foreach (char charLetter in line.ToCharArray())
                {
                    // Each char is handled as a one-character string, because every helper
                    // compares strings.
                    String character = Convert.ToString(charLetter);

                    // Check for line comments
                    if (IsDash(character) && currentLocation == SqlSyntaxLocationType.None)
                    {
                        // A single dash is written plain at first, because it is only a comment if
                        // the next character is also a dash.
                        currentLocation = SqlSyntaxLocationType.StartCommentLine;
                        FlushWordBuffer(builder, wordBuilder);
                        AppendCharacter(builder, character);
                        continue;
                    }
                    else if (IsDash(character) && currentLocation == SqlSyntaxLocationType.StartCommentLine)
                    {
                        currentLocation = SqlSyntaxLocationType.InCommentLine;

                        // The second dash confirms a comment. The plain first dash is removed and
                        // written again inside the comment span, so both dashes take the comment
                        // colour. For example, "--x" becomes the span open tag, then "--x".
                        builder.Remove(builder.Length - 1, 1);
                        WriteStartComment(builder);

                        AppendCharacter(builder, "-");
                        AppendCharacter(builder, character);

                        continue;
                    }
                    else if (currentLocation == SqlSyntaxLocationType.InCommentLine)
                    {
                        AppendCharacter(builder, character);
                        continue;
                    }
                    else if (!IsDash(character) && currentLocation == SqlSyntaxLocationType.StartCommentLine)
                    {
                        // A lone dash (for example "a-b") falls through to the checks below, with
                        // the dash already written as plain text.
                        currentLocation = SqlSyntaxLocationType.None;
                    }

                    // Check for block comments
                    if (IsForwardSlash(character) && currentLocation == SqlSyntaxLocationType.None)
                    {
                        currentLocation = SqlSyntaxLocationType.StartCommentBlock;
                        FlushWordBuffer(builder, wordBuilder);
                        AppendCharacter(builder, character);
                        continue;
                    }
                    else if (IsAsterisk(character) && currentLocation == SqlSyntaxLocationType.StartCommentBlock)
                    {
                        currentLocation = SqlSyntaxLocationType.InCommentBlock;

                        // Same removal as for line comments: the "/" written one step earlier is
                        // moved inside the comment span.
                        builder.Remove(builder.Length - 1, 1);
                        WriteStartComment(builder);

                        AppendCharacter(builder, "/");
                        AppendCharacter(builder, character);

                        continue;
                    }
                    else if (IsAsterisk(character) && currentLocation == SqlSyntaxLocationType.InCommentBlock || IsAsterisk(character) && currentLocation == SqlSyntaxLocationType.EndCommentBlock)
                    {
                        currentLocation = SqlSyntaxLocationType.EndCommentBlock;
                        AppendCharacter(builder, character);
                        continue;
                    }
                    else if (IsForwardSlash(character) && currentLocation == SqlSyntaxLocationType.EndCommentBlock)
                    {
                        currentLocation = SqlSyntaxLocationType.None;

                        AppendCharacter(builder, character);
                        WriteEndComment(builder);

                        continue;
                    }
                    else if (!IsForwardSlash(character) && currentLocation == SqlSyntaxLocationType.EndCommentBlock)
                    {
                        // Any other character after an asterisk returns to the comment body. The
                        // check at the line below then writes it.
                        currentLocation = SqlSyntaxLocationType.InCommentBlock;
                    }
                    else if (!IsAsterisk(character) && currentLocation == SqlSyntaxLocationType.StartCommentBlock)
                    {
                        // A lone "/" (division) was already written plain, and the current
                        // character is handled as ordinary text below.
                        currentLocation = SqlSyntaxLocationType.None;
                    }

                    if (currentLocation == SqlSyntaxLocationType.InCommentBlock)
                    {
                        AppendCharacter(builder, character);
                        continue;
                    }

                    // Check for string literals
                    if (IsSingleQuote(character) && currentLocation == SqlSyntaxLocationType.None)
                    {
                        currentLocation = SqlSyntaxLocationType.InLiteralString;
                        FlushWordBuffer(builder, wordBuilder);
                        WriteStartLiteralString(builder);

                        AppendCharacter(builder, character);
                        continue;
                    }
                    else if (IsSingleQuote(character) && currentLocation == SqlSyntaxLocationType.InLiteralString)
                    {
                        // A quote always closes a literal. Doubled quotes ('') therefore close one
                        // span and open another right away; the output is still balanced.
                        currentLocation = SqlSyntaxLocationType.None;

                        AppendCharacter(builder, character);
                        WriteEndLiteralString(builder);

                        continue;
                    }
                    else if (currentLocation == SqlSyntaxLocationType.InLiteralString)
                    {
                        AppendCharacter(builder, character);
                        continue;
                    }

                    // Check for identifier delimiters
                    if (IsOpeningSquareBracket(character) && currentLocation == SqlSyntaxLocationType.None)
                    {
                        currentLocation = SqlSyntaxLocationType.InDelimitedIdentifier;
                        FlushWordBuffer(builder, wordBuilder);
                        WriteStartDelimitedIdentifier(builder);

                        AppendCharacter(builder, character);
                        continue;
                    }
                    else if (IsClosingSquareBracket(character) && currentLocation == SqlSyntaxLocationType.InDelimitedIdentifier)
                    {
                        currentLocation = SqlSyntaxLocationType.None;

                        AppendCharacter(builder, character);
                        WriteEndDelimitedIdentifier(builder);

                        continue;
                    }
                    else if (currentLocation == SqlSyntaxLocationType.InDelimitedIdentifier)
                    {
                        AppendCharacter(builder, character);
                        continue;
                    }

                    // Determine if the character is part of a highlightable keyword or function or operator, or just a regular character
                    if (IsAlphaCharacter(character) || IsUnderscore(character))
                    {
                        // Letters, "/", "@" and "_" are gathered into a word so that whole words
                        // can be looked up in the lists. Digits are not gathered, so "col1" is
                        // split into "col" and "1".
                        AppendCharacter(wordBuilder, character);
                    }
                    else
                    {
                        // Flush out to the main builder, first interpreting any keyword/function content in the word buffer, before resuming to a regular, non-highlighted character
                        FlushWordBuffer(builder, wordBuilder);
                        AppendCharacter(builder, character);
                    }
                }

                // Line comments end with the line, so their span is closed before the newline is
                // written.
                if (currentLocation == SqlSyntaxLocationType.InCommentLine)
                {
                    currentLocation = SqlSyntaxLocationType.None;
                    WriteEndComment(builder);
                }

                // An unclosed "[" is closed at the end of its line, so the span cannot swallow the
                // following lines.
                if (currentLocation == SqlSyntaxLocationType.InDelimitedIdentifier)
                {
                    currentLocation = SqlSyntaxLocationType.None;
                    WriteEndDelimitedIdentifier(builder);
                }

                // A word that reaches the end of a line is looked up and written here, because no
                // delimiter follows it.
                FlushWordBuffer(builder, wordBuilder);

                // Append the line break
                builder.Append(Environment.NewLine);
            }

            // A block comment or literal that is still open when the input runs out is closed
            // here, so the output remains well-formed XML.
            if (currentLocation == SqlSyntaxLocationType.InCommentBlock)
            {
                WriteEndComment(builder);
            }

            if (currentLocation == SqlSyntaxLocationType.InLiteralString)
            {
                WriteEndLiteralString(builder);
            }

            WriteEndDiv(builder);

            // Throws an XmlException if the generated markup is not well-formed XML. In that case
            // nothing is returned.
            ValidateXhtml(builder.ToString());

            return builder.ToString();
        }

        /// <summary>
        /// Flushes the buffered word to the main builder, after it has been interpreted.
        /// </summary>
        /// <param name="builder">The builder.</param>
        /// <param name="wordBuilder">The word builder.</param>
        private static void FlushWordBuffer(StringBuilder builder, StringBuilder wordBuilder)
        {
            // Check for special scenarios
            if (wordBuilder.Length == 0)
            {
                return;
            }

            // The lookup order decides the colour when a word appears in more than one list:
            // functions first, then keywords, then operators. Matching depends on Contains in
            // SerializableStringCollection.
            String fullWord = Convert.ToString(wordBuilder);
            wordBuilder.Clear();

            if (Functions.Contains(fullWord))
            {
                WriteStartFunction(builder);
                builder.Append(fullWord);
                WriteEndFunction(builder);
            }
            else if (Keywords.Contains(fullWord))
            {
                WriteStartKeyword(builder);
                builder.Append(fullWord);
                WriteEndKeyword(builder);
            }
            else if (Operators.Contains(fullWord))
            {
                WriteStartOperator(builder);
                builder.Append(fullWord);
                WriteEndOperator(builder);
            }
            else
            {
                builder.Append(fullWord);
            }
        }

        /// <summary>
        /// Determines whether the character is an alpha character.
        /// </summary>
        /// <param name="character">The character.</param>
        /// <returns>Whether the character is an alpha character.</returns>
        private static bool IsAlphaCharacter(String character)
        {
            // Tests a single character. The "+" in the pattern has no effect for a one-character
            // input.
            return Regex.IsMatch(character, "^[A-Za-z/@]+$");
        }

        /// <summary>
        /// Validates the specified XHTML string.
        /// </summary>
        /// <param name="xhtml">The XHTML.</param>
        private static void ValidateXhtml(String xhtml)
        {
            // Simply loading the string as an XML document will ensure that it is valid and readable as properly formed XML
            XmlDocument document = new XmlDocument();
            document.LoadXml(xhtml);
        }

        /// <summary>
        /// Determines whether the specified character is a dash.
        /// </summary>
        /// <param name="character">The character.</param>
        /// <returns>Whether the specified character is a dash.</returns>
        private static bool IsDash(String character)
        {
            return StringSupport.Equals(character, "-");
        }

        /// <summary>
        /// Determines whether the specified character is an underscore.
        /// </summary>
        /// <param name="character">The character.</param>
        /// <returns>Whether the specified character is an underscore.</returns>
        private static bool IsUnderscore(String character)
        {
            return StringSupport.Equals(character, "_");
        }

        /// <summary>
        /// Determines whether the specified character is a single quote.
        /// </summary>
        /// <param name="character">The character.</param>
        /// <returns>Whether the specified character is a single quote.</returns>
        private static bool IsSingleQuote(String character)
        {
            return StringSupport.Equals(character, "'");
        }

        /// <summary>
        /// Determines whether the specified character is an opening square bracket.
        /// </summary>
        /// <param name="character">The character.</param>
        /// <returns>Whether the specified character is an opening square bracket.</returns>
        private static bool IsOpeningSquareBracket(String character)
        {
            return StringSupport.Equals(character, "[");
        }

        /// <summary>
        /// Determines whether the specified character is a closing square bracket.
        /// </summary>
        /// <param name="character">The character.</param>
        /// <returns>Whether the specified character is a closing square bracket.</returns>
        private static bool IsClosingSquareBracket(String character)
        {
            return StringSupport.Equals(character, "]");
        }

        /// <summary>
        /// Determines whether the specified character is a forward slash.
        /// </summary>
        /// <param name="character">The character.</param>
        /// <returns>Whether the specified character is a forward slash.</returns>
        private static bool IsForwardSlash(String character)
        {
            return StringSupport.Equals(character, "/");
        }

        /// <summary>
        /// Determines whether the specified character is an asterisk.
        /// </summary>
        /// <param name="character">The character.</param>
        /// <returns>Whether the specified character is an asterisk.</returns>
        private static bool IsAsterisk(String character)
        {
            return StringSupport.Equals(character, "*");
        }

        /// <summary>
        /// Appends the specified character passed in as a string, adjusting for special character handling.
        /// </summary>
        /// <param name="builder">The builder.</param>
        /// <param name="character">The character.</param>
        private static void AppendCharacter(StringBuilder builder, String character)
        {
            if (StringSupport.Equals(character, "\t"))
            {
                // Tabs are written as an em space entity, which always has a fixed width, rather
                // than relying on tab-size in the pre style.
                builder.Append("&#8195;"); // em space character
            }
            else
            {
                // HTML-encoding every character keeps <, > and & in the SQL from breaking the
                // XHTML check.
                builder.Append(HttpUtility.HtmlEncode(character));
            }
        }

        /// <summary>
        /// Writes the start div.
        /// </summary>
        /// <param name="builder">The builder.</param>
        private static void WriteStartDiv(StringBuilder builder)
        {
            // The style attributes use single quotes, so the surrounding String.Format text needs
            // no escaping. white-space: pre-line collapses runs of spaces, which is why tabs are
            // replaced with em spaces.
            builder.Append(String.Format("<div style='padding: 0px; font-size: {0}pt; font-family: consolas, courier new; overflow: auto;'><pre style='white-space: pre-line; tab-size: 4; -moz-tab-size: 4; padding: 0px; margin: 0px; line-height: normal;'>", FontSize));
        }

        /// <summary>
        /// Writes the line number.
        /// </summary>
        /// <param name="builder">The builder.</param>
        /// <param name="lineNumber">The line number.</param>
        private static void WriteLineNumber(StringBuilder builder, int lineNumber)
        {
            builder.Append(String.Format("<span style='color: #2E75B6; margin-right: 20px;'>{0}</span>", lineNumber));
        }

        /// <summary>
        /// Writes the start comment.
        /// </summary>
        /// <param name="builder">The builder.</param>
        private static void WriteStartComment(StringBuilder builder)
        {
            builder.Append("<span style='color: #008200;'>");
        }

        /// <summary>
        /// Writes the end comment.
        /// </summary>
        /// <param name="builder">The builder.</param>
        private static void WriteEndComment(StringBuilder builder)
        {
            builder.Append("</span>");
        }

        /// <summary>
        /// Writes the start literal string.
        /// </summary>
        /// <param name="builder">The builder.</param>
        private static void WriteStartLiteralString(StringBuilder builder)
        {
            builder.Append("<span style='color: #FF0000;'>");
        }

        /// <summary>
        /// Writes the end literal string.
        /// </summary>
        /// <param name="builder">The builder.</param>
        private static void WriteEndLiteralString(StringBuilder builder)
        {
            builder.Append("</span>");
        }

        /// <summary>
        /// Writes the start delimited identifier.
        /// </summary>
        /// <param name="builder">The builder.</param>
        private static void WriteStartDelimitedIdentifier(StringBuilder builder)
        {
            builder.Append("<span style='color: #444444;'>");
        }

        /// <summary>
        /// Writes the end delimited identifier.
        /// </summary>
        /// <param name="builder">The builder.</param>
        private static void WriteEndDelimitedIdentifier(StringBuilder builder)
        {
            builder.Append("</span>");
        }

        /// <summary>
        /// Writes the start keyword.
        /// </summary>
        /// <param name="builder">The builder.</param>
        private static void WriteStartKeyword(StringBuilder builder)
        {
            builder.Append("<span style='color: #0000FF;'>");
        }

        /// <summary>
        /// Writes the end keyword.
        /// </summary>
        /// <param name="builder">The builder.</param>
        private static void WriteEndKeyword(StringBuilder builder)
        {
            builder.Append("</span>");
        }

        /// <summary>
        /// Writes the start operator.
        /// </summary>
        /// <param name="builder">The builder.</param>
        private static void WriteStartOperator(StringBuilder builder)
        {
            builder.Append("<span style='color: #848284;'>");
        }

        /// <summary>
        /// Writes the end operator.
        /// </summary>
        /// <param name="builder">The builder.</param>
        private static void WriteEndOperator(StringBuilder builder)
        {
            builder.Append("</span>");
        }

        /// <summary>
        /// Writes the start function.
        /// </summary>
        /// <param name="builder">The builder.</param>
        private static void WriteStartFunction(StringBuilder builder)
        {
            builder.Append("<span style='color: #FF00FF;'>");
        }

        /// <summary>
        /// Writes the end function.
        /// </summary>
        /// <param name="builder">The builder.</param>
        private static void WriteEndFunction(StringBuilder builder)
        {
            builder.Append("</span>");
        }

        /// <summary>
        /// Writes the end div.
        /// </summary>
        /// <param name="builder">The builder.</param>
        private static void WriteEndDiv(StringBuilder builder)
        {
            builder.Append("</pre></div>");
        }

        #endregion Methods
    }
}

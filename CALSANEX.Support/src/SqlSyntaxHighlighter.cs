/*
 * RENDERS SQL TEXT AS AN XHTML FRAGMENT THAT KEEPS THE ORIGINAL LINE LAYOUT. COMMENTS, QUOTED
 * STRINGS, BRACKETED IDENTIFIERS AND WORDS FOUND IN THE FUNCTION, KEYWORD AND OPERATOR LISTS ARE
 * WRAPPED IN COLOURED SPANS. HIGHLIGHT READS THE TEXT ONE CHARACTER AT A TIME AND TRACKS A
 * LOCATION STATE THAT CAN CARRY ACROSS LINES. LETTERS GATHER IN A WORD BUFFER, WHICH
 * FLUSHWORDBUFFER LOOKS UP AND WRITES WHEN A DELIMITER, A SPECIAL CONSTRUCT OR A LINE END ARRIVES.
 * THE THREE WORD LISTS LOAD FROM RESOURCES ON FIRST USE UNLESS SET BEFOREHAND. THE RESULT IS
 * LOADED AS XML, SO MARKUP THAT IS NOT WELL-FORMED THROWS.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;

namespace CALSANEX.Support
{
    public class SqlSyntaxHighlighter
    {
        #region Private Members

        private int _FontSize = 9;
        private bool _DisplayLineNumbers;
        private SerializableStringCollection _Functions;
        private SerializableStringCollection _Keywords;
        private SerializableStringCollection _Operators;

        #endregion
        #region Constructors

        public SqlSyntaxHighlighter() { }

        #endregion
        #region Public Properties

        public int FontSize
        {
            get { return _FontSize; }
            set { _FontSize = value; }
        }

        public bool DisplayLineNumbers
        {
            get { return _DisplayLineNumbers; }
            set { _DisplayLineNumbers = value; }
        }

        public SerializableStringCollection Functions
        {
            get
            {
                // LOADED FROM THE RESOURCE LIST ON THE FIRST READ. ASSIGNING NULL MAKES THE NEXT
                // READ LOAD THAT DEFAULT LIST AGAIN. KEYWORDS AND OPERATORS WORK THE SAME WAY.
                if (_Functions == null)
                {
                    _Functions = new SerializableStringCollection();
                    _Functions.Parse(Resources.SqlSyntaxHighlighter.Functions);
                }
                return _Functions;
            }
            set { _Functions = value; }
        }

        public SerializableStringCollection Keywords
        {
            get
            {
                if (_Keywords == null)
                {
                    _Keywords = new SerializableStringCollection();
                    _Keywords.Parse(Resources.SqlSyntaxHighlighter.Keywords);
                }
                return _Keywords;
            }
            set { _Keywords = value; }
        }

        public SerializableStringCollection Operators
        {
            get
            {
                if (_Operators == null)
                {
                    _Operators = new SerializableStringCollection();
                    _Operators.Parse(Resources.SqlSyntaxHighlighter.Operators);
                }
                return _Operators;
            }
            set { _Operators = value; }
        }

        #endregion
        #region Public Functions

        /// <summary>
        /// ONE-CALL FORM OF HIGHLIGHT, WITH NO LINE NUMBERS AND THE DEFAULT WORD LISTS.
        /// </summary>
        public static String HighlightSql(String sql, Int32 fontSize)
        {
            return new SqlSyntaxHighlighter
            {
                FontSize = fontSize,
            }.Highlight(sql);
        }

        /// <summary>
        /// KEEPS EVERY INPUT CHARACTER IN ORDER, ENCODED, AND ONLY ADDS SPANS AROUND IT. EACH INPUT
        /// LINE ENDS WITH ENVIRONMENT.NEWLINE. FOR SELECT 'a' -- x, THE WORD SELECT IS LOOKED UP IN
        /// THE LISTS WHEN THE SPACE ARRIVES. 'a' GETS THE STRING SPAN, AND -- x GETS THE COMMENT
        /// SPAN, WHICH CLOSES AT THE END OF THE LINE.
        /// </summary>
        public String Highlight(String sql)
        {
            StringBuilder builder                           = new StringBuilder();
            WriteStartDiv(builder);

            sql                                             = StringSupport.StandardizeLineBreaks(sql);
            String[] lines                                  = sql.Split(new String[] { Environment.NewLine }, StringSplitOptions.None);

            // CARRIED FROM CHARACTER TO CHARACTER, AND FOR BLOCK COMMENTS AND STRINGS FROM LINE TO
            // LINE. THE START STATES MARK A FIRST DASH OR SLASH THAT MAY OR MAY NOT BEGIN A
            // COMMENT.
            SqlSyntaxLocationType locationType              = SqlSyntaxLocationType.None;
            // LETTERS, UNDERSCORES, SLASHES AND @ COLLECT HERE UNTIL SOME OTHER CHARACTER ENDS THE
            // WORD.
            StringBuilder wordBuilder                       = new StringBuilder();

            Int32 lineCount                                 = 0;

            foreach (String line in lines)
            {
                lineCount                                  += 1;

                if (DisplayLineNumbers == true)
                {
                    WriteLineNumber(builder, lineCount);
                }

                foreach (Char character in line.ToCharArray())
                {
                    String currentCharacter                 = Convert.ToString(character);

                    // TEST IF TWO DASHES START A COMMENT LINE
                    if (IsDash(currentCharacter) == true && locationType == SqlSyntaxLocationType.None)
                    {
                        // THE DASH IS WRITTEN AT ONCE AS PLAIN TEXT, BECAUSE IT MAY BE A MINUS
                        // SIGN. ANY PENDING WORD IS FLUSHED FIRST, SO IT COMES OUT BEFORE THE
                        // DASH.
                        locationType                        = SqlSyntaxLocationType.StartCommentLine;
                        FlushWordBuffer(builder, wordBuilder);
                        AppendCharacter(builder, currentCharacter);
                    }
                    // TEST IF TWO DASHES CONTINUE A COMMENT LINE
                    else if (IsDash(currentCharacter) == true && locationType == SqlSyntaxLocationType.StartCommentLine)
                    {
                        locationType                        = SqlSyntaxLocationType.InCommentLine;
                        builder.Remove(builder.Length - 1, 1);
                        WriteStartComment(builder);
                        AppendCharacter(builder, "-");
                        AppendCharacter(builder, currentCharacter);
                    }
                    // TEST IF APPENDING THE CHARACTER
                    else if (locationType == SqlSyntaxLocationType.InCommentLine)
                    {
                        // EVERYTHING UP TO THE END OF THE LINE BELONGS TO THE COMMENT, QUOTES AND
                        // BRACKETS INCLUDED.
                        AppendCharacter(builder, currentCharacter);
                    }
                    else
                    {
                        // TEST IF END STANDALONE DASH
                        if (IsDash(currentCharacter) == false && locationType == SqlSyntaxLocationType.StartCommentLine)
                        {
                            // A LONE DASH, AS IN a-b, WAS A MINUS SIGN. NORMAL HANDLING RESUMES
                            // WITH THIS CHARACTER.
                            locationType                    = SqlSyntaxLocationType.None;
                        }

                        // A SLASH FOLLOWED BY ANY CHARACTER OTHER THAN AN ASTERISK WAS A DIVISION SIGN.
                        if (IsAsterisk(currentCharacter) == false && locationType == SqlSyntaxLocationType.StartCommentBlock)
                        {
                            locationType                    = SqlSyntaxLocationType.None;
                        }

                        // TEST IF FORWARD SLASH AND ASTERISK START A COMMENT BLOCK
                        if (IsForwardSlash(currentCharacter) == true && locationType == SqlSyntaxLocationType.None)
                        {
                            // LIKE A DASH, A SLASH IS WRITTEN AT ONCE AS PLAIN TEXT UNTIL THE NEXT
                            // CHARACTER SHOWS WHETHER A BLOCK COMMENT STARTS.
                            locationType                    = SqlSyntaxLocationType.StartCommentBlock;
                            FlushWordBuffer(builder, wordBuilder);
                            AppendCharacter(builder, currentCharacter);
                        }
                        // TEST IF FORWARD SLASH AND ASTERISK CONTINUE A COMMENT BLOCK
                        else if (IsAsterisk(currentCharacter) == true && locationType == SqlSyntaxLocationType.StartCommentBlock)
                        {
                            locationType                    = SqlSyntaxLocationType.InCommentBlock;
                            builder.Remove(builder.Length - 1, 1);
                            WriteStartComment(builder);
                            AppendCharacter(builder, "/");
                            AppendCharacter(builder, currentCharacter);
                        }
                        // TEST IF APPENDING THE CHARACTER, PERHAPS START END COMMENT BLOCK
                        else if ((IsAsterisk(currentCharacter) == true && locationType == SqlSyntaxLocationType.InCommentBlock) ||
                            IsAsterisk(currentCharacter) == true && locationType == SqlSyntaxLocationType.EndCommentBlock)
                        {
                            locationType                    = SqlSyntaxLocationType.EndCommentBlock;
                            AppendCharacter(builder, currentCharacter);
                        }
                        // TEST IF END COMMENT BLOCK
                        else if (IsForwardSlash(currentCharacter) == true && locationType == SqlSyntaxLocationType.EndCommentBlock)
                        {
                            locationType                    = SqlSyntaxLocationType.None;
                            AppendCharacter(builder, currentCharacter);
                            WriteEndComment(builder);
                        }
                        else
                        {
                            // TEST IF THE ASTERISK DID NOT END THE COMMENT BLOCK
                            if (IsForwardSlash(currentCharacter) == false && locationType == SqlSyntaxLocationType.EndCommentBlock)
                            {
                                // AN ASTERISK FOLLOWED BY ANYTHING OTHER THAN A SLASH, AS IN *x,
                                // RETURNS TO THE COMMENT BODY. THE NEXT TEST THEN WRITES THE
                                // CHARACTER.
                                locationType                = SqlSyntaxLocationType.InCommentBlock;
                            }

                            // TEST IF APPENDING THE CHARACTER
                            if (locationType == SqlSyntaxLocationType.InCommentBlock)
                            {
                                AppendCharacter(builder, currentCharacter);
                            }
                            // TEST IF BEGIN LITERAL STRING
                            else if (IsSingleQuote(currentCharacter) == true && locationType == SqlSyntaxLocationType.None)
                            {
                                locationType                = SqlSyntaxLocationType.InLiteralString;
                                FlushWordBuffer(builder, wordBuilder);
                                WriteStartLiteralString(builder);
                                AppendCharacter(builder, currentCharacter);
                            }
                            // TEST IF END LITERAL STRING
                            else if (IsSingleQuote(currentCharacter) == true && locationType == SqlSyntaxLocationType.InLiteralString)
                            {
                                // A DOUBLED QUOTE, AS IN 'it''s', CLOSES THE STRING AND AT ONCE
                                // OPENS ANOTHER. THE RESULT IS TWO ADJACENT SPANS OF THE SAME
                                // COLOUR.
                                locationType                = SqlSyntaxLocationType.None;
                                AppendCharacter(builder, currentCharacter);
                                WriteEndLiteralString(builder);
                            }
                            // TEST IF APPENDING THE CHARACTER
                            else if (locationType == SqlSyntaxLocationType.InLiteralString)
                            {
                                // DASHES, SLASHES, BRACKETS AND LETTERS INSIDE A STRING ARE COPIED
                                // AS TEXT. THE TESTS THAT START COMMENTS, IDENTIFIERS OR WORDS
                                // COME EARLIER AND NEED A DIFFERENT STATE, OR COME LATER IN THIS
                                // CHAIN.
                                AppendCharacter(builder, currentCharacter);
                            }
                            // TEST IF BEGIN DELIMITED IDENTIFIER
                            else if (IsOpeningSquareBracket(currentCharacter) == true && locationType == SqlSyntaxLocationType.None)
                            {
                                // A [ OUTSIDE STRINGS AND COMMENTS STARTS A BRACKETED NAME. WORDS
                                // INSIDE IT ARE NOT LOOKED UP IN THE WORD LISTS.
                                locationType                = SqlSyntaxLocationType.InDelimitedIdentifier;
                                FlushWordBuffer(builder, wordBuilder);
                                WriteStartDelimitedIdentifier(builder);
                                AppendCharacter(builder, currentCharacter);
                            }
                            // TEST IF END DELIMITED IDENTIFIER
                            else if (IsClosingSquareBracket(currentCharacter) == true && locationType == SqlSyntaxLocationType.InDelimitedIdentifier)
                            {
                                locationType                = SqlSyntaxLocationType.None;
                                AppendCharacter(builder, currentCharacter);
                                WriteEndDelimitedIdentifier(builder);
                            }
                            // TEST IF APPENDING THE CHARACTER
                            else if (locationType == SqlSyntaxLocationType.InDelimitedIdentifier)
                            {
                                AppendCharacter(builder, currentCharacter);
                            }
                            // TEST IF WORD CHARACTER
                            else if (IsAlphaCharacter(currentCharacter) == true || IsUnderscore(currentCharacter) == true)
                            {
                                // DIGITS ARE NOT WORD CHARACTERS. SO col1 IS WRITTEN AS THE WORD
                                // col FOLLOWED BY A PLAIN 1, WHILE @name STAYS ONE WORD.
                                AppendCharacter(wordBuilder, currentCharacter);
                            }
                            // WORD DELIMITER, FLUSH WORD BUFFER AND APPEND DELIMITER LAST
                            else
                            {
                                // THE PENDING WORD IS FLUSHED BEFORE THE DELIMITER, SO THE OUTPUT
                                // KEEPS THE INPUT ORDER.
                                FlushWordBuffer(builder, wordBuilder);
                                AppendCharacter(builder, currentCharacter);
                            }
                        }
                    }
                }

                // COMMENT LINE ENDS AT END OF LINE
                if (locationType == SqlSyntaxLocationType.InCommentLine)
                {
                    // A LINE COMMENT ALWAYS ENDS WITH ITS LINE, SO ITS SPAN IS CLOSED HERE, BEFORE
                    // THE LINE BREAK.
                    locationType                            = SqlSyntaxLocationType.None;
                    WriteEndComment(builder);
                }

                // DELIMITED IDENTIFIERS ONLY LAST ON A SINGLE LINE
                if (locationType == SqlSyntaxLocationType.InDelimitedIdentifier)
                {
                    // THE SPAN IS CLOSED AND THE NEXT LINE STARTS IN THE NONE STATE, SO AN
                    // UNCLOSED [ NEVER CARRIES OVER.
                    locationType                            = SqlSyntaxLocationType.None;
                    WriteEndDelimitedIdentifier(builder);
                }

                // THE LINE BREAK IS NOT ONE OF THE LOOP'S CHARACTERS, SO A WORD AT THE END OF A
                // LINE IS LOOKED UP HERE.
                FlushWordBuffer(builder, wordBuilder);
                // EVERY INPUT LINE ENDS WITH A LINE BREAK, THE LAST ONE INCLUDED. PRE-LINE KEEPS
                // THESE BREAKS.
                builder.Append(Environment.NewLine);
            }

            // BLOCK COMMENTS AND STRINGS CAN RUN ACROSS LINES AND STILL BE OPEN AFTER THE LAST
            // LINE. THEIR SPANS ARE CLOSED HERE SO THE MARKUP STAYS BALANCED.
            if (locationType == SqlSyntaxLocationType.InCommentBlock)
            {
                WriteEndComment(builder);
            }

            if (locationType == SqlSyntaxLocationType.InLiteralString)
            {
                WriteEndLiteralString(builder);
            }

            WriteEndDiv(builder);

            String result = Convert.ToString(builder);
            // LOADXML THROWS AN XMLEXCEPTION IF THE MARKUP IS NOT WELL-FORMED. THE PARSED DOCUMENT
            // IS DISCARDED.
            ValidateXhtml(result);

            return Convert.ToString(builder);
        }

        #endregion
        #region Private Functions

        /// <summary>
        /// ENDS THE PENDING WORD: IT CLEARS THE BUFFER AND WRITES THE WORD IN THE SPAN OF THE FIRST
        /// LIST THAT CONTAINS IT. THE LISTS ARE CHECKED IN THE ORDER FUNCTIONS, KEYWORDS,
        /// OPERATORS. AN EMPTY BUFFER WRITES NOTHING, SO TWO CALLS IN A ROW WRITE A WORD ONLY ONCE.
        /// </summary>
        private void FlushWordBuffer(StringBuilder builder, StringBuilder wordBuilder)
        {
            if (wordBuilder.Length == 0)
            {
                return;
            }

            String word         = Convert.ToString(wordBuilder);
            wordBuilder.Clear();

            if (Functions.Contains(word))
            {
                WriteStartFunction(builder);
                builder.Append(word);
                WriteEndFunction(builder);
            }
            else if (Keywords.Contains(word))
            {
                WriteStartKeyword(builder);
                builder.Append(word);
                WriteEndKeyword(builder);
            }
            else if (Operators.Contains(word))
            {
                WriteStartOperator(builder);
                builder.Append(word);
                WriteEndOperator(builder);
            }
            else
            {
                // THE WORD IS APPENDED WITHOUT ENCODING. IT HOLDS ONLY LETTERS, _, / AND @, AND
                // NONE OF THESE NEED ENCODING.
                builder.Append(word);
            }
        }

        private Boolean IsAlphaCharacter(String character)
        {
            // TESTS ONE CHARACTER. ASCII LETTERS, THE SLASH AND @ COUNT AS WORD CHARACTERS. DIGITS
            // AND NON-ASCII LETTERS DO NOT.
            return Regex.IsMatch(character, "^[A-Za-z/@]+$");
        }

        private void ValidateXhtml(String xhtml)
        {
            XmlDocument xHtml   = new XmlDocument();
            xHtml.LoadXml(xhtml);
        }

        #endregion
        #region Character Functions

        private Boolean IsDash(String character)
        {
            return StringSupport.Equals(character, "-");
        }

        private Boolean IsUnderscore(String character)
        {
            return StringSupport.Equals(character, "_");
        }

        private Boolean IsSingleQuote(String character)
        {
            return StringSupport.Equals(character, "'");
        }

        private Boolean IsOpeningSquareBracket(String character)
        {
            return StringSupport.Equals(character, "[");
        }

        private Boolean IsClosingSquareBracket(String character)
        {
            return StringSupport.Equals(character, "]");
        }

        private Boolean IsForwardSlash(String character)
        {
            return StringSupport.Equals(character, "/");
        }

        private Boolean IsAsterisk(String character)
        {
            return StringSupport.Equals(character, "*");
        }

        private void AppendCharacter(StringBuilder builder, String character)
        {
            // A TAB IS WRITTEN AS A NUMERIC CHARACTER REFERENCE. ANY OTHER CHARACTER IS
            // HTML-ENCODED, SO <, > AND & CANNOT BREAK THE MARKUP.
            if (StringSupport.Equals(character, "\t"))
            {
                builder.Append("&#8195;");
            }
            else
            {
                builder.Append(HttpUtility.HtmlEncode(character));
            }
        }

        #endregion
        #region Functions For Building The XHTML

        private void WriteStartDiv(StringBuilder builder)
        {
            // PRE-LINE COLLAPSES RUNS OF SPACES BUT KEEPS THE LINE BREAKS WRITTEN AFTER EACH INPUT
            // LINE.
            builder.Append(String.Format("<div style='padding: 0px; font-size: {0}pt; font-family: consolas, courier new; overflow: auto;'><pre style='white-space: pre-line; tab-size: 4; -moz-tab-size: 4; padding: 0px; margin: 0px; line-height: normal;'>", FontSize));
        }

        private void WriteLineNumber(StringBuilder builder, Int32 lineNumber)
        {
            builder.Append(String.Format("<span style='color: #2E75B6; margin-right: 20px;'>{0}</span>", lineNumber));
        }

        private void WriteStartComment(StringBuilder builder)
        {
            builder.Append("<span style='color: #008200;'>");
        }

        private void WriteEndComment(StringBuilder builder)
        {
            builder.Append("</span>");
        }

        private void WriteStartLiteralString(StringBuilder builder)
        {
            builder.Append("<span style='color: #FF0000;'>");
        }

        private void WriteEndLiteralString(StringBuilder builder)
        {
            builder.Append("</span>");
        }

        private void WriteStartDelimitedIdentifier(StringBuilder builder)
        {
            builder.Append("<span style='color: #444444;'>");
        }

        private void WriteEndDelimitedIdentifier(StringBuilder builder)
        {
            builder.Append("</span>");
        }

        private void WriteStartKeyword(StringBuilder builder)
        {
            builder.Append("<span style='color: #0000FF;'>");
        }

        private void WriteEndKeyword(StringBuilder builder)
        {
            builder.Append("</span>");
        }

        private void WriteStartOperator(StringBuilder builder)
        {
            builder.Append("<span style='color: #848284;'>");
        }

        private void WriteEndOperator(StringBuilder builder)
        {
            builder.Append("</span>");
        }

        private void WriteStartFunction(StringBuilder builder)
        {
            builder.Append("<span style='color: #FF00FF;'>");
        }

        private void WriteEndFunction(StringBuilder builder)
        {
            builder.Append("</span>");
        }

        private void WriteEndDiv(StringBuilder builder)
        {
            builder.Append("</pre></div>");
        }

        #endregion
    }
}

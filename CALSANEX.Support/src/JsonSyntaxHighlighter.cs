/*
 * RENDERS A JSON STRING AS AN XHTML FRAGMENT: A STYLED DIV AND PRE THAT HOLD THE TEXT, RE-INDENTED
 * WITH TABS, WITH NAMES AND QUOTED VALUES WRAPPED IN COLOURED SPANS. HIGHLIGHT WALKS THE INPUT ONE
 * CHARACTER AT A TIME. IT KEEPS A SMALL STATE MACHINE OF LOCATION, ESCAPE STATE, ARRAY FLAG AND
 * INDENT DEPTH ACROSS ALL LINES, AND THE WRITE AND APPEND HELPERS BUILD THE MARKUP FROM IT. THE
 * FINISHED TEXT IS LOADED AS XML BEFORE IT IS RETURNED, SO A RESULT THAT IS NOT WELL-FORMED RAISES
 * AN EXCEPTION. SET FONT SIZE, LINE NUMBERS AND COLOUR STYLE THROUGH THE PROPERTIES BEFORE CALLING
 * HIGHLIGHT.
 */
using System;
using System.Text;
using System.Xml;
using System.Web;
using System.Text.RegularExpressions;

namespace CALSANEX.Support
{
    public class JsonSyntaxHighlighter
    {
        #region Private Members

        private Int32 _FontSize                             = 10;
        private Boolean _DisplayLineNumbers;
        /// <summary>
        /// PICKS ONE OF TWO COLOUR PAIRS IN WRITESTARTTITLE AND WRITESTARTVALUE. AZURE GIVES ONE
        /// PAIR AND EVERY OTHER VALUE GIVES THE OTHER.
        /// </summary>
        private JsonSyntaxHighlighterStyle _HighlightStyle;
        
        #endregion
        #region Constructors

        public JsonSyntaxHighlighter() { }

        #endregion
        #region Public Properties

        public Boolean DisplayLineNumbers
        {
            get { return _DisplayLineNumbers; }
            set { _DisplayLineNumbers = value; }
        }

        public Int32 FontSize
        {
            get { return _FontSize; }
            set { _FontSize = value; }
        }

        public JsonSyntaxHighlighterStyle HighlightStyle
        {
            get { return _HighlightStyle; }
            set { _HighlightStyle = value; }
        }

        #endregion
        #region Public Functions

        /// <summary>
        /// ONE-CALL FORM OF HIGHLIGHT. DISPLAYLINENUMBERS IS LEFT AT FALSE, SO NO LINE NUMBERS ARE
        /// WRITTEN.
        /// </summary>
        public static String HighlightJson(String json, JsonSyntaxHighlighterStyle highlightStyle, Int32 fontSize)
        {
            return new JsonSyntaxHighlighter
            {
                FontSize = fontSize,
                HighlightStyle = highlightStyle,
            }.Highlight(json);
        }

        /// <summary>
        /// BUILDS THE WHOLE FRAGMENT IN ONE STRINGBUILDER: THE OPENING DIV, THEN EACH CHARACTER OF
        /// EACH TRIMMED LINE, THEN THE CLOSING TAGS. INPUT LINE BREAKS AND WHITESPACE OUTSIDE
        /// STRINGS ARE DROPPED. OUTPUT LINE BREAKS COME ONLY FROM BRACES, BRACKETS AND COMMAS. FOR
        /// {"a":"b"} THE RESULT IS "{", A NEW LINE AND ONE TAB, THE NAME SPAN "a", ": ", THE VALUE
        /// SPAN "b", A NEW LINE AND "}".
        /// </summary>
        public String Highlight(String json)
        {
            StringBuilder builder                           = new StringBuilder();
            WriteStartDiv(builder);
            json                                            = StringSupport.StandardizeLineBreaks(json);

            // EMPTY INPUT STILL SPLITS INTO ONE EMPTY LINE, SO THE RESULT IS THE DIV AND PRE WITH
            // NOTHING INSIDE, APART FROM LINE NUMBER 1 WHEN LINE NUMBERS ARE ON.
            String[] lines                                  = json.Split(new String[] { Environment.NewLine }, StringSplitOptions.None);
            JsonSyntaxHighlighterLocationType locationType  = JsonSyntaxHighlighterLocationType.None;
            // GOES FROM NONE TO DETECTED ON A BACKSLASH, THEN TO ACTIVE FOR THE ONE CHARACTER
            // AFTER IT, THEN BACK TO NONE.
            JsonSyntaxHighlighterEscapeType escapeType      = JsonSyntaxHighlighterEscapeType.None;
            Int32 lineCount                                 = 0;
            // SET BY A "[" THAT FOLLOWS A NAME; CLEARED AGAIN BY A "{" IN THAT SAME POSITION OR BY
            // ANY "]" OUTSIDE A STRING.
            Boolean arrayValue                              = false;
            // NUMBER OF TABS WRITTEN AFTER EACH NEW OUTPUT LINE. { AND [ RAISE IT AND } AND ]
            // LOWER IT.
            Int32 indentCount                               = 0;

            foreach (String line in lines)
            {
                lineCount                                  += 1;

                // LINE NUMBERS COUNT INPUT LINES. EACH ONE IS WRITTEN INLINE WHERE ITS INPUT LINE
                // STARTS, NOT AT THE START OF EACH REFORMATTED OUTPUT LINE.
                if (DisplayLineNumbers == true)
                {
                    WriteLineNumber(builder, lineCount);
                }

                // CLEAN THE LINE
                Char[] lineCharacters                       = line.Trim().ToCharArray();

                for (Int32 i = 0; i < lineCharacters.Length; i++)
                {
                    Char character                          = lineCharacters[i];
                    String currentCharacter                 = Convert.ToString(character);
                    // BOTH NEIGHBOURS ARE EMPTY AT THE EDGES OF A LINE. SO A "{" LAST ON ONE LINE
                    // AND A "}" FIRST ON THE NEXT ARE NOT TREATED AS AN EMPTY PAIR.
                    String previousCharacter                = (i == 0 ? String.Empty : Convert.ToString(lineCharacters[i - 1]));
                    String nextCharacter                    = (i >= lineCharacters.Length - 1 ? String.Empty : Convert.ToString(lineCharacters[i + 1]));

                    // BACKSLASH IS AN ESCAPE CHARACTER WHICH ALLOWS FOR CHARACTERS LIKE THE FOLLOWING: \" \t \n
                    if (escapeType == JsonSyntaxHighlighterEscapeType.Detected)
                    {
                        // DETECTED WAS SET ON THE PREVIOUS CHARACTER, SO THIS CHARACTER IS THE
                        // ESCAPED ONE. THIS TEST RUNS BEFORE THE BACKSLASH TEST, SO THE SECOND
                        // BACKSLASH OF "\\" COUNTS AS ESCAPED AND DOES NOT START A NEW ESCAPE.
                        escapeType = JsonSyntaxHighlighterEscapeType.Active;
                    }
                    if (escapeType == JsonSyntaxHighlighterEscapeType.None && StringSupport.Equals(currentCharacter, "\\"))
                    {
                        escapeType = JsonSyntaxHighlighterEscapeType.Detected;
                    }

                    // ARRAYS ARE A SERIES OF OBJECTS WITHOUT PROPERTY NAMES
                    if (StringSupport.Equals(currentCharacter, "{") && locationType == JsonSyntaxHighlighterLocationType.BeforeValue)
                    {
                        // AN OBJECT OPENED AS A PROPERTY VALUE ENDS ARRAY MODE, SO THE NAMES
                        // INSIDE IT ARE COLOURED AS NAMES AGAIN.
                        arrayValue                          = false;
                        locationType                        = JsonSyntaxHighlighterLocationType.None;
                    }
                    if (StringSupport.Equals(currentCharacter, "[") && locationType == JsonSyntaxHighlighterLocationType.BeforeValue)
                    {
                        // LOCATIONTYPE STAYS BEFOREVALUE, SO THE FIRST QUOTED ITEM OF THE ARRAY
                        // OPENS A VALUE SPAN.
                        arrayValue                          = true;
                    }
                    // A ] INSIDE A NAME OR VALUE STRING IS PLAIN TEXT AND LEAVES THE STATE ALONE.
                    if (StringSupport.Equals(currentCharacter, "]") && locationType != JsonSyntaxHighlighterLocationType.Value && locationType != JsonSyntaxHighlighterLocationType.Title)
                    {
                        arrayValue                          = false;
                        locationType                        = JsonSyntaxHighlighterLocationType.None;
                    }
                    // AN UNQUOTED VALUE SUCH AS 5, true OR null SETS THE STATE BACK TO NONE ON ITS
                    // FIRST LETTER OR DIGIT. IT IS THEN WRITTEN AS PLAIN TEXT WITH NO SPAN.
                    if (Regex.IsMatch(currentCharacter, "^[A-Za-z0-9]*$") && locationType == JsonSyntaxHighlighterLocationType.BeforeValue)
                    {
                        locationType                        = JsonSyntaxHighlighterLocationType.None;
                    }

                    // TEST QUOTATION MARKS
                    if (StringSupport.Equals(currentCharacter, "\"") && escapeType != JsonSyntaxHighlighterEscapeType.Active)
                    {
                        // A QUOTE OUTSIDE ANY STRING OPENS A NAME. THE QUOTE ITSELF IS WRITTEN
                        // LATER, BY THE LAST BRANCH BELOW, INSIDE THE SPAN, BECAUSE THE STATE IS
                        // NOW TITLE.
                        if (locationType == JsonSyntaxHighlighterLocationType.None || locationType == JsonSyntaxHighlighterLocationType.BeforeTitle)
                        {
                            locationType                    = JsonSyntaxHighlighterLocationType.Title;
                            WriteStartTitle(builder);
                        }
                        else if (locationType == JsonSyntaxHighlighterLocationType.Title)
                        {
                            // THE CLOSING QUOTE IS WRITTEN BEFORE THE SPAN CLOSES. CONTINUE THEN
                            // SKIPS THE FORMATTING TESTS BELOW, SO THE QUOTE IS NOT WRITTEN A
                            // SECOND TIME.
                            locationType                    = JsonSyntaxHighlighterLocationType.BeforeValue;
                            AppendCharacter(builder, currentCharacter);
                            WriteEndTitle(builder);
                            continue;
                        }
                        else if (locationType == JsonSyntaxHighlighterLocationType.BeforeValue)
                        {
                            // AN OPENING QUOTE AFTER A NAME, OR INSIDE AN ARRAY THAT FOLLOWS A
                            // NAME, STARTS A VALUE SPAN. THE QUOTE IS APPENDED BY THE LAST BRANCH
                            // BELOW.
                            locationType                    = JsonSyntaxHighlighterLocationType.Value;
                            WriteStartValue(builder);
                        }
                        else if (locationType == JsonSyntaxHighlighterLocationType.Value)
                        {
                            // AFTER A STRING INSIDE AN ARRAY THE STATE IS BeforeValue, SO THE NEXT
                            // QUOTED ITEM IS COLOURED AS A VALUE.
                            locationType                    = (arrayValue == true ? JsonSyntaxHighlighterLocationType.BeforeValue : JsonSyntaxHighlighterLocationType.None);
                            AppendCharacter(builder, currentCharacter);
                            WriteEndValue(builder);
                            continue;
                        }
                    }

                    // YES, RESET THE ESCAPE
                    if (escapeType == JsonSyntaxHighlighterEscapeType.Active)
                    {
                        // THE QUOTE TEST HAS NOW SEEN THE ESCAPED CHARACTER, SO THE ESCAPE ENDS
                        // AND THE CHARACTER IS WRITTEN AS ORDINARY TEXT BELOW. FOR "a\"b" THE
                        // MIDDLE QUOTE STAYS INSIDE THE VALUE SPAN.
                        escapeType                          = JsonSyntaxHighlighterEscapeType.None;
                    }

                    // TEST FOR INDENT
                    if (StringSupport.Equals(currentCharacter, "{") && StringSupport.Equals(nextCharacter, "}") == false && locationType != JsonSyntaxHighlighterLocationType.Value && locationType != JsonSyntaxHighlighterLocationType.Title)
                    {
                        // BRACES AND BRACKETS INSIDE A NAME OR VALUE STRING ARE COPIED AS TEXT, NOT
                        // INDENTED. "{}" WITH NOTHING BETWEEN STAYS ON ONE LINE.
                        indentCount                         += 1;
                        AppendCharacter(builder, currentCharacter);
                        builder.Append(Environment.NewLine);
                        AppendIndent(builder, indentCount);
                    }
                    else if (StringSupport.Equals(currentCharacter, "}") && StringSupport.Equals(previousCharacter, "{") == false && locationType != JsonSyntaxHighlighterLocationType.Value && locationType != JsonSyntaxHighlighterLocationType.Title)
                    {
                        // THE CLOSING BRACE GOES ON ITS OWN LINE AT THE OUTER DEPTH. THE NEW LINE
                        // AND THE TABS COME FIRST, THEN THE BRACE.
                        indentCount                         -= 1;
                        builder.Append(Environment.NewLine);
                        AppendIndent(builder, indentCount);
                        AppendCharacter(builder, currentCharacter);
                    }
                    else if (StringSupport.Equals(currentCharacter, "[") && StringSupport.Equals(nextCharacter, "]") == false && locationType != JsonSyntaxHighlighterLocationType.Value && locationType != JsonSyntaxHighlighterLocationType.Title)
                    {
                        // SAME LAYOUT AS FOR {. THE BRACKET ENDS THE LINE AND THE ITEMS START ONE
                        // TAB DEEPER, WHILE "[]" STAYS TOGETHER.
                        indentCount                         += 1;
                        AppendCharacter(builder, currentCharacter);
                        builder.Append(Environment.NewLine);
                        AppendIndent(builder, indentCount);
                    }
                    else if (StringSupport.Equals(currentCharacter, "]") && StringSupport.Equals(previousCharacter, "[") == false && locationType != JsonSyntaxHighlighterLocationType.Value && locationType != JsonSyntaxHighlighterLocationType.Title)
                    {
                        indentCount                         -= 1;
                        builder.Append(Environment.NewLine);
                        AppendIndent(builder, indentCount);
                        AppendCharacter(builder, currentCharacter);
                    }
                    else if (StringSupport.Equals(currentCharacter, ",") && locationType != JsonSyntaxHighlighterLocationType.Value && locationType != JsonSyntaxHighlighterLocationType.Title)
                    {
                        // A COMMA BETWEEN MEMBERS OR ITEMS ENDS THE OUTPUT LINE, AND THE NEXT LINE
                        // STARTS AT THE CURRENT DEPTH. COMMAS INSIDE STRINGS FALL THROUGH TO THE
                        // LAST BRANCH AND STAY INLINE.
                        AppendCharacter(builder, currentCharacter);
                        builder.Append(Environment.NewLine);
                        AppendIndent(builder, indentCount);
                    }
                    else if (StringSupport.Equals(currentCharacter, ":") && locationType != JsonSyntaxHighlighterLocationType.Value && locationType != JsonSyntaxHighlighterLocationType.Title)
                    {
                        // ONE SPACE IS ADDED AFTER THE COLON THAT SEPARATES A NAME FROM ITS VALUE.
                        AppendCharacter(builder, currentCharacter);
                        builder.Append(" ");
                    }

                    // APPEND CHARACTER IF NOT EMPTY OR VALUE
                    else if (Char.IsWhiteSpace(character) == false || locationType == JsonSyntaxHighlighterLocationType.Value || locationType == JsonSyntaxHighlighterLocationType.Title)
                    {
                        // OUTSIDE STRINGS, WHITESPACE IS DROPPED BECAUSE THE BRANCHES ABOVE
                        // REBUILD THE LAYOUT. INSIDE NAMES AND VALUES IT IS KEPT AS WRITTEN.
                        AppendCharacter(builder, currentCharacter);
                    }
                }
            }

            WriteEndDiv(builder);
            String result = Convert.ToString(builder);
            // LOADXML THROWS ON MARKUP THAT IS NOT WELL-FORMED. A SPAN LEFT OPEN BY AN
            // UNTERMINATED STRING IS ONE EXAMPLE, SO SUCH INPUT ENDS IN AN EXCEPTION INSTEAD OF A
            // RESULT.
            ValidateXhtml(result);

            return builder.ToString();
        }

        #endregion
        #region Private Functions

        /// <summary>
        /// PARSES THE TEXT WITH XMLDOCUMENT ONLY FOR THE XMLEXCEPTION IT RAISES ON MALFORMED
        /// MARKUP. THE PARSED DOCUMENT IS NOT KEPT.
        /// </summary>
        private void ValidateXhtml(String xhtml)
        {
            XmlDocument xHtml   = new XmlDocument();
            xHtml.LoadXml(xhtml);
        }

        /// <summary>
        /// WRITES INDENTLEVEL TABS. PADLEFT THROWS FOR A NEGATIVE COUNT, WHICH MORE CLOSING THAN
        /// OPENING BRACES OR BRACKETS WOULD PRODUCE.
        /// </summary>
        private void AppendIndent(StringBuilder builder, Int32 indentLevel)
        {
            builder.Append(String.Empty.PadLeft(indentLevel, Char.Parse("\t")));
        }

        /// <summary>
        /// HTML-ENCODES EACH CHARACTER, SO &lt;, &gt; AND &amp; IN THE JSON CANNOT BREAK THE MARKUP
        /// OR FAIL THE XML CHECK.
        /// </summary>
        private void AppendCharacter(StringBuilder builder, String character)
        {
            builder.Append(HttpUtility.HtmlEncode(character));
        }

        #endregion
        #region Functions For Building The XHTML

        private void WriteStartDiv(StringBuilder builder)
        {
            // PRE-WRAP KEEPS THE TABS WRITTEN BY APPENDINDENT, AND TAB-SIZE SETS HOW WIDE THEY
            // ARE.
            builder.AppendLine(String.Format("<div style='padding: 0px; font-size: {0}pt; font-family: consolas, courier new; overflow: auto;'><pre style='white-space: pre-wrap; tab-size: 4; -moz-tab-size: 4; padding: 0px; margin: 0px;'>", FontSize));
        }

        private void WriteLineNumber(StringBuilder builder, Int32 lineNumber)
        {
            builder.Append(String.Format("<span style='color: #2E75B6; margin-right: 20px;'>{0}</span>", lineNumber));
        }

        private void WriteStartTitle(StringBuilder builder)
        {
            if (HighlightStyle == JsonSyntaxHighlighterStyle.Azure)
            {
                builder.Append("<span style='color: #B32525'>");
            }
            else
            {
                builder.Append("<span style='color: #2E75B6'>");
            }
        }

        private void WriteEndTitle(StringBuilder builder)
        {
            builder.Append("</span>");
        }

        private void WriteStartValue(StringBuilder builder)
        {
            if (HighlightStyle == JsonSyntaxHighlighterStyle.Azure)
            {
                builder.Append("<span style='color: #2E75B6'>");
            }
            else
            {
                builder.Append("<span style='color: #A31515'>");
            }
            
        }

        private void WriteEndValue(StringBuilder builder)
        {
            builder.Append("</span>");
        }

        private void WriteEndDiv(StringBuilder builder)
        {
            builder.AppendLine("</pre></div>");
        }

        #endregion
    }
}

using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;

namespace CALSANEX.XIA.Support
{
    /// <summary>
    /// Generates syntax highlighted XHTML for JSON passed in through the Highlight() method.
    /// </summary>
    public static class JsonSyntaxHighlighter
    {
        private static JsonSyntaxHighlighterStyle _HighlightStyle;
        private static bool _DisplayLineNumbers;

        public static JsonSyntaxHighlighterStyle HighlightStyle
        {
            get
            {
                return _HighlightStyle;
            }
            set
            {
                _HighlightStyle = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether line numbers are displayed in the XHTML output.
        /// </summary>
        /// <value><c>true</c> if [display line numbers]; otherwise, <c>false</c>.</value>
        public static bool DisplayLineNumbers
        {
            get
            {
                return _DisplayLineNumbers;
            }
            set
            {
                _DisplayLineNumbers = value;
            }
        }

        /// <summary>
        /// Applies color highlighting to the specified json.
        /// </summary>
        /// <param name="json">The json.</param>
        /// <returns>A <see cref="System.String" /> of the final resulting XHTML.</returns>
        public static string Highlight(String json)
        {
            StringBuilder builder = new StringBuilder();
            WriteStartDiv(builder);

            // Only line breaks are standardised; everything else is reformatted from the braces,
            // brackets and commas below. Breaks from the input are not written back; only the
            // inserted ones are.
            json = StringSupport.StandardizeLineBreaks(json);
            String[] lines = json.Split(new String[] { Environment.NewLine }, StringSplitOptions.None);

            JsonSyntaxHighlighterLocationType currentLocation = JsonSyntaxHighlighterLocationType.None;
            // Escape tracking has three steps: Detected on the backslash, Active on the character
            // after it, and None again once that character has been handled. For example, in \"
            // the quote is seen while Active and does not close the string.
            JsonSyntaxHighlighterEscapeType escapeType = JsonSyntaxHighlighterEscapeType.None;

            int lineNumber = 0;
            // inArray is a single flag, not a stack. In nested arrays, leaving an inner one does
            // not restore the state of the outer one.
            bool inArray = false;
            int indentCounter = 0;

            foreach (String line in lines)
            {
                // Increment line number tracker
                lineNumber++;

                if (DisplayLineNumbers)
                {
                    WriteLineNumber(builder, lineNumber);
                }

                char[] characters = line.ToCharArray();

                for (int i = 0; i < characters.Length; i++)
                {
                    String character = Convert.ToString(characters[i]);
                    String previousCharacter = i == 0 ? String.Empty : Convert.ToString(characters[i - 1]);
                    // Neighbours are looked at only within the same line, so "{" at the end of a
                    // line followed by "}" on the next is not treated as an empty object.
                    String nextCharacter = i >= characters.Length - 1 ? String.Empty : Convert.ToString(characters[i + 1]);

                    // Check for escapes, and toggle them accordingly
                    if (escapeType == JsonSyntaxHighlighterEscapeType.Detected)
                    {
                        escapeType = JsonSyntaxHighlighterEscapeType.Active;
                    }
                    else if (escapeType == JsonSyntaxHighlighterEscapeType.None && StringSupport.Equals(character, "\\"))
                    {
                        escapeType = JsonSyntaxHighlighterEscapeType.Detected;
                    }

                    // Check for unquoted braces after a colon
                    if (StringSupport.Equals(character, "{") && currentLocation == JsonSyntaxHighlighterLocationType.BeforeValue)
                    {
                        inArray = false;
                        currentLocation = JsonSyntaxHighlighterLocationType.None;
                    }

                    // Check for unquoted bracket after a colon
                    if (StringSupport.Equals(character, "[") && currentLocation == JsonSyntaxHighlighterLocationType.BeforeValue)
                    {
                        inArray = true;
                    }

                    // Check for unquoted bracket after a colon
                    if (StringSupport.Equals(character, "]") && currentLocation != JsonSyntaxHighlighterLocationType.Value && currentLocation != JsonSyntaxHighlighterLocationType.Title)
                    {
                        inArray = false;
                        currentLocation = JsonSyntaxHighlighterLocationType.None;
                    }

                    // Check for unquoted value after a colon
                    if (Regex.IsMatch(character, "^[A-Za-z0-9]*$") && currentLocation == JsonSyntaxHighlighterLocationType.BeforeValue)
                    {
                        // The pattern also matches an empty string. For a one-character input it
                        // means a letter or digit after a colon, for example true or 12, which is
                        // a bare value and leaves no quoted value to expect.
                        currentLocation = JsonSyntaxHighlighterLocationType.None;
                    }

                    // Check for title/value boundaries (state machine interpreter)
                    if (StringSupport.Equals(character, "\"") && escapeType != JsonSyntaxHighlighterEscapeType.Active)
                    {
                        switch (currentLocation)
                        {
                            case JsonSyntaxHighlighterLocationType.None:
                            case JsonSyntaxHighlighterLocationType.BeforeTitle:
                                currentLocation = JsonSyntaxHighlighterLocationType.Title;
                                // The opening quote is written inside the title span by the shared
                                // append at the end of the loop.
                                WriteStartTitle(builder);
                                break;
                            case JsonSyntaxHighlighterLocationType.Title:
                                currentLocation = JsonSyntaxHighlighterLocationType.BeforeValue;
                                // The closing quote is written here, before the span closes.
                                // continue skips the layout branches so that the quote is not
                                // written a second time.
                                AppendCharacter(builder, character);
                                WriteEndTitle(builder);
                                continue;
                            case JsonSyntaxHighlighterLocationType.BeforeValue:
                                currentLocation = JsonSyntaxHighlighterLocationType.Value;
                                WriteStartValue(builder);
                                break;
                            case JsonSyntaxHighlighterLocationType.Value:
                                // Inside an array, a finished value returns to BeforeValue, so the
                                // next quoted element is coloured as a value and a closing bracket
                                // leaves the array.
                                currentLocation = inArray ? JsonSyntaxHighlighterLocationType.BeforeValue : JsonSyntaxHighlighterLocationType.None;
                                AppendCharacter(builder, character);
                                WriteEndValue(builder);
                                continue;
                        }
                    }

                    // Reset escape type
                    if (escapeType == JsonSyntaxHighlighterEscapeType.Active)
                    {
                        escapeType = JsonSyntaxHighlighterEscapeType.None;
                    }

                    // Start an indented newline for braces
                    if (StringSupport.Equals(character, "{") && !StringSupport.Equals(nextCharacter, "}") && currentLocation != JsonSyntaxHighlighterLocationType.Value && currentLocation != JsonSyntaxHighlighterLocationType.Title)
                    {
                        indentCounter++;
                        AppendCharacter(builder, character);
                        builder.Append(Environment.NewLine);
                        AppendIndent(builder, indentCounter);
                    }
                    else if (StringSupport.Equals(character, "}") && !StringSupport.Equals(previousCharacter, "{") && currentLocation != JsonSyntaxHighlighterLocationType.Value && currentLocation != JsonSyntaxHighlighterLocationType.Title)
                    {
                        // Unbalanced input can take indentCounter below zero. PadLeft then throws
                        // ArgumentOutOfRangeException.
                        indentCounter--;
                        builder.Append(Environment.NewLine);
                        AppendIndent(builder, indentCounter);
                        AppendCharacter(builder, character);
                    }

                    // Start an indented newline for brackets
                    else if (StringSupport.Equals(character, "[") && !StringSupport.Equals(nextCharacter, "]") && currentLocation != JsonSyntaxHighlighterLocationType.Value && currentLocation != JsonSyntaxHighlighterLocationType.Title)
                    {
                        indentCounter++;
                        AppendCharacter(builder, character);
                        builder.Append(Environment.NewLine);
                        AppendIndent(builder, indentCounter);
                    }
                    else if (StringSupport.Equals(character, "]") && !StringSupport.Equals(previousCharacter, "[") && currentLocation != JsonSyntaxHighlighterLocationType.Value && currentLocation != JsonSyntaxHighlighterLocationType.Title)
                    {
                        indentCounter--;
                        builder.Append(Environment.NewLine);
                        AppendIndent(builder, indentCounter);
                        AppendCharacter(builder, character);
                    }

                    // Start an indented newline for comma
                    else if (StringSupport.Equals(character, ",") && currentLocation != JsonSyntaxHighlighterLocationType.Value && currentLocation != JsonSyntaxHighlighterLocationType.Title)
                    {
                        AppendCharacter(builder, character);
                        builder.Append(Environment.NewLine);
                        AppendIndent(builder, indentCounter);
                    }

                    // Space out the colon
                    else if (StringSupport.Equals(character, ":") && currentLocation != JsonSyntaxHighlighterLocationType.Value && currentLocation != JsonSyntaxHighlighterLocationType.Title)
                    {
                        AppendCharacter(builder, character);
                        builder.Append(" ");
                    }

                    // Continue
                    else
                    {
                        AppendCharacter(builder, character);
                    }
                }
            }

            WriteEndDiv(builder);
            // The output is checked as XML before it is returned; spans that are left unclosed
            // make LoadXml throw.
            ValidateXhtml(Convert.ToString(builder));

            return builder.ToString();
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
        /// Appends a character that represents the indention level.
        /// </summary>
        /// <param name="builder">The builder.</param>
        /// <param name="indentLevel">The indent level.</param>
        private static void AppendIndent(StringBuilder builder, int indentLevel)
        {
            // Writes one tab for each indent level, for example three tabs for level 3. The pre
            // style shows each tab as 4 columns.
            builder.Append(String.Empty.PadLeft(indentLevel, Char.Parse("\t")));
        }

        /// <summary>
        /// Appends the specified character passed in as a string, adjusting for special character handling.
        /// </summary>
        /// <param name="builder">The builder.</param>
        /// <param name="character">The character.</param>
        private static void AppendCharacter(StringBuilder builder, String character)
        {
            builder.Append(HttpUtility.HtmlEncode(character));
        }

        /// <summary>
        /// Writes the start div.
        /// </summary>
        /// <param name="builder">The builder.</param>
        private static void WriteStartDiv(StringBuilder builder)
        {
            // The Azure style uses 11pt; every other style uses 10pt.
            int fontSize = HighlightStyle == JsonSyntaxHighlighterStyle.Azure ? 11 : 10;
            builder.AppendLine(String.Format("<div style='padding: 0px; font-size: {0}pt; font-family: consolas, courier new; overflow: auto;'><pre style='white-space: pre-wrap; tab-size: 4; -moz-tab-size: 4; padding: 0px; margin: 0px;'>", fontSize));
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
        /// Writes the start title.
        /// </summary>
        /// <param name="builder">The builder.</param>
        private static void WriteStartTitle(StringBuilder builder)
        {
            if (HighlightStyle == JsonSyntaxHighlighterStyle.Azure)
            {
                // The two styles swap the title and value colours: Azure uses red titles with blue
                // values, and the other style uses blue titles with red values.
                builder.Append("<span style='color: #B32525'>");
            }
            else
            {
                builder.Append("<span style='color: #2E75B6'>");
            }
        }

        /// <summary>
        /// Writes the end title.
        /// </summary>
        /// <param name="builder">The builder.</param>
        private static void WriteEndTitle(StringBuilder builder)
        {
            builder.Append("</span>");
        }

        /// <summary>
        /// Writes the start value.
        /// </summary>
        /// <param name="builder">The builder.</param>
        private static void WriteStartValue(StringBuilder builder)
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

        /// <summary>
        /// Writes the end value.
        /// </summary>
        /// <param name="builder">The builder.</param>
        private static void WriteEndValue(StringBuilder builder)
        {
            builder.Append("</span>");
        }

        /// <summary>
        /// Writes the end div.
        /// </summary>
        /// <param name="builder">The builder.</param>
        private static void WriteEndDiv(StringBuilder builder)
        {
            builder.AppendLine("</pre></div>");
        }
    }
}

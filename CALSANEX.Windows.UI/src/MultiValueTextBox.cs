using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALSANEX.Support;

namespace CALSANEX.Windows.UI
{
    /// <summary>
    /// A text box that holds one value on each line.
    /// </summary>
    [ToolboxBitmap(typeof(TextBox))]
    public class MultiValueTextBox : AdvancedTextBoxBase
    {
        /// <summary>
        /// The values, one for each line. Lines are trimmed; empty lines and repeats are dropped.
        /// </summary>
        [Description("The values, one for each line.")]
        public SerializableStringCollection Values
        {
            get
            {
                return SerializableStringCollection.FromParse(this.Text);
            }
            set
            {
                // A designer resource that could not be read gives null, which empties the box.
                this.Text = (value == null ? string.Empty : value.ToString());
            }
        }

        /// <summary>
        /// Whether the box holds at least one value.
        /// </summary>
        [Browsable(false)]
        public bool HasValues
        {
            get
            {
                return this.Values.HasValues;
            }
        }

        /// <summary>
        /// Rewrites the text from the values, so empty lines, repeats and surrounding spaces go.
        /// </summary>
        public void Clean()
        {
            this.Values = this.Values;
        }

        /// <summary>
        /// Moves the caret to the end and scrolls it into view.
        /// </summary>
        public void ScrollToEnd()
        {
            this.SelectionStart = this.TextLength;
            this.ScrollToCaret();
        }
    }
}

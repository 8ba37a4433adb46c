/*
 * Text box that snapshots its text when it gains focus and, when it loses focus, raises
 * TextChangedOnLeave only if the text differs from that snapshot. It then trims the text when
 * AutoTrim is on. Handlers therefore see the untrimmed text, and a change made only by trimming
 * never raises the event. AppendLine adds a line and keeps the view scrolled to the end.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using CALSANEX.Support;

namespace CALSANEX.Windows.UI
{
    [ToolboxBitmap(typeof(TextBox))]
    public class AdvancedTextBox : AdvancedTextBoxBase
    {
        private bool _AutoTrim = false;

        /// <summary>
        /// Text captured by the Enter handler; Leave compares against it, so it is only meaningful
        /// once Enter has run for the current focus visit.
        /// </summary>
        private string currentValue = string.Empty;
        public AdvancedTextBox() 
        {
            this.Enter += new EventHandler(this.AdvancedTextBox_Enter);
            this.Leave += new EventHandler(this.AdvancedTextBox_Leave);
        }

        private void AdvancedTextBox_Enter(object sender, EventArgs e)
        {
            this.currentValue = this.Text;
        }

        private void AdvancedTextBox_Leave(object sender, EventArgs e)
        {
            // check for value change
            if (!StringSupport.Equals(this.currentValue, this.Text)) this.OnTextChangedOnLeave();

            // Trimming happens after the change check, so trimming alone never counts as a change.
            if (!this.AutoTrim) return;

            this.Text = this.Text.Trim();
        }

        [Description("Determines whether the text in the textbox should be automatically trimmed when the control loses focus.")]
        public bool AutoTrim
        {
            get
            {
                return this._AutoTrim;
            }
            set
            {
                this._AutoTrim = value;
            }
        }
        /// <summary>
        /// The designer writes AutoTrim only when it is true, since false is the field's default.
        /// </summary>
        private bool ShouldSerializeAutoTrim()
        {
            return this.AutoTrim;
        }

        public void AppendLine(string line)
        {
            this.AppendText(line);
            this.AppendText(Environment.NewLine);
            // Moves the caret to the end before ScrollToCaret so the view follows the newest line
            // rather than the old caret position.
            this.SelectionStart = this.TextLength;
            this.ScrollToCaret();
        }

        [Description("Occurs when the value in the textbox is changed when losing focus.")]
        public event EventHandler TextChangedOnLeave;
        protected virtual void OnTextChangedOnLeave()
        {
            if (this.TextChangedOnLeave == null) return;
            // Handlers receive null rather than EventArgs.Empty as their event arguments.
            this.TextChangedOnLeave(this, null);
        }
    }
}

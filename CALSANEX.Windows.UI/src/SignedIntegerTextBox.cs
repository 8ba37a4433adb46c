/*
 * Text box for whole numbers that filters input in three places: key handling, paste messages and
 * the Text setter. OnKeyDown decides whether a key is allowed and stores the verdict in
 * isValidKeyPress, which the following OnKeyPress reads, so the two must run in that order for
 * each keystroke. Typed digits and pasted text are checked against the text the edit would
 * produce, built by DetermineValueAfterAction. On losing focus, empty text (and optionally zero)
 * becomes DefaultValue, and a value that fits Int64 but not Int32 is set to Int32.MaxValue.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Text;
using System.Windows.Forms;
using CALSANEX.Support;

namespace CALSANEX.Windows.UI
{
    [ToolboxBitmap(typeof(MaskedTextBox))]
    public class SignedIntegerTextBox : AdvancedTextBoxBase
    {
        private int _DefaultValue = 0;
        private bool _UseDefaultValueOnZero = false;

        public SignedIntegerTextBox()
        {
            // Ten characters is the digit count of Int32.MaxValue (2147483647). MaxLength limits
            // typing, not Text assignments.
            this.MaxLength = 10;
            this.LostFocus += new EventHandler(this.SignedIntegerTextBox_LostFocus);
        }

        /// <summary>
        /// The steps run in order: empty text becomes DefaultValue, then "0" becomes DefaultValue
        /// when the flag is set, then overflow is clamped. For example, "3000000000" is not a valid
        /// Int32 but is a valid Int64, so it becomes "2147483647".
        /// </summary>
        private void SignedIntegerTextBox_LostFocus(object sender, EventArgs e)
        {
            // check to see whether a value has been entered
            if (string.IsNullOrEmpty(this.Text)) this.Text = Convert.ToString(this.DefaultValue); 
            
            // check to see if the text is zero and the flag has been set
            if (this.UseDefaultValueOnZero && StringSupport.Equals(this.Text, "0")) this.Text = Convert.ToString(this.DefaultValue);

            // check for overflow
            if (!StringSupport.IsInt32(this.Text) && StringSupport.IsInt64(this.Text)) this.Text = Convert.ToString(Int32.MaxValue);
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // Keeps only digits and a leading '-', and stops at the first '.', so "1,200.75"
                // becomes "1200" and "-5" stays "-5".
                // Every assignment, including those from Value and LostFocus, goes through this
                // filter.
                StringBuilder newValue = new StringBuilder();
                foreach (char characterToCheck in value)
                {
                    if (characterToCheck == char.Parse(".")) break;
                    if (char.IsDigit(characterToCheck) || (characterToCheck == '-' && newValue.Length == 0)) newValue.Append(characterToCheck);
                }

                base.Text = newValue.ToString();
            }
        }

        [Category("Validation"), Description("Determines whether the control has valid input.")]
        public bool IsValid
        {
            get
            {
                // Empty text counts as valid; LostFocus replaces it with DefaultValue.
                if (string.IsNullOrEmpty(this.Text)) return true;

                Int32 value;
                return Int32.TryParse(this.Text, out value);
            }
        }

        [Description("The default value to display when the control loses focus and no text has been entered.")]
        public int DefaultValue
        {
            get
            {
                return this._DefaultValue;
            }
            set
            {
                this._DefaultValue = value;
            }
        }

        [Description("Determines whether the default value should be used when the user enters zero in the textbox.")]
        public bool UseDefaultValueOnZero
        {
            get
            {
                return this._UseDefaultValueOnZero;
            }
            set
            {
                this._UseDefaultValueOnZero = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("The numeric value of this textbox.")]
        public int Value
        {
            get
            {
                // Int32.Parse throws FormatException on empty text or a lone "-" and
                // OverflowException outside Int32 range. Read this after LostFocus has normalized
                // the text or after checking IsValid.
                return Int32.Parse(this.Text);
            }
            set
            {
                this.Text = Convert.ToString(value);
                // Places the caret after the new text.
                this.SelectionStart = this.Text.Length; 
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            // validate the keypress when Key Down already executed
            if (!this.isValidKeyPress) e.Handled = true;
            
            // Handled is already set for keys rejected in OnKeyDown, so only numeric characters go
            // on to the range check.
            if (!char.IsNumber(e.KeyChar)) return;
            
            string value = this.DetermineValueAfterAction(Convert.ToString(e.KeyChar));

            UInt32 newValue;
            // Rejects a digit with a beep when the resulting text would not parse as UInt32. For
            // example, with text "429496729" and the caret at the end, typing "6" gives
            // "4294967296", which exceeds UInt32.MaxValue.
            if (!string.IsNullOrEmpty(value) && !UInt32.TryParse(value, out newValue))
            {
                SystemSounds.Exclamation.Play();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Set by OnKeyDown and read by the OnKeyPress that follows; it starts false.
        /// </summary>
        private bool isValidKeyPress = false;
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // validate the keypress when Key Down executed
            this.isValidKeyPress = this.ValidateKeyPress(e);
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Allow list: Ctrl+C/X/V, Backspace, Delete, Left, Right, Home, End, Tab, F1 to F12
        /// (112–123), and unshifted digits on the top row (48–57) or the keypad (96–105). Shift is
        /// excluded so shifted top-row keys, which type symbols, are rejected. Every other key is
        /// refused.
        /// </summary>
        private bool ValidateKeyPress(KeyEventArgs e)
        {
            // handle clipboard events
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.C) return true;
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.X) return true;
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V) return true;

            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete) return true;
            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right) return true;
            if (e.KeyCode == Keys.Home || e.KeyCode == Keys.End) return true;
            if (e.KeyCode == Keys.Tab) return true;

            // function keys
            if ((int)e.KeyCode >= 112 && (int)e.KeyCode <= 123) return true;

            // numeric keys
            if ((int)e.KeyCode >= 48 && (int)e.KeyCode <= 57 && e.Modifiers != Keys.Shift) return true;

            // numeric keypad keys
            if ((int)e.KeyCode >= 96 && (int)e.KeyCode <= 105 && e.Modifiers != Keys.Shift) return true;

            return false;
        }

        /// <summary>
        /// Intercepting WM_PASTE catches both Ctrl+V and context-menu pastes. The message is never
        /// passed to the base; only the filtered digits are inserted, through Paste(string).
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // check for paste event
            if (m.Msg == 0x0302)
            {
                // get text from clipboard
                StringBuilder pasteValue = new StringBuilder();
                foreach (char characterToCheck in Clipboard.GetText().ToCharArray())
                {
                    if (characterToCheck == char.Parse(".")) break;
                    // Only digits survive, so clipboard text "12a3.9" yields "123", and a minus
                    // sign is dropped.
                    if (char.IsDigit(characterToCheck)) pasteValue.Append(characterToCheck);
                }

                // check for empty clipboard
                if (pasteValue.Length == 0)
                {
                    SystemSounds.Exclamation.Play();
                    return;
                }

                // check for valid integer
                string value = this.DetermineValueAfterAction(pasteValue.ToString());
                Int32 intValue;
                // Nothing is inserted when the text after the paste would not parse as Int32.
                if (!string.IsNullOrEmpty(value) && !Int32.TryParse(value, out intValue))
                {
                    SystemSounds.Exclamation.Play();
                    return;
                }

                this.Paste(pasteValue.ToString());
                return;
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Builds the text as it would look if value replaced the current selection. For example,
        /// with text "12345", "34" selected (start 2, length 2) and value "9", the result is
        /// "1295".
        /// </summary>
        private string DetermineValueAfterAction(string value)
        {
            string textBeforeAction = this.Text.Substring(0, this.SelectionStart);
            string textAfterAction = this.Text.Substring(this.SelectionStart + this.SelectionLength, this.TextLength - (this.SelectionStart + this.SelectionLength));
            return string.Format("{0}{1}{2}", textBeforeAction, value, textAfterAction);
        }
    }
}

using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using CALSANEX.Support;
using CALSANEX.Windows.UI.Resources;

namespace CALSANEX.Windows.UI
{
    /// <summary>
    /// Holds a SerializableEncryptedPassword and, while it is not being edited, shows a placeholder
    /// in place of a stored password; any edit replaces the whole placeholder.
    /// </summary>
    [ToolboxBitmap(typeof(MaskedTextBox))]
    public class EncryptedPasswordTextBox : AdvancedTextBoxBase
    {
        /// <summary>
        /// Intializes the encrypted password textbox and adds event handlers for required events.
        /// </summary>
        public EncryptedPasswordTextBox()
        {
            // show a system password when the value is not edited
            UseSystemPasswordChar = true;

            // add event hooks
            this.KeyDown += new KeyEventHandler(EncryptedPasswordTextBox_KeyDown);
            // KeyDown handles Back and Delete, which produce no replacing character, and KeyPress
            // handles typed characters.
            this.KeyPress += new KeyPressEventHandler(EncryptedPasswordTextBox_KeyPress);
            this.LostFocus += new EventHandler(EncryptedPasswordTextBox_LostFocus);
        }

        private SerializableEncryptedPassword password = new SerializableEncryptedPassword();

        /// <summary>
        /// Processes Windows messages.
        /// </summary>
        /// <param name="m">The Windows <see cref="T:System.Windows.Forms.Message"/> to process.</param>
        protected override void WndProc(ref Message m)
        {
            // clear the encrypted password text if the user pastes into the control
            if (m.Msg == 0x0302 && IsPlaceholder) {
                // 0x0302 is WM_PASTE; clearing before the base handles it makes the pasted text
                // replace the placeholder instead of merging with it.
                this.Clear();
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Gets whether the password text is a placeholder value that is simulating a encrypted password.
        /// </summary>
        /// <value><c>true</c> if this instance is placeholder; otherwise, <c>false</c>.</value>
        private bool IsPlaceholder
        {
            get
            {
                // Text typed by the user that equals the placeholder text is treated as the
                // placeholder and is not committed.
                return StringSupport.Equals(base.Text, Resources.EncryptedPasswordTextBox.PasswordPlaceholder);
            }
        }

        /// <summary>
        /// Handles the KeyDown event of the encryptedPasswordTextBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void EncryptedPasswordTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // clear the placeholder  value if the back or delete  keys are hit
            if (!IsPlaceholder) {
                return;
            }

            // The whole placeholder is removed, not one character; the key then acts on the
            // already empty box.
            if (e.KeyCode == Keys.Back) {
                this.Clear();
            }
            if (e.KeyCode == Keys.Delete) {
                this.Clear();
            }
        }

        /// <summary>
        /// Handles the KeyPress event of the encryptedPasswordTextBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        private void EncryptedPasswordTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // do nothing if we get the escape key
            if (e.KeyChar == (char)Keys.Escape) {
                // Escape leaves the placeholder in place.
                return;
            }            

            // overwrite a placeholder value with whatever printable character is typed in
            if (IsPlaceholder && !char.IsControl(e.KeyChar)) {
                // Clearing before the character is inserted makes it the first character of the
                // new value.
                this.Clear();
            }
        }

        /// <summary>
        /// Raised when the control loses focus, commits any change and shows the placeholder value if a value has been entered.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void EncryptedPasswordTextBox_LostFocus(object sender, EventArgs e)
        {
            string encryptedBefore = password.EncryptedPassword;
            // The getter commits and encrypts any typed text, and the setter then redisplays the
            // placeholder or an empty box.
            Password = Password;
            // Raised only when the stored encrypted value actually changed, not on every focus
            // loss.
            if (!StringSupport.Equals(password.EncryptedPassword, encryptedBefore)) {
                OnPasswordChangedOnLeave();
            }
        }

        /// <summary>
        /// Gets whether the password textbox has been modified.
        /// </summary>
        /// <value><c>true</c> if modified; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsModified
        {
            get
            {
                 // Both empty means nothing was entered; a box cleared over a stored password
                 // counts as modified.
                 if (string.IsNullOrEmpty(password.EncryptedPassword) & (string.IsNullOrEmpty(base.Text))) 
                    return false;

                // check for placeholder value
                return !StringSupport.Equals(base.Text, Resources.EncryptedPasswordTextBox.PasswordPlaceholder);
            }
        }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>The password.</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SerializableEncryptedPassword Password
        {
            get 
            {
                // commit anything changed
                if (IsModified) {
                    // Reading has a side effect: each read commits the typed text, while the box
                    // keeps showing it until focus leaves.
                    password.SetPassword(base.Text);
                }

                // pass back the encrypted password object
                return password;
            }
            set
            {
                // assign the password from an encrypted password object
                password = value;
                // A null object or null EncryptedPassword fails here, and this setter never raises
                // PasswordChangedOnLeave.
                if (password.EncryptedPassword.Length == 0) {
                    // no password has been previously set
                    base.Text = string.Empty;
                } else {
                    // show the placeholder value
                    base.Text = Resources.EncryptedPasswordTextBox.PasswordPlaceholder;
                }
            }
        }

        /// <summary>
        /// Occurs when password on leave.
        /// </summary>
        [Description("Occurs when the password value in the textbox is changed when losing focus.")]
        public event EventHandler PasswordChangedOnLeave;

        /// <summary>
        /// Raises the password changed on leave.
        /// </summary>
        protected virtual void OnPasswordChangedOnLeave()
        {
            if (PasswordChangedOnLeave == null) {
                return;
            }

            PasswordChangedOnLeave(this, null);
        }

        /// <summary>
        /// Gets or sets the text of the control.
        /// </summary>
        /// <value>The text associated with this control.</value>
        /// <returns>The text associated with this control.</returns>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Text
        {
            get { 
                // pass back the encrypted text from the password
                return Password.EncryptedPassword;
            }
            set { 
                // assign the encrypted text as a password object
                SerializableEncryptedPassword p = new SerializableEncryptedPassword();
                // The value must already be in encrypted form; it is stored as given, without
                // encrypting it.
                p.EncryptedPassword = value;
                Password = p;
            }
        }
    }
}

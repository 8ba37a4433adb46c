using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using CALSANEX.Support;

namespace CALSANEX.Windows.UI
{
    [ToolboxBitmap(typeof(TextBox))]
    public partial class SmtpSettingsUI : UserControl
    {
        /// <summary>
        /// Represents the method that handles a request to send a test email.
        /// </summary>
        /// <param name="address">The destination address.</param>
        public delegate void SendTestEmailEventHandler(string address);

        /// <summary>
        /// Intializes the Smtp settings UI and hooks event handlers to event handling methods.
        /// </summary>
        public SmtpSettingsUI()
        {
            InitializeComponent();
        }
        [NonSerialized]
        private SerializableSmtpSettings settings = new SerializableSmtpSettings();
        /// <summary>
        /// Gets or sets the SMTP settings.
        /// </summary>
        /// <value>The settings.</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SerializableSmtpSettings Settings
        {
            // Reading commits the current control values into the held object first, so every read
            // reflects unsaved edits and changes the same instance an earlier caller may still
            // hold.
            get {
                CommitSettings();
                return settings;
            }
            set {
                // A null value fails in LoadSettings on the first member access.
                settings = value;
                LoadSettings();
            }
        }

        private string _HelpNamespace = string.Empty;
        /// <summary>
        /// Gets or sets the help namespace.
        /// </summary>
        /// <value>The help namespace.</value>
        [Description("Determines the help namespace to use for context sensitive help.")]
        public string HelpNamespace
        {
            get { return _HelpNamespace; }
            set { _HelpNamespace = value; }
        }

        private string _HelpKeywordConnectionCredentials = string.Empty;
        /// <summary>
        /// Gets or sets the connection credentials help keyword.
        /// </summary>
        /// <value>The connection credentials help keyword.</value>
        [Description("Determines the help keyword to use for context sensitive help on the connection credentials form.")]
        public string HelpKeywordConnectionCredentials
        {
            get { return _HelpKeywordConnectionCredentials; }
            set { _HelpKeywordConnectionCredentials = value; }
        }

        private string _HelpKeywordTestEmail = string.Empty;
        /// <summary>
        /// Gets or sets the test email help keyword.
        /// </summary>
        /// <value>The test email help keyword.</value>
        [Description("Determines the help keyword to use for context sensitive help on the test form.")]
        public string HelpKeywordTestEmail
        {
            get { return _HelpKeywordTestEmail; }
            set { _HelpKeywordTestEmail = value; }
        }

        /// <summary>
        /// Loads the SMTP settings.
        /// </summary>
        private void LoadSettings()
        {
            // Setting control values raises their change events, so loading raises SettingsChanged
            // once per field that actually changes.
            enabledCheckBox.Checked = settings.Enabled;
            hostTextBox.Text = settings.Host;
            // Puts the caret after the loaded host text instead of at its start.
            hostTextBox.SelectionStart = hostTextBox.TextLength;
            portTextBox.Value = settings.Port;
            enableSslCheckBox.Checked = settings.EnableSsl;
            timeoutTextBox.Value = settings.Timeout;
            fromAddressTextBox.Text = settings.FromAddress;
            // The enum's numeric values must line up with the designer item order (Unicode, UTF-8,
            // ASCII); a value outside 0..2 makes SelectedIndex throw.
            encodingDropDown.SelectedIndex = (int)settings.MessageBodyEncoding;

            // Needed because CheckedChanged does not fire when the loaded Enabled value equals the
            // current check state, and the panel starts hidden.
            ToggleControls();
        }

        /// <summary>
        /// Commits the settings from the UI.
        /// </summary>
        private void CommitSettings()
        {
            settings.Enabled = enabledCheckBox.Checked;
            settings.Host = hostTextBox.Text;
            settings.Port = portTextBox.Value;
            settings.EnableSsl = enableSslCheckBox.Checked;
            settings.Timeout = timeoutTextBox.Value;
            settings.FromAddress = fromAddressTextBox.Text;
            // With no item selected SelectedIndex is -1, which is cast into the enum unchanged.
            settings.MessageBodyEncoding = (SmtpMessageBodyEncoding)encodingDropDown.SelectedIndex;
        }

        /// <summary>
        /// Toggles controls according to the enabled checkbox;
        /// </summary>
        private void ToggleControls()
        {
            smtpSettingsPanel.Visible = enabledCheckBox.Checked;
        }

        /// <summary>
        /// Validates the form.
        /// </summary>
        public void ValidateForm()
        {
            // only validate if SMTP is enabled
            if (!enabledCheckBox.Checked) {
                // When sending is off, no field is checked, so invalid host, port or timeout
                // values can still be stored.
                return;
            }

            // host not specified
            if (string.IsNullOrEmpty(hostTextBox.Text)) {
                // Checks run in order and stop at the first failure, moving focus to that field
                // before throwing so the user lands on it.
                hostTextBox.Focus();
                throw new ArgumentException(Resources.SmtpSettingsUI.HostNotSpecifiedException);
            }

            // port not specified
            if (portTextBox.Value == 0) {
                // A value of 0 counts as not specified, so port 0 is never accepted.
                portTextBox.Focus();
                throw new ArgumentException(Resources.SmtpSettingsUI.PortNotSpecifiedException);
            }

            // from address not specified
            if (string.IsNullOrEmpty(fromAddressTextBox.Text)) {
                fromAddressTextBox.Focus();
                throw new ArgumentException(Resources.SmtpSettingsUI.FromAddressNotSpecifiedException);
            }

            // from address invalid
            if (!StringSupport.IsValidEmail(fromAddressTextBox.Text)) {
                // Runs only after the empty check, so an empty address always gets the "not
                // specified" message.
                fromAddressTextBox.Focus();
                throw new ArgumentException(Resources.SmtpSettingsUI.FromAddressInvalidException);
            }

            // timeout not specified
            if (timeoutTextBox.Value == 0) {
                // A timeout of 0 is rejected the same way as a missing one.
                timeoutTextBox.Focus();
                throw new ArgumentException(Resources.SmtpSettingsUI.TimeoutNotSpecifiedException);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="SmtpSettingsUI"/> is valid.
        /// </summary>
        /// <value><c>true</c> if valid; otherwise, <c>false</c>.</value>
        public bool IsValid
        {
            get {
                // Side effect: an invalid form moves focus to the failing field even when only
                // this property is read.
                try {
                    ValidateForm();
                    return true;
                } catch {
                    return false;
                }
            }
        }

        /// <summary>
        /// Occurs when testing email.
        /// </summary>
        [Description("Occurs when the user clicks the test email link.")]
        public event SendTestEmailEventHandler SendTestEmail;

        /// <summary>
        /// Raises the <see cref="E:SendTestEmail"/> event.
        /// </summary>
        /// <param name="destinationAddress">The destination address.</param>
        protected virtual void OnSendTestEmail(string destinationAddress)
        {
            // Without a handler this throws; the test button click turns that into a warning box.
            if (SendTestEmail == null) {
                throw new InvalidOperationException(Resources.SmtpSettingsUI.SendTestEmailHandlerNullException);
            }

            SendTestEmail(destinationAddress);
        }

        /// <summary>
        /// Occurs when settings changed.
        /// </summary>
        [Description("Occurs when any value on the form is changed.")]
        public event EventHandler SettingsChanged;

        /// <summary>
        /// Raises the <see cref="E:SettingsChanged"/> event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected virtual void OnSettingsChanged(object sender, EventArgs e)
        {
            if (SettingsChanged == null) {
                return;
            }

            // The sender is always this control and the event args are always null, whatever
            // control changed.
            SettingsChanged(this, null);
        }

        /// <summary>
        /// Handles the Click event of the connectionCredentialsButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ConnectionCredentialsButton_Click(object sender, EventArgs e)
        {
            using (SmtpConnectionCredentialsForm f = new SmtpConnectionCredentialsForm()) {
                f.HelpNamespace = HelpNamespace;
                f.HelpKeyword = HelpKeywordConnectionCredentials;
                // The dialog edits the held object's credentials directly; nothing is stored
                // unless it returns OK.
                f.Credentials = settings.Credentials;
                if (f.ShowDialog() != DialogResult.OK) {
                    return;
                }

                settings.Credentials = f.Credentials;
                // Raised by hand because no control's change event fires for a credentials edit.
                this.OnSettingsChanged(this, null);
            }
        }

        /// <summary>
        /// Handles the Click event of the sendTestEmailButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void SendTestEmailButton_Click(object sender, EventArgs e)
        {
            try {
                // Validation runs before the dialog opens, so an invalid form never asks for a
                // destination address.
                ValidateForm();

                using (SmtpTestEmailForm f = new SmtpTestEmailForm()) {
                    f.HelpNamespace = HelpNamespace;
                    f.HelpKeyword = HelpKeywordTestEmail;
                    if (f.ShowDialog() != DialogResult.OK) {
                        return;
                    }
                    OnSendTestEmail(f.DestinationAddress);
                }
            } catch (Exception exc) {
                // Validation errors and any exception from the SendTestEmail handler end up in
                // this warning box.
                MessageBox.Show(exc.Message, Resources.SmtpSettingsUI.SendTestEmailTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the enabledCheckBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void EnabledCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ToggleControls();
            if (enabledCheckBox.Checked) {
                hostTextBox.Focus();
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Send Test Email button is shown
        /// </summary>
        [Category("Appearance")]
        [Description("Determines whether the test email button should be displayed.")]
        public bool ShowSendTestEmailButton
        {
            get { return _ShowSendTestEmailButton; }
            set
            {
                // The field defaults to true, matching the button's visible state from the
                // designer.
                _ShowSendTestEmailButton = value;
                sendTestEmailButton.Visible = value;
            }
        }

        private bool _ShowSendTestEmailButton = true;
    }
}

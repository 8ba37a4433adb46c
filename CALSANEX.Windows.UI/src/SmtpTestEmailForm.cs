namespace CALSANEX.Windows.UI {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using CALSANEX.Support;

    /// <summary>
    /// Asks for the address a test e-mail is sent to.
    /// </summary>
    public partial class SmtpTestEmailForm : Form {

        public SmtpTestEmailForm() {
            InitializeComponent();
        }

        [Description("Determines the help namespace to use for context sensitive help.")]
        public string HelpNamespace {
            get { return this.helpProvider.HelpNamespace; }
            set { this.helpProvider.HelpNamespace = value; }
        }

        [Description("Determines the help keyword to use for context sensitive help.")]
        public string HelpKeyword {
            get { return this.helpProvider.GetHelpKeyword(this); }
            set { this.helpProvider.SetHelpKeyword(this, value); }
        }

        /// <summary>
        /// The address the test e-mail is sent to.
        /// </summary>
        [Browsable(false)]
        public string DestinationAddress {
            get { return this.destinationAddressTextBox.Text.Trim(); }
        }

        private void OkButton_Click(object sender, EventArgs e) {
            // The dialog stays open until the address is a valid e-mail address.
            string message = null;
            if (string.IsNullOrEmpty(this.DestinationAddress)) {
                message = Resources.SmtpTestEmailForm.DestinationAddressNotSpecifiedException;
            }
            else if (!StringSupport.IsValidEmail(this.DestinationAddress)) {
                message = Resources.SmtpTestEmailForm.DestinationAddressInvalidException;
            }

            if (message == null) {
                this.DialogResult = DialogResult.OK;
                return;
            }

            this.destinationAddressTextBox.Focus();
            MessageBox.Show(message, Resources.SmtpTestEmailForm.ValidationErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }
}

namespace CALSANEX.Windows.UI {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using CALSANEX.Support;

    /// <summary>
    /// Asks for the credentials used to connect to an SMTP server: the default network
    /// credentials or a specific account.
    /// </summary>
    public partial class SmtpConnectionCredentialsForm : Form {

        public SmtpConnectionCredentialsForm() {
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

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SerializableCredentials Credentials {
            get {
                if (this.useDefaultCredentialsCheckBox.Checked) { return new SerializableCredentials(); }
                return this.credentialsUI.Credentials;
            }
            set {
                // The controls edit a copy, so the caller's object changes only through Credentials.
                SerializableCredentials credentials = value.Clone();
                this.useDefaultCredentialsCheckBox.Checked = credentials.UseDefaultCredentials;
                this.credentialsUI.Credentials = credentials;
                ToggleControls();
            }
        }

        private void ToggleControls() {
            this.credentialsUI.Enabled = !this.useDefaultCredentialsCheckBox.Checked;
        }

        private void UseDefaultCredentialsCheckBox_CheckedChanged(object sender, EventArgs e) {
            ToggleControls();
        }

        private void OkButton_Click(object sender, EventArgs e) {
            try {
                // Specific credentials need an account name and a password.
                if (this.credentialsUI.Enabled) { this.credentialsUI.ValidateForm(); }
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, Resources.SmtpConnectionCredentialsForm.ValidationErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALSANEX.Support;

namespace CALSANEX.Windows.UI
{
    /// <summary>
    /// Asks for an account name and a password.
    /// </summary>
    [ToolboxBitmap(typeof(TextBox))]
    public partial class SimpleCredentialsUI : UserControl
    {
        /// <summary>
        /// Initializes the credentials UI.
        /// </summary>
        public SimpleCredentialsUI()
        {
            InitializeComponent();
        }

        [NonSerialized]
        private SerializableCredentials credentials = new SerializableCredentials();
        /// <summary>
        /// Gets or sets the credentials. The account name and password typed here are specific
        /// credentials, so the default credentials are never in use on a read.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SerializableCredentials Credentials
        {
            get {
                CommitSettings();
                return credentials;
            }
            set {
                credentials = value;
                LoadSettings();
            }
        }

        private bool _AllowBlankPasswords = false;
        /// <summary>
        /// Gets or sets whether an empty password is accepted.
        /// </summary>
        [Description("Determines whether an empty password is accepted.")]
        public bool AllowBlankPasswords
        {
            get { return _AllowBlankPasswords; }
            set { _AllowBlankPasswords = value; }
        }

        /// <summary>
        /// Loads the credentials into the controls.
        /// </summary>
        private void LoadSettings()
        {
            accountNameTextBox.Text = credentials.AccountName;
            passwordTextBox.Password = credentials.Password;
        }

        /// <summary>
        /// Commits the values of the controls to the credentials.
        /// </summary>
        private void CommitSettings()
        {
            credentials.UseDefaultCredentials = false;
            credentials.AccountName = accountNameTextBox.Text;
            credentials.Password = passwordTextBox.Password;
        }

        /// <summary>
        /// Validates the form; the first failing check moves the focus to its field and throws.
        /// </summary>
        public void ValidateForm()
        {
            if (string.IsNullOrEmpty(accountNameTextBox.Text.Trim())) {
                accountNameTextBox.Focus();
                throw new ArgumentException(Resources.SimpleCredentialsUI.AccountNameNotSpecifiedException);
            }

            if (!AllowBlankPasswords && !passwordTextBox.Password.HasValue) {
                passwordTextBox.Focus();
                throw new ArgumentException(Resources.SimpleCredentialsUI.PasswordNotSpecifiedException);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="SimpleCredentialsUI"/> is valid.
        /// </summary>
        public bool IsValid
        {
            get {
                try {
                    ValidateForm();
                    return true;
                } catch {
                    return false;
                }
            }
        }
    }
}

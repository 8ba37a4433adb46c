/*
 * User control that edits a SerializableSqlConnectionSettings: authentication method, credentials,
 * instance name and database name, with the advanced part edited in a separate modal form. The
 * control keeps its own working copy. The Settings setter clones the incoming value and pushes it
 * into the controls. The getter first copies the controls back into the working copy and then
 * returns a clone of it. Picking an authentication method enables the credentials sub-control only
 * for the SQL password and Azure Active Directory password methods. IsValid checks the input
 * without side effects, while ValidateForm throws ArgumentException and focuses the box at fault.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CALSANEX.Support;

namespace CALSANEX.Windows.UI
{
    public partial class SerializableSqlConnectionSettingsUI : UserControl
    {
        /// <summary>
        /// Working copy owned by this control. CommitSettings overwrites everything except Advanced
        /// from the controls; Advanced changes only through AdvancedSettingsButton_Click.
        /// </summary>
        [NonSerialized]
        private SerializableSqlConnectionSettings settings = new SerializableSqlConnectionSettings();

        private string _HelpNamespace = string.Empty;
        private string _HelpKeywordAdvancedSettings = string.Empty;

        public SerializableSqlConnectionSettingsUI()
        {
            this.InitializeComponent();
            this.SetupAuthenticationMethodComboBox();
        }

        private void SetupAuthenticationMethodComboBox()
        {
            // In design mode the list stays empty and nothing is selected.
            if (this.DesignMode) return;

            var authenticationMethods = Enum.GetValues(typeof(SerializableSqlConnectionAuthenticationMethod));
            foreach (SerializableSqlConnectionAuthenticationMethod authenticationMethod in authenticationMethods)
            {
                // Each entry pairs a display name with its enum value. The casts in CommitSettings
                // and ToggleControls rely on SelectedValue yielding the enum value stored here.
                this.authenticationMethodComboBox.Items.Add(SerializableSqlConnectionSettings.GetDisplayName(authenticationMethod), authenticationMethod);
            }

            // The combo box is Sorted, so index 0 is the alphabetically first display name, not
            // necessarily the first enum member. Selecting it runs SelectedIndexChanged, which
            // sets the credentials enable state.
            this.authenticationMethodComboBox.SelectedIndex = 0;
        }

        private void SerializableSqlConnectionSettingsUI_Load(object sender, EventArgs e)
        {

        }

        [Description("Determines the help namespace to use for context sensitive help.")]
        public string HelpNamespace
        {
            get
            {
                return this._HelpNamespace;
            }
            set
            {
                this._HelpNamespace = value;
            }
        }

        [Description("Determines the help keyword to use for context sensitive help on the advanced settings form.")]
        public string HelpKeywordAdvancedSettings
        {
            get
            {
                return this._HelpKeywordAdvancedSettings;
            }
            set
            {
                this._HelpKeywordAdvancedSettings = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SerializableSqlConnectionSettings Settings
        {
            get
            {
                // Commits first so the returned copy reflects what is currently typed in the
                // controls.
                this.CommitSettings();
                return this.settings.Clone();
            }
            set
            {
                // Dereferences value, so assigning null throws NullReferenceException. Cloning
                // keeps later edits in the control from touching the caller's object.
                this.settings = value.Clone();
                this.LoadSettings();
            }
        }

        /// <summary>
        /// Applies the same rules as ValidateForm but returns false instead of throwing. No
        /// semicolon is allowed in the instance name, the database name or the failover partner.
        /// Credentials must be valid when enabled, and both names must be non-empty. The failover
        /// partner is read from settings.Advanced, not from a control.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (this.instanceNameTextBox.Text.Contains(";")) return false;
                if (this.databaseNameTextBox.Text.Contains(";")) return false;
                if (this.settings.Advanced.FailoverPartner.Contains(";")) return false;

                if (this.credentialsUI.Enabled && !this.credentialsUI.IsValid) return false;
                if (string.IsNullOrEmpty(this.instanceNameTextBox.Text)) return false;
                if (string.IsNullOrEmpty(this.databaseNameTextBox.Text)) return false;

                return true;
            }
        }

        /// <summary>
        /// Throws for the first rule that fails and focuses the related box. Credential checks run
        /// first when they are enabled; then the instance name is checked, then the database name,
        /// each for emptiness before semicolons.
        /// </summary>
        public void ValidateForm()
        {
            if (this.credentialsUI.Enabled) this.credentialsUI.ValidateForm();

            if (string.IsNullOrEmpty(this.instanceNameTextBox.Text))
            {
                this.instanceNameTextBox.Focus();
                throw new ArgumentException(CALSANEX.Windows.UI.Resources.SerializableSqlConnectionSettingsUI.InstanceNameNotSpecifiedException);
            }

            if (this.instanceNameTextBox.Text.Contains(";"))
            {
                this.instanceNameTextBox.Focus();
                throw new ArgumentException(CALSANEX.Windows.UI.Resources.SerializableSqlConnectionSettingsUI.InstanceNameContainsDelimiterException);
            }

            if (string.IsNullOrEmpty(this.databaseNameTextBox.Text))
            {
                this.databaseNameTextBox.Focus();
                throw new ArgumentException(CALSANEX.Windows.UI.Resources.SerializableSqlConnectionSettingsUI.DatabaseNameNotSpecifiedException);
            }

            if (this.databaseNameTextBox.Text.Contains(";"))
            {
                this.databaseNameTextBox.Focus();
                throw new ArgumentException(CALSANEX.Windows.UI.Resources.SerializableSqlConnectionSettingsUI.DatabaseNameContainsDelimiterException);
            }

            // There is no box to focus here, because the failover partner is edited on the
            // advanced settings form.
            if (this.settings.Advanced.FailoverPartner.Contains(";")) throw new ArgumentException(CALSANEX.Windows.UI.Resources.SerializableSqlConnectionSettingsUI.FailoverPartnerContainsDelimiterException);
        }

        /// <summary>
        /// When credentials are disabled, a new empty SerializableCredentials replaces them.
        /// Switching to a method without credentials therefore discards any user name and password
        /// typed earlier.
        /// </summary>
        private void CommitSettings()
        {
            this.settings.AuthenticationMethod = (SerializableSqlConnectionAuthenticationMethod)this.authenticationMethodComboBox.SelectedValue;
            this.settings.Credentials = this.credentialsUI.Enabled ? this.credentialsUI.Credentials : new SerializableCredentials();
            this.settings.DatabaseName = this.databaseNameTextBox.Text;
            this.settings.InstanceName = this.instanceNameTextBox.Text;

            // this.settings.Advanced is committed separately via the advanced settings form
        }

        private void LoadSettings()
        {
            this.authenticationMethodComboBox.SelectedValue = this.settings.AuthenticationMethod;
            this.credentialsUI.Credentials = this.settings.Credentials;
            this.databaseNameTextBox.Text = this.settings.DatabaseName;
            this.instanceNameTextBox.Text = this.settings.InstanceName;

            // Called explicitly so the enable state matches the loaded method even when setting
            // SelectedValue leaves the index unchanged and raises no SelectedIndexChanged.
            this.ToggleControls();
            // this.settings.Advanced is loaded separately via the advanced settings form
        }

        private void AuthenticationMethodComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ToggleControls();

            // Moves focus into the credentials only after they have been enabled, so the user can
            // type them at once.
            if (this.credentialsUI.Enabled) this.credentialsUI.Focus();
        }

        private void ToggleControls()
        {
            // Every method except the two named below disables the credentials sub-control.
            SerializableSqlConnectionAuthenticationMethod authenticationMethod = (SerializableSqlConnectionAuthenticationMethod)this.authenticationMethodComboBox.SelectedValue;
            this.credentialsUI.Enabled = (authenticationMethod == SerializableSqlConnectionAuthenticationMethod.AzureActiveDirectoryPassword ||
                                          authenticationMethod == SerializableSqlConnectionAuthenticationMethod.SqlPassword);
        }

        /// <summary>
        /// Edits settings.Advanced in a modal form and passes the help settings on for context
        /// help. Any result other than OK leaves Advanced unchanged; OK replaces it with the form's
        /// Settings.
        /// </summary>
        private void AdvancedSettingsButton_Click(object sender, EventArgs e)
        {
            using (SerializableSqlAdvancedConnectionSettingsForm form = new SerializableSqlAdvancedConnectionSettingsForm())
            {
                form.HelpNamespace = this.HelpNamespace;
                form.HelpKeyword = this.HelpKeywordAdvancedSettings;
                form.Settings = this.settings.Advanced;
                if (form.ShowDialog() != DialogResult.OK) return;

                this.settings.Advanced = form.Settings;
            }
        }
    }
}

/*
 * Edits a PowerShell connection settings object in a property grid on a dialog. The Settings
 * setter clones the caller's object and LoadSettings puts a further clone into the grid, so grid
 * edits never reach the caller's instance. Reading Settings runs ValidateForm, then clones
 * whatever the grid holds back into the field. OK runs ValidateForm before setting DialogResult to
 * OK; Cancel sets DialogResult to Cancel and disposes the form.
 */
namespace CALSANEX.Windows.UI {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using CALSANEX.Support;

    public partial class SerializablePowerShellConnectionSettingsForm : Form {

        [NonSerialized]
        private SerializablePowerShellConnectionSettings settings = new SerializablePowerShellConnectionSettings();

        public SerializablePowerShellConnectionSettingsForm() {
            InitializeComponent();
        }

        private void SerializablePowerShellConnectionSettingsForm_Load(object sender, EventArgs e) {
        }

        [Description("Determines the help namespace to use for context sensitive help.")]
        public string HelpNamespace {
            get { return this.helpProvider.HelpNamespace; }
            set { this.helpProvider.HelpNamespace = value; }
        }

        [Description("Determines the help keyword to use for context sensitive help.")]
        public string HelpKeyword {
            // The keyword is stored against the PowerShell tab, not the form, so context help
            // resolves through that tab.
            get { return this.helpProvider.GetHelpKeyword(this.powerShellTab); }
            set { this.helpProvider.SetHelpKeyword(this.powerShellTab, value); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SerializablePowerShellConnectionSettings Settings {
            get {
                CommitSettings();
                return this.settings;
            }
            set {
                // A null value throws here at the Clone call, before the grid is touched.
                this.settings = value.Clone();
                LoadSettings();
            }
        }

        private void CommitSettings() {
            ValidateForm();
            // Cloning again means later grid edits do not change the object the getter returns.
            this.settings = ((SerializablePowerShellConnectionSettings)this.settingsGrid.SelectedObject).Clone();
        }

        private void LoadSettings() {
            this.settingsGrid.SelectedObject = this.settings.Clone();
        }

        private void ValidateForm() {
        }
        private void CancelButton_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
            this.Dispose();
        }

        private void OkButton_Click(object sender, EventArgs e) {
            try {
                ValidateForm();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex) {
                // On any exception the message is shown and DialogResult is not set to OK by this
                // handler.
                MessageBox.Show(ex.Message, Resources.SerializablePowerShellConnectionSettingsForm.CommitSettingsExceptionTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}

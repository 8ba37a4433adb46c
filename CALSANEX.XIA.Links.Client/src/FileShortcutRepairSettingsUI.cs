/*
 * Edits a FileShortcutRepairSettings object through a checkbox and a panel holding path,
 * parameters, elevation mode and account fields. Assigning Settings clones the given object and
 * fills the controls from it. Reading Settings writes the controls back into that clone and
 * returns it. Account names are sent to the server connection for resolution on load, when the
 * accounts box loses focus, after browsing, and in both validation members.
 */
using CALSANEX.Support;
using CALSANEX.Windows.UI;
using CALSANEX.XIA.Links.Client.Model;
using CALSANEX.XIA.Links.Client.Support;
using CALSANEX.XIA.Links.Server.Model;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CALSANEX.XIA.Links.Client
{
    public partial class FileShortcutRepairSettingsUI : UserControl
    {
        #region Data Members

        /// <summary>
        /// The control's own working copy, replaced on each Settings assignment and updated in
        /// place by CommitSettings.
        /// </summary>
        [NonSerialized]
        private FileShortcutRepairSettings settings = new FileShortcutRepairSettings();

        #endregion

        #region Constructors

        public FileShortcutRepairSettingsUI()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FileShortcutRepairSettings Settings
        {
            get
            {
                CommitSettings();
                return settings;
            }
            set
            {
                // Edits in the controls go to this clone, not to the caller's object, until the
                // caller reads Settings back.
                settings = value.Clone();
                LoadSettings();
            }
        }

        private void LoadSettings()
        {
            enabledCheckBox.Checked = settings.Enabled;
            accountsTextBox.Text = settings.Accounts.ToAccountNames().ToString();
            commandLineParametersTextBox.Text = settings.CommandLineParameters;
            // The enum value is used directly as the item index, so the combo box items must stay
            // in FileShortcutElevationMode order: a value of 1 selects the second item, "Run as
            // administrator".
            elevationModeComboBox.SelectedIndex = (int)settings.ElevationMode;
            pathTextBox.Text = settings.Path;

            ResolveAccountNames();
            // Assigning Checked raises CheckedChanged only when the value changes, so this call
            // keeps the panel in step even when no event fires.
            ToggleControls();
        }

        private void CommitSettings()
        {
            settings.Enabled = enabledCheckBox.Checked;
            // Accounts is rebuilt from scratch, so names removed from the text box do not carry
            // over from the previous settings.
            settings.Accounts = new SerializableAccountReferences();
            foreach (string accountName in accountsTextBox.Values)
            {
                settings.Accounts.Items.Add(accountName);
            }
            settings.CommandLineParameters = commandLineParametersTextBox.Text;
            settings.ElevationMode = (FileShortcutElevationMode)elevationModeComboBox.SelectedIndex;
            settings.Path = pathTextBox.Text;
        }

        public bool IsValid
        {
            get
            {
                if (!enabledCheckBox.Checked)
                {
                    return true;
                }

                if (string.IsNullOrEmpty(pathTextBox.Text))
                {
                    return false;
                }

                try
                {
                    // Only success matters here: any exception from the server call makes the form
                    // invalid.
                    ServerConnection.Administration.GET_ResolvedAccountNames(accountsTextBox.Values.ToArray());
                }
                catch (Exception)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Applies the same checks as IsValid in the same order. It moves focus to the first field
        /// that fails and throws ArgumentException for the caller to report.
        /// </summary>
        public void ValidateForm()
        {
            if (!enabledCheckBox.Checked)
            {
                return;
            }

            if (string.IsNullOrEmpty(pathTextBox.Text))
            {
                pathTextBox.Focus();
                throw new ArgumentException(Resources.FileShortcutRepairSettingsUI.PathNotSpecifiedException);
            }

            try
            {
                ServerConnection.Administration.GET_ResolvedAccountNames(accountsTextBox.Values.ToArray());
            }
            catch (Exception exception)
            {
                accountsTextBox.Focus();
                accountsTextBox.SelectionStart = accountsTextBox.TextLength;
                // The server's message is passed on, so the caller gets one exception type for
                // both failures.
                throw new ArgumentException(exception.Message);
            }
        }

        #endregion

        #region Control Events

        private void EnabledCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ToggleControls();

            if (enabledCheckBox.Checked)
            {
                pathTextBox.Focus();
                pathTextBox.SelectionStart = pathTextBox.TextLength;
            }
        }

        private void AccountsTextBox_Leave(object sender, EventArgs e)
        {
            ResolveAccountNames();
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (AccountBrowserForm accountBrowserForm = new AccountBrowserForm())
                {
                    if (accountBrowserForm.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    // Selected names are appended to the current list, and duplicates are not
                    // filtered here. Values is then reassigned so the text box receives the
                    // updated collection.
                    SerializableStringCollection accountNames = accountsTextBox.Values;
                    foreach (string accountName in accountBrowserForm.SelectedAccountNames)
                    {
                        accountNames.Add(accountName);
                    }

                    accountsTextBox.Values = accountNames;
                    ResolveAccountNames();
                }
            }
            catch (Exception exception)
            {
                // A failure in the dialog or while adding names is shown as a warning instead of
                // leaving the click handler.
                MessageBox.Show(exception.Message, Resources.FileShortcutRepairSettingsUI.BrowseAccountsTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region Helper Methods

        private void ToggleControls()
        {
            controlsPanel.Enabled = enabledCheckBox.Checked;
        }

        /// <summary>
        /// Replaces the text with the server's resolved form of each name and puts the caret at the
        /// end. On any failure the typed text stays as it is, and a warning is shown instead of an
        /// exception being thrown.
        /// </summary>
        private void ResolveAccountNames()
        {
            try
            {
                SerializableStringCollection resolvedAccountNames = new SerializableStringCollection(ServerConnection.Administration.GET_ResolvedAccountNames(accountsTextBox.Values.ToArray()));
                accountsTextBox.Text = resolvedAccountNames.ToString();
                accountsTextBox.SelectionStart = accountsTextBox.TextLength;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, Resources.FileShortcutRepairSettingsUI.ResolveAccountNamesTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion
    }
}

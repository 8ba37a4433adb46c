/*
 * Edits the general part of a client's settings (display name, description and enabled flag) and
 * shows an identifier that is kept apart from them. Assigning Settings stores a clone and fills
 * the controls, and reading Settings first writes the controls back into it. The identifier box is
 * filled only during that load, so Identifier must be set before Settings for the box to show it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using CALSANEX.XIA.Links.Client.Resources;
using CALSANEX.XIA.Links.Server.Model;

namespace CALSANEX.XIA.Links.Client
{
    public partial class ClientGeneralSettingsUI : UserControl
    {

        [NonSerialized]
        private ClientGeneralSettings settings = new ClientGeneralSettings();
        [NonSerialized]
        private Guid _Identifier = Guid.Empty;

        public ClientGeneralSettingsUI()
        {
            InitializeComponent();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ClientGeneralSettings Settings
        {
            get
            {
                // Each read writes the current control values into the stored object and returns
                // that same instance, so a reference taken earlier changes too.
                CommitSettings();
                return settings;
            }
            set
            {
                settings = value.Clone();
                LoadSettings();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Guid Identifier
        {
            get { return _Identifier; }
            set { _Identifier = value; }
        }

        private void LoadSettings()
        {
            displayNameTextBox.Text = settings.DisplayName;
            identifierTextBox.Text = Convert.ToString(Identifier);
            descriptionTextBox.Text = settings.Description;
            enabledCheckBox.Checked = settings.Enabled;
        }

        private void CommitSettings()
        {
            settings.DisplayName = displayNameTextBox.Text;
            settings.Description = descriptionTextBox.Text;
            settings.Enabled = enabledCheckBox.Checked;
        }

        public bool IsValid
        {
            get
            {
                // The display name is required only while Enabled is checked; a disabled client
                // with an empty name still counts as valid.
                if (enabledCheckBox.Checked && string.IsNullOrEmpty(displayNameTextBox.Text))
                {
                    return false;
                }

                return true;
            }
        }

        public void ValidateForm()
        {
            // This check is stricter than IsValid: an empty name fails even when the client is
            // disabled, and focus moves to the name box before the exception is thrown.
            if (string.IsNullOrEmpty(displayNameTextBox.Text))
            {
                displayNameTextBox.Focus();
                throw new ArgumentException(Resources.ClientsSettingsForm.DisplayNameNotSpecifiedException);
            }
        }

    }

}

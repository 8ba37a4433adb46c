/*
 * Edits which computers a shortcut applies to: any computer, or explicit allow and deny lists held
 * in two multi-value text boxes. Reading Settings commits the radio choice and the lists into a
 * ShortcutComputersSettings object, and writing it clones the value and loads the controls. The
 * lists can be edited only while the specific option is selected. Validation requires a non-empty
 * allow list in that mode and no name on both lists.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model;

namespace CALSANEX.XIA.Links.Client
{
    public partial class ShortcutComputersSettingsUI : UserControl
    {
        #region Fields (1) 

        /// <summary>
        /// Brought up to date with the controls only when Settings is read.
        /// </summary>
        [NonSerialized]
        private ShortcutComputersSettings settings = new ShortcutComputersSettings();

        #endregion Fields 

        #region Constructors (1) 

        public ShortcutComputersSettingsUI()
        {
            InitializeComponent();
        }

        #endregion Constructors 

        #region Methods (8) 

        // Private Methods (5) 

        private void CommitSettings()
        {
            settings.AllComputers = allComputersRadioButton.Checked;
            // With 'any computer' chosen, both lists are saved empty, so text left in the disabled
            // boxes is not kept.
            settings.AllowedComputers = (allComputersRadioButton.Checked ? new SerializableStringCollection() : allowedComputersTextBox.Values);
            settings.DeniedComputers = (allComputersRadioButton.Checked ? new SerializableStringCollection() : deniedComputersTextBox.Values);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void LoadSettings()
        {
            allComputersRadioButton.Checked = settings.AllComputers;
            // Changing Checked may raise the change handler, and ToggleControls below still runs
            // when neither state changed.
            specificComputersRadioButton.Checked = !settings.AllComputers;
            // The boxes are cleared for 'any computer' so no stale names show.
            allowedComputersTextBox.Text = (settings.AllComputers ? String.Empty : settings.AllowedComputers.ToString());
            deniedComputersTextBox.Text = (settings.AllComputers ? String.Empty : settings.DeniedComputers.ToString());
            ToggleControls();
        }

        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            ToggleControls();

            // Moves the user straight to the allow list when the specific option is picked.
            if (specificComputersRadioButton.Checked)
                allowedComputersTextBox.Focus();
        }

        private void ToggleControls()
        {
            allowedComputersTextBox.Enabled = specificComputersRadioButton.Checked;
            deniedComputersTextBox.Enabled = specificComputersRadioButton.Checked;
        }

        #endregion Methods 

        #region Properties (1) 

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ShortcutComputersSettings Settings
        {
            get
            {
                CommitSettings();
                return settings;
            }
            set
            {
                // Stores a clone; a null value throws before the controls load.
                settings = value.Clone();
                LoadSettings();
            }
        }

        #endregion Properties 

        #region Interface Methods (2) 

        #region IValidateForm Methods (2) 

        public bool IsValid
        {
            get
            {
                if (specificComputersRadioButton.Checked && allowedComputersTextBox.HasValues == false)
                    return false;

                // The overlap check runs whichever option is selected and compares the box values
                // directly.
                foreach (string allowedComputer in allowedComputersTextBox.Values)
                {
                    if (deniedComputersTextBox.Values.Contains(allowedComputer))
                        return false;
				}

				return true;
            }
        }

        public void ValidateForm()
        {
            if (specificComputersRadioButton.Checked && allowedComputersTextBox.HasValues == false)
            {
                allowedComputersTextBox.Focus();
                throw new ArgumentException(Resources.ShortcutComputersSettingsUI.AllowedComputersNotSpecifiedException);
            }
        
            foreach (string allowedComputer in allowedComputersTextBox.Values)
            {
                if (deniedComputersTextBox.Values.Contains(allowedComputer))
                {
                    allowedComputersTextBox.Focus();
                    // The message names the first allowed computer found on the deny list; for
                    // allowed {PC1, PC2} and denied {PC2}, it names PC2.
                    throw new ArgumentException(String.Format(Resources.ShortcutComputersSettingsUI.ComputerAllowedAndDeniedException, allowedComputer));
                }
            }
        }

        #endregion IValidateForm Methods 

        #endregion Interface Methods 
    }
}

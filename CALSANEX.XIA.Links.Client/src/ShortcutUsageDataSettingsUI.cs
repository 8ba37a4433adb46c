using CALSANEX.XIA.Links.Server.Model;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CALSANEX.XIA.Links.Client
{
    /// <summary>
    /// Edits a clone of the server's shortcut usage data settings (ServerSettings.ShortcutUsageData).
    /// </summary>
    public partial class ShortcutUsageDataSettingsUI : UserControl
    {
        #region Data Members

        [NonSerialized]
        private ShortcutUsageDataSettings settings = new ShortcutUsageDataSettings();

        #endregion

        #region Constructors

        public ShortcutUsageDataSettingsUI()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ShortcutUsageDataSettings Settings
        {
            get
            {
                CommitSettings();
                return settings;
            }
            set
            {
                // Stores a clone. Changes reach the caller only through the Settings getter.
                settings = value.Clone();
                LoadSettings();
            }
        }

        private void LoadSettings()
        {
            enabledCheckBox.Checked = settings.Enabled;
            ignoreSameSessionCheckBox.Checked = settings.IgnoreSameSession;
            ToggleControls();
        }

        private void CommitSettings()
        {
            settings.Enabled = enabledCheckBox.Checked;
            settings.IgnoreSameSession = ignoreSameSessionCheckBox.Checked;
        }

        private void ToggleControls()
        {
            ignoreSameSessionCheckBox.Enabled = enabledCheckBox.Checked;
        }

        /// <summary>
        /// Both switches are valid in every combination.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsValid
        {
            get { return true; }
        }

        public void ValidateForm()
        {
        }

        #endregion

        #region Control Events

        private void EnabledCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ToggleControls();
        }

        #endregion
    }
}

/*
 * Maps five menu visibility flags of the client settings one-to-one onto check boxes. Assigning
 * Settings stores a clone and sets each box from it. Reading Settings copies each box back into
 * that stored object and returns the same instance.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using CALSANEX.XIA.Links.Server.Model;

namespace CALSANEX.XIA.Links.Client
{
    public partial class ClientMenuSettingsUI : UserControl
    {

        /// <summary>
        /// Starts as a default object, so reading Settings before any assignment still returns
        /// settings filled from the boxes' current states.
        /// </summary>
        [NonSerialized]
        private ClientMenuSettings settings = new ClientMenuSettings();

        public ClientMenuSettingsUI()
        {
            InitializeComponent();
        }

        private void ClientMenuSettingsUI_Load(object sender, EventArgs e)
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ClientMenuSettings Settings
        {
            get
            {
                // Each read overwrites all five flags from the boxes, so a reference the caller
                // took earlier changes along with it.
                CommitSettings();
                return settings;
            }
            set
            {
                settings = value.Clone();
                LoadSettings();
            }
        }

        private void LoadSettings()
        {
            showDiagnosticsMenuCheckBox.Checked = settings.ShowDiagnosticsMenu;
            showExitMenuCheckBox.Checked = settings.ShowExitMenu;
            showViewHelpMenuCheckBox.Checked = settings.ShowViewHelpMenu;
            showShowNavigationMenuCheckBox.Checked = settings.ShowShowNavigationMenu;
            // Load and commit handle the same five properties, so a round trip with no user change
            // returns the flags as assigned.
            showViewUnavailableShortcutsMenuCheckBox.Checked = settings.ShowViewUnavailableShortcutsMenu;
        }

        private void CommitSettings()
        {
            settings.ShowDiagnosticsMenu = showDiagnosticsMenuCheckBox.Checked;
            settings.ShowExitMenu = showExitMenuCheckBox.Checked;
            settings.ShowViewHelpMenu = showViewHelpMenuCheckBox.Checked;
            settings.ShowShowNavigationMenu = showShowNavigationMenuCheckBox.Checked;
            settings.ShowViewUnavailableShortcutsMenu = showViewUnavailableShortcutsMenuCheckBox.Checked;
        }

    }

}

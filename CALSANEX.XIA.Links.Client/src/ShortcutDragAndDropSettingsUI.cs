using CALSANEX.XIA.Links.Server.Model;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CALSANEX.XIA.Links.Client
{
    /// <summary>
    /// Holds the shortcut's drag and drop switch and edits a clone of the settings passed in.
    /// </summary>
    public partial class ShortcutDragAndDropSettingsUI : UserControl
    {
        [NonSerialized]
        private ShortcutDragAndDropSettings settings = new ShortcutDragAndDropSettings();

        public ShortcutDragAndDropSettingsUI()
        {
            InitializeComponent();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ShortcutDragAndDropSettings Settings
        {
            get
            {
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
            enableToClientMachineCheckBox.Checked = settings.EnableToClientMachine;
        }

        private void CommitSettings()
        {
            settings.EnableToClientMachine = enableToClientMachineCheckBox.Checked;
        }
    }
}

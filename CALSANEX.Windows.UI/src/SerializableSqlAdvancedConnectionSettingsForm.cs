namespace CALSANEX.Windows.UI {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using CALSANEX.Support;

    public partial class SerializableSqlAdvancedConnectionSettingsForm : Form {

        [NonSerialized]
        private SerializableSqlAdvancedConnectionSettings settings = new SerializableSqlAdvancedConnectionSettings();

        public SerializableSqlAdvancedConnectionSettingsForm() {
            InitializeComponent();
        }

        [Description("Determines the help namespace to use for context sensitive help.")]
        public string HelpNamespace {
            get { return this.helpProvider.HelpNamespace; }
            set { this.helpProvider.HelpNamespace = value; }
        }

        [Description("Determines the help keyword to use for context sensitive help.")]
        public string HelpKeyword {
            get { return this.helpProvider.GetHelpKeyword(this.advancedTab); }
            set { this.helpProvider.SetHelpKeyword(this.advancedTab, value); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SerializableSqlAdvancedConnectionSettings Settings {
            get {
                CommitSettings();
                return this.settings;
            }
            set {
                // The grid edits a copy, so the caller's object changes only through Settings.
                this.settings = value.Clone();
                LoadSettings();
            }
        }

        private void CommitSettings() {
            this.settings = ((SerializableSqlAdvancedConnectionSettings)this.settingsGrid.SelectedObject).Clone();
        }

        private void LoadSettings() {
            this.settingsGrid.SelectedObject = this.settings.Clone();
        }
    }
}

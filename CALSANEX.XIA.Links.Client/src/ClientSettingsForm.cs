/*
 * Edits a ClientSettings object through fifteen settings user controls, each on its own tab page.
 * Assigning Settings clones the value and hands each section to its control in LoadSettings;
 * reading Settings first runs CommitSettings, which copies every control's current section back
 * into the stored copy. The header panel and title images are byte arrays held beside the
 * settings, forwarded to their two controls both when set and during LoadSettings. The OK button
 * checks nine of the controls for validity before closing with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using CALSANEX.Support.Compression;
using CALSANEX.Windows.UI;
using CALSANEX.XIA.Links.Client.Support;
using CALSANEX.XIA.Links.Client.UserControls.ClientSettings;
using CALSANEX.XIA.Links.Server.Model;

namespace CALSANEX.XIA.Links.Client
{
    public partial class ClientSettingsForm : Form
    {
        /// <summary>
        /// The form's working copy; starting with a new instance lets Settings be read even if it
        /// was never assigned.
        /// </summary>
        [NonSerialized]
        private ClientSettings settings = new ClientSettings();

        /// <summary>
        /// Image bytes stay null until assigned and are not part of ClientSettings, so callers must
        /// set and read them on their own.
        /// </summary>
        [NonSerialized]
        private byte[] _HeaderPanelImageData;
        [NonSerialized]
        private byte[] _TitleImageData;

        public ClientSettingsForm()
        {
            InitializeComponent();
        }

        private void ClientSettingsForm_Load(object sender, EventArgs e)
        {            
            HelpProviderSupport.SetupHelpProvider(this.helpProvider);
        }

        private void ClientSettingsForm_Shown(object sender, EventArgs e)
        {
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public ClientSettings Settings
        {
            get
            {
                // Each read rebuilds the stored copy from the controls, so edits made on the tabs
                // appear only through this getter, and reading also reassigns both image
                // properties.
                CommitSettings();
                return settings;
            }
            set
            {
                // Cloning keeps the caller's object untouched while the user edits; changes reach
                // the caller only when it reads Settings back.
                settings = value.Clone();
                LoadSettings();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public byte[] HeaderPanelImageData
        {
            get { return _HeaderPanelImageData; }
            set
            {
                _HeaderPanelImageData = value;
                // Forwarding here means an image assigned after Settings still reaches the header
                // panel control.
                this.headerPanelSettingsUI.HeaderPanelImageData = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public byte[] TitleImageData
        {
            get { return _TitleImageData; }
            set
            {
                _TitleImageData = value;
                this.titlePanelSettingsUI.TitleImageData = value;
            }
        }

        private void LoadSettings()
        {
            // An empty or null display name, as for a client not yet named, gives the window a
            // resource title instead.
            this.Text = string.IsNullOrEmpty(this.settings.General.DisplayName) ?
                Resources.ClientsSettingsForm.NewClientSettings :
                this.settings.General.DisplayName;

            // The identifier is shown but never copied back in CommitSettings, so it keeps the
            // value from the cloned settings.
            this.generalSettingsUI.Identifier = this.settings.Identifier;
            this.generalSettingsUI.Settings = this.settings.General;
            this.clientPermissionsUI.Settings = this.settings.Permissions;
            this.dragAndDropSettingsUI.Settings = this.settings.DragAndDrop;
            this.favoritesSettingsUI.Settings = this.settings.Favorites;

            this.headerPanelSettingsUI.Settings = this.settings.HeaderPanel;
            // Pushes whatever image is stored now; if the image is assigned later, its own setter
            // pushes it again.
            this.headerPanelSettingsUI.HeaderPanelImageData = this.HeaderPanelImageData;

            this.homePageSettingsUI.Settings = this.settings.HomePage;
            this.localizationSettingsUI.Settings = this.settings.Localization;
            this.menuSettingsUI.Settings = this.settings.Menu;
            this.navigationSettingsUI.Settings = this.settings.Navigation;
            this.offlineModeSettingsUI.Settings = this.settings.OfflineMode;
            this.searchSettingsUI.Settings = this.settings.Search;
            this.shortcutProcessorSettingsUI.Settings = this.settings.ShortcutProcessor;

            this.titlePanelSettingsUI.Settings = this.settings.TitlePanel;
            this.titlePanelSettingsUI.TitleImageData = this.TitleImageData;            

            this.viewSettingsUI.Settings = this.settings.View;
            this.windowSettingsUI.Settings = this.settings.Window;
        }

        /// <summary>
        /// Copies the sections in the same one-to-one pairing that LoadSettings uses, and adding a
        /// tab needs an entry in both methods.
        /// </summary>
        private void CommitSettings()
        {            
            this.settings.General = this.generalSettingsUI.Settings;
            this.settings.DragAndDrop = this.dragAndDropSettingsUI.Settings;
            this.settings.Favorites = this.favoritesSettingsUI.Settings;

            this.settings.HeaderPanel = this.headerPanelSettingsUI.Settings;            

            this.settings.HomePage = this.homePageSettingsUI.Settings;
            this.settings.Localization = this.localizationSettingsUI.Settings;
            this.settings.Menu = this.menuSettingsUI.Settings;
            this.settings.Navigation = this.navigationSettingsUI.Settings;
            this.settings.OfflineMode = this.offlineModeSettingsUI.Settings;
            this.settings.Permissions = this.clientPermissionsUI.Settings;
            this.settings.Search = this.searchSettingsUI.Settings;
            this.settings.ShortcutProcessor = this.shortcutProcessorSettingsUI.Settings;

            this.settings.TitlePanel = this.titlePanelSettingsUI.Settings;

            this.settings.View = this.viewSettingsUI.Settings;
            this.settings.Window = this.windowSettingsUI.Settings;

            // Assigning through the properties rather than the fields also writes the same arrays
            // back into the two controls.
            this.HeaderPanelImageData = this.headerPanelSettingsUI.HeaderPanelImageData;
            this.TitleImageData = this.titlePanelSettingsUI.TitleImageData;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Each failed check selects its tab before calling ValidateForm. Only an exception
                // from these calls stops the close below; if ValidateForm returns normally, the
                // loop of checks continues and the form still closes with OK, leaving the last
                // invalid tab selected.
                if (!this.generalSettingsUI.IsValid)
                {
                    this.tabControl.SelectedTab = this.generalSettingsTab;
                    this.generalSettingsUI.ValidateForm();
                }

                if (!this.favoritesSettingsUI.IsValid)
                {
                    this.tabControl.SelectedTab = this.favoritesSettingsTab;
                    this.favoritesSettingsUI.ValidateForm();
                }

                if (!this.headerPanelSettingsUI.IsValid)
                {
                    this.tabControl.SelectedTab = this.headerPanelSettingsTab;
                    this.headerPanelSettingsUI.ValidateForm();
                }

                if (!this.homePageSettingsUI.IsValid)
                {
                    this.tabControl.SelectedTab = this.homePageSettingsTab;
                    this.homePageSettingsUI.ValidateForm();
                }

                if (!this.localizationSettingsUI.IsValid)
                {
                    this.tabControl.SelectedTab = this.localizationTab;
                    this.localizationSettingsUI.ValidateForm();
                }

                if (!this.navigationSettingsUI.IsValid)
                {
                    this.tabControl.SelectedTab = this.navigationSettingsTab;
                    this.navigationSettingsUI.ValidateForm();
                }

                if (!this.offlineModeSettingsUI.IsValid)
                {
                    this.tabControl.SelectedTab = this.offlineModeSettingsTab;
                    this.offlineModeSettingsUI.ValidateForm();
                }

                if (!this.shortcutProcessorSettingsUI.IsValid)
                {
                    this.tabControl.SelectedTab = this.shortcutProcessorTab;
                    this.shortcutProcessorSettingsUI.ValidateForm();
                }

                if (!this.titlePanelSettingsUI.IsValid)
                {
                    this.tabControl.SelectedTab = this.titlePanelSettingsTab;
                    this.titlePanelSettingsUI.ValidateForm();
                }

                // With DialogResult set to OK, the caller can then read Settings and the image
                // properties to get the edited values.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // Any exception from the checks keeps the dialog open and shows its message under
                // a validation-error caption.
                MessageBox.Show(ex.Message, Resources.ClientsSettingsForm.ValidationError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}

using CALSANEX.XIA.Links.Server.Model;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CALSANEX.XIA.Links.Client
{
    /// <summary>
    /// Edits a clone of a shortcut's general settings: display name, descriptions and the enabled
    /// flag. Callers get the edited values back only by reading Settings.
    /// </summary>
    public partial class ShortcutGeneralSettingsUI : UserControl
    {
        #region Data Members

        [NonSerialized]
        private ShortcutGeneralSettings settings = new ShortcutGeneralSettings();
        /// <summary>
        /// Kept apart from the settings. It is only displayed and is never written back by
        /// CommitSettings.
        /// </summary>
        [NonSerialized]
        private Guid _Identifier = Guid.Empty;
        private ShortcutGeneralSettingsImageType _ImageType;

        #endregion

        #region Constructors

        public ShortcutGeneralSettingsUI()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ShortcutGeneralSettings Settings
        {
            get
            {
                CommitSettings();
                return settings;
            }
            set
            {
                // Stores a clone, so the caller's object changes only through the Settings getter.
                settings = value.Clone();
                LoadSettings();
            }
        }

        /// <summary>
        /// Set this before Settings, because LoadSettings reads it when settings are assigned.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Guid Identifier
        {
            get { return _Identifier; }
            set { _Identifier = value; }
        }

        /// <summary>
        /// The kind of shortcut edited; its name is the key of the title image in the Images
        /// resources.
        /// </summary>
        public ShortcutGeneralSettingsImageType ImageType
        {
            get { return _ImageType; }
            set
            {
                configurationSectionTitleUI.TitleImage = (System.Drawing.Bitmap)Resources.Images.ResourceManager.GetObject(Convert.ToString(value));
                _ImageType = value;
            }
        }

        private void LoadSettings()
        {
            displayNameTextBox.Text = settings.DisplayName;
            identifierTextBox.Text = Convert.ToString(Identifier);
            descriptionTextBox.Text = settings.Description;
            adminDescriptionTextBox.Text = settings.AdminDescription;
            enabledCheckBox.Checked = settings.Enabled;
        }

        private void CommitSettings()
        {
            settings.DisplayName = displayNameTextBox.Text;
            settings.Description = descriptionTextBox.Text;
            settings.AdminDescription = adminDescriptionTextBox.Text;
            settings.Enabled = enabledCheckBox.Checked;
        }

        public bool IsValid
        {
            get
            {
                // The same rule as the model's: a shortcut needs a display name.
                if (string.IsNullOrEmpty(displayNameTextBox.Text))
                {
                    return false;
                }

                return true;
            }
        }

        public void ValidateForm()
        {
            if (string.IsNullOrEmpty(displayNameTextBox.Text))
            {
                displayNameTextBox.Focus();
                throw new ArgumentException(Resources.ShortcutGeneralSettingsUI.DisplayNameNotSpecifiedException);
            }
        }

        #endregion
    }
}

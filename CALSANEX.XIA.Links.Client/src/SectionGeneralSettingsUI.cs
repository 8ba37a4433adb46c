/*
 * Edits a section's display name and description and shows its identifier. Assigning Settings
 * clones the object and fills the text boxes. Reading Settings writes back only the display name
 * and description, because the identifier box is read-only and Identifier is kept apart from the
 * settings.
 */
using CALSANEX.XIA.Links.Server.Model;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CALSANEX.XIA.Links.Client
{
    public partial class SectionGeneralSettingsUI : UserControl
    {
        #region Data Members

        [NonSerialized]
        private SectionGeneralSettings settings = new SectionGeneralSettings();
        /// <summary>
        /// LoadSettings reads this only when Settings is assigned, so Identifier must be set first
        /// for its text box to show it.
        /// </summary>
        [NonSerialized]
        private Guid _Identifier = Guid.Empty;

        #endregion

        #region Constructors

        public SectionGeneralSettingsUI()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SectionGeneralSettings Settings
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

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Guid Identifier
        {
            get
            {
                return _Identifier;
            }
            set
            {
                _Identifier = value;
            }
        }

        private void LoadSettings()
        {
            displayNameTextBox.Text = settings.DisplayName;
            identifierTextBox.Text = Convert.ToString(Identifier);
            descriptionTextBox.Text = settings.Description;
        }

        private void CommitSettings()
        {
            settings.DisplayName = displayNameTextBox.Text;
            settings.Description = descriptionTextBox.Text;
        }

        public bool IsValid
        {
            get
            {
                // Only a null or empty name fails; a name made only of spaces passes.
                if (string.IsNullOrEmpty(displayNameTextBox.Text))
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Applies the same rule as IsValid, but focuses the display name box and throws
        /// ArgumentException for the caller to report.
        /// </summary>
        public void ValidateForm()
        {
            if (string.IsNullOrEmpty(displayNameTextBox.Text))
            {
                displayNameTextBox.Focus();
                throw new ArgumentException(Resources.SectionGeneralSettingsUI.DisplayNameNotSpecifiedException);
            }
        }

        #endregion
    }
}

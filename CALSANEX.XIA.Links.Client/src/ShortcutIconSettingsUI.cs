using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model;

namespace CALSANEX.XIA.Links.Client
{
    /// <summary>
    /// Edits a clone of a shortcut's icon settings. The custom icon itself is kept apart from the
    /// settings, in CustomIconData, because the server stores it beside the shortcut.
    /// </summary>
    public partial class ShortcutIconSettingsUI : UserControl
    {
        #region Fields (2) 

        /// <summary>
        /// Holds the last custom icon bytes (.ico), set by the browse button or the CustomIconData
        /// setter. They are kept while another source is selected, so switching back to Custom
        /// restores the preview.
        /// </summary>
        [NonSerialized]
        private byte[] _CustomIconData = null;
        [NonSerialized]
        private ShortcutIconSettings settings = new ShortcutIconSettings();

        #endregion Fields 

        #region Constructors (1) 

        public ShortcutIconSettingsUI()
        {
            InitializeComponent();
        }

        #endregion Constructors 

        #region Methods (7) 

        // Private Methods (6) 

        /// <summary>
        /// An .ico file is taken as it is; the icon of any other file is extracted from it. Any
        /// failure is shown as a warning and leaves the previous icon unchanged.
        /// </summary>
        private void BrowseCustomIconButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.Filter = Resources.ShortcutIconSettingsUI.IconFilesFilter;

                    if (dialog.ShowDialog() != DialogResult.OK)
                        return;

                    byte[] data;
                    if (String.Equals(Path.GetExtension(dialog.FileName), ".ico", StringComparison.OrdinalIgnoreCase))
                    {
                        data = File.ReadAllBytes(dialog.FileName);
                        // Reading it back refuses a file that is not an icon.
                        using (IconSupport.ConvertToIcon(data)) { }
                    }
                    else
                    {
                        using (Icon icon = IconSupport.ExtractIcon(dialog.FileName))
                            data = IconSupport.ConvertToBinary(icon);
                    }

                    _CustomIconData = data;
                    PreviewCustomIcon();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, Resources.ShortcutIconSettingsUI.BrowseCustomIconTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void CommitSettings()
        {
            if (iconSourceAutomaticRadioButton.Checked)
                settings.IconSource = ShortcutIconSource.Automatic;

            if (iconSourceUnmanagedFileRadioButton.Checked)
                settings.IconSource = ShortcutIconSource.UnmanagedFile;

            if (iconSourceCustomRadioButton.Checked)
                settings.IconSource = ShortcutIconSource.Custom;

            settings.UnmanagedFilePath = unmanagedFilePathTextBox.Text;
        }

        private void IconSourceRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            ToggleControls();
        }

        private void LoadSettings()
        {
            iconSourceAutomaticRadioButton.Checked = (settings.IconSource == ShortcutIconSource.Automatic);
            iconSourceUnmanagedFileRadioButton.Checked = (settings.IconSource == ShortcutIconSource.UnmanagedFile);
            iconSourceCustomRadioButton.Checked = (settings.IconSource == ShortcutIconSource.Custom);
            unmanagedFilePathTextBox.Text = settings.UnmanagedFilePath;

            ToggleControls();
        }

        /// <summary>
        /// Shows the custom icon, or hides the preview when there is none or it cannot be read.
        /// </summary>
        private void PreviewCustomIcon()
        {
            try
            {
                if (_CustomIconData == null)
                {
                    previewPictureBox.Image = null;
                    previewPictureBox.Visible = false;
                    return;
                }

                using (Icon icon = IconSupport.ConvertToIcon(_CustomIconData))
                    previewPictureBox.Image = icon.ToBitmap();

                previewPictureBox.Visible = iconSourceCustomRadioButton.Checked;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, Resources.ShortcutIconSettingsUI.BrowseCustomIconTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                previewPictureBox.Visible = false;
            }
        }

        private void ToggleControls()
        {
            unmanagedFilePathTextBox.Enabled = iconSourceUnmanagedFileRadioButton.Checked;
            browseCustomIconButton.Enabled = iconSourceCustomRadioButton.Checked;
            previewPictureBox.Visible = iconSourceCustomRadioButton.Checked && _CustomIconData != null;
        }

        #endregion Methods 

        #region Properties (2) 

        /// <summary>
        /// Returns null unless Custom is selected, so callers and IsValid see no custom icon for
        /// the other sources.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public byte[] CustomIconData
        {
            get
            {
                if (iconSourceCustomRadioButton.Checked == false)
                    return null;

                return _CustomIconData;
            }
            set
            {
                _CustomIconData = value;
                PreviewCustomIcon();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ShortcutIconSettings Settings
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

        #endregion Properties 

        #region IValidateForm Methods (2) 

        public bool IsValid
        {
            get
            {
                if (iconSourceUnmanagedFileRadioButton.Checked && String.IsNullOrEmpty(unmanagedFilePathTextBox.Text))
                    return false;

                if (iconSourceCustomRadioButton.Checked && CustomIconData == null)
                    return false;

                return true;
            }
        }

        public void ValidateForm()
        {
            if (iconSourceUnmanagedFileRadioButton.Checked && String.IsNullOrEmpty(unmanagedFilePathTextBox.Text))
            {
                unmanagedFilePathTextBox.Focus();
                throw new ArgumentException(Resources.ShortcutIconSettingsUI.UnmanagedFilePathNotSpecifiedException);
            }

            if (iconSourceCustomRadioButton.Checked && CustomIconData == null)
            {
                browseCustomIconButton.Focus();
                throw new ArgumentException(Resources.ShortcutIconSettingsUI.CustomIconNotSpecifiedException);
            }
        }

        #endregion IValidateForm Methods 
    }
}

/*
 * Lets the user pick a default or a custom section image, load a custom image from a file and
 * preview it. When Settings is read, the radio buttons set ImageSource on the SectionImageSettings
 * object. The image bytes travel separately through CustomImageData. ToggleControls keeps the
 * browse button and the preview in step with the chosen source, and it runs after loading, after a
 * radio change and after new bytes are set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using CALSANEX.Support;
using CALSANEX.Support.Compression;
using CALSANEX.XIA.Links.Server.Model;

namespace CALSANEX.XIA.Links.Client
{
    public partial class SectionImageSettingsUI : UserControl
    {
        #region Fields (2) 

        /// <summary>
        /// PNG bytes of the resized custom image; null means no image is loaded.
        /// </summary>
        [NonSerialized]
        private byte[] _CustomImageData = null;
        /// <summary>
        /// Only ImageSource is written back from the controls; other members pass through as they
        /// were given to the setter.
        /// </summary>
        [NonSerialized]
        private SectionImageSettings settings = new SectionImageSettings();

        #endregion Fields 

        #region Constructors (1) 

        public SectionImageSettingsUI()
        {
            InitializeComponent();
        }

        #endregion Constructors 

        #region Methods (9) 

        // Private Methods (8) 

        private void BrowseCustomImageButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.Filter = Resources.SectionImageSettingsUI.ImageFilesFilter;

                    if (dialog.ShowDialog() != DialogResult.OK)
                        return;

                    // The extension is checked regardless of the dialog filter. Path.GetExtension
                    // on 'logo.png' gives '.png', which passes, while 'logo.gif' throws and is
                    // reported by the catch below.
                    SerializableStringCollection allowedExtensions = new SerializableStringCollection();
                    allowedExtensions.Add(".bmp");
                    allowedExtensions.Add(".png");
                    allowedExtensions.Add(".jpg");

                    if (allowedExtensions.Contains(Path.GetExtension(dialog.FileName)) == false)
                        throw new ArgumentException(Resources.SectionImageSettingsUI.InvalidFileTypeException);

                    // Resizes with 200 and 140 as the size arguments and keeps the result as PNG
                    // bytes; both bitmaps are disposed afterwards.
                    using (Bitmap bitmap = (Bitmap)Image.FromFile(dialog.FileName))
                    using (Bitmap resizedImage = ImageSupport.ResizeImage(bitmap, 200, 140))
                        _CustomImageData = ImageSupport.ConvertToBinary(resizedImage, ImageFormat.Png, false);

                    PreviewCustomImage();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, Resources.SectionImageSettingsUI.BrowseCustomImageTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void CommitSettings()
        {
            if (imageSourceDefaultRadioButton.Checked)
                settings.ImageSource = SectionImageSource.Default;

            if (imageSourceCustomRadioButton.Checked)
                settings.ImageSource = SectionImageSource.Custom;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wired only to the default button, whose state changes whenever either button is picked,
        /// so this one handler covers both.
        /// </summary>
        private void ImageSourceRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            ToggleControls();
        }

        private void LoadSettings()
        {
            // Setting Checked may raise the change handler, but the explicit call below also
            // covers a value that did not change.
            imageSourceDefaultRadioButton.Checked = (settings.ImageSource == SectionImageSource.Default);
            imageSourceCustomRadioButton.Checked = (settings.ImageSource == SectionImageSource.Custom);

            ToggleControls();
        }

        private void PreviewCustomImage()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (_CustomImageData == null)
                {
                    previewPanel.Visible = false;
                    return;
				}

                // Reads through CustomImageData, which is null unless custom is checked; both
                // callers reach this while custom is selected.
                Bitmap bitmap = ImageSupport.ConvertToBitmap(CustomImageData);
                previewPictureBox.Image = ImageSupport.ResizeImage(bitmap, 200, 140);

                previewPanel.Visible = true;
            }
            catch (Exception exception)
            {
                // Decoding or resizing failures are reported with the exception text, and the
                // preview stays hidden.
                MessageBox.Show(String.Format(Resources.SectionImageSettingsUI.PreviewCustomImageException, exception.Message), Resources.SectionImageSettingsUI.PreviewCustomImageTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                previewPanel.Visible = false;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void ToggleControls()
        {
            browseCustomImageButton.Enabled = imageSourceCustomRadioButton.Checked;

            if (imageSourceDefaultRadioButton.Checked)
                previewPanel.Visible = false;

            if (imageSourceCustomRadioButton.Checked)
                PreviewCustomImage();
        }

        #endregion Methods 

        #region Properties (2) 

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public byte[] CustomImageData
        {
            get
            {
                // Returns null while default is chosen, though the stored bytes are kept for a
                // switch back.
                if (imageSourceCustomRadioButton.Checked == false)
                    return null;

                return _CustomImageData;
			}
            set
            {
                _CustomImageData = value;
                ToggleControls();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SectionImageSettings Settings
        {
            get
            {
                // Commits first so ImageSource matches the radio buttons; the control's own
                // instance is returned.
                CommitSettings();
                return settings;
            }
            set
            {
                // Stores a clone and loads the radio buttons from it; a null value throws.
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
                if (imageSourceCustomRadioButton.Checked && CustomImageData == null)
                    return false;

                return true;
            }
        }

        public void ValidateForm()
        {
            if (imageSourceCustomRadioButton.Checked && CustomImageData == null)
            {
                browseCustomImageButton.Focus();
                // Focuses the browse button so the user can supply the missing image, then the
                // exception propagates.
                throw new ArgumentException(Resources.SectionImageSettingsUI.CustomImageNotSpecifiedException);
            }
        }

        #endregion IValidateForm Methods 

        #endregion Interface Methods 
    }
}

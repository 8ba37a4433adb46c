/*
 * Edits a ClientTitlePanelSettings object together with a title image that is kept outside it as a
 * byte array. Settings is cloned on set and committed on get, but only ShowInSections is committed
 * on get. The title text colour goes into the settings as soon as the colour dialog is confirmed.
 * The image bytes arrive through TitleImageData, set either by the caller or by the Browse
 * handler, which loads, resizes and encodes a chosen file. The Show Title Image box controls
 * whether the preview and the Browse button are visible, and while it is unchecked, reading
 * Settings clears TitleImageData.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CALSANEX.Support;
using CALSANEX.Windows.UI;
using CALSANEX.Windows.UI.Common;
using CALSANEX.XIA.Links.Server.Model;
using CALSANEX.XIA.Links.Client.Resources;

namespace CALSANEX.XIA.Links.Client;

/// <summary>
/// This UI class represents the <see cref="ClientTitlePanelSettings" /> for a client.
/// </summary>
public class ClientTitlePanelSettingsUI : UserControl
{
    #region Private Data Members
    /// <summary>
    /// The working copy starts as a default instance and is replaced by a clone on each assignment
    /// of Settings.
    /// </summary>
    [NonSerialized]
    private ClientTitlePanelSettings settings = new ClientTitlePanelSettings();
    /// <summary>
    /// Encoded image bytes, held apart from settings and read and written through TitleImageData;
    /// null means no image.
    /// </summary>
    [NonSerialized]
    private byte[] _TitleImageData;
    private IContainer components;
    private ConfigurationSectionTitleUI configurationSectionTitleUI;
    private CheckBox showInSectionsCheckBox;
    private Label titleTextColorLabel;
    private Button browseButton;
    private CheckBox showTitleImageCheckBox;
    private PictureBox titleImagePictureBox;
    private Button titleTextColorButton;
    #endregion

    #region Constructors
    /// <summary>
    /// Instantiate the <see cref="ClientTitlePanelSettingsUI" /> class.
    /// </summary>
    public ClientTitlePanelSettingsUI()
    {
        InitializeComponent();
    }
    #endregion

    #region Public Properties
    /// <summary>
    /// Gets or sets the client title panel settings for this UI.
    /// </summary>
    /// <value>This UI class represents the <see cref="ClientTitlePanelSettings" /> for a client.</value>
    /// <remarks>This property is a wrapper around the <see cref="ClientTitlePanelSettings" /> class.</remarks>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ClientTitlePanelSettings Settings
    {
        get
        {
            // Reading Settings has a side effect: if the image box is unchecked, TitleImageData
            // becomes null, so a caller sees the cleared image only after this get.
            CommitSettings();
            return settings;
        }
        set
        {
            // Cloning keeps control edits, including colour changes, off the caller's object until
            // the caller reads Settings.
            settings = value.Clone();
            LoadSettings();
        }
    }

    /// <summary>
    /// Gets or sets the title image data.
    /// </summary>
    /// <value>The title image data.</value>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public byte[] TitleImageData
    {
        get { return _TitleImageData; }
        set
        {
            _TitleImageData = value;
            // A null value clears the preview; any other value is decoded into a bitmap through
            // ImageSupport.
            titleImagePictureBox.Image = value == null ? null : ImageSupport.ConvertToBitmap(value);
            // The box is ticked only for a non-empty array. Changing Checked raises
            // CheckedChanged, whose handler toggles visibility and focuses Browse when the box
            // becomes ticked.
            showTitleImageCheckBox.Checked = value != null && value.Length != 0;
            // This call is still needed when Checked kept its value, because the handler does not
            // run in that case.
            ToggleControls();
        }
    }
    #endregion

    #region Private Methods
    /// <summary>
    /// Load settings into controls.
    /// </summary>
    private void LoadSettings()
    {
        showInSectionsCheckBox.Checked = settings.ShowInSections;
        // The colour button's background serves as the swatch for the current title text colour.
        titleTextColorButton.BackColor = settings.TitleTextColor.Color;
        // The image state comes from TitleImageData rather than settings. Whichever of the two
        // properties the caller assigns last, the checkbox and preview match the current bytes.
        showTitleImageCheckBox.Checked = TitleImageData != null && TitleImageData.Length != 0;
        titleImagePictureBox.Image = TitleImageData == null ? null : ImageSupport.ConvertToBitmap(TitleImageData);
        ToggleControls();
    }

    /// <summary>
    /// Commit controls to settings.
    /// </summary>
    private void CommitSettings()
    {
        settings.ShowInSections = showInSectionsCheckBox.Checked;
        // Clearing through the property also clears the preview and leaves the box unchecked, so
        // an unticked image does not survive a read of Settings.
        if (!showTitleImageCheckBox.Checked) TitleImageData = null;
    }

    /// <summary>
    /// Toggles the controls.
    /// </summary>
    private void ToggleControls()
    {
        // Only visibility changes here; an existing image and its bytes are kept while hidden,
        // until CommitSettings clears them.
        titleImagePictureBox.Visible = showTitleImageCheckBox.Checked;
        browseButton.Visible = showTitleImageCheckBox.Checked;
    }
    #endregion

    #region Public Properties
    /// <summary>
    /// Gets a value indicating whether this form is valid.
    /// </summary>
    /// <value><c>true</c> if this form is valid; otherwise, <c>false</c>.</value>
    public bool IsValid
    {
        get
        {
            // This fails when Show Title Image is ticked but no file has been chosen, for example
            // right after ticking the box while TitleImageData is null.
            if (showTitleImageCheckBox.Checked && TitleImageData == null) return false;
            return true;
        }
    }

    /// <summary>
    /// Validates the form.
    /// </summary>
    public void ValidateForm()
    {
        if (showTitleImageCheckBox.Checked && TitleImageData == null)
        {
            // Focusing Browse leads the user to the button that supplies the missing image.
            browseButton.Focus();
            throw new ArgumentException(Resources.ClientTitlePanelSettingsUI.TitleImageNotSpecifiedException);
        }
    }

    /// <summary>
    /// Handles the CheckedChanged event of the showTitleImageCheckBox control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void ShowTitleImageCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        ToggleControls();
        // Focus moves to Browse only when the box becomes ticked, since that is the next step
        // needed.
        if (showTitleImageCheckBox.Checked) browseButton.Focus();
    }

    /// <summary>
    /// Handles the Click event of the browseButton control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void BrowseButton_Click(object sender, EventArgs e)
    {
        try
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = Resources.ClientTitlePanelSettingsUI.ImageFilesFilter;
                // Cancelling the dialog returns with the current image unchanged.
                if (openFileDialog.ShowDialog() != DialogResult.OK) return;
                // Only these three extensions are accepted, compared in lower case. For example,
                // photo.PNG passes, while photo.jpeg and photo.gif throw.
                SerializableStringCollection extensions = new SerializableStringCollection();
                extensions.Add(".bmp");
                extensions.Add(".png");
                extensions.Add(".jpg");
                if (!extensions.Contains(System.IO.Path.GetExtension(openFileDialog.FileName).ToLowerInvariant()))
                    throw new ArgumentException(Resources.ClientTitlePanelSettingsUI.InvalidFileTypeException);
                // Any exception from here on, like the extension check above, lands in the catch
                // below; one thrown before the TitleImageData assignment leaves the previous image
                // in place.
                Bitmap bitmap = (Bitmap)Bitmap.FromFile(openFileDialog.FileName);
                // ResizeImage is given 200 by 140; the preview box is 220 by 140 and centres its
                // image.
                bitmap = ImageSupport.ResizeImage(bitmap, 200, 140);
                // Assigning through the property ticks the image box and refreshes the preview
                // from the encoded bytes.
                TitleImageData = ImageSupport.ConvertToBinary(bitmap);
                // The preview is then replaced with the resized bitmap itself, overriding the one
                // the setter decoded.
                titleImagePictureBox.Image = bitmap;
            }
        }
        catch (Exception ex)
        {
            // Errors are shown in a warning box rather than rethrown, so a bad file does not
            // escape the click handler.
            MessageBox.Show(ex.Message, Resources.ClientTitlePanelSettingsUI.BrowseTitleImageTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    /// <summary>
    /// Handles the Click event of the titleTextColorButton control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    private void TitleTextColorButton_Click(object sender, EventArgs e)
    {
        using (ColorDialog colorDialog = new ColorDialog())
        {
            // The dialog opens on the colour currently stored in settings.
            colorDialog.Color = settings.TitleTextColor.Color;
            if (colorDialog.ShowDialog() != DialogResult.OK) return;
            // On OK, the swatch and settings change together at once. CommitSettings does not copy
            // the colour, so apart from assigning Settings, this is the only place TitleTextColor
            // is written.
            titleTextColorButton.BackColor = colorDialog.Color;
            settings.TitleTextColor = new SerializableColor(colorDialog.Color);
        }
    }
    #endregion

    #region Component Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // Disposes the component container only on an explicit Dispose call, then lets the base
        // class release the child controls.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ClientTitlePanelSettingsUI));
        configurationSectionTitleUI = new ConfigurationSectionTitleUI();
        showInSectionsCheckBox = new CheckBox();
        titleTextColorLabel = new Label();
        browseButton = new Button();
        showTitleImageCheckBox = new CheckBox();
        titleImagePictureBox = new PictureBox();
        titleTextColorButton = new Button();
        ((ISupportInitialize)titleImagePictureBox).BeginInit();
        SuspendLayout();
        //
        // configurationSectionTitleUI
        //
        configurationSectionTitleUI.BackColor = Color.Transparent;
        configurationSectionTitleUI.Description = "The title panel settings.";
        configurationSectionTitleUI.Dock = DockStyle.Top;
        configurationSectionTitleUI.Location = new Point(0, 0);
        configurationSectionTitleUI.MaximumSize = new Size(1000, 80);
        configurationSectionTitleUI.MinimumSize = new Size(0, 80);
        configurationSectionTitleUI.Name = "configurationSectionTitleUI";
        configurationSectionTitleUI.Size = new Size(405, 80);
        configurationSectionTitleUI.TabIndex = 0;
        configurationSectionTitleUI.TabStop = false;
        configurationSectionTitleUI.Text = "Title Panel Settings";
        configurationSectionTitleUI.TitleImage = (Image)resources.GetObject("configurationSectionTitleUI.TitleImage");
        //
        // showInSectionsCheckBox
        //
        showInSectionsCheckBox.AutoSize = true;
        showInSectionsCheckBox.Location = new Point(9, 93);
        showInSectionsCheckBox.Name = "showInSectionsCheckBox";
        showInSectionsCheckBox.Size = new Size(122, 17);
        showInSectionsCheckBox.TabIndex = 0;
        showInSectionsCheckBox.Text = "Display For Sections";
        showInSectionsCheckBox.UseVisualStyleBackColor = true;
        //
        // titleTextColorLabel
        //
        titleTextColorLabel.AutoSize = true;
        titleTextColorLabel.Location = new Point(6, 316);
        titleTextColorLabel.Name = "titleTextColorLabel";
        titleTextColorLabel.Size = new Size(78, 13);
        titleTextColorLabel.TabIndex = 16;
        titleTextColorLabel.Text = "Title Text Color";
        //
        // browseButton
        //
        browseButton.Location = new Point(151, 285);
        browseButton.Name = "browseButton";
        browseButton.Size = new Size(96, 23);
        browseButton.TabIndex = 2;
        browseButton.Text = "Browse...";
        browseButton.UseVisualStyleBackColor = true;
        browseButton.Visible = false;
        browseButton.Click += new EventHandler(BrowseButton_Click);
        //
        // showTitleImageCheckBox
        //
        showTitleImageCheckBox.AutoSize = true;
        showTitleImageCheckBox.Location = new Point(9, 116);
        showTitleImageCheckBox.Name = "showTitleImageCheckBox";
        showTitleImageCheckBox.Size = new Size(108, 17);
        showTitleImageCheckBox.TabIndex = 1;
        showTitleImageCheckBox.Text = "Show Title Image";
        showTitleImageCheckBox.UseVisualStyleBackColor = true;
        showTitleImageCheckBox.CheckedChanged += new EventHandler(ShowTitleImageCheckBox_CheckedChanged);
        //
        // titleImagePictureBox
        //
        titleImagePictureBox.BorderStyle = BorderStyle.FixedSingle;
        titleImagePictureBox.Location = new Point(27, 139);
        titleImagePictureBox.Name = "titleImagePictureBox";
        titleImagePictureBox.Size = new Size(220, 140);
        titleImagePictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
        titleImagePictureBox.TabIndex = 13;
        titleImagePictureBox.TabStop = false;
        titleImagePictureBox.Visible = false;
        //
        // titleTextColorButton
        //
        titleTextColorButton.BackColor = Color.FromArgb(0, 50, 132);
        titleTextColorButton.FlatStyle = FlatStyle.Flat;
        titleTextColorButton.Location = new Point(9, 332);
        titleTextColorButton.Name = "titleTextColorButton";
        titleTextColorButton.Size = new Size(80, 20);
        titleTextColorButton.TabIndex = 3;
        titleTextColorButton.UseVisualStyleBackColor = false;
        titleTextColorButton.Click += new EventHandler(TitleTextColorButton_Click);
        //
        // ClientTitlePanelSettingsUI
        //
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(titleTextColorButton);
        Controls.Add(titleTextColorLabel);
        Controls.Add(browseButton);
        Controls.Add(showTitleImageCheckBox);
        Controls.Add(titleImagePictureBox);
        Controls.Add(showInSectionsCheckBox);
        Controls.Add(configurationSectionTitleUI);
        Name = "ClientTitlePanelSettingsUI";
        Size = new Size(405, 379);
        ((ISupportInitialize)titleImagePictureBox).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
    #endregion
}

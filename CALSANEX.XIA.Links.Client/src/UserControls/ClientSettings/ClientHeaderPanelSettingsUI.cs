using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model;

namespace CALSANEX.XIA.Links.Client.UserControls.ClientSettings
{
	/// <summary>
	/// UI to edit the header panel settings
	/// </summary>
	public partial class ClientHeaderPanelSettingsUI : UserControl
	{
		#region Instance Variables

		/// <summary>
		/// The underlying settings object
		/// </summary>
		[NonSerialized()]
		ClientHeaderPanelSettings settings = new ClientHeaderPanelSettings();

		/// <summary>
		/// The image bytes are kept outside settings, because the server stores them apart from
		/// the client settings.
		/// </summary>
		[NonSerialized()]
		private byte[] _HeaderPanelImageData;

		#endregion
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ClientHeaderPanelSettingsUI"/> class.
		/// </summary>
		public ClientHeaderPanelSettingsUI()
		{
			InitializeComponent();
		}

		#endregion
		#region Event Handlers

		/// <summary>
		/// Handles the CheckedChanged event of the showHeaderPanelCheckBox control.
		/// </summary>
		private void ShowHeaderPanelCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			this.ToggleControls();
		}

		/// <summary>
		/// Handles the Click event of both colour buttons; the chosen colour is shown as the
		/// button's background and committed from there.
		/// </summary>
		private void ColorButton_Click(object sender, EventArgs e)
		{
			Button button = (Button)sender;

			using (ColorDialog colorDialog = new ColorDialog())
			{
				colorDialog.Color = button.BackColor;
				if (colorDialog.ShowDialog() != DialogResult.OK) return;
				button.BackColor = colorDialog.Color;
			}
		}

		/// <summary>
		/// Handles the Click event of the browseButton control.
		/// </summary>
		private void BrowseButton_Click(object sender, EventArgs e)
		{
			try
			{
				using (OpenFileDialog openFileDialog = new OpenFileDialog())
				{
					openFileDialog.Filter = Resources.ClientHeaderPanelSettingsUI.ImageFilesFilter;
					if (openFileDialog.ShowDialog() != DialogResult.OK) return;

					SerializableStringCollection extensions = new SerializableStringCollection();
					extensions.Add(".bmp");
					extensions.Add(".png");
					extensions.Add(".jpg");
					if (!extensions.Contains(System.IO.Path.GetExtension(openFileDialog.FileName).ToLowerInvariant()))
						throw new ArgumentException(Resources.ClientHeaderPanelSettingsUI.InvalidFileTypeException);

					using (Bitmap bitmap = (Bitmap)Bitmap.FromFile(openFileDialog.FileName))
						this.HeaderPanelImageData = ImageSupport.ConvertToBinary(bitmap);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Resources.ClientHeaderPanelSettingsUI.BrowseHeaderPanelImageTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Handles the Click event of the removeImageButton control.
		/// </summary>
		private void RemoveImageButton_Click(object sender, EventArgs e)
		{
			this.HeaderPanelImageData = null;
		}

		#endregion
		#region Methods

		/// <summary>
		/// Toggles the controls.
		/// </summary>
		private void ToggleControls()
		{
			// The values stay and are still committed while the panel is hidden.
			this.controlsPanel.Enabled = this.showHeaderPanelCheckBox.Checked;
		}

		/// <summary>
		/// Loads the settings.
		/// </summary>
		private void LoadSettings()
		{
			this.showHeaderPanelCheckBox.Checked = this.settings.ShowHeaderPanel;
			this.backgroundColorButton.BackColor = this.settings.BackgroundColor.Color;
			this.textColorButton.BackColor = this.settings.TextColor.Color;
			this.heightTextBox.Value = this.settings.Height;
			this.leftLabelTextBox.Text = this.settings.LeftLabelText;
			this.rightLabelTextBox.Text = this.settings.RightLabelText;
			this.ToggleControls();
		}

		/// <summary>
		/// Commits the settings.
		/// </summary>
		private void CommitSettings()
		{
			this.settings.ShowHeaderPanel = this.showHeaderPanelCheckBox.Checked;
			this.settings.BackgroundColor = new SerializableColor(this.backgroundColorButton.BackColor);
			this.settings.TextColor = new SerializableColor(this.textColorButton.BackColor);
			this.settings.Height = this.heightTextBox.Value;
			this.settings.LeftLabelText = this.leftLabelTextBox.Text;
			this.settings.RightLabelText = this.rightLabelTextBox.Text;
		}

		#endregion
		#region Properties

		/// <summary>
		/// Gets or sets the underlying settings object
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ClientHeaderPanelSettings Settings
		{
			get
			{
				this.CommitSettings();
				return this.settings;
			}
			set
			{
				// Keeps a clone so edits never touch the caller's object until it is read back.
				this.settings = value.Clone();
				this.LoadSettings();
			}
		}

		/// <summary>
		/// Gets or sets the header panel image data; null means no image.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public byte[] HeaderPanelImageData
		{
			get { return this._HeaderPanelImageData; }
			set
			{
				this._HeaderPanelImageData = value;
				this.imagePictureBox.Image = value == null ? null : ImageSupport.ConvertToBitmap(value);
			}
		}

		/// <summary>
		/// Gets a value indicating whether the control is valid.
		/// </summary>
		public bool IsValid
		{
			get
			{
				// The same 20 to 200 pixel range that the settings class keeps the height in.
				if (this.heightTextBox.Value < 20 || this.heightTextBox.Value > 200)
					return false;

				return true;
			}
		}

		/// <summary>
		/// Validates the form.
		/// </summary>
		public void ValidateForm()
		{
			if (this.heightTextBox.Value < 20 || this.heightTextBox.Value > 200)
			{
				this.heightTextBox.Focus();
				throw new ArgumentException(Resources.ClientHeaderPanelSettingsUI.HeightInvalidException);
			}
		}

		#endregion
	}
}

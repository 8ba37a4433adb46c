namespace CALSANEX.XIA.Links.Client.UserControls.ClientSettings
{
	partial class ClientHeaderPanelSettingsUI
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientHeaderPanelSettingsUI));
			this.configurationSectionTitleUI = new CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
			this.showHeaderPanelCheckBox = new System.Windows.Forms.CheckBox();
			this.controlsPanel = new System.Windows.Forms.Panel();
			this.backgroundColorLabel = new System.Windows.Forms.Label();
			this.backgroundColorButton = new System.Windows.Forms.Button();
			this.textColorLabel = new System.Windows.Forms.Label();
			this.textColorButton = new System.Windows.Forms.Button();
			this.heightLabel = new System.Windows.Forms.Label();
			this.heightTextBox = new CALSANEX.Windows.UI.SignedIntegerTextBox();
			this.leftLabelTextLabel = new System.Windows.Forms.Label();
			this.leftLabelTextBox = new System.Windows.Forms.TextBox();
			this.rightLabelTextLabel = new System.Windows.Forms.Label();
			this.rightLabelTextBox = new System.Windows.Forms.TextBox();
			this.imageLabel = new System.Windows.Forms.Label();
			this.imagePictureBox = new System.Windows.Forms.PictureBox();
			this.browseButton = new System.Windows.Forms.Button();
			this.removeImageButton = new System.Windows.Forms.Button();
			this.controlsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// configurationSectionTitleUI
			// 
			this.configurationSectionTitleUI.BackColor = System.Drawing.Color.Transparent;
			this.configurationSectionTitleUI.Description = "The header panel shown at the top of the client window.";
			this.configurationSectionTitleUI.Dock = System.Windows.Forms.DockStyle.Top;
			this.configurationSectionTitleUI.Location = new System.Drawing.Point(0, 0);
			this.configurationSectionTitleUI.MaximumSize = new System.Drawing.Size(1000, 80);
			this.configurationSectionTitleUI.MinimumSize = new System.Drawing.Size(0, 80);
			this.configurationSectionTitleUI.Name = "configurationSectionTitleUI";
			this.configurationSectionTitleUI.Size = new System.Drawing.Size(375, 80);
			this.configurationSectionTitleUI.TabIndex = 0;
			this.configurationSectionTitleUI.TabStop = false;
			this.configurationSectionTitleUI.Text = "Header Panel Settings";
			this.configurationSectionTitleUI.TitleImage = ((System.Drawing.Image)(resources.GetObject("configurationSectionTitleUI.TitleImage")));
			// 
			// showHeaderPanelCheckBox
			// 
			this.showHeaderPanelCheckBox.AutoSize = true;
			this.showHeaderPanelCheckBox.Location = new System.Drawing.Point(9, 86);
			this.showHeaderPanelCheckBox.Name = "showHeaderPanelCheckBox";
			this.showHeaderPanelCheckBox.Size = new System.Drawing.Size(120, 17);
			this.showHeaderPanelCheckBox.TabIndex = 1;
			this.showHeaderPanelCheckBox.Text = "Show header panel";
			this.showHeaderPanelCheckBox.UseVisualStyleBackColor = true;
			this.showHeaderPanelCheckBox.CheckedChanged += new System.EventHandler(this.ShowHeaderPanelCheckBox_CheckedChanged);
			// 
			// controlsPanel
			// 
			this.controlsPanel.Controls.Add(this.backgroundColorLabel);
			this.controlsPanel.Controls.Add(this.backgroundColorButton);
			this.controlsPanel.Controls.Add(this.textColorLabel);
			this.controlsPanel.Controls.Add(this.textColorButton);
			this.controlsPanel.Controls.Add(this.heightLabel);
			this.controlsPanel.Controls.Add(this.heightTextBox);
			this.controlsPanel.Controls.Add(this.leftLabelTextLabel);
			this.controlsPanel.Controls.Add(this.leftLabelTextBox);
			this.controlsPanel.Controls.Add(this.rightLabelTextLabel);
			this.controlsPanel.Controls.Add(this.rightLabelTextBox);
			this.controlsPanel.Controls.Add(this.imageLabel);
			this.controlsPanel.Controls.Add(this.imagePictureBox);
			this.controlsPanel.Controls.Add(this.browseButton);
			this.controlsPanel.Controls.Add(this.removeImageButton);
			this.controlsPanel.Location = new System.Drawing.Point(0, 108);
			this.controlsPanel.Name = "controlsPanel";
			this.controlsPanel.Size = new System.Drawing.Size(375, 300);
			this.controlsPanel.TabIndex = 2;
			// 
			// backgroundColorLabel
			// 
			this.backgroundColorLabel.AutoSize = true;
			this.backgroundColorLabel.Location = new System.Drawing.Point(9, 8);
			this.backgroundColorLabel.Name = "backgroundColorLabel";
			this.backgroundColorLabel.Size = new System.Drawing.Size(92, 13);
			this.backgroundColorLabel.TabIndex = 10;
			this.backgroundColorLabel.Text = "Background Color";
			// 
			// backgroundColorButton
			// 
			this.backgroundColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.backgroundColorButton.Location = new System.Drawing.Point(130, 3);
			this.backgroundColorButton.Name = "backgroundColorButton";
			this.backgroundColorButton.Size = new System.Drawing.Size(50, 23);
			this.backgroundColorButton.TabIndex = 0;
			this.backgroundColorButton.Click += new System.EventHandler(this.ColorButton_Click);
			// 
			// textColorLabel
			// 
			this.textColorLabel.AutoSize = true;
			this.textColorLabel.Location = new System.Drawing.Point(9, 37);
			this.textColorLabel.Name = "textColorLabel";
			this.textColorLabel.Size = new System.Drawing.Size(55, 13);
			this.textColorLabel.TabIndex = 11;
			this.textColorLabel.Text = "Text Color";
			// 
			// textColorButton
			// 
			this.textColorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.textColorButton.Location = new System.Drawing.Point(130, 32);
			this.textColorButton.Name = "textColorButton";
			this.textColorButton.Size = new System.Drawing.Size(50, 23);
			this.textColorButton.TabIndex = 1;
			this.textColorButton.Click += new System.EventHandler(this.ColorButton_Click);
			// 
			// heightLabel
			// 
			this.heightLabel.AutoSize = true;
			this.heightLabel.Location = new System.Drawing.Point(9, 66);
			this.heightLabel.Name = "heightLabel";
			this.heightLabel.Size = new System.Drawing.Size(97, 13);
			this.heightLabel.TabIndex = 12;
			this.heightLabel.Text = "Height (20 to 200)";
			// 
			// heightTextBox
			// 
			this.heightTextBox.Location = new System.Drawing.Point(130, 62);
			this.heightTextBox.Name = "heightTextBox";
			this.heightTextBox.Size = new System.Drawing.Size(50, 20);
			this.heightTextBox.TabIndex = 2;
			// 
			// leftLabelTextLabel
			// 
			this.leftLabelTextLabel.AutoSize = true;
			this.leftLabelTextLabel.Location = new System.Drawing.Point(9, 95);
			this.leftLabelTextLabel.Name = "leftLabelTextLabel";
			this.leftLabelTextLabel.Size = new System.Drawing.Size(78, 13);
			this.leftLabelTextLabel.TabIndex = 13;
			this.leftLabelTextLabel.Text = "Left Label Text";
			// 
			// leftLabelTextBox
			// 
			this.leftLabelTextBox.Location = new System.Drawing.Point(12, 111);
			this.leftLabelTextBox.Name = "leftLabelTextBox";
			this.leftLabelTextBox.Size = new System.Drawing.Size(345, 20);
			this.leftLabelTextBox.TabIndex = 3;
			// 
			// rightLabelTextLabel
			// 
			this.rightLabelTextLabel.AutoSize = true;
			this.rightLabelTextLabel.Location = new System.Drawing.Point(9, 140);
			this.rightLabelTextLabel.Name = "rightLabelTextLabel";
			this.rightLabelTextLabel.Size = new System.Drawing.Size(85, 13);
			this.rightLabelTextLabel.TabIndex = 14;
			this.rightLabelTextLabel.Text = "Right Label Text";
			// 
			// rightLabelTextBox
			// 
			this.rightLabelTextBox.Location = new System.Drawing.Point(12, 156);
			this.rightLabelTextBox.Name = "rightLabelTextBox";
			this.rightLabelTextBox.Size = new System.Drawing.Size(345, 20);
			this.rightLabelTextBox.TabIndex = 4;
			// 
			// imageLabel
			// 
			this.imageLabel.AutoSize = true;
			this.imageLabel.Location = new System.Drawing.Point(9, 187);
			this.imageLabel.Name = "imageLabel";
			this.imageLabel.Size = new System.Drawing.Size(36, 13);
			this.imageLabel.TabIndex = 15;
			this.imageLabel.Text = "Image";
			// 
			// imagePictureBox
			// 
			this.imagePictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.imagePictureBox.Location = new System.Drawing.Point(12, 203);
			this.imagePictureBox.Name = "imagePictureBox";
			this.imagePictureBox.Size = new System.Drawing.Size(48, 48);
			this.imagePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.imagePictureBox.TabIndex = 16;
			this.imagePictureBox.TabStop = false;
			// 
			// browseButton
			// 
			this.browseButton.Location = new System.Drawing.Point(70, 203);
			this.browseButton.Name = "browseButton";
			this.browseButton.Size = new System.Drawing.Size(93, 23);
			this.browseButton.TabIndex = 5;
			this.browseButton.Text = "Browse...";
			this.browseButton.UseVisualStyleBackColor = true;
			this.browseButton.Click += new System.EventHandler(this.BrowseButton_Click);
			// 
			// removeImageButton
			// 
			this.removeImageButton.Location = new System.Drawing.Point(70, 230);
			this.removeImageButton.Name = "removeImageButton";
			this.removeImageButton.Size = new System.Drawing.Size(93, 23);
			this.removeImageButton.TabIndex = 6;
			this.removeImageButton.Text = "Remove";
			this.removeImageButton.UseVisualStyleBackColor = true;
			this.removeImageButton.Click += new System.EventHandler(this.RemoveImageButton_Click);
			// 
			// ClientHeaderPanelSettingsUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.controlsPanel);
			this.Controls.Add(this.showHeaderPanelCheckBox);
			this.Controls.Add(this.configurationSectionTitleUI);
			this.Name = "ClientHeaderPanelSettingsUI";
			this.Size = new System.Drawing.Size(375, 420);
			this.controlsPanel.ResumeLayout(false);
			this.controlsPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI configurationSectionTitleUI;
		private System.Windows.Forms.CheckBox showHeaderPanelCheckBox;
		private System.Windows.Forms.Panel controlsPanel;
		private System.Windows.Forms.Label backgroundColorLabel;
		private System.Windows.Forms.Button backgroundColorButton;
		private System.Windows.Forms.Label textColorLabel;
		private System.Windows.Forms.Button textColorButton;
		private System.Windows.Forms.Label heightLabel;
		private CALSANEX.Windows.UI.SignedIntegerTextBox heightTextBox;
		private System.Windows.Forms.Label leftLabelTextLabel;
		private System.Windows.Forms.TextBox leftLabelTextBox;
		private System.Windows.Forms.Label rightLabelTextLabel;
		private System.Windows.Forms.TextBox rightLabelTextBox;
		private System.Windows.Forms.Label imageLabel;
		private System.Windows.Forms.PictureBox imagePictureBox;
		private System.Windows.Forms.Button browseButton;
		private System.Windows.Forms.Button removeImageButton;
	}
}

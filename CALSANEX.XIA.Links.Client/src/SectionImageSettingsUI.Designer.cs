namespace CALSANEX.XIA.Links.Client
{
    partial class SectionImageSettingsUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SectionImageSettingsUI));
            this.configurationSectionTitleUI = new CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
            this.imageSourceDefaultRadioButton = new System.Windows.Forms.RadioButton();
            this.imageSourceCustomRadioButton = new System.Windows.Forms.RadioButton();
            this.browseCustomImageButton = new System.Windows.Forms.Button();
            this.previewPanel = new System.Windows.Forms.Panel();
            this.previewPictureBox = new System.Windows.Forms.PictureBox();
            this.previewTitle = new CALSANEX.Windows.UI.Common.ConfigurationSection();
            this.previewPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // configurationSectionTitleUI
            // 
            this.configurationSectionTitleUI.BackColor = System.Drawing.Color.Transparent;
            this.configurationSectionTitleUI.Description = "The image configuration of the section.";
            this.configurationSectionTitleUI.Dock = System.Windows.Forms.DockStyle.Top;
            this.configurationSectionTitleUI.Location = new System.Drawing.Point(0, 0);
            this.configurationSectionTitleUI.MaximumSize = new System.Drawing.Size(1000, 80);
            this.configurationSectionTitleUI.MinimumSize = new System.Drawing.Size(0, 80);
            this.configurationSectionTitleUI.Name = "configurationSectionTitleUI";
            this.configurationSectionTitleUI.Size = new System.Drawing.Size(375, 80);
            this.configurationSectionTitleUI.TabIndex = 1;
            this.configurationSectionTitleUI.TabStop = false;
            this.configurationSectionTitleUI.Text = "Image Settings";
            this.configurationSectionTitleUI.TitleImage = ((System.Drawing.Image)(resources.GetObject("configurationSectionTitleUI.TitleImage")));
            // 
            // imageSourceDefaultRadioButton
            // 
            this.imageSourceDefaultRadioButton.AutoSize = true;
            this.imageSourceDefaultRadioButton.Location = new System.Drawing.Point(13, 86);
            this.imageSourceDefaultRadioButton.Name = "imageSourceDefaultRadioButton";
            this.imageSourceDefaultRadioButton.Size = new System.Drawing.Size(147, 17);
            this.imageSourceDefaultRadioButton.TabIndex = 16;
            this.imageSourceDefaultRadioButton.TabStop = true;
            this.imageSourceDefaultRadioButton.Text = "Use the default title image";
            this.imageSourceDefaultRadioButton.UseVisualStyleBackColor = true;
            this.imageSourceDefaultRadioButton.CheckedChanged += new System.EventHandler(this.ImageSourceRadioButton_CheckedChanged);
            // 
            // imageSourceCustomRadioButton
            // 
            this.imageSourceCustomRadioButton.AutoSize = true;
            this.imageSourceCustomRadioButton.Location = new System.Drawing.Point(13, 112);
            this.imageSourceCustomRadioButton.Name = "imageSourceCustomRadioButton";
            this.imageSourceCustomRadioButton.Size = new System.Drawing.Size(212, 17);
            this.imageSourceCustomRadioButton.TabIndex = 17;
            this.imageSourceCustomRadioButton.TabStop = true;
            this.imageSourceCustomRadioButton.Text = "Use the system managed custom image";
            this.imageSourceCustomRadioButton.UseVisualStyleBackColor = true;
            // 
            // browseCustomImageButton
            // 
            this.browseCustomImageButton.Enabled = false;
            this.browseCustomImageButton.Location = new System.Drawing.Point(32, 133);
            this.browseCustomImageButton.Name = "browseCustomImageButton";
            this.browseCustomImageButton.Size = new System.Drawing.Size(102, 23);
            this.browseCustomImageButton.TabIndex = 18;
            this.browseCustomImageButton.Text = "Browse...";
            this.browseCustomImageButton.UseVisualStyleBackColor = true;
            this.browseCustomImageButton.Click += new System.EventHandler(this.BrowseCustomImageButton_Click);
            // 
            // previewPanel
            // 
            this.previewPanel.Controls.Add(this.previewPictureBox);
            this.previewPanel.Controls.Add(this.previewTitle);
            this.previewPanel.Location = new System.Drawing.Point(32, 169);
            this.previewPanel.Name = "previewPanel";
            this.previewPanel.Size = new System.Drawing.Size(298, 166);
            this.previewPanel.TabIndex = 20;
            this.previewPanel.Visible = false;
            // 
            // previewPictureBox
            // 
            this.previewPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.previewPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewPictureBox.Location = new System.Drawing.Point(0, 23);
            this.previewPictureBox.Name = "previewPictureBox";
            this.previewPictureBox.Size = new System.Drawing.Size(298, 143);
            this.previewPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.previewPictureBox.TabIndex = 2;
            this.previewPictureBox.TabStop = false;
            // 
            // previewTitle
            // 
            this.previewTitle.BackColor = System.Drawing.Color.Transparent;
            this.previewTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.previewTitle.Location = new System.Drawing.Point(0, 0);
            this.previewTitle.MaximumSize = new System.Drawing.Size(10000, 23);
            this.previewTitle.MinimumSize = new System.Drawing.Size(250, 23);
            this.previewTitle.Name = "previewTitle";
            this.previewTitle.Size = new System.Drawing.Size(298, 23);
            this.previewTitle.TabIndex = 6;
            this.previewTitle.TabStop = false;
            this.previewTitle.Text = "Image Preview";
            // 
            // SectionImageSettingsUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.previewPanel);
            this.Controls.Add(this.browseCustomImageButton);
            this.Controls.Add(this.imageSourceCustomRadioButton);
            this.Controls.Add(this.imageSourceDefaultRadioButton);
            this.Controls.Add(this.configurationSectionTitleUI);
            this.Name = "SectionImageSettingsUI";
            this.Size = new System.Drawing.Size(375, 335);
            this.previewPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI configurationSectionTitleUI;
        private System.Windows.Forms.RadioButton imageSourceDefaultRadioButton;
        private System.Windows.Forms.RadioButton imageSourceCustomRadioButton;
        private System.Windows.Forms.Button browseCustomImageButton;
        private System.Windows.Forms.Panel previewPanel;
        private CALSANEX.Windows.UI.Common.ConfigurationSection previewTitle;
        private System.Windows.Forms.PictureBox previewPictureBox;
    }
}

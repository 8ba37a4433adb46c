namespace CALSANEX.XIA.Links.Client
{
    partial class ShortcutIconSettingsUI
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShortcutIconSettingsUI));
            this.configurationSectionTitleUI = new CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
            this.iconSourceAutomaticRadioButton = new System.Windows.Forms.RadioButton();
            this.iconSourceUnmanagedFileRadioButton = new System.Windows.Forms.RadioButton();
            this.unmanagedFilePathTextBox = new System.Windows.Forms.TextBox();
            this.iconSourceCustomRadioButton = new System.Windows.Forms.RadioButton();
            this.browseCustomIconButton = new System.Windows.Forms.Button();
            this.previewPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // configurationSectionTitleUI
            // 
            this.configurationSectionTitleUI.BackColor = System.Drawing.Color.Transparent;
            this.configurationSectionTitleUI.Description = "The icon shown for the shortcut.";
            this.configurationSectionTitleUI.Dock = System.Windows.Forms.DockStyle.Top;
            this.configurationSectionTitleUI.Location = new System.Drawing.Point(0, 0);
            this.configurationSectionTitleUI.MaximumSize = new System.Drawing.Size(1000, 80);
            this.configurationSectionTitleUI.MinimumSize = new System.Drawing.Size(0, 80);
            this.configurationSectionTitleUI.Name = "configurationSectionTitleUI";
            this.configurationSectionTitleUI.Size = new System.Drawing.Size(375, 80);
            this.configurationSectionTitleUI.TabIndex = 0;
            this.configurationSectionTitleUI.TabStop = false;
            this.configurationSectionTitleUI.Text = "Icon Settings";
            this.configurationSectionTitleUI.TitleImage = ((System.Drawing.Image)(resources.GetObject("configurationSectionTitleUI.TitleImage")));
            // 
            // iconSourceAutomaticRadioButton
            // 
            this.iconSourceAutomaticRadioButton.AutoSize = true;
            this.iconSourceAutomaticRadioButton.Checked = true;
            this.iconSourceAutomaticRadioButton.Location = new System.Drawing.Point(13, 86);
            this.iconSourceAutomaticRadioButton.Name = "iconSourceAutomaticRadioButton";
            this.iconSourceAutomaticRadioButton.Size = new System.Drawing.Size(250, 17);
            this.iconSourceAutomaticRadioButton.TabIndex = 1;
            this.iconSourceAutomaticRadioButton.TabStop = true;
            this.iconSourceAutomaticRadioButton.Text = "Use the icon of the shortcut's target";
            this.iconSourceAutomaticRadioButton.UseVisualStyleBackColor = true;
            this.iconSourceAutomaticRadioButton.CheckedChanged += new System.EventHandler(this.IconSourceRadioButton_CheckedChanged);
            // 
            // iconSourceUnmanagedFileRadioButton
            // 
            this.iconSourceUnmanagedFileRadioButton.AutoSize = true;
            this.iconSourceUnmanagedFileRadioButton.Location = new System.Drawing.Point(13, 109);
            this.iconSourceUnmanagedFileRadioButton.Name = "iconSourceUnmanagedFileRadioButton";
            this.iconSourceUnmanagedFileRadioButton.Size = new System.Drawing.Size(250, 17);
            this.iconSourceUnmanagedFileRadioButton.TabIndex = 2;
            this.iconSourceUnmanagedFileRadioButton.Text = "Use the icon of a file on the client machine";
            this.iconSourceUnmanagedFileRadioButton.UseVisualStyleBackColor = true;
            this.iconSourceUnmanagedFileRadioButton.CheckedChanged += new System.EventHandler(this.IconSourceRadioButton_CheckedChanged);
            // 
            // unmanagedFilePathTextBox
            // 
            this.unmanagedFilePathTextBox.Enabled = false;
            this.unmanagedFilePathTextBox.Location = new System.Drawing.Point(34, 132);
            this.unmanagedFilePathTextBox.Name = "unmanagedFilePathTextBox";
            this.unmanagedFilePathTextBox.Size = new System.Drawing.Size(320, 20);
            this.unmanagedFilePathTextBox.TabIndex = 3;
            // 
            // iconSourceCustomRadioButton
            // 
            this.iconSourceCustomRadioButton.AutoSize = true;
            this.iconSourceCustomRadioButton.Location = new System.Drawing.Point(13, 162);
            this.iconSourceCustomRadioButton.Name = "iconSourceCustomRadioButton";
            this.iconSourceCustomRadioButton.Size = new System.Drawing.Size(250, 17);
            this.iconSourceCustomRadioButton.TabIndex = 4;
            this.iconSourceCustomRadioButton.Text = "Use the system managed custom icon";
            this.iconSourceCustomRadioButton.UseVisualStyleBackColor = true;
            this.iconSourceCustomRadioButton.CheckedChanged += new System.EventHandler(this.IconSourceRadioButton_CheckedChanged);
            // 
            // browseCustomIconButton
            // 
            this.browseCustomIconButton.Enabled = false;
            this.browseCustomIconButton.Location = new System.Drawing.Point(34, 185);
            this.browseCustomIconButton.Name = "browseCustomIconButton";
            this.browseCustomIconButton.Size = new System.Drawing.Size(93, 23);
            this.browseCustomIconButton.TabIndex = 5;
            this.browseCustomIconButton.Text = "Browse...";
            this.browseCustomIconButton.UseVisualStyleBackColor = true;
            this.browseCustomIconButton.Click += new System.EventHandler(this.BrowseCustomIconButton_Click);
            // 
            // previewPictureBox
            // 
            this.previewPictureBox.Location = new System.Drawing.Point(34, 218);
            this.previewPictureBox.Name = "previewPictureBox";
            this.previewPictureBox.Size = new System.Drawing.Size(48, 48);
            this.previewPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.previewPictureBox.TabIndex = 6;
            this.previewPictureBox.TabStop = false;
            this.previewPictureBox.Visible = false;
            // 
            // ShortcutIconSettingsUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.previewPictureBox);
            this.Controls.Add(this.browseCustomIconButton);
            this.Controls.Add(this.iconSourceCustomRadioButton);
            this.Controls.Add(this.unmanagedFilePathTextBox);
            this.Controls.Add(this.iconSourceUnmanagedFileRadioButton);
            this.Controls.Add(this.iconSourceAutomaticRadioButton);
            this.Controls.Add(this.configurationSectionTitleUI);
            this.Name = "ShortcutIconSettingsUI";
            this.Size = new System.Drawing.Size(375, 300);
            ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI configurationSectionTitleUI;
        private System.Windows.Forms.RadioButton iconSourceAutomaticRadioButton;
        private System.Windows.Forms.RadioButton iconSourceUnmanagedFileRadioButton;
        private System.Windows.Forms.TextBox unmanagedFilePathTextBox;
        private System.Windows.Forms.RadioButton iconSourceCustomRadioButton;
        private System.Windows.Forms.Button browseCustomIconButton;
        private System.Windows.Forms.PictureBox previewPictureBox;
    }
}

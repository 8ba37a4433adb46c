namespace CALSANEX.XIA.Links.Client
{
    partial class ShortcutComputersSettingsUI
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShortcutComputersSettingsUI));
            this.configurationSectionTitleUI = new CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
            this.allComputersRadioButton = new System.Windows.Forms.RadioButton();
            this.specificComputersRadioButton = new System.Windows.Forms.RadioButton();
            this.allowedComputersTextBox = new CALSANEX.Windows.UI.MultiValueTextBox();
            this.denyComputersLabel = new System.Windows.Forms.Label();
            this.deniedComputersTextBox = new CALSANEX.Windows.UI.MultiValueTextBox();
            this.SuspendLayout();
            // 
            // configurationSectionTitleUI
            // 
            this.configurationSectionTitleUI.BackColor = System.Drawing.Color.Transparent;
            this.configurationSectionTitleUI.Description = "The computers on which the shortcut is available.";
            this.configurationSectionTitleUI.Dock = System.Windows.Forms.DockStyle.Top;
            this.configurationSectionTitleUI.Location = new System.Drawing.Point(0, 0);
            this.configurationSectionTitleUI.MaximumSize = new System.Drawing.Size(1000, 80);
            this.configurationSectionTitleUI.MinimumSize = new System.Drawing.Size(0, 80);
            this.configurationSectionTitleUI.Name = "configurationSectionTitleUI";
            this.configurationSectionTitleUI.Size = new System.Drawing.Size(375, 80);
            this.configurationSectionTitleUI.TabIndex = 1;
            this.configurationSectionTitleUI.TabStop = false;
            this.configurationSectionTitleUI.Text = "Computer Settings";
            this.configurationSectionTitleUI.TitleImage = ((System.Drawing.Image)(resources.GetObject("configurationSectionTitleUI.TitleImage")));
            // 
            // allComputersRadioButton
            // 
            this.allComputersRadioButton.AutoSize = true;
            this.allComputersRadioButton.Checked = true;
            this.allComputersRadioButton.Location = new System.Drawing.Point(13, 86);
            this.allComputersRadioButton.Name = "allComputersRadioButton";
            this.allComputersRadioButton.Size = new System.Drawing.Size(90, 17);
            this.allComputersRadioButton.TabIndex = 0;
            this.allComputersRadioButton.TabStop = true;
            this.allComputersRadioButton.Text = "Any computer";
            this.allComputersRadioButton.UseVisualStyleBackColor = true;
            this.allComputersRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // specificComputersRadioButton
            // 
            this.specificComputersRadioButton.AutoSize = true;
            this.specificComputersRadioButton.Location = new System.Drawing.Point(13, 109);
            this.specificComputersRadioButton.Name = "specificComputersRadioButton";
            this.specificComputersRadioButton.Size = new System.Drawing.Size(135, 17);
            this.specificComputersRadioButton.TabIndex = 1;
            this.specificComputersRadioButton.Text = "Allow on the computers";
            this.specificComputersRadioButton.UseVisualStyleBackColor = true;
            this.specificComputersRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // allowedComputersTextBox
            // 
            this.allowedComputersTextBox.AcceptsReturn = true;
            this.allowedComputersTextBox.Enabled = false;
            this.allowedComputersTextBox.Location = new System.Drawing.Point(34, 132);
            this.allowedComputersTextBox.Multiline = true;
            this.allowedComputersTextBox.Name = "allowedComputersTextBox";
            this.allowedComputersTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.allowedComputersTextBox.Size = new System.Drawing.Size(320, 90);
            this.allowedComputersTextBox.TabIndex = 2;
            this.allowedComputersTextBox.Values = ((CALSANEX.Support.SerializableStringCollection)(resources.GetObject("allowedComputersTextBox.Values")));
            // 
            // denyComputersLabel
            // 
            this.denyComputersLabel.AutoSize = true;
            this.denyComputersLabel.Location = new System.Drawing.Point(31, 242);
            this.denyComputersLabel.Name = "denyComputersLabel";
            this.denyComputersLabel.Size = new System.Drawing.Size(117, 13);
            this.denyComputersLabel.TabIndex = 19;
            this.denyComputersLabel.Text = "Deny on the computers";
            // 
            // deniedComputersTextBox
            // 
            this.deniedComputersTextBox.AcceptsReturn = true;
            this.deniedComputersTextBox.Enabled = false;
            this.deniedComputersTextBox.Location = new System.Drawing.Point(34, 258);
            this.deniedComputersTextBox.Multiline = true;
            this.deniedComputersTextBox.Name = "deniedComputersTextBox";
            this.deniedComputersTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.deniedComputersTextBox.Size = new System.Drawing.Size(320, 90);
            this.deniedComputersTextBox.TabIndex = 3;
            this.deniedComputersTextBox.Values = ((CALSANEX.Support.SerializableStringCollection)(resources.GetObject("deniedComputersTextBox.Values")));
            // 
            // ShortcutComputersSettingsUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.deniedComputersTextBox);
            this.Controls.Add(this.denyComputersLabel);
            this.Controls.Add(this.allowedComputersTextBox);
            this.Controls.Add(this.specificComputersRadioButton);
            this.Controls.Add(this.allComputersRadioButton);
            this.Controls.Add(this.configurationSectionTitleUI);
            this.Name = "ShortcutComputersSettingsUI";
            this.Size = new System.Drawing.Size(375, 425);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI configurationSectionTitleUI;
        private System.Windows.Forms.RadioButton allComputersRadioButton;
        private System.Windows.Forms.RadioButton specificComputersRadioButton;
        private CALSANEX.Windows.UI.MultiValueTextBox allowedComputersTextBox;
        private System.Windows.Forms.Label denyComputersLabel;
        private CALSANEX.Windows.UI.MultiValueTextBox deniedComputersTextBox;
    }
}

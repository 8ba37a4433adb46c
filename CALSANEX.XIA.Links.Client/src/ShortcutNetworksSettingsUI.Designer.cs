namespace CALSANEX.XIA.Links.Client
{
    partial class ShortcutNetworksSettingsUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShortcutNetworksSettingsUI));
            this.configurationSectionTitleUI = new CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
            this.allNetworksRadioButton = new System.Windows.Forms.RadioButton();
            this.specificNetworksRadioButton = new System.Windows.Forms.RadioButton();
            this.allowedNetworksTextBox = new CALSANEX.Windows.UI.MultiValueTextBox();
            this.SuspendLayout();
            // 
            // configurationSectionTitleUI
            // 
            this.configurationSectionTitleUI.BackColor = System.Drawing.Color.Transparent;
            this.configurationSectionTitleUI.Description = "The networks on which the shortcut is available.";
            this.configurationSectionTitleUI.Dock = System.Windows.Forms.DockStyle.Top;
            this.configurationSectionTitleUI.Location = new System.Drawing.Point(0, 0);
            this.configurationSectionTitleUI.MaximumSize = new System.Drawing.Size(1000, 80);
            this.configurationSectionTitleUI.MinimumSize = new System.Drawing.Size(0, 80);
            this.configurationSectionTitleUI.Name = "configurationSectionTitleUI";
            this.configurationSectionTitleUI.Size = new System.Drawing.Size(375, 80);
            this.configurationSectionTitleUI.TabIndex = 1;
            this.configurationSectionTitleUI.TabStop = false;
            this.configurationSectionTitleUI.Text = "Network Settings";
            this.configurationSectionTitleUI.TitleImage = ((System.Drawing.Image)(resources.GetObject("configurationSectionTitleUI.TitleImage")));
            // 
            // allNetworksRadioButton
            // 
            this.allNetworksRadioButton.AutoSize = true;
            this.allNetworksRadioButton.Checked = true;
            this.allNetworksRadioButton.Location = new System.Drawing.Point(13, 86);
            this.allNetworksRadioButton.Name = "allNetworksRadioButton";
            this.allNetworksRadioButton.Size = new System.Drawing.Size(90, 17);
            this.allNetworksRadioButton.TabIndex = 0;
            this.allNetworksRadioButton.TabStop = true;
            this.allNetworksRadioButton.Text = "Any network";
            this.allNetworksRadioButton.UseVisualStyleBackColor = true;
            this.allNetworksRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // specificNetworksRadioButton
            // 
            this.specificNetworksRadioButton.AutoSize = true;
            this.specificNetworksRadioButton.Location = new System.Drawing.Point(13, 109);
            this.specificNetworksRadioButton.Name = "specificNetworksRadioButton";
            this.specificNetworksRadioButton.Size = new System.Drawing.Size(300, 17);
            this.specificNetworksRadioButton.TabIndex = 1;
            this.specificNetworksRadioButton.Text = "Allow on the networks (one address/mask on each line)";
            this.specificNetworksRadioButton.UseVisualStyleBackColor = true;
            this.specificNetworksRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // allowedNetworksTextBox
            // 
            this.allowedNetworksTextBox.AcceptsReturn = true;
            this.allowedNetworksTextBox.Enabled = false;
            this.allowedNetworksTextBox.Location = new System.Drawing.Point(34, 132);
            this.allowedNetworksTextBox.Multiline = true;
            this.allowedNetworksTextBox.Name = "allowedNetworksTextBox";
            this.allowedNetworksTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.allowedNetworksTextBox.Size = new System.Drawing.Size(320, 150);
            this.allowedNetworksTextBox.TabIndex = 2;
            // 
            // ShortcutNetworksSettingsUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.allowedNetworksTextBox);
            this.Controls.Add(this.specificNetworksRadioButton);
            this.Controls.Add(this.allNetworksRadioButton);
            this.Controls.Add(this.configurationSectionTitleUI);
            this.Name = "ShortcutNetworksSettingsUI";
            this.Size = new System.Drawing.Size(375, 300);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI configurationSectionTitleUI;
        private System.Windows.Forms.RadioButton allNetworksRadioButton;
        private System.Windows.Forms.RadioButton specificNetworksRadioButton;
        private CALSANEX.Windows.UI.MultiValueTextBox allowedNetworksTextBox;
    }
}

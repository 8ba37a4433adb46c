namespace CALSANEX.XIA.Links.Client
{
    partial class ShortcutUsageDataSettingsUI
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShortcutUsageDataSettingsUI));
            this.configurationSectionTitleUI = new CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
            this.enabledCheckBox = new System.Windows.Forms.CheckBox();
            this.ignoreSameSessionCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // configurationSectionTitleUI
            // 
            this.configurationSectionTitleUI.BackColor = System.Drawing.Color.Transparent;
            this.configurationSectionTitleUI.Description = "Configures the counting of shortcut launches by the clients.";
            this.configurationSectionTitleUI.Dock = System.Windows.Forms.DockStyle.Top;
            this.configurationSectionTitleUI.Location = new System.Drawing.Point(0, 0);
            this.configurationSectionTitleUI.MaximumSize = new System.Drawing.Size(1000, 80);
            this.configurationSectionTitleUI.MinimumSize = new System.Drawing.Size(0, 80);
            this.configurationSectionTitleUI.Name = "configurationSectionTitleUI";
            this.configurationSectionTitleUI.Size = new System.Drawing.Size(375, 80);
            this.configurationSectionTitleUI.TabIndex = 0;
            this.configurationSectionTitleUI.TabStop = false;
            this.configurationSectionTitleUI.Text = "Shortcut Usage Settings";
            this.configurationSectionTitleUI.TitleImage = ((System.Drawing.Image)(resources.GetObject("configurationSectionTitleUI.TitleImage")));
            // 
            // enabledCheckBox
            // 
            this.enabledCheckBox.AutoSize = true;
            this.enabledCheckBox.Location = new System.Drawing.Point(9, 93);
            this.enabledCheckBox.Name = "enabledCheckBox";
            this.enabledCheckBox.Size = new System.Drawing.Size(200, 17);
            this.enabledCheckBox.TabIndex = 1;
            this.enabledCheckBox.Text = "Record how often shortcuts are used";
            this.enabledCheckBox.UseVisualStyleBackColor = true;
            this.enabledCheckBox.CheckedChanged += new System.EventHandler(this.EnabledCheckBox_CheckedChanged);
            // 
            // ignoreSameSessionCheckBox
            // 
            this.ignoreSameSessionCheckBox.AutoSize = true;
            this.ignoreSameSessionCheckBox.Location = new System.Drawing.Point(27, 116);
            this.ignoreSameSessionCheckBox.Name = "ignoreSameSessionCheckBox";
            this.ignoreSameSessionCheckBox.Size = new System.Drawing.Size(280, 17);
            this.ignoreSameSessionCheckBox.TabIndex = 2;
            this.ignoreSameSessionCheckBox.Text = "Count a shortcut only once in each client session";
            this.ignoreSameSessionCheckBox.UseVisualStyleBackColor = true;
            // 
            // ShortcutUsageDataSettingsUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ignoreSameSessionCheckBox);
            this.Controls.Add(this.enabledCheckBox);
            this.Controls.Add(this.configurationSectionTitleUI);
            this.Name = "ShortcutUsageDataSettingsUI";
            this.Size = new System.Drawing.Size(375, 201);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI configurationSectionTitleUI;
        private System.Windows.Forms.CheckBox enabledCheckBox;
        private System.Windows.Forms.CheckBox ignoreSameSessionCheckBox;
    }
}

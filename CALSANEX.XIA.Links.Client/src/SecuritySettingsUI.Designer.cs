namespace CALSANEX.XIA.Links.Client
{
    partial class SecuritySettingsUI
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SecuritySettingsUI));
            this.configurationSectionTitleUI = new CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
            this.systemAdministratorsLabel = new System.Windows.Forms.Label();
            this.systemAdministratorsAccountsUI = new CALSANEX.XIA.Links.Client.AccountsUI();
            this.downloadClientServerPermissionUI = new CALSANEX.XIA.Links.Client.ServerPermissionUI();
            this.defaultShortcutSecurityPermissionsButton = new CALSANEX.Windows.UI.AdvancedButton();
            this.SuspendLayout();
            // 
            // configurationSectionTitleUI
            // 
            this.configurationSectionTitleUI.BackColor = System.Drawing.Color.Transparent;
            this.configurationSectionTitleUI.Description = "The security settings for the server.";
            this.configurationSectionTitleUI.Dock = System.Windows.Forms.DockStyle.Top;
            this.configurationSectionTitleUI.Location = new System.Drawing.Point(0, 0);
            this.configurationSectionTitleUI.MaximumSize = new System.Drawing.Size(1000, 80);
            this.configurationSectionTitleUI.MinimumSize = new System.Drawing.Size(0, 80);
            this.configurationSectionTitleUI.Name = "configurationSectionTitleUI";
            this.configurationSectionTitleUI.Size = new System.Drawing.Size(375, 80);
            this.configurationSectionTitleUI.TabIndex = 1;
            this.configurationSectionTitleUI.TabStop = false;
            this.configurationSectionTitleUI.Text = "Security Settings";
            this.configurationSectionTitleUI.TitleImage = ((System.Drawing.Image)(resources.GetObject("configurationSectionTitleUI.TitleImage")));
            // 
            // systemAdministratorsLabel
            // 
            this.systemAdministratorsLabel.AutoSize = true;
            this.systemAdministratorsLabel.Location = new System.Drawing.Point(9, 83);
            this.systemAdministratorsLabel.Name = "systemAdministratorsLabel";
            this.systemAdministratorsLabel.Size = new System.Drawing.Size(109, 13);
            this.systemAdministratorsLabel.TabIndex = 25;
            this.systemAdministratorsLabel.Text = "System Administrators";
            // 
            // systemAdministratorsAccountsUI
            // 
            this.systemAdministratorsAccountsUI.Location = new System.Drawing.Point(12, 98);
            this.systemAdministratorsAccountsUI.Name = "systemAdministratorsAccountsUI";
            this.systemAdministratorsAccountsUI.Size = new System.Drawing.Size(340, 115);
            this.systemAdministratorsAccountsUI.TabIndex = 0;
            // 
            // downloadClientServerPermissionUI
            // 
            this.downloadClientServerPermissionUI.Location = new System.Drawing.Point(12, 221);
            this.downloadClientServerPermissionUI.Name = "downloadClientServerPermissionUI";
            this.downloadClientServerPermissionUI.Size = new System.Drawing.Size(340, 144);
            this.downloadClientServerPermissionUI.TabIndex = 1;
            this.downloadClientServerPermissionUI.Title = "Download Client Permission";
            // 
            // defaultShortcutSecurityPermissionsButton
            // 
            this.defaultShortcutSecurityPermissionsButton.BackColor = System.Drawing.Color.FromArgb(0, 89, 158);
            this.defaultShortcutSecurityPermissionsButton.FlatAppearance.BorderSize = 0;
            this.defaultShortcutSecurityPermissionsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.defaultShortcutSecurityPermissionsButton.ForeColor = System.Drawing.Color.White;
            this.defaultShortcutSecurityPermissionsButton.Location = new System.Drawing.Point(12, 366);
            this.defaultShortcutSecurityPermissionsButton.Name = "defaultShortcutSecurityPermissionsButton";
            this.defaultShortcutSecurityPermissionsButton.Size = new System.Drawing.Size(170, 24);
            this.defaultShortcutSecurityPermissionsButton.TabIndex = 2;
            this.defaultShortcutSecurityPermissionsButton.Text = "Default Shortcut Permissions";
            this.defaultShortcutSecurityPermissionsButton.UseVisualStyleBackColor = false;
            this.defaultShortcutSecurityPermissionsButton.Click += new System.EventHandler(this.DefaultShortcutSecurityPermissionsButton_Click);
            // 
            // SecuritySettingsUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.defaultShortcutSecurityPermissionsButton);
            this.Controls.Add(this.systemAdministratorsAccountsUI);
            this.Controls.Add(this.downloadClientServerPermissionUI);
            this.Controls.Add(this.systemAdministratorsLabel);
            this.Controls.Add(this.configurationSectionTitleUI);
            this.Name = "SecuritySettingsUI";
            this.Size = new System.Drawing.Size(375, 426);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI configurationSectionTitleUI;
        private System.Windows.Forms.Label systemAdministratorsLabel;
        private CALSANEX.XIA.Links.Client.ServerPermissionUI downloadClientServerPermissionUI;
        private CALSANEX.XIA.Links.Client.AccountsUI systemAdministratorsAccountsUI;
        private CALSANEX.Windows.UI.AdvancedButton defaultShortcutSecurityPermissionsButton;
    }
}

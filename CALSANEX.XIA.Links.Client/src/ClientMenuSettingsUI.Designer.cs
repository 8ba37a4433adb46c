namespace CALSANEX.XIA.Links.Client
{
    partial class ClientMenuSettingsUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientMenuSettingsUI));
            this.configurationSectionTitleUI = new CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
            this.showExitMenuCheckBox = new System.Windows.Forms.CheckBox();
            this.showViewHelpMenuCheckBox = new System.Windows.Forms.CheckBox();
            this.showViewUnavailableShortcutsMenuCheckBox = new System.Windows.Forms.CheckBox();
            this.showDiagnosticsMenuCheckBox = new System.Windows.Forms.CheckBox();
            this.showShowNavigationMenuCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // configurationSectionTitleUI
            // 
            this.configurationSectionTitleUI.BackColor = System.Drawing.Color.Transparent;
            this.configurationSectionTitleUI.Description = "Configures the menu settings.";
            this.configurationSectionTitleUI.Dock = System.Windows.Forms.DockStyle.Top;
            this.configurationSectionTitleUI.Location = new System.Drawing.Point(0, 0);
            this.configurationSectionTitleUI.MaximumSize = new System.Drawing.Size(1000, 80);
            this.configurationSectionTitleUI.MinimumSize = new System.Drawing.Size(0, 80);
            this.configurationSectionTitleUI.Name = "configurationSectionTitleUI";
            this.configurationSectionTitleUI.Size = new System.Drawing.Size(508, 80);
            this.configurationSectionTitleUI.TabIndex = 0;
            this.configurationSectionTitleUI.TabStop = false;
            this.configurationSectionTitleUI.Text = "Menu Settings";
            this.configurationSectionTitleUI.TitleImage = ((System.Drawing.Image)(resources.GetObject("configurationSectionTitleUI.TitleImage")));
            // 
            // showExitMenuCheckBox
            // 
            this.showExitMenuCheckBox.AutoSize = true;
            this.showExitMenuCheckBox.Location = new System.Drawing.Point(9, 116);
            this.showExitMenuCheckBox.Name = "showExitMenuCheckBox";
            this.showExitMenuCheckBox.Size = new System.Drawing.Size(101, 17);
            this.showExitMenuCheckBox.TabIndex = 1;
            this.showExitMenuCheckBox.Text = "Show exit menu";
            this.showExitMenuCheckBox.UseVisualStyleBackColor = true;
            // 
            // showViewHelpMenuCheckBox
            // 
            this.showViewHelpMenuCheckBox.AutoSize = true;
            this.showViewHelpMenuCheckBox.Location = new System.Drawing.Point(9, 139);
            this.showViewHelpMenuCheckBox.Name = "showViewHelpMenuCheckBox";
            this.showViewHelpMenuCheckBox.Size = new System.Drawing.Size(130, 17);
            this.showViewHelpMenuCheckBox.TabIndex = 2;
            this.showViewHelpMenuCheckBox.Text = "Show view help menu";
            this.showViewHelpMenuCheckBox.UseVisualStyleBackColor = true;
            // 
            // showViewUnavailableShortcutsMenuCheckBox
            // 
            this.showViewUnavailableShortcutsMenuCheckBox.AutoSize = true;
            this.showViewUnavailableShortcutsMenuCheckBox.Location = new System.Drawing.Point(9, 185);
            this.showViewUnavailableShortcutsMenuCheckBox.Name = "showViewUnavailableShortcutsMenuCheckBox";
            this.showViewUnavailableShortcutsMenuCheckBox.Size = new System.Drawing.Size(210, 17);
            this.showViewUnavailableShortcutsMenuCheckBox.TabIndex = 4;
            this.showViewUnavailableShortcutsMenuCheckBox.Text = "Show view unavailable shortcuts menu";
            this.showViewUnavailableShortcutsMenuCheckBox.UseVisualStyleBackColor = true;
            // 
            // showDiagnosticsMenuCheckBox
            // 
            this.showDiagnosticsMenuCheckBox.AutoSize = true;
            this.showDiagnosticsMenuCheckBox.Location = new System.Drawing.Point(9, 93);
            this.showDiagnosticsMenuCheckBox.Name = "showDiagnosticsMenuCheckBox";
            this.showDiagnosticsMenuCheckBox.Size = new System.Drawing.Size(138, 17);
            this.showDiagnosticsMenuCheckBox.TabIndex = 0;
            this.showDiagnosticsMenuCheckBox.Text = "Show diagnostics menu";
            this.showDiagnosticsMenuCheckBox.UseVisualStyleBackColor = true;
            // 
            // showShowNavigationMenuCheckBox
            // 
            this.showShowNavigationMenuCheckBox.AutoSize = true;
            this.showShowNavigationMenuCheckBox.Location = new System.Drawing.Point(9, 162);
            this.showShowNavigationMenuCheckBox.Name = "showShowNavigationMenuCheckBox";
            this.showShowNavigationMenuCheckBox.Size = new System.Drawing.Size(180, 17);
            this.showShowNavigationMenuCheckBox.TabIndex = 3;
            this.showShowNavigationMenuCheckBox.Text = "Show the show navigation menu";
            this.showShowNavigationMenuCheckBox.UseVisualStyleBackColor = true;
            // 
            // ClientMenuSettingsUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.showShowNavigationMenuCheckBox);
            this.Controls.Add(this.showDiagnosticsMenuCheckBox);
            this.Controls.Add(this.showViewUnavailableShortcutsMenuCheckBox);
            this.Controls.Add(this.showViewHelpMenuCheckBox);
            this.Controls.Add(this.showExitMenuCheckBox);
            this.Controls.Add(this.configurationSectionTitleUI);
            this.Name = "ClientMenuSettingsUI";
            this.Size = new System.Drawing.Size(508, 458);
            this.Load += new System.EventHandler(this.ClientMenuSettingsUI_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI configurationSectionTitleUI;
        private System.Windows.Forms.CheckBox showExitMenuCheckBox;
        private System.Windows.Forms.CheckBox showViewHelpMenuCheckBox;
        private System.Windows.Forms.CheckBox showViewUnavailableShortcutsMenuCheckBox;
        private System.Windows.Forms.CheckBox showDiagnosticsMenuCheckBox;
        private System.Windows.Forms.CheckBox showShowNavigationMenuCheckBox;
    }
}

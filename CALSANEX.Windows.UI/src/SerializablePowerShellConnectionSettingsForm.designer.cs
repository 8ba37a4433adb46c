namespace CALSANEX.Windows.UI {
    partial class SerializablePowerShellConnectionSettingsForm {
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALSANEX.Windows.UI.SerializablePowerShellConnectionSettingsForm));
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.tabControlPanel = new System.Windows.Forms.Panel();
            this.controlsPanel = new System.Windows.Forms.Panel();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.tabControl = new CALSANEX.Windows.UI.AdvancedTabControl();
            this.powerShellTab = new System.Windows.Forms.TabPage();
            this.settingsGrid = new CALSANEX.Windows.UI.AdvancedPropertyGrid();
            this.tabControlPanel.SuspendLayout();
            this.controlsPanel.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.powerShellTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlPanel
            // 
            this.tabControlPanel.Controls.Add(this.tabControl);
            this.tabControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel.Location = new System.Drawing.Point(0, 0);
            this.tabControlPanel.Name = "tabControlPanel";
            this.tabControlPanel.Padding = new System.Windows.Forms.Padding(8, 6, 8, 8);
            this.tabControlPanel.Size = new System.Drawing.Size(504, 521);
            this.tabControlPanel.TabIndex = 3;
            // 
            // controlsPanel
            // 
            this.controlsPanel.Controls.Add(this.cancelButton);
            this.controlsPanel.Controls.Add(this.okButton);
            this.controlsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.controlsPanel.Location = new System.Drawing.Point(0, 521);
            this.controlsPanel.Name = "controlsPanel";
            this.controlsPanel.Size = new System.Drawing.Size(504, 40);
            this.controlsPanel.TabIndex = 4;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(382, 0);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(105, 26);
            this.cancelButton.TabIndex = 0;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.okButton.Location = new System.Drawing.Point(272, 0);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(105, 26);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.powerShellTab);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(8, 6);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(488, 507);
            this.tabControl.TabIndex = 1;
            this.tabControl.TabsEnabled = true;
            // 
            // powerShellTab
            // 
            this.powerShellTab.Controls.Add(this.settingsGrid);
            this.helpProvider.SetHelpNavigator(this.powerShellTab, System.Windows.Forms.HelpNavigator.TopicId);
            this.powerShellTab.Location = new System.Drawing.Point(4, 22);
            this.powerShellTab.Name = "powerShellTab";
            this.helpProvider.SetShowHelp(this.powerShellTab, true);
            this.powerShellTab.Size = new System.Drawing.Size(480, 481);
            this.powerShellTab.TabIndex = 6;
            this.powerShellTab.Text = "PowerShell";
            this.powerShellTab.UseVisualStyleBackColor = true;
            // 
            // settingsGrid
            // 
            this.settingsGrid.CommentHeight = 81;
            this.settingsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settingsGrid.FirstColumnWidth = 180;
            this.settingsGrid.LineColor = System.Drawing.SystemColors.ControlDark;
            this.settingsGrid.Location = new System.Drawing.Point(0, 0);
            this.settingsGrid.Name = "settingsGrid";
            this.settingsGrid.Size = new System.Drawing.Size(480, 481);
            this.settingsGrid.TabIndex = 0;
            // 
            // SerializablePowerShellConnectionSettingsForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(504, 561);
            this.Controls.Add(this.tabControlPanel);
            this.Controls.Add(this.controlsPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.helpProvider.SetHelpKeyword(this, "");
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SerializablePowerShellConnectionSettingsForm";
            this.helpProvider.SetShowHelp(this, true);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PowerShell Connection Settings";
            this.Load += new System.EventHandler(this.SerializablePowerShellConnectionSettingsForm_Load);
            this.tabControlPanel.ResumeLayout(false);
            this.controlsPanel.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.powerShellTab.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.Panel tabControlPanel;
        private CALSANEX.Windows.UI.AdvancedTabControl tabControl;
        private System.Windows.Forms.TabPage powerShellTab;
        private CALSANEX.Windows.UI.AdvancedPropertyGrid settingsGrid;
        private System.Windows.Forms.Panel controlsPanel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
    }

}

namespace CALSANEX.XIA.Links.Client
{
    partial class FileShortcutRepairSettingsUI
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileShortcutRepairSettingsUI));
            this.configurationSectionTitleUI = new CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
            this.enabledCheckBox = new System.Windows.Forms.CheckBox();
            this.controlsPanel = new System.Windows.Forms.Panel();
            this.elevationModeComboBox = new System.Windows.Forms.ComboBox();
            this.elevationModeLabel = new System.Windows.Forms.Label();
            this.browseButton = new System.Windows.Forms.Button();
            this.accountsLabel = new System.Windows.Forms.Label();
            this.commandLineParametersTextBox = new System.Windows.Forms.TextBox();
            this.commandLineParametersLabel = new System.Windows.Forms.Label();
            this.pathTextBox = new System.Windows.Forms.TextBox();
            this.pathLabel = new System.Windows.Forms.Label();
            this.accountsTextBox = new CALSANEX.Windows.UI.MultiValueTextBox();
            this.controlsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // configurationSectionTitleUI
            // 
            this.configurationSectionTitleUI.BackColor = System.Drawing.Color.Transparent;
            this.configurationSectionTitleUI.Description = "Allows a repair application to be launched by the user.";
            this.configurationSectionTitleUI.Dock = System.Windows.Forms.DockStyle.Top;
            this.configurationSectionTitleUI.Location = new System.Drawing.Point(0, 0);
            this.configurationSectionTitleUI.MaximumSize = new System.Drawing.Size(1000, 80);
            this.configurationSectionTitleUI.MinimumSize = new System.Drawing.Size(0, 80);
            this.configurationSectionTitleUI.Name = "configurationSectionTitleUI";
            this.configurationSectionTitleUI.Size = new System.Drawing.Size(372, 80);
            this.configurationSectionTitleUI.TabIndex = 1;
            this.configurationSectionTitleUI.TabStop = false;
            this.configurationSectionTitleUI.Text = "File Repair Settings";
            this.configurationSectionTitleUI.TitleImage = ((System.Drawing.Image)(resources.GetObject("configurationSectionTitleUI.TitleImage")));
            // 
            // enabledCheckBox
            // 
            this.enabledCheckBox.AutoSize = true;
            this.enabledCheckBox.Location = new System.Drawing.Point(12, 93);
            this.enabledCheckBox.Name = "enabledCheckBox";
            this.enabledCheckBox.Size = new System.Drawing.Size(88, 17);
            this.enabledCheckBox.TabIndex = 0;
            this.enabledCheckBox.Text = "Enable repair";
            this.enabledCheckBox.UseVisualStyleBackColor = true;
            this.enabledCheckBox.CheckedChanged += new System.EventHandler(this.EnabledCheckBox_CheckedChanged);
            // 
            // controlsPanel
            // 
            this.controlsPanel.Controls.Add(this.elevationModeComboBox);
            this.controlsPanel.Controls.Add(this.elevationModeLabel);
            this.controlsPanel.Controls.Add(this.browseButton);
            this.controlsPanel.Controls.Add(this.accountsLabel);
            this.controlsPanel.Controls.Add(this.commandLineParametersTextBox);
            this.controlsPanel.Controls.Add(this.commandLineParametersLabel);
            this.controlsPanel.Controls.Add(this.pathTextBox);
            this.controlsPanel.Controls.Add(this.pathLabel);
            this.controlsPanel.Controls.Add(this.accountsTextBox);
            this.controlsPanel.Enabled = false;
            this.controlsPanel.Location = new System.Drawing.Point(30, 120);
            this.controlsPanel.Name = "controlsPanel";
            this.controlsPanel.Size = new System.Drawing.Size(335, 277);
            this.controlsPanel.TabIndex = 1;
            // 
            // elevationModeComboBox
            // 
            this.elevationModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.elevationModeComboBox.FormattingEnabled = true;
            this.elevationModeComboBox.Items.AddRange(new object[] {
            "Run as the current user",
            "Run as administrator",
            "Prompt for credentials"});
            this.elevationModeComboBox.Location = new System.Drawing.Point(3, 119);
            this.elevationModeComboBox.Name = "elevationModeComboBox";
            this.elevationModeComboBox.Size = new System.Drawing.Size(320, 21);
            this.elevationModeComboBox.TabIndex = 2;
            // 
            // elevationModeLabel
            // 
            this.elevationModeLabel.AutoSize = true;
            this.elevationModeLabel.Location = new System.Drawing.Point(0, 103);
            this.elevationModeLabel.Name = "elevationModeLabel";
            this.elevationModeLabel.Size = new System.Drawing.Size(81, 13);
            this.elevationModeLabel.TabIndex = 27;
            this.elevationModeLabel.Text = "Elevation Mode";
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(214, 232);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(109, 23);
            this.browseButton.TabIndex = 4;
            this.browseButton.Text = "Browse...";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // accountsLabel
            // 
            this.accountsLabel.AutoSize = true;
            this.accountsLabel.Location = new System.Drawing.Point(0, 157);
            this.accountsLabel.Name = "accountsLabel";
            this.accountsLabel.Size = new System.Drawing.Size(99, 13);
            this.accountsLabel.TabIndex = 23;
            this.accountsLabel.Text = "Permitted Accounts";
            // 
            // commandLineParametersTextBox
            // 
            this.commandLineParametersTextBox.Location = new System.Drawing.Point(3, 65);
            this.commandLineParametersTextBox.Name = "commandLineParametersTextBox";
            this.commandLineParametersTextBox.Size = new System.Drawing.Size(320, 20);
            this.commandLineParametersTextBox.TabIndex = 1;
            // 
            // commandLineParametersLabel
            // 
            this.commandLineParametersLabel.AutoSize = true;
            this.commandLineParametersLabel.Location = new System.Drawing.Point(0, 49);
            this.commandLineParametersLabel.Name = "commandLineParametersLabel";
            this.commandLineParametersLabel.Size = new System.Drawing.Size(133, 13);
            this.commandLineParametersLabel.TabIndex = 21;
            this.commandLineParametersLabel.Text = "Command Line Parameters";
            // 
            // pathTextBox
            // 
            this.pathTextBox.Location = new System.Drawing.Point(3, 16);
            this.pathTextBox.Name = "pathTextBox";
            this.pathTextBox.Size = new System.Drawing.Size(320, 20);
            this.pathTextBox.TabIndex = 0;
            // 
            // pathLabel
            // 
            this.pathLabel.AutoSize = true;
            this.pathLabel.Location = new System.Drawing.Point(0, 0);
            this.pathLabel.Name = "pathLabel";
            this.pathLabel.Size = new System.Drawing.Size(29, 13);
            this.pathLabel.TabIndex = 20;
            this.pathLabel.Text = "Path";
            // 
            // accountsTextBox
            // 
            this.accountsTextBox.AcceptsReturn = true;
            this.accountsTextBox.Location = new System.Drawing.Point(3, 173);
            this.accountsTextBox.Multiline = true;
            this.accountsTextBox.Name = "accountsTextBox";
            this.accountsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.accountsTextBox.Size = new System.Drawing.Size(320, 53);
            this.accountsTextBox.TabIndex = 3;
            this.accountsTextBox.Values = ((CALSANEX.Support.SerializableStringCollection)(resources.GetObject("accountsTextBox.Values")));
            this.accountsTextBox.Leave += new System.EventHandler(this.AccountsTextBox_Leave);
            // 
            // FileShortcutRepairSettingsUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.controlsPanel);
            this.Controls.Add(this.configurationSectionTitleUI);
            this.Controls.Add(this.enabledCheckBox);
            this.Name = "FileShortcutRepairSettingsUI";
            this.Size = new System.Drawing.Size(372, 412);
            this.controlsPanel.ResumeLayout(false);
            this.controlsPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI configurationSectionTitleUI;
        private System.Windows.Forms.CheckBox enabledCheckBox;
        private System.Windows.Forms.Panel controlsPanel;
        private System.Windows.Forms.Label commandLineParametersLabel;
        private System.Windows.Forms.TextBox pathTextBox;
        private System.Windows.Forms.Label pathLabel;
        private System.Windows.Forms.TextBox commandLineParametersTextBox;
        private System.Windows.Forms.Label accountsLabel;
        private CALSANEX.Windows.UI.MultiValueTextBox accountsTextBox;
        private System.Windows.Forms.Button browseButton;
        private System.Windows.Forms.ComboBox elevationModeComboBox;
        private System.Windows.Forms.Label elevationModeLabel;
    }
}

namespace CALSANEX.Windows.UI
{
    public partial class SerializableSqlConnectionSettingsUI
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SerializableSqlConnectionSettingsUI));
            this.authenticationMethodLabel = new System.Windows.Forms.Label();
            this.databaseNameTextBox = new System.Windows.Forms.TextBox();
            this.instanceNameTextBox = new System.Windows.Forms.TextBox();
            this.databaseNameLabel = new System.Windows.Forms.Label();
            this.instanceNameLabel = new System.Windows.Forms.Label();
            this.advancedSettingsButton = new AdvancedButton();
            this.authenticationMethodComboBox = new AdvancedComboBox();
            this.credentialsUI = new SimpleCredentialsUI();
            this.sectionTitleUI = new CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
            this.SuspendLayout();
            // 
            // authenticationMethodLabel
            // 
            this.authenticationMethodLabel.AutoSize = true;
            this.authenticationMethodLabel.Location = new System.Drawing.Point(11, 81);
            this.authenticationMethodLabel.Name = "authenticationMethodLabel";
            this.authenticationMethodLabel.Size = new System.Drawing.Size(75, 13);
            this.authenticationMethodLabel.TabIndex = 5;
            this.authenticationMethodLabel.Text = "Authentication";
            // 
            // databaseNameTextBox
            // 
            this.databaseNameTextBox.Location = new System.Drawing.Point(15, 283);
            this.databaseNameTextBox.Name = "databaseNameTextBox";
            this.databaseNameTextBox.Size = new System.Drawing.Size(302, 20);
            this.databaseNameTextBox.TabIndex = 20;
            // 
            // instanceNameTextBox
            // 
            this.instanceNameTextBox.Location = new System.Drawing.Point(15, 240);
            this.instanceNameTextBox.Name = "instanceNameTextBox";
            this.instanceNameTextBox.Size = new System.Drawing.Size(302, 20);
            this.instanceNameTextBox.TabIndex = 19;
            // 
            // databaseNameLabel
            // 
            this.databaseNameLabel.AutoSize = true;
            this.databaseNameLabel.Location = new System.Drawing.Point(13, 267);
            this.databaseNameLabel.Name = "databaseNameLabel";
            this.databaseNameLabel.Size = new System.Drawing.Size(84, 13);
            this.databaseNameLabel.TabIndex = 23;
            this.databaseNameLabel.Text = "Database Name";
            // 
            // instanceNameLabel
            // 
            this.instanceNameLabel.AutoSize = true;
            this.instanceNameLabel.Location = new System.Drawing.Point(13, 224);
            this.instanceNameLabel.Name = "instanceNameLabel";
            this.instanceNameLabel.Size = new System.Drawing.Size(79, 13);
            this.instanceNameLabel.TabIndex = 22;
            this.instanceNameLabel.Text = "Instance Name";
            // 
            // advancedSettingsButton
            // 
            this.advancedSettingsButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
            this.advancedSettingsButton.FlatAppearance.BorderSize = 0;
            this.advancedSettingsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.advancedSettingsButton.ForeColor = System.Drawing.Color.White;
            this.advancedSettingsButton.Location = new System.Drawing.Point(16, 325);
            this.advancedSettingsButton.Name = "advancedSettingsButton";
            this.advancedSettingsButton.Size = new System.Drawing.Size(187, 26);
            this.advancedSettingsButton.TabIndex = 24;
            this.advancedSettingsButton.Text = "Advanced Connection Settings";
            this.advancedSettingsButton.UseVisualStyleBackColor = false;
            this.advancedSettingsButton.Click += new System.EventHandler(this.AdvancedSettingsButton_Click);
            // 
            // authenticationMethodComboBox
            // 
            this.authenticationMethodComboBox.AllowPaste = true;
            this.authenticationMethodComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.authenticationMethodComboBox.FormattingEnabled = true;
            this.authenticationMethodComboBox.Location = new System.Drawing.Point(14, 97);
            this.authenticationMethodComboBox.Name = "authenticationMethodComboBox";
            this.authenticationMethodComboBox.SelectedItem = null;
            this.authenticationMethodComboBox.Size = new System.Drawing.Size(334, 21);
            this.authenticationMethodComboBox.Sorted = true;
            this.authenticationMethodComboBox.TabIndex = 0;
            this.authenticationMethodComboBox.SelectedIndexChanged += new System.EventHandler(this.AuthenticationMethodComboBox_SelectedIndexChanged);
            // 
            // credentialsUI
            // 
            this.credentialsUI.AllowBlankPasswords = false;
            this.credentialsUI.Enabled = false;
            this.credentialsUI.Location = new System.Drawing.Point(25, 126);
            this.credentialsUI.Margin = new System.Windows.Forms.Padding(0);
            this.credentialsUI.MaximumSize = new System.Drawing.Size(600, 86);
            this.credentialsUI.MinimumSize = new System.Drawing.Size(244, 86);
            this.credentialsUI.Name = "credentialsUI";
            this.credentialsUI.Size = new System.Drawing.Size(323, 86);
            this.credentialsUI.TabIndex = 2;
            // 
            // sectionTitleUI
            // 
            this.sectionTitleUI.BackColor = System.Drawing.Color.Transparent;
            this.sectionTitleUI.Description = "Determines the connection settings to use for a connection to a Microsoft SQL Se" +
    "rver.";
            this.sectionTitleUI.Dock = System.Windows.Forms.DockStyle.Top;
            this.sectionTitleUI.Location = new System.Drawing.Point(0, 0);
            this.sectionTitleUI.MaximumSize = new System.Drawing.Size(1000, 80);
            this.sectionTitleUI.MinimumSize = new System.Drawing.Size(0, 80);
            this.sectionTitleUI.Name = "sectionTitleUI";
            this.sectionTitleUI.Size = new System.Drawing.Size(391, 80);
            this.sectionTitleUI.TabIndex = 0;
            this.sectionTitleUI.TabStop = false;
            this.sectionTitleUI.Text = "Connection Settings";
            this.sectionTitleUI.TitleImage = ((System.Drawing.Image)(resources.GetObject("sectionTitleUI.TitleImage")));
            // 
            // SerializableSqlConnectionSettingsUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.advancedSettingsButton);
            this.Controls.Add(this.databaseNameTextBox);
            this.Controls.Add(this.instanceNameTextBox);
            this.Controls.Add(this.databaseNameLabel);
            this.Controls.Add(this.instanceNameLabel);
            this.Controls.Add(this.authenticationMethodComboBox);
            this.Controls.Add(this.credentialsUI);
            this.Controls.Add(this.authenticationMethodLabel);
            this.Controls.Add(this.sectionTitleUI);
            this.Name = "SerializableSqlConnectionSettingsUI";
            this.Size = new System.Drawing.Size(391, 536);
            this.Load += new System.EventHandler(this.SerializableSqlConnectionSettingsUI_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI sectionTitleUI;
        private AdvancedComboBox authenticationMethodComboBox;
        private SimpleCredentialsUI credentialsUI;
        private System.Windows.Forms.Label authenticationMethodLabel;
        private System.Windows.Forms.TextBox databaseNameTextBox;
        private System.Windows.Forms.TextBox instanceNameTextBox;
        private System.Windows.Forms.Label databaseNameLabel;
        private System.Windows.Forms.Label instanceNameLabel;
        private AdvancedButton advancedSettingsButton;
    }
}

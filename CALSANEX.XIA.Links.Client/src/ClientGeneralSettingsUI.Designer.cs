namespace CALSANEX.XIA.Links.Client
{
    partial class ClientGeneralSettingsUI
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientGeneralSettingsUI));
            this.configurationSectionTitleUI = new CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
            this.displayNameLabel = new System.Windows.Forms.Label();
            this.displayNameTextBox = new System.Windows.Forms.TextBox();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.enabledCheckBox = new System.Windows.Forms.CheckBox();
            this.identifierTextBox = new System.Windows.Forms.TextBox();
            this.identifierLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // configurationSectionTitleUI
            // 
            this.configurationSectionTitleUI.BackColor = System.Drawing.Color.Transparent;
            this.configurationSectionTitleUI.Description = "The general configuration of the client settings.";
            this.configurationSectionTitleUI.Dock = System.Windows.Forms.DockStyle.Top;
            this.configurationSectionTitleUI.Location = new System.Drawing.Point(0, 0);
            this.configurationSectionTitleUI.MaximumSize = new System.Drawing.Size(1000, 80);
            this.configurationSectionTitleUI.MinimumSize = new System.Drawing.Size(0, 80);
            this.configurationSectionTitleUI.Name = "configurationSectionTitleUI";
            this.configurationSectionTitleUI.Size = new System.Drawing.Size(367, 80);
            this.configurationSectionTitleUI.TabIndex = 0;
            this.configurationSectionTitleUI.TabStop = false;
            this.configurationSectionTitleUI.Text = "General Settings";
            this.configurationSectionTitleUI.TitleImage = ((System.Drawing.Image)(resources.GetObject("configurationSectionTitleUI.TitleImage")));
            // 
            // displayNameLabel
            // 
            this.displayNameLabel.AutoSize = true;
            this.displayNameLabel.Location = new System.Drawing.Point(9, 93);
            this.displayNameLabel.Name = "displayNameLabel";
            this.displayNameLabel.Size = new System.Drawing.Size(72, 13);
            this.displayNameLabel.TabIndex = 1;
            this.displayNameLabel.Text = "Display Name";
            // 
            // displayNameTextBox
            // 
            this.displayNameTextBox.Location = new System.Drawing.Point(12, 109);
            this.displayNameTextBox.Name = "displayNameTextBox";
            this.displayNameTextBox.Size = new System.Drawing.Size(340, 20);
            this.displayNameTextBox.TabIndex = 0;
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Location = new System.Drawing.Point(12, 207);
            this.descriptionTextBox.Multiline = true;
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.descriptionTextBox.Size = new System.Drawing.Size(340, 80);
            this.descriptionTextBox.TabIndex = 2;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new System.Drawing.Point(9, 191);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(60, 13);
            this.descriptionLabel.TabIndex = 3;
            this.descriptionLabel.Text = "Description";
            // 
            // enabledCheckBox
            // 
            this.enabledCheckBox.AutoSize = true;
            this.enabledCheckBox.Location = new System.Drawing.Point(16, 309);
            this.enabledCheckBox.Name = "enabledCheckBox";
            this.enabledCheckBox.Size = new System.Drawing.Size(65, 17);
            this.enabledCheckBox.TabIndex = 3;
            this.enabledCheckBox.Text = "Enabled";
            this.enabledCheckBox.UseVisualStyleBackColor = true;
            // 
            // identifierTextBox
            // 
            this.identifierTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.identifierTextBox.Location = new System.Drawing.Point(12, 158);
            this.identifierTextBox.Name = "identifierTextBox";
            this.identifierTextBox.ReadOnly = true;
            this.identifierTextBox.Size = new System.Drawing.Size(340, 20);
            this.identifierTextBox.TabIndex = 1;
            // 
            // identifierLabel
            // 
            this.identifierLabel.AutoSize = true;
            this.identifierLabel.Location = new System.Drawing.Point(9, 142);
            this.identifierLabel.Name = "identifierLabel";
            this.identifierLabel.Size = new System.Drawing.Size(47, 13);
            this.identifierLabel.TabIndex = 7;
            this.identifierLabel.Text = "Identifier";
            // 
            // ClientGeneralSettingsUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.identifierTextBox);
            this.Controls.Add(this.identifierLabel);
            this.Controls.Add(this.enabledCheckBox);
            this.Controls.Add(this.descriptionTextBox);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.displayNameTextBox);
            this.Controls.Add(this.displayNameLabel);
            this.Controls.Add(this.configurationSectionTitleUI);
            this.Name = "ClientGeneralSettingsUI";
            this.Size = new System.Drawing.Size(367, 377);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI configurationSectionTitleUI;
        private System.Windows.Forms.Label displayNameLabel;
        private System.Windows.Forms.TextBox displayNameTextBox;
        private System.Windows.Forms.TextBox descriptionTextBox;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.CheckBox enabledCheckBox;
        private System.Windows.Forms.TextBox identifierTextBox;
        private System.Windows.Forms.Label identifierLabel;
    }
}

namespace CALSANEX.Windows.UI
{
    partial class SmtpSettingsUI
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
            if (disposing && (components != null)) {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmtpSettingsUI));
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.enabledCheckBox = new System.Windows.Forms.CheckBox();
            this.smtpSettingsPanel = new System.Windows.Forms.Panel();
            this.connectionCredentialsButton = new CALSANEX.Windows.UI.AdvancedButton();
            this.sendTestEmailButton = new CALSANEX.Windows.UI.AdvancedButton();
            this.encodingDropDown = new System.Windows.Forms.ComboBox();
            this.encodingLabel = new System.Windows.Forms.Label();
            this.fromAddressTextBox = new System.Windows.Forms.TextBox();
            this.fromAddressLabel = new System.Windows.Forms.Label();
            this.timeoutLabel = new System.Windows.Forms.Label();
            this.timeoutTextBox = new CALSANEX.Windows.UI.SignedIntegerTextBox();
            this.enableSslCheckBox = new System.Windows.Forms.CheckBox();
            this.portTextBox = new CALSANEX.Windows.UI.SignedIntegerTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.hostTextBox = new System.Windows.Forms.TextBox();
            this.hostLabel = new System.Windows.Forms.Label();
            this.sectionTitle = new CALSANEX.Windows.UI.Common.ConfigurationSection();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.smtpSettingsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(65, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 13);
            this.label4.TabIndex = 52;
            this.label4.Text = "if required.";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(63, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(273, 13);
            this.label5.TabIndex = 51;
            this.label5.Text = "Enter the details required to connect to the SMTP server";
            // 
            // pictureBox
            // 
            this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox.Image")));
            this.pictureBox.Location = new System.Drawing.Point(6, 23);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(51, 54);
            this.pictureBox.TabIndex = 50;
            this.pictureBox.TabStop = false;
            // 
            // enabledCheckBox
            // 
            this.enabledCheckBox.AutoSize = true;
            this.enabledCheckBox.Location = new System.Drawing.Point(12, 82);
            this.enabledCheckBox.Name = "enabledCheckBox";
            this.enabledCheckBox.Size = new System.Drawing.Size(92, 17);
            this.enabledCheckBox.TabIndex = 0;
            this.enabledCheckBox.Text = "Enable SMTP";
            this.enabledCheckBox.UseVisualStyleBackColor = true;
            this.enabledCheckBox.CheckedChanged += new System.EventHandler(this.EnabledCheckBox_CheckedChanged);
            // 
            // smtpSettingsPanel
            // 
            this.smtpSettingsPanel.Controls.Add(this.connectionCredentialsButton);
            this.smtpSettingsPanel.Controls.Add(this.sendTestEmailButton);
            this.smtpSettingsPanel.Controls.Add(this.encodingDropDown);
            this.smtpSettingsPanel.Controls.Add(this.encodingLabel);
            this.smtpSettingsPanel.Controls.Add(this.fromAddressTextBox);
            this.smtpSettingsPanel.Controls.Add(this.fromAddressLabel);
            this.smtpSettingsPanel.Controls.Add(this.timeoutLabel);
            this.smtpSettingsPanel.Controls.Add(this.timeoutTextBox);
            this.smtpSettingsPanel.Controls.Add(this.enableSslCheckBox);
            this.smtpSettingsPanel.Controls.Add(this.portTextBox);
            this.smtpSettingsPanel.Controls.Add(this.label2);
            this.smtpSettingsPanel.Controls.Add(this.hostTextBox);
            this.smtpSettingsPanel.Controls.Add(this.hostLabel);
            this.smtpSettingsPanel.Location = new System.Drawing.Point(18, 108);
            this.smtpSettingsPanel.Name = "smtpSettingsPanel";
            this.smtpSettingsPanel.Size = new System.Drawing.Size(319, 218);
            this.smtpSettingsPanel.TabIndex = 54;
            this.smtpSettingsPanel.Visible = false;
            // 
            // connectionCredentialsButton
            // 
            this.connectionCredentialsButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(89)))), ((int)(((byte)(158)))));
            this.connectionCredentialsButton.FlatAppearance.BorderSize = 0;
            this.connectionCredentialsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.connectionCredentialsButton.ForeColor = System.Drawing.Color.White;
            this.connectionCredentialsButton.Location = new System.Drawing.Point(3, 188);
            this.connectionCredentialsButton.Name = "connectionCredentialsButton";
            this.connectionCredentialsButton.Size = new System.Drawing.Size(140, 26);
            this.connectionCredentialsButton.TabIndex = 37;
            this.connectionCredentialsButton.Text = "Authentication Settings";
            this.connectionCredentialsButton.UseVisualStyleBackColor = false;
            this.connectionCredentialsButton.Click += new System.EventHandler(this.ConnectionCredentialsButton_Click);
            // 
            // sendTestEmailButton
            // 
            this.sendTestEmailButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(138)))), ((int)(((byte)(69)))));
            this.sendTestEmailButton.FlatAppearance.BorderSize = 0;
            this.sendTestEmailButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sendTestEmailButton.ForeColor = System.Drawing.Color.White;
            this.sendTestEmailButton.Location = new System.Drawing.Point(149, 188);
            this.sendTestEmailButton.Name = "sendTestEmailButton";
            this.sendTestEmailButton.Size = new System.Drawing.Size(140, 26);
            this.sendTestEmailButton.TabIndex = 38;
            this.sendTestEmailButton.Text = "Send Test Email";
            this.sendTestEmailButton.UseVisualStyleBackColor = false;
            this.sendTestEmailButton.Click += new System.EventHandler(this.SendTestEmailButton_Click);
            // 
            // encodingDropDown
            // 
            this.encodingDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.encodingDropDown.FormattingEnabled = true;
            this.encodingDropDown.Items.AddRange(new object[] {
            "Unicode",
            "UTF-8",
            "ASCII"});
            this.encodingDropDown.Location = new System.Drawing.Point(225, 141);
            this.encodingDropDown.Name = "encodingDropDown";
            this.encodingDropDown.Size = new System.Drawing.Size(85, 21);
            this.encodingDropDown.TabIndex = 5;
            this.encodingDropDown.SelectedValueChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // encodingLabel
            // 
            this.encodingLabel.AutoSize = true;
            this.encodingLabel.Location = new System.Drawing.Point(222, 125);
            this.encodingLabel.Name = "encodingLabel";
            this.encodingLabel.Size = new System.Drawing.Size(52, 13);
            this.encodingLabel.TabIndex = 36;
            this.encodingLabel.Text = "Encoding";
            // 
            // fromAddressTextBox
            // 
            this.fromAddressTextBox.Location = new System.Drawing.Point(3, 141);
            this.fromAddressTextBox.Name = "fromAddressTextBox";
            this.fromAddressTextBox.Size = new System.Drawing.Size(217, 20);
            this.fromAddressTextBox.TabIndex = 4;
            this.fromAddressTextBox.TextChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // fromAddressLabel
            // 
            this.fromAddressLabel.AutoSize = true;
            this.fromAddressLabel.Location = new System.Drawing.Point(0, 125);
            this.fromAddressLabel.Name = "fromAddressLabel";
            this.fromAddressLabel.Size = new System.Drawing.Size(71, 13);
            this.fromAddressLabel.TabIndex = 35;
            this.fromAddressLabel.Text = "From Address";
            // 
            // timeoutLabel
            // 
            this.timeoutLabel.AutoSize = true;
            this.timeoutLabel.Location = new System.Drawing.Point(0, 76);
            this.timeoutLabel.Name = "timeoutLabel";
            this.timeoutLabel.Size = new System.Drawing.Size(111, 13);
            this.timeoutLabel.TabIndex = 33;
            this.timeoutLabel.Text = "Timeout (Milliseconds)";
            // 
            // timeoutTextBox
            // 
            this.timeoutTextBox.BackColor = System.Drawing.Color.White;
            this.timeoutTextBox.DefaultValue = 0;
            this.timeoutTextBox.ForeColor = System.Drawing.Color.Black;
            this.timeoutTextBox.Location = new System.Drawing.Point(3, 92);
            this.timeoutTextBox.MaxLength = 10;
            this.timeoutTextBox.Name = "timeoutTextBox";
            this.timeoutTextBox.Size = new System.Drawing.Size(150, 20);
            this.timeoutTextBox.TabIndex = 3;
            this.timeoutTextBox.Text = "0";
            this.timeoutTextBox.UseDefaultValueOnZero = false;
            this.timeoutTextBox.TextChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // enableSslCheckBox
            // 
            this.enableSslCheckBox.AutoSize = true;
            this.enableSslCheckBox.Location = new System.Drawing.Point(3, 46);
            this.enableSslCheckBox.Name = "enableSslCheckBox";
            this.enableSslCheckBox.Size = new System.Drawing.Size(150, 17);
            this.enableSslCheckBox.TabIndex = 2;
            this.enableSslCheckBox.Text = "Use SSL/TLS Connection";
            this.enableSslCheckBox.UseVisualStyleBackColor = true;
            this.enableSslCheckBox.CheckedChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // portTextBox
            // 
            this.portTextBox.BackColor = System.Drawing.Color.White;
            this.portTextBox.DefaultValue = 0;
            this.portTextBox.ForeColor = System.Drawing.Color.Black;
            this.portTextBox.Location = new System.Drawing.Point(253, 16);
            this.portTextBox.MaxLength = 10;
            this.portTextBox.Name = "portTextBox";
            this.portTextBox.Size = new System.Drawing.Size(57, 20);
            this.portTextBox.TabIndex = 1;
            this.portTextBox.Text = "25";
            this.portTextBox.UseDefaultValueOnZero = false;
            this.portTextBox.TextChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(250, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 13);
            this.label2.TabIndex = 31;
            this.label2.Text = "Port";
            // 
            // hostTextBox
            // 
            this.hostTextBox.Location = new System.Drawing.Point(3, 16);
            this.hostTextBox.Name = "hostTextBox";
            this.hostTextBox.Size = new System.Drawing.Size(247, 20);
            this.hostTextBox.TabIndex = 0;
            this.hostTextBox.TextChanged += new System.EventHandler(this.OnSettingsChanged);
            // 
            // hostLabel
            // 
            this.hostLabel.AutoSize = true;
            this.hostLabel.Location = new System.Drawing.Point(0, 0);
            this.hostLabel.Name = "hostLabel";
            this.hostLabel.Size = new System.Drawing.Size(79, 13);
            this.hostLabel.TabIndex = 30;
            this.hostLabel.Text = "Server Address";
            // 
            // sectionTitle
            // 
            this.sectionTitle.BackColor = System.Drawing.Color.Transparent;
            this.sectionTitle.Location = new System.Drawing.Point(0, 0);
            this.sectionTitle.MaximumSize = new System.Drawing.Size(10000, 23);
            this.sectionTitle.MinimumSize = new System.Drawing.Size(250, 23);
            this.sectionTitle.Name = "sectionTitle";
            this.sectionTitle.Size = new System.Drawing.Size(344, 23);
            this.sectionTitle.TabIndex = 49;
            this.sectionTitle.TabStop = false;
            this.sectionTitle.Text = "SMTP Settings";
            // 
            // SmtpSettingsUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.smtpSettingsPanel);
            this.Controls.Add(this.enabledCheckBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.sectionTitle);
            this.Name = "SmtpSettingsUI";
            this.Size = new System.Drawing.Size(348, 328);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.smtpSettingsPanel.ResumeLayout(false);
            this.smtpSettingsPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBox;
        private CALSANEX.Windows.UI.Common.ConfigurationSection sectionTitle;
        private System.Windows.Forms.CheckBox enabledCheckBox;
        private System.Windows.Forms.Panel smtpSettingsPanel;
        private System.Windows.Forms.Label timeoutLabel;
        private SignedIntegerTextBox timeoutTextBox;
        private System.Windows.Forms.CheckBox enableSslCheckBox;
        private SignedIntegerTextBox portTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox hostTextBox;
        private System.Windows.Forms.Label hostLabel;
        private System.Windows.Forms.TextBox fromAddressTextBox;
        private System.Windows.Forms.Label fromAddressLabel;
        private System.Windows.Forms.ComboBox encodingDropDown;
        private System.Windows.Forms.Label encodingLabel;
        private AdvancedButton connectionCredentialsButton;
        private AdvancedButton sendTestEmailButton;
    }
}

namespace CALSANEX.Windows.UI {
    partial class SmtpConnectionCredentialsForm {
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
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.useDefaultCredentialsCheckBox = new System.Windows.Forms.CheckBox();
            this.credentialsUI = new CALSANEX.Windows.UI.SimpleCredentialsUI();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // useDefaultCredentialsCheckBox
            // 
            this.useDefaultCredentialsCheckBox.AutoSize = true;
            this.useDefaultCredentialsCheckBox.Checked = true;
            this.useDefaultCredentialsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.useDefaultCredentialsCheckBox.Location = new System.Drawing.Point(12, 12);
            this.useDefaultCredentialsCheckBox.Name = "useDefaultCredentialsCheckBox";
            this.useDefaultCredentialsCheckBox.Size = new System.Drawing.Size(236, 17);
            this.useDefaultCredentialsCheckBox.TabIndex = 0;
            this.useDefaultCredentialsCheckBox.Text = "Connect with the default network credentials";
            this.useDefaultCredentialsCheckBox.UseVisualStyleBackColor = true;
            this.useDefaultCredentialsCheckBox.CheckedChanged += new System.EventHandler(this.UseDefaultCredentialsCheckBox_CheckedChanged);
            // 
            // credentialsUI
            // 
            this.credentialsUI.AllowBlankPasswords = false;
            this.credentialsUI.Enabled = false;
            this.credentialsUI.Location = new System.Drawing.Point(28, 38);
            this.credentialsUI.MinimumSize = new System.Drawing.Size(244, 86);
            this.credentialsUI.Name = "credentialsUI";
            this.credentialsUI.Size = new System.Drawing.Size(323, 86);
            this.credentialsUI.TabIndex = 1;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(251, 136);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 26);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(145, 136);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 26);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // SmtpConnectionCredentialsForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(363, 174);
            this.Controls.Add(this.useDefaultCredentialsCheckBox);
            this.Controls.Add(this.credentialsUI);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.helpProvider.SetShowHelp(this, true);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SmtpConnectionCredentialsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Authentication Settings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.CheckBox useDefaultCredentialsCheckBox;
        private CALSANEX.Windows.UI.SimpleCredentialsUI credentialsUI;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
    }
}

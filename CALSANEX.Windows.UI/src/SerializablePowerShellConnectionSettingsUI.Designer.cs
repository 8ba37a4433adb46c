using System;
using System.Drawing;

namespace CALSANEX.Windows.UI
{
	public partial class SerializablePowerShellConnectionSettingsUI
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		
		private System.Windows.Forms.Button settingsButton;
		private System.Windows.Forms.CheckBox useCustomSettingsCheckBox;
		private global::CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI configurationSectionTitleUI;
		
		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::CALSANEX.Windows.UI.SerializablePowerShellConnectionSettingsUI));
			this.settingsButton = new System.Windows.Forms.Button();
			this.useCustomSettingsCheckBox = new System.Windows.Forms.CheckBox();
			this.configurationSectionTitleUI = new global::CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
			this.SuspendLayout();
			// 
			// settingsButton
			// 
			this.settingsButton.Location = new System.Drawing.Point(67, 86);
			this.settingsButton.Name = "settingsButton";
			this.settingsButton.Size = new System.Drawing.Size(165, 23);
			this.settingsButton.TabIndex = 1;
			this.settingsButton.Text = "Settings";
			this.settingsButton.UseVisualStyleBackColor = true;
			this.settingsButton.Click += new System.EventHandler(this.SettingsButton_Click);
			// 
			// useCustomSettingsCheckBox
			// 
			this.useCustomSettingsCheckBox.AutoSize = true;
			this.useCustomSettingsCheckBox.Location = new System.Drawing.Point(67, 63);
			this.useCustomSettingsCheckBox.Name = "useCustomSettingsCheckBox";
			this.useCustomSettingsCheckBox.Size = new System.Drawing.Size(223, 17);
			this.useCustomSettingsCheckBox.TabIndex = 0;
			this.useCustomSettingsCheckBox.Text = "Use custom PowerShell remoting settings.";
			this.useCustomSettingsCheckBox.UseVisualStyleBackColor = true;
			this.useCustomSettingsCheckBox.CheckedChanged += new System.EventHandler(this.UseDefaultSettingsCheckBox_CheckedChanged);
			// 
			// configurationSectionTitleUI
			// 
			this.configurationSectionTitleUI.BackColor = System.Drawing.Color.Transparent;
			this.configurationSectionTitleUI.Description = "Determines the settings to use for Windows PowerShell remoting connections.";
			this.configurationSectionTitleUI.Dock = System.Windows.Forms.DockStyle.Top;
			this.configurationSectionTitleUI.Location = new System.Drawing.Point(0, 0);
			this.configurationSectionTitleUI.MaximumSize = new System.Drawing.Size(1000, 80);
			this.configurationSectionTitleUI.MinimumSize = new System.Drawing.Size(0, 80);
			this.configurationSectionTitleUI.Name = "configurationSectionTitleUI";
			this.configurationSectionTitleUI.Size = new System.Drawing.Size(605, 80);
			this.configurationSectionTitleUI.TabIndex = 2;
			this.configurationSectionTitleUI.TabStop = false;
			this.configurationSectionTitleUI.Text = "PowerShell Remoting";
			this.configurationSectionTitleUI.TitleImage = ((System.Drawing.Image)(resources.GetObject("configurationSectionTitleUI.TitleImage")));
			// 
			// SerializablePowerShellConnectionSettingsUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.useCustomSettingsCheckBox);
			this.Controls.Add(this.settingsButton);
			this.Controls.Add(this.configurationSectionTitleUI);
			this.Name = "SerializablePowerShellConnectionSettingsUI";
			this.Size = new System.Drawing.Size(605, 202);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
		#endregion
	}
}

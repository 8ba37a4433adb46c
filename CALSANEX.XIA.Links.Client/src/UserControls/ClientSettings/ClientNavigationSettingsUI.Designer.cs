using System.Resources;
using System.Windows.Forms;

namespace CALSANEX.XIA.Links.Client.UserControls.ClientSettings
{
	partial class ClientNavigationSettingsUI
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientNavigationSettingsUI));
			this.configurationSectionTitleUI = new CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
			this.showNavigationCheckBox = new System.Windows.Forms.CheckBox();
			this.navigationPanelWidthTextBox = new CALSANEX.Windows.UI.SignedIntegerTextBox();
			this.controlsPanel = new System.Windows.Forms.Panel();
			this.useRightToLeftLayoutCheckBox = new System.Windows.Forms.CheckBox();
			this.fixNavigationPanelWidthCheckBox = new System.Windows.Forms.CheckBox();
			this.navigationPanelWidthLabel = new System.Windows.Forms.Label();
			this.controlsPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// configurationSectionTitleUI
			// 
			this.configurationSectionTitleUI.BackColor = System.Drawing.Color.Transparent;
			this.configurationSectionTitleUI.Description = "Configures the navigation settings.";
			this.configurationSectionTitleUI.Dock = System.Windows.Forms.DockStyle.Top;
			this.configurationSectionTitleUI.Location = new System.Drawing.Point(0, 0);
			this.configurationSectionTitleUI.MaximumSize = new System.Drawing.Size(1000, 80);
			this.configurationSectionTitleUI.MinimumSize = new System.Drawing.Size(0, 80);
			this.configurationSectionTitleUI.Name = "configurationSectionTitleUI";
			this.configurationSectionTitleUI.Size = new System.Drawing.Size(480, 80);
			this.configurationSectionTitleUI.TabIndex = 1;
			this.configurationSectionTitleUI.TabStop = false;
			this.configurationSectionTitleUI.Text = "Navigation Settings";
			this.configurationSectionTitleUI.TitleImage = ((System.Drawing.Image)(resources.GetObject("configurationSectionTitleUI.TitleImage")));
			// 
			// showNavigationCheckBox
			// 
			this.showNavigationCheckBox.AutoSize = true;
			this.showNavigationCheckBox.Location = new System.Drawing.Point(9, 93);
			this.showNavigationCheckBox.Name = "showNavigationCheckBox";
			this.showNavigationCheckBox.Size = new System.Drawing.Size(105, 17);
			this.showNavigationCheckBox.TabIndex = 0;
			this.showNavigationCheckBox.Text = "Show navigation";
			this.showNavigationCheckBox.UseVisualStyleBackColor = true;
			this.showNavigationCheckBox.CheckedChanged += new System.EventHandler(this.ShowNavigationCheckBox_CheckedChanged);
			// 
			// navigationPanelWidthTextBox
			// 
			this.navigationPanelWidthTextBox.DefaultValue = 0;
			this.navigationPanelWidthTextBox.Location = new System.Drawing.Point(3, 16);
			this.navigationPanelWidthTextBox.MaxLength = 10;
			this.navigationPanelWidthTextBox.Name = "navigationPanelWidthTextBox";
			this.navigationPanelWidthTextBox.Size = new System.Drawing.Size(306, 20);
			this.navigationPanelWidthTextBox.TabIndex = 0;
			this.navigationPanelWidthTextBox.UseDefaultValueOnZero = false;
			// 
			// controlsPanel
			// 
			this.controlsPanel.Controls.Add(this.useRightToLeftLayoutCheckBox);
			this.controlsPanel.Controls.Add(this.fixNavigationPanelWidthCheckBox);
			this.controlsPanel.Controls.Add(this.navigationPanelWidthLabel);
			this.controlsPanel.Controls.Add(this.navigationPanelWidthTextBox);
			this.controlsPanel.Location = new System.Drawing.Point(26, 121);
			this.controlsPanel.Name = "controlsPanel";
			this.controlsPanel.Size = new System.Drawing.Size(331, 380);
			this.controlsPanel.TabIndex = 1;
			// 
			// useRightToLeftLayoutCheckBox
			// 
			this.useRightToLeftLayoutCheckBox.AutoSize = true;
			this.useRightToLeftLayoutCheckBox.Location = new System.Drawing.Point(3, 75);
			this.useRightToLeftLayoutCheckBox.Name = "useRightToLeftLayoutCheckBox";
			this.useRightToLeftLayoutCheckBox.Size = new System.Drawing.Size(128, 17);
			this.useRightToLeftLayoutCheckBox.TabIndex = 13;
			this.useRightToLeftLayoutCheckBox.Text = "Use right-to-left layout";
			this.useRightToLeftLayoutCheckBox.UseVisualStyleBackColor = true;
			// 
			// fixNavigationPanelWidthCheckBox
			// 
			this.fixNavigationPanelWidthCheckBox.AutoSize = true;
			this.fixNavigationPanelWidthCheckBox.Location = new System.Drawing.Point(3, 47);
			this.fixNavigationPanelWidthCheckBox.Name = "fixNavigationPanelWidthCheckBox";
			this.fixNavigationPanelWidthCheckBox.Size = new System.Drawing.Size(148, 17);
			this.fixNavigationPanelWidthCheckBox.TabIndex = 12;
			this.fixNavigationPanelWidthCheckBox.Text = "Fix navigation panel width";
			this.fixNavigationPanelWidthCheckBox.UseVisualStyleBackColor = true;
			// 
			// navigationPanelWidthLabel
			// 
			this.navigationPanelWidthLabel.AutoSize = true;
			this.navigationPanelWidthLabel.Location = new System.Drawing.Point(0, 0);
			this.navigationPanelWidthLabel.Name = "navigationPanelWidthLabel";
			this.navigationPanelWidthLabel.Size = new System.Drawing.Size(155, 13);
			this.navigationPanelWidthLabel.TabIndex = 11;
			this.navigationPanelWidthLabel.Text = "Navigation Panel Width (Pixels)";
			// 
			// ClientNavigationSettingsUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.controlsPanel);
			this.Controls.Add(this.showNavigationCheckBox);
			this.Controls.Add(this.configurationSectionTitleUI);
			this.Name = "ClientNavigationSettingsUI";
			this.Size = new System.Drawing.Size(480, 547);
			this.controlsPanel.ResumeLayout(false);
			this.controlsPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		private CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI configurationSectionTitleUI;
		private CheckBox showNavigationCheckBox;
		private CALSANEX.Windows.UI.SignedIntegerTextBox navigationPanelWidthTextBox;
		private Panel controlsPanel;
		private Label navigationPanelWidthLabel;
		private CheckBox fixNavigationPanelWidthCheckBox;
		private CheckBox useRightToLeftLayoutCheckBox;

	}
}

namespace CALSANEX.XIA.Links.Client
{
	partial class ServerDiagnosticsUI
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerDiagnosticsUI));
			this.configurationSectionTitleUI = new CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
			this.enableTraceCheckBox = new System.Windows.Forms.CheckBox();
			this.traceLogPathLabel = new System.Windows.Forms.Label();
			this.traceLogPathTextBox = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// configurationSectionTitleUI
			// 
			this.configurationSectionTitleUI.BackColor = System.Drawing.Color.Transparent;
			this.configurationSectionTitleUI.Description = "The server's diagnostic trace log.";
			this.configurationSectionTitleUI.Dock = System.Windows.Forms.DockStyle.Top;
			this.configurationSectionTitleUI.Location = new System.Drawing.Point(0, 0);
			this.configurationSectionTitleUI.MaximumSize = new System.Drawing.Size(1000, 80);
			this.configurationSectionTitleUI.MinimumSize = new System.Drawing.Size(0, 80);
			this.configurationSectionTitleUI.Name = "configurationSectionTitleUI";
			this.configurationSectionTitleUI.Size = new System.Drawing.Size(375, 80);
			this.configurationSectionTitleUI.TabIndex = 0;
			this.configurationSectionTitleUI.TabStop = false;
			this.configurationSectionTitleUI.Text = "Server Diagnostics";
			this.configurationSectionTitleUI.TitleImage = ((System.Drawing.Image)(resources.GetObject("configurationSectionTitleUI.TitleImage")));
			// 
			// enableTraceCheckBox
			// 
			this.enableTraceCheckBox.AutoSize = true;
			this.enableTraceCheckBox.Location = new System.Drawing.Point(9, 93);
			this.enableTraceCheckBox.Name = "enableTraceCheckBox";
			this.enableTraceCheckBox.Size = new System.Drawing.Size(160, 17);
			this.enableTraceCheckBox.TabIndex = 1;
			this.enableTraceCheckBox.Text = "Enable diagnostic logging";
			this.enableTraceCheckBox.UseVisualStyleBackColor = true;
			this.enableTraceCheckBox.CheckedChanged += new System.EventHandler(this.EnableTraceCheckBox_CheckedChanged);
			// 
			// traceLogPathLabel
			// 
			this.traceLogPathLabel.AutoSize = true;
			this.traceLogPathLabel.Location = new System.Drawing.Point(9, 125);
			this.traceLogPathLabel.Name = "traceLogPathLabel";
			this.traceLogPathLabel.Size = new System.Drawing.Size(120, 13);
			this.traceLogPathLabel.TabIndex = 3;
			this.traceLogPathLabel.Text = "Log file on the server";
			// 
			// traceLogPathTextBox
			// 
			this.traceLogPathTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
			this.traceLogPathTextBox.Location = new System.Drawing.Point(12, 141);
			this.traceLogPathTextBox.Name = "traceLogPathTextBox";
			this.traceLogPathTextBox.ReadOnly = true;
			this.traceLogPathTextBox.Size = new System.Drawing.Size(345, 20);
			this.traceLogPathTextBox.TabIndex = 2;
			// 
			// ServerDiagnosticsUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.traceLogPathTextBox);
			this.Controls.Add(this.traceLogPathLabel);
			this.Controls.Add(this.enableTraceCheckBox);
			this.Controls.Add(this.configurationSectionTitleUI);
			this.Name = "ServerDiagnosticsUI";
			this.Size = new System.Drawing.Size(375, 201);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI configurationSectionTitleUI;
		private System.Windows.Forms.CheckBox enableTraceCheckBox;
		private System.Windows.Forms.Label traceLogPathLabel;
		private System.Windows.Forms.TextBox traceLogPathTextBox;
	}
}

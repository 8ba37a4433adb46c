namespace CALSANEX.XIA.Links.Client
{
	partial class ServerCacheUI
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerCacheUI));
			this.configurationSectionTitleUI = new CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
			this.clearCacheButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// configurationSectionTitleUI
			// 
			this.configurationSectionTitleUI.BackColor = System.Drawing.Color.Transparent;
			this.configurationSectionTitleUI.Description = "The server keeps the system configuration in memory. Clearing the cache makes it read the configuration again.";
			this.configurationSectionTitleUI.Dock = System.Windows.Forms.DockStyle.Top;
			this.configurationSectionTitleUI.Location = new System.Drawing.Point(0, 0);
			this.configurationSectionTitleUI.MaximumSize = new System.Drawing.Size(1000, 80);
			this.configurationSectionTitleUI.MinimumSize = new System.Drawing.Size(0, 80);
			this.configurationSectionTitleUI.Name = "configurationSectionTitleUI";
			this.configurationSectionTitleUI.Size = new System.Drawing.Size(375, 80);
			this.configurationSectionTitleUI.TabIndex = 0;
			this.configurationSectionTitleUI.TabStop = false;
			this.configurationSectionTitleUI.Text = "Server Cache";
			this.configurationSectionTitleUI.TitleImage = ((System.Drawing.Image)(resources.GetObject("configurationSectionTitleUI.TitleImage")));
			// 
			// clearCacheButton
			// 
			this.clearCacheButton.Location = new System.Drawing.Point(12, 93);
			this.clearCacheButton.Name = "clearCacheButton";
			this.clearCacheButton.Size = new System.Drawing.Size(180, 23);
			this.clearCacheButton.TabIndex = 1;
			this.clearCacheButton.Text = "Clear Cache";
			this.clearCacheButton.UseVisualStyleBackColor = true;
			this.clearCacheButton.Click += new System.EventHandler(this.ClearCacheButton_Click);
			// 
			// ServerCacheUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.clearCacheButton);
			this.Controls.Add(this.configurationSectionTitleUI);
			this.Name = "ServerCacheUI";
			this.Size = new System.Drawing.Size(375, 201);
			this.ResumeLayout(false);
		}

		#endregion

		private CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI configurationSectionTitleUI;
		private System.Windows.Forms.Button clearCacheButton;
	}
}

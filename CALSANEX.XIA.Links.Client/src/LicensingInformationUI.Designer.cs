namespace CALSANEX.XIA.Links.Client
{
	partial class LicensingInformationUI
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicensingInformationUI));
			this.configurationSectionTitleUI = new CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
			this.licenseListView = new System.Windows.Forms.ListView();
			this.nameColumn = new System.Windows.Forms.ColumnHeader();
			this.valueColumn = new System.Windows.Forms.ColumnHeader();
			this.statusLabel = new System.Windows.Forms.Label();
			this.uploadLicenseButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// configurationSectionTitleUI
			// 
			this.configurationSectionTitleUI.BackColor = System.Drawing.Color.Transparent;
			this.configurationSectionTitleUI.Description = "The license under which the server runs.";
			this.configurationSectionTitleUI.Dock = System.Windows.Forms.DockStyle.Top;
			this.configurationSectionTitleUI.Location = new System.Drawing.Point(0, 0);
			this.configurationSectionTitleUI.MaximumSize = new System.Drawing.Size(1000, 80);
			this.configurationSectionTitleUI.MinimumSize = new System.Drawing.Size(0, 80);
			this.configurationSectionTitleUI.Name = "configurationSectionTitleUI";
			this.configurationSectionTitleUI.Size = new System.Drawing.Size(375, 80);
			this.configurationSectionTitleUI.TabIndex = 0;
			this.configurationSectionTitleUI.TabStop = false;
			this.configurationSectionTitleUI.Text = "Licensing";
			this.configurationSectionTitleUI.TitleImage = ((System.Drawing.Image)(resources.GetObject("configurationSectionTitleUI.TitleImage")));
			// 
			// licenseListView
			// 
			this.licenseListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.nameColumn,
			this.valueColumn});
			this.licenseListView.FullRowSelect = true;
			this.licenseListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.licenseListView.Location = new System.Drawing.Point(12, 90);
			this.licenseListView.Name = "licenseListView";
			this.licenseListView.Size = new System.Drawing.Size(345, 180);
			this.licenseListView.TabIndex = 1;
			this.licenseListView.UseCompatibleStateImageBehavior = false;
			this.licenseListView.View = System.Windows.Forms.View.Details;
			// 
			// nameColumn
			// 
			this.nameColumn.Width = 130;
			// 
			// valueColumn
			// 
			this.valueColumn.Width = 200;
			// 
			// statusLabel
			// 
			this.statusLabel.ForeColor = System.Drawing.Color.Firebrick;
			this.statusLabel.Location = new System.Drawing.Point(9, 280);
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(348, 60);
			this.statusLabel.TabIndex = 3;
			// 
			// uploadLicenseButton
			// 
			this.uploadLicenseButton.Location = new System.Drawing.Point(217, 350);
			this.uploadLicenseButton.Name = "uploadLicenseButton";
			this.uploadLicenseButton.Size = new System.Drawing.Size(140, 23);
			this.uploadLicenseButton.TabIndex = 2;
			this.uploadLicenseButton.Text = "Upload License File...";
			this.uploadLicenseButton.UseVisualStyleBackColor = true;
			this.uploadLicenseButton.Click += new System.EventHandler(this.UploadLicenseButton_Click);
			// 
			// LicensingInformationUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.uploadLicenseButton);
			this.Controls.Add(this.statusLabel);
			this.Controls.Add(this.licenseListView);
			this.Controls.Add(this.configurationSectionTitleUI);
			this.Name = "LicensingInformationUI";
			this.Size = new System.Drawing.Size(375, 390);
			this.ResumeLayout(false);
		}

		#endregion

		private CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI configurationSectionTitleUI;
		private System.Windows.Forms.ListView licenseListView;
		private System.Windows.Forms.ColumnHeader nameColumn;
		private System.Windows.Forms.ColumnHeader valueColumn;
		private System.Windows.Forms.Label statusLabel;
		private System.Windows.Forms.Button uploadLicenseButton;
	}
}

namespace CALSANEX.XIA.Links.Client
{
	partial class UserFavoritesUI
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserFavoritesUI));
			this.configurationSectionTitleUI = new CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
			this.removeOrphanedUserFavoritesButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// configurationSectionTitleUI
			// 
			this.configurationSectionTitleUI.BackColor = System.Drawing.Color.Transparent;
			this.configurationSectionTitleUI.Description = "Removes from every user's favorites the shortcuts that no longer exist.";
			this.configurationSectionTitleUI.Dock = System.Windows.Forms.DockStyle.Top;
			this.configurationSectionTitleUI.Location = new System.Drawing.Point(0, 0);
			this.configurationSectionTitleUI.MaximumSize = new System.Drawing.Size(1000, 80);
			this.configurationSectionTitleUI.MinimumSize = new System.Drawing.Size(0, 80);
			this.configurationSectionTitleUI.Name = "configurationSectionTitleUI";
			this.configurationSectionTitleUI.Size = new System.Drawing.Size(375, 80);
			this.configurationSectionTitleUI.TabIndex = 0;
			this.configurationSectionTitleUI.TabStop = false;
			this.configurationSectionTitleUI.Text = "User Favorites";
			this.configurationSectionTitleUI.TitleImage = ((System.Drawing.Image)(resources.GetObject("configurationSectionTitleUI.TitleImage")));
			// 
			// removeOrphanedUserFavoritesButton
			// 
			this.removeOrphanedUserFavoritesButton.Location = new System.Drawing.Point(12, 93);
			this.removeOrphanedUserFavoritesButton.Name = "removeOrphanedUserFavoritesButton";
			this.removeOrphanedUserFavoritesButton.Size = new System.Drawing.Size(180, 23);
			this.removeOrphanedUserFavoritesButton.TabIndex = 1;
			this.removeOrphanedUserFavoritesButton.Text = "Remove Orphaned Favorites";
			this.removeOrphanedUserFavoritesButton.UseVisualStyleBackColor = true;
			this.removeOrphanedUserFavoritesButton.Click += new System.EventHandler(this.RemoveOrphanedUserFavoritesButton_Click);
			// 
			// UserFavoritesUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.removeOrphanedUserFavoritesButton);
			this.Controls.Add(this.configurationSectionTitleUI);
			this.Name = "UserFavoritesUI";
			this.Size = new System.Drawing.Size(375, 201);
			this.ResumeLayout(false);
		}

		#endregion

		private CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI configurationSectionTitleUI;
		private System.Windows.Forms.Button removeOrphanedUserFavoritesButton;
	}
}

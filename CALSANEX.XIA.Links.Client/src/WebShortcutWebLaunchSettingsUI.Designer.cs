namespace CALSANEX.XIA.Links.Client
{
   partial class WebShortcutWebLaunchSettingsUI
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebShortcutWebLaunchSettingsUI));
         this.configurationSectionTitleUI = new CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
         this.urlLabel = new System.Windows.Forms.Label();
         this.urlTextBox = new System.Windows.Forms.TextBox();
         this.SuspendLayout();
         // 
         // configurationSectionTitleUI
         // 
         this.configurationSectionTitleUI.BackColor = System.Drawing.Color.Transparent;
         this.configurationSectionTitleUI.Description = "The web site launch settings.";
         this.configurationSectionTitleUI.Dock = System.Windows.Forms.DockStyle.Top;
         this.configurationSectionTitleUI.Location = new System.Drawing.Point(0, 0);
         this.configurationSectionTitleUI.MaximumSize = new System.Drawing.Size(1000, 80);
         this.configurationSectionTitleUI.MinimumSize = new System.Drawing.Size(0, 80);
         this.configurationSectionTitleUI.Name = "configurationSectionTitleUI";
         this.configurationSectionTitleUI.Size = new System.Drawing.Size(372, 80);
         this.configurationSectionTitleUI.TabIndex = 0;
         this.configurationSectionTitleUI.TabStop = false;
         this.configurationSectionTitleUI.Text = "Web Settings";
         this.configurationSectionTitleUI.TitleImage = ((System.Drawing.Image)(resources.GetObject("configurationSectionTitleUI.TitleImage")));
         // 
         // urlLabel
         // 
         this.urlLabel.AutoSize = true;
         this.urlLabel.Location = new System.Drawing.Point(9, 83);
         this.urlLabel.Name = "urlLabel";
         this.urlLabel.Size = new System.Drawing.Size(29, 13);
         this.urlLabel.TabIndex = 2;
         this.urlLabel.Text = "URL";
         // 
         // urlTextBox
         // 
         this.urlTextBox.Location = new System.Drawing.Point(12, 99);
         this.urlTextBox.Name = "urlTextBox";
         this.urlTextBox.Size = new System.Drawing.Size(345, 20);
         this.urlTextBox.TabIndex = 1;
         // 
         // WebShortcutWebLaunchSettingsUI
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.urlTextBox);
         this.Controls.Add(this.urlLabel);
         this.Controls.Add(this.configurationSectionTitleUI);
         this.Name = "WebShortcutWebLaunchSettingsUI";
         this.Size = new System.Drawing.Size(372, 201);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion

      private CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI configurationSectionTitleUI;
      private System.Windows.Forms.Label urlLabel;
      private System.Windows.Forms.TextBox urlTextBox;
   }
}

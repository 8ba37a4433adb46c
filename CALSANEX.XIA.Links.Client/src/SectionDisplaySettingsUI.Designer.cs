namespace CALSANEX.XIA.Links.Client
{
   partial class SectionDisplaySettingsUI
   {
      private System.ComponentModel.IContainer components;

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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SectionDisplaySettingsUI));
         this.configurationSectionTitleUI = new CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
         this.expandNavigationCheckBox = new System.Windows.Forms.CheckBox();
         this.SuspendLayout();
         // 
         // configurationSectionTitleUI
         // 
         this.configurationSectionTitleUI.BackColor = System.Drawing.Color.Transparent;
         this.configurationSectionTitleUI.Description = "The display configuration of the section.";
         this.configurationSectionTitleUI.Dock = System.Windows.Forms.DockStyle.Top;
         this.configurationSectionTitleUI.Location = new System.Drawing.Point(0, 0);
         this.configurationSectionTitleUI.MaximumSize = new System.Drawing.Size(1000, 80);
         this.configurationSectionTitleUI.MinimumSize = new System.Drawing.Size(0, 80);
         this.configurationSectionTitleUI.Name = "configurationSectionTitleUI";
         this.configurationSectionTitleUI.Size = new System.Drawing.Size(375, 80);
         this.configurationSectionTitleUI.TabIndex = 1;
         this.configurationSectionTitleUI.TabStop = false;
         this.configurationSectionTitleUI.Text = "Display Settings";
         this.configurationSectionTitleUI.TitleImage = ((System.Drawing.Image)(resources.GetObject("configurationSectionTitleUI.TitleImage")));
         // 
         // expandNavigationCheckBox
         // 
         this.expandNavigationCheckBox.AutoSize = true;
         this.expandNavigationCheckBox.Location = new System.Drawing.Point(9, 93);
         this.expandNavigationCheckBox.Name = "expandNavigationCheckBox";
         this.expandNavigationCheckBox.Size = new System.Drawing.Size(155, 17);
         this.expandNavigationCheckBox.TabIndex = 15;
         this.expandNavigationCheckBox.Text = "Expand the section on load";
         this.expandNavigationCheckBox.UseVisualStyleBackColor = true;
         // 
         // SectionDisplaySettingsUI
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.expandNavigationCheckBox);
         this.Controls.Add(this.configurationSectionTitleUI);
         this.Name = "SectionDisplaySettingsUI";
         this.Size = new System.Drawing.Size(375, 335);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion

      private CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI configurationSectionTitleUI;
      private System.Windows.Forms.CheckBox expandNavigationCheckBox;
   }
}

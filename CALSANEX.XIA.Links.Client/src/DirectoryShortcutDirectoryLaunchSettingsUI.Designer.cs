namespace CALSANEX.XIA.Links.Client
{
   partial class DirectoryShortcutDirectoryLaunchSettingsUI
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DirectoryShortcutDirectoryLaunchSettingsUI));
         this.configurationSectionTitleUI = new CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
         this.pathLabel = new System.Windows.Forms.Label();
         this.pathTextBox = new System.Windows.Forms.TextBox();
         this.browseButton = new System.Windows.Forms.Button();
         this.windowStyleLabel = new System.Windows.Forms.Label();
         this.windowStyleComboBox = new System.Windows.Forms.ComboBox();
         this.SuspendLayout();
         // 
         // configurationSectionTitleUI
         // 
         this.configurationSectionTitleUI.BackColor = System.Drawing.Color.Transparent;
         this.configurationSectionTitleUI.Description = "The directory launch settings.";
         this.configurationSectionTitleUI.Dock = System.Windows.Forms.DockStyle.Top;
         this.configurationSectionTitleUI.Location = new System.Drawing.Point(0, 0);
         this.configurationSectionTitleUI.MaximumSize = new System.Drawing.Size(1000, 80);
         this.configurationSectionTitleUI.MinimumSize = new System.Drawing.Size(0, 80);
         this.configurationSectionTitleUI.Name = "configurationSectionTitleUI";
         this.configurationSectionTitleUI.Size = new System.Drawing.Size(372, 80);
         this.configurationSectionTitleUI.TabIndex = 0;
         this.configurationSectionTitleUI.TabStop = false;
         this.configurationSectionTitleUI.Text = "Directory Settings";
         this.configurationSectionTitleUI.TitleImage = ((System.Drawing.Image)(resources.GetObject("configurationSectionTitleUI.TitleImage")));
         // 
         // pathLabel
         // 
         this.pathLabel.AutoSize = true;
         this.pathLabel.Location = new System.Drawing.Point(9, 83);
         this.pathLabel.Name = "pathLabel";
         this.pathLabel.Size = new System.Drawing.Size(29, 13);
         this.pathLabel.TabIndex = 10;
         this.pathLabel.Text = "Path";
         // 
         // pathTextBox
         // 
         this.pathTextBox.Location = new System.Drawing.Point(12, 99);
         this.pathTextBox.Name = "pathTextBox";
         this.pathTextBox.Size = new System.Drawing.Size(345, 20);
         this.pathTextBox.TabIndex = 1;
         // 
         // browseButton
         // 
         this.browseButton.Location = new System.Drawing.Point(264, 125);
         this.browseButton.Name = "browseButton";
         this.browseButton.Size = new System.Drawing.Size(93, 23);
         this.browseButton.TabIndex = 2;
         this.browseButton.Text = "Browse";
         this.browseButton.UseVisualStyleBackColor = true;
         this.browseButton.Click += new System.EventHandler(this.BrowseButton_Click);
         // 
         // windowStyleLabel
         // 
         this.windowStyleLabel.AutoSize = true;
         this.windowStyleLabel.Location = new System.Drawing.Point(9, 160);
         this.windowStyleLabel.Name = "windowStyleLabel";
         this.windowStyleLabel.Size = new System.Drawing.Size(72, 13);
         this.windowStyleLabel.TabIndex = 11;
         this.windowStyleLabel.Text = "Window Style";
         // 
         // windowStyleComboBox
         // 
         this.windowStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.windowStyleComboBox.FormattingEnabled = true;
         this.windowStyleComboBox.Items.AddRange(new object[] {
            "Normal",
            "Minimized",
            "Maximized"});
         this.windowStyleComboBox.Location = new System.Drawing.Point(12, 176);
         this.windowStyleComboBox.Name = "windowStyleComboBox";
         this.windowStyleComboBox.Size = new System.Drawing.Size(345, 21);
         this.windowStyleComboBox.TabIndex = 3;
         // 
         // DirectoryShortcutDirectoryLaunchSettingsUI
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.windowStyleComboBox);
         this.Controls.Add(this.windowStyleLabel);
         this.Controls.Add(this.browseButton);
         this.Controls.Add(this.pathTextBox);
         this.Controls.Add(this.pathLabel);
         this.Controls.Add(this.configurationSectionTitleUI);
         this.Name = "DirectoryShortcutDirectoryLaunchSettingsUI";
         this.Size = new System.Drawing.Size(372, 250);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion

      private CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI configurationSectionTitleUI;
      private System.Windows.Forms.Label pathLabel;
      private System.Windows.Forms.TextBox pathTextBox;
      private System.Windows.Forms.Button browseButton;
      private System.Windows.Forms.Label windowStyleLabel;
      private System.Windows.Forms.ComboBox windowStyleComboBox;
   }
}

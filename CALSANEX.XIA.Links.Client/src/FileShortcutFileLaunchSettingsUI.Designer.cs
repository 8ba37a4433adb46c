namespace CALSANEX.XIA.Links.Client
{
   partial class FileShortcutFileLaunchSettingsUI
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileShortcutFileLaunchSettingsUI));
         this.searchLocationsLabel = new System.Windows.Forms.Label();
         this.browseButton = new System.Windows.Forms.Button();
         this.commandLineParametersTextBox = new System.Windows.Forms.TextBox();
         this.commandLineParametersLabel = new System.Windows.Forms.Label();
         this.elevationModeLabel = new System.Windows.Forms.Label();
         this.elevationModeComboBox = new System.Windows.Forms.ComboBox();
         this.workingDirectoryTextBox = new System.Windows.Forms.TextBox();
         this.workingDirectoryLabel = new System.Windows.Forms.Label();
         this.windowStyleComboBox = new System.Windows.Forms.ComboBox();
         this.windowStyleLabel = new System.Windows.Forms.Label();
         this.searchLocationsTextBox = new CALSANEX.Windows.UI.MultiValueTextBox();
         this.configurationSectionTitleUI = new CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
         this.excludeFileExistenceCheckCheckBox = new System.Windows.Forms.CheckBox();
         this.SuspendLayout();
         // 
         // searchLocationsLabel
         // 
         this.searchLocationsLabel.AutoSize = true;
         this.searchLocationsLabel.Location = new System.Drawing.Point(9, 83);
         this.searchLocationsLabel.Name = "searchLocationsLabel";
         this.searchLocationsLabel.Size = new System.Drawing.Size(90, 13);
         this.searchLocationsLabel.TabIndex = 12;
         this.searchLocationsLabel.Text = "Search Locations";
         // 
         // browseButton
         // 
         this.browseButton.Location = new System.Drawing.Point(264, 153);
         this.browseButton.Name = "browseButton";
         this.browseButton.Size = new System.Drawing.Size(93, 23);
         this.browseButton.TabIndex = 1;
         this.browseButton.Text = "Browse";
         this.browseButton.UseVisualStyleBackColor = true;
         this.browseButton.Click += new System.EventHandler(this.BrowseButton_Click);
         // 
         // commandLineParametersTextBox
         // 
         this.commandLineParametersTextBox.Location = new System.Drawing.Point(12, 207);
         this.commandLineParametersTextBox.Name = "commandLineParametersTextBox";
         this.commandLineParametersTextBox.Size = new System.Drawing.Size(345, 20);
         this.commandLineParametersTextBox.TabIndex = 3;
         // 
         // commandLineParametersLabel
         // 
         this.commandLineParametersLabel.AutoSize = true;
         this.commandLineParametersLabel.Location = new System.Drawing.Point(9, 191);
         this.commandLineParametersLabel.Name = "commandLineParametersLabel";
         this.commandLineParametersLabel.Size = new System.Drawing.Size(133, 13);
         this.commandLineParametersLabel.TabIndex = 16;
         this.commandLineParametersLabel.Text = "Command Line Parameters";
         // 
         // elevationModeLabel
         // 
         this.elevationModeLabel.AutoSize = true;
         this.elevationModeLabel.Location = new System.Drawing.Point(9, 289);
         this.elevationModeLabel.Name = "elevationModeLabel";
         this.elevationModeLabel.Size = new System.Drawing.Size(81, 13);
         this.elevationModeLabel.TabIndex = 17;
         this.elevationModeLabel.Text = "Elevation Mode";
         // 
         // elevationModeComboBox
         // 
         this.elevationModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.elevationModeComboBox.FormattingEnabled = true;
         this.elevationModeComboBox.Items.AddRange(new object[] {
            "Run as the current user",
            "Run as administrator",
            "Prompt for credentials"});
         this.elevationModeComboBox.Location = new System.Drawing.Point(12, 305);
         this.elevationModeComboBox.Name = "elevationModeComboBox";
         this.elevationModeComboBox.Size = new System.Drawing.Size(345, 21);
         this.elevationModeComboBox.TabIndex = 5;
         // 
         // workingDirectoryTextBox
         // 
         this.workingDirectoryTextBox.Location = new System.Drawing.Point(12, 256);
         this.workingDirectoryTextBox.Name = "workingDirectoryTextBox";
         this.workingDirectoryTextBox.Size = new System.Drawing.Size(345, 20);
         this.workingDirectoryTextBox.TabIndex = 4;
         // 
         // workingDirectoryLabel
         // 
         this.workingDirectoryLabel.AutoSize = true;
         this.workingDirectoryLabel.Location = new System.Drawing.Point(9, 240);
         this.workingDirectoryLabel.Name = "workingDirectoryLabel";
         this.workingDirectoryLabel.Size = new System.Drawing.Size(92, 13);
         this.workingDirectoryLabel.TabIndex = 20;
         this.workingDirectoryLabel.Text = "Working Directory";
         // 
         // windowStyleComboBox
         // 
         this.windowStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.windowStyleComboBox.FormattingEnabled = true;
         this.windowStyleComboBox.Items.AddRange(new object[] {
            "Normal",
            "Minimized",
            "Maximized"});
         this.windowStyleComboBox.Location = new System.Drawing.Point(12, 355);
         this.windowStyleComboBox.Name = "windowStyleComboBox";
         this.windowStyleComboBox.Size = new System.Drawing.Size(345, 21);
         this.windowStyleComboBox.TabIndex = 6;
         // 
         // windowStyleLabel
         // 
         this.windowStyleLabel.AutoSize = true;
         this.windowStyleLabel.Location = new System.Drawing.Point(9, 339);
         this.windowStyleLabel.Name = "windowStyleLabel";
         this.windowStyleLabel.Size = new System.Drawing.Size(72, 13);
         this.windowStyleLabel.TabIndex = 21;
         this.windowStyleLabel.Text = "Window Style";
         // 
         // searchLocationsTextBox
         // 
         this.searchLocationsTextBox.AcceptsReturn = true;
         this.searchLocationsTextBox.Location = new System.Drawing.Point(12, 99);
         this.searchLocationsTextBox.Multiline = true;
         this.searchLocationsTextBox.Name = "searchLocationsTextBox";
         this.searchLocationsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
         this.searchLocationsTextBox.Size = new System.Drawing.Size(345, 49);
         this.searchLocationsTextBox.TabIndex = 0;
         this.searchLocationsTextBox.Values = ((CALSANEX.Support.SerializableStringCollection)(resources.GetObject("searchLocationsTextBox.Values")));
         this.searchLocationsTextBox.WordWrap = false;
         this.searchLocationsTextBox.Leave += new System.EventHandler(this.SearchLocationsTextBox_Leave);
         // 
         // configurationSectionTitleUI
         // 
         this.configurationSectionTitleUI.BackColor = System.Drawing.Color.Transparent;
         this.configurationSectionTitleUI.Description = "The file or application launch settings.";
         this.configurationSectionTitleUI.Dock = System.Windows.Forms.DockStyle.Top;
         this.configurationSectionTitleUI.Location = new System.Drawing.Point(0, 0);
         this.configurationSectionTitleUI.MaximumSize = new System.Drawing.Size(1000, 80);
         this.configurationSectionTitleUI.MinimumSize = new System.Drawing.Size(0, 80);
         this.configurationSectionTitleUI.Name = "configurationSectionTitleUI";
         this.configurationSectionTitleUI.Size = new System.Drawing.Size(372, 80);
         this.configurationSectionTitleUI.TabIndex = 1;
         this.configurationSectionTitleUI.TabStop = false;
         this.configurationSectionTitleUI.Text = "File Settings";
         this.configurationSectionTitleUI.TitleImage = ((System.Drawing.Image)(resources.GetObject("configurationSectionTitleUI.TitleImage")));
         // 
         // excludeFileExistenceCheckCheckBox
         // 
         this.excludeFileExistenceCheckCheckBox.AutoSize = true;
         this.excludeFileExistenceCheckCheckBox.Location = new System.Drawing.Point(12, 155);
         this.excludeFileExistenceCheckCheckBox.Name = "excludeFileExistenceCheckCheckBox";
         this.excludeFileExistenceCheckCheckBox.Size = new System.Drawing.Size(161, 17);
         this.excludeFileExistenceCheckCheckBox.TabIndex = 2;
         this.excludeFileExistenceCheckCheckBox.Text = "Exclude file existence check";
         this.excludeFileExistenceCheckCheckBox.UseVisualStyleBackColor = true;
         // 
         // FileShortcutFileLaunchSettingsUI
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.excludeFileExistenceCheckCheckBox);
         this.Controls.Add(this.windowStyleComboBox);
         this.Controls.Add(this.windowStyleLabel);
         this.Controls.Add(this.workingDirectoryTextBox);
         this.Controls.Add(this.workingDirectoryLabel);
         this.Controls.Add(this.elevationModeComboBox);
         this.Controls.Add(this.elevationModeLabel);
         this.Controls.Add(this.commandLineParametersTextBox);
         this.Controls.Add(this.commandLineParametersLabel);
         this.Controls.Add(this.browseButton);
         this.Controls.Add(this.searchLocationsTextBox);
         this.Controls.Add(this.searchLocationsLabel);
         this.Controls.Add(this.configurationSectionTitleUI);
         this.Name = "FileShortcutFileLaunchSettingsUI";
         this.Size = new System.Drawing.Size(372, 412);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion

      private CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI configurationSectionTitleUI;
      private System.Windows.Forms.Label searchLocationsLabel;
      private CALSANEX.Windows.UI.MultiValueTextBox searchLocationsTextBox;
      private System.Windows.Forms.Button browseButton;
      private System.Windows.Forms.TextBox commandLineParametersTextBox;
      private System.Windows.Forms.Label commandLineParametersLabel;
      private System.Windows.Forms.Label elevationModeLabel;
      private System.Windows.Forms.ComboBox elevationModeComboBox;
      private System.Windows.Forms.TextBox workingDirectoryTextBox;
      private System.Windows.Forms.Label workingDirectoryLabel;
      private System.Windows.Forms.ComboBox windowStyleComboBox;
      private System.Windows.Forms.Label windowStyleLabel;
      private System.Windows.Forms.CheckBox excludeFileExistenceCheckCheckBox;
   }
}

/*
 * A Windows Forms user control that edits a ClientWindowSettings object: title bar text, window
 * state, close button visibility, window width and height, and whether a user-set size is saved.
 * Assigning Settings stores a clone and loads every field into its control. Reading Settings first
 * commits all the controls back into that clone and then returns it. The window state is exchanged
 * with the combo box as a string, and the width and height boxes are raised to minimum values when
 * focus leaves them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CALSANEX.Windows.UI;
using CALSANEX.XIA.Links.Server.Model;

namespace CALSANEX.XIA.Links.Client
{
	/// <summary>
	/// Allows modification of the client window settings
	/// </summary>
    public class ClientWindowSettingsUI : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components = null;
		
        [NonSerialized()]
        private ClientWindowSettings settings = new ClientWindowSettings();
        private CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI configurationSectionTitleUI;
        private CheckBox showCloseButtonCheckBox;
        private TextBox titleBarTextTextBox;
        private Label titleBarTextLabel;
        private CALSANEX.Windows.UI.AdvancedComboBox windowStateComboBox;
        private Label windowStateLabel;
        private GroupBox windowSizeGroupBox;
        private Label label2;
        private SignedIntegerTextBox widthTextBox;
        private SignedIntegerTextBox heightTextBox;
        private CheckBox saveWindowSizeCheckBox;
        private Label heightLabel;
        private Label widthLabel;

        /// <summary>
        /// Initializes a new instance of this class
        /// </summary>
		public ClientWindowSettingsUI()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the settings
        /// </summary>
        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ClientWindowSettings Settings
		{
			// The returned object is the held instance itself, so each later read overwrites its
			// fields with the current control values.
			get { CommitSettings(); return (this.settings); }
            // Cloning keeps the caller's object unchanged until Settings is read back.
            set { this.settings = value.Clone(); LoadSettings(); }
        }

        private void LoadSettings()
        {
            // Convert.ToString of an enum yields its member name, for example "Maximized". That
            // name matches the Value strings given to the combo items in InitializeComponent.
            this.windowStateComboBox.SelectedValue = Convert.ToString(settings.WindowState);
            this.showCloseButtonCheckBox.Checked = settings.ShowCloseButton;
            this.titleBarTextTextBox.Text = settings.TitleBarText;
            this.widthTextBox.Value = settings.Width;
            this.heightTextBox.Value = settings.Height;
            this.saveWindowSizeCheckBox.Checked = settings.SaveWindowSize;
        }

        private void CommitSettings()
        {
            // Parses case-insensitively, so "maximized" maps to ClientWindowState.Maximized.
            // Enum.Parse throws if the selected value is null or names no member.
            this.settings.WindowState = (ClientWindowState)Enum.Parse(typeof(ClientWindowState), (string)windowStateComboBox.SelectedValue, true);
            this.settings.ShowCloseButton = showCloseButtonCheckBox.Checked;
            this.settings.TitleBarText = titleBarTextTextBox.Text;
            this.settings.Width = widthTextBox.Value;
            this.settings.Height = heightTextBox.Value;
            this.settings.SaveWindowSize = saveWindowSizeCheckBox.Checked;
        }

        /// <summary>
        /// The width is only corrected when the box loses focus: typing 600 becomes 750, while 800
        /// is kept. A value below 750 loaded through LoadSettings stays until the box is visited.
        /// </summary>
        private void WidthTextBox_Leave(object sender, EventArgs e)
        {
            if (widthTextBox.Value < 750)
            {
                widthTextBox.Value = 750;
            }
        }

        /// <summary>
        /// The same rule applies to height with a floor of 450, for example 300 becomes 450. No
        /// upper limit is applied.
        /// </summary>
        private void HeightTextBox_Leave(object sender, EventArgs e)
        {
            if( heightTextBox.Value < 450)
            {
                heightTextBox.Value = 450;
            }
        }
        #region Microsoft Generated Code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientWindowSettingsUI));
            CALSANEX.Windows.UI.ComboBoxItem normalItem = new CALSANEX.Windows.UI.ComboBoxItem();
            CALSANEX.Windows.UI.ComboBoxItem minimizedItem = new CALSANEX.Windows.UI.ComboBoxItem();
            CALSANEX.Windows.UI.ComboBoxItem maximizedItem = new CALSANEX.Windows.UI.ComboBoxItem();
            this.configurationSectionTitleUI = new CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
            this.showCloseButtonCheckBox = new System.Windows.Forms.CheckBox();
            this.titleBarTextTextBox = new System.Windows.Forms.TextBox();
            this.titleBarTextLabel = new System.Windows.Forms.Label();
            this.windowStateComboBox = new CALSANEX.Windows.UI.AdvancedComboBox();
            this.windowStateLabel = new System.Windows.Forms.Label();
            this.windowSizeGroupBox = new System.Windows.Forms.GroupBox();
            this.heightLabel = new System.Windows.Forms.Label();
            this.widthLabel = new System.Windows.Forms.Label();
            this.saveWindowSizeCheckBox = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.heightTextBox = new CALSANEX.Windows.UI.SignedIntegerTextBox();
            this.widthTextBox = new CALSANEX.Windows.UI.SignedIntegerTextBox();
            this.windowSizeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // configurationSectionTitleUI
            // 
            this.configurationSectionTitleUI.BackColor = System.Drawing.Color.Transparent;
            this.configurationSectionTitleUI.Description = "The window related configuration for the client settings.";
            this.configurationSectionTitleUI.Dock = System.Windows.Forms.DockStyle.Top;
            this.configurationSectionTitleUI.Location = new System.Drawing.Point(0, 0);
            this.configurationSectionTitleUI.MaximumSize = new System.Drawing.Size(1000, 80);
            this.configurationSectionTitleUI.MinimumSize = new System.Drawing.Size(0, 80);
            this.configurationSectionTitleUI.Name = "configurationSectionTitleUI";
            this.configurationSectionTitleUI.Size = new System.Drawing.Size(410, 80);
            this.configurationSectionTitleUI.TabIndex = 0;
            this.configurationSectionTitleUI.TabStop = false;
            this.configurationSectionTitleUI.Text = "Window Settings";
            this.configurationSectionTitleUI.TitleImage = ((System.Drawing.Image)(resources.GetObject("configurationSectionTitleUI.TitleImage")));
            // 
            // showCloseButtonCheckBox
            // 
            this.showCloseButtonCheckBox.AutoSize = true;
            this.showCloseButtonCheckBox.Location = new System.Drawing.Point(12, 204);
            this.showCloseButtonCheckBox.Name = "showCloseButtonCheckBox";
            this.showCloseButtonCheckBox.Size = new System.Drawing.Size(132, 17);
            this.showCloseButtonCheckBox.TabIndex = 2;
            this.showCloseButtonCheckBox.Text = "Show the close button";
            this.showCloseButtonCheckBox.UseVisualStyleBackColor = true;
            // 
            // titleBarTextTextBox
            // 
            this.titleBarTextTextBox.Location = new System.Drawing.Point(12, 109);
            this.titleBarTextTextBox.Name = "titleBarTextTextBox";
            this.titleBarTextTextBox.Size = new System.Drawing.Size(340, 20);
            this.titleBarTextTextBox.TabIndex = 0;
            // 
            // titleBarTextLabel
            // 
            this.titleBarTextLabel.AutoSize = true;
            this.titleBarTextLabel.Location = new System.Drawing.Point(9, 93);
            this.titleBarTextLabel.Name = "titleBarTextLabel";
            this.titleBarTextLabel.Size = new System.Drawing.Size(70, 13);
            this.titleBarTextLabel.TabIndex = 13;
            this.titleBarTextLabel.Text = "Title Bar Text";
            // 
            // windowStateComboBox
            // 
            this.windowStateComboBox.AllowPaste = true;
            this.windowStateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.windowStateComboBox.FormattingEnabled = true;
            normalItem.Text = "Normal";
            normalItem.Value = "Normal";
            normalItem.ValueString = "Normal";
            minimizedItem.Text = "Minimized";
            minimizedItem.Value = "Minimized";
            minimizedItem.ValueString = "Minimized";
            maximizedItem.Text = "Maximized";
            maximizedItem.Value = "Maximized";
            maximizedItem.ValueString = "Maximized";
            this.windowStateComboBox.Items.AddRange(new object[] {
            normalItem,
            minimizedItem,
            maximizedItem});
            this.windowStateComboBox.Location = new System.Drawing.Point(12, 162);
            this.windowStateComboBox.Name = "windowStateComboBox";
            this.windowStateComboBox.SelectedItem = null;
            this.windowStateComboBox.Size = new System.Drawing.Size(340, 21);
            this.windowStateComboBox.TabIndex = 1;
            // 
            // windowStateLabel
            // 
            this.windowStateLabel.AutoSize = true;
            this.windowStateLabel.Location = new System.Drawing.Point(9, 146);
            this.windowStateLabel.Name = "windowStateLabel";
            this.windowStateLabel.Size = new System.Drawing.Size(74, 13);
            this.windowStateLabel.TabIndex = 15;
            this.windowStateLabel.Text = "Window State";
            // 
            // windowSizeGroupBox
            // 
            this.windowSizeGroupBox.Controls.Add(this.heightLabel);
            this.windowSizeGroupBox.Controls.Add(this.widthLabel);
            this.windowSizeGroupBox.Controls.Add(this.saveWindowSizeCheckBox);
            this.windowSizeGroupBox.Controls.Add(this.label2);
            this.windowSizeGroupBox.Controls.Add(this.heightTextBox);
            this.windowSizeGroupBox.Controls.Add(this.widthTextBox);
            this.windowSizeGroupBox.Location = new System.Drawing.Point(12, 243);
            this.windowSizeGroupBox.Name = "windowSizeGroupBox";
            this.windowSizeGroupBox.Size = new System.Drawing.Size(340, 110);
            this.windowSizeGroupBox.TabIndex = 3;
            this.windowSizeGroupBox.TabStop = false;
            this.windowSizeGroupBox.Text = "Window Size";
            // 
            // heightLabel
            // 
            this.heightLabel.AutoSize = true;
            this.heightLabel.Location = new System.Drawing.Point(92, 26);
            this.heightLabel.Name = "heightLabel";
            this.heightLabel.Size = new System.Drawing.Size(38, 13);
            this.heightLabel.TabIndex = 17;
            this.heightLabel.Text = "Height";
            // 
            // widthLabel
            // 
            this.widthLabel.AutoSize = true;
            this.widthLabel.Location = new System.Drawing.Point(19, 26);
            this.widthLabel.Name = "widthLabel";
            this.widthLabel.Size = new System.Drawing.Size(35, 13);
            this.widthLabel.TabIndex = 16;
            this.widthLabel.Text = "Width";
            // 
            // saveWindowSizeCheckBox
            // 
            this.saveWindowSizeCheckBox.AutoSize = true;
            this.saveWindowSizeCheckBox.Location = new System.Drawing.Point(22, 75);
            this.saveWindowSizeCheckBox.Name = "saveWindowSizeCheckBox";
            this.saveWindowSizeCheckBox.Size = new System.Drawing.Size(201, 17);
            this.saveWindowSizeCheckBox.TabIndex = 16;
            this.saveWindowSizeCheckBox.Text = "Save the window size set by the user";
            this.saveWindowSizeCheckBox.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(78, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(12, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "x";
            // 
            // heightTextBox
            // 
            this.heightTextBox.DefaultValue = 0;
            this.heightTextBox.Location = new System.Drawing.Point(95, 42);
            this.heightTextBox.MaxLength = 10;
            this.heightTextBox.Name = "heightTextBox";
            this.heightTextBox.Size = new System.Drawing.Size(50, 20);
            this.heightTextBox.TabIndex = 1;
            this.heightTextBox.Text = "0";
            this.heightTextBox.UseDefaultValueOnZero = false;
            this.heightTextBox.Leave += new System.EventHandler(this.HeightTextBox_Leave);
            // 
            // widthTextBox
            // 
            this.widthTextBox.DefaultValue = 0;
            this.widthTextBox.Location = new System.Drawing.Point(22, 42);
            this.widthTextBox.MaxLength = 10;
            this.widthTextBox.Name = "widthTextBox";
            this.widthTextBox.Size = new System.Drawing.Size(50, 20);
            this.widthTextBox.TabIndex = 0;
            this.widthTextBox.Text = "0";
            this.widthTextBox.UseDefaultValueOnZero = false;
            this.widthTextBox.Leave += new System.EventHandler(this.WidthTextBox_Leave);
            // 
            // ClientWindowSettingsUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.windowSizeGroupBox);
            this.Controls.Add(this.windowStateComboBox);
            this.Controls.Add(this.windowStateLabel);
            this.Controls.Add(this.titleBarTextTextBox);
            this.Controls.Add(this.titleBarTextLabel);
            this.Controls.Add(this.showCloseButtonCheckBox);
            this.Controls.Add(this.configurationSectionTitleUI);
            this.Name = "ClientWindowSettingsUI";
            this.Size = new System.Drawing.Size(410, 387);
            this.windowSizeGroupBox.ResumeLayout(false);
            this.windowSizeGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}

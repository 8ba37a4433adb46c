/*
 * A user control that edits a ClientSearchSettings object: one check box switches search on or
 * off, and three more in a panel choose which shortcut fields are searched. Assigning Settings
 * stores the result of value.Clone() and copies its values into the check boxes. Reading Settings
 * copies the check boxes back into that held instance before returning it. Clearing the enable box
 * disables the panel and the field boxes inside it.
 */
using CALSANEX.Windows.UI.Common;
using CALSANEX.XIA.Links.Server.Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CALSANEX.XIA.Links.Client
{
	#region Class ClientSearchSettingsUI

	/// <summary>
	/// This class represents client search settings.
	/// </summary>
	public class ClientSearchSettingsUI : UserControl
	{
		private IContainer components;
		private ConfigurationSectionTitleUI configurationSectionTitleUI;
		private CheckBox enabledCheckBox;
		private Panel settingsPanel;
		private CheckBox fileNameFieldCheckBox;
		private CheckBox descriptionFieldCheckBox;
		private CheckBox commandLineParametersCheckBox;

		/// <summary>
		/// <see cref="ClientSearchSettings"/> instance being edited.
		/// </summary>
		[NonSerialized]
		private ClientSearchSettings settings = new ClientSearchSettings();

		#region Constructors

		/// <summary>
		/// Creates a new instance of this class.
		/// </summary>
		public ClientSearchSettingsUI()
		{
			InitializeComponent();
		}

		#endregion

		#region Properties

		/// <summary>
		/// User-specific <see cref="ClientSearchSettings"/> value for this instance.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ClientSearchSettings Settings
		{
			// Each read writes the current check box states into the same held instance, so an
			// object returned by an earlier read changes again on the next read.
			get
			{
				// Commit the settings before returning them.
				CommitSettings();

				return settings;
			}
			set
			{
				// Copy the settings before editing them.
				settings = value.Clone();
				// LoadSettings must follow the assignment because it reads from the new field, not
				// from value.
				LoadSettings();
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Loads all the settings into the controls.
		/// </summary>
		private void LoadSettings()
		{
			// The designer starts this box checked, so loading Enabled = false changes the value
			// and raises CheckedChanged, which disables the panel; loading true leaves the panel
			// enabled as built.
			enabledCheckBox.Checked = settings.Enabled;
			commandLineParametersCheckBox.Checked = settings.Fields.CommandLineParameters;
			descriptionFieldCheckBox.Checked = settings.Fields.Description;
			fileNameFieldCheckBox.Checked = settings.Fields.FileName;
		}

		/// <summary>
		/// Copies all the settings from controls.
		/// </summary>
		private void CommitSettings()
		{
			settings.Enabled = enabledCheckBox.Checked;
			settings.Fields.CommandLineParameters = commandLineParametersCheckBox.Checked;
			settings.Fields.Description = descriptionFieldCheckBox.Checked;
			settings.Fields.FileName = fileNameFieldCheckBox.Checked;
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Handles the checked changed event.
		/// Causes the search settings controls to be enabled/disabled.
		/// </summary>
		private void EnabledCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			ToggleControls();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Enables/disables the search settings controls.
		/// </summary>
		private void ToggleControls()
		{
			// The panel's Enabled state cascades to the three field check boxes it contains, while
			// their Checked values are kept and still committed.
			settingsPanel.Enabled = enabledCheckBox.Checked;
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
				components.Dispose();

			// The base control must be disposed whether or not there are designer components to
			// release.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ClientSearchSettingsUI));
			configurationSectionTitleUI = new ConfigurationSectionTitleUI();
			enabledCheckBox = new CheckBox();
			settingsPanel = new Panel();
			commandLineParametersCheckBox = new CheckBox();
			fileNameFieldCheckBox = new CheckBox();
			descriptionFieldCheckBox = new CheckBox();
			settingsPanel.SuspendLayout();
			SuspendLayout();
			// 
			// configurationSectionTitleUI
			// 
			configurationSectionTitleUI.BackColor = Color.Transparent;
			configurationSectionTitleUI.Description = "Configures the search functionality within the client.";
			configurationSectionTitleUI.Dock = DockStyle.Top;
			configurationSectionTitleUI.Location = new Point(0, 0);
			configurationSectionTitleUI.MaximumSize = new Size(1000, 80);
			configurationSectionTitleUI.MinimumSize = new Size(0, 80);
			configurationSectionTitleUI.Name = "configurationSectionTitleUI";
			configurationSectionTitleUI.Size = new Size(344, 80);
			configurationSectionTitleUI.TabIndex = 0;
			configurationSectionTitleUI.TabStop = false;
			configurationSectionTitleUI.Text = "Search Settings";
			configurationSectionTitleUI.TitleImage = (Image)resources.GetObject("configurationSectionTitleUI.TitleImage");
			// 
			// enabledCheckBox
			// 
			enabledCheckBox.AutoSize = true;
			enabledCheckBox.Checked = true;
			enabledCheckBox.CheckState = CheckState.Checked;
			enabledCheckBox.Location = new Point(9, 93);
			enabledCheckBox.Name = "enabledCheckBox";
			enabledCheckBox.Size = new Size(94, 17);
			enabledCheckBox.TabIndex = 0;
			enabledCheckBox.Text = "Enable search";
			enabledCheckBox.UseVisualStyleBackColor = true;
			enabledCheckBox.CheckedChanged += new EventHandler(EnabledCheckBox_CheckedChanged);
			// 
			// settingsPanel
			// 
			settingsPanel.Controls.Add(commandLineParametersCheckBox);
			settingsPanel.Controls.Add(fileNameFieldCheckBox);
			settingsPanel.Controls.Add(descriptionFieldCheckBox);
			settingsPanel.Location = new Point(30, 120);
			settingsPanel.Name = "settingsPanel";
			settingsPanel.Size = new Size(285, 114);
			settingsPanel.TabIndex = 1;
			// 
			// commandLineParametersCheckBox
			// 
			commandLineParametersCheckBox.AutoSize = true;
			commandLineParametersCheckBox.Checked = true;
			commandLineParametersCheckBox.CheckState = CheckState.Checked;
			commandLineParametersCheckBox.Location = new Point(0, 3);
			commandLineParametersCheckBox.Name = "commandLineParametersCheckBox";
			commandLineParametersCheckBox.Size = new Size(224, 17);
			commandLineParametersCheckBox.TabIndex = 0;
			commandLineParametersCheckBox.Text = "Search shortcut command line parameters";
			commandLineParametersCheckBox.UseVisualStyleBackColor = true;
			// 
			// fileNameFieldCheckBox
			// 
			fileNameFieldCheckBox.AutoSize = true;
			fileNameFieldCheckBox.Checked = true;
			fileNameFieldCheckBox.CheckState = CheckState.Checked;
			fileNameFieldCheckBox.Location = new Point(0, 49);
			fileNameFieldCheckBox.Name = "fileNameFieldCheckBox";
			fileNameFieldCheckBox.Size = new Size(131, 17);
			fileNameFieldCheckBox.TabIndex = 2;
			fileNameFieldCheckBox.Text = "Search shortcut target";
			fileNameFieldCheckBox.UseVisualStyleBackColor = true;
			// 
			// descriptionFieldCheckBox
			// 
			descriptionFieldCheckBox.AutoSize = true;
			descriptionFieldCheckBox.Checked = true;
			descriptionFieldCheckBox.CheckState = CheckState.Checked;
			descriptionFieldCheckBox.Location = new Point(0, 26);
			descriptionFieldCheckBox.Name = "descriptionFieldCheckBox";
			descriptionFieldCheckBox.Size = new Size(155, 17);
			descriptionFieldCheckBox.TabIndex = 1;
			descriptionFieldCheckBox.Text = "Search shortcut description";
			descriptionFieldCheckBox.UseVisualStyleBackColor = true;
			// 
			// ClientSearchSettingsUI
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(settingsPanel);
			Controls.Add(enabledCheckBox);
			Controls.Add(configurationSectionTitleUI);
			Name = "ClientSearchSettingsUI";
			Size = new Size(344, 268);
			settingsPanel.ResumeLayout(false);
			settingsPanel.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}

	#endregion
}

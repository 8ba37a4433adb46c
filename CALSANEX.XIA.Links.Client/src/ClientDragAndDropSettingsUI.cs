/*
 * Edits a ClientDragAndDropSettings object through two check boxes, one for each drag direction.
 * Assigning Settings stores a clone and copies its two flags into the check boxes. Reading
 * Settings first writes the check box states back into that clone and then returns it.
 * InitializeComponent must run before either path, because both touch the check boxes.
 */
using System;
using CALSANEX.XIA.Links.Server.Model;

namespace CALSANEX.XIA.Links.Client
{
	public class ClientDragAndDropSettingsUI : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// This is the working copy the form edits. It starts as a new default instance, so reading
		/// Settings before any assignment still returns an object.
		/// </summary>
		[NonSerialized]
		private ClientDragAndDropSettings
			settings = new ClientDragAndDropSettings();

		private System.ComponentModel.IContainer components;
		private CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI configurationSectionTitleUI;
		private System.Windows.Forms.CheckBox enableFromClientMachineCheckBox;
		private System.Windows.Forms.CheckBox enableToClientMachineCheckBox;

		public ClientDragAndDropSettingsUI()
		{
			// This call is required by the Windows.Forms Form Designer.
			InitializeComponent();
		}

        /// <summary>
        /// Gets or sets the setttings that will be displayed to and accepted from 
        /// the user via this form. 
        /// </summary>
        [System.ComponentModel.Browsable( false )]
        [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
        public ClientDragAndDropSettings Settings
        {
            // The returned object is the control's own copy, so each later read overwrites its two
            // flags with whatever the check boxes show at that moment.
            get 
            {
                CommitSettings();
                return settings; 
            }
            set 
            { 
				// Cloning keeps the caller's object untouched while the user edits. A null value
				// throws here, before LoadSettings runs.
				settings = value.Clone();
                LoadSettings(); 
            }
        }

        /// <summary>
        /// Loads the setting objects into the form as defined in the 
        /// this.Settings property. Current values in the form are overwritten. 
        /// </summary>
        private void LoadSettings()
		{
			// load
			enableToClientMachineCheckBox.Checked = settings.EnableToClientMachine;
			enableFromClientMachineCheckBox.Checked = settings.EnableFromClientMachine;
		}

		/// <summary>
		/// Commits all the data in the form to the settings object as defined 
		/// in the this.Settings property. 
		/// </summary>
		private void CommitSettings()
		{
			// commit
			settings.EnableToClientMachine = enableToClientMachineCheckBox.Checked;
			settings.EnableFromClientMachine = enableFromClientMachineCheckBox.Checked;
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// On an explicit dispose only the designer's component container is released here; the
			// child controls in Controls are disposed by the base Control.
			if( disposing )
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientDragAndDropSettingsUI));
			this.configurationSectionTitleUI = new CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
			this.enableFromClientMachineCheckBox = new System.Windows.Forms.CheckBox();
			this.enableToClientMachineCheckBox = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// configurationSectionTitleUI
			// 
			this.configurationSectionTitleUI.BackColor = System.Drawing.Color.Transparent;
			this.configurationSectionTitleUI.Description = "Configures the ability to drag and drop shortcuts to and from the client.";
			this.configurationSectionTitleUI.Dock = System.Windows.Forms.DockStyle.Top;
			this.configurationSectionTitleUI.Location = new System.Drawing.Point(0, 0);
			this.configurationSectionTitleUI.MaximumSize = new System.Drawing.Size(1000, 80);
			this.configurationSectionTitleUI.MinimumSize = new System.Drawing.Size(0, 80);
			this.configurationSectionTitleUI.Name = "configurationSectionTitleUI";
			this.configurationSectionTitleUI.Size = new System.Drawing.Size(513, 80);
			this.configurationSectionTitleUI.TabIndex = 0;
			this.configurationSectionTitleUI.TabStop = false;
			this.configurationSectionTitleUI.Text = "Drag and Drop Settings";
			this.configurationSectionTitleUI.TitleImage = ((System.Drawing.Image)(resources.GetObject("configurationSectionTitleUI.TitleImage")));
			// 
			// enableFromClientMachineCheckBox
			// 
			this.enableFromClientMachineCheckBox.AutoSize = true;
			this.enableFromClientMachineCheckBox.Location = new System.Drawing.Point(9, 93);
			this.enableFromClientMachineCheckBox.Name = "enableFromClientMachineCheckBox";
			this.enableFromClientMachineCheckBox.Size = new System.Drawing.Size(222, 17);
			this.enableFromClientMachineCheckBox.TabIndex = 0;
			this.enableFromClientMachineCheckBox.Text = "Enable drag and drop from client machine";
			this.enableFromClientMachineCheckBox.UseVisualStyleBackColor = true;
			// 
			// enableToClientMachineCheckBox
			// 
			this.enableToClientMachineCheckBox.AutoSize = true;
			this.enableToClientMachineCheckBox.Location = new System.Drawing.Point(9, 116);
			this.enableToClientMachineCheckBox.Name = "enableToClientMachineCheckBox";
			this.enableToClientMachineCheckBox.Size = new System.Drawing.Size(211, 17);
			this.enableToClientMachineCheckBox.TabIndex = 1;
			this.enableToClientMachineCheckBox.Text = "Enable drag and drop to client machine";
			this.enableToClientMachineCheckBox.UseVisualStyleBackColor = true;
			// 
			// ClientDragAndDropSettingsUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.enableToClientMachineCheckBox);
			this.Controls.Add(this.enableFromClientMachineCheckBox);
			this.Controls.Add(this.configurationSectionTitleUI);
			this.Name = "ClientDragAndDropSettingsUI";
			this.Size = new System.Drawing.Size(513, 201);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion
	}
}

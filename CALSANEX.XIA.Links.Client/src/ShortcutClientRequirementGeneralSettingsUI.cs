/*
 * Edits a ShortcutClientRequirementGeneralSettings object (display name, description and enabled
 * flag) and shows a separate Identifier read-only. Assigning Settings clones the value and fills
 * the fields. Reading Settings writes the editable fields back into that clone and returns it.
 * Identifier is copied to its text box only during that load, so it should be set before Settings.
 * ImageType swaps the title picture, and IsValid and ValidateForm check the display name under
 * different rules.
 */
using System;
using System.Windows.Forms;
using CALSANEX.XIA.Links.Client.Support;
using CALSANEX.XIA.Links.Server.Model;

namespace CALSANEX.XIA.Links.Client
{
	public class ShortcutClientRequirementGeneralSettingsUI : UserControl
	{
		[NonSerialized]
		private ShortcutClientRequirementGeneralSettings
			settings = new ShortcutClientRequirementGeneralSettings();

		/// <summary>
		/// This is kept apart from the settings object, and CommitSettings never writes it back, so
		/// the read-only box only displays it.
		/// </summary>
		[NonSerialized]
        private Guid _Identifier = Guid.Empty;
        
		private ShortcutClientRequirementGeneralSettingsImageType _ImageType;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox identifierTextBox;
		private System.Windows.Forms.Label identifierLabel;
		private System.Windows.Forms.CheckBox enabledCheckBox;
		private System.Windows.Forms.TextBox descriptionTextBox;
		private System.Windows.Forms.Label descriptionLabel;
		private System.Windows.Forms.TextBox displayNameTextBox;
		private System.Windows.Forms.Label displayNameLabel;
		private CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI configurationSectionTitleUI;

		public ShortcutClientRequirementGeneralSettingsUI()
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
        public ShortcutClientRequirementGeneralSettings Settings
        {
            get 
            {
                CommitSettings();
                return settings; 
            }
            set 
            { 
                settings = value.Clone();

                LoadSettings(); 
            }
        }

        [System.ComponentModel.Browsable( false )]
        [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
        public Guid Identifier
        {
            get { return _Identifier; }
            // Changing this field does not refresh identifierTextBox. The new value appears only
            // at the next Settings assignment.
            set { _Identifier = value; }
        }

        /// <summary>
        /// Loads the setting objects into the form as defined in the 
        /// this.Settings property. Current values in the form are overwritten. 
        /// </summary>
        private void LoadSettings()
		{
			// load
			displayNameTextBox.Text = settings.DisplayName;
			// Convert.ToString gives the Guid's standard hyphenated form. If Identifier was never
			// set, this shows Guid.Empty.
			identifierTextBox.Text = Convert.ToString( Identifier );
			descriptionTextBox.Text = settings.Description;
			enabledCheckBox.Checked = settings.Enabled;
		}

		/// <summary>
		/// Commits all the data in the form to the settings object as defined 
		/// in the this.Settings property. 
		/// </summary>
		private void CommitSettings()
		{
			// commit
			settings.DisplayName = displayNameTextBox.Text;
			settings.Description = descriptionTextBox.Text;
			settings.Enabled = enabledCheckBox.Checked;
		}

		/// <summary>
		/// Gets a flag indicating if the values entered in this form are valid. 
		/// </summary>
		public bool IsValid
		{
			get
			{
				// An empty display name fails only while Enabled is checked. Checked with "" gives
				// false; unchecked with "" gives true.
				if( enabledCheckBox.Checked && string.IsNullOrEmpty( displayNameTextBox.Text ) )
				{
					// enabled, we need a display name
					return false;
				}
				return true;
			}
		}

        public void ValidateForm()
        {
            // Unlike IsValid, this rejects an empty name even when Enabled is unchecked. It moves
            // focus to the box before throwing, so the user lands on the field that needs fixing.
            if( string.IsNullOrEmpty( this.displayNameTextBox.Text ) ) 
            {
                displayNameTextBox.Focus();
                throw new ArgumentException(Resources.ShortcutClientRequirementGeneralSettingsUI.DisplayNameNotSpecifiedException);
            }
        }

		/// <summary>
		/// Gets / sets the image type.
		/// </summary>
		public ShortcutClientRequirementGeneralSettingsImageType ImageType
		{
			get
			{ 
				return _ImageType; 
			}
			set
			{
				// The enum member's name is the key into the Images resources. GetObject returns
				// null for a missing key, which leaves TitleImage null rather than throwing; a
				// resource that is not a Bitmap fails the cast.
				configurationSectionTitleUI.TitleImage = (System.Drawing.Bitmap)Resources.Images.ResourceManager.GetObject( Convert.ToString( value ) );
				_ImageType = value;
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer's component container is released here; the child controls are
			// disposed through the base class.
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShortcutClientRequirementGeneralSettingsUI));
			this.identifierTextBox = new System.Windows.Forms.TextBox();
			this.identifierLabel = new System.Windows.Forms.Label();
			this.enabledCheckBox = new System.Windows.Forms.CheckBox();
			this.descriptionTextBox = new System.Windows.Forms.TextBox();
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.displayNameTextBox = new System.Windows.Forms.TextBox();
			this.displayNameLabel = new System.Windows.Forms.Label();
			this.configurationSectionTitleUI = new CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
			this.SuspendLayout();
			// 
			// identifierTextBox
			// 
			this.identifierTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
			this.identifierTextBox.Location = new System.Drawing.Point(12, 158);
			this.identifierTextBox.Name = "identifierTextBox";
			this.identifierTextBox.ReadOnly = true;
			this.identifierTextBox.Size = new System.Drawing.Size(340, 20);
			this.identifierTextBox.TabIndex = 17;
			// 
			// identifierLabel
			// 
			this.identifierLabel.AutoSize = true;
			this.identifierLabel.Location = new System.Drawing.Point(9, 142);
			this.identifierLabel.Name = "identifierLabel";
			this.identifierLabel.Size = new System.Drawing.Size(47, 13);
			this.identifierLabel.TabIndex = 22;
			this.identifierLabel.Text = "Identifier";
			// 
			// enabledCheckBox
			// 
			this.enabledCheckBox.AutoSize = true;
			this.enabledCheckBox.Location = new System.Drawing.Point(25, 304);
			this.enabledCheckBox.Name = "enabledCheckBox";
			this.enabledCheckBox.Size = new System.Drawing.Size(65, 17);
			this.enabledCheckBox.TabIndex = 20;
			this.enabledCheckBox.Text = "Enabled";
			this.enabledCheckBox.UseVisualStyleBackColor = true;
			// 
			// descriptionTextBox
			// 
			this.descriptionTextBox.Location = new System.Drawing.Point(12, 207);
			this.descriptionTextBox.Multiline = true;
			this.descriptionTextBox.Name = "descriptionTextBox";
			this.descriptionTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.descriptionTextBox.Size = new System.Drawing.Size(340, 80);
			this.descriptionTextBox.TabIndex = 19;
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.AutoSize = true;
			this.descriptionLabel.Location = new System.Drawing.Point(9, 191);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new System.Drawing.Size(60, 13);
			this.descriptionLabel.TabIndex = 21;
			this.descriptionLabel.Text = "Description";
			// 
			// displayNameTextBox
			// 
			this.displayNameTextBox.Location = new System.Drawing.Point(12, 109);
			this.displayNameTextBox.Name = "displayNameTextBox";
			this.displayNameTextBox.Size = new System.Drawing.Size(340, 20);
			this.displayNameTextBox.TabIndex = 16;
			// 
			// displayNameLabel
			// 
			this.displayNameLabel.AutoSize = true;
			this.displayNameLabel.Location = new System.Drawing.Point(9, 93);
			this.displayNameLabel.Name = "displayNameLabel";
			this.displayNameLabel.Size = new System.Drawing.Size(72, 13);
			this.displayNameLabel.TabIndex = 18;
			this.displayNameLabel.Text = "Display Name";
			// 
			// configurationSectionTitleUI
			// 
			this.configurationSectionTitleUI.BackColor = System.Drawing.Color.Transparent;
			this.configurationSectionTitleUI.Description = "The general configuration of the client requirement.";
			this.configurationSectionTitleUI.Dock = System.Windows.Forms.DockStyle.Top;
			this.configurationSectionTitleUI.Location = new System.Drawing.Point(0, 0);
			this.configurationSectionTitleUI.MaximumSize = new System.Drawing.Size(1000, 80);
			this.configurationSectionTitleUI.MinimumSize = new System.Drawing.Size(0, 80);
			this.configurationSectionTitleUI.Name = "configurationSectionTitleUI";
			this.configurationSectionTitleUI.Size = new System.Drawing.Size(376, 80);
			this.configurationSectionTitleUI.TabIndex = 15;
			this.configurationSectionTitleUI.TabStop = false;
			this.configurationSectionTitleUI.Text = "General Settings";
			this.configurationSectionTitleUI.TitleImage = ((System.Drawing.Image)(resources.GetObject("configurationSectionTitleUI.TitleImage")));
			// 
			// ShortcutClientRequirementGeneralSettingsUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.identifierTextBox);
			this.Controls.Add(this.identifierLabel);
			this.Controls.Add(this.enabledCheckBox);
			this.Controls.Add(this.descriptionTextBox);
			this.Controls.Add(this.descriptionLabel);
			this.Controls.Add(this.displayNameTextBox);
			this.Controls.Add(this.displayNameLabel);
			this.Controls.Add(this.configurationSectionTitleUI);
			this.Name = "ShortcutClientRequirementGeneralSettingsUI";
			this.Size = new System.Drawing.Size(376, 375);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}

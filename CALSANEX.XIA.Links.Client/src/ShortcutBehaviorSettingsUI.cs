/*
 * Maps three check boxes onto the three flags of a ShortcutBehaviorSettings: favourite, available
 * offline and minimize on open. Setting Settings clones the value and ticks the boxes from it.
 * Getting Settings first copies the boxes' states back onto that stored clone. No combination of
 * boxes is rejected, so IsValid is always true and ValidateForm does nothing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CALSANEX.XIA.Links.Server.Model;

namespace CALSANEX.XIA.Links.Client
{
	public class ShortcutBehaviorSettingsUI : UserControl
	{
        [NonSerialized] private ShortcutBehaviorSettings settings = new ShortcutBehaviorSettings();

        private System.ComponentModel.IContainer components;
        private CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI configurationSectionTitleUI;
        private System.Windows.Forms.CheckBox isFavouriteCheckBox;
        private System.Windows.Forms.CheckBox minimizeOnOpenCheckBox;
        private System.Windows.Forms.CheckBox isAvailableOfflineCheckBox;

		public ShortcutBehaviorSettingsUI()
		{
			InitializeComponent();
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ShortcutBehaviorSettings Settings
        {
            get
            {
                CommitSettings();
                return this.settings;
            }

            set
            {
                this.settings = value.Clone();
                LoadSettings();
            }
        }

        private void LoadSettings()
        {
            isFavouriteCheckBox.Checked = this.settings.IsFavorite;
            isAvailableOfflineCheckBox.Checked = this.settings.IsAvailableOffline;
            minimizeOnOpenCheckBox.Checked = this.settings.MinimizeOnOpen;
        }

        private void CommitSettings()
        {
            // Writes in place on the clone held by the field. The caller then receives that same
            // object, with its flags matching the boxes.
            this.settings.IsFavorite = isFavouriteCheckBox.Checked;
            this.settings.IsAvailableOffline = isAvailableOfflineCheckBox.Checked;
            this.settings.MinimizeOnOpen = minimizeOnOpenCheckBox.Checked;
        }

        public bool IsValid
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Empty because no input here can be invalid; it can still be called the same way as the
        /// other editors' ValidateForm.
        /// </summary>
        public void ValidateForm()
        {
        }

        #region Component Designer generated code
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
		/// The favourite, offline and minimize boxes get tab indexes 0, 1 and 2, matching their
		/// top-to-bottom positions at y 93, 116 and 139.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALSANEX.XIA.Links.Client.ShortcutBehaviorSettingsUI));
            this.configurationSectionTitleUI = new CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
            this.isFavouriteCheckBox = new System.Windows.Forms.CheckBox();
            this.minimizeOnOpenCheckBox = new System.Windows.Forms.CheckBox();
            this.isAvailableOfflineCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // configurationSectionTitleUI
            // 
            this.configurationSectionTitleUI.BackColor = System.Drawing.Color.Transparent;
            this.configurationSectionTitleUI.Description = "The behavior configuration of the shortcut.";
            this.configurationSectionTitleUI.Dock = System.Windows.Forms.DockStyle.Top;
            this.configurationSectionTitleUI.Location = new System.Drawing.Point(0, 0);
            this.configurationSectionTitleUI.MaximumSize = new System.Drawing.Size(1000, 80);
            this.configurationSectionTitleUI.MinimumSize = new System.Drawing.Size(0, 80);
            this.configurationSectionTitleUI.Name = "configurationSectionTitleUI";
            this.configurationSectionTitleUI.Size = new System.Drawing.Size(375, 80);
            this.configurationSectionTitleUI.TabIndex = 1;
            this.configurationSectionTitleUI.TabStop = false;
            this.configurationSectionTitleUI.Text = "Behavior Settings";
            this.configurationSectionTitleUI.TitleImage = ((System.Drawing.Image)(resources.GetObject("configurationSectionTitleUI.TitleImage")));
            // 
            // isFavouriteCheckBox
            // 
            this.isFavouriteCheckBox.AutoSize = true;
            this.isFavouriteCheckBox.Location = new System.Drawing.Point(9, 93);
            this.isFavouriteCheckBox.Name = "isFavouriteCheckBox";
            this.isFavouriteCheckBox.Size = new System.Drawing.Size(121, 17);
            this.isFavouriteCheckBox.TabIndex = 0;
            this.isFavouriteCheckBox.Text = "Display as a favorite";
            this.isFavouriteCheckBox.UseVisualStyleBackColor = true;
            // 
            // minimizeOnOpenCheckBox
            // 
            this.minimizeOnOpenCheckBox.AutoSize = true;
            this.minimizeOnOpenCheckBox.Location = new System.Drawing.Point(9, 139);
            this.minimizeOnOpenCheckBox.Name = "minimizeOnOpenCheckBox";
            this.minimizeOnOpenCheckBox.Size = new System.Drawing.Size(244, 17);
            this.minimizeOnOpenCheckBox.TabIndex = 2;
            this.minimizeOnOpenCheckBox.Text = "Minimize XIA Links when opening this shortcut";
            this.minimizeOnOpenCheckBox.UseVisualStyleBackColor = true;
            // 
            // isAvailableOfflineCheckBox
            // 
            this.isAvailableOfflineCheckBox.AutoSize = true;
            this.isAvailableOfflineCheckBox.Location = new System.Drawing.Point(9, 116);
            this.isAvailableOfflineCheckBox.Name = "isAvailableOfflineCheckBox";
            this.isAvailableOfflineCheckBox.Size = new System.Drawing.Size(100, 17);
            this.isAvailableOfflineCheckBox.TabIndex = 1;
            this.isAvailableOfflineCheckBox.Text = "Available offline";
            this.isAvailableOfflineCheckBox.UseVisualStyleBackColor = true;
            // 
            // ShortcutBehaviorSettingsUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.isAvailableOfflineCheckBox);
            this.Controls.Add(this.minimizeOnOpenCheckBox);
            this.Controls.Add(this.isFavouriteCheckBox);
            this.Controls.Add(this.configurationSectionTitleUI);
            this.Name = "ShortcutBehaviorSettingsUI";
            this.Size = new System.Drawing.Size(375, 187);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

		#endregion
	}
}

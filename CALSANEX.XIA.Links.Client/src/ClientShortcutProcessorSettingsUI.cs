/*
 * A Windows Forms user control that edits a ClientShortcutProcessorSettings object through a
 * single maximum-threads box. Setting Settings stores a clone and copies its thread count into the
 * box. Reading Settings first writes the box back into that clone and then returns it. IsValid and
 * ValidateForm apply the same 1 to 50 range. IsValid reports the result as a bool, while
 * ValidateForm focuses the box and throws.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CALSANEX.XIA.Links.Server.Model;

namespace CALSANEX.XIA.Links.Client
{
	/// <summary>
	/// Allows modification of the shortcut processor settings
	/// </summary>
    public class ClientShortcutProcessorSettingsUI : System.Windows.Forms.UserControl
	{
        private CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI configurationSectionTitleUI;
        private System.Windows.Forms.Label maximumThreadsLabel;
        private CALSANEX.Windows.UI.SignedIntegerTextBox maximumThreadsTextBox;
        private System.ComponentModel.IContainer components = null;

        [NonSerialized()]
        private ClientShortcutProcessorSettings settings = new ClientShortcutProcessorSettings();

        /// <summary>
        /// Initializes a new instance of this class
        /// </summary>
		public ClientShortcutProcessorSettingsUI()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the settings
        /// </summary>
        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ClientShortcutProcessorSettings Settings
		{
			// Returns the control's own held instance rather than a copy, so an object obtained
			// earlier changes whenever Settings is read again.
			get { CommitSettings(); return (this.settings); }
            // Cloning keeps the caller's object untouched while the user edits. A null value
            // throws here because Clone is called on it.
            set { this.settings = value.Clone(); LoadSettings(); }
        }

        private void LoadSettings()
        {
            this.maximumThreadsTextBox.Value = this.settings.MaximumThreads;
        }

        private void CommitSettings()
        {
            this.settings.MaximumThreads = this.maximumThreadsTextBox.Value;
        }

        /// <summary>
        /// Gets whether the form is valid
        /// </summary>
        public bool IsValid
        {
            get
            {
                // The allowed range is inclusive: 0 and 51 give false, while 1 and 50 give true.
                // The box's MaxLength of 3 still allows values up to 999 to be typed.
                if ( (this.maximumThreadsTextBox.Value < 1) || ( this.maximumThreadsTextBox.Value > 50 ))
                {
                    return (false);
                }
                return (true);
            }
        }

        /// <summary>
        /// Validates the form and throws an exception if it's not valid
        /// </summary>
        public void ValidateForm()
        {
            // Uses the same bounds as IsValid, so a change to the range must be made in both
            // places.
            if ((this.maximumThreadsTextBox.Value < 1) || (this.maximumThreadsTextBox.Value > 50))
            {
                // Focus moves to the box before the throw so the user is left on the field that
                // failed.
                this.maximumThreadsTextBox.Focus();
                throw new ArgumentException(Resources.ClientShortcutProcessorSettingsUI.MaximumThreadsInvalidException);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientShortcutProcessorSettingsUI));
            this.configurationSectionTitleUI = new CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
            this.maximumThreadsLabel = new System.Windows.Forms.Label();
            this.maximumThreadsTextBox = new CALSANEX.Windows.UI.SignedIntegerTextBox();
            this.SuspendLayout();
            // 
            // configurationSectionTitleUI
            // 
            this.configurationSectionTitleUI.BackColor = System.Drawing.Color.Transparent;
            this.configurationSectionTitleUI.Description = "The shortcut processor related configuration for the client settings.";
            this.configurationSectionTitleUI.Dock = System.Windows.Forms.DockStyle.Top;
            this.configurationSectionTitleUI.Location = new System.Drawing.Point(0, 0);
            this.configurationSectionTitleUI.MaximumSize = new System.Drawing.Size(1000, 80);
            this.configurationSectionTitleUI.MinimumSize = new System.Drawing.Size(0, 80);
            this.configurationSectionTitleUI.Name = "configurationSectionTitleUI";
            this.configurationSectionTitleUI.Size = new System.Drawing.Size(410, 80);
            this.configurationSectionTitleUI.TabIndex = 0;
            this.configurationSectionTitleUI.TabStop = false;
            this.configurationSectionTitleUI.Text = "Shortcut Processor";
            this.configurationSectionTitleUI.TitleImage = ((System.Drawing.Image)(resources.GetObject("configurationSectionTitleUI.TitleImage")));
            // 
            // maximumThreadsLabel
            // 
            this.maximumThreadsLabel.AutoSize = true;
            this.maximumThreadsLabel.Location = new System.Drawing.Point(9, 93);
            this.maximumThreadsLabel.Name = "maximumThreadsLabel";
            this.maximumThreadsLabel.Size = new System.Drawing.Size(93, 13);
            this.maximumThreadsLabel.TabIndex = 13;
            this.maximumThreadsLabel.Text = "Maximum Threads";
            // 
            // maximumThreadsTextBox
            // 
            this.maximumThreadsTextBox.DefaultValue = 0;
            this.maximumThreadsTextBox.Location = new System.Drawing.Point(12, 109);
            this.maximumThreadsTextBox.MaxLength = 3;
            this.maximumThreadsTextBox.Name = "maximumThreadsTextBox";
            this.maximumThreadsTextBox.Size = new System.Drawing.Size(316, 20);
            this.maximumThreadsTextBox.TabIndex = 14;
            this.maximumThreadsTextBox.Text = "0";
            this.maximumThreadsTextBox.UseDefaultValueOnZero = false;
            // 
            // ClientShortcutProcessorSettingsUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.maximumThreadsTextBox);
            this.Controls.Add(this.maximumThreadsLabel);
            this.Controls.Add(this.configurationSectionTitleUI);
            this.Name = "ClientShortcutProcessorSettingsUI";
            this.Size = new System.Drawing.Size(410, 359);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion		
        
        #endregion
    }
}

/*
 * Wraps a single ServerPermissionUI under a section title so a caller can edit one
 * ServerPermission. Assigning Settings clones the value and pushes the clone into the child
 * editor. Reading Settings first pulls the child's current Permission back, so a read reflects
 * what is on screen. IsValid and ValidateForm pass straight through to the same child.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CALSANEX.XIA.Links.Server.Model;

using CALSANEX.XIA.Links.Client;
using CALSANEX.XIA.Links.Client.Model;
using CALSANEX.XIA.Links.Client.Resources;


namespace CALSANEX.XIA.Links.Client
{
	public class ClientPermissionsUI : UserControl
	{
        /// <summary>
        /// Holds the working value. After any read of Settings it is whatever object the child
        /// editor's Permission returned, not the clone made by the setter.
        /// </summary>
        [NonSerialized] private ServerPermission settings = new ServerPermission();

        private System.ComponentModel.IContainer components;
        private CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI configurationSectionTitleUI;
        private ServerPermissionUI serverPermissionUI;

		public ClientPermissionsUI()
		{
			InitializeComponent();
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ServerPermission Settings
        {
            get
            {
                CommitSettings();
                return this.settings;
            }

            set
            {
                // Clone is called on value, so assigning null throws here before LoadSettings runs
                // and the child editor keeps its previous content.
                this.settings = value.Clone();
                LoadSettings();
            }
        }

        private void LoadSettings()
        {
            this.serverPermissionUI.Permission = this.settings;
        }

        private void CommitSettings()
        {
            this.settings = this.serverPermissionUI.Permission;
        }

        public bool IsValid
        {
            get
            {
                return serverPermissionUI.IsValid;
            }
        }

        public void ValidateForm()
        {
            this.serverPermissionUI.Validate();
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                // The components container is disposed only when it has been assigned; a null
                // value is skipped.
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Component Designer generated code
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALSANEX.XIA.Links.Client.ClientPermissionsUI));
            this.configurationSectionTitleUI = new CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
            this.serverPermissionUI = new CALSANEX.XIA.Links.Client.ServerPermissionUI();
            this.SuspendLayout();
            // 
            // configurationSectionTitleUI
            // 
            this.configurationSectionTitleUI.BackColor = System.Drawing.Color.Transparent;
            this.configurationSectionTitleUI.Description = "The users these client settings are applied to.\r\nSettings will always apply to system administrators.";
            this.configurationSectionTitleUI.Dock = System.Windows.Forms.DockStyle.Top;
            this.configurationSectionTitleUI.Location = new System.Drawing.Point(0, 0);
            this.configurationSectionTitleUI.MaximumSize = new System.Drawing.Size(1000, 80);
            this.configurationSectionTitleUI.MinimumSize = new System.Drawing.Size(0, 80);
            this.configurationSectionTitleUI.Name = "configurationSectionTitleUI";
            this.configurationSectionTitleUI.Size = new System.Drawing.Size(405, 80);
            this.configurationSectionTitleUI.TabIndex = 0;
            this.configurationSectionTitleUI.TabStop = false;
            this.configurationSectionTitleUI.Text = "Permissions";
            this.configurationSectionTitleUI.TitleImage = ((System.Drawing.Image)(resources.GetObject("configurationSectionTitleUI.TitleImage")));
            // 
            // serverPermissionUI
            // 
            this.serverPermissionUI.Location = new System.Drawing.Point(9, 93);
            this.serverPermissionUI.MinimumSize = new System.Drawing.Size(340, 160);
            this.serverPermissionUI.Name = "serverPermissionUI";
            this.serverPermissionUI.Size = new System.Drawing.Size(342, 206);
            this.serverPermissionUI.TabIndex = 1;
            this.serverPermissionUI.Title = "Permissions";
            // 
            // ClientPermissionsUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.serverPermissionUI);
            this.Controls.Add(this.configurationSectionTitleUI);
            this.Name = "ClientPermissionsUI";
            this.Size = new System.Drawing.Size(405, 379);
            this.ResumeLayout(false);
        }
        #endregion
		#endregion
	}
}

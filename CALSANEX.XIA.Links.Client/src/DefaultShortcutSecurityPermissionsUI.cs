/*
 * Edits the default allowed and denied account lists of a ShortcutSecurityPermissions through two
 * AccountsUI list editors. Setting Settings stores a clone and copies its two lists into the
 * editors. Getting Settings writes the editors' current lists back into that stored object before
 * returning it. IsValid and ValidateForm enforce the same rules: each list must pass its own
 * check, and no account name may appear in both lists. IsValid answers false on a clash, while
 * ValidateForm throws for it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CALSANEX.XIA.Links.Server.Model;
using CALSANEX.XIA.Links.Client.Resources;

namespace CALSANEX.XIA.Links.Client
{
	public class DefaultShortcutSecurityPermissionsUI : UserControl
	{
        [NonSerialized] private ShortcutSecurityPermissions settings = new ShortcutSecurityPermissions();

        private System.ComponentModel.IContainer components;
        private CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI configurationSectionTitleUI;
        private AccountsUI allowedAccountsAccountsUI;
        private AccountsUI deniedAccountsAccountsUI;
        private System.Windows.Forms.Label allowedAccountsLabel;
        private System.Windows.Forms.Label deniedAccountsLabel;

		public DefaultShortcutSecurityPermissionsUI()
		{
			InitializeComponent();
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ShortcutSecurityPermissions Settings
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
            allowedAccountsAccountsUI.Accounts = this.settings.AllowedAccounts;
            deniedAccountsAccountsUI.Accounts = this.settings.DeniedAccounts;
        }

        private void CommitSettings()
        {
            // The two lists are set on the stored clone in place rather than replacing the object,
            // so anything else on that clone stays as the setter loaded it.
            this.settings.AllowedAccounts = allowedAccountsAccountsUI.Accounts;
            this.settings.DeniedAccounts = deniedAccountsAccountsUI.Accounts;
        }

        public bool IsValid
        {
            get
            {
                if (!allowedAccountsAccountsUI.IsValid)
                {
                    return false;
                }
                if (!deniedAccountsAccountsUI.IsValid)
                {
                    return false;
                }

                // Overlap check: with allowed A, B and denied B, the loop reaches B, finds it
                // among the denied names and returns false. The denied names are rebuilt for every
                // allowed name.
                foreach (string name in allowedAccountsAccountsUI.Accounts.ToAccountNames())
                {
                    if (deniedAccountsAccountsUI.Accounts.ToAccountNames().Contains(name))
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        public void ValidateForm()
        {
            // Each list's own ValidateForm runs first, so its problems surface before the
            // cross-list check below.
            allowedAccountsAccountsUI.ValidateForm();
            deniedAccountsAccountsUI.ValidateForm();

            foreach (string name in allowedAccountsAccountsUI.Accounts.ToAccountNames())
            {
                if (deniedAccountsAccountsUI.Accounts.ToAccountNames().Contains(name))
                {
                    // Focus moves to the allowed list before throwing, so the user lands on a list
                    // to correct. The message is formatted with the first clashing name found.
                    allowedAccountsAccountsUI.Focus();
                    throw new ArgumentException(string.Format(CALSANEX.XIA.Links.Client.Resources.DefaultShortcutSecurityPermissionsForm.AccountAllowedAndDeniedException, name));
                }
            }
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
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALSANEX.XIA.Links.Client.DefaultShortcutSecurityPermissionsUI));
            this.configurationSectionTitleUI = new CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
            this.allowedAccountsLabel = new System.Windows.Forms.Label();
            this.deniedAccountsLabel = new System.Windows.Forms.Label();
            this.deniedAccountsAccountsUI = new CALSANEX.XIA.Links.Client.AccountsUI();
            this.allowedAccountsAccountsUI = new CALSANEX.XIA.Links.Client.AccountsUI();
            this.SuspendLayout();
            // 
            // configurationSectionTitleUI
            // 
            this.configurationSectionTitleUI.BackColor = System.Drawing.Color.Transparent;
            this.configurationSectionTitleUI.Description = "The default security settings to apply to sections and shortcuts.";
            this.configurationSectionTitleUI.Dock = System.Windows.Forms.DockStyle.Top;
            this.configurationSectionTitleUI.Location = new System.Drawing.Point(0, 0);
            this.configurationSectionTitleUI.MaximumSize = new System.Drawing.Size(1000, 80);
            this.configurationSectionTitleUI.MinimumSize = new System.Drawing.Size(0, 80);
            this.configurationSectionTitleUI.Name = "configurationSectionTitleUI";
            this.configurationSectionTitleUI.Size = new System.Drawing.Size(405, 80);
            this.configurationSectionTitleUI.TabIndex = 0;
            this.configurationSectionTitleUI.TabStop = false;
            this.configurationSectionTitleUI.Text = "Default Security Settings";
            this.configurationSectionTitleUI.TitleImage = ((System.Drawing.Image)(resources.GetObject("configurationSectionTitleUI.TitleImage")));
            // 
            // allowedAccountsLabel
            // 
            this.allowedAccountsLabel.AutoSize = true;
            this.allowedAccountsLabel.Location = new System.Drawing.Point(9, 93);
            this.allowedAccountsLabel.Name = "allowedAccountsLabel";
            this.allowedAccountsLabel.Size = new System.Drawing.Size(92, 13);
            this.allowedAccountsLabel.TabIndex = 5;
            this.allowedAccountsLabel.Text = "Allowed Accounts";
            // 
            // deniedAccountsLabel
            // 
            this.deniedAccountsLabel.AutoSize = true;
            this.deniedAccountsLabel.Location = new System.Drawing.Point(9, 231);
            this.deniedAccountsLabel.Name = "deniedAccountsLabel";
            this.deniedAccountsLabel.Size = new System.Drawing.Size(89, 13);
            this.deniedAccountsLabel.TabIndex = 6;
            this.deniedAccountsLabel.Text = "Denied Accounts";
            // 
            // deniedAccountsAccountsUI
            // 
            this.deniedAccountsAccountsUI.Location = new System.Drawing.Point(11, 247);
            this.deniedAccountsAccountsUI.Name = "deniedAccountsAccountsUI";
            this.deniedAccountsAccountsUI.Size = new System.Drawing.Size(349, 116);
            this.deniedAccountsAccountsUI.TabIndex = 4;
            // 
            // allowedAccountsAccountsUI
            // 
            this.allowedAccountsAccountsUI.Location = new System.Drawing.Point(11, 109);
            this.allowedAccountsAccountsUI.Name = "allowedAccountsAccountsUI";
            this.allowedAccountsAccountsUI.Size = new System.Drawing.Size(349, 116);
            this.allowedAccountsAccountsUI.TabIndex = 3;
            // 
            // DefaultShortcutSecurityPermissionsUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.deniedAccountsLabel);
            this.Controls.Add(this.allowedAccountsLabel);
            this.Controls.Add(this.deniedAccountsAccountsUI);
            this.Controls.Add(this.allowedAccountsAccountsUI);
            this.Controls.Add(this.configurationSectionTitleUI);
            this.Name = "DefaultShortcutSecurityPermissionsUI";
            this.Size = new System.Drawing.Size(405, 437);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
		#endregion
	}
}

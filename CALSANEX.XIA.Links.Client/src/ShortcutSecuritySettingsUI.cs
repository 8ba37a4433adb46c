/*
 * Edits a ShortcutSecuritySettings: an inherit flag plus allowed and denied account lists, with an
 * optional box asking to reset inheritance on children. While the inherit box is ticked, the two
 * lists are disabled, skipped by validation and saved as empty. Unticking it enables them and
 * moves focus to the allowed list. Settings clones on set and commits on get, writing into the
 * stored clone's Permissions. InheritFromRoot only relabels the inherit box and does not change
 * what is loaded or saved.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CALSANEX.XIA.Links.Server.Model;

using CALSANEX.XIA.Links.Client;
using CALSANEX.XIA.Links.Client.Resources;
using ShortcutSecuritySettingsUIResources = CALSANEX.XIA.Links.Client.Resources.ShortcutSecuritySettingsUI;

namespace CALSANEX.XIA.Links.Client
{
	public class ShortcutSecuritySettingsUI : UserControl
	{
        [NonSerialized] private ShortcutSecuritySettings settings = new ShortcutSecuritySettings();

        /// <summary>
        /// Backing value for InheritFromRoot; nothing else in this control reads it.
        /// </summary>
        private bool _InheritFromRoot;
        private System.ComponentModel.IContainer components;
        private CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI configurationSectionTitleUI;
        private System.Windows.Forms.CheckBox inheritCheckBox;
        private System.Windows.Forms.CheckBox resetSecurityInheritanceCheckBox;
        private AccountsUI allowedAccountsAccountsUI;
        private AccountsUI deniedAccountsAccountsUI;
        private System.Windows.Forms.Label allowedAccountsLabel;
        private System.Windows.Forms.Label deniedAccountsLabel;

		public ShortcutSecuritySettingsUI()
		{
			InitializeComponent();
        }

        public bool InheritFromRoot
        {
            get
            {
                return _InheritFromRoot;
            }
            set
            {
                // True labels the box with the InheritFromDefaultShortcutSecurityPermissions
                // resource text, and false with InheritFromParentSection.
                if (value == true)
                {
                    inheritCheckBox.Text = ShortcutSecuritySettingsUIResources.InheritFromDefaultShortcutSecurityPermissions;
                }
                else
                {
                    inheritCheckBox.Text = ShortcutSecuritySettingsUIResources.InheritFromParentSection;
                }
                _InheritFromRoot = value;
            }
        }

        [Description("Determines whether to allow the user to reset security inheritance on child objects.")]
        public bool ShowResetSecurityInheritance
        {
            get
            {
                // WinForms reports Visible as false while any parent is hidden, so this can read
                // false even after being set to true.
                return resetSecurityInheritanceCheckBox.Visible;
            }
            set
            {
                resetSecurityInheritanceCheckBox.Visible = value;
            }
        }

        [Description("Determines whether to reset security inheritance on child objects.")]
        public bool ResetSecurityInheritance
        {
            get
            {
                // The box starts unticked and hidden, so unless ShowResetSecurityInheritance is
                // turned on, the user cannot tick it and this stays false.
                return resetSecurityInheritanceCheckBox.Checked;
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ShortcutSecuritySettings Settings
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
            // Setting Checked raises CheckedChanged only when the value changes. Loading Inherit
            // false into the initially ticked box enables both lists and focuses the allowed one.
            // Loading true into a ticked box changes nothing, leaving the lists disabled as the
            // designer created them.
            this.inheritCheckBox.Checked = this.settings.Inherit;
            allowedAccountsAccountsUI.Accounts = this.settings.Permissions.AllowedAccounts;
            deniedAccountsAccountsUI.Accounts = this.settings.Permissions.DeniedAccounts;
        }

        private void CommitSettings()
        {
            this.settings.Inherit = inheritCheckBox.Checked;
            // When inheriting, both lists are saved as fresh empty SerializableAccountReferences.
            // Whatever entries the disabled editors still hold never reach Settings while the box
            // is ticked.
            this.settings.Permissions.AllowedAccounts = inheritCheckBox.Checked ? new CALSANEX.Support.SerializableAccountReferences() : allowedAccountsAccountsUI.Accounts;
            this.settings.Permissions.DeniedAccounts = inheritCheckBox.Checked ? new CALSANEX.Support.SerializableAccountReferences() : deniedAccountsAccountsUI.Accounts;
        }

        public bool IsValid
        {
            get
            {
                // Inheriting skips every check, since the lists will be saved empty anyway.
                if (inheritCheckBox.Checked)
                {
                    return true;
                }

                if (!allowedAccountsAccountsUI.IsValid)
                {
                    return false;
                }
                if (!deniedAccountsAccountsUI.IsValid)
                {
                    return false;
                }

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
            if (inheritCheckBox.Checked)
            {
                return;
            }

            allowedAccountsAccountsUI.ValidateForm();
            deniedAccountsAccountsUI.ValidateForm();

            foreach (string name in allowedAccountsAccountsUI.Accounts.ToAccountNames())
            {
                if (deniedAccountsAccountsUI.Accounts.ToAccountNames().Contains(name))
                {
                    // Runs after each list's own ValidateForm. It focuses the allowed list and
                    // throws with the first allowed name that also appears among the denied names.
                    allowedAccountsAccountsUI.Focus();
                    throw new ArgumentException(string.Format(ShortcutSecuritySettingsUIResources.AccountAllowedAndDeniedException, name));
                }
            }
        }

        private void InheritCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ToggleControls();

            if (!inheritCheckBox.Checked)
            {
                allowedAccountsAccountsUI.Focus();
            }
        }

        private void ToggleControls()
        {
            allowedAccountsAccountsUI.Enabled = !inheritCheckBox.Checked;
            deniedAccountsAccountsUI.Enabled = !inheritCheckBox.Checked;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALSANEX.XIA.Links.Client.ShortcutSecuritySettingsUI));
            this.configurationSectionTitleUI = new CALSANEX.Windows.UI.Common.ConfigurationSectionTitleUI();
            this.inheritCheckBox = new System.Windows.Forms.CheckBox();
            this.resetSecurityInheritanceCheckBox = new System.Windows.Forms.CheckBox();
            this.allowedAccountsLabel = new System.Windows.Forms.Label();
            this.deniedAccountsLabel = new System.Windows.Forms.Label();
            this.deniedAccountsAccountsUI = new CALSANEX.XIA.Links.Client.AccountsUI();
            this.allowedAccountsAccountsUI = new CALSANEX.XIA.Links.Client.AccountsUI();
            this.SuspendLayout();
            // 
            // configurationSectionTitleUI
            // 
            this.configurationSectionTitleUI.BackColor = System.Drawing.Color.Transparent;
            this.configurationSectionTitleUI.Description = "The users who can access the shortcut or section.";
            this.configurationSectionTitleUI.Dock = System.Windows.Forms.DockStyle.Top;
            this.configurationSectionTitleUI.Location = new System.Drawing.Point(0, 0);
            this.configurationSectionTitleUI.MaximumSize = new System.Drawing.Size(1000, 80);
            this.configurationSectionTitleUI.MinimumSize = new System.Drawing.Size(0, 80);
            this.configurationSectionTitleUI.Name = "configurationSectionTitleUI";
            this.configurationSectionTitleUI.Size = new System.Drawing.Size(405, 80);
            this.configurationSectionTitleUI.TabIndex = 0;
            this.configurationSectionTitleUI.TabStop = false;
            this.configurationSectionTitleUI.Text = "Security Settings";
            this.configurationSectionTitleUI.TitleImage = ((System.Drawing.Image)(resources.GetObject("configurationSectionTitleUI.TitleImage")));
            // 
            // inheritCheckBox
            // 
            this.inheritCheckBox.AutoSize = true;
            this.inheritCheckBox.Checked = true;
            this.inheritCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.inheritCheckBox.Location = new System.Drawing.Point(9, 93);
            this.inheritCheckBox.Name = "inheritCheckBox";
            this.inheritCheckBox.Size = new System.Drawing.Size(148, 17);
            this.inheritCheckBox.TabIndex = 0;
            this.inheritCheckBox.Text = "Inherit from parent section";
            this.inheritCheckBox.UseVisualStyleBackColor = true;
            this.inheritCheckBox.CheckedChanged += new System.EventHandler(this.InheritCheckBox_CheckedChanged);
            // 
            // resetSecurityInheritanceCheckBox
            // 
            this.resetSecurityInheritanceCheckBox.AutoSize = true;
            this.resetSecurityInheritanceCheckBox.Location = new System.Drawing.Point(9, 372);
            this.resetSecurityInheritanceCheckBox.Name = "resetSecurityInheritanceCheckBox";
            this.resetSecurityInheritanceCheckBox.Size = new System.Drawing.Size(240, 17);
            this.resetSecurityInheritanceCheckBox.TabIndex = 3;
            this.resetSecurityInheritanceCheckBox.Text = "Reset child security to inherit from this section";
            this.resetSecurityInheritanceCheckBox.UseVisualStyleBackColor = true;
            this.resetSecurityInheritanceCheckBox.Visible = false;
            // 
            // allowedAccountsLabel
            // 
            this.allowedAccountsLabel.AutoSize = true;
            this.allowedAccountsLabel.Location = new System.Drawing.Point(9, 123);
            this.allowedAccountsLabel.Name = "allowedAccountsLabel";
            this.allowedAccountsLabel.Size = new System.Drawing.Size(92, 13);
            this.allowedAccountsLabel.TabIndex = 5;
            this.allowedAccountsLabel.Text = "Allowed Accounts";
            // 
            // deniedAccountsLabel
            // 
            this.deniedAccountsLabel.AutoSize = true;
            this.deniedAccountsLabel.Location = new System.Drawing.Point(9, 249);
            this.deniedAccountsLabel.Name = "deniedAccountsLabel";
            this.deniedAccountsLabel.Size = new System.Drawing.Size(89, 13);
            this.deniedAccountsLabel.TabIndex = 6;
            this.deniedAccountsLabel.Text = "Denied Accounts";
            // 
            // deniedAccountsAccountsUI
            // 
            this.deniedAccountsAccountsUI.Enabled = false;
            this.deniedAccountsAccountsUI.Location = new System.Drawing.Point(11, 265);
            this.deniedAccountsAccountsUI.Name = "deniedAccountsAccountsUI";
            this.deniedAccountsAccountsUI.Size = new System.Drawing.Size(349, 92);
            this.deniedAccountsAccountsUI.TabIndex = 2;
            // 
            // allowedAccountsAccountsUI
            // 
            this.allowedAccountsAccountsUI.Enabled = false;
            this.allowedAccountsAccountsUI.Location = new System.Drawing.Point(11, 139);
            this.allowedAccountsAccountsUI.Name = "allowedAccountsAccountsUI";
            this.allowedAccountsAccountsUI.Size = new System.Drawing.Size(349, 116);
            this.allowedAccountsAccountsUI.TabIndex = 1;
            // 
            // ShortcutSecuritySettingsUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.deniedAccountsLabel);
            this.Controls.Add(this.allowedAccountsLabel);
            this.Controls.Add(this.deniedAccountsAccountsUI);
            this.Controls.Add(this.allowedAccountsAccountsUI);
            this.Controls.Add(this.resetSecurityInheritanceCheckBox);
            this.Controls.Add(this.inheritCheckBox);
            this.Controls.Add(this.configurationSectionTitleUI);
            this.Name = "ShortcutSecuritySettingsUI";
            this.Size = new System.Drawing.Size(405, 437);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
		#endregion
	}
}

/*
 * Edits server security settings through two child controls, one for system administrator accounts
 * and one for the download client permission, plus a dialog for default shortcut permissions.
 * Assigning Settings clones the given object and hands its parts to the child controls. Reading
 * Settings collects their values back into that clone. Both validation members defer to the
 * children.
 */
using CALSANEX.XIA.Links.Server.Model;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CALSANEX.XIA.Links.Client
{
    public partial class SecuritySettingsUI : UserControl
    {
        #region Data Members

        [NonSerialized]
        private SecuritySettings settings = new SecuritySettings();

        #endregion

        #region Constructors

        public SecuritySettingsUI()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SecuritySettings Settings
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

        private void LoadSettings()
        {
            systemAdministratorsAccountsUI.Accounts = settings.SystemAdministrators;
            downloadClientServerPermissionUI.Permission = settings.ServerPermissions.DownloadClient;
        }

        private void CommitSettings()
        {
            settings.SystemAdministrators = systemAdministratorsAccountsUI.Accounts;
            // DefaultPermissions is not handled here. Only the dialog changes it, by writing
            // straight into the working copy.
            settings.ServerPermissions.DownloadClient = downloadClientServerPermissionUI.Permission;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsValid
        {
            get
            {
                try
                {
                    // In design mode the getter reports valid without querying the children.
                    if (this.DesignMode)
                    {
                        return true;
                    }

                    if (!systemAdministratorsAccountsUI.IsValid)
                    {
                        return false;
                    }

                    if (!downloadClientServerPermissionUI.IsValid)
                    {
                        return false;
                    }

                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        public void ValidateForm()
        {
            // The administrators are checked first; if that check throws, the permission control
            // is not validated.
            systemAdministratorsAccountsUI.ValidateForm();
            downloadClientServerPermissionUI.ValidateForm();
        }

        #endregion

        #region Control Events

        private void DefaultShortcutSecurityPermissionsButton_Click(object sender, EventArgs e)
        {
            using (DefaultShortcutSecurityPermissionsForm defaultShortcutSecurityPermissionsForm = new DefaultShortcutSecurityPermissionsForm())
            {
                defaultShortcutSecurityPermissionsForm.Settings = settings.DefaultPermissions;
                // The dialog's settings are assigned back only on OK, so any other result leaves
                // the working copy's reference as it was.
                if (defaultShortcutSecurityPermissionsForm.ShowDialog() == DialogResult.OK)
                {
                    settings.DefaultPermissions = defaultShortcutSecurityPermissionsForm.Settings;
                }
            }
        }

        #endregion
    }
}

/*
 * A Windows Forms user control edits a server permission, choosing between all users,
 * administrators, or specified user accounts. Assigning Permission stores a clone and pushes it
 * into three radio buttons and an AccountsUI list via LoadSettings. Reading Permission first runs
 * CommitSettings to write the radio choice and, for Specified Users, the account list back into
 * that copy. Radio changes enable or disable the account list and clear it when Specified Users is
 * not chosen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALSANEX.XIA.Links.Client;
using CALSANEX.XIA.Links.Server.Model;
using CALSANEX.Windows.UI;
using CALSANEX.Windows.UI.Common;
using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Client
{
  public class ServerPermissionUI : System.Windows.Forms.UserControl
  {
    private System.ComponentModel.Container components = null;
    /// <summary>
    /// Private working copy; the getter returns this same instance, not a clone.
    /// </summary>
    [NonSerialized]
    private CALSANEX.XIA.Links.Server.Model.ServerPermission permission = new CALSANEX.XIA.Links.Server.Model.ServerPermission();
    private CALSANEX.Windows.UI.Common.ConfigurationSection serverPermissionTitle;
    private RadioButton accessTypeAllUsersRadioButton;
    private RadioButton accessTypeSystemAdministratorsRadioButton;
    private RadioButton accessTypeSpecifiedUsersRadioButton;
    private AccountsUI accountsUI;

    public ServerPermissionUI()
    {
      InitializeComponent();
    }
    
    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CALSANEX.XIA.Links.Server.Model.ServerPermission Permission
    {
      get 
      {
        CommitSettings();
        return this.permission;
      }
      set
      {
        // Cloning means later edits in the control do not touch the caller's object until
        // Permission is read.
        this.permission = value.Clone();
        LoadSettings();
      }
    }

    [Description("The title of the server permission.")]
    public string Title
    {
      get { return this.serverPermissionTitle.Text;}
      set { this.serverPermissionTitle.Text = value; }
    }

    /// <summary>
    /// Accounts are assigned last because each Checked change can run ToggleControls, which clears
    /// the account list unless Specified Users is checked.
    /// </summary>
    private void LoadSettings()
    {
      accessTypeAllUsersRadioButton.Checked = permission.AccessType == ServerPermissionAccessType.AllUsers;
      accessTypeSystemAdministratorsRadioButton.Checked = permission.AccessType == ServerPermissionAccessType.SystemAdministrators;
      accessTypeSpecifiedUsersRadioButton.Checked = permission.AccessType == ServerPermissionAccessType.SpecifiedUsers;
      accountsUI.Accounts = this.permission.Accounts;
    }

    /// <summary>
    /// If no radio is checked, AccessType keeps its previous value; Accounts are copied only for
    /// Specified Users, otherwise permission.Accounts is left as it was.
    /// </summary>
    private void CommitSettings()
    {
      if (accessTypeAllUsersRadioButton.Checked) 
      {
        permission.AccessType = ServerPermissionAccessType.AllUsers;
      }

      if (accessTypeSystemAdministratorsRadioButton.Checked) 
      {
        permission.AccessType = ServerPermissionAccessType.SystemAdministrators;
      }

      if (accessTypeSpecifiedUsersRadioButton.Checked) 
      {
        permission.AccessType = ServerPermissionAccessType.SpecifiedUsers;
      }

      if (accessTypeSpecifiedUsersRadioButton.Checked)
      {
        this.permission.Accounts = accountsUI.Accounts;
      }
    }

    /// <summary>
    /// Radio buttons sharing a container check exclusively, so one click raises this for both the
    /// newly checked and the unchecked button.
    /// </summary>
    private void AccessTypeRadioButton_CheckedChanged(object sender, EventArgs e)
    {
      ToggleControls();
      if (accessTypeSpecifiedUsersRadioButton.Checked) 
      {
        accountsUI.Focus();
      }
    }

    private void ToggleControls()
    {
      if (!accessTypeSpecifiedUsersRadioButton.Checked)
      {
        // Clear selected user accounts if a different server permission rule is chosen.
        accountsUI.Accounts = new SerializableAccountReferences();
      }
      accountsUI.Enabled = accessTypeSpecifiedUsersRadioButton.Checked;
    }

    /// <summary>
    /// Only the account list is checked; the access type needs no validation.
    /// </summary>
    public bool IsValid
    {
      get 
      {
        if (!accountsUI.IsValid)
        {
          return false;
        }
        
        return true; 
      }
    }

    public void ValidateForm()
    {
      if (!accountsUI.IsValid)
      {
        accountsUI.Focus();
        accountsUI.ValidateForm();
      }
    }

    #region Component Designer generated code
    
    /// <summary>
    /// Disposes designer components only when called from Dispose, not from a finalizer.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.serverPermissionTitle = new CALSANEX.Windows.UI.Common.ConfigurationSection();
      this.accessTypeAllUsersRadioButton = new System.Windows.Forms.RadioButton();
      this.accessTypeSystemAdministratorsRadioButton = new System.Windows.Forms.RadioButton();
      this.accessTypeSpecifiedUsersRadioButton = new System.Windows.Forms.RadioButton();
      this.accountsUI = new CALSANEX.XIA.Links.Client.AccountsUI();
      this.SuspendLayout();
      // 
      // serverPermissionTitle
      // 
      this.serverPermissionTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.serverPermissionTitle.BackColor = System.Drawing.Color.Transparent;
      this.serverPermissionTitle.Location = new System.Drawing.Point(0, 0);
      this.serverPermissionTitle.MaximumSize = new System.Drawing.Size(10000, 23);
      this.serverPermissionTitle.MinimumSize = new System.Drawing.Size(250, 23);
      this.serverPermissionTitle.Name = "serverPermissionTitle";
      this.serverPermissionTitle.Size = new System.Drawing.Size(340, 23);
      this.serverPermissionTitle.TabIndex = 26;
      this.serverPermissionTitle.TabStop = false;
      this.serverPermissionTitle.Text = "Server Permission";
      // 
      // accessTypeAllUsersRadioButton
      // 
      this.accessTypeAllUsersRadioButton.AutoSize = true;
      this.accessTypeAllUsersRadioButton.Checked = true;
      this.accessTypeAllUsersRadioButton.Location = new System.Drawing.Point(3, 29);
      this.accessTypeAllUsersRadioButton.Name = "accessTypeAllUsersRadioButton";
      this.accessTypeAllUsersRadioButton.Size = new System.Drawing.Size(66, 17);
      this.accessTypeAllUsersRadioButton.TabIndex = 27;
      this.accessTypeAllUsersRadioButton.TabStop = true;
      this.accessTypeAllUsersRadioButton.Text = "All Users";
      this.accessTypeAllUsersRadioButton.UseVisualStyleBackColor = true;
      this.accessTypeAllUsersRadioButton.CheckedChanged += new System.EventHandler(this.AccessTypeRadioButton_CheckedChanged);
      // 
      // accessTypeSystemAdministratorsRadioButton
      // 
      this.accessTypeSystemAdministratorsRadioButton.AutoSize = true;
      this.accessTypeSystemAdministratorsRadioButton.Location = new System.Drawing.Point(75, 29);
      this.accessTypeSystemAdministratorsRadioButton.Name = "accessTypeSystemAdministratorsRadioButton";
      this.accessTypeSystemAdministratorsRadioButton.Size = new System.Drawing.Size(90, 17);
      this.accessTypeSystemAdministratorsRadioButton.TabIndex = 28;
      this.accessTypeSystemAdministratorsRadioButton.Text = "Administrators";
      this.accessTypeSystemAdministratorsRadioButton.UseVisualStyleBackColor = true;
      this.accessTypeSystemAdministratorsRadioButton.CheckedChanged += new System.EventHandler(this.AccessTypeRadioButton_CheckedChanged);
      // 
      // accessTypeSpecifiedUsersRadioButton
      // 
      this.accessTypeSpecifiedUsersRadioButton.AutoSize = true;
      this.accessTypeSpecifiedUsersRadioButton.Location = new System.Drawing.Point(171, 29);
      this.accessTypeSpecifiedUsersRadioButton.Name = "accessTypeSpecifiedUsersRadioButton";
      this.accessTypeSpecifiedUsersRadioButton.Size = new System.Drawing.Size(99, 17);
      this.accessTypeSpecifiedUsersRadioButton.TabIndex = 29;
      this.accessTypeSpecifiedUsersRadioButton.Text = "Specified Users";
      this.accessTypeSpecifiedUsersRadioButton.UseVisualStyleBackColor = true;
      this.accessTypeSpecifiedUsersRadioButton.CheckedChanged += new System.EventHandler(this.AccessTypeRadioButton_CheckedChanged);
      // 
      // accountsUI
      // 
      this.accountsUI.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.accountsUI.Enabled = false;
      this.accountsUI.Location = new System.Drawing.Point(3, 52);
      this.accountsUI.Name = "accountsUI";
      this.accountsUI.Size = new System.Drawing.Size(337, 102);
      this.accountsUI.TabIndex = 32;
      // 
      // ServerPermissionUI
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.accountsUI);
      this.Controls.Add(this.accessTypeSpecifiedUsersRadioButton);
      this.Controls.Add(this.accessTypeSystemAdministratorsRadioButton);
      this.Controls.Add(this.accessTypeAllUsersRadioButton);
      this.Controls.Add(this.serverPermissionTitle);
      this.Name = "ServerPermissionUI";
      this.Size = new System.Drawing.Size(340, 160);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}

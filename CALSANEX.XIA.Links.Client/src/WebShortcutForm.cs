/*
 * Edits a web shortcut in a tabbed dialog. Assigning Shortcut stores a clone and hands each of its
 * setting sections to the matching tab control. Reading Shortcut copies the tabs' current settings
 * back into that clone before returning it. OK runs the tabs' validity checks in order, switching
 * to a failing tab, and closes with DialogResult.OK only if nothing throws. Custom icon bytes
 * travel separately, straight to and from the icon tab.
 */
using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model;
using System;
using System.Windows.Forms;
using CALSANEX.XIA.Links.Client.Resources;

namespace CALSANEX.XIA.Links.Client
{
  public partial class WebShortcutForm : Form
  {
    /// <summary>
    /// Working copy edited by the dialog; it starts as a fresh shortcut, so reading Shortcut before
    /// any assignment still returns an object.
    /// </summary>
    [NonSerialized]
    private WebShortcut shortcut = new WebShortcut();

    public WebShortcutForm()
    {
      InitializeComponent();
    }

    private void WebShortcutForm_Load( Object sender, EventArgs e )
    {
      HelpProviderSupport.SetupHelpProvider( this.helpProvider );
    }

    [System.ComponentModel.Browsable( false )]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    public WebShortcut Shortcut
    {
      get
      {
        // Every read commits the tabs first, so the result includes edits made since the last
        // read; the returned object is the form's own working copy.
        this.CommitSettings();

        return this.shortcut;
      }

      set
      {
        // Cloning keeps the caller's object unchanged until it reads Shortcut back.
        this.shortcut = value.Clone();
        this.LoadSettings();
      }
    }

    [System.ComponentModel.Browsable( false )]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    public Byte[] CustomIconData
    {
      get
      {
        return this.iconSettingsUI.CustomIconData;
      }

      set
      {
        this.iconSettingsUI.CustomIconData = value;
      }
    }

    private void LoadSettings()
    {
      // A null, empty or whitespace display name shows the resource title for a new web shortcut
      // instead.
      this.Text = String.IsNullOrWhiteSpace( this.shortcut.General.DisplayName ) ? CALSANEX.XIA.Links.Client.Resources.WebShortcutForm.NewWebShortcut : this.shortcut.General.DisplayName;

      this.behaviorSettingsUI.Settings = this.shortcut.Behavior;
      this.clientRequirementsUI.Settings = this.shortcut.ClientRequirements;
      this.computersSettingsUI.Settings = this.shortcut.Computers;
      this.dragAndDropSettingsUI.Settings = this.shortcut.DragAndDrop;
      this.generalSettingsUI.Identifier = this.shortcut.Identifier;
      this.generalSettingsUI.Settings = this.shortcut.General;
      this.iconSettingsUI.Settings = this.shortcut.Icon;
      this.networksSettingsUI.Settings = this.shortcut.Networks;
      this.securitySettingsUI.Settings = this.shortcut.Security;
      this.webLaunchSettingsUI.Settings = this.shortcut.Web;

      // A shortcut whose parent section identifier is Guid.Empty inherits security from the root.
      this.securitySettingsUI.InheritFromRoot = this.shortcut.ParentSectionIdentifier == Guid.Empty;
    }

    private void CommitSettings()
    {
      // Copies each tab's settings back into the working copy; the Shortcut getter calls this on
      // every read.
      this.shortcut.Behavior = this.behaviorSettingsUI.Settings;
      this.shortcut.ClientRequirements = this.clientRequirementsUI.Settings;
      this.shortcut.Computers = this.computersSettingsUI.Settings;
      this.shortcut.DragAndDrop = this.dragAndDropSettingsUI.Settings;
      this.shortcut.General = this.generalSettingsUI.Settings;
      this.shortcut.Networks = this.networksSettingsUI.Settings;
      this.shortcut.Icon = this.iconSettingsUI.Settings;
      this.shortcut.Security = this.securitySettingsUI.Settings;
      this.shortcut.Web = this.webLaunchSettingsUI.Settings;
    }

    private void OkButton_Click( Object sender, EventArgs e )
    {
      try
      {
        // Each failing tab is brought to the front before ValidateForm runs, so any message it
        // raises refers to the visible page.
        if( this.generalSettingsUI.IsValid == false )
        {
          this.tabControl.SelectedTab = this.generalSettingsTab;
          this.generalSettingsUI.ValidateForm();
        }

        if( this.behaviorSettingsUI.IsValid == false )
        {
          this.tabControl.SelectedTab = this.behaviorTab;
          this.behaviorSettingsUI.ValidateForm();
        }

        if( this.computersSettingsUI.IsValid == false )
        {
          this.tabControl.SelectedTab = this.computersTab;
          this.computersSettingsUI.ValidateForm();
        }

        if( this.iconSettingsUI.IsValid == false )
        {
          this.tabControl.SelectedTab = this.iconTab;
          this.iconSettingsUI.ValidateForm();
        }

        if( this.networksSettingsUI.IsValid == false )
        {
          this.tabControl.SelectedTab = this.networksTab;
          this.networksSettingsUI.ValidateForm();
        }

        if( this.securitySettingsUI.IsValid == false )
        {
          this.tabControl.SelectedTab = this.securityTab;
          this.securitySettingsUI.ValidateForm();
        }

        if( this.webLaunchSettingsUI.IsValid == false )
        {
          this.tabControl.SelectedTab = this.webTab;
          this.webLaunchSettingsUI.ValidateForm();
        }

        this.DialogResult = DialogResult.OK;

        this.Close();
      }
      catch( Exception ex )
      {
        // Any exception from the checks is shown as a validation error, and the dialog stays open
        // on the tab selected last.
        MessageBox.Show( ex.Message, CALSANEX.XIA.Links.Client.Resources.WebShortcutForm.ValidationError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
      }
    }
  }
}

using System;
using System.Windows.Forms;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model;

namespace CALSANEX.XIA.Links.Client
{
  /// <summary>
  /// Edits one client requirement of a shortcut: its general settings, and the registry settings
  /// of a registry requirement. Opened from ShortcutClientRequirementsUI.
  /// </summary>
  public partial class ShortcutClientRequirementForm : Form
  {
    [NonSerialized]
    private ShortcutClientRequirementBase requirement = new ShortcutClientRegistryRequirement();

    public ShortcutClientRequirementForm()
    {
      InitializeComponent();
    }

    private void ShortcutClientRequirementForm_Load( Object sender, EventArgs e )
    {
      HelpProviderSupport.SetupHelpProvider( this.helpProvider );
    }

    /// <summary>
    /// Every read copies the tab values into the requirement; the setter stores a clone.
    /// </summary>
    [System.ComponentModel.Browsable( false )]
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    public ShortcutClientRequirementBase Requirement
    {
      get
      {
        this.CommitSettings();

        return this.requirement;
      }

      set
      {
        this.requirement = (ShortcutClientRequirementBase)BinarySerializationSupport.Clone( value );
        this.LoadSettings();
      }
    }

    private ShortcutClientRegistryRequirement RegistryRequirement
    {
      get { return this.requirement as ShortcutClientRegistryRequirement; }
    }

    private void LoadSettings()
    {
      this.Text = String.IsNullOrEmpty( this.requirement.General.DisplayName ) ? Resources.ShortcutClientRequirementForm.NewRequirement : this.requirement.General.DisplayName;

      this.generalSettingsUI.ImageType = this.RegistryRequirement != null ? ShortcutClientRequirementGeneralSettingsImageType.RegistryRequirement : ShortcutClientRequirementGeneralSettingsImageType.FileRequirement;
      this.generalSettingsUI.Identifier = this.requirement.Identifier;
      this.generalSettingsUI.Settings = this.requirement.General;

      // Only a registry requirement has settings of its own that a page edits.
      if( this.RegistryRequirement != null )
      {
        this.registrySettingsUI.Settings = this.RegistryRequirement.Registry;
      }
      else
      {
        this.tabControl.TabPages.Remove( this.registrySettingsTab );
      }
    }

    private void CommitSettings()
    {
      this.requirement.General = this.generalSettingsUI.Settings;

      if( this.RegistryRequirement != null )
      {
        this.RegistryRequirement.Registry = this.registrySettingsUI.Settings;
      }
    }

    /// <summary>
    /// Each failing tab is brought to the front before its ValidateForm throws; the message
    /// leaves the dialog open.
    /// </summary>
    private void OkButton_Click( Object sender, EventArgs e )
    {
      try
      {
        if( this.generalSettingsUI.IsValid == false )
        {
          this.tabControl.SelectedTab = this.generalSettingsTab;
          this.generalSettingsUI.ValidateForm();
        }

        if( this.RegistryRequirement != null && this.registrySettingsUI.IsValid == false )
        {
          this.tabControl.SelectedTab = this.registrySettingsTab;
          this.registrySettingsUI.ValidateForm();
        }

        this.DialogResult = DialogResult.OK;

        this.Close();
      }
      catch( Exception ex )
      {
        MessageBox.Show( ex.Message, Resources.ShortcutClientRequirementForm.ValidationError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
      }
    }
  }
}

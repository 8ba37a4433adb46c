using System.ComponentModel;
using System.Windows.Forms;
using CALSANEX.Windows.UI.Common;
using CALSANEX.XIA.Links.Client.Resources;
using CALSANEX.XIA.Links.Server.Model;

// ReSharper disable LocalizableElement

// ReSharper disable EventExceptionNotDocumented

namespace CALSANEX.XIA.Links.Client
{
   public partial class SectionDisplaySettingsUI : UserControl
   {
      [System.NonSerialized]
      private SectionDisplaySettings settings = new SectionDisplaySettings();

      public SectionDisplaySettingsUI()
      {
         InitializeComponent();
      }

      #region Properties
      #region Settings

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public SectionDisplaySettings Settings
      {
         get
         {
            // Control values are committed first, so the returned object shows the current edits;
            // it is the internal instance, and later reads commit into it again.
            CommitSettings();
            return settings;
         }
         set
         {
            // The control keeps value.Clone(), not the assigned instance, and refreshes its
            // controls from it.
            settings = value.Clone();
            LoadSettings();
         }
      }

      #endregion
      #region IsValid

      /// <summary>
      /// Returns a boolean to indicate if the form is valid to allow the user to preceed.
      /// </summary>
      public bool IsValid => true;

      #endregion

      #endregion
      #region Methods

      /// <summary>
      /// Loads the current form settings into the controls.
      /// </summary>
      private void LoadSettings()
      {
         expandNavigationCheckBox.Checked = settings.ExpandNavigation;
      }

      /// <summary>
      /// Commits the current control values into the settings object.
      /// </summary>
      private void CommitSettings()
      {
         settings.ExpandNavigation = expandNavigationCheckBox.Checked;
      }

      /// <summary>
      /// Validates the form.
      /// </summary>
      public void ValidateForm()
      {
         // no validation required yet
      }

      #endregion
   }
}

/*
 * Edits a file shortcut's launch settings through a WinForms control: the Settings setter clones
 * the incoming object and copies it into the controls, and the getter copies the control values
 * back before returning. IsValid and ValidateForm apply the same two rules. At least one search
 * location must be given, and when the file existence check is excluded, only one location is
 * allowed. ValidateForm focuses the search box and throws ArgumentException with a resource
 * message, while IsValid just returns false. The browse button and the search box's Leave handler
 * keep the multi-line location list ending on a fresh empty line, ready for the next entry.
 */
using System.ComponentModel;
using System;
using System.Windows.Forms;
using CALSANEX.Windows.UI.Common;
using CALSANEX.XIA.Links.Client.Resources;
using CALSANEX.XIA.Links.Server.Model;

// ReSharper disable LocalizableElement

// ReSharper disable EventExceptionNotDocumented

namespace CALSANEX.XIA.Links.Client
{
   public partial class FileShortcutFileLaunchSettingsUI : UserControl
   {
      /// <summary>
      /// The instance the control edits: the setter replaces it with a clone, and each read of
      /// Settings overwrites it from the controls.
      /// </summary>
      [System.NonSerialized]
      private FileShortcutFileLaunchSettings settings = new FileShortcutFileLaunchSettings();

      #region Construction

      public FileShortcutFileLaunchSettingsUI()
      {
         // The window style index comes from a new settings object's default, cast to int, so the
         // combo items (Normal, Minimized, Maximized) must follow the enum's numbering.
         InitializeComponent();

         // Select the first item in the elevation mode combo box.
         elevationModeComboBox.SelectedIndex = 0;

         // Select the window style held by the default settings object.
         windowStyleComboBox.SelectedIndex = (int)settings.WindowStyle;
      }

      #endregion

      #region Properties
      #region Settings

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public FileShortcutFileLaunchSettings Settings
      {
         get
         {
            // Committing first makes the returned object reflect what is on screen; the caller
            // gets the control's own instance, so a later read overwrites any changes made to it.
            CommitSettings();
            return settings;
         }
         set
         {
            // Cloning keeps later edits to the caller's object from reaching this control.
            settings = value.Clone();
            LoadSettings();
         }
      }

      #endregion
      #region IsValid

      /// <summary>
      /// Returns a boolean to indicate if the form is valid to allow the user to preceed.
      /// </summary>
      public bool IsValid
      {
         get
         {
            // With no search location the form is invalid.
            if (searchLocationsTextBox.Values.Count == 0)
            {
               return false;
            }

            // Example: the box checked with two locations returns false; one location passes.
            if (excludeFileExistenceCheckCheckBox.Checked && searchLocationsTextBox.Values.Count > 1)
            {
               return false;
            }

            return true;
         }
      }

      #endregion
      #endregion
      #region Methods

      /// <summary>
      /// Loads the current form settings into the controls.
      /// </summary>
      private void LoadSettings()
      {
         // Enum values are used directly as combo indexes, so a value outside 0 to 2 makes
         // SelectedIndex throw ArgumentOutOfRangeException.
         searchLocationsTextBox.Values = settings.SearchLocations;
         commandLineParametersTextBox.Text = settings.CommandLineParameters;
         excludeFileExistenceCheckCheckBox.Checked = settings.ExcludeFileExistenceCheck;
         workingDirectoryTextBox.Text = settings.WorkingDirectory;
         elevationModeComboBox.SelectedIndex = (int)settings.ElevationMode;
         windowStyleComboBox.SelectedIndex = (int)settings.WindowStyle;
      }

      /// <summary>
      /// Commits the current control values into the settings object.
      /// </summary>
      private void CommitSettings()
      {
         settings.SearchLocations = searchLocationsTextBox.Values;
         settings.CommandLineParameters = commandLineParametersTextBox.Text;
         settings.ExcludeFileExistenceCheck = excludeFileExistenceCheckCheckBox.Checked;
         settings.WorkingDirectory = workingDirectoryTextBox.Text;
         // This is the reverse of the casts in LoadSettings, so the item order must match
         // FileShortcutElevationMode and ShortcutWindowStyle.
         settings.ElevationMode = (FileShortcutElevationMode)elevationModeComboBox.SelectedIndex;
         settings.WindowStyle = (ShortcutWindowStyle)windowStyleComboBox.SelectedIndex;
      }

      /// <summary>
      /// Validates the form.
      /// </summary>
      public void ValidateForm()
      {
         if (searchLocationsTextBox.Values.Count == 0)
         {
            // Focus moves to the faulty field before the throw, so a caller that shows the message
            // leaves the user where the fix is needed.
            searchLocationsTextBox.Focus();
            throw new ArgumentException(Resources.FileShortcutFileLaunchSettingsUI.SearchLocationsNotSpecifiedException);
         }

         if (excludeFileExistenceCheckCheckBox.Checked && searchLocationsTextBox.Values.Count > 1)
         {
            searchLocationsTextBox.Focus();
            throw new ArgumentException(Resources.FileShortcutFileLaunchSettingsUI.ExcludeFileExistenceCheckSearchLocationsNotValidException);
         }
      }

      #endregion
      #region Events
      #region BrowseButton_Click

      private void BrowseButton_Click(object sender, EventArgs e)
      {
         using (var openFileDialog = new OpenFileDialog())
         {
            // The using block disposes the dialog on every path, including cancel.
            openFileDialog.Filter = Resources.FileShortcutFileLaunchSettingsUI.AllFilesFilter;

            // only display the browse dialog if they don't cancel
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
               return;
            }

            // The chosen path is added to the existing list and the list is written back, so
            // earlier entries stay and the new one comes last.
            var searchLocations = searchLocationsTextBox.Values;
            searchLocations.Add(openFileDialog.FileName);
            searchLocationsTextBox.Values = searchLocations;
            // The trailing newline puts the caret on an empty line for typing another location.
            searchLocationsTextBox.AppendText(Environment.NewLine);
            searchLocationsTextBox.ScrollToEnd();
            searchLocationsTextBox.Focus();
         }
      }

      #endregion
      #region SearchLocationsTextBox_Leave

      private void SearchLocationsTextBox_Leave(object sender, EventArgs e)
      {
         // The box's Clean() runs before the text is checked, so the test below sees its result.
         searchLocationsTextBox.Clean();

         // The newline is appended only when entries remain, so an empty box is not given a stray
         // blank line.
         if (!string.IsNullOrEmpty(searchLocationsTextBox.Text))
         {
            searchLocationsTextBox.AppendText(Environment.NewLine);
         }

         searchLocationsTextBox.ScrollToEnd();
      }

      #endregion
      #endregion
   }
}

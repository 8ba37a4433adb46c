using System;
using System.ComponentModel;
using System.Windows.Forms;
using CALSANEX.XIA.Links.Server.Model;

namespace CALSANEX.XIA.Links.Client
{
   /// <summary>
   /// Edits a clone of a directory shortcut's launch settings: the folder opened and the window
   /// style.
   /// </summary>
   public partial class DirectoryShortcutDirectoryLaunchSettingsUI : UserControl
   {
      [System.NonSerialized]
      private DirectoryShortcutDirectoryLaunchSettings settings = new DirectoryShortcutDirectoryLaunchSettings();

      #region Construction

      public DirectoryShortcutDirectoryLaunchSettingsUI()
      {
         InitializeComponent();

         windowStyleComboBox.SelectedIndex = 0;
      }

      #endregion

      #region Properties

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public DirectoryShortcutDirectoryLaunchSettings Settings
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

      /// <summary>
      /// The same rule as ValidateForm: a path is required.
      /// </summary>
      public bool IsValid
      {
         get { return !string.IsNullOrEmpty(pathTextBox.Text); }
      }

      #endregion

      #region Methods

      private void LoadSettings()
      {
         pathTextBox.Text = settings.Path;
         // The combo items follow the numeric order of ShortcutWindowStyle.
         windowStyleComboBox.SelectedIndex = (int)settings.WindowStyle;
      }

      private void CommitSettings()
      {
         settings.Path = pathTextBox.Text;
         settings.WindowStyle = (ShortcutWindowStyle)windowStyleComboBox.SelectedIndex;
      }

      public void ValidateForm()
      {
         if (string.IsNullOrEmpty(pathTextBox.Text))
         {
            pathTextBox.Focus();
            throw new ArgumentException(Resources.DirectoryShortcutDirectoryLaunchSettingsUI.PathNotSpecifiedException);
         }
      }

      #endregion

      #region Events

      private void BrowseButton_Click(object sender, EventArgs e)
      {
         using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
         {
            folderBrowserDialog.SelectedPath = pathTextBox.Text;

            if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
            {
               return;
            }

            pathTextBox.Text = folderBrowserDialog.SelectedPath;
            pathTextBox.Focus();
         }
      }

      #endregion
   }
}

using System;
using System.ComponentModel;
using System.Windows.Forms;
using CALSANEX.XIA.Links.Server.Model;

namespace CALSANEX.XIA.Links.Client
{
   /// <summary>
   /// Edits a clone of a web shortcut's launch settings: the address that is opened.
   /// </summary>
   public partial class WebShortcutWebLaunchSettingsUI : UserControl
   {
      [System.NonSerialized]
      private WebShortcutWebLaunchSettings settings = new WebShortcutWebLaunchSettings();

      #region Construction

      public WebShortcutWebLaunchSettingsUI()
      {
         InitializeComponent();
      }

      #endregion

      #region Properties

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public WebShortcutWebLaunchSettings Settings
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
      /// The same two rules as ValidateForm and as the model's WebShortcut: an address is
      /// required and it must be absolute.
      /// </summary>
      public bool IsValid
      {
         get
         {
            Uri result;
            if (string.IsNullOrEmpty(urlTextBox.Text))
            {
               return false;
            }

            return Uri.TryCreate(urlTextBox.Text, UriKind.Absolute, out result);
         }
      }

      #endregion

      #region Methods

      private void LoadSettings()
      {
         urlTextBox.Text = settings.Url;
      }

      private void CommitSettings()
      {
         settings.Url = urlTextBox.Text;
      }

      public void ValidateForm()
      {
         Uri result;
         if (string.IsNullOrEmpty(urlTextBox.Text))
         {
            urlTextBox.Focus();
            throw new ArgumentException(Resources.WebShortcutWebLaunchSettingsUI.UrlNotSpecifiedException);
         }

         if (!Uri.TryCreate(urlTextBox.Text, UriKind.Absolute, out result))
         {
            urlTextBox.Focus();
            throw new ArgumentException(Resources.WebShortcutWebLaunchSettingsUI.UrlInvalidException);
         }
      }

      #endregion
   }
}

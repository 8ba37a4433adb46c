/*
 * Wraps a search text box and debounces its changes. Each keystroke restarts a 300 ms timer, and
 * SearchTextChanged fires only once that interval passes without another change. Because the
 * designer puts the timer in the component container, it is disposed along with the control. The
 * clear button is shown only while there is text, and clicking it raises the event at once.
 * ClearSearchText empties the box without raising the event. A host must subscribe to
 * SearchTextChanged, because raising it with no handler throws.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CALSANEX.XIA.Links.Client.Resources;

namespace CALSANEX.XIA.Links.Client
{
   public partial class SearchUI : UserControl
   {
      // True if the next SearchTextChanged event should be ignored
      private bool ignoreTextChangedEvent;

      #region Construction

      public SearchUI()
      {
         InitializeComponent();
      }

      #endregion

      #region Properties
      #region FontName

      [Description("The name of the font to use.")]
      public string FontName
      {
         // Only the family changes; the current size is carried into the new font.
         set => searchTextBox.Font = new System.Drawing.Font(value, searchTextBox.Font.Size);
         get => searchTextBox.Font.Name;
      }

      #endregion
      #region SearchText

      public string SearchText
      {
         get => searchTextBox.Text;
         set => searchTextBox.Text = value;
      }

      /// <summary>
      /// Clears the value in the search text box.
      /// </summary>
      public void ClearSearchText()
      {
         // The flag is set only when there is text to remove, so it is consumed by the change the
         // clear causes and does not swallow a later real edit.
         ignoreTextChangedEvent = !string.IsNullOrEmpty(searchTextBox.Text);
         searchTextBox.Clear();
      }

      #endregion
      #region PlaceholderText

      public string PlaceholderText
      {
         get => searchTextBox.PlaceholderText;
         set => searchTextBox.PlaceholderText = value;
      }

      #endregion
      #endregion
      #region Events
      #region SearchTextBox_TextChanged

      private void SearchTextBox_TextChanged(object sender, System.EventArgs e)
      {
         // Stops the designer from running the timer or toggling the clear button.
         if (DesignMode)
         {
            return;
         }

         // Visibility follows the text even for ignored changes, so a programmatic clear still
         // hides the button.
         clearButton.Visible = !string.IsNullOrEmpty(searchTextBox.Text);
         if (ignoreTextChangedEvent)
         {
            ignoreTextChangedEvent = false;
         }
         else
         {
            // Stopping and then starting restarts the count, so typing "abc" quickly raises one
            // event with "abc" 300 ms after the last key.
            if (searchTextChangedTimer.Enabled)
            {
               searchTextChangedTimer.Stop();
            }
            searchTextChangedTimer.Start();
         }
      }

      #endregion
      #region SearchTextChanged

      public delegate void SearchTextChangedEventHandler(string searchText);

      [Description("Occurs when the search text is changed.")]
      public event SearchTextChangedEventHandler SearchTextChanged;

      /// <summary>
      /// Raises the <see cref="SearchTextChanged"/> event.
      /// </summary>
      private void OnSearchTextChanged()
      {
         // A missing subscriber is treated as an error, so a tick or a clear click with no handler
         // throws.
         if (SearchTextChanged == null)
         {
            throw new System.ArgumentException(Resources.SearchUI.SearchTextChangedNotImplementedException);
         }

         SearchTextChanged(SearchText);
      }

      #endregion
      #region SearchTextChangedTimer_Tick

      private void SearchTextChangedTimer_Tick(object sender, System.EventArgs e)
      {
         // Disabling the timer first makes it fire once per pause, not every 300 ms.
         searchTextChangedTimer.Enabled = false;
         OnSearchTextChanged();
      }

      #endregion
      #region ClearButton_Click

      private void ClearButton_Click(object sender, System.EventArgs e)
      {
         // Clear() starts the timer through TextChanged; disabling it here and raising directly
         // gives one immediate event with an empty string instead of a second, delayed one.
         searchTextBox.Clear();
         searchTextChangedTimer.Enabled = false;
         OnSearchTextChanged();
      }

      #endregion
      #region SearchTextBox_KeyDown

      private void SearchTextBox_KeyDown(object sender, KeyEventArgs e)
      {
         // Allow escape button to clear search box.
         if (e.KeyCode == Keys.Escape)
         {
            e.Handled = true;
            e.SuppressKeyPress = true;
            // Unlike the clear button, this clear goes through TextChanged, so the event follows
            // after the debounce delay.
            searchTextBox.Clear();
         }

         // Suppress browser level keyboard shortcut for "Find".
         if (e.KeyCode == Keys.F && e.Modifiers == Keys.Control)
         {
            // Only the Ctrl+F key press is swallowed; other keys pass through unchanged.
            e.Handled = true;
            e.SuppressKeyPress = true;
         }
      }

      #endregion
      #region SearchTextBox_Enter

      private void SearchTextBox_Enter(object sender, System.EventArgs e)
      {
         // A dark border marks the focused box, and Leave restores a grey one.
         searchPanel.BorderColor = System.Drawing.Color.FromArgb(20, 50, 100);
      }

      #endregion
      #region SearchTextBox_Leave

      private void SearchTextBox_Leave(object sender, System.EventArgs e)
      {
         searchPanel.BorderColor = System.Drawing.Color.FromArgb(150, 150, 150);
      }

      #endregion
      #endregion
   }
}

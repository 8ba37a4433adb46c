/*
 * A ComboBox whose list holds ComboBoxItem text/value pairs that can be selected by value or by
 * text. It also reports pastes into its edit portion and tells mouse-committed selection changes
 * apart from keyboard ones. The base class's private item collection is replaced through
 * reflection in the constructor and again on every RefreshItems, so Items, SelectedItem and
 * SelectedValue can cast to the item types. The most recent KeyDown or MouseClick is recorded so
 * that SelectionChangeCommitted is forwarded as SelectionChangeCommittedMouseClick only after a
 * click.
 */
using CALSANEX.Support;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;

namespace CALSANEX.Windows.UI {
   [ToolboxBitmap(typeof(ComboBox))]
   public class AdvancedComboBox : ComboBox {

      public AdvancedComboBox() {
         // The handler reads this combo's Handle to find the edit child, so the native window is
         // created here.
         this.internalTextBoxHandler = new InternalTextBoxHandler(this);
         this.internalTextBoxHandler.Paste += new EventHandler(InternalTextBoxHandler_Paste);

         this.KeyDown += AdvancedComboBox_KeyDown;
         this.MouseClick += AdvancedComboBox_MouseClick;
         this.SelectionChangeCommitted += AdvancedComboBox_SelectionChangeCommitted;

         // Swaps the base class's private item collection by field name so base.Items holds a
         // ComboBoxItemCollection. The casts in Items and RefreshItems rely on this.
         // Mono names the field "items".
         FieldInfo field = typeof(ComboBox).GetField("itemsCollection", BindingFlags.NonPublic | BindingFlags.Instance) ?? typeof(ComboBox).GetField("items", BindingFlags.NonPublic | BindingFlags.Instance);
         field.SetValue(this, new ComboBoxItemCollection(this));
      }

      #region Selection Change Method

      /// <summary>
      /// Holds whichever of the mouse or key handlers ran last.
      /// </summary>
      private LastSelectionChangeInvoker lastSelectionChangeInvoker;

      private void AdvancedComboBox_MouseClick(object sender, MouseEventArgs e) {
         this.lastSelectionChangeInvoker = LastSelectionChangeInvoker.MouseClick;
      }

      private void AdvancedComboBox_KeyDown(object sender, KeyEventArgs e) {
         this.lastSelectionChangeInvoker = LastSelectionChangeInvoker.KeyPress;
      }

      private void AdvancedComboBox_SelectionChangeCommitted(object sender, EventArgs e) {
         // After a key press the flag stays at KeyPress, so keyboard commits raise no mouse event.
         if (this.lastSelectionChangeInvoker != LastSelectionChangeInvoker.MouseClick) { return; }
         this.OnSelectionChangeCommittedMouseClick();
      }

      #endregion

      private InternalTextBoxHandler internalTextBoxHandler;

      [Description("Determines whether paste commands are allowed within this combobox.")]
      public bool AllowPaste {
         get { return this.internalTextBoxHandler.AllowPaste; }
         set { this.internalTextBoxHandler.AllowPaste = value; }
      }

      private void InternalTextBoxHandler_Paste(object sender, EventArgs e) {
         this.OnPaste();
      }

      [Description("Occurs when the combobox has received a paste command.")]
      public event EventHandler Paste;
      /// <summary>
      /// Raises the event with null EventArgs, and does nothing when there are no subscribers.
      /// </summary>
      public void OnPaste() {
         if (this.Paste == null) { return; }
         this.Paste(this, null);
      }

      [Description("Occurs when the combobox has selection change has been committed by a mouse click.")]
      public event EventHandler SelectionChangeCommittedMouseClick;
      public void OnSelectionChangeCommittedMouseClick() {
         if (this.SelectionChangeCommittedMouseClick == null) { return; }
         this.SelectionChangeCommittedMouseClick(this, null);
      }

      [Editor(typeof(ComboBoxItemCollectionEditor), typeof(UITypeEditor))]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      [Description("The items in the collection.")]
      public new ComboBoxItemCollection Items {
         get { return (ComboBoxItemCollection)base.Items; }
      }

      [Browsable(false)]
      public new object SelectedValue {
         get {
            // With no selection this returns an empty string, not null.
            if (base.SelectedItem == null) { return string.Empty; }
            return ((ComboBoxItem)base.SelectedItem).Value;
         }
         set {
            foreach (ComboBoxItem item in this.Items) {
               // String and Guid values are compared by string form against ValueString, so a Guid
               // matches an item that stores its text. Every value is also tried with Equals on
               // Value. The first match wins, and no match clears the selection to -1.
               if (value is string || value is Guid) {
                  if (StringSupport.Equals(Convert.ToString(value), item.ValueString)) {
                     this.SelectedIndex = this.Items.IndexOf(item);
                     return;
                  }
               }

               if (value != null && value.Equals(item.Value)) {
                  this.SelectedIndex = this.Items.IndexOf(item);
                  return;
               }
            }

            this.SelectedIndex = -1;
         }
      }

      [Browsable(false)]
      public new string SelectedText {
         get {
            // With no item selected, this falls back to the base SelectedText, the highlighted
            // text in the edit portion.
            if (this.SelectedItem != null) { return this.SelectedItem.Text; }
            return base.SelectedText;
         }
         set {
            foreach (ComboBoxItem item in this.Items) {
               // Selects the first item whose Text matches. Otherwise the value goes to the base
               // setter.
               if (StringSupport.Equals(value, item.Text)) {
                  this.SelectedItem = item;
                  return;
               }
            }

            base.SelectedText = value;
         }
      }

      [Browsable(false)]
      public new ComboBoxItem SelectedItem {
         get { return (ComboBoxItem)base.SelectedItem; }
         set { base.SelectedItem = value; }
      }

      /// <summary>
      /// Rebuilds the list. It keeps the old collection and index, installs a fresh collection,
      /// copies entries from the bound list or from the old collection, re-adds only the
      /// ComboBoxItem entries, and then restores the selection.
      /// </summary>
      protected override void RefreshItems() {
         int selectedIndex = this.SelectedIndex;
         ComboBoxItemCollection items = this.Items;

         // Mono names the field "items".
         FieldInfo field = typeof(ComboBox).GetField("itemsCollection", BindingFlags.NonPublic | BindingFlags.Instance) ?? typeof(ComboBox).GetField("items", BindingFlags.NonPublic | BindingFlags.Instance);
         field.SetValue(this, new ComboBoxItemCollection(this));

         object[] arr = null;
         // A bound data source takes precedence over the old items.
         if (this.DataManager != null && DataManager.Count != -1) {
            arr = new object[DataManager.Count];
            for (int i = 0; i < arr.Length; i++) {
               // Rows are read from the list, so DataManager.Position stays on the current row.
               arr[i] = DataManager.List[i];
            }
         }
         else if (items != null) {
            arr = new object[items.Count];
            items.CopyTo(arr, 0);
         }

         this.BeginUpdate();
         try {
            // The native list exists only once the handle is created, so it is cleared only in
            // that case.
            if (this.IsHandleCreated) { this.NativeClear(); }
            if (arr != null) {
               foreach (object comboItem in arr) {
                  // Entries of any other type, such as rows from a bound source, are dropped.
                  if (!(comboItem is ComboBoxItem)) { continue; }
                  this.Items.Add((ComboBoxItem)comboItem);
               }
            }

            // A bound control follows the data manager's current position, and an unbound one gets
            // back the index saved before the rebuild.
            this.SelectedIndex = (this.DataManager == null ? selectedIndex : this.DataManager.Position);
         }
         finally {
            this.EndUpdate();
         }
      }

      private void NativeClear() {
         // Calls the ComboBox private method by name through reflection.
         // Mono's combo box keeps no native list and has no such method.
         MethodInfo method = typeof(System.Windows.Forms.ComboBox).GetMethod("NativeClear", BindingFlags.NonPublic | BindingFlags.Instance);
         // Where the method is not found, nothing is cleared.
         if (method != null) { method.Invoke(this, null); }
      }
   }
}

/*
 * The item collection used by AdvancedComboBox, together with ComboBoxItem (a text/value pair
 * whose ToString gives the display text) and a designer editor that creates single ComboBoxItem
 * instances. The typed Add and Insert overloads wrap text and values into ComboBoxItem.
 * ImportEnumValues adds one item per enum value, labelled through StringSupport.GetDisplayValue.
 * FindByValue and ContainsValue search by Value.Equals.
 */
using CALSANEX.Support;
using System;
using System.ComponentModel;

namespace CALSANEX.Windows.UI {
   public class ComboBoxItemCollection : System.Windows.Forms.ComboBox.ObjectCollection {

      public ComboBoxItemCollection(System.Windows.Forms.ComboBox owner)
         : base(owner) { }

      public void ImportEnumValues(Type type) {
         try {
            // Non-enum types and any other failure are rethrown as an ArgumentException that names
            // the type and carries the inner message.
            if (!type.IsEnum) { throw new ArgumentException(Resources.ComboBoxItemCollection.TypeNotEnumException); }
            foreach (Enum value in Enum.GetValues(type)) {
               this.Add(StringSupport.GetDisplayValue(value), value);
            }
         }
         catch (Exception e) {
            // A null type fails at the IsEnum check and is reported as "null".
            string typeName = (type == null ? "null" : type.Name);
            throw new ArgumentException(string.Format(Resources.ComboBoxItemCollection.ImportEnumValuesException,
               typeName, e.Message), e);
         }
      }

      public int Add(ComboBoxItem item) {
         return base.Add(item);
      }

      public ComboBoxItem Add(string text) {
         ComboBoxItem item = new ComboBoxItem(text);
         // Calls the ComboBoxItem overload and returns the item, not its index.
         this.Add(item);
         return item;
      }

      public ComboBoxItem Add(string text, object value) {
         ComboBoxItem item = new ComboBoxItem(text, value);
         this.Add(item);
         return item;
      }
      public void Insert(int index, ComboBoxItem item) {
         base.Insert(index, item);
      }

      public bool ContainsValue(object value) {
         return (this.FindByValue(value) != null);
      }

      /// <summary>
      /// Returns the first item whose non-null Value equals the argument. Items with a null Value
      /// are skipped, so a null argument returns null.
      /// </summary>
      public ComboBoxItem FindByValue(object value) {
         foreach (ComboBoxItem item in this) {
            if (item.Value == null) { continue; }
            if (item.Value.Equals(value)) { return item; }
         }

         return null;
      }
   }

   public class ComboBoxItem : IComparable<ComboBoxItem> {

      public ComboBoxItem() { }
      /// <summary>
      /// The text also becomes the value, so Add("Red") can be selected by the value "Red".
      /// </summary>
      public ComboBoxItem(string text) : this(text, text) { }
      public ComboBoxItem(string text, string value) : this() {
         this.Text = text;
         this.Value = value;
      }
      public ComboBoxItem(string text, object value) : this() {
         this.Text = text;
         this.Value = value;
      }

      private object _Value;
      private string _Text = string.Empty;

      [Description("The text to display for the item.")]
      public string Text {
         get { return _Text; }
         set { _Text = value; }
      }

      [Description("The value of the item.")]
      public object Value {
         get { return _Value; }
         set { _Value = value; }
      }

      [Description("The value of the item as a string.")]
      public string ValueString {
         get {
            if (this.Value == null) { return string.Empty; }
            return Convert.ToString(this.Value);
         }
         // Stores the string itself, replacing any typed value; an int 5 set this way comes back
         // as "5".
         set { this.Value = value; }
      }

      public override string ToString() {
         return this.Text;
      }

      #region IComparable<ComboBoxItem> Members

      public int CompareTo(ComboBoxItem other) {
         // Compares by Text only, using culture-sensitive string comparison, and ignores Value.
         return Text.CompareTo(other.Text);
      }

      #endregion
   }

   public class ComboBoxItemCollectionEditor : AdvancedCollectionEditor {
      public ComboBoxItemCollectionEditor(Type type) : base(type) { }
      /// <summary>
      /// The designer editor allows only one instance to be selected at a time.
      /// </summary>
      protected override bool CanSelectMultipleInstances() {
         return false;
      }
      protected override Type CreateCollectionItemType() {
         return typeof(ComboBoxItem);
      }
   }
}

using System.ComponentModel;
using System.Windows.Forms;

namespace CALSANEX.Windows.UI {
   /// <summary>
   /// A rich text box that can keep the Return key for itself.
   /// </summary>
   public class AdvancedRichTextBox : RichTextBox {

      /// <summary>
      /// Defaults to true, so a multiline box keeps Return instead of passing it to the form.
      /// </summary>
      private bool _AcceptsReturn = true;
      /// <summary>
      /// Gets or sets a value indicating whether return key is accepted.
      /// </summary>
      /// <value><c>true</c> if accepts return; otherwise, <c>false</c>.</value>
      [Description("Determines whether the control accepts the return key.")]
      public bool AcceptsReturn {
         get { return _AcceptsReturn; }
         set { _AcceptsReturn = value; }
      }

      /// <summary>
      /// Determines whether the control claims the input key or delegates it
      /// to the parent control.
      /// </summary>
      /// <param name="keyData">Key data.</param>
      /// <returns>Whether the control claims the input key.</returns>
      protected override bool IsInputKey(Keys keyData) {
         // If the control is multiline and claims the return key then return that the control
         // claims the return key, otherwise default
         if (this.Multiline && AcceptsReturn && keyData == Keys.Return) { return true; }
         return base.IsInputKey(keyData);
      }
   }
}

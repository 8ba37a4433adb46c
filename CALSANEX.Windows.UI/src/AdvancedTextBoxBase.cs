/*
 * An abstract TextBox base that shows placeholder text through the Win32 cue-banner message and
 * moves the caret to the end whenever Text is set or Focus is called.
 */
using CALSANEX.Support;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace CALSANEX.Windows.UI {

   [ToolboxBitmap(typeof(TextBox))]
   public abstract class AdvancedTextBoxBase : TextBox {
      private const uint EM_SETCUEBANNER = 0x1501;

      [DllImport("user32.dll", CharSet = CharSet.Auto)]
      private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, uint wParam, [MarshalAs(UnmanagedType.LPWStr)] string lParam);

      #region Constructors

      public AdvancedTextBoxBase() {
         // Reading Handle creates the native window during construction, so the empty banner can
         // be sent here.
         this.SetWatermark(this.placeholderText);
      }

      private void SetWatermark(string placeholderText) {
         // With wParam 0 the banner shows only while the box is empty and not focused.
         SendMessage(this.Handle, EM_SETCUEBANNER, 0, placeholderText);
      }

      #endregion

      #region Properties

      private string placeholderText = string.Empty;
      [Description("The place holder text to display in the control.")]
      public string PlaceholderText {
         get { return placeholderText; }
         set {
            placeholderText = value;
            // The banner is sent again on every change.
            this.SetWatermark(this.placeholderText);
         }
      }
      private bool ShouldSerializePlaceholderText() {
         // The designer writes the property only when it is non-empty.
         return !(string.IsNullOrEmpty(this.PlaceholderText));
      }

      public override string Text {
         get { return base.Text; }
         set {
            base.Text = value;
            // Puts the caret after the last character; "abc" leaves it at 3.
            this.SelectionStart = this.TextLength;
         }
      }

      #endregion

      /// <summary>
      /// Because this hides Focus rather than overriding it, a call made through a Control
      /// reference skips the caret move.
      /// </summary>
      public new void Focus() {
         base.Focus();
         this.SelectionStart = this.TextLength;
      }
   }
}

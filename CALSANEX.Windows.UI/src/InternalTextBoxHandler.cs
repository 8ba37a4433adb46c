/*
 * A NativeWindow attached to the edit child window of an AdvancedComboBox to watch paste messages.
 * WndProc drops WM_PASTE when AllowPaste is false. Otherwise it lets the paste through and then
 * raises Paste, which the combo box relays as its own Paste event.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CALSANEX.Windows.UI {

   internal class InternalTextBoxHandler : NativeWindow {

      [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
      static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

      /// <summary>
      /// FindWindowEx returns the first child window of class "EDIT" under the combo's handle.
      /// </summary>
      public InternalTextBoxHandler(AdvancedComboBox parent) : base() {
         IntPtr textBoxHandle;
         // Mono has no FindWindowEx; there the edit window is not hooked and paste is not watched.
         try { textBoxHandle = FindWindowEx(parent.Handle, IntPtr.Zero, "EDIT", null); }
         catch (EntryPointNotFoundException) { return; }
         // From here on, the edit window's messages pass through WndProc below.
         this.AssignHandle(textBoxHandle);
      }

      private bool _AllowPaste = true;
      public bool AllowPaste {
         get { return _AllowPaste; }
         set { _AllowPaste = value; }
      }

      public event EventHandler Paste;

      private const int WM_PASTE = 0x302;
      protected override void WndProc(ref Message m) {
         if (m.Msg == WM_PASTE) {
            if (!this.AllowPaste) { return; }
            // The base runs first, so the pasted text is in place before Paste is raised.
            base.WndProc(ref m);
            this.Paste(this, null);
            return;
         }

         base.WndProc(ref m);
      }
   }
}

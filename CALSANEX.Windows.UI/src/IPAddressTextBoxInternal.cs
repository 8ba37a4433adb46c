using System;
using System.ComponentModel;
using System.Windows.Forms;

using CALSANEX.Support;
using System.Media;

namespace CALSANEX.Windows.UI
{
    internal class IPAddressTextBoxInternal : TextBox {
        
        public IPAddressTextBoxInternal()
        {
            // Each box holds one octet, so three characters are enough.
            MaxLength = 3;
        }

        protected override void WndProc(ref Message m)
        {
            const int WM_PASTE = 0x302;

            // Text containing a dot is handed to the AddressPaste handler as a whole address
            // instead of being inserted. Text that is not an integer, an empty clipboard included,
            // is dropped with a beep.
            if (m.Msg == WM_PASTE) {
                string PastedText = Clipboard.GetText();

                if (PastedText.Contains(".")) {
                    OnAddressPaste();
                    return;
                }

                int IntValue;
                if (!int.TryParse(PastedText, out IntValue)) {
                    // Play an error sound and discard the message if the text is not an integer value
                    System.Media.SystemSounds.Exclamation.Play();
                    return;
                }
            }
            base.WndProc(ref m);
        }

        //' *** Events ***
        
        /// <summary>
        /// Occurs when a complete IP address value is pasted into the control.
        /// </summary>
        [Description("Occurs when a complete IP address value is pasted into the control.")]
        public event EventHandler AddressPaste;

        protected virtual void OnAddressPaste()
        {
            if (AddressPaste == null) {
                // Throws when nobody handles AddressPaste, so the owner must subscribe before any
                // dotted text can be pasted.
                throw new ArgumentException(Resources.IPv4AddressTextBox.AddressPasteNotHandledException);
            }

            AddressPaste(this, null);
        }
    }
}

/*
 * Reports whether a key press is a digit on the top row or on the numeric keypad, rejecting it
 * only when Shift alone is held; Ctrl+5 still counts as numeric.
 */
using System;
using System.Windows.Forms;

namespace CALSANEX.XIA.Support
{
    public class KeyboardSupport
    {
        public static Boolean IsNumericKey(KeyEventArgs e)
        {
            if (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9 && e.Modifiers != Keys.Shift)
            {
                return true;
            }

            if (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9 && e.Modifiers != Keys.Shift)
            {
                return true;
            }

            return false;
        }
    }
}

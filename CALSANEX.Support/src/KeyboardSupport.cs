using System.Windows.Forms;

namespace CALSANEX.Support
{
    /// <summary>
    /// A class that handles keyboard-related code.
    /// </summary>
    public class KeyboardSupport
    {
        #region Methods
        
        /// <summary>
        /// Determines whether the specified <c>KeyEventArgs</c> is numeric.
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        /// <returns><c>true</c> if numeric; otherwise, <c>false</c>.</returns>
        public static bool IsNumericKey(
        	KeyEventArgs e)
        {
        	// Shifted top-row digits give symbols rather than digits, so they are excluded; Ctrl
        	// or Alt with a digit is still counted.
        	if ((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) && 
        	    e.Modifiers != Keys.Shift)
        	{
        		return true;
        	}

        	// The keypad digits are a separate key range from the top-row digits, so both ranges
        	// are checked.
        	if ((e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9) && 
        	    e.Modifiers != Keys.Shift)
        	{
        		return true;
        	}

        	return false;
        }

        #endregion
    }
}

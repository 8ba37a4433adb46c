/*
 * Makes the trackbar's background transparent so the parent shows through it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CALSANEX.Windows.UI
{
    /// <summary>
    /// The advanced trackbar.
    /// </summary>
    [ToolboxBitmap(typeof(TrackBar))]
    public class AdvancedTrackBar : TrackBar
    {
        #region Constructors

            /// <summary>
            /// Constructor.
            /// </summary>
            public AdvancedTrackBar()
            {
                // This style must be on before the next line, or setting a transparent BackColor
                // throws.
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                BackColor = Color.Transparent;
            }
        #endregion
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace CALSANEX.Windows.UI
{
    /// <summary>
    /// The advanced button.
    /// </summary>
    [ToolboxBitmap(typeof(Button))]
    public class AdvancedButton : Button
    {
    }
}

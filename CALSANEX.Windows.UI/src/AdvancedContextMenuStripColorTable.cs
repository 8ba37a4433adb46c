/*
 * Supplies fixed colors to the professional tool-strip renderer for context menus by overriding
 * six color-table properties: the border and fill of a highlighted item, the drop-down background
 * and the three image-margin gradient stops. Every other color comes from the
 * ProfessionalColorTable defaults, and the context-menu renderer hands an instance of this table
 * to its base constructor.
 */
using System.Windows.Forms;
using System.Drawing;

namespace CALSANEX.Windows.UI
{
    internal class AdvancedContextMenuStripColorTable : ProfessionalColorTable
    {
        #region Properties

        public override Color MenuItemBorder
        {
            get
            {
                return Color.FromArgb(0,108,190);
            }
        }
        public override Color MenuItemSelected
        {
            get
            {
                return Color.FromArgb(201,222,245);
            }
        }
        public override Color ToolStripDropDownBackground
        {
            get
            {
                return Color.FromArgb(246,246,246);
            }
        }
        /// <summary>
        /// Begin, middle and end all return the drop-down background value, so the image margin
        /// draws as a flat strip that blends into the menu.
        /// </summary>
        public override Color ImageMarginGradientBegin
        {
            get
            {
                return Color.FromArgb(246,246,246);
            }
        }
        public override Color ImageMarginGradientMiddle
        {
            get
            {
                return Color.FromArgb(246,246,246);
            }
        }
        public override Color ImageMarginGradientEnd
        {
            get
            {
                return Color.FromArgb(246,246,246);
            }
        }

        #endregion
    }
}

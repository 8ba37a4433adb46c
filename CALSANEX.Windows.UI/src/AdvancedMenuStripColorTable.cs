/*
 * Gives the main menu strip the same fixed colors as the context-menu table, six overridden
 * properties with every other color left at the ProfessionalColorTable defaults.
 * AdvancedMenuStripRenderer passes an instance of this table to its base constructor.
 */
using System.Windows.Forms;
using System.Drawing;

namespace CALSANEX.Windows.UI
{
    internal class AdvancedMenuStripColorTable : ProfessionalColorTable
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
        /// The three gradient stops share one value, so the image margin has no visible gradient.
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

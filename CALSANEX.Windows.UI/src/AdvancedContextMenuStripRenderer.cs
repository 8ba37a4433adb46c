/*
 * Draws context menus with the matching color table, pushing item text down by a settable padding,
 * moving item images right by five pixels and drawing submenu arrows as an open black chevron
 * instead of the base arrow.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CALSANEX.Windows.UI
{
    internal class AdvancedContextMenuStripRenderer : ToolStripProfessionalRenderer
    {
        #region Fields and Constructor

        /// <summary>
        /// Vertical offset in pixels added to the text rectangle's Y; set it before the menu paints
        /// so that every item gets the same shift.
        /// </summary>
        private int _ItemPadding = 5;

        public AdvancedContextMenuStripRenderer()
            : base(new AdvancedContextMenuStripColorTable())
        {
        }

        #endregion

        #region Properties

        public int ItemPadding
        {
            get
            {
                return _ItemPadding;
            }
            set
            {
                _ItemPadding = value;
            }
        }

        #endregion

        #region Methods

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            // Only Y moves, and the height stays the same, so text with a large padding can be
            // clipped at the bottom of the item.
            e.TextRectangle = new Rectangle(e.TextRectangle.X, e.TextRectangle.Y + ItemPadding, e.TextRectangle.Width, e.TextRectangle.Height);
            base.OnRenderItemText(e);
        }

        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            // The base arrow is never drawn; this override paints the whole arrow itself.
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle rect = new Rectangle(e.ArrowRectangle.Location, e.ArrowRectangle.Size);

            // Shrinks the arrow box by 2 px on each side and 6 px on top and bottom; a 10×20 box
            // at (0,0) becomes 6×8 at (2,6), which gives points (2,6), (8,10) and (2,14).
            rect.Inflate(-2, -6);
            Point point1 = new Point(rect.Left, rect.Top); 
            Point point2 = new Point(rect.Right, rect.Top + rect.Height / 2);
            Point point3 = new Point(rect.Left, rect.Top + rect.Height);

            e.Graphics.DrawLines(Pens.Black, new Point[] { point1, point2, point3 });
        }

        protected override void OnRenderItemImage(ToolStripItemImageRenderEventArgs e)
        {
            // New event args are built because the incoming ImageRectangle cannot be reassigned.
            Rectangle imgRect = new Rectangle(e.ImageRectangle.X + 5, e.ImageRectangle.Y, e.ImageRectangle.Width, e.ImageRectangle.Height);
            ToolStripItemImageRenderEventArgs e1 = new ToolStripItemImageRenderEventArgs(e.Graphics, e.Item, e.Image, imgRect);
            base.OnRenderItemImage(e1);
        }

        #endregion
    }
}

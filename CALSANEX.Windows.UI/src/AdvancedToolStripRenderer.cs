/*
 * Renders toolstrips and menus with a fixed color table. It shifts item text, images and check
 * marks, and draws its own submenu arrow. OnRenderItemText keeps the default placement for
 * buttons, labels and top-level menu items and moves other text down by ItemPadding. It sends
 * shortcut-key text of drop-down menu items to RenderShortcutKeys, which right-aligns that text in
 * a smaller grey font. The shortcut and top-level split applies only when the stored ToolStrip is
 * an AdvancedMenuStrip. ItemPadding and RenderBorder are set from outside, and the border override
 * draws nothing while RenderBorder is false.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Collections;

namespace CALSANEX.Windows.UI
{
    internal class AdvancedToolStripRenderer : ToolStripProfessionalRenderer
    {
        #region Member Variables
            
            /// <summary>
            /// The strip this renderer paints. Its type picks the text branch in OnRenderItemText,
            /// and IsTopLevel searches its Items.
            /// </summary>
            private ToolStrip _ToolStrip;
            /// <summary>
            /// Pixels added to the Y of text rectangles; should match the vertical padding given to
            /// menu items.
            /// </summary>
            private int _ItemPadding = 5;
            private bool _RenderBorder = true;

        #endregion

        #region Constructor(s)

            /// <summary>
            /// All menu and drop-down colors come from AdvancedToolStripColorTable.
            /// </summary>
            public AdvancedToolStripRenderer(ToolStrip toolStrip) : base(new AdvancedToolStripColorTable())
            {
                this.ToolStrip = toolStrip;
            }
        #endregion

        #region Public  Methods)

        public ToolStrip ToolStrip
        {
            get
            {
                return _ToolStrip;
            }
            set
            {
                _ToolStrip = value;
            }
        }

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

        public bool RenderBorder
        {
            get
            {
                return _RenderBorder;
            }
            set
            {
                _RenderBorder = value;
            }
        }
        #endregion

        #region Protected Method(s)

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            // These item kinds keep the default text placement on any strip type.
            if ((e.Item is ToolStripButton) || (e.Item is ToolStripDropDownButton) || (e.Item is ToolStripLabel)|| (e.Item is  ToolStripSplitButton))
            {
                base.OnRenderItemText(e);
                return;
            }

            // Example: a text rectangle at Y 3 with ItemPadding 5 is drawn at Y 8. The height is
            // unchanged, so the text moves down within the item.
            if (!(ToolStrip is AdvancedMenuStrip))
            {
                // custom treatment for normal toolstrip
                e.TextRectangle = new Rectangle(e.TextRectangle.X, e.TextRectangle.Y + ItemPadding, e.TextRectangle.Width, e.TextRectangle.Height);
                base.OnRenderItemText(e);
                return;
            }
            else
            {
                // only process menu strip items (except the top level)
                if ((e.Item is ToolStripMenuItem) && !IsTopLevel(e))
                {
                    // Only the item's own caption compares equal to its Text; any other text
                    // rendered for a drop-down menu item is treated as its shortcut keys.
                    if (CALSANEX.Support.StringSupport.Equals(e.Text, e.Item.Text))
                    {
                        // custom treatment for strip to be merged into menustrip
                        e.TextRectangle = new Rectangle(e.TextRectangle.X, e.TextRectangle.Y + ItemPadding, e.TextRectangle.Width, e.TextRectangle.Height);
                        base.OnRenderItemText(e);
                        return;
                    }
                    else
                    {
                        RenderShortcutKeys(e);
                        return;
                    }
                }
                else
                {
                    // top level menu item from menu strip
                    base.OnRenderItemText(e);
                    return;
                }
            }
        }

        private void RenderShortcutKeys(ToolStripItemTextRenderEventArgs e)
        {
            Hashtable keyDisplayPixels = new Hashtable();
            // Assumes the item's owner is a ToolStripMenuItem; the cast throws otherwise.
            ToolStripMenuItem ownerMenuItem = (ToolStripMenuItem)e.Item.OwnerItem;
            // Two points smaller than the item font, so 9 becomes 7.
            e.TextFont = new Font(e.TextFont.FontFamily, e.TextFont.Size - 2);
            e.TextFormat = TextFormatFlags.VerticalCenter;
            e.TextColor = Color.FromArgb(80, 80, 80);
            Size textSize = TextRenderer.MeasureText(e.Graphics, e.Text, e.TextFont); // total size
            // Right-aligns the keys: with a drop-down 200 wide and text 50 wide, keyOffsetX is 200
            // - 60 = 140, leaving 10 pixels at the right.
            int keyOffsetX = ownerMenuItem.DropDown.Width - (textSize.Width + 10);
            int? lastKeyOffsetX = (int?)keyDisplayPixels[ownerMenuItem];
            // Stores the offset for the owner when none is stored or the new one is further left.
            // In design mode the owner's drop-down is invalidated so it repaints with that offset.
            if (!lastKeyOffsetX.HasValue || keyOffsetX < lastKeyOffsetX.Value)
            {
                lastKeyOffsetX = keyOffsetX;
                keyDisplayPixels[ownerMenuItem] = lastKeyOffsetX;
                if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                {
                    ownerMenuItem.DropDown.Invalidate();
                }
            }

            var offset = new Rectangle(e.TextRectangle.X, e.TextRectangle.Y + ItemPadding, e.TextRectangle.Width, e.TextRectangle.Height);
            // Only X is replaced by the stored offset; Y still gets ItemPadding, like captions do.
            offset.X = lastKeyOffsetX.Value;
            e.TextRectangle = offset;
            base.OnRenderItemText(e);
        }

        /// <summary>
        /// Compares references against the menu strip's direct items, so a nested item is never
        /// top-level.
        /// </summary>
        private bool IsTopLevel(ToolStripItemTextRenderEventArgs e)
        {
            AdvancedMenuStrip menuStrip = ToolStrip as AdvancedMenuStrip;
            if (menuStrip == null)
            { 
                return false;
            }
            else
            {
                foreach(ToolStripItem item in menuStrip.Items)
                {
                    if (e.Item == item)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            if (!(e.Item is ToolStripMenuItem))
            {
                // Use default for ToolStrip.
                base.OnRenderArrow(e);
            }
            else
            {

                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                // Get arrow rectangle.
                Rectangle arrowRectangle = new Rectangle(e.ArrowRectangle.Location, e.ArrowRectangle.Size);

                // Shrink the arrow rectangle.
                arrowRectangle.Inflate(-2, -6);

                // Predefine points to figure.
                Point pointA = new Point(arrowRectangle.Left, arrowRectangle.Top);
                // Example: after Inflate(-2, -6) an arrow box 10 by 20 becomes 6 by 8. A is its
                // top-left, B is the middle of its right side 4 pixels below the top, and C is its
                // bottom-left, giving an open chevron pointing right.
                Point pointB = new Point(arrowRectangle.Right, arrowRectangle.Top + arrowRectangle.Height / 2);
                Point pointC = new Point(arrowRectangle.Left, arrowRectangle.Top + arrowRectangle.Height);

                // Draw the arrow.
                e.Graphics.DrawLines(Pens.Black, new Point[] { pointA, pointB, pointC });
            }
        }

        protected override void OnRenderItemImage(ToolStripItemImageRenderEventArgs e)
        {

            if (!(e.Item is ToolStripMenuItem))
            {
                // Use default for ToolStrip.
                base.OnRenderItemImage(e);
            }
            else
            {
                // Menu item images move 5 pixels right. The event's ImageRectangle has no setter,
                // so a new event args object carries the shifted box.
                var r = new Rectangle(
                    e.ImageRectangle.X + 5,
                    e.ImageRectangle.Y,
                    e.ImageRectangle.Width,
                    e.ImageRectangle.Height);

                var args = new ToolStripItemImageRenderEventArgs(e.Graphics, e.Item, e.Image, r);

                base.OnRenderItemImage(args);
            }
        }

        protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
        {
            if (!(e.Item is ToolStripMenuItem))
            {
                // Use default for ToolStrip.
                base.OnRenderItemCheck(e);
            }
            else
            {
                // Same 5-pixel shift as images, so check marks stay where an image would be.
                var r = new Rectangle(
                    e.ImageRectangle.X + 5,
                    e.ImageRectangle.Y,
                    e.ImageRectangle.Width,
                    e.ImageRectangle.Height);

                var args = new ToolStripItemImageRenderEventArgs(e.Graphics, e.Item, e.Image, r);

                base.OnRenderItemCheck(args);
            }
        }

        #endregion

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            // Returning early leaves the strip with no border at all.
            if (!RenderBorder)
            {
                return;
            }
            base.OnRenderToolStripBorder(e);
        }
    }
    /// <summary>
    /// Colors for menus and drop-downs; all other colors come from ProfessionalColorTable.
    /// </summary>
    internal class AdvancedToolStripColorTable : ProfessionalColorTable
    {

        public override System.Drawing.Color MenuItemBorder 
        {
            get
            {
                return Color.FromArgb(0, 108, 190);
            }
        }

        public override System.Drawing.Color MenuItemSelected
        {
            get
            {
                return Color.FromArgb(201, 222, 245);
            }
        }

        /// <summary>
        /// Equal begin and end colors make the pressed gradient a flat fill.
        /// </summary>
        public override Color MenuItemPressedGradientBegin
        {
            get
            {
                return Color.FromArgb(179, 215, 243);
            }
        }

        public override Color MenuItemPressedGradientEnd
        {
            get
            {
                return Color.FromArgb(179, 215, 243);
            }
        }        

        public override System.Drawing.Color ToolStripDropDownBackground
        {
            get
            {
                return Color.FromArgb(246, 246, 246);
            }
        }

        /// <summary>
        /// The image margin uses the drop-down background color, so the margin strip blends into
        /// the menu.
        /// </summary>
        public override System.Drawing.Color ImageMarginGradientBegin
        {
            get
            {
                return Color.FromArgb(246, 246, 246);
            }
        }

        public override System.Drawing.Color ImageMarginGradientMiddle
        {
            get
            {
                return Color.FromArgb(246, 246, 246);
            }
        }

        public override System.Drawing.Color ImageMarginGradientEnd
        {
            get
            {
                return Color.FromArgb(246, 246, 246);
            }
        }
     }
}

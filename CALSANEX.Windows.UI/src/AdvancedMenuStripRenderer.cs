/*
 * Renders an AdvancedMenuStrip with its own color table. Top-level items and items that are not
 * menu items keep the base text drawing. Drop-down item labels are pushed down by a padding, and
 * any other text drawn for a drop-down item is restyled and moved toward the drop-down's right
 * edge. Images and check marks shift five pixels right, and submenu arrows are drawn as a chevron.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using CALSANEX.Support;

namespace CALSANEX.Windows.UI
{
    internal class AdvancedMenuStripRenderer : ToolStripProfessionalRenderer
    {
        #region Fields and Constructor

        /// <summary>
        /// The strip whose direct Items decide which items count as top level.
        /// </summary>
        private AdvancedMenuStrip _AdvancedMenuStrip;
        private int _ItemPadding = 5;

        public AdvancedMenuStripRenderer(AdvancedMenuStrip advancedMenuStrip) 
            : base(new AdvancedMenuStripColorTable())
        {
            this.AdvancedMenuStrip = advancedMenuStrip;
        }

        #endregion

        #region Properties

        public AdvancedMenuStrip AdvancedMenuStrip
        {
            get
            {
                return _AdvancedMenuStrip;
            }
            set
            {
                _AdvancedMenuStrip = value;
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

        #endregion

        #region Methods

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            // Short-circuit order matters: items that are not menu items return here before the
            // top-level scan runs.
            if (!(e.Item is ToolStripMenuItem) || IsTopLevel(e))
            {
                base.OnRenderItemText(e);
                return;
            }

            // Text equal to the item's own Text is its label; any other text for the same item,
            // such as its shortcut-key string, goes to RenderShortcutKeys.
            if (StringSupport.Equals(e.Text, e.Item.Text))
            {
                e.TextRectangle = new Rectangle(e.TextRectangle.X, e.TextRectangle.Y + ItemPadding, e.TextRectangle.Width, e.TextRectangle.Height);
                base.OnRenderItemText(e);
                return;
            }

            RenderShortcutKeys(e);
        }

        private void RenderShortcutKeys(ToolStripItemTextRenderEventArgs e)
        {
            Hashtable widestShortcut = new Hashtable();
            // The owner is the parent menu item whose DropDown holds this item, and its width sets
            // where the text lands.
            ToolStripMenuItem item = (ToolStripMenuItem) e.Item.OwnerItem;

            // The font is two points smaller and the color a fixed gray, which sets this text
            // apart from the label.
            e.TextFont = new Font(e.TextFont.FontFamily, e.TextFont.Size - 2);
            e.TextFormat = TextFormatFlags.VerticalCenter;
            e.TextColor = Color.FromArgb(80,80,80);
            
            Size sz = TextRenderer.MeasureText(e.Graphics, e.Text, e.TextFont);
            // Right-aligns with a 10 px margin: a 200 px wide drop-down and 50 px wide text give x
            // = 140.
            int x = item.DropDown.Width - (sz.Width + 10);

            int? wideShortcut = (int?) widestShortcut[item];
            if (wideShortcut == null || x < wideShortcut.Value)
            {
                wideShortcut = x;
                widestShortcut[item] = wideShortcut;
                // In the designer the drop-down is repainted so the new position shows.
                if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                {
                    item.DropDown.Invalidate();
                }
            }
            
            Rectangle rect = new Rectangle(e.TextRectangle.X, e.TextRectangle.Y + ItemPadding, e.TextRectangle.Width, e.TextRectangle.Height);
            // X is replaced by the computed column, while Y keeps the same padding as the label.
            rect.X = wideShortcut.Value;
            e.TextRectangle = rect;
            
            base.OnRenderItemText(e);
        }

        private bool IsTopLevel(ToolStripItemTextRenderEventArgs e)
        {
            // Compares references against the strip's direct items only, so items inside
            // drop-downs are never top level.
            foreach (ToolStripItem item in AdvancedMenuStrip.Items)
            {
                if (e.Item == item)
                {
                    return true;
                }
            }

            return false;
        }

        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle rect = new Rectangle(e.ArrowRectangle.Location, e.ArrowRectangle.Size);

            // Same chevron geometry as the context-menu renderer: a 10×20 arrow box draws (2,6),
            // (8,10), (2,14).
            rect.Inflate(-2, -6);
            Point point1 = new Point(rect.Left, rect.Top); 
            Point point2 = new Point(rect.Right, rect.Top + rect.Height / 2);
            Point point3 = new Point(rect.Left, rect.Top + rect.Height);

            e.Graphics.DrawLines(Pens.Black, new Point[] {point1, point2, point3});
        }

        protected override void OnRenderItemImage(ToolStripItemImageRenderEventArgs e)
        {
            Rectangle imgRect = new Rectangle(e.ImageRectangle.X + 5, e.ImageRectangle.Y, e.ImageRectangle.Width, e.ImageRectangle.Height);
            ToolStripItemImageRenderEventArgs e1 = new ToolStripItemImageRenderEventArgs(e.Graphics, e.Item, e.Image, imgRect);
            base.OnRenderItemImage(e1);
        }

        protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
        {
            // Check marks get the same 5 px shift as images so that both line up in the margin.
            Rectangle imgRect = new Rectangle(e.ImageRectangle.X + 5, e.ImageRectangle.Y, e.ImageRectangle.Width, e.ImageRectangle.Height);
            ToolStripItemImageRenderEventArgs e1 = new ToolStripItemImageRenderEventArgs(e.Graphics, e.Item, e.Image, imgRect);
            base.OnRenderItemCheck(e1);
        }

        #endregion
    }
}

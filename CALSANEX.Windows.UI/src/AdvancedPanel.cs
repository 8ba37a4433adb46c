/*
 * Draws a panel border with its own width for each side and one shared color, painted by hand in
 * OnPaint; the constructor turns off the built-in panel border. Each width setter, the color
 * setter and the PaddingControl setter call SetPadding. SetPadding writes the base Padding as the
 * user padding plus the border width on each side, so docked and child content stays clear of the
 * drawn lines. OnPaint centers a pen of each side's width on a line offset by half that width.
 * GetBorderLowerOffset places the left and top lines, and GetBorderUpperOffset places the right
 * and bottom lines.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace CALSANEX.Windows.UI
{
    /// <summary>
    /// The advanced panel with the ability to draw a specific border width.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(System.Windows.Forms.Panel))]
    public class AdvancedPanel : System.Windows.Forms.Panel
    {
        #region Member Variables
        /// <summary>
        /// Shared by all four sides; every side is drawn with a pen of this color.
        /// </summary>
        private Color _BorderColor = Color.Black;
        /// <summary>
        /// Widths are in pixels. A width of zero draws no line in OnPaint and adds nothing to
        /// Padding.
        /// </summary>
        private int _BorderWidthLeft = 1;
        private int _BorderWidthTop = 1;
        private int _BorderWidthRight = 1;
        private int _BorderWidthBottom = 1;
        /// <summary>
        /// Padding chosen by the user, before the border widths are added. It starts as all zeros,
        /// so the first SetPadding gives a base Padding equal to the widths, 1 on each side.
        /// </summary>
        private Padding _PaddingControl;
        #endregion

        #region Constructor(s)
        /// <summary>
        /// The advanced panel with the ability to draw a specific border width.
        /// </summary>
        public AdvancedPanel()
        {
            // The base border is hidden so only the lines drawn in OnPaint appear; the BorderStyle
            // property below reports FixedSingle regardless.
            base.BorderStyle = BorderStyle.None;
            // Scrolling moves content under lines drawn at fixed client coordinates, so the
            // handler repaints at once.
            Scroll += AdvancedPanel_Scroll;
            // A resize moves the right and bottom lines, which are placed from Width and Height,
            // so the whole control must repaint.
            ResizeRedraw = true;
            this.DoubleBuffered = true;
            // Runs last so the base Padding already includes the default border widths of 1.
            SetPadding();
        }

        private void AdvancedPanel_Scroll(object sender, ScrollEventArgs e)
        {
            Refresh();
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// The border style for the advanced panel. This is always FixedSingle.
        /// </summary>
        [Description("The border style for the advanced panel. This is always FixedSingle.")]
        public new BorderStyle BorderStyle
        {
            get
            {
                return BorderStyle.FixedSingle;
            }
            // Assignments are ignored, so the base BorderStyle stays None as set in the
            // constructor.
            set
            {
                // no op
            }
        }

        /// <summary>
        /// The border color.
        /// </summary>
        [Description("The border color.")]
        public Color BorderColor
        {
            get
            {
                return _BorderColor;
            }
            set
            {
                _BorderColor = value;
                SetPadding();
                Invalidate();
            }
        }

        /// <summary>
        /// The left border width.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The left border width.")]
        public int BorderWidthLeft
        {
            get
            {
                return _BorderWidthLeft;
            }
            set
            {
                _BorderWidthLeft = value;
                // Padding must grow with the width before the repaint, so content isn't covered by
                // a wider line.
                SetPadding();
                Invalidate();
            }
        }

        /// <summary>
        /// The top border width.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The top border width.")]
        public int BorderWidthTop
        {
            get
            {
                return _BorderWidthTop;
            }
            set
            {
                _BorderWidthTop = value;
                SetPadding();
                Invalidate();
            }
        }


        /// <summary>
        /// The right border width.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The right border width.")]
        public int BorderWidthRight
        {
            get
            {
                return _BorderWidthRight;
            }
            set
            {
                _BorderWidthRight = value;
                SetPadding();
                Invalidate();
            }
        }

        /// <summary>
        /// The bottom border width.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The bottom border width.")]
        public int BorderWidthBottom
        {
            get
            {
                return _BorderWidthBottom;
            }
            set
            {
                _BorderWidthBottom = value;
                SetPadding();
                Invalidate();
            }
        }

        /// <summary>
        /// Read-only in the property grid because SetPadding overwrites this value on every border
        /// or PaddingControl change; set PaddingControl instead.
        /// </summary>
        [ReadOnly(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The dynamically generated padding for the control. Use the PaddingControl property.")]
        public new Padding Padding
        {
            get
            {
                return base.Padding;
            }
            set
            {
                base.Padding = value;
            }
        }

        /// <summary>
        /// The padding for the control. This property automatically updates the Padding to factor the border width set for the control.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The padding for the control. This property automatically updates the Padding to factor the border width set for the control.")]
        public Padding PaddingControl 
        {
            get
            {
                return _PaddingControl;
            }
            set
            {
                _PaddingControl = value;
                SetPadding();
            }
        }
        #endregion

        #region Private Method(s)

        /// <summary>
        /// Sets the padding.
        /// </summary>
        private void SetPadding()
        {
            // Example: PaddingControl.Left 4 with BorderWidthLeft 3 gives a base Left padding of
            // 7, which keeps the 4 pixels of user padding between the line and the content.
            Padding = new Padding(
                PaddingControl.Left + BorderWidthLeft,
                PaddingControl.Top + BorderWidthTop,
                PaddingControl.Right + BorderWidthRight,
                PaddingControl.Bottom + BorderWidthBottom);
        }

        /// <summary>
        /// Paints the control.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {

            // Example for width 3: the lower offset is floor(1.5) = 1, so the pen, centered on x =
            // 1, covers pixels 0 to 2 along the left edge.
            if (BorderWidthLeft > 0)
            {
                e.Graphics.DrawLine(
                    new Pen(BorderColor, (float)BorderWidthLeft),
                    GetBorderLowerOffset(BorderWidthLeft), 0,
                    GetBorderLowerOffset(BorderWidthLeft), this.Height);
            }

            if (BorderWidthTop > 0)
            {
                e.Graphics.DrawLine(
                    new Pen(BorderColor, (float)BorderWidthTop),
                    0, GetBorderLowerOffset(BorderWidthTop),
                    this.Width, GetBorderLowerOffset(BorderWidthTop));
            }

            // Example for width 3 and Width 100: the upper offset is ceil(1.5) = 2, so the line
            // sits at x = 98 and the pen covers pixels 97 to 99, the last column inside the
            // control.
            if (BorderWidthRight > 0)
            {
                e.Graphics.DrawLine(
                    new Pen(BorderColor, (float)BorderWidthRight),
                    this.Width - GetBorderUpperOffset(BorderWidthRight), 0,
                    this.Width - GetBorderUpperOffset(BorderWidthRight), this.Height);
            }

            if (BorderWidthBottom > 0)
            {
                e.Graphics.DrawLine(
                    new Pen(BorderColor, (float)BorderWidthBottom),
                    0, this.Height - GetBorderUpperOffset(BorderWidthBottom),
                    this.Width, this.Height - GetBorderUpperOffset(BorderWidthBottom));
            }

            // Called after the borders are drawn, so Paint event handlers draw on top of the
            // lines.
            base.OnPaint(e);
        }

        /// <summary>
        /// Floor keeps the left and top lines inside the edge: width 1 gives 0 and width 4 gives 2.
        /// </summary>
        private int GetBorderLowerOffset(int borderWidth)
        {
            return Convert.ToInt32(Math.Floor((decimal)borderWidth / (decimal)2));
        }
        /// <summary>
        /// Ceiling is used for the right and bottom because the last pixel column is Width - 1.
        /// Width 1 gives 1, so a one-pixel line lands on x = Width - 1.
        /// </summary>
        private int GetBorderUpperOffset(int borderWidth)
        {
            return Convert.ToInt32(Math.Ceiling((decimal)borderWidth / (decimal)2));
        }
        #endregion
    }
}

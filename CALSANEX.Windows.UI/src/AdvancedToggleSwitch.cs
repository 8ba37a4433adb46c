/*
 * Renders a check box as a rounded pill with a round knob that sits on the left when unchecked and
 * on the right when checked, replacing the standard check box painting. OnPaint builds the pill
 * outline from GetGraphicsPath and picks its fills through GetBackColor and GetToggleColor. Those
 * two read Enabled, Checked and the isMouseOver flag, which the mouse enter and leave handlers
 * keep current. Every color setter and the Enabled setter invalidate, so the next paint uses the
 * new state. The ShouldSerialize methods let the designer write only colors that differ from the
 * field defaults.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace CALSANEX.Windows.UI
{
    /// <summary>
    /// The advanced toggle switch.
    /// </summary>
    [ToolboxItem(typeof(CheckBox))]
    public class AdvancedToggleSwitch : CheckBox
    {

        #region Member Variables

        /// <summary>
        /// Set on MouseEnter and cleared on MouseLeave; it only changes the look of a checked
        /// switch.
        /// </summary>
        private bool isMouseOver;
        /// <summary>
        /// Default colors. Each one must match the value compared in its ShouldSerialize method, or
        /// the designer would store or drop the wrong values.
        /// </summary>
        private Color _CheckedBackColor = Color.FromArgb(43, 87, 154);
        private Color _CheckedMouseOverBackColor = Color.FromArgb(0, 116, 205);
        private Color _CheckedToggleColor = Color.White;
        private Color _UncheckedBackColor = Color.FromArgb(150, 150, 150);
        private Color _UncheckedToggleColor = Color.FromArgb(250, 250, 250);

        #endregion

        #region Constructor(s)

        /// <summary>
        /// The advanced toggle switch.
        /// </summary>
        public AdvancedToggleSwitch()
        {
            // Keeps the shape drawable: at 45 by 22 the knob is 13 pixels across and the two end
            // arcs stay apart.
            MinimumSize = new Size(45, 22);
            MouseEnter += AdvancedToggleSwitch_MouseEnter;
            MouseLeave += AdvancedToggleSwitch_MouseLeave;
        }

        #endregion

        #region Private Method(s)

        private void AdvancedToggleSwitch_MouseEnter(object sender, EventArgs e)
        {
            isMouseOver = true;
            // Repaint so GetBackColor can switch to the mouse-over color.
            Invalidate();
        }

        private void AdvancedToggleSwitch_MouseLeave(object sender, EventArgs e)
        {
            isMouseOver = false;
            Invalidate();
        }

        #endregion

        #region Public Propert(ies)

        public new bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                // Invalidate so the grey disabled colors from GetBackColor and GetToggleColor
                // appear or clear at once.
                base.Enabled = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The background color when the checkbox is checked.
        /// </summary>
        [Category("Colors")]
        [Description("The background color when the checkbox is checked.")]
        public Color CheckedBackColor
        {
            get
            {
                return _CheckedBackColor;
            }
            set
            {
                _CheckedBackColor = value;
                Invalidate();
            }
        }
        /// <summary>
        /// By designer convention, returning false keeps the property out of generated code, so the
        /// default 43, 87, 154 is not written.
        /// </summary>
        private bool ShouldSerializeCheckedBackColor()
        {
            return _CheckedBackColor != Color.FromArgb(43, 87, 154);
        }

        /// <summary>
        /// The background color when the checkbox is checked and the mouse is over the control.
        /// </summary>
        [Category("Colors")]
        [Description("The background color when the checkbox is checked and the mouse is over the control.")]
        public Color CheckedMouseOverBackColor
        {
            get
            {
                return _CheckedMouseOverBackColor;
            }
            set
            {
                _CheckedMouseOverBackColor = value;
                Invalidate();
            }
        }
        private bool ShouldSerializeCheckedMouseOverBackColor()
        {
            return _CheckedMouseOverBackColor != Color.FromArgb(0, 116, 205);
        }

        /// <summary>
        /// The toggle color when the checkbox is checked.
        /// </summary>
        [Category("Colors")]
        [Description("The toggle color when the checkbox is checked.")]
        public Color CheckedToggleColor
        {
            get
            {
                return _CheckedToggleColor;
            }
            set
            {
                _CheckedToggleColor = value;
                Invalidate();
            }
        }
        private bool ShouldSerializeCheckedToggleColor()
        {
            return _CheckedToggleColor != Color.White;
        }

        /// <summary>
        /// The background color when the checkbox is unchecked.
        /// </summary>
        [Category("Colors")]
        [Description("The background color when the checkbox is unchecked.")]
        public Color UncheckedBackColor
        {
            get
            {
                return _UncheckedBackColor;
            }
            set
            {
                _UncheckedBackColor = value;
                Invalidate();
            }
        }
        private bool ShouldSerializeUncheckedBackColor()
        {
            return _UncheckedBackColor != Color.FromArgb(150, 150, 150);
        }

        /// <summary>
        /// The toggle color when the checkbox is unchecked.
        /// </summary>
        [Category("Colors")]
        [Description("The toggle color when the checkbox is unchecked.")]
        public Color UncheckedToggleColor
        {
            get
            {
                return _UncheckedToggleColor;
            }
            set
            {
                _UncheckedToggleColor = value;
                Invalidate();
            }
        }
        private bool ShouldSerializeUncheckedToggleColor()
        {
            return _UncheckedToggleColor != Color.FromArgb(250, 250, 250);
        }

        /// <summary>
        /// Hidden from the property grid, and assigned text is dropped, because OnPaint draws no
        /// text.
        /// </summary>
        [Browsable(false)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
            }
        }

        #endregion

        #region Private Method(s)

        private GraphicsPath GetGraphicsPath()
        {
            // The arc diameter is one less than the height so the curve fits inside the client
            // area. Example at 45 by 22: arcSize is 21, the left arc box starts at x 0 and the
            // right one at 45 - 21 - 2 = 22.
            int arcSize = Height - 1;
            Rectangle leftArc = new Rectangle(0, 0, arcSize, arcSize);
            Rectangle rightArc = new Rectangle(Width - arcSize - 2, 0, arcSize, arcSize);
            GraphicsPath path = new GraphicsPath();
            path.StartFigure();
            // Starting at 90 degrees and sweeping 180 traces the left half circle from bottom to
            // top. The right arc runs from 270, top to bottom, and CloseFigure joins the two into
            // a pill.
            path.AddArc(leftArc, 90, 180);
            path.AddArc(rightArc, 270, 180);
            path.CloseFigure();
            return path;
        }

        #endregion

        #region Protected Method(s)

        /// <summary>
        /// Paints the control.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The knob diameter leaves a 4-pixel margin above it; at height 22 the knob is 13.
            int toggleSize = Height - 9;

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Filling with the parent's color hides the corners outside the pill, which needs
            // Parent to be set while painting. base.OnPaint is not called, so no check glyph or
            // text is drawn.
            e.Graphics.Clear(Parent.BackColor);
            if (Checked)
            {
                e.Graphics.FillPath(new SolidBrush(GetBackColor()), GetGraphicsPath());
                // The checked knob starts at Width - Height + 3. At 45 by 22 that is x 26, so its
                // right edge at 39 sits inside the right arc, which ends at 43.
                e.Graphics.FillEllipse(new SolidBrush(GetToggleColor()), new Rectangle(Width - Height + 3, 4, toggleSize, toggleSize));
            }
            else
            {
                e.Graphics.FillPath(new SolidBrush(GetBackColor()), GetGraphicsPath());
                // The unchecked knob sits at 4, 4, inside the left arc.
                e.Graphics.FillEllipse(new SolidBrush(GetToggleColor()), new Rectangle(4, 4, toggleSize, toggleSize));
            }
        }

        #endregion

        #region Private Method(s)

        /// <summary>
        /// Precedence: disabled overrides everything, then unchecked, then mouse-over, which only
        /// applies to a checked switch.
        /// </summary>
        private Color GetBackColor()
        {
            if (!Enabled)
            {
                return Color.FromArgb(90, 90, 90);
            }
            else
            {
                if (!Checked)
                {
                    return UncheckedBackColor;
                }
                else
                {
                    if (!isMouseOver)
                    {
                        return CheckedBackColor;
                    }
                    else
                    {
                        return CheckedMouseOverBackColor;
                    }
                }
            }
        }

        /// <summary>
        /// Hover has no effect on the knob color; only Enabled and Checked decide it.
        /// </summary>
        private Color GetToggleColor()
        {
            if (!Enabled)
            {
                return Color.FromArgb(220, 220, 220);
            }
            else
            {
                if (!Checked)
                {
                    return UncheckedToggleColor;
                }
                else
                {
                    return CheckedToggleColor;
                }
            }
        }

        #endregion

    }
}

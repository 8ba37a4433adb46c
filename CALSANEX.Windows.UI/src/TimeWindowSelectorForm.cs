using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace CALSANEX.Windows.UI
{
    /// <summary>
    /// Shows the hours of a week as a grid of 7 days by 24 hours; each cell is one value of the
    /// time window, and a click or a drag turns cells on or off.
    /// </summary>
    public partial class TimeWindowSelectorForm : Form
    {
        private const int DayCount = 7;
        private const int HourCount = 24;
        private const int CellSize = 20;
        private const int HeaderWidth = 90;
        private const int HeaderHeight = 20;

        /// <summary>
        /// Bit (day * 24 + hour) is the hour of that day, days in DayOfWeek order from Sunday.
        /// </summary>
        private BitArray values = new BitArray(DayCount * HourCount);

        /// <summary>
        /// The value a drag gives the cells it passes, taken from the first cell pressed.
        /// </summary>
        private bool paintValue;

        public TimeWindowSelectorForm()
        {
            InitializeComponent();
            gridPanel.Size = new Size(HeaderWidth + HourCount * CellSize + 1, HeaderHeight + DayCount * CellSize + 1);
        }

        /// <summary>
        /// The 168 values of the week. The form keeps its own copy, so the caller's array changes
        /// only when it reads Values back.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BitArray Values
        {
            get
            {
                return new BitArray(values);
            }
            set
            {
                values = new BitArray(value);
                gridPanel.Invalidate();
            }
        }

        /// <summary>
        /// Returns the value index of the cell at the point, or -1 outside the cells.
        /// </summary>
        private static int GetIndex(Point point)
        {
            if (point.X < HeaderWidth || point.Y < HeaderHeight) return -1;

            int hour = (point.X - HeaderWidth) / CellSize;
            int day = (point.Y - HeaderHeight) / CellSize;
            if (hour >= HourCount || day >= DayCount) return -1;

            return day * HourCount + hour;
        }

        private void GridPanel_MouseDown(object sender, MouseEventArgs e)
        {
            int index = GetIndex(e.Location);
            if (index < 0) return;

            paintValue = !values[index];
            values[index] = paintValue;
            gridPanel.Invalidate();
        }

        private void GridPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;

            int index = GetIndex(e.Location);
            if (index < 0 || values[index] == paintValue) return;

            values[index] = paintValue;
            gridPanel.Invalidate();
        }

        private void GridPanel_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            string[] dayNames = CultureInfo.CurrentUICulture.DateTimeFormat.DayNames;

            using (Brush onBrush = new SolidBrush(Color.FromArgb(43, 87, 154)))
            using (Pen linePen = new Pen(Color.LightGray))
            {
                for (int hour = 0; hour < HourCount; hour++)
                {
                    g.DrawString(hour.ToString(CultureInfo.InvariantCulture), Font, Brushes.Black, HeaderWidth + hour * CellSize + 2, 3);
                }

                for (int day = 0; day < DayCount; day++)
                {
                    int top = HeaderHeight + day * CellSize;
                    g.DrawString(dayNames[day], Font, Brushes.Black, 2, top + 3);

                    for (int hour = 0; hour < HourCount; hour++)
                    {
                        Rectangle cell = new Rectangle(HeaderWidth + hour * CellSize, top, CellSize, CellSize);
                        g.FillRectangle(values[day * HourCount + hour] ? onBrush : Brushes.White, cell);
                        g.DrawRectangle(linePen, cell);
                    }
                }
            }
        }
    }
}

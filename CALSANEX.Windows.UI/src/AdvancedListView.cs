using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CALSANEX.Windows.UI
{
    /// <summary>
    /// The advanced listview.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(System.Windows.Forms.ListView))]
    public class AdvancedListView : System.Windows.Forms.ListView
    {
        #region Member Variables
        /// <summary>
        /// Mouse button messages; a click on empty space deselects every item unless it is held back.
        /// </summary>
        private const int WM_LBUTTONDOWN = 0x201;
        private const int WM_LBUTTONDBLCLK = 0x203;
        private const int WM_RBUTTONDOWN = 0x204;
        private const int WM_RBUTTONDBLCLK = 0x206;
        private readonly AdvancedListViewColumnSorter columnSorter = new AdvancedListViewColumnSorter();
        private bool _PreventDeselection = false;
        private bool _SortOnColumnClick = false;
        #endregion

        #region Constructor(s)

        /// <summary>
        /// The advanced listview.
        /// </summary>
        public AdvancedListView() : base()
        {
            this.DoubleBuffered = true;
            // Sort() and the column clicks order the items through the column sorter.
            this.ListViewItemSorter = this.columnSorter;

            this.ColumnClick += new ColumnClickEventHandler(AdvancedListView_ColumnClick);
        }

        private void AdvancedListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (!this.SortOnColumnClick)
            {
                return;
            }

            this.columnSorter.Sort(this, e.Column);
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Determines whether a click on an empty area keeps the selected items selected.
        /// </summary>
        [Description("Determines whether a click on an empty area of the listview keeps the selected items selected.")]
        public bool PreventDeselection
        {
            get
            {
                return _PreventDeselection;
            }
            set
            {
                _PreventDeselection = value;
            }
        }

        /// <summary>
        /// The index of the column the items are sorted by.
        /// </summary>
        [Description("The index of the column the items are sorted by.")]
        public int SortColumn
        {
            get
            {
                return this.columnSorter.SortColumn;
            }
            set
            {
                this.columnSorter.SortColumn = value;
            }
        }

        /// <summary>
        /// Determines whether a click on a column header sorts the items by that column.
        /// </summary>
        [Description("Determines whether a click on a column header sorts the items by that column.")]
        public bool SortOnColumnClick
        {
            get
            {
                return _SortOnColumnClick;
            }
            set
            {
                _SortOnColumnClick = value;
            }
        }

        /// <summary>
        /// Whether at least one item is selected.
        /// </summary>
        [Browsable(false)]
        public bool IsItemSelected
        {
            get
            {
                return (this.SelectedItems.Count > 0);
            }
        }

        /// <summary>
        /// Whether exactly one item is selected.
        /// </summary>
        [Browsable(false)]
        public bool IsSingleItemSelected
        {
            get
            {
                return (this.SelectedItems.Count == 1);
            }
        }

        #endregion

        #region Public Method(s)

        /// <summary>
        /// Selects and focuses the first item alone. An empty listview is left as it is.
        /// </summary>
        public void SelectFirstItem()
        {
            if (this.Items.Count == 0)
            {
                return;
            }

            this.SelectedItems.Clear();
            this.Items[0].Selected = true;
            this.Items[0].Focused = true;
            this.Items[0].EnsureVisible();
        }

        /// <summary>
        /// Selects every item.
        /// </summary>
        public void SelectAll()
        {
            this.BeginUpdate();
            try
            {
                foreach (ListViewItem item in this.Items)
                {
                    item.Selected = true;
                }
            }
            finally
            {
                this.EndUpdate();
            }
        }

        #endregion

        #region Protected Method(s)

        /// <summary>
        /// With PreventDeselection on, a press on a point that holds no item is not passed on, so the
        /// selection stays.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (this.PreventDeselection && (m.Msg == WM_LBUTTONDOWN || m.Msg == WM_LBUTTONDBLCLK || m.Msg == WM_RBUTTONDOWN || m.Msg == WM_RBUTTONDBLCLK))
            {
                int lParam = unchecked((int)m.LParam.ToInt64());
                Point point = new Point((short)(lParam & 0xFFFF), (short)((lParam >> 16) & 0xFFFF));
                if (this.HitTest(point).Item == null)
                {
                    this.Focus();
                    return;
                }
            }

            base.WndProc(ref m);
        }

        #endregion
    }
}

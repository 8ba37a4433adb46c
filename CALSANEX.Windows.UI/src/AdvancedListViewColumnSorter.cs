/*
 * An IComparer that orders ListView items by the text of one sub-item column, using
 * StringSupport.GetComparisonResult and negating the result for descending order. Sort records the
 * clicked column, flips the direction and asks the list view to sort, and the list view calls
 * Compare for pairs of items.
 */
using CALSANEX.Support;
using System;
using System.Collections;
using System.Windows.Forms;

namespace CALSANEX.Windows.UI {

   public class AdvancedListViewColumnSorter : IComparer {

      #region Constructors

      public AdvancedListViewColumnSorter() { }
      public AdvancedListViewColumnSorter(SortOrder sorting)
         : this() {
         this.Sorting = sorting;
      }

      #endregion

      #region Properties

      private int _SortColumn;
      public int SortColumn {
         get { return _SortColumn; }
         set { _SortColumn = value; }
      }

      private SortOrder _Sorting = SortOrder.Ascending;
      public SortOrder Sorting {
         get { return _Sorting; }
         set { _Sorting = value; }
      }

      #endregion

      public void Sort(AdvancedListView listView, int columnClicked) {
         this.SortColumn = columnClicked;
         // The direction flips on every call, whichever column is clicked, so with the default
         // Ascending the first call sorts descending.
         this.Sorting = ((Sorting == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending);
         listView.Sort();
      }

      #region IComparer Members

      public int Compare(object x, object y) {
         // SortOrder.None treats every pair as equal.
         if (this.Sorting == SortOrder.None) { return 0; }
         ListViewItem itemX = (ListViewItem)x;
         ListViewItem itemY = (ListViewItem)y;

         // An item with no sub-item at SortColumn compares as empty text.
         string textX = (itemX.SubItems.Count > this.SortColumn ? itemX.SubItems[this.SortColumn].Text : string.Empty);
         string textY = (itemY.SubItems.Count > this.SortColumn ? itemY.SubItems[this.SortColumn].Text : string.Empty);

         int result = StringSupport.GetComparisonResult(textX, textY);
         if (Sorting == SortOrder.Ascending) { return result; }
         else if (Sorting == SortOrder.Descending) { return -result; }

         return 0;
      }

      #endregion
   }
}

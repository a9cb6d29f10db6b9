/*
 * Sorts ListView rows by the text of one column. The column and the direction are fixed when the
 * comparer is made.
 */
using System.Collections;
using System.Windows.Forms;

namespace SolvaVel.UILibrary.CustomControl
{
    /// <summary>
    /// Orders list rows by the text of one column, ascending or descending; None keeps the order.
    /// </summary>
    public class ListViewItemComparer : IComparer
    {
        public ListViewItemComparer(int column, SortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public int Column { get; private set; }
        public SortOrder SortOrder { get; private set; }

        public int Compare(object x, object y)
        {
            if (SortOrder == SortOrder.None)
                return 0;
            // Both arguments are cast to ListViewItem, so anything else throws. string.Compare
            // here is culture-sensitive and case-sensitive.
            int result = string.Compare(Text((ListViewItem)x), Text((ListViewItem)y));
            return SortOrder == SortOrder.Ascending ? result : -result;
        }

        private string Text(ListViewItem item)
        {
            // A row with fewer subitems than Column compares as empty text, so it sorts first in
            // ascending order.
            return Column < item.SubItems.Count ? item.SubItems[Column].Text : string.Empty;
        }
    }
}

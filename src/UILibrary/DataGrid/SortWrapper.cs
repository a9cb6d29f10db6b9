/*
 * Pairs a ListViewItem with a column index so that sub-item's text can be sorted; SortComparer
 * orders such pairs by that text.
 */
using System;
using System.Windows.Forms;
using System.Collections;


namespace UILibrary.DataGrid
{
	public class SortWrapper
	{
		public SortWrapper(ListViewItem item, int iColumn)
		{
			this.sortItem = item;
			sortColumn = iColumn;
		}
		
		public string Text
		{
			get
			{
				return sortItem.SubItems[sortColumn].Text;
			}
		}

		internal ListViewItem sortItem;
		internal int sortColumn;

		public class SortComparer : IComparer
		{
			bool ascending;

			public SortComparer(bool asc)
			{
				ascending = asc;
			}


			#region IComparer Members

			public int Compare(object x, object y)
			{
				SortWrapper item1 = (SortWrapper)x;
				SortWrapper item2 = (SortWrapper)y;

				string str1 = item1.sortItem.SubItems[item1.sortColumn].Text;
				string str2 = item2.sortItem.SubItems[item2.sortColumn].Text;

				// string.CompareTo is culture-aware; multiplying by -1 reverses the order for
				// descending sorts.
				return(str1.CompareTo(str2))* (ascending ? 1 : -1);
			}

			#endregion
		}
	}

	
}

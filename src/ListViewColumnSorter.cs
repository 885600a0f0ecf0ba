using System.Collections;
using System.Windows.Forms;

namespace LargeAddressAware
{
	/// <summary>
	/// Compares list rows by the text of their sub-item at SortColumn, for ListView.ListViewItemSorter.
	/// </summary>
	public class ListViewColumnSorter : IComparer
	{
		public int SortColumn { get; set; }
		/// <summary>
		/// None until a column is first clicked. While None every pair compares as equal.
		/// </summary>
		public SortOrder Order { get; set; }

		public int Compare(object x, object y)
		{
			if (Order == SortOrder.None) return 0;

			int result = string.Compare(((ListViewItem)x).SubItems[SortColumn].Text, ((ListViewItem)y).SubItems[SortColumn].Text);
			return Order == SortOrder.Descending ? -result : result;
		}
	}
}

/*
 * Orders the rows of a UGList by its active sort column: by the column's field type (number,
 * date, icon, text, in this order of preference, see UGList.CompareByParam) and the list's sort
 * order.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace WELVATOR.SynoLin
{
	public class ListSorter : IComparer<UGListItem>
	{
		private readonly UGList m_list;
		private static readonly int[] Params = { 16, 8, 4, 1 };

		public ListSorter(UGList list)
		{
			m_list = list;
		}

		public int Compare(UGListItem x, UGListItem y)
		{
			int col = m_list.act_sort_column;
			if (x == y)
				return 0;
			if (col < 0 || x.item_info == null || y.item_info == null ||
				col >= x.item_info.Data.Count || col >= y.item_info.Data.Count)
				return 0;
			int res = 0;
			foreach (int param in Params)
			{
				if (m_list.CompareByParam(param, col, ref res, x, y))
					break;
			}
			// CompareByParam answers 1 when the first value is the smaller one
			return m_list.Sorting == SortOrder.Ascending ? -res : res;
		}
	}
}

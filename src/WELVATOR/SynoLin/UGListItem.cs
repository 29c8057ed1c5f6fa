/*
 * One row of the item list: a ListViewItem that carries the engine's ItemInfo. m_internal_checked
 * is set while the program itself (not the user) changes the check mark.
 */
using System.Windows.Forms;
using AsyncClient.DataTypes.Full;

namespace WELVATOR.SynoLin
{
	public class UGListItem : ListViewItem
	{
		public ItemInfo item_info;
		public bool m_internal_checked;

		public UGListItem()
		{
		}

		public UGListItem(ItemInfo info)
		{
			item_info = info;
			if (info != null)
				Checked = info.Checked;
		}
	}
}

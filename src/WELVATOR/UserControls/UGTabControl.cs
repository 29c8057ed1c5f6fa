/*
 * The tab control of the main form and of the preview pane, with page stepping used by the
 * keyboard (Ctrl+Tab in the preview, focus on the first page when the browse tab comes back).
 */
using System.Windows.Forms;

namespace WELVATOR.UserControls
{
	public class UGTabControl : TabControl
	{
		public void SelectNextPage()
		{
			if (TabPages.Count == 0)
				return;
			SelectedIndex = (SelectedIndex + 1) % TabPages.Count;
		}

		public void SelectFirstPage()
		{
			if (TabPages.Count > 0)
				SelectedIndex = 0;
		}
	}
}

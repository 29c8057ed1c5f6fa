/*
 * Page, splitter and control identifiers of the main form: PageId is the tab index of a page of
 * the main tab control, PageInfo names the page a splitter command is meant for (DEF_PAGE is the
 * browse page), SplitterInfo carries one splitter panel collapse command, ControlIds are the
 * hotkey ids of the preview tabs (the ids MainFrame.OnHotKey switches on).
 */
namespace WELVATOR
{
	public enum PageId
	{
		ugPageBrowse = 0,
		ugPageSearch = 1
	}

	public struct PageInfo
	{
		public PageId Id;

		public static readonly PageInfo DEF_PAGE = new PageInfo { Id = PageId.ugPageBrowse };

		public static implicit operator PageId(PageInfo page)
		{
			return page.Id;
		}
	}

	public class SplitterInfo
	{
		public PageInfo page;
		public int splitter_num;
		public int panel_num;
		/// <summary>true collapses the panel, false shows it</summary>
		public bool state;
	}

	public enum ControlIds
	{
		TabWeb = 1126,
		TabRtfAnsi = 1127,
		TabRtfUnicode = 1128,
		TabText = 1129,
		TabTable = 1130,
		TabFile = 1131,
		TabHex = 1132,
		TabImage = 1137
	}
}

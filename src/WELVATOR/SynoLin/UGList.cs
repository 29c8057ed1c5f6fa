/*
 * Shows the children of the current node in an owner-drawn, virtual-mode ListView. It keeps two
 * per-parent stores: NodesItems caches received items, and NodesCheckedItems journals which object
 * ids are checked. Items arriving through AddElement are keyed as hex "Id:SubId" in a lookup table
 * and queued in a pending cache. They become visible when FlushItemCache appends them to
 * _listItems and raises VirtualListSize. FillListWithGetted instead rebuilds the view from the
 * node's cache. RetrieveVirtualItem serves rows by index from _listItems, so that list's order is
 * the on-screen order, and column clicks re-sort it in place. Check changes raise UGItemChecked,
 * whose own handler updates the journal and publishes the new count through the container's
 * UGController. The shared action flag keeps sorting, selection and check handling from
 * re-entering each other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using RenriRel.IconPack;

using WELVATOR.ServiceClasses;
using WELVATOR.UserControls;
using AsyncClient;
using AsyncClient.DataTypes.Full;
using AsyncClient.DataTypes.Enums;

using System.Reflection;
using Control = System.Windows.Forms.Control;

namespace WELVATOR.SynoLin
{
    /// <summary>
    /// ListView subclass that keeps its rows in its own lists instead of Items and draws icons,
    /// check boxes and sort arrows itself.
    /// </summary>
    public class UGList : ListView
    {
        public const int LVM_FIRST = 0x1000;

        public const int LVM_GETITEM = 0x1005;

        public const int LVM_SETITEM = 0x1006;
        //http://msdn2.microsoft.com/en-us/library/bb761148.aspx
        public const int LVIF_TEXT = 0x0001;

        public const int LVIF_IMAGE = 0x0002;

        public const int LVIS_SELECTED = 0x0002;

        public const int LVW_FIRST = 0x1000;

        /// <summary>
        /// Extended-style message ids are offsets from LVW_FIRST: 0x1000 + 54 gives 0x1036, and
        /// 0x1000 + 55 gives 0x1037.
        /// </summary>
        public const int LVM_SETEXTENDEDLISTVIEWSTYLE = LVW_FIRST + 54;

        public const int LVM_GETEXTENDEDLISTVIEWSTYLE = LVW_FIRST + 55;



        public const int LVS_EX_GRIDLINES = 0x00000001;

        public const int LVS_EX_SUBITEMIMAGES = 0x00000002;

        public const int LVS_EX_CHECKBOXES = 0x00000004;

        public const int LVS_EX_TRACKSELECT = 0x00000008;

        public const int LVS_EX_HEADERDRAGDROP = 0x00000010;

        public const int LVS_EX_FULLROWSELECT = 0x00000020;

        public const int LVS_EX_ONECLICKACTIVATE = 0x00000040;

        public const int LVS_EX_DOUBLEBUFFER = 0x00010000;



        public const int HDI_FORMAT = 0x0004;

        public const int HDF_LEFT = 0x0000;

        public const int HDF_STRING = 0x4000;

        public const int HDF_SORTUP = 0x0400;

        public const int HDF_SORTDOWN = 0x0200;



        /// <summary>
        /// Message ids used by SetSortIcons: the list is asked for its header control handle
        /// (0x1000 + 31), then header items are read and written with 0x1200 + 11 and 0x1200 + 12.
        /// </summary>
        public const int LVM_GETHEADER = (0x1000 + 31);

        public const int HDM_GETITEM = (0x1200 + 11);

        public const int HDM_SETITEM = (0x1200 + 12);

        /// <summary>
        /// Number of pending items AddElement collects in _listItemsCache before flushing them into
        /// the visible list; the 100th pending item triggers a flush.
        /// </summary>
        public const int ListCacheSize = 100;

        // API Definitions

        [StructLayout(LayoutKind.Sequential)]
        public struct LV_ITEM
        {
            //по какой структуре (какие публичные поля) заполняем элементы
            public uint mask;

            public int iItem;

            public int iSubItem;

            public uint state;

            public uint stateMask;

            public string pszText;

            public int cchTextMax;

            public int iImage;

            public IntPtr lParam;
        }

        /// <summary>
        /// Laid out sequentially so it marshals as the native header item; SetSortIcons only sets
        /// mask to HDI_FORMAT and reads and writes fmt.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct HDITEM
        {
            public Int32 mask;

            public Int32 cxy;

            [MarshalAs(UnmanagedType.LPTStr)]
            public String pszText;

            public IntPtr hbm;

            public Int32 cchTextMax;

            public Int32 fmt;

            public Int32 lParam;

            public Int32 iImage;

            public Int32 iOrder;
        }

        [DllImport("user32.dll")]

        public static extern IntPtr SendMessage(IntPtr hWnd, Int32 Msg, IntPtr wParam, IntPtr lParam);
        
        [DllImport("user32.dll", EntryPoint = "SendMessage", SetLastError = true)]

        public static extern bool SendMessageItem(IntPtr hWnd, int msg, int wParam, ref LV_ITEM lParam);

        /// <summary>
        /// HDITEM passes by reference, so an HDM_GETITEM call writes the current format bits back
        /// into the caller's struct.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]

        public static extern IntPtr SendMessageHDITEM(IntPtr Handle, Int32 msg, IntPtr wParam, ref HDITEM lParam);



        //скроллы

        private const int LVM_SCROLL = 0x1014;

        /// <summary>
        /// Bar selector 0 makes GetScrollPos report the horizontal scroll bar, the only bar whose
        /// position this class saves and restores.
        /// </summary>
        private const int SBS_HORZ = 0;

        [DllImport("user32.dll")]

        private static extern int GetScrollPos(IntPtr hWnd, int nBar);

        [DllImport("user32.dll")]

        private static extern int SetScrollPos(IntPtr hWnd, int nBar, int nPos, bool bRedraw);

        /// <summary>
        /// UpdateListview brackets its scroll with this call; passing IntPtr.Zero releases the lock
        /// and lets the window paint again.
        /// </summary>
        [DllImport("user32.dll")]

        static extern bool LockWindowUpdate(IntPtr Handle);

        /// <summary>
        /// Outer key is a parent id, inner key the "Id:SubId" string from GetItemKey. Several entry
        /// points also lock on this dictionary to serialise list changes.
        /// </summary>
        protected Dictionary<ulong, Dictionary<string, UGListItem>> NodesItems = new Dictionary<ulong, Dictionary<string, UGListItem>>();
        //журнал отмеченных объектов

        public Dictionary<ulong, List<ObjId>> NodesCheckedItems = new Dictionary<ulong, List<ObjId>>();
        //текущие столбцы

        protected List<Field> _columns = new List<Field>();
        //текущие элементы, отображаемые в списке

        private List<UGListItem> _listItems = new List<UGListItem>();
        //кеш текущих элементов списка при буферизации (срабатывает только в обычном режиме, не при поиске или сортировке)

        private List<UGListItem> _listItemsCache = new List<UGListItem>();



        /// <summary>
        /// Time of the last row that triggered a preview request in OnItemSelectionChanged.
        /// </summary>
        private DateTime m_last_sel_item = DateTime.Now;

        private TimeSpan m_timeout = new TimeSpan(0, 0, 0, 0, 20);

        /// <summary>
        /// Index of the last row that triggered a preview request; -1 until one is selected.
        /// </summary>
        public int m_last_sel_ind = -1;

        /// <summary>
        /// Check mode for incoming items: 0 unchecks them, 1 checks them, and 2 (applied only to
        /// new items in AddElement) copies ItemInfo.Checked. Any other value leaves Checked as it
        /// is.
        /// </summary>
        public int m_node_state_index;

        /// <summary>
        /// Captured in the constructor and again in OnHandleCreated, so it follows handle
        /// re-creation.
        /// </summary>
        private IntPtr _handle;
        //делегат события клика по чекбоксу элемента

        public delegate void UGItemCheckedHandler(Object sender, UGItemCheckedEventArgs e);
        //событие клика по чекбоксу элемента

        public event UGItemCheckedHandler UGItemChecked;
        //делегат события получения всех итемов списка
        public delegate void EmptyDel();
        //событие получения всех итемов списка

        public event MethodInvoker ListFillCompleted;

        /// <summary>
        /// Acts only while OnColumnClick has is_sorting set. It scrolls horizontally by the
        /// difference between the saved and current positions: with a saved 120 and a current 0,
        /// LVM_SCROLL moves the view 120 pixels right.
        /// </summary>
        public void UpdateListview()
        {
            //если отсортировали, скроллим позицию по горизонтали к тому месту, где она была
            if (is_sorting && horzScrollPos != GetScrollPos(this.Handle, SBS_HORZ))
            {
                // Painting is held off so the row does not flash at the unscrolled position.
                LockWindowUpdate(this.Handle);

                SendMessage(this.Handle, LVM_SCROLL, (IntPtr)(horzScrollPos - GetScrollPos(this.Handle, SBS_HORZ)), IntPtr.Zero);
                LockWindowUpdate(IntPtr.Zero);
            }
        }
        //код колонки, по которой щелкнули

        private int m_act_sort_column = -1;

        /// <summary>
        /// Column index of the most recent header click; -1 means no sort column is active.
        /// </summary>
        public int act_sort_column
        {
            get { return m_act_sort_column; }
            set { m_act_sort_column = value; }
        }

        /// <summary>
        /// SetSortIcons receives this field by reference and overwrites it with the new column, so
        /// it always names the column whose header shows an arrow.
        /// </summary>
        public int m_prev_sort_column = -1;
        //код предыдущей колонки, по которой был клик

        public int prev_sort_column
        {
            get { return m_prev_sort_column; }
            set { m_prev_sort_column = value; }
        }

        /// <summary>
        /// Fields that already have a header. AddElement and FillListWithGetted compare its count
        /// with ItemInfo.Data.Count to decide whether to rebuild the columns.
        /// </summary>
        public List<Field> ListColumns
        {
            get { return _columns; }
        }
        //выбранный каталог системы

        public ObjId CurrentNode { get; set; }

        /// <summary>
        /// Maps the "Id:SubId" key to the row object currently shown. AddElement uses it to spot
        /// duplicates, and SetCheck(ObjId) uses it to find the row to update.
        /// </summary>
        private Dictionary<string, UGListItem> _listItemsHashTable { get; set; }

        public bool NeedRefreshPreview { get; set; }

        public List<UGListItem> ListItems
        {
            get { return _listItems; }
        }

        /// <summary>
        /// Wires owner drawing and virtual mode. Reading Handle here creates the native window
        /// early, which runs OnHandleCreated before the list has any rows.
        /// </summary>
        public UGList()
        {
            this.Sorting = System.Windows.Forms.SortOrder.Ascending;

            // Double buffering and drawing everything in WM_PAINT reduce flicker from the frequent
            // row invalidations.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.EnableNotifyMessage, true);

            OwnerDraw = true;

            DrawSubItem += new DrawListViewSubItemEventHandler(this.UGList_DrawSubItem);
            DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(this.UGList_DrawColumnHeader);
            DrawItem += new DrawListViewItemEventHandler(this.UGList_DrawItem);

            _handle = this.Handle;

            _listItemsHashTable = new Dictionary<string, UGListItem>();


            // In virtual mode rows are not stored in Items; each visible index is requested
            // through RetrieveVirtualItem, which reads _listItems.
            VirtualMode = true;

            RetrieveVirtualItem += UGList_RetrieveVirtualItem;

            this.MouseClick += OnMouseClick;
            this.MouseDoubleClick += OnMouseDoubleClick;
            ItemSelectionChanged += this.OnItemSelectionChanged;
            ItemCheck += new ItemCheckEventHandler(this.OnItemCheck);

            ColumnClick += new ColumnClickEventHandler(OnColumnClick);
            // Subscribed here, so the journal handler runs before any handler added later by
            // outside code, because multicast delegates run in subscription order.
            UGItemChecked += OnUGItemChecked;
            Enter += new EventHandler(OnEnter);
        }
        //обработчик входа в фокус списка данных

        private void OnEnter(object sender, EventArgs eventArgs)
        {
        }

        //обработчик изменения итема в списке

        private void OnUGItemChecked(object sender, UGItemCheckedEventArgs e)
        {
            // Brings the checked journal of the item's parent in line with the item's Checked
            // state. A match needs both Id and SubId. A checked item missing from the list is
            // appended, and an unchecked one present is removed. For example, a list of 3 with a
            // newly checked item becomes 4, and the count 4 is published as ItemCheckChanged for
            // the parent. With no journal list for the parent it returns early; exceptions are
            // swallowed, and the finally block always clears action.
            try
            {
                UGListItem currentItem = e.Item;
                //ищем, если элемент есть в журнале отмеченных,
                ulong id = 0;
                ulong parent = currentItem.item_info.Description.Parent.Id;
                List<ObjId> checkedItems;
                NodesCheckedItems.TryGetValue(parent, out checkedItems);
                if (checkedItems == null) return;
                int index = -1;
                for (int i = 0; i < checkedItems.Count; i++)
                    if (checkedItems[i].Id == currentItem.item_info.Description.obj_id.Id && checkedItems[i].SubId == currentItem.item_info.Description.obj_id.SubId)
                    {
                        index = i;
                        break;
                    }
                if (index != -1)
                {
                    //удаляем, если пришло, что чекбос убран
                    if (currentItem.Checked == false)
                    {
                        checkedItems.RemoveAt(index);
                    }
                }
                else
                {
                    if (currentItem.Checked == true)
                    {
                        checkedItems.Add(currentItem.item_info.Description.obj_id);
                    }
                }
                // The id variable is reused to carry the new number of checked items for the
                // parent.
                id = (ulong)checkedItems.Count;

                ObjCount objCount;
                var objCountTmp = new ObjCount();
                // A fresh ObjId is built from the parent's four fields, so the published count
                // refers to the parent node, not the item.
                objCountTmp.obj_id = new ObjId()
                {
                    Id = currentItem.item_info.Description.Parent.Id,
                    RootId = currentItem.item_info.Description.Parent.RootId,
                    SubId = currentItem.item_info.Description.Parent.SubId,
                    Type = currentItem.item_info.Description.Parent.Type
                };
                objCountTmp.count = id;
                objCount = objCountTmp;

                var lc = Parent as UGContainer;
                if (lc != null)
                {
                    UGController PubSub = lc.GetPublisher();
                    PubSub.Notify(UGCommand.ItemCheckChanged, objCount);
                }
                // Only the item's row is repainted, which redraws its check box.
                this.Invalidate(e.Item.Bounds);
            }
            catch (Exception)
            {
            }
            finally
            {
                action = false;
            }
        }

        /// <summary>
        /// A double-click raises UGItemChecked without toggling Checked, so the journal handler
        /// records the row's current state. The row is looked up in _listItems by the hit item's
        /// index.
        /// </summary>
        private void OnMouseDoubleClick(object sender, MouseEventArgs e)
        {
            UGList listview = (UGList)sender;
            ListViewItem item = listview.GetItemAt(e.X, e.Y);
            if (item != null)
            {
                if (UGItemChecked != null)
                {
                    UGItemChecked(sender, new UGItemCheckedEventArgs(_listItems[item.Index]));
                }
                listview.Invalidate(item.Bounds);
            }
        }

        /// <summary>
        /// Toggles a row's check only when the click lands in a strip at the row's left edge, then
        /// raises UGItemChecked so the journal follows.
        /// </summary>
        private void OnMouseClick(object sender, MouseEventArgs e)
        {
            UGList listview = (UGList)sender;
            UGListItem item = (UGListItem)listview.GetItemAt(e.X, e.Y);

            if (item != null)
            {
                // The value of LVS_EX_HEADERDRAGDROP (16) serves as the strip width in pixels:
                // with a row starting at X = 0, a click at X = 10 toggles the check and a click at
                // X = 20 does not.
                if (e.X < item.Bounds.Left + LVS_EX_HEADERDRAGDROP)
                {
                    item.Checked = !item.Checked;

                    if (UGItemChecked != null)
                    {
                        UGItemChecked(sender, new UGItemCheckedEventArgs(item));
                    }
                    listview.Invalidate(item.Bounds);
                }
            }
        }
        //отрисовка элемента списка

        private void UGList_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Whole-row default drawing is turned off, so all visible drawing comes from
            // DrawSubItem.
            e.DrawDefault = false;

            // Mono repaints the row on every Checked change, so there the toggle never ends
            if (!e.Item.Checked && Type.GetType("Mono.Runtime") == null)
            {
                e.Item.Checked = true;
                e.Item.Checked = false;
            }
        }

        /// <summary>
        /// Indexes past the end of _listItems, such as while FillListWithGetted has set
        /// VirtualListSize but not yet added the rows, get a blank placeholder. The placeholder has
        /// one empty text per column beyond the default first sub-item and no item_info, so
        /// DrawSubItem skips it.
        /// </summary>
        private void UGList_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            if (_listItems.Count > e.ItemIndex)
            {
                e.Item = _listItems[e.ItemIndex];

                return;
            }
            else
            {
                UGListItem li = new UGListItem();
                for (int i = 0; i < Columns.Count; i++)
                {
                    li.SubItems.Add("");

                }
                e.Item = li;
            }
        }



        /// <summary>
        /// Headers use default drawing; the text is drawn again only when visual styles are on.
        /// </summary>
        private void UGList_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            e.DrawBackground();
            if (Application.RenderWithVisualStyles)
            {
                e.DrawText();
            }
        }
        //первоначальная отрисовка колонок и текста данных

        private bool action;

        /// <summary>
        /// Draws only sub-items outside column 0 whose field has an icon, plus, under Mono, the
        /// check box cell. Every other case falls back to default drawing through the res flag. The
        /// loop walks all sub-items but acts only on the one being painted.
        /// </summary>
        private void UGList_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            bool res = false;
            //определяем, есть ли у элемента чекбоксы
            UGListItem itm = (UGListItem)e.Item;
            if (itm.item_info == null) return;
            for (int i = 0; i < e.Item.SubItems.Count; i++)
            {
                // Fields are indexed by sub-item position, so item_info.Data must have at least as
                // many entries as the row has sub-items.
                Field f = itm.item_info.Data[i];

                ListViewItem.ListViewSubItem li = e.Item.SubItems[i];
                if (((SimpleField)f).HasIcon && li == e.SubItem && i != 0)
                {

                    // The icon is centred by taking half the cell width minus 8: a cell at X = 100
                    // that is 60 wide puts the icon at 122. Cells that also show text put the icon
                    // at the left edge.
                    int point_x = li.Bounds.Location.X + li.Bounds.Width / 2 - 8;
                    if (((SimpleField)f).HasText)
                    {
                        point_x = li.Bounds.Location.X;
                    }


                    PointF p = new PointF(point_x, li.Bounds.Location.Y);






                    // The background follows focus: Highlight when the focused row is selected and
                    // the list has focus, Control when the row is focused otherwise, and the
                    // default background for unfocused rows.
                    if (itm.Focused)
                    {
                        if (itm.Selected && itm.ListView.Focused)
                        {
                            using (SolidBrush b = new SolidBrush(SystemColors.Highlight))
                            {
                                e.Graphics.FillRectangle(b, e.Bounds);
                            }
                        }
                        else
                        {
                            using (SolidBrush b = new SolidBrush(SystemColors.Control))
                            {
                                e.Graphics.FillRectangle(b,
                                e.Bounds);
                            }
                        }
                    }
                    else
                    {
                        e.DrawBackground();
                    }
                    // GetItemImageIndex can add a new icon to SmallImageList while painting, the
                    // first time a file extension is seen.
                    e.Graphics.DrawImage(SmallImageList.Images[GetItemImageIndex(f, itm.item_info)], p);
                    
                    e.DrawText();

                    res = true;
                }
            }
            if (!res && e.ColumnIndex == 0 && CheckBoxes && Type.GetType("Mono.Runtime") != null)
            {
                // Mono draws no check box in an owner drawn row: draw it with the first column
                bool sel = itm.Selected;
                using (SolidBrush b = new SolidBrush(sel ? SystemColors.Highlight : BackColor))
                    e.Graphics.FillRectangle(b, e.Bounds);
                // The 13-pixel box is centred vertically: a 17-pixel-high cell puts its top 2
                // pixels down. The text starts 18 pixels in, to the right of the box.
                CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(e.Bounds.Left + 2, e.Bounds.Top + (e.Bounds.Height - 13) / 2),
                    itm.Checked ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
                TextRenderer.DrawText(e.Graphics, e.SubItem.Text, Font, new Rectangle(e.Bounds.Left + 18, e.Bounds.Top, e.Bounds.Width - 18, e.Bounds.Height),
                    sel ? SystemColors.HighlightText : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                res = true;
            }
            if (!res)
            {
                e.DrawDefault = true;
            }
        }
        //все данные, связанные непосредственно с создаваемым/создавшимся списком

        #region

        //переопределены, чтоб ошибка не вапливалась если текст больше чем позволяет буфер записи

        protected override void OnNotifyMessage(Message m)
        {
            // Notifications with message id 0x14 are not passed on; WndProc also blanks that id
            // before the base class sees it.
            if (m.Msg != 0x14)
            {
                base.OnNotifyMessage(m);
            }
        }

        /// <summary>
        /// After the window is created or re-created, as RecreateHandle in GetItemImageIndex
        /// causes, the list is scrolled back to the saved horizontal position and the cached handle
        /// is refreshed.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);


            SendMessage(this.Handle, LVM_SCROLL, (IntPtr)horzScrollPos, IntPtr.Zero);
            _handle = this.Handle;
        }

        #endregion
        //Очистка списка

        public void ClearList()
        {
            // Resets the visible list, its columns and the lookup table under the NodesItems lock.
            // NodesItems and NodesCheckedItems are left intact, so each node's cached items and
            // checks survive for a later FillListWithGetted or AddElement.
            lock (NodesItems)
            {
                // a virtual list has no items of its own to clear (Mono throws here)
                if (!VirtualMode)
                    Clear();
                BeginUpdate();
                ListColumns.Clear();
                // VirtualListSize drops to zero before _listItems is emptied, so the control asks
                // for no row that is no longer there.
                VirtualListSize = 0;
                _listItems.Clear();
                _listItemsHashTable.Clear();
                Columns.Clear();
                EndUpdate();
            }
        }

        //добавление колонки и определение ее настроек; выбор делегирования обновления в зависимости от места вызова
        //блокировки

        protected void SetColumns(ItemInfo inf)
        {
            // Adds a left-aligned header for each field not yet in ListColumns, with matching
            // decided by Field's equality. CheckBoxes is taken from each field in turn, so the
            // last field's HasCheck decides. It is changed with VirtualMode switched off and then
            // back on. Afterwards every column is reset to the base width. When called off the UI
            // thread, the work runs synchronously through Invoke.
            MethodInvoker modifiedMethodInvoker = delegate
                {
                    BeginUpdate();
                    //заполняем столбцы: текст и его тип
                    foreach (var v in inf.Data)
                    {
                        if (!ListColumns.Contains(v))
                        {
                            ListColumns.Add(v);
                            ColumnHeader ch = Columns.Add(v.Name);
                            ch.TextAlign = HorizontalAlignment.Left;
                        }

                        VirtualMode = false;
                        CheckBoxes = ((SimpleField)v).HasCheck;
                        VirtualMode = true;
                    }
                    ResizeColumns(null);
                    EndUpdate();
                };

            if (this.InvokeRequired)
            {
                Invoke(modifiedMethodInvoker);

                return;
            }

            modifiedMethodInvoker();
        }
        //изменение размеров колонок

        private const int MaxColumnWidth = 200;

        /// <summary>
        /// With a null item every column gets 42 pixels. Otherwise each column is widened to fit
        /// the wider of its header and the item's text plus 12, capped at 200, and never narrowed.
        /// For example, a header measured at 50.7 and text at 130.2 give 130 + 12 = 142 over a
        /// current 42, so the width becomes 142; text of 250 would give 262, capped to 200.
        /// </summary>
        protected void ResizeColumns(UGListItem item)
        {
            MethodInvoker modifiedMethodInvoker = delegate
                {
                    // The Graphics object is released in finally, even when measuring fails, for
                    // example when the item has fewer sub-items than there are columns.
                    Graphics g = CreateGraphics();
                    try
                    {
                    if (item == null)
                    {
                        foreach (ColumnHeader ch in Columns)
                        {
                            ch.Width = 42;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < Columns.Count; i++)
                        {
                            SizeF headersz = g.MeasureString(Columns[i].Text, Font);
                            SizeF itemsz = g.MeasureString(item.SubItems[i].Text, Font);
                            int iwidth = headersz.Width > itemsz.Width ? (int)headersz.Width : (int)itemsz.Width;
                            iwidth = iwidth + 12;

                            int currentwidth = Columns[i].Width;

                            if (iwidth > currentwidth)
                            {
                                if (iwidth > MaxColumnWidth)
                                {
                                    iwidth = MaxColumnWidth;
                                }

                                currentwidth = iwidth;
                            }

                            if (currentwidth != Columns[i].Width)
                            {
                                Columns[i].Width = currentwidth;
                            }
                        }
                    }

                    }
                    finally
                    {
                        g.Dispose();
                    }
                };

            if (this.InvokeRequired)
            {
                Invoke(modifiedMethodInvoker);

                return;
            }

            modifiedMethodInvoker();
        }
        //добавление элемента в список; вариант того, что он попадает вямую, а не при заполнении всего списка

        public QueryState AddElement(ItemInfo inf, ref bool added, UGTreeNode currentNode)
        {
            lock (NodesItems)
            {
                try
                {
                    if (!NodesCheckedItems.ContainsKey(inf.Description.Parent.Id))
                    {
                        var dd = new List<ObjId>();
                        NodesCheckedItems.Add(inf.Description.Parent.Id, dd);
                    }
        
                    UGListItem li = new UGListItem(inf); 
        
                    if (CurrentNode == (ObjId)null)
                    {
                        throw new NullReferenceException();
                    }
        
                    if (inf.Description.obj_id.Parent == CurrentNode)
                    {
                        added = true;
        
                        //если таблица еще не формировалась
                        if (ListColumns.Count != inf.Data.Count)
                        {
                            //заполняем столбцы
                            SetColumns(inf);
                        }
        
                        //заполняем таблицу
                        li.SubItems.Clear();
                        // The first field fills SubItems[0] and sets the row icon; later fields
                        // are appended as further sub-items in Data order.
                        bool flag = true;
                        int ind = -1;
                        foreach (var v in inf.Data)
                        {
                            ind++;
                            if (flag)
                            {
                                flag = false;
                                li.SubItems[0].Text = ((SimpleField)v).Text;
                                li.ImageIndex = GetItemImageIndex(v, inf);
                                continue;
                            }
                            li.SubItems.Add(((SimpleField)v).Text);
                        }

                        try
                        {
                            //по айдишнику итема ищем отметку его чекбокса
                            bool sameItem = false;

                            // An item whose key is already shown is never added twice. Only when
                            // the shown copy is still NEW is it updated in place: data, texts and
                            // icon are copied and the check mode is applied again. Mode 2 is not
                            // applied here. m_internal_checked is raised around the Checked
                            // changes.
                            string itemKey = GetItemKey(inf);

                            UGListItem prevItem = null;
                            _listItemsHashTable.TryGetValue(itemKey, out prevItem);
                            if (prevItem != null)
                            {
                                sameItem = true;
                                if (prevItem.item_info.Description.DataState == DataState.NEW)
                                {
                                    prevItem.item_info = li.item_info;
                                    for(int i = 0; i < li.SubItems.Count; i++) {
                                        prevItem.SubItems[i].Text = li.SubItems[i].Text;
                                    }
                                    prevItem.ImageIndex = li.ImageIndex;
                                    prevItem.m_internal_checked = true;
                                    if (m_node_state_index == 0)
                                    {
                                        prevItem.Checked = false;
                                    }
                                    else if(m_node_state_index == 1)
                                    {
                                        prevItem.Checked = true;
                                    }
                                    prevItem.m_internal_checked = false;
                                }
                            }

                            // For a new key, Checked comes from the check mode first, and the
                            // journal then forces it to true when the object is listed there.
                            // Checks made earlier by the user therefore survive reloads even in
                            // mode 0.
                            if (!sameItem)
                            {
                                //запоминаем информацию о том, что галочка проставляется нами
                                li.m_internal_checked = true;

                                //выставляем значения чекбоксов в зависимости от флагов пришедших данных
                                if (m_node_state_index == 0)
                                {
                                    li.Checked = false;
                                }
                                else if (m_node_state_index == 1)
                                {
                                    li.Checked = true;
                                }
                                else if (m_node_state_index == 2)
                                {
                                    li.Checked = inf.Checked;
                                }

                                //уточняем значения флагов по журналу отмеченных элементов
                                List<ObjId> checkedItems;
                                NodesCheckedItems.TryGetValue(inf.Description.Parent.Id, out checkedItems);
                                if (checkedItems != null)
                                {
                                    for (int i = 0; i < checkedItems.Count; i++)
                                        if (checkedItems[i].Id == inf.Description.obj_id.Id && checkedItems[i].SubId == inf.Description.obj_id.SubId)
                                        {
                                            li.Checked = true;
                                            break;
                                        }
                                }

                                li.Name = GetItemKey(inf);

                                UGListItem item = null;
                                _listItemsHashTable.TryGetValue(li.Name, out item);
                                // A new row goes into the lookup table, the pending cache and the
                                // node's cached dictionary; nothing is visible until
                                // FlushItemCache runs.
                                if (item == null)
                                {
                                    _listItemsHashTable.Add(li.Name, li);

                                    _listItemsCache.Add(li);

                                    InsertItemIntoSortedList(inf, li);

                                    // In GET_LAZY mode every item is flushed at once; in other
                                    // modes rows appear in batches of ListCacheSize.
                                    if (_listItemsCache.Count == ListCacheSize || currentNode.node_info.ListMode == ListMode.GET_LAZY)
                                    {
                                        FlushItemCache();
                                    }

                                    // The fill is complete when pending plus visible rows reach
                                    // the node's total. With a total of 250, flushes happen at 100
                                    // and 200, and at 250 the last 50 are flushed and
                                    // ListFillCompleted is raised.
                                    if ((ulong)(_listItemsCache.Count + _listItems.Count) == currentNode.m_tot_items_cnt)
                                    {
                                    
                                        FlushItemCache();

                                        ListFillCompleted();
                                    }
                                }
                                //снимаем фиксацию факта внутреннего обращения программы в методе
                                li.m_internal_checked = false;

                                //проверка и перерисовка размеров колонок
                                ResizeColumns(li);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
        
                    if (inf.Description.DataState == DataState.NEW)
                    {
                        return QueryState.NEW_DATA;
                    }
                    else
                    {
                        return QueryState.READ;
                    }
                }
                catch (Exception)
                {
                    //ошибка входных данных
                    return QueryState.NEW_DATA;
                }
            }
        }

        /// <summary>
        /// Builds the lookup key from Id and SubId in hexadecimal; Id 255 with SubId 1 gives
        /// "FF:1". Both overloads must produce the same form, because SetCheck(ObjId) searches for
        /// rows that AddElement stored.
        /// </summary>
        private string GetItemKey(ItemInfo info)
        {
            string itemKey = info.Description.obj_id.Id.ToString("X") + ":" + info.Description.obj_id.SubId.ToString("X");

            return itemKey;
        }

        private string GetItemKey(ObjId objId)
        {
            string itemKey = objId.Id.ToString("X") + ":" + objId.SubId.ToString("X");

            return itemKey;
        }

        //отображение отсортированного добавленного в очередь списка элементов
        private void FlushItemCache()
        {
            _listItems.AddRange(_listItemsCache);
            _listItemsCache.Clear();
            VirtualListSize = _listItems.Count;
        }

        /// <summary>
        /// Limits RecreateHandle in GetItemImageIndex to once per control instance.
        /// </summary>
        bool HandleRecreated = false;
        /// <summary>
        /// The default image index is the field's Icon plus 2, so Icon 3 gives 5. A field without
        /// an icon drops SmallImageList and gets -1.
        /// </summary>
        private int GetItemImageIndex(Field f, ItemInfo inf)
        {
            int index = ((SimpleField)f).Icon + 2;
            if (((SimpleField)f).HasIcon)
            {
                // For the value -20, the image key is the extension of the field text, or of the
                // second field for the "files" alias when there are more than two fields.
                // "report.pdf" gives ".pdf", and a name with no dot gives "no extension". The
                // system icon is fetched and stored once per key. IndexOfKey returns -1 when no
                // icon could be added.
                if (((SimpleField)f).Icon == -20)
                {
                    string str = ((SimpleField)f).Text;
                    if (inf.Description.Alias == "files" && inf.Data.Count > 2)
                    {
                        str = ((SimpleField)inf.Data[1]).Text;
                    }
                    // LastIndexOf takes only the final extension: "a.tar.gz" gives ".gz".
                    int idx = str.LastIndexOf(".");
                    string ext = "";
                    if (idx != -1)
                    {
                        ext = str.Substring(idx);
                    }
                    if (ext == "") ext = "no extension";

                    if (SmallImageList.Images.ContainsKey(ext) == false)
                    {
                        System.Drawing.Icon ic = IconHelper.GetAssociatedFileIcon(str, IconFlags.Icon, true);
                        if (ic != null)
                        {
                            SmallImageList.Images.Add(ext, ic);
                        }
                    }
                    index = SmallImageList.Images.IndexOfKey(ext);
                }
            }
            else
            {
                index = -1;
                SmallImageList = null;
                // Removing the image list is followed by re-creating the native window, at most
                // once.
                if (!HandleRecreated)
                {
                    RecreateHandle();
                    HandleRecreated = true;
                }
            }
            return index;
        }

        //оперативное заполнение объекта (списка данных) из переданных дочерних

        public void FillListWithGetted()
        {
            lock (NodesItems)
            {
                ClearList();

                var lc = Parent as UGContainer;
                if (lc == null) return;

                UGController PubSub = lc.GetPublisher();
                
                //получаем из кеша данных отсортированный список объектов
                Dictionary<string, UGListItem> listItems = GetSortedList(CurrentNode.Id, null);

                //итемов столько, сколько у нас отсортированно
                VirtualListSize = listItems.Count;

                foreach (var pair in listItems)
                {
                    UGListItem item = pair.Value;
                    _listItemsHashTable[pair.Key] = item;

                    //если таблица еще не формировалась
                    if (ListColumns.Count != item.item_info.Data.Count)
                    {
                        //заполняем столбцы
                        SetColumns(item.item_info);
                    }

                    //выставляем значения чекбоксов в зависимости от флагов пришедших данных
                    item.m_internal_checked = true;
                    // Only modes 0 and 1 override the check; in mode 2 each cached row keeps the
                    // Checked value it already had.
                    if (m_node_state_index == 0)
                    {
                        item.Checked = false;
                    }
                    else if (m_node_state_index == 1)
                    {
                        item.Checked = true;
                    }
                    item.m_internal_checked = false;

                    PubSub.SetStatus(StatusMessagePriority.MP_GETITEMS, UGStrings.StGetItemsText, -1, -4);

                    //проверка и перерисовка размеров колонок
                    ResizeColumns(item);
                }

                UGListItem[] items_arr = new UGListItem[listItems.Count];

                // Rows are copied in the dictionary's enumeration order, which Dictionary does not
                // define, and this order becomes the display order.
                listItems.Values.CopyTo(items_arr, 0);

                PubSub.SetStatus(StatusMessagePriority.MP_GETITEMS, UGStrings.StGetItemsText, -1, -4);
                //добавляем в текущий список, отображаемый на форме
                _listItems.AddRange(items_arr);
                if(_listItems.Count > 0)
                    ListFillCompleted();
                
                Invalidate();
            }
        }

        //добавление элемента в список данных с сортировкой
        //в основном режиме, когда все итемы вначале присылаются, а потом уже добавляются на форму, все ложится в 
        //кеши NodesItems и NodesCheckedItems, уже отсюда
        //заполняем окно выбора объектов списками элементов в порядке разных типов сортировки
        //в методе происходит двойная сортировка: сначала по объектам все итемы занесли в соответствующие кеши,
        //а потом в методе statlStateChanged все то, что в кеше, отправлено на отрисовку
        //при поиске и сортировке принятый итем вытаскивается не из кеша, а сразу идет на отрисовку

        private void InsertItemIntoSortedList(ItemInfo inf, UGListItem item)
        {
            try
            {
                //получаем из кеша объект (список отметчиков)
                Dictionary<string, UGListItem> list = GetSortedList(CurrentNode.Id, item);
                if (list == null)
                {
                    throw new NullReferenceException();
                }

                bool sameItem = false;

                string itemKey = GetItemKey(item.item_info);

                UGListItem prevItem = null;
                list.TryGetValue(itemKey, out prevItem);
                if (prevItem != null)
                {
                    sameItem = true;
                    if (prevItem.item_info.Description.DataState == DataState.NEW)
                    {
                        list.Remove(itemKey);
                        list.Add(itemKey, item);
                    }
                }

                if (!sameItem)
                {
                    list.Add(itemKey, item);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns the live cached dictionary for id, creating it first and seeding it with item
        /// when one is given. Changes made to the returned dictionary therefore change NodesItems.
        /// It returns null if anything throws.
        /// </summary>
        public Dictionary<string, UGListItem> GetSortedList(ulong id, UGListItem item)
        {
            try
            {
                if (!NodesItems.ContainsKey(id))
                {
                    //нет записи в кеше нодовых итемов под нодом элемента id
                    //создаем локальный массив 
                    Dictionary<string, UGListItem> tmp = new Dictionary<string, UGListItem>();
                    //если пришел новый итем
                    if (item != null)
                    {
                        string itemKey = GetItemKey(item.item_info);



                        tmp.Add(itemKey, item);
                    }

                    //добавляем пришедший итем в массив для записи в динамический массив всех объектов, полученных ранее
                    NodesItems.Add(id, tmp);
                }

                Dictionary<string, UGListItem> list;

                NodesItems.TryGetValue(id, out list);
                return NodesItems[id];
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The order is reversed: a smaller n1 returns 1, so (3, 5) gives 1 and (5, 3) gives -1.
        /// </summary>
        private int CompareDigit(int n1, int n2)
        {
            if (n1 < n2)
            {
                return 1;
            }
            else if (n1 == n2)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Reversed like CompareDigit: an earlier n1 returns 1.
        /// </summary>
        private int CompareDateTime(DateTime n1, DateTime n2)
        {
            if (n1 < n2)
            {
                return 1;
            }
            else if (n1 == n2)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
        //сравнение элементов для сортировки

        public bool CompareByParam(int nParam, int nCol, ref int nRes, UGListItem li1, UGListItem li2)
        {
            bool b1r = false, b2r = false;

            if ((((SimpleField)li1.item_info.Data[nCol]).Type & nParam) != 0)
            {
                b1r = true;
            }
            if ((((SimpleField)li2.item_info.Data[nCol]).Type & nParam) != 0)
            {
                b2r = true;
            }

            if (nParam == 16)
            {
                if (b1r == true && b2r == true)
                {
                    int n1 = ((SimpleField)li1.item_info.Data[nCol]).Digit;
                    int n2 = ((SimpleField)li2.item_info.Data[nCol]).Digit;
                    nRes = CompareDigit(n1, n2);
                }
                else if (b1r == false && b2r == true)
                {
                    nRes = 1;
                }
                else if (b1r == true && b2r == false)
                {
                    nRes = -1;
                }
                else
                {
                    return false;
                }
                return true;
            }
            else if (nParam == 8)
            {
                if (b1r == true && b2r == true)
                {
                    DateTime n1 = ((SimpleField)li1.item_info.Data[nCol]).Time;
                    DateTime n2 = ((SimpleField)li2.item_info.Data[nCol]).Time;
                    nRes = CompareDateTime(n1, n2);
                }
                else if (b1r == false && b2r == true)
                {
                    nRes = 1;
                }
                else if (b1r == true && b2r == false)
                {
                    nRes = -1;
                }
                else
                {
                    return false;
                }
                return true;
            }
            else if (nParam == 4)
            {
                if (b1r == true && b2r == true)
                {
                    int n1 = ((SimpleField)li1.item_info.Data[nCol]).Icon;
                    int n2 = ((SimpleField)li2.item_info.Data[nCol]).Icon;
                    nRes = CompareDigit(n1, n2);
                }
                else if (b1r == false && b2r == true)
                {
                    nRes = 1;
                }
                else if (b1r == true && b2r == false)
                {
                    nRes = -1;
                }
                else
                {
                    return false;
                }
                return true;
            }
            else if (nParam == 1)
            {
                if (b1r == true && b2r == true)
                {
                    string n1 = ((SimpleField)li1.item_info.Data[nCol]).Text;
                    string n2 = ((SimpleField)li2.item_info.Data[nCol]).Text;
                    // The case-insensitive compare is negated: "apple" against "Banana" compares
                    // negative, so nRes becomes positive.
                    nRes = -(string.Compare(n1, n2, true));
                }
                else if (b1r == false && b2r == true)
                {
                    nRes = 1;
                }
                else if (b1r == true && b2r == false)
                {
                    nRes = -1;
                }
                else
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Moves the header sort arrow to newSortColumn and stores that column in
        /// previouslySortedColumn. Each header item is read before it is written, so only the sort
        /// bits of fmt change.
        /// </summary>
        public static void SetSortIcons(System.Windows.Forms.ListView listview1, ref int previouslySortedColumn, int newSortColumn)
        {
            IntPtr ptrHeader = SendMessage(listview1.Handle, LVM_GETHEADER, IntPtr.Zero, IntPtr.Zero);
            IntPtr wndPtr = new IntPtr(newSortColumn);
            IntPtr oldPtr = new IntPtr(previouslySortedColumn);

            //If sorted previously, clear sort icons and sort mode bits
            if (previouslySortedColumn != -1 && previouslySortedColumn != newSortColumn)
            {
                HDITEM HInfo = new HDITEM();
                HInfo.mask = HDI_FORMAT;
                SendMessageHDITEM(ptrHeader, HDM_GETITEM, oldPtr, ref HInfo);
                // Both arrow bits are cleared on the old column; nothing is cleared when the
                // clicked column is the same as before.
                HInfo.fmt = HInfo.fmt & ~HDF_SORTDOWN & ~HDF_SORTUP;
                SendMessageHDITEM(ptrHeader, HDM_SETITEM, oldPtr, ref HInfo);
            }
            //Set selected column icon
            HDITEM HInfoNew = new HDITEM(); HInfoNew.mask = HDI_FORMAT;
            SendMessageHDITEM(ptrHeader, HDM_GETITEM, wndPtr, ref HInfoNew);
            if (listview1.Sorting == System.Windows.Forms.SortOrder.Ascending)
            {
                // Other format bits are kept: for example, 0x4200 (string with a down arrow) in
                // ascending order becomes 0x4000 and then 0x4400.
                HInfoNew.fmt = HInfoNew.fmt & ~HDF_SORTDOWN;
                HInfoNew.fmt = HInfoNew.fmt | HDF_SORTUP;
            }
            else
            {
                HInfoNew.fmt = HInfoNew.fmt & ~HDF_SORTUP;
                HInfoNew.fmt = HInfoNew.fmt | HDF_SORTDOWN;
            }

            SendMessageHDITEM(ptrHeader, HDM_SETITEM, wndPtr, ref HInfoNew);
            previouslySortedColumn = newSortColumn;
        }

        /// <summary>
        /// Returns the live journal list for the parent, or null when none has been created for it
        /// yet.
        /// </summary>
        public List<ObjId> GetCheckedItems(ulong parent)
        {
            List<ObjId> checkedItems;
            NodesCheckedItems.TryGetValue(parent, out checkedItems);

            return checkedItems;
        }

        /// <summary>
        /// True only while OnColumnClick sorts, which lets UpdateListview restore the scroll
        /// position.
        /// </summary>
        bool is_sorting = false;
        /// <summary>
        /// Last known horizontal scroll position; it is updated by column clicks and by message
        /// 0x114 in WndProc, and restored after a sort and after handle creation.
        /// </summary>
        int horzScrollPos = 0;

        #region

        /// <summary>
        /// The scroll position is saved before the re-entry check, so even an ignored click
        /// refreshes it. A click on a different column after an earlier sort sorts ascending. A
        /// click on the same column, or the first click ever, toggles the order. Because the
        /// constructor starts with Ascending, the first click sorts descending.
        /// </summary>
        private void OnColumnClick(Object sender, ColumnClickEventArgs e)
        {
            lock (NodesItems)
            {
                {

                    try
                    {

                        horzScrollPos = GetScrollPos(this.Handle, SBS_HORZ);
                        if (action) return;

                        action = true;

                        m_act_sort_column = e.Column;

                        //записываем порядок сортировки
                        if (m_act_sort_column != m_prev_sort_column && m_prev_sort_column != -1)
                        {
                            Sorting = SortOrder.Ascending;
                        }
                        else
                        {
                            if (Sorting == SortOrder.Ascending)
                                Sorting = SortOrder.Descending;
                            else
                                Sorting = SortOrder.Ascending;
                        }


                        // m_prev_sort_column is passed by reference and set to the clicked column
                        // inside SetSortIcons.
                        SetSortIcons(this, ref m_prev_sort_column, m_act_sort_column);

                        //записываем предыдущий код активной колонки
                        m_prev_sort_column = m_act_sort_column;

                        is_sorting = true;

                        SortListItems(Sorting);
                        // the rows are drawn again (the style change of Sorting does that on Windows, not under Mono)
                        Invalidate();


                        UpdateListview();

                        is_sorting = false;
                    }
                    finally
                    {
                        action = false;
                    }
                }
            }
        }

        /// <summary>
        /// Reorders _listItems in place with a ListSorter built on this list, under a lock on
        /// _listItems. Virtual rows are read from it by index, so the new order shows after the
        /// Invalidate in OnColumnClick.
        /// </summary>
        private void SortListItems(SortOrder order)
        {
            var itemComparer = new ListSorter(this);

            lock (_listItems)
            {

                _listItems.Sort(itemComparer);

            }
        }

        #endregion

        /// <summary>
        /// Requests a preview of the focused, selected row. It records the list as the main form's
        /// previously active control, stores the time and index, publishes GettingPreviewItem,
        /// focuses the list and asks the publisher for the item's data. The action flag skips calls
        /// that arrive while another handler is running.
        /// </summary>
        public void OnItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            lock (NodesItems)
            {
                try
                {
                    //защита от зацикливания
                    if (action) return;

                    action = true;
                    var listView = sender as UGList;
                    if (listView == null) return;

                    NeedRefreshPreview = false;

                    var lc = Parent as UGContainer;

                    if (lc != null)
                    {
                        var PubSub = lc.GetPublisher();

                        UGListItem item = (UGListItem)e.Item;

                        // NeedRefreshPreview was set false just above, so the handler continues
                        // only when the event reports a selected row that is also the focused item
                        // and that has item_info.
                        if ((!e.IsSelected || !e.Item.Equals(listView.FocusedItem)) && !NeedRefreshPreview || item.item_info == null) return;

                        PubSub.GetMainForm().PrevActiveCtrl = this;

                        var tmp_last_sel_item = DateTime.Now;

                        m_last_sel_item = tmp_last_sel_item;
                        m_last_sel_ind = e.ItemIndex;
                        PubSub.Notify(UGCommand.GettingPreviewItem, item.item_info.Description.obj_id);
                        this.Focus();

                        PubSub.GetDataItem(item.item_info.Description.obj_id);
                    }

                    NeedRefreshPreview = false;
                }
                catch (Exception)
                {
                }
                finally
                {
                    action = false;
                }
            }
        }

        /// <summary>
        /// Message 0x14 is replaced with message 0 before the base class handles it. For message
        /// 0x114 the horizontal position is read before base processing, so it holds the position
        /// from before that scroll step.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x14)
            {
                m.Msg = (int)IntPtr.Zero;
            }
            if (m.Msg == 0x114)
            {
                horzScrollPos = GetScrollPos(this.Handle, SBS_HORZ);
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// When Shift is held, the pending change is undone by keeping the current value as the new
        /// one.
        /// </summary>
        public void OnItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            //если щелкнули мыши с нажатой клавишей Shift, то отмены клика не будет
            if (Control.ModifierKeys == Keys.Shift)
            {
                e.NewValue = e.CurrentValue;
            }
            // Mono checks a row itself and raises no MouseClick for it: once the row has changed,
            // tell the tree and list as OnMouseClick does
            if (VirtualMode && Type.GetType("Mono.Runtime") != null && e.Index >= 0 && e.Index < _listItems.Count)
            {
                UGListItem item = _listItems[e.Index];
                // BeginInvoke delays the notification until the check change has been applied.
                BeginInvoke((MethodInvoker)delegate
                {
                    if (UGItemChecked != null)
                        UGItemChecked(this, new UGItemCheckedEventArgs(item));
                    Invalidate(item.Bounds);
                });
            }
        }

        /// <summary>
        /// In virtual mode Items.Count reports VirtualListSize, not the length of _listItems, which
        /// can differ while rows are still loading.
        /// </summary>
        public int GetItemCount()
        {
            return Items.Count;
        }

        /// <summary>
        /// Replaces the selection with the single row and scrolls it into view; an index outside
        /// _listItems returns false and changes nothing.
        /// </summary>
        public bool SelectItem(int index)
        {
            if (index >= 0 && index < _listItems.Count)
            {
                SelectedIndices.Clear();
                SelectedIndices.Add(index);

                EnsureVisible(index);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the row's check and raises UGItemChecked with NeedSyncSearchHtml false, so the
        /// journal handler records the change and publishes the count.
        /// </summary>
        public void SetCheck(int index, bool isChecked)
        {
            if (index >= 0 && index < _listItems.Count)
            {
                _listItems[index].Checked = isChecked;

                if (UGItemChecked != null)
                {
                    UGItemChecked(this, new UGItemCheckedEventArgs(_listItems[index], false));
                }
            }
        }

        /// <summary>
        /// Updates the journal of objId's parent directly, creating it when missing. If the
        /// object's row is shown, it sets the check and raises UGItemChecked; the journal change is
        /// done before the event's handlers run. Finally it publishes the count as
        /// ItemCheckChangedB. This works even when the object is not displayed.
        /// </summary>
        public void SetCheck(ObjId objId, bool isChecked)
        {
            try
            {
                ulong id = 0;
                ulong parent = objId.Parent.Id;
                if(!NodesCheckedItems.ContainsKey(parent))
                {
                    var dd = new List<ObjId>();
                    NodesCheckedItems.Add(parent, dd);
                }
                List<ObjId> checkedItems = NodesCheckedItems[parent];
                int index = -1;
               
                for (int i = 0; i < checkedItems.Count; i++)
                    if (checkedItems[i].Id == objId.Id && checkedItems[i].SubId == objId.SubId)
                    {
                        index = i;
                        break;
                    }
                if (index != -1)
                {
                    //удаляем, если пришло, что чекбос убран
                    if (isChecked==false)
                    {
                        checkedItems.RemoveAt(index);
                    }
                }
                else
                {
                    if (isChecked==true)
                    {
                        checkedItems.Add(objId);
                    }
                }

                string itemKey = GetItemKey(objId);

                UGListItem item = null;
                _listItemsHashTable.TryGetValue(itemKey, out item);
                if (item != null)
                {
                    item.Checked = isChecked;
                    if (UGItemChecked != null)
                    {
                        UGItemChecked(this, new UGItemCheckedEventArgs(item, false));
                    }
                }

                id = (ulong)checkedItems.Count;

                ObjCount objCount = new ObjCount()
                {
                    obj_id = new ObjId()
                    {
                        Id = objId.Parent.Id,
                        RootId = objId.Parent.RootId,
                        SubId = objId.Parent.SubId,
                        Type = objId.Parent.Type
                    },
                    count = id
                };

                var lc = Parent as UGContainer;
                if (lc != null)
                {
                    UGController PubSub = lc.GetPublisher();
                    PubSub.Notify(UGCommand.ItemCheckChangedB, objCount);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                action = false;
            }
        }

        /// <summary>
        /// Selects row 0 and focuses the list only when rows exist and none of them is selected
        /// already; it returns false in every other case.
        /// </summary>
        public bool SelectFirstItem()
        {
            if (_listItems.Count > 0)
            {
                foreach (var lvi in _listItems)
                {
                    if (lvi.Index != -1 && SelectedIndices.Contains(lvi.Index))
                    {
                        return false;
                    }
                }

                SelectedIndices.Clear();
                SelectedIndices.Add(0);
                this.Select();
                return true;
            }

            

            return false;
        }

        /// <summary>
        /// Resets the remembered columns to -1 and the order to Ascending, so the next header click
        /// toggles to Descending. The header arrows are not cleared here.
        /// </summary>
        public void ClearSort()
        {
            act_sort_column = -1;
            prev_sort_column = -1;
            Sorting = SortOrder.Ascending;
        }

        /// <summary>
        /// Carries the affected row. NeedSyncSearchHtml is true with the one-argument constructor,
        /// and SetCheck passes false.
        /// </summary>
        public class UGItemCheckedEventArgs : EventArgs
        {
            public UGListItem Item { get; private set; }
            public bool NeedSyncSearchHtml { get; private set; }

            public UGItemCheckedEventArgs(UGListItem item)
            {
                Item = item;

                NeedSyncSearchHtml = true;
            }

            public UGItemCheckedEventArgs(UGListItem item, bool needSyncSearchHtml)
            {
                Item = item;

                NeedSyncSearchHtml = needSyncSearchHtml;
            }
        }

        /// <summary>
        /// Lets outside code raise UGItemChecked, which also runs the journal handler subscribed in
        /// the constructor.
        /// </summary>
        public void FireItemCheckedEvent(UGListItem item)
        {
            if (UGItemChecked != null)
            {
                UGItemChecked(this, new UGItemCheckedEventArgs(item));
            }
        }

        public void FireItemCheckedEvent(UGListItem item, bool needSyncSearchHtml)
        {
            if (UGItemChecked != null)
            {
                UGItemChecked(this, new UGItemCheckedEventArgs(item, needSyncSearchHtml));
            }
        }
    }
}

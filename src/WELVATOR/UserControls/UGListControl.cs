/*
 * Shows the items of a tree node in a checkbox list (UGList) and switches between that list, a
 * "getting items" panel and a "no items" panel. Items come in through OnGetItem, which marshals
 * each one onto the UI thread with Invoke, copies its checked state from the matching tree node
 * and adds it to the list. Commands come in through Notification, which clears the list, sets the
 * current node, applies node-wide check changes and changes which view is visible. Check state is
 * kept in step with the tree: list checks are written back into the parent node's item info, and
 * ModifyTreeBox recomputes a node's tri-state box. _itemCounter and _needShowList are reset
 * together whenever the list is emptied.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AsyncClient;
using AsyncClient.DataTypes.Full;
using AsyncClient.DataTypes.Enums;
using WELVATOR.SynoLin;
using WELVATOR.ServiceClasses;
using WELVATOR.Objects;

namespace WELVATOR.UserControls
{
    public partial class UGListControl : UGContainer
    {
        /// <summary>
        /// One-shot gate for revealing the list during a fill. OnGetItem clears it after it shows
        /// the list at the hundredth item. Every clear path sets it back to true.
        /// </summary>
        bool _needShowList = true;

        /// <summary>
        /// Signature for a logging hook: it takes a log type and a message and returns a string.
        /// </summary>
        public delegate String _LogCallBack(belrara.Installation.LogType type, String message);
        /// <summary>
        /// Public field rather than an event, so a caller assigns the handler directly and any
        /// earlier handler is replaced.
        /// </summary>
        public _LogCallBack Log;
        public UGListControl()
        {
            // The designer controls must exist before CreateEvents subscribes to ItemList and
            // before the visibility calls below touch them.
            InitializeComponent();
            CreateEvents();
            ControlFiller();
            mContainerName = "UGListControl";
            // In silent mode the whole container starts hidden. Otherwise it starts shown.
            if (UGStartup.IsSilentMode)
            {
                this.HideAll();
            }
            else
            {
                this.ShowAll();
            }

            this.Enter += OnEnter;
            TabStop = false;
        }
        private void OnEnter(object sender, EventArgs eventArgs)
        {
        }

        /// <summary>
        /// Wires layout and list events. Resizing recenters both status labels. Item checks and
        /// fill completion are forwarded into this control.
        /// </summary>
        private void CreateEvents()
        {
            SizeChanged += new EventHandler(UGListControl_SizeChanged);

            this.ItemList.UGItemChecked += new UGList.UGItemCheckedHandler(ItemList_UGItemChecked);
            this.ItemList.ListFillCompleted += new MethodInvoker(ItemList_ListFillCompleted);
        }

        /// <summary>
        /// Runs when UGList reports a finished fill. It posts the get-items status with -1 for both
        /// numeric arguments, then brings the list forward whatever the item count.
        /// </summary>
        private void ItemList_ListFillCompleted()
        {
            mPublisher.SetStatus(StatusMessagePriority.MP_GETITEMS, UGStrings.StGetItemsText, -1, -1);
            ShowItemList(true);
        }

        /// <summary>
        /// Counts items received through OnGetItem since the last clear. It is used only to decide
        /// when to reveal the list.
        /// </summary>
        private int _itemCounter = 0;
        /// <summary>
        /// Pushes a user's check on a list item back into the tree's item info. When the event asks
        /// for it, it also walks the tree from the item's parent node so the search HTML view shows
        /// the same checks.
        /// </summary>
        private void ItemList_UGItemChecked(object sender, UGList.UGItemCheckedEventArgs e)
        {
            UGListItem item = e.Item;
            SetNodeItemCheck(item);

            if (e.NeedSyncSearchHtml)
            {
                UGTreeNode htmlTarget;

                htmlTarget = mPublisher.GetMainForm().GetTreeView().GetItemParentNodeById(item.item_info.Description.obj_id);

                SynchronizeSearchHtml2(htmlTarget);
            }
        }

        /// <summary>
        /// Keeps both status labels centred in the resized control.
        /// </summary>
        private void UGListControl_SizeChanged(Object sender, System.EventArgs e)
        {
            CorrectNoItemsLabelPos();
            CorrectGettingItemsLabelPos();
        }

        /// <summary>
        /// Routes controller callbacks into this control. Ordinary item results and search results
        /// share the same handler, OnGetItem.
        /// </summary>
        protected override void InitDelegates()
        {
            mPublisher.ItemGot += new UGController.OnItemGot(this.OnGetItem);
            mPublisher.SearchItemGot += new UGController.OnItemGot(this.OnGetItem);
            mPublisher.ItemsCntGot += new UGController.OnObjectCountGot(this.OnItemsCntGot);
            mPublisher.ReadedItems += new UGController.OnObjectGot(OnReadItems);
        }

        /// <summary>
        /// Switches between the list and the status panels by z-order and visibility. In both cases
        /// the toolbar is raised first. When hiding, pGettingItems is raised last, so it ends up on
        /// top of pNoItems.
        /// </summary>
        private void ShowItemList(Boolean show)
        {
            if (show)
            {
                mPublisher.GetMainForm().GetCalrenoToolbar().BringToFront();

                this.pGettingItems.SendToBack();
                this.pNoItems.SendToBack();
                ItemList.BringToFront();
                ItemList.Visible = true;

            }
            else
            {
                mPublisher.GetMainForm().GetCalrenoToolbar().BringToFront();

                ItemList.SendToBack();
                ItemList.Visible = false;
                this.pNoItems.BringToFront();
                this.pGettingItems.BringToFront();
            }
        }

        /// <summary>
        /// Called once per fetched item and returns a QueryState to the caller, so QS_BREAKLOOP
        /// from AddElement can stop the fetch. Each step runs through Invoke, which blocks until
        /// the delegate has run on the UI thread. That means state and added are already set when
        /// they are tested below.
        /// </summary>
        private QueryState OnGetItem(ItemInfo item)
        {
            QueryState state = QueryState.QS_CONTINUE;
            bool added = false;
            MethodInvoker mets = null;
            // Incremented on the calling thread, before any marshaling.
            _itemCounter++;
            this.Invoke(new MethodInvoker(
                delegate
                {
                    // Reveals the list once per fill, as soon as at least 100 items have arrived.
                    // For example, the 100th call shows the list and clears _needShowList, so the
                    // 101st call and later ones skip this branch.
                    if (_itemCounter >= 100 && _needShowList)
                    {
                        ShowItemList(true);
                        _needShowList = false;
                    }
                }
            ));
            this.Invoke(new EmptyDel(
                delegate
                {
                    lock (this)
                    {
                        MainFrame mf = mPublisher.GetMainForm();
                        UGTree tree = mf.GetTreeView().GetTree();
                        // The item's description is cast to ObjId and its Parent is used to find
                        // the owning tree node. If no node is found, the item is not added, state
                        // stays QS_CONTINUE and added stays false.
                        UGTreeNode hNetNode = tree.FindElement(((ObjId)item.Description).Parent, tree.Nodes);
                        if (hNetNode != null)
                        {
                            // Copies the checked flag from the first tree item with the same Id,
                            // so a re-fetched item keeps the check the user gave it earlier. Only
                            // Id is compared here. SetNodeItemCheck compares both Id and SubId.
                            foreach (ItemInfo itn in hNetNode.node_info.Items)
                            {
                                if (itn.Description.Id == item.Description.Id)
                                {
                                    item.Checked = itn.Checked;
                                    break;
                                }
                            }
                        
                            // AddElement sets added through the ref parameter and returns the
                            // state this method hands back to the fetch loop.
                            state = this.ItemList.AddElement(item, ref added, hNetNode);
                        }
                    }
                }
            ));

            // ListItemAdded is announced only for items actually added, and only while the loop is
            // not being broken off.
            if (state != QueryState.QS_BREAKLOOP)
            {
                if (added)
                {
                    if (mets == null)
                    {
                        mets = new MethodInvoker(
                            delegate
                            {
                                // The count is checked again on the UI thread before notifying, so
                                // no ListItemAdded is sent if the list is empty when the delegate
                                // runs.
                                if (this.ItemList.ListItems.Count > 0)
                                {
                                    this.mPublisher.Notify(UGCommand.ListItemAdded, item);
                                }
                            }
                        );
                    }

                    this.Invoke(mets);
                }
            }

            return state;
        }

        /// <summary>
        /// A read-items callback for any object just asks for this container to be shown and lets
        /// the read continue.
        /// </summary>
        private QueryState OnReadItems(ObjId obj)
        {
            this.Notification(UGCommand.ShowCtrl, this.mContainerName);
            return QueryState.QS_CONTINUE;
        }

        /// <summary>
        /// Returns a new List filled from the ListView items. Adding to or removing from the result
        /// does not change the control, but the elements are the same item objects.
        /// </summary>
        public List<UGListItem> GetListItems()
        {
            List<UGListItem> ls = new List<UGListItem>();
            foreach (UGListItem li in ItemList.Items)
                ls.Add(li);
            return ls;
        }

        /// <summary>
        /// The index goes straight to ListView.Items, so an index outside 0..Count-1 throws there.
        /// The cast assumes every row is a UGListItem.
        /// </summary>
        public UGListItem GetListItem(int index)
        {
            return (UGListItem)ItemList.Items[index];
        }

        /// <summary>
        /// The count is ignored here, and the callback always lets the query continue.
        /// </summary>
        public QueryState OnItemsCntGot(ObjId obj, int count)
        {
            return QueryState.QS_CONTINUE;
        }

        /// <summary>
        /// Central command handler. Most cases wrap their UI work in a delegate and run it directly
        /// on the UI thread, or marshal it there. ClearCtrl and the cache-change case use
        /// BeginInvoke, which does not wait. The others use Invoke, which waits. Commands not
        /// listed here fall through to the base container.
        /// </summary>
        public override void Notification(UGCommand command, object obj)
        {
            switch (command)
            {
                // Full reset: forgets per-node checked items and the current node, empties the
                // list, resets the selection index to 0 and the reveal counter, then shows the
                // status panel.
                case UGCommand.ClearCtrl:
                    {
                        EmptyDel dgt = new EmptyDel(
                            delegate
                            {
                                ItemList.NodesCheckedItems.Clear();
                                ItemList.CurrentNode = null;
                                ItemList.ClearList();
                                ItemList.m_last_sel_ind = 0;
                                _itemCounter = 0;
                                _needShowList = true;
                                ShowItemList(false);
                            }
                        );
                        if (this.InvokeRequired)
                        {
                            this.BeginInvoke(dgt);
                        }
                        else
                        {
                            dgt();
                        }
                        break;
                    }
                // Lighter reset that keeps CurrentNode and the checked-items map. It runs on the
                // caller's thread without marshaling.
                case UGCommand.ClearList:
                    {
                        ItemList.ClearList();
                        _itemCounter = 0;
                        _needShowList = true;
                        ShowItemList(false);
                        break;
                    }
                // Rebuilds the list's image list as 32-bit 16x16 images. The sort icons from
                // UGListSortIm are added first, with the designer keys Down.ico and Up.ico at 0
                // and 1. Every image from the ImageList passed in obj lands after them, so its
                // indices are shifted by the number of sort icons. Small and large views share the
                // same list.
                case UGCommand.SetImageList:
                    {
                        EmptyDel dgt = new EmptyDel(
                            delegate
                            {
                                ItemList.LargeImageList = new ImageList();
                                ItemList.LargeImageList.ColorDepth = ColorDepth.Depth32Bit;
                                ItemList.LargeImageList.ImageSize = new Size(16, 16); //comment for custom image size
                                foreach (Image imgg in this.UGListSortIm.Images)
                                    ItemList.LargeImageList.Images.Add(imgg);
                                foreach (Image img in ((ImageList)obj).Images)
                                    ItemList.LargeImageList.Images.Add(img);
                                ItemList.SmallImageList = ItemList.LargeImageList;
                            }
                        );
                        if (this.InvokeRequired)
                        {
                            this.Invoke(dgt);
                        }
                        else
                        {
                            dgt();
                        }
                        break;
                    }
                // obj must be an ObjCount. The container is shown only when the node reports a
                // positive count. The list is then cleared, re-targeted to tag.obj_id and refilled
                // by FillListWithGetted. If that leaves it empty, the "getting items" panel stays
                // on top.
                case UGCommand.SetListCurNode:
                    {
                        ObjCount tag = (ObjCount)obj;
                        if (tag.count > 0)
                            this.Notification(UGCommand.ShowCtrl, this.mContainerName);
                        else
                            this.Notification(UGCommand.HideCtrl, this.mContainerName);

                        ItemList.CurrentNode = tag.obj_id;
                        ItemList.m_node_state_index = tag.state;
                        ItemList.ClearList();
                        _itemCounter = 0;
                        _needShowList = true;
                        ShowItemList(false);
                        ItemList.ClearSort();
                        ItemList.FillListWithGetted();
                        // The selection index is set to -1 here. ClearCtrl sets it to 0.
                        ItemList.m_last_sel_ind = -1;
                        if (ItemList.ListItems.Count == 0)
                        {
                            ItemList.SendToBack();
                            ItemList.Visible = false;
                            this.pGettingItems.BringToFront();
                        }
                        break;
                    }
                // Applies a whole-node check change to that node's list items. State 1 checks
                // them. Any state other than 1 or 2 unchecks them. State 2, which ModifyTreeBox
                // treats as partly checked, leaves the items as they are and only repaints.
                case UGCommand.NodeCheckChanged:
                    {
                        lock (this)
                        {
                            ObjCount obj_cnt = (ObjCount)obj;
                            if (obj_cnt.state != 2)
                            {
                                // The stored node state index is updated only when the changed
                                // node is the one currently shown.
                                if (ItemList.CurrentNode != null && ItemList.CurrentNode == obj_cnt.obj_id)
                                    ItemList.m_node_state_index = obj_cnt.state;

                                // Items are looked up by the node's Id. A null result means there
                                // is nothing to update.
                                Dictionary<string, UGListItem> dic = ItemList.GetSortedList(obj_cnt.obj_id.Id, null);
                                if (dic != null)
                                {
                                    foreach (KeyValuePair<string, UGListItem> pair in dic)
                                    {
                                        UGListItem li = pair.Value;
                                        // m_internal_checked is true only while Checked is
                                        // assigned and the checked event is raised, then reset to
                                        // false for each item.
                                        li.m_internal_checked = true;
                                        li.Checked = (obj_cnt.state == 1);
                                        // The checked event is raised only for items of the node
                                        // currently shown, with false as its second argument.
                                        if (ItemList.CurrentNode != null && ItemList.CurrentNode == obj_cnt.obj_id)
                                        {
                                            ItemList.FireItemCheckedEvent(li, false);
                                        }
                                        li.m_internal_checked = false;
                                    }
                                }
                            }
                            ItemList.Invalidate();
                        }
                        break;
                    }
                // Appends the ids of checked list items under tag.parent to the caller's
                // collection. Earlier entries in checked_items are kept. A null result adds
                // nothing.
                case UGCommand.GetCheckedItems:
                    {
                        CheckedItems tag = (CheckedItems)obj;
                        UInt64 pri = tag.parent.Id;
                        List<ObjId> ls = ItemList.GetCheckedItems(pri);
                        if (ls != null)
                        {
                            foreach (ObjId id in ls)
                                tag.checked_items.Add(id);
                        }
                        break;
                    }
                // A cache-change notice from the dispatcher triggers a full ClearCtrl. Other
                // notice codes are ignored. When BeginInvoke is used, the nested ClearCtrl later
                // runs on the UI thread, so its own dgt() runs directly.
                case UGCommand.DspchNotifyGot:
                    {
                        Notify ntf = (Notify)obj;
                        if (ntf.Code == NotifyCode.NOTIFY_CACHE_CHANGE)
                        {
                            EmptyDel dgt = new EmptyDel(
                                delegate
                                {
                                    this.Notification(UGCommand.ClearCtrl, null);
                                }
                            );
                            if (this.InvokeRequired)
                            {
                                this.BeginInvoke(dgt);
                            }
                            else
                            {
                                dgt();
                            }
                        }
                        break;
                    }
                // Forces the container visible, hides the list and puts the "no items" panel and
                // its label on top.
                case UGCommand.NoItemsForPreview:
                    {
                        MethodInvoker mi = new MethodInvoker(
                            delegate
                            {
                                this.Visible = true;
                                ItemList.SendToBack();
                                ItemList.Visible = false;
                                this.pNoItems.BringToFront();
                                this.lNoItemsForPreview.BringToFront();
                                this.lNoItemsForPreview.Visible = true;
                            }
                        );
                        if (this.InvokeRequired)
                        {
                            this.Invoke(mi);
                        }
                        else
                        {
                            mi();
                        }
                        break;
                    }
                // obj is converted with Convert.ToInt32. The list is shown if it already holds
                // rows or the reported count is positive. Otherwise the "getting items" panel is
                // raised and HideCalrenoPages is broadcast. For example, with 0 rows and a count
                // of 0, the pages are hidden.
                case UGCommand.GotItemsForPreview:
                    {
                        MethodInvoker mi = new MethodInvoker(
                            delegate
                            {
                                int count = Convert.ToInt32(obj);

                                if (ItemList.ListItems.Count > 0 || count > 0)
                                {
                                    ItemList.BringToFront();
                                    ItemList.Visible = true;
                                    this.mPublisher.GetMainForm().GetCalrenoToolbar().BringToFront();
                                }
                                else
                                {
                                    ItemList.SendToBack();
                                    ItemList.Visible = false;
                                    this.pGettingItems.BringToFront();
                                    mPublisher.Notify(UGCommand.HideCalrenoPages, null);
                                }
                            }
                        );
                        if (this.InvokeRequired)
                        {
                            this.Invoke(mi);
                        }
                        else
                        {
                            mi();
                        }
                        break;
                    }
                // Only sets the flag on the list, on the UI thread. What the flag changes is left
                // to UGList.
                case UGCommand.NeedRefreshPreview:
                    {
                        MethodInvoker mi = new MethodInvoker(
                            delegate
                            {
                                ItemList.NeedRefreshPreview = true;
                            }
                        );
                        if (this.InvokeRequired)
                        {
                            this.Invoke(mi);
                        }
                        else
                        {
                            mi();
                        }
                        break;
                    }
                // Hides the list and the "no items" label before the base class handles the hide.
                case UGCommand.HideCtrl:
                    {
                        MethodInvoker mi = new MethodInvoker(
                            delegate
                            {
                                ItemList.SendToBack();
                                ItemList.Visible = false;
                                lNoItemsForPreview.Visible = false;
                                this.BaseNotification(command,obj);
                            }
                        );
                        if (this.InvokeRequired)
                        {
                            this.Invoke(mi);
                        }
                        else
                        {
                            mi();
                        }
                        break;
                    }
                case UGCommand.ShowCtrl:
                    {
                        MethodInvoker mi = new MethodInvoker(
                            delegate
                            {
                                this.BaseNotification(command, obj);
                            }
                        );
                        if (this.InvokeRequired)
                        {
                            this.Invoke(mi);
                        }
                        else
                        {
                            mi();
                        }
                        break;
                    }
                // Raises the "getting items" panel over a hidden list while a node's items are
                // being fetched.
                case UGCommand.GettingNodeItems:
                    {
                        MethodInvoker mi = new MethodInvoker(
                            delegate
                            {
                                ItemList.SendToBack();
                                ItemList.Visible = false;
                                this.pGettingItems.BringToFront();
                            }
                        );
                        if (this.InvokeRequired)
                        {
                            this.Invoke(mi);
                        }
                        else
                        {
                            mi();
                        }
                        break;
                    }
                // Runs on the caller's thread with no InvokeRequired check.
                case UGCommand.FocusItemList:
                    {
                        ItemList.Focus();
                        break;
                    }
                default:
                    base.Notification(command, obj);
                    break;
            }


        }

        /// <summary>
        /// 0x14 is the Win32 WM_ERASEBKGND message. Returning without passing it on skips the
        /// background erase before painting. All other messages go to the base handler.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == 0x14)
                return;

            base.WndProc(ref m);
        }

        /// <summary>
        /// Returns the live UGList, not a copy, so callers act on the control itself.
        /// </summary>
        public UGList GetList()
        {
            return this.ItemList;
        }

        /// <summary>
        /// Copies the list item's Checked value into every item of its parent tree node whose Id
        /// and SubId both match. The parent node is used without a null check, so an item without a
        /// parent node would fail here.
        /// </summary>
        private void SetNodeItemCheck(UGListItem item)
        {
            UGTreeNode hNetNode = mPublisher.GetMainForm().GetTreeView().GetItemParentNodeById(item.item_info.Description.obj_id);
            for (int i = 0; i < hNetNode.node_info.Items.Count; i++)
            {
                if ((hNetNode.node_info.Items[i].Description.Id == item.item_info.Description.Id) &&
                    (hNetNode.node_info.Items[i].Description.SubId == item.item_info.Description.SubId) )
                {
                    hNetNode.node_info.Items[i].Checked = item.Checked;
                }
            }
        }

        /// <summary>
        /// Pushes item check states into the search HTML control, starting at hFrom. Each pass
        /// handles one node, recurses into its children, then moves to NextNode until it reaches
        /// null, so the call covers hFrom, the siblings after it and their subtrees. Nodes whose
        /// description Id equals the tree's PROCESS value are not pushed themselves, but their
        /// children are still visited.
        /// </summary>
        public void SynchronizeSearchHtml2(UGTreeNode hFrom)
        {
            MainFrame mf = mPublisher.GetMainForm();
            UGSearchHtmlControl schtml = mf.GetSearchControl().GetHtmlCtrl();
            do
            {
                NodeInfo ninfo = hFrom.node_info;
                if (ninfo != null && (ninfo.Description.Id != mf.GetTreeView().GetTree().PROCESS) )
                {
                    for (int i = 0; i < ninfo.Items.Count; i++)
                    {
                        schtml.SetHtmlCheck(ninfo.Items[i].Description, ninfo.Items[i].Checked);
                    }
                }
                for (int i = 0; i < hFrom.Nodes.Count; i++)
                {
                    SynchronizeSearchHtml2((UGTreeNode)hFrom.Nodes[i]);
                }
                hFrom = (UGTreeNode)hFrom.NextNode;                
            } while (hFrom != null);
        }
        /// <summary>
        /// Recomputes the tri-state box of hPar, or of the selected tree node when hPar is null,
        /// from its own items and its direct children, then applies that state back through
        /// SetTreeCheckBoxes. If there is neither an argument nor a selection, nothing is changed.
        /// </summary>
        public void ModifyTreeBox(UGTreeNode hPar)
        {
            MainFrame mf = mPublisher.GetMainForm();
            UGTreeNode hPNode = null;
            if (hPar == null)
                hPNode = mf.GetTreeView().GetTree().GetSelectedItem();
            else
                hPNode = hPar;

            // Both flags start true and false, so a node with no loaded items counts as "all items
            // checked" and its state then depends on its children alone.
            bool isAllItemsChecked = true;
            bool isOneItemChecked = false;
            if (hPNode != null)
            {
                UGTree tree = mf.GetTreeView().GetTree();
                NodeInfo ninfo = hPNode.node_info;
                for (int i = 0; i < ninfo.Items.Count; i++)
                {
                    if (!ninfo.Items[i].Checked)
                        isAllItemsChecked = false;
                    if (ninfo.Items[i].Checked)
                        isOneItemChecked = true;
                }
                // If only part of the node's items are loaded (fewer than m_tot_items_cnt),
                // m_items_cnt differs from the total and at least one is loaded, the unloaded
                // items count as unchecked. For example, 5 of 20 loaded and all checked still
                // gives isAllItemsChecked false.
                if (((ulong)ninfo.Items.Count < hPNode.m_tot_items_cnt) && (hPNode.m_items_cnt != hPNode.m_tot_items_cnt) && ninfo.Items.Count > 0)
                {
                    isAllItemsChecked = false;
                }
            }
            else
            {
                for (int i = 0; i < ItemList.GetItemCount(); i++)
                {
                    if (!ItemList.Items[i].Checked)
                        isAllItemsChecked = false;
                    if (ItemList.Items[i].Checked)
                        isOneItemChecked = true;
                }
            }

            if (hPNode == null)
                return;

            UGTreeControl tev = mf.GetTreeView();
            UGTree ht = tev.GetTree();
            UGTreeNode child = null;
            if (hPNode.Nodes.Count > 0)
                child = (UGTreeNode)hPNode.Nodes[0];
            bool isAllChildChecked = true;
            bool isOneChildChecked = false;
            // Walks direct children through NextNode. GetCheck 0 is treated as unchecked, 1 as
            // checked and 2 as partly checked. A partly checked child counts both as
            // not-all-checked and as one-checked.
            while (child != null)
            {
                if (ht.GetCheck(child) == 0 || ht.GetCheck(child) == 2)
                    isAllChildChecked = false;
                if (ht.GetCheck(child) == 1 || ht.GetCheck(child) == 2)
                    isOneChildChecked = true;

                child = (UGTreeNode)child.NextNode;
            }


            NodeInfo ninfo2 = hPNode.node_info;
            // Resulting image index: 1 if all items and all children are checked, 0 if no item and
            // no child is checked, otherwise 2. For example, 3 checked items with children at
            // states 1 and 0 gives 2, and a node with no items and no children gives 1.
            if (isAllItemsChecked)
            {
                if (isAllChildChecked)
                {
                    hPNode.StateImageIndex = 1;
                }
                else
                {
                    hPNode.StateImageIndex = 2;
                }
            }
            else if (isOneItemChecked)
            {
                hPNode.StateImageIndex = 2;
            }
            else if (!isOneChildChecked)
            {
                hPNode.StateImageIndex = 0;
            }
            else
            {
                hPNode.StateImageIndex = 2;
            }

            
            // The state just set through StateImageIndex is read back with GetCheck and passed to
            // SetTreeCheckBoxes with both flags true.
            int state = ht.GetCheck(hPNode);
            ht.SetTreeCheckBoxes(hPNode, state, true, true);

        }

        /// <summary>
        /// Centres the label with integer division. With the designer sizes, a 313x263 control and
        /// a 161x13 label give Top 125 and Left 76.
        /// </summary>
        private void CorrectNoItemsLabelPos()
        {
            this.lNoItemsForPreview.Top = (this.Height - this.lNoItemsForPreview.Height) / 2;
            this.lNoItemsForPreview.Left = (this.Width - this.lNoItemsForPreview.Width) / 2;

        }
        /// <summary>
        /// Same centring for the "getting items" label. With the designer sizes, a 95x13 label
        /// gives Top 125 and Left 109.
        /// </summary>
        private void CorrectGettingItemsLabelPos()
        {
            this.lGettingNodeItems.Top = (this.Height - this.lGettingNodeItems.Height) / 2;
            this.lGettingNodeItems.Left = (this.Width - this.lGettingNodeItems.Width) / 2;
        }

        /// <summary>
        /// On entering the list, replays a selection-changed event for the first selected index
        /// only, because of the break, so handlers of that event see the current selection again.
        /// </summary>
        private void ItemList_Enter(object sender, EventArgs e)
        {
            if (ItemList.SelectedIndices != null)
            {
                foreach (Int32 i in ItemList.SelectedIndices)
                {
                    ListViewItemSelectionChangedEventArgs args = new ListViewItemSelectionChangedEventArgs(
                        (ListViewItem)this.ItemList.ListItems[i], i, true);
                    ItemList.OnItemSelectionChanged(ItemList, args);
                    break;
                }
            }
        }

        /// <summary>
        /// Lets the anonymous delegates in Notification reach the base container's handler without
        /// using base inside the delegate itself.
        /// </summary>
        private void BaseNotification(UGCommand b,object c)
        {
            base.Notification(b,c);
        }

    }
}

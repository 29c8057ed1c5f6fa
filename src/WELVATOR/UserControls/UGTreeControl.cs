/*
 * Shows a data hierarchy as a checkable tree and keeps it in step with a controller. Node, root,
 * count and item callbacks from mPublisher grow the tree and fill per-node counters, while
 * selecting, expanding or focusing a node sends requests back through mPublisher. Tree changes
 * requested from another thread are marshalled to the UI thread with BeginInvoke or Invoke. A
 * silent mode instead lists one top-level node per file and moves m_cur_silent_file_index through
 * them as roots, recoveries and cancels are reported. ShowTreeDialog reuses the same control in a
 * modal dialog to pick search nodes, saving and restoring check states around it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using WELVATOR.SynoLin;
using System.IO;
using AsyncClient;
using AsyncClient.DataTypes.Enums;
using WELVATOR.UGXmlSettings;
using WELVATOR.ServiceClasses;
using AsyncClient.DataTypes.Full;
using RenriRel.IconPack;


namespace WELVATOR.UserControls {
    public partial class UGTreeControl : UGContainer {

        /// <summary>
        /// Image index given to a silent-mode file's node when its root arrives in OnTreeRootGot.
        /// </summary>
        private int database_icon_id = 8;
        /// <summary>
        /// Count of silent files that have finished; both OnSilentNdrGot and OnRecoverFinished
        /// raise it. When it equals the number of top-level nodes, is_silent_recovering is cleared.
        /// </summary>
        protected int m_silent_rec_files = 0;
        /// <summary>
        /// Index of the top-level node for the silent file being handled. It starts at -1 so that
        /// the first increment in OnTreeRootGot lands on node 0.
        /// </summary>
        protected int m_cur_silent_file_index = -1;
        /// <summary>
        /// Silent files recovered successfully; sent as checked_itemes with
        /// FillCheckedElementsCount.
        /// </summary>
        protected int m_success_rec_files = 0;

        /// <summary>
        /// Object id of the latest root received in silent mode; GetCheckedElementsForRecover hands
        /// it back as the only element to recover.
        /// </summary>
        protected ObjId m_root_obj = new ObjId();

        /// <summary>
        /// Set once the SetImageList delegate has built NodeTree.ImageList;
        /// DoSilentStatusPreparations waits on it before reading the image count.
        /// </summary>
        protected bool im_list_getted = false;

        public delegate string _LogCallBack(belrara.Installation.LogType type, string message);
        public _LogCallBack Log;
        #region Инициализация

        /// <summary>
        /// Cleared by GetNodeData around its own Focus call so that NodeTree_GotFocus does not
        /// request the same node's data a second time.
        /// </summary>
        private bool NeedGetNode = true;
        /// <summary>
        /// Reference time for the 100 ms guard at the start of GetNodeData.
        /// </summary>
        private DateTime PrevGetNodeDataTime = DateTime.Now;
        /// <summary>
        /// While false, Notification returns at once for every command; ShowTreeDialog holds it
        /// false while its modal dialog is open.
        /// </summary>
        private bool AcceptNotify = true; // Used to block dspch notifications
        /// <summary>
        /// InitializeComponent must run before the handlers are attached because it is what creates
        /// NodeTree.
        /// </summary>
        public UGTreeControl() {
            mContainerName = "UGTreeControl";
            InitializeComponent();
            NodeTree.AfterExpand += new TreeViewEventHandler(NodeTree_AfterExpand);
            NodeTree.BeforeSelect += new TreeViewCancelEventHandler(NodeTree_BeforeSelect);
            NodeTree.AfterSelect += new TreeViewEventHandler(NodeTree_AfterSelect);
            NodeTree.GotFocus += new EventHandler(NodeTree_GotFocus);
            ControlFiller();
            // Setting the sorter makes the TreeView keep its nodes ordered by NodeSorter.
            NodeTree.TreeViewNodeSorter = new NodeSorter();
        }

        /// <summary>
        /// When the tree regains focus, asks again for the preview of the selected node. It marks
        /// this control as the previously active one, sets the filter to the node's id, then
        /// announces and requests the node's data. A null selection or a fake placeholder node is
        /// skipped.
        /// </summary>
        void NodeTree_GotFocus(object sender, EventArgs e) {
            if (NeedGetNode) {
                if (mPublisher != null) {
                    UGTreeNode node = NodeTree.SelectedNode as UGTreeNode;
                    if (node != null) {
                        if (node.m_is_fake_elem) {
                            return;
                        }
                        mPublisher.GetMainForm().PrevActiveCtrl = this;
                        mPublisher.SetFilter(node.node_info.Description.obj_id.Id);
                        node.m_wait_for_preview = true;
                        mPublisher.Notify(UGCommand.GettingPreviewNode,
                            node.node_info.Description.obj_id);
                        mPublisher.Notify(UGCommand.NeedRefreshPreview, null);
                        mPublisher.GetDataNode(node.node_info.Description.obj_id);

                    }
                }
            }
        }

        /// <summary>
        /// Subscribes the handlers below to the controller's events, so it needs mPublisher to be
        /// set already.
        /// </summary>
        protected override void InitDelegates() {
            mPublisher.NodeGot += new UGController.OnNodeGot(OnGetNode);
            mPublisher.TreeRootGot += new UGController.OnNodeGot(OnTreeRootGot);
            mPublisher.SubCntGot += new UGController.OnObjectCountGot(OnSubCntGot);
            mPublisher.ItemsCntGot += new UGController.OnObjectCountGot(OnItemsCntGot);
            mPublisher.CancelFinished += new UGController.CancelFinishDelegate(OnCancelFinished);
            mPublisher.RecoverFinished += new UGController.EmptyDel(OnRecoverFinished);
            mPublisher.SilentNdrGot += new UGController.EmptyDel(OnSilentNdrGot);
            mPublisher.AfterGetHierarchy += new UGController.OnAfterGetHierarchy(AfterGetHierarchy);
            mPublisher.ItemGot += new UGController.OnItemGot(OnItemGot);
        }


        /// <summary>
        /// Counts a silent file as finished and hides its checkbox. The count is updated inside the
        /// UI-thread delegate, so the comparison with NodeTree.Nodes.Count sees the current tree.
        /// </summary>
        QueryState OnSilentNdrGot() {
            EmptyDel EmptyDel = new EmptyDel(() => {
                if (m_silent_mode) {
                    // m_cur_silent_file_index was already advanced for this file by OnTreeRootGot.
                    UGTreeNode node = NodeTree.Nodes[m_cur_silent_file_index] as UGTreeNode;
                    NodeTree.HideCheckBox(node);
                }
                m_silent_rec_files++;
                if (m_silent_rec_files == NodeTree.Nodes.Count)
                {
                    mPublisher.is_silent_recovering = false;
                }
            });
            if (InvokeRequired) {
                this.BeginInvoke(EmptyDel);
            }
            else {
                EmptyDel();
            }
            return QueryState.Success;
        }


        /// <summary>
        /// Raises the item count of the item's parent node for each non-historical item; items
        /// whose parent is not in the tree are ignored. This runs on the calling thread, unlike the
        /// tree updates that are marshalled.
        /// </summary>
        public QueryState OnItemGot(ItemInfo inf) {
            UGTreeNode NodeElem = NodeTree.FindElement(inf.Description.obj_id.Parent, NodeTree.Nodes);
            if (NodeElem != null && inf.Description.DataState != DataState.Historical) {
                NodeElem.m_items_cnt++;
            }
            return QueryState.Success;
        }





        /// <summary>
        /// In silent mode, marks the current file's node as done with state image 1, counts the
        /// success and publishes the new totals. Outside silent mode nothing happens.
        /// </summary>
        public QueryState OnRecoverFinished() {
            EmptyDel EmptyDel;
            EmptyDel finishDel = null;
            if (m_silent_mode) {
                if (finishDel == null) {
                    finishDel = new EmptyDel(() => {
                        m_silent_rec_files++;
                        // Guards against an index past the listed files.
                        if (m_cur_silent_file_index < NodeTree.Nodes.Count) {
                            UGTreeNode node = NodeTree.Nodes[m_cur_silent_file_index] as UGTreeNode;
                            node.StateImageIndex = 1;
                            CheckedElementsCnt cnt = new CheckedElementsCnt();
                            // Pre-increment, so the first success reports 1. With 3 files and 2
                            // successes, the notice carries checked_itemes 2 and checked_nodes 3.
                            cnt.checked_itemes = ++m_success_rec_files;
                            cnt.checked_nodes = NodeTree.Nodes.Count;
                            mPublisher.Notify(UGCommand.FillCheckedElementsCount, cnt);
                            if (m_silent_rec_files == NodeTree.Nodes.Count) {
                                mPublisher.is_silent_recovering = false;
                            }
                        }
                    });
                }
                EmptyDel = finishDel;
                if (InvokeRequired) {
                    this.BeginInvoke(EmptyDel);
                }
                else {
                    EmptyDel();
                }
            }
            return QueryState.Success;
        }

        /// <summary>
        /// Reacts to a finished cancel; only stopParse is acted on here.
        /// </summary>
        public void OnCancelFinished(bool stopParse, bool stopRecover) {
            if (stopParse) {
                if (!m_silent_mode) {
                    EmptyDel EmptyDel;
                    EmptyDel cancelDel = null;
                    {
                        // Id of the processing placeholder node, used to tell whether loading was
                        // still showing that placeholder.
                        ObjId procElem = NodeTree.CreateObjId(NodeTree.PROCESS);
                        UGTreeNode root = NodeTree.GetRootNode();
                        if (root != null) {
                            // If real children are already present and no placeholder remains, the
                            // partial tree is passed to CancelTree and the method returns.
                            if (root.Nodes.Count > 0 && !NodeTree.ContainElement(procElem)) {
                                NodeTree.CancelTree(root);
                                return;
                            }
                            if (cancelDel == null) {
                                // Otherwise the root's children are replaced by a single Canceled
                                // placeholder, and the checkboxes on the root and that placeholder
                                // are hidden.
                                cancelDel = new EmptyDel(() => {
                                    root.Nodes.Clear();
                                    root.StateImageIndex = 0;
                                    NodeTree.SetParentState(root);
                                    NodeTree.AddProcessingNode(ProcessingNodeStatus.Canceled);
                                    if (NodeTree.Nodes.Count > 0) {
                                        NodeTree.HideCheckBox(root);
                                        foreach (UGTreeNode node in root.Nodes) {
                                            NodeTree.HideCheckBox(node);
                                        }
                                    }
                                });
                            }
                            EmptyDel = cancelDel;
                            if (InvokeRequired) {
                                this.BeginInvoke(EmptyDel);
                            }
                            else {
                                EmptyDel();
                            }
                        }
                    }
                }
                else {
                    EmptyDel EmptyDelSilent = null;
                    if (EmptyDelSilent == null) {
                        EmptyDelSilent = new EmptyDel(() => {
                            // Silent cancel: every file node from the current index to the end
                            // gets an image index equal to the image count, one past the last
                            // image, and the index ends at Nodes.Count. If no root has arrived yet
                            // the index is -1, so it is moved to 0 first.
                            if (m_cur_silent_file_index < 0) {
                                m_cur_silent_file_index = 0;
                            }
                            while (m_cur_silent_file_index < NodeTree.Nodes.Count) {
                                UGTreeNode node = NodeTree.Nodes[m_cur_silent_file_index++] as UGTreeNode;
                                node.ImageIndex = NodeTree.ImageList.Images.Count;
                                node.SelectedImageIndex = NodeTree.ImageList.Images.Count;

                            }

                        });
                    }
                    if (InvokeRequired) {
                        this.BeginInvoke(EmptyDelSilent);
                    }
                    else {
                        EmptyDelSilent();
                    }
                }
            }
        }

        /// <summary>
        /// Builds the silent-mode list with one top-level node per file name from GetSilentFiles,
        /// then publishes 0 done out of N files.
        /// </summary>
        protected override void DoSilentStatusPreparations() {
            if (m_silent_mode) {
                List<string> files = mPublisher.GetSilentFiles();
                // Pumps messages until the SetImageList delegate has run, because the icon index
                // below depends on the final image count.
                while (!im_list_getted) {
                    System.Windows.Forms.Application.DoEvents();
                }
                UInt64 id = 0;
                foreach (string file in files) {
                    NodeInfo inf = new NodeInfo();
                    // Ids run 1, 2, 3 in file order.
                    inf.Description.Id = ++id;
                    inf.Name = Path.GetFileName(file);
                    // With the folder icon added last, Count - 2 is the transparent icon. For
                    // example, 2 process images plus 7 supplied put the transparent icon at 9 and
                    // the folder icon at 10, so Count is 11 and IconId is 9.
                    inf.IconId = NodeTree.ImageList.Images.Count - 2;
                    NodeTree.AddElement(inf, false);
                }
                {
                    CheckedElementsCnt cnt = new CheckedElementsCnt();
                    cnt.checked_itemes = 0;
                    cnt.checked_nodes = NodeTree.Nodes.Count;
                    mPublisher.Notify(UGCommand.FillCheckedElementsCount, cnt);
                }
            }
        }

        /// <summary>
        /// Adds one node from the controller and asks for its counts; the answers come back through
        /// OnItemsCntGot and OnSubCntGot. Ignored in silent mode.
        /// </summary>
        public QueryState OnGetNode(NodeInfo node) {
            if (m_silent_mode) {
                return QueryState.Success;
            }
            ObjId procElem = NodeTree.CreateObjId(NodeTree.PROCESS);
            // Each arriving node removes the processing placeholder if it is still there.
            if (NodeTree.ContainElement(procElem)) {
                NodeTree.DeleteProcessingNode();
            }
            // For the product "ar", nodes that count sub-nodes get ListMode None, and AddElement
            // is called with true.
            if (mPublisher.Inst.CurrentProduct.ToLower() == "ar" && 
                node.CountType == SubView.SubNodes) {
                    node.ListMode = ListMode.None;
            }
            NodeTree.AddElement(node, mPublisher.Inst.CurrentProduct.ToLower() == "ar");
            // Item counts are requested for every product except "sar"; sub-node counts are
            // requested for all.
            if (mPublisher.Inst.CurrentProduct.ToLower() != "sar") {
                mPublisher.GetItemsCnt(UGTree.GetObjId(node));
            }
            mPublisher.GetSubCnt(UGTree.GetObjId(node));
            return QueryState.Success;
        }

        /// <summary>
        /// Stores a node's sub-node total and passes the count to AddSubCount only on the first
        /// answer; later answers only set the total again. Nodes whose CountType is None keep their
        /// total unchanged.
        /// </summary>
        public QueryState OnSubCntGot(ObjId obj, int count) {
            if (m_silent_mode) {
                return QueryState.Success;
            }
            UGTreeNode node = NodeTree.FindElement(obj, NodeTree.Nodes);
            if (node != null) {
                if (node.node_info.CountType != SubView.None) {
                    node.m_tot_nodes_cnt = count;
                }
                if (!node.m_subnodescnt_got) {
                    NodeTree.AddSubCount(obj, count, true);
                }
                node.m_subnodescnt_got = true;
            }
            return QueryState.Success;
        }

        /// <summary>
        /// Same pattern as OnSubCntGot for item totals, but AddSubCount is called only for nodes
        /// whose CountType is Items.
        /// </summary>
        public QueryState OnItemsCntGot(ObjId obj, int count) {
            if (m_silent_mode) {
                return QueryState.Success;
            }
            UGTreeNode node = NodeTree.FindElement(obj, NodeTree.Nodes);
            if (node != null) {
                if (node.node_info.CountType != SubView.None) {
                    node.m_tot_items_cnt = (UInt64)count;
                }
                if (node.node_info.CountType == SubView.Items && !node.m_itemescnt_got) {
                    NodeTree.AddSubCount(obj, count, false);
                }
                node.m_itemescnt_got = true;
            }
            return QueryState.Success;
        }

        /// <summary>
        /// In silent mode a root marks the next file. The index is advanced here on the calling
        /// thread, and the node's icon is set on the UI thread. m_root_obj keeps this root for
        /// GetCheckedElementsForRecover.
        /// </summary>
        public QueryState OnTreeRootGot(NodeInfo root) {
            if (m_silent_mode) {
                m_cur_silent_file_index++;
                EmptyDel EmptyDel;
                EmptyDel rootDel = null;
                if (rootDel == null) {
                    rootDel = new EmptyDel(() => {
                        if (m_cur_silent_file_index < NodeTree.Nodes.Count) {
                            UGTreeNode node = NodeTree.Nodes[m_cur_silent_file_index] as UGTreeNode;
                            node.ImageIndex = database_icon_id;
                            node.SelectedImageIndex = database_icon_id;
                        }
                    });
                }

                EmptyDel = rootDel;
                if (InvokeRequired) {
                    this.BeginInvoke(EmptyDel);
                }
                else {
                    EmptyDel();
                    
                }
                m_root_obj = root.Description.obj_id;
                return QueryState.Success;
            }
            // Outside silent mode, later roots are ignored while a root exists.
            UGTreeNode CurNode = NodeTree.GetRootNode();
            if (CurNode != null) {
                return QueryState.Success;
            }            
            NodeTree.AddElement(root, false);
            // A processing placeholder is added and stays until OnGetNode, DeleteProcessing or a
            // cancel removes it.
            NodeTree.AddProcessingNode(ProcessingNodeStatus.Processing);

            return QueryState.Success;
        }

        /// <summary>
        /// Selecting a node clears the list's selection, announces item loading and requests the
        /// node's data.
        /// </summary>
        protected void NodeTree_AfterSelect(object sender, TreeViewEventArgs e) {
            if (m_silent_mode) {
                return;
            }
            mPublisher.GetMainForm().GetList().SelectedIndices.Clear();
            mPublisher.Notify(UGCommand.GettingNodeItems, null);
            UGTreeNode CurNode = e.Node as UGTreeNode;
            GetNodeData(CurNode);
        }

        /// <summary>
        /// Loads everything shown for a node. It sets the filter, points the list at the node with
        /// its check state and item total, fetches items when the count held differs from the
        /// total, requests the preview, and switches paged display on for CompleteList nodes.
        /// </summary>
        private void GetNodeData(UGTreeNode node) {
            // Calls within 100 ms of PrevGetNodeDataTime are dropped.
            if ((DateTime.Now - PrevGetNodeDataTime).TotalMilliseconds < 100) return;
            if (node.m_is_fake_elem) {
                return;
            }
            ObjId nodeObjId = UGTree.GetObjId(node.node_info);

            ObjCount objectParams = new ObjCount();
            objectParams.obj_id = nodeObjId;
            
            mPublisher.SetFilter(nodeObjId.Id);

            // Nodes with ListMode None only tell the list which node is current.
            if (node.node_info.ListMode != ListMode.None) {
                objectParams.state = node.StateImageIndex;

                objectParams.count = node.m_tot_items_cnt;
                if (node.m_tot_items_cnt > 0) {
                    mPublisher.SetStatus(StatusMessagePriority.MP_GETITEMS,
                        UGStrings.StGetItemsText,
                        0,
                        (int)node.m_tot_items_cnt);

                }

                mPublisher.Notify(UGCommand.SetListCurNode, objectParams);
                // Items are fetched again when the count held differs from the total, except for
                // CompleteList nodes, which are loaded by page below. The counter is reset to 0
                // because OnItemGot counts the arriving items back up; for example, 3 held of 10
                // total resets to 0 and asks again.
                if (node.m_items_cnt != node.m_tot_items_cnt &&
                    node.node_info.ListMode != ListMode.CompleteList) {
                    node.m_items_cnt = 0;
                    node.m_items_asked = true;
                    mPublisher.GetItems(nodeObjId);

                }
            }
            else {
                mPublisher.Notify(UGCommand.SetListCurNode, objectParams);
            }
            mPublisher.Notify(UGCommand.GettingPreviewNode, nodeObjId);
            node.m_wait_for_preview = true;
            mPublisher.GetDataNode(nodeObjId);
            // NeedGetNode is false only for the Focus call, so the GotFocus handler does not
            // repeat the preview request just made.
            NeedGetNode = false;
            Focus();
            NeedGetNode = true;
            // CompleteList nodes clear the list, ask for UGListControl to be hidden, and load the
            // first page through the reset and shown page controls. Other nodes hide those page
            // controls.
            if (node.node_info.ListMode == ListMode.CompleteList) {
                mPublisher.Notify(UGCommand.ClearList, null);
                mPublisher.Notify(UGCommand.HideCtrl, "UGListControl");
                mPublisher.Notify(UGCommand.GetCheckedTreeNode, nodeObjId);
                mPublisher.Notify(UGCommand.ResetCalrenoPages, null);
                mPublisher.Notify(UGCommand.DisableCalrenoPages, null);
                mPublisher.Notify(UGCommand.ShowCalrenoPages, null);
                mPublisher.GetItemsFirstPage(objectParams.obj_id);

            }
            else {
                mPublisher.Notify(UGCommand.HideCalrenoPages, null);
            }
        }

        /// <summary>
        /// On first expand, asks once per node for its next layer; m_nodes_asked stops repeats, and
        /// the TREE_ROOT id is never asked.
        /// </summary>
        protected void NodeTree_AfterExpand(object sender, TreeViewEventArgs e) {
            UGTreeNode node = e.Node as UGTreeNode;
            ObjId objId = UGTree.GetObjId(node.node_info);
            if (objId.Id != NodeTree.TREE_ROOT && node.m_nodes_asked == false) {
                node.m_nodes_asked = true;
                mPublisher.GetSubLayer(objId);
            }
        }


        /// <summary>
        /// Handles commands from other controls. Cases that change the tree run on the UI thread,
        /// and unhandled commands go to the base class. A break leaves the switch without reaching
        /// the base call.
        /// </summary>
        public override void Notification(UGCommand command, object obj) {
            if (!AcceptNotify) return;
            switch (command) {
                case UGCommand.ClearCtrl:
                    {
                        EmptyDel EmptyDel;
                        EmptyDel clearDel = null;
                        if (clearDel == null) {
                            clearDel = new UGContainer.EmptyDel(() => {
                            // Resets the dialog selection, the nodes and the tree's root
                            // reference, then reports that nothing is checked.
                            SelectedNodes = new List<UGTreeNode>();
                                NodeTree.Nodes.Clear();
                                NodeTree.m_root = null;
                                mPublisher.Notify(UGCommand.CheckStateInform, false);
                            });
                        }
                        EmptyDel = clearDel;
                        if (InvokeRequired) {
                            this.BeginInvoke(EmptyDel);
                        }
                        else {
                            EmptyDel();
                        }
                    }
                    return;
                case (UGCommand.SetImageList):
                    {
                        EmptyDel EmptyDel;
                        EmptyDel imageDel = null;
                        if (imageDel == null) {
                            // Builds the tree's image list in a fixed order: the two process
                            // images, then the supplied images, a transparent icon and, if one is
                            // found, the folder icon. The indexes used elsewhere (Count - 2, one
                            // past the end) depend on this order.
                            imageDel = new EmptyDel(() => {
                                NodeTree.StateImageList = CheckBoxStateList;
                                NodeTree.ImageList = ProcessImagelist;
                                NodeTree.ImageList.ColorDepth = ColorDepth.Depth32Bit;
                                // On OS version 5.0 the list is rebuilt at 16-bit color depth with
                                // the same process images.
                                if (System.Environment.OSVersion.Version.Major == 5 &&
                                    System.Environment.OSVersion.Version.Minor == 0) {
                                    NodeTree.ImageList = new ImageList();
                                    NodeTree.ImageList.ColorDepth = ColorDepth.Depth16Bit;
                                    foreach (System.Drawing.Image img in ProcessImagelist.Images) {
                                        NodeTree.ImageList.Images.Add(img);
                                    }
                                }
                                foreach (System.Drawing.Image img in ((ImageList)obj).Images) {
                                    NodeTree.ImageList.Images.Add(img);
                                }
                                NodeTree.ImageList.Images.Add(CreateTransparentIcon());
                                System.Drawing.Icon DefaultFolderIcon =
                                    IconHelper.GetAssociatedFolderIcon("1", IconFlags.Icon);
                                if (DefaultFolderIcon != null) {
                                    NodeTree.ImageList.Images.Add(DefaultFolderIcon);
                                }
                                im_list_getted = true;
                            });
                        }
                        EmptyDel = imageDel;
                        if (InvokeRequired) {
                            // Invoke, not BeginInvoke, so the list is complete when the command
                            // returns and im_list_getted is already set.
                            this.Invoke(EmptyDel);
                        }
                        else {
                            EmptyDel();
                        }
                    }
                    return;
                case (UGCommand.ListItemAdded):
                    // For a non-historical item whose parent is in the tree, the status is updated
                    // with -1 and -4 as passed.
                    ItemInfo item = (ItemInfo)obj;
                    UGTreeNode NodeElem = NodeTree.FindElement(item.Description.obj_id.Parent,
                        NodeTree.Nodes);
                    if (NodeElem != null && item.Description.DataState != DataState.Historical) {
                        mPublisher.SetStatus(StatusMessagePriority.MP_GETITEMS,
                        UGStrings.StGetItemsText,
                        -1,-4);
                    }

                    return;
                
                // Recomputes a node's check state from its children and its checked item count,
                // then updates its parents. The states used here are 0 for none, 1 for all and 2
                // for some. This variant compares against the node's total item count.
                case UGCommand.ItemCheckChangedB: {
                        ObjCount objectParams = ((ObjCount)obj);
                        UInt64 NumCheckedItems = objectParams.count;

                        UGTreeNode CheckedNode =
                            NodeTree.FindElement(objectParams.obj_id, NodeTree.Nodes);

                        if (CheckedNode == null) {
                            break;
                        }
                        CheckedNode.m_items_checked = NumCheckedItems;
                        bool AllChildrenChecked = true;
                        bool SomeChildrenChecked = false;
                        foreach (TreeNode node in CheckedNode.Nodes) {
                            if (node.StateImageIndex == 0 ||
                                node.StateImageIndex == 2) {
                                AllChildrenChecked = false;
                            }
                            if (node.StateImageIndex != 0) {
                                SomeChildrenChecked = true;
                            }
                        }
                        // A lone fake child on a node whose children are not all loaded counts as
                        // neither checked nor unchecked, so the item count alone decides. For
                        // example, 5 checked of 5 total gives state 1, and 0 checked gives state
                        // 0.
                        if (CheckedNode.Nodes.Count == 1 && !CheckedNode.m_all_nodes_got) {
                            UGTreeNode TempNode = CheckedNode.Nodes[0] as UGTreeNode;
                            if (TempNode.node_info.Description.obj_id.Id == NodeTree.FAKEELEM) {
                                AllChildrenChecked = false;
                                SomeChildrenChecked = false;
                            }
                        }
                        // Worked case: three children in state 1, all loaded, 10 items, 4 checked.
                        // AllChildrenChecked and SomeChildrenChecked are both true, but 4 < 10, so
                        // the node gets state 2.
                        if (((!AllChildrenChecked) || (CheckedNode.m_tot_nodes_cnt == 0)) &&
                            (!SomeChildrenChecked) && (NumCheckedItems == 0)) {
                            CheckedNode.StateImageIndex = 0;
                        }
                        else if ((AllChildrenChecked || !CheckedNode.m_all_nodes_got) &&
                            NumCheckedItems >= CheckedNode.m_tot_items_cnt) {
                            CheckedNode.StateImageIndex = 1;
                        }
                        else if (SomeChildrenChecked || NumCheckedItems > 0) {
                            CheckedNode.StateImageIndex = 2;
                        }
                        else {
                            CheckedNode.StateImageIndex = 0;
                        }
                        // A cleared node forgets its checked item count.
                        if (CheckedNode.StateImageIndex == 0) {
                            CheckedNode.m_items_checked = 0;
                        }
                        NodeTree.SetParentState(CheckedNode);
                    }
                    return;
                // Same computation as ItemCheckChangedB, but it is ignored while
                // accept_list_checks is false. It also compares against m_items_cnt, the items
                // counted so far, instead of the total.
                case UGCommand.ItemCheckChanged: {
                        if (!NodeTree.accept_list_checks) {
                            return;
                        }
                        ObjCount objectParams = ((ObjCount)obj);
                        UInt64 NumCheckedItems = objectParams.count;

                        UGTreeNode CheckedNode =
                            NodeTree.FindElement(objectParams.obj_id, NodeTree.Nodes);

                        if (CheckedNode == null) {
                            break;
                        }
                        CheckedNode.m_items_checked = NumCheckedItems;
                        bool AllChildrenChecked = true;
                        bool SomeChildrenChecked = false;
                        foreach (TreeNode node in CheckedNode.Nodes) {
                            if (node.StateImageIndex == 0 ||
                                node.StateImageIndex == 2) {
                                AllChildrenChecked = false;
                            }
                            if (node.StateImageIndex != 0) {
                                SomeChildrenChecked = true;
                            }
                        }
                        if (CheckedNode.Nodes.Count == 1 && !CheckedNode.m_all_nodes_got) {
                            UGTreeNode TempNode = CheckedNode.Nodes[0] as UGTreeNode;
                            if (TempNode.node_info.Description.obj_id.Id == NodeTree.FAKEELEM) {
                                AllChildrenChecked = false;
                                SomeChildrenChecked = false;
                            }
                        }
                        if (((!AllChildrenChecked) || (CheckedNode.m_tot_nodes_cnt == 0)) &&
                            (!SomeChildrenChecked) && (NumCheckedItems == 0)) {
                            CheckedNode.StateImageIndex = 0;
                        }
                        else if ((AllChildrenChecked || !CheckedNode.m_all_nodes_got) &&
                            NumCheckedItems >= CheckedNode.m_items_cnt) {
                            CheckedNode.StateImageIndex = 1;
                        }
                        else if (SomeChildrenChecked || NumCheckedItems > 0) {
                            CheckedNode.StateImageIndex = 2;
                        }
                        else {
                            CheckedNode.StateImageIndex = 0;
                        }
                        if (CheckedNode.StateImageIndex == 0) {
                            CheckedNode.m_items_checked = 0;
                        }
                        NodeTree.SetParentState(CheckedNode);
                        } return;
                case UGCommand.DeleteProcessing:
                    NodeTree.DeleteProcessingNode();
                    return;

                // Fills the caller's list with ids to recover. In silent mode only the latest root
                // is added; otherwise the checked elements are gathered from the root down.
                // Without a root the list is left unchanged.
                case UGCommand.GetCheckedElementsForRecover:
                    List<ObjId> objIdsList = (List<ObjId>)obj;
                    if (m_silent_mode) {
                        objIdsList.Add(m_root_obj);
                        return;
                    }
                    if (NodeTree.GetRootNode() == null) {
                        break;
                    }
                    NodeTree.FillCheckedElementsList(objIdsList, NodeTree.GetRootNode());
                    return;
                // Resets the root to state 0 and lets SetNextState move it on; for "msr" the
                // processing placeholder is removed first.
                case UGCommand.TreeCheckRoot:
                    {
                        EmptyDel EmptyDelLocal = null;
                        if (EmptyDelLocal == null) {
                            EmptyDelLocal = new  EmptyDel(() => {
                                UGTreeNode rootNode = NodeTree.GetRootNode();
                                if (rootNode != null) {
                                    if (mPublisher.Inst.CurrentProduct.ToLower() == "msr") {
                                        NodeTree.DeleteProcessingNode();
                                    }

                                    rootNode.StateImageIndex = 0;
                                    NodeTree.SetNextState(rootNode);
                                }
                            });
                        }
                        if (InvokeRequired) {
                            this.BeginInvoke(EmptyDelLocal);
                        }
                        else {
                            EmptyDelLocal();
                        }
                    }
                    return;
                case UGCommand.DspchNotifyGot:
                    Notify notify = (Notify)obj;
                    EmptyDel EmptyDelL;
                    EmptyDel queuedDel = null;
                    // A queued operation replaces the root's children with an Ndr placeholder,
                    // hides their checkboxes and turns checkboxes off. A notice described as
                    // "Internal" does this only while the root's sole child is the processing
                    // text. Any exception inside the delegate is swallowed.
                    if (notify.Code == NotifyCode.OperationQueued) {
                        if (queuedDel == null) {
                            queuedDel = new EmptyDel(() => {
                                try {
                                    if (!m_silent_mode) {
                                        UGTreeNode rootNode = NodeTree.GetRootNode();
                                        if (rootNode != null) {
                                            if (notify.Description != "Internal" ||
                                                (rootNode.Nodes.Count == 1 &&
                                                    rootNode.Nodes[0].Text ==
                                                    UGStrings.ProcessingText)) {
                                                rootNode.Nodes.Clear();
                                                rootNode.StateImageIndex = 0;
                                                NodeTree.AddProcessingNode(ProcessingNodeStatus.Ndr);
                                                NodeTree.HideCheckBox(rootNode);
                                                foreach (UGTreeNode node in rootNode.Nodes) {
                                                    NodeTree.HideCheckBox(node);
                                                }
                                                NodeTree.EnableCheckBoxes = false;
                                            }
                                        }
                                    }
                                }
                                catch (Exception) {
                                }
                            });
                        }
                        EmptyDelL = queuedDel;
                        if (InvokeRequired) {
                            this.BeginInvoke(EmptyDelL);
                        }
                        else {
                            EmptyDelL();
                        }
                    }
                    // On completion the root is selected synchronously, which can raise
                    // AfterSelect and load its data; for "msr" the placeholder is removed first.
                    if (notify.Code == NotifyCode.OperationDone) {
                        EmptyDel EmptyDelLocal = () => {
                            if (mPublisher.Inst.CurrentProduct.ToLower() == "msr") {
                                NodeTree.DeleteProcessingNode();
                            }
                            UGTreeNode LocalRootNode = NodeTree.GetRootNode();
                            NodeTree.SelectedNode = LocalRootNode;
                        };

                        // Called even on the UI thread, where Control.Invoke runs the delegate
                        // directly.
                        this.Invoke(EmptyDelLocal);
                    }

                    return;

                // obj is a bool. When it is false, the checkboxes of the root and its direct
                // children are also hidden.
                case UGCommand.EnableTreeCheckBoxes: {
                        Delegate EmptyDelTreeBoxes = new EmptyDel(()=>{
                        NodeTree.EnableCheckBoxes = (bool)obj;
                        if (!((bool)obj)) {
                            UGTreeNode rootNode = NodeTree.GetRootNode();
                            if (rootNode != null) {
                                NodeTree.HideCheckBox(rootNode);
                                foreach (UGTreeNode node in rootNode.Nodes) {
                                    NodeTree.HideCheckBox(node);
                                }
                            }
                        }
                    });
                        if (InvokeRequired) {
                            this.BeginInvoke(EmptyDelTreeBoxes);
                        }
                        else {
                            // The delegate is held as Delegate, so the direct call goes through
                            // DynamicInvoke.
                            EmptyDelTreeBoxes.DynamicInvoke();
                        }
                        }
                    return;
                default:
                    base.Notification(command, obj);
                    break;
            }
        }

        /// <summary>
        /// In silent mode no node in the file list can be selected.
        /// </summary>
        private void NodeTree_BeforeSelect(object sender, TreeViewCancelEventArgs e) {
            if (m_silent_mode) {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Looks up the parent node for an id across the whole tree through FindParentNodeById.
        /// </summary>
        public UGTreeNode GetItemParentNodeById(ObjId objId) {
            UGTreeNode node = NodeTree.FindParentNodeById(objId, NodeTree.Nodes);
            return node;
        }

        /// <summary>
        /// Returns null for a null node or for a top-level node.
        /// </summary>
        internal UGTreeNode GetParentItem(UGTreeNode node) {
            if (node != null && node.Parent != null) {
                return (UGTreeNode)node.Parent;
            }
            return null;
        }

        public UGTreeNode GetRootItem() {
            return NodeTree.GetRootNode();
        }

        public UGTree GetTree() {
            return NodeTree;
        }

        /// <summary>
        /// Handles a hierarchy path from the controller. It adds each node from last to first
        /// through OnGetNode. Then, if the search control was waiting on an item under obj, it
        /// reports that item and removes it from the waiting list, and finally refreshes the search
        /// buttons.
        /// </summary>
        QueryState AfterGetHierarchy(ObjId obj,
            string fullPath,
            List<NodeInfo> nodes) {
            for (int i = nodes.Count - 1; i >= 0; i--) {
                OnGetNode(nodes[i]);
            }
            int index = mPublisher.GetMainForm().GetSearchControl().GetHtmlCtrl().
                GetWaitingItemPos(obj);
            if (index != -1) {
                ItemInfo inf = mPublisher.GetMainForm().
                    GetSearchControl().GetHtmlCtrl().GetWaitingItem(index);
                mPublisher.GetMainForm().GetSearchControl().GetHtmlCtrl().
                    OnSearchItemFound(inf);
                mPublisher.GetMainForm().GetSearchControl().GetHtmlCtrl().
                    EraseWaitingItemAt(index);
            }
            mPublisher.GetMainForm().GetSearchControl().ProcessButtons();
            return QueryState.Success;
        }

        #endregion

        #region Dialog

        /// <summary>
        /// Moves this control into a modal "Search in" dialog so the user can check nodes, then
        /// moves it back. While the dialog is open, selection no longer loads data, notifications
        /// are blocked, and the checks show the previous search selection. The earlier check states
        /// are saved before opening and restored afterwards.
        /// </summary>
        public void ShowTreeDialog() {
            System.Windows.Forms.Form dlg = new System.Windows.Forms.Form();

            CreateTreeDialogAppearance(dlg);

            NodeTree.AfterSelect -= new TreeViewEventHandler(NodeTree_AfterSelect);
            // Recreated on each call because SaveNodesCheckState uses Dictionary.Add, which throws
            // on a key already present.
            OriginalNodesChecks = new Dictionary<UGTreeNode, int>();
            SaveNodesCheckState(GetRootItem());
            ResetNodesCheckState(GetRootItem());
            NodeTree.RememberChecks = false;
            if (SelectedNodes != null) {
                SetSelectedNodes(SelectedNodes);
            }
            AcceptNotify = false; // Block Dspch's notifications
            DialogResult result = dlg.ShowDialog();

            if (result == DialogResult.OK) {
                SelectedNodes.Clear();
                // Only the topmost fully checked nodes are kept; see GetSelectedNodes.
                GetSelectedNodes(GetRootItem(), ref SelectedNodes);
                SelectedString = "";
                SelectedString = CollectNames();
                mPublisher.GetMainForm().GetSearchControl().SetSearchInText(SelectedString);
                mPublisher.GetMainForm().GetSearchControl().SetSelectedNodes(SelectedNodes);
            }
            AcceptNotify = true; // Allow Dspch's notifications
            // Adding the control to tab page 0 takes it out of the dialog first, so disposing the
            // dialog below does not dispose this control.
            mPublisher.GetMainForm().GetTabPage(0).Controls.Add(this);
            dlg.Dispose();

            NodeTree.RememberChecks = true;
            // Checks made in the dialog are cleared before the saved states are applied again.
            ResetNodesCheckState(GetRootItem());
            RestoreNodesChecks();

            NodeTree.AfterSelect += new TreeViewEventHandler(NodeTree_AfterSelect);
            GetRootItem().Expand();
            // Placed one pixel beyond the tab page on each side and anchored to all edges, so it
            // follows the page size.
            Dock = DockStyle.None;
            this.Left = -1;
            this.Top = -1;
            this.Width = mPublisher.GetMainForm().GetTabPage(0).Width + 1;
            this.Height = mPublisher.GetMainForm().GetTabPage(0).Height + 1;
            this.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Top; ;
        }

        /// <summary>
        /// Lays out the dialog. The control is 480 - 45 - 6 - 23 = 406 high and docked at the top.
        /// Cancel sits at left 550 - 6 - 75 - 15 = 454 and top 480 - 20 - 23 - 20 = 417, and OK
        /// sits 6 px to its left at 373.
        /// </summary>
        private void CreateTreeDialogAppearance(System.Windows.Forms.Form dlg) {
            dlg.Height = 480;
            dlg.Width = 550;
            dlg.Text = "Search in: ";
            dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.ShowInTaskbar = false;
            dlg.MaximizeBox = false;
            dlg.MinimizeBox = false;
            // Adding this control to the dialog reparents it from wherever it was.
            dlg.Controls.Add(this);
            Height = dlg.Height - 45 - 6 - 23;
            Dock = DockStyle.Top;
            Button bOk = new Button();
            bOk.Text = "&OK";
            bOk.Click += new System.EventHandler(TreeDlg_bOk_Click);
            bOk.Height = 23;
            bOk.Width = 75;
            Button bCancel = new Button();
            bCancel.Text = "&Cancel";
            bCancel.Click += new EventHandler(TreeDlg_bCancel_Click);
            bCancel.Height = 23;
            bCancel.Width = 75;
            dlg.Controls.Add(bCancel);
            dlg.Controls.Add(bOk);
            bCancel.Left = dlg.Width - 6 - bCancel.Width - 15;
            bCancel.Top = dlg.Height - 20 - bCancel.Height - 20;
            bOk.Left = bCancel.Left - 6 - bOk.Width;
            bOk.Top = bCancel.Top;
            // Enter and Escape map to OK and Cancel.
            dlg.AcceptButton = bOk;
            dlg.CancelButton = bCancel;
        }

        /// <summary>
        /// Checks each previously selected node together with its subtree and updates its parents.
        /// Each node is found again by base_id, and with an empty selection every node is cleared.
        /// </summary>
        private void SetSelectedNodes(List<UGTreeNode> selectedNodes) {
            foreach (UGTreeNode node in selectedNodes) {
                UGTreeNode SelectedNode =
                    NodeTree.FindElement(node.node_info.Description.base_id, NodeTree.Nodes);
                if (SelectedNode != null) {
                    SelectedNode.StateImageIndex = 1;
                    SetChildStates(SelectedNode, SelectedNode.StateImageIndex);
                    NodeTree.SetParentState(SelectedNode);
                }
            }
            if (selectedNodes.Count == 0) {
                ResetNodesCheckState(NodeTree.GetRootNode());
            }
        }

        /// <summary>
        /// The button's parent is the dialog because the button was added straight to dlg.Controls.
        /// </summary>
        void TreeDlg_bOk_Click(object sender, EventArgs e) {
            Button SourceControl = (Button)sender;
            System.Windows.Forms.Form Dlg = (System.Windows.Forms.Form)SourceControl.Parent;
            Dlg.DialogResult = DialogResult.OK;
            Dlg.Close();
        }

        void TreeDlg_bCancel_Click(object sender, EventArgs e) {
            Button SourceControl = (Button)sender;
            System.Windows.Forms.Form Dlg = (System.Windows.Forms.Form)SourceControl.Parent;
            Dlg.DialogResult = DialogResult.Cancel;
            Dlg.Close();
        }

        /// <summary>
        /// Text of the last confirmed search scope.
        /// </summary>
        private string SelectedString = "";

        /// <summary>
        /// Nodes confirmed in the dialog; they are applied again the next time it opens.
        /// </summary>
        private List<UGTreeNode> SelectedNodes = new List<UGTreeNode>();

        /// <summary>
        /// Builds the scope text from each selected node's FullPath followed by "; ", skipping the
        /// PROCESS and PROCESS - 1 ids. No selection, or a selected top-level node, gives "Entire
        /// database" instead. For example, nodes A\B and A\C give "A\B; A\C; ".
        /// </summary>
        string CollectNames() {
            string TempString = "";
            if (SelectedNodes.Count == 0) {
                TempString = "Entire database";
                return TempString;
            }
            foreach (UGTreeNode node in SelectedNodes) {
                if (node.Parent == null) {
                    TempString = "Entire database";
                    break;
                }
                if (node.node_info.Description.Id != GetTree().PROCESS &&
                    node.node_info.Description.Id != GetTree().PROCESS - 1) {
                    TempString += node.FullPath + "; ";
                }
            }

            return TempString;
        }

        /// <summary>
        /// Collects checked nodes without their descendants: a node in state 1 is added and not
        /// entered, state 2 is searched deeper, and state 0 is skipped. The top-level node itself
        /// is added only when it is fully checked.
        /// </summary>
        void GetSelectedNodes(UGTreeNode root, ref List<UGTreeNode> list) {
            if (root.Parent == null && root.StateImageIndex == 1) {
                list.Add(root);
            }
            foreach (UGTreeNode node in root.Nodes) {
                if (node.StateImageIndex == 1) {
                    list.Add(node);
                }
                else if (node.StateImageIndex == 2) {
                    GetSelectedNodes(node, ref list);
                }
            }
        }

        Dictionary<UGTreeNode, int> OriginalNodesChecks = new Dictionary<UGTreeNode, int>();
        /// <summary>
        /// Records every node's state under that node. The top-level node is added here and all
        /// others by their parent's loop, so no node is added twice.
        /// </summary>
        void SaveNodesCheckState(UGTreeNode node) {
            if (node.Parent == null) {
                OriginalNodesChecks.Add(node, node.StateImageIndex);
            }
            foreach (UGTreeNode childnode in node.Nodes) {
                OriginalNodesChecks.Add(childnode, childnode.StateImageIndex);
                SaveNodesCheckState(childnode);
            }
        }

        /// <summary>
        /// Sets the node and its whole subtree to state 0.
        /// </summary>
        public void ResetNodesCheckState(UGTreeNode node) {
            node.StateImageIndex = 0;
            foreach (UGTreeNode childnode in node.Nodes) {
                ResetNodesCheckState(childnode);
            }
        }

        /// <summary>
        /// Applies the saved states, finding each node again by base_id, and spreads state 1 down
        /// to the subtree.
        /// </summary>
        void RestoreNodesChecks() {
            foreach (KeyValuePair<UGTreeNode, int> pair in OriginalNodesChecks) {
                UGTreeNode SearchedNode =
                    NodeTree.FindElement(pair.Key.node_info.Description.base_id, NodeTree.Nodes);
                SearchedNode.StateImageIndex = pair.Value;
                SetChildStates(SearchedNode, SearchedNode.StateImageIndex);
            }
        }

        /// <summary>
        /// Only state 1 is spread; any other state leaves the children as they are.
        /// </summary>
        void SetChildStates(UGTreeNode node, int state) {
            if (state == 1) {
                foreach (UGTreeNode childnode in node.Nodes) {
                    childnode.StateImageIndex = state;
                    SetChildStates(childnode, state);
                }
            }
        }

        #endregion


    }
}

/*
 * The catalogue tree of the viewer: a TreeView of UGTreeNode elements with three-state check boxes
 * drawn from the state image list (0 unchecked, 1 checked, 2 partly checked). Nodes come from the
 * engine one by one and hang under their parent; a node that has sub-nodes not yet asked for holds
 * one fake child so that it can be expanded, and a status node (processing, cancelled, no data)
 * stands under the root while the file is read. Checking a node checks its sub-tree, recomputes
 * its parents and tells the controller (list checks, Save button, selected counts).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AsyncClient.DataTypes.Full;
using AsyncClient.DataTypes.Enums;
using WELVATOR.ServiceClasses;
using WELVATOR.UserControls;
using WELVATOR.Objects;

namespace WELVATOR.SynoLin
{
	public enum CheckState
	{
		Unchecked = 0,
		Checked = 1,
		Indeterminate = 2
	}

	public enum ProcessingNodeStatus
	{
		Processing,
		Canceled,
		Ndr
	}

	/// <summary>
	/// Keeps the engine's order of nodes (their ids grow as they are read); status and fake
	/// elements stay after the real ones.
	/// </summary>
	public class NodeSorter : IComparer
	{
		public int Compare(object x, object y)
		{
			UGTreeNode a = x as UGTreeNode;
			UGTreeNode b = y as UGTreeNode;
			if (a == null || b == null || a.node_info == null || b.node_info == null)
				return string.Compare(((TreeNode)x).Text, ((TreeNode)y).Text, StringComparison.CurrentCulture);
			if (a.m_is_fake_elem != b.m_is_fake_elem)
				return a.m_is_fake_elem ? 1 : -1;
			return a.node_info.Description.obj_id.Id.CompareTo(b.node_info.Description.obj_id.Id);
		}
	}

	public class UGTree : TreeView
	{
		public readonly ulong PROCESS = ulong.MaxValue;
		public readonly ulong FAKEELEM = ulong.MaxValue - 1;

		public UGTreeNode m_root = null;
		/// <summary>False while the tree itself pushes checks to the list, so they don't come back.</summary>
		public bool accept_list_checks = true;
		/// <summary>False while the tree serves as the search scope dialog: checks stay local.</summary>
		public bool RememberChecks = true;

		private bool m_enable_check_boxes = true;

		public UGTree()
		{
			MouseDown += new MouseEventHandler(UGTree_MouseDown);
			KeyDown += new KeyEventHandler(UGTree_KeyDown);
		}

		public ulong TREE_ROOT
		{
			get { return m_root != null ? m_root.node_info.Description.obj_id.Id : 0; }
		}

		public bool EnableCheckBoxes
		{
			get { return m_enable_check_boxes; }
			set { m_enable_check_boxes = value; }
		}

		#region Elements

		public static ObjId GetObjId(NodeInfo node)
		{
			return node.Description.obj_id;
		}

		public ObjId CreateObjId(ulong id)
		{
			ObjId obj = new ObjId();
			obj.Id = id;
			return obj;
		}

		public UGTreeNode GetRootNode()
		{
			if (m_root != null)
				return m_root;
			if (Nodes.Count > 0)
				return Nodes[0] as UGTreeNode;
			return null;
		}

		public bool ContainElement(ObjId obj)
		{
			return FindElement(obj, Nodes) != null;
		}

		public UGTreeNode FindElement(ObjId obj, TreeNodeCollection nodes)
		{
			if (obj == null)
				return null;
			foreach (TreeNode tn in nodes)
			{
				UGTreeNode node = tn as UGTreeNode;
				if (node == null || node.node_info == null)
					continue;
				if (node.node_info.Description.obj_id.Id == obj.Id)
					return node;
				UGTreeNode found = FindElement(obj, node.Nodes);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>
		/// The node an item (or node) id belongs to: the one whose id is the parent id.
		/// </summary>
		public UGTreeNode FindParentNodeById(ObjId obj, TreeNodeCollection nodes)
		{
			if (obj == null)
				return null;
			return FindElement(obj.Parent, nodes);
		}

		private int IconIndex(NodeInfo info)
		{
			if (ImageList == null)
				return -1;
			int index = info.IconId + 2;
			if (info.IconId < 0 || index >= ImageList.Images.Count)
				index = ImageList.Images.Count - 1;
			return index;
		}

		/// <summary>
		/// Adds a node read by the engine under its parent (the first node is the root). A node
		/// already in the tree is not added twice. With sort the parent's children are put in
		/// order again.
		/// </summary>
		public void AddElement(NodeInfo info, bool sort)
		{
			MethodInvoker add = delegate
			{
				if (FindElement(info.Description.obj_id, Nodes) != null)
					return;
				UGTreeNode node = new UGTreeNode(info.Name, info);
				node.ImageIndex = IconIndex(info);
				node.SelectedImageIndex = node.ImageIndex;
				UGTreeNode parent = null;
				if (m_root != null)
					parent = FindElement(info.Description.obj_id.Parent, Nodes);
				if (parent == null)
				{
					if (m_root == null && Nodes.Count == 0 && !UGStartup.IsSilentMode)
						m_root = node;
					node.StateImageIndex = 0;
					Nodes.Add(node);
					return;
				}
				RemoveFakeElements(parent);
				node.StateImageIndex = parent.StateImageIndex == 1 ? 1 : 0;
				if (!m_enable_check_boxes)
					node.StateImageIndex = -1;
				parent.Nodes.Add(node);
				if ((ulong)parent.Nodes.Count >= (ulong)Math.Max(parent.m_tot_nodes_cnt, 0))
					parent.m_all_nodes_got = true;
				if (sort)
					Sort();
				if (parent == m_root)
					parent.Expand();
			};
			if (InvokeRequired)
				Invoke(add);
			else
				add();
		}

		private void RemoveFakeElements(UGTreeNode parent)
		{
			for (int i = parent.Nodes.Count - 1; i >= 0; i--)
			{
				UGTreeNode child = parent.Nodes[i] as UGTreeNode;
				if (child != null && child.m_is_fake_elem && child.node_info.Description.obj_id.Id == FAKEELEM)
					parent.Nodes.RemoveAt(i);
			}
		}

		private UGTreeNode CreateFakeElement(ulong id, string text)
		{
			NodeInfo info = new NodeInfo();
			info.Name = text;
			info.Description.obj_id = CreateObjId(id);
			UGTreeNode node = new UGTreeNode(text, info);
			node.m_is_fake_elem = true;
			node.StateImageIndex = -1;
			return node;
		}

		/// <summary>
		/// Shows the count of sub-nodes (is_nodes) or items of a node in its text, as the node's
		/// count type asks, and gives a node with sub-nodes not yet read a fake child to expand.
		/// </summary>
		public void AddSubCount(ObjId obj, int count, bool is_nodes)
		{
			MethodInvoker add = delegate
			{
				UGTreeNode node = FindElement(obj, Nodes);
				if (node == null)
					return;
				NodeInfo info = node.node_info;
				if ((is_nodes && info.CountType == SubView.SubNodes) || (!is_nodes && info.CountType == SubView.Items))
					node.Text = string.Format("{0} ({1})", info.Name, count);
				if (is_nodes && count > 0 && node != m_root && node.Nodes.Count == 0 && !node.m_nodes_asked)
					node.Nodes.Add(CreateFakeElement(FAKEELEM, UGStrings.ProcessingText));
				if (is_nodes && count == 0)
					node.m_all_nodes_got = true;
			};
			if (InvokeRequired)
				Invoke(add);
			else
				add();
		}

		/// <summary>
		/// Puts the status node (reading, cancelled, no data) under the root, or at the top when
		/// there is no root yet.
		/// </summary>
		public void AddProcessingNode(ProcessingNodeStatus status)
		{
			MethodInvoker add = delegate
			{
				DeleteProcessingNode();
				string text = UGStrings.ProcessingText;
				int image = 0;
				if (status == ProcessingNodeStatus.Canceled)
				{
					text = UGStrings.NodeCanceledText;
					image = 1;
				}
				if (status == ProcessingNodeStatus.Ndr)
				{
					text = UGStrings.NdrText;
					image = 1;
				}
				UGTreeNode node = CreateFakeElement(PROCESS, text);
				node.ImageIndex = image;
				node.SelectedImageIndex = image;
				UGTreeNode root = GetRootNode();
				if (root != null)
				{
					root.Nodes.Add(node);
					root.Expand();
				}
				else
					Nodes.Add(node);
			};
			if (InvokeRequired)
				Invoke(add);
			else
				add();
		}

		public void DeleteProcessingNode()
		{
			MethodInvoker del = delegate
			{
				UGTreeNode node = FindElement(CreateObjId(PROCESS), Nodes);
				if (node != null)
					node.Remove();
			};
			if (InvokeRequired)
				Invoke(del);
			else
				del();
		}

		/// <summary>
		/// After a cancel the engine reads nothing more: the status and fake elements go.
		/// </summary>
		public void CancelTree(UGTreeNode root)
		{
			MethodInvoker cancel = delegate
			{
				DeleteProcessingNode();
				CancelNodes(root);
			};
			if (InvokeRequired)
				BeginInvoke(cancel);
			else
				cancel();
		}

		private void CancelNodes(UGTreeNode node)
		{
			RemoveFakeElements(node);
			foreach (TreeNode child in node.Nodes)
			{
				UGTreeNode ug = child as UGTreeNode;
				if (ug != null)
					CancelNodes(ug);
			}
		}

		public NodeInfo GetItemData(UGTreeNode node)
		{
			return node == null ? null : node.node_info;
		}

		public UGTreeNode GetSelectedItem()
		{
			return SelectedNode as UGTreeNode;
		}

		public void SelectItem(UGTreeNode node)
		{
			SelectedNode = node;
		}

		#endregion

		#region Checks

		public void HideCheckBox(UGTreeNode node)
		{
			if (node != null)
				node.StateImageIndex = -1;
		}

		public int GetCheck(UGTreeNode node)
		{
			return node.StateImageIndex;
		}

		private UGController GetPublisher()
		{
			UGContainer container = Parent as UGContainer;
			return container == null ? null : container.GetPublisher();
		}

		private void UGTree_MouseDown(object sender, MouseEventArgs e)
		{
			if (!m_enable_check_boxes || StateImageList == null || e.Button != MouseButtons.Left)
				return;
			UGTreeNode node = GetNodeAt(e.X, e.Y) as UGTreeNode;
			if (node == null || node.m_is_fake_elem || node.StateImageIndex < 0)
				return;
			int imageWidth = ImageList != null ? ImageList.ImageSize.Width : 0;
			int right = node.Bounds.Left - imageWidth;
			if (e.X < right && e.X >= right - StateImageList.ImageSize.Width - 4)
				SetNextState(node);
		}

		private void UGTree_KeyDown(object sender, KeyEventArgs e)
		{
			UGTreeNode node = SelectedNode as UGTreeNode;
			if (e.KeyCode == Keys.Space && m_enable_check_boxes && node != null && !node.m_is_fake_elem && node.StateImageIndex >= 0)
			{
				SetNextState(node);
				e.Handled = true;
			}
		}

		/// <summary>
		/// Checks an unchecked or partly checked node, unchecks a checked one, and carries the
		/// new state to its sub-tree, its parents and the list.
		/// </summary>
		public void SetNextState(UGTreeNode node)
		{
			int state = node.StateImageIndex == 1 ? 0 : 1;
			SetTreeCheckBoxes(node, state, true, true);
		}

		public void SetTreeCheckBoxes(UGTreeNode node, int state, bool children, bool parents)
		{
			node.StateImageIndex = state;
			if (state != 2)
				node.m_items_checked = state == 1 ? node.m_tot_items_cnt : 0;
			InformNodeCheck(node);
			if (children && state != 2)
				SetChildrenState(node, state);
			if (parents)
				SetParentState(node);
			else
				InformCheckState();
		}

		private void SetChildrenState(UGTreeNode node, int state)
		{
			foreach (TreeNode tn in node.Nodes)
			{
				UGTreeNode child = tn as UGTreeNode;
				if (child == null || child.m_is_fake_elem)
					continue;
				child.StateImageIndex = state;
				child.m_items_checked = state == 1 ? child.m_tot_items_cnt : 0;
				InformNodeCheck(child);
				SetChildrenState(child, state);
			}
		}

		private void InformNodeCheck(UGTreeNode node)
		{
			UGController publisher = GetPublisher();
			if (publisher == null || !RememberChecks)
				return;
			SetItemsChecks(node.node_info, node.StateImageIndex);
			ObjCount cnt = new ObjCount();
			cnt.obj_id = node.node_info.Description.obj_id;
			cnt.state = node.StateImageIndex;
			cnt.count = node.m_items_checked;
			accept_list_checks = false;
			try
			{
				publisher.Notify(UGCommand.NodeCheckChanged, cnt);
			}
			finally
			{
				accept_list_checks = true;
			}
		}

		private static void SetItemsChecks(NodeInfo info, int state)
		{
			if (state == 2 || info.Items == null)
				return;
			foreach (ItemInfo item in info.Items)
				item.Checked = state == 1;
		}

		/// <summary>
		/// Recomputes the state of each parent of node from its children and its own checked
		/// items, up to the root.
		/// </summary>
		public void SetParentState(UGTreeNode node)
		{
			UGTreeNode parent = node.Parent as UGTreeNode;
			while (parent != null)
			{
				bool all = true;
				bool some = false;
				foreach (TreeNode tn in parent.Nodes)
				{
					UGTreeNode child = tn as UGTreeNode;
					if (child == null || child.m_is_fake_elem)
						continue;
					if (child.StateImageIndex != 1)
						all = false;
					if (child.StateImageIndex > 0)
						some = true;
				}
				bool allItems = parent.m_items_checked >= parent.m_tot_items_cnt;
				bool someItems = parent.m_items_checked > 0;
				int state;
				if (all && allItems && (some || someItems || parent.StateImageIndex == 1))
					state = 1;
				else if (some || someItems)
					state = 2;
				else
					state = 0;
				if (parent.StateImageIndex >= 0)
					parent.StateImageIndex = state;
				parent = parent.Parent as UGTreeNode;
			}
			InformCheckState();
		}

		/// <summary>
		/// Tells the Save button whether anything is checked and the status bar how many nodes and
		/// items are.
		/// </summary>
		private void InformCheckState()
		{
			UGController publisher = GetPublisher();
			if (publisher == null || !RememberChecks)
				return;
			int nodes = 0;
			ulong items = 0;
			CountChecked(Nodes, ref nodes, ref items);
			publisher.Notify(UGCommand.CheckStateInform, nodes > 0 || items > 0);
			CheckedElementsCnt cnt = new CheckedElementsCnt();
			cnt.checked_nodes = nodes;
			cnt.checked_itemes = (int)items;
			publisher.Notify(UGCommand.FillCheckedElementsCount, cnt);
		}

		private void CountChecked(TreeNodeCollection nodes, ref int node_cnt, ref ulong item_cnt)
		{
			foreach (TreeNode tn in nodes)
			{
				UGTreeNode node = tn as UGTreeNode;
				if (node == null || node.m_is_fake_elem)
					continue;
				if (node.StateImageIndex == 1)
					node_cnt++;
				if (node.StateImageIndex > 0)
					item_cnt += node.m_items_checked;
				CountChecked(node.Nodes, ref node_cnt, ref item_cnt);
			}
		}

		/// <summary>
		/// Collects what Save Selected Items recovers: a checked node whole, and of a partly
		/// checked one its checked items (asked from the list) and its checked sub-nodes.
		/// </summary>
		public void FillCheckedElementsList(List<ObjId> list, UGTreeNode node)
		{
			if (node == null || node.m_is_fake_elem)
				return;
			if (node.StateImageIndex == 1)
			{
				list.Add(node.node_info.Description.obj_id);
				return;
			}
			if (node.StateImageIndex != 2)
				return;
			UGController publisher = GetPublisher();
			if (publisher != null)
			{
				CheckedItems items = new CheckedItems();
				items.parent = node.node_info.Description.obj_id;
				publisher.Notify(UGCommand.GetCheckedItems, items);
				list.AddRange(items.checked_items);
			}
			foreach (TreeNode tn in node.Nodes)
				FillCheckedElementsList(list, tn as UGTreeNode);
		}

		#endregion
	}
}

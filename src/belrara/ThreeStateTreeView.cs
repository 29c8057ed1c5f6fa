/*
 * A tree view whose nodes carry a three-state check mark in their state image (the state image
 * list holds the TreeViewStateImages: unchecked, checked, indeterminate). Clicking a node's state
 * image, or pressing Space on it, checks or unchecks it with all of its children; each parent then
 * shows checked, unchecked or indeterminate after its children. Nodes without a state image
 * (StateImageIndex -1) take no part.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace belrara
{
    public class ThreeStateTreeView : TreeView
    {
        public ThreeStateTreeView()
        {
        }

        public ThreeStateTreeView(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        /// <summary>
        /// Does what a click on the node's state image does.
        /// </summary>
        public void ImitateNodeClick(TreeNode node)
        {
            if (node == null || node.StateImageIndex < 0)
                return;
            int state = node.StateImageIndex == (int)TreeViewStateImages.Checked
                ? (int)TreeViewStateImages.Unchecked
                : (int)TreeViewStateImages.Checked;
            SetState(node, state);
            UpdateParents(node.Parent);
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            if (e.Button != MouseButtons.Left)
                return;
            TreeViewHitTestInfo info = HitTest(e.Location);
            if (info.Node == e.Node && info.Location == TreeViewHitTestLocations.StateImage)
                ImitateNodeClick(e.Node);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Space && SelectedNode != null)
            {
                ImitateNodeClick(SelectedNode);
                e.Handled = true;
            }
        }

        private static void SetState(TreeNode node, int state)
        {
            if (node.StateImageIndex < 0)
                return;
            node.StateImageIndex = state;
            foreach (TreeNode child in node.Nodes)
                SetState(child, state);
        }

        private static void UpdateParents(TreeNode parent)
        {
            while (parent != null && parent.StateImageIndex >= 0)
            {
                bool anyChecked = false, anyUnchecked = false;
                foreach (TreeNode child in parent.Nodes)
                {
                    if (child.StateImageIndex < 0)
                        continue;
                    if (child.StateImageIndex != (int)TreeViewStateImages.Unchecked)
                        anyChecked = true;
                    if (child.StateImageIndex != (int)TreeViewStateImages.Checked)
                        anyUnchecked = true;
                }
                if (anyChecked && anyUnchecked)
                    parent.StateImageIndex = (int)TreeViewStateImages.Indeterminate;
                else if (anyChecked)
                    parent.StateImageIndex = (int)TreeViewStateImages.Checked;
                else if (anyUnchecked)
                    parent.StateImageIndex = (int)TreeViewStateImages.Unchecked;
                parent = parent.Parent;
            }
        }
    }
}

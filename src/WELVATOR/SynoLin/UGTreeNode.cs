/*
 * Represents one catalogue entry in a tree view. It wraps a NodeInfo record and holds public flags
 * and counters showing which subnodes and items were requested or received. Two nodes count as
 * equal only when they wrap the very same NodeInfo instance. FullPath builds a display path from
 * the node names of every ancestor.
 */
using System.Windows.Forms;
using AsyncClient.DataTypes.Full;

namespace WELVATOR.SynoLin
{
	public class UGTreeNode : TreeNode
	{
        public bool                     m_nodes_asked;
        public bool                     m_wait_for_preview;
        public bool                     m_items_asked;
        public bool                     m_all_nodes_got;
        public bool                     m_subnodescnt_got;
        public bool                     m_itemescnt_got;
        public bool                     m_is_fake_elem;
        public ulong                      m_tot_items_cnt;
        public int                      m_tot_nodes_cnt;
        public ulong                    m_items_cnt;
        public ulong                    m_items_checked;

        protected NodeInfo              m_info;
        public NodeInfo                 node_info           {get {return m_info;}}

        /// <summary>
        /// This constructor leaves the node text empty, while the other one sets it from name.
        /// </summary>
        public UGTreeNode               (NodeInfo id)
        {
            m_info                      = id;
            m_items_cnt                 = 0;
            m_tot_items_cnt             = 0;
        }
		public UGTreeNode				(string name, NodeInfo id) : base (name)
        {
            m_info                      = id;
            m_items_cnt                 = 0;
            m_tot_items_cnt             = 0;
        }

        public override bool Equals(object obj)
        {
            if(obj is UGTreeNode)
            {
                UGTreeNode tmp = obj as UGTreeNode;
                if(ReferenceEquals(m_info, tmp.m_info))
                    return true;
                else
                    return false;
            }
            return false;
        }
        public override int GetHashCode()
        {
            return m_info.GetHashCode();
        }
        public string FullPath
        {
            get
            {
                string s = node_info.Name;
                // Every ancestor must be a UGTreeNode, because the cast throws
                // InvalidCastException otherwise. The loop stops at the root, whose Parent is
                // null.
                for(UGTreeNode t = (UGTreeNode)Parent; t != null; t = (UGTreeNode)t.Parent)
                {
                    // Each ancestor is prepended, so root 'Disk', child 'Users' and node 'Docs'
                    // give 'Disk - Users - Docs'.
                    s = t.node_info.Name + " - " + s;
                }
                return s;
            }
        }

	}
}

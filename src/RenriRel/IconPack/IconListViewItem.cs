/*
 * A list-view row that also holds one Icon, which the Icon property stores and returns unchanged.
 */
using System.Windows.Forms;
using System.Drawing;
using RenriRel.Utilities;

namespace RenriRel.IconPack {
    public class IconListViewItem : ListViewItem {
        private Icon _icon;

        public Icon Icon {
            get { return _icon; }
            set { _icon = value; }
        }
    }
}

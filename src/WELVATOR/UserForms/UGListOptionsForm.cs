/*
 * The engine's list dialog (UserForm ids 6 and 7, e.g. the partitions or tables to open): its
 * tables shown with the program's icons, its buttons; Cancel gives DialogResult.Cancel.
 */
using System.Drawing;
using System.Windows.Forms;
using AsyncClient.DataTypes.Full;

namespace WELVATOR.UserForms
{
	public class UGListOptionsForm : UGUserFormBase
	{
		public UGListOptionsForm(UserForm form, Icon icon, string caption, ImageList images)
			: base(form, icon, caption, null, images)
		{
		}
	}
}

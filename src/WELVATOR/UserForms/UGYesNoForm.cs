/*
 * The question and message dialog (UserForm ids 0, 1, 3 and 4): the form's text with the given
 * icon, and its buttons; return_value is the index of the button pressed.
 */
using System.Drawing;
using AsyncClient.DataTypes.Full;

namespace WELVATOR.UserForms
{
	public class UGYesNoForm : UGUserFormBase
	{
		public UGYesNoForm(UserForm form, Icon icon, string caption, Icon body_icon)
			: base(form, icon, caption, body_icon)
		{
		}
	}
}

/*
 * The engine's custom settings dialog (UserForm id 2): the form's controls as the common dialog
 * body lays them out; the hotkeys of the main form are off while it is open (UGFormManager).
 */
using System.Drawing;
using AsyncClient.DataTypes.Full;

namespace WELVATOR.UserForms
{
	public class UGMSVCustomSettingsForm : UGUserFormBase
	{
		private readonly UGController m_publisher;

		public UGMSVCustomSettingsForm(UserForm form, Icon icon, string caption, UGController publisher)
			: base(form, icon, caption, null)
		{
			m_publisher = publisher;
		}
	}
}

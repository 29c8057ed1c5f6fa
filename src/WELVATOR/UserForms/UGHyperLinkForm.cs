/*
 * The "no data to recover" dialog: the message, then the address of the file review service as a
 * link that opens in the browser, and the OK button.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using AsyncClient.DataTypes.Full;

namespace WELVATOR.UserForms
{
	public class UGHyperLinkForm : UGUserFormBase
	{
		public UGHyperLinkForm(UserForm form, Icon icon, string caption)
			: base(form, icon, caption, SystemIcons.Information)
		{
		}

		protected override void AddControl(AsyncClient.DataTypes.Full.Control ctrl, int index)
		{
			Uri uri;
			if (!IsButton(ctrl) && Uri.TryCreate(ctrl.Text, UriKind.Absolute, out uri))
			{
				LinkLabel link = new LinkLabel();
				link.AutoSize = true;
				link.Text = ctrl.Text;
				link.LinkClicked += delegate
				{
					try
					{
						Process.Start(uri.AbsoluteUri);
					}
					catch (Exception)
					{
					}
				};
				m_body.Controls.Add(link);
				return;
			}
			base.AddControl(ctrl, index);
		}
	}
}

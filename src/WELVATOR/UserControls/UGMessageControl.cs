/*
 * The pane under the preview that shows the engine's service messages: the file corruption report
 * the status bar links to (SetServiceMessageText) and the indexing progress (SetIndexedMessage).
 * SetShowCorruption picks which of the two it shows; ShowCtrl/HideCtrl with its name show and
 * hide it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AsyncClient.DataTypes.Full;

namespace WELVATOR.UserControls
{
	public class UGMessageControl : UGContainer
	{
		private Label lCaption;
		private TextBox tMessage;
		private Corruption m_corruption;
		private Corruption m_indexed;
		private bool m_show_corruption = true;

		public UGMessageControl()
		{
			mContainerName = "UGMessageControl";
			lCaption = new Label();
			lCaption.Dock = DockStyle.Top;
			lCaption.Height = 18;
			lCaption.Font = new Font(Font, FontStyle.Bold);
			tMessage = new TextBox();
			tMessage.Dock = DockStyle.Fill;
			tMessage.Multiline = true;
			tMessage.ReadOnly = true;
			tMessage.ScrollBars = ScrollBars.Vertical;
			tMessage.BorderStyle = BorderStyle.None;
			Controls.Add(tMessage);
			Controls.Add(lCaption);
			ControlFiller();
		}

		private void ShowMessage()
		{
			Corruption msg = m_show_corruption ? m_corruption : m_indexed;
			if (msg == null)
			{
				lCaption.Text = "";
				tMessage.Text = "";
				return;
			}
			lCaption.Text = msg.Caption;
			tMessage.Text = (msg.Msg ?? "").Replace("<br>", Environment.NewLine);
		}

		public override void Notification(UGCommand command, object obj)
		{
			EmptyDel del = null;
			switch (command)
			{
				case UGCommand.SetServiceMessageText:
					del = delegate { m_corruption = obj as Corruption; ShowMessage(); };
					break;
				case UGCommand.SetIndexedMessage:
					del = delegate { m_indexed = obj as Corruption; ShowMessage(); };
					break;
				case UGCommand.SetShowCorruption:
					del = delegate { m_show_corruption = (bool)obj; ShowMessage(); };
					break;
				case UGCommand.ClearCtrl:
					del = delegate { m_corruption = null; m_indexed = null; ShowMessage(); };
					break;
				case UGCommand.ShowCtrl:
				case UGCommand.HideCtrl:
					// the search page's copy may have no window yet: show or hide it in place then
					if (obj as string != mContainerName)
						return;
					del = delegate
					{
						if (command == UGCommand.ShowCtrl)
							ShowAll();
						else
							HideAll();
					};
					break;
				default:
					base.Notification(command, obj);
					return;
			}
			if (InvokeRequired)
				BeginInvoke(del);
			else
				del();
		}
	}
}

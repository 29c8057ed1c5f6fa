/*
 * The batch mode report shown instead of the item list: for each file given on the command line
 * the line "Recovering file", the engine's silent status messages, the recovery time, and at the
 * end the totals and how to go on; also the messages the controller shows without a form. The
 * report is HTML; where the browser has no engine to show it (Mono), the same text is shown plain.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AsyncClient.DataTypes.Full;

namespace WELVATOR.UserControls
{
	public class UGSilentHtmlControl : UGContainer
	{
		private WebBrowser m_web;
		private TextBox m_text;
		private readonly StringBuilder m_html = new StringBuilder();
		private DateTime m_file_start = DateTime.Now;
		private int m_files_total;
		private int m_files_done;

		public UGSilentHtmlControl()
		{
			mContainerName = "UGSilentHtmlControl";
			m_web = new WebBrowser();
			m_web.Dock = DockStyle.Fill;
			m_web.IsWebBrowserContextMenuEnabled = false;
			m_text = new TextBox();
			m_text.Dock = DockStyle.Fill;
			m_text.Multiline = true;
			m_text.ReadOnly = true;
			m_text.ScrollBars = ScrollBars.Vertical;
			m_text.Visible = false;
			Controls.Add(m_text);
			Controls.Add(m_web);
			ControlFiller();
		}

		protected override void InitDelegates()
		{
			mPublisher.SilentStatusGot += new UGController.OnSilentStatusGot(OnSilentStatusGot);
			mPublisher.FileSilentRecoverStarted += new UGController.EmptyDel(OnFileSilentRecoverStarted);
			mPublisher.RecoverFinished += new UGController.EmptyDel(OnFileFinished);
			mPublisher.SilentNdrGot += new UGController.EmptyDel(OnSilentNdrGot);
			mPublisher.CancelFinished += new UGController.CancelFinishDelegate(OnCancelFinished);
		}

		protected override void DoSilentStatusPreparations()
		{
			if (m_silent_mode)
			{
				m_files_total = mPublisher.GetSilentFiles().Count;
				m_files_done = 0;
				Append("", true);
			}
		}

		private void Append(string html, bool clear)
		{
			EmptyDel del = delegate
			{
				if (clear)
					m_html.Length = 0;
				m_html.Append(html);
				string page = "<html><body style=\"font-family: Tahoma; font-size: 0.8em;\">" + m_html + "</body></html>";
				m_web.DocumentText = page;
				string text = Regex.Replace(m_html.ToString(), "<br\\s*/?>", Environment.NewLine, RegexOptions.IgnoreCase);
				m_text.Text = Regex.Replace(text, "<[^>]*>", "");
				m_text.SelectionStart = m_text.TextLength;
				m_text.ScrollToCaret();
				// A browser with no engine (Mono) keeps no document: the plain text is shown instead.
				bool noEngine = m_web.Document == null;
				m_text.Visible = noEngine;
				m_web.Visible = !noEngine;
				if (noEngine)
					m_text.BringToFront();
			};
			if (InvokeRequired)
				BeginInvoke(del);
			else
				del();
		}

		private QueryState OnSilentStatusGot(string msg)
		{
			if (m_silent_mode)
				Append(msg + "<br>", false);
			return QueryState.Success;
		}

		private QueryState OnFileSilentRecoverStarted()
		{
			m_file_start = DateTime.Now;
			return QueryState.Success;
		}

		private void FileDone()
		{
			TimeSpan ts = DateTime.Now - m_file_start;
			m_files_done++;
			string html = string.Format(UGStrings.SilentRecTime, ts.Hours, ts.Minutes, ts.Seconds);
			if (m_files_done >= m_files_total)
			{
				html += string.Format(UGStrings.SilentSelAnotherFile, "Open File");
			}
			Append(html, false);
		}

		private QueryState OnFileFinished()
		{
			if (m_silent_mode)
				FileDone();
			return QueryState.Success;
		}

		private QueryState OnSilentNdrGot()
		{
			if (m_silent_mode)
			{
				Append(UGStrings.NdrText + "<br>", false);
				FileDone();
			}
			return QueryState.Success;
		}

		private void OnCancelFinished(bool stopParse, bool stopRecover)
		{
			if (m_silent_mode)
				Append(UGStrings.SilentCancelText, false);
		}

		public override void Notification(UGCommand command, object obj)
		{
			switch (command)
			{
				case UGCommand.OpenContainer:
					{
						Init init = obj as Init;
						if (init != null && init.SilentMode)
							Append(string.Format(UGStrings.RecoveringFileText, init.Fname), false);
					}
					break;
				case UGCommand.SilentNameTooLong:
					Append(string.Format(UGStrings.RecoveringFileText, obj) + UGStrings.PathTooLongText + "<br>", false);
					break;
				case UGCommand.SilentOutputNameTooLong:
					Append(string.Format(UGStrings.RecoveringFileText, obj) + UGStrings.OutputPathTooLong + "<br>", false);
					break;
				case UGCommand.ShowMessage:
					// a message without a form (e.g. a bad command line): this pane shows it
					mPublisher.Notify(UGCommand.SetSplitterInfo, ConstructSplitterInfo(PageInfo.DEF_PAGE, 2, 1, false));
					EmptyDel show = delegate
					{
						ShowAll();
						BringToFront();
					};
					if (InvokeRequired)
						BeginInvoke(show);
					else
						show();
					Append(obj + "<br>", false);
					break;
				case UGCommand.ClearCtrl:
					if (!m_silent_mode)
						Append("", true);
					break;
				default:
					base.Notification(command, obj);
					break;
			}
		}
	}
}

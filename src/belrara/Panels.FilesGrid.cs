/*
 * Collects and checks the per-product option pages of the wizard (OLR, MSR, UOL, ADR, SPR, MR)
 * into the shared _CustomOptions set. On each check it posts or clears error messages on the
 * current wizard page and redraws. It also runs the file grid: tooltips, a context menu for typing
 * passwords, removal of files together with their associated files, custom sorting, and shortening
 * paths to fit the File column. Other handlers copy selected text from the embedded browsers, open
 * help topics and lay out the Oracle option radios. Each message field holds the shown Message or
 * null, so a message is added only while its field is null and is nulled when removed. The Collect
 * methods return 0 on success and -1 on failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using AsyncNet;
using FenlaZo;
using IfacesEnumsStructsClasses;

namespace belrara
{
	internal partial class Panels : UserControl
	{
		/// <summary>
		/// Fails with -1 when no options are set or they are not OLR. Otherwise it first resets the
		/// folders and the message limit to defaults and clears all three of its messages, so every
		/// call starts from a clean state.
		/// </summary>
		private int CollectOLROptions()
		{
			if (_CustomOptions == null)
				return -1;

			if (_CustomOptions.Type != OptionsProvider.CustomOptionsType.OLR)
				return -1;

			OLROptionsSet opt = (OLROptionsSet)_CustomOptions;
			opt._OutFolders = null;
			opt.MaxMessagesPerFolder = OLRDefaultMaxMessagesPerFolder;

			wizard.currentpage.RemoveMessage(pOptionsOlr_InvalidMaxMessagesMsg);
			pOptionsOlr_InvalidMaxMessagesMsg = null;

			wizard.currentpage.RemoveMessage(pOptionsOlr_NoMaxMessagesMsg);
			pOptionsOlr_NoMaxMessagesMsg = null;

			wizard.currentpage.RemoveMessage(pOptionsOlr_NoFoldersSelectedMsg);
			pOptionsOlr_NoFoldersSelectedMsg = null;

			// Folders and the limit are read only when _limit holds exactly one item. With zero or
			// several items the defaults set above stand and the method returns 0.
			if (_limit.Items.Count == 1)
			{
				List<TreeNode> outFolders = new List<TreeNode>();
				opt._OutFolders = new List<ORWrapper.PSTFolder>();

				// GetCheckedTreeItems fills outFolders, starting from the root node of the folder
				// tree.
				GetCheckedTreeItems(pOptionsOlr_tvFolders, pOptionsOlr_tvFolders.Nodes[0], ref outFolders);
				// An empty selection is an error only when the root has a state image. A root with
				// StateImageIndex -1 passes with an empty folder list.
				if (outFolders.Count == 0 && pOptionsOlr_tvFolders.Nodes[0].StateImageIndex != -1)
				{
					if (pOptionsOlr_NoFoldersSelectedMsg == null)
						pOptionsOlr_NoFoldersSelectedMsg = wizard.currentpage.AddMessage(Wizard.Page.Message.Type.Error, pOptionsOlr_NoFoldersSelectedText);
					wizard.Draw();

					return -1;
				}

				for (var i = 0; i < outFolders.Count; i++)
				{
					// If exactly one node is checked and it has no Tag, a folder is built from its
					// text with Id 1 and Parent 0, and the loop ends. In every other case each
					// node's Tag is cast to PSTFolder and used as it is.
					if (outFolders.Count == 1 && outFolders[i].Tag == null)
					{
						var f = new ORWrapper.PSTFolder();
						f.Id = 1;
						f.Name = outFolders[i].Text;
						f.Parent = 0;
						opt._OutFolders.Add(f);
						break;
					}

					opt._OutFolders.Add((ORWrapper.PSTFolder)outFolders[i].Tag);
				}

				int outMessages = OLRDefaultMaxMessagesPerFolder;
				// An empty box is reported separately from a non-numeric one, using its own
				// message.
				if (string.IsNullOrEmpty(pOptionsOlr_tMaxMessage.Text))
				{
					if (pOptionsOlr_NoMaxMessagesMsg == null)
						pOptionsOlr_NoMaxMessagesMsg = wizard.currentpage.AddMessage(Wizard.Page.Message.Type.Error, pOptionsOlr_NoMaxMessagesText);
					wizard.Draw();

					return -1;
				}

				try
				{
					// Convert.ToInt32 throws for text that is not a number or is out of Int32
					// range. Both cases land in the catch and show the same invalid-value message.
					outMessages = Convert.ToInt32(pOptionsOlr_tMaxMessage.Text);
				}
				catch
				{
					if (pOptionsOlr_InvalidMaxMessagesMsg == null)
						pOptionsOlr_InvalidMaxMessagesMsg = wizard.currentpage.AddMessage(Wizard.Page.Message.Type.Error, pOptionsOlr_InvalidMaxMessagesText);
					wizard.Draw();

					return -1;
				}

				// The accepted range is 1 to OLRDefaultMaxMessagesPerFolder inclusive. For
				// example, 0 or the default plus 1 is rejected.
				if (outMessages < 1 || outMessages > OLRDefaultMaxMessagesPerFolder)
				{
					if (pOptionsOlr_InvalidMaxMessagesMsg == null)
						pOptionsOlr_InvalidMaxMessagesMsg = wizard.currentpage.AddMessage(Wizard.Page.Message.Type.Error, pOptionsOlr_InvalidMaxMessagesText);
					wizard.Draw();

					return -1;
				}

				opt.MaxMessagesPerFolder = outMessages;
			}

			return 0;
		}

		/// <summary>
		/// Copies the first _limit item's path and the MSR page fields into the options without
		/// checking them. pOptionsMsr_Next calls this and then validates the result. It needs at
		/// least one item in _limit.
		/// </summary>
		private int CollectMSROptions()
		{
			if (_CustomOptions == null)
				return -1;

			if (_CustomOptions.Type != OptionsProvider.CustomOptionsType.MSR)
				return -1;

			MSROptionsSet opt = (MSROptionsSet)_CustomOptions;
			var ftr = _limit.Items[0];
			opt.MdfFile = ftr.Path;
			opt.Password = pOptionsMsr_tPassword.Text;
			opt.KeyFile = pOptionsMsr_tKey.Text;
			opt.LogFile = pOptionsMsr_tLog.Text;
			opt.BackupFile = pOptionsMsr_tBackup.Text;
			opt.FixComp = pOptionsMsr_Fix.Checked;
			opt.SearchDeleted = pOptionsMsr_chkSearch.Checked;

			return 0;
		}

		/// <summary>
		/// Unlike the other Collect methods, a null options set counts as success here. Only a set
		/// of another type fails.
		/// </summary>
		private int CollectUolOptions()
		{
			if (_CustomOptions == null)
				return 0;

			if (_CustomOptions.Type != OptionsProvider.CustomOptionsType.UOL)
				return -1;

			// WaitOne blocks the calling UI thread until the folder-loading signal is set. The
			// list view is read only after that.
			_optProvider.UolGetFoldersEnded.WaitOne();//Without it another thread may change values of sets.

			UolOptionsSet opt = (UolOptionsSet)_CustomOptions;

			wizard.currentpage.RemoveMessage(pOptionsUol_NoItemsSelectedMsg);
			pOptionsUol_NoItemsSelectedMsg = null;

			opt.OutFolders = GetCheckedListViewItems<UolItem>(pOptionsUol_lItems);
			if (opt.OutFolders == null || opt.OutFolders.Count == 0)
			{
				if (pOptionsUol_NoItemsSelectedMsg == null)
				{
					pOptionsUol_NoItemsSelectedMsg = wizard.currentpage.AddMessage(Wizard.Page.Message.Type.Error, pOptionsUol_NoItemsSelectedText);
					wizard.Draw();
					return -1;
				}
			}

			return 0;
		}

		/// <summary>
		/// Returns the Tag, cast to T, of every checked item in list order, or an empty list if
		/// none is checked. A Tag of another type makes the cast throw.
		/// </summary>
		private List<T> GetCheckedListViewItems<T>(ListView lv)
		{
			List<T> res = new List<T>();
			foreach (ListViewItem item in lv.Items)
			{
				if (item.Checked)
					res.Add((T)item.Tag);
			}
			return res;
		}

		/// <summary>
		/// The page is marked invalid first, so any failed step blocks navigation. Only a
		/// successful collect followed by ValidateOptions sets it back to valid.
		/// </summary>
		private void pOptionsMsr_Next(object sender, EventArgs e)
		{
			if (wizard.currentpage.controls != pOptionsMsr)
				return;

			wizard.currentpage.valid = false;
			if (CollectMSROptions() == 0)
			{
				string strError = null;
				if (_optProvider.ValidateOptions(Recoverer.Wrapper, _CustomOptions, ref strError))
				{
					wizard.currentpage.valid = true;

					wizard.currentpage.RemoveMessage(pOptions_Error);

					// The page is redrawn only if an error was showing, which avoids needless
					// repaints.
					if (pOptions_Error != null)
						wizard.Draw();

					pOptions_Error = null;
				}
				else
				{
					// The error is added and drawn only once and stays until a later validation
					// passes.
					if (pOptions_Error == null)
					{
						pOptions_Error = wizard.currentpage.AddMessage(Wizard.Page.Message.Type.Error, "Password is incorrect");
						wizard.Draw();
					}
				}
			}
		}

		private void wMessages_Navigating(object sender, WebBrowserNavigatingEventArgs e)
		{
			if (_inst != null)
				Log(Installation.LogType.info, "Message clicked. URI=" + e.Url.AbsoluteUri);
			if (e.Url.AbsoluteUri.StartsWith("http://"))
			{
				e.Cancel = true;
				Process.Start(e.Url.AbsoluteUri);
			}
		}

		/// <summary>
		/// Show Help in SELTERA panels.
		/// </summary>
		public void ShowHelp()
		{
			// Builds the help path as the product path, plus CurrentProduct, plus ".chm". The
			// topic defaults to Page{number+1}.html, so page number 2 opens Page3.html. Some
			// panels map to fixed topics instead. Any exception is only logged, and only when
			// _inst is set.
			try
			{
				string inst_path = _inst.ProductPath();
				if (!inst_path.EndsWith("\\"))
					inst_path += '\\';

				string help_file = string.Format("{0}.chm", _inst.CurrentProduct);
				inst_path += help_file;

				Log(Installation.LogType.info, "Start Main Help Page:" + wizard.currentpage.number + " " + wizard.currentpage.title);
				string fileName = string.Format("Page{0}.html", wizard.currentpage.number + 1);
				if (wizard.currentpage.controls == pBackup)
				{
					fileName = "backup.html";
				}
				else if (wizard.currentpage.controls == pReport)
				{
					fileName = "recoveryreport.html";
				}
				else if (wizard.currentpage.controls == pSave)
				{
					fileName = "Page5.html";
				}
				else if (wizard.currentpage.controls == pMode)
				{
					fileName = "Page3.html";
				}
				else if (wizard.currentpage.controls == pOptionsOra)
				{
					fileName = "Page4.html";
				}
				else if (wizard.currentpage.controls == pAdditionalAdr)
				{
					fileName = "Page5.html";
				}

				Help.ShowHelp(this, inst_path, HelpNavigator.Topic, fileName);
			}
			catch (Exception ex)
			{
				if (_inst != null)
					Log(Installation.LogType.error, ex.Message);
			}
		}

		/// <summary>
		/// Returns ApplicationData\&lt;CurrentProduct&gt; and creates the folder if it is missing,
		/// so callers can write to it straight away.
		/// </summary>
		private string GetLogFolder()
		{
			string dir = "";
			dir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

			if (!dir.EndsWith("\\"))
				dir += "\\";

			dir += _inst.CurrentProduct;

			if (!Directory.Exists(dir))
				Directory.CreateDirectory(dir);

			return dir;
		}

		/// <summary>
		/// Adds filename to the log folder, which means the folder gets created as a side effect.
		/// </summary>
		private string GetLogFilePath(string filename)
		{
			string dir = "";
			dir = GetLogFolder();
			if (!dir.EndsWith("\\"))
				dir += "\\";

			dir += filename;

			return dir;
		}

		/// <summary>
		/// point holds the cell under the mouse, set by CellMouseEnter and reset to -1 by
		/// CellMouseLeave. The menu opens only over a data cell, and it first makes that cell
		/// current so Set Password acts on its row.
		/// </summary>
		private void pFiles_cntxMenu_Opening(object sender, CancelEventArgs e)
		{
			if (point.X != -1 && point.Y != -1 && pFiles_dgvFiles.Rows.Count > point.Y)
			{
				pFiles_dgvFiles.CurrentCell = pFiles_dgvFiles.Rows[point.Y].Cells[point.X];
				pFiles_cntxMenu.Visible = true;
				pFiles_cntxMenu.Enabled = true;
				toolStripMenuItemSetPassword.Enabled = true;
			}
			else
			{
				// Setting Cancel to true stops the menu from opening over headers or empty space.
				e.Cancel = false;
				e.Cancel = true;
				pFiles_cntxMenu.Enabled = false;
				pFiles_cntxMenu.Visible = false;
				toolStripMenuItemSetPassword.Enabled = false;
			}
		}

		/// <summary>
		/// Moves to column 1 of the current row, the column CellEndEdit copies into the password.
		/// BeginEdit(false) opens the editor without selecting the existing text.
		/// </summary>
		private void toolStripMenuItemSetPassword_Click(object sender, EventArgs e)
		{
			pFiles_dgvFiles.CurrentCell = pFiles_dgvFiles.Rows[pFiles_dgvFiles.CurrentCell.RowIndex].Cells[1];
			pFiles_dgvFiles.BeginEdit(false);
		}

		/// <summary>
		/// The column and row are stored even for header cells (row -1). The Opening handler
		/// rejects those, and the tooltip is shown only for data rows.
		/// </summary>
		private void pFiles_dgvFiles_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			point.X = e.ColumnIndex;
			point.Y = e.RowIndex;

			if (e.RowIndex != -1)
			{
				DataGridViewRow row = pFiles_dgvFiles.Rows[e.RowIndex];
				FileToRecover file = (FileToRecover)row.Tag;
				// For example, the tooltip reads "File: <path>", then "Size: <SizeKB>", then
				// "Date: <date> <time>", each on its own line, plus the note text when there is
				// one.
				string toolTipInfo = string.Format("File: {0}{1}Size: {2}{1}Date: {3} {4}",
				file.Path, Environment.NewLine, file.SizeKB, file.Date.ToShortDateString(), file.Date.ToShortTimeString());

				if (!string.IsNullOrEmpty(file.Note.Description))
					toolTipInfo += Environment.NewLine + file.Note.Description;

				ttFileInfo.Show(toolTipInfo, pFiles_dgvFiles);
			}
		}

		private void pFiles_dgvFiles_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
		{
			point.X = -1;
			point.Y = -1;

			ttFileInfo.Hide(pFiles_dgvFiles);
		}

		/// <summary>
		/// Only column 1 is written back to the file's Password. A cleared cell may give a null
		/// Value, which is stored as null.
		/// </summary>
		private void pFiles_dgvFiles_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			FileToRecover file = (FileToRecover)pFiles_dgvFiles.Rows[e.RowIndex].Tag;
			if (file != null && e.ColumnIndex == 1)
			{
				file.Password = (string)pFiles_dgvFiles.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
			}
		}

		/// <summary>
		/// Clicking outside any row while a cell is being edited commits the edit. This includes
		/// the header or blank area, where RowIndex is -1, and it fires CellEndEdit so the password
		/// is saved.
		/// </summary>
		private void pFiles_dgvFiles_MouseClick(object sender, MouseEventArgs e)
		{
			if (pFiles_dgvFiles.CurrentCell != null)
			{
				if (pFiles_dgvFiles.CurrentCell.IsInEditMode)
				{
					DataGridView.HitTestInfo hitTest = pFiles_dgvFiles.HitTest(e.X, e.Y);
					if (hitTest == null)
						pFiles_dgvFiles.EndEdit();
					else if (hitTest.RowIndex == -1)
						pFiles_dgvFiles.EndEdit();
				}
			}
		}

		/// <summary>
		/// Only rows whose file is not itself associated are removed. Each such file also takes its
		/// associated files' rows with it. Selected associated rows are left alone.
		/// </summary>
		private void pFiles_bRemoveFiles_Click(object sender, EventArgs e)
		{
			if (pFiles_dgvFiles.RowCount > 0)
			{
				if (pFiles_dgvFiles.SelectedRows.Count > 0)
				{
					List<DataGridViewRow> rowsToRemove = new List<DataGridViewRow>();
					foreach (DataGridViewRow row in pFiles_dgvFiles.SelectedRows)
					{
						FileToRecover file = (FileToRecover)row.Tag;
						if (!file.IsAssociated)
						{
							RemoveAssociatedFilesFromList(file);
							RemoveFileFromList(file);
							rowsToRemove.Add(row);
							CheckAssociatedFiles();
						}
					}

					// The selected main rows are removed only after the loop over SelectedRows has
					// finished.
					foreach (DataGridViewRow row in rowsToRemove)
					{
						pFiles_dgvFiles.Rows.Remove(row);
					}

					CheckAssociatedMissingMsg();
					if (_inst.IsSuite)
						CheckRecoveryProducts();

					ColorAssociatedFiles();

					foreach (DataGridViewRow row in pFiles_dgvFiles.Rows)
					{
						row.Selected = false;
					}
				}
				else
				{
					// The no-selection error stays until SelectionChanged sees a selected row.
					if (pFiles_NoSelectedFiles == null)
						pFiles_NoSelectedFiles = wizard.currentpage.AddMessage(Wizard.Page.Message.Type.Error, NoSelectedFilesText);
				}

				wizard.Draw();
			}
			else
			{
				// An empty grid disables the button and shows the empty-list error once.
				pFiles_bRemoveFiles.Enabled = false;
				if (pFiles_ListIsEmpty == null)
				{
					pFiles_ListIsEmpty = wizard.currentpage.AddMessage(Wizard.Page.Message.Type.Error, ListIsEmptyText);
					wizard.Draw();
				}
			}
		}

		/// <summary>
		/// Clears the associated-file-missing message only when no row still has a Warning note
		/// with the AssociatedFileNotFound sub-state. The first match returns early and leaves the
		/// message in place.
		/// </summary>
		private void CheckAssociatedMissingMsg()
		{
			if (pFiles_AssociatedFileMissingMsg != null)
			{
				foreach (DataGridViewRow row in pFiles_dgvFiles.Rows)
				{
					FileToRecover file = (FileToRecover)row.Tag;
					if (file.Note.Type == NoteType.Warning && ((WarningState)file.Note).SubState == WarningSubSate.AssociatedFileNotFound)
						return;
				}

				wizard.currentpage.RemoveMessage(pFiles_AssociatedFileMissingMsg);
				pFiles_AssociatedFileMissingMsg = null;

				wizard.Draw();
			}
		}

		private void CheckAssociatedFiles()
		{
		}

		/// <summary>
		/// For each associated file, removes it from the list and deletes every grid row whose path
		/// and parent path both match, ignoring case. The row loop runs backwards so removing a row
		/// does not shift rows not yet visited.
		/// </summary>
		private void RemoveAssociatedFilesFromList(FileToRecover ftr)
		{
			if (ftr != null && ftr.AssociatedFiles != null && ftr.AssociatedFiles.Count > 0)
			{
				foreach (FileToRecover file in ftr.AssociatedFiles)
				{
					RemoveFileFromList(file);
					for (int i = pFiles_dgvFiles.Rows.Count - 1; i >= 0; i--)
					{
						DataGridViewRow row = pFiles_dgvFiles.Rows[i];
						FileToRecover fileInRow = (FileToRecover)row.Tag;
						if (string.Compare(fileInRow.Path, file.Path, StringComparison.OrdinalIgnoreCase) == 0
							&& string.Compare(fileInRow.ParentFile.Path, file.ParentFile.Path, StringComparison.OrdinalIgnoreCase) == 0)
							pFiles_dgvFiles.Rows.Remove(row);
					}
				}
			}
		}
		/// <summary>
		/// Clears the no-selection error as soon as any row is selected.
		/// </summary>
		private void pFiles_dgvFiles_SelectionChanged(object sender, EventArgs e)
		{
			if (pFiles_dgvFiles.SelectedRows.Count > 0 && pFiles_NoSelectedFiles != null)
			{
				wizard.currentpage.RemoveMessage(pFiles_NoSelectedFiles);
				pFiles_NoSelectedFiles = null;

				wizard.Draw();
			}
		}

		/// <summary>
		/// On going back from the save page for product "esr", mailbox loading is restarted if it
		/// has not yet succeeded.
		/// </summary>
		private void pSave_Previous(object sender, EventArgs e)
		{
			if (wizard.currentpage.controls != pSave)
				return;

			if (_inst.CurrentProduct == "esr" && _CustomOptions != null && !_optProvider.ESRGotMailboxes)
				StartGetOptionsThread();
		}

		/// <summary>
		/// Sorts the FileSize, Date and File columns by the FileToRecover values in each row's Tag,
		/// not by the displayed text. The File cell shows a shortened path, but sorting uses the
		/// full path. Other columns keep the default compare because Handled stays false.
		/// </summary>
		private void pFiles_dgvFiles_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
		{
			FileToRecover file1 = (FileToRecover)pFiles_dgvFiles.Rows[e.RowIndex1].Tag;
			FileToRecover file2 = (FileToRecover)pFiles_dgvFiles.Rows[e.RowIndex2].Tag;
			if (e.Column == pFiles_dgvFiles.Columns["FileSize"])
			{
				if (file1.Size > file2.Size)
					e.SortResult = 1;
				else if (file2.Size > file1.Size)
					e.SortResult = -1;
				else
					e.SortResult = 0;
				e.Handled = true;
			}
			if (e.Column == pFiles_dgvFiles.Columns["Date"])
			{
				if (file1.Date > file2.Date)
					e.SortResult = 1;
				else if (file2.Date > file1.Date)
					e.SortResult = -1;
				else
					e.SortResult = 0;
				e.Handled = true;
			}
			if (e.Column == pFiles_dgvFiles.Columns["File"])
			{
				e.SortResult = string.Compare(file1.Path, file2.Path, StringComparison.OrdinalIgnoreCase);
				e.Handled = true;
			}
		}

		/// <summary>
		/// Shortens a path to fit the File column by keeping the root and replacing leading folders
		/// with "...". For example, C:\a\b\c\file.txt becomes C:\...\b\c\file.txt, then
		/// C:\...\c\file.txt, then C:\...\file.txt, stopping as soon as the measured width fits.
		/// The Graphics is used only for measuring and is disposed at the end.
		/// </summary>
		private void AdjustText(DataGridViewRow row)
		{
			FileToRecover ftr = (FileToRecover)row.Tag;
			string ftrPath = ftr.Path;

			if (pFiles_dgvFiles.Columns["File"] == null)
				throw new NullReferenceException("Column [File] was not found in grid.");
			int colWidth = pFiles_dgvFiles.Columns["File"].Width;

			System.Drawing.Graphics gr = pFiles_dgvFiles.CreateGraphics();
			SizeF size = gr.MeasureString(ftrPath, pFiles_dgvFiles.DefaultCellStyle.Font);

			string[] parts = ftrPath.Split('\\');
			string copy = ftrPath.TrimStart('\\');
			char driveLetter = copy[0];

			// max is the first backslash after the first character that is not a backslash, so a
			// prefix such as C:\ is always kept. For a UNC path, the server name's first letter is
			// the anchor instead.
			int max = ftrPath.IndexOf('\\', ftrPath.IndexOf(driveLetter));
			int slash = max;
			string path = ftrPath;
			// Each pass moves slash one folder to the right and measures again. When no backslash
			// is left, only the root, "...\" (if there are more than two parts) and the file name
			// remain, and the loop stops even if this is still too wide.
			while (size.Width > colWidth)
			{
				path = ftrPath.Substring(0, max + 1);
				slash = ftrPath.IndexOf('\\', slash + 1);
				if (slash != -1)
				{
					path += "...";
					path += ftrPath.Substring(slash);
				}
				else
				{
					if (parts.Length > 2)
						path += "...\\";
					path += ftrPath.Substring(ftrPath.LastIndexOf('\\') + 1);
					break;
				}
				size = gr.MeasureString(path, pFiles_dgvFiles.DefaultCellStyle.Font);
			}

			// Only the displayed cell text changes. The Tag keeps the full path, which the tooltip
			// and sorting use.
			row.Cells[0].Value = path;

			gr.Dispose();
		}

		/// <summary>
		/// Resizing the File column recomputes the shortened text of every row.
		/// </summary>
		private void pFiles_dgvFiles_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			if (e.Column.Name == "File")
			{
				foreach (DataGridViewRow row in pFiles_dgvFiles.Rows)
				{
					AdjustText(row);
				}
			}
		}

		/// <summary>
		/// Reads the current text selection through the MSHTML document interfaces. Returns null
		/// when there is no document, no selection or only empty text.
		/// </summary>
		private string GetSelectedBrowserText(WebBrowser wBrowser)
		{
			if (wBrowser.Document != null)
			{
				IHTMLDocument2 doc2 = wBrowser.Document.DomDocument as IHTMLDocument2;

				if (doc2 != null)
				{
					IHTMLSelectionObject currentSelection = doc2.selection as IHTMLSelectionObject;
					if (currentSelection != null)
					{
						IHTMLTxtRange range = currentSelection.createRange() as IHTMLTxtRange;
						if (range != null && !string.IsNullOrEmpty(range.text))
						{
							return range.text;
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// With _inst set, only the messages browser is read. Otherwise the header browser is tried
		/// first and the messages browser is the fallback.
		/// </summary>
		private string GetSelectedBrowserText()
		{
			if (_inst != null)
				return GetSelectedBrowserText(wMessages);
			else
			{
				string text = GetSelectedBrowserText(wHeader);
				if (text == null)
					text = GetSelectedBrowserText(wMessages);
				return text;
			}
		}

		/// <summary>
		/// Copy is enabled only while some browser text is selected.
		/// </summary>
		private void pReport_cntxMenu_Opening(object sender, CancelEventArgs e)
		{
			copyToolStripMenuItem.Enabled = false;

			string text = GetSelectedBrowserText();
			if (text != null)
				copyToolStripMenuItem.Enabled = true;
		}

		private void copyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string text = GetSelectedBrowserText();
			if (!string.IsNullOrEmpty(text))
			{
				try
				{
					// The text is kept after the application exits, and the call retries twice at
					// 200 ms intervals. Any exception is ignored, so a busy clipboard shows no
					// error.
					Clipboard.SetDataObject(text, true, 2, 200);
				}
				catch { }
			}
		}

		private void wMessages_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.C)
			{
				// Null arguments are passed because the copy handler does not read them.
				copyToolStripMenuItem_Click(null, null);
			}
		}

		/// <summary>
		/// The validity result is always stored, but WebServerPath and the text box change only for
		/// a valid folder. pAdditionalSpr_Next later reads IsWebServerPathValid.
		/// </summary>
		private void pAdditionalSpr_bBrowseServer_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog fd = new FolderBrowserDialog();
			fd.ShowNewFolderButton = false;
			fd.Description = "";
			DialogResult result = fd.ShowDialog();

			if (result == DialogResult.OK)
			{
				string webServerPath = fd.SelectedPath;

				var opt = (SPROptionsSet)_CustomOptions;

				opt.IsWebServerPathValid = Recoverer.Wrapper.SPRCheckServerExtensionsPath(webServerPath);
				if (!opt.IsWebServerPathValid)
				{
					pAdditional_SprNoWebServer = AddMessage(Wizard.Page.Message.Type.Error, SPRNoWebServer, pAdditional_SprNoWebServer, wizard.currentpage);
				}
				else
				{
					opt.WebServerPath = webServerPath;

					wizard.currentpage.RemoveMessage(pAdditional_SprNoWebServer);
					pAdditional_SprNoWebServer = null;

					pAdditionalSpr_tServerPath.Text = webServerPath;
				}

				wizard.Draw();
			}
		}

		/// <summary>
		/// A _CheckResult of 1 means an administrator password is required, and it succeeds only
		/// when ADPutDefaultAdministratorPwd returns 0. A value of 0 needs nothing. Any other value
		/// returns -1 without a message.
		/// </summary>
		private int CollectADROptions()
		{
			if (_CustomOptions == null)
				return -1;

			if (_CustomOptions.Type != OptionsProvider.CustomOptionsType.ADR)
				return -1;

			var opt = (ADROptionsSet)_CustomOptions;
			if (opt._CheckResult == 1)
			{
				string password = pAdditionalAdr_tPassword.Text;
				int res = Recoverer.Wrapper.ADPutDefaultAdministratorPwd(password);
				if (res ==0)
				{
					wizard.currentpage.RemoveMessage(pAdditional_AdrAccountError);
					pAdditional_AdrAccountError = null;
					wizard.Draw();
					return 0;
				}
				else
				{
					pAdditional_AdrAccountError = AddMessage(Wizard.Page.Message.Type.Error, ADRNoAdminPassword, pAdditional_AdrAccountError, wizard.currentpage);
					wizard.Draw();
				}

			}
			else if (opt._CheckResult == 0)
			{
				wizard.currentpage.RemoveMessage(pAdditional_AdrAccountError);
				pAdditional_AdrAccountError = null;
				return 0;
			}

			return -1;
		}

		/// <summary>
		/// Page validity simply follows IsWebServerPathValid. With no options set, the page passes.
		/// </summary>
		private void pAdditionalSpr_Next(object sender, EventArgs e)
		{
			if (wizard.currentpage.controls != pAdditionalSpr)
				return;

			wizard.currentpage.valid = false;

			if (_CustomOptions != null)
			{
				var opt = (SPROptionsSet)_CustomOptions;
				wizard.currentpage.valid = opt.IsWebServerPathValid;
				if (!opt.IsWebServerPathValid)
				{
					pAdditional_SprNoWebServer = AddMessage(Wizard.Page.Message.Type.Error, SPRNoWebServer, pAdditional_SprNoWebServer, wizard.currentpage);
					wizard.Draw();
				}
				else
				{
					wizard.currentpage.RemoveMessage(pAdditional_SprNoWebServer);
					pAdditional_SprNoWebServer = null;
				}

			}
			else
			{
				wizard.currentpage.valid = true;
			}
		}

		/// <summary>
		/// The typed password is stored on the first item. A CheckTemplateResult of 1 requires
		/// MRCheckTemplatePwd to accept it, and any exception text is shown in the same message
		/// slot. A value of 0 needs no password. Any other value reports a missing template.
		/// </summary>
		private void pAdditionalMr_Next(object sender, EventArgs e)
		{
			if (wizard.currentpage.controls != pAdditionalMr)
				return;

			wizard.currentpage.valid = false;

			if (_CustomOptions != null)
			{
				MROptionsSet opt = (MROptionsSet)_CustomOptions;
				opt.Items[0].Password = pAdditionalMr_tPassword.Text;


				if (opt.Items[0].CheckTemplateResult == 1)
				{
					try
					{
						if (Recoverer.Wrapper.MRCheckTemplatePwd(opt.Items[0].TemplatePathP, opt.Items[0].Password))
							wizard.currentpage.valid = true;
						else
						{
							pAdditional_ErrorNoPassword = AddMessage(Wizard.Page.Message.Type.Error, MRAdditionalNeedPassword, pAdditional_ErrorNoPassword, wizard.currentpage);
							wizard.Draw();
						}

					}
					catch (Exception ex)
					{
						pAdditional_ErrorNoPassword = AddMessage(Wizard.Page.Message.Type.Error, ex.Message, pAdditional_ErrorNoPassword, wizard.currentpage);
						wizard.Draw();
					}
				}
				else if (opt.Items[0].CheckTemplateResult == 0)
				{
					wizard.currentpage.valid = true;
				}
				else
				{
					pAdditional_ErrorNoTemplate = AddMessage(Wizard.Page.Message.Type.Error, MRAdditionalNeedTemplate, pAdditional_ErrorNoTemplate, wizard.currentpage);
					wizard.currentpage.valid = false;
					wizard.Draw();
				}
			}
			else
			{
				wizard.currentpage.valid = true;
			}

			// Both MR errors are cleared only once the page is valid.
			if (wizard.currentpage.valid)
			{
				wizard.currentpage.RemoveMessage(pAdditional_ErrorNoTemplate);
				pAdditional_ErrorNoTemplate = null;
				wizard.currentpage.RemoveMessage(pAdditional_ErrorNoPassword);
				pAdditional_ErrorNoPassword = null;

			}
		}

		/// <summary>
		/// Keeps the existing message when its text is unchanged, and otherwise replaces it.
		/// Callers store the returned Message back into their field so each slot shows at most one
		/// message.
		/// </summary>
		protected Wizard.Page.Message AddMessage(Wizard.Page.Message.Type type, string text, Wizard.Page.Message pMsg, Wizard.Page pPage)
		{
			if (pMsg != null)
			{
				if (pMsg.message != text)
				{
					pPage.RemoveMessage(pMsg);
					pMsg = pPage.AddMessage(type, text);

				}

			}
			else
			{
				pMsg = pPage.AddMessage(type, text);
			}
			return pMsg;
		}
		/// <summary>
		/// Shows the file dialog again as long as MRTryOpenTemplate returns a negative result.
		/// Cancel exits at once. Because res starts at -1, the dialog shows at least once.
		/// </summary>
		private void pAdditionalMr_bBrowse_Click(object sender, EventArgs e)
		{
			openFileDialog.Title = SelteraResources.General.OpenFileDialogTitle;
			openFileDialog.Multiselect = false;
			openFileDialog.Filter = MRFileFilter;

			int res = -1;

			do
			{

				DialogResult result = openFileDialog.ShowDialog();
				if (result != DialogResult.OK)
					break;

				string filename = openFileDialog.FileName;

				string email = "";

				MROptionsSet opt = (MROptionsSet)_CustomOptions;
				opt.Items[0].TemplatePathP = filename;


				res = Recoverer.Wrapper.MRTryOpenTemplate(opt.Items[0].TemplatePathP, ref email);
				opt.Items[0].CheckTemplateResult = res;

				// A result of 1 means the template needs a password, so the password group is
				// shown and the old password cleared. A result of 0 needs none. A negative result
				// leaves the text box unchanged.
				if (opt.Items[0].CheckTemplateResult == 1)
				{
					pAdditionalMr_tTemplate.Text = opt.Items[0].TemplatePathP;
					ShowMrPasswordGroupe(true);

					opt.Items[0].Email = email;
					pAdditionalMr_tEmail.Text = email;
					pAdditionalMr_tPassword.Text = "";
				}
				else if (opt.Items[0].CheckTemplateResult == 0)
				{
					pAdditionalMr_tTemplate.Text = opt.Items[0].TemplatePathP;
					opt.Items[0].Email = email;

				}

				wizard.currentpage.RemoveMessage(pAdditional_ErrorNoPassword);
				pAdditional_ErrorNoPassword = null;
				wizard.currentpage.RemoveMessage(pAdditional_ErrorNoTemplate);
				pAdditional_ErrorNoTemplate = null;

			}
			while (res < 0);

			wizard.Draw();
		}

		/// <summary>
		/// The size limit controls are usable only while halting is checked.
		/// </summary>
		private void pOptionsOra_chkHalt_CheckedChanged(object sender, EventArgs e)
		{
			pOptionsOra_lMaxSize.Enabled = pOptionsOra_chkHalt.Checked;
			pOptionsOra_tMaxSize.Enabled = pOptionsOra_chkHalt.Checked;
			pOptionsOra_lBytes.Enabled = pOptionsOra_chkHalt.Checked;
		}

		private void pOptionsOra_rFromAll_CheckedChanged(object sender, EventArgs e)
		{
			bool fromAll = pOptionsOra_rFromAll.Checked;
			pOptionsOra_rOnlyTable.Enabled = !fromAll;
			pOptionsOra_rOnlySource.Enabled = !fromAll;
		}

		private void pOptionsOra_rOnly_CheckedChanged(object sender, EventArgs e)
		{
			bool only = pOptionsOra_rOnly.Checked;
			pOptionsOra_rOnlyTable.Enabled = only;
			pOptionsOra_rOnlySource.Enabled = only;
		}

		private void pOptionsOra_bBrowse_Click(object sender, EventArgs e)
		{
			DialogResult result = folderBrowserDialog.ShowDialog();
			if (result == DialogResult.OK)
			{
				pOptionsOra_tLobspath.Text = folderBrowserDialog.SelectedPath;
			}
		}

		/// <summary>
		/// Places the four radios on rows step = height/6 apart, indenting the last two by 20. For
		/// example, with height 120 and a radio 16 high, step is 20 and paddingTop is -8+10+3 = 5.
		/// That puts rFromAll at y=25, rOnly at y=45 and panel1 at (40, 65) with height 40.
		/// rOnlySource sits at the panel's top and rOnlyTable one step below it.
		/// </summary>
		private void groupBox4_Resize(object sender, EventArgs e)
		{
			Rectangle radiosFirst = new Rectangle(pOptionsOra_rFromAll.Location, pOptionsOra_rFromAll.Size);

			Rectangle groupRect = new Rectangle(groupBox4.Location, groupBox4.Size);

			// Radio values
			int paddingLeft = 20;
			int paddingTop = -radiosFirst.Height / 2 + groupRect.Height / 12 + 3;
			int step = groupRect.Height / 6;
			List<Control> controls = new List<Control>();
			controls.Add(pOptionsOra_rFromAll);
			controls.Add(pOptionsOra_rOnly);
			controls.Add(pOptionsOra_rOnlySource);
			controls.Add(pOptionsOra_rOnlyTable);

			int additionalPadding = 0;

			for (int i = 0; i < controls.Count; i++)
			{
				if (i > 1)
					additionalPadding = 20;

				if (controls[i] != pOptionsOra_rOnlySource)
				{
					controls[i].Location = new Point(paddingLeft + additionalPadding, (i + 1) * step + paddingTop);
				}
				else
				{
					panel1.Location = new Point(paddingLeft + additionalPadding, (i + 1) * step + paddingTop);
					panel1.Size = new Size(panel1.Size.Width, groupRect.Height / 3);

					pOptionsOra_rOnlySource.Location = new Point(0, 0);
					pOptionsOra_rOnlyTable.Location = new Point(0, step);

					break;//rOnlyTable doesn't matter. All values set.
				}
			}//All Radio buttons on right places.

			SnapOraOptionsControlsToGrid();
		}//Resize ORA panel.
	}
}

/*
 * Asks the user for the folder the selected items are saved to. Returns the chosen folder, or an
 * empty string when the dialog is cancelled.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace WELVATOR
{
	public class UGFolderBrowser
	{
		public string SelectFolder(string title, string initialFolder, IntPtr owner, string defaultFolder)
		{
			using (FolderBrowserDialog dlg = new FolderBrowserDialog())
			{
				dlg.Description = title;
				dlg.ShowNewFolderButton = true;
				if (!string.IsNullOrEmpty(initialFolder) && Directory.Exists(initialFolder))
					dlg.SelectedPath = initialFolder;
				else if (!string.IsNullOrEmpty(defaultFolder) && Directory.Exists(defaultFolder))
					dlg.SelectedPath = defaultFolder;
				Control parent = Control.FromHandle(owner);
				DialogResult res = parent != null ? dlg.ShowDialog(parent) : dlg.ShowDialog();
				if (res != DialogResult.OK)
					return "";
				return dlg.SelectedPath;
			}
		}
	}
}

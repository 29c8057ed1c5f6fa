/*
 * Folder pickers of the file page. FolderBrowserSimple asks for a folder. FolderBrowser asks for a
 * folder to take files from, the type of the files (one of the choices of an OpenFileDialog-style
 * filter: "description|pattern;pattern|...") and whether to look into the subfolders too.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace belrara
{
    internal class FolderBrowserSimple
    {
        /// <summary>
        /// The chosen folder, or null when the user cancels.
        /// </summary>
        public string SelectFolder(string title, string initialPath, IntPtr hWndOwner, string filter)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.Description = title;
                dlg.ShowNewFolderButton = true;
                if (!String.IsNullOrEmpty(initialPath) && Directory.Exists(initialPath))
                    dlg.SelectedPath = initialPath;
                if (dlg.ShowDialog(Control.FromHandle(hWndOwner)) == DialogResult.OK)
                    return dlg.SelectedPath;
            }
            return null;
        }
    }

    internal class FolderBrowser
    {
        /// <summary>
        /// The patterns of the chosen file type, separated by ';' ("*.*" when the filter is empty).
        /// </summary>
        public string SelectedFilter = "*.*";

        public bool AddSubfolders;

        /// <summary>
        /// The chosen folder, or "" when the user cancels.
        /// </summary>
        public string SelectFolder(string title, string initialPath, IntPtr hWndOwner, string filter)
        {
            List<string> descriptions = new List<string>();
            List<string> patterns = new List<string>();
            string[] parts = (filter ?? "").Split('|');
            for (int i = 0; i + 1 < parts.Length; i += 2)
            {
                descriptions.Add(parts[i].Trim());
                patterns.Add(parts[i + 1].Trim());
            }
            if (patterns.Count == 0)
            {
                descriptions.Add("*.*");
                patterns.Add("*.*");
            }

            using (Form form = new Form())
            using (TextBox tPath = new TextBox())
            using (Button bBrowse = new Button())
            using (Label lType = new Label())
            using (ComboBox cbType = new ComboBox())
            using (CheckBox chkSub = new CheckBox())
            using (Button bOK = new Button())
            using (Button bCancel = new Button())
            {
                form.Text = title;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.StartPosition = FormStartPosition.CenterParent;
                form.ClientSize = new Size(420, 132);

                tPath.Location = new Point(12, 14);
                tPath.Size = new Size(304, 20);
                tPath.Text = (!String.IsNullOrEmpty(initialPath) && Directory.Exists(initialPath))
                    ? initialPath : Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                bBrowse.Location = new Point(324, 12);
                bBrowse.Size = new Size(84, 24);
                bBrowse.Text = "...";
                bBrowse.Click += delegate
                {
                    using (FolderBrowserDialog dlg = new FolderBrowserDialog())
                    {
                        dlg.Description = title;
                        dlg.ShowNewFolderButton = false;
                        if (Directory.Exists(tPath.Text))
                            dlg.SelectedPath = tPath.Text;
                        if (dlg.ShowDialog(form) == DialogResult.OK)
                            tPath.Text = dlg.SelectedPath;
                    }
                };

                lType.Location = new Point(12, 47);
                lType.AutoSize = true;
                lType.Text = SelteraResources.FolderBrowser.FilesOfType;

                cbType.Location = new Point(120, 44);
                cbType.Size = new Size(288, 21);
                cbType.DropDownStyle = ComboBoxStyle.DropDownList;
                cbType.Items.AddRange(descriptions.ToArray());
                cbType.SelectedIndex = 0;

                chkSub.Location = new Point(12, 74);
                chkSub.AutoSize = true;
                chkSub.Text = SelteraResources.FolderBrowser.AddSubfolders;

                bOK.Location = new Point(232, 100);
                bOK.Size = new Size(84, 24);
                bOK.Text = "OK";
                bOK.DialogResult = DialogResult.OK;

                bCancel.Location = new Point(324, 100);
                bCancel.Size = new Size(84, 24);
                bCancel.Text = "Cancel";
                bCancel.DialogResult = DialogResult.Cancel;

                form.Controls.AddRange(new Control[] { tPath, bBrowse, lType, cbType, chkSub, bOK, bCancel });
                form.AcceptButton = bOK;
                form.CancelButton = bCancel;

                if (form.ShowDialog(Control.FromHandle(hWndOwner)) != DialogResult.OK)
                    return "";

                SelectedFilter = patterns[cbType.SelectedIndex];
                AddSubfolders = chkSub.Checked;
                return tPath.Text;
            }
        }
    }
}

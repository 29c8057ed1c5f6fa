/*
 * Runs the file-selection page of a multi-page wizard and the option pages that follow it. Files
 * come in from a folder scan, the recent-documents list and automatic detection, each on a worker
 * thread. SuspendPanel locks the page before the work starts, and ResumePanel, posted back to the
 * UI thread through BeginInvoke, unlocks it afterwards. Removing a file keeps _limit and
 * _gridFiles in step and rebuilds the page messages from the notes _limit returns. Option handlers
 * copy control values into the shared _CustomOptions object.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing;
namespace belrara
{
  internal partial class Panels : UserControl
  {
    /// <summary>
    /// Fills the recovery-product combo in grid column 6 and picks its first entry. With exactly
    /// one product the cell is locked and greyed because there is nothing to choose. With none, a
    /// single Recoverer.EmptyProduct placeholder is shown, locked.
    /// </summary>
    private void AddRecoveryProducts(DataGridViewRow row, List<ORProduct> recoveryProducts)

    {
      // Rows whose column 6 is not a combo cell are left untouched.
      DataGridViewComboBoxCell combo = row.Cells[6] as DataGridViewComboBoxCell;
      if (combo == null) return;
      // Items display their Summary member and use the Self member as the cell value, so the value
      // the cell holds is the product item itself.
      combo.DisplayMember = "Summary";
      combo.ValueMember = "Self";
      
      combo.Items.AddRange(recoveryProducts.ToArray());
      if (recoveryProducts.Count > 0)
      {
        combo.Value = recoveryProducts[0];
        if (recoveryProducts.Count == 1)
        {
          combo.ReadOnly = true;
          combo.Style.BackColor = Color.LightGray;
          combo.Style.ForeColor = Color.DimGray;
        }
      }
      else
      {
        combo.Items.Add(Recoverer.EmptyProduct);
        combo.ReadOnly = true;
        combo.Style.BackColor = Color.LightGray;
        combo.Style.ForeColor = Color.DimGray;
        combo.Value = Recoverer.EmptyProduct;
      }
    }

    /// <summary>
    /// Builds associated-file entries for a source file and adds them to the grid after the
    /// source's row. An associated file never gets associated files of its own, because of the
    /// early return.
    /// </summary>
    private void AddAssociatedFilesToList(FileToRecover sourceFile, int rowIndex)
    {
      if (sourceFile.IsAssociated)
        return;
      string[] associatedFiles = Recoverer.GetAssociatedFiles(sourceFile);
      if (associatedFiles != null)
      {
        // Existing files are moved ahead of missing ones, so the grid rows list the found files
        // first.
        SortAssociatedFiles(ref associatedFiles);
        int ind = rowIndex;
        for (int i = 0; i < associatedFiles.Length; i++)
        {
          string associatedFile = associatedFiles[i];
          // This bare entry is kept only for a missing path; for an existing path it is replaced
          // by the one _limit creates.
          FileToRecover ftr = new FileToRecover(associatedFile);
          if (System.IO.File.Exists(associatedFile))
          {
            ftr = _limit.CreateFileToRecover(associatedFile);
            if (ftr != null)
              ftr.Note.Description = associatedFileText + sourceFile.Path;
          }
          else
          {
            // Only one "associated file missing" warning is put on the page, however many files
            // are missing; the message object is cached in pFiles_AssociatedFileMissingMsg.
            if (pFiles_AssociatedFileMissingMsg == null)
              pFiles_AssociatedFileMissingMsg = wizard.currentpage.AddMessage(Wizard.Page.Message.Type.Warning, associatedFileMissingMsgText);
            ftr.Note = new WarningState() { SubState = WarningSubSate.AssociatedFileNotFound };
            ftr.Note.Description = associatedNotFoundText;
          }
          sourceFile.AddAssociatedFile(ftr);
        }
        // Grid rows must be created on the UI thread. The method can run on a worker, so the work
        // is marshalled with BeginInvoke when the grid needs it. Every associated file is inserted
        // at the same captured index ind.
        MethodInvoker method = delegate
        {
          foreach (FileToRecover f in sourceFile.AssociatedFiles)
            AddFileToGrid(f, ind);
        };
        if (pFiles_dgvFiles.InvokeRequired)
          BeginInvoke(method);
        else
          method();
      }
    }
    /// <summary>
    /// Moves every path that does not exist to the end of the array, keeping the relative order
    /// within both groups. Example: [x(missing), y(missing), b] becomes [y, b, x] at i=0, then [b,
    /// x, y] at the repeated i=0, with n shrinking to 1.
    /// </summary>
    private void SortAssociatedFiles(ref string[] associatedFiles)
    {
      for (int i = 0, n = associatedFiles.Length; i < n; i++)
      {
        if (!System.IO.File.Exists(associatedFiles[i]))
        {
          string fileName = associatedFiles[i];
          for (int j = i; j < associatedFiles.Length - 1; j++)
            associatedFiles[j] = associatedFiles[j + 1];
          associatedFiles[associatedFiles.Length - 1] = fileName;
          // The shifted-in element now sits at i, so the same index is checked again. n shrinks
          // because the tail already holds moved missing files that must not be revisited.
          i--;
          n--;
        }
      }
    }
    /// <summary>
    /// Called at the end of the folder-scan worker. It posts the ready status and ResumePanel to
    /// the UI thread and does not wait for them; the lock covers only the posting.
    /// </summary>
    private void CallEndFilesCollect()
    {
      lock (this)
      {
        MethodInvoker method = delegate()
            {
              SetStatusLabel(pFiles_ReadyStatusText);
              ResumePanel();
            };
        BeginInvoke(method);
      }
    }
    /// <summary>
    /// Undoes SuspendPanel after a background collection. It refreshes errors, associated-file
    /// colouring and (for suites) product checks before redrawing and resizing the grid, then
    /// re-enables the grid, the wizard buttons and the page buttons.
    /// </summary>
    private void ResumePanel()
    {
      ProcessFilesErrors();
      ColorAssociatedFiles();
      if (_inst.IsSuite)
        CheckRecoveryProducts();
      wizard.Draw();
      AdjustFilesGridHeight();
      // The scroll bars are switched off before the grid is enabled and back on after it.
      pFiles_dgvFiles.ScrollBars = System.Windows.Forms.ScrollBars.None;
      pFiles_dgvFiles.Enabled = true;
      pFiles_dgvFiles.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      pFiles_dgvFiles.ResumeLayout();

      wizard.status = Wizard.Status.Running;
      wizard.SetWaitCursor(false);
      wizard.EnableButtons(true);
      pFiles_bAddFiles.Enabled = true;
      pFiles_bAddFolder.Enabled = true;
      pFiles_bDetect.Enabled = true;
      // Remove stays disabled when the grid is empty, as SuspendPanel left it.
      if (pFiles_dgvFiles.Rows.Count > 0)
        pFiles_bRemoveFiles.Enabled = true;
      pFiles_dgvFiles.Focus();
    }
    /// <summary>
    /// Worker-thread entry for the folder scan; collectParams must be a CollectFilesParams.
    /// CallEndFilesCollect runs even when CollectFiles returned false.
    /// </summary>
    private void CollectFilesForRecovery(object collectParams)
    {
      CollectFilesParams cp = (CollectFilesParams)collectParams;
      SetStatusLabel("Collecting files...");
      CollectFiles(cp.Directory, cp.WithSubFolders, cp.Extensions);
      CallEndFilesCollect();
    }
    /// <summary>
    /// Fake progress on its own thread while m_Thread runs. Steps 0–50 come every 0.5 s, 51–75
    /// every 1 s, 76–90 every 5 s, and from 91 on every 8 s with no upper cap. Because the checks
    /// run in sequence, a pass that crosses a boundary (i=50) performs two steps.
    /// </summary>
    private void ThreadProcShowProgress()
    {
      int i = 0;
      while (m_Thread.ThreadState != ThreadState.Stopped)
      {
        if (i <= 50)
        {
          SetProgressBar(i);
          i++;
          Thread.Sleep(500);
        }
        if (i > 50 && i <= 75)
        {
          SetProgressBar(i);
          i++;
          Thread.Sleep(1000);
        }
        if (i > 75 && i <= 90)
        {
          SetProgressBar(i);
          i++;
          Thread.Sleep(5000);
        }
        if (i > 90)
        {
          SetProgressBar(i);
          i++;
          Thread.Sleep(8000);
        }
      }
      // Once the worker has stopped, -1 is passed to the progress bar and the wait cursor is
      // cleared from this thread.
      SetProgressBar(-1);
      wizard.SetWaitCursor(false);
    }
    /// <summary>
    /// Lets the user pick a folder and filter, then scans it on a worker thread with a progress
    /// thread alongside.
    /// </summary>
    private void pFiles_bAddFolder_Click(object sender, EventArgs e)
    {
      FolderBrowser fb = new FolderBrowser();
      IntPtr hWnd = wizard.currentpage.controls.Parent.Handle;
      string dir = fb.SelectFolder(FolderCaption, "", hWnd, FileFilter);
      // Directory.Exists is false for a null or empty string, so a cancelled dialog also ends
      // here.
      if (!Directory.Exists(dir))
        return;

      string directory = dir;
      m_Thread = new Thread(CollectFilesForRecovery) { Name = "CollectFilesForRecovery" };
      CollectFilesParams cp = new CollectFilesParams() { Directory = directory };
      string selectedFilter = fb.SelectedFilter;
      // The chosen filter is a semicolon list of wildcard patterns such as "*.doc;*.docx"; each
      // becomes one Directory.GetFiles pattern.
      string[] exts = selectedFilter.Split(';');
      cp.Extensions.AddRange(exts);
      cp.WithSubFolders = fb.AddSubfolders;

      // The page is locked before the threads start, so no other action can begin while the scan
      // runs; ResumePanel is reached through CallEndFilesCollect.
      SuspendPanel();
      m_Thread.Start(cp);
      progressBarThread = new Thread(ThreadProcShowProgress);
      progressBarThread.Name = "ThreadProcShowProgress";
      progressBarThread.Start();

    }
    /// <summary>
    /// Disables wizard navigation, every file-page button and the grid, and suspends grid layout.
    /// ResumePanel is its counterpart.
    /// </summary>
    private void SuspendPanel()
    {
      wizard.EnableButtons(false);
      wizard.SetWaitCursor(true);
      wizard.status = Wizard.Status.Disabled;
      wizard.bPrevious.Enabled = false;
      pFiles_bAddFiles.Enabled = false;
      pFiles_bAddFolder.Enabled = false;
      pFiles_bDetect.Enabled = false;
      pFiles_bRemoveFiles.Enabled = false;
      pFiles_dgvFiles.Enabled = false;
      pFiles_dgvFiles.SuspendLayout();
    }

    /// <summary>
    /// Automatic detection worker. It first waits for the recent-files thread so both sources have
    /// been added before the page is resumed.
    /// </summary>
    private void ThreadProcDetectFiles()
    {
      if (_recentFilesThread != null)
        _recentFilesThread.Join();
      // Cleared after the join. The recent-files thread read the flag when it finished and skipped
      // resuming the panel because detection would do it.
      _detectAfterRecent = false;
      List<FileToRecover> ftrList = new List<FileToRecover>();
      string error = "";
      try
      {
        List<string> files = new List<string>();
        // When autodetection is disabled the list stays empty, which later produces the "no files
        // detected" warning unless recent files were found.
        if (Recoverer.Wrapper.IsAutodetectEnable())
        {
          Recoverer.Wrapper.GetDefaultFilesList(ref files);
        }

        foreach (string f in files)
        {
          // _limit decides admission; a null result means the file was not accepted and it is not
          // listed.
          FileToRecover ftr = _limit.AddFileToRecover(f);
          if (ftr != null)
            ftrList.Add(ftr);
        }
      }
      catch (Exception ex)
      {
        error = ex.Message;
        Log(Installation.LogType.error, "pFiles_bDetect_Click exception:" + ex.Message + " " + ex.StackTrace);
      }
      finally
      {
        // UI updates are posted from finally, so the panel is resumed whether detection succeeded
        // or threw. Nothing is posted while _syncObject is null.
        if (_syncObject != null)
          lock (_syncObject)
          {
            MethodInvoker method = delegate()
            {
              try
              {
                foreach (FileToRecover f in ftrList)
                  AddFileToList(f.Path, -1);
                SetStatusLabel(pFiles_ReadyStatusText);
                // The warning shows only when neither recent-file matching (bIsAutoFiles) nor
                // detection found anything.
                if (!bIsAutoFiles && ftrList.Count == 0)
                {
                  pFiles_AutoDetectInfo = AddMessage(Wizard.Page.Message.Type.Warning, NoFilesDetectedText, pFiles_AutoDetectInfo, wizard.currentpage);
                  wizard.Draw();
                }
                if (!string.IsNullOrEmpty(error))
                {
                  // An existing error message is replaced only when its text differs, so repeating
                  // the same failure does not stack messages.
                  if (pFiles_AutodetectError == null)
                    pFiles_AutodetectError = wizard.currentpage.AddMessage(Wizard.Page.Message.Type.Error, error);
                  else if (pFiles_AutodetectError.message != error)
                  {
                    wizard.currentpage.RemoveMessage(pFiles_AutodetectError);
                    pFiles_AutodetectError = wizard.currentpage.AddMessage(Wizard.Page.Message.Type.Error, error);
                  }
                }
                ResumePanel();
              }
              catch (Exception ex)
              {
                Log(Installation.LogType.error, "pFiles_bDetect_Click exception:" + ex.Message + " " + ex.StackTrace);
              }
            };
            BeginInvoke(method);
          }
      }
    }

    /// <summary>
    /// Extracts the wildcard patterns from FileFilter in the
    /// "description|patterns|description|patterns" form. Only odd-indexed parts are patterns.
    /// Example: "Docs|*.doc; *.docx|All|*.*" gives ["*.doc", "*.docx"]; "*.*" is dropped so that it
    /// matches nothing by itself.
    /// </summary>
    List<string> GetSupportedExtensions()
    {
      List<string> resList = new List<string>();
      string val = this.FileFilter;
      string[] arr = val.Split('|');
      for (int i = 0; i < arr.Length; i++)
      {
        if (i % 2 == 1)
        {
          string str = arr[i];
          string[] arr2 = str.Split(';');
          foreach (string s in arr2)
          {
            string ss = s;
            ss = ss.Trim();
            if (string.Compare(ss, "*.*") != 0)
              resList.Add(ss);
          }
        }
      }
      return resList;
    }
    /// <summary>
    /// Turns a wildcard mask into an anchored, case-insensitive regex. Example: "*.doc" becomes
    /// ^.*[.]doc$, which matches "C:\a\Report.DOC" but not "report.docx".
    /// </summary>
    bool FitsMask(string fileName, string fileMask)
    {
      System.Text.RegularExpressions.Regex mask = new System.Text.RegularExpressions.Regex('^' + fileMask.Replace(".", "[.]").Replace("*", ".*").Replace("?", ".") + '$', System.Text.RegularExpressions.RegexOptions.IgnoreCase);
      return mask.IsMatch(fileName);
    }

    /// <summary>
    /// Starts the recent-files thread, and the detection thread as well when autodetection is on.
    /// The flag is set first so the recent-files thread knows whether it must resume the page
    /// itself.
    /// </summary>
    private void pFiles_bDetect_Click(object sender, EventArgs e)
    {
      try
      {
        pFiles_dgvFiles.Enabled = false;
        _detectAfterRecent = Recoverer.Wrapper.IsAutodetectEnable();
        StartGetRecentFilesThread();
        if (_detectAfterRecent)
        {
          m_Thread = new Thread(ThreadProcDetectFiles);
          m_Thread.Name = "ThreadProcDetectFiles";
          m_Thread.Start();
        }
      }
      catch (Exception ex)
      {
        Log(Installation.LogType.error, "pFiles_bDetect_Click exception:" + ex.Message + " " + ex.StackTrace);
      }
    }
    private Thread _recentFilesThread;
    private bool _detectAfterRecent;
    /// <summary>
    /// The thread is stored before it starts so ThreadProcDetectFiles can Join it.
    /// </summary>
    void StartGetRecentFilesThread()
    {
      Thread t = new Thread(ThreadProcGetRecentFiles);
      t.Name = "GetRecentFilesThread";
      _recentFilesThread = t;
      SuspendPanel();
      t.Start();
    }

    /// <summary>
    /// Adds recent documents whose names match any supported extension; break stops at the first
    /// matching mask so a file is added once. When no detection follows, it resumes the page
    /// itself.
    /// </summary>
    private void ThreadProcGetRecentFiles()
    {
      System.Collections.Generic.List<string> recentFilesList = Misc.GetRecentDocsList();
      if (recentFilesList != null)
      {
        System.Collections.Generic.List<string> exts = GetSupportedExtensions();
        if (exts != null)
        {
          foreach (string file in recentFilesList)
            for (int i = 0; i < exts.Count; i++)
            {
              if (FitsMask(file, exts[i]))
              {
                bIsAutoFiles = true;
                AddFileToList(file, -1);
                break;
              }
            }
        }
        // Runs only when a recent-documents list was returned and no detection will follow. The
        // status, resume and "no files" warning are posted here.
        if (!_detectAfterRecent)
        lock (this)
        {
          DelegateFunc del = delegate()
          {
            SetStatusLabel(pFiles_ReadyStatusText);
            ResumePanel();
            if (!Recoverer.Wrapper.IsAutodetectEnable())
            {
              if (!bIsAutoFiles)
                pFiles_AutoDetectInfo = AddMessage(Wizard.Page.Message.Type.Warning, NoFilesDetectedText, pFiles_AutoDetectInfo, wizard.currentpage);
              wizard.Draw();
            }
          };
          BeginInvoke(del);
        }
      }
      // Posted whenever no detection follows, even when the recent list was null. In that case it
      // alone re-enables navigation, the add buttons and the grid, without ResumePanel.
      if (!_detectAfterRecent)
      lock (this)
      {
        DelegateFunc del = delegate()
        {
          wizard.status = Wizard.Status.Running;
          wizard.EnableButtons(true);
          wizard.SetWaitCursor(false);
          pFiles_bAddFiles.Enabled = true;
          pFiles_bAddFolder.Enabled = true;
          pFiles_dgvFiles.Enabled = true;
          pFiles_dgvFiles.Focus();

        };
        BeginInvoke(del);
      }
    }
    /// <summary>
    /// Appends exception details to a log named after the executable. The path is relative, so the
    /// file lands in the current working directory.
    /// </summary>
    public static void log_error(Exception ex)
    {
      String strFilePath = Application.ExecutablePath;
      string tmpName = Path.GetFileNameWithoutExtension(strFilePath) + ".log";
      using (StreamWriter sw = new StreamWriter(tmpName, true))
      {
      sw.WriteLine(DateTime.Now.ToString());
      string sErrorTime = "Exception Type: " + ex.GetType().ToString();
      sw.WriteLine(sErrorTime);
      sErrorTime = "Source: " + ex.Source.ToString();
      sw.WriteLine(sErrorTime);
      sErrorTime = "Message: " + ex.Message;
      sw.WriteLine(sErrorTime);
      sErrorTime = "Target Site: " + ex.TargetSite;
      sw.WriteLine(sErrorTime);
      sErrorTime = "Stack Trace: " + ex.StackTrace;
      sw.WriteLine(sErrorTime);
      sw.Flush();
      sw.Close();
      }
    }
    /// <summary>
    /// Lists every path in _limit, one per line, each followed by a newline, in the backup-reminder
    /// text box.
    /// </summary>
    private void UpdateBackupReminder()
    {
      pBackup_tFiles.Text = "";
      string tmp = "";
      foreach (FileToRecover file in _limit.Items)
      {
        tmp += file.Path + Environment.NewLine;
      }
      pBackup_tFiles.Text = tmp;
    }
    /// <summary>
    /// Adds files matching each pattern in the directory, then recurses into subfolders when
    /// withSub is set. An exception in any folder is logged and ends only that call with false; the
    /// caller's loop ignores the result and goes on to the next subfolder.
    /// </summary>
    private bool CollectFiles(string directory, bool withSub, List<string> ext)
    {
      try
      {
        for (int i = 0; i < ext.Count; i++)
        {
          string[] filesToAdd = Directory.GetFiles(directory, ext[i]);
          for (int j = 0; j < filesToAdd.Length; j++)
            AddFileToList(filesToAdd[j], -1);
        }
        if (withSub)
        {
          string[] subDirs = Directory.GetDirectories(directory);
          for (int i = 0; i < subDirs.Length; i++)
            CollectFiles(subDirs[i], withSub, ext);
        }
        return true;
      }
      catch (Exception ex)
      {
        Log(Installation.LogType.error, ex.Message);
      }
      return false;
    }
    private void pSave_bSelDifferentFolder_Click(object sender, EventArgs e)
    {
      FolderBrowserSimple fb = new FolderBrowserSimple();
      // The dialog starts in the user's documents folder; an empty result means cancel and leaves
      // OutDirectory unchanged.
      string SelectedFolder = fb.SelectFolder(SelteraResources.General.FolderDialogTitle, Environment.GetFolderPath(Environment.SpecialFolder.Personal), _parentUI.Handle, "");
      if (!string.IsNullOrEmpty(SelectedFolder))
      {
        // Trailing backslashes are trimmed and exactly one is added back, so both "C:\Out" and
        // "C:\Out\\" become "C:\Out\".
        SelectedFolder = SelectedFolder.TrimEnd(new char[] { '\\' });
        SelectedFolder += "\\";
        OutDirectory = SelectedFolder;
        pSave_rOutFolder.Text = OutDirectory;
      }
      pFooter_bNext.Focus();
    }
    /// <summary>
    /// Removes the first entry with the same path, ignoring case, from both _limit and _gridFiles.
    /// It then recomputes _limit's result and rebuilds messages and problem-file selection from the
    /// new notes.
    /// </summary>
    private void RemoveFileFromList(FileToRecover ftr)
    {
      string fileName = ftr.Path;
      foreach (FileToRecover f in _limit.Items)
      {
        if (string.Compare(f.Path, fileName, StringComparison.OrdinalIgnoreCase) == 0)
        {
          // The loop breaks right after removal, so the enumeration never goes on over the changed
          // collection.
          _limit.RemoveFileToRecover(f.Path);
          break;
        }
      }
      foreach (FileToRecover f in _gridFiles)
      {
        if (string.Compare(f.Path, fileName, StringComparison.OrdinalIgnoreCase) == 0)
        {
          _gridFiles.Remove(f);
          break;
        }
      }
      List<NormalState> notes = new List<NormalState>();
      _pFilesLimitResult = _limit.GetResult(ref notes);
      if (_gridFiles.Count == 0)
        pFiles_bRemoveFiles.Enabled = false;
      ShowMessages(notes);
      SelectProblemFiles(notes);

      wizard.Draw();
    }
    /// <summary>
    /// Associated rows cannot be deleted on their own; the deletion is cancelled. Deleting a source
    /// row first removes its associated files, then the source itself.
    /// </summary>
    private void pFiles_dgvFiles_UserDeletingRow(object sender, System.Windows.Forms.DataGridViewRowCancelEventArgs e)
    {
      pFiles_dgvFiles.Focus();
      DataGridViewRow row = e.Row;
      FileToRecover file = (FileToRecover)row.Tag;
      if (file.IsAssociated)
      {
        e.Cancel = true;
        return;
      }
      RemoveAssociatedFilesFromList(file);
      RemoveFileFromList(file);
      pFiles_dgvFiles.Focus();
    }

    /// <summary>
    /// Rebuilds the page messages from _limit's notes: tips for Normal notes, warnings for known
    /// warning sub-states, then errors. Tips are removed again from the page if any error is
    /// present.
    /// </summary>
    private void ShowMessages(List<NormalState> list)
    {
      // Records whether the previous message set held no error, before ClearMessages drops it.
      bool res = true;
      foreach (Wizard.Page.Message msg in _messageList)
      {
        if (msg.type == Wizard.Page.Message.Type.Error)
        {
          res = false;
          break;
        }
      }

      ClearMessages();
      foreach (NormalState ns in list)
      {
        if (ns.Type == NoteType.Normal)
        {
          _messageList.Add(wizard.currentpage.AddMessage(Wizard.Page.Message.Type.Tip, ns.Title));
        }
      }

      string msgText;
      foreach (NormalState ns in list)
      {
        if (ns.Type == NoteType.Warning)
        {
          msgText = "";
          WarningState ws = (WarningState)ns;
          switch (ws.SubState)
          {
            case WarningSubSate.Network: msgText = pFiles_NetworkWarningText; break;
            case WarningSubSate.Extension: msgText = pFiles_ExtensionWarningText; break;
            case WarningSubSate.NeedCheckProduct: msgText = SelteraResources.Warnings.NeedCheckRecoveryProductMsg; break;
            // Warning sub-states without a mapped text produce no message.
            default: msgText = string.Empty; break;
          }
          if (!string.IsNullOrEmpty(msgText))
            _messageList.Add(wizard.currentpage.AddMessage(Wizard.Page.Message.Type.Warning, msgText));
        }
      }

      bool hasError = false;
      string errMessage;
      foreach (NormalState ns in list)
      {
        if (ns.Type == NoteType.Error)
        {
          hasError = true;
          errMessage = "";
          ErrorState es = (ErrorState)ns;
          switch (es.SubState)
          {
            case ErrorSubSate.PathTooLong: errMessage = pFiles_FileNameTooLongErrorText; break;
            default: errMessage = ns.Title; break;
          }
          // Only the first error gets the recorded res flag; later errors get false.
          _messageList.Add(wizard.currentpage.AddMessage(Wizard.Page.Message.Type.Error, errMessage, res));
          res = false;
        }
      }
      if (hasError)
      {
        foreach (Wizard.Page.Message msg in _messageList)
          if (msg.type == Wizard.Page.Message.Type.Tip)
            wizard.currentpage.RemoveMessage(msg);
      }
    }
    /// <summary>
    /// In a suite the custom-options page follows the product of the only selected file and is left
    /// alone when the count is not exactly one; otherwise it follows the installation's product.
    /// </summary>
    private void pMode_rCustom_CheckedChanged(object sender, EventArgs e)
    {
      if (_inst.IsSuite)
      {
        if (_limit.Items.Count == 1)
          ShowOptions(_limit.Items[0].RecoveryProduct);
      }
      else ShowOptions(_inst.CurrentProduct);
    }

    /// <summary>
    /// Shows the product's option page only while Custom mode is checked. Types without a page in
    /// GetOptionPage yield null, and nothing changes.
    /// </summary>
    private void ShowOptions(string product)
    {
      Wizard.Page customOptions = this.GetOptionPage(OptionsProvider.GetOptionsType(product));
      if (customOptions != null)
      {
        customOptions.visible = this.pMode_rCustom.Checked;
        wizard.DrawHeader();
        wizard.Draw();
      }
    }

    private Wizard.Page GetOptionPage(OptionsProvider.CustomOptionsType type)
    {
      Wizard.Page res = null;
      switch (type)
      {
        case OptionsProvider.CustomOptionsType.ESR:
          res = wizard.GetPage(pOptionsEsr);
          break;
        case OptionsProvider.CustomOptionsType.MSR:
          res = wizard.GetPage(pOptionsMsr);
          break;
        case OptionsProvider.CustomOptionsType.OLR:
          res = wizard.GetPage(pOptionsOlr);
          break;
        case OptionsProvider.CustomOptionsType.ORA:
          res = wizard.GetPage(pOptionsOra);
          break;
        case OptionsProvider.CustomOptionsType.UOL:
          res = wizard.GetPage(pOptionsUol);
          break;
      }
      return res;
    }
    /// <summary>
    /// Item 0 acts as "select all". Checking it copies its state to every other item, and changing
    /// another item sets item 0 to whether all others are checked. Next is enabled while any item
    /// is checked. Example: [All, A, B] with B unchecked clears All, and Next stays on because A is
    /// checked.
    /// </summary>
    private void pOptionsEsr_lvFolders_ItemChecked(object sender, ItemCheckedEventArgs e)
    {
      // Setting Checked in code raises this event again, and FirstCheck makes those nested calls
      // return at once. If it were not reset at the end, later user clicks would be ignored.
      if (!FirstCheck)
        FirstCheck = true;
      else
        return;
      bool b1 = true;
      bool b2 = false;
      ListViewItem item = e.Item;
      if (item == this.pOptionsEsr_lvFolders.Items[0])
      {
        for (int i = 1; i < pOptionsEsr_lvFolders.Items.Count; i++)
        {
          if (this.pOptionsEsr_lvFolders.Items[i].Checked != this.pOptionsEsr_lvFolders.Items[0].Checked)
          {
            this.pOptionsEsr_lvFolders.Items[i].Checked = this.pOptionsEsr_lvFolders.Items[0].Checked;
          }
        }
      }
      else
      {
        for (int i = 1; i < this.pOptionsEsr_lvFolders.Items.Count; i++)
        {
          if (!this.pOptionsEsr_lvFolders.Items[i].Checked)
          {
            b1 = false;
          }
        }
        this.pOptionsEsr_lvFolders.Items[0].Checked = b1;
      }
      for (int i = 0; i < this.pOptionsEsr_lvFolders.Items.Count; i++)
      {
        if (this.pOptionsEsr_lvFolders.Items[i].Checked) b2 = true;
      }
      wizard.bNext.Enabled = b2;
      FirstCheck = false;
    }
    #region Options event handlers
    private void pOptionsEsr_chkLowLevel_CheckedChanged(object sender, EventArgs e)
    {
      // Casts _CustomOptions straight to ESROptionsSet without the type check used by the MSR
      // handlers.
      ESROptionsSet esr = (ESROptionsSet)_CustomOptions;
      esr.LowLevel = pOptionsEsr_chkLowLevel.Checked;
    }
    private void pOptionsEsr_chkDisk_CheckedChanged(object sender, EventArgs e)
    {
      ESROptionsSet esr = (ESROptionsSet)_CustomOptions;
      esr.ForceDisk = pOptionsEsr_chkDisk.Checked;
    }
    private void pOptionsEsr_cbMessageClass_SelectedIndexChanged(object sender, EventArgs e)
    {
      ESROptionsSet esr = (ESROptionsSet)_CustomOptions;
      esr.choosenType = pOptionsEsr_cbMessageClass.Items[pOptionsEsr_cbMessageClass.SelectedIndex].ToString();
    }

    private void pOptionsMsr_chkSearch_CheckedChanged(object sender, EventArgs e)
    {
      // The MSR handlers do nothing unless the current options are an MSR set, so they are
      // harmless while another product's options are active.
      if (_CustomOptions == null) return;
      if (_CustomOptions.Type != OptionsProvider.CustomOptionsType.MSR) return;
      MSROptionsSet msr = (MSROptionsSet)_CustomOptions;
      msr.SearchDeleted = pOptionsMsr_chkSearch.Checked;
    }
    private void pOptionsMsr_Fix_CheckedChanged(object sender, EventArgs e)
    {
      if (_CustomOptions == null) return;
      if (_CustomOptions.Type != OptionsProvider.CustomOptionsType.MSR) return;
      MSROptionsSet msr = (MSROptionsSet)_CustomOptions;
      msr.FixComp = pOptionsMsr_Fix.Checked;
    }
    private void pOptionsMsr_bBackupBrowse_Click(object sender, EventArgs e)
    {
      if (_CustomOptions == null) return;
      if (_CustomOptions.Type != OptionsProvider.CustomOptionsType.MSR) return;
      MSROptionsSet msr = (MSROptionsSet)_CustomOptions;
      OpenFileDialog dlg = new OpenFileDialog();
      dlg.Title = MSRDBFileCaption;
      dlg.FileName = "";
      dlg.Filter = MSRDBFileFilter;
      dlg.DefaultExt = "";
      // The option value and its text box change only on OK; cancelling keeps the previous file.
      if (dlg.ShowDialog() == DialogResult.OK)
      {
        pOptionsMsr_tBackup.Text = dlg.FileName;
        msr.BackupFile = dlg.FileName;
      }
    }
    private void pOptionsMsr_bLogBrowse_Click(object sender, EventArgs e)
    {
      if (_CustomOptions == null) return;
      if (_CustomOptions.Type != OptionsProvider.CustomOptionsType.MSR) return;
      MSROptionsSet msr = (MSROptionsSet)_CustomOptions;
      OpenFileDialog dlg = new OpenFileDialog();
      dlg.Title = MSRLogFileCaption;
      dlg.FileName = "";
      dlg.Filter = MSRLogFileFilter;
      dlg.DefaultExt = "";
      if (dlg.ShowDialog() == DialogResult.OK)
      {
        pOptionsMsr_tLog.Text = dlg.FileName;
        msr.LogFile = dlg.FileName;
      }
    }
    private void pOptionsMsr_bKeyBrowse_Click(object sender, EventArgs e)
    {
      if (_CustomOptions == null) return;
      if (_CustomOptions.Type != OptionsProvider.CustomOptionsType.MSR) return;
      MSROptionsSet msr = (MSROptionsSet)_CustomOptions;
      OpenFileDialog dlg = new OpenFileDialog();
      dlg.Title = MSRKeyFileCaption;
      dlg.FileName = "";
      dlg.Filter = MSRKeyFileFilter;
      dlg.DefaultExt = "";
      if (dlg.ShowDialog() == DialogResult.OK)
      {
        pOptionsMsr_tKey.Text = dlg.FileName;
        msr.KeyFile = dlg.FileName;
      }
    }
    #endregion
    /// <summary>
    /// Collects nodes by state image: index 1 is taken whole without looking at its children, and
    /// index 2 is descended into. Any other index is skipped. The return value is always 0; the
    /// result is the nodes list.
    /// </summary>
    private int GetCheckedTreeItems(TreeView tv, TreeNode parentNode, ref List<TreeNode> nodes)
    {
      if (parentNode.StateImageIndex == 1)
      {
        nodes.Add(parentNode);
        return 0;
      }
      for (int i = 0; i < parentNode.Nodes.Count; i++)
      {
        TreeNode childNode = parentNode.Nodes[i];
        if (childNode.StateImageIndex == 1)
          nodes.Add(childNode);
        else if (childNode.StateImageIndex == 2)
          GetCheckedTreeItems(tv, childNode, ref nodes);
      }
      return 0;
    }
    #region Collect custom options
    /// <summary>
    /// Returns -1 when the current options are missing or not a PIR set and 0 after setting them.
    /// _RecoverInBMP is always set to false here.
    /// </summary>
    private int CollectPIROptions()
    {
      if (_CustomOptions == null) return -1;
      if (_CustomOptions.Type != OptionsProvider.CustomOptionsType.PIR) return -1;
      PIROptionsSet pir = (PIROptionsSet)_CustomOptions;
      pir._RecoverInBMP = false;
      return 0;
    }
    /// <summary>
    /// Copies every Oracle option control into the ORA set; -1 means no ORA options are active.
    /// </summary>
    private int CollectOraOptions()
    {
      if (_CustomOptions == null) return -1;
      if (_CustomOptions.Type != OptionsProvider.CustomOptionsType.ORA) return -1;
      ORAOptionsSet ora = (ORAOptionsSet)_CustomOptions;
      ora._LobOutput = pOptionsOra_tLobspath.Text;
      ora._searchLost = pOptionsOra_chkSearchLost.Checked;
      ora._searchDamaged = pOptionsOra_chkSearchDamaged.Checked;
      ora._searchMissed = pOptionsOra_chkSearchMissed.Checked;
      ora._fixDamaged = pOptionsOra_chkFixDamaged.Checked;
      ora._fixDeleted = pOptionsOra_chkFixDeleted.Checked;
      ora._fixFromAll = pOptionsOra_rFromAll.Checked;
      ora._fixFromSource = pOptionsOra_rOnlySource.Checked;
      ora._fixFromTable = pOptionsOra_rOnlyTable.Checked;
      ora._DataFilesExt = pOptionsOra_cbDataFilesExtansion.Text;
      // A halt size of 0 is stored unless the halt box is checked, in which case the max-size
      // control's value is used.
      ora._HaltSize = 0;
      if (pOptionsOra_chkHalt.Checked)
        ora._HaltSize = (long)pOptionsOra_tMaxSize.Value;
      return 0;
    }
    #endregion
  }
}

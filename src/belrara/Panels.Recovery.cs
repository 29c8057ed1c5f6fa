/*
 * Drives the file list page, the report page and the footer buttons of the recovery wizard. Chosen
 * files flow through StartAddFilesToListThread, which suspends the panel, to
 * ThreadProcAddFilesToList on a worker thread. That thread calls AddFileToList for each path and
 * marshals each grid insert to the UI thread with Invoke, then resumes the panel through
 * CallEndAddFilesToList. _gridFiles holds the FileToRecover objects in the same order as the grid
 * rows, and SelectProblemFiles relies on that index match. NeedCancelAddingFiles, set by the
 * cancel button, makes the worker skip the paths that remain. OnEndRecover records the outcome of
 * a recovery in wizard.Result.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace belrara
{
    internal partial class Panels : UserControl
    {
        /// <summary>
        /// Calls when Next button pressed on Report page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pReport_Next(object sender, EventArgs e)
        {
            // The same handler can fire for other pages, so it acts only when the report page is
            // current.
            if (wizard.currentpage.controls != pReport) return;

            // InvokeOnClick raises the Click event of wizard.bCancel, so Next on the report page
            // acts as if that button had been pressed.
            this.InvokeOnClick(wizard.bCancel, null);
        }

        /// <summary>
        /// Records the recovery outcome and always sets the status to Success, whatever code is.
        /// WizardNeedExec becomes true only when code is 0, the product is in the list below (qbr
        /// only outside a suite) and exactly one file is listed. For example, code 0, "ora" and one
        /// file give "path;ora" and true, while two files give false.
        /// </summary>
        private void OnEndRecover(string path, int code, String lastRecoveryProduct)
        {
            WriteEndRecoverInfo();
            wizard.status = Wizard.Status.Success;

            wizard.Result.Ended = true;
            wizard.Result.WizardNeedExec = false;

            wizard.Result.RecoveryResult = code;

            if (code == 0) //recover success
            {
                wizard.Result.WizardResultString = path + ";" + lastRecoveryProduct;
                
                // The product handles are compared with case, so they must arrive in lower case to
                // match.
                if (lastRecoveryProduct == "msr" 
                    || lastRecoveryProduct == "ibr" 
                    || lastRecoveryProduct == "lnr"
                    || lastRecoveryProduct == "ora"
                    || lastRecoveryProduct == "myr"
                    || lastRecoveryProduct == "sar"
                    || ((lastRecoveryProduct == "qbr") && (_inst.IsSuite == false)))
                {
                    if (wizard.Result.RecoveryResult == 0)
                        if (_limit.Items.Count == 1)
                            wizard.Result.WizardNeedExec = true;
                }
            }

            // wizard.Result is filled in even if another page is current, but the completion UI is
            // only updated on the report page.
            if (wizard.currentpage.controls != pReport) return;
            wizard.OnProcessingComplete();
            this.pFooter_bCancel.Enabled = false;
        }

        private void pFooter_bPrevious_Click(object sender, EventArgs e)
        {
            wizard.Previous();
        }

        /// <summary>
        /// While recovery is executing, the user is asked to confirm first. Yes with a live wrapper
        /// sets the break and termination flags and returns without closing, No marks the cancel as
        /// pending and returns, and Yes without a wrapper falls through to the cleanup at the end.
        /// When not executing, the tool is flagged to stop if possible and the wizard is cancelled.
        /// </summary>
        private void pFooter_bCancel_Click(object sender, EventArgs e)
        {
            if (wizard.status == Wizard.Status.Executing)
            {
                // Each Resource call gets fallback text that is used when the resource path gives
                // nothing.
                string text = _inst.Resource(@"App/Resources/ui/Wizard/Cancel/Recover/MessageBody/Text", "Are you sure want to cancel?");
                string caption = _inst.Resource(@"App/Resources/ui/Wizard/Cancel/Recover/MessageCaption/Text", "Confirm ");
                DialogResult d = MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (d == DialogResult.Yes)
                {
                    //reset need prompt ui for cancelling now
                    wizard.NeedCancelEvent = false;

                    if ((Recoverer != null) && (Recoverer.Wrapper != null))
                    {
                        Log(Installation.LogType.warning, "pFooter_bCancel_Click: Try to cancel Recovery");
                        Recoverer.Wrapper._BreakFlag = true;

                        //sets termination flag - thread will be terminated in read/write recovery cycle
                        TerminateRecover = true;
                        return;
                    }
                }
                else
                {
                    //handles cancelling later - user choose NO
                    wizard.NeedCancelEvent = true;
                    return;
                }
            }
            else
            {
                //abort tool
                if ((Recoverer != null) && (Recoverer.Wrapper != null))
                    Recoverer.Wrapper._BreakFlag = true;

                //Close forms
                wizard.Cancel();
            }

            // Makes ThreadProcAddFilesToList skip the paths it has not yet added.
            NeedCancelAddingFiles = true;
            wMessages.ContextMenuStrip = null;
        }

        private void pFooter_bHelp_Click(object sender, EventArgs e)
        {
        }

        private void pFooter_Recover_bHelp_Click(object sender, EventArgs e)
        {
            // do nothing
        }

        #region pFiles event handlers
        /// <summary>
        /// Opens a multi-select file dialog and, on OK, adds the chosen files on a background
        /// thread. In a suite the filter is rebuilt each time from the sub-products. Multiselect is
        /// switched off again afterwards, whatever the dialog result.
        /// </summary>
        public void pFiles_bAddFiles_Click(object sender, EventArgs e)
        {
            #region ShowOpenFileDialog
            openFileDialog.Title = FileCaption;

            if (_inst.IsSuite)
            {
                FileFilter = GetSuiteFileFilter();
            }

            openFileDialog.Filter = FileFilter;

            openFileDialog.Multiselect = true;
            openFileDialog.FileName = string.Empty;

            string originalDir = Environment.CurrentDirectory;
            openFileDialog.InitialDirectory = _inst.LastOpenDirectory;

            DialogResult dr = openFileDialog.ShowDialog();

            if (dr == DialogResult.OK)
            {
                // The dialog can change the process's current directory, so the directory saved
                // before it opened is put back.
                Environment.CurrentDirectory = originalDir;

                // With several files selected, FileName is the first of them, so the next dialog
                // opens in that file's folder.
                _inst.LastOpenDirectory = Path.GetDirectoryName(openFileDialog.FileName);

                //start add files to the list in another thread
                StartAddFilesToListThread(openFileDialog.FileNames);
            }

            pFooter_bNext.Focus();
            openFileDialog.Multiselect = false;

            #endregion ShowOpenFileDialog
        }

        private void StartAddFilesToListThread(string[] fileNames)
        {
            Thread thread = new Thread(this.ThreadProcAddFilesToList);
            thread.Name = "AddFilesToListThread";

            // The panel is suspended before the thread starts, and CallEndAddFilesToList resumes
            // it when the thread ends.
            this.SuspendPanel();
            thread.Start(fileNames);
        }

        /// <summary>
        /// Adds the paths one by one in the order the dialog returned them. The cancel flag is
        /// checked before each path, so a cancel skips the rest, but the end callback still runs.
        /// </summary>
        private void ThreadProcAddFilesToList(object fileNames)
        {
            string[] paths = (string[])fileNames;

            //sequential adding :( - need adding order of calling File Dialog to grid
            foreach (string path in paths)
            {
                if (this.NeedCancelAddingFiles == false)
                {
                    AddFileToList(path);
                }
            }

            CallEndAddFilesToList();
        }

        private void CallEndAddFilesToList()
        {
            MethodInvoker invoker = new MethodInvoker(delegate
            {
                this.SetStatusLabel(pFiles_ReadyStatusText);
                this.ResumePanel();
            });

            // Invoke blocks the worker until the status label is updated and the panel is resumed
            // on the UI thread.
            pFiles_dgvFiles.Invoke(invoker);
        }

        /// <summary>
        /// Builds the suite's open-file filter. Each sub-product's filter resource is joined with
        /// "|", the trailing bar is dropped and each exact "All Files (*.*)|*.*" is removed. The
        /// result is put in the current product's filter format at {0}, and the leftover empty
        /// segments are collapsed. For example, "A|*.a|All Files (*.*)|*.*" and "B|*.b" become
        /// "A|*.a||B|*.b", which the regex turns into "A|*.a|B|*.b".
        /// </summary>
        private string GetSuiteFileFilter()
        {
            Log(Installation.LogType.info, "Getting suite file filter...");
            string fileFilter = "";
            string subProductFilters = "";

            foreach(string subProduct in _inst.SuiteProducts())
            {  
                // The ORProduct is built here only so its handle can be logged.
                ORProduct p = new ORProduct(_inst, subProduct);
                subProductFilters += _inst.Resource("App/Resources/DllStrings/" 
                    + subProduct + "/openFileDialog/FileFilter", "") + "|";

                Log( Installation.LogType.info, 
                    String.Format("product=[{0}]; productFilters=[{1}]", p.Handle, subProductFilters));
            }       
      
            // last element must be added w/o |
            subProductFilters = subProductFilters.Remove(subProductFilters.Length - 1);
                 
            // replace duplicated "All Files" tag
            string allFilesPtrn = "All Files (*.*)|*.*"; // case sensitive
            subProductFilters = subProductFilters.Replace(allFilesPtrn, "");
            Log(Installation.LogType.info, String.Format("Deleted duplicates. productFilters=[{0}]", subProductFilters));

            fileFilter = String.Format(_inst.Resource("App/Resources/DllStrings/" + 
                _inst.CurrentProduct + "/openFileDialog/FileFilter", ""), subProductFilters);

            // The pattern matches a bar, optional whitespace and one or more further bars, so both
            // "||" and "| ||" become a single "|".
            Regex re2 = new Regex(@"\|\s*\|+");
            fileFilter = re2.Replace(fileFilter, "|");  

            Log(Installation.LogType.info, String.Format("Result filter=[{0}]", fileFilter));
            return fileFilter;
        }

        // more general form of IsFileInList (recently IsFileInQueue) which takes a list argument and
        // is called by IsFileInQueue
        private bool IsFileInList(string path, List<FileToRecover> list)
        {
            // Paths are compared without regard to case, so "C:\A.db" matches "c:\a.DB". The
            // search stops at the first match. Monitor locks are reentrant, so the outer lock on
            // the same list in AddFileToList does not block this one.
            lock (list)
            {
                foreach (FileToRecover file in list)
                {
                    if (String.Compare(file.Path, path, true) == 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Adds a file to the list unless it is already there
        /// </summary>
        /// <param name="openPath"></param>
        /// <param name="rowIndex"></param>
        private void AddFileToList(string openPath, int rowIndex = -1)
        {
            // _limit.CreateFileToRecover checks if file already exists - recently or in FilesToAdd list
            // reason: the same file can be recently loaded in add list, and by Files Control and ORDisk plugin

            bool fileIsOnTheQueue;
            // Runs on the worker thread. A path already present in _gridFiles, by the
            // case-insensitive test, is skipped without any status change.
            lock (_gridFiles)
            {
                fileIsOnTheQueue = IsFileInList(openPath, _gridFiles);
            }

            if (fileIsOnTheQueue) return;

            FileToRecover file;

            this.SetStatusLabel(string.Format(pFiles_AddingFileStatusText, openPath));

            Log(Installation.LogType.info, "Creating file to recover object...");
            // A null result means no object could be made for the path, and the path is skipped
            // silently.
            file = _limit.CreateFileToRecover(openPath);
            
            if (file == null) return;
            try
            {
                Log(Installation.LogType.info, "Object created, adding to grid...");

                MethodInvoker filesInvoker = null;
                if (filesInvoker == null)
                    filesInvoker = delegate
                    {
                        Log(Installation.LogType.info, String.Format("Delegate starts...File=[{0}]", (file == null) ? "null" : file.ToString()));
                        try 
                        { 
                            this.AddFileToGrid(file, rowIndex); 
                        }
                        catch(Exception exc)
                        {
                            Log(Installation.LogType.info, String.Format("Exception while executing delegate.\n{0}\n{1}\n{2}", exc, exc.Message, exc.StackTrace));
                            // The exception is logged and rethrown. Invoke passes it back to this
                            // worker thread, where the outer catch logs it and associated files
                            // are not added.
                            throw;
                        }
                    };

                Log(Installation.LogType.info, "Before invoking...");
                // Invoke is synchronous, so the main row is in the grid before its associated
                // files are added with the same rowIndex. A rowIndex of -1 means append.
                this.Invoke(filesInvoker);

                AddAssociatedFilesToList(file, rowIndex);
            }
            catch (Exception e)
            {
                Log(Installation.LogType.error, String.Format("Error while adding file to list.\nFile: {0}\nMessage: {1}\nStack: {2}", openPath, e.Message, e.StackTrace));
            }
        }

        /// <summary>
        /// Removes each tracked message from the current page, then empties the tracking list so
        /// the same messages are not removed twice.
        /// </summary>
        private void ClearMessages()
        {
            foreach (Wizard.Page.Message msg in _messageList)
            {
                wizard.currentpage.RemoveMessage(msg);
            }
            _messageList.Clear();
        }

        /// <summary>
        /// Show messages if all not valid files
        /// </summary>
        private void ProcessFilesErrors()
        {
            // With files present, it enables Remove and drops the empty-list and error messages.
            // It then asks _limit for its state list, shows those messages and selects the problem
            // rows. With no files, it shows one error message, marks the page invalid and returns
            // without asking _limit.
            List<NormalState> limitList = new List<NormalState>();

            if (_gridFiles.Count > 0)
            {
                this.pFiles_bRemoveFiles.Enabled = true;

                wizard.currentpage.RemoveMessage(this.pFiles_Error);
                this.pFiles_Error = null;

                if (this.pFiles_ListIsEmpty != null)
                {
                    wizard.currentpage.RemoveMessage(this.pFiles_ListIsEmpty);
                    this.pFiles_ListIsEmpty = null;
                }
            }
            else // List is empty without errors
            {
                this.pFiles_bRemoveFiles.Enabled = false;

                // an error have to be added
                if (this.pFiles_Error != null)
                {
                    // Any existing error is removed first, so exactly one fresh error message is
                    // left.
                    wizard.currentpage.RemoveMessage(this.pFiles_Error);
                    this.pFiles_Error = null;
                }

                if (this.pFiles_Error == null)
                {
                    this.pFiles_Error = wizard.currentpage.AddMessage(Wizard.Page.Message.Type.Error, NoFTRInFolderText);
                }

                wizard.currentpage.valid = false;
                wizard.Draw();
                return;
            }

            _pFilesLimitResult = _limit.GetResult(ref limitList);
            ShowMessages(limitList);
            SelectProblemFiles(limitList);
        }

        /// <summary>
        /// Clears the selection, then selects each row whose file note is an error, using index i
        /// for both _gridFiles and the grid rows. A CountLimit error selects every row except the
        /// first. For example, with three rows, rows 1 and 2 end up selected.
        /// </summary>
        private void SelectProblemFiles(IEnumerable<NormalState> list)
        {
            foreach (DataGridViewRow dr in this.pFiles_dgvFiles.Rows)
            {
                dr.Selected = false;
            }

            FileToRecover[] fileToRecoverList = _gridFiles.ToArray();

            for (int i = 0; i < _gridFiles.Count; i++)
            {
                if (fileToRecoverList[i].Note.Type == NoteType.Error)
                {
                    this.pFiles_dgvFiles.Rows[i].Selected = true;
                }
            }

            foreach (NormalState item in list)
            {
                ErrorState stateErr = item as ErrorState;
                if (stateErr != null)
                {
                    if (stateErr.SubState == ErrorSubSate.CountLimit)
                    {
                        // all item are problem
                        foreach (DataGridViewRow dr in this.pFiles_dgvFiles.Rows)
                        {
                            dr.Selected = true;
                        }

                        // but not the first one
                        this.pFiles_dgvFiles.Rows[0].Selected = false;
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread. The file goes into _gridFiles and the grid at the same position,
        /// which keeps list indexes equal to row indexes. Associated files are not registered with
        /// _limit. For a file already in the list, only RecoveryProduct on the passed object is
        /// reset to the empty product's handle.
        /// </summary>
        private void AddFileToGrid(FileToRecover ftr, int rowIndex = -1)
        {
            if (!ftr.IsInList(_gridFiles))
            {
                if (rowIndex == -1)
                {
                    _gridFiles.Add(ftr);
                }
                else
                {
                    _gridFiles.Insert(rowIndex, ftr);
                }
                
                DataGridViewRow row = PrepareRow(ftr);

                if (rowIndex == -1)
                {
                    AddRowToGrid(row);
                }
                else
                {
                    AddRowToGrid(row, rowIndex);
                }

                // 189229 ora associated alert causing recovery failure - cannot put into fr object
                if (!ftr.IsAssociated)
                {
                    _limit.AddFileToRecover(ftr);
                }
            }
            else
            {
                // 201739, if same file added from disk, RecoveryProduct property can be changed, so update it
                ftr.RecoveryProduct = Recoverer.EmptyProduct.Handle;
            }
        }

        /// <summary>
        /// Appends the row and adjusts its text. Once a file appears, the auto-detect info message
        /// is removed and its field cleared.
        /// </summary>
        private void AddRowToGrid(DataGridViewRow row)
        {
            Log( Installation.LogType.info, String.Format("Adding row to grid...") );

            this.pFiles_dgvFiles.Rows.Add(row);
            row.Selected = false;
            AdjustText(row);
            wizard.currentpage.RemoveMessage(pFiles_AutoDetectInfo);
            pFiles_AutoDetectInfo = null;
        }

        /// <summary>
        /// This is the insert form of the method above, placing the row at rowIndex with the same
        /// follow-up steps.
        /// </summary>
        private void AddRowToGrid(DataGridViewRow row, int rowIndex)
        {
            this.pFiles_dgvFiles.Rows.Insert(rowIndex, row);
            row.Selected = false;
            AdjustText(row);
            wizard.currentpage.RemoveMessage(pFiles_AutoDetectInfo);
            pFiles_AutoDetectInfo = null;
        }

        /// <summary>
        /// Returns null for a null file. Otherwise it fills the cells by index: path, date in
        /// column 2 unless MinValue, size in column 3 unless Int32.MinValue, type in column 4 and
        /// note in column 5. In a suite it also fills and detects the recovery product, then the
        /// output formats. The row's Tag holds the file.
        /// </summary>
        private DataGridViewRow PrepareRow(FileToRecover ftr)
        {
            Log(Installation.LogType.info, String.Format("PrepareRow starts...ftr=[{0}]", (ftr==null) ? "null" : ftr.ToString()));
            if (ftr == null)
            {
                return null;
            }

            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(this.pFiles_dgvFiles);

            // Path
            row.Cells[(int)ColumnNumbers.Path].Value = ftr.Path;

            // Date
            if ((ftr.Date != DateTime.MinValue))
            {
                // 188220 display datetime string
                row.Cells[2].Value = ftr.Date.ToShortDateString() + " " + ftr.Date.ToShortTimeString();
            }

            // Size
            if (ftr.Size != Int32.MinValue)
            {
                // Integer division by 1000 with grouping, so a Size of 1234567 gives "1,234 KB"
                // under an en-US culture.
                string strSize = String.Format("{0} KB", (ftr.Size / 1000).ToString("#,0", NumberFormatInfo.CurrentInfo));
                row.Cells[3].Value = strSize;
            }

            // Type
            row.Cells[4].Value = ftr.Type;

            // Supported Products
            ftr.RecoveryProduct = _inst.CurrentProduct; //must be assigned before because of error message handling with this property 

            if (_inst.IsSuite == true)
            {
                AddRecoveryProducts(row, Recoverer.RecoveryProductsList);

                Log(Installation.LogType.info, "Detecting recovery product...");
                // Because ftr is passed by ref, the detection can replace the object, and the Tag
                // set below holds whichever object is left.
                ORProduct product = Recoverer.DetectFileRecoveryProduct(ref ftr);

                // More than one supported product asks the user to check the choice, and none at
                // all gives a not-detected warning. Exactly one leaves the note as it was.
                if (ftr.SupportedProducts.Count > 1)
                {
                    WarningState ws = new WarningState();
                    ws.SubState = WarningSubSate.NeedCheckProduct;
                    ws.Description = String.Format(SelteraResources.Warnings.NeedCheckRecoveryProductNote, ftr.SupportedProducts.Count);
                    ftr.Note = ws;
                }
                else if (ftr.SupportedProducts.Count == 0)
                {
                    WarningState ws = new WarningState();
                    ws.SubState = WarningSubSate.ProductNotDetected;
                    ws.Description = SelteraResources.Warnings.ProductNotDetectedNote;
                    ftr.Note = ws;
                }

                row.Cells[(int)ColumnNumbers.RecoveryProduct].Value = product;
            }

            if (ftr.Note != null)
            {
                row.Cells[5].Value = ftr.Note.Description;
            }

            // adding Output Formats            
            AddOutputFormats(row);

            row.Tag = ftr;

            return row;
        }

        /// <summary>
        /// Fills the output-format combo cell with ORExtension objects, shown by Description and
        /// valued by Self. When the product column is visible, the formats follow the product
        /// chosen in that row; otherwise they follow the current product. The first format is then
        /// selected and the cell is customized for it.
        /// </summary>
        private void AddOutputFormats(DataGridViewRow row)
        {
            Log(Installation.LogType.info, "Adding output formats...");

            DataGridViewComboBoxCell cell = row.Cells[(int)ColumnNumbers.OutputFormat] as DataGridViewComboBoxCell;
            if (cell == null) return;

            cell.DisplayMember = "Description";
            cell.ValueMember = "Self";

            if (this.pFiles_dgvFiles.Columns[(int)ColumnNumbers.RecoveryProduct].Visible)
            {
                DataGridViewComboBoxCell rpCell = row.Cells[(int)ColumnNumbers.RecoveryProduct] as DataGridViewComboBoxCell;
                if (rpCell != null && rpCell.Value != null)
                {
                    ORProduct product = (ORProduct)rpCell.Value;

                    // by product
                    List<ORExtension> formatsList = GetOutputFormatsList(product.Handle);
                    object[] outputFormats = new object[formatsList.Count];
                    for (int i = 0; i < formatsList.Count; i++)
                    {
                        outputFormats[i] = formatsList[i];
                    }
                    cell.Items.AddRange(outputFormats);
                }
            }
            else  // format by current
            {
                List<ORExtension> formatsList2 = GetOutputFormatsList(); // current
                object[] outputFormats = new object[formatsList2.Count];

                for (int i = 0; i < formatsList2.Count; i++)
                {
                    outputFormats[i] = formatsList2[i];
                }
                cell.Items.AddRange(outputFormats);
            }

            cell.Value = cell.Items[0];
            Log(Installation.LogType.info, "Set value");

            ORExtension format = (ORExtension)cell.Value;

            // CustomizeFormatCell gets the cell by ref, so it can replace the cell reference held
            // here.
            CustomizeFormatCell(ref cell, format);
        }
        #endregion pFiles event handlers
    }
}

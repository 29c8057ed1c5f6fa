/*
 * Runs the wizard steps of a file recovery UI. Each page's Next or Previous handler checks the
 * page, collects options and marks the page valid or invalid. pFiles_Next builds the _limit queue
 * from the grid rows. pSave_Next or pAdditionalAdr_Next then calls StartRecoverThread, which
 * starts ThreadProcRecover on an STA thread. That thread reloads the wrapper for each file's
 * product and license, applies options, works out output paths, runs the recovery and reports
 * through the Call* methods, while an HTML report is written into a WebBrowser. Folder and mailbox
 * listings run on their own threads: results come back through BeginInvoke, and Previous handlers
 * raise the wrapper's _BreakFlag and wait on the provider's events.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Forms;
using static belrara.ui;
using ORRetCodeAnalyzer = Installation.ORRetCodeAnalyzer;

namespace belrara
{
    partial class Panels : UserControl
    {
        /// <summary>
        /// Replaces the browser's document with a fresh report page: a localized completion time,
        /// the product line, build stamps read from the UI executable and one recovery DLL, and the
        /// name of the license.
        /// </summary>
        void WriteReportHeader()
        {
            WebBrowser br = wizard.wMessages;
            // The charset meta tag is written back into the template field itself, so the stored
            // template is changed and not only this page.
            template = template.Replace("<head>", "<head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-16\"/>");
            string page = template + "<body><div class=\"page\" style=\"" + ReportPageClassStyle + "\">";
            DateTime RecoverCompleteTime = DateTime.Now;
            CultureInfo curCulture = Thread.CurrentThread.CurrentCulture;
            // The thread culture is switched only while the time is formatted, so month and day
            // names follow the product language; it is restored before any other text is added.
            Thread.CurrentThread.CurrentCulture = GetCulture(_inst.CurrentLanguage);
            string headerTimeFormat = ReportHederTimeFormat;
            string header = "<p>" + ReportHederName;
            header += "<br>";
            header += RecoverCompleteTime.ToString(headerTimeFormat);
            Thread.CurrentThread.CurrentCulture = curCulture;
            header += "<p>";
            header += ReportHeaderCreatedBy + " " + _inst.Resource("App/Resources/DllStrings/" + _inst.CurrentProduct + "/gen/Product", _inst.CurrentProduct);
            // Both stamps start as the current time but are only used when RetrieveLinkerTimestamp
            // reports success; on failure that part of the build string is simply left out.
            DateTime UltimaLinkerTimestamp = DateTime.Now;
            DateTime RecoveryLinkerTimestamp = DateTime.Now;
            headerTimeFormat = ReportHeaderBuildFormat;
            string sOreportsBuildInfo = "";
            string sStr = "";
            // Build info grows by segments, e.g. " / UI <time>" and then " / ABC <time>" for
            // product "abc", because the product code is uppercased.
            if (Misc.RetrieveLinkerTimestamp(Application.ExecutablePath, ref UltimaLinkerTimestamp, ref sStr))
            {
                sOreportsBuildInfo = sOreportsBuildInfo + " / UI " + UltimaLinkerTimestamp.ToString(headerTimeFormat);
            }
            // At most one recovery DLL adds a stamp. Demo recovery prefers "<product>dd.dll" over
            // "<product>demo.dll", and other licenses prefer "<product>df.dll" over
            // "<product>dll.dll". If neither file exists, only the UI stamp (if any) is shown.
            if (_recoverLicense == ui.LicenseVersion.DemoVersion)
            {
                string uFilePathDemo = _inst.ProductPath(_inst.CurrentProduct) + @"\" + _inst.CurrentProduct + "demo.dll";
                string uFilePathDD = _inst.ProductPath(_inst.CurrentProduct) + @"\" + _inst.CurrentProduct + "dd.dll";
                if (System.IO.File.Exists(uFilePathDD))
                {
                    if (Misc.RetrieveLinkerTimestamp(uFilePathDD, ref RecoveryLinkerTimestamp, ref sStr))
                        sOreportsBuildInfo += " / " + _inst.CurrentProduct.ToUpper() + " " + RecoveryLinkerTimestamp.ToString(headerTimeFormat);
                }
                else if (System.IO.File.Exists(uFilePathDemo))
                {
                    if (Misc.RetrieveLinkerTimestamp(uFilePathDemo, ref RecoveryLinkerTimestamp, ref sStr))
                        sOreportsBuildInfo += " / " + _inst.CurrentProduct.ToUpper() + " " + RecoveryLinkerTimestamp.ToString(headerTimeFormat);
                }

            }
            else
            {
                string uFilePath = _inst.ProductPath(_inst.CurrentProduct) + @"\" + _inst.CurrentProduct + "dll.dll";
                string uFilePathFull = _inst.ProductPath(_inst.CurrentProduct) + @"\" + _inst.CurrentProduct + "df.dll";

                if (System.IO.File.Exists(uFilePathFull))
                {
                    if (Misc.RetrieveLinkerTimestamp(uFilePathFull, ref RecoveryLinkerTimestamp, ref sStr))
                        sOreportsBuildInfo += " / " + _inst.CurrentProduct.ToUpper() + " " + RecoveryLinkerTimestamp.ToString(headerTimeFormat);
                }
                else if (System.IO.File.Exists(uFilePath))
                {
                    if (Misc.RetrieveLinkerTimestamp(uFilePath, ref RecoveryLinkerTimestamp, ref sStr))
                        sOreportsBuildInfo += " / " + _inst.CurrentProduct.ToUpper() + " " + RecoveryLinkerTimestamp.ToString(headerTimeFormat);
                }

            }
            if (_inst != null)
            {
                Log(Installation.LogType.info, "Buildinfo info:|" + sOreportsBuildInfo);
            }
            header += sOreportsBuildInfo;
            // The resource is picked by the enum name of _license, not _recoverLicense, and
            // "Unknown version" is used when no entry matches that name.
            string licenseVersionString = Enum.GetName(typeof(ui.LicenseVersion), _license);
            header += "<br>";
            header += _inst.Resource("App/Resources/ui/statusStrip/toolStripStatusLabelLicense/Text[@Name='" + licenseVersionString + "']", "Unknown version");
            page += header + "</div></body></html>";
            if (br.Document != null)
            {
                // OpenNew(false) discards the current content, so the header always starts a new
                // report rather than being appended.
                br.Document.OpenNew(false);
                br.Document.Write(page);
            }
            CheckForScroll();
        }

        /// <summary>
        /// Keeps the newest report output visible by scrolling the last element of the document so
        /// that its bottom edge lines up with the view; nothing happens while scroll bars are off
        /// or no document is loaded.
        /// </summary>
        private void CheckForScroll()
        {
            if (wMessages.ScrollBarsEnabled && wMessages.Document != null)
            {
                wMessages.Document.All[wMessages.Document.All.Count - 1].ScrollIntoView(false);
            }
        }

        /// <summary>
        /// Adds a line to the right column of the report. The raw string is always kept in
        /// pReportMessages, and the string is first tried as a resource key. If a resource is
        /// found, its text is shown with newlines turned into &lt;br&gt;. Otherwise the string is
        /// shown as literal text.
        /// </summary>
        void AddReportText(String str)
        {
            pReportMessages.Add(str);
            string strTrim = str;
            strTrim = strTrim.Trim();
            string resource = _inst.Resource(str, str);
            // Resource returns the default (the string itself) when the key is unknown, so
            // equality means the text is taken literally.
            if (String.Compare(resource, str) == 0)
            {
                // Literal text gets a trailing space, e.g. "Pass 1" becomes "Pass 1 " before its
                // casing is corrected.
                if (!str.EndsWith(" "))
                    str += " ";

                if (str.StartsWith("Pass "))
                {
                    Recoverer.CorrectPassCasing(ref str);
                }

                // The end-of-pass marker is matched ignoring case and surrounding whitespace, and
                // it is added with the flag false, as resource texts are, instead of true.
                if (String.Compare(strTrim, ReportTableRecoveryPassEnd, true) == 0)
                {
                    AddRightColText(str, false);
                    return;
                }

                AddRightColText(str, true);
            }
            else
            {
                resource = resource.Replace("\n", "<br>");

                AddRightColText(resource, false);
            }
        }

        /// <summary>
        /// Adds a report section whose label is the localized "Recovery failed:" text and whose
        /// content is the given message.
        /// </summary>
        void WriteFileErrorInfo(string message)
        {
            string errDescr = _inst.Resource("App/Resources/ui/Errors/RecoveryFailed", "Recovery failed:");
            string errMessage = message;
            AppendTableSection(errDescr, errMessage);
        }

        /// <summary>
        /// Checks the file list page and builds the recovery queue. It runs only while pFiles is
        /// the current page.
        /// </summary>
        private void pFiles_Next(object sender, EventArgs e)
        {

            if (wizard.currentpage.controls != pFiles)
                return;

            wizard.currentpage.valid = true;

            // pFiles_Error holds the one error message on the page, so pressing Next again with an
            // empty list does not add a second copy.
            if (_gridFiles.Count == 0)
            {
                if (pFiles_Error == null)
                    pFiles_Error = wizard.currentpage.AddMessage(Wizard.Page.Message.Type.Error, NoFilesSelectedError);
                wizard.currentpage.valid = false;
                wizard.Draw();
                return;
            }

            wizard.currentpage.RemoveMessage(pFiles_Error);
            pFiles_Error = null;

            //Reopens the files that have error and adds them ot the grid.
            CheckAccessErrors();
            // An access-limit result other than OK keeps the wizard on this page.
            if (_pFilesLimitResult != Limitation.LimitResult.OK)
            {
                wizard.currentpage.valid = false;
                return;
            }

            _limit.ClearFiles();
            if (_inst.IsSuite && CheckRecoveryProducts() == false)
                return;

            SetOutputFormats();

            // Only usable main files are queued: no error note, no access error, not an associated
            // file, and a real recovery product. Associated files are reached later through their
            // main file's AssociatedFiles list.
            foreach (DataGridViewRow row in pFiles_dgvFiles.Rows)
            {
                FileToRecover r = (FileToRecover)row.Tag;
                if (r.Note.Type != NoteType.Error && r.AccessError == false && r.IsAssociated == false && r.RecoveryProduct != Recoverer.EmptyProduct.Handle)
                    _limit.AddFileToRecover(r);
            }

            string log_str = "";
            foreach (FileToRecover file in _limit.Items)
            {
                log_str += file.Path + " , ";
            }
            // Strips the final " , " separator, e.g. "a.pst , b.pst , " becomes "a.pst , b.pst".
            // The length check skips this when nothing was queued.
            if (log_str.Length >= " , ".Length)
                log_str = log_str.Remove(log_str.Length - " , ".Length);

            //Suppluing options for the file to be recovered.
            {
                {
                    Wizard.Page PageOptions;
                    if (_inst.IsSuite == true)
                    {
                        // Product-specific option pages are only inserted when exactly one file is
                        // queued in a suite; with several files no pages are inserted here.
                        if (_limit.Items.Count == 1)
                        {
                            PageOptions = wizard.GetPage(pBackup);
                            if (PageOptions != null)
                            {
                                string RecoveryProduct = _limit.Items[0].RecoveryProduct;
                                // The working directory is moved to that product's folder before
                                // its wrapper is reloaded, and the option pages are placed right
                                // after the backup page.
                                Environment.CurrentDirectory = _inst.ProductPath(RecoveryProduct);

                                ReloadWrapper(RecoveryProduct, _license);
                                InsertOptions(RecoveryProduct, PageOptions.number + 1);

                            }
                        }
                    }
                    Log(Installation.LogType.info, "pFiles_Next: Files: " + log_str);
                    UpdateBackupReminder();
                    UpdateSavePage();
                }

            }
        }

        /// <summary>
        /// Re-adds every grid row that is marked with an access error, so the file is opened again
        /// at the same position. Rows are read by index up to the number of entries in _gridFiles,
        /// so the grid must have at least that many rows in the same order.
        /// </summary>
        void CheckAccessErrors()
        {
            List<FileToRecover> arr = new List<FileToRecover>();
            foreach (FileToRecover fileTemp in _gridFiles)
            {
                arr.Add(fileTemp);
            }
            {
                {
                    for (int i = 0; i < arr.Count; i++)
                    {
                        FileToRecover fileTemp = (FileToRecover)pFiles_dgvFiles.Rows[i].Tag;
                        if (fileTemp.Note.Type == NoteType.Error && fileTemp.AccessError)
                        {
                            // The entry is removed from both the file list and the grid before
                            // AddFileToList re-inserts the path at index i, so the row keeps its
                            // place.
                            RemoveFileFromList(fileTemp);
                            pFiles_dgvFiles.Rows.RemoveAt(i);
                            AddFileToList(fileTemp.Path, i);
                        }
                    }
                    SetStatusLabel(pFiles_ReadyStatusText);
                    ResumePanel();
                }
            }
        }

        /// <summary>
        /// Copies the extension chosen in each row's OutputFormat combo box into its FileToRecover.
        /// A row with no selection keeps whatever format it already had.
        /// </summary>
        void SetOutputFormats()
        {
            foreach (DataGridViewRow row in pFiles_dgvFiles.Rows)
            {
                FileToRecover fr = (FileToRecover)row.Tag;
                DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)row.Cells["OutputFormat"];
                ORExtension format = (ORExtension)cell.Value;
                if (format != null)
                    fr.OutputFormat = format.Extension;
            }
        }

        /// <summary>
        /// Shows or hides the e-mail and password inputs together with their two labels.
        /// </summary>
        void ShowMrPasswordGroupe(bool show)
        {
            pAdditionalMr_tEmail.Visible = show;
            pAdditionalMr_tPassword.Visible = show;
            label12.Visible = show;
            label13.Visible = show;
        }

        /// <summary>
        /// Starts the background options fetch only when the current product's options type is MR,
        /// SPR or ADR; other types move on without it.
        /// </summary>
        private void pBackup_Next(object sender, System.EventArgs e)
        {
            if (wizard.currentpage.controls != pBackup)
                return;

            if (OptionsProvider.GetOptionsType(_inst.CurrentProduct) == OptionsProvider.CustomOptionsType.MR
                || OptionsProvider.GetOptionsType(_inst.CurrentProduct) == OptionsProvider.CustomOptionsType.SPR
                || OptionsProvider.GetOptionsType(_inst.CurrentProduct) == OptionsProvider.CustomOptionsType.ADR)
                StartGetOptionsThread();
        }

        private void pOptions_Next(object sender, System.EventArgs e)
        {
            Control c = wizard.currentpage.controls;
        }

        /// <summary>
        /// Going back from this page only sets the wizard status back to Running; no break is
        /// signalled.
        /// </summary>
        private void pOptionsMsr_Previous(object sender, System.EventArgs e)
        {
            if (wizard.currentpage.controls != pOptionsMsr)
                return;
            wizard.status = Wizard.Status.Running;
        }

        /// <summary>
        /// Sets the break flag, blocks the UI thread until the mailbox listing signals that it has
        /// ended, and then clears the flag. Clearing it only after the wait stops the flag from
        /// staying set for the next wrapper call.
        /// </summary>
        private void pOptionsEsr_Previous(object sender, System.EventArgs e)
        {
            if (wizard.currentpage.controls != pOptionsEsr)
                return;

            wizard.status = Wizard.Status.Running;
            _optProvider.Wrapper._BreakFlag = true;
            _optProvider.ESRGetMailboxesEnded.WaitOne();
            _optProvider.Wrapper._BreakFlag = false;

        }

        private void pOptionsOlr_Previous(object sender, System.EventArgs e)
        {
            if (wizard.currentpage.controls != pOptionsOlr)
                return;
            // Without Break...
            wizard.status = Wizard.Status.Running;

        }
        /// <summary>
        /// Runs a delegate on the control's thread. From a worker thread Invoke blocks until the
        /// delegate has finished; on the UI thread the delegate is simply called.
        /// </summary>
        void RunOnUiThread(MethodInvoker method)
        {

            if (InvokeRequired)
                Invoke(method);
            else
                method();
        }
        /// <summary>
        /// Worker loop that recovers each queued file in order. Every file gets its own try block,
        /// so a failure is reported and the loop goes on to the next file. The Call* methods report
        /// start, per-file results and the end of the run.
        /// </summary>
        void ThreadProcRecover()
        {
            // err keeps only the latest code: a recovery result, or -20, -31 or -2 from the error
            // paths. CallEndRecover therefore sees the outcome of the last file processed.
            int err = 0;
            try
            {
                // The flag is cleared first, so a break left over from an options page cannot stop
                // this run.
                Recoverer.Wrapper._BreakFlag = false;

                CallStartRecover();

                string resultPathRoot = null;
                string productname = _inst.CurrentProduct;
                for (int i = 0; i < _limit.Items.Count; i++)
                {
                    try
                    {
                        SetProgressBar(-1);
                        DateTime _recoveryStartTime = DateTime.Now;
                        // The working directory is reset on every pass because switching products
                        // below changes it.
                        Environment.CurrentDirectory = _inst.ProductPath();

                        // Termination is only checked between files; a file whose recovery has
                        // started runs until the wrapper returns.
                        if (TerminateRecover)
                            break;

                        FileToRecover fileToRecover = _limit.Items[i];
                        CallStartFile(i, fileToRecover.Path);

                        // For a file of another product, the license is read from the sibling
                        // install "<parent>\<product>\<product>.exe". No license becomes demo, and
                        // anything above _license is lowered to _license by enum order; e.g. a
                        // full key with a demo _license gives demo.
                        if (fileToRecover.RecoveryProduct != _inst.CurrentProduct)
                        {
                            Log(Installation.LogType.info, string.Format("Reloading RecoveryProduct: {0}->{1}", _inst.CurrentProduct, fileToRecover.RecoveryProduct));


                            DirectoryInfo curDir = new DirectoryInfo(Environment.CurrentDirectory);
                            Environment.CurrentDirectory = curDir.Parent.FullName + @"\" + fileToRecover.RecoveryProduct;
                            Installation instTemp = new Installation(curDir.Parent.FullName + @"\" + fileToRecover.RecoveryProduct + @"\" + fileToRecover.RecoveryProduct + ".exe", false);
                            Key keyTemp = new Key(instTemp);
                            _recoverLicense = (ui.LicenseVersion)keyTemp.LicenseType;
                            if (_recoverLicense == ui.LicenseVersion.NoLicense)
                            {
                                _recoverLicense = ui.LicenseVersion.DemoVersion;
                            }
                            if (_recoverLicense > _license)
                                _recoverLicense = _license;

                            ReloadWrapper(fileToRecover.RecoveryProduct, _recoverLicense);
                            Recoverer.Wrapper.SetProductSID(fileToRecover.RecoveryProduct);
                        }

                        bool specialCfgMessage = false;
                        // If the recovery license differs from _license, the wrapper is reloaded
                        // with the lower one, and the first file asks SetOptions for the special
                        // message. With equal licenses, every file after the first gets a fresh
                        // wrapper, while the first file uses the wrapper already loaded.
                        if (_recoverLicense != _license)
                        {
                            Log(Installation.LogType.info, string.Format("Changing license: {0}->{1}", _license, _recoverLicense));
                            ReloadWrapper(fileToRecover.RecoveryProduct, _recoverLicense);
                            Recoverer.Wrapper.SetProductSID(fileToRecover.RecoveryProduct);
                            if (i == 0)
                                specialCfgMessage = true;
                        }
                        else
                        {
                            if (i != 0)
                            {
                                ReloadWrapper(fileToRecover.RecoveryProduct, _recoverLicense);
                                Recoverer.Wrapper.SetProductSID(fileToRecover.RecoveryProduct);
                            }
                        }

                        // If the control was disposed while the wrapper was loading, the thread
                        // stops without any end-of-run callbacks.
                        if (IsDisposed)
                        {
                            return;
                        }

                        if (!string.IsNullOrEmpty(fileToRecover.Password))
                            Recoverer.Wrapper.SetPassword(fileToRecover.Password);
                        SetStatusLabel(pReport_ApllyingOptionsText);
                        if (fileToRecover.RecoveryProduct.ToLower() == "uol")
                        {
                            Thread.Sleep(1000);
                        }
                        _optProvider.SetOptions(fileToRecover.RecoveryProduct, _inst.ProductPath(fileToRecover.RecoveryProduct),
                           Recoverer.Wrapper, _CustomOptions, fileToRecover.Path, specialCfgMessage);
                        Log(Installation.LogType.info, "Set options");

                        if (IsDisposed)
                        {
                            return;
                        }

                        string currentResultDirectory = OutDirectory;

                        // ORWrapper and "er" recoveries get a per-file result path, in a subfolder
                        // when the checkbox is set. A too-long path is rethrown to the outer
                        // handler (code -31). Any other IO error marks code -20, reports its text
                        // and skips the file without CallEndFile.
                        if (Recoverer.Wrapper is FenlaZo.ORWrapper || fileToRecover.RecoveryProduct.ToLower() == "er")
                        {
                            try
                            {
                                currentResultDirectory = Recoverer.CreateRecoverResultPath(fileToRecover.Name, OutDirectory,
                                    pSave_chkToSubfolders.Checked);
                            }
                            catch (PathTooLongException)
                            {
                                throw;
                            }
                            catch (IOException)
                            {
                                string m = "";
                                bool x = false;
                                err = -20;
                                ORRetCodeAnalyzer.GetCodeInfo(err, _inst, ref m, ref x);

                                CallFileErrorInfo(m);

                                continue;
                            }
                            Log(Installation.LogType.info, "Created result path: " + currentResultDirectory);

                            // Result file names longer than 260 characters are rejected up front
                            // by throwing, so the path-length message is reported for that file.
                            if (fileToRecover.RecoveryProduct.ToLower() == "er" && Recoverer.CreateResultFileName(fileToRecover.Name, currentResultDirectory).Length > 260)
                            {
                                throw new PathTooLongException();
                            }
                        }
                        else
                        {
                            if (Recoverer.CreateResultFileName(fileToRecover.Name, OutDirectory).Length > 260)
                            {
                                throw new PathTooLongException();
                            }
                        }

                        Recoverer.Wrapper.SetOutputFormat(fileToRecover.OutputFormat);
                        string tempPath = Recoverer.CreateTempPath(_inst.GetTempPath(), _inst.CurrentProduct);
                        Log(Installation.LogType.info, "Created temp path: " + tempPath);
                        RunOnUiThread(WriteRecoveryInProgress);
                        Log(Installation.LogType.info, "Starting recovery...");

                        // For "uol" without Outlook installed, the wrapper is not run and code
                        // -1666 is recorded instead.
                        if (fileToRecover.RecoveryProduct.ToLower() == "uol" && Recoverer.IsOutlookInstalled() == false)
                        {
                            err = -1666;
                        }
                        else
                        {
                            err = Recoverer.Wrapper.RunRecover
                            (fileToRecover.Path, currentResultDirectory, tempPath);
                        }


                        Log(Installation.LogType.info, "Recovery ended");

                        FenlaZo.ORWrapper.RecoveryResults recoveryReport = new FenlaZo.ORWrapper.RecoveryResults();
                        // If the wrapper gives no report, a two-row fallback is built below from
                        // the number and total size of the files found under the result root.
                        bool hasReport = Recoverer.Wrapper.GetRecoveryReport(ref recoveryReport);

                        List<string> associatedFilesFullNames = new List<string>();
                        if (fileToRecover.AssociatedFiles.Count > 0)
                        {
                            foreach (FileToRecover temp in fileToRecover.AssociatedFiles)
                            {
                                associatedFilesFullNames.Add(Path.GetFileName(temp.Path));
                            }
                        }

                        Thread.Sleep(1100);
                        // For ORWrapper, the result root is the per-file folder itself when
                        // subfolders are on, and its parent otherwise. Other wrappers use the
                        // newest long-named folder created in OutDirectory since this file
                        // started.
                        if (Recoverer.Wrapper is FenlaZo.ORWrapper)
                        {
                            if (pSave_chkToSubfolders.Checked)
                                resultPathRoot = currentResultDirectory;
                            else
                                resultPathRoot = Path.GetDirectoryName(currentResultDirectory);
                        }
                        else
                        {
                            resultPathRoot = GetCreatedFolder(_recoveryStartTime);
                        }
                        _timeElapsed = DateTime.Now - _recoveryStartTime;
                        if (!hasReport)
                        {
                            recoveryReport.ArrNames = new string[] { "Result files count", "Total results size" };
                            recoveryReport.ArrDesc = new string[] { " ", " " };
                            recoveryReport.ArrValues = new string[] { GetResultsCount(resultPathRoot).ToString(),
                                        GetSizeInBytesString(GetResultsSize(resultPathRoot)) };
                        }
                        // Old-style wrappers have their output directory and files renamed after
                        // the source file, and are then moved into OutDirectory when subfolders
                        // are off.
                        if (Recoverer.Wrapper is FenlaZo.ORWrapperOld)
                        {
                            //Rename root output directory
                            resultPathRoot = Recoverer.RenameOldDir(fileToRecover.Name, resultPathRoot, OutDirectory);

                            //Rename files insied (e,g C4.pst.pst to test.pst)
                            Recoverer.RenameOldNamedFiles(resultPathRoot, fileToRecover.Name);
                            Log(Installation.LogType.info, "Renamed old-style files");

                            if (!pSave_chkToSubfolders.Checked)
                            {
                                //Move files to output directory root (remove directory)
                                resultPathRoot = Recoverer.MoveOldNamedFiles(resultPathRoot, OutDirectory);
                                Log(Installation.LogType.info, "Moved old-style files");
                            }
                        }
                        string errorInfo = "";
                        bool resultSpecialFolder = false;
                        ORRetCodeAnalyzer.GetCodeInfo(err, _inst, ref errorInfo, ref resultSpecialFolder);
                        // The associated files are passed by file name only, without their
                        // folders.
                        CallEndFile(i, err, fileToRecover.RecoveryProduct,
                            fileToRecover.Path, resultPathRoot, associatedFilesFullNames.ToArray(), recoveryReport);
                        productname = fileToRecover.RecoveryProduct;
                        // A missing sync object ends the thread at once: the wrapper is released
                        // and CallEndRecover is not called.
                        if (_syncObject == null)
                        {
                            Recoverer.Wrapper.DeInitWrapper();
                            return;
                        }
                    }
                    catch (PathTooLongException)
                    {
                        // Path-length failures are reported with code -31 and a localized
                        // explanation.
                        err = -31;
                        string m = _inst.Resource("App/Resources/ui/Errors/PathTooLong", "Length of output path for file is more than 260 symbols total. Recovery is impossible until the file is renamed/moved so that the output path length is less than 260 symbols.");
                        CallFileErrorInfo(m);
                    }
                    catch (Exception e)
                    {
                        // Any other per-file exception is recorded as code -2, with its message
                        // shown in the report.
                        err = -2;
                        CallFileErrorInfo(e.Message);
                    }
                }
                // After the loop, the run is closed with the last result root, the last code and
                // the product of the last file reached; if no file reached that point, the current
                // product is used.
                SetProgressBar(-1, 0);
                SetStatusLabel(pFiles_ReadyStatusText);
                CallEndRecover(resultPathRoot, err, productname);
                // The wrapper is released after the run for every product except "mr".
                if (_inst.CurrentProduct != "mr")
                {
                    Recoverer.Wrapper.DeInitWrapper();
                }
            }
            catch (InvalidOperationException e)
            {
                // Exceptions outside the per-file handlers are shown in a message box raised from
                // this worker thread.
                MessageBox.Show(e.Message);
            }
            catch (Exception e)
            {
                MessageBox.Show("EXCEPTION! " + e.Message);
            }

        }

        /// <summary>
        /// Counts result files recursively: a directory adds all its files plus those of every
        /// subfolder, and a plain file counts as 1. E.g. 2 files plus a subfolder holding 3 gives
        /// 5.
        /// </summary>
        int GetResultsCount(string resultPath)
        {
            if (IsPathDirectory(resultPath))
            {
                DirectoryInfo DirInfo = new DirectoryInfo(resultPath);
                int iterator = 0; ;
                FileInfo[] files = DirInfo.GetFiles();
                iterator += files.Length;
                DirectoryInfo[] dirsinside = DirInfo.GetDirectories();
                foreach (DirectoryInfo dir in dirsinside)
                {
                    iterator += GetResultsCount(dir.FullName);
                }
                return iterator;
            }
            else
                return 1;
        }

        /// <summary>
        /// Formats a byte count with comma group separators whatever the culture. The "#,#" pattern
        /// turns 0 into an empty string, hence the "0" fallback: 1234567 gives "1,234,567 bytes"
        /// and 0 gives "0 bytes".
        /// </summary>
        string GetSizeInBytesString(long size)
        {
            string bytesString = size.ToString("#,#", CultureInfo.InvariantCulture);
            if (bytesString.Length == 0 && size == 0) bytesString = "0";
            bytesString += " bytes";
            return bytesString;
        }

        /// <summary>
        /// Gives the total size under a result path: 0 for a null or empty path, the recursive sum
        /// for a directory, or the file's own length.
        /// </summary>
        long GetResultsSize(string resultPath)
        {
            if (!string.IsNullOrEmpty(resultPath))
            {
                if (IsPathDirectory(resultPath))
                {
                    return GetDirectorySize(resultPath);
                }
                else
                {
                    FileInfo DirInfo = new FileInfo(resultPath);
                    //If the result path if just a file - just gets the file length
                    return DirInfo.Length;
                }
            }
            else
                return 0;
        }

        /// <summary>
        /// Adds the lengths of all files in the folder and, recursively, in all its subfolders.
        /// Errors from unreadable folders are passed to the caller.
        /// </summary>
        long GetDirectorySize(string path)
        {
            DirectoryInfo directory = new DirectoryInfo(path);
            long directorySize = 0;
            //Get root folder files
            FileInfo[] files = directory.GetFiles();
            //Get files size
            foreach (FileInfo file in files)
            {
                directorySize += file.Length;
            }
            //Get subfolders inside
            DirectoryInfo[] dirsinside = directory.GetDirectories();
            foreach (DirectoryInfo dir in dirsinside)
            {
                directorySize += GetDirectorySize(dir.FullName);
            }
            return directorySize;
        }

        /// <summary>
        /// Tests the Directory attribute bit. GetAttributes throws for a path that does not exist,
        /// so callers must pass an existing path.
        /// </summary>
        bool IsPathDirectory(string path)
        {
            FileAttributes pathAttributes = System.IO.File.GetAttributes(path);

            if ((pathAttributes & FileAttributes.Directory)
                  == FileAttributes.Directory)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Prepares the wizard and the report browser, and then starts the recovery thread.
        /// </summary>
        void StartRecoverThread()
        {
            wizard.currentpage.RemoveMessage(pSave_Error);
            pSave_Error = null;
            SetProgressBar(0, 0);

            wizard.status = Wizard.Status.Executing;
            wMessages.ScrollBarsEnabled = true;
            // Pumps UI messages until any loaded report document has finished loading, so the
            // recovery thread writes into a complete document.
            while (wMessages.Document != null && wMessages.ReadyState != WebBrowserReadyState.Complete)
                Application.DoEvents();
            CollectPIROptions();
            // Each call adds these handlers again, so report links are intercepted while recovery
            // runs.
            wMessages.Navigating += new WebBrowserNavigatingEventHandler(Report_Navigating);
            wMessages.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(Report_DocumentCompleted);
            Log(Installation.LogType.info, "pSave_Next: Output Directory:" + OutDirectory);
            ReportPath = "";
            m_Thread = new Thread(ThreadProcRecover);
            // The worker is set to STA before it starts, and _recoverLicense is set before Start
            // because ThreadProcRecover reads it at once.
            m_Thread.SetApartmentState(ApartmentState.STA);

            _recoverLicense = _license;

            // If there is a 'full' license, but user has chosen to recover
            // by demo mode, then put the 'full' license aside and load the 'demo' one.
            if (pSave_chkDemoMode.Checked == true)
                _recoverLicense = ui.LicenseVersion.DemoVersion;

            m_Thread.Start();

            pSave.Visible = false;

            pFooter_bNext.Text = SelteraResources.Wizard.Done;

        }

        /// <summary>
        /// Checks that the output folder can be listed before recovery starts. A folder that fails
        /// shows the exception text as the page's only error; the message is replaced only when the
        /// text changes. A valid folder is stored as the last save directory.
        /// </summary>
        private void pSave_Next(object sender, System.EventArgs e)
        {
            if (wizard.currentpage.controls != pSave)
                return;

            wizard.currentpage.valid = true;

            OutDirectory = pSave_rOutFolder.Text;

            try
            {
                Directory.GetDirectories(OutDirectory);
            }
            catch (Exception exeption)
            {
                if (pSave_Error == null)
                {
                    pSave_Error = wizard.currentpage.AddMessage(Wizard.Page.Message.Type.Error, exeption.Message);
                }
                else if (pSave_Error.message != exeption.Message)
                {
                    wizard.currentpage.RemoveMessage(pSave_Error);
                    pSave_Error = wizard.currentpage.AddMessage(Wizard.Page.Message.Type.Error, exeption.Message);
                }
                wizard.currentpage.valid = false;
                wizard.Draw();
                return;
            }
            _inst.LastSaveDirectory = OutDirectory;
            StartRecoverThread();
        }

        public void Report_DocumentCompleted(object sender,
            WebBrowserDocumentCompletedEventArgs e)
        {
            ;
        }

        public void Report_Navigating(object sender,
            WebBrowserNavigatingEventArgs e)
        {
            e.Cancel = false;
            if (e.Url.AbsoluteUri.StartsWith("openfile:"))
            {
                e.Cancel = true;
                string uString = e.Url.LocalPath;
                uString = uString.Replace("%20", " ");
                Process.Start(uString);
            }
            if (e.Url.AbsoluteUri.StartsWith("http://"))
            {
                e.Cancel = true;
                Process.Start(e.Url.AbsoluteUri);
            }
            // A "launchexec:" link must hold "arg;resultPath", because both parts of the split are
            // read. The parent UI runs it if there is one; otherwise the wizard result is flagged
            // and Cancel is clicked to close the wizard.
            if (e.Url.AbsoluteUri.StartsWith("launchexec:"))
            {
                Log(Installation.LogType.info, "Launching exec...");
                e.Cancel = true;
                Log(Installation.LogType.info, "Canceled event");
                string[] split = e.Url.LocalPath.Split(';');
                Log(Installation.LogType.info, "Split URL");
                string arg = split[0];
                string resultPath = split[1];

                if (_parentUI != null)
                {
                    Log(Installation.LogType.info, "Launching exec from parent UI");
                    _parentUI.LaunchExec(arg, resultPath);
                }

                else
                {
                    wizard.Result.WizardNeedExec = true;
                    InvokeOnClick(wizard.bCancel, null);
                }
            }
        }
        /// <summary>
        /// Adds the "[panels]" prefix to messages and does nothing when no installation is loaded.
        /// </summary>
        private void Log(Installation.LogType msgType, string message)
        {
            if (_inst == null)
                return;
            _inst.Log(msgType, string.Format("[panels]{0}", message));
        }

        void pAdditionalAdr_bCheck_Click(object sender, System.EventArgs e)
        {
            CollectADROptions();
        }

        /// <summary>
        /// On this page a successful option check (return value 0) starts recovery at once instead
        /// of moving to a save page.
        /// </summary>
        private void pAdditionalAdr_Next(object sender, System.EventArgs e)
        {
            if (wizard.currentpage.controls != pAdditionalAdr)
                return;


            if (0 == CollectADROptions())
            {
                wizard.currentpage.valid = true;
                StartRecoverThread();
            }
            else
                wizard.currentpage.valid = false;


        }

        /// <summary>
        /// This and the following option pages share one rule: the page is valid only when its
        /// Collect method returns 0.
        /// </summary>
        private void pOptionsOra_Next(object sender, System.EventArgs e)
        {
            if (wizard.currentpage.controls != pOptionsOra)
                return;

            if (0 == CollectOraOptions())
            {
                wizard.currentpage.valid = true;
                return;
            }

            wizard.currentpage.valid = false;
        }

        private void pOptionsOlr_Next(object sender, System.EventArgs e)
        {
            if (wizard.currentpage.controls != pOptionsOlr)
                return;



            if (0 == CollectOLROptions())
            {
                wizard.currentpage.valid = true;
                return;
            }

            wizard.currentpage.valid = false;

        }

        private void pOptionsEsr_Next(object sender, System.EventArgs e)
        {
            if (wizard.currentpage.controls != pOptionsEsr)
                return;
            if (0 == CollectESROptions())
            {
                wizard.currentpage.valid = true;
                return;
            }
            wizard.currentpage.valid = false;
        }


        private void pOptionsUol_Next(object sender, System.EventArgs e)
        {
            if (wizard.currentpage.controls != pOptionsUol)
                return;
            if (0 == CollectUolOptions())
            {

                wizard.currentpage.valid = true;

                return;
            }

            wizard.currentpage.valid = false;

        }

        /// <summary>
        /// Same break-and-wait order as the mailbox case, but it waits for the end of the folder
        /// listing.
        /// </summary>
        private void pOptionsUol_Previous(object sender, System.EventArgs e)
        {
            if (wizard.currentpage.controls != pOptionsUol)
                return;
            // Without Break...
            wizard.status = Wizard.Status.Running;

            _optProvider.Wrapper._BreakFlag = true;
            _optProvider.UolGetFoldersEnded.WaitOne();
            _optProvider.Wrapper._BreakFlag = false;
        }

        /// <summary>
        /// Finds the folder a recovery created in OutDirectory: a subfolder whose name has at least
        /// 30 characters and whose creation time is not before the start time. When several match,
        /// the last one in GetDirectories order wins, and OutDirectory itself is returned when none
        /// do.
        /// </summary>
        string GetCreatedFolder(DateTime RecoverStartTime)
        {
            string result = null;
            string[] dirArr = Directory.GetDirectories(OutDirectory);
            for (int i = 0; i < dirArr.Length; i++)
            {
                DirectoryInfo dir = new DirectoryInfo(dirArr[i]);
                string dirname = dirArr[i];
                if ((dir.Name.Length >= 30) && (dir.CreationTime >= RecoverStartTime))
                {
                    result = dirname;

                }
            }
            if (result == null)
            {
                result = OutDirectory;
            }
            return result;
        }

        /// <summary>
        /// Collects the mailboxes checked for a single queued file into the ESR options. Item 0 is
        /// "Select all", so the array is one shorter when it is checked; e.g. All, A and B all
        /// checked gives a size of 2 holding A and B. If the listing is still running, it is broken
        /// off and waited for. The result is always 0.
        /// </summary>
        int CollectESROptions()
        {

            if (_CustomOptions != null)
            {
                ESROptionsSet options = (ESROptionsSet)_CustomOptions;
                options.choosenMailboxes = null;
                //Collecting mailboxes
                if (_limit.Items.Count == 1)
                {
                    if (_optProvider.ESRGotMailboxes == true)
                    {
                        if (pOptionsEsr_lvFolders.Items.Count > 0)
                        {

                            ListView.CheckedListViewItemCollection _checkedFolders = pOptionsEsr_lvFolders.CheckedItems;
                            if (pOptionsEsr_lvFolders.Items[0].Checked)
                                options.choosenMailboxes = new string[_checkedFolders.Count - 1];
                            else
                                options.choosenMailboxes = new string[_checkedFolders.Count];

                            int j = 0;

                            // The first one is 'Select all'
                            for (int i = 1; i < pOptionsEsr_lvFolders.Items.Count; i++)
                            {
                                if (pOptionsEsr_lvFolders.Items[i].Checked)
                                {

                                    options.choosenMailboxes[j] = pOptionsEsr_lvFolders.Items[i].Text;
                                    j++;
                                }
                            }
                        }
                    }
                    else
                    {
                        _optProvider.Wrapper._BreakFlag = true;
                        _optProvider.ESRGetMailboxesEnded.WaitOne();
                        _optProvider.Wrapper._BreakFlag = false;
                    }
                    return 0;
                }
            }
            return 0;
        }

        /// <summary>
        /// Runs on the listing thread and posts the tree update to the UI with BeginInvoke, so the
        /// worker does not wait. Nothing is posted when _syncObject is null.
        /// </summary>
        void CallEndGetOlrFolders(string error)
        {
            DelegateFunc func;
            if (_syncObject != null)
                lock (_syncObject)
                {
                    DelegateFunc method = delegate
                    {
                        if (string.IsNullOrEmpty(error))
                        {
                            pOptionsOlr_tvFolders.Nodes[0].Nodes.Clear();
                            OLROptionsSet options = (OLROptionsSet)_CustomOptions;
                            if (options._InFolders != null)
                            {
                                for (int i = 0; i < options._InFolders.Count; i++)
                                {
                                    // Folders are placed under the node whose key is their
                                    // parent's Id. A parent must already be in the tree, otherwise
                                    // the folder goes straight under the root node; e.g. Id 5 with
                                    // Parent 3 nests only if node "3" was added before it.
                                    TreeNode[] result = pOptionsOlr_tvFolders.Nodes.Find(options._InFolders[i].Parent.ToString(), true);
                                    TreeNode node1 = null;
                                    if (result.Length > 0 && result[0] != null)
                                    {
                                        node1 = result[0].Nodes.Add(options._InFolders[i].Id.ToString(),
                                                                                       options._InFolders[i].Name);
                                    }
                                    else
                                    {
                                        node1 = pOptionsOlr_tvFolders.
                                            Nodes[0].Nodes.Add(options._InFolders[i].Id.ToString(),
                                                              options._InFolders[i].Name);
                                    }
                                    node1.NodeFont = new Font(pOptionsOlr_tvFolders.Font, FontStyle.Regular);
                                    node1.StateImageIndex = 0;
                                    if (options._InFolders[i].Parent == 0)
                                    {
                                        // Circumstantial resolving malfunction of wrapper.
                                        FenlaZo.ORWrapper.PSTFolder folder = options._InFolders[i];
                                        folder.Parent = 1;
                                        options._InFolders[i] = folder;
                                    }
                                    node1.Tag = options._InFolders[i];
                                    // The state image list and the root node's images are set up
                                    // once, when the first folder is added.
                                    if (i == 0)
                                    {
                                        pOptionsOlr_tvFolders.StateImageList = pOptionsOlr_ilStates;
                                        pOptionsOlr_tvFolders.Nodes[0].StateImageIndex = 0;
                                        pOptionsOlr_tvFolders.Nodes[0].ImageIndex = 0;

                                    }
                                }
                                TreeNode mFirst = pOptionsOlr_tvFolders.Nodes[0];
                                // The root's checked state is applied once through an imitated
                                // click after all folders have been added.
                                if (mFirst.StateImageIndex == 0)
                                    pOptionsOlr_tvFolders.ImitateNodeClick(mFirst);

                            }
                            else
                            {


                                TreeNode node1 = pOptionsOlr_tvFolders.
                                 Nodes[0].Nodes.Add("No folders found");
                                node1.NodeFont = new Font(pOptionsOlr_tvFolders.Font, FontStyle.Regular);
                            }
                        }
                        else
                            MessageBox.Show(error);
                        // Whatever the outcome, the page is made valid again and the wait cursor
                        // and disabled status set on expand are undone.
                        wizard.currentpage.valid = true;
                        wizard.SetWaitCursor(false);
                        wizard.status = Wizard.Status.Running;
                    };
                    func = method;
                    BeginInvoke(func);
                }
        }

        /// <summary>
        /// Worker that fills the OLR folder list for the first queued file. Any exception is turned
        /// into its message, and the UI is updated either way.
        /// </summary>
        void ThreadProcGetOlrFolders()
        {
            string error = null;
            try
            {
                OLROptionsSet options = (OLROptionsSet)_CustomOptions;
                Recoverer.Wrapper.OLRGetFolders(_limit.Items[0].Path, ref options._InFolders);

            }
            catch (Exception err)
            {
                error = err.Message;
            }
            CallEndGetOlrFolders(error);
        }

        /// <summary>
        /// Starts folder listing when the root node is expanded. Expands are ignored while the
        /// wizard is disabled, so only one listing runs at a time until CallEndGetOlrFolders
        /// re-enables it.
        /// </summary>
        void pOptionsOlr_tvFolders_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (wizard.status == Wizard.Status.Disabled) return;
            if (e.Node.Level == 0)
            {
                wizard.currentpage.valid = false;
                wizard.SetWaitCursor(true);
                wizard.status = Wizard.Status.Disabled;
                m_Thread = new Thread(ThreadProcGetOlrFolders);
                m_Thread.Start();
            }
        }

    }
}

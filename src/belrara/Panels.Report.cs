/*
 * Builds the HTML recovery report in the wizard's WebBrowser (wizard.wMessages), adds
 * product-specific option pages to the wizard, and saves the finished report to disk. The public
 * Call*, Set* and On* entry points may be called from any thread. Each does nothing while
 * _syncObject is null, takes that lock, and either runs its work directly or, when InvokeRequired,
 * queues it to the UI thread with BeginInvoke. For each file, WriteStartFileInfo opens a coloured
 * section and adds table rows; SecondColElement remembers the last right-hand cell so
 * AddRightColText can extend it; WriteEndFileInfo adds the outcome rows. WriteEndRecoverInfo adds
 * the footer and hands off to WriteReportToDisc.
 */
namespace belrara
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Data;
	using System.Windows.Forms;
	using ORRetCodeAnalyzer = global::Installation.ORRetCodeAnalyzer;

    partial class Panels : UserControl
    {
        #region Wizard Pages content

        /// <summary>
        /// Adds the option pages of the given product to the wizard.
        /// </summary>
        public void InsertOptions(string product, int index)
        {
            // The product name decides which page set is added below; any type without a case adds
            // nothing.
            OptionsProvider.CustomOptionsType type = OptionsProvider.GetOptionsType(product);
            System.Drawing.Point p = this.pSave_chkDemoMode.Location;
            int d = p.Y - pSave_chkToSubfolders.Location.Y;
            pSave_chkDemoMode.Location = new System.Drawing.Point(pSave_chkDemoMode.Location.X, pSave_chkToSubfolders.Location.Y + d);
            
            // Single pages go in at position index. Paired pages put the Mode page at index and
            // the options page at index + 1, so the options page directly follows Mode.
            switch (type)
            {
                case OptionsProvider.CustomOptionsType.ADR:
                    // The page is added only if the wizard does not already hold it, so calling
                    // InsertOptions again for the same product leaves a single copy.
                    if (wizard.GetPage(pAdditionalAdr) == null)
                    {
                        wizard.AddPage(this.pAdditionalAdr, null, true, "Start", "Domain controller permissions.", index);
                    }
                    break;
                case OptionsProvider.CustomOptionsType.ORA:
                    if (wizard.GetPage(pOptionsOra) == null)
                    {
                        wizard.AddPage(this.pMode, null, true, _inst.Resource("App/ui/Wizard/Recover/Mode", "Mode"), _inst.Resource("App/ui/Wizard/Recover/ModeDesc", "Recovery configuration."), index);
                        wizard.AddPage(this.pOptionsOra, null, false, _inst.Resource("App/ui/Wizard/Recover/SetOptions", "Set Options"), _inst.Resource("App/ui/Wizard/Recover/SetOptionsDesc", "Set options. If not sure which options to use, click Next to use default options."), index + 1);
                        // These defaults are applied only when the ORA pages are first added: the
                        // first extension entry is selected and fix-damaged is checked. The halt
                        // handler is then called directly with null arguments, so whatever it
                        // derives from the halt checkbox takes effect now rather than on the next
                        // user click.
                        pOptionsOra_cbDataFilesExtansion.SelectedIndex = 0;
                        pOptionsOra_chkFixDamaged.Checked = true;
                        pOptionsOra_chkHalt_CheckedChanged(null, null);
                        CreateOraTooltips();
                    }
                    break;
                case OptionsProvider.CustomOptionsType.SPR:
                    if (wizard.GetPage(pAdditionalSpr) == null)
                    {
                        wizard.AddPage(this.pAdditionalSpr, null, false, "&nbsp;SharePoint Web Server Extension files&nbsp;", "Please set the path to web server files. You may either copy necessary files from the computer with SharePoint Server installed or run the recovery procedure on such computer.", index);
                    }
                    break;
                case OptionsProvider.CustomOptionsType.MR:
                    if (wizard.GetPage(pAdditionalMr) == null)
                    {
                        wizard.AddPage(this.pAdditionalMr, null, false, "Template", "A blank Money template file is necessary to proceed with recovery. Use Microsoft Money to create a new template file (blank.mny). Once the file is created, select its location below and provide credentials to access it.", index);
                    }
                    break;
                case OptionsProvider.CustomOptionsType.ALL:
                    {
                        // ALL adds no pages; it only loads the full option set into _CustomOptions
                        // by passing null to GetOptions.
                        _CustomOptions = _optProvider.GetOptions(null);
                        break;
                    }
                case OptionsProvider.CustomOptionsType.OLR:
                    {
                        wizard.AddPage(this.pMode, null, true, _inst.Resource("App/ui/Wizard/Recover/Mode", "Mode"), _inst.Resource("App/ui/Wizard/Recover/ModeDesc", "Recovery configuration."), index);
                        wizard.AddPage(this.pOptionsOlr, null, false, _inst.Resource("App/ui/Wizard/Recover/SetOptions", "Set Options"), _inst.Resource("App/ui/Wizard/Recover/SetOptionsDesc", "Set options. If not sure which options to use, click Next to use default options."), index + 1);
                        break;
                    }
                case OptionsProvider.CustomOptionsType.ESR:
                    {
                        wizard.AddPage(this.pMode, null, true, _inst.Resource("App/ui/Wizard/Recover/Mode", "Mode"), _inst.Resource("App/ui/Wizard/Recover/ModeDesc", "Recovery configuration."), index);
                        wizard.AddPage(this.pOptionsEsr, null, false, _inst.Resource("App/ui/Wizard/Recover/SetOptions", "Set Options"), _inst.Resource("App/ui/Wizard/Recover/SetOptionsDesc", "Set options. If not sure which options to use, click Next to use default options."), index + 1);
                        //low level recovery tooltip
                        pOptionsEsr_ttLowLevel = new System.Windows.Forms.ToolTip();
                        // Standard ToolTip timings in milliseconds: it stays up 5000, appears
                        // after a 1000 hover, and reappears 500 after moving between controls.
                        // ShowAlways lets it show even when the form is not active.
                        pOptionsEsr_ttLowLevel.AutoPopDelay = 5000;
                        pOptionsEsr_ttLowLevel.InitialDelay = 1000;
                        pOptionsEsr_ttLowLevel.ReshowDelay = 500;
                        pOptionsEsr_ttLowLevel.ShowAlways = true;
                        pOptionsEsr_ttLowLevel.SetToolTip(pOptionsEsr_chkLowLevel, LowLevelToolText);
                        pOptionsEsr_ttLowLevel.Show(LowLevelToolText, pOptionsEsr_chkLowLevel);
                        pOptionsEsr_ttLowLevel.Hide(pOptionsEsr_chkLowLevel);

                        //force disk I/O tooltip
                        pOptionsEsr_ttForceDisk = new System.Windows.Forms.ToolTip();
                        pOptionsEsr_ttForceDisk.AutoPopDelay = 5000;
                        pOptionsEsr_ttForceDisk.InitialDelay = 1000;
                        pOptionsEsr_ttForceDisk.ReshowDelay = 500;
                        pOptionsEsr_ttForceDisk.ShowAlways = true;
                        pOptionsEsr_ttForceDisk.SetToolTip(pOptionsEsr_chkDisk, ForceDiskToolText);
                        pOptionsEsr_ttForceDisk.Show(ForceDiskToolText, pOptionsEsr_chkDisk);
                        pOptionsEsr_ttForceDisk.Hide(pOptionsEsr_chkDisk);

                        // The message-class tooltip uses the same timings as the two tooltips
                        // above it.
                        pOptionsEsr_ttMsgClass = new System.Windows.Forms.ToolTip();
                        pOptionsEsr_ttMsgClass.AutoPopDelay = 5000;
                        pOptionsEsr_ttMsgClass.InitialDelay = 1000;
                        pOptionsEsr_ttMsgClass.ReshowDelay = 500;
                        pOptionsEsr_ttMsgClass.ShowAlways = true;
                        pOptionsEsr_ttMsgClass.SetToolTip(pOptionsEsr_cbMessageClass, DefMsgClassToolText);
                        pOptionsEsr_ttMsgClass.Show(DefMsgClassToolText, pOptionsEsr_cbMessageClass);
                        pOptionsEsr_ttMsgClass.Hide(pOptionsEsr_cbMessageClass);

                    }
                    break;
                case OptionsProvider.CustomOptionsType.MSR:
                    {
                        wizard.AddPage(this.pMode, null, true, _inst.Resource("App/ui/Wizard/Recover/Mode", "Mode"), _inst.Resource("App/ui/Wizard/Recover/ModeDesc", "Recovery configuration."), index);
                        wizard.AddPage(this.pOptionsMsr, null, false, _inst.Resource("App/ui/Wizard/Recover/SetOptions", "Set Options"), _inst.Resource("App/ui/Wizard/Recover/SetOptionsDesc", "Set options. If not sure which options to use, click Next to use default options."), index + 1);
                    }
                    break;
                case OptionsProvider.CustomOptionsType.UOL:
                    {
                        wizard.AddPage(this.pMode, null, true, _inst.Resource("App/ui/Wizard/Recover/Mode", "Mode"), _inst.Resource("App/ui/Wizard/Recover/ModeDesc", "Recovery configuration."), index);
                        // Unlike the other options pages, UOL takes its description from
                        // pOptionsUol_RetrievingText rather than from a resource.
                        wizard.AddPage(this.pOptionsUol, null, false, _inst.Resource("App/ui/Wizard/Recover/SetOptions", "Set Options"), pOptionsUol_RetrievingText, index + 1);
                    }
                    break;
                // PIR deliberately adds no pages.
                case OptionsProvider.CustomOptionsType.PIR:
                    break;
            }
   
        }


        /// <summary>
        /// Reads numbered resource keys filter1, filter2, … under the lower-cased handle and stops
        /// at the first one whose Description is empty. For handle "ORA", with Descriptions on
        /// filter1 and filter2 only, it returns two items. A missing Extension resource yields
        /// "*.-". A null handle throws at ToLower.
        /// </summary>
        private List<ORExtension> GetOutputFormatsList(string handle)
        {
            List<ORExtension> list = new List<ORExtension>();
            // Each String.Format call post-increments i, so every read uses the next filter
            // number; the first read uses 1.
            int i = 1;
            string prefix = "App/Resources/ui/Wizard/panels/pSave/OutPutFormat/" + handle.ToLower() + "/filter{0}/";
            string key = String.Format(prefix, i++);
            string descr = _inst.Resource(key + "Description", "");
            string ext = _inst.Resource(key + "Extension", "-");
            ext = "*." + ext;
            string hint = _inst.Resource(key + "Hint", "");
            ORExtension item = new ORExtension(ext, descr, hint);

            // The loop adds the item built on the previous pass, then builds the next one. The
            // item built for the filter with the empty Description is never added.
            while (descr != "")
            {
                list.Add(item);

                key = String.Format(prefix, i++);
                descr = _inst.Resource(key + "Description", "");
                ext = _inst.Resource(key + "Extension", "-");
                ext = "*." + ext;
                hint = _inst.Resource(key + "Hint", "");
                item = new ORExtension(ext, descr, hint);
            }

            // When the product defines no filters, a single Default entry is used; with no
            // resources present it becomes "Original format" with extension "*.*".
            if (list.Count == 0)
            {
                key = "App/Resources/ui/Wizard/panels/pSave/OutPutFormat/Default/filter1/";
                descr = _inst.Resource(key + "Description", "Original format");
                ext = _inst.Resource(key + "Extension", "*");
                ext = "*." + ext;
                item = new ORExtension(ext, descr);
                list.Add(item);
            }

            return list;
        }
        #endregion  


        private List <ORExtension> GetOutputFormatsList()
        {
            // Uses the installation's current product as the handle for the lookup.
            return GetOutputFormatsList(_inst.CurrentProduct);
        }
        public void WriteDiagLog(string text)
        {
            WriteDiagLog(text, 0);
        }
        public void WriteDiagLog(string text, int id)
        {
            // Same pattern as every public entry point here: with _syncObject null the text is
            // dropped. Off the UI thread, BeginInvoke only queues the call and returns, so the
            // lock covers the queuing, not the write itself.
            if (_syncObject != null)
            {
                lock (_syncObject)
                {
                    if (InvokeRequired)
                    {
                        DelegateFunc d = new DelegateFunc(delegate()
                        {
                            // The anonymous delegate captures text, so the queued call sees the
                            // value passed in even though it runs later.
                            AddReportText(text);
                        }
                        );
                        BeginInvoke(d);
                    }
                    else
                    {
                        AddReportText(text);
                    }
                }
            }
        }
        private void OnStartRecover()
        {
            // Starting a session writes the report header before any file section is opened.
            WriteReportHeader();
        }

        private void OnStartFile(int i, string path)
        {
            WriteStartFileInfo(i, path);
        }

        /// <summary>
        /// i is passed through to WriteStartFileInfo, where its parity picks the section
        /// background.
        /// </summary>
        public void CallStartFile(int i, string path)
        {
            if (_syncObject != null)
            {
                lock (_syncObject)
                {
                    if (InvokeRequired)
                    {
                        DelegateFunc d = new DelegateFunc(delegate() { OnStartFile(i, path); });
                        BeginInvoke(d);
                    }
                    else
                    {
                        OnStartFile(i, path);
                    }
                }
            }
        }

        private void OnEndFile(int i, int result, string product, string path, string resultpath, string[] AsscociatedFiles, FenlaZo.ORWrapper.RecoveryResults results)
        {
            WriteEndFileInfo(i, result, product, path, resultpath, AsscociatedFiles, results);
        }
        /// <summary>
        /// All arguments, including the results structure, are captured by the delegate and reach
        /// WriteEndFileInfo unchanged when it runs on the UI thread.
        /// </summary>
        public void CallEndFile(int i, int res, string product, string path, string resultpath, string[] asscociatedFiles, FenlaZo.ORWrapper.RecoveryResults results)
        {
            if (_syncObject != null)
            {
                lock (_syncObject)
                {
                    if (InvokeRequired)
                    {
                        DelegateFunc d = new DelegateFunc(delegate() { OnEndFile(i, res, product, path, resultpath, asscociatedFiles, results); });
                        BeginInvoke(d);
                    }
                    else
                    {
                        OnEndFile(i, res, product, path, resultpath, asscociatedFiles, results);
                    }
                }
            }
        }
        /// <summary>
        /// Private counterpart of the public entry points; it queues OnStartRecover itself as the
        /// delegate instead of wrapping it.
        /// </summary>
        private void CallStartRecover()
        {
            if (_syncObject != null)
            {
                lock (_syncObject)
                {
                    if (InvokeRequired)
                    {
                        DelegateFunc d = new DelegateFunc(OnStartRecover);
                        BeginInvoke(d);
                    }
                    else
                    {
                        OnStartRecover();
                    }
                }
            }
        }
        /// <summary>
        /// Lets the recovery code report the session end from a worker thread; OnEndRecover then
        /// runs on the UI thread.
        /// </summary>
        public void CallEndRecover(string text, int RecoverCode, string lastRecoveryProduct)
        {
            if (_syncObject != null)
            {
                lock (_syncObject)
                {
                    if (InvokeRequired)
                    {
                        DelegateFunc d = new DelegateFunc(delegate()
                        {
                            OnEndRecover(text, RecoverCode, lastRecoveryProduct);
                        }
                        );
                        BeginInvoke(d);
                    }
                    else
                    {
                        OnEndRecover(text, RecoverCode, lastRecoveryProduct);
                    }
                }
            }
        }

        public void SetStatusLabel(string text)
        {
            SetStatusLabel(text, 0);
        }
        /// <summary>
        /// Wraps text in a StatusChangeArg and hands it with this to fy, on the UI thread when
        /// called from another one.
        /// </summary>
        public void SetStatusLabel(string text, int id)
        {
            if (_syncObject != null)
            {
                lock (_syncObject)
                {
                    if (InvokeRequired)
                    {
                        DelegateFunc d = new DelegateFunc(delegate
                        {
                            StatusChangeArg newS = new StatusChangeArg(text);
                            fy(this, newS);
                        }
                        );
                        BeginInvoke(d);
                    }
                    else
                    {
                        StatusChangeArg e = new StatusChangeArg(text);
                        fy(this, e);
                    }
                }
            }
        }
        /// <summary>
        /// Wrapper messages go to the log with a "Wrapper: " prefix so they can be told apart from
        /// the panel's own entries.
        /// </summary>
        public void OnWrapperLog(string strToLog)
        {
            if (_syncObject != null)
            {
                lock (_syncObject)
                {
                    if (InvokeRequired)
                    {
                        DelegateFunc d = new DelegateFunc(delegate()
                        {
                            Log(Installation.LogType.info, "Wrapper: " + strToLog);
                        }
                        );
                        BeginInvoke(d);
                    }
                    else
                    {
                        Log(Installation.LogType.info, "Wrapper: " + strToLog);
                    }
                }
            }
        }
        public void OnRecoverEnds(int res)
        {
            if (_syncObject != null)
            {
                lock (_syncObject)
                {
                    if (InvokeRequired)
                    {
                        DelegateFunc d = new DelegateFunc(delegate()
                        {
                            // Appends an empty string to the report through AddReportText.
                            AddReportText("");
                        }
                        );
                        BeginInvoke(d);
                    }
                    else
                    {
                        AddReportText("");
                    }
                }
            }
        }
        public void SetProgressBar(int percent)
        {
            SetProgressBar(percent, 0);
        }
        /// <summary>
        /// Wraps percent in a ProgressChangeArg for fz; the value is passed on as given, with no
        /// range check here.
        /// </summary>
        public void SetProgressBar(int percent, int id)
        {
            if (_syncObject != null)
            {
                lock (_syncObject)
                {
                    if (InvokeRequired)
                    {
                        DelegateFunc d = new DelegateFunc(delegate()
                        {
                            ProgressChangeArg newPC = new ProgressChangeArg(percent);
                            fz(this, newPC);
                        }
                        );
                        BeginInvoke(d);
                    }
                    else
                    {
                        ProgressChangeArg e = new ProgressChangeArg(percent);
                        fz(this, e);
                    }
                }
            }
        }

        private void OnFileRecoverError(string errorMessage)
        {
            WriteFileErrorInfo(errorMessage);
        }
        /// <summary>
        /// Error text is routed through OnFileRecoverError to WriteFileErrorInfo on the UI thread.
        /// </summary>
        public void CallFileErrorInfo(string errorMessage)
        {
            if (_syncObject != null)
            {
                lock (_syncObject)
                {
                    if (InvokeRequired)
                    {
                        DelegateFunc d = new DelegateFunc(delegate()
                        {
                            OnFileRecoverError(errorMessage);
                        }
                        );
                        BeginInvoke(d);
                    }
                    else
                    {
                        OnFileRecoverError(errorMessage);
                    }
                }
            }
        }

        /// <summary>
        /// Wraps each message in a div of class Info and joins them. With no messages it returns
        /// null, because strMessages starts as null and += on null just yields the appended text.
        /// </summary>
        private String GetReportMessages()
        {
            String strMessages = null;
            foreach (string str in pReportMessages)
            {
                strMessages += "<div class=Info>" + str + "</div>";
            }
            return strMessages;
        }

        /// <summary>
        /// Appends to the right-hand cell of the table AppendTableSection created most recently,
        /// but only while that cell is still attached to the document. When SecondColElement has
        /// been cleared by AppendFileSection or WriteEndRecoverInfo, the text is only logged.
        /// </summary>
        private void AddRightColText(string text, bool newString)
        {
            if (SecondColElement != null && SecondColElement.Parent != null)
            {
                if (SecondColElement.InnerHtml != null)
                {
                    // With newString set, a "<br>" is placed before the text so it starts on a new
                    // line under the cell's existing content.
                    if (newString)
                        text = text.Insert(0, "<br>");
                }
                SecondColElement.InnerHtml += text;
            }
            // Logging happens whether or not the text reached the report.
            Log(Installation.LogType.info, "AddRightColText: " + text);
            CheckForScroll();
        }

        /// <summary>
        /// Adds a one-row, two-column table inside the body's last child, which is normally the
        /// file section div from AppendFileSection. It does nothing if there is no document, no
        /// body or no child element yet.
        /// </summary>
        private void AppendTableSection(string left, string right)
        {
            WebBrowser prewRep = this.wizard.wMessages;
            if (prewRep.Document == null || prewRep.Document.Body == null)
                return;
            HtmlElementCollection children = prewRep.Document.Body.Children;

            if (children.Count > 0)
            {
                HtmlElement lastChild = children[children.Count - 1];
                if (lastChild != null)
                {
                    HtmlElement table = prewRep.Document.CreateElement("table");
                    if (table != null)
                    {
                        table.Style = this.ReportTableStyle;
                        lastChild.AppendChild(table);

                        HtmlElement tbody = prewRep.Document.CreateElement("tbody");
                        if (tbody != null)
                        {
                            table.AppendChild(tbody);

                            HtmlElement tr = prewRep.Document.CreateElement("tr");
                            if (tr != null)
                            {
                                tbody.AppendChild(tr);

                                HtmlElement td1 = prewRep.Document.CreateElement("td");
                                if (td1 != null)
                                {
                                    td1.Style = ReportTableFirstColStyle;
                                    // The fixed 17em width on the label keeps the left columns of
                                    // the separate per-row tables aligned with each other.
                                    td1.InnerHtml = "<div style=\"width:17em\">" + left + "</div>";
                                    tr.AppendChild(td1);
                                }

                                HtmlElement td2 = prewRep.Document.CreateElement("td");
                                if (td2 != null)
                                {
                                    // The cell is attached before its InnerHtml is set, and it may
                                    // be overwritten just below for path-like rows.
                                    tr.AppendChild(td2);
                                    td2.InnerHtml = right;

                                    //if we have files path, don't search word, break only by symbol
                                    if (left == this.ReportTableFileSectionName || left == this.ReportTableLocationOfLogFiles ||
                                        left == ReportTableResultLocationSectionName || left == ReportTableAnalysisSectionName)
                                    {
                                        td2.InnerHtml = "<div style=\"word-break:break-all\">" + right + "</div>";
                                    }

                                    // Later AddRightColText calls target this cell, so the last
                                    // row added receives any follow-up text.
                                    SecondColElement = td2;
                                }
                             }
                        }
                    }
                    CheckForScroll();
                }
            }            
        }
        /// <summary>
        /// Appends a new div to the body for one file and returns it, or null when there is no
        /// body. The color argument is concatenated directly onto ReportFileSectionStyle.
        /// </summary>
        private HtmlElement AppendFileSection(string color)
        {
            WebBrowser newRep = this.wizard.wMessages;
            // Clearing the remembered cell first means AddRightColText cannot write into the
            // previous file's table once a new section has started.
            SecondColElement = null;
            string divEl = "div";
            if (newRep.Document.Body != null)
            {
                HtmlElement fileSect = (HtmlElement)newRep.Document.CreateElement(divEl);
                fileSect.Style = this.ReportFileSectionStyle + color;
                newRep.Document.Body.AppendChild(fileSect);
                CheckForScroll();
                return fileSect;
            }
            return null;
        }

        /// <summary>
        /// Called after ALL logs are resived. Writes all logs info to the file as HTML
        /// </summary>
        private void WriteReportToDisc()
        {
            // The folder is UserResourceRoot, then the "Reports" resource, then the current
            // product. A root of "D:\Data" with default resources and product "ora" gives
            // "D:\Data\Reports\ora". The backslash check avoids a doubled separator when the root
            // already ends in one.
            string reportFolder = _inst.UserResourceRoot;
            if (!reportFolder.EndsWith("\\"))
            {
                reportFolder += '\\';
            }

            reportFolder += _inst.Resource("App/Resources/ui/ReportsFolder", "Reports");

            reportFolder += "\\" + _inst.CurrentProduct;

            // CreateDirectory also creates missing parent folders and does nothing when the folder
            // already exists.
            System.IO.Directory.CreateDirectory(reportFolder);
            DateTime dt = DateTime.Now;
            // The name uses two-digit day, month, hour, minute and second, a four-digit year, and
            // the 24-hour clock. A report saved within the same second as an earlier one replaces
            // it, because WriteAllText overwrites.
            string reportFileName = string.Format("RecoverySession_{0:D2}-{1:D2}-{2:D4}_{3:D2}-{4:D2}-{5:D2}.html", dt.Day, dt.Month, dt.Year, dt.Hour, dt.Minute, dt.Second);

            HtmlElementCollection htmlcoll = wizard.wMessages.Document.GetElementsByTagName("html");

            if (htmlcoll != null && htmlcoll.Count > 0)
            {
                HtmlElement html = htmlcoll[0];
                string reportFilePath = reportFolder + "\\" + reportFileName;

            
                HtmlElementCollection headColl = wizard.wMessages.Document.GetElementsByTagName("head");
                if (headColl != null && headColl.Count > 0)
                {
                    // A meta element is added to the last head element. Its files attribute lists
                    // each path in _limit.Items followed by ";", and is null when there are no
                    // items.
                    HtmlElement metadatalogs = wizard.wMessages.Document.CreateElement("meta");

                    string files = null;
                    foreach (FileToRecover fr in _limit.Items)
                    {
                        files += fr.Path + ";";
                    }
                    metadatalogs.SetAttribute("files", files);
                    headColl[headColl.Count - 1].AppendChild(metadatalogs);

                    // The content attribute should record where "</HTML>" sits in the saved
                    // markup, but writing that number changes the markup's length. The loop
                    // therefore stores the measured index and measures again, until the stored and
                    // measured values agree. The initial tl = 1, lw = 0 forces at least one pass.
                    // If the tag is absent, both reads give -1 and the loop stops.
                    int tl = 1;
                    for (int lw = 0; lw != tl; )
                    {
                        tl = html.OuterHtml.IndexOf("</HTML>");
                        metadatalogs.SetAttribute("content", tl.ToString());
                        lw = html.OuterHtml.IndexOf("</HTML>");
                    }
                }
                // The file holds the root element's OuterHtml, which is the same text measured in
                // the loop above.
                System.IO.File.WriteAllText(reportFilePath, html.OuterHtml);

                // ReportPath changes only when an html element was found; otherwise it keeps the
                // previous report's path.
                ReportPath = reportFilePath;
                ga(this, null);
            }
        }
        private void WriteEndRecoverInfo()
        {
            WebBrowser newRep = this.wizard.wMessages;
            // Clearing the remembered cell stops later AddRightColText calls from writing into the
            // last file's table after the footer.
            SecondColElement = null;
            if (newRep.Document != null && newRep.Document.Body != null)
            {
                HtmlElement pageEnd = newRep.Document.CreateElement("hr");
                // The footer is a separator line followed by a page-styled block with the remark
                // and end-of-report text, each starting a new paragraph.
                pageEnd.Style = ReportFooterSeparatorStyle;
                newRep.Document.Body.AppendChild(pageEnd);
                pageEnd = newRep.Document.CreateElement("<div class=\"page\">");
                pageEnd.Style = ReportPageClassStyle;
                pageEnd.InnerHtml = "<p>" + RecoveryFooterRemark;
                pageEnd.InnerHtml += "<p>" + ReportFooterEndReport + "<p>";
                newRep.Document.Body.AppendChild(pageEnd);
                // The report is saved only after the footer is in place, and only when a document
                // and body exist.
                WriteReportToDisc();
            }
            CheckForScroll();
        }

        private void WriteEndFileInfo(int i, int result, string product, string path, string resultpath, string[] AsscociatedFiles, FenlaZo.ORWrapper.RecoveryResults results)
        {

            // notsupported is set only for a Trial licence; it adds the purchase link as the last
            // row.
            bool notsupported = false;
            bool success = false;
            string strEndLog = "";
            if (_license == ui.LicenseVersion.Trial)
            {
                notsupported = true;
            }
            // GetCodeInfo turns the numeric result into the text shown and sets success, which
            // decides most of the rows below.
            ORRetCodeAnalyzer.GetCodeInfo(result, _inst, ref strEndLog, ref success);
            if (_inst != null)
            {
                if (success)
                    Log(Installation.LogType.info, "Source file:" + path + "; Recovered to:" + resultpath + "; With code:" + result.ToString());
                else
                    Log(Installation.LogType.error, "Source file:" + path + "; Failed with code:" + result.ToString());
            }

            // The outcome text is appended under a line break to the most recent right-hand cell,
            // for example the empty one WriteRecoveryInProgress leaves.
            AddRightColText(strEndLog, true);

            int g = 0;
            if (success)
            {
                strEndLog = "";
                if (AsscociatedFiles != null)
                {
                    // Associated files are HTML-encoded and joined with "<br>", with none after
                    // the last. The row is added only when the array holds at least one name.
                    string leftasclog = ReportTableAssociatedFileSectionName;
                    g = 0;
                    while (g < AsscociatedFiles.Length)
                    {
                        strEndLog += System.Net.WebUtility.HtmlEncode(AsscociatedFiles[g]);
                        if (g != AsscociatedFiles.Length - 1) strEndLog += "<br>";
                        g++;
                    }
                    if (AsscociatedFiles.Length > 0)
                    {
                        AppendTableSection(leftasclog, strEndLog);
                        Log(Installation.LogType.info, leftasclog + "  " + strEndLog);
                    }
                }
            }

            string leftfrc = ReportTableFileRecoveryTime;
            strEndLog = "";
            // Each part is padded to two digits by "0#", and days appear only when non-zero. 1 day
            // 2 h 3 min 4 s gives "01:02:03:04"; 45 s gives "00:00:45".
            if (_timeElapsed.Days > 0)
                strEndLog = _timeElapsed.Days.ToString("0#") + ":";
            strEndLog += _timeElapsed.Hours.ToString("0#") + ":" + _timeElapsed.Minutes.ToString("0#") + ":" + _timeElapsed.Seconds.ToString("0#");            
            AppendTableSection(leftfrc, strEndLog);

            // Analysis rows are skipped for codes IsCodeNdr flags and for a user cancel, and are
            // added only on success.
            if (!ORRetCodeAnalyzer.IsCodeNdr(result) && result != (int)ui.reportView.Result.User_cancel)
            {
                if (success)
                {
                    string left = ReportTableAnalysisSectionName;
                    strEndLog = "";

                    // Only entries whose ArrDesc is non-empty are listed, each shown as its name
                    // and the value at the same index. ArrDesc and ArrValues must be at least as
                    // long as ArrNames. The row is added even when no entry qualifies.
                    if (results.ArrNames != null && results.ArrNames.Length > 0 &&
                       results.ArrDesc != null && results.ArrDesc.Length > 0)
                    {
                        g = 0;
                        while (g < results.ArrNames.Length)
                        {
                            if (results.ArrDesc[g].Length > 0)
                            {
                                strEndLog += System.Net.WebUtility.HtmlEncode(results.ArrNames[g]) + ": " + System.Net.WebUtility.HtmlEncode(results.ArrValues[g]) + "<br>";
                            }
                            g++;
                        }
                        AppendTableSection(left, strEndLog);
                        Log(Installation.LogType.info, left + "  " + strEndLog);
                    }
                }
            }

            strEndLog = "";

            string leftrec = ReportTableResultLocationSectionName;
            // The result-location link appears only on success with a non-null path, and never
            // while the current product is "adr".
            if (resultpath != null)
            {
                if (success)
                {
                    SetPathEnd(ref resultpath);
                    byte[] bPath = System.Text.Encoding.UTF8.GetBytes(resultpath);
                    string res = System.Text.Encoding.UTF8.GetString(bPath);
                    string ResultPathCaption = String.Format("<a href=\"openfile:{0}\"> {1} </a>", System.Net.WebUtility.HtmlEncode(res), System.Net.WebUtility.HtmlEncode(resultpath));
                    strEndLog += ResultPathCaption;
                    if(_inst.CurrentProduct.ToLower() != "adr")
                        AppendTableSection(leftrec, strEndLog);
                }
            }

            // An empty label leaves the launch link's left cell blank, so it reads as part of the
            // result-location block.
            leftrec = "";
            strEndLog = "";
            // The launch link is offered only for these product codes, and for qbr only outside
            // the suite. Its href carries the encoded result path and the product code separated
            // by ";", and qbr uses its own link text.
            if (product == "lnr" || product == "myr" || product == "ibr" || product == "msr" || product == "ora" || product == "sar" || (product == "qbr" && !_inst.IsSuite))
            {
                if (resultpath != null)
                {
                    if (success)
                    {
                        strEndLog = "<a class=\"mainlink\" href=\"launchexec:{0};{2}\"> {1} </a>";
                        if (product.ToLower() == "qbr")
                            strEndLog = String.Format(strEndLog, System.Net.WebUtility.HtmlEncode(resultpath), QbrLaunchSetCompanyTime, product);
                        else
                            strEndLog = String.Format(strEndLog, System.Net.WebUtility.HtmlEncode(resultpath), LaunchExecText, product);
                            

                        AppendTableSection(leftrec, strEndLog);
                    }
                }
            }

            // The recoverability row uses the same NDR and cancel exclusions as the analysis row.
            // "3" shows as good, "2" as average, and any other first entry as low. An empty rating
            // array adds no row.
            if (!ORRetCodeAnalyzer.IsCodeNdr(result) && result != (int)ui.reportView.Result.User_cancel)
            {
                if (success && results.ArrRating != null)
                {
                    strEndLog = "";
                    string leftrtng = ReportTableRecoverabilitySectionName;
                    strEndLog = RatingNotSupported;
                    if (results.ArrRating.Length > 0)
                    {
                        if(string.Compare(results.ArrRating[0], "3") == 0)
                            strEndLog = RatingGood;
                        else if(string.Compare(results.ArrRating[0], "2") == 0)
                            strEndLog = RatingAverage;
                        else
                            strEndLog = RatingLow;
                        AppendTableSection(leftrtng, strEndLog);
                    }
                }
            }

            // The log-folder row is added for every file whatever the outcome; the product folder
            // serves as both link target and link text.
            string leftploup = ReportTableLocationOfLogFiles;
            
            string loc = _inst.GetProductFolder();
            SetPathEnd(ref loc);
            string ploup = String.Format("<a href=\"openfile:{0}\">{1}</a>", System.Net.WebUtility.HtmlEncode(loc), System.Net.WebUtility.HtmlEncode(loc));

            strEndLog = ploup;
            AppendTableSection(leftploup, strEndLog);

            strEndLog = "";
            if (notsupported)
            {
                leftrec = "";
                // The product name comes from its resource, falling back to the raw current
                // product code when the resource is missing.
                strEndLog = string.Format("<a href=\"{0}\">{1} {2}<a>", OrderUrl, PurchaseProduct, _inst.Resource("App/Resources/DllStrings/" + _inst.CurrentProduct + "/gen/Product", _inst.CurrentProduct));
                AppendTableSection(leftrec, strEndLog);
            }

            CheckForScroll();
        }
        private void WriteStartFileInfo(int i, string path)
        {
            try
            {
                Log(Installation.LogType.info, "Start recover of file: " + path);

                // Even i gives a grey #E0E0E0 section and odd i a white one, so i = 0, 1, 2
                // alternate grey, white, grey.
                if (i % 2 == 0)
                {
                    AppendFileSection("#E0E0E0");
                }
                else
                {
                    AppendFileSection("white");
                }
                string leftfname = ReportTableFileSectionName;
                string fileinfo = "<b>";
                fileinfo += System.Net.WebUtility.HtmlEncode(path) + "</b><br>";

                System.IO.FileInfo fi = new System.IO.FileInfo(path);
                DateTime dtt = fi.LastWriteTime;
                // The thread culture is switched so the modification time is written in the UI
                // language's date format, then the saved culture is put back.
                System.Globalization.CultureInfo newCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentCulture = GetCulture(_inst.CurrentLanguage);

                string format = ReportTableFileTimeFormat;
                fileinfo += dtt.ToString(format);
                System.Threading.Thread.CurrentThread.CurrentCulture = newCulture;
                fileinfo += "<br>";
                // If the file no longer exists, reading Length throws. The catch below logs it,
                // and neither the file row nor the type row is added, although the coloured
                // section already exists.
                long filesize = fi.Length;
                // Sizes use invariant grouping, so 1234567 becomes "1,234,567 bytes". "#,#"
                // renders 0 as an empty string, which is why zero is set explicitly.
                string filesize1 = filesize.ToString("#,#", System.Globalization.CultureInfo.InvariantCulture);
                if (filesize1.Length == 0 && filesize == 0)
                {
                    filesize1 = "0";
                }
                filesize1 += " bytes";
                fileinfo += filesize1;
                AppendTableSection(leftfname, fileinfo);
                Log(Installation.LogType.info, "File Size: " + fileinfo);

                // The type row shows whatever FileToRecover.GetFileType returns for the path.
                string lefft = ReportTableTypeSectionName;
                fileinfo = FileToRecover.GetFileType(path);
                AppendTableSection(lefft, fileinfo);
                Log(Installation.LogType.info, "File Type: " + fileinfo);
                CheckForScroll();
            }
            catch (Exception e)
            {
                Log(Installation.LogType.error, "WriteStartFileInfo Error:" + e.Message);
            }

        }
        /// <summary>
        /// Adds a labelled row with an empty right cell. It becomes SecondColElement, so the
        /// outcome text WriteEndFileInfo passes to AddRightColText lands in it.
        /// </summary>
        private void WriteRecoveryInProgress()
        {
            string left = ReportTableRecoverySectionName;
            string strEndLog = "";
            AppendTableSection(left, strEndLog);
        }

        /// <summary>
        /// Maps the UI's two-letter language codes to specific cultures; "cn" maps to zh-CN. Any
        /// other code, including null, falls back to en-US.
        /// </summary>
        private System.Globalization.CultureInfo GetCulture(string language)
        {
            string lang = language;
            switch (lang)
            {
                case "en":
                    return new System.Globalization.CultureInfo("en-US");
                case "de":
                    return new System.Globalization.CultureInfo("de-DE");
                case "fr":
                    return new System.Globalization.CultureInfo("fr-FR");
                case "es":
                    return new System.Globalization.CultureInfo("es-ES");
                case "it":
                    return new System.Globalization.CultureInfo("it-IT");
                case "pt":
                    return new System.Globalization.CultureInfo("pt-PT");
                case "cn":
                    return new System.Globalization.CultureInfo("zh-CN");
                default:
                    return new System.Globalization.CultureInfo("en-US");
            }
        }
    }
}

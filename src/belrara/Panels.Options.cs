/*
 * Fetches recovery options for the files in _limit.Items and fills the matching wizard options
 * page with them. pMode_Next starts the work when custom mode is checked, and
 * StartGetOptionsThread then takes one of two paths. For "adr" it calls the provider on the UI
 * thread; for other products it runs ThreadProcGetOptions on a worker thread, whose result comes
 * back through BeginInvoke to OnEndGetOptions. OnEndGetOptions picks a Show*Options method by the
 * options type, unlocks the wizard and may move to the next page. The state shared by these steps
 * is _CustomOptions, which holds the fetched set, and pOptions_Info, which holds the single
 * multi-file tip message. The provider's ESR and UOL events can arrive later and redraw those two
 * pages through the same marshalling.
 */
using System;
using System.Windows.Forms;

namespace belrara
{
    internal partial class Panels : UserControl
    {
        /// <summary>
        /// Rebuilds the folder tree from scratch and always returns null. With exactly one file it
        /// adds a root node keyed "0" and named after that file; with zero files or several, the
        /// tree is left empty and disabled.
        /// </summary>
        private string ShowOlrOptions()
        {
            OLROptionsSet opt = (OLROptionsSet)this._CustomOptions;

            this.pOptionsOlr_tvFolders.Nodes.Clear();
            this.pOptionsOlr_tvFolders.CheckBoxes = false;
            // Root nodes inherit this bold control font, so the stub child below sets its own
            // regular font to stand apart from them.
            this.pOptionsOlr_tvFolders.Font = new System.Drawing.Font(this.pOptionsOlr_tvFolders.Font, System.Drawing.FontStyle.Bold);

            if (_limit.Items.Count == 1)
            {
                this.pOptionsOlr_tvFolders.Enabled = true;

                TreeNode tn = this.pOptionsOlr_tvFolders.Nodes.Add(0.ToString(), _limit.Items[0].Name);                
                // The stub child makes the root node show as expandable, and its text is the
                // loading resource string.
                TreeNode tnStub = tn.Nodes.Add(SelteraResources.Wizard.OlrLoadingNodeText);
                tnStub.NodeFont = new System.Drawing.Font(this.pOptionsOlr_tvFolders.Font, System.Drawing.FontStyle.Regular);
            }
            else
            {
                this.pOptionsOlr_tvFolders.Enabled = false;
            }

            return null;
        }

        /// <summary>
        /// The account, password, check button and prompt controls are always shown or hidden
        /// together as one group.
        /// </summary>
        private void ShowPasswordGroupe(bool show)
        {
            this.pAdditionalAdr_bCheck.Visible = show;
            this.pAdditionalAdr_lAccount.Visible = show;
            this.pAdditionalAdr_tAccount.Visible = show;
            this.pAdditionalAdr_lPassword.Visible = show;
            this.pAdditionalAdr_tPassword.Visible = show;
            this.pAdditionalAdr_lPlease.Visible = show;
        }

        /// <summary>
        /// Makes the additional ADR page visible and reacts to opt._CheckResult. A value of +1
        /// removes any earlier account error, copies the account name and shows the password group.
        /// 0 only hides the group, while -1 and -2 store an error message and hide it. Any other
        /// value leaves the page visible and changes nothing else.
        /// </summary>
        private void ShowAdrOptions(ADROptionsSet opt)
        {
            Wizard.Page page = wizard.GetPage(this.pAdditionalAdr);
            page.visible = true;
            Log(Installation.LogType.info, "opt._CheckResult = " + opt._CheckResult.ToString());
            switch (opt._CheckResult)
            {
                case +1:
                    page.RemoveMessage(this.pAdditional_AdrAccountError);
                    this.pAdditionalAdr_tAccount.Text = opt._Account;
                    // Clearing the field after removing its message lets a later -1 or -2 result
                    // add a new message instead of pointing at one that was removed.
                    this.pAdditional_AdrAccountError = null;
                    ShowPasswordGroupe(true);
                    break;
                case 0:
                    ShowPasswordGroupe(false);
                    break;
                case -1:
                    // The message returned by AddMessage is kept in pAdditional_AdrAccountError,
                    // so that a later +1 result can remove it.
                    this.pAdditional_AdrAccountError = AddMessage(Wizard.Page.Message.Type.Error, ADRAdNotFound, this.pAdditional_AdrAccountError, page);
                    ShowPasswordGroupe(false);
                    break;
                case -2:
                    this.pAdditional_AdrAccountError = AddMessage(Wizard.Page.Message.Type.Error, ADRNoAdminAccount, this.pAdditional_AdrAccountError, page);
                    ShowPasswordGroupe(false);
                    break;
            }
            return;
        }

        /// <summary>
        /// Disables every MSR option control first, so that only a selection of exactly one file
        /// leaves them enabled. Always returns null.
        /// </summary>
        private string ShowMsrOptions()
        {
            this.pOptionsMsr_gbDecryptOpt.Enabled = false;
            this.pOptionsMsr_tBackup.Enabled = false;
            this.pOptionsMsr_tLog.Enabled = false;
            this.pOptionsMsr_bBackupBrowse.Enabled = false;
            this.pOptionsMsr_bLogBrowse.Enabled = false;
            this.pOptionsMsr_lBackup.Enabled = false;
            this.pOptionsMsr_lLog.Enabled = false;
            
            if (_limit.Items.Count == 1)
            {
                this.pOptionsMsr_gbDecryptOpt.Enabled = true;
                this.pOptionsMsr_gbDecryptOpt.Enabled = true;
                this.pOptionsMsr_tBackup.Enabled = true;
                this.pOptionsMsr_tLog.Enabled = true;
                this.pOptionsMsr_bBackupBrowse.Enabled = true;
                this.pOptionsMsr_bLogBrowse.Enabled = true;
                this.pOptionsMsr_lBackup.Enabled = true;
                this.pOptionsMsr_lLog.Enabled = true;
            }

            return null;
        }

        /// <summary>
        /// Runs when options end and again when the provider's ESR event delivers mailboxes later,
        /// so it first resets the list and the combo and shows the loading text. With exactly one
        /// file and a mailbox array, the list gets a bold check-all row followed by one checked row
        /// per mailbox. For example, {"A","B"} gives the check-all row at index 0, A at 1 and B at
        /// 2, all of them checked.
        /// </summary>
        private void ShowEsrOptions()
        {
            this.pOptionsEsr_lvFolders.Items.Clear();
            this.pOptionsEsr_lSelectFolders.Text = pOptionsEsr_LoadingMailboxesText;
            this.pOptionsEsr_cbMessageClass.Items.Clear();
            this.pOptionsEsr_cbMessageClass.Text = "";
            ESROptionsSet opt = (ESROptionsSet)this._CustomOptions;
            int i;

            if (_limit.Items.Count == 1)
            {
                this.pOptionsEsr_lvFolders.ListViewItemSorter = this._lvColumnSorter;

                this.pOptionsEsr_cbMessageClass.Enabled = true;
                this.pOptionsEsr_lvFolders.Enabled = true;

                if (opt.totalMailboxes != null)
                {
                    this.pOptionsEsr_lSelectFolders.Text = this.pOptionsEsr_lSelectFoldersText;
                    ListViewItem item = null;

                    // Because the list was cleared above, the check-all row is only skipped when
                    // the mailbox array is empty.
                    if (opt.totalMailboxes.Length > 0 && this.pOptionsEsr_lvFolders.Items.Count == 0)
                    {
                        item = this.pOptionsEsr_lvFolders.Items.Add(ESRCheckAllItemText);
                        item.Name = ESRCheckAllItemText;
                        System.Drawing.Font originalFont = this.pOptionsEsr_lvFolders.Items[item.Index].Font;
                        this.pOptionsEsr_lvFolders.Items[item.Index].Font = new System.Drawing.Font(this.pOptionsEsr_lvFolders.Font, System.Drawing.FontStyle.Bold);
                        this.pOptionsEsr_lvFolders.Items[item.Index].Checked = true;
                        // Repaints only row 0 so that its new bold font shows.
                        this.pOptionsEsr_lvFolders.RedrawItems(0, 0, false);
                    }

                    for (i = 0; i < opt.totalMailboxes.Length; ++i)
                    {
                        item = this.pOptionsEsr_lvFolders.Items.Add(opt.totalMailboxes[i]);
                        this.pOptionsEsr_lvFolders.Items[item.Index].Checked = true;
                        // Each mailbox row's Tag refers to the whole options set, not to the
                        // mailbox name.
                        this.pOptionsEsr_lvFolders.Items[item.Index].Tag = this._CustomOptions;
                    }
                }
                else
                {
                    // A null mailbox array together with ESRGotMailboxes set to true means the
                    // fetch ended without a list, so the error text replaces the loading text.
                    // Otherwise the loading text stays.
                    if (_optProvider.ESRGotMailboxes == true) this.pOptionsEsr_lSelectFolders.Text = this.pOptionsEsr_GetMailboxesErrorText;
                }
            }
            else
            {
                this.pOptionsEsr_cbMessageClass.Enabled = false;
                this.pOptionsEsr_lvFolders.Enabled = false;
                this.pOptionsEsr_lSelectFolders.Text = this.pOptionsEsr_MailboxesNotAvailableText;
            }

            // Message classes are listed whatever the file count is.
            if (opt.totalTypes != null)
            {
                for (i = 0; i < opt.totalTypes.Length; ++i)
                {
                    this.pOptionsEsr_cbMessageClass.Items.Add(opt.totalTypes[i]);
                    // If defMsgIndex lies outside 0..Length-1, no item is selected and the combo
                    // text stays empty from the reset above.
                    if (i == opt.defMsgIndex) this.pOptionsEsr_cbMessageClass.SelectedIndex = i;
                }
            }

            // These options can only switch the checkboxes on. A false value leaves a checkbox in
            // whatever state it already had.
            if (opt.LowLevel)
            {
                this.pOptionsEsr_chkLowLevel.Checked = true;
            }

            if (opt.ForceDisk)
            {
                this.pOptionsEsr_chkDisk.Checked = true;
            }
        }

        /// <summary>
        /// Shows the UOL item list and is called both after options end and from the provider's UOL
        /// event. It always resets the page intro and empties the list. With more than one file the
        /// list is disabled, _CustomOptions is cleared and the tip is shown. Otherwise the tip is
        /// removed and the items of opt.InFolders are listed.
        /// </summary>
        private void ShowUolOptions()
        {
            // opt is read before the multi-file branch clears _CustomOptions, so it keeps the set
            // that was passed in.
            UolOptionsSet opt = (UolOptionsSet)this._CustomOptions;

            Wizard.Page page = this.wizard.GetPage(this.pOptionsUol);
            if (page != null)
            {
                page.introMsg.message = this.pOptionsUol_PageIntro;
                wizard.Draw();
            }

            this.pOptionsUol_lItems.Items.Clear();

            if (_limit.Items.Count > 1)
            {
                this.pOptionsUol_lItems.Enabled = false;
                this._CustomOptions = null;
                if (page != null) 
                {
                    // The tip is added only when none exists, so repeated calls don't stack copies
                    // of it.
                    if (this.pOptions_Info == null)
                    {
                        this.pOptions_Info = page.AddMessage(Wizard.Page.Message.Type.Tip, OptionsErrorText);
                        wizard.Draw();
                    }
                }
            }
            else // Items.Count <= 1
            {
                this.pOptionsUol_lItems.Enabled = true;

                if (page != null)
                {
                    page.RemoveMessage(this.pOptions_Info);
                    this.pOptions_Info = null;
                    wizard.Draw();
                }

                if (opt.InFolders != null)
                {
                    foreach (FenlaZo.UolItem item in opt.InFolders)
                    {
                        AddUolItemToListView(item);
                    }
                }
            }
        }

        /// <summary>
        /// Builds one list row with the item's type in column 0, followed by subject, sender,
        /// receiver and creation time. The row's Tag keeps the item itself.
        /// </summary>
        private void AddUolItemToListView(FenlaZo.UolItem uolItem)
        {
            ListViewItem lvItem = new ListViewItem();
            lvItem.SubItems[0].Text = uolItem.Type; // column 0 - type

            // column 1 - 5:
            lvItem.SubItems.Add(uolItem.Subject);
            lvItem.SubItems.Add(uolItem.SenderEmail);
            lvItem.SubItems.Add(uolItem.RcvrEmail);
            lvItem.SubItems.Add(uolItem.CreationTime.ToString());

            // images
            switch (uolItem.Type)
            {
                // Image index 1 is used for messages, 2 for contacts and 0 for every other type
                // string.
                case "Message":
                    lvItem.ImageIndex = 1; break;
                case "Contact":
                    lvItem.ImageIndex = 2; break;
                default: // Calendar, Appointment, Journal, Meeting, Task. Don't have special images
                    lvItem.ImageIndex = 0; break;
            }

            // custom data
            lvItem.Tag = uolItem;

            this.pOptionsUol_lItems.Items.Add(lvItem);
        }

        /// <summary>
        /// Runs on the UI thread, either posted by CallEndGetOptions or called directly for "adr".
        /// On success it updates the tip on the options page and dispatches on _CustomOptions.Type.
        /// On failure it shows the error on the current page. In both cases it then undoes the
        /// locked state set by StartGetOptionsThread.
        /// </summary>
        private void OnEndGetOptions(string error)
        {
            Log(Installation.LogType.info, "OnEndGetOptions");
            if (error == null)
            {
                if (this._CustomOptions != null)
                {
                    Wizard.Page page = GetOptionPage(this._CustomOptions.Type);
                    if (page != null)
                    {
                        // This follows the same tip rule as ShowUolOptions: several files show one
                        // tip, and one file or none removes it.
                        if (_limit.Items.Count > 1)
                        {
                            if (this.pOptions_Info == null)
                            {
                                this.pOptions_Info = page.AddMessage(Wizard.Page.Message.Type.Tip, OptionsErrorText);
                                wizard.Draw();
                            }
                        }
                        else
                        {
                            page.RemoveMessage(this.pOptions_Info);
                            this.pOptions_Info = null;
                            wizard.Draw();
                        }
                    }


                    switch (this._CustomOptions.Type)
                    {
                        case OptionsProvider.CustomOptionsType.ESR:
                            Log(Installation.LogType.info, "ShowEsrOptions");
                            ShowEsrOptions();
                            break;
                        case OptionsProvider.CustomOptionsType.MSR:
                            Log(Installation.LogType.info, "ShowMsrOptions");
                            ShowMsrOptions();
                            break;
                        case OptionsProvider.CustomOptionsType.OLR:
                            Log(Installation.LogType.info, "ShowOlrOptions");
                            ShowOlrOptions();
                            break;
						case OptionsProvider.CustomOptionsType.MR:
                            Log( Installation.LogType.info, "ShowMROptions" );
				            // The MR page is shown only when there are items, and it starts with
				            // its password group hidden.
				            MROptionsSet opt = (MROptionsSet) this._CustomOptions;

				            if( opt.Items != null && opt.Items.Count > 0 )
						    {
							    this.wizard.GetPage(pAdditionalMr).visible = true;
							    ShowMrPasswordGroupe(false);
						    }
						    else
						    {
							    this.wizard.GetPage(pAdditionalMr).visible = false;
						    }
						    break;
						case OptionsProvider.CustomOptionsType.SPR:
						    Log( Installation.LogType.info, "ShowSPROptions" );
						    SPROptionsSet opt2 = (SPROptionsSet) this._CustomOptions;

						    // The SPR page is shown only when the web server path is not valid.
						    this.wizard.GetPage(pAdditionalSpr).visible = !opt2.IsWebServerPathValid;
						    break;
                        case OptionsProvider.CustomOptionsType.ADR:
						    ADROptionsSet opt3 = (ADROptionsSet) this._CustomOptions;
						    ShowAdrOptions(opt3);
						    Log( Installation.LogType.info, "ShowAdrOptions" );
						    break;
                        case OptionsProvider.CustomOptionsType.UOL:
                            ShowUolOptions();
                            break;

                        default:
                            break;
                    }
                }
            }
            else
            {
                Log(Installation.LogType.error, "OnEndGetOptions: " + error);
                // On failure the error goes on the page that is current, not on an options page.
                wizard.currentpage.AddMessage(Wizard.Page.Message.Type.Error, error);
                wizard.Draw();
            }

            // These steps run after success and after error alike, so the page can always be left
            // again.
            wizard.currentpage.valid = true;
            wizard.status = Wizard.Status.Running;
            wizard.SetWaitCursor(false);

            // With no error, the wizard moves on by itself unless the product is esr, uol or adr,
            // compared without regard to case. For example, "MSR" becomes "msr" and advances,
            // while "ESR" stays on the page for the user.
            if (error == null && ((_inst.CurrentProduct.ToLower() != "esr") && (_inst.CurrentProduct.ToLower() != "uol") && (_inst.CurrentProduct.ToLower() != "adr")))
            {
                wizard.Next();
            }

            wizard.EnableButtons(true);
            this.SetProgressBar(-1);
            Log(Installation.LogType.info, "OnEndGetOptions ended");
        }

        /// <summary>
        /// Posts OnEndGetOptions to the UI thread with BeginInvoke, which doesn't wait, so the
        /// worker thread can finish right away. The closure captures error. If _syncObject is null
        /// nothing is posted and OnEndGetOptions does not run.
        /// </summary>
        private void CallEndGetOptions(string error)
        {
            DelegateFunc df = null;

            if (_syncObject != null)
            {
                lock (_syncObject)
                {
                    if (df == null) df = delegate { OnEndGetOptions(error); };
                    this.BeginInvoke(df);
                }
            }
        }

        /// <summary>
        /// Posts OnEsrGotOptions to the UI thread under the same lock and with the same rule when
        /// _syncObject is null.
        /// </summary>
        private void CallESRGotOptions()
        {
            DelegateFunc df = null;

            if (_syncObject != null)
            {
                lock (_syncObject)
                {
                    if (df == null) df = delegate { OnEsrGotOptions(); };
                    this.BeginInvoke(df);
                }
            }
        }

        private void CallUolGotOptions()
        {
            DelegateFunc df = null;

            if (_syncObject != null)
            {
                lock (_syncObject)
                {
                    if (df == null)
                        df = delegate
                        {
                            // Both the copy of the provider's set and the redraw happen on the UI
                            // thread, in that order.
                            this._CustomOptions = _optProvider._OptionsSet;
                            ShowUolOptions();
                        };
                    this.BeginInvoke(df);
                }
            }
        }

        private void OnEsrGotOptions()
        {
            // Takes the provider's latest set before redrawing, because ShowEsrOptions reads
            // _CustomOptions.
            _CustomOptions = _optProvider._OptionsSet;
            ShowEsrOptions();
        }

        /// <summary>
        /// Worker-thread body. It builds the path array in item order, subscribes to the provider's
        /// ESR and UOL events before GetOptions so that events raised during the fetch reach this
        /// panel, and then fetches. Any exception is turned into its message text, and
        /// CallEndGetOptions is reached after both success and failure.
        /// </summary>
        private void ThreadProcGetOptions()
        {
            string error = null;

            try
            {
                // create paths array
                string[] paths = new string[_limit.Items.Count];

                for (int i = 0; i < _limit.Items.Count; i++)
                {
                    FileToRecover item = _limit.Items[i];
                    paths[i] = item.Path;
                }

                // start Getting ESR Options
                this._optProvider.ESRGotOptions += new OptionsProvider.GotOptionsDelegate(this.CallESRGotOptions);
                this._optProvider.UolGotOptions += new OptionsProvider.GotOptionsDelegate(this.CallUolGotOptions);

                //get product for options
				if(_inst.IsSuite && _limit.Items.Count == 1)
				{
					// In a suite with exactly one file, the provider is pointed at that file's own
					// recovery product before fetching.
					_optProvider.Product = _limit.Items[0].RecoveryProduct;
				}

                this._CustomOptions = _optProvider.GetOptions(paths);
            }
            catch (Exception exc)
            {
                error = exc.Message;
            }

            // notify panels about end of getting list of mailboxes
            this.CallEndGetOptions(error);

            Log(Installation.LogType.info, "ThreadProcGetOptions ended");
        }

        /// <summary>
        /// For products other than esr and uol, the wizard is locked (page invalid, buttons off,
        /// wait cursor, Disabled status) until OnEndGetOptions unlocks it. esr and uol stay usable
        /// while options load, and uol also shows the retrieving text. "adr" goes through the
        /// locking branch, but it is unlocked in the same call because its fetch below is
        /// synchronous.
        /// </summary>
        private void StartGetOptionsThread()
        {
            if (((_inst.CurrentProduct.ToLower() != "esr") && (_inst.CurrentProduct.ToLower() != "uol")))
            {
                wizard.currentpage.valid = false;
                wizard.DisableButtons(true);
                wizard.SetWaitCursor(true);
                wizard.status = Wizard.Status.Disabled;
            }
            else
            {
                if (_inst.CurrentProduct.ToLower() == "uol")
                {
                    Wizard.Page page = this.wizard.GetPage(this.pOptionsUol);
                    if (page != null)
                    {
                        page.introMsg.message = this.pOptionsUol_RetrievingText;
                        wizard.Draw();
                    }
                }
                wizard.currentpage.valid = true;
                wizard.DisableButtons(false);
                wizard.SetWaitCursor(false);
                wizard.status = Wizard.Status.Running;
            }


            if (_inst.CurrentProduct.ToLower() == "adr")
            {
                // ADR not need to execute outer process so execute it from same thread
                string[] paths = new string[_limit.Items.Count];

                for (int i = 0; i < _limit.Items.Count; i++)
                {
                    FileToRecover item = _limit.Items[i];
                    paths[i] = item.Path;
                }

                // This runs on the UI thread, so an exception from GetOptions is not caught here
                // and OnEndGetOptions is not reached.
                this._CustomOptions = _optProvider.GetOptions(paths);
                Log(Installation.LogType.info, "Got ADR Options. _CustomOptions = " + this._CustomOptions.ToString());
                this.OnEndGetOptions(null);
            }
            else
            {
                // create thread for getting options
                m_Thread = new System.Threading.Thread(this.ThreadProcGetOptions);
                m_Thread.Name = "ThreadProcGetOptions";
                m_Thread.Start();
            }
        }

        /// <summary>
        /// This handler returns unless the mode page is current. It removes the tip from the
        /// options page that matches the file's product (suite with one file) or the current
        /// product. It starts fetching only for custom mode and otherwise drops any earlier
        /// options.
        /// </summary>
        private void pMode_Next(object sender, EventArgs e)
        {
            if (wizard.currentpage.controls != pMode) return;

            Wizard.Page page = null;
            string lastRecoveryProduct = null;
            
            if( _inst.IsSuite && _limit.Items.Count == 1)
			{
				lastRecoveryProduct = _limit.Items[0].RecoveryProduct;
				page = GetOptionPage(OptionsProvider.GetOptionsType(lastRecoveryProduct));
			}
			else
			{
				page = GetOptionPage(OptionsProvider.GetOptionsType(_inst.CurrentProduct));
			}
			
			if (page != null)
			{
				page.RemoveMessage(this.pOptions_Info);
				this.pOptions_Info = null;
			}

			if(pMode_rCustom.Checked)
			{
				StartGetOptionsThread();
			}
			else
			{
				_CustomOptions = null;
			}
        }
    }
}

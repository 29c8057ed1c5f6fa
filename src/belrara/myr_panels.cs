/*
 * Drives a wizard that imports SQL scripts into a database server through the BaseExec wrapper,
 * spread over a script-list page, a login page, a database page, a scripts page and a report page.
 * Init localizes the panels, checks that three DLLs exist, resolves the script list path and
 * chains one Next handler per page onto the shared Next button; each handler returns at once
 * unless its own page is current. Slow work (connecting, reading the script list, running the
 * scripts) runs on a worker thread stored in ExecThread. Results reach the controls only through
 * the Call* and OnExec* wrappers, which queue a delegate with BeginInvoke. Those wrappers need the
 * window handle that the constructor creates. State shared between steps includes StartUpList,
 * ScriptToExec, ConnectSctring, LogPath and LogRoot, and one Wizard.Page.Message field per kind of
 * error. Each message field is removed and set to null once its error clears.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Runtime.InteropServices;
using static belrara.Installation;

namespace belrara
{
	namespace myr_exec
	{
		/// <summary>
		/// Summary description for myr_panels.
		/// </summary>
		internal class myr_panels : base_exec_panels
		{
			/// <summary>
			/// Snapshot of the script list view's item texts, taken in pScripts_bNext_Click before
			/// the execution thread starts; ThreadProcExec walks it, and OnEndExecuting uses its
			/// Count to fill the total progress bar.
			/// </summary>
			List<string> ScriptToExec;
			/// <summary>
			/// Holds whichever worker was started last: the connect, collect or execute thread.
			/// Each start replaces the reference.
			/// </summary>
			Thread ExecThread;

			/// <summary>
			/// Each Message field holds the message currently shown for one kind of error.
			/// AddMessage is given the old one and the returned message is stored, and
			/// RemoveMessage plus a null assignment clears it once the error is gone.
			/// </summary>
			Wizard.Page.Message pLoginError;
			Wizard.Page.Message pDatabaseError;
			Wizard.Page.Message pScripts_ListError;
			Wizard.Page.Message pScripts_LogError;
			Wizard.Page.Message pScripts_ScriptError;
			Wizard.Page.Message pScripts_AddScriptError;
			Wizard.Page.Message pScripts_ScriptNotFound;

			/// <summary>
			/// Kept in fields so the delegates given to BaseExec.SetExecCallbacks stay reachable
			/// for the panel's lifetime, not just for the duration of that call.
			/// </summary>
			_OnExecScriptProgress m_ScriptProgressCallback;
			_OnExecScriptComplete m_ScriptCompleteCallback;

			/// <summary>
			/// Set only in pScriptList_bNext_Click. When set, OnEndCollect moves the wizard one
			/// page forward once collection succeeds, then clears the flag. An error clears it
			/// without moving, and the collection started from Init leaves it false, so that one
			/// never advances on its own.
			/// </summary>
			bool StepOnce;
			/// <summary>
			/// Filled by CollectScripts on the worker thread and read by FillCheckList on the UI
			/// thread after OnEndCollect; null after a failed parse.
			/// </summary>
			List<string> StartUpList;
			/// <summary>
			/// Connection string built in pLogin_bNext_Click and read by ThreadProcConnect, which
			/// hands it to BaseExec.Open.
			/// </summary>
			string ConnectSctring;

			/// <summary>
			/// Container released in Dispose when it is not null.
			/// </summary>
			private System.ComponentModel.IContainer components;
			private System.Windows.Forms.Button pCheck_bLog_browse;
			private System.Windows.Forms.Label label6;
			private System.Windows.Forms.ColumnHeader pCheck_lvScriptsHeader1;
			private System.Windows.Forms.ColumnHeader pCheck_lvScriptsHeader2;
			/// <summary>
			/// Sits off screen at (-100,-100) and is skipped by Tab. When it receives focus,
			/// fakeButton_Enter forwards a click to the script-list browse button.
			/// </summary>
			private System.Windows.Forms.Button fakeButton;
			private System.Windows.Forms.Button pScripts_bRemoveScript;
			private System.Windows.Forms.Button pScripts_bAddScript;

			/// <summary>
			/// English defaults. InitializeStrings passes each one as the fallback to inst.Resource
			/// and stores the result back into the same field.
			/// </summary>
			string pLogin_lServerText = "&Enter or select the name of SQL Server to load recovered data into";
			string pLogin_lAuthText = "Authentication";
			string pLogin_lLoginText = "User name:";
			string pLogin_lPasswordText = "Password:";
			/// <summary>
			/// Format slots are {0} server, {1} user name and {2} password, in that order. For
			/// example, server "db1", user "root" and password "pw" give
			/// "SERVER=db1;UID=root;PWD=pw;".
			/// </summary>
			string MYRConnectionString = "SERVER={0};UID={1};PWD={2};";
			string MYRImporterDoesNotExist = "Importer is null.";
			string MYREmptyDatabaseName = "You must specify database name for new database.";
			string MYRScriptFileCaption = "Open script";
			/// <summary>
			/// Filter pairs read description|pattern. Script lists (*.txt) come first, so they are
			/// the default choice in the open dialog.
			/// </summary>
			string MYRScriptFileFilter = "Script lists (*.txt)|*.txt|SQL script (*.sql)|*.sql|All Files (*.*)|*.*";
			string MYRScriptListEmpty = "Script lists is empty";
			/// <summary>
			/// Bare log file name. It is appended to LogRoot, to the installation log folder, or to
			/// a folder picked in pScripts_bBrowseLog_Click.
			/// </summary>
			string MYRDefLog = "myr_exec.log";
			string MYRDefLogFilter = "Error logs (*.log)|*.log|All Files (*.*)|*.*";
			string MYRInvalidScriptList = "Script-list is invalid";
			string pScripts_ScriptNotFoundText = "Script not found";
			/// <summary>
			/// Shown at most once per FillCheckList run, however many listed files are missing.
			/// </summary>
			string pScripts_ScriptNotFoundMessage = "Some of the files containing recovered data were not found. That may lead to incomplete and/or unsatisfactory results of the import. Please recover the original file(s) again and repeat the import procedure. Contact our support team if the problem remains. Click \"Start\" button to ignore this warning and proceed.";
			string pScripts_bAddScriptText = "Add script...";
			string pScripts_bRemoveScriptText = "Remove script";

			/// <summary>
			/// Reading Handle below forces the window handle to exist before the panel is shown.
			/// BeginInvoke throws when no handle has been created, and every Call* wrapper relies
			/// on it.
			/// </summary>
			public myr_panels()
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				// Indirectly initialize Handle, that to be access able from another threads.
				IntPtr h = this.Handle;
			}

			/// <summary>
			/// Localization function.
			/// Sets all texts its localized values from MYR resource
			/// </summary>
			public bool InitializeStrings()
			{
				// The hard-coded text is set first so that it serves as the fallback in the
				// resource lookup on the next line.
				BASE_ExecScriptListDoNotFound = "List of files does not specified or could not found!";
				// inst.Resource takes a default as its second argument, and LoadControlText relies
				// on getting that default back when a key is absent; an untranslated key therefore
				// leaves each field's English text in place.
				BASE_ExecScriptListDoNotFound = inst.Resource("App/Resources/ui/Wizard/myr_panels/MYRExecScriptListDoNotFound", BASE_ExecScriptListDoNotFound);
				MYRConnectionString = inst.Resource("App/Resources/ui/Wizard/myr_panels/pWelcome/MYRConnectionString", MYRConnectionString);
				MYRImporterDoesNotExist = inst.Resource("App/Resources/ui/Wizard/myr_panels/MYRImporterDoesNotExist", MYRImporterDoesNotExist);
				MYREmptyDatabaseName = inst.Resource("App/Resources/ui/Wizard/myr_panels/pDatabase/pDatabase_bNext/MYREmptyDatabaseName", MYREmptyDatabaseName);
				MYRScriptFileCaption = inst.Resource("App/Resources/ui/Wizard/myr_panels/pScripts/pScripts_bLog/MYRScriptFileCaption", MYRScriptFileCaption);
				MYRScriptFileFilter = inst.Resource("App/Resources/ui/Wizard/myr_panels/pScripts/pScripts_bLog/MYRScriptFileFilter", MYRScriptFileFilter);
				MYRScriptListEmpty = inst.Resource("App/Resources/ui/Wizard/myr_panels/pScripts/pScripts_bNext/MYRScriptListEmpty", MYRScriptListEmpty);
				MYRDefLog = inst.Resource("App/Resources/ui/Wizard/myr_panels/pScripts/pScripts_bLog/MYRDefLog", MYRDefLog);
				MYRDefLogFilter = inst.Resource("App/Resources/ui/Wizard/myr_panels/pScripts/pScripts_bLog/MYRDefLogFilter", MYRDefLogFilter);
				MYRInvalidScriptList = inst.Resource("App/Resources/ui/Wizard/myr_panels/pScripts/pScripts_bAddScript/MYRInvalidScriptList", MYRInvalidScriptList);

				// These two use keys under base_exec_panels with pCheck names, so they share their
				// translations with the base class's check page.
				pScripts_ScriptNotFoundText = inst.Resource("App/Resources/ui/Wizard/base_exec_panels/pCheck_ScriptNotFoundText", pScripts_ScriptNotFoundText);
				pScripts_ScriptNotFoundMessage = inst.Resource("App/Resources/ui/Wizard/base_exec_panels/pCheck_ScriptNotFoundMessage", pScripts_ScriptNotFoundMessage);

				BASE_ExecScriptListFilter = MYRScriptFileFilter;
				// The login label texts are only stored here. UpdateToProduct, which Init calls
				// afterwards, puts them on the labels, replacing any Text set by the per-language
				// layout methods.
				pLogin_lAuthText = inst.Resource("App/Resources/ui/Wizard/myr_panels/pLogin/pLogin_lAuthText", pLogin_lAuthText);
				pLogin_lServerText = inst.Resource("App/Resources/ui/Wizard/myr_panels/pLogin/pLogin_lServerText", pLogin_lServerText);
				pLogin_lLoginText = inst.Resource("App/Resources/ui/Wizard/myr_panels/pLogin/pLogin_lLoginText", pLogin_lLoginText);
				pLogin_lPasswordText = inst.Resource("App/Resources/ui/Wizard/myr_panels/pLogin/pLogin_lPasswordText", pLogin_lPasswordText);
				pScripts_bAddScriptText = inst.Resource("App/Resources/ui/Wizard/myr_panels/pScripts/pScripts_bAddScriptText", pScripts_bAddScriptText);
				pScripts_bRemoveScriptText = inst.Resource("App/Resources/ui/Wizard/myr_panels/pScripts/pScripts_bRemoveScriptText", pScripts_bRemoveScriptText);

				// There is no failure path, and Init does not look at the result.
				return true;
			}

			/// <summary>
			/// On first page of wizzard need to select MYR import script
			/// If script was specified in program's parameters, wizzard goes to the next page
			/// </summary>
			/// <param name="path">
			/// Path string, that will be changed in case this file give no script or lists
			/// </param>
			/// <returns></returns>
			public int ProcessFirstPage(ref string path)
			{
				// Returns 0 when a script list file is found and stored in path, or 1 when the
				// user must browse for one. If path names an existing file it is used as is.
				// Otherwise path is treated as a folder and the list name is appended; for
				// example, with a list name of list.txt, C:\data becomes C:\data\list.txt.
				string strPath = path;
				if (File.Exists(strPath))
				{
					// It's a full path to SCRIPT-LIST. It's required parameter. Don't need to process 
					path = strPath;
					return 0;
				}

				// A plain backslash is inserted, so the lookup assumes a folder path written
				// without a trailing separator.
				string strDef = strPath + "\\" + BASE_ExecScriptListName;

				if (File.Exists(strDef))
				{
					path = strDef;
					return 0;
				}

				// Turns the hidden script-list page into a browse prompt with its caption and
				// message, instead of the empty texts Init inserted it with.
				InsertScriptsPage(pScriptList, null, BASE_ScriptBrowseCaption, BASE_ScriptBrowseMessage);

				Wizard.Page p = wizard.GetPage(pScriptList);
				p.visible = true;

				// The text box is prefilled with the unresolved input so the user can correct it
				// rather than retype it.
				pScriptList_lPath.Text = BASE_ScriptPathText;
				pScriptList_tScriptListPath.Text = path;
                
				// This handler is subscribed only on the browse path, so pScriptList_bNext_Click
				// is wired only when the script-list page actually became visible.
				bNext.Click += new System.EventHandler(pScriptList_bNext_Click);

				return 1;
			}
			  
			/// <summary>
			/// Checks the typed script-list path. If the file exists, it initializes the paths and
			/// BaseExec and then starts script collection with StepOnce set, so OnEndCollect moves
			/// to the next page once the list is read. If the file is missing, the not-found
			/// message is shown and the wizard stays put.
			/// </summary>
			private void pScriptList_bNext_Click(object sender, System.EventArgs e)
			{
				// Every Next handler shares one button, so this guard keeps the handler idle on
				// every other page.
				if (wizard.currentpage.controls != pScriptList)
					return;

				// Set invalid before anything else, so that neither a failure nor the asynchronous
				// collection lets the wizard leave the page. OnEndCollect sets it valid again.
				wizard.currentpage.valid = false;
                
				string path = pScriptList_tScriptListPath.Text;
                
				if (File.Exists(path))
				{
					wizard.currentpage.RemoveMessage(pScriptListError);
					pScriptListError = null;

					InitializePaths(path);
					// LogRoot comes from InitializePaths, so the default log lands next to the
					// script list.
					LogPath = LogRoot + MYRDefLog;
					int ret = 1;
					try
					{
						wizard.currentpage.RemoveMessage(FilesError);
						FilesError = null;
						// BaseExec is initialized again for the chosen list. A negative code is
						// turned into readable text by GetErrorText and reported through the catch
						// block.
						ret = BaseExec.Initialize("myr");
						if (ret < 0)
							throw new Exception(GetErrorText(ret));
						// Must be set before RunScriptCollection starts the thread, because
						// OnEndCollect reads it on the UI thread when collection finishes.
						StepOnce = true;
						RunScriptCollection();
					}
					catch (Exception ex)
					{
						// FilesError was removed at the top of the try block, so at most one file
						// error is shown at a time.
						FilesError = wizard.currentpage.AddMessage(Wizard.Page.Message.Type.Error, ex.Message);
						inst.Log(LogType.error, "myr_exec: pScriptList_bNext_Click Error:" + ex.Message);
						wizard.Draw();
					}
				}
				else
				{
					// The previous not-found message is passed in and the returned one is kept, so
					// repeated clicks keep a single error on the page.
					pScriptListError = AddMessage(Wizard.Page.Message.Type.Error, BASE_ExecScriptListDoNotFound, pScriptListError, wizard.currentpage);
					inst.Log(LogType.error, "myr_exec: pScriptList_bNext_Click Error:" + BASE_ExecScriptListDoNotFound);
					wizard.Draw();
				}
			}

			#region Check_for_Absent_Dlls
			/// <summary>
			///	Check for dlls this module need to run
			/// </summary>
			/// <returns>name of dll that is absent or null if all dlls are present</returns>
			private string CheckDllsPresence()
			{
				// Looks up each name with File.Exists on a relative path, which resolves against
				// the process's current directory. It returns the first missing name in list
				// order: if libmysql.dll and myrimp.dll are both absent, the result is
				// "libmysql.dll". It returns null when all three exist.
				string absent_dll = null;
				List<string> lst = new List<string>();
				lst.Add("idllwrap.dll");
				lst.Add("libmysql.dll");
				lst.Add("myrimp.dll");
				foreach (string dll in lst)
				{
					if (!File.Exists(dll))
					{
						absent_dll = dll;
						break;
					}
				}
				return absent_dll;

			}
			#endregion
			/// <summary>
			/// Transfer product string. Control containing it is not WebBrowser
			/// </summary>
			/// <param name="ctrl">
			/// The control which name is using to find string
			/// </param>
			protected override void LoadControlText(Control ctrl)
			{

				// WebBrowser controls are skipped entirely, so neither this lookup nor the base
				// class's lookup touches their text.
				if (ctrl is WebBrowser)
					return;

				// For a control named pLogin_lServer the key is
				// App/ui/Controls/myr_panels/Control[@Name='pLogin_lServer']/Text.
				string tmp = string.Format("App/ui/Controls/myr_panels/Control[@Name='{0}']/Text", ctrl.Name);
				// "xxx" is a sentinel default that tells "no entry" apart from any real
				// translation; a resource whose text is literally xxx is therefore treated as
				// absent.
				string text = inst.Resource(tmp, "xxx");
				if (text != "xxx")
				{
					ctrl.Text = text;
					return;
				}

				// Only when this panel-specific key is missing does the base class's generic
				// lookup get a chance to set the text.
				base.LoadControlText(ctrl);
			}

			/// <summary>
			/// Transfer texts of ListView columns. ListView name is specified in parameter
			/// </summary>
			/// <param name="lv">
			/// ListView with columns that needed to be localized
			/// </param>
			private void LoadColumnsTexts(ListView lv)
			{
				// Each column is keyed by its list view's name and its Index; for column 1 of
				// pScripts_lvScripts the key ends in
				// pScripts_lvScripts/Columns/Column[@Index='1']/Text. The current header text is
				// the fallback, so untranslated columns keep their text.
				foreach (System.Windows.Forms.ColumnHeader Header in lv.Columns)
				{
					Header.Text = inst.Resource(string.Format("App/ui/Controls/myr_panels/{0}/Columns/Column[@Index='{1}']/Text", lv.Name, Header.Index), Header.Text);
				}
			}

			///////////////////////////////
			//
			// Wizard interface realization
			//
			///////////////////////////////

			/// <summary>
			/// Wizzard initializing
			/// </summary>
			public override bool Init(Wizard wizzard, Installation inst, string scripts)
			{
				// base.Init runs first; after it, this method works through the wizard and inst
				// members rather than its parameters.
				base.Init(wizzard, inst, scripts);

				// The language layout is applied before the strings are loaded, and
				// UpdateToProduct runs after both. UpdateToProduct reads the localized label
				// fields and repositions the login controls using the widths this layout set.
				InitializeControls(inst.CurrentLanguage);
				InitializeStrings();

				InitializeControls(this);

				UpdateToProduct();
				string scrpath = scripts;
				// The result is not checked here. pScriptList_bNext_Click calls Initialize again
				// and reports a failure.
				BaseExec.Initialize("myr");

				// The script-list page is inserted hidden with empty texts. It becomes visible
				// only if ProcessFirstPage needs a browse prompt or a DLL is missing.
				InsertScriptsPage(pScriptList, "", "", "");
				Wizard.Page p = wizard.GetPage(pScriptList);
				p.post_show_deleg += new DelegateFunc(PerfomPostShowBrowseEvents);
				p.visible = false;

				// Check for all dlls is present
				string any_absent_dll = CheckDllsPresence();
				// When a DLL is missing, the script-list page becomes a visible error page whose
				// controls are all disabled. Returning here skips every later handler
				// subscription, so the Next and Cancel handlers below are never attached.
				if (any_absent_dll != null)
				{
					InsertErrorPage(pScriptList, String.Format(BASE_DllNotFoundText, any_absent_dll), BASE_ErrorCaption, BASE_DCUError);
					Wizard.Page pg = wizard.GetPage(pScriptList);
					pg.visible = true;
					pg.controls.Enabled = false;

					return false;
				}

				// scrpath may come back replaced by the resolved list path, such as the folder
				// plus the list name.
				int ret = ProcessFirstPage(ref scrpath);

				pScripts_tLog.Text = MYRDefLog;

				// When the list was found without asking the user, collection starts right away.
				// StepOnce is still false, so the wizard does not jump a page when it finishes.
				if (ret == 0)
				{
					InitializePaths(scrpath);
					LogPath = LogRoot + MYRDefLog;

					pScriptList_tScriptListPath.Text = scrpath;
					RunScriptCollection();
				}
				ScriptsPath = scrpath;
				// Keeps the trailing backslash: C:\data\list.txt gives C:\data\, and LogPath
				// becomes C:\data\myr_exec.log. A path with no backslash gives an empty root
				// (LastIndexOf returns -1, plus 1 is 0), so the log name stays relative.
				ScriptsRoot = ScriptsPath.Substring(0, ScriptsPath.LastIndexOf('\\') + 1);

				LogRoot = ScriptsRoot;
				LogPath = LogRoot + MYRDefLog;

				// Checking and then unchecking rSave forces CheckedChanged to fire whatever the
				// initial state, since the event fires only on a change;
				// pDatabase_rSave_CheckedChanged then sets the enable states to match create mode.
				pDatabase_rSave.Checked = true;
				pDatabase_rSave.Checked = false;
				pDatabase_rCreate.Checked = true;

				// The log field's default points into the installation log folder, not next to the
				// scripts. pScripts_bNext_Click later takes its final log path from this text box.
				pScripts_tLog.Text = inst.GetLogFolder() + System.IO.Path.DirectorySeparatorChar + MYRDefLog;

				// One tooltip is created here and reused by RefreshTooltip to show the log folder
				// on the report link. RefreshTooltip needs Init to have run first.
				ToolTipLog = new System.Windows.Forms.ToolTip();
				ToolTipLog.AutoPopDelay = 5000;
				ToolTipLog.InitialDelay = 1000;
				ToolTipLog.ReshowDelay = 500;
				ToolTipLog.ShowAlways = true;

				// Button's events chains
				wizard.bNext.Click += new System.EventHandler(pLogin_bNext_Click);
				wizard.bNext.Click += new System.EventHandler(pDatabase_bNext_Click);
				wizard.bNext.Click += new System.EventHandler(pScripts_bNext_Click);
				wizard.bNext.Click += new System.EventHandler(pReport_bNext_Click);
				wizard.bCancel.Click += new System.EventHandler(bCancel_Click);
				bHelp.Click += new System.EventHandler(bHelp_Click);
                

				pDatabase_rSave.Checked = false;
				pDatabase_rCreate.Checked = true;
				// Going back is disabled from the start of the wizard.
				wizard.bPrevious.Enabled = false;

				inst.Log(LogType.info, "myr_exec. Initializing Complete");
                
				return true;
			}

			/// <summary>
			/// Fits the shared login page to this product: a free-text server box instead of the
			/// server list, no authentication choices, and user and password rows stacked under the
			/// authentication label. For example, with the authentication label at Left 20, Top 90,
			/// Height 13 and a login label 60 wide, the login label lands at (20,113), its box at
			/// (86,110), the password label at Top 138 and its box at Top 135.
			/// </summary>
			private void UpdateToProduct()
			{
				pLogin_cbServers.Visible = false;
				pLogin_tServer.Visible = true;

				pLogin_lAuth.Text = pLogin_lAuthText;
				pLogin_lLogin.Text = pLogin_lLoginText;
				pLogin_lPassword.Text = pLogin_lPasswordText;
				pLogin_lServer.Text = pLogin_lServerText;

				pLogin_rTrustedAuth.Visible = false;
				pLogin_rSecureAuth.Visible = false;

				pLogin_lLogin.Left = pLogin_lAuth.Left;
				pLogin_tLogin.Left = pLogin_lLogin.Left + pLogin_lLogin.Width + 6;

				pLogin_lLogin.Top = pLogin_lAuth.Top + pLogin_lAuth.Height + 10;
				pLogin_tLogin.Top = pLogin_lLogin.Top - 3;

				pLogin_tPassword.Left = pLogin_tLogin.Left;
				// The password label is right-aligned to end 6 px before the shared text box
				// column, so its Left depends on the width the language layout set.
				pLogin_lPassword.Left = pLogin_tPassword.Left - pLogin_lPassword.Width - 6;
				pLogin_lPassword.Top = pLogin_lLogin.Top + pLogin_lLogin.Height + 12;
				pLogin_tPassword.Top = pLogin_lPassword.Top - 3;
                
				// Only the database name is used, so the file and log path fields are hidden.
				pDatabase_lDatabaseFile.Visible = false;
				pDatabase_lDatabaseLog.Visible = false;
				pDatabase_tDBFile.Visible = false;
				pDatabase_tDBLog.Visible = false;

				#region Changes_ButtonScripsTexts
				// Localized button texts from InitializeStrings replace the mnemonic texts set in
				// InitializeComponent.
				pScripts_bAddScript.Text = pScripts_bAddScriptText;
				pScripts_bRemoveScript.Text = pScripts_bRemoveScriptText;
				#endregion
			}

			#region Replacement_for_link_is_disabled_from_page_pReport
			/// <summary>
			/// Switches the report page between two states. With true, the progress bars and their
			/// labels are hidden, the log link is shown, and the script list is stretched to stop 6
			/// px above the link; a link at Top 280 and a list at Top 40 give a list Height of 234.
			/// With false, the progress controls are shown and the link is hidden.
			/// </summary>
			private void ShowLogLink(Boolean cmd)
			{
				string path;
				if (this.LogPath.LastIndexOf('\\') >= 0)
					path = LogPath.Substring(LogPath.LastIndexOf('\\') + 1);
				else
					path = LogPath;
				#region Enable_disable_link_controls
				this.pReport_prTotal.Visible = !cmd;
				pReport_prCurrent.Visible = !cmd;
				pReport_lCurrent.Visible = !cmd;
				pReport_lTotal.Visible = !cmd;
				pReport_lnkLog.Visible = cmd;
				if (cmd) pReport_lvScripts.Height = pReport_lnkLog.Top - pReport_lvScripts.Top - 6;
				#endregion
			}
			#endregion

			/// <summary>
			/// Collect and fill script names in listview
			/// </summary>
			private void FillCheckList()
			{
				// Adds a row per collected script to the scripts list view. The second column
				// holds the file size, or the not-found text for missing files, and one warning is
				// raised if any are missing. It appends to whatever the list view already holds.
				Wizard.Page pg = wizard.GetPage(pScripts);
				try
				{
					// Any earlier warning is cleared first, so it appears again only if this run
					// finds a missing file.
					wizard.currentpage.RemoveMessage(pScripts_ScriptNotFound);
					pScripts_ScriptNotFound = null;

					// If StartUpList is null, reading Count throws, and the catch below shows the
					// error on the scripts page.
					for (int i = 0; i < StartUpList.Count; i++)
					{
						string item = StartUpList[i];

						ListViewItem litem = pScripts_lvScripts.Items.Add(item);
						FileInfo fi = new FileInfo(item);
						if (fi.Exists)
						{
							long l = fi.Length;
							// A 2048-byte file shows as "2048 bytes"; the size is not scaled.
							string str = String.Format("{0} bytes", l);
							pScripts_lvScripts.Items[litem.Index].SubItems.Add(str);
						}
						else
						{
							pScripts_lvScripts.Items[litem.Index].SubItems.Add(pScripts_ScriptNotFoundText);
							if (pScripts_ScriptNotFound == null)
							{
								pScripts_ScriptNotFound = AddMessage(Wizard.Page.Message.Type.Warning, pScripts_ScriptNotFoundMessage, pScripts_ScriptNotFound, pg);
							}
						}

					}
					pg.RemoveMessage(pScripts_ScriptError);
					pScripts_ScriptError = null;

					// The first row gets focus so that Remove acts on it without the user clicking
					// a row first.
					if (pScripts_lvScripts.Items.Count > 0)
					{
						pScripts_lvScripts.FocusedItem = pScripts_lvScripts.Items[0];
					}

					wizard.Draw();
				}
				catch (Exception ex)
				{
					// pg can be null if the scripts page has not been registered; then the error
					// is only logged.
					if (pg != null)
						pScripts_ScriptError = AddMessage(Wizard.Page.Message.Type.Error, ex.Message, pScripts_ScriptError, pg);
					inst.Log(LogType.error, "myr_exec: FillCheckList Error:" + ex.Message);
				}
			}

			/// <summary>
			/// Runs on the collect worker thread and touches no controls. If ScriptsPath does not
			/// exist, it returns and leaves StartUpList as it was. A path whose last three
			/// characters are sql in any case, such as C:\d\a.SQL, is treated as a single script.
			/// Any other file is parsed by BaseExec as a script list and converted with
			/// ConvertStringArrayToList.
			/// </summary>
			private void CollectScripts()
			{
				if (!File.Exists(ScriptsPath))
					return;
				string path = ScriptsPath;
				// Cleared before parsing, so an exception from the native list parse leaves
				// StartUpList null, not the previous list.
				StartUpList = null;

				// Substring throws for a path shorter than three characters;
				// ThreadProcCollectScripts turns that into an error message.
				string suf = path.Substring(path.Length - 3, 3);
				if (String.Compare(suf, "sql", true) == 0)
				{
					StartUpList = new List<string>();
					StartUpList.Add(path);
					return;
				}
				IntPtr strArr;
				strArr = new IntPtr();
				BaseExec.GetScriptsFromList(path, out strArr, 0);
				StartUpList = ConvertStringArrayToList(strArr);
			}
			/// <summary>
			/// Delegate of item PreConnet
			/// </summary>
			/// <param name="error"></param>
			void OnServerConnection(string error)
			{
				if (error != null)
				{
					wizard.currentpage.valid = false;
					pLoginError = AddMessage(Wizard.Page.Message.Type.Error, error, pLoginError, wizard.currentpage);
					wizard.Draw();
				}
				else
				{
					wizard.currentpage.RemoveMessage(pLoginError);
					pLoginError = null;
					Wizard.Page Page = wizard.GetPage(pLogin);
					if (Page != null)
						Page.valid = true;
					InvokeOnClick(pDatabase_bRefresh, new EventArgs());
				}
				base.PostConnect();
			}
			/// <summary>
			/// call item PreConnect in thread
			/// </summary>
			/// <param name="error"></param>
			void CallOnServerConnection(string error)
			{
				lock (this)
				{
					DelegateFunc deleg = delegate()
					{
						OnServerConnection(error);
					};
					this.BeginInvoke(deleg);
				}
			}


			/// <summary>
			/// Runs on the worker thread. It opens the connection with the string stored before the
			/// thread started, turns a negative result into text, and always posts back, so the UI
			/// leaves its connecting state in both cases.
			/// </summary>
			void ThreadProcConnect()
			{
				string error = null;
				int ret = BaseExec.Open(ConnectSctring);
				if (ret < 0)
				{
					error = GetErrorText(ret);
				}
				CallOnServerConnection(error);
			}

			/// <summary>
			/// Builds the connection string from the three login fields and opens it on a worker
			/// thread. The page is made invalid first, so the wizard stays on the login page until
			/// OnServerConnection reports success. The Enter-key handler in the password box calls
			/// this with null arguments, which is fine since neither argument is read.
			/// </summary>
			private void pLogin_bNext_Click(object sender, System.EventArgs e)
			{
				if (wizard.currentpage.controls != pLogin)
					return;

				string strServer = string.Format(MYRConnectionString, pLogin_tServer.Text, pLogin_tLogin.Text, pLogin_tPassword.Text);

				wizard.currentpage.valid = false;
				ConnectSctring = strServer;
				PreConnect();
				inst.Log(LogType.info, "myr_exec. pLogin_bNext_Click");
				ExecThread = new Thread(new ThreadStart(ThreadProcConnect));
				ExecThread.Start();
			}
			/// <summary>
			/// Delegate of item EndColect
			/// </summary>
			/// <param name="error"></param>
			void OnEndCollect(string error)
			{
				// currentpage can be null, so both writes to it are guarded; the status, cursor
				// and buttons are restored either way.
				if (wizard.currentpage != null)
					wizard.currentpage.valid = true;
				wizard.status = Wizard.Status.Running;
				wizard.SetWaitCursor(false);
				if (error != null)
				{
					StepOnce = false;
					if (wizard.currentpage != null)
					{
						wizard.currentpage.valid = false;
						FilesError = wizard.currentpage.AddMessage(Wizard.Page.Message.Type.Error, error);
					}
					inst.Log(LogType.error, "myr_exec: CollectScripts Error:" + error);
					wizard.Draw();
				}
				// The wizard moves forward only after the list has been read successfully, and
				// only once per request from pScriptList_bNext_Click.
				if (StepOnce)
				{
					wizard.Next();
					StepOnce = false;
				}
				wizard.EnableButtons(true);
				try
				{
					// FillCheckList catches its own errors; this outer catch only redraws if the
					// Remove button update throws.
					if (error == null)
					{
						FillCheckList();
						pScripts_bRemoveScript.Enabled = ((pScripts_lvScripts.Items.Count > 0) ? true : false);
					}
				}
				catch (Exception)
				{
					wizard.Draw();
				}
			}
            /// <summary>
            /// call item EndCollect in thread
            /// </summary>
            /// <param name="error"></param>
			void CallEndCollect(string error)
			{
				lock (this)
				{
					DelegateFunc deleg = delegate()
					{
						OnEndCollect(error);
					};
					this.BeginInvoke(deleg);
				}
			}
			/// <summary>
			/// Thread function of CollectScripts
			/// </summary>
			void ThreadProcCollectScripts()
			{
				string error = null;
				try
				{
					CollectScripts();
				}
				catch (Exception ex)
				{
					error = ex.Message;
				}
				CallEndCollect(error);
			}
			/// <summary>
			/// Run CollectScripts in thread
            /// </summary>
			public void RunScriptCollection()
			{
				if (File.Exists(ScriptsPath))
				{

					wizard.DisableButtons(true);
					wizard.SetWaitCursor(true);
					wizard.status = Wizard.Status.Disabled;
					ExecThread = new Thread(new ThreadStart(ThreadProcCollectScripts));
					ExecThread.Start();
				}
			}


			/// <summary>
			/// In save mode the name comes from the combo box and only SetDatabase is called. In
			/// create mode an empty name is rejected, and otherwise CreateDatabase runs first;
			/// because ret starts at 0, SetDatabase runs unless creation returned a negative code.
			/// For example, if CreateDatabase("recovered") returns -1, SetDatabase is skipped and
			/// the text from GetErrorText(-1) is shown. On success ImportDB is stored for the
			/// report header.
			/// </summary>
			private void pDatabase_bNext_Click(object sender, System.EventArgs e)
			{
				if (wizard.currentpage.controls != pDatabase)
					return;
				string DatabaseName = null;
				int ret = 0;
				wizard.currentpage.valid = false;
				if (pDatabase_rSave.Checked)
				{
					DatabaseName = pDatabase_cbDatabases.Text;
				}
				else
				{
					DatabaseName = pDatabase_tDBName.Text;
					// Only create mode checks for an empty name; an empty combo text in save mode
					// goes straight to SetDatabase.
					if (DatabaseName.Length == 0)
					{
						pDatabaseError = AddMessage(Wizard.Page.Message.Type.Error, MYREmptyDatabaseName, pDatabaseError, wizard.currentpage);
						inst.Log(LogType.error, "myr_exec. pDatabase_bNext_Click Error " + MYREmptyDatabaseName);

						wizard.Draw();
						return;
					}
					wizard.currentpage.RemoveMessage(pDatabaseError);
					pDatabaseError = null;
					ret = BaseExec.CreateDatabase(DatabaseName);
				}

				if (ret >= 0)
					ret = BaseExec.SetDatabase(DatabaseName);

				if (ret >= 0)
				{
					wizard.currentpage.valid = true;
					ImportDB = DatabaseName;
					wizard.currentpage.RemoveMessage(pDatabaseError);
					pDatabaseError = null;
				}
				else
				{
					string errtext = GetErrorText(ret);
					pDatabaseError = AddMessage(Wizard.Page.Message.Type.Error, errtext, pDatabaseError, wizard.currentpage);
					inst.Log(LogType.info, "myr_exec. pLogin_bNext_Click Error : " + errtext);

					wizard.Draw();
					wizard.currentpage.valid = false;
				}
				// Kept in step with the list view, which may already have been filled by
				// collection before this page.
				pScripts_bRemoveScript.Enabled = ((pScripts_lvScripts.Items.Count > 0) ? true : false);
			}
			/// <summary>
			/// Delegate of item BeforeDoOneFile
            /// </summary>
			/// <param name="item">Item of current step </param>
			void BeforeDoOneFile(string item)
			{
				ListViewItem litem = pReport_lvScripts.Items.Add(item + "...");
				pReport_lvScripts.Items[litem.Index].SubItems.Add("");
				pReport_lvScripts.Items[litem.Index].SubItems.Add("");
				pReport_lvScripts.EnsureVisible(litem.Index);
			}
			/// <summary>
			/// call item BeforeDoOneFile in thread
			/// </summary>
			/// <param name="item"></param>
			/// <returns></returns>
			int CallBeforeDoOneFile(string item)
			{
				lock (this)
				{
					DelegateFunc deleg = delegate()
					{
						BeforeDoOneFile(item);
					};
					this.BeginInvoke(deleg);
				}
				return 0;
			}

			/// <summary>
            /// Delegate of item EndExecuting
			/// </summary>
			/// <param name="done"></param>
			/// <param name="errors"></param>
			/// <returns></returns>
			int OnEndExecuting(int done, int errors)
			{
				ShowLogLink(true);
				pReport_prCurrent.Value = 100;
				// The total bar's Maximum was set to ScriptToExec.Count, so this fills it even if
				// some steps were never taken.
				pReport_prTotal.Value = ScriptToExec.Count;
				wizard.status = Wizard.Status.Success;
				wizard.Result.Ended = true;
				wizard.OnProcessingComplete();
                

				return 0;
			}
			/// <summary>
			/// Call item EndExecuting in thread
			/// </summary>
			/// <param name="done"></param>
			/// <param name="errors"></param>
			/// <returns></returns>
			int CallEndExecuting(int done, int errors)
			{
				lock (this)
				{
					DelegateFunc deleg = delegate()
					{
						OnEndExecuting(done, errors);
					};
					this.BeginInvoke(deleg);
				}
				return 0;
			}

			/// <summary>
			/// Delegate of item AfterDoOneFile in thread
			/// </summary>
			/// <returns></returns>
			void AfterDoOneFile()
			{
				pReport_prCurrent.Value = 0;
				pReport_prTotal.PerformStep();
			}

			/// <summary>
			/// Delegate of item ScriptProgress
			/// </summary>
			/// <param name="prog"></param>
			void OnScriptProgress(int prog)
			{
				pReport_prCurrent.Value = prog;
			}
			/// <summary>
			/// Call AfterDoOneFile in thread
			/// </summary>
			/// <returns></returns>
			void CallAfterDoOneFile()
			{
				lock (this)
				{
					DelegateFunc deleg = delegate()
					{
						AfterDoOneFile();
					};
					this.BeginInvoke(deleg);
				}
			}

			/// <summary>
            /// Call OnScriptProgress in thread
			/// </summary>
			/// <param name="path"></param>
			/// <param name="progress"></param>
			public void OnExecScriptProgress(string path, int progress)
			{
				lock (this)
				{
					DelegateFunc deleg = delegate()
					{
						OnScriptProgress(progress);
					};
					this.BeginInvoke(deleg);
				}
			}

			/// <summary>
            /// Delegate of item OnScriptComplete 
			/// </summary>
			/// <param name="path"></param>
			/// <param name="done"></param>
			/// <param name="errors"></param>
			void OnScriptComplete(string path, int done, int errors)
			{
				ListViewItem litem = pReport_lvScripts.Items[pReport_lvScripts.Items.Count - 1];
				string str = path.Substring(path.LastIndexOf('\\') + 1);

				pReport_lvScripts.Items[litem.Index].SubItems[0].Text = String.Format("{0}", str);
				pReport_lvScripts.Items[litem.Index].SubItems[1].Text = String.Format("{0}", done);
				pReport_lvScripts.Items[litem.Index].SubItems[2].Text = String.Format("{0}", errors);
				pReport_lvScripts.EnsureVisible(pReport_lvScripts.Items.Count - 1);
			}
			/// <summary>
			/// Call OnScriptComplete in thread
			/// </summary>
			/// <param name="path"></param>
			/// <param name="done"></param>
			/// <param name="errors"></param>
			public void OnExecScriptComplete(string path, int done, int errors)
			{
				lock (this)
				{
					DelegateFunc deleg = delegate()
					{
						OnScriptComplete(path, done, errors);
					};
					this.BeginInvoke(deleg);
				}
			}

			/// <summary>
			/// Thread function to execute script
			/// </summary>
			void ThreadProcExec()
			{
				int ret = 0;
				for (int i = 0; i < ScriptToExec.Count; ++i)
				{
					string script = ScriptToExec[i];
                    
					// Only the file name is shown: C:\d\a.sql becomes a.sql.
					string str = script.Substring(script.LastIndexOf('\\') + 1);
					CallBeforeDoOneFile(str);
					ret = BaseExec.ExecuteScript(script);
					if (ret == -6)
					{
						break;
					}
					else
					{
						CallAfterDoOneFile();
					}
				}
				CallEndExecuting(0, 0);
			}



			/// <summary>
			/// Starts the import. It rejects an empty list, snapshots the list into ScriptToExec,
			/// sets up the report header and progress ranges, and makes sure the log file can be
			/// created. Only then does it register the callbacks and start ThreadProcExec. A log
			/// failure leaves the page invalid with the error shown and starts nothing.
			/// </summary>
			private void pScripts_bNext_Click(object sender, System.EventArgs e)
			{
				if (wizard.currentpage.controls != pScripts)
					return;
				// An empty list leaves the page invalid, so the wizard stays on the scripts page.
				if (pScripts_lvScripts.Items.Count == 0)
				{
					pScripts_ListError = AddMessage(Wizard.Page.Message.Type.Error, MYRScriptListEmpty, pScripts_ListError, wizard.currentpage);
					wizard.currentpage.valid = false;
					inst.Log(LogType.error, "myr_exec. pScripts_bNext_Click Error:" + MYRScriptListEmpty);
					wizard.Draw();
					return;
				}
				wizard.currentpage.RemoveMessage(pScripts_ListError);
				pScripts_ListError = null;
				wizard.currentpage.valid = true;

				ScriptToExec = new List<string>();
				int i;
				for (i = 0; i < pScripts_lvScripts.Items.Count; i++)
				{
					// The snapshot decouples the worker from the list view, which the worker must
					// not read off the UI thread.
					ScriptToExec.Add(pScripts_lvScripts.Items[i].Text);
				}
                
				string header = String.Format(BASE_DiagnosticHeader, ImportDB);
				pReport_Header.Text = header;

				// Total bar: one step per script, so 4 scripts give Maximum 4 and Step 1. The
				// per-file bar runs 0..100 for OnScriptProgress.
				pReport_prTotal.Minimum = 0;
				pReport_prTotal.Maximum = ScriptToExec.Count;
				pReport_prTotal.Step = 1;

				pReport_prCurrent.Minimum = 0;
				pReport_prCurrent.Maximum = 100;

				// The current directory is switched to LogRoot so a relative log path resolves
				// there, and it is restored on both the success path and the error path.
				string currdir = System.Environment.CurrentDirectory;
				if (Directory.Exists(LogRoot))
				{
					System.Environment.CurrentDirectory = LogRoot;
				}

				try
				{
					#region Log_Directory_not_exists_check
					string newdir;
					// If CheckLogDirectory's folder exists, the log counts as chosen by hand.
					// Otherwise SetCurrentDirectory on a missing folder throws
					// DirectoryNotFoundException, which the catch below reports.
					if (CheckLogDirectory(pScripts_tLog.Text) != null)
					{
						newdir = CheckLogDirectory(pScripts_tLog.Text);
						if (Directory.Exists(newdir))
						{
							IsLogManualSelected = true;
						}
						else
						{
							System.IO.Directory.SetCurrentDirectory(newdir);
						}
					}
					#endregion
					LogPath = pScripts_tLog.Text;
					// Opening a StreamWriter creates the file, truncating any existing one, and so
					// proves the path can be written. FileStream.Name then gives the absolute
					// path: with LogRoot C:\d\ and the text myr_exec.log, LogPath becomes
					// C:\d\myr_exec.log and LogRoot stays C:\d\.
					StreamWriter sw = new StreamWriter(LogPath);
					FileStream fs = (FileStream)sw.BaseStream;
					LogPath = fs.Name;

					LogRoot = LogPath.Substring(0, LogPath.LastIndexOf('\\') + 1);
					sw.Close();

					inst.Log(LogType.info, "myr_exec. pScripts_bNext_Click Log path:" + LogPath);
				}
				catch (Exception ex)
				{
					wizard.currentpage.valid = false;
					pScripts_LogError = AddMessage(Wizard.Page.Message.Type.Error, ex.Message, pScripts_LogError, wizard.currentpage);
					wizard.Draw();
					inst.Log(LogType.error, "myr_exec. pScripts_bNext_Click Error:" + ex.Message);

					System.Environment.CurrentDirectory = currdir;
					return;
				}
				System.Environment.CurrentDirectory = currdir;
				wizard.currentpage.RemoveMessage(pScripts_LogError);
				pScripts_LogError = null;


				// Set before the thread starts, so a Cancel click from here on asks for
				// confirmation instead of closing at once.
				wizard.status = Wizard.Status.Executing;

				// The log path is passed to BaseExec before any script runs.
				BaseExec.SetLog(LogPath);
				#region Replacement_for_link_is_disabled_from_page_pReport
				// The tooltip gets the final LogRoot, and the report page switches to its progress
				// state.
				RefreshTooltip();
				ShowLogLink(false);
				#endregion

				m_ScriptProgressCallback = new _OnExecScriptProgress(OnExecScriptProgress);
				m_ScriptCompleteCallback = new _OnExecScriptComplete(OnExecScriptComplete);


				BaseExec.SetExecCallbacks(m_ScriptProgressCallback, m_ScriptCompleteCallback);
				inst.Log(LogType.info, "myr_exec. pScripts_bNext_Click START IMPORT");

				// Started last, after the snapshot, the progress ranges, the log and the callbacks
				// are all in place.
				ExecThread = new Thread(new ThreadStart(ThreadProcExec));

				ExecThread.Start();
			}
			#region Replacement_for_link_is_disabled_from_page_pReport
			/// <summary>
			/// On the report page Next acts as Cancel. It raises bCancel's Click, and once status
			/// is no longer Executing, bCancel_Click closes BaseExec and cancels the wizard.
			/// </summary>
			private void pReport_bNext_Click(object sender, System.EventArgs e)
			{
				if (wizard.currentpage.controls != pReport)
					return;
				InvokeOnClick(wizard.bCancel, new EventArgs());
				inst.Log(LogType.info, "myr_exec. pReport_bNext_Click");
			}
			#endregion

			/// <summary>
			/// Maps a BaseExec return code to text. Codes -1 and -2 ask BaseExec for its text
			/// through a 65535-byte buffer that is freed again, and -2 has BASE_FileIsMissing
			/// appended. Code -3 uses the local importer message. Any other code gives "Unknown
			/// error!" plus the code, so -7 gives "Unknown error!(-7)".
			/// </summary>
			private string GetErrorText(int errCode)
			{
				string text = "";
				IntPtr pStr, pStrLog;
				switch (errCode)
				{
					case -1: // IDS_MYR_ERR_NO
						pStrLog = Marshal.AllocCoTaskMem(65535);
						BaseExec.GetErrorText(errCode, out pStrLog);
						// PtrToStringAnsi reads single-byte text up to the first null byte.
						text = Marshal.PtrToStringAnsi(pStrLog);
						Marshal.FreeCoTaskMem(pStrLog);
						break;
					case -2: // IDS_MYR_ERR_FILE_NOT_EXIST:
						// IDS_MYR_ERR_FILE_IS_MISSING
						pStr = Marshal.AllocCoTaskMem(65535);
						BaseExec.GetErrorText(errCode, out pStr);
						text = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(pStr) + " " + BASE_FileIsMissing;
						Marshal.FreeCoTaskMem(pStr);
						break;
					case -3: // IDS_MYR_ERR_NOT_IMPORTER
						text = MYRImporterDoesNotExist;
						break;
					default:
						text = "Unknown error!" + String.Format("({0})", errCode);
						break;
				}
				return text;

			}

            /// <summary>
            /// Refresh MYR second panel when refreash click and fill DataBases by names of them
            /// </summary>
			private void pDatabase_bRefresh_Click(object sender, System.EventArgs e)
			{
				pDatabase_cbDatabases.Items.Clear();
				string[] strList = GetDbList();
				if (strList != null)
					foreach (string str in strList)
					{
						pDatabase_cbDatabases.Items.Add(str);
						pDatabase_cbDatabases.SelectedIndex = 0;
					}
			}

			/// <summary>
			/// BaseExec returns consecutive null-terminated ANSI strings, ended by an empty string.
			/// Each pass reads one string and moves length+1 bytes on: the bytes a\0bc\0\0 yield
			/// "a", then "bc", then "", which ends the loop. A negative return code gives null; an
			/// empty first string gives an empty array.
			/// </summary>
			private string[] GetDbList()
			{
				IntPtr strArr = Marshal.AllocCoTaskMem(65535);
				int ret = BaseExec.GetDatabases(out strArr);
				if (ret < 0)
					return null;
				string str = Marshal.PtrToStringAnsi(strArr);
				IntPtr pos = strArr;
				List<string> lst = new List<string>();
				while (str.Length > 0)
				{
					str = Marshal.PtrToStringAnsi(pos);
					pos = new IntPtr(pos.ToInt64() + str.Length + 1);
					if (str.Length > 0)
						lst.Add(str);
				}
				Marshal.FreeCoTaskMem(strArr);
				return lst.ToArray();
			}

			/// <summary>
            /// CollectScripts from user define
			/// </summary>
			/// <param name="sender"></param>
			/// <param name="e"></param>
			private void pScripts_bAddScript_Click(object sender, EventArgs e)
			{
				OpenFileDialog dlg = new OpenFileDialog();

				dlg.Title = MYRScriptFileCaption;
				dlg.FileName = "";
				dlg.Filter = MYRScriptFileFilter;
				dlg.DefaultExt = "";
				List<string> tmpList = null;
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					string path = dlg.FileName;
					string suf = path.Substring(path.Length - 3, 3);
					// The same three-character sql test as CollectScripts, ignoring case.
					if (String.Compare(suf, "sql", true) == 0)
					{
						tmpList = new List<string>();
						tmpList.Add(path);
					}
					else
					{
						IntPtr strArr = new IntPtr();
						BaseExec.GetScriptsFromList(path, out strArr, 0);
						// A zero pointer means the list could not be read; tmpList then stays null
						// and the invalid-list error follows.
						if(strArr != IntPtr.Zero)
							tmpList = ConvertStringArrayToList(strArr);
					}
				}
				else
				{
					return;
				}
				if (tmpList == null)
				{
					pScripts_AddScriptError = AddMessage(Wizard.Page.Message.Type.Error, MYRInvalidScriptList, pScripts_AddScriptError, wizard.currentpage);
					inst.Log(LogType.error, "myr_exec: pScripts_bAddScript_Click Error:" + MYRInvalidScriptList);
					wizard.Draw();
					return;
				}
				try
				{
					for (int i = 0; i < tmpList.Count; i++)
					{
						string item = tmpList[i];

						ListViewItem litem = pScripts_lvScripts.Items.Add(item);
						FileInfo fi = new FileInfo(item);
						long l = fi.Length;
						string str = String.Format("{0} bytes", l);
						pScripts_lvScripts.Items[litem.Index].SubItems.Add(str);

					}
					if (pScripts_lvScripts.Items.Count > 0)
					{
						// Focus moves to the last added row, so Remove acts on what was just
						// added.
						pScripts_lvScripts.FocusedItem = pScripts_lvScripts.Items[pScripts_lvScripts.Items.Count - 1];
						pScripts_bRemoveScript.Enabled = true;
						PerfomPostShowScriptsEvents();
					}

					wizard.currentpage.RemoveMessage(pScripts_AddScriptError);
					pScripts_AddScriptError = null;
				}
				catch (Exception ex)
				{
					pScripts_AddScriptError = AddMessage(Wizard.Page.Message.Type.Error, ex.Message, pScripts_AddScriptError, wizard.currentpage);
					inst.Log(LogType.error, "myr_exec: pScriptList_bNext_Click Error:" + ex.Message);
					wizard.Draw();
				}

				pScripts_bRemoveScript.Enabled = ((pScripts_lvScripts.Items.Count > 0) ? true : false);
			}

			/// <summary>
            /// Button reaction on removing script from listview in script/log page. Moves focus to the Add script button when no items exist.
			/// </summary>
			/// <param name="sender"></param>
			/// <param name="e"></param>
			private void pScripts_bRemoveScript_Click(object sender, System.EventArgs e)
			{
				ListViewItem item = pScripts_lvScripts.FocusedItem;
				if (item != null)
				{
					if (item.Index != 0)
						pScripts_lvScripts.FocusedItem = pScripts_lvScripts.Items[item.Index - 1];
					else if (pScripts_lvScripts.Items.Count > 1)
						pScripts_lvScripts.FocusedItem = pScripts_lvScripts.Items[item.Index + 1];
					pScripts_lvScripts.Items.Remove(item);
				}
				pScripts_bRemoveScript.Enabled = ((pScripts_lvScripts.Items.Count > 0) ? true : false);
				if(!pScripts_bRemoveScript.Enabled)
				{
					pScripts_bAddScript.Focus();
					pScripts_bAddScript.Select();
				}
			}
			#region Replacement_for_link_is_disabled_from_page_pReport
			/// <summary>
			/// ShowLog belongs to the base class; the tooltip is then set again to the log folder.
			/// </summary>
			private void pReport_lnkLog_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
			{
				ShowLog(); 
				RefreshTooltip();
			}

			/// <summary>
			/// ToolTipLog is created in Init, so before Init this throws. The exception is logged
			/// only when inst is set; otherwise it is ignored.
			/// </summary>
			private void RefreshTooltip()
			{
				try
				{
					ToolTipLog.SetToolTip(this.pReport_lnkLog, LogRoot);
					ToolTipLog.Show(LogRoot, this.pReport_lnkLog);
					ToolTipLog.Hide(this.pReport_lnkLog);
				}
				catch(Exception ex)
				{
					if (inst != null)
						inst.Log(LogType.error, "myr_exec. RefreshTooltip Error:" + ex.Message);
				}
			}
			#endregion
            /// <summary>
            /// Change DataBase Name combobox according Checkbox Checked
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
			private void pDatabase_rSave_CheckedChanged(object sender, System.EventArgs e)
			{
				pDatabase_cbDatabases.Enabled = pDatabase_rSave.Checked;
				pDatabase_tDBName.Enabled = !pDatabase_rSave.Checked;
				pDatabase_lDatabaseName.Enabled = !pDatabase_rSave.Checked;
				pDatabase_bRefresh.Enabled = pDatabase_rSave.Checked;
			}

			/// <summary>
			/// The dialog starts in LogPath's folder. Whatever folder is picked, the file name
			/// stays MYRDefLog: picking C:\logs gives C:\logs\myr_exec.log on Windows.
			/// </summary>
			private void pScripts_bBrowseLog_Click(object sender, System.EventArgs e)
			{
				FolderBrowserDialog fb = new FolderBrowserDialog();
				fb.SelectedPath = new FileInfo(LogPath).DirectoryName;
				if (DialogResult.OK == fb.ShowDialog())
				{
					pScripts_tLog.Text = fb.SelectedPath + System.IO.Path.DirectorySeparatorChar + MYRDefLog;
					LogPath = pScripts_tLog.Text;
					IsLogManualSelected = true;
				}
			}

            /// <summary>
            /// Shows the script of the activated item in ScriptsListView
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
			private void pScripts_lvScripts_ItemActivate(object sender, EventArgs e)
			{
				ListViewItem item = pScripts_lvScripts.FocusedItem;
				if (item != null)
				{
					ShowScript(item.Text);
				}

			}
			#region Replacement_for_link_is_disabled_from_page_pReport
			/// <summary>
			/// Cancel Event realiztion. 
			/// </summary>
			/// <param name="sender"></param>
			/// <param name="e"></param>
			private void bCancel_Click(object sender, System.EventArgs e)
			{	
				if (wizard == null)
					return;
				if(wizard.status == Wizard.Status.Executing)
				{
				// Both texts come from resources, with English fallbacks.
				string strText = inst.Resource("App/Resources/ui/Wizard/Cancel/Exec/MessageBody/Text","Are you sure to cancel?");
					string strCaption = inst.Resource("App/Resources/ui/Wizard/Cancel/Exec/MessageCaption/Text","Confirm ");
					inst.Log(LogType.info,"MessageBox: "+strText);

					DialogResult res = MessageBox.Show(strText, strCaption, MessageBoxButtons.YesNo,MessageBoxIcon.Question);
					if(res == DialogResult.Yes)
					{
						inst.Log(LogType.info, "Clicked YES");
						BaseExec.Cancel();
					}
					else
					{
						inst.Log(LogType.info, "Clicked NO");
						wizard.NeedCancelEvent = true;
					}

				return;
				}
				try
				{
					BaseExec.Close();
				}
				catch (Exception ex)
				{
					if (inst != null)
						inst.Log(LogType.error, "myr_exec. bCancel_Click Error:" + ex.Message);
				}
				wizard.Cancel();
			}
			#endregion

			/// <summary>
			/// Puts the caret in the server box when the login page is shown.
			/// </summary>
			public void PerfomPostShowLoginEvents()
			{
				pLogin_tServer.Focus();
				pLogin_tServer.Select();
			}
			/// <summary>
			/// Puts the caret in the new database name box when the database page is shown.
			/// </summary>
			public void PerfomPostShowDataBaseEvents()
			{
				pDatabase_tDBName.Focus();
				pDatabase_tDBName.Select();
			}
			/// <summary>
			/// Opens the product's .chm file from the product folder, adding a backslash if needed:
			/// a folder C:\App and product X give C:\App\X.chm. On the script-list page the topic
			/// depends on whether the path box is enabled. When Init turned the page into a DLL
			/// error page, its container is disabled, the box reports Enabled false, and
			/// runtimeerror.html opens; otherwise scripts.html opens. Every other page goes through
			/// ShowHelp with its page number plus one.
			/// </summary>
			private void bHelp_Click(object sender, System.EventArgs e)
			{
				string pathHtmlHelp = inst.ProductPath();
				if (!pathHtmlHelp.EndsWith("\\"))
					pathHtmlHelp += '\\';
				string HelpFileName = inst.CurrentProduct + ".chm";
				pathHtmlHelp += HelpFileName;

				#region HelpPageChangesToRuntimeErrororScripts
				if (wizard.currentpage.controls == pScriptList)
				{
					string param;
					if (!pScriptList_tScriptListPath.Enabled)
					{
						string openUrl = @"runtimeerror.html";
						inst.Log(LogType.info, "Start Help Page:" + openUrl);
						param = string.Format(@"runtimeerror.html");
						Help.ShowHelp(this, pathHtmlHelp, HelpNavigator.Topic, param);
					}
					else
					{
						string openUrl = @"scripts.html";
						inst.Log(LogType.info, "Start Help Page:" + openUrl);
						param = string.Format(@"scripts.html");
						Help.ShowHelp(this, pathHtmlHelp, HelpNavigator.Topic, param);
					}
				}
				else
				{
					#region Page_changes
					ShowHelp(wizard.currentpage.number + 1, "myr");
					#endregion
				}
				#endregion
			}

			/// <summary>
			/// Forwards focus on the hidden button as a click on the script-list browse button.
			/// </summary>
			private void fakeButton_Enter(object sender, EventArgs e)
			{
				pScriptList_bScriptListBrowse.PerformClick();
			}

            /// <summary>
            /// Connect error when press EnterButton
            /// </summary>
			private void pLogin_tPassword_KeyPress(object sender, KeyPressEventArgs e)
			{
				if(e.KeyChar == '\r')
				{
					pLogin_bNext_Click(null,null);
				}
			}

			#region Localization

			/// <summary>
			/// Applies a layout for the given language code. "cn" and any unlisted code keep the
			/// default layout from InitializeComponent. These methods only set properties, so they
			/// do not repeat the event subscriptions made in InitializeComponent.
			/// </summary>
			private void InitializeControls(string language)
			{
				switch (language)
				{
					case "cn":
                        break;

					case "de":	// немецкий
						InitializeComponentGerman();
						break;

					case "fr": //French
						InitializeComponentFrench();
						break;	

					case "it":	// итальянский
						InitializeComponentItalian();
						break;

					case "es":	// испанский
						InitializeComponentSpanish();
						break;
					case "pt":
						InitializeComponentPortuguese();
						break;
				}
			}


			#endregion

			#region Component_Initialization
			/// <summary>
			/// Clean up any resources being used.
			/// </summary>
			protected override void Dispose(bool disposing)
			{
				// Only managed disposal releases components; the base class disposes in both
				// cases.
				if (disposing)
				{
					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}

			/// <summary>
			/// Designer supported code
			/// Modification is not required
			/// </summary>
			private void InitializeComponent()
			{
				this.pCheck_bLog_browse = new System.Windows.Forms.Button();
				this.label6 = new System.Windows.Forms.Label();
				this.pCheck_lvScriptsHeader1 = new System.Windows.Forms.ColumnHeader();
				this.pCheck_lvScriptsHeader2 = new System.Windows.Forms.ColumnHeader();
				this.fakeButton = new System.Windows.Forms.Button();
				this.pScripts_bRemoveScript = new System.Windows.Forms.Button();
				this.pScripts_bAddScript = new System.Windows.Forms.Button();
				this.pFooter.SuspendLayout();
				this.pScriptList.SuspendLayout();
				this.pInstallationPath.SuspendLayout();
				this.pLogin.SuspendLayout();
				this.pDatabase.SuspendLayout();
				this.pScripts.SuspendLayout();
				this.pReport.SuspendLayout();
				this.SuspendLayout();

				this.pFooter.Location = new System.Drawing.Point(11, 3);
				this.bHelp.Location = new System.Drawing.Point(15, 8);
				this.bCancel.Location = new System.Drawing.Point(162, 8);

				this.pScriptList_bScriptListBrowse.TabIndex = 2;
				this.pScriptList_bScriptListBrowse.Text = " ... &p";
				this.pScriptList.Controls.Add(this.fakeButton);
				this.pScriptList.Controls.SetChildIndex(this.fakeButton, 0);
				this.pScriptList.Controls.SetChildIndex(this.pScriptList_lPath, 0);
				this.pScriptList.Controls.SetChildIndex(this.pScriptList_tScriptListPath, 0);
				this.pScriptList.Controls.SetChildIndex(this.pScriptList_bScriptListBrowse, 0);
				this.pScriptList_tScriptListPath.TabIndex = 3;
				this.pScriptList_tScriptListPath.TabStop = true;

				this.pLogin_tPassword.KeyPress += new KeyPressEventHandler(pLogin_tPassword_KeyPress);

				this.pDatabase_rSave.CheckedChanged += new System.EventHandler(this.pDatabase_rSave_CheckedChanged);
				this.pScripts.Controls.Add(this.pScripts_bRemoveScript);
				this.pScripts.Controls.Add(this.pScripts_bAddScript);

				this.pScripts.Controls.SetChildIndex(this.pScripts_lLogPath, 0);
				this.pScripts.Controls.SetChildIndex(this.pScripts_tLog, 0);
				this.pScripts.Controls.SetChildIndex(this.pScripts_bBrowseLog, 0);
				this.pScripts.Controls.SetChildIndex(this.pScripts_lvScripts, 0);
				this.pScripts.Controls.SetChildIndex(this.pScripts_bAddScript, 0);
				this.pScripts.Controls.SetChildIndex(this.pScripts_bRemoveScript, 0);
				this.pScripts_lvScripts.Size = new System.Drawing.Size(479, 236);
				this.pScripts_lvScripts.ItemActivate += new System.EventHandler(this.pScripts_lvScripts_ItemActivate);

				this.pScripts_bBrowseLog.Location = new System.Drawing.Point(467, 281);
				this.pScripts_bBrowseLog.Click += new System.EventHandler(this.pScripts_bBrowseLog_Click);
				this.pScripts_tLog.Location = new System.Drawing.Point(67, 282);
				this.pScripts_tLog.Size = new System.Drawing.Size(393, 20);

				this.pDatabase_bRefresh.Click += new System.EventHandler(this.pDatabase_bRefresh_Click);

				this.pDatabase_bDBFile_browse.Visible = false;
				this.pDatabase_bDBLog_browse.Visible = false;
				#region Replacement_for_link_is_disabled_from_page_pReport
				this.pReport_lnkLog.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.pReport_lnkLog_LinkClicked);
                #endregion

				this.pCheck_bLog_browse.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
				this.pCheck_bLog_browse.Location = new System.Drawing.Point(396, 366);
				this.pCheck_bLog_browse.Name = "pCheck_bLog_browse";
				this.pCheck_bLog_browse.Size = new System.Drawing.Size(30, 22);
				this.pCheck_bLog_browse.TabIndex = 13;
				this.pCheck_bLog_browse.Text = "...";
				this.pCheck_bLog_browse.UseVisualStyleBackColor = true;

				this.label6.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
				this.label6.AutoSize = true;
				this.label6.Location = new System.Drawing.Point(21, 369);
				this.label6.Name = "label6";
				this.label6.Size = new System.Drawing.Size(49, 13);
				this.label6.TabIndex = 11;
				this.label6.Text = "&Error log:";

				this.pCheck_lvScriptsHeader1.Text = "SQL Script File";
				this.pCheck_lvScriptsHeader1.Width = 315;

				this.pCheck_lvScriptsHeader2.Text = "Size";
				this.pCheck_lvScriptsHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
				this.pCheck_lvScriptsHeader2.Width = 107;

				this.fakeButton.Location = new System.Drawing.Point(-100, -100);
				this.fakeButton.Name = "fakeButton";
				this.fakeButton.Size = new System.Drawing.Size(234, 23);
				this.fakeButton.TabIndex = 1;
				this.fakeButton.TabStop = false;
				this.fakeButton.Text = "fakeButton for hotkey to work. Not visible";
				this.fakeButton.UseVisualStyleBackColor = true;
				this.fakeButton.Enter += new System.EventHandler(this.fakeButton_Enter);

				this.pScripts_bRemoveScript.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
				this.pScripts_bRemoveScript.Location = new System.Drawing.Point(395, 252);
				this.pScripts_bRemoveScript.Name = "pScripts_bRemoveScript";
				this.pScripts_bRemoveScript.Size = new System.Drawing.Size(102, 23);
				this.pScripts_bRemoveScript.TabIndex = 20;
				this.pScripts_bRemoveScript.Text = "R&emove script";
				this.pScripts_bRemoveScript.UseVisualStyleBackColor = true;
				this.pScripts_bRemoveScript.Click += new System.EventHandler(this.pScripts_bRemoveScript_Click);

				this.pScripts_bAddScript.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
				this.pScripts_bAddScript.Location = new System.Drawing.Point(314, 252);
				this.pScripts_bAddScript.Name = "pScripts_bAddScript";
				this.pScripts_bAddScript.Size = new System.Drawing.Size(75, 23);
				this.pScripts_bAddScript.TabIndex = 19;
				this.pScripts_bAddScript.Text = "A&dd script...";
				this.pScripts_bAddScript.UseVisualStyleBackColor = true;
				this.pScripts_bAddScript.Click += new System.EventHandler(this.pScripts_bAddScript_Click);

				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.Name = "myr_panels";
				this.Size = new System.Drawing.Size(1304, 1205);
				this.pFooter.ResumeLayout(false);
				this.pScriptList.ResumeLayout(false);
				this.pScriptList.PerformLayout();
				this.pInstallationPath.ResumeLayout(false);
				this.pInstallationPath.PerformLayout();
				this.pLogin.ResumeLayout(false);
				this.pLogin.PerformLayout();
				this.pDatabase.ResumeLayout(false);
				this.pDatabase.PerformLayout();
				this.pScripts.ResumeLayout(false);
				this.pScripts.PerformLayout();
				this.pReport.ResumeLayout(false);
				this.pReport.PerformLayout();
				this.ResumeLayout(false);

			}

			/// <summary>
			/// Resizes the shared pages to 513x312 and adjusts positions, sizes and some label
			/// texts for the longer German labels. UpdateToProduct, run later in Init, recomputes
			/// the Left and Top of the login and password labels and boxes, and also replaces those
			/// two labels' Text, so for those controls only the widths set here change the result.
			/// </summary>
			private void InitializeComponentGerman()
			{
				this.pFooter.Location = new System.Drawing.Point(11, 3);
				this.bHelp.Location = new System.Drawing.Point(15, 8);
				this.bCancel.Location = new System.Drawing.Point(162, 8);
				this.pScriptList_bScriptListBrowse.TabIndex = 2;
				this.pScriptList_bScriptListBrowse.Text = " ... &p";
				this.pScriptList.Size = new System.Drawing.Size(513, 312);
				this.pScriptList.Controls.SetChildIndex(this.pScriptList_bScriptListBrowse, 0);
				this.pScriptList.Controls.SetChildIndex(this.fakeButton, 0);
				this.pScriptList.Controls.SetChildIndex(this.pScriptList_lPath, 0);
				this.pScriptList.Controls.SetChildIndex(this.pScriptList_tScriptListPath, 0);
				this.pScriptList_tScriptListPath.TabIndex = 3;
				this.pScriptList_tScriptListPath.TabStop = true;
				this.pInstallationPath.Size = new System.Drawing.Size(513, 312);
				this.pInstallationPath_bBrowse.Location = new System.Drawing.Point(430, 32);
				this.pInstallationPath_tInstPath.Size = new System.Drawing.Size(408, 20);
				this.pLogin.Size = new System.Drawing.Size(513, 312);
				this.pLogin_lPassword.Size = new System.Drawing.Size(53, 13);
				this.pLogin_lPassword.Text = "Passwort:";
				this.pLogin_lLogin.Location = new System.Drawing.Point(30, 126);
				this.pLogin_lLogin.Size = new System.Drawing.Size(78, 13);
				this.pLogin_lLogin.Text = "Benutzername:";
				this.pLogin_cbServers.Size = new System.Drawing.Size(481, 21);
				this.pLogin_tPassword.Size = new System.Drawing.Size(323, 20);
				this.pLogin_tLogin.Size = new System.Drawing.Size(323, 20);
				this.pLogin_tServer.Size = new System.Drawing.Size(481, 20);
				this.pDatabase.Size = new System.Drawing.Size(513, 312);
				this.pScripts.Size = new System.Drawing.Size(513, 312);
				this.pScripts.Controls.SetChildIndex(this.pScripts_lLogPath, 0);
				this.pScripts.Controls.SetChildIndex(this.pScripts_tLog, 0);
				this.pScripts.Controls.SetChildIndex(this.pScripts_bBrowseLog, 0);
				this.pScripts.Controls.SetChildIndex(this.pScripts_lvScripts, 0);
				this.pScripts.Controls.SetChildIndex(this.pScripts_bAddScript, 0);
				this.pScripts.Controls.SetChildIndex(this.pScripts_bRemoveScript, 0);
				// The scripts list is 480 wide here against 479 in the default layout, and the Add
				// and Remove buttons below move 1 px right to match.
				this.pScripts_lvScripts.Size = new System.Drawing.Size(480, 236);
				this.pScripts_bBrowseLog.Location = new System.Drawing.Point(468, 281);
				// The log box starts at 79 to make room for the wider label, and its width of 382
				// ends it at 461, just before the browse button at 468.
				this.pScripts_tLog.Location = new System.Drawing.Point(79, 282);
				this.pScripts_tLog.Size = new System.Drawing.Size(382, 20);
				this.pScripts_lLogPath.Location = new System.Drawing.Point(13, 285);
				this.pScripts_lLogPath.Size = new System.Drawing.Size(60, 13);
				this.pScripts_lLogPath.Text = "Fehler Log:";
				this.pReport.Size = new System.Drawing.Size(513, 312);
				this.pReport_Header.Size = new System.Drawing.Size(483, 16);
				// Refresh sits at 430, to the right of the 378-wide database combo box.
				this.pDatabase_bRefresh.Location = new System.Drawing.Point(430, 29);
				this.pDatabase_cbDatabases.Size = new System.Drawing.Size(378, 21);
				this.pDatabase_tDBLog.Location = new System.Drawing.Point(164, 132);
				this.pDatabase_tDBLog.Size = new System.Drawing.Size(259, 20);
				this.pDatabase_tDBFile.Location = new System.Drawing.Point(164, 106);
				this.pDatabase_tDBFile.Size = new System.Drawing.Size(259, 20);
				this.pDatabase_tDBName.Location = new System.Drawing.Point(164, 80);
				this.pDatabase_tDBName.Size = new System.Drawing.Size(259, 20);
				this.pDatabase_lDatabaseLog.Location = new System.Drawing.Point(74, 135);
				this.pDatabase_lDatabaseLog.Size = new System.Drawing.Size(84, 13);
				this.pDatabase_lDatabaseLog.Text = "Datenbank Log:";
				this.pDatabase_lDatabaseFile.Location = new System.Drawing.Point(74, 109);
				this.pDatabase_lDatabaseFile.Size = new System.Drawing.Size(84, 13);
				this.pDatabase_lDatabaseFile.Text = "Database Datei:";
				this.pDatabase_lDatabaseName.Location = new System.Drawing.Point(43, 84);
				this.pDatabase_lDatabaseName.Size = new System.Drawing.Size(115, 13);
				this.pDatabase_lDatabaseName.Text = "Name der Datenbank: ";
				this.pDatabase_bDBFile_browse.Location = new System.Drawing.Point(430, 104);
				this.pDatabase_bDBFile_browse.Visible = false;
				this.pDatabase_bDBLog_browse.Location = new System.Drawing.Point(430, 130);
				this.pDatabase_bDBLog_browse.Visible = false;
				// Both progress bars start at 141 and are 357 wide, ending at 498 beside their
				// labels.
				this.pReport_prTotal.Location = new System.Drawing.Point(141, 283);
				this.pReport_prTotal.Size = new System.Drawing.Size(357, 18);
				this.pReport_lTotal.Location = new System.Drawing.Point(19, 285);
				this.pReport_lTotal.Size = new System.Drawing.Size(116, 13);
				this.pReport_lTotal.Text = "Insgesamt Fortschritte: ";
				this.pReport_prCurrent.Location = new System.Drawing.Point(141, 258);
				this.pReport_prCurrent.Size = new System.Drawing.Size(357, 18);
				this.pReport_lCurrent.Location = new System.Drawing.Point(56, 262);
				this.pReport_lCurrent.Size = new System.Drawing.Size(79, 13);
				this.pReport_lCurrent.Text = "Aktuelle Datei: ";
				this.pReport_lvScripts.Size = new System.Drawing.Size(482, 225);

				// These values match InitializeComponent, so this layout leaves the check-page
				// controls and the hidden button where they were.
				this.pCheck_bLog_browse.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
				this.pCheck_bLog_browse.Location = new System.Drawing.Point(396, 366);
				this.pCheck_bLog_browse.Name = "pCheck_bLog_browse";
				this.pCheck_bLog_browse.Size = new System.Drawing.Size(30, 22);
				this.pCheck_bLog_browse.TabIndex = 13;
				this.pCheck_bLog_browse.Text = "...";
				this.pCheck_bLog_browse.UseVisualStyleBackColor = true;

				this.label6.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
				this.label6.AutoSize = true;
				this.label6.Location = new System.Drawing.Point(21, 369);
				this.label6.Name = "label6";
				this.label6.Size = new System.Drawing.Size(49, 13);
				this.label6.TabIndex = 11;
				this.label6.Text = "&Error log:";

				this.pCheck_lvScriptsHeader1.Text = "SQL Script File";
				this.pCheck_lvScriptsHeader1.Width = 315;

				this.pCheck_lvScriptsHeader2.Text = "Size";
				this.pCheck_lvScriptsHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
				this.pCheck_lvScriptsHeader2.Width = 107;

				this.fakeButton.Location = new System.Drawing.Point(-100, -100);
				this.fakeButton.Name = "fakeButton";
				this.fakeButton.Size = new System.Drawing.Size(234, 23);
				this.fakeButton.TabIndex = 1;
				this.fakeButton.TabStop = false;
				this.fakeButton.Text = "fakeButton for hotkey to work. Not visible";
				this.fakeButton.UseVisualStyleBackColor = true;

				this.pScripts_bRemoveScript.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
				this.pScripts_bRemoveScript.Location = new System.Drawing.Point(396, 252);
				this.pScripts_bRemoveScript.Name = "pScripts_bRemoveScript";
				this.pScripts_bRemoveScript.Size = new System.Drawing.Size(102, 23);
				this.pScripts_bRemoveScript.TabIndex = 20;
				this.pScripts_bRemoveScript.Text = "R&emove script";
				this.pScripts_bRemoveScript.UseVisualStyleBackColor = true;

				this.pScripts_bAddScript.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
				this.pScripts_bAddScript.Location = new System.Drawing.Point(315, 252);
				this.pScripts_bAddScript.Name = "pScripts_bAddScript";
				this.pScripts_bAddScript.Size = new System.Drawing.Size(75, 23);
				this.pScripts_bAddScript.TabIndex = 19;
				this.pScripts_bAddScript.Text = "A&dd script...";
				this.pScripts_bAddScript.UseVisualStyleBackColor = true;
			}

			/// <summary>
			/// French layout, following the German one with wider labels. Here the login label (30
			/// plus 87) and the password label (43 plus 74) both end at 117, but UpdateToProduct
			/// later replaces these positions.
			/// </summary>
			private void InitializeComponentFrench()
			{
				this.pFooter.Location = new System.Drawing.Point(11, 3);
				this.bHelp.Location = new System.Drawing.Point(15, 8);
				this.bCancel.Location = new System.Drawing.Point(162, 8);
				this.pScriptList_bScriptListBrowse.TabIndex = 2;
				this.pScriptList_bScriptListBrowse.Text = " ... &p";
				this.pScriptList.Size = new System.Drawing.Size(513, 312);
				this.pScriptList.Controls.SetChildIndex(this.pScriptList_bScriptListBrowse, 0);
				this.pScriptList.Controls.SetChildIndex(this.fakeButton, 0);
				this.pScriptList.Controls.SetChildIndex(this.pScriptList_lPath, 0);
				this.pScriptList.Controls.SetChildIndex(this.pScriptList_tScriptListPath, 0);
				this.pScriptList_tScriptListPath.TabIndex = 3;
				this.pScriptList_tScriptListPath.TabStop = true;
				this.pInstallationPath.Size = new System.Drawing.Size(513, 312);
				this.pInstallationPath_bBrowse.Location = new System.Drawing.Point(430, 32);
				this.pInstallationPath_tInstPath.Size = new System.Drawing.Size(408, 20);
				this.pLogin.Size = new System.Drawing.Size(513, 312);
				this.pLogin_lPassword.Location = new System.Drawing.Point(43, 152);
				this.pLogin_lPassword.Size = new System.Drawing.Size(74, 13);
				this.pLogin_lPassword.Text = "Mot de &passe:";
				this.pLogin_lLogin.Location = new System.Drawing.Point(30, 126);
				this.pLogin_lLogin.Size = new System.Drawing.Size(87, 13);
				this.pLogin_lLogin.Text = "Nom d'utilisateur:";
				this.pLogin_cbServers.Size = new System.Drawing.Size(481, 21);
				this.pLogin_tPassword.Size = new System.Drawing.Size(323, 20);
				this.pLogin_tLogin.Size = new System.Drawing.Size(323, 20);
				this.pLogin_tServer.Size = new System.Drawing.Size(481, 20);
				this.pDatabase.Size = new System.Drawing.Size(513, 312);
				this.pScripts.Size = new System.Drawing.Size(513, 312);
				this.pScripts.Controls.SetChildIndex(this.pScripts_lLogPath, 0);
				this.pScripts.Controls.SetChildIndex(this.pScripts_tLog, 0);
				this.pScripts.Controls.SetChildIndex(this.pScripts_bBrowseLog, 0);
				this.pScripts.Controls.SetChildIndex(this.pScripts_lvScripts, 0);
				this.pScripts.Controls.SetChildIndex(this.pScripts_bAddScript, 0);
				this.pScripts.Controls.SetChildIndex(this.pScripts_bRemoveScript, 0);
				this.pScripts_lvScripts.Size = new System.Drawing.Size(480, 236);
				this.pScripts_bBrowseLog.Location = new System.Drawing.Point(468, 281);
				// The log box starts at 118 and, at 343 wide, ends at 461, the same right edge as
				// in the other layouts.
				this.pScripts_tLog.Location = new System.Drawing.Point(118, 282);
				this.pScripts_tLog.Size = new System.Drawing.Size(343, 20);
				this.pScripts_lLogPath.Location = new System.Drawing.Point(13, 285);
				this.pScripts_lLogPath.Size = new System.Drawing.Size(99, 13);
				this.pScripts_lLogPath.Text = "Journal des erreurs:";
				this.pReport.Size = new System.Drawing.Size(513, 312);
				this.pReport_Header.Size = new System.Drawing.Size(483, 16);
				this.pDatabase_bRefresh.Location = new System.Drawing.Point(430, 29);
				this.pDatabase_cbDatabases.Size = new System.Drawing.Size(378, 21);
				// The database boxes start at 188 and, at 235 wide, end at 423, clear of the
				// hidden browse buttons at 430. The name label ends at 183 (96 plus 87).
				this.pDatabase_tDBLog.Location = new System.Drawing.Point(188, 132);
				this.pDatabase_tDBLog.Size = new System.Drawing.Size(235, 20);
				this.pDatabase_tDBFile.Location = new System.Drawing.Point(188, 106);
				this.pDatabase_tDBFile.Size = new System.Drawing.Size(235, 20);
				this.pDatabase_tDBName.Location = new System.Drawing.Point(188, 80);
				this.pDatabase_tDBName.Size = new System.Drawing.Size(235, 20);
				this.pDatabase_lDatabaseLog.Location = new System.Drawing.Point(56, 135);
				this.pDatabase_lDatabaseLog.Size = new System.Drawing.Size(127, 13);
				this.pDatabase_lDatabaseLog.Text = "Base de données journal:";
				this.pDatabase_lDatabaseFile.Location = new System.Drawing.Point(43, 109);
				this.pDatabase_lDatabaseFile.Size = new System.Drawing.Size(139, 13);
				this.pDatabase_lDatabaseFile.Text = "Base de données du fichier:";
				this.pDatabase_lDatabaseName.Location = new System.Drawing.Point(96, 83);
				this.pDatabase_lDatabaseName.Size = new System.Drawing.Size(87, 13);
				this.pDatabase_lDatabaseName.Text = "No&m de la base: ";
				this.pDatabase_bDBFile_browse.Location = new System.Drawing.Point(430, 104);
				this.pDatabase_bDBFile_browse.Visible = false;
				this.pDatabase_bDBLog_browse.Location = new System.Drawing.Point(430, 130);
				this.pDatabase_bDBLog_browse.Visible = false;
				this.pReport_prTotal.Location = new System.Drawing.Point(141, 283);
				this.pReport_prTotal.Size = new System.Drawing.Size(357, 18);
				this.pReport_lTotal.Location = new System.Drawing.Point(19, 285);
				this.pReport_lTotal.Size = new System.Drawing.Size(124, 13);
				this.pReport_lTotal.Text = "Les progrès d'ensemble: ";
				this.pReport_prCurrent.Location = new System.Drawing.Point(141, 258);
				this.pReport_prCurrent.Size = new System.Drawing.Size(357, 18);
				this.pReport_lCurrent.Location = new System.Drawing.Point(56, 262);
				this.pReport_lCurrent.Size = new System.Drawing.Size(90, 13);
				this.pReport_lCurrent.Text = "Du fichier actuel: ";
				this.pReport_lvScripts.Size = new System.Drawing.Size(482, 225);

				this.pCheck_bLog_browse.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
				this.pCheck_bLog_browse.Location = new System.Drawing.Point(396, 366);
				this.pCheck_bLog_browse.Name = "pCheck_bLog_browse";
				this.pCheck_bLog_browse.Size = new System.Drawing.Size(30, 22);
				this.pCheck_bLog_browse.TabIndex = 13;
				this.pCheck_bLog_browse.Text = "...";
				this.pCheck_bLog_browse.UseVisualStyleBackColor = true;

				this.label6.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
				this.label6.AutoSize = true;
				this.label6.Location = new System.Drawing.Point(21, 369);
				this.label6.Name = "label6";
				this.label6.Size = new System.Drawing.Size(49, 13);
				this.label6.TabIndex = 11;
				this.label6.Text = "&Error log:";

				this.pCheck_lvScriptsHeader1.Text = "SQL Script File";
				this.pCheck_lvScriptsHeader1.Width = 315;

				this.pCheck_lvScriptsHeader2.Text = "Size";
				this.pCheck_lvScriptsHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
				this.pCheck_lvScriptsHeader2.Width = 107;

				this.fakeButton.Location = new System.Drawing.Point(-100, -100);
				this.fakeButton.Name = "fakeButton";
				this.fakeButton.Size = new System.Drawing.Size(234, 23);
				this.fakeButton.TabIndex = 1;
				this.fakeButton.TabStop = false;
				this.fakeButton.Text = "fakeButton for hotkey to work. Not visible";
				this.fakeButton.UseVisualStyleBackColor = true;

				this.pScripts_bRemoveScript.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
				this.pScripts_bRemoveScript.Location = new System.Drawing.Point(396, 252);
				this.pScripts_bRemoveScript.Name = "pScripts_bRemoveScript";
				this.pScripts_bRemoveScript.Size = new System.Drawing.Size(102, 23);
				this.pScripts_bRemoveScript.TabIndex = 20;
				this.pScripts_bRemoveScript.Text = "R&emove script";
				this.pScripts_bRemoveScript.UseVisualStyleBackColor = true;

				this.pScripts_bAddScript.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
				this.pScripts_bAddScript.Location = new System.Drawing.Point(315, 252);
				this.pScripts_bAddScript.Name = "pScripts_bAddScript";
				this.pScripts_bAddScript.Size = new System.Drawing.Size(75, 23);
				this.pScripts_bAddScript.TabIndex = 19;
				this.pScripts_bAddScript.Text = "A&dd script...";
				this.pScripts_bAddScript.UseVisualStyleBackColor = true;
			}

			/// <summary>
			/// Italian layout. The password label gets only a new position and text; it keeps the
			/// size from InitializeComponent.
			/// </summary>
			private void InitializeComponentItalian()
			{
				this.pFooter.Location = new System.Drawing.Point(11, 3);
				this.bHelp.Location = new System.Drawing.Point(15, 8);
				this.bCancel.Location = new System.Drawing.Point(162, 8);
				this.pScriptList_bScriptListBrowse.TabIndex = 2;
				this.pScriptList_bScriptListBrowse.Text = " ... &p";
				this.pScriptList.Size = new System.Drawing.Size(513, 312);
				this.pScriptList.Controls.SetChildIndex(this.pScriptList_bScriptListBrowse, 0);
				this.pScriptList.Controls.SetChildIndex(this.fakeButton, 0);
				this.pScriptList.Controls.SetChildIndex(this.pScriptList_lPath, 0);
				this.pScriptList.Controls.SetChildIndex(this.pScriptList_tScriptListPath, 0);
				this.pScriptList_tScriptListPath.TabIndex = 3;
				this.pScriptList_tScriptListPath.TabStop = true;
				this.pInstallationPath.Size = new System.Drawing.Size(513, 312);
				this.pInstallationPath_bBrowse.Location = new System.Drawing.Point(430, 32);
				this.pInstallationPath_tInstPath.Size = new System.Drawing.Size(408, 20);
				this.pLogin.Size = new System.Drawing.Size(513, 312);
				this.pLogin_lPassword.Location = new System.Drawing.Point(56, 152);
				this.pLogin_lPassword.Text = "Password:";
				this.pLogin_lLogin.Location = new System.Drawing.Point(41, 126);
				this.pLogin_lLogin.Size = new System.Drawing.Size(71, 13);
				this.pLogin_lLogin.Text = "Nome &utente:";
				this.pLogin_cbServers.Size = new System.Drawing.Size(481, 21);
				this.pLogin_tPassword.Size = new System.Drawing.Size(323, 20);
				this.pLogin_tLogin.Size = new System.Drawing.Size(323, 20);
				this.pLogin_tServer.Size = new System.Drawing.Size(481, 20);
				this.pDatabase.Size = new System.Drawing.Size(513, 312);
				this.pScripts.Size = new System.Drawing.Size(513, 312);
				this.pScripts.Controls.SetChildIndex(this.pScripts_lLogPath, 0);
				this.pScripts.Controls.SetChildIndex(this.pScripts_tLog, 0);
				this.pScripts.Controls.SetChildIndex(this.pScripts_bBrowseLog, 0);
				this.pScripts.Controls.SetChildIndex(this.pScripts_lvScripts, 0);
				this.pScripts.Controls.SetChildIndex(this.pScripts_bAddScript, 0);
				this.pScripts.Controls.SetChildIndex(this.pScripts_bRemoveScript, 0);
				this.pScripts_lvScripts.Size = new System.Drawing.Size(480, 236);
				this.pScripts_bBrowseLog.Location = new System.Drawing.Point(468, 281);
				// The log box starts at 85 and, at 376 wide, ends at 461.
				this.pScripts_tLog.Location = new System.Drawing.Point(85, 282);
				this.pScripts_tLog.Size = new System.Drawing.Size(376, 20);
				this.pScripts_lLogPath.Location = new System.Drawing.Point(13, 285);
				this.pScripts_lLogPath.Size = new System.Drawing.Size(66, 13);
				this.pScripts_lLogPath.Text = "Errore di log:";
				this.pReport.Size = new System.Drawing.Size(513, 312);
				this.pReport_Header.Size = new System.Drawing.Size(483, 16);
				this.pDatabase_bRefresh.Location = new System.Drawing.Point(430, 29);
				this.pDatabase_cbDatabases.Size = new System.Drawing.Size(378, 21);
				// The database boxes start at 128 and, at 295 wide, end at 423.
				this.pDatabase_tDBLog.Location = new System.Drawing.Point(128, 132);
				this.pDatabase_tDBLog.Size = new System.Drawing.Size(295, 20);
				this.pDatabase_tDBFile.Location = new System.Drawing.Point(128, 106);
				this.pDatabase_tDBFile.Size = new System.Drawing.Size(295, 20);
				this.pDatabase_tDBName.Location = new System.Drawing.Point(128, 80);
				this.pDatabase_tDBName.Size = new System.Drawing.Size(295, 20);
				this.pDatabase_lDatabaseLog.Location = new System.Drawing.Point(54, 135);
				this.pDatabase_lDatabaseLog.Size = new System.Drawing.Size(76, 13);
				this.pDatabase_lDatabaseLog.Text = "Database log: ";
				this.pDatabase_lDatabaseFile.Location = new System.Drawing.Point(43, 109);
				this.pDatabase_lDatabaseFile.Size = new System.Drawing.Size(87, 13);
				this.pDatabase_lDatabaseFile.Text = "File di database: ";
				this.pDatabase_lDatabaseName.Location = new System.Drawing.Point(42, 83);
				this.pDatabase_lDatabaseName.Size = new System.Drawing.Size(88, 13);
				this.pDatabase_lDatabaseName.Text = "No&me database: ";
				this.pDatabase_bDBFile_browse.Location = new System.Drawing.Point(430, 104);
				this.pDatabase_bDBFile_browse.Visible = false;
				this.pDatabase_bDBLog_browse.Location = new System.Drawing.Point(430, 130);
				this.pDatabase_bDBLog_browse.Visible = false;
				this.pReport_prTotal.Location = new System.Drawing.Point(141, 283);
				this.pReport_prTotal.Size = new System.Drawing.Size(357, 18);
				this.pReport_lTotal.Location = new System.Drawing.Point(19, 285);
				this.pReport_lTotal.Size = new System.Drawing.Size(121, 13);
				this.pReport_lTotal.Text = "Nell'insieme, i progressi: ";
				this.pReport_prCurrent.Location = new System.Drawing.Point(141, 258);
				this.pReport_prCurrent.Size = new System.Drawing.Size(357, 18);
				this.pReport_lCurrent.Location = new System.Drawing.Point(76, 263);
				this.pReport_lCurrent.Size = new System.Drawing.Size(64, 13);
				this.pReport_lCurrent.Text = "File attuale: ";
				this.pReport_lvScripts.Size = new System.Drawing.Size(482, 225);

				this.pCheck_bLog_browse.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
				this.pCheck_bLog_browse.Location = new System.Drawing.Point(396, 366);
				this.pCheck_bLog_browse.Name = "pCheck_bLog_browse";
				this.pCheck_bLog_browse.Size = new System.Drawing.Size(30, 22);
				this.pCheck_bLog_browse.TabIndex = 13;
				this.pCheck_bLog_browse.Text = "...";
				this.pCheck_bLog_browse.UseVisualStyleBackColor = true;

				this.label6.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
				this.label6.AutoSize = true;
				this.label6.Location = new System.Drawing.Point(21, 369);
				this.label6.Name = "label6";
				this.label6.Size = new System.Drawing.Size(49, 13);
				this.label6.TabIndex = 11;
				this.label6.Text = "&Error log:";

				this.pCheck_lvScriptsHeader1.Text = "SQL Script File";
				this.pCheck_lvScriptsHeader1.Width = 315;

				this.pCheck_lvScriptsHeader2.Text = "Size";
				this.pCheck_lvScriptsHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
				this.pCheck_lvScriptsHeader2.Width = 107;

				this.fakeButton.Location = new System.Drawing.Point(-100, -100);
				this.fakeButton.Name = "fakeButton";
				this.fakeButton.Size = new System.Drawing.Size(234, 23);
				this.fakeButton.TabIndex = 1;
				this.fakeButton.TabStop = false;
				this.fakeButton.Text = "fakeButton for hotkey to work. Not visible";
				this.fakeButton.UseVisualStyleBackColor = true;

				this.pScripts_bRemoveScript.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
				this.pScripts_bRemoveScript.Location = new System.Drawing.Point(396, 252);
				this.pScripts_bRemoveScript.Name = "pScripts_bRemoveScript";
				this.pScripts_bRemoveScript.Size = new System.Drawing.Size(102, 23);
				this.pScripts_bRemoveScript.TabIndex = 20;
				this.pScripts_bRemoveScript.Text = "R&emove script";
				this.pScripts_bRemoveScript.UseVisualStyleBackColor = true;

				this.pScripts_bAddScript.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
				this.pScripts_bAddScript.Location = new System.Drawing.Point(315, 252);
				this.pScripts_bAddScript.Name = "pScripts_bAddScript";
				this.pScripts_bAddScript.Size = new System.Drawing.Size(75, 23);
				this.pScripts_bAddScript.TabIndex = 19;
				this.pScripts_bAddScript.Text = "A&dd script...";
				this.pScripts_bAddScript.UseVisualStyleBackColor = true;
			}

			/// <summary>
			/// Spanish layout. It also moves the login and password boxes to 146, a Left that
			/// UpdateToProduct recomputes from the label widths.
			/// </summary>
			private void InitializeComponentSpanish()
			{
				this.pFooter.Location = new System.Drawing.Point(11, 3);
				this.bHelp.Location = new System.Drawing.Point(15, 8);
				this.bCancel.Location = new System.Drawing.Point(162, 8);
				this.pScriptList_bScriptListBrowse.TabIndex = 2;
				this.pScriptList_bScriptListBrowse.Text = " ... &p";
				this.pScriptList.Size = new System.Drawing.Size(513, 312);
				this.pScriptList.Controls.SetChildIndex(this.pScriptList_bScriptListBrowse, 0);
				this.pScriptList.Controls.SetChildIndex(this.fakeButton, 0);
				this.pScriptList.Controls.SetChildIndex(this.pScriptList_lPath, 0);
				this.pScriptList.Controls.SetChildIndex(this.pScriptList_tScriptListPath, 0);
				this.pScriptList_tScriptListPath.TabIndex = 3;
				this.pScriptList_tScriptListPath.TabStop = true;
				this.pInstallationPath.Size = new System.Drawing.Size(513, 312);
				this.pInstallationPath_bBrowse.Location = new System.Drawing.Point(430, 32);
				this.pInstallationPath_tInstPath.Size = new System.Drawing.Size(408, 20);
				this.pLogin.Size = new System.Drawing.Size(513, 312);
				this.pLogin_lPassword.Location = new System.Drawing.Point(76, 152);
				this.pLogin_lPassword.Size = new System.Drawing.Size(64, 13);
				this.pLogin_lPassword.Text = "Contraseña:";
				this.pLogin_lLogin.Location = new System.Drawing.Point(41, 126);
				this.pLogin_lLogin.Size = new System.Drawing.Size(99, 13);
				this.pLogin_lLogin.Text = "Nombre de &usuario:";
				this.pLogin_cbServers.Size = new System.Drawing.Size(481, 21);
				this.pLogin_tPassword.Location = new System.Drawing.Point(146, 149);
				this.pLogin_tPassword.Size = new System.Drawing.Size(295, 20);
				this.pLogin_tLogin.Location = new System.Drawing.Point(146, 123);
				this.pLogin_tLogin.Size = new System.Drawing.Size(295, 20);
				this.pLogin_tServer.Size = new System.Drawing.Size(481, 20);
				this.pDatabase.Size = new System.Drawing.Size(513, 312);
				this.pScripts.Size = new System.Drawing.Size(513, 312);
				this.pScripts.Controls.SetChildIndex(this.pScripts_lLogPath, 0);
				this.pScripts.Controls.SetChildIndex(this.pScripts_tLog, 0);
				this.pScripts.Controls.SetChildIndex(this.pScripts_bBrowseLog, 0);
				this.pScripts.Controls.SetChildIndex(this.pScripts_lvScripts, 0);
				this.pScripts.Controls.SetChildIndex(this.pScripts_bAddScript, 0);
				this.pScripts.Controls.SetChildIndex(this.pScripts_bRemoveScript, 0);
				this.pScripts_lvScripts.Size = new System.Drawing.Size(480, 236);
				this.pScripts_bBrowseLog.Location = new System.Drawing.Point(468, 281);
				// The log box starts at 130 and, at 331 wide, ends at 461.
				this.pScripts_tLog.Location = new System.Drawing.Point(130, 282);
				this.pScripts_tLog.Size = new System.Drawing.Size(331, 20);
				this.pScripts_lLogPath.Location = new System.Drawing.Point(13, 285);
				this.pScripts_lLogPath.Size = new System.Drawing.Size(111, 13);
				this.pScripts_lLogPath.Text = "De registro de errores:";
				this.pReport.Size = new System.Drawing.Size(513, 312);
				this.pReport_Header.Size = new System.Drawing.Size(483, 16);
				this.pDatabase_bRefresh.Location = new System.Drawing.Point(430, 29);
				this.pDatabase_cbDatabases.Size = new System.Drawing.Size(378, 21);
				// The database boxes start at 193 and, at 230 wide, end at 423.
				this.pDatabase_tDBLog.Location = new System.Drawing.Point(193, 132);
				this.pDatabase_tDBLog.Size = new System.Drawing.Size(230, 20);
				this.pDatabase_tDBFile.Location = new System.Drawing.Point(193, 106);
				this.pDatabase_tDBFile.Size = new System.Drawing.Size(230, 20);
				this.pDatabase_tDBName.Location = new System.Drawing.Point(193, 80);
				this.pDatabase_tDBName.Size = new System.Drawing.Size(230, 20);
				this.pDatabase_lDatabaseLog.Location = new System.Drawing.Point(54, 135);
				this.pDatabase_lDatabaseLog.Size = new System.Drawing.Size(133, 13);
				this.pDatabase_lDatabaseLog.Text = "Base de datos de registro: ";
				this.pDatabase_lDatabaseFile.Location = new System.Drawing.Point(51, 109);
				this.pDatabase_lDatabaseFile.Size = new System.Drawing.Size(136, 13);
				this.pDatabase_lDatabaseFile.Text = "Base de datos del archivo: ";
				this.pDatabase_lDatabaseName.Location = new System.Drawing.Point(42, 83);
				this.pDatabase_lDatabaseName.Size = new System.Drawing.Size(145, 13);
				this.pDatabase_lDatabaseName.Text = "Base de datos el no&mbre de: ";
				this.pDatabase_bDBFile_browse.Location = new System.Drawing.Point(430, 104);
				this.pDatabase_bDBFile_browse.Visible = false;
				this.pDatabase_bDBLog_browse.Location = new System.Drawing.Point(430, 130);
				this.pDatabase_bDBLog_browse.Visible = false;
				// The progress bars start earlier, at 129, and are 369 wide, so they still end at
				// 498.
				this.pReport_prTotal.Location = new System.Drawing.Point(129, 283);
				this.pReport_prTotal.Size = new System.Drawing.Size(369, 18);
				this.pReport_lTotal.Location = new System.Drawing.Point(19, 285);
				this.pReport_lTotal.Size = new System.Drawing.Size(104, 13);
				this.pReport_lTotal.Text = "El progreso general: ";
				this.pReport_prCurrent.Location = new System.Drawing.Point(129, 258);
				this.pReport_prCurrent.Size = new System.Drawing.Size(369, 18);
				this.pReport_lCurrent.Location = new System.Drawing.Point(24, 262);
				this.pReport_lCurrent.Size = new System.Drawing.Size(96, 13);
				this.pReport_lCurrent.Text = "Del archivo actual:";
				this.pReport_lvScripts.Size = new System.Drawing.Size(482, 225);

				this.pCheck_bLog_browse.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
				this.pCheck_bLog_browse.Location = new System.Drawing.Point(396, 366);
				this.pCheck_bLog_browse.Name = "pCheck_bLog_browse";
				this.pCheck_bLog_browse.Size = new System.Drawing.Size(30, 22);
				this.pCheck_bLog_browse.TabIndex = 13;
				this.pCheck_bLog_browse.Text = "...";
				this.pCheck_bLog_browse.UseVisualStyleBackColor = true;

				this.label6.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
				this.label6.AutoSize = true;
				this.label6.Location = new System.Drawing.Point(21, 369);
				this.label6.Name = "label6";
				this.label6.Size = new System.Drawing.Size(49, 13);
				this.label6.TabIndex = 11;
				this.label6.Text = "&Error log:";

				this.pCheck_lvScriptsHeader1.Text = "SQL Script File";
				this.pCheck_lvScriptsHeader1.Width = 315;

				this.pCheck_lvScriptsHeader2.Text = "Size";
				this.pCheck_lvScriptsHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
				this.pCheck_lvScriptsHeader2.Width = 107;

				this.fakeButton.Location = new System.Drawing.Point(-100, -100);
				this.fakeButton.Name = "fakeButton";
				this.fakeButton.Size = new System.Drawing.Size(234, 23);
				this.fakeButton.TabIndex = 1;
				this.fakeButton.TabStop = false;
				this.fakeButton.Text = "fakeButton for hotkey to work. Not visible";
				this.fakeButton.UseVisualStyleBackColor = true;

				this.pScripts_bRemoveScript.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
				this.pScripts_bRemoveScript.Location = new System.Drawing.Point(396, 252);
				this.pScripts_bRemoveScript.Name = "pScripts_bRemoveScript";
				this.pScripts_bRemoveScript.Size = new System.Drawing.Size(102, 23);
				this.pScripts_bRemoveScript.TabIndex = 20;
				this.pScripts_bRemoveScript.Text = "R&emove script";
				this.pScripts_bRemoveScript.UseVisualStyleBackColor = true;

				this.pScripts_bAddScript.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
				this.pScripts_bAddScript.Location = new System.Drawing.Point(315, 252);
				this.pScripts_bAddScript.Name = "pScripts_bAddScript";
				this.pScripts_bAddScript.Size = new System.Drawing.Size(75, 23);
				this.pScripts_bAddScript.TabIndex = 19;
				this.pScripts_bAddScript.Text = "A&dd script...";
				this.pScripts_bAddScript.UseVisualStyleBackColor = true;
			}

			/// <summary>
			/// Portuguese layout, following the Spanish one; its login and password box positions
			/// are likewise replaced by UpdateToProduct.
			/// </summary>
			private void InitializeComponentPortuguese()
			{
				this.pFooter.Location = new System.Drawing.Point(11, 3);
				this.bHelp.Location = new System.Drawing.Point(15, 8);
				this.bCancel.Location = new System.Drawing.Point(162, 8);
				this.pScriptList_bScriptListBrowse.TabIndex = 2;
				this.pScriptList_bScriptListBrowse.Text = " ... &p";
				this.pScriptList.Size = new System.Drawing.Size(513, 312);
				this.pScriptList.Controls.SetChildIndex(this.pScriptList_bScriptListBrowse, 0);
				this.pScriptList.Controls.SetChildIndex(this.fakeButton, 0);
				this.pScriptList.Controls.SetChildIndex(this.pScriptList_lPath, 0);
				this.pScriptList.Controls.SetChildIndex(this.pScriptList_tScriptListPath, 0);
				this.pScriptList_tScriptListPath.TabIndex = 3;
				this.pScriptList_tScriptListPath.TabStop = true;
				this.pInstallationPath.Size = new System.Drawing.Size(513, 312);
				this.pInstallationPath_bBrowse.Location = new System.Drawing.Point(430, 32);
				this.pInstallationPath_tInstPath.Size = new System.Drawing.Size(408, 20);
				this.pLogin.Size = new System.Drawing.Size(513, 312);
				this.pLogin_lPassword.Location = new System.Drawing.Point(90, 152);
				this.pLogin_lPassword.Size = new System.Drawing.Size(41, 13);
				this.pLogin_lPassword.Text = "Senha:";
				this.pLogin_lLogin.Location = new System.Drawing.Point(41, 126);
				this.pLogin_lLogin.Size = new System.Drawing.Size(90, 13);
				this.pLogin_lLogin.Text = "Nome de &usuário:";
				this.pLogin_cbServers.Size = new System.Drawing.Size(481, 21);
				this.pLogin_tPassword.Location = new System.Drawing.Point(137, 149);
				this.pLogin_tPassword.Size = new System.Drawing.Size(304, 20);
				this.pLogin_tLogin.Location = new System.Drawing.Point(137, 123);
				this.pLogin_tLogin.Size = new System.Drawing.Size(304, 20);
				this.pLogin_tServer.Size = new System.Drawing.Size(481, 20);
				this.pDatabase.Size = new System.Drawing.Size(513, 312);
				this.pScripts.Size = new System.Drawing.Size(513, 312);
				this.pScripts.Controls.SetChildIndex(this.pScripts_lLogPath, 0);
				this.pScripts.Controls.SetChildIndex(this.pScripts_tLog, 0);
				this.pScripts.Controls.SetChildIndex(this.pScripts_bBrowseLog, 0);
				this.pScripts.Controls.SetChildIndex(this.pScripts_lvScripts, 0);
				this.pScripts.Controls.SetChildIndex(this.pScripts_bAddScript, 0);
				this.pScripts.Controls.SetChildIndex(this.pScripts_bRemoveScript, 0);
				this.pScripts_lvScripts.Size = new System.Drawing.Size(480, 236);
				this.pScripts_bBrowseLog.Location = new System.Drawing.Point(468, 281);
				// The log box starts at 83 and, at 378 wide, ends at 461.
				this.pScripts_tLog.Location = new System.Drawing.Point(83, 282);
				this.pScripts_tLog.Size = new System.Drawing.Size(378, 20);
				this.pScripts_lLogPath.Location = new System.Drawing.Point(13, 285);
				this.pScripts_lLogPath.Size = new System.Drawing.Size(64, 13);
				this.pScripts_lLogPath.Text = "Log de \u200B\u200Berro:";
				this.pReport.Size = new System.Drawing.Size(513, 312);
				this.pReport_Header.Size = new System.Drawing.Size(483, 16);
				this.pDatabase_bRefresh.Location = new System.Drawing.Point(430, 29);
				this.pDatabase_cbDatabases.Size = new System.Drawing.Size(378, 21);
				this.pDatabase_tDBLog.Location = new System.Drawing.Point(193, 132);
				this.pDatabase_tDBLog.Size = new System.Drawing.Size(230, 20);
				this.pDatabase_tDBFile.Location = new System.Drawing.Point(193, 106);
				this.pDatabase_tDBFile.Size = new System.Drawing.Size(230, 20);
				this.pDatabase_tDBName.Location = new System.Drawing.Point(193, 80);
				this.pDatabase_tDBName.Size = new System.Drawing.Size(230, 20);
				this.pDatabase_lDatabaseLog.Location = new System.Drawing.Point(61, 135);
				this.pDatabase_lDatabaseLog.Size = new System.Drawing.Size(126, 13);
				this.pDatabase_lDatabaseLog.Text = "Log de \u200B\u200Bbanco de dados: ";
				this.pDatabase_lDatabaseFile.Location = new System.Drawing.Point(42, 109);
				this.pDatabase_lDatabaseFile.Size = new System.Drawing.Size(144, 13);
				this.pDatabase_lDatabaseFile.Text = "Arquivo de banco de dados: ";
				this.pDatabase_lDatabaseName.Location = new System.Drawing.Point(97, 83);
				this.pDatabase_lDatabaseName.Size = new System.Drawing.Size(89, 13);
				this.pDatabase_lDatabaseName.Text = "No&me do banco: ";
				this.pDatabase_bDBFile_browse.Location = new System.Drawing.Point(430, 104);
				this.pDatabase_bDBFile_browse.Visible = false;
				this.pDatabase_bDBLog_browse.Location = new System.Drawing.Point(430, 130);
				this.pDatabase_bDBLog_browse.Visible = false;
				// The progress bars start at 116 and are 382 wide, ending at 498 like the other
				// layouts.
				this.pReport_prTotal.Location = new System.Drawing.Point(116, 283);
				this.pReport_prTotal.Size = new System.Drawing.Size(382, 18);
				this.pReport_lTotal.Location = new System.Drawing.Point(19, 285);
				this.pReport_lTotal.Size = new System.Drawing.Size(91, 13);
				this.pReport_lTotal.Text = "Progresso global: ";
				this.pReport_prCurrent.Location = new System.Drawing.Point(116, 258);
				this.pReport_prCurrent.Size = new System.Drawing.Size(382, 18);
				this.pReport_lCurrent.Location = new System.Drawing.Point(35, 262);
				this.pReport_lCurrent.Size = new System.Drawing.Size(75, 13);
				this.pReport_lCurrent.Text = "Arquivo atual: ";
				this.pReport_lvScripts.Size = new System.Drawing.Size(482, 225);

				this.pCheck_bLog_browse.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
				this.pCheck_bLog_browse.Location = new System.Drawing.Point(396, 366);
				this.pCheck_bLog_browse.Name = "pCheck_bLog_browse";
				this.pCheck_bLog_browse.Size = new System.Drawing.Size(30, 22);
				this.pCheck_bLog_browse.TabIndex = 13;
				this.pCheck_bLog_browse.Text = "...";
				this.pCheck_bLog_browse.UseVisualStyleBackColor = true;

				this.label6.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
				this.label6.AutoSize = true;
				this.label6.Location = new System.Drawing.Point(21, 369);
				this.label6.Name = "label6";
				this.label6.Size = new System.Drawing.Size(49, 13);
				this.label6.TabIndex = 11;
				this.label6.Text = "&Error log:";

				this.pCheck_lvScriptsHeader1.Text = "SQL Script File";
				this.pCheck_lvScriptsHeader1.Width = 315;

				this.pCheck_lvScriptsHeader2.Text = "Size";
				this.pCheck_lvScriptsHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
				this.pCheck_lvScriptsHeader2.Width = 107;

				this.fakeButton.Location = new System.Drawing.Point(-100, -100);
				this.fakeButton.Name = "fakeButton";
				this.fakeButton.Size = new System.Drawing.Size(234, 23);
				this.fakeButton.TabIndex = 1;
				this.fakeButton.TabStop = false;
				this.fakeButton.Text = "fakeButton for hotkey to work. Not visible";
				this.fakeButton.UseVisualStyleBackColor = true;

				this.pScripts_bRemoveScript.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
				this.pScripts_bRemoveScript.Location = new System.Drawing.Point(396, 252);
				this.pScripts_bRemoveScript.Name = "pScripts_bRemoveScript";
				this.pScripts_bRemoveScript.Size = new System.Drawing.Size(102, 23);
				this.pScripts_bRemoveScript.TabIndex = 20;
				this.pScripts_bRemoveScript.Text = "R&emove script";
				this.pScripts_bRemoveScript.UseVisualStyleBackColor = true;

				this.pScripts_bAddScript.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
				this.pScripts_bAddScript.Location = new System.Drawing.Point(315, 252);
				this.pScripts_bAddScript.Name = "pScripts_bAddScript";
				this.pScripts_bAddScript.Size = new System.Drawing.Size(75, 23);
				this.pScripts_bAddScript.TabIndex = 19;
				this.pScripts_bAddScript.Text = "A&dd script...";
				this.pScripts_bAddScript.UseVisualStyleBackColor = true;
			}


			#endregion
		}
	}
}

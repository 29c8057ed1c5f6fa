using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace belrara
{
	/// <summary>
	/// The import tools' common pages (script list, installation path, login, database, scripts and log,
	/// report), their texts and the helpers the tools' panels share (myr_panels, msr_panels, sar_panels,
	/// lnr_panels). A tool's panels inherit it, and the tool's host hands it the wizard (Init).
	/// </summary>
	internal class base_exec_panels : System.Windows.Forms.UserControl
	{
		protected Wizard wizard;
		protected Installation inst;

		public string ScriptsPath = "";
		public string ScriptsRoot = "";
		public string LogPath = "";
		public string LogRoot = "";
		public string ImportDB = "";
		public bool IsLogManualSelected = false;

		protected ToolTip ToolTipLog;
		protected Wizard.Page.Message FilesError;
		protected Wizard.Page.Message pScriptListError;

		protected string BASE_ExecScriptListName = "scripts.txt";
		protected string BASE_ExecScriptListFilter = "Script lists (*.txt)|*.txt|All Files (*.*)|*.*";
		protected string BASE_ExecScriptListDoNotFound = "List of files does not specified or could not found!";
		protected string BASE_ScriptBrowseCaption = "Select Script List";
		protected string BASE_ScriptBrowseMessage = "The list of the recovered scripts was not found. Please select it.";
		protected string BASE_ScriptPathText = "&Script list:";
		protected string BASE_DllNotFoundText = "{0} was not found.";
		protected string BASE_ErrorCaption = "Error";
		protected string BASE_DCUError = "A file the program needs is missing. Please reinstall the software.";
		protected string BASE_FileIsMissing = "is missing.";
		protected string BASE_ReInstallPrompt = "Please reinstall";
		protected string BASE_FileCopyFailedPrompt = "Could not copy {0} to {1}.";
		protected string BASE_CopyFilePrompt = "Please copy {0} from the {1} to {2} manually and try again.";
		protected string BASE_DiagnosticHeader = "Importing recovered data into database {0}:";

		string BASE_LoginCaption = "Connect to Server";
		string BASE_LoginMessage = "Enter the server to load the recovered data into and your credentials, then click Next.";
		string BASE_DatabaseCaption = "Select Database";
		string BASE_DatabaseMessage = "Create a new database or select an existing one to load the recovered data into.";
		string BASE_ScriptsCaption = "Scripts";
		string BASE_ScriptsMessage = "Check the scripts to run and the error log file. Click Start to begin the import.";
		string BASE_ReportCaption = "Import";
		string BASE_ReportMessage = "Import report.";

		#region Designer fields
		protected System.Windows.Forms.Panel pFooter;
		protected System.Windows.Forms.Button bHelp;
		protected System.Windows.Forms.Button bCancel;
		protected System.Windows.Forms.Button bPrevious;
		protected System.Windows.Forms.Button bNext;

		protected System.Windows.Forms.Panel pScriptList;
		protected System.Windows.Forms.Label pScriptList_lPath;
		protected System.Windows.Forms.TextBox pScriptList_tScriptListPath;
		protected System.Windows.Forms.Button pScriptList_bScriptListBrowse;

		protected System.Windows.Forms.Panel pInstallationPath;
		protected System.Windows.Forms.TextBox pInstallationPath_tInstPath;
		protected System.Windows.Forms.Button pInstallationPath_bBrowse;

		protected System.Windows.Forms.Panel pLogin;
		protected System.Windows.Forms.Label pLogin_lServer;
		protected System.Windows.Forms.ComboBox pLogin_cbServers;
		protected System.Windows.Forms.TextBox pLogin_tServer;
		protected System.Windows.Forms.Label pLogin_lAuth;
		protected System.Windows.Forms.RadioButton pLogin_rTrustedAuth;
		protected System.Windows.Forms.RadioButton pLogin_rSecureAuth;
		protected System.Windows.Forms.Label pLogin_lLogin;
		protected System.Windows.Forms.TextBox pLogin_tLogin;
		protected System.Windows.Forms.Label pLogin_lPassword;
		protected System.Windows.Forms.TextBox pLogin_tPassword;

		protected System.Windows.Forms.Panel pDatabase;
		protected System.Windows.Forms.RadioButton pDatabase_rSave;
		protected System.Windows.Forms.ComboBox pDatabase_cbDatabases;
		protected System.Windows.Forms.Button pDatabase_bRefresh;
		protected System.Windows.Forms.RadioButton pDatabase_rCreate;
		protected System.Windows.Forms.Label pDatabase_lDatabaseName;
		protected System.Windows.Forms.TextBox pDatabase_tDBName;
		protected System.Windows.Forms.Label pDatabase_lDatabaseFile;
		protected System.Windows.Forms.TextBox pDatabase_tDBFile;
		protected System.Windows.Forms.Button pDatabase_bDBFile_browse;
		protected System.Windows.Forms.Label pDatabase_lDatabaseLog;
		protected System.Windows.Forms.TextBox pDatabase_tDBLog;
		protected System.Windows.Forms.Button pDatabase_bDBLog_browse;

		protected System.Windows.Forms.Panel pScripts;
		protected System.Windows.Forms.ListView pScripts_lvScripts;
		protected System.Windows.Forms.ColumnHeader pScripts_lvScriptsHeader1;
		protected System.Windows.Forms.ColumnHeader pScripts_lvScriptsHeader2;
		protected System.Windows.Forms.Label pScripts_lLogPath;
		protected System.Windows.Forms.TextBox pScripts_tLog;
		protected System.Windows.Forms.Button pScripts_bBrowseLog;

		protected System.Windows.Forms.Panel pReport;
		protected System.Windows.Forms.Label pReport_Header;
		protected System.Windows.Forms.ListView pReport_lvScripts;
		protected System.Windows.Forms.ColumnHeader pReport_lvScriptsHeader1;
		protected System.Windows.Forms.ColumnHeader pReport_lvScriptsHeader2;
		protected System.Windows.Forms.ColumnHeader pReport_lvScriptsHeader3;
		protected System.Windows.Forms.Label pReport_lCurrent;
		protected System.Windows.Forms.ProgressBar pReport_prCurrent;
		protected System.Windows.Forms.Label pReport_lTotal;
		protected System.Windows.Forms.ProgressBar pReport_prTotal;
		protected System.Windows.Forms.LinkLabel pReport_lnkLog;
		#endregion

		public base_exec_panels()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Takes the wizard and the installation, loads the common texts and puts the common pages
		/// (login, database, scripts, report) into the wizard. The script list and installation path pages
		/// are put in front of them on demand (InsertScriptsPage, InsertErrorPage).
		/// </summary>
		public virtual bool Init(Wizard wizzard, Installation inst, string scripts)
		{
			this.wizard = wizzard;
			this.inst = inst;

			InitializeStrings();

			wizard.AddPage(pLogin, null, true, BASE_LoginCaption, BASE_LoginMessage);
			wizard.AddPage(pDatabase, null, true, BASE_DatabaseCaption, BASE_DatabaseMessage);
			wizard.AddPage(pScripts, null, true, BASE_ScriptsCaption, BASE_ScriptsMessage);
			wizard.AddPage(pReport, null, true, BASE_ReportCaption, BASE_ReportMessage);

			pScriptList_bScriptListBrowse.Click += new EventHandler(pScriptList_bScriptListBrowse_Click);
			return true;
		}

		void InitializeStrings()
		{
			string root = "App/Resources/ui/Wizard/base_exec_panels/";
			BASE_ExecScriptListName = inst.Resource(root + "BASE_ExecScriptListName", BASE_ExecScriptListName);
			BASE_ExecScriptListFilter = inst.Resource(root + "BASE_ExecScriptListFilter", BASE_ExecScriptListFilter);
			BASE_ExecScriptListDoNotFound = inst.Resource(root + "BASE_ExecScriptListDoNotFound", BASE_ExecScriptListDoNotFound);
			BASE_ScriptBrowseCaption = inst.Resource(root + "BASE_ScriptBrowseCaption", BASE_ScriptBrowseCaption);
			BASE_ScriptBrowseMessage = inst.Resource(root + "BASE_ScriptBrowseMessage", BASE_ScriptBrowseMessage);
			BASE_ScriptPathText = inst.Resource(root + "BASE_ScriptPathText", BASE_ScriptPathText);
			BASE_DllNotFoundText = inst.Resource(root + "BASE_DllNotFoundText", BASE_DllNotFoundText);
			BASE_ErrorCaption = inst.Resource(root + "BASE_ErrorCaption", BASE_ErrorCaption);
			BASE_DCUError = inst.Resource(root + "BASE_DCUError", BASE_DCUError);
			BASE_FileIsMissing = inst.Resource(root + "BASE_FileIsMissing", BASE_FileIsMissing);
			BASE_ReInstallPrompt = inst.Resource(root + "BASE_ReInstallPrompt", BASE_ReInstallPrompt);
			BASE_FileCopyFailedPrompt = inst.Resource(root + "BASE_FileCopyFailedPrompt", BASE_FileCopyFailedPrompt);
			BASE_CopyFilePrompt = inst.Resource(root + "BASE_CopyFilePrompt", BASE_CopyFilePrompt);
			BASE_DiagnosticHeader = inst.Resource(root + "BASE_DiagnosticHeader", BASE_DiagnosticHeader);
			BASE_LoginCaption = inst.Resource(root + "pLogin/Caption", BASE_LoginCaption);
			BASE_LoginMessage = inst.Resource(root + "pLogin/Message", BASE_LoginMessage);
			BASE_DatabaseCaption = inst.Resource(root + "pDatabase/Caption", BASE_DatabaseCaption);
			BASE_DatabaseMessage = inst.Resource(root + "pDatabase/Message", BASE_DatabaseMessage);
			BASE_ScriptsCaption = inst.Resource(root + "pScripts/Caption", BASE_ScriptsCaption);
			BASE_ScriptsMessage = inst.Resource(root + "pScripts/Message", BASE_ScriptsMessage);
			BASE_ReportCaption = inst.Resource(root + "pReport/Caption", BASE_ReportCaption);
			BASE_ReportMessage = inst.Resource(root + "pReport/Message", BASE_ReportMessage);
		}

		/// <summary>
		/// Puts the panels' footer (Help, Cancel, Back, Next) into the host window and makes the wizard
		/// that drives its buttons and shows the pages in the template's place.
		/// </summary>
		public Wizard CreateWizard(Control host, Panel pageTemplate, WebBrowser header, WebBrowser messages)
		{
			pFooter.Parent = host;
			host.ClientSize = new System.Drawing.Size(Math.Max(pLogin.Width, bNext.Right) + 24, header.Height + messages.Height + pLogin.Height + pFooter.Height);
			return new Wizard(pageTemplate, bNext, bPrevious, bCancel, header, messages);
		}

		#region Localization
		/// <summary>Sets the texts of a control and all its children from the resource file.</summary>
		protected void InitializeControls(Control parentCtrl)
		{
			foreach (Control ctrl in parentCtrl.Controls)
				InitializeControls(ctrl);

			LoadControlText(parentCtrl);
		}

		protected virtual void LoadControlText(Control ctrl)
		{
			if (ctrl is WebBrowser)
				return;

			ctrl.Text = inst.Resource(String.Format("App/ui/Controls/base_exec_panels/Control[@Name='{0}']/Text", ctrl.Name), ctrl.Text);
		}
		#endregion

		#region Pages
		/// <summary>
		/// Puts a page in front of the common pages (once; a second call only sets its texts) and shows
		/// the message, if any, on it.
		/// </summary>
		Wizard.Page InsertFrontPage(Control panel, string message, Wizard.Page.Message.Type type, string caption, string intro)
		{
			Wizard.Page page = wizard.GetPage(panel);
			if (page == null)
			{
				Wizard.Page first = wizard.GetPage(pLogin);
				wizard.AddPage(panel, null, true, caption, intro, first.number);
				page = wizard.GetPage(panel);
			}
			else
			{
				page.title = caption;
				page.introMsg.message = intro;
			}
			if (!String.IsNullOrEmpty(message))
				page.AddMessage(type, message);
			return page;
		}

		/// <summary>The page that asks for the script list.</summary>
		protected void InsertScriptsPage(Control panel, string message, string caption, string intro)
		{
			InsertFrontPage(panel, message, Wizard.Page.Message.Type.Warning, caption, intro);
		}

		/// <summary>A page that tells of a missing part (program file, server installation) with an error message.</summary>
		protected void InsertErrorPage(Control panel, string error, string caption, string intro)
		{
			InsertFrontPage(panel, error, Wizard.Page.Message.Type.Error, caption, intro);
		}

		/// <summary>Replaces the previous message on a page with a new one.</summary>
		protected Wizard.Page.Message AddMessage(Wizard.Page.Message.Type type, string text, Wizard.Page.Message previous, Wizard.Page page)
		{
			if (page == null)
				return null;
			if (previous != null)
				page.RemoveMessage(previous);
			return page.AddMessage(type, text);
		}

		public virtual void PerfomPostShowScriptsEvents()
		{
			wizard.bNext.Focus();
			wizard.bNext.Select();
		}

		public void PerfomPostShowBrowseEvents()
		{
			Button browse = (wizard.currentpage != null && wizard.currentpage.controls == pInstallationPath) ? pInstallationPath_bBrowse : pScriptList_bScriptListBrowse;
			browse.Focus();
			browse.Select();
		}

		void pScriptList_bScriptListBrowse_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Title = BASE_ScriptBrowseCaption;
			dlg.Filter = BASE_ExecScriptListFilter;
			dlg.FileName = BASE_ExecScriptListName;
			if (dlg.ShowDialog() == DialogResult.OK)
				pScriptList_tScriptListPath.Text = dlg.FileName;
		}
		#endregion

		#region Connection
		/// <summary>Before a connection is made in the background: the wizard waits.</summary>
		protected void PreConnect()
		{
			wizard.DisableButtons(true);
			wizard.SetWaitCursor(true);
			wizard.status = Wizard.Status.Disabled;
		}

		/// <summary>After the connection: the wizard goes on, to the next page if the connection was made.</summary>
		protected void PostConnect()
		{
			wizard.status = Wizard.Status.Running;
			wizard.SetWaitCursor(false);
			wizard.EnableButtons(true);
			if (wizard.currentpage != null && wizard.currentpage.valid)
				wizard.Next();
			wizard.Draw();
		}
		#endregion

		#region Paths
		/// <summary>The script list and the folder it is in; the log goes beside it unless the user chose one.</summary>
		protected void InitializePaths(string scriptsPath)
		{
			ScriptsPath = scriptsPath;
			ScriptsRoot = ScriptsPath.Substring(0, ScriptsPath.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
			if (!IsLogManualSelected)
				LogRoot = ScriptsRoot;
		}

		/// <summary>The folder part of a log path, or null when the path names a file only.</summary>
		protected string CheckLogDirectory(string logPath)
		{
			int pos = logPath.LastIndexOfAny(new char[] { '\\', '/' });
			if (pos < 0)
				return null;
			return logPath.Substring(0, pos + 1);
		}

		/// <summary>A block of zero-terminated ANSI strings ending with an empty one, as a list.</summary>
		protected List<string> ConvertStringArrayToList(IntPtr strArr)
		{
			List<string> list = new List<string>();
			if (strArr == IntPtr.Zero)
				return list;
			IntPtr pos = strArr;
			string str = Marshal.PtrToStringAnsi(pos);
			while (str.Length > 0)
			{
				list.Add(str);
				pos = new IntPtr(pos.ToInt64() + System.Text.Encoding.Default.GetByteCount(str) + 1);
				str = Marshal.PtrToStringAnsi(pos);
			}
			return list;
		}
		#endregion

		#region Viewing
		protected void ShowLog()
		{
			OpenFile(LogPath);
		}

		protected void ShowScript(string path)
		{
			OpenFile(path);
		}

		void OpenFile(string path)
		{
			try
			{
				Process.Start(path);
			}
			catch (Exception ex)
			{
				inst.Log(Installation.LogType.error, "exec: could not open " + path + ": " + ex.Message);
			}
		}

		/// <summary>Opens the product help at the page of the wizard step.</summary>
		protected void ShowHelp(int page, string product)
		{
			try
			{
				string path = inst.ProductPath();
				if (!path.EndsWith("\\"))
					path += '\\';
				path += inst.CurrentProduct + ".chm";
				string topic = string.Format("Page{0}.html", page);
				inst.Log(Installation.LogType.info, product + "_exec: Start Help Page:" + topic);
				Help.ShowHelp(this, path, HelpNavigator.Topic, topic);
			}
			catch (Exception ex)
			{
				inst.Log(Installation.LogType.error, ex.Message);
			}
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && ToolTipLog != null)
				ToolTipLog.Dispose();
			base.Dispose(disposing);
		}

		#region Component_Initialization
		private void InitializeComponent()
		{
			this.pFooter = new System.Windows.Forms.Panel();
			this.bHelp = new System.Windows.Forms.Button();
			this.bCancel = new System.Windows.Forms.Button();
			this.bPrevious = new System.Windows.Forms.Button();
			this.bNext = new System.Windows.Forms.Button();
			this.pScriptList = new System.Windows.Forms.Panel();
			this.pScriptList_lPath = new System.Windows.Forms.Label();
			this.pScriptList_tScriptListPath = new System.Windows.Forms.TextBox();
			this.pScriptList_bScriptListBrowse = new System.Windows.Forms.Button();
			this.pInstallationPath = new System.Windows.Forms.Panel();
			this.pInstallationPath_tInstPath = new System.Windows.Forms.TextBox();
			this.pInstallationPath_bBrowse = new System.Windows.Forms.Button();
			this.pLogin = new System.Windows.Forms.Panel();
			this.pLogin_lServer = new System.Windows.Forms.Label();
			this.pLogin_cbServers = new System.Windows.Forms.ComboBox();
			this.pLogin_tServer = new System.Windows.Forms.TextBox();
			this.pLogin_lAuth = new System.Windows.Forms.Label();
			this.pLogin_rTrustedAuth = new System.Windows.Forms.RadioButton();
			this.pLogin_rSecureAuth = new System.Windows.Forms.RadioButton();
			this.pLogin_lLogin = new System.Windows.Forms.Label();
			this.pLogin_tLogin = new System.Windows.Forms.TextBox();
			this.pLogin_lPassword = new System.Windows.Forms.Label();
			this.pLogin_tPassword = new System.Windows.Forms.TextBox();
			this.pDatabase = new System.Windows.Forms.Panel();
			this.pDatabase_rSave = new System.Windows.Forms.RadioButton();
			this.pDatabase_cbDatabases = new System.Windows.Forms.ComboBox();
			this.pDatabase_bRefresh = new System.Windows.Forms.Button();
			this.pDatabase_rCreate = new System.Windows.Forms.RadioButton();
			this.pDatabase_lDatabaseName = new System.Windows.Forms.Label();
			this.pDatabase_tDBName = new System.Windows.Forms.TextBox();
			this.pDatabase_lDatabaseFile = new System.Windows.Forms.Label();
			this.pDatabase_tDBFile = new System.Windows.Forms.TextBox();
			this.pDatabase_bDBFile_browse = new System.Windows.Forms.Button();
			this.pDatabase_lDatabaseLog = new System.Windows.Forms.Label();
			this.pDatabase_tDBLog = new System.Windows.Forms.TextBox();
			this.pDatabase_bDBLog_browse = new System.Windows.Forms.Button();
			this.pScripts = new System.Windows.Forms.Panel();
			this.pScripts_lvScripts = new System.Windows.Forms.ListView();
			this.pScripts_lvScriptsHeader1 = new System.Windows.Forms.ColumnHeader();
			this.pScripts_lvScriptsHeader2 = new System.Windows.Forms.ColumnHeader();
			this.pScripts_lLogPath = new System.Windows.Forms.Label();
			this.pScripts_tLog = new System.Windows.Forms.TextBox();
			this.pScripts_bBrowseLog = new System.Windows.Forms.Button();
			this.pReport = new System.Windows.Forms.Panel();
			this.pReport_Header = new System.Windows.Forms.Label();
			this.pReport_lvScripts = new System.Windows.Forms.ListView();
			this.pReport_lvScriptsHeader1 = new System.Windows.Forms.ColumnHeader();
			this.pReport_lvScriptsHeader2 = new System.Windows.Forms.ColumnHeader();
			this.pReport_lvScriptsHeader3 = new System.Windows.Forms.ColumnHeader();
			this.pReport_lCurrent = new System.Windows.Forms.Label();
			this.pReport_prCurrent = new System.Windows.Forms.ProgressBar();
			this.pReport_lTotal = new System.Windows.Forms.Label();
			this.pReport_prTotal = new System.Windows.Forms.ProgressBar();
			this.pReport_lnkLog = new System.Windows.Forms.LinkLabel();
			this.pFooter.SuspendLayout();
			this.pScriptList.SuspendLayout();
			this.pInstallationPath.SuspendLayout();
			this.pLogin.SuspendLayout();
			this.pDatabase.SuspendLayout();
			this.pScripts.SuspendLayout();
			this.pReport.SuspendLayout();
			this.SuspendLayout();
			// 
			// pFooter
			// 
			this.pFooter.Controls.Add(this.bHelp);
			this.pFooter.Controls.Add(this.bCancel);
			this.pFooter.Controls.Add(this.bPrevious);
			this.pFooter.Controls.Add(this.bNext);
			this.pFooter.Location = new System.Drawing.Point(11, 3);
			this.pFooter.Name = "pFooter";
			this.pFooter.Size = new System.Drawing.Size(512, 40);
			this.pFooter.TabIndex = 0;
			// 
			// bHelp
			// 
			this.bHelp.Location = new System.Drawing.Point(15, 8);
			this.bHelp.Name = "bHelp";
			this.bHelp.Size = new System.Drawing.Size(75, 23);
			this.bHelp.TabIndex = 30;
			this.bHelp.Text = "&Help";
			this.bHelp.UseVisualStyleBackColor = true;
			// 
			// bCancel
			// 
			this.bCancel.Location = new System.Drawing.Point(162, 8);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(75, 23);
			this.bCancel.TabIndex = 31;
			this.bCancel.Text = "Cancel";
			this.bCancel.UseVisualStyleBackColor = true;
			// 
			// bPrevious
			// 
			this.bPrevious.Location = new System.Drawing.Point(326, 8);
			this.bPrevious.Name = "bPrevious";
			this.bPrevious.Size = new System.Drawing.Size(75, 23);
			this.bPrevious.TabIndex = 32;
			this.bPrevious.Text = "< &Back";
			this.bPrevious.UseVisualStyleBackColor = true;
			// 
			// bNext
			// 
			this.bNext.Location = new System.Drawing.Point(407, 8);
			this.bNext.Name = "bNext";
			this.bNext.Size = new System.Drawing.Size(75, 23);
			this.bNext.TabIndex = 33;
			this.bNext.Text = "&Next >";
			this.bNext.UseVisualStyleBackColor = true;
			// 
			// pScriptList
			// 
			this.pScriptList.Controls.Add(this.pScriptList_lPath);
			this.pScriptList.Controls.Add(this.pScriptList_tScriptListPath);
			this.pScriptList.Controls.Add(this.pScriptList_bScriptListBrowse);
			this.pScriptList.Location = new System.Drawing.Point(11, 78);
			this.pScriptList.Name = "pScriptList";
			this.pScriptList.Size = new System.Drawing.Size(512, 312);
			this.pScriptList.TabIndex = 1;
			this.pScriptList_lPath.AutoSize = true;
			this.pScriptList_lPath.Location = new System.Drawing.Point(13, 13);
			this.pScriptList_lPath.Name = "pScriptList_lPath";
			this.pScriptList_lPath.Size = new System.Drawing.Size(61, 13);
			this.pScriptList_lPath.TabIndex = 0;
			this.pScriptList_lPath.Text = "&Script list:";
			this.pScriptList_tScriptListPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pScriptList_tScriptListPath.Location = new System.Drawing.Point(16, 32);
			this.pScriptList_tScriptListPath.Name = "pScriptList_tScriptListPath";
			this.pScriptList_tScriptListPath.Size = new System.Drawing.Size(440, 20);
			this.pScriptList_tScriptListPath.TabIndex = 1;
			this.pScriptList_bScriptListBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pScriptList_bScriptListBrowse.Location = new System.Drawing.Point(462, 30);
			this.pScriptList_bScriptListBrowse.Name = "pScriptList_bScriptListBrowse";
			this.pScriptList_bScriptListBrowse.Size = new System.Drawing.Size(35, 23);
			this.pScriptList_bScriptListBrowse.TabIndex = 2;
			this.pScriptList_bScriptListBrowse.Text = "...";
			this.pScriptList_bScriptListBrowse.UseVisualStyleBackColor = true;
			// 
			// pInstallationPath
			// 
			this.pInstallationPath.Controls.Add(this.pInstallationPath_tInstPath);
			this.pInstallationPath.Controls.Add(this.pInstallationPath_bBrowse);
			this.pInstallationPath.Location = new System.Drawing.Point(563, 78);
			this.pInstallationPath.Name = "pInstallationPath";
			this.pInstallationPath.Size = new System.Drawing.Size(512, 312);
			this.pInstallationPath.TabIndex = 2;
			this.pInstallationPath_tInstPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pInstallationPath_tInstPath.Location = new System.Drawing.Point(16, 34);
			this.pInstallationPath_tInstPath.Name = "pInstallationPath_tInstPath";
			this.pInstallationPath_tInstPath.ReadOnly = true;
			this.pInstallationPath_tInstPath.Size = new System.Drawing.Size(400, 20);
			this.pInstallationPath_tInstPath.TabIndex = 0;
			this.pInstallationPath_bBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pInstallationPath_bBrowse.Location = new System.Drawing.Point(422, 32);
			this.pInstallationPath_bBrowse.Name = "pInstallationPath_bBrowse";
			this.pInstallationPath_bBrowse.Size = new System.Drawing.Size(75, 23);
			this.pInstallationPath_bBrowse.TabIndex = 1;
			this.pInstallationPath_bBrowse.Text = "&Browse...";
			this.pInstallationPath_bBrowse.UseVisualStyleBackColor = true;
			// 
			// pLogin
			// 
			this.pLogin.Controls.Add(this.pLogin_lServer);
			this.pLogin.Controls.Add(this.pLogin_cbServers);
			this.pLogin.Controls.Add(this.pLogin_tServer);
			this.pLogin.Controls.Add(this.pLogin_lAuth);
			this.pLogin.Controls.Add(this.pLogin_rTrustedAuth);
			this.pLogin.Controls.Add(this.pLogin_rSecureAuth);
			this.pLogin.Controls.Add(this.pLogin_lLogin);
			this.pLogin.Controls.Add(this.pLogin_tLogin);
			this.pLogin.Controls.Add(this.pLogin_lPassword);
			this.pLogin.Controls.Add(this.pLogin_tPassword);
			this.pLogin.Location = new System.Drawing.Point(11, 426);
			this.pLogin.Name = "pLogin";
			this.pLogin.Size = new System.Drawing.Size(512, 312);
			this.pLogin.TabIndex = 3;
			this.pLogin_lServer.AutoSize = true;
			this.pLogin_lServer.Location = new System.Drawing.Point(13, 13);
			this.pLogin_lServer.Name = "pLogin_lServer";
			this.pLogin_lServer.Size = new System.Drawing.Size(300, 13);
			this.pLogin_lServer.TabIndex = 0;
			this.pLogin_lServer.Text = "&Server:";
			this.pLogin_cbServers.Location = new System.Drawing.Point(16, 32);
			this.pLogin_cbServers.Name = "pLogin_cbServers";
			this.pLogin_cbServers.Size = new System.Drawing.Size(481, 21);
			this.pLogin_cbServers.TabIndex = 1;
			this.pLogin_tServer.Location = new System.Drawing.Point(16, 32);
			this.pLogin_tServer.Name = "pLogin_tServer";
			this.pLogin_tServer.Size = new System.Drawing.Size(481, 20);
			this.pLogin_tServer.TabIndex = 2;
			this.pLogin_lAuth.AutoSize = true;
			this.pLogin_lAuth.Location = new System.Drawing.Point(13, 70);
			this.pLogin_lAuth.Name = "pLogin_lAuth";
			this.pLogin_lAuth.Size = new System.Drawing.Size(75, 13);
			this.pLogin_lAuth.TabIndex = 3;
			this.pLogin_lAuth.Text = "Authentication";
			this.pLogin_rTrustedAuth.AutoSize = true;
			this.pLogin_rTrustedAuth.Location = new System.Drawing.Point(16, 90);
			this.pLogin_rTrustedAuth.Name = "pLogin_rTrustedAuth";
			this.pLogin_rTrustedAuth.Size = new System.Drawing.Size(119, 17);
			this.pLogin_rTrustedAuth.TabIndex = 4;
			this.pLogin_rTrustedAuth.Text = "&Trusted connection";
			this.pLogin_rTrustedAuth.UseVisualStyleBackColor = true;
			this.pLogin_rSecureAuth.AutoSize = true;
			this.pLogin_rSecureAuth.Location = new System.Drawing.Point(16, 110);
			this.pLogin_rSecureAuth.Name = "pLogin_rSecureAuth";
			this.pLogin_rSecureAuth.Size = new System.Drawing.Size(147, 17);
			this.pLogin_rSecureAuth.TabIndex = 5;
			this.pLogin_rSecureAuth.Text = "&User name and password";
			this.pLogin_rSecureAuth.UseVisualStyleBackColor = true;
			this.pLogin_lLogin.AutoSize = true;
			this.pLogin_lLogin.Location = new System.Drawing.Point(34, 136);
			this.pLogin_lLogin.Name = "pLogin_lLogin";
			this.pLogin_lLogin.Size = new System.Drawing.Size(61, 13);
			this.pLogin_lLogin.TabIndex = 6;
			this.pLogin_lLogin.Text = "&User name:";
			this.pLogin_tLogin.Location = new System.Drawing.Point(118, 133);
			this.pLogin_tLogin.Name = "pLogin_tLogin";
			this.pLogin_tLogin.Size = new System.Drawing.Size(323, 20);
			this.pLogin_tLogin.TabIndex = 7;
			this.pLogin_lPassword.AutoSize = true;
			this.pLogin_lPassword.Location = new System.Drawing.Point(34, 162);
			this.pLogin_lPassword.Name = "pLogin_lPassword";
			this.pLogin_lPassword.Size = new System.Drawing.Size(56, 13);
			this.pLogin_lPassword.TabIndex = 8;
			this.pLogin_lPassword.Text = "&Password:";
			this.pLogin_tPassword.Location = new System.Drawing.Point(118, 159);
			this.pLogin_tPassword.Name = "pLogin_tPassword";
			this.pLogin_tPassword.PasswordChar = '*';
			this.pLogin_tPassword.Size = new System.Drawing.Size(323, 20);
			this.pLogin_tPassword.TabIndex = 9;
			// 
			// pDatabase
			// 
			this.pDatabase.Controls.Add(this.pDatabase_rSave);
			this.pDatabase.Controls.Add(this.pDatabase_cbDatabases);
			this.pDatabase.Controls.Add(this.pDatabase_bRefresh);
			this.pDatabase.Controls.Add(this.pDatabase_rCreate);
			this.pDatabase.Controls.Add(this.pDatabase_lDatabaseName);
			this.pDatabase.Controls.Add(this.pDatabase_tDBName);
			this.pDatabase.Controls.Add(this.pDatabase_lDatabaseFile);
			this.pDatabase.Controls.Add(this.pDatabase_tDBFile);
			this.pDatabase.Controls.Add(this.pDatabase_bDBFile_browse);
			this.pDatabase.Controls.Add(this.pDatabase_lDatabaseLog);
			this.pDatabase.Controls.Add(this.pDatabase_tDBLog);
			this.pDatabase.Controls.Add(this.pDatabase_bDBLog_browse);
			this.pDatabase.Location = new System.Drawing.Point(560, 426);
			this.pDatabase.Name = "pDatabase";
			this.pDatabase.Size = new System.Drawing.Size(512, 312);
			this.pDatabase.TabIndex = 4;
			this.pDatabase_rSave.AutoSize = true;
			this.pDatabase_rSave.Location = new System.Drawing.Point(16, 10);
			this.pDatabase_rSave.Name = "pDatabase_rSave";
			this.pDatabase_rSave.Size = new System.Drawing.Size(150, 17);
			this.pDatabase_rSave.TabIndex = 0;
			this.pDatabase_rSave.Text = "&Use an existing database:";
			this.pDatabase_rSave.UseVisualStyleBackColor = true;
			this.pDatabase_cbDatabases.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.pDatabase_cbDatabases.Location = new System.Drawing.Point(34, 31);
			this.pDatabase_cbDatabases.Name = "pDatabase_cbDatabases";
			this.pDatabase_cbDatabases.Size = new System.Drawing.Size(382, 21);
			this.pDatabase_cbDatabases.TabIndex = 1;
			this.pDatabase_bRefresh.Location = new System.Drawing.Point(422, 29);
			this.pDatabase_bRefresh.Name = "pDatabase_bRefresh";
			this.pDatabase_bRefresh.Size = new System.Drawing.Size(75, 23);
			this.pDatabase_bRefresh.TabIndex = 2;
			this.pDatabase_bRefresh.Text = "&Refresh";
			this.pDatabase_bRefresh.UseVisualStyleBackColor = true;
			this.pDatabase_rCreate.AutoSize = true;
			this.pDatabase_rCreate.Location = new System.Drawing.Point(16, 58);
			this.pDatabase_rCreate.Name = "pDatabase_rCreate";
			this.pDatabase_rCreate.Size = new System.Drawing.Size(140, 17);
			this.pDatabase_rCreate.TabIndex = 3;
			this.pDatabase_rCreate.Text = "&Create a new database:";
			this.pDatabase_rCreate.UseVisualStyleBackColor = true;
			this.pDatabase_lDatabaseName.Location = new System.Drawing.Point(34, 83);
			this.pDatabase_lDatabaseName.Name = "pDatabase_lDatabaseName";
			this.pDatabase_lDatabaseName.Size = new System.Drawing.Size(110, 13);
			this.pDatabase_lDatabaseName.TabIndex = 4;
			this.pDatabase_lDatabaseName.Text = "Database na&me:";
			this.pDatabase_lDatabaseName.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.pDatabase_tDBName.Location = new System.Drawing.Point(151, 80);
			this.pDatabase_tDBName.Name = "pDatabase_tDBName";
			this.pDatabase_tDBName.Size = new System.Drawing.Size(265, 20);
			this.pDatabase_tDBName.TabIndex = 5;
			this.pDatabase_lDatabaseFile.Location = new System.Drawing.Point(34, 109);
			this.pDatabase_lDatabaseFile.Name = "pDatabase_lDatabaseFile";
			this.pDatabase_lDatabaseFile.Size = new System.Drawing.Size(110, 13);
			this.pDatabase_lDatabaseFile.TabIndex = 6;
			this.pDatabase_lDatabaseFile.Text = "Database file:";
			this.pDatabase_lDatabaseFile.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.pDatabase_tDBFile.Location = new System.Drawing.Point(151, 106);
			this.pDatabase_tDBFile.Name = "pDatabase_tDBFile";
			this.pDatabase_tDBFile.Size = new System.Drawing.Size(265, 20);
			this.pDatabase_tDBFile.TabIndex = 7;
			this.pDatabase_bDBFile_browse.Location = new System.Drawing.Point(422, 104);
			this.pDatabase_bDBFile_browse.Name = "pDatabase_bDBFile_browse";
			this.pDatabase_bDBFile_browse.Size = new System.Drawing.Size(75, 23);
			this.pDatabase_bDBFile_browse.TabIndex = 8;
			this.pDatabase_bDBFile_browse.Text = "Browse...";
			this.pDatabase_bDBFile_browse.UseVisualStyleBackColor = true;
			this.pDatabase_lDatabaseLog.Location = new System.Drawing.Point(34, 135);
			this.pDatabase_lDatabaseLog.Name = "pDatabase_lDatabaseLog";
			this.pDatabase_lDatabaseLog.Size = new System.Drawing.Size(110, 13);
			this.pDatabase_lDatabaseLog.TabIndex = 9;
			this.pDatabase_lDatabaseLog.Text = "Database log:";
			this.pDatabase_lDatabaseLog.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.pDatabase_tDBLog.Location = new System.Drawing.Point(151, 132);
			this.pDatabase_tDBLog.Name = "pDatabase_tDBLog";
			this.pDatabase_tDBLog.Size = new System.Drawing.Size(265, 20);
			this.pDatabase_tDBLog.TabIndex = 10;
			this.pDatabase_bDBLog_browse.Location = new System.Drawing.Point(422, 130);
			this.pDatabase_bDBLog_browse.Name = "pDatabase_bDBLog_browse";
			this.pDatabase_bDBLog_browse.Size = new System.Drawing.Size(75, 23);
			this.pDatabase_bDBLog_browse.TabIndex = 11;
			this.pDatabase_bDBLog_browse.Text = "Browse...";
			this.pDatabase_bDBLog_browse.UseVisualStyleBackColor = true;
			// 
			// pScripts
			// 
			this.pScripts.Controls.Add(this.pScripts_lvScripts);
			this.pScripts.Controls.Add(this.pScripts_lLogPath);
			this.pScripts.Controls.Add(this.pScripts_tLog);
			this.pScripts.Controls.Add(this.pScripts_bBrowseLog);
			this.pScripts.Location = new System.Drawing.Point(11, 774);
			this.pScripts.Name = "pScripts";
			this.pScripts.Size = new System.Drawing.Size(512, 312);
			this.pScripts.TabIndex = 5;
			this.pScripts_lvScripts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.pScripts_lvScriptsHeader1, this.pScripts_lvScriptsHeader2 });
			this.pScripts_lvScripts.FullRowSelect = true;
			this.pScripts_lvScripts.HideSelection = false;
			this.pScripts_lvScripts.Location = new System.Drawing.Point(16, 10);
			this.pScripts_lvScripts.MultiSelect = false;
			this.pScripts_lvScripts.Name = "pScripts_lvScripts";
			this.pScripts_lvScripts.Size = new System.Drawing.Size(481, 236);
			this.pScripts_lvScripts.TabIndex = 0;
			this.pScripts_lvScripts.UseCompatibleStateImageBehavior = false;
			this.pScripts_lvScripts.View = System.Windows.Forms.View.Details;
			this.pScripts_lvScriptsHeader1.Text = "Script";
			this.pScripts_lvScriptsHeader1.Width = 355;
			this.pScripts_lvScriptsHeader2.Text = "Size";
			this.pScripts_lvScriptsHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.pScripts_lvScriptsHeader2.Width = 100;
			this.pScripts_lLogPath.AutoSize = true;
			this.pScripts_lLogPath.Location = new System.Drawing.Point(13, 285);
			this.pScripts_lLogPath.Name = "pScripts_lLogPath";
			this.pScripts_lLogPath.Size = new System.Drawing.Size(49, 13);
			this.pScripts_lLogPath.TabIndex = 1;
			this.pScripts_lLogPath.Text = "&Error log:";
			this.pScripts_tLog.Location = new System.Drawing.Point(68, 282);
			this.pScripts_tLog.Name = "pScripts_tLog";
			this.pScripts_tLog.Size = new System.Drawing.Size(348, 20);
			this.pScripts_tLog.TabIndex = 2;
			this.pScripts_bBrowseLog.Location = new System.Drawing.Point(467, 281);
			this.pScripts_bBrowseLog.Name = "pScripts_bBrowseLog";
			this.pScripts_bBrowseLog.Size = new System.Drawing.Size(30, 22);
			this.pScripts_bBrowseLog.TabIndex = 3;
			this.pScripts_bBrowseLog.Text = "...";
			this.pScripts_bBrowseLog.UseVisualStyleBackColor = true;
			// 
			// pReport
			// 
			this.pReport.Controls.Add(this.pReport_Header);
			this.pReport.Controls.Add(this.pReport_lvScripts);
			this.pReport.Controls.Add(this.pReport_lCurrent);
			this.pReport.Controls.Add(this.pReport_prCurrent);
			this.pReport.Controls.Add(this.pReport_lTotal);
			this.pReport.Controls.Add(this.pReport_prTotal);
			this.pReport.Controls.Add(this.pReport_lnkLog);
			this.pReport.Location = new System.Drawing.Point(560, 774);
			this.pReport.Name = "pReport";
			this.pReport.Size = new System.Drawing.Size(512, 312);
			this.pReport.TabIndex = 6;
			this.pReport_Header.Location = new System.Drawing.Point(13, 8);
			this.pReport_Header.Name = "pReport_Header";
			this.pReport_Header.Size = new System.Drawing.Size(484, 16);
			this.pReport_Header.TabIndex = 0;
			this.pReport_lvScripts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.pReport_lvScriptsHeader1, this.pReport_lvScriptsHeader2, this.pReport_lvScriptsHeader3 });
			this.pReport_lvScripts.FullRowSelect = true;
			this.pReport_lvScripts.Location = new System.Drawing.Point(16, 27);
			this.pReport_lvScripts.Name = "pReport_lvScripts";
			this.pReport_lvScripts.Size = new System.Drawing.Size(481, 225);
			this.pReport_lvScripts.TabIndex = 1;
			this.pReport_lvScripts.UseCompatibleStateImageBehavior = false;
			this.pReport_lvScripts.View = System.Windows.Forms.View.Details;
			this.pReport_lvScriptsHeader1.Text = "Script";
			this.pReport_lvScriptsHeader1.Width = 255;
			this.pReport_lvScriptsHeader2.Text = "Done";
			this.pReport_lvScriptsHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.pReport_lvScriptsHeader2.Width = 100;
			this.pReport_lvScriptsHeader3.Text = "Errors";
			this.pReport_lvScriptsHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.pReport_lvScriptsHeader3.Width = 100;
			this.pReport_lCurrent.AutoSize = true;
			this.pReport_lCurrent.Location = new System.Drawing.Point(40, 262);
			this.pReport_lCurrent.Name = "pReport_lCurrent";
			this.pReport_lCurrent.Size = new System.Drawing.Size(63, 13);
			this.pReport_lCurrent.TabIndex = 2;
			this.pReport_lCurrent.Text = "Current file:";
			this.pReport_prCurrent.Location = new System.Drawing.Point(119, 258);
			this.pReport_prCurrent.Name = "pReport_prCurrent";
			this.pReport_prCurrent.Size = new System.Drawing.Size(378, 18);
			this.pReport_prCurrent.TabIndex = 3;
			this.pReport_lTotal.AutoSize = true;
			this.pReport_lTotal.Location = new System.Drawing.Point(19, 285);
			this.pReport_lTotal.Name = "pReport_lTotal";
			this.pReport_lTotal.Size = new System.Drawing.Size(84, 13);
			this.pReport_lTotal.TabIndex = 4;
			this.pReport_lTotal.Text = "Total progress:";
			this.pReport_prTotal.Location = new System.Drawing.Point(119, 283);
			this.pReport_prTotal.Name = "pReport_prTotal";
			this.pReport_prTotal.Size = new System.Drawing.Size(378, 18);
			this.pReport_prTotal.TabIndex = 5;
			this.pReport_lnkLog.AutoSize = true;
			this.pReport_lnkLog.Location = new System.Drawing.Point(13, 285);
			this.pReport_lnkLog.Name = "pReport_lnkLog";
			this.pReport_lnkLog.Size = new System.Drawing.Size(98, 13);
			this.pReport_lnkLog.TabIndex = 6;
			this.pReport_lnkLog.TabStop = true;
			this.pReport_lnkLog.Text = "Open the error log";
			this.pReport_lnkLog.Visible = false;
			// 
			// base_exec_panels
			// 
			this.Controls.Add(this.pFooter);
			this.Controls.Add(this.pScriptList);
			this.Controls.Add(this.pInstallationPath);
			this.Controls.Add(this.pLogin);
			this.Controls.Add(this.pDatabase);
			this.Controls.Add(this.pScripts);
			this.Controls.Add(this.pReport);
			this.Name = "base_exec_panels";
			this.Size = new System.Drawing.Size(1090, 1100);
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
		#endregion
	}
}

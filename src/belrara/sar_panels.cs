/*
 * Runs a wizard that imports recovered data into SQL Anywhere. It finds the installation through
 * the registry or a folder the user picks, connects over ODBC, can create a new database, reads a
 * batch-file list of .sql scripts and runs each one through dbisql.exe while reporting progress.
 * Next-button handlers on the UI thread check their page and start worker threads to connect,
 * create the database, collect scripts and execute them. Each worker posts its result back through
 * BeginInvoke to an On... method that updates the page and its validity. Fields such as
 * DbConnection, relPaths, dbCreated, LogWriter and TerminateImport carry state from one step to
 * the next.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Data.Odbc;
using System.IO;
using System.Text;
using Microsoft.Win32;
using System.Text.RegularExpressions;

namespace belrara
{
/// <summary>
/// Inherits the wizard, inst, the shared page panels and path members such as ScriptsRoot,
/// ScriptsPath, LogRoot and LogPath, none of which are declared in this class.
/// </summary>
internal class sar_panels : base_exec_panels
{
    /// <summary>
    /// Set to true only in ProcessFirstPage, when neither the given path nor the folder holds the
    /// script list and the script list page has been inserted and shown.
    /// </summary>
    public bool pScriptListCreated { get; private set; }
    /// <summary>
    /// Each message field keeps the handle returned by AddMessage so the same message can be
    /// removed later. Null means the message is not shown, and the handlers check for null so
    /// repeated clicks do not add duplicates.
    /// </summary>
    Wizard.Page.Message pLoginErrorMessage;
    Wizard.Page.Message pLogin_NoServerMessage;
    Wizard.Page.Message pLogin_NoCredentialsMessage;
    Wizard.Page.Message pLogin_NoDatabaseMessage;
    Wizard.Page.Message pInstallationPath_NoSAVersion;
    Wizard.Page.Message pDatabaseError;
    Wizard.Page.Message pCheckError;
    Wizard.Page.Message pCheck_LogError;
    Wizard.Page.Message pCheck_ScriptNotFound;
    Wizard.Page.Message pCheck_ScriptError;
    Wizard.Page.Message pInstallationPath_EmptyPathMessage;
    Wizard.Page.Message pExec_ImportErrorsMessage;

    /// <summary>
    /// ThreadProcCreateDB holds this for the whole creation, and ThreadProcCollectScripts takes it
    /// before posting its end callback, so the collection result is not posted while a creation
    /// still runs.
    /// </summary>
    Mutex mut = new Mutex();
    /// <summary>
    /// Set by bCancel_Click after the user confirms. ThreadProcExec checks it only after a script
    /// has finished, then stops the loop and sets it back to false.
    /// </summary>
    bool TerminateImport = false;
    /// <summary>
    /// True once the target database is ready. It is set directly when the existing database is
    /// kept, or by ThreadProcCreateDB after CREATE DATABASE succeeds. OnEndDBCreate and
    /// OnEndCollect read it to decide whether the page is valid.
    /// </summary>
    bool dbCreated = false;
    /// <summary>
    /// Reset on every database-page click and set only in the create branch. ThreadProcExec reads
    /// it to decide whether to start dbisql first with a CONNECT to the new database file.
    /// </summary>
    bool IsNewDB = false;
    /// <summary>
    /// Used both for the connection attempt from the login page and later for the script run. The
    /// field keeps only the most recent thread.
    /// </summary>
    Thread ExecThread = null;
    Thread ScriptsCollectThread = null;
    /// <summary>
    /// Joined by ThreadProcCollectScripts before it reports, so script collection ends after any
    /// database creation started by the same click.
    /// </summary>
    Thread DBCreateThread = null;

    /// <summary>
    /// Connection to DBMS
    /// </summary>
    OdbcConnection DbConnection = null;
    /// <summary>
    /// SQL Anywhere version
    /// </summary>
    int SAVersion = 0;

    /// <summary>
    /// DetectDbDriver in Init overwrites this and sets it to empty when SAVersion is not 9, 10 or
    /// 11, so this initial value matters only before Init runs.
    /// </summary>
    string DbDriver = "SQL Anywhere 10";
    /// <summary>
    /// Filled from the login page for user and password login, or set to the default credentials by
    /// OnEndDBCreate after a new database is made. Both values go into the dbisql connection string
    /// for every script.
    /// </summary>
    string DbUser = "";
    string DbPass = "";
    /// <summary>
    /// Server (ENG) comes from the login page. DBF is the full path of a newly created database
    /// file, used only in the CONNECT text for a new database.
    /// </summary>
    string Server = "";
    string DBF = "";
    /// <summary>
    /// Database name used as DBN for dbisql. It comes from the login page, or from the new file's
    /// base name after creation.
    /// </summary>
    string DBN = "";
    /// <summary>
    /// Registry paths under HKEY_LOCAL_MACHINE. GetSAVersion opens this key first and then tries
    /// the three version subkeys below it.
    /// </summary>
    string SAR_SAKeyPath = @"Software\Sybase";
    string SA9_Key = @"Adaptive Server Anywhere\9.0";
    string SA10_Key = @"SQL Anywhere\10.0";
    string SA11_Key = @"SQL Anywhere\11.0";
    /// <summary>
    /// Installation folder, taken from the registry Location value or from the folder dialog.
    /// GetDbisqlPath searches below it for dbisql.exe, and an empty value stops that search.
    /// </summary>
    string SAPath = "";
    string scriptsPath = "";
    /// <summary>
    /// Counters of statements that succeeded and failed, updated only by ExecOneStatement.
    /// </summary>
    int done;
    int reject;
    /// <summary>
    /// Opened in append mode by pCheck_bNext_Click and closed by OnEndExecuting. Between the two,
    /// LogWrite writes to it from the worker thread.
    /// </summary>
    StreamWriter LogWriter;
    /// <summary>
    /// The texts from here on are defaults. InitializeStrings replaces most of them with the
    /// resource entry of the same name when one exists.
    /// </summary>
    string SAR_ExecNoDBNameSpecified = "You must specify database name for new database.";
    string SAR_ExecNoDBFileSpecified = "You must specify database file name for new database.";
    string SAR_ExecNoLogFileSpecified = "You must specify log file name for new database.";
    string pLogin_NoServerText = "Server name was not specified. Please enter the name of the server to connect to.";
    string pLogin_NoCredentialsText = "User name and password are not specified.";
    string pLogin_NoDatabaseText = "Database name is not specified.";
    /// <summary>
    /// Credentials that OnEndDBCreate assigns to DbUser and DbPass, so scripts for a newly created
    /// database run under them instead of what was typed on the login page.
    /// </summary>
    string SA_DefaultUID = "DBA";
    string SA_DefaultPWD = "sql";
    string SAR_ExecNoScriptsFound = "No scripts to execute.";
    /// <summary>
    /// Full path of dbisql.exe, or empty when GetDbisqlPath found none. RunDBisql starts this file
    /// for every script.
    /// </summary>
    string DbisqlPath = "";
    string pCheck_ScriptNotFoundText = "Script not found";
    string pCheck_ScriptNotFoundMessage = "Some of the files containing recovered data were not found. That may lead to incomplete and/or unsatisfactory results of the import. Please recover the original file(s) again and repeat the import procedure. Contact our support team if the problem remains. Click \"Start\" button to ignore this warning and proceed.";
    string SAR_PathNotSelectedText = "Path to SQL Anywhere is empty. Please select SQL Anywhere installation directory.";
    string SAR_SAPathBrowseDesc = "Please choose SQL Anywhere installation directory manually";
    string SAR_NoVersion = "The program was unable to detect SQL Anywhere on this machine. Please reinstall it and try to run the import again.";
    string SAR_InstallError = "Select directory";
    string SAR_InstallErrorIntro = "The program was unable to detect SQL Anywhere on this machine. Please choose SQL Anywhere installation directory manually.";
    string ImportErrorsMessageText = "Some scripts could not execute succsessfully. Check the log file for detailed information.";
    /// <summary>
    /// Filter strings use the description|pattern pairs that FileDialog.Filter expects. Each holds
    /// two pairs: the specific extension, then all files.
    /// </summary>
    string SAR_DBFilesFilter = "SQL Anywhere databases (*.db)|*.db|All Files (*.*)|*.*";
    string SAR_DBFilesDefExtansion = "db";
    string SAR_LogFilesFilter = "Transaction logs (*.log)|*.log|All Files (*.*)|*.*";
    string SAR_LogFilesDefExtansion = "log";
    string SAR_ExecLogFilesFilter = "Error logs (*.log)|*.log|All Files (*.*)|*.*";
    string SAR_ExecDefLogName = "sar_exec.log";
    string SAR_ExecDefLogExtansion = "log";
    /// <summary>
    /// Format with two placeholders that SetInfo fills with the rows listed so far and the total
    /// script count. For example, after the third of ten scripts it reads "Total progress (3/10):".
    /// </summary>
    string pExec_ImportProgressText = "Total progress ({0}/{1}):";

    /// <summary>
    /// Script paths relative to ScriptsRoot. CollectScripts fills the list, FillCheckList removes
    /// scripts that no longer exist, and ThreadProcExec runs them in order. Its count also sets the
    /// progress-bar maximum and the total shown in the label.
    /// </summary>
    List<string> relPaths = new List<string>();
    /// <summary>
    /// Written only by proc_OutputDataReceived.
    /// </summary>
    string lastDbiSqlOutput = "";

    /// <summary>
    /// Designer-owned controls added by this class on top of the inherited panels;
    /// InitializeComponent and the locale methods position them.
    /// </summary>
    System.ComponentModel.IContainer components;
    System.Windows.Forms.Label label6;
    System.Windows.Forms.ComboBox pDatabase_cbPageSize;
    System.Windows.Forms.Label pDatabase_lPageSize;
    System.Windows.Forms.Label label3;
    System.Windows.Forms.TextBox pLogin_tDatabase;
    System.Windows.Forms.Label label4;
    System.Windows.Forms.ColumnHeader pExec_lvScripts_Header3;

    /// <summary>
    /// Builds the designer layout only. Wizard hooks, strings and detection happen later in Init.
    /// </summary>
    public sar_panels()
    {
        InitializeComponent();
        // Reading Handle forces the window handle to be created now. BeginInvoke, used by every
        // worker callback, throws on a control whose handle does not exist yet.
        this.Handle.ToInt32();
    }

    /// <summary>
    /// Each text keeps its hard-coded default unless the resource tree has a value under
    /// App/Resources/ui/Wizard/sar_panels with that field's name. The default is passed as the
    /// fallback argument.
    /// </summary>
    void InitializeStrings()
    {
        // The script list name and filter are first set to their defaults and then offered as
        // fallbacks. The name ProcessFirstPage looks for is therefore commit_sql.bat unless a
        // resource overrides it.
        BASE_ExecScriptListName = "commit_sql.bat" ;
        BASE_ExecScriptListName  = inst.Resource("App/Resources/ui/Wizard/sar_panels/SAR_ExecScriptListName", BASE_ExecScriptListName);
        BASE_ExecScriptListFilter = "Command bat-file (commit_sql.bat)|commit_sql.bat" ;
        BASE_ExecScriptListFilter  = inst.Resource("App/Resources/ui/Wizard/sar_panels/SAR_ExecScriptListFilter", BASE_ExecScriptListFilter);
        SAR_ExecNoDBNameSpecified  = inst.Resource("App/Resources/ui/Wizard/sar_panels/SAR_ExecNoDBNameSpecified", SAR_ExecNoDBNameSpecified);
        SAR_ExecNoDBFileSpecified  = inst.Resource("App/Resources/ui/Wizard/sar_panels/SAR_ExecNoDBFileSpecified", SAR_ExecNoDBFileSpecified);
        SAR_ExecNoLogFileSpecified  = inst.Resource("App/Resources/ui/Wizard/sar_panels/SAR_ExecNoLogFileSpecified", SAR_ExecNoLogFileSpecified);
        pLogin_NoServerText  = inst.Resource("App/Resources/ui/Wizard/sar_panels/pLogin_NoServerText", pLogin_NoServerText);
        pLogin_NoCredentialsText  = inst.Resource("App/Resources/ui/Wizard/sar_panels/pLogin_NoCredentialsText", pLogin_NoCredentialsText);
        pLogin_NoDatabaseText  = inst.Resource("App/Resources/ui/Wizard/sar_panels/pLogin_NoDatabaseText", pLogin_NoDatabaseText);
        SAR_ExecNoScriptsFound  = inst.Resource("App/Resources/ui/Wizard/sar_panels/SAR_ExecNoScriptsFound", SAR_ExecNoScriptsFound);
        pCheck_ScriptNotFoundText  = inst.Resource("App/Resources/ui/Wizard/sar_panels/pCheck_ScriptNotFoundText", pCheck_ScriptNotFoundText);
        pCheck_ScriptNotFoundMessage  = inst.Resource("App/Resources/ui/Wizard/sar_panels/pCheck_ScriptNotFoundMessage", pCheck_ScriptNotFoundMessage);
        SAR_PathNotSelectedText  = inst.Resource("App/Resources/ui/Wizard/sar_panels/SAR_PathNotSelectedText", SAR_PathNotSelectedText);
        SAR_SAPathBrowseDesc  = inst.Resource("App/Resources/ui/Wizard/sar_panels/SAR_SAPathBrowseDesc", SAR_SAPathBrowseDesc);
        SAR_NoVersion  = inst.Resource("App/Resources/ui/Wizard/sar_panels/SAR_NoVersion", SAR_NoVersion);
        SAR_InstallError  = inst.Resource("App/Resources/ui/Wizard/sar_panels/SAR_InstallError", SAR_InstallError);
        SAR_InstallErrorIntro  = inst.Resource("App/Resources/ui/Wizard/sar_panels/SAR_InstallErrorIntro", SAR_InstallErrorIntro);
        SAR_DBFilesFilter  = inst.Resource("App/Resources/ui/Wizard/sar_panels/SAR_DBFilesFilter", SAR_DBFilesFilter);
        SAR_DBFilesDefExtansion  = inst.Resource("App/Resources/ui/Wizard/sar_panels/SAR_DBFilesDefExtansion", SAR_DBFilesDefExtansion);
        SAR_LogFilesFilter  = inst.Resource("App/Resources/ui/Wizard/sar_panels/SAR_LogFilesFilter", SAR_LogFilesFilter);
        SAR_LogFilesDefExtansion  = inst.Resource("App/Resources/ui/Wizard/sar_panels/SAR_LogFilesDefExtansion", SAR_LogFilesDefExtansion);
        SAR_ExecLogFilesFilter  = inst.Resource("App/Resources/ui/Wizard/sar_panels/SAR_ExecLogFilesFilter", SAR_ExecLogFilesFilter);
        SAR_ExecDefLogName  = inst.Resource("App/Resources/ui/Wizard/sar_panels/SAR_ExecDefLogName", SAR_ExecDefLogName);
        SAR_ExecDefLogExtansion  = inst.Resource("App/Resources/ui/Wizard/sar_panels/SAR_ExecDefLogExtansion", SAR_ExecDefLogExtansion);
        pExec_ImportProgressText  = inst.Resource("App/Resources/ui/Wizard/sar_panels/pExec_ImportProgressText", pExec_ImportProgressText);
        ImportErrorsMessageText  = inst.Resource("App/Resources/ui/Wizard/sar_panels/ImportErrorsMessageText", ImportErrorsMessageText);
    }

    void LoadColumnsTexts(ListView lv)
    {
        foreach (ColumnHeader ch in lv.Columns )
            ch.Text = inst.Resource(string.Format("App/ui/Controls/sar_panels/{0}/Columns/Column[@Index='{1}']/Text", lv.Name, ch.Index), ch.Text);
    }

    /// <summary>
    /// Looks first for text specific to this panel, keyed by control name, and defers to the base
    /// lookup only when none is found.
    /// </summary>
    protected override void LoadControlText(Control ctrl)
    {
        // WebBrowser controls are skipped here and never reach the base lookup.
        if (ctrl is WebBrowser)
            return ;

        // "xxx" is a not-found marker. Any other result is taken as this panel's text for the
        // control and the base lookup is skipped.
        string res = inst.Resource(string.Format("App/ui/Controls/sar_panels/Control[@Name='{0}']/Text", ctrl.Name), "xxx");
        if (res != "xxx")
        {
            ctrl.Text = res;
            return;
        }
        base.LoadControlText(ctrl);
    }

    /// <summary>
    /// Wires every page handler, detects SQL Anywhere and the dbisql path, and decides whether the
    /// script list page is needed. It always returns true, even when detection fails; in that case
    /// the installation path page is shown instead.
    /// </summary>
    public override bool Init(Wizard wizzard, Installation inst, string scripts)
    {
        // Forces handle creation again, before base.Init and the handler wiring, so callbacks
        // posted later have a target.
        this.Handle.ToInt32();
        base.Init(wizzard, inst, scripts);
        // The language-specific layout is applied before the resource strings, the control-text
        // loading and the column headers are loaded.
        InitializeControls(inst.CurrentLanguage);
        InitializeStrings();
        InitializeControls(this);
        LoadColumnsTexts(pScripts_lvScripts);
        LoadColumnsTexts(pReport_lvScripts);

        // sc may be replaced through the ref parameter by ProcessFirstPage with the full path of
        // the script list file. scriptsPath keeps the value as passed in.
        string sc = scripts;
        scriptsPath = scripts;
        pScriptListCreated = false;
        // The installation path page is inserted as an error page and hidden. It becomes visible
        // only when GetSAVersion finds nothing in the registry.
        InsertErrorPage(pInstallationPath, null, SAR_InstallError, SAR_InstallErrorIntro);
        Wizard.Page page1 = wizard.GetPage(pInstallationPath);
        page1.post_show_deleg += PerfomPostShowBrowseEvents;
        page1.visible = false;
        // All next-button handlers hang on the same click. Each first compares
        // wizard.currentpage.controls with its own panel and returns otherwise, so only the
        // handler for the visible page acts.
        wizard.bNext.Click += new System.EventHandler(pInstallationPath_bNext_Click);
        wizard.bNext.Click += new System.EventHandler(pLogin_bNext_Click);
        bNext.Click += new System.EventHandler(pDatabase_bNext_Click);
        wizard.bNext.Click += new System.EventHandler(pCheck_bNext_Click);
        wizard.bNext.Click += new System.EventHandler(pExec_bNext_Click);

        // If detection fails, the page is shown with Previous disabled and its Browse button wired
        // to the folder dialog, which sets SAPath and SAVersion by hand.
        if (!GetSAVersion())
        {
            page1.visible = true;
            wizard.bPrevious.Enabled = false;
            pInstallationPath_bBrowse.Click += pInstallationPath_bBrowse_Click;
        }

        // The driver name and dbisql path depend on SAVersion and SAPath, so they are worked out
        // after detection. GetSAVersionFromUser works them out again when the user picks a folder.
        DetectDbDriver();
        DbisqlPath = GetDbisqlPath();
        int st = 0;
        // 0 means a script list file was found and the paths can be set now. 1 means the script
        // list page was added, and the paths are set when the user leaves that page.
        st = ProcessFirstPage(ref sc);
        if (st == 0)
        {
            InitializePaths(sc);
            pScriptList_tScriptListPath.Text = sc;
            // The log path joins LogRoot with the log box text. For example, "C:\logs\" and the
            // default "sar_exec.log" give "C:\logs\sar_exec.log" when LogRoot ends with a
            // backslash.
            LogPath = LogRoot + pScripts_tLog.Text;
        }

        wizard.bCancel.Click += new EventHandler(bCancel_Click);
        bHelp.Click += new EventHandler(bHelp_Click);

        // Previous stays disabled on the first page whether or not detection succeeded.
        wizard.bPrevious.Enabled = false;

        // Tooltip for the log link: it appears after 1 s, stays 5 s and waits 0.5 s between
        // reshows. RefreshTooltip sets its text to the log folder.
        ToolTipLog = new ToolTip();
        ToolTipLog.AutoPopDelay = 5000;
        ToolTipLog.InitialDelay = 1000;
        ToolTipLog.ReshowDelay = 500;
        ToolTipLog.ShowAlways = true;
        inst.Log(Installation.LogType.info, "ora_exec. Initializing Complete");
        // Checking integrated login raises pLogin_rTrustedAuth_CheckedChanged, which disables the
        // user and password boxes until secure login is chosen.
        pLogin_rTrustedAuth.Checked = true;
        // Index 0 selects 2048, the first page size in the list, so pDatabase_bNext_Click always
        // has a number to convert.
        pDatabase_cbPageSize.SelectedIndex = 0;
        return true;
    }

    /// <summary>
    /// Accepts either the script list file itself or a folder that contains it; for example, folder
    /// "C:\rec" becomes "C:\rec\commit_sql.bat" when that file exists. Otherwise it inserts and
    /// shows the script list page, fills its path box with the given text, and hooks
    /// pScriptList_bNext_Click to check the path later.
    /// </summary>
    public int ProcessFirstPage(ref string path)
    {
        string sPath = path;
        if (System.IO.File.Exists(sPath))
        {
            path = sPath;
            return 0;
        }
        // The folder and the list name are joined with one backslash; no other lookup is tried.
        string sFilePath = sPath + "\\" + BASE_ExecScriptListName;

        if (System.IO.File.Exists(sFilePath))
        {
            path = sFilePath;
            return 0;
        }
        InsertScriptsPage(pScriptList, null, BASE_ScriptBrowseCaption, BASE_ScriptBrowseMessage);
        Wizard.Page page1 = wizard.GetPage(pScriptList);
        page1.visible = true;
        pScriptListCreated = true;

        // The post-show handler is added when the page has none and removed when one is already
        // attached.
        if (page1.post_show_deleg == null)
        {
            page1.post_show_deleg += PerfomPostShowScriptsEvents;
        }
        else
        {
            page1.post_show_deleg -= PerfomPostShowScriptsEvents;
        }
        pScriptList_tScriptListPath.Text = path;
        pScriptList_lPath.Text = BASE_ScriptPathText;
        bNext.Click += pScriptList_bNext_Click;
        return 1;
    }

    /// <summary>
    /// Validates the server and database names, builds an ODBC connection string and opens it on
    /// ExecThread. The page is marked invalid here, and only OnServerConnection can mark it valid
    /// again once the attempt ends.
    /// </summary>
    private void pLogin_bNext_Click(object sender, System.EventArgs e)
    {
        if (wizard.currentpage.controls != pLogin)
            return;

        wizard.currentpage.valid = false;
        try
        {
            // Old login messages are cleared before validating again, so a field the user has
            // corrected no longer shows its error.
            wizard.currentpage.RemoveMessage(pLoginErrorMessage);
            pLoginErrorMessage = null;
            wizard.currentpage.RemoveMessage(pLogin_NoCredentialsMessage);
            pLogin_NoCredentialsMessage = null;
            wizard.currentpage.RemoveMessage(pLogin_NoDatabaseMessage);
            pLogin_NoDatabaseMessage = null;
            wizard.Draw();

            string connectString = null;
            Server = pLogin_tServer.Text;
            if (string.IsNullOrEmpty(Server))
            {
                // The message is added only when it is not already shown; the early return keeps
                // the page invalid.
                if (pLogin_NoServerMessage == null)
                {
                    pLogin_NoServerMessage = wizard.currentpage.AddMessage(Wizard.Page.Message.Type.Error, pLogin_NoServerText);
                    inst.Log(Installation.LogType.error, "sar_exec. pLogin_Next error:  " + pLogin_NoServerText);
                }
                wizard.Draw();
                return;
            }
            else
                wizard.currentpage.RemoveMessage(pLogin_NoServerMessage);
            // Runs whether or not the server message existed, so the field is always null once a
            // server name is present.
            pLogin_NoServerMessage = null;

            DBN = pLogin_tDatabase.Text ;
            if (string.IsNullOrEmpty(DBN))
            {
                if (pLogin_NoDatabaseMessage == null)
                {
                    pLogin_NoDatabaseMessage = wizard.currentpage.AddMessage(Wizard.Page.Message.Type.Error, pLogin_NoDatabaseText);
                    inst.Log(Installation.LogType.error, "sar_exec. pLogin_Next error:  " + pLogin_NoDatabaseText);
                }
                wizard.Draw();
                return;
            }
            else
                wizard.currentpage.RemoveMessage(pLogin_NoDatabaseMessage);
            pLogin_NoDatabaseMessage = null;
            // ImportDB is the name shown in the report header and written to the log. It is
            // reassigned after database creation.
            ImportDB = DBN;

            if (pLogin_rTrustedAuth.Checked)
            {
                // Integrated login sends no user or password. For example, driver "SQL Anywhere
                // 11", server "srv1" and database "demo" give DRIVER=SQL Anywhere
                // 11;ENG=srv1;INT=Yes;DBN=demo.
                connectString =  
                    string.Format("DRIVER={0};ENG={1};INT=Yes;DBN={2}", DbDriver, Server, DBN);
            }
            else
            {
                DbUser = pLogin_tLogin.Text; 
                DbPass = pLogin_tPassword.Text;

                // Only the case where both fields are empty is rejected; a user name without a
                // password, or a password without a user name, goes on to the connection attempt.
                if (string.IsNullOrEmpty(DbUser) && string.IsNullOrEmpty(DbPass))
                {
                    if (pLogin_NoCredentialsMessage == null)
                    {
                        pLogin_NoCredentialsMessage = wizard.currentpage.AddMessage(Wizard.Page.Message.Type.Error, pLogin_NoCredentialsText);
                        inst.Log(Installation.LogType.error, "sar_exec. pLogin_Next error:  " + pLogin_NoCredentialsText);
                        wizard.Draw();
                    }
                    return;
                }
                
                // User and password form of the string, with the same driver, server and database
                // values and an empty DSN.
                connectString =
                    string.Format("DRIVER={0};UID={1};PWD={2};ENG={3};DBN={4};DSN=\"\"", DbDriver, DbUser, DbPass, Server, DBN);
            }

            // PreConnect runs on the UI thread before the worker starts; PostConnect follows in
            // OnServerConnection once the result arrives.
            PreConnect();
            ExecThread = new Thread(new ParameterizedThreadStart(ThreadProcConnect));
            ExecThread.Start(connectString);
        }
        catch (Exception exc)
        {
            // Exceptions raised while validating or starting the thread are shown on the current
            // page and logged. Connection failures instead come back through ThreadProcConnect.
            pLoginErrorMessage = AddMessage(Wizard.Page.Message.Type.Error, exc.Message, pLoginErrorMessage, wizard.currentpage);
            inst.Log(Installation.LogType.error, "msr_exec. pWelcome_next error:  " + exc.Message);
            wizard.Draw();
        }
    }

    /// <summary>
    /// Accepts only an existing file; unlike ProcessFirstPage it does not look inside a folder. On
    /// success it sets the script and log paths and clears the old error, otherwise it shows the
    /// not-found message and leaves the page invalid.
    /// </summary>
    private void pScriptList_bNext_Click(object sender, System.EventArgs e)
    {
        if (wizard.currentpage.controls != pScriptList)
            return;

        wizard.currentpage.valid = false;
        string path = pScriptList_tScriptListPath.Text;

        if (System.IO.File.Exists(path))
        {
            wizard.currentpage.valid = true;
            InitializePaths(path);
            LogPath = LogRoot + pScripts_tLog.Text;

            wizard.currentpage.RemoveMessage(pScriptListError);
            pScriptListError = null;
            return;
        }
        pScriptListError = AddMessage(Wizard.Page.Message.Type.Error, BASE_ExecScriptListDoNotFound, pScriptListError, wizard.currentpage);
        wizard.Draw();
    }

    /// <summary>
    /// Runs on ExecThread. Any exception while building or opening the connection becomes the error
    /// text, and a null error means DbConnection is open. The result is posted back in both cases.
    /// </summary>
    void ThreadProcConnect(object connstr)
    {
        string error = null;
		try
		{
			string s = (string)connstr;
			DbConnection = new OdbcConnection(s);
			DbConnection.Open();
		}
		catch (Exception exc)
		{
			error = exc.Message;
		}
		CallOnServerConnection(error);
    }

    /// <summary>
    /// Posts OnServerConnection to the UI thread with BeginInvoke and returns at once. The lock
    /// only serializes posting with the other Call... methods.
    /// </summary>
    void CallOnServerConnection(string error)
    {
        lock (this)
        {
            DelegateFunc f = delegate() { OnServerConnection(error); };
            BeginInvoke(f);
        }
    }

    /// <summary>
    /// Runs on the UI thread. On success the page becomes valid, any old connection error is
    /// removed and "save into current database" is preselected for the next page. On failure the
    /// error is shown and logged. Status returns to Running and PostConnect runs in both cases.
    /// </summary>
    void OnServerConnection(string error)
    {
        wizard.status = Wizard.Status.Running;
        wizard.currentpage.valid = false;
        if (error == null)
        {
            wizard.currentpage.valid = true;
            if (pLoginErrorMessage != null)
            {
                wizard.currentpage.RemoveMessage(pLoginErrorMessage);
                pLoginErrorMessage = null;
            }
            pDatabase_rSave.Checked = true;
        }
        else
        {
            pLoginErrorMessage = AddMessage(Wizard.Page.Message.Type.Error, error, pLoginErrorMessage, wizard.currentpage);
            inst.Log(Installation.LogType.error, "sar_exec. OnServerConnection error:  " + error);
            wizard.Draw();
        }
        PostConnect();
    }

    /// <summary>
    /// Detect DBMS driver name basing on its version
    /// </summary>
    void DetectDbDriver()
    {
        // Any version other than 9, 10 or 11, including 0 when nothing was detected, leaves
        // DbDriver empty.
        DbDriver = "";
        if (SAVersion == 9)
        {
            DbDriver = "Adaptive Server Anywhere 9.0";
            return;
        }
        if (SAVersion == 10)
        {
            DbDriver = "SQL Anywhere 10";
            return;
        }
        if (SAVersion == 11)
        {
            DbDriver = "SQL Anywhere 11";
            return;
        }
    }

    /// <summary>
    /// Detect DBMS version
    /// </summary>
    /// <returns>true - detected , false - can not detect</returns>
    bool GetSAVersion()
    {
        // Versions are tried from 9.0 up to 11.0, and the first subkey found wins; a machine with
        // both 9.0 and 11.0 keys is treated as version 9. SAVersion and SAPath are set only on
        // success.
        try
        {
            RegistryKey RK = null;
            RegistryKey RKSA = null;
            RegistryKey RKSAVersion = null;

            RK = Registry.LocalMachine;
            RKSA = RK.OpenSubKey(SAR_SAKeyPath);
            if (RKSA == null)
                return false;

            RKSAVersion = RKSA.OpenSubKey(SA9_Key);
            if (RKSAVersion != null)
            {
                SAVersion = 9;
                // GetValue returns null when Location is absent, and ToString on null throws
                // NullReferenceException, which the catch below turns into a false result.
                SAPath = RKSAVersion.GetValue("Location").ToString();
                return true;
            }

            RKSAVersion = RKSA.OpenSubKey(SA10_Key);
            if (RKSAVersion != null)
            {
                SAVersion = 10;
                SAPath = RKSAVersion.GetValue("Location").ToString();
                return true;
            }

            RKSAVersion = RKSA.OpenSubKey(SA11_Key);
            if (RKSAVersion != null)
            {
                SAVersion = 11;
                SAPath = RKSAVersion.GetValue("Location").ToString();
                return true;
            }
            return false;
        }
        catch (NullReferenceException)
        {
            inst.Log(Installation.LogType.error, "GetSAVersion failed. Registry entry was marked for deletion.");
            return false;
        }
    }

    /// <summary>
    /// Get path to dbisql.exe
    /// </summary>
    /// <returns>path to dbisql.exe</returns>
    string GetDbisqlPath()
    {
        // Without an installation folder there is nothing to search, so dbisql.exe stays unset and
        // only a warning is logged.
        if (string.IsNullOrEmpty(SAPath))
        {
            inst.Log(Installation.LogType.warning, "dbisql.exe not found");
            return "";
        }

        try
        {
            // Searches SAPath and every folder below it. Exactly one match is accepted; no match
            // or two copies in different folders both give an empty path, as does any exception
            // from the search.
            string[] results = System.IO.Directory.GetFiles(SAPath, "dbisql.exe", System.IO.SearchOption.AllDirectories);
            if (results.Length == 1)
                return results[0];
            else
                return "";
        }
        catch (Exception exc)
        {
            inst.Log(Installation.LogType.error, "GetDbisqlPath failed: " + exc.Message);
            return "";
        }
    }

    /// <summary>
    /// Escape a value for use inside a SQL string literal
    /// </summary>
    /// <param name="value">value</param>
    /// <returns>escaped value</returns>
    string EscapeSqlLiteral(string value)
    {
        if (value == null)
            return value;
        // Backslashes are doubled before quotes, so the added characters are not processed twice.
        // For example, C:\db\o'k.db becomes C:\\db\\o''k.db, ready to sit inside single quotes in
        // CREATE DATABASE. Null passes through unchanged.
        return value.Replace("\\", "\\\\").Replace("'", "''");
    }

    /// <summary>
    /// Escape a value for use inside a quoted command line argument
    /// </summary>
    /// <param name="value">value</param>
    /// <returns>escaped value</returns>
    string EscapeArg(string value)
    {
        if (value == null)
            return value;
        // Each double quote gets a backslash in front, so pa"ss becomes pa\"ss and stays inside
        // the quoted dbisql argument. Backslashes are left as they are, and null comes back as
        // null.
        return value.Replace("\"", "\\\"");
    }

    /// <summary>
    /// Either starts CREATE DATABASE on DBCreateThread or keeps the current database, and in both
    /// cases starts ThreadProcCollectScripts. The page becomes valid only when OnEndCollect runs
    /// with dbCreated true.
    /// </summary>
    private void pDatabase_bNext_Click(object sender, System.EventArgs e)
    {
        if (wizard.currentpage.controls != pDatabase)
            return;

        wizard.currentpage.valid = false;
        IsNewDB = false;

        // An earlier database error is removed before the choice is checked again.
        if (pDatabaseError != null)
        {
            wizard.currentpage.RemoveMessage(pDatabaseError);
            pDatabaseError = null;
        }

        if (pDatabase_rCreate.Checked == true)
        //Create database
        {
            IsNewDB = true;
            string tDatabaseFilePath = pDatabase_tDBFile.Text;
            string tDatabseLogPath = pDatabase_tDBLog.Text;

            // The combo is a drop-down list that Init sets to index 0, so its text is always one
            // of 2048, 4096, 8192, 16384 or 32768 and the conversion succeeds.
            int pageSize = Convert.ToInt32(pDatabase_cbPageSize.Text);

            // Both a database file and a log file must be named. When both are empty, the message
            // names the database file.
            if (tDatabseLogPath.Length > 0 && tDatabaseFilePath.Length > 0)
            {
                wizard.currentpage.valid = false;

                try
                {
                    // For file C:\data\shop.db, log C:\data\shop.log and size 4096 this gives
                    // CREATE DATABASE 'C:\\data\\shop.db' LOG ON 'C:\\data\\shop.log' PAGE SIZE
                    // 4096. The doubled backslashes keep each backslash literal inside a SQL
                    // Anywhere string.
                    string createSQL = string.Format(
                                        @"CREATE DATABASE '{0}'
                                        LOG ON '{1}'
                                        PAGE SIZE {2}", EscapeSqlLiteral(tDatabaseFilePath), EscapeSqlLiteral(tDatabseLogPath), pageSize);
                    // dbCreated is cleared before the thread starts, so an earlier success cannot
                    // make OnEndCollect accept this attempt early.
                    dbCreated = false;
                    DBCreateThread = new Thread(new ParameterizedThreadStart(ThreadProcCreateDB));
                    DBCreateThread.Start(createSQL);
                }
                catch (Exception exc)
                {
                    pCheckError = AddMessage(Wizard.Page.Message.Type.Error, exc.Message, pCheckError, wizard.GetPage(pDatabase));
                    inst.Log(Installation.LogType.error, "sar_exec: Creating database scripts error: " + exc.Message);
                }

                wizard.currentpage.RemoveMessage(pDatabaseError);
                pDatabaseError = null;
            }
            else
            {
                string message = "";
                if (tDatabaseFilePath.Length == 0)
                    message = SAR_ExecNoDBFileSpecified;
                else
                    message = SAR_ExecNoLogFileSpecified;

                pDatabaseError = AddMessage(Wizard.Page.Message.Type.Error, message, pDatabaseError, wizard.currentpage);
                inst.Log(Installation.LogType.error, "sar_exec. pDatabase_bNext_Click error:  " + message);
            }
        }
        else
        //Use DB on server
        {
            // Keeping the existing database needs no work, so the database counts as ready at
            // once.
            dbCreated = true;
            wizard.currentpage.valid = true;
        }

        // Whichever branch ran, the page is left invalid here; OnEndCollect sets it valid once
        // collection ends with dbCreated true.
        wizard.currentpage.valid = false;

        try
        {
            // Collection runs alongside database creation; ThreadProcCollectScripts waits for
            // DBCreateThread before it reports.
            ScriptsCollectThread = new Thread(new ThreadStart(ThreadProcCollectScripts));
            ScriptsCollectThread.Start();
        }
        catch (Exception exc)
        {
            pCheckError = AddMessage(Wizard.Page.Message.Type.Error, exc.Message, pCheckError, wizard.GetPage(pDatabase));
            inst.Log(Installation.LogType.error, "sar_exec: Collecting scripts error: " + exc.Message);
        }
    }

    /// <summary>
    /// Holds mut for the whole creation, runs the CREATE DATABASE text on the connection opened
    /// from the login page, and records the outcome in dbCreated.
    /// </summary>
    void ThreadProcCreateDB(object _sql)
    {
        mut.WaitOne();
        // The UI is disabled first, through a posted call, so the user cannot click again while
        // the statement runs.
        CallStartDBCreate();
        inst.Log(Installation.LogType.info, "Starting DB creation process...");

        string sql = (string)_sql;

        try
        {
            if (pDatabaseError != null)
            {
                wizard.currentpage.RemoveMessage(pDatabaseError);
                pDatabaseError = null;
            }
	        // DbConnection was opened by ThreadProcConnect; the new database is created through
	        // the server session made for the login page's database.
	        OdbcCommand cmd = DbConnection.CreateCommand();
	        cmd.CommandText = sql;
	        cmd.ExecuteNonQuery();
	        dbCreated = true;

            inst.Log(Installation.LogType.info, "DB created");
        }
        catch (Exception exc)
        {
            string errorText = exc.Message;
            if (pDatabaseError == null)
                pDatabaseError = wizard.currentpage.AddMessage(Wizard.Page.Message.Type.Error, errorText);
            dbCreated = false;

            inst.Log(Installation.LogType.info, "Error creating DB. " + errorText);
        }
        finally
        {
            // CallEndDBCreate is posted before the mutex is released. OnEndDBCreate is therefore
            // queued ahead of OnEndCollect, which the collect thread posts only after it gets the
            // mutex.
            CallEndDBCreate();
            mut.ReleaseMutex();
        }
    }

    /// <summary>
    /// Posts OnStartDBCreate to the UI thread without waiting for it.
    /// </summary>
    void CallStartDBCreate()
    {
        lock (this)
        {
            DelegateFunc f = delegate() { OnStartDBCreate(); };
            BeginInvoke(f);
        }
    }

    /// <summary>
    /// Blocks the wizard during creation: invalid page, Disabled status, wait cursor and disabled
    /// buttons. OnEndDBCreate undoes each of these.
    /// </summary>
    void OnStartDBCreate()
    {
        wizard.currentpage.valid = false;
        wizard.status = Wizard.Status.Disabled;
        wizard.SetWaitCursor(true);
        wizard.EnableButtons(false);
    }

    void CallEndDBCreate()
    {
        lock (this)
        {
            DelegateFunc f = delegate () { OnEndDBCreate(); };
            BeginInvoke(f);
        }
    }

    /// <summary>
    /// On success it takes the database name from the file name: C:\data\shop.db has Name shop.db
    /// and Extension .db, so ImportDB and DBN become "shop". DBF keeps the full path for the
    /// CONNECT in ThreadProcExec, and the default credentials are set. Buttons, cursor and status
    /// are restored either way.
    /// </summary>
    void OnEndDBCreate()
    {
        wizard.currentpage.valid = dbCreated;
        if (wizard.currentpage.valid == true)
        {
            FileInfo newDBInfo = new FileInfo(pDatabase_tDBFile.Text);
            if (newDBInfo != null)
            {
                ImportDB = newDBInfo.Name.Replace(newDBInfo.Extension, "");
                DBF = pDatabase_tDBFile.Text;
                DbUser = SA_DefaultUID;
                DbPass = SA_DefaultPWD;
                DBN = ImportDB;
            }
        }
        wizard.Draw();
        wizard.status = Wizard.Status.Running;
        wizard.SetWaitCursor(false);
        wizard.EnableButtons(true);
    }

    /// <summary>
    /// //Execute sql statement by using odbc connection
    /// </summary>
    /// <param name="sql">sql statement</param>
    /// <param name="first">pass trough</param>
    /// <param name="file">file</param>
    void ExecOneStatement(ref string sql, ref bool first, string file)
    {
        // Runs one statement over ODBC. A success adds one to done; a failure adds one to reject
        // and writes the error and the statement to the log. first is passed by reference so the
        // file header is written once, before that file's first failed statement, and the caller
        // sees it cleared.
        try
        {
            OdbcCommand cmd = DbConnection.CreateCommand();
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();
            done++;
        }
        catch (Exception exc)
        {
            string message = string.Format("{0}", exc.Message);
            string eSql = string.Format("{0}", sql);
            if (first)
            {
                string fileHeader = string.Format("/* ===== File '{0}' ===== */", file);
                LogWrite(fileHeader, "");
                first = false;
            }
            reject++;
            LogWrite(message, eSql + Environment.NewLine);
        }

    }

    /// <summary>
    /// Reads the script list, then waits for any creation thread and for mut before posting
    /// OnEndCollect. error is null on success, the no-scripts text when nothing was found, or an
    /// exception message.
    /// </summary>
    void ThreadProcCollectScripts()
    {
        inst.Log(Installation.LogType.info, "SAR_EXEC: Starting scripts collecting...");
        string error = null;
        try
        {
            if (CollectScripts() == false)
            {
                inst.Log(Installation.LogType.error, "SAR_EXEC: No scripts found");
                error = SAR_ExecNoScriptsFound;
            }
        }
        catch (Exception exc)
        {
            inst.Log(Installation.LogType.info, "SAR_EXEC: Error while collecting scripts. " + exc.Message);
            error = exc.Message;
        }

        // Joining first ensures a creation started by the same click has finished before the
        // collection result is posted.
        if (DBCreateThread != null)
            DBCreateThread.Join();
        mut.WaitOne();
        CallEndCollect(error);
        mut.ReleaseMutex();
    }

    /// <summary>
    /// Initialize lvScripts list
    /// </summary>
    /// <returns></returns>
    bool CollectScripts()
    {
        // The list starts empty on each call, so leaving the database page again does not
        // duplicate entries.
        relPaths.Clear();
        // ScriptsPath is the script list file chosen in ProcessFirstPage or on the script list
        // page.
        StreamReader scriptReader = new StreamReader(ScriptsPath);
        string currentLine = null;
        currentLine = scriptReader.ReadLine();
        while (currentLine != null)
        {
            if (currentLine.Length > 0)
            {
                string relPath = "";
                // Only lines that begin with lowercase "dbisql" add an entry, and each such line
                // adds exactly one.
                if (currentLine.StartsWith("dbisql"))
                {
                    // Takes the first double-quoted token that ends in .sql and holds no %, ^ or
                    // quote. In dbisql -c "%CONN%" "data\t1.sql", the first quoted token contains
                    // % and is skipped, so the entry becomes data\t1.sql.
                    string pattern = "\"[^%^\"]+\\.sql\"";
                    Regex exp = new Regex(pattern);
                    Match m = exp.Match(currentLine);
                    if (m.Groups.Count == 1)
                        relPath = m.Groups[0].Value.Replace("\"", "");

                    relPaths.Add(relPath);
                }

                // A line starting with "Goto Exit" ends the scan; nothing after it is read.
                if (currentLine.StartsWith("Goto Exit"))
                {
                    break;
                }
            }
            currentLine = scriptReader.ReadLine();
        }

        // At least one entry means success; ThreadProcCollectScripts turns false into the
        // no-scripts message.
        if (relPaths.Count > 0)
            return true;

        return false;
    }

    /// <summary>
    /// Posts OnEndCollect to the UI thread; the mutex held by the caller keeps it behind
    /// OnEndDBCreate.
    /// </summary>
    void CallEndCollect(string error)
    {
        lock (this)
        {
            DelegateFunc f = delegate () { OnEndCollect(error); };
            BeginInvoke(f);
        }
    }

    /// <summary>
    /// Makes the page valid only when the database is ready, then calls wizard.Next and re-enables
    /// the buttons. The check list is filled only when collection had no error.
    /// </summary>
    void OnEndCollect(string error)
    {
        if (dbCreated == true )
        {
            wizard.currentpage.valid = true;
            inst.Log(Installation.LogType.info, "SAR_EXEC: Scripts collect ended. DB OK.");
        }
        wizard.status = Wizard.Status.Running;
        wizard.SetWaitCursor(false);
        wizard.Next();
        wizard.EnableButtons(true);

        try
        {
            if (error == null )
                FillCheckList();
        }
        catch (Exception exc)
        {
            inst.Log(Installation.LogType.info, "SAR_EXEC: Error OnEndCollect. " + exc.Message);
            wizard.Draw();
        }
    }

    /// <summary>
    /// Lists each collected script with its size, such as "1024 bytes", or with the not-found text.
    /// Missing scripts are removed from relPaths, so they are neither counted nor run, and one
    /// warning covers all of them. It always returns true.
    /// </summary>
    bool FillCheckList()
    {
        Wizard.Page currentPage = wizard.GetPage(pScripts);
        if (currentPage != null)
            currentPage.valid = true;
        pScripts_lvScripts.Items.Clear();

        try
        {
            wizard.currentpage.RemoveMessage(pCheck_ScriptNotFound);
            pCheck_ScriptNotFound = null;

            // The loop walks a copy because relPaths.Remove inside it would otherwise break
            // enumeration of the list being changed.
            string[] currentRelPaths = new string[relPaths.Count];
            relPaths.CopyTo(currentRelPaths, 0);
            foreach (string relPath in currentRelPaths)
            {
                ListViewItem newItem = pScripts_lvScripts.Items.Add(relPath);
                string filePath = ScriptsRoot + relPath;
                FileInfo fileInfo = new FileInfo(filePath);
                if (fileInfo.Exists)
                {
                    long itemSize = fileInfo.Length;
                    string itemSizeDescr = string.Format("{0} bytes", itemSize);
                    pScripts_lvScripts.Items[newItem.Index].SubItems.Add(itemSizeDescr);
                }
                else
                {
                    relPaths.Remove(relPath);
                    pScripts_lvScripts.Items[newItem.Index].SubItems.Add(pCheck_ScriptNotFoundText);
                    if (pCheck_ScriptNotFound == null)
                    {
                        pCheck_ScriptNotFound = AddMessage(Wizard.Page.Message.Type.Warning, pCheck_ScriptNotFoundMessage, pCheck_ScriptNotFound, currentPage);
                    }
                }
            }
            // Clears an error left over from an earlier fill that failed.
            currentPage.RemoveMessage(pCheck_ScriptError);
            pCheck_ScriptError = null;
            
            wizard.Draw();
        }
        catch (Exception exc)
        {
            if (currentPage != null)
            {
                currentPage.valid = false;
                pCheck_ScriptError = AddMessage(Wizard.Page.Message.Type.Error, exc.Message, pCheck_ScriptError, currentPage);
				
				string itemSizeDescr = string.Format("{0} bytes", int.MinValue);
				pScripts_lvScripts.Items[pScripts_lvScripts.Items.Count - 1].SubItems.Add(itemSizeDescr);
                inst.Log(Installation.LogType.error, "msr_exec: FillCheckList Error" + exc.Message);
                wizard.Draw();
            }
        }
        return true;
    }

    /// <summary>
    /// Log routine for execution
    /// </summary>
    /// <param name="firstLine">firstLine</param>
    /// <param name="secondLine">secondLine</param>
    /// <returns>0</returns>
    int LogWrite(string firstLine, string secondLine)
    {
        // Writes both lines and flushes after every call, so the log on disk is current even if
        // the run stops. Any failure, such as a writer that is closed or was never opened, is
        // swallowed, and 0 is returned every time.
        try
        {
            LogWriter.WriteLine(firstLine);
            LogWriter.WriteLine(secondLine);
            LogWriter.Flush();
            return 0;
        }
        catch (Exception)
        {
            return 0;
        }
    }

    /// <summary>
    /// Opens the error log, prepares the report page and its progress bar, writes the run header,
    /// and starts ThreadProcExec on ExecThread.
    /// </summary>
    private void pCheck_bNext_Click(object sender, System.EventArgs e)
    {
        if (wizard.currentpage.controls != pScripts)
            return;
        wizard.currentpage.valid = false;


        //Open log
        string prevDir = System.Environment.CurrentDirectory;
        // LogRoot is made the current directory so a bare name like sar_exec.log opens there. The
        // previous directory is restored on both the error path and the success path.
        System.Environment.CurrentDirectory = LogRoot;
        string tFullLog = pScripts_tLog.Text;
        // Keeps only the part after the last backslash; for example, C:\logs\sar_exec.log gives
        // sar_exec.log.
        LogPath = tFullLog.Substring(tFullLog.LastIndexOf('\\') + 1);
        try
        {
            // CheckLogDirectory is called twice with the same text. A non-null result either marks
            // the log as chosen by hand, when that folder exists, or makes it the current
            // directory.
            if (CheckLogDirectory(pScripts_tLog.Text) != null)
            {
                string newLogDir = CheckLogDirectory(pScripts_tLog.Text);
                if (System.IO.Directory.Exists(newLogDir))
                {
                    IsLogManualSelected = true;
                }
                else
                {
                    System.IO.Directory.SetCurrentDirectory(newLogDir);
                }
            }

            LogPath = pScripts_tLog.Text;

            // Append mode keeps entries from earlier runs and adds new text at the end, in UTF-8.
            LogWriter = new StreamWriter(LogPath, true, Encoding.UTF8);
            FileStream fs = (FileStream)LogWriter.BaseStream;
            // fs.Name is the full path, so a relative name is resolved against the current
            // directory. LogRoot becomes its folder with a trailing backslash; for example,
            // C:\logs\sar_exec.log gives C:\logs\.
            LogPath = fs.Name;
            LogRoot = LogPath.Substring(0, LogPath.LastIndexOf('\\') + 1);
            inst.Log(Installation.LogType.info, "sar_exec. pCheck_bNext_Click Log path:" + LogPath);

        }
        catch (Exception exc)
        {
            pCheck_LogError = AddMessage(Wizard.Page.Message.Type.Error, exc.Message, pCheck_LogError, wizard.currentpage);
            wizard.Draw();
            inst.Log(Installation.LogType.info, "sar_exec. pCheck_bNext_Click error:" + pCheck_LogError);
            System.Environment.CurrentDirectory = prevDir;
            return;
        }

        wizard.currentpage.RemoveMessage(pCheck_LogError);
        pCheck_LogError = null;

        System.Environment.CurrentDirectory = prevDir;
        wizard.currentpage.valid = true;

        //import head
        pReport_lvScripts.Items.Clear();
        string header = string.Format(BASE_DiagnosticHeader, ImportDB);
        pReport_Header.Text = header;
        //import progress bar
        pReport_prTotal.Step = 1;
        // The maximum is the script count and SetInfo steps by 1 per finished script; with 10
        // scripts the bar is full after the tenth.
        pReport_prTotal.Minimum = 0;
        pReport_prTotal.Maximum = relPaths.Count;
        pReport_prTotal.Value = 0;

        LogWrite(string.Format("DataBase name : {0}", ImportDB), string.Format("Log path : {0}", LogPath));
        DateTime dt = DateTime.Now;
        LogWrite(string.Format("Scripts path : {0}", ScriptsPath), string.Format("Time : {0}", dt.ToString()));

        // A format string of "" ignores its argument, so the second line of this entry is empty.
        LogWrite(string.Format("Scripts count : {0}", relPaths.Count), string.Format("", dt.ToString()));

        // The progress bar and label are shown and the log link hidden until OnEndExecuting
        // reverses this.
        ShowLogLink(false);
        RefreshTooltip();
        // Executing status makes bCancel_Click ask for confirmation and set TerminateImport
        // instead of leaving at once.
        wizard.status = Wizard.Status.Executing;
        inst.Log(Installation.LogType.info, "msr_exec. pCheck_bNext_Click START IMPORT");
        ExecThread = new Thread(new ThreadStart(ThreadProcExec));
        ExecThread.Start();
    }

    /// <summary>
    /// true shows the log link in place of the progress bar and label, and stretches the script
    /// list to 6 px above the link. For example, a link at Top 280 and a list at Top 10 give a
    /// height of 264.
    /// </summary>
    void ShowLogLink(bool cmd)
    {
        pReport_prTotal.Visible = !cmd;
        pReport_lTotal.Visible = !cmd;
        pReport_lnkLog.Visible = cmd;
        if (cmd == true)
        {
            pReport_lvScripts.Height = pReport_lnkLog.Top - pReport_lvScripts.Top - 6;
        }
    }

    /// <summary>
    /// Points the tooltip of the log link at the log folder. Exceptions are only logged, and only
    /// when inst exists.
    /// </summary>
    void RefreshTooltip()
    {
        string tvalue = LogRoot;
        try
        {
            ToolTipLog.SetToolTip(pReport_lnkLog, tvalue);
            ToolTipLog.Show(tvalue, pReport_lnkLog);
            ToolTipLog.Hide(pReport_lnkLog);
        }
        catch (Exception exc)
        {
            if (inst != null)
                inst.Log(Installation.LogType.error, " msr_exec. RefreshTooltip Error" + exc.Message);
        }

    }

    /// <summary>
    /// Runs every remaining script through dbisql on ExecThread, in relPaths order. For each one it
    /// posts a new report row, runs the file, counts errors in the output, posts the count and logs
    /// the output. An exception for one script is logged and the loop goes on. It ends by posting
    /// whether any script reported errors.
    /// </summary>
    void ThreadProcExec()
    {
        bool IsWrongImport = false;
        string connString;
        // For a new database, dbisql first receives a CONNECT to the new file (DBF) with the
        // server name and the default credentials.
        if (IsNewDB)
        {
            connString = string.Format("CONNECT USING 'DRIVER={0};UID={1};PWD={2};ENG={3};DBF={4};ASTOP=NO;CON=SAR_con'", DbDriver, DbUser, DbPass, Server, DBF);
            RunDBisql(connString);
        }

        string results = "";
        for (int i = 0; i < relPaths.Count; i++)
        {
            try
            {
                string md = null;
                BeforeDoOneFile(relPaths[i]);
                string absoluteScriptPath = ScriptsRoot + relPaths[i];
                LogWrite("Processing " + absoluteScriptPath + "...", "");
                // The relative entry is joined to ScriptsRoot; for example, "C:\rec\" plus
                // data\t1.sql gives C:\rec\data\t1.sql.
                results = ExecuteOneFile(absoluteScriptPath);
                int errCount = GetErrorCount(results);
                if (errCount > 0)
                    IsWrongImport = true;
                
                OnDoOneFile(relPaths[i], errCount);
                LogWrite("Completed", results);
                // Cancellation is checked only after the current script has finished, so the
                // script that is running always completes and is logged as terminated.
                if (TerminateImport)
                {
                    md = string.Format("SCRIPT {0} ({1}) WAS TERMINATED", i, absoluteScriptPath);
                    LogWrite(md, "");
                    break;
                }
            }
            catch (Exception exc)
            {
                LogWrite("[EXCEPTION]" + exc.Message, "");
            }
        }
        // Reset so a later run does not stop at its first script.
        TerminateImport = false;
        CallEndExecuting(IsWrongImport);
    }

    /// <summary>
    /// Counts case-sensitive occurrences of "SQLCODE", or of "error" for version 9; output with two
    /// SQLCODE lines gives 2. Each pass removes the first occurrence and searches again.
    /// </summary>
    int GetErrorCount(string importResults)
    {
        string errSyntax = "SQLCODE";
        if (SAVersion == 9)
            errSyntax = "error";
        int errCount = 0;
        while (importResults.IndexOf(errSyntax) != -1)
        {
            importResults = importResults.Remove(importResults.IndexOf(errSyntax), errSyntax.Length);
            errCount++;
        }
        return errCount;
    }

    /// <summary>
    /// Posts AddNewInfo so the new row is added on the UI thread before the script runs. It always
    /// returns 0.
    /// </summary>
    int BeforeDoOneFile(string item)
    {
        lock (this)
        {
            DelegateFunc f = delegate()
            {
                 AddNewInfo(item);
            };
            BeginInvoke(f);
        }
        return 0;
    }

    /// <summary>
    /// Builds the dbisql arguments with -c and a quoted connection string, UTF-16 code page,
    /// -onerror continue and the quoted script path. Server srv1, user u, password p, database demo
    /// and file C:\rec\t1.sql give -c -codepage UTF-16 "ENG=srv1;UID=u;PWD=p;DBN=demo"  -onerror
    /// continue "C:\rec\t1.sql".
    /// </summary>
    string ExecuteOneFile(string fileName)
    {
        string cmd = String.Format(@"-c -codepage UTF-16 ""ENG={0};UID={1};PWD={2};DBN={3}""  -onerror continue ""{4}""", EscapeArg(Server), EscapeArg(DbUser), EscapeArg(DbPass), EscapeArg(DBN), EscapeArg(fileName));
        string resulString = RunDBisql(cmd);
        return resulString;
    }

    /// <summary>
    /// Reads standard output to the end before WaitForExit, because waiting first could block both
    /// processes once the output pipe fills. Only standard output is captured and it is returned
    /// whole. UseShellExecute is false so the stream can be redirected.
    /// </summary>
    string RunDBisql(string args)
    {
        string results = "";

        Process dbiSql = new Process();
        dbiSql.StartInfo.FileName = DbisqlPath;  
        dbiSql.StartInfo.CreateNoWindow = true;
        dbiSql.StartInfo.Arguments = args;
        dbiSql.StartInfo.RedirectStandardOutput = true;
        dbiSql.StartInfo.UseShellExecute = false;
        dbiSql.Start();
        StreamReader sr = dbiSql.StandardOutput;
        results = sr.ReadToEnd();
        dbiSql.WaitForExit();
        return results;
    }

    void proc_OutputDataReceived(object sender, DataReceivedEventArgs e)
    {
        lastDbiSqlOutput = e.Data;
    }

    /// <summary>
    /// Adds a row for the script with "..." after its name, the executing status and an empty error
    /// column. SetInfo later fills the last row.
    /// </summary>
    int AddNewInfo(string item)
    {
        ListViewItem newitem = pReport_lvScripts.Items.Add(item + "...");
        pReport_lvScripts.Items[newitem.Index].SubItems.Add(SelteraResources.Wizard.SarExecuting);
        pReport_lvScripts.Items[newitem.Index].SubItems.Add("");
        pReport_lvScripts.EnsureVisible(newitem.Index);
        return 0;
    }

    /// <summary>
    /// Only the checked state acts; unchecking is handled by the secure-login handler enabling the
    /// boxes.
    /// </summary>
    void pLogin_rTrustedAuth_CheckedChanged(object sender, System.EventArgs e)
    {
        if (pLogin_rTrustedAuth.Checked == true)
        {
            pLogin_tLogin.Enabled = false;
            pLogin_tPassword.Enabled = false;
        }
    }

    /// <summary>
    /// Entering the login or password box selects secure login, which enables both boxes through
    /// pLogin_rSecureAuth_CheckedChanged.
    /// </summary>
    void pLogin_tLogin_Enter(object sender, System.EventArgs e)
    {
        pLogin_rSecureAuth.Checked = true;
    }

    void pLogin_tPassword_Enter(object sender, System.EventArgs e)
    {
        pLogin_rSecureAuth.Checked = true;
    }

    private void pLogin_rSecureAuth_CheckedChanged(object sender, System.EventArgs e)
    {
        if (pLogin_rSecureAuth.Checked == true)
        {
            pLogin_tLogin.Enabled = true;
            pLogin_tPassword.Enabled = true;
        }
    }

    /// <summary>
    /// Keeping the current database disables every control for file, log and page size.
    /// pDatabase_rCreate_CheckedChanged enables them again.
    /// </summary>
    private void pDatabase_rSave_CheckedChanged(object sender, System.EventArgs e)
    {
        if (pDatabase_rSave.Checked == true)
        {
            pDatabase_cbPageSize.Enabled = false;
            pDatabase_tDBFile.Enabled = false;
            pDatabase_tDBLog.Enabled = false;
            pDatabase_bDBFile_browse.Enabled = false;
            pDatabase_bDBLog_browse.Enabled = false;
        }
    }

    private void pDatabase_rCreate_CheckedChanged(object sender, System.EventArgs e)
    {
        if (pDatabase_rCreate.Checked == true)
        {
            pDatabase_cbPageSize.Enabled = true;
            pDatabase_tDBFile.Enabled = true;
            pDatabase_tDBLog.Enabled = true;
            pDatabase_bDBFile_browse.Enabled = true;
            pDatabase_bDBLog_browse.Enabled = true;
        }
    }

    /// <summary>
    /// OverwritePrompt is off because the dialog only picks a name for CREATE DATABASE; nothing is
    /// written here.
    /// </summary>
    private void pDatabase_bDBFile_browse_Click(object sender, System.EventArgs e)
    {
        SaveFileDialog saveFileDialog = new SaveFileDialog();
        saveFileDialog.DefaultExt = SAR_DBFilesDefExtansion;
        saveFileDialog.Filter = SAR_DBFilesFilter;
        saveFileDialog.OverwritePrompt = false;
        DialogResult res = saveFileDialog.ShowDialog();

        if (res == DialogResult.OK)
        {
            pDatabase_tDBFile.Text = saveFileDialog.FileName;
        }
    }

    private void pDatabase_bDBLog_browse_Click(object sender, EventArgs e)
    {
        SaveFileDialog saveFileDialog = new SaveFileDialog();
        saveFileDialog.DefaultExt = SAR_LogFilesDefExtansion;
        saveFileDialog.Filter = SAR_LogFilesFilter;
        saveFileDialog.OverwritePrompt = false;
        DialogResult res = saveFileDialog.ShowDialog();

        if (res == DialogResult.OK)
        {
            pDatabase_tDBLog.Text = saveFileDialog.FileName;
        }
    }

    /// <summary>
    /// Opens the activated script, joining its row text to ScriptsRoot just as ThreadProcExec does.
    /// </summary>
    void pScripts_lvScripts_ItemActivate(object sender, System.EventArgs e)
    {
        ListViewItem item = pScripts_lvScripts.FocusedItem;
        if (item != null)
        {
            string filePath = ScriptsRoot + item.Text;
            ShowScript(filePath);
        }
    }

    /// <summary>
    /// Log fine browse routine
    /// </summary>
    /// <param name="sender">object providing event</param>
    /// <param name="e">event arguments</param>
    private void pCheck_bLog_browse_Click(object sender, System.EventArgs e)
    {
        // Suggests the default log name and .log extension, and stores the choice in both the log
        // box and LogPath.
        SaveFileDialog saveFileDialog = new SaveFileDialog();
        saveFileDialog.DefaultExt = SAR_ExecDefLogExtansion;
        saveFileDialog.Filter = SAR_ExecLogFilesFilter;
        saveFileDialog.OverwritePrompt = false;
        saveFileDialog.FileName = SAR_ExecDefLogName;
        DialogResult res = saveFileDialog.ShowDialog();

        if (res == DialogResult.OK)
        {
            pScripts_tLog.Text = saveFileDialog.FileName;
            LogPath = saveFileDialog.FileName;
        }
    }

    /// <summary>
    /// During a run it asks for confirmation and, on Yes, sets TerminateImport, which takes effect
    /// after the current script. It always detaches the post-show handler of the script list page
    /// if that page exists.
    /// </summary>
    private void bCancel_Click(object sender, System.EventArgs e)
    {
        if (wizard == null)
            return;

        if (wizard.status == Wizard.Status.Executing)
        {
            string confCancelBody = inst.Resource("App/Resources/ui/Wizard/Cancel/Exec/MessageBody/Text", "Are you sure to cancel?");
            string confCancelCaption = inst.Resource("App/Resources/ui/Wizard/Cancel/Exec/MessageCaption/Text", "Confirm ");
            DialogResult result = MessageBox.Show(confCancelBody, confCancelCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                inst.Log(Installation.LogType.info, "sar_exec. bCancel_Click: Attempt to terminate");
                TerminateImport = true;
            }
        }
        Wizard.Page sPage = wizard.GetPage(pScriptList);
        if (sPage != null)
        {
            sPage.post_show_deleg -= PerfomPostShowScriptsEvents;
        }
    }

    /// <summary>
    /// Posts OnEndExecuting to the UI thread and returns 0 at once.
    /// </summary>
    int CallEndExecuting(bool showImportErrorMessage)
    {
        lock (this)
        {
            DelegateFunc f = delegate()
            {
                OnEndExecuting(showImportErrorMessage);
            };
            BeginInvoke(f);
        }
        return 0;
    }

    /// <summary>
    /// Runs on the UI thread after the loop. It shows the log link, fills both bars, writes the
    /// closing line and closes the writer, so later LogWrite calls are swallowed. It shows the
    /// import-errors warning once if any script reported errors, then marks the wizard finished.
    /// </summary>
    int OnEndExecuting(bool showImportErrorMessage)
    {
        ShowLogLink(true);
        pReport_prCurrent.Value = 100;
        pReport_prTotal.Value = relPaths.Count;

        LogWrite("IMPORT ENDS", "");
        LogWriter.Close();
        if (showImportErrorMessage == true)
        {
            if (pExec_ImportErrorsMessage == null)
            {
                pExec_ImportErrorsMessage = wizard.currentpage.AddMessage(Wizard.Page.Message.Type.Warning, ImportErrorsMessageText);
                wizard.Draw();
            }
        }
        wizard.status = Wizard.Status.Success;
        wizard.Result.Ended = true;
        wizard.status = Wizard.Status.Success;
        wizard.OnProcessingComplete();
        return 0;
    }

    /// <summary>
    /// Posts SetInfo with the script's name and error count. It always returns 0.
    /// </summary>
    int OnDoOneFile(string sItem, int errorsCount)
    {
        lock (this)
        {
            DelegateFunc f = new DelegateFunc(delegate()
            {
                SetInfo(sItem, errorsCount);
            });
            BeginInvoke(f);
        }
        return 0;
    }

    /// <summary>
    /// Updates the last row of the report list, which AddNewInfo added for the same script. Posted
    /// callbacks run in the order they were posted, so that row belongs to this script.
    /// </summary>
    public void SetInfo(string sItem, int errorsCount)
    {
        ListViewItem newitem = pReport_lvScripts.Items[pReport_lvScripts.Items.Count - 1];
        pReport_lvScripts.Items[newitem.Index].SubItems[0].Text = string.Format("{0}", sItem);
        pReport_lvScripts.Items[newitem.Index].SubItems[1].Text = SelteraResources.Wizard.SarDone;
        pReport_lvScripts.Items[newitem.Index].SubItems[2].Text = string.Format("{0}", errorsCount);

        pReport_prCurrent.Value = 0;
        pReport_prTotal.PerformStep();

        pReport_lvScripts.EnsureVisible(newitem.Index);
        // Shows rows listed so far against total scripts, for example "Total progress (3/10):".
        pReport_lTotal.Text = string.Format(pExec_ImportProgressText, pReport_lvScripts.Items.Count, relPaths.Count);
        // Places the bar 6 px after the label and stretches it to the list's right edge: a label
        // at 14 with width 116 puts the bar at 136.
        pReport_prTotal.Left = pReport_lTotal.Left + pReport_lTotal.Width + 6;
        pReport_prTotal.Width = pReport_lvScripts.Width - (pReport_prTotal.Left - pReport_lvScripts.Left);
    }

    /// <summary>
    /// On the report page, Next only marks the page valid and raises Click on bCancel.
    /// </summary>
    void pExec_bNext_Click(object sender, EventArgs e)
    {
        if (wizard.currentpage.controls != pReport)
            return;
        wizard.currentpage.valid = true;
        this.InvokeOnClick(bCancel, new System.EventArgs());
        inst.Log(Installation.LogType.info, "msr_exec. pExec_bNext_Click");
    }

    /// <summary>
    /// The help file is the product folder plus the current product name with .chm; "C:\App" gets a
    /// backslash first, giving C:\App\&lt;product&gt;.chm. On the script list page the topic
    /// depends on whether the path box is enabled; other pages use the base ShowHelp with the page
    /// number.
    /// </summary>
    private void bHelp_Click(object sender, EventArgs e)
    {
        string helpPath = "";

        helpPath = inst.ProductPath();
        if (!helpPath.EndsWith("\\"))
        {
            helpPath += '\\';
        }

        string chm = inst.CurrentProduct + ".chm";
        helpPath += chm;

        if (wizard.currentpage.controls == pScriptList)
        {
            if (pScriptList_tScriptListPath.Enabled == false)
            {
                inst.Log(Installation.LogType.info, "Start Help Page:runtimeerror.html");
                string runtimeHelperrorURL = string.Format("runtimeerror.html");
                Help.ShowHelp(this, helpPath, HelpNavigator.Topic, runtimeHelperrorURL);
            }
            else
            {
                inst.Log(Installation.LogType.info, "Start Help Page:scripts.html");
                string scriptsHelpURL = string.Format("scripts.html");
                Help.ShowHelp(this, helpPath, HelpNavigator.Topic, scriptsHelpURL);
            }
        }
        else
        {
            ShowHelp(wizard.currentpage.number, "sar");
        }
    }

    /// <summary>
    /// Requires first a chosen folder and then a known version. Each failure adds its message once
    /// and keeps the page invalid; success clears both messages and marks the page valid.
    /// </summary>
    private void pInstallationPath_bNext_Click(object sender, EventArgs e)
    {
        if (wizard.currentpage.controls != pInstallationPath)
            return;

        if (string.IsNullOrEmpty(SAPath) )
        {
            if (pInstallationPath_EmptyPathMessage == null)
            {
                pInstallationPath_EmptyPathMessage = wizard.currentpage.AddMessage(Wizard.Page.Message.Type.Error, SAR_PathNotSelectedText);
                wizard.Draw();
            }
            wizard.currentpage.valid = false;
            return;
        }
        else
        {
            wizard.currentpage.RemoveMessage(pInstallationPath_EmptyPathMessage);
            pInstallationPath_EmptyPathMessage = null;
        }

        if (SAVersion == 0)
        {
            if(pInstallationPath_NoSAVersion == null)
            {
                pInstallationPath_NoSAVersion =  wizard.currentpage.AddMessage(Wizard.Page.Message.Type.Error, SAR_NoVersion);
                wizard.Draw();
            }
            wizard.currentpage.valid = false;
            return;
        }
        else
        {
            if (pInstallationPath_NoSAVersion != null)
            {
                wizard.currentpage.RemoveMessage(pInstallationPath_NoSAVersion);
                pInstallationPath_NoSAVersion = null;
            }
            wizard.currentpage.valid = true;
        }

        inst.Log(Installation.LogType.info, "Sar_Exec. pInstallationPath_bNext_Click");
    }

    void pInstallationPath_bBrowse_Click(object sender, EventArgs e)
    {
        inst.Log(Installation.LogType.info, "Sar_EXEC. pInstallationPath_bBrowse_Click");
        GetSAVersionFromUser();
    }

    /// <summary>
    /// SAPath comes from the folder dialog. h\asaodbc.h sets version 9, otherwise h\odbc.h sets
    /// version 10; with neither file, SAVersion keeps its old value, which may be 0. The driver
    /// name and dbisql path are then worked out again. It returns true only when the user pressed
    /// OK.
    /// </summary>
    bool GetSAVersionFromUser()
    {
        bool result = false;
        FolderBrowserDialog browseFolderDialog = new FolderBrowserDialog();
        browseFolderDialog.Description = SAR_SAPathBrowseDesc;
        if(browseFolderDialog.ShowDialog() == DialogResult.OK)
        {
            SAPath = browseFolderDialog.SelectedPath;
            pInstallationPath_tInstPath.Text = SAPath;
            //NOTE: if user wants to see errors he will click next button
            if (File.Exists(SAPath + "\\h\\asaodbc.h")) { SAVersion = 9;}
            else if (File.Exists(SAPath + "\\h\\odbc.h")) { SAVersion = 10; }
            DetectDbDriver();
            DbisqlPath = GetDbisqlPath();
            result = true;
        }
        return result;
    }

/// <summary>
/// Opens Explorer on the log folder, not on the log file.
/// </summary>
private void pExec_lnkLog_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
{
    string path = LogRoot;
    Process myProcess = new Process();
    myProcess.StartInfo.FileName = "explorer";
    myProcess.StartInfo.Arguments = path;
    myProcess.Start();

}

/// <summary>
/// Switching the tooltip off and on again resets it each time the pointer enters the link.
/// </summary>
private void pExec_lnkLog_MouseEnter(object sender, EventArgs e)
{
    ToolTipLog.Active = false;
    ToolTipLog.Active = true;
}

    /// <summary>
    /// Starts in the folder from inst.GetLogFolder when that folder exists, and stores the chosen
    /// file in the log box and LogPath.
    /// </summary>
    private void pScripts_bBrowseLog_Click(object sender, System.EventArgs e)
    {
        SaveFileDialog saveFileDialog1 = new SaveFileDialog();
        saveFileDialog1.Filter = SAR_ExecLogFilesFilter;
        saveFileDialog1.FileName = "";

        string defaultlogdir = inst.GetLogFolder();
        if (Directory.Exists(defaultlogdir))
            saveFileDialog1.InitialDirectory = defaultlogdir;

        if (DialogResult.OK == saveFileDialog1.ShowDialog())
        {
            pScripts_tLog.Text = saveFileDialog1.FileName;
            LogPath = saveFileDialog1.FileName;
        }
    }

    #region initialization methods

    /// <summary>
    /// Applies per-language layout overrides on top of the designer layout. "cn" and any code not
    /// listed keep the designer layout unchanged.
    /// </summary>
    void InitializeControls(string language)
    {
        switch (language)
        {
            case "cn":
                break;

            case "de":
                InitializeComponentGerman();
                break;

            case "fr":
                InitializeComponentFrench();
                break;

            case "it":
                InitializeComponentItalian();
                break;

            case "es":
                InitializeComponentSpanish();
                break;

            case "pt":
                InitializeComponentPortuguese();
                break;
        }
    }

    #endregion

    #region Auto-generated code
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Disposes the designer container only when called from Dispose, not from a finalizer.
        if (disposing && (components != null)) components.Dispose();
        base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    void InitializeComponent()
    {
        this.pLogin_tDatabase = new System.Windows.Forms.TextBox();
        this.label4 = new System.Windows.Forms.Label();
        this.pDatabase_cbPageSize = new System.Windows.Forms.ComboBox();
        this.label3 = new System.Windows.Forms.Label();
        this.pDatabase_lPageSize = new System.Windows.Forms.Label();
        this.label6 = new System.Windows.Forms.Label();
        this.pExec_lvScripts_Header3 = new System.Windows.Forms.ColumnHeader();
        this.pFooter.SuspendLayout();
        this.pScriptList.SuspendLayout();
        this.pInstallationPath.SuspendLayout();
        this.pLogin.SuspendLayout();
        this.pDatabase.SuspendLayout();
        this.pScripts.SuspendLayout();
        this.pReport.SuspendLayout();
        this.SuspendLayout();
        // 
        // pLogin
        // 
        this.pLogin.Controls.Add(this.pLogin_tDatabase);
        this.pLogin.Controls.Add(this.label4);
        this.pLogin.Location = new System.Drawing.Point(11, 426);
        this.pLogin.TabIndex = 1;
        this.pLogin.Controls.SetChildIndex(this.pLogin_lPassword, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_lLogin, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_tLogin, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_tPassword, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_rSecureAuth, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_rTrustedAuth, 0);
        this.pLogin.Controls.SetChildIndex(this.label4, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_lAuth, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_tServer, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_cbServers, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_tDatabase, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_lServer, 0);
        // 
        // pLogin_lPassword
        // 
        this.pLogin_lPassword.Location = new System.Drawing.Point(57, 177);
        this.pLogin_lPassword.TabIndex = 14;
        // 
        // pLogin_lLogin
        // 
        this.pLogin_lLogin.Location = new System.Drawing.Point(52, 153);
        this.pLogin_lLogin.TabIndex = 12;
        // 
        // pLogin_lAuth
        // 
        this.pLogin_lAuth.Location = new System.Drawing.Point(15, 93);
        this.pLogin_lAuth.TabIndex = 9;
        // 
        // pLogin_lServer
        // 
        this.pLogin_lServer.Location = new System.Drawing.Point(13, 9);
        this.pLogin_lServer.Size = new System.Drawing.Size(329, 13);
        this.pLogin_lServer.Text = "&Enter the name of SQL Anywhere Server to load recovered data into";
        // 
        // pLogin_rSecureAuth
        // 
        this.pLogin_rSecureAuth.Location = new System.Drawing.Point(18, 129);
        this.pLogin_rSecureAuth.Size = new System.Drawing.Size(147, 17);
        this.pLogin_rSecureAuth.TabIndex = 11;
        this.pLogin_rSecureAuth.Text = "&Supply User ID/Password";
        this.pLogin_rSecureAuth.CheckedChanged += new System.EventHandler(this.pLogin_rSecureAuth_CheckedChanged);
        // 
        // pLogin_rTrustedAuth
        // 
        this.pLogin_rTrustedAuth.Location = new System.Drawing.Point(18, 110);
        this.pLogin_rTrustedAuth.Size = new System.Drawing.Size(119, 17);
        this.pLogin_rTrustedAuth.TabIndex = 10;
        this.pLogin_rTrustedAuth.Text = "Use &integrated login";
        this.pLogin_rTrustedAuth.CheckedChanged += new System.EventHandler(this.pLogin_rTrustedAuth_CheckedChanged);
        // 
        // pLogin_cbServers
        // 
        this.pLogin_cbServers.Location = new System.Drawing.Point(17, 274);
        this.pLogin_cbServers.Visible = false;
        // 
        // pLogin_tPassword
        // 
        this.pLogin_tPassword.Location = new System.Drawing.Point(120, 177);
        this.pLogin_tPassword.TabIndex = 15;
        this.pLogin_tPassword.Enter += new System.EventHandler(this.pLogin_tPassword_Enter);
        // 
        // pLogin_tLogin
        // 
        this.pLogin_tLogin.Location = new System.Drawing.Point(120, 150);
        this.pLogin_tLogin.TabIndex = 13;
        // 
        // pLogin_tServer
        // 
        this.pLogin_tServer.Location = new System.Drawing.Point(34, 27);
        this.pLogin_tServer.Size = new System.Drawing.Size(461, 20);
        // 
        // pDatabase
        // 
        this.pDatabase.Controls.Add(this.label3);
        this.pDatabase.Controls.Add(this.pDatabase_lPageSize);
        this.pDatabase.Controls.Add(this.pDatabase_cbPageSize);
        this.pDatabase.Location = new System.Drawing.Point(560, 426);
        this.pDatabase.Size = new System.Drawing.Size(570, 312);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_bDBLog_browse, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_bDBFile_browse, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_lDatabaseLog, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_tDBFile, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_cbPageSize, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_tDBLog, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_lPageSize, 0);
        this.pDatabase.Controls.SetChildIndex(this.label3, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_lDatabaseFile, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_rCreate, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_lDatabaseName, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_bRefresh, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_cbDatabases, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_tDBName, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_rSave, 0);
        // 
        // pDatabase_rSave
        // 
        this.pDatabase_rSave.Size = new System.Drawing.Size(228, 17);
        this.pDatabase_rSave.Text = "Save recovered data into current database";
        // 
        // pDatabase_rCreate
        // 
        this.pDatabase_rCreate.Location = new System.Drawing.Point(16, 34);
        // 
        // pScripts_bBrowseLog
        // 
        this.pScripts_bBrowseLog.Click += new System.EventHandler(this.pScripts_bBrowseLog_Click);
        // 
        // pScripts_tLog
        // 
        this.pScripts_tLog.Text = "sar_exec.log";
        // 
        // pDatabase_bRefresh
        // 
        this.pDatabase_bRefresh.Location = new System.Drawing.Point(457, 274);
        this.pDatabase_bRefresh.Visible = false;
        // 
        // pDatabase_cbDatabases
        // 
        this.pDatabase_cbDatabases.Location = new System.Drawing.Point(16, 276);
        this.pDatabase_cbDatabases.Size = new System.Drawing.Size(435, 21);
        this.pDatabase_cbDatabases.Visible = false;
        // 
        // pDatabase_tDBLog
        // 
        this.pDatabase_tDBLog.Location = new System.Drawing.Point(124, 80);
        this.pDatabase_tDBLog.Size = new System.Drawing.Size(357, 20);
        // 
        // pDatabase_tDBFile
        // 
        this.pDatabase_tDBFile.Location = new System.Drawing.Point(124, 54);
        this.pDatabase_tDBFile.Size = new System.Drawing.Size(357, 20);
        // 
        // pDatabase_tDBName
        // 
        this.pDatabase_tDBName.Location = new System.Drawing.Point(105, 241);
        this.pDatabase_tDBName.Size = new System.Drawing.Size(346, 20);
        this.pDatabase_tDBName.Visible = false;
        // 
        // pDatabase_lDatabaseLog
        // 
        this.pDatabase_lDatabaseLog.Location = new System.Drawing.Point(45, 84);
        this.pDatabase_lDatabaseLog.Size = new System.Drawing.Size(73, 13);
        this.pDatabase_lDatabaseLog.Text = "Database log:";
        // 
        // pDatabase_lDatabaseFile
        // 
        this.pDatabase_lDatabaseFile.Location = new System.Drawing.Point(46, 57);
        //
        // pDatabase_lDatabaseName
        // 
        this.pDatabase_lDatabaseName.Location = new System.Drawing.Point(14, 244);
        this.pDatabase_lDatabaseName.Visible = false;
        // 
        // pDatabase_bDBFile_browse
        // 
        this.pDatabase_bDBFile_browse.Location = new System.Drawing.Point(490, 52);
        this.pDatabase_bDBFile_browse.Click += new System.EventHandler(this.pDatabase_bDBFile_browse_Click);
        // 
        // pDatabase_bDBLog_browse
        // 
        this.pDatabase_bDBLog_browse.Location = new System.Drawing.Point(490, 78);
        this.pDatabase_bDBLog_browse.Click += new System.EventHandler(this.pDatabase_bDBLog_browse_Click);
        // 
        // pReport_prTotal
        // 
        this.pReport_prTotal.Location = new System.Drawing.Point(63, 283);
        this.pReport_prTotal.Size = new System.Drawing.Size(434, 18);
        // 
        // pReport_lTotal
        // 
        this.pReport_lTotal.Location = new System.Drawing.Point(14, 286);
        // 
        // pReport_prCurrent
        // 
        this.pReport_prCurrent.Visible = false;
        // 
        // pReport_lCurrent
        // 
        this.pReport_lCurrent.Visible = false;
        // 
        // pReport_lvScripts
        // 
        this.pReport_lvScripts.Size = new System.Drawing.Size(481, 250);
        // 
        // pReport_lnkLog
        // 
        this.pReport_lnkLog.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.pExec_lnkLog_LinkClicked);
        // 
        // pLogin_tDatabase
        // 
        this.pLogin_tDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.pLogin_tDatabase.Location = new System.Drawing.Point(33, 70);
        this.pLogin_tDatabase.Name = "pLogin_tDatabase";
        this.pLogin_tDatabase.Size = new System.Drawing.Size(462, 20);
        this.pLogin_tDatabase.TabIndex = 8;
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Location = new System.Drawing.Point(13, 52);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(222, 13);
        this.label4.TabIndex = 7;
        this.label4.Text = "Enter the name of the &database to connect to";  
        // 
        // pDatabase_cbPageSize
        // 
        this.pDatabase_cbPageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.pDatabase_cbPageSize.FormattingEnabled = true;
        this.pDatabase_cbPageSize.Items.AddRange(new object[] {
            "2048",
            "4096",
            "8192",
            "16384",
            "32768"});
        this.pDatabase_cbPageSize.Location = new System.Drawing.Point(124, 106);
        this.pDatabase_cbPageSize.Name = "pDatabase_cbPageSize";
        this.pDatabase_cbPageSize.Size = new System.Drawing.Size(88, 21);
        this.pDatabase_cbPageSize.TabIndex = 18;
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(214, 110);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(32, 13);
        this.label3.TabIndex = 14;
        this.label3.Text = "bytes";
        // 
        // pDatabase_lPageSize
        // 
        this.pDatabase_lPageSize.AutoSize = true;
        this.pDatabase_lPageSize.Location = new System.Drawing.Point(60, 109);
        this.pDatabase_lPageSize.Name = "pDatabase_lPageSize";
        this.pDatabase_lPageSize.Size = new System.Drawing.Size(58, 13);
        this.pDatabase_lPageSize.TabIndex = 17;
        this.pDatabase_lPageSize.Text = "&Page Size:";
        // 
        // label6
        // 
        this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.label6.AutoSize = true;
        this.label6.Location = new System.Drawing.Point(12, 283);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(49, 13);
        this.label6.TabIndex = 11;
        this.label6.Text = "&Error log:";
        // 
        // pExec_lvScripts_Header3
        // 
        this.pExec_lvScripts_Header3.Text = "Errors";
        this.pExec_lvScripts_Header3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // sar_panels
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Name = "sar_panels";
        this.Size = new System.Drawing.Size(1173, 1390);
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

    #region InitializeComponent locale

    /// <summary>
    /// Repeats the designer layout for German and changes positions, sizes and label texts so the
    /// longer labels fit.
    /// </summary>
    void InitializeComponentGerman()
    {
        this.pLogin.Location = new System.Drawing.Point(11, 426);
        this.pLogin.TabIndex = 1;
        // Each SetChildIndex(x, 0) moves x to the front, so the control in the last call ends up
        // frontmost in the panel.
        this.pLogin.Controls.SetChildIndex(this.pLogin_lPassword, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_lLogin, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_tLogin, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_tPassword, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_rSecureAuth, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_rTrustedAuth, 0);
        this.pLogin.Controls.SetChildIndex(this.label4, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_lAuth, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_tServer, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_cbServers, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_tDatabase, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_lServer, 0);
        // 
        // pLogin_lPassword
        // 
        this.pLogin_lPassword.Location = new System.Drawing.Point(74, 177);
        this.pLogin_lPassword.TabIndex = 14;
        // 
        // pLogin_lLogin
        // 
        this.pLogin_lLogin.Location = new System.Drawing.Point(52, 153);
        // The label spans 52 + 78 = 130 px, leaving a 6 px gap before the login box at 136.
        this.pLogin_lLogin.Size = new System.Drawing.Size(78, 13);
        this.pLogin_lLogin.TabIndex = 12;
        this.pLogin_lLogin.Text = "Benutzername:";
        // 
        // pLogin_lAuth
        // 
        this.pLogin_lAuth.Location = new System.Drawing.Point(15, 93);
        this.pLogin_lAuth.TabIndex = 9;
        // 
        // pLogin_lServer
        // 
        this.pLogin_lServer.Location = new System.Drawing.Point(13, 9);
        this.pLogin_lServer.Size = new System.Drawing.Size(329, 13);
        this.pLogin_lServer.Text = "&Enter the name of SQL Anywhere Server to load recovered data into";
        // 
        // pLogin_rSecureAuth
        // 
        this.pLogin_rSecureAuth.Location = new System.Drawing.Point(18, 129);
        this.pLogin_rSecureAuth.Size = new System.Drawing.Size(147, 17);
        this.pLogin_rSecureAuth.TabIndex = 11;
        this.pLogin_rSecureAuth.Text = "&Supply User ID/Password";
        // 
        // pLogin_rTrustedAuth
        // 
        this.pLogin_rTrustedAuth.Location = new System.Drawing.Point(18, 110);
        this.pLogin_rTrustedAuth.Size = new System.Drawing.Size(119, 17);
        this.pLogin_rTrustedAuth.TabIndex = 10;
        this.pLogin_rTrustedAuth.Text = "Use &integrated login";
        // 
        // pLogin_cbServers
        // 
        this.pLogin_cbServers.Location = new System.Drawing.Point(17, 274);
        this.pLogin_cbServers.Visible = false;
        // 
        // pLogin_tPassword
        // 
        this.pLogin_tPassword.Location = new System.Drawing.Point(136, 177);
        // Password and login boxes move to 136 and are 306 wide, so both end at 442.
        this.pLogin_tPassword.Size = new System.Drawing.Size(306, 20);
        this.pLogin_tPassword.TabIndex = 15;
        // 
        // pLogin_tLogin
        // 
        this.pLogin_tLogin.Location = new System.Drawing.Point(136, 150);
        this.pLogin_tLogin.Size = new System.Drawing.Size(306, 20);
        this.pLogin_tLogin.TabIndex = 13;
        // 
        // pLogin_tServer
        // 
        this.pLogin_tServer.Location = new System.Drawing.Point(34, 27);
        this.pLogin_tServer.Size = new System.Drawing.Size(461, 20);
        // 
        // pDatabase
        // 
        this.pDatabase.Location = new System.Drawing.Point(560, 426);
        // The z-order of the database page is set again in a German-specific sequence, with
        // pDatabase_rSave frontmost.
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_lPageSize, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_lDatabaseLog, 0);
        this.pDatabase.Controls.SetChildIndex(this.label3, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_cbPageSize, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_bDBLog_browse, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_bDBFile_browse, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_tDBFile, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_tDBLog, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_lDatabaseFile, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_rCreate, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_lDatabaseName, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_bRefresh, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_cbDatabases, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_tDBName, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_rSave, 0);
        // 
        // pDatabase_rSave
        // 
        this.pDatabase_rSave.Size = new System.Drawing.Size(228, 17);
        this.pDatabase_rSave.Text = "Save recovered data into current database";
        // 
        // pDatabase_rCreate
        // 
        this.pDatabase_rCreate.Location = new System.Drawing.Point(16, 34);
        // 
        // pScripts_tLog
        // 
        this.pScripts_tLog.Location = new System.Drawing.Point(77, 283);
        // 77 + 383 = 460, so the log box keeps the right edge at 460 that every locale layout
        // uses.
        this.pScripts_tLog.Size = new System.Drawing.Size(383, 20);
        this.pScripts_tLog.Text = "sar_exec.log";
        // 
        // pScripts_lLogPath
        // 
        this.pScripts_lLogPath.Size = new System.Drawing.Size(60, 13);
        this.pScripts_lLogPath.Text = "Fehler Log:";
        // 
        // pDatabase_bRefresh
        // 
        this.pDatabase_bRefresh.Location = new System.Drawing.Point(399, 274);
        this.pDatabase_bRefresh.Visible = false;
        // 
        // pDatabase_cbDatabases
        // 
        this.pDatabase_cbDatabases.Location = new System.Drawing.Point(16, 276);
        this.pDatabase_cbDatabases.Visible = false;
        // 
        // pDatabase_tDBLog
        // 
        this.pDatabase_tDBLog.Location = new System.Drawing.Point(138, 80);
        this.pDatabase_tDBLog.Size = new System.Drawing.Size(316, 20);
        // 
        // pDatabase_tDBFile
        // 
        this.pDatabase_tDBFile.Location = new System.Drawing.Point(138, 54);
        // The file and log boxes span 138 + 316 = 454, leaving 6 px before the browse buttons
        // moved to 460.
        this.pDatabase_tDBFile.Size = new System.Drawing.Size(316, 20);
        // 
        // pDatabase_tDBName
        // 
        this.pDatabase_tDBName.Location = new System.Drawing.Point(105, 241);
        this.pDatabase_tDBName.Visible = false;
        // 
        // pDatabase_lDatabaseLog
        // 
        this.pDatabase_lDatabaseLog.Location = new System.Drawing.Point(50, 83);
        this.pDatabase_lDatabaseLog.Size = new System.Drawing.Size(87, 13);
        this.pDatabase_lDatabaseLog.Text = "Datenbank Log: ";
        // 
        // pDatabase_lDatabaseFile
        // 
        this.pDatabase_lDatabaseFile.Location = new System.Drawing.Point(43, 57);
        // The label spans 43 + 94 = 137 and ends just before the box at 138.
        this.pDatabase_lDatabaseFile.Size = new System.Drawing.Size(94, 13);
        this.pDatabase_lDatabaseFile.Text = "Datenbank Datei: ";
        // 
        // pDatabase_lDatabaseName
        // 
        this.pDatabase_lDatabaseName.Location = new System.Drawing.Point(14, 244);
        this.pDatabase_lDatabaseName.Visible = false;
        // 
        // pDatabase_bDBFile_browse
        // 
        this.pDatabase_bDBFile_browse.Location = new System.Drawing.Point(460, 51);
        // 
        // pDatabase_bDBLog_browse
        // 
        this.pDatabase_bDBLog_browse.Location = new System.Drawing.Point(460, 77);
        // 
        // pReport_prTotal
        // 
        this.pReport_prTotal.Location = new System.Drawing.Point(136, 283);
        // 136 + 361 = 497, the same right edge as the designer's 63 + 434.
        this.pReport_prTotal.Size = new System.Drawing.Size(361, 18);
        // 
        // pReport_lTotal
        // 
        this.pReport_lTotal.Location = new System.Drawing.Point(14, 286);
        // The label spans 14 + 116 = 130; the bar at 136 gives the same 6 px gap that SetInfo uses
        // when it lays the bar out again.
        this.pReport_lTotal.Size = new System.Drawing.Size(116, 13);
        this.pReport_lTotal.Text = "Insgesamt Fortschritte: ";
        // 
        // pReport_prCurrent
        // 
        this.pReport_prCurrent.Visible = false;
        // 
        // pReport_lCurrent
        // 
        this.pReport_lCurrent.Visible = false;
        // 
        // pReport_lvScripts
        // 
        this.pReport_lvScripts.Size = new System.Drawing.Size(481, 250);

        this.pLogin_tDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
        this.pLogin_tDatabase.Location = new System.Drawing.Point(33, 70);
        this.pLogin_tDatabase.Name = "pLogin_tDatabase";
        this.pLogin_tDatabase.Size = new System.Drawing.Size(462, 20);
        this.pLogin_tDatabase.TabIndex = 8;

        this.label4.AutoSize = true;
        this.label4.Location = new System.Drawing.Point(13, 52);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(222, 13);
        this.label4.TabIndex = 7;
        this.label4.Text = "Enter the name of the &database to connect to";

        this.pDatabase_cbPageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.pDatabase_cbPageSize.FormattingEnabled = true;
        this.pDatabase_cbPageSize.Items.AddRange(new object[] {
            "2048",
            "4096",
            "8192",
            "16384",
            "32768"});
        // The combo spans 138 + 88 = 226, and the "bytes" label starts 2 px later at 228.
        this.pDatabase_cbPageSize.Location = new System.Drawing.Point(138, 106);
        this.pDatabase_cbPageSize.Name = "pDatabase_cbPageSize";
        this.pDatabase_cbPageSize.Size = new System.Drawing.Size(88, 21);
        this.pDatabase_cbPageSize.TabIndex = 18;
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(228, 110);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(32, 13);
        this.label3.TabIndex = 14;
        this.label3.Text = "bytes";
        this.pDatabase_lPageSize.AutoSize = true;
        this.pDatabase_lPageSize.Location = new System.Drawing.Point(62, 110);
        this.pDatabase_lPageSize.Name = "pDatabase_lPageSize";
        this.pDatabase_lPageSize.Size = new System.Drawing.Size(71, 13);
        this.pDatabase_lPageSize.TabIndex = 17;
        this.pDatabase_lPageSize.Text = "Seitengrösse:";

        this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.label6.AutoSize = true;
        this.label6.Location = new System.Drawing.Point(12, 283);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(49, 13);
        this.label6.TabIndex = 11;
        this.label6.Text = "&Error log:";
        // 
        // pExec_lvScripts_Header3
        // 
        this.pExec_lvScripts_Header3.Text = "Errors";
        this.pExec_lvScripts_Header3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    }

    /// <summary>
    /// French overrides: labels are widened and the text boxes moved right to fit the longer texts.
    /// </summary>
    void InitializeComponentFrench()
    {
        this.pLogin.Location = new System.Drawing.Point(11, 426);
        this.pLogin.TabIndex = 1;

        // The login labels are moved to the front in a different order from the other locales,
        // login label first.
        this.pLogin.Controls.SetChildIndex(this.pLogin_lLogin, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_lPassword, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_tLogin, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_tPassword, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_rSecureAuth, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_rTrustedAuth, 0);
        this.pLogin.Controls.SetChildIndex(this.label4, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_lAuth, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_tServer, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_cbServers, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_tDatabase, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_lServer, 0);
        // 
        // pLogin_lPassword
        // 
        this.pLogin_lPassword.Location = new System.Drawing.Point(56, 177);
        // The label spans 56 + 74 = 130, 6 px before the password box at 136.
        this.pLogin_lPassword.Size = new System.Drawing.Size(74, 13);
        this.pLogin_lPassword.TabIndex = 14;
        this.pLogin_lPassword.Text = "Mot de &passe:";
        // 
        // pLogin_lLogin
        // 
        this.pLogin_lLogin.Location = new System.Drawing.Point(43, 153);
        this.pLogin_lLogin.Size = new System.Drawing.Size(87, 13);
        this.pLogin_lLogin.TabIndex = 12;
        this.pLogin_lLogin.Text = "Nom d'&utilisateur:";
        // 
        // pLogin_lAuth
        // 
        this.pLogin_lAuth.Location = new System.Drawing.Point(15, 93);
        this.pLogin_lAuth.TabIndex = 9;
        // 
        // pLogin_lServer
        // 
        this.pLogin_lServer.Location = new System.Drawing.Point(13, 9);
        this.pLogin_lServer.Size = new System.Drawing.Size(329, 13);
        this.pLogin_lServer.Text = "&Enter the name of SQL Anywhere Server to load recovered data into";
        // 
        // pLogin_rSecureAuth
        // 
        this.pLogin_rSecureAuth.Location = new System.Drawing.Point(18, 129);
        this.pLogin_rSecureAuth.Size = new System.Drawing.Size(147, 17);
        this.pLogin_rSecureAuth.TabIndex = 11;
        this.pLogin_rSecureAuth.Text = "&Supply User ID/Password";
        // 
        // pLogin_rTrustedAuth
        // 
        this.pLogin_rTrustedAuth.Location = new System.Drawing.Point(18, 110);
        this.pLogin_rTrustedAuth.Size = new System.Drawing.Size(119, 17);
        this.pLogin_rTrustedAuth.TabIndex = 10;
        this.pLogin_rTrustedAuth.Text = "Use &integrated login";
        // 
        // pLogin_cbServers
        // 
        this.pLogin_cbServers.Location = new System.Drawing.Point(17, 274);
        this.pLogin_cbServers.Visible = false;
        // 
        // pLogin_tPassword
        // 
        this.pLogin_tPassword.Location = new System.Drawing.Point(136, 177);
        this.pLogin_tPassword.Size = new System.Drawing.Size(306, 20);
        this.pLogin_tPassword.TabIndex = 15;
        // 
        // pLogin_tLogin
        // 
        this.pLogin_tLogin.Location = new System.Drawing.Point(136, 150);
        this.pLogin_tLogin.Size = new System.Drawing.Size(306, 20);
        this.pLogin_tLogin.TabIndex = 13;
        // 
        // pLogin_tServer
        // 
        this.pLogin_tServer.Location = new System.Drawing.Point(34, 27);
        this.pLogin_tServer.Size = new System.Drawing.Size(461, 20);
        // 
        // pDatabase
        // 
        this.pDatabase.Location = new System.Drawing.Point(560, 426);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_lPageSize, 0);
        this.pDatabase.Controls.SetChildIndex(this.label3, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_cbPageSize, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_lDatabaseLog, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_bDBLog_browse, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_bDBFile_browse, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_tDBFile, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_tDBLog, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_lDatabaseFile, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_rCreate, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_lDatabaseName, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_bRefresh, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_cbDatabases, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_tDBName, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_rSave, 0);
        // 
        // pDatabase_rSave
        // 
        this.pDatabase_rSave.Size = new System.Drawing.Size(228, 17);
        this.pDatabase_rSave.Text = "Save recovered data into current database";
        // 
        // pDatabase_rCreate
        // 
        this.pDatabase_rCreate.Location = new System.Drawing.Point(16, 34);
        // 
        // pScripts_tLog
        // 
        this.pScripts_tLog.Location = new System.Drawing.Point(118, 283);
        // 118 + 342 = 460, keeping the right edge of the log box.
        this.pScripts_tLog.Size = new System.Drawing.Size(342, 20);
        this.pScripts_tLog.Text = "sar_exec.log";
        // 
        // pScripts_lLogPath
        // 
        this.pScripts_lLogPath.Size = new System.Drawing.Size(99, 13);
        this.pScripts_lLogPath.Text = "Journal des erreurs:";
        // 
        // pDatabase_bRefresh
        // 
        this.pDatabase_bRefresh.Location = new System.Drawing.Point(399, 274);
        this.pDatabase_bRefresh.Visible = false;
        // 
        // pDatabase_cbDatabases
        // 
        this.pDatabase_cbDatabases.Location = new System.Drawing.Point(16, 276);
        this.pDatabase_cbDatabases.Visible = false;
        // 
        // pDatabase_tDBLog
        // 
        this.pDatabase_tDBLog.Location = new System.Drawing.Point(189, 80);
        this.pDatabase_tDBLog.Size = new System.Drawing.Size(265, 20);
        // 
        // pDatabase_tDBFile
        // 
        this.pDatabase_tDBFile.Location = new System.Drawing.Point(189, 54);
        // 189 + 265 = 454 for both boxes, 6 px before the browse buttons at 460.
        this.pDatabase_tDBFile.Size = new System.Drawing.Size(265, 20);
        // 
        // pDatabase_tDBName
        // 
        this.pDatabase_tDBName.Location = new System.Drawing.Point(105, 241);
        this.pDatabase_tDBName.Visible = false;
        // 
        // pDatabase_lDatabaseLog
        // 
        this.pDatabase_lDatabaseLog.Location = new System.Drawing.Point(58, 83);
        this.pDatabase_lDatabaseLog.Size = new System.Drawing.Size(130, 13);
        this.pDatabase_lDatabaseLog.Text = "Base de données journal: ";
        // 
        // pDatabase_lDatabaseFile
        // 
        this.pDatabase_lDatabaseFile.Location = new System.Drawing.Point(46, 57);
        // The label spans 46 + 142 = 188 and ends just before the box at 189.
        this.pDatabase_lDatabaseFile.Size = new System.Drawing.Size(142, 13);
        this.pDatabase_lDatabaseFile.Text = "Base de données du fichier: ";
        // 
        // pDatabase_lDatabaseName
        // 
        this.pDatabase_lDatabaseName.Location = new System.Drawing.Point(14, 244);
        this.pDatabase_lDatabaseName.Visible = false;
        // 
        // pDatabase_bDBFile_browse
        // 
        this.pDatabase_bDBFile_browse.Location = new System.Drawing.Point(460, 51);
        // 
        // pDatabase_bDBLog_browse
        // 
        this.pDatabase_bDBLog_browse.Location = new System.Drawing.Point(460, 77);
        // 
        // pReport_prTotal
        // 
        this.pReport_prTotal.Location = new System.Drawing.Point(136, 283);
        this.pReport_prTotal.Size = new System.Drawing.Size(361, 18);
        // 
        // pReport_lTotal
        // 
        this.pReport_lTotal.Location = new System.Drawing.Point(14, 286);
        this.pReport_lTotal.Size = new System.Drawing.Size(124, 13);
        this.pReport_lTotal.Text = "Les progrès d'ensemble: ";
        // 
        // pReport_prCurrent
        // 
        this.pReport_prCurrent.Visible = false;
        // 
        // pReport_lCurrent
        // 
        this.pReport_lCurrent.Visible = false;
        // 
        // pReport_lvScripts
        // 
        this.pReport_lvScripts.Size = new System.Drawing.Size(481, 250);
        this.pLogin_tDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.pLogin_tDatabase.Location = new System.Drawing.Point(33, 70);
        this.pLogin_tDatabase.Name = "pLogin_tDatabase";
        this.pLogin_tDatabase.Size = new System.Drawing.Size(462, 20);
        this.pLogin_tDatabase.TabIndex = 8;
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Location = new System.Drawing.Point(13, 52);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(222, 13);
        this.label4.TabIndex = 7;
        this.label4.Text = "Enter the name of the &database to connect to";
        // 
        // pDatabase_cbPageSize
        // 
        this.pDatabase_cbPageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.pDatabase_cbPageSize.FormattingEnabled = true;
        this.pDatabase_cbPageSize.Items.AddRange(new object[] {
            "2048",
            "4096",
            "8192",
            "16384",
            "32768"});
        // The combo spans 189 + 88 = 277, with the "bytes" label at 279.
        this.pDatabase_cbPageSize.Location = new System.Drawing.Point(189, 107);
        this.pDatabase_cbPageSize.Name = "pDatabase_cbPageSize";
        this.pDatabase_cbPageSize.Size = new System.Drawing.Size(88, 21);
        this.pDatabase_cbPageSize.TabIndex = 18;
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(279, 111);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(32, 13);
        this.label3.TabIndex = 14;
        this.label3.Text = "bytes";
        // 
        // pDatabase_lPageSize
        // 
        this.pDatabase_lPageSize.AutoSize = true;
        this.pDatabase_lPageSize.Location = new System.Drawing.Point(95, 110);
        this.pDatabase_lPageSize.Name = "pDatabase_lPageSize";
        this.pDatabase_lPageSize.Size = new System.Drawing.Size(88, 13);
        this.pDatabase_lPageSize.TabIndex = 17;
        this.pDatabase_lPageSize.Text = "Taille de la page:";
        // 
        // label6
        // 
        this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.label6.AutoSize = true;
        this.label6.Location = new System.Drawing.Point(12, 283);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(49, 13);
        this.label6.TabIndex = 11;
        this.label6.Text = "&Error log:";
        // 
        // pExec_lvScripts_Header3
        // 
        this.pExec_lvScripts_Header3.Text = "Errors";
        this.pExec_lvScripts_Header3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    }

    /// <summary>
    /// Italian overrides, laid out like the other locales with their own label widths.
    /// </summary>
    void InitializeComponentItalian()
    {
        this.pLogin.Location = new System.Drawing.Point(11, 426);
        this.pLogin.TabIndex = 1;
        this.pLogin.Controls.SetChildIndex(this.pLogin_lPassword, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_lLogin, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_tLogin, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_tPassword, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_rSecureAuth, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_rTrustedAuth, 0);
        this.pLogin.Controls.SetChildIndex(this.label4, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_lAuth, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_tServer, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_cbServers, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_tDatabase, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_lServer, 0);
        // 
        // pLogin_lPassword
        // 
        this.pLogin_lPassword.Location = new System.Drawing.Point(71, 177);
        this.pLogin_lPassword.TabIndex = 14;
        this.pLogin_lPassword.Text = "Password:";
        // 
        // pLogin_lLogin
        // 
        this.pLogin_lLogin.Location = new System.Drawing.Point(56, 153);
        // The label spans 56 + 71 = 127, leaving 9 px before the box at 136.
        this.pLogin_lLogin.Size = new System.Drawing.Size(71, 13);
        this.pLogin_lLogin.TabIndex = 12;
        this.pLogin_lLogin.Text = "Nome &utente:";
        // 
        // pLogin_lAuth
        // 
        this.pLogin_lAuth.Location = new System.Drawing.Point(15, 93);
        this.pLogin_lAuth.TabIndex = 9;
        // 
        // pLogin_lServer
        // 
        this.pLogin_lServer.Location = new System.Drawing.Point(13, 9);
        this.pLogin_lServer.Size = new System.Drawing.Size(329, 13);
        this.pLogin_lServer.Text = "&Enter the name of SQL Anywhere Server to load recovered data into";
        // 
        // pLogin_rSecureAuth
        // 
        this.pLogin_rSecureAuth.Location = new System.Drawing.Point(18, 129);
        this.pLogin_rSecureAuth.Size = new System.Drawing.Size(147, 17);
        this.pLogin_rSecureAuth.TabIndex = 11;
        this.pLogin_rSecureAuth.Text = "&Supply User ID/Password";
        // 
        // pLogin_rTrustedAuth
        // 
        this.pLogin_rTrustedAuth.Location = new System.Drawing.Point(18, 110);
        this.pLogin_rTrustedAuth.Size = new System.Drawing.Size(119, 17);
        this.pLogin_rTrustedAuth.TabIndex = 10;
        this.pLogin_rTrustedAuth.Text = "Use &integrated login";
        // 
        // pLogin_cbServers
        // 
        this.pLogin_cbServers.Location = new System.Drawing.Point(17, 274);
        this.pLogin_cbServers.Visible = false;
        // 
        // pLogin_tPassword
        // 
        this.pLogin_tPassword.Location = new System.Drawing.Point(136, 177);
        this.pLogin_tPassword.Size = new System.Drawing.Size(306, 20);
        this.pLogin_tPassword.TabIndex = 15;
        // 
        // pLogin_tLogin
        // 
        this.pLogin_tLogin.Location = new System.Drawing.Point(136, 150);
        this.pLogin_tLogin.Size = new System.Drawing.Size(306, 20);
        this.pLogin_tLogin.TabIndex = 13;
        // 
        // pLogin_tServer
        // 
        this.pLogin_tServer.Location = new System.Drawing.Point(34, 27);
        this.pLogin_tServer.Size = new System.Drawing.Size(461, 20);
        // 
        // pDatabase
        // 
        this.pDatabase.Location = new System.Drawing.Point(560, 426);
        this.pDatabase.Controls.SetChildIndex(this.label3, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_cbPageSize, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_lDatabaseFile, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_lDatabaseLog, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_lPageSize, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_bDBLog_browse, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_bDBFile_browse, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_tDBFile, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_tDBLog, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_rCreate, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_lDatabaseName, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_bRefresh, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_cbDatabases, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_tDBName, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_rSave, 0);
        // 
        // pDatabase_rSave
        // 
        this.pDatabase_rSave.Size = new System.Drawing.Size(228, 17);
        this.pDatabase_rSave.Text = "Save recovered data into current database";
        // 
        // pDatabase_rCreate
        // 
        this.pDatabase_rCreate.Location = new System.Drawing.Point(16, 34);
        // 
        // pScripts_tLog
        // 
        this.pScripts_tLog.Location = new System.Drawing.Point(85, 283);
        // 85 + 375 = 460, the same log-box right edge.
        this.pScripts_tLog.Size = new System.Drawing.Size(375, 20);
        this.pScripts_tLog.Text = "sar_exec.log";
        // 
        // pScripts_lLogPath
        // 
        this.pScripts_lLogPath.Size = new System.Drawing.Size(66, 13);
        this.pScripts_lLogPath.Text = "Errore di log:";
        // 
        // pDatabase_bRefresh
        // 
        this.pDatabase_bRefresh.Location = new System.Drawing.Point(399, 274);
        this.pDatabase_bRefresh.Visible = false;
        // 
        // pDatabase_cbDatabases
        // 
        this.pDatabase_cbDatabases.Location = new System.Drawing.Point(16, 276);
        this.pDatabase_cbDatabases.Visible = false;
        // 
        // pDatabase_tDBLog
        // 
        this.pDatabase_tDBLog.Location = new System.Drawing.Point(185, 80);
        this.pDatabase_tDBLog.Size = new System.Drawing.Size(269, 20);
        // 
        // pDatabase_tDBFile
        // 
        this.pDatabase_tDBFile.Location = new System.Drawing.Point(185, 54);
        // 185 + 269 = 454 for both boxes, 6 px before the browse buttons.
        this.pDatabase_tDBFile.Size = new System.Drawing.Size(269, 20);
        // 
        // pDatabase_tDBName
        // 
        this.pDatabase_tDBName.Location = new System.Drawing.Point(105, 241);
        this.pDatabase_tDBName.Visible = false;
        // 
        // pDatabase_lDatabaseLog
        // 
        this.pDatabase_lDatabaseLog.Location = new System.Drawing.Point(103, 83);
        this.pDatabase_lDatabaseLog.Size = new System.Drawing.Size(76, 13);
        this.pDatabase_lDatabaseLog.Text = "Database log: ";
        // 
        // pDatabase_lDatabaseFile
        // 
        this.pDatabase_lDatabaseFile.Location = new System.Drawing.Point(92, 57);
        // The label spans 92 + 87 = 179, 6 px before the box at 185.
        this.pDatabase_lDatabaseFile.Size = new System.Drawing.Size(87, 13);
        this.pDatabase_lDatabaseFile.Text = "File di database: ";
        // 
        // pDatabase_lDatabaseName
        // 
        this.pDatabase_lDatabaseName.Location = new System.Drawing.Point(14, 244);
        this.pDatabase_lDatabaseName.Visible = false;
        // 
        // pDatabase_bDBFile_browse
        // 
        this.pDatabase_bDBFile_browse.Location = new System.Drawing.Point(460, 51);
        // 
        // pDatabase_bDBLog_browse
        // 
        this.pDatabase_bDBLog_browse.Location = new System.Drawing.Point(460, 77);
        // 
        // pReport_prTotal
        // 
        this.pReport_prTotal.Location = new System.Drawing.Point(136, 283);
        this.pReport_prTotal.Size = new System.Drawing.Size(361, 18);
        // 
        // pReport_lTotal
        // 
        this.pReport_lTotal.Location = new System.Drawing.Point(14, 286);
        this.pReport_lTotal.Size = new System.Drawing.Size(121, 13);
        this.pReport_lTotal.Text = "Nell'insieme, i progressi: ";
        // 
        // pReport_prCurrent
        // 
        this.pReport_prCurrent.Visible = false;
        // 
        // pReport_lCurrent
        // 
        this.pReport_lCurrent.Visible = false;
        // 
        // pReport_lvScripts
        // 
        this.pReport_lvScripts.Size = new System.Drawing.Size(481, 250);
        this.pLogin_tDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.pLogin_tDatabase.Location = new System.Drawing.Point(33, 70);
        this.pLogin_tDatabase.Name = "pLogin_tDatabase";
        this.pLogin_tDatabase.Size = new System.Drawing.Size(462, 20);
        this.pLogin_tDatabase.TabIndex = 8;
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Location = new System.Drawing.Point(13, 52);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(222, 13);
        this.label4.TabIndex = 7;
        this.label4.Text = "Enter the name of the &database to connect to";
        // 
        // pDatabase_cbPageSize
        // 
        this.pDatabase_cbPageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.pDatabase_cbPageSize.FormattingEnabled = true;
        this.pDatabase_cbPageSize.Items.AddRange(new object[] {
            "2048",
            "4096",
            "8192",
            "16384",
            "32768"});
        // The combo spans 185 + 88 = 273, with "bytes" at 275.
        this.pDatabase_cbPageSize.Location = new System.Drawing.Point(185, 106);
        this.pDatabase_cbPageSize.Name = "pDatabase_cbPageSize";
        this.pDatabase_cbPageSize.Size = new System.Drawing.Size(88, 21);
        this.pDatabase_cbPageSize.TabIndex = 18;
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(275, 110);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(32, 13);
        this.label3.TabIndex = 14;
        this.label3.Text = "bytes";
        // 
        // pDatabase_lPageSize
        // 
        this.pDatabase_lPageSize.AutoSize = true;
        this.pDatabase_lPageSize.Location = new System.Drawing.Point(58, 112);
        this.pDatabase_lPageSize.Name = "pDatabase_lPageSize";
        this.pDatabase_lPageSize.Size = new System.Drawing.Size(121, 13);
        this.pDatabase_lPageSize.TabIndex = 17;
        this.pDatabase_lPageSize.Text = "Dimensioni della pagina:";
        // 
        // label6
        // 
        this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.label6.AutoSize = true;
        this.label6.Location = new System.Drawing.Point(12, 283);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(49, 13);
        this.label6.TabIndex = 11;
        this.label6.Text = "&Error log:";
        // 
        // pExec_lvScripts_Header3
        // 
        this.pExec_lvScripts_Header3.Text = "Errors";
        this.pExec_lvScripts_Header3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    }

    /// <summary>
    /// Spanish overrides with the widest login label of the locales.
    /// </summary>
    void InitializeComponentSpanish()
    {
        this.pLogin.Location = new System.Drawing.Point(11, 426);
        this.pLogin.TabIndex = 1;
        this.pLogin.Controls.SetChildIndex(this.pLogin_lLogin, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_lPassword, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_tLogin, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_tPassword, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_rSecureAuth, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_rTrustedAuth, 0);
        this.pLogin.Controls.SetChildIndex(this.label4, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_lAuth, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_tServer, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_cbServers, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_tDatabase, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_lServer, 0);
        // 
        // pLogin_lPassword
        // 
        this.pLogin_lPassword.Location = new System.Drawing.Point(71, 177);
        // The label spans 71 + 64 = 135, ending 1 px before the password box at 136.
        this.pLogin_lPassword.Size = new System.Drawing.Size(64, 13);
        this.pLogin_lPassword.TabIndex = 14;
        this.pLogin_lPassword.Text = "Contraseña:";
        // 
        // pLogin_lLogin
        // 
        this.pLogin_lLogin.Location = new System.Drawing.Point(37, 153);
        this.pLogin_lLogin.Size = new System.Drawing.Size(99, 13);
        this.pLogin_lLogin.TabIndex = 12;
        this.pLogin_lLogin.Text = "Nombre de &usuario:";
        // 
        // pLogin_lAuth
        // 
        this.pLogin_lAuth.Location = new System.Drawing.Point(15, 93);
        this.pLogin_lAuth.TabIndex = 9;
        // 
        // pLogin_lServer
        // 
        this.pLogin_lServer.Location = new System.Drawing.Point(13, 9);
        this.pLogin_lServer.Size = new System.Drawing.Size(329, 13);
        this.pLogin_lServer.Text = "&Enter the name of SQL Anywhere Server to load recovered data into";
        // 
        // pLogin_rSecureAuth
        // 
        this.pLogin_rSecureAuth.Location = new System.Drawing.Point(18, 129);
        this.pLogin_rSecureAuth.Size = new System.Drawing.Size(147, 17);
        this.pLogin_rSecureAuth.TabIndex = 11;
        this.pLogin_rSecureAuth.Text = "&Supply User ID/Password";
        // 
        // pLogin_rTrustedAuth
        // 
        this.pLogin_rTrustedAuth.Location = new System.Drawing.Point(18, 110);
        this.pLogin_rTrustedAuth.Size = new System.Drawing.Size(119, 17);
        this.pLogin_rTrustedAuth.TabIndex = 10;
        this.pLogin_rTrustedAuth.Text = "Use &integrated login";
        // 
        // pLogin_cbServers
        // 
        this.pLogin_cbServers.Location = new System.Drawing.Point(17, 274);
        this.pLogin_cbServers.Visible = false;
        // 
        // pLogin_tPassword
        // 
        this.pLogin_tPassword.Location = new System.Drawing.Point(136, 177);
        this.pLogin_tPassword.Size = new System.Drawing.Size(306, 20);
        this.pLogin_tPassword.TabIndex = 15;
        // 
        // pLogin_tLogin
        // 
        this.pLogin_tLogin.Location = new System.Drawing.Point(136, 150);
        this.pLogin_tLogin.Size = new System.Drawing.Size(306, 20);
        this.pLogin_tLogin.TabIndex = 13;
        // 
        // pLogin_tServer
        // 
        this.pLogin_tServer.Location = new System.Drawing.Point(34, 27);
        this.pLogin_tServer.Size = new System.Drawing.Size(461, 20);
        // 
        // pDatabase
        // 
        this.pDatabase.Location = new System.Drawing.Point(560, 426);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_lPageSize, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_lDatabaseFile, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_lDatabaseLog, 0);
        this.pDatabase.Controls.SetChildIndex(this.label3, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_cbPageSize, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_bDBLog_browse, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_bDBFile_browse, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_tDBFile, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_tDBLog, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_rCreate, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_lDatabaseName, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_bRefresh, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_cbDatabases, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_tDBName, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_rSave, 0);
        // 
        // pDatabase_rSave
        // 
        this.pDatabase_rSave.Size = new System.Drawing.Size(228, 17);
        this.pDatabase_rSave.Text = "Save recovered data into current database";
        // 
        // pDatabase_rCreate
        // 
        this.pDatabase_rCreate.Location = new System.Drawing.Point(16, 34);
        // 
        // pScripts_tLog
        // 
        this.pScripts_tLog.Location = new System.Drawing.Point(130, 283);
        // 130 + 330 = 460, the same log-box right edge.
        this.pScripts_tLog.Size = new System.Drawing.Size(330, 20);
        this.pScripts_tLog.Text = "sar_exec.log";
        // 
        // pScripts_lLogPath
        // 
        this.pScripts_lLogPath.Size = new System.Drawing.Size(111, 13);
        this.pScripts_lLogPath.Text = "De registro de errores:";
        // 
        // pDatabase_bRefresh
        // 
        this.pDatabase_bRefresh.Location = new System.Drawing.Point(399, 274);
        this.pDatabase_bRefresh.Visible = false;
        // 
        // pDatabase_cbDatabases
        // 
        this.pDatabase_cbDatabases.Location = new System.Drawing.Point(16, 276);
        this.pDatabase_cbDatabases.Visible = false;
        // 
        // pDatabase_tDBLog
        // 
        this.pDatabase_tDBLog.Location = new System.Drawing.Point(185, 80);
        this.pDatabase_tDBLog.Size = new System.Drawing.Size(269, 20);
        // 
        // pDatabase_tDBFile
        // 
        this.pDatabase_tDBFile.Location = new System.Drawing.Point(185, 54);
        this.pDatabase_tDBFile.Size = new System.Drawing.Size(269, 20);
        // 
        // pDatabase_tDBName
        // 
        this.pDatabase_tDBName.Location = new System.Drawing.Point(105, 241);
        this.pDatabase_tDBName.Visible = false;
        // 
        // pDatabase_lDatabaseLog
        // 
        this.pDatabase_lDatabaseLog.Location = new System.Drawing.Point(49, 83);
        this.pDatabase_lDatabaseLog.Size = new System.Drawing.Size(133, 13);
        this.pDatabase_lDatabaseLog.Text = "Base de datos de registro: ";
        // 
        // pDatabase_lDatabaseFile
        // 
        this.pDatabase_lDatabaseFile.Location = new System.Drawing.Point(46, 57);
        // The label spans 46 + 136 = 182, 3 px before the box at 185.
        this.pDatabase_lDatabaseFile.Size = new System.Drawing.Size(136, 13);
        this.pDatabase_lDatabaseFile.Text = "Base de datos del archivo: ";
        // 
        // pDatabase_lDatabaseName
        // 
        this.pDatabase_lDatabaseName.Location = new System.Drawing.Point(14, 244);
        this.pDatabase_lDatabaseName.Visible = false;
        // 
        // pDatabase_bDBFile_browse
        // 
        this.pDatabase_bDBFile_browse.Location = new System.Drawing.Point(460, 51);
        // 
        // pDatabase_bDBLog_browse
        // 
        this.pDatabase_bDBLog_browse.Location = new System.Drawing.Point(460, 77);
        // 
        // pReport_prTotal
        // 
        this.pReport_prTotal.Location = new System.Drawing.Point(124, 283);
        // 124 + 373 = 497, the shared right edge of the progress bar.
        this.pReport_prTotal.Size = new System.Drawing.Size(373, 18);
        // 
        // pReport_lTotal
        // 
        this.pReport_lTotal.Location = new System.Drawing.Point(14, 286);
        // The label spans 14 + 104 = 118, plus the 6 px gap puts the bar at 124.
        this.pReport_lTotal.Size = new System.Drawing.Size(104, 13);
        this.pReport_lTotal.Text = "El progreso general: ";
        // 
        // pReport_prCurrent
        // 
        this.pReport_prCurrent.Visible = false;
        // 
        // pReport_lCurrent
        // 
        this.pReport_lCurrent.Visible = false;
        // 
        // pReport_lvScripts
        // 
        this.pReport_lvScripts.Size = new System.Drawing.Size(481, 250);

        this.pLogin_tDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
        this.pLogin_tDatabase.Location = new System.Drawing.Point(33, 70);
        this.pLogin_tDatabase.Name = "pLogin_tDatabase";
        this.pLogin_tDatabase.Size = new System.Drawing.Size(462, 20);
        this.pLogin_tDatabase.TabIndex = 8;
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Location = new System.Drawing.Point(13, 52);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(222, 13);
        this.label4.TabIndex = 7;
        this.label4.Text = "Enter the name of the &database to connect to";
        // 
        // pDatabase_cbPageSize
        // 
        this.pDatabase_cbPageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.pDatabase_cbPageSize.FormattingEnabled = true;
        this.pDatabase_cbPageSize.Items.AddRange(new object[] {
            "2048",
            "4096",
            "8192",
            "16384",
            "32768"});
        this.pDatabase_cbPageSize.Location = new System.Drawing.Point(185, 106);
        this.pDatabase_cbPageSize.Name = "pDatabase_cbPageSize";
        this.pDatabase_cbPageSize.Size = new System.Drawing.Size(88, 21);
        this.pDatabase_cbPageSize.TabIndex = 18;
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(275, 110);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(32, 13);
        this.label3.TabIndex = 14;
        this.label3.Text = "bytes";
        // 
        // pDatabase_lPageSize
        // 
        this.pDatabase_lPageSize.AutoSize = true;
        this.pDatabase_lPageSize.Location = new System.Drawing.Point(69, 109);
        this.pDatabase_lPageSize.Name = "pDatabase_lPageSize";
        this.pDatabase_lPageSize.Size = new System.Drawing.Size(110, 13);
        this.pDatabase_lPageSize.TabIndex = 17;
        this.pDatabase_lPageSize.Text = "Tamaño de la página:";
        // 
        // label6
        // 
        this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.label6.AutoSize = true;
        this.label6.Location = new System.Drawing.Point(12, 283);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(49, 13);
        this.label6.TabIndex = 11;
        this.label6.Text = "&Error log:";
        // 
        // pExec_lvScripts_Header3
        // 
        this.pExec_lvScripts_Header3.Text = "Errors";
        this.pExec_lvScripts_Header3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    }

    /// <summary>
    /// Portuguese overrides, with the bar and label placed to the same rule as SetInfo.
    /// </summary>
    void InitializeComponentPortuguese()
    {
        this.pLogin.Location = new System.Drawing.Point(11, 426);
        this.pLogin.TabIndex = 1;
        this.pLogin.Controls.SetChildIndex(this.pLogin_lPassword, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_lLogin, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_tLogin, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_tPassword, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_rSecureAuth, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_rTrustedAuth, 0);
        this.pLogin.Controls.SetChildIndex(this.label4, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_lAuth, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_tServer, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_cbServers, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_tDatabase, 0);
        this.pLogin.Controls.SetChildIndex(this.pLogin_lServer, 0);
        // 
        // pLogin_lPassword
        // 
        this.pLogin_lPassword.Location = new System.Drawing.Point(86, 177);
        // The label spans 86 + 41 = 127, 9 px before the box at 136.
        this.pLogin_lPassword.Size = new System.Drawing.Size(41, 13);
        this.pLogin_lPassword.TabIndex = 14;
        this.pLogin_lPassword.Text = "Senha:";
        // 
        // pLogin_lLogin
        // 
        this.pLogin_lLogin.Location = new System.Drawing.Point(37, 153);
        this.pLogin_lLogin.Size = new System.Drawing.Size(90, 13);
        this.pLogin_lLogin.TabIndex = 12;
        this.pLogin_lLogin.Text = "Nome de &usuário:";
        // 
        // pLogin_lAuth
        // 
        this.pLogin_lAuth.Location = new System.Drawing.Point(15, 93);
        this.pLogin_lAuth.TabIndex = 9;
        // 
        // pLogin_lServer
        // 
        this.pLogin_lServer.Location = new System.Drawing.Point(13, 9);
        this.pLogin_lServer.Size = new System.Drawing.Size(329, 13);
        this.pLogin_lServer.Text = "&Enter the name of SQL Anywhere Server to load recovered data into";
        // 
        // pLogin_rSecureAuth
        // 
        this.pLogin_rSecureAuth.Location = new System.Drawing.Point(18, 129);
        this.pLogin_rSecureAuth.Size = new System.Drawing.Size(147, 17);
        this.pLogin_rSecureAuth.TabIndex = 11;
        this.pLogin_rSecureAuth.Text = "&Supply User ID/Password";
        // 
        // pLogin_rTrustedAuth
        // 
        this.pLogin_rTrustedAuth.Location = new System.Drawing.Point(18, 110);
        this.pLogin_rTrustedAuth.Size = new System.Drawing.Size(119, 17);
        this.pLogin_rTrustedAuth.TabIndex = 10;
        this.pLogin_rTrustedAuth.Text = "Use &integrated login";
        // 
        // pLogin_cbServers
        // 
        this.pLogin_cbServers.Location = new System.Drawing.Point(17, 274);
        this.pLogin_cbServers.Visible = false;
        // 
        // pLogin_tPassword
        // 
        this.pLogin_tPassword.Location = new System.Drawing.Point(136, 177);
        this.pLogin_tPassword.Size = new System.Drawing.Size(306, 20);
        this.pLogin_tPassword.TabIndex = 15;
        // 
        // pLogin_tLogin
        // 
        this.pLogin_tLogin.Location = new System.Drawing.Point(136, 150);
        this.pLogin_tLogin.Size = new System.Drawing.Size(306, 20);
        this.pLogin_tLogin.TabIndex = 13;
        // 
        // pLogin_tServer
        // 
        this.pLogin_tServer.Location = new System.Drawing.Point(34, 27);
        this.pLogin_tServer.Size = new System.Drawing.Size(461, 20);
        // 
        // pDatabase
        // 
        this.pDatabase.Location = new System.Drawing.Point(560, 426);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_lPageSize, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_lDatabaseLog, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_lDatabaseFile, 0);
        this.pDatabase.Controls.SetChildIndex(this.label3, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_cbPageSize, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_bDBLog_browse, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_bDBFile_browse, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_tDBFile, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_tDBLog, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_rCreate, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_lDatabaseName, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_bRefresh, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_cbDatabases, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_tDBName, 0);
        this.pDatabase.Controls.SetChildIndex(this.pDatabase_rSave, 0);
        // 
        // pDatabase_rSave
        // 
        this.pDatabase_rSave.Size = new System.Drawing.Size(228, 17);
        this.pDatabase_rSave.Text = "Save recovered data into current database";
        // 
        // pDatabase_rCreate
        // 
        this.pDatabase_rCreate.Location = new System.Drawing.Point(16, 34);
        // 
        // pScripts_tLog
        // 
        this.pScripts_tLog.Location = new System.Drawing.Point(83, 283);
        // 83 + 377 = 460, the same log-box right edge.
        this.pScripts_tLog.Size = new System.Drawing.Size(377, 20);
        this.pScripts_tLog.Text = "sar_exec.log";
        // 
        // pScripts_lLogPath
        // 
        this.pScripts_lLogPath.Size = new System.Drawing.Size(64, 13);
        this.pScripts_lLogPath.Text = "Log de \u200B\u200Berro:";
        // 
        // pDatabase_bRefresh
        // 
        this.pDatabase_bRefresh.Location = new System.Drawing.Point(399, 274);
        this.pDatabase_bRefresh.Visible = false;
        // 
        // pDatabase_cbDatabases
        // 
        this.pDatabase_cbDatabases.Location = new System.Drawing.Point(16, 276);
        this.pDatabase_cbDatabases.Visible = false;
        // 
        // pDatabase_tDBLog
        // 
        this.pDatabase_tDBLog.Location = new System.Drawing.Point(193, 80);
        this.pDatabase_tDBLog.Size = new System.Drawing.Size(261, 20);
        // 
        // pDatabase_tDBFile
        // 
        this.pDatabase_tDBFile.Location = new System.Drawing.Point(193, 54);
        // 193 + 261 = 454 for both boxes, 6 px before the browse buttons.
        this.pDatabase_tDBFile.Size = new System.Drawing.Size(261, 20);
        // 
        // pDatabase_tDBName
        // 
        this.pDatabase_tDBName.Location = new System.Drawing.Point(105, 241);
        this.pDatabase_tDBName.Visible = false;
        // 
        // pDatabase_lDatabaseLog
        // 
        this.pDatabase_lDatabaseLog.Location = new System.Drawing.Point(62, 82);
        this.pDatabase_lDatabaseLog.Size = new System.Drawing.Size(126, 13);
        this.pDatabase_lDatabaseLog.Text = "Log de \u200B\u200Bbanco de dados: ";
        // 
        // pDatabase_lDatabaseFile
        // 
        this.pDatabase_lDatabaseFile.Location = new System.Drawing.Point(46, 57);
        // The label spans 46 + 141 = 187, 6 px before the box at 193.
        this.pDatabase_lDatabaseFile.Size = new System.Drawing.Size(141, 13);
        this.pDatabase_lDatabaseFile.Text = "Arquivo de banco de dados:";
        // 
        // pDatabase_lDatabaseName
        // 
        this.pDatabase_lDatabaseName.Location = new System.Drawing.Point(14, 244);
        this.pDatabase_lDatabaseName.Visible = false;
        // 
        // pDatabase_bDBFile_browse
        // 
        this.pDatabase_bDBFile_browse.Location = new System.Drawing.Point(460, 51);
        // 
        // pDatabase_bDBLog_browse
        // 
        this.pDatabase_bDBLog_browse.Location = new System.Drawing.Point(460, 77);
        // 
        // pReport_prTotal
        // 
        this.pReport_prTotal.Location = new System.Drawing.Point(111, 283);
        // 111 + 386 = 497, the shared right edge of the progress bar.
        this.pReport_prTotal.Size = new System.Drawing.Size(386, 18);
        // 
        // pReport_lTotal
        // 
        this.pReport_lTotal.Location = new System.Drawing.Point(14, 286);
        // The label spans 14 + 91 = 105, plus 6 px gives the bar's left edge at 111.
        this.pReport_lTotal.Size = new System.Drawing.Size(91, 13);
        this.pReport_lTotal.Text = "Progresso global: ";
        // 
        // pReport_prCurrent
        // 
        this.pReport_prCurrent.Visible = false;
        // 
        // pReport_lCurrent
        // 
        this.pReport_lCurrent.Visible = false;
        // 
        // pReport_lvScripts
        // 
        this.pReport_lvScripts.Size = new System.Drawing.Size(481, 250);

        this.pLogin_tDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
        this.pLogin_tDatabase.Location = new System.Drawing.Point(33, 70);
        this.pLogin_tDatabase.Name = "pLogin_tDatabase";
        this.pLogin_tDatabase.Size = new System.Drawing.Size(462, 20);
        this.pLogin_tDatabase.TabIndex = 8;
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Location = new System.Drawing.Point(13, 52);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(222, 13);
        this.label4.TabIndex = 7;
        this.label4.Text = "Enter the name of the &database to connect to";
        // 
        // pDatabase_cbPageSize
        // 
        this.pDatabase_cbPageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.pDatabase_cbPageSize.FormattingEnabled = true;
        this.pDatabase_cbPageSize.Items.AddRange(new object[] {
            "2048",
            "4096",
            "8192",
            "16384",
            "32768"});
        // The combo spans 194 + 88 = 282, with "bytes" at 284.
        this.pDatabase_cbPageSize.Location = new System.Drawing.Point(194, 106);
        this.pDatabase_cbPageSize.Name = "pDatabase_cbPageSize";
        this.pDatabase_cbPageSize.Size = new System.Drawing.Size(88, 21);
        this.pDatabase_cbPageSize.TabIndex = 18;
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(284, 110);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(32, 13);
        this.label3.TabIndex = 14;
        this.label3.Text = "bytes";
        // 
        // pDatabase_lPageSize
        // 
        this.pDatabase_lPageSize.AutoSize = true;
        this.pDatabase_lPageSize.Location = new System.Drawing.Point(80, 109);
        this.pDatabase_lPageSize.Name = "pDatabase_lPageSize";
        this.pDatabase_lPageSize.Size = new System.Drawing.Size(105, 13);
        this.pDatabase_lPageSize.TabIndex = 17;
        this.pDatabase_lPageSize.Text = "Tamanho da página:";
        // 
        // label6
        // 
        this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.label6.AutoSize = true;
        this.label6.Location = new System.Drawing.Point(12, 283);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(49, 13);
        this.label6.TabIndex = 11;
        this.label6.Text = "&Error log:";
        // 
        // pExec_lvScripts_Header3
        // 
        this.pExec_lvScripts_Header3.Text = "Errors";
        this.pExec_lvScripts_Header3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    }
    #endregion

    #endregion
}
}

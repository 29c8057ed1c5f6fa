/*
 * Runs a multi-page import wizard: it connects to a SQL Server instance over ODBC, picks or
 * creates a target database, collects the script files named in a script list, runs them and
 * reports per-file results into an error log. Every page's Next handler is attached to the one
 * shared Next button, and each returns at once unless its own panel is the current page, so only
 * the matching handler acts on a click. Slow work (connecting, listing servers, collecting
 * scripts, executing) runs on ExecThread, and results come back to the UI thread through
 * BeginInvoke wrappers, the Call… methods posting to the On… methods. The worker and the UI share
 * relPaths, the done/reject counters, TerminateImport and LogWriter; pScripts_bNext_Click opens
 * the log before execution starts and OnEndExecuting closes it. Layout is adjusted per language by
 * the InitializeComponent… methods, and texts come from resource lookups that fall back to
 * built-in English strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO; 
using belrara;
using System.Data.Odbc;
using System.Threading;
using Microsoft.Win32;
using System.Diagnostics;
using System.Data;
using System.Data.SqlClient;

namespace msr_exec_net
{
    using Installation = belrara.Installation;

    /// <summary>
    /// Adds the import pages and their handlers to base_exec_panels. The base class supplies the
    /// shared panels (pScriptList, pLogin, pDatabase, pScripts, pReport, pFooter), the wizard
    /// buttons, and path fields such as ScriptsRoot and LogRoot that this class reads and sets.
    /// </summary>
    class msr_panels : base_exec_panels
    {
        /// <summary>
        /// Selects which script-list entries CollectScripts keeps. Both keeps every non-empty line,
        /// DataBase keeps lines starting with 'D' or 'S', and Log keeps lines starting with 'L' or
        /// 'S'. Both has the value 0, so it is also the default value of the opts field.
        /// </summary>
        public enum Options
        {
           Both = 0,
           DataBase,
           Log,
        }
        #region Components

        /// <summary>
        /// Nothing in this class assigns the container, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// The options page panel, registered as a wizard page in Init; its three radio buttons
        /// below write the choice into opts.
        /// </summary>
        public System.Windows.Forms.Panel pOptions;
        private System.Windows.Forms.RadioButton pOptions_rDatabase;
        private System.Windows.Forms.RadioButton pOptions_rBoth;
        private System.Windows.Forms.RadioButton pOptions_rLog;
        /// <summary>
        /// The current import choice. Only the radio button that becomes checked updates it, and
        /// CollectScripts reads it on the worker thread.
        /// </summary>
        private Options opts;
        /// <summary>
        /// One ODBC connection shared by CreateDatabase, RefreshDbList, the 'use' statement in
        /// pDatabase_bNext_Click and every executed batch, so statements run in the database chosen
        /// last. ThreadProcConnect replaces it on each login attempt.
        /// </summary>
        private OdbcConnection DbConnection;
        /// <summary>
        /// Holds the thread started last: connect, server list, script collection or execution.
        /// Each start overwrites the reference.
        /// </summary>
        private Thread ExecThread;
        /// <summary>
        /// Per-file counts of batches that succeeded and batches that failed. DoOneFile resets both
        /// to zero, ExecOneStatement increments them, and ThreadProcExec passes them to the report
        /// row before the next file resets them.
        /// </summary>
        private int done;
        private int reject;
        /// <summary>
        /// Set by the cancel confirmation on the UI thread and checked by ThreadProcExec after each
        /// file, so a cancel takes effect only between files. ThreadProcExec clears it when its
        /// loop ends.
        /// </summary>
        private bool TerminateImport;
        /// <summary>
        /// Each Message field holds the message currently shown for one kind of error, so
        /// AddMessage can replace it instead of stacking a second one. After RemoveMessage the
        /// handlers set the field back to null.
        /// </summary>
        private belrara.Wizard.Page.Message pDatabaseError;
        private belrara.Wizard.Page.Message pScripts_ScriptError;
        private belrara.Wizard.Page.Message pScripts_ScriptNotFound;
        private belrara.Wizard.Page.Message pScripts_LogError;
        private belrara.Wizard.Page.Message pLoginError;
        private belrara.Wizard.Page.Message pOptionsError;
        private belrara.Wizard.Page.Message pReportError;
        /// <summary>
        /// The import's error log. pScripts_bNext_Click opens it, LogWrite writes to it from both
        /// the UI and the worker thread, and OnEndExecuting closes it, so any LogWrite must happen
        /// between those two points.
        /// </summary>
        private StreamWriter LogWriter;

        /// <summary>
        /// Disposes the component container when managed resources are being released, then lets
        /// the base control dispose its own children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the options panel with its three radio buttons, repositions some base controls,
        /// and hooks this class's handlers to controls owned by the base. Layout is suspended on
        /// every panel first and resumed at the end, so the many property changes cause one layout
        /// pass per panel instead of one per change.
        /// </summary>
        private void InitializeComponent()
        {
            this.pOptions = new System.Windows.Forms.Panel();
            this.pOptions_rLog = new System.Windows.Forms.RadioButton();
            this.pOptions_rDatabase = new System.Windows.Forms.RadioButton();
            this.pOptions_rBoth = new System.Windows.Forms.RadioButton();
            this.pFooter.SuspendLayout();
            this.pScriptList.SuspendLayout();
            this.pInstallationPath.SuspendLayout();
            this.pLogin.SuspendLayout();
            this.pDatabase.SuspendLayout();
            this.pScripts.SuspendLayout();
            this.pReport.SuspendLayout();
            this.pOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // pScriptList
            // 
            this.pScriptList.Location = new System.Drawing.Point(11, 78);
            this.pScriptList.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.pScriptList_PreviewKeyDown);
            // 
            // pInstallationPath
            // 
            this.pInstallationPath.Location = new System.Drawing.Point(563, 78);
            this.pInstallationPath_tInstPath.Size = new System.Drawing.Size(404, 20);
            // 
            // pLogin_rTrustedAuth
            // 
            this.pLogin_rTrustedAuth.CheckedChanged += new System.EventHandler(this.pLogin_rTrustedAuth_CheckedChanged);
            // 
            // pDatabase_rSave
            // 
            this.pDatabase_rSave.CheckedChanged += new System.EventHandler(this.pDatabase_rSave_CheckedChanged);
            // 
            // pScripts_lvScripts
            // 
            this.pScripts_lvScripts.ItemActivate += new System.EventHandler(this.pScripts_lvScripts_ItemActivate);
            // 
            // pScripts_bBrowseLog
            // 
            this.pScripts_bBrowseLog.Location = new System.Drawing.Point(422, 282);
            this.pScripts_bBrowseLog.Size = new System.Drawing.Size(75, 22);
            this.pScripts_bBrowseLog.Text = "&Browse...";
            this.pScripts_bBrowseLog.Click += new System.EventHandler(this.pScripts_bLog_browse_Click);
            // 
            // pScripts_tLog
            // 
            this.pScripts_tLog.Size = new System.Drawing.Size(348, 20);
            // 
            // pDatabase_bRefresh
            // 
            this.pDatabase_bRefresh.Click += new System.EventHandler(this.pDatabase_bRefresh_Click);
            // 
            // pDatabase_lDatabaseLog
            // 
            this.pDatabase_lDatabaseLog.Location = new System.Drawing.Point(55, 135);
            this.pDatabase_lDatabaseLog.Size = new System.Drawing.Size(73, 13);
            this.pDatabase_lDatabaseLog.Text = "Database log:";
            // 
            // pDatabase_bDBFile_browse
            // 
            this.pDatabase_bDBFile_browse.Click += new System.EventHandler(this.pDatabase_bDBFile_browse_Click);
            // 
            // pDatabase_bDBLog_browse
            // 
            this.pDatabase_bDBLog_browse.Click += new System.EventHandler(this.pDatabase_bDBLog_browse_Click);
            // 
            // pReport_lnkLog
            // 
            this.pReport_lnkLog.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.pReport_lnkLog_LinkClicked);
            // 
            // pOptions
            // 
            this.pOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pOptions.AutoScroll = true;
            this.pOptions.BackColor = System.Drawing.SystemColors.Control;
            this.pOptions.Controls.Add(this.pOptions_rLog);
            this.pOptions.Controls.Add(this.pOptions_rDatabase);
            this.pOptions.Controls.Add(this.pOptions_rBoth);
            this.pOptions.Location = new System.Drawing.Point(11, 1250);
            this.pOptions.Name = "pOptions";
            this.pOptions.Size = new System.Drawing.Size(512, 312);
            this.pOptions.TabIndex = 3;
            this.pOptions.VisibleChanged += new System.EventHandler(this.pOptions_VisibleChanged);
            // 
            // pOptions_rLog
            // 
            this.pOptions_rLog.AutoSize = true;
            this.pOptions_rLog.Location = new System.Drawing.Point(15, 77);
            this.pOptions_rLog.Name = "pOptions_rLog";
            this.pOptions_rLog.Size = new System.Drawing.Size(329, 17);
            this.pOptions_rLog.TabIndex = 10;
            this.pOptions_rLog.TabStop = true;
            this.pOptions_rLog.Text = "Import data from &log file only (appropriate scheme will be created)";
            this.pOptions_rLog.UseVisualStyleBackColor = true;
            this.pOptions_rLog.CheckedChanged += new System.EventHandler(this.pOptions_rLog_CheckedChanged);
            // 
            // pOptions_rDatabase
            // 
            this.pOptions_rDatabase.AutoSize = true;
            this.pOptions_rDatabase.Location = new System.Drawing.Point(15, 44);
            this.pOptions_rDatabase.Name = "pOptions_rDatabase";
            this.pOptions_rDatabase.Size = new System.Drawing.Size(186, 17);
            this.pOptions_rDatabase.TabIndex = 8;
            this.pOptions_rDatabase.TabStop = true;
            this.pOptions_rDatabase.Text = "Import data from &database file only";
            this.pOptions_rDatabase.UseVisualStyleBackColor = true;
            this.pOptions_rDatabase.CheckedChanged += new System.EventHandler(this.pOptions_rDatabase_CheckedChanged);
            // 
            // pOptions_rBoth
            // 
            this.pOptions_rBoth.AutoSize = true;
            this.pOptions_rBoth.Checked = true;
            this.pOptions_rBoth.Location = new System.Drawing.Point(15, 10);
            this.pOptions_rBoth.Name = "pOptions_rBoth";
            this.pOptions_rBoth.Size = new System.Drawing.Size(276, 17);
            this.pOptions_rBoth.TabIndex = 5;
            this.pOptions_rBoth.TabStop = true;
            this.pOptions_rBoth.Text = "&Import available data from both database and log files";
            this.pOptions_rBoth.UseVisualStyleBackColor = true;
            this.pOptions_rBoth.CheckedChanged += new System.EventHandler(this.pOptions_rBoth_CheckedChanged);
            // 
            // msr_panels
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pOptions);
            this.Name = "msr_panels";
            this.Size = new System.Drawing.Size(1110, 2000);
            this.Controls.SetChildIndex(this.pOptions, 0);
            this.Controls.SetChildIndex(this.pScripts, 0);
            this.Controls.SetChildIndex(this.pReport, 0);
            this.Controls.SetChildIndex(this.pDatabase, 0);
            this.Controls.SetChildIndex(this.pLogin, 0);
            this.Controls.SetChildIndex(this.pInstallationPath, 0);
            this.Controls.SetChildIndex(this.pScriptList, 0);
            this.Controls.SetChildIndex(this.pFooter, 0);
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
            this.pOptions.ResumeLayout(false);
            this.pOptions.PerformLayout();
            this.ResumeLayout(false);

        }
        #region GERMAN
        /// <summary>
        /// Adjusts base controls for the German texts: labels get new positions, sizes and
        /// captions, and the text boxes move so the longer captions fit. The options panel geometry
        /// is set to the same values used in InitializeComponent. The three option captions stay in
        /// English, as in every language layout here.
        /// </summary>
        void InitializeComponentGerman()
        {
            // These three statements are relative: the password label moves 4 px right, and the
            // log box moves 3 px right while shrinking by 3 px so its right edge stays put. They
            // assume the starting layout; running this method a second time would shift the
            // controls again.
            this.pLogin_lPassword.Left += 4;
            this.pScripts_tLog.Left += 3;
            this.pScripts_tLog.Width -= 3;

            // From here on every value is absolute, so repeating these assignments changes
            // nothing.
            this.pScriptList.Location = new System.Drawing.Point(11, 78);
            this.pInstallationPath.Location = new System.Drawing.Point(563, 78);
            this.pInstallationPath_tInstPath.Size = new System.Drawing.Size(404, 20);
            this.pLogin_lLogin.Location = new System.Drawing.Point(34, 126);
            this.pLogin_lLogin.Size = new System.Drawing.Size(78, 13);
            this.pLogin_lLogin.Text = "&Benutzername:";
            this.pScripts_bBrowseLog.Location = new System.Drawing.Point(422, 282);
            this.pScripts_bBrowseLog.Size = new System.Drawing.Size(75, 22);
            this.pScripts_bBrowseLog.Text = "&Browse...";
            this.pScripts_tLog.Size = new System.Drawing.Size(348, 20);
            // The database boxes start at x=151 with width 271, so they end at 422, the right edge
            // all the language layouts keep for these boxes.
            this.pDatabase_tDBLog.Location = new System.Drawing.Point(151, 132);
            this.pDatabase_tDBLog.Size = new System.Drawing.Size(271, 20);
            this.pDatabase_tDBFile.Location = new System.Drawing.Point(151, 106);
            this.pDatabase_tDBFile.Size = new System.Drawing.Size(271, 20);
            this.pDatabase_tDBName.Location = new System.Drawing.Point(151, 80);
            this.pDatabase_tDBName.Size = new System.Drawing.Size(271, 20);
            this.pDatabase_lDatabaseLog.Location = new System.Drawing.Point(61, 135);
            this.pDatabase_lDatabaseLog.Size = new System.Drawing.Size(84, 13);
            this.pDatabase_lDatabaseLog.Text = "Datenbank-Log:";
            this.pDatabase_lDatabaseFile.Location = new System.Drawing.Point(55, 109);
            this.pDatabase_lDatabaseFile.Size = new System.Drawing.Size(91, 13);
            this.pDatabase_lDatabaseFile.Text = "Datenbank-Datei:";
            this.pDatabase_lDatabaseName.Location = new System.Drawing.Point(34, 83);
            this.pDatabase_lDatabaseName.Size = new System.Drawing.Size(115, 13);
            this.pDatabase_lDatabaseName.Text = "&Name der Datenbank: ";
            this.pReport_prTotal.Location = new System.Drawing.Point(119, 283);
            this.pReport_prTotal.Size = new System.Drawing.Size(378, 18);
            this.pReport_prCurrent.Location = new System.Drawing.Point(119, 258);
            this.pReport_prCurrent.Size = new System.Drawing.Size(378, 18);
            // Same anchor, position and size as InitializeComponent gives the options panel, so
            // that page looks the same in every language.
            this.pOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pOptions.AutoScroll = true;
            this.pOptions.BackColor = System.Drawing.SystemColors.Control;
            this.pOptions.Location = new System.Drawing.Point(11, 1250);
            this.pOptions.Name = "pOptions";
            this.pOptions.Size = new System.Drawing.Size(512, 312);
            this.pOptions.TabIndex = 3;
            // 
            // pOptions_rLog
            // 
            this.pOptions_rLog.AutoSize = true;
            this.pOptions_rLog.Location = new System.Drawing.Point(15, 77);
            this.pOptions_rLog.Name = "pOptions_rLog";
            this.pOptions_rLog.Size = new System.Drawing.Size(329, 17);
            this.pOptions_rLog.TabIndex = 10;
            this.pOptions_rLog.TabStop = true;
            this.pOptions_rLog.Text = "Import data from &log file only (appropriate scheme will be created)";
            this.pOptions_rLog.UseVisualStyleBackColor = true;
            // 
            // pOptions_rDatabase
            // 
            this.pOptions_rDatabase.AutoSize = true;
            this.pOptions_rDatabase.Location = new System.Drawing.Point(15, 44);
            this.pOptions_rDatabase.Name = "pOptions_rDatabase";
            this.pOptions_rDatabase.Size = new System.Drawing.Size(186, 17);
            this.pOptions_rDatabase.TabIndex = 8;
            this.pOptions_rDatabase.TabStop = true;
            this.pOptions_rDatabase.Text = "Import data from &database file only";
            this.pOptions_rDatabase.UseVisualStyleBackColor = true;
            // 
            // pOptions_rBoth
            // 
            this.pOptions_rBoth.AutoSize = true;
            this.pOptions_rBoth.Checked = true;
            this.pOptions_rBoth.Location = new System.Drawing.Point(15, 10);
            this.pOptions_rBoth.Name = "pOptions_rBoth";
            this.pOptions_rBoth.Size = new System.Drawing.Size(276, 17);
            this.pOptions_rBoth.TabIndex = 5;
            this.pOptions_rBoth.TabStop = true;
            this.pOptions_rBoth.Text = "&Import available data from both database and log files";
            this.pOptions_rBoth.UseVisualStyleBackColor = true;


        }
        #endregion GERMAN
        #region FRENCH
        /// <summary>
        /// French layout: the login labels, the scripts-log label and the database labels get
        /// French captions and new sizes. The text boxes move right and narrow to make room for the
        /// longer labels while keeping their right edges.
        /// </summary>
        void InitializeComponentFrench()
        {
            this.pScriptList.Location = new System.Drawing.Point(11, 78);
            this.pInstallationPath.Location = new System.Drawing.Point(563, 78);
            this.pInstallationPath_tInstPath.Size = new System.Drawing.Size(404, 20);
            // Labels are right-aligned by hand: 70+74 = 144 for the password label and 57+87 = 144
            // for the login label, just left of the text boxes at x=150.
            this.pLogin_lPassword.Location = new System.Drawing.Point(70, 152);
            this.pLogin_lPassword.Size = new System.Drawing.Size(74, 13);
            this.pLogin_lPassword.Text = "Mot de passe:";
            this.pLogin_lLogin.Location = new System.Drawing.Point(57, 126);
            this.pLogin_lLogin.Size = new System.Drawing.Size(87, 13);
            this.pLogin_lLogin.Text = "Nom d\'utilisateur:";
            this.pLogin_tPassword.Location = new System.Drawing.Point(150, 149);
            this.pLogin_tPassword.Size = new System.Drawing.Size(290, 20);
            this.pLogin_tLogin.Location = new System.Drawing.Point(150, 123);
            this.pLogin_tLogin.Size = new System.Drawing.Size(290, 20);
            this.pScripts_bBrowseLog.Location = new System.Drawing.Point(422, 282);
            this.pScripts_bBrowseLog.Size = new System.Drawing.Size(75, 22);
            this.pScripts_bBrowseLog.Text = "&Browse...";
            // The log box spans 118 to 416 (118+298), leaving 6 px before the Browse button at
            // x=422.
            this.pScripts_tLog.Location = new System.Drawing.Point(118, 283);
            this.pScripts_tLog.Size = new System.Drawing.Size(298, 20);
            this.pScripts_lLogPath.Size = new System.Drawing.Size(99, 13);
            this.pScripts_lLogPath.Text = "Journal des erreurs:";
            // x=191 with width 231 ends at 422, the same right edge as the German 151+271.
            this.pDatabase_tDBLog.Location = new System.Drawing.Point(191, 132);
            this.pDatabase_tDBLog.Size = new System.Drawing.Size(231, 20);
            this.pDatabase_tDBFile.Location = new System.Drawing.Point(191, 106);
            this.pDatabase_tDBFile.Size = new System.Drawing.Size(231, 20);
            this.pDatabase_tDBName.Location = new System.Drawing.Point(191, 80);
            this.pDatabase_tDBName.Size = new System.Drawing.Size(231, 20);
            this.pDatabase_lDatabaseLog.Location = new System.Drawing.Point(56, 135);
            this.pDatabase_lDatabaseLog.Size = new System.Drawing.Size(127, 13);
            this.pDatabase_lDatabaseLog.Text = "Base de donnees journal:";
            this.pDatabase_lDatabaseFile.Location = new System.Drawing.Point(43, 109);
            this.pDatabase_lDatabaseFile.Size = new System.Drawing.Size(139, 13);
            this.pDatabase_lDatabaseFile.Text = "Base de donnees du fichier:";
            this.pDatabase_lDatabaseName.Location = new System.Drawing.Point(99, 83);
            this.pDatabase_lDatabaseName.Size = new System.Drawing.Size(84, 13);
            this.pDatabase_lDatabaseName.Text = "Nom de la base:";
            this.pReport_prTotal.Location = new System.Drawing.Point(119, 283);
            this.pReport_prTotal.Size = new System.Drawing.Size(378, 18);
            this.pReport_prCurrent.Location = new System.Drawing.Point(119, 258);
            this.pReport_prCurrent.Size = new System.Drawing.Size(378, 18);
            this.pOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pOptions.AutoScroll = true;
            this.pOptions.BackColor = System.Drawing.SystemColors.Control;
            this.pOptions.Location = new System.Drawing.Point(11, 1250);
            this.pOptions.Name = "pOptions";
            this.pOptions.Size = new System.Drawing.Size(512, 312);
            this.pOptions.TabIndex = 3;
            // 
            // pOptions_rLog
            // 
            this.pOptions_rLog.AutoSize = true;
            this.pOptions_rLog.Location = new System.Drawing.Point(15, 77);
            this.pOptions_rLog.Name = "pOptions_rLog";
            this.pOptions_rLog.Size = new System.Drawing.Size(329, 17);
            this.pOptions_rLog.TabIndex = 10;
            this.pOptions_rLog.TabStop = true;
            this.pOptions_rLog.Text = "Import data from &log file only (appropriate scheme will be created)";
            this.pOptions_rLog.UseVisualStyleBackColor = true;
            // 
            // pOptions_rDatabase
            // 
            this.pOptions_rDatabase.AutoSize = true;
            this.pOptions_rDatabase.Location = new System.Drawing.Point(15, 44);
            this.pOptions_rDatabase.Name = "pOptions_rDatabase";
            this.pOptions_rDatabase.Size = new System.Drawing.Size(186, 17);
            this.pOptions_rDatabase.TabIndex = 8;
            this.pOptions_rDatabase.TabStop = true;
            this.pOptions_rDatabase.Text = "Import data from &database file only";
            this.pOptions_rDatabase.UseVisualStyleBackColor = true;
            // 
            // pOptions_rBoth
            // 
            this.pOptions_rBoth.AutoSize = true;
            this.pOptions_rBoth.Checked = true;
            this.pOptions_rBoth.Location = new System.Drawing.Point(15, 10);
            this.pOptions_rBoth.Name = "pOptions_rBoth";
            this.pOptions_rBoth.Size = new System.Drawing.Size(276, 17);
            this.pOptions_rBoth.TabIndex = 5;
            this.pOptions_rBoth.TabStop = true;
            this.pOptions_rBoth.Text = "&Import available data from both database and log files";
            this.pOptions_rBoth.UseVisualStyleBackColor = true;

        }
        #endregion FRENCH
        #region ITALIAN
        /// <summary>
        /// Italian layout, following the same pattern: login labels end near x=144 before the boxes
        /// at 150, the log box ends at 416 and the database boxes end at 422.
        /// </summary>
        void InitializeComponentItalian()
        {
            this.pScriptList.Location = new System.Drawing.Point(11, 78);
            this.pInstallationPath.Location = new System.Drawing.Point(563, 78);
            this.pInstallationPath_tInstPath.Size = new System.Drawing.Size(404, 20);
            // Only the location changes here, and UpdateToProduct later replaces this caption with
            // the pLogin_lPasswordText resource string because Init calls it after this method.
            this.pLogin_lPassword.Location = new System.Drawing.Point(88, 152);
            this.pLogin_lPassword.Text = "Password:";
            this.pLogin_lLogin.Location = new System.Drawing.Point(73, 126);
            this.pLogin_lLogin.Size = new System.Drawing.Size(71, 13);
            this.pLogin_lLogin.Text = "Nome &utente:";
            this.pLogin_tPassword.Location = new System.Drawing.Point(150, 149);
            this.pLogin_tPassword.Size = new System.Drawing.Size(290, 20);
            this.pLogin_tLogin.Location = new System.Drawing.Point(150, 123);
            this.pLogin_tLogin.Size = new System.Drawing.Size(290, 20);
            this.pScripts_bBrowseLog.Location = new System.Drawing.Point(422, 282);
            this.pScripts_bBrowseLog.Size = new System.Drawing.Size(75, 22);
            this.pScripts_bBrowseLog.Text = "&Browse...";
            // 85+331 = 416, keeping the gap before the Browse button.
            this.pScripts_tLog.Location = new System.Drawing.Point(85, 283);
            this.pScripts_tLog.Size = new System.Drawing.Size(331, 20);
            this.pScripts_lLogPath.Size = new System.Drawing.Size(66, 13);
            this.pScripts_lLogPath.Text = "Errore di log:";
            // 137+285 = 422, the shared right edge of the database boxes.
            this.pDatabase_tDBLog.Location = new System.Drawing.Point(137, 132);
            this.pDatabase_tDBLog.Size = new System.Drawing.Size(285, 20);
            this.pDatabase_tDBFile.Location = new System.Drawing.Point(137, 106);
            this.pDatabase_tDBFile.Size = new System.Drawing.Size(285, 20);
            this.pDatabase_tDBName.Location = new System.Drawing.Point(137, 80);
            this.pDatabase_tDBName.Size = new System.Drawing.Size(285, 20);
            this.pDatabase_lDatabaseLog.Location = new System.Drawing.Point(55, 135);
            this.pDatabase_lDatabaseLog.Size = new System.Drawing.Size(76, 13);
            this.pDatabase_lDatabaseLog.Text = "Database log: ";
            this.pDatabase_lDatabaseFile.Location = new System.Drawing.Point(44, 109);
            this.pDatabase_lDatabaseFile.Size = new System.Drawing.Size(87, 13);
            this.pDatabase_lDatabaseFile.Text = "File di database: ";
            this.pDatabase_lDatabaseName.Location = new System.Drawing.Point(43, 80);
            this.pDatabase_lDatabaseName.Size = new System.Drawing.Size(88, 13);
            this.pDatabase_lDatabaseName.Text = "No&me database: ";
            this.pReport_prTotal.Location = new System.Drawing.Point(119, 283);
            this.pReport_prTotal.Size = new System.Drawing.Size(378, 18);
            this.pReport_prCurrent.Location = new System.Drawing.Point(119, 258);
            this.pReport_prCurrent.Size = new System.Drawing.Size(378, 18);
            this.pOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pOptions.AutoScroll = true;
            this.pOptions.BackColor = System.Drawing.SystemColors.Control;
            this.pOptions.Location = new System.Drawing.Point(11, 1250);
            this.pOptions.Name = "pOptions";
            this.pOptions.Size = new System.Drawing.Size(512, 312);
            this.pOptions.TabIndex = 3;
            // 
            // pOptions_rLog
            // 
            this.pOptions_rLog.AutoSize = true;
            this.pOptions_rLog.Location = new System.Drawing.Point(15, 77);
            this.pOptions_rLog.Name = "pOptions_rLog";
            this.pOptions_rLog.Size = new System.Drawing.Size(329, 17);
            this.pOptions_rLog.TabIndex = 10;
            this.pOptions_rLog.TabStop = true;
            this.pOptions_rLog.Text = "Import data from &log file only (appropriate scheme will be created)";
            this.pOptions_rLog.UseVisualStyleBackColor = true;
            // 
            // pOptions_rDatabase
            // 
            this.pOptions_rDatabase.AutoSize = true;
            this.pOptions_rDatabase.Location = new System.Drawing.Point(15, 44);
            this.pOptions_rDatabase.Name = "pOptions_rDatabase";
            this.pOptions_rDatabase.Size = new System.Drawing.Size(186, 17);
            this.pOptions_rDatabase.TabIndex = 8;
            this.pOptions_rDatabase.TabStop = true;
            this.pOptions_rDatabase.Text = "Import data from &database file only";
            this.pOptions_rDatabase.UseVisualStyleBackColor = true;
            // 
            // pOptions_rBoth
            // 
            this.pOptions_rBoth.AutoSize = true;
            this.pOptions_rBoth.Checked = true;
            this.pOptions_rBoth.Location = new System.Drawing.Point(15, 10);
            this.pOptions_rBoth.Name = "pOptions_rBoth";
            this.pOptions_rBoth.Size = new System.Drawing.Size(276, 17);
            this.pOptions_rBoth.TabIndex = 5;
            this.pOptions_rBoth.TabStop = true;
            this.pOptions_rBoth.Text = "&Import available data from both database and log files";
            this.pOptions_rBoth.UseVisualStyleBackColor = true;

        }
        #endregion ITALIAN
        #region SPANISH
        /// <summary>
        /// Spanish layout with the same right-edge rules: labels end at 144, the log box at 416
        /// (130+286) and the database boxes at 422 (191+231).
        /// </summary>
        void InitializeComponentSpanish()
        {
            this.pScriptList.Location = new System.Drawing.Point(11, 78);
            this.pInstallationPath.Location = new System.Drawing.Point(563, 78);
            this.pInstallationPath_tInstPath.Size = new System.Drawing.Size(404, 20);
            // 80+64 and 45+99 both end at 144, right-aligning the two labels against the boxes at
            // x=150.
            this.pLogin_lPassword.Location = new System.Drawing.Point(80, 152);
            this.pLogin_lPassword.Size = new System.Drawing.Size(64, 13);
            this.pLogin_lPassword.Text = "Contrasena:";
            this.pLogin_lLogin.Location = new System.Drawing.Point(45, 126);
            this.pLogin_lLogin.Size = new System.Drawing.Size(99, 13);
            this.pLogin_lLogin.Text = "Nombre de &usuario:";
            this.pLogin_tPassword.Location = new System.Drawing.Point(150, 149);
            this.pLogin_tPassword.Size = new System.Drawing.Size(290, 20);
            this.pLogin_tLogin.Location = new System.Drawing.Point(150, 123);
            this.pLogin_tLogin.Size = new System.Drawing.Size(290, 20);
            this.pScripts_bBrowseLog.Location = new System.Drawing.Point(422, 282);
            this.pScripts_bBrowseLog.Size = new System.Drawing.Size(75, 22);
            this.pScripts_bBrowseLog.Text = "&Browse...";
            this.pScripts_tLog.Location = new System.Drawing.Point(130, 283);
            this.pScripts_tLog.Size = new System.Drawing.Size(286, 20);
            this.pScripts_lLogPath.Size = new System.Drawing.Size(111, 13);
            this.pScripts_lLogPath.Text = "De registro de errores:";
            this.pDatabase_tDBLog.Location = new System.Drawing.Point(191, 132);
            this.pDatabase_tDBLog.Size = new System.Drawing.Size(231, 20);
            this.pDatabase_tDBFile.Location = new System.Drawing.Point(191, 106);
            this.pDatabase_tDBFile.Size = new System.Drawing.Size(231, 20);
            this.pDatabase_tDBName.Location = new System.Drawing.Point(191, 80);
            this.pDatabase_tDBName.Size = new System.Drawing.Size(231, 20);
            // Label widths grow for the Spanish captions while the boxes stay at x=191; for
            // example the log label spans 55 to 185.
            this.pDatabase_lDatabaseLog.Location = new System.Drawing.Point(55, 135);
            this.pDatabase_lDatabaseLog.Size = new System.Drawing.Size(130, 13);
            this.pDatabase_lDatabaseLog.Text = "Base de datos de registro:";
            this.pDatabase_lDatabaseFile.Location = new System.Drawing.Point(52, 109);
            this.pDatabase_lDatabaseFile.Size = new System.Drawing.Size(136, 13);
            this.pDatabase_lDatabaseFile.Text = "Base de datos del archivo: ";
            this.pDatabase_lDatabaseName.Location = new System.Drawing.Point(43, 82);
            this.pDatabase_lDatabaseName.Size = new System.Drawing.Size(142, 13);
            this.pDatabase_lDatabaseName.Text = "Base de datos el nombre de:";
            this.pReport_prTotal.Location = new System.Drawing.Point(119, 283);
            this.pReport_prTotal.Size = new System.Drawing.Size(378, 18);
            this.pReport_prCurrent.Location = new System.Drawing.Point(119, 258);
            this.pReport_prCurrent.Size = new System.Drawing.Size(378, 18);
            this.pOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pOptions.AutoScroll = true;
            this.pOptions.BackColor = System.Drawing.SystemColors.Control;
            this.pOptions.Location = new System.Drawing.Point(11, 1250);
            this.pOptions.Name = "pOptions";
            this.pOptions.Size = new System.Drawing.Size(512, 312);
            this.pOptions.TabIndex = 3;
            this.pOptions_rLog.AutoSize = true;
            this.pOptions_rLog.Location = new System.Drawing.Point(15, 77);
            this.pOptions_rLog.Name = "pOptions_rLog";
            this.pOptions_rLog.Size = new System.Drawing.Size(329, 17);
            this.pOptions_rLog.TabIndex = 10;
            this.pOptions_rLog.TabStop = true;
            this.pOptions_rLog.Text = "Import data from &log file only (appropriate scheme will be created)";
            this.pOptions_rLog.UseVisualStyleBackColor = true;
            this.pOptions_rDatabase.AutoSize = true;
            this.pOptions_rDatabase.Location = new System.Drawing.Point(15, 44);
            this.pOptions_rDatabase.Name = "pOptions_rDatabase";
            this.pOptions_rDatabase.Size = new System.Drawing.Size(186, 17);
            this.pOptions_rDatabase.TabIndex = 8;
            this.pOptions_rDatabase.TabStop = true;
            this.pOptions_rDatabase.Text = "Import data from &database file only";
            this.pOptions_rDatabase.UseVisualStyleBackColor = true;
            this.pOptions_rBoth.AutoSize = true;
            this.pOptions_rBoth.Checked = true;
            this.pOptions_rBoth.Location = new System.Drawing.Point(15, 10);
            this.pOptions_rBoth.Name = "pOptions_rBoth";
            this.pOptions_rBoth.Size = new System.Drawing.Size(276, 17);
            this.pOptions_rBoth.TabIndex = 5;
            this.pOptions_rBoth.TabStop = true;
            this.pOptions_rBoth.Text = "&Import available data from both database and log files";
            this.pOptions_rBoth.UseVisualStyleBackColor = true;

        }
        #endregion SPANISH
        #region PORTUGUESE
        /// <summary>
        /// Portuguese layout: the same positions as the Spanish one for the database boxes, with
        /// captions and label sizes adjusted for the Portuguese texts.
        /// </summary>
        void InitializeComponentPortuguese()
        {
            this.pScriptList.Location = new System.Drawing.Point(11, 78);
            this.pInstallationPath.Location = new System.Drawing.Point(563, 78);
            this.pInstallationPath_tInstPath.Size = new System.Drawing.Size(404, 20);
            // 103+41 and 54+90 both end at 144, right-aligned against the login boxes.
            this.pLogin_lPassword.Location = new System.Drawing.Point(103, 152);
            this.pLogin_lPassword.Size = new System.Drawing.Size(41, 13);
            this.pLogin_lPassword.Text = "Senha:";
            this.pLogin_lLogin.Location = new System.Drawing.Point(54, 126);
            this.pLogin_lLogin.Size = new System.Drawing.Size(90, 13);
            this.pLogin_lLogin.Text = "Nome de usuario:";
            this.pLogin_tPassword.Location = new System.Drawing.Point(150, 149);
            this.pLogin_tPassword.Size = new System.Drawing.Size(290, 20);
            this.pLogin_tLogin.Location = new System.Drawing.Point(150, 123);
            this.pLogin_tLogin.Size = new System.Drawing.Size(290, 20);
            this.pScripts_bBrowseLog.Location = new System.Drawing.Point(422, 282);
            this.pScripts_bBrowseLog.Size = new System.Drawing.Size(75, 22);
            this.pScripts_bBrowseLog.Text = "&Browse...";
            // 83+333 = 416, the same log-box right edge as the other languages.
            this.pScripts_tLog.Location = new System.Drawing.Point(83, 283);
            this.pScripts_tLog.Size = new System.Drawing.Size(333, 20);
            this.pScripts_lLogPath.Size = new System.Drawing.Size(64, 13);
            this.pScripts_lLogPath.Text = "Log de erro:";
            this.pDatabase_tDBLog.Location = new System.Drawing.Point(191, 132);
            this.pDatabase_tDBLog.Size = new System.Drawing.Size(231, 20);
            this.pDatabase_tDBFile.Location = new System.Drawing.Point(191, 106);
            this.pDatabase_tDBFile.Size = new System.Drawing.Size(231, 20);
            this.pDatabase_tDBName.Location = new System.Drawing.Point(191, 80);
            this.pDatabase_tDBName.Size = new System.Drawing.Size(231, 20);
            this.pDatabase_lDatabaseLog.Location = new System.Drawing.Point(68, 135);
            this.pDatabase_lDatabaseLog.Size = new System.Drawing.Size(117, 13);
            this.pDatabase_lDatabaseLog.Text = "og de banco de dados:";
            this.pDatabase_lDatabaseFile.Location = new System.Drawing.Point(43, 109);
            this.pDatabase_lDatabaseFile.Size = new System.Drawing.Size(144, 13);
            this.pDatabase_lDatabaseFile.Text = "Arquivo de banco de dados: ";
            this.pDatabase_lDatabaseName.Location = new System.Drawing.Point(99, 83);
            this.pDatabase_lDatabaseName.Size = new System.Drawing.Size(86, 13);
            this.pDatabase_lDatabaseName.Text = "Nome do banco:";
            this.pReport_prTotal.Location = new System.Drawing.Point(119, 283);
            this.pReport_prTotal.Size = new System.Drawing.Size(378, 18);
            this.pReport_prCurrent.Location = new System.Drawing.Point(119, 258);
            this.pReport_prCurrent.Size = new System.Drawing.Size(378, 18);
            this.pOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pOptions.AutoScroll = true;
            this.pOptions.BackColor = System.Drawing.SystemColors.Control;
            this.pOptions.Location = new System.Drawing.Point(11, 1250);
            this.pOptions.Name = "pOptions";
            this.pOptions.Size = new System.Drawing.Size(512, 312);
            this.pOptions.TabIndex = 3;
            this.pOptions_rLog.AutoSize = true;
            this.pOptions_rLog.Location = new System.Drawing.Point(15, 77);
            this.pOptions_rLog.Name = "pOptions_rLog";
            this.pOptions_rLog.Size = new System.Drawing.Size(329, 17);
            this.pOptions_rLog.TabIndex = 10;
            this.pOptions_rLog.TabStop = true;
            this.pOptions_rLog.Text = "Import data from &log file only (appropriate scheme will be created)";
            this.pOptions_rLog.UseVisualStyleBackColor = true;
            this.pOptions_rDatabase.AutoSize = true;
            this.pOptions_rDatabase.Location = new System.Drawing.Point(15, 44);
            this.pOptions_rDatabase.Name = "pOptions_rDatabase";
            this.pOptions_rDatabase.Size = new System.Drawing.Size(186, 17);
            this.pOptions_rDatabase.TabIndex = 8;
            this.pOptions_rDatabase.TabStop = true;
            this.pOptions_rDatabase.Text = "Import data from &database file only";
            this.pOptions_rDatabase.UseVisualStyleBackColor = true;
            this.pOptions_rBoth.AutoSize = true;
            this.pOptions_rBoth.Checked = true;
            this.pOptions_rBoth.Location = new System.Drawing.Point(15, 10);
            this.pOptions_rBoth.Name = "pOptions_rBoth";
            this.pOptions_rBoth.Size = new System.Drawing.Size(276, 17);
            this.pOptions_rBoth.TabIndex = 5;
            this.pOptions_rBoth.TabStop = true;
            this.pOptions_rBoth.Text = "&Import available data from both database and log files";
            this.pOptions_rBoth.UseVisualStyleBackColor = true;

        }
        #endregion PORTUGUESE
        #region Variables
        /// <summary>
        /// English defaults for user-visible texts and lookup settings. InitializeStrings replaces
        /// each one with a resource value and passes the default as the fallback.
        /// </summary>
        string pLogin_lServerText   = "&Enter or select the name of SQL Server to load recovered data into";
        string pLogin_lAuthText     = "Authentication";
        string pLogin_rTrustedAuthText = "Windows authentication (trusted connection)";
        string pLogin_rSecureAuthText = "SQL Server &authentication";
        string pLogin_lLoginText    = "User name:";
        string pLogin_lPasswordText = "Password:";
        string pLogin_GetServersText = "Getting server list...";

        /// <summary>
        /// The default log file name that UpdateToProduct puts into pScripts_tLog. It is relative,
        /// so Init and pScripts_bNext_Click resolve it against LogRoot.
        /// </summary>
        string pScripts_tLogText    = "msr_exec.log";

        /// <summary>
        /// The registry key and value name under HKEY_LOCAL_MACHINE that IsSqlExpress reads to list
        /// installed server instances.
        /// </summary>
        string RegistryMSSQLPath      = @"SOFTWARE\Microsoft\Microsoft SQL Server";
        string RegistryMSSQLInstances = @"InstalledInstances";
        /// <summary>
        /// The server name preselected in the login combo when no instance matches
        /// RegistrySQLExpressName.
        /// </summary>
        string MSR_ExecDefLocalHost   = @"localhost";
        /// <summary>
        /// Compared case-insensitively with each installed instance name; a match is replaced by
        /// SQLExpressServerPath and becomes the preselected server.
        /// </summary>
        string RegistrySQLExpressName = @"sqlexpress";
        string SQLExpressServerPath   = @"(local)\sqlexpress";

        /// <summary>
        /// SaveFileDialog filter strings in its 'description|pattern' pair format; the default
        /// extensions are appended when a typed name has none.
        /// </summary>
        string MSRDBFilesFilter       = @"SQL Server databases (*.mdf)|*.mdf|All Files (*.*)|*.*";
        string MSRDBFilesDefExtansion = @"mdf";
        string MSRLogFilesFilter = @"Transaction logs (*.ldf)|*.ldf|All Files (*.*)|*.*";
        string MSRLogFilesDefExtansion = @"log";
        string MSR_ExecLogFilesFilter = @"Error logs (*.log)|*.log|All Files (*.*)|*.*";
        string MSR_ExecDefLogName = @"msr_exec.log";
        string MSR_ExecDefLogExtansion = @"log";
        /// <summary>
        /// Error text used by ThreadProcCollectScripts when the chosen option leaves no script to
        /// run.
        /// </summary>
        string MSR_ExecNoScriptsFound = @"No scripts to execute.";
        string MSR_ExecNoDBNameSpecified = @"You must specify database name for new database.";
        string MSR_ExecNoDBFileSpecified = @"You must specify database file name for new database.";
        string MSR_ExecNoLogFileSpecified = @"You must specify log file name for new database.";
        string pScripts_ScriptNotFoundText = @"Script not found";
        /// <summary>
        /// A warning that FillCheckList shows at most once per fill, however many listed files are
        /// missing.
        /// </summary>
        string pScripts_ScriptNotFoundMessage = @"Some of the files containing recovered data were not found. That may lead to incomplete and/or unsatisfactory results of the import. Please recover the original file(s) again and repeat the import procedure. Contact our support team if the problem remains. Click ""Start"" button to ignore this warning and proceed.";

        string      pReport_lCurrentText = "Current file:";
        string      pReport_lTotalText = "Total:";

        /// <summary>
        /// Script paths relative to ScriptsRoot. CollectScripts or IsOptionsEnabled fill it on the
        /// UI or worker thread; FillCheckList and ThreadProcExec read it, and its Count sizes the
        /// total progress bar.
        /// </summary>
        List<string> relPaths = new List<string>();

        #endregion Variables
        /// <summary>
        /// Creates the controls only. Init must run afterwards to register the pages, load texts
        /// and hook the button handlers.
        /// </summary>
        public msr_panels()
        {
            InitializeComponent();

            // Reading Handle forces the window handle to be created now. Invoke and BeginInvoke,
            // which the worker threads use for every callback, throw if the handle does not exist
            // yet.
            IntPtr h = this.Handle;
        }
        #endregion Components

        #region Override from wizards.cs

        /// <summary>
        /// Loads every resource string this class uses. The script list name and filter are first
        /// given hard-coded values, then overridden, so the base fields hold a value even where no
        /// resource exists. The result is true in every case.
        /// </summary>
        public bool InitializeStrings()
        {
            BASE_ExecScriptListName = "scripts.txt";
            BASE_ExecScriptListFilter = "Script lists (*.txt)|*.txt|SQL script (*.sql)|*.sql|All Files (*.*)|*.*";

            // The resource path is the lookup key and the second argument is the value kept when
            // no entry is found.
            BASE_ExecScriptListName = inst.Resource("App/Resources/ui/Wizard/msr_panels/MSR_ExecScriptListName", BASE_ExecScriptListName);
            BASE_ExecScriptListFilter = inst.Resource("App/Resources/ui/Wizard/msr_panels/MSR_ExecScriptListFilter", BASE_ExecScriptListFilter);

            MSRDBFilesFilter = inst.Resource("App/Resources/ui/Wizard/msr_panels/pDatabase/pDatabase_bDBFile/MSRDBFilesFilter", MSRDBFilesFilter);
            MSRDBFilesDefExtansion = inst.Resource("App/Resources/ui/Wizard/msr_panels/pDatabase/pDatabase_bDBFile/MSRDBFilesDefExtansion", MSRDBFilesDefExtansion);
            MSRLogFilesFilter = inst.Resource("App/Resources/ui/Wizard/msr_panels/pDatabase/pDatabase_bDBLog/MSRLogFilesFilter", MSRLogFilesFilter);
            MSRLogFilesDefExtansion = inst.Resource("App/Resources/ui/Wizard/msr_panels/pDatabase/pDatabase_bDBLog/MSRLogFilesDefExtansion", MSRLogFilesDefExtansion);


            MSR_ExecNoScriptsFound = inst.Resource("App/Resources/ui/Wizard/msr_panels/pOptions/pOptions_bNext/MSR_ExecNoScriptsFound", MSR_ExecNoScriptsFound);
            MSR_ExecNoDBNameSpecified = inst.Resource("App/Resources/ui/Wizard/msr_panels/pDatabase/pDatabase_bNext/MSR_ExecNoDBNameSpecified", MSR_ExecNoDBNameSpecified);
            MSR_ExecNoDBFileSpecified = inst.Resource("App/Resources/ui/Wizard/msr_panels/pDatabase/pDatabase_bNext/MSR_ExecNoDBFileSpecified", MSR_ExecNoDBFileSpecified);
            MSR_ExecNoLogFileSpecified = inst.Resource("App/Resources/ui/Wizard/msr_panels/pDatabase/pDatabase_bNext/MSR_ExecNoLogFileSpecified", MSR_ExecNoLogFileSpecified);

            // These two come from the base_exec_panels section, so the missing-script texts match
            // the ones the base pages use.
            pScripts_ScriptNotFoundText = inst.Resource("App/Resources/ui/Wizard/base_exec_panels/pCheck_ScriptNotFoundText", pScripts_ScriptNotFoundText);
            pScripts_ScriptNotFoundMessage = inst.Resource("App/Resources/ui/Wizard/base_exec_panels/pCheck_ScriptNotFoundMessage", pScripts_ScriptNotFoundMessage);

            pLogin_lAuthText = inst.Resource("App/Resources/ui/Wizard/msr_panels/pLogin/pLogin_lAuthText", pLogin_lAuthText);
            pLogin_lServerText = inst.Resource("App/Resources/ui/Wizard/msr_panels/pLogin/pLogin_lServerText", pLogin_lServerText);
            pLogin_rTrustedAuthText = inst.Resource("App/Resources/ui/Wizard/msr_panels/pLogin/pLogin_rTrustedAuthText", pLogin_rTrustedAuthText);
            pLogin_rSecureAuthText = inst.Resource("App/Resources/ui/Wizard/msr_panels/pLogin/pLogin_rSecureAuthText", pLogin_rSecureAuthText);
            pLogin_lLoginText = inst.Resource("App/Resources/ui/Wizard/msr_panels/pLogin/pLogin_lLoginText", pLogin_lLoginText);
            pLogin_lPasswordText = inst.Resource("App/Resources/ui/Wizard/msr_panels/pLogin/pLogin_lPasswordText", pLogin_lPasswordText);
            pLogin_GetServersText = inst.Resource("App/Resources/ui/Wizard/msr_panels/pLogin/pLogin_GetServersText", pLogin_GetServersText);

            pReport_lCurrentText = inst.Resource("App/Resources/ui/Wizard/msr_panels/pReport/pReport_lCurrentText", pReport_lCurrentText);
            pReport_lTotalText = inst.Resource("App/Resources/ui/Wizard/msr_panels/pReport/pReport_lTotalText", pReport_lTotalText);

            // Registry and server-name settings are resource-driven as well. Init calls this
            // method before IsSqlExpress, so the registry lookup uses the values set here.
            SQLExpressServerPath = inst.Resource("App/Resources/ui/Wizard/msr_panels/pLogin/pLogin_cbServers/SQLExpressServerPath", SQLExpressServerPath);
            MSR_ExecDefLocalHost = inst.Resource("App/Resources/ui/Wizard/msr_panels/pLogin/pLogin_cbServers/MSR_ExecDefLocalHost", MSR_ExecDefLocalHost);
            RegistryMSSQLPath = inst.Resource("App/Resources/ui/Wizard/msr_panels/pLogin/RegistryMSSQLPath", RegistryMSSQLPath);
            RegistryMSSQLInstances = inst.Resource("App/Resources/ui/Wizard/msr_panels/pLogin/RegistryMSSQLInstances", RegistryMSSQLInstances);
            RegistrySQLExpressName = inst.Resource("App/Resources/ui/Wizard/msr_panels/pLogin/RegistrySQLExpressName", RegistrySQLExpressName);

            // The value becomes the log box text when UpdateToProduct runs.
            pScripts_tLogText = inst.Resource("App/Resources/ui/Wizard/msr_panels/pScripts/pScripts_tLogText", pScripts_tLogText);

            MSR_ExecLogFilesFilter = inst.Resource("App/Resources/ui/Wizard/msr_panels/pScripts/pScripts_bLog/MSR_ExecLogFilesFilter", MSR_ExecLogFilesFilter);
            MSR_ExecDefLogName = inst.Resource("App/Resources/ui/Wizard/msr_panels/pScripts/pScripts_bLog/MSR_ExecDefLogName", MSR_ExecDefLogName);
            MSR_ExecDefLogExtansion = inst.Resource("App/Resources/ui/Wizard/msr_panels/pScripts/pScripts_bLog/MSR_ExecDefLogExtansion", MSR_ExecDefLogExtansion);

            return true;
        }

        /// <summary>
        /// Looks up a control's text under this class's own resource section, keyed by control
        /// Name. "xxx" is passed as the fallback and serves as a sentinel: when it comes back, the
        /// control has no entry here and the base lookup is used. A control whose real resource
        /// text is exactly "xxx" would also take the base path.
        /// </summary>
        protected override void LoadControlText(System.Windows.Forms.Control ctrl)
        {
            // WebBrowser controls keep their content; their Text is never assigned.
            if (ctrl is System.Windows.Forms.WebBrowser)
            {
                return;
            }

            var text = inst.Resource(string.Format("App/ui/Controls/msr_panels/Control[@Name='{0}']/Text", ctrl.Name), "xxx");
            if (text != "xxx")
                ctrl.Text = text;
            else
                base.LoadControlText(ctrl);
        }
        /// <summary>
        /// Localizes each column header by list view name and column index, keeping the current
        /// header text as the fallback.
        /// </summary>
        private void LoadColumnsTexts(System.Windows.Forms.ListView lv)
        {
            foreach( System.Windows.Forms.ColumnHeader clm in lv.Columns)
            {
                clm.Text = inst.Resource(string.Format("App/ui/Controls/msr_panels/{0}/Columns/Column[@Index='{1}']/Text", lv.Name, clm.Index), clm.Text);
            }
        }

        /// <summary>
        /// Sets up the wizard: adds the options page, localizes layout and texts, finds the script
        /// list, preselects a server and hooks every button handler. It returns true; problems show
        /// up as pages made visible or messages on pages, not as a false result.
        /// </summary>
        public override bool Init(belrara.Wizard wizzard, belrara.Installation inst, string scripts)
        {
            base.Init(wizzard, inst, scripts);
            // GetPage(pScripts) is dereferenced for its page number, so the scripts page must
            // already be registered when base.Init returns.
            wizard.AddPage(pOptions, null, true,
                inst.Resource("App/Resources/ui/Wizard/msr_panels/pOptions/Caption", "Import Options"),
                inst.Resource("App/Resources/ui/Wizard/msr_panels/pOptions/Message", "Choose which recovered data to import."),
                wizard.GetPage(pScripts).number);

            // The order matters: language layout first, then resource strings, then control texts
            // and column headers. UpdateToProduct runs last, so its resource strings replace the
            // login label captions set by the language layouts.
            InitializeControls(inst.CurrentLanguage);
            InitializeStrings();
            InitializeControls(this);
            LoadColumnsTexts(pScripts_lvScripts);
            LoadColumnsTexts(pReport_lvScripts);

            UpdateToProduct();


            // Starts with no pending cancel request, so the first import is not stopped at once.
            TerminateImport = false;

            string path = scripts;
            int status = 0;

            // The script list page is inserted hidden. ProcessFirstPage shows it only when neither
            // the given path nor the default list file inside it exists.
            this.InsertScriptsPage(this.pScriptList, null, "", "");
            belrara.Wizard.Page pge = wizard.GetPage(this.pScriptList);
            pge.visible = false;
            // Status 0 means path now names an existing script list file, and only then are the
            // paths and the options page set up here.
            status = ProcessFirstPage(ref path);
            if (status == 0)
            {
                InitializePaths(path);
                // Needs the log box text that UpdateToProduct has just filled, so LogPath becomes
                // LogRoot followed by the default log name.
                LogPath = LogRoot + pScripts_tLog.Text;

                pge = wizard.GetPage(this.pOptions);
                if (pge != null)
                {
                    // The options page is hidden when the input is a single .sql script, because
                    // IsOptionsEnabled then fills the check list directly.
                    pge.visible = IsOptionsEnabled();
                }
            }

            this.pLogin_rSecureAuth.Checked = true;
            // Checking and then unchecking rSave makes pDatabase_rSave_CheckedChanged run twice,
            // ending with the existing-database combo disabled and the new-database fields
            // enabled; rCreate is then selected so the radio pair matches that state.
            this.pDatabase_rSave.Checked = true;
            this.pDatabase_rSave.Checked = false;
            this.pDatabase_rCreate.Checked = true;
            // Previous stays disabled on the first page.
            this.bPrevious.Enabled = false;

            // IsSqlExpress returns the installed instance names and sets foundSQLExpr to the index
            // of the SQL Express entry, already rewritten to SQLExpressServerPath. A value of -1
            // means no match, and localhost is used instead.
            int foundSQLExpr = -1;
            string[] sqlexpressname = IsSqlExpress(ref foundSQLExpr);

            if (foundSQLExpr != -1)
            {
                if (sqlexpressname != null)
                    this.pLogin_cbServers.Text = sqlexpressname[foundSQLExpr];
            }
            else
            {
                this.pLogin_cbServers.Text = MSR_ExecDefLocalHost;
            }

            // The tooltip for the report page's log link shows LogRoot. Delays are in
            // milliseconds: it stays visible for 5 s, appears after 1 s, and waits 0.5 s when
            // moving between controls.
            this.ToolTipLog = new ToolTip();
            this.ToolTipLog.AutoPopDelay = 5000;
            this.ToolTipLog.InitialDelay = 1000;
            this.ToolTipLog.ReshowDelay = 500;

            // Force the ToolTip text to be displayed whether or not the form is active.
            this.ToolTipLog.ShowAlways = true;

            // Five handlers on one button, called in this order on every click. Each checks
            // wizard.currentpage.controls first, so only the handler for the visible panel does
            // any work.
            this.bNext.Click += new System.EventHandler(this.pLogin_bNext_Click);
            this.bNext.Click += new System.EventHandler(this.pDatabase_bNext_Click);
            this.bNext.Click += new System.EventHandler(this.pOptions_bNext_Click);
            this.bNext.Click += new System.EventHandler(this.pScripts_bNext_Click);
            this.bNext.Click += new System.EventHandler(this.pReport_bNext_Click);
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            this.bHelp.Click += new System.EventHandler(this.bHelp_Click);

            // The server list is fetched lazily, the first time the combo opens while it is empty.
            this.pLogin_cbServers.DropDown += new System.EventHandler(this.pLogin_cbServers_DropDown);

            inst.Log(Installation.LogType.info, "msr_exec. Initializing Complete");
            return true;
        }

        /// <summary>
        /// Switches the login page to the combo-box server field and copies the resource strings
        /// into the labels. It must run after InitializeStrings, or the English defaults would be
        /// shown.
        /// </summary>
        void UpdateToProduct()
        {
            this.pLogin_cbServers.Visible = true;
            this.pLogin_tServer.Visible = false;


            this.pLogin_lAuth.Text = this.pLogin_lAuthText;
            this.pLogin_lLogin.Text = this.pLogin_lLoginText;
            this.pLogin_lPassword.Text = this.pLogin_lPasswordText;
            this.pLogin_lServer.Text = this.pLogin_lServerText;

            this.pLogin_rSecureAuth.Text = this.pLogin_rSecureAuthText;
            this.pLogin_rTrustedAuth.Text = this.pLogin_rTrustedAuthText;

            // Also resets the log box to the default log name, which Init then appends to LogRoot.
            this.pScripts_tLog.Text = this.pScripts_tLogText;

            this.pReport_lCurrent.Text = this.pReport_lCurrentText;
            this.pReport_lTotal.Text = this.pReport_lTotalText;
        }

        /// <summary>
        /// Decides from ScriptsPath's extension whether the options page is needed. A .sql file is
        /// a single script: relPaths is replaced by its bare file name, the check list is filled,
        /// and false hides the options page. Any other non-empty path returns true, and a null or
        /// empty path returns false.
        /// </summary>
        public bool IsOptionsEnabled()
        {
            if (this.ScriptsPath != null)
            {
                if( this.ScriptsPath.Length > 0)
                {
                    // The extension keeps its dot; for example 'one.SQL' gives '.SQL', which the
                    // case-insensitive compare accepts.
                    string ext = this.ScriptsPath.Substring(this.ScriptsPath.LastIndexOf('.'));

                    if (String.Compare(ext, ".sql", true) == 0)
                    {
                        this.relPaths.Clear();

                        // Keeps only the part after the last slash or backslash, because
                        // FillCheckList and ThreadProcExec put ScriptsRoot in front of every
                        // entry.
                        string file = this.ScriptsPath.Substring(this.ScriptsPath.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                        this.relPaths.Add(file);

                        this.FillCheckList();

                        return false;
                    }
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Resolves the script list from the starting path. An existing file is used as it is;
        /// otherwise the default list name inside that directory is tried; both cases return 0 with
        /// path updated. Otherwise the script list page is shown with the path prefilled, its Next
        /// handler is attached, and 1 is returned with path unchanged.
        /// </summary>
        public int ProcessFirstPage(ref string path)
        {
            string epath = path;

            if (File.Exists(epath))
            {
                path = epath;
                return 0;
            }

            // For example, a directory 'recovered' becomes 'recovered\scripts.txt' with the
            // default list name.
            string spath = epath + "\\" + BASE_ExecScriptListName;

            if (File.Exists(spath))
            {
                path = spath;
                return 0;
            }

            this.InsertScriptsPage(pScriptList, null, BASE_ScriptBrowseCaption, BASE_ScriptBrowseMessage);
            belrara.Wizard.Page pge = wizard.GetPage(this.pScriptList);
            pge.visible = true;
            this.pScriptList_tScriptListPath.Text = path;
            this.pScriptList_lPath.Text = BASE_ScriptPathText;

            // Attached only here, so the script list page handles Next only when the page was made
            // visible.
            this.bNext.Click += new System.EventHandler(this.pScriptList_bNext_Click);

            return 1;
        }
        /// <summary>
        /// Rebuilds the scripts page list from relPaths, one row per entry showing the file size in
        /// bytes or the not-found text. Missing files leave the page valid but add one warning. An
        /// exception marks the page invalid and shows its message. The result is true in every
        /// case; callers are IsOptionsEnabled and OnEndCollect, both on the UI thread.
        /// </summary>
        private bool FillCheckList()
        {
            belrara.Wizard.Page pge = wizard.GetPage(this.pScripts);
            if (pge != null)
            {
                pge.valid = true;
            }
            pScripts_lvScripts.Items.Clear();
            ListViewItem item;
            string relpath;
            FileInfo filep;
            long filesize;
            string szFS;
            try
            {
                // The old warning and error are cleared first, so refilling after a change of
                // options does not stack messages.
                pge.RemoveMessage(pScripts_ScriptNotFound);
                pScripts_ScriptNotFound = null;
                foreach (string relPath in relPaths)
                {
                    item = pScripts_lvScripts.Items.Add(relPath);
                    // Each row keeps the relative path as its text; the full path is only used for
                    // the existence and size check.
                    relpath = this.ScriptsRoot + relPath;

                    filep = new FileInfo(relpath);
                    if (filep.Exists)
                    {
                        filesize = filep.Length;
                        // For example, a 2048-byte file shows '2048 bytes' in the size column.
                        szFS = String.Format("{0} bytes", filesize);
                        pScripts_lvScripts.Items[item.Index].SubItems.Add(szFS);
                    }
                    else
                    {
                        pScripts_lvScripts.Items[item.Index].SubItems.Add(this.pScripts_ScriptNotFoundText);
                        // Only the first missing file creates the warning; later missing files
                        // only get the row text.
                        if (pScripts_ScriptNotFound == null)
                        {
                            pScripts_ScriptNotFound = AddMessage(belrara.Wizard.Page.Message.Type.Warning, pScripts_ScriptNotFoundMessage, pScripts_ScriptNotFound, pge);
                        }
                    }
                }

                pge.RemoveMessage(pScripts_ScriptError);
                pScripts_ScriptError = null;
                wizard.Draw();
            }
            catch (Exception e)
            {
                if (pge != null)
                {
                    pge.valid = false;
                    pScripts_ScriptError = AddMessage(belrara.Wizard.Page.Message.Type.Error, e.Message, pScripts_ScriptError, pge);
                    szFS = String.Format("{0} bytes", int.MinValue);
                    pScripts_lvScripts.Items[pScripts_lvScripts.Items.Count - 1].SubItems.Add(szFS);
                    this.inst.Log(Installation.LogType.error, "msr_exec: FillCheckList Error" + e.Message);
                    wizard.Draw();
                }
            }

            return true;
        }

        /// <summary>
        /// Reads the script list file line by line into relPaths, keeping the lines that match
        /// opts. Each line is a one-letter kind, then ':', then a path relative to ScriptsRoot.
        /// Returns false when nothing was kept, which ThreadProcCollectScripts turns into the
        /// no-scripts error; read errors propagate to it as exceptions. Runs on the worker thread.
        /// </summary>
        private bool CollectScripts()
        {
            this.relPaths.Clear();

            StreamReader reader = new StreamReader(this.ScriptsPath);

            string line = null;

            line = reader.ReadLine();

            while (line != null)
            {
                if (line.Length > 0)
                {
                    // The first character is the entry kind and is compared case-sensitively.
                    char ch = line[0];
                    // Takes the text after the first colon; for example 'D:tables\a.sql' gives
                    // 'tables\a.sql'. A line with no colon has IndexOf -1, so the whole line is
                    // kept.
                    string sub = line.Substring(line.IndexOf(':')+ 1);
                    // Both keeps the line whatever its first letter is.
                    if (this.opts == Options.Both)
                    {
                        relPaths.Add(sub);
                    }
                    if (this.opts == Options.DataBase)
                    {
                        // 'S' entries belong to both the database and the log selection.
                        if (ch == 'D' || ch == 'S')
                        {
                            relPaths.Add(sub);
                        }
                    }
                    if (this.opts == Options.Log)
                    {
                        if (ch == 'L' || ch == 'S')
                        {
                            relPaths.Add(sub);
                        }
                    }
                }

                line = reader.ReadLine();
            }
            reader.Close();

            if (relPaths.Count > 0)
                return true;

            return false;
        }
        #region pLogin_next
        /// <summary>
        /// Windows authentication needs no user name or password, so those boxes and their labels
        /// are disabled while it is selected.
        /// </summary>
        private void pLogin_rTrustedAuth_CheckedChanged(object sender, System.EventArgs e)
        {
            this.pLogin_tLogin.Enabled = !this.pLogin_rTrustedAuth.Checked;
            this.pLogin_tPassword.Enabled = !this.pLogin_rTrustedAuth.Checked;

            this.pLogin_lLogin.Enabled = !this.pLogin_rTrustedAuth.Checked;
            this.pLogin_lPassword.Enabled = !this.pLogin_rTrustedAuth.Checked;
        }
        #endregion pLogin_next

        #region pDatabase_next
        /// <summary>
        /// With an existing database chosen, only the database combo is enabled. The name, file and
        /// log boxes for a new database, their browse buttons and their labels are enabled only
        /// when it is not chosen.
        /// </summary>
        private void pDatabase_rSave_CheckedChanged(object sender, System.EventArgs e)
        {
            this.pDatabase_cbDatabases.Enabled = this.pDatabase_rSave.Checked;

            this.pDatabase_tDBFile.Enabled = !this.pDatabase_rSave.Checked;
            this.pDatabase_tDBLog.Enabled = !this.pDatabase_rSave.Checked;
            this.pDatabase_tDBName.Enabled = !this.pDatabase_rSave.Checked;

            this.pDatabase_bDBFile_browse.Enabled = !this.pDatabase_rSave.Checked;
            this.pDatabase_bDBLog_browse.Enabled = !this.pDatabase_rSave.Checked;

            this.pDatabase_lDatabaseName.Enabled = !this.pDatabase_rSave.Checked;
            this.pDatabase_lDatabaseFile.Enabled = !this.pDatabase_rSave.Checked;
            this.pDatabase_lDatabaseLog.Enabled = !this.pDatabase_rSave.Checked;
        }


        /// <summary>
        /// Runs CREATE DATABASE with explicit data and log files on DbConnection. It clears all
        /// messages on the current page first. Returns true on success; on failure it shows both
        /// the server error and the full statement on the current page and returns false.
        /// </summary>
        bool CreateDatabase(string dbName, string dbFile, string dbLog)
        {
            bool created = false;
            // Closing brackets are doubled so the name stays inside [...]; for example 'a]b'
            // becomes [a]]b]. The same escaped name followed by _dat and _log gives the two
            // logical file names.
            string safeName = dbName.Replace("]", "]]");
            // Single quotes in the file paths are doubled for the string literals; for example
            // it's becomes it''s.
            string command = string.Format(@"CREATE DATABASE [{0}] ON (Name = [{1}_dat], Filename='{2}') LOG ON (Name=[{3}_log], Filename='{4}')",
            safeName, safeName, dbFile.Replace("'", "''"), safeName, dbLog.Replace("'", "''"));
            try
            {
                wizard.currentpage.RemoveAllMessages();
                OdbcCommand cmd = DbConnection.CreateCommand();
                cmd.CommandText = command;
                int re = cmd.ExecuteNonQuery();
                created = true;
            }
            catch (Exception e)
            {
                string mess = e.Message;
                wizard.currentpage.AddMessage(belrara.Wizard.Page.Message.Type.Error, mess);
                wizard.currentpage.AddMessage(belrara.Wizard.Page.Message.Type.Error, command);
                return false;
            }
            return created;
        }
        /// <summary>
        /// Refills the database combo from the first column of sp_helpdb's result, the database
        /// name, and selects the first entry when there is one. It needs DbConnection open, and
        /// errors propagate to the caller.
        /// </summary>
        private void RefreshDbList()
        {
            this.pDatabase_cbDatabases.Items.Clear();
            OdbcCommand cmd = DbConnection.CreateCommand();
            cmd.CommandText = "sp_helpdb";
            OdbcDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                string strCol = (string)r[0];
                this.pDatabase_cbDatabases.Items.Add(strCol);
            }
            if (this.pDatabase_cbDatabases.Items.Count > 0)
                this.pDatabase_cbDatabases.SelectedIndex = 0;
            r.Close();
        }

        #endregion pDatabase_next
        #region pReport_next
        /// <summary>
        /// Finishes the wizard from the report page by raising the cancel button's click.
        /// OnEndExecuting has set the status to Success by then, so bCancel_Click takes its
        /// wizard.Cancel branch instead of asking for confirmation.
        /// </summary>
        private void pReport_bNext_Click(object sender, System.EventArgs e)
        {
            if (wizard.currentpage.controls != this.pReport)
                return;

            wizard.currentpage.valid = true;
            this.InvokeOnClick(this.bCancel, new System.EventArgs());

            inst.Log(Installation.LogType.info, "msr_exec. pReport_bNext_Click");

        }
        #endregion pReport_next

        #region pCheck_next

        /// <summary>
        /// Executes one batch on DbConnection and counts it in done; on failure it counts it in
        /// reject and logs the error text followed by the batch. first is shared across one file:
        /// the first failure writes a header naming the file and clears the flag, so each file gets
        /// at most one header. sql is passed by reference but not changed.
        /// </summary>
        private void ExecOneStatement(ref string sql, ref bool first, string file)
        {
            try
            {
                OdbcCommand cmd = DbConnection.CreateCommand();
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
                done++;
            }
            catch (Exception e)
            {
                string mess = String.Format("{0}", e.Message);
                string command = String.Format("{0}", sql);
                if (first)
                {
                    string fil = String.Format("/* ===== File '{0}' ===== */", file);
                    LogWrite(fil, "");
                    first = false;
                }
                reject++;
                LogWrite(mess, command + Environment.NewLine);
            }
        }


        /// <summary>
        /// Fills the last report row, added earlier by AddNewInfo, with the file name and the
        /// counts. It then resets the current-file bar and steps the total bar by one. Both calls
        /// are queued with BeginInvoke in order, so the last row is always the file that just
        /// finished.
        /// </summary>
        public void SetInfo(string sItem, int done, int errors)
        {
            ListViewItem item = pReport_lvScripts.Items[pReport_lvScripts.Items.Count - 1];
            this.pReport_lvScripts.Items[item.Index].SubItems[0].Text = String.Format("{0}", sItem);
            this.pReport_lvScripts.Items[item.Index].SubItems[1].Text = String.Format("{0}", done);
            this.pReport_lvScripts.Items[item.Index].SubItems[2].Text = String.Format("{0}", errors);

            pReport_prCurrent.Value = 0;
            pReport_prTotal.PerformStep();

            pReport_lvScripts.EnsureVisible(item.Index);
        }


        /// <summary>
        /// Runs one file and returns null on success or the exception text on failure. A .bcp file
        /// is loaded with a single BULK INSERT; any other file is read as a script and split into
        /// batches at lines that are exactly 'go'. A failed batch does not fail the file; it is
        /// counted in reject and logged.
        /// </summary>
        private string DoOneFile(string filePath)
        {
            try
            {
                done = 0;
                reject = 0;
                string strCommand = "";
                string strExtention = "";
                int index = 0;

                bool firstentry = false;

                if (filePath.LastIndexOf('.') >= 0)
                {
                    // Only the three characters after the last dot are compared. An extension
                    // shorter than that makes Substring throw, and the catch returns that message
                    // as the file's error.
                    strExtention = filePath.Substring(filePath.LastIndexOf('.') + 1, 3);
                    if (String.Compare(strExtention, "bcp", true) == 0)
                    {
                        // need trim extention
                        string filename = null;
                        index = filePath.LastIndexOf('\\');
                        if (index > 0)
                        {
                            filename = filePath.Substring(index + 1);
                        }
                        else
                        {
                            filename = filePath;
                        }

                        // Drops the four-character '.bcp' suffix so the table is named after the
                        // file; for example 'orders.bcp' loads dbo.[orders].
                        filename = filename.Substring(0, filename.Length - 4);

                        // The field and row terminators are multi-character sequences, and
                        // DATAFILETYPE='widechar' reads the data file as Unicode. The table name
                        // has ] doubled and the path has ' doubled, as in CreateDatabase.
                        strCommand = String.Format(
                            @"BULK INSERT dbo.[{0}]" + "\r\n" +
                            @" FROM '{1}' WITH" + "\r\n" +
                             @" (FIELDTERMINATOR = '\t*\t&\t^',DATAFILETYPE='widechar',ROWTERMINATOR = '\n*\n&\n^')"
                             , filename.Replace("]", "]]"), filePath.Replace("'", "''"));

                        // With first set to false and no file name, a failed bulk insert is logged
                        // without the file header.
                        firstentry = false;
                        ExecOneStatement(ref strCommand, ref firstentry, null);

                        return null;
                    }
                }

                StreamReader reader = new StreamReader(filePath);
                string strLine = "";
                strCommand = "";
                FileInfo f = new FileInfo(filePath);
                // Progress is estimated from the characters read: each line counts 2 bytes per
                // character, newlines excluded, against the file length. For example, 500
                // characters read in a 2000-byte file gives 1000/2000 × 100 = 50%.
                long filesize = f.Length;
                long sumsizes = 0;

                // Set through Invoke because this code runs on the worker thread and the bar
                // belongs to the UI thread; Invoke waits until the change is applied.
                MethodInvoker delegateMethod = delegate()
                {
                    pReport_prCurrent.Maximum = 100;
                };
                this.Invoke(delegateMethod);
                // True, so the first failing batch in this file writes the file header.
                firstentry = true;

                while (!reader.EndOfStream)
                {
                    strLine = reader.ReadLine();
                    sumsizes = sumsizes + strLine.Length * 2;

                    bool bBegTrans = false;
                    bool bEndTrans = false;
                    // These exact marker lines, compared whole and case-insensitively, are
                    // blanked. The script's own begin/commit wrapper is therefore never sent, and
                    // each batch runs on its own.
                    if (String.Compare("begin transaction --script start", strLine, true) == 0)
                    {
                        bBegTrans = true;
                    }
                    if (String.Compare("commit transaction --script stop", strLine, true) == 0)
                    {
                        bEndTrans = true;
                    }
                    if (bBegTrans || bEndTrans)
                    {
                        strLine = "";
                    }
                    // A line that is exactly 'go' ends the batch: the batch is executed, progress
                    // is reported and the buffer restarts. The match covers the whole line, so
                    // 'GO' with trailing spaces stays part of the batch text.
                    if (String.Compare(strLine, "go", true) == 0)
                    {
                        ExecOneStatement(ref strCommand, ref firstentry, filePath);
                        int prog = (int)(((float)sumsizes / (float)filesize) * 100.0f);
                        // Clamped to the bar maximum of 100, since the estimate can run past the
                        // file length.
                        if (prog > pReport_prCurrent.Maximum)
                            prog = pReport_prCurrent.Maximum;
                        CallCurrentProgressChange(prog);

                        strCommand = "";
                    }
                    else
                    {
                        // Blanked marker lines still add an empty line here, so line breaks inside
                        // a batch are kept.
                        strCommand += strLine + Environment.NewLine;
                    }
                }
                // Text after the last 'go' still runs, as long as it is not blank.
                if (strCommand.Trim().Length > 0)
                {
                    ExecOneStatement(ref strCommand, ref firstentry, filePath);
                }
                reader.Close();
            }
            catch (Exception e)
            {
                return e.Message;
            }
            return null;
        }
        /// <summary>
        /// Adds a report row showing the name followed by '...', with two empty sub-items for the
        /// done and error counts that SetInfo fills later, then scrolls to it. It returns 0.
        /// </summary>
        int AddNewInfo(string item)
        {
            ListViewItem newitem = this.pReport_lvScripts.Items.Add(item + "...");
            pReport_lvScripts.Items[newitem.Index].SubItems.Add("");
            pReport_lvScripts.Items[newitem.Index].SubItems.Add("");
            pReport_lvScripts.EnsureVisible(newitem.Index);
            return 0;
        }
        /// <summary>
        /// Queues AddNewInfo on the UI thread without waiting. The worker calls it before each
        /// file, so the row exists by the time SetInfo's later post runs.
        /// </summary>
        int BeforeDoOneFile(string item)
        {
            lock (this)
            {
                DelegateFunc delegateMethod;
                delegateMethod = delegate()
                {
                    AddNewInfo(item);
                };
                this.BeginInvoke(delegateMethod);
            }
            return 0;
        }

        /// <summary>
        /// Posts the finished file's name and counts to SetInfo on the UI thread. The values are
        /// captured now, before DoOneFile resets the counters for the next file.
        /// </summary>
        int OnDoOneFile(string sItem, int done, int errors)
        {
            lock (this)
            {
                DelegateFunc delegateMethod;
                delegateMethod = delegate()
                {
                    SetInfo(sItem, done, errors);
                };
                this.BeginInvoke(delegateMethod);
            }
            return 0;
        }

        /// <summary>
        /// Ends an import on the UI thread: it swaps the progress bars for the log link, fills both
        /// bars, writes the closing line, closes the log, marks the wizard successful and notifies
        /// it. After this, LogWrite needs a new LogWriter from pScripts_bNext_Click.
        /// </summary>
        int OnEndExecuting(int done, int errors)
        {
            ShowLogLink(true);
            pReport_prCurrent.Value = 100;
            // relPaths.Count is the total bar's maximum, so this fills the bar even when the loop
            // stopped early.
            pReport_prTotal.Value = relPaths.Count;
            LogWrite("IMPORT ENDS", "");
            LogWriter.Close();
            wizard.status = belrara.Wizard.Status.Success;
            wizard.Result.Ended = true;
            wizard.status = belrara.Wizard.Status.Success;

            this.wizard.OnProcessingComplete();

            return 0;
        }

        int OnCurrentProgressChange(int prog)
        {
            pReport_prCurrent.Value = prog;

            return 0;
        }
        /// <summary>
        /// Posts OnEndExecuting to the UI thread; it is the last thing ThreadProcExec does.
        /// </summary>
        int CallEndExecuting(int done, int errors)
        {
            lock (this)
            {
                DelegateFunc delegateMethod;
                delegateMethod = delegate()
                {
                    OnEndExecuting(done, errors);
                };
                this.BeginInvoke(delegateMethod);
            }
            return 0;
        }
        /// <summary>
        /// Posts the current file's percentage to the UI thread. Every Call… wrapper takes the same
        /// lock around its BeginInvoke.
        /// </summary>
        int CallCurrentProgressChange(int prog)
        {
            lock (this)
            {
                DelegateFunc delegateMethod;
                delegateMethod = delegate()
                {
                    OnCurrentProgressChange(prog);
                };
                this.BeginInvoke(delegateMethod);
            }
            return 0;
        }

        /// <summary>
        /// Shows an import error on the current page, replacing any earlier one held in
        /// pReportError, and redraws.
        /// </summary>
        void OnImportError(string error)
        {
            pReportError = AddMessage(Wizard.Page.Message.Type.Error, error, pReportError, wizard.currentpage);
            wizard.Draw();
        }

        void CallOnImportError(string error)
        {
            lock (this)
            {
                DelegateFunc delegateMethod;
                delegateMethod = delegate()
                {
                    OnImportError(error);
                };
                this.BeginInvoke(delegateMethod);
            }
        }

        /// <summary>
        /// Worker body for the import. For each entry in relPaths it adds a report row, runs the
        /// file, and posts the counts. It stops after the current file when a cancel was requested,
        /// or at once when a file as a whole fails, logging and showing that error. In every case
        /// it ends by posting OnEndExecuting.
        /// </summary>
        void ThreadProcExec()
        {
            string info = null;

            for (int i = 0; i < relPaths.Count; i++)
            {
                string filelog = null;
                BeforeDoOneFile(relPaths[i]);

                // ScriptsRoot is joined to the entry without a separator, so it must already end
                // with one.
                string fullfilepath = ScriptsRoot + relPaths[i];
                info = DoOneFile(fullfilepath);
                if (info == null)
                {
                    OnDoOneFile(relPaths[i], done, reject);
                    if (TerminateImport)
                    {
                        // i is zero-based, so the first script is logged as SCRIPT 0.
                        filelog = String.Format("SCRIPT {0} ({1}) WAS TERMINATED", i, fullfilepath);
                        LogWrite(filelog, "");
                        break;
                    }
                    else
                        continue;
                }
                else
                {
                    string error = info;
                    filelog = String.Format("SCRIPT {0} ({1}) IS INVALID. REASON : {2}", i, fullfilepath, error);
                    LogWrite(filelog, "");
                    // The error is shown on the page and the loop stops, so later files are not
                    // run.
                    CallOnImportError(error);
                    break;
                }

            }
            // Cleared so the next run is not stopped at once. The end callback runs whether the
            // loop finished, was cancelled or hit an error.
            TerminateImport = false;
            CallEndExecuting(0, 0);
        }


        /// <summary>
        /// Switches the report page between running mode (cmd false: progress bars and labels
        /// visible) and finished mode (cmd true: only the log link visible).
        /// </summary>
        void ShowLogLink(bool cmd)
        {
            string fnamewd = "";
            int lps = LogPath.LastIndexOf('\\');
            if (lps >= 0)
                fnamewd = LogPath.Substring(lps + 1);
            else
                fnamewd = LogPath;


            pReport_prTotal.Visible = !cmd;
            pReport_prCurrent.Visible = !cmd;
            pReport_lCurrent.Visible = !cmd;
            pReport_lTotal.Visible = !cmd;

            pReport_lnkLog.Visible = cmd;

            if (cmd)
            {
                // Stretches the list view so it ends 6 px above the link.
                pReport_lvScripts.Height = pReport_lnkLog.Top - pReport_lvScripts.Top - 6;
            }
        }
        /// <summary>
        /// Opens the log file, prepares the report page and starts the import thread. The working
        /// directory is switched to LogRoot while the log box text is resolved, so a relative name
        /// lands there; it is restored on both the error path and the success path. If the log
        /// cannot be opened, an error is shown and no import starts.
        /// </summary>
        private void pScripts_bNext_Click(object sender, System.EventArgs e)
        {
            if (wizard.currentpage.controls != this.pScripts)
                return;

            wizard.currentpage.valid = false;

            // The working directory is saved so it can be restored on both exit paths below.
            string rootpath = System.Environment.CurrentDirectory;

            System.Environment.CurrentDirectory = LogRoot;

            string sPath = pScripts_tLog.Text;
            this.LogPath = sPath.Substring(sPath.LastIndexOf('\\') + 1);

            try
            {
                string dir = this.CheckLogDirectory(pScripts_tLog.Text);
                if (dir != null)
                {
                    dir = this.CheckLogDirectory(pScripts_tLog.Text);
                    if (System.IO.Directory.Exists(dir))
                    {
                        IsLogManualSelected = true;
                    }
                    else
                    {
                        System.IO.Directory.SetCurrentDirectory(dir);
                    }
                }
                LogPath = pScripts_tLog.Text;

                // StreamWriter creates the file or overwrites an existing one. A bad path or a
                // locked file throws into the catch, which leaves the page invalid.
                LogWriter = new StreamWriter(LogPath);
                FileStream stream = (FileStream)LogWriter.BaseStream;
                // The stream's Name is the full path, so LogPath and LogRoot become absolute even
                // when the box held a relative name; LogRoot keeps its trailing backslash.
                LogPath = stream.Name;
                LogRoot = LogPath.Substring(0, LogPath.LastIndexOf('\\') + 1);
                this.inst.Log(Installation.LogType.info, "msr_exec. pScripts_bNext_Click Log path:" + LogPath);
            }
            catch (Exception ex)
            {
                pScripts_LogError = AddMessage(Wizard.Page.Message.Type.Error, ex.Message, pScripts_LogError, wizard.currentpage);
                wizard.Draw();
                this.inst.Log(Installation.LogType.info, "msr_exec. pCheck_bNext_Click error:" + this.pScripts_LogError);
                System.Environment.CurrentDirectory = rootpath;
                return;
            }
            wizard.currentpage.RemoveMessage(pScripts_LogError);
            pScripts_LogError = null;
            System.Environment.CurrentDirectory = rootpath;

            wizard.currentpage.valid = true;

            pReport_lvScripts.Items.Clear();

            // BASE_DiagnosticHeader takes the database name as its {0} placeholder.
            string header = String.Format(BASE_DiagnosticHeader, this.ImportDB);

            pReport_Header.Text = header;
            // The total bar counts files: SetInfo advances it one step per finished file.
            pReport_prTotal.Step = 1;
            pReport_prTotal.Minimum = 0;
            pReport_prTotal.Maximum = relPaths.Count;
            pReport_prTotal.Value = 0;

            // The log's header lines. LogWrite writes its two arguments as separate lines, and the
            // third call's second line is empty because that format string has no placeholder.
            LogWrite(String.Format("DataBase name : {0}", this.ImportDB),
              String.Format("Log path : {0}", this.LogPath));
            DateTime dtm = System.DateTime.Now;
            LogWrite(String.Format("Scripts path : {0}", this.ScriptsPath),
              String.Format("Time : {0}", dtm.ToString()));
            LogWrite(String.Format("Scripts count : {0}", this.relPaths.Count),
              String.Format("", dtm.ToString()));

            // Puts the report page into running mode before the worker starts posting progress.
            ShowLogLink(false);
            RefreshTooltip();

            // The Executing status makes the cancel button ask for confirmation instead of closing
            // the wizard.
            this.wizard.status = belrara.Wizard.Status.Executing;

            inst.Log(Installation.LogType.info, "msr_exec. pCheck_bNext_Click START IMPORT");

            // The worker reads relPaths and writes the log, so both must be final before this
            // start.
            ExecThread = new Thread(new ThreadStart(ThreadProcExec));
            ExecThread.Start();
        }
        #endregion pCheck_next

        #region pOptions_next
        /// <summary>
        /// Runs on the UI thread after script collection. With an error it restores the wizard
        /// state and shows the message; otherwise it marks the page valid, moves to the next page,
        /// restores the buttons and builds the scripts list. A failure while building the list only
        /// causes a redraw.
        /// </summary>
        void OnEndCollect(string error)
        {
            if (error != null)
            {
                // Undoes the Disabled status and wait cursor that pOptions_bNext_Click set, so the
                // user can change the option and try again.
                wizard.status = belrara.Wizard.Status.Running;
                wizard.SetWaitCursor(false);
                wizard.EnableButtons(true);
                pOptionsError = AddMessage(belrara.Wizard.Page.Message.Type.Error, error, pOptionsError, wizard.currentpage);
                wizard.Draw();
                return;
            }
            wizard.currentpage.valid = true;
            wizard.status = belrara.Wizard.Status.Running;
            wizard.SetWaitCursor(false);
            // Next is called here, on the UI thread, only after collection has succeeded.
            wizard.Next();
            wizard.EnableButtons(true);
            try
            {
                if (error == null)
                {
                    FillCheckList();
                }
            }
            catch (Exception)
            {
                wizard.Draw();
            }
        }

        /// <summary>
        /// Posts OnEndCollect to the UI thread with null or the error text.
        /// </summary>
        void CallEndCollect(string error)
        {
            lock (this)
            {
                DelegateFunc delegateMethod;
                delegateMethod = delegate()
                {
                    OnEndCollect(error);
                };
                this.BeginInvoke(delegateMethod);
            }
        }

        /// <summary>
        /// Worker body for the options page. It reports null on success, or an error text: the
        /// no-scripts message when nothing matched, or the message of any read failure such as a
        /// missing list file.
        /// </summary>
        void ThreadProcCollectScripts()
        {
            string info = null;
            try
            {
                bool result = CollectScripts();
                if (!result)
                {
                    throw new Exception(MSR_ExecNoScriptsFound);
                }
            }
            catch (Exception e)
            {
                info = e.Message;
            }
            CallEndCollect(info);
        }
        /// <summary>
        /// Starts script collection on a worker thread while the wizard is locked (buttons
        /// disabled, wait cursor, Disabled status). OnEndCollect undoes the lock and then either
        /// advances or shows the error; the page stays invalid until then.
        /// </summary>
        private void pOptions_bNext_Click(object sender, System.EventArgs e)
        {
            if (wizard.currentpage.controls != this.pOptions)
                return;

            wizard.currentpage.valid = false;
            try
            {
                wizard.DisableButtons(true);

                wizard.SetWaitCursor(true);
                wizard.status = belrara.Wizard.Status.Disabled;

                ExecThread = new Thread(new ThreadStart(ThreadProcCollectScripts));
                ExecThread.Start();

                // The old error is removed as soon as the thread starts, and OnEndCollect may add
                // a new one.
                wizard.currentpage.RemoveMessage(pOptionsError);
                pOptionsError = null;
            }

            catch (Exception se)
            {
                pOptionsError = AddMessage(belrara.Wizard.Page.Message.Type.Error, se.Message, pOptionsError, wizard.currentpage);
                this.inst.Log(Installation.LogType.error, "msr_exec: pOptions_bNext_Click Error" + se.Message);
            }
        }
        #endregion pOptions_next
        #region pDatabase_next
        /// <summary>
        /// Validates the database page and points DbConnection at the chosen database. In create
        /// mode all three fields are required and CreateDatabase must succeed; otherwise the
        /// combo's text is taken as the database name. A valid page then runs 'use' on the
        /// connection, and a failure there makes the page invalid again.
        /// </summary>
        private void pDatabase_bNext_Click(object sender, System.EventArgs e)
        {
            if (wizard.currentpage.controls != this.pDatabase)
                return;

            wizard.currentpage.valid = false;

            if (this.pDatabase_rCreate.Checked)
            {
                string dbName = pDatabase_tDBName.Text;

                string dbFile = pDatabase_tDBFile.Text;
                string dbLog = pDatabase_tDBLog.Text;
                // When a field is missing, the message names the first one missing, checked in the
                // order name, file, log.
                if (dbLog.Length > 0 && dbFile.Length > 0 && dbName.Length > 0)
                {
                    wizard.currentpage.valid = CreateDatabase(dbName, dbFile, dbLog);
                    if (wizard.currentpage.valid)
                    {
                        // ImportDB is set only after a successful create, so a failed create keeps
                        // the previous target.
                        ImportDB = dbName;
                    }
                    wizard.currentpage.RemoveMessage(pDatabaseError);
                    pDatabaseError = null;
                }
                else
                {
                    string str = "";
                    if (dbName.Length == 0) str = MSR_ExecNoDBNameSpecified;
                    else if (dbFile.Length == 0) str = MSR_ExecNoDBFileSpecified;
                    else str = MSR_ExecNoLogFileSpecified;

                    pDatabaseError = this.AddMessage(belrara.Wizard.Page.Message.Type.Error, str, pDatabaseError, wizard.currentpage);
                    this.inst.Log(Installation.LogType.error, "msr_exec. pDatabase_bNext_Click error:  " + str);
                }
            }
            else
            {
                // The combo's text is used as typed, so a name that is not in the list is only
                // checked by the 'use' statement below.
                ImportDB = pDatabase_cbDatabases.Text;

                wizard.currentpage.RemoveMessage(pDatabaseError);
                pDatabaseError = null;

                wizard.currentpage.valid = true;
            }
            if (wizard.currentpage.valid)
            {
                // Switches DbConnection to the chosen database so every later batch runs there. ]
                // is doubled as in CreateDatabase, and a null name becomes an empty one.
                string sql = string.Format("use [{0}]", (this.ImportDB ?? "").Replace("]", "]]"));
                try
                {
                    OdbcCommand cmd = DbConnection.CreateCommand();
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    wizard.currentpage.valid = false;
                    pDatabaseError = this.AddMessage(belrara.Wizard.Page.Message.Type.Error, ex.Message, pDatabaseError, wizard.currentpage);
                    this.inst.Log(Installation.LogType.error, "msr_exec. pDatabase_bNext_Click error:  " + ex.Message);
                }
            }
            wizard.Draw();
        }
        #endregion pDatabase_next
        #region pLogin_next
        /// <summary>
        /// Runs on the UI thread after a connection attempt. On success the page becomes valid and
        /// the database list is refreshed; on failure the error is shown and logged.
        /// </summary>
        void OnServerConnection(string error)
        {
            wizard.status = belrara.Wizard.Status.Running;
            wizard.currentpage.valid = false;

            if (error == null)
            {
                wizard.currentpage.valid = true;
                // RefreshDbList uses the newly opened connection, so it runs only on success.
                RefreshDbList();
                wizard.currentpage.RemoveMessage(pLoginError);
                pLoginError = null;
            }
            else
            {
                pLoginError = AddMessage(belrara.Wizard.Page.Message.Type.Error, error, pLoginError, wizard.currentpage);
                this.inst.Log(Installation.LogType.error, "msr_exec. OnServerConnection error:  " + error);
                wizard.Draw();
            }
            // PostConnect pairs with the PreConnect call in pLogin_bNext_Click and runs on both
            // outcomes.
            base.PostConnect();
        }
        void CallOnServerConnection(string error)
        {
            lock (this)
            {
                DelegateFunc delegateMethod;
                delegateMethod = delegate()
                {
                    OnServerConnection(error);
                };
                this.BeginInvoke(delegateMethod);
            }
        }

        /// <summary>
        /// Worker body for login: it closes any previous connection, opens a new one from the
        /// string passed to Thread.Start, and reports null or the error text to the UI thread.
        /// </summary>
        void ThreadProcConnect(object connstr)
        {
            string info = null;
            try
            {
                string connectionString = (string)connstr;
                if (DbConnection != null)
                    DbConnection.Close();
                DbConnection = new OdbcConnection(connectionString);
                DbConnection.Open();

            }
            catch (Exception e)
            {
                info = e.Message;
            }
            CallOnServerConnection(info);
        }


        /// <summary>
        /// Accepts a script list path typed on the script list page. An existing file sets up the
        /// paths and the log location, and decides whether the options page is shown, as Init does;
        /// otherwise a not-found error is shown and the page stays invalid.
        /// </summary>
        private void pScriptList_bNext_Click(object sender, System.EventArgs e)
        {
            if (wizard.currentpage.controls != this.pScriptList)
                return;

            wizard.currentpage.valid = false;

            string path = pScriptList_tScriptListPath.Text;
            if (File.Exists(path))
            {
                wizard.currentpage.valid = true;
                InitializePaths(path);
                // Rebuilt here because the new list can change LogRoot.
                LogPath = LogRoot + pScripts_tLog.Text;

                belrara.Wizard.Page pge = wizard.GetPage(this.pOptions);
                if (pge != null)
                {
                    pge.visible = IsOptionsEnabled();
                }
                wizard.currentpage.RemoveMessage(pScriptListError);
                pScriptListError = null;
            }
            else
            {
                pScriptListError = AddMessage(belrara.Wizard.Page.Message.Type.Error, BASE_ExecScriptListDoNotFound, pScriptListError, wizard.currentpage);
                wizard.Draw();
            }
        }

        /// <summary>
        /// Wraps an ODBC connection-string value in braces, doubling any closing brace so the value
        /// cannot end early. For example 'p}w' becomes '{p}}w}', and null becomes '{}'.
        /// </summary>
        static string OdbcValue(string value)
        {
            return "{" + (value ?? "").Replace("}", "}}") + "}";
        }

        /// <summary>
        /// Builds the connection string from the login page and opens it on a worker thread;
        /// ThreadProcConnect and OnServerConnection report the result. The page stays invalid until
        /// OnServerConnection marks it valid.
        /// </summary>
        private void pLogin_bNext_Click(object sender, System.EventArgs e)
        {
            if (wizard.currentpage.controls != this.pLogin)
                return;

            wizard.currentpage.valid = false;
            try
            {
                string connectionString = null;
                string servername = this.pLogin_cbServers.Text;
                if (this.pLogin_rTrustedAuth.Checked)
                {
                    // The doubled braces in the format string produce the literal {SQL Server}
                    // driver name; the server value is brace-wrapped by OdbcValue.
                    connectionString = String.Format(
                        @"DRIVER={{SQL Server}};Trusted_Connection=yes;SERVER={0};",
                        OdbcValue(servername));
                }
                else
                {
                    string login = pLogin_tLogin.Text;
                    string pass = pLogin_tPassword.Text;

                    // Server, user and password are all brace-wrapped, so a ';' inside them stays
                    // part of the value.
                    connectionString = String.Format(
                    @"DRIVER={{SQL Server}};SERVER={0};UID={1};PWD={2}",
                    OdbcValue(servername), OdbcValue(login), OdbcValue(pass));
                }

                // PreConnect runs on the UI thread before the worker starts; OnServerConnection
                // later calls PostConnect.
                this.PreConnect();

                ExecThread = new Thread(new ParameterizedThreadStart(ThreadProcConnect));
                ExecThread.Start(connectionString);

            }
            catch (Exception ex)
            {
                pLoginError = AddMessage(belrara.Wizard.Page.Message.Type.Error, ex.Message, pLoginError, wizard.currentpage);
                this.inst.Log(Installation.LogType.error, "msr_exec. pLogin_next error:  " + ex.Message);
                wizard.Draw();
            }

        }

        #endregion pLogin_next

        #region bCancel
        /// <summary>
        /// While an import is running it asks for confirmation; in any other state it cancels the
        /// wizard at once. It does nothing before Init has set the wizard.
        /// </summary>
        void bCancel_Click(object sender, System.EventArgs e)
        {
            if (wizard == null)
                return;

            if (wizard.status == belrara.Wizard.Status.Executing)
            {
                DialogResult dr;
                string caption;
                string message;
                message = inst.Resource("App/Resources/ui/Wizard/Cancel/Exec/MessageBody/Text", "Are you sure to cancel?");
                caption = inst.Resource("App/Resources/ui/Wizard/Cancel/Exec/MessageCaption/Text", "Confirm ");
                inst.Log(Installation.LogType.info, "MessageBox: " + message);
                dr = MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    inst.Log(Installation.LogType.info, "Clicked YES");
                    // Only a flag: the worker notices it after the current file, logs the stop and
                    // ends normally through OnEndExecuting.
                    TerminateImport = true;
                    return;
                }
                else
                {
                    inst.Log(Installation.LogType.info, "Clicked NO");
                }
                // Reached only when the user answers No.
                this.wizard.NeedCancelEvent = true;
            }
            else
            {
                inst.Log(Installation.LogType.info, "msr_exec. bCancel_Click");
                wizard.Cancel();
            }
        }
        #endregion bCancel

        #region bHelp

        /// <summary>
        /// Opens the product's compiled help file, named after CurrentProduct with a .chm
        /// extension, in the product path. On the script list page the topic depends on whether the
        /// path box is enabled; other pages go through the base ShowHelp with the current page
        /// number.
        /// </summary>
        void bHelp_Click(object sender, EventArgs e)
        {
            string path = inst.ProductPath();

            // Makes sure a separator sits between the product path and the file name.
            if (!path.EndsWith("\\"))
                path += '\\';

            string filename = inst.CurrentProduct + ".chm";

            path += filename;
   
            if (wizard.currentpage.controls == this.pScriptList)
            {
                if (!pScriptList_tScriptListPath.Enabled)
                {
                    inst.Log(Installation.LogType.info, "Start Help Page:runtimeerror.html");
                    string helpname1 = string.Format(@"runtimeerror.html");
                    Help.ShowHelp(this, path, HelpNavigator.Topic, helpname1);
                    return;
                }
                else
                {
                    inst.Log(Installation.LogType.info, "Start Help Page:scripts.html");
                    string helpname2 = string.Format(@"scripts.html");
                    Help.ShowHelp(this, path, HelpNavigator.Topic, helpname2);
                    return;
                }
            }
            ShowHelp(wizard.currentpage.number, "msr");
        }
        #endregion bHelp

        /// <summary>
        /// Reloads the database list on demand, using the current connection.
        /// </summary>
        private void pDatabase_bRefresh_Click(object sender, System.EventArgs e)
        {
            RefreshDbList();
        }

        #region  GetServers
        /// <summary>
        /// Reads the installed instance names from the registry. A multi-string value is returned
        /// with the SQL Express entry replaced by SQLExpressServerPath and its index stored in
        /// found. A single string becomes a one-element array, and a missing key gives null. found
        /// stays -1 unless a multi-string entry matches.
        /// </summary>
        string[] IsSqlExpress(ref int found)
        {
            found = -1;
            RegistryKey rk = null;
            RegistryKey key = null;
            string[] keys = null;
            try
            {
                rk = Registry.LocalMachine;
                key = rk.OpenSubKey(RegistryMSSQLPath);
                if (key != null)
                {
                    // A missing value returns the default empty string, which the string branch
                    // below turns into a one-element array.
                    object o = key.GetValue(RegistryMSSQLInstances, "");
                    if (o != null)
                    {
                        if (o is string[])
                        {
                            keys = (string[])o;
                            if (keys != null)
                            {
                                if (keys.Length > 0)
                                {
                                    for (int i = 0; i < keys.Length; i++)
                                    {
                                        string subkey = keys[i];
                                        // The match is case-insensitive; if several entries match,
                                        // found ends at the last one.
                                        if (String.Compare(subkey, RegistrySQLExpressName, true) == 0)
                                        {
                                            keys[i] = SQLExpressServerPath;
                                            found = i;
                                        }
                                    }
                                }
                            }
                        }
                        else if (o is string)
                        {
                            // found stays -1 for a single-string value, so Init falls back to
                            // localhost.
                            keys = new string[1];
                            keys[0] = (string)o;
                        }
                    }
                }
            }
            finally
            {
                // The keys are closed on every path, including when reading throws.
                if (key != null)
                {
                    key.Close();
                }
                if (rk != null)
                {
                    rk.Close();
                }
            }
            return keys;
        }

        /// <summary>
        /// Runs on the UI thread after server enumeration. It restores the text the user had typed
        /// in place of the 'Getting server list' placeholder, loads the found servers, undoes the
        /// wait state and re-enables the combo.
        /// </summary>
        int OnGetServerList(string[] servers, string str)
        {
            pLogin_cbServers.Text = str;
            pLogin_cbServers.Items.Clear();
            pLogin_cbServers.Items.AddRange(servers);

            wizard.SetWaitCursor(false);
            Application.UseWaitCursor = false;
            Cursor.Current = Cursors.Default;
            wizard.status = belrara.Wizard.Status.Running;
            wizard.EnableButtons(true);
            pLogin_cbServers.Enabled = true;
            pLogin_cbServers.Focus();
            // Opens the list only when at least one server was found.
            pLogin_cbServers.DroppedDown = servers.Length > 0;

            return 0;
        }
        /// <summary>
        /// Posts the server list and the saved text to OnGetServerList on the UI thread.
        /// </summary>
        int CallEndGetServerList(string[] servers, string text)
        {
            lock (this)
            {
                DelegateFunc delegateMethod;
                string[] sty = new string[servers.Length];
                sty = servers;
                delegateMethod = delegate()
                {
                    OnGetServerList(sty, text);
                };
                this.BeginInvoke(delegateMethod);
            }
            return 0;
        }

        /// <summary>
        /// Worker body: enumerates servers and hands back the result together with the combo text
        /// saved before enumeration started.
        /// </summary>
        void ThreadProcServerList(object storedtext)
        {
            string text = (string)storedtext;
            SqlEnumerator.SQLInfoEnumerator SIE = new SqlEnumerator.SQLInfoEnumerator();
            CallEndGetServerList(SIE.EnumerateSQLServers(), text);
        }
        /// <summary>
        /// Starts server enumeration the first time the combo opens while empty, unless the wizard
        /// is already Disabled by another background task. The typed text is saved and passed to
        /// the worker, so it can be restored after the placeholder text is shown.
        /// </summary>
        private void pLogin_cbServers_DropDown(object sender, System.EventArgs e)
        {
            if (this.pLogin_cbServers.Items.Count == 0)
            {
                if (wizard.status != belrara.Wizard.Status.Disabled)
                {
                    string text = this.pLogin_cbServers.Text;

                    wizard.EnableButtons(false);
                    wizard.status = belrara.Wizard.Status.Disabled;

                    ExecThread = new Thread(new ParameterizedThreadStart(ThreadProcServerList));

                    // Placeholder text and a disabled combo keep the user from typing while the
                    // list loads.
                    pLogin_cbServers.Text = pLogin_GetServersText;
                    wizard.SetWaitCursor(true);
                    pLogin_cbServers.Enabled = false;
                    ExecThread.Start(text);
                }
                return;
            }
        }



        #endregion GetServers
        #region pDatabase_db_file
        private void pDatabase_bDBFile_browse_Click(object sender, System.EventArgs e)
        {
            #region SaveFileDialog
            // Create an instance of the dialog box.
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            // OverwritePrompt is off because the file is only named here for CREATE DATABASE to
            // use; the dialog just fills the text box.
            saveFileDialog1.DefaultExt = MSRDBFilesDefExtansion;
            saveFileDialog1.Filter = MSRDBFilesFilter;
            saveFileDialog1.OverwritePrompt = false;

            // Call ShowDialog and check for a return value of DialogResult.OK, which
            // indicates that the file was saved.
            DialogResult result = saveFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                this.pDatabase_tDBFile.Text = saveFileDialog1.FileName;
            }
            #endregion

        }
        #endregion pDatabase_next
        #region pDatabase_log_file
        private void pDatabase_bDBLog_browse_Click(object sender, System.EventArgs e)
        {
            #region SaveFileDialog

            // Create an instance of the dialog box.
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            // Uses the transaction log filter and extension, and fills the log box only when the
            // dialog is confirmed.
            saveFileDialog1.DefaultExt = MSRLogFilesDefExtansion;
            saveFileDialog1.Filter = MSRLogFilesFilter;
            saveFileDialog1.OverwritePrompt = false;

            // Call ShowDialog and check for a return value of DialogResult.OK, which
            // indicates that the file was saved.
            DialogResult result = saveFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                this.pDatabase_tDBLog.Text = saveFileDialog1.FileName;
            }

            #endregion
        }
        #endregion pDatabase_log_file

        #region pOptions_rBoth
        /// <summary>
        /// CheckedChanged also fires on the button that gets unchecked, so opts is set only by the
        /// newly checked one.
        /// </summary>
        private void pOptions_rBoth_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.pOptions_rBoth.Checked)
            {
                this.opts = Options.Both;
            }
        }
        #endregion pOptions_runDatabase

        #region pOptions_rDatabase
        /// <summary>
        /// Same rule: the DataBase option is stored only when this button becomes checked.
        /// </summary>
        private void pOptions_rDatabase_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.pOptions_rDatabase.Checked)
            {
                this.opts = Options.DataBase;
            }
        }
        #endregion pOptions_runLog
        #region pOptions_rLog
        /// <summary>
        /// Same rule for the Log option.
        /// </summary>
        private void pOptions_rLog_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.pOptions_rLog.Checked)
            {
                this.opts = Options.Log;
            }
        }

        #endregion pOptions_Log

        /// <summary>
        /// Activating a row opens that script, building the path from ScriptsRoot and the row's
        /// relative path.
        /// </summary>
        private void pScripts_lvScripts_ItemActivate(object sender, System.EventArgs e)
        {
            ListViewItem hi = this.pScripts_lvScripts.FocusedItem;
            if (hi != null)
            {
                string path = this.ScriptsRoot + hi.Text;
                this.ShowScript(path);
            }
        }

        #region pScripts_log

        /// <summary>
        /// Lets the user pick the error log file, starting from the default log name. Overwriting
        /// is not confirmed here; pScripts_bNext_Click overwrites the file when it opens it.
        /// </summary>
        private void pScripts_bLog_browse_Click(object sender, System.EventArgs e)
        {
            // Create an instance of the dialog box.
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.DefaultExt = MSR_ExecDefLogExtansion;
            saveFileDialog1.Filter = MSR_ExecLogFilesFilter;
            saveFileDialog1.OverwritePrompt = false;
            saveFileDialog1.FileName = MSR_ExecDefLogName;

            // Call ShowDialog and check for a return value of DialogResult.OK, which
            // indicates that the file was saved.
            DialogResult result = saveFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                this.pScripts_tLog.Text = saveFileDialog1.FileName;
                // pScripts_bNext_Click recomputes LogPath from the text box, so the box is what
                // counts.
                this.LogPath = saveFileDialog1.FileName;

            }
        }
        #endregion pScripts_log
        /// <summary>
        /// Points the log link's tooltip at LogRoot. Showing it and hiding it right away applies
        /// the new text; any failure is only logged.
        /// </summary>
        private void RefreshTooltip()
        {
            try
            {
                this.ToolTipLog.SetToolTip(this.pReport_lnkLog, LogRoot);
                this.ToolTipLog.Show(LogRoot, this.pReport_lnkLog);
                this.ToolTipLog.Hide(this.pReport_lnkLog);

            }
            catch (Exception ex)
            {
                if (inst != null)
                {
                    this.inst.Log(Installation.LogType.error, " msr_exec. RefreshTooltip Error" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Opens Explorer on the log directory and refreshes the tooltip afterwards.
        /// </summary>
        private void pReport_lnkLog_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            string rootdir = LogRoot;

            ProcessStartInfo startInfo = null;
            startInfo = new ProcessStartInfo();
            startInfo.FileName = "explorer";
            startInfo.Arguments = rootdir;

            Process process = new Process();
            process.StartInfo = startInfo;
            process.Start();
            RefreshTooltip();
        }

        #region IO
        /// <summary>
        /// Writes two lines to the log and flushes, so the file on disk stays current while the
        /// worker is still running. It needs LogWriter open, and returns 0.
        /// </summary>
        int LogWrite(string one, string two)
        {
            LogWriter.WriteLine(one);
            LogWriter.WriteLine(two);
            LogWriter.Flush();
            return 0;
        }
        #endregion IO

        private void pScriptList_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            string sLabel = this.pScriptList_lPath.Text;
            int i = sLabel.IndexOf("&");

            if (i >= 0)
            {
                string sCh;
                int ch;

                sCh = sLabel.Substring(i, 1);
                if (!int.TryParse(sCh, out ch))
                    return;
                if (e.Alt)
                {
                    int zkh = ch;
                }
            }
        }
        public void PerformPostShowOptionsEvents()
        { }
        /// <summary>
        /// When the options page becomes visible, focus moves to whichever radio button is checked,
        /// so keyboard users start on the current choice.
        /// </summary>
        private void pOptions_VisibleChanged(object sender, System.EventArgs e)
        {

            if( this.pOptions.Visible )
            {
                if (this.pOptions_rBoth.Checked)
                {
                    this.pOptions_rBoth.Select();
                    this.pOptions_rBoth.Focus();
                    this.pOptions_rBoth.Update();
                }
                else 
                if (this.pOptions_rDatabase.Checked)
                {
                    this.pOptions_rDatabase.Select();
                    this.pOptions_rDatabase.Focus();
                    this.pOptions_rDatabase.Update();
                }
                else if (this.pOptions_rLog.Checked)
                {
                    this.pOptions_rLog.Select();
                    this.pOptions_rLog.Focus();
                    this.pOptions_rLog.Update();
                }
            
            }
        }

        /// <summary>
        /// Applies the layout for the current language code before any texts are loaded.
        /// </summary>
        private void InitializeControls(string language)
        {
            switch (language)
            {
                case "de":  // German
                    InitializeComponentGerman();
                    break;
                case "fr":  // French
                    InitializeComponentFrench();
                    break;
                case "it":  // Italian
                    InitializeComponentItalian();
                    break;
                case "es":  // Spanish
                    InitializeComponentSpanish();
                    break;
                case "pt":  // Portuguese
                    InitializeComponentPortuguese();
                    break;
                // 'cn' and any unlisted code keep the layout from InitializeComponent.
                case "cn":
                    break;
                default:
                    break;
            }
        }

        #endregion Override from wizards.cs

    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using System.IO;
using static belrara.Wizard;
using Microsoft.Win32;

namespace belrara.lnr_exec
{
    // Class LNR_panels
    //
    // Lotus notes data extractor panels

    internal class lnr_panels : base_exec_panels
    {
        #region Designer generated code

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// A label added straight to the user control rather than to one of the panels. It is
        /// placed at (438, 843) under the pScripts and pReport panels, and each layout method below
        /// gives it the same font, colour and text.
        /// </summary>
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// A second database-path row inside pScripts, placed at y 313 to 316 below the log row.
        /// This file only positions and labels these three controls, and it attaches no Click
        /// handler to this button.
        /// </summary>
        private System.Windows.Forms.Button pScripts_LNR_bDatabase_browse;
        private System.Windows.Forms.TextBox pScripts_LNR_tDatabase;
        private System.Windows.Forms.Label pScripts_LNR_lDatabasePath;
        /// <summary>
        /// This row is the one the code reads. pScripts_tDatabase holds the target .nsf path and is
        /// read-only, so only code changes it: Init, PerfomPostShowScriptsEvents, the browse
        /// handler and pScripts_bNext_Click. UpdateToProduct realigns the box to the right of
        /// pScripts_lDatabase.
        /// </summary>
        private System.Windows.Forms.Button pScripts_bDatabase_browse;
        private System.Windows.Forms.TextBox pScripts_tDatabase;
        private System.Windows.Forms.Label pScripts_lDatabase;

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // Follows the usual dispose pattern. The designer container is released only on an
            // explicit Dispose, not when the call comes from a finalizer with disposing set to
            // false.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Always runs, so the inherited panels and controls are released as well, whichever
            // branch was taken above.
            base.Dispose(disposing);
        }

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.pScripts_LNR_bDatabase_browse = new System.Windows.Forms.Button();
            this.pScripts_LNR_tDatabase = new System.Windows.Forms.TextBox();
            this.pScripts_LNR_lDatabasePath = new System.Windows.Forms.Label();
            this.pScripts_bDatabase_browse = new System.Windows.Forms.Button();
            this.pScripts_tDatabase = new System.Windows.Forms.TextBox();
            this.pScripts_lDatabase = new System.Windows.Forms.Label();
            this.pFooter.SuspendLayout();
            this.pScriptList.SuspendLayout();
            this.pInstallationPath.SuspendLayout();
            this.pLogin.SuspendLayout();
            this.pDatabase.SuspendLayout();
            this.pScripts.SuspendLayout();
            this.pReport.SuspendLayout();
            this.SuspendLayout();
            // 
            // bHelp
            // 
            this.bHelp.TabIndex = 30;
            // 
            // bCancel
            // 
            this.bCancel.TabIndex = 31;
            // 
            // bPrevious
            // 
            this.bPrevious.TabIndex = 32;
            // 
            // bNext
            // 
            this.bNext.TabIndex = 33;
            // 
            // pScriptList
            // 
            this.pScriptList.TabIndex = 200;
            // 
            // pScriptList_tScriptListPath
            // 
            this.pScriptList_tScriptListPath.Enabled = false;
            // 
            // pLogin
            // 
            this.pLogin.Location = new System.Drawing.Point(11, 871);
            // 
            // pDatabase
            // 
            this.pDatabase.Location = new System.Drawing.Point(560, 871);
            // 
            // pScripts
            // 
            this.pScripts.Controls.Add(this.pScripts_bDatabase_browse);
            this.pScripts.Controls.Add(this.pScripts_tDatabase);
            this.pScripts.Controls.Add(this.pScripts_lDatabase);
            this.pScripts.Controls.Add(this.pScripts_LNR_bDatabase_browse);
            this.pScripts.Controls.Add(this.pScripts_LNR_tDatabase);
            this.pScripts.Controls.Add(this.pScripts_LNR_lDatabasePath);
            this.pScripts.Location = new System.Drawing.Point(11, 436);
            this.pScripts.Controls.SetChildIndex(this.pScripts_lLogPath, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_tLog, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_bBrowseLog, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_lvScripts, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_LNR_lDatabasePath, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_LNR_tDatabase, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_LNR_bDatabase_browse, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_lDatabase, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_tDatabase, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_bDatabase_browse, 0);
            // 
            // pScripts_lvScripts
            // 
            this.pScripts_lvScripts.Size = new System.Drawing.Size(479, 240);
            this.pScripts_lvScripts.ItemActivate += new System.EventHandler(this.pScripts_lvScripts_ItemActivate);
            // 
            // pScripts_bBrowseLog
            // 
            this.pScripts_bBrowseLog.Click += new System.EventHandler(this.pScripts_bLog_browse_Click);
            // 
            // pScripts_tLog
            // 
            this.pScripts_tLog.Location = new System.Drawing.Point(93, 283);
            this.pScripts_tLog.Size = new System.Drawing.Size(367, 20);
            // 
            // pScripts_lLogPath
            // 
            this.pScripts_lLogPath.Location = new System.Drawing.Point(44, 285);
            // 
            // pReport
            // 
            this.pReport.Location = new System.Drawing.Point(560, 436);
            // 
            // pReport_prTotal
            // 
            this.pReport_prTotal.Location = new System.Drawing.Point(167, 283);
            this.pReport_prTotal.Size = new System.Drawing.Size(330, 18);
            // 
            // pReport_lTotal
            // 
            this.pReport_lTotal.Size = new System.Drawing.Size(86, 13);
            this.pReport_lTotal.Text = "Overall progress:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.ForeColor = System.Drawing.Color.OrangeRed;
            this.label2.Location = new System.Drawing.Point(438, 843);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(194, 25);
            this.label2.TabIndex = 216;
            this.label2.Text = "NOT USED IN LNR";
            // 
            // pScripts_LNR_bDatabase_browse
            // 
            this.pScripts_LNR_bDatabase_browse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pScripts_LNR_bDatabase_browse.Location = new System.Drawing.Point(466, 313);
            this.pScripts_LNR_bDatabase_browse.Name = "pScripts_LNR_bDatabase_browse";
            this.pScripts_LNR_bDatabase_browse.Size = new System.Drawing.Size(30, 22);
            this.pScripts_LNR_bDatabase_browse.TabIndex = 19;
            this.pScripts_LNR_bDatabase_browse.Text = "...";
            this.pScripts_LNR_bDatabase_browse.UseVisualStyleBackColor = true;
            // 
            // pScripts_LNR_tDatabase
            // 
            this.pScripts_LNR_tDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pScripts_LNR_tDatabase.Location = new System.Drawing.Point(93, 314);
            this.pScripts_LNR_tDatabase.Name = "pScripts_LNR_tDatabase";
            this.pScripts_LNR_tDatabase.ReadOnly = true;
            this.pScripts_LNR_tDatabase.Size = new System.Drawing.Size(367, 20);
            this.pScripts_LNR_tDatabase.TabIndex = 18;
            this.pScripts_LNR_tDatabase.TabStop = false;
            this.pScripts_LNR_tDatabase.Text = "NewDataBase.nsf";
            // 
            // pScripts_LNR_lDatabasePath
            // 
            this.pScripts_LNR_lDatabasePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pScripts_LNR_lDatabasePath.AutoSize = true;
            this.pScripts_LNR_lDatabasePath.Location = new System.Drawing.Point(13, 316);
            this.pScripts_LNR_lDatabasePath.Name = "pScripts_LNR_lDatabasePath";
            this.pScripts_LNR_lDatabasePath.Size = new System.Drawing.Size(80, 13);
            this.pScripts_LNR_lDatabasePath.TabIndex = 17;
            this.pScripts_LNR_lDatabasePath.Text = "&Database path:";
            // 
            // pScripts_bDatabase_browse
            // 
            this.pScripts_bDatabase_browse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pScripts_bDatabase_browse.Location = new System.Drawing.Point(467, 255);
            this.pScripts_bDatabase_browse.Name = "pScripts_bDatabase_browse";
            this.pScripts_bDatabase_browse.Size = new System.Drawing.Size(30, 22);
            this.pScripts_bDatabase_browse.TabIndex = 22;
            this.pScripts_bDatabase_browse.Text = "...";
            this.pScripts_bDatabase_browse.UseVisualStyleBackColor = true;
            this.pScripts_bDatabase_browse.Click += new System.EventHandler(this.pScripts_bDatabase_browse_Click);
            // 
            // pScripts_tDatabase
            // 
            this.pScripts_tDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pScripts_tDatabase.Location = new System.Drawing.Point(93, 257);
            this.pScripts_tDatabase.Name = "pScripts_tDatabase";
            this.pScripts_tDatabase.ReadOnly = true;
            this.pScripts_tDatabase.Size = new System.Drawing.Size(367, 20);
            this.pScripts_tDatabase.TabIndex = 21;
            this.pScripts_tDatabase.TabStop = false;
            this.pScripts_tDatabase.Text = "NewDataBase.nsf";
            // 
            // pScripts_lDatabase
            // 
            this.pScripts_lDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pScripts_lDatabase.AutoSize = true;
            this.pScripts_lDatabase.Location = new System.Drawing.Point(13, 259);
            this.pScripts_lDatabase.Name = "pScripts_lDatabase";
            this.pScripts_lDatabase.Size = new System.Drawing.Size(80, 13);
            this.pScripts_lDatabase.TabIndex = 20;
            this.pScripts_lDatabase.Text = "&Database path:";
            // 
            // lnr_panels
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Name = "lnr_panels";
            this.Size = new System.Drawing.Size(1131, 2871);
            this.Controls.SetChildIndex(this.pDatabase, 0);
            this.Controls.SetChildIndex(this.pLogin, 0);
            this.Controls.SetChildIndex(this.pScripts, 0);
            this.Controls.SetChildIndex(this.pReport, 0);
            this.Controls.SetChildIndex(this.pInstallationPath, 0);
            this.Controls.SetChildIndex(this.pScriptList, 0);
            this.Controls.SetChildIndex(this.pFooter, 0);
            this.Controls.SetChildIndex(this.label2, 0);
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
            this.PerformLayout();
        }
        
        // Initialize design panel (German)

        private void InitializeComponentGerman()
        {   
            // The language methods run after InitializeComponent and set the whole layout again.
            // The footer buttons keep the tab indices 30 to 33 so the tab order matches the
            // default layout.
            bHelp.TabIndex = 30;

            bCancel.TabIndex = 31;

            bPrevious.TabIndex = 32;

            bNext.TabIndex = 33;

            // The script-list page keeps tab index 200. Its path box is disabled, so the user
            // cannot type in it, and only ProcessFirstPage and Init set its text.
            pScriptList.TabIndex = 200;

            pScriptList_tScriptListPath.Enabled = false;

            // The login and database panels are moved to y 871. Init hides their wizard pages
            // anyway, because this workflow has no server login and no database choice.
            pLogin.Location = new System.Drawing.Point(11, 871);

            pDatabase.Location = new System.Drawing.Point(560, 871);

            pScripts.Location = new System.Drawing.Point(11, 436);

            // Each SetChildIndex(..., 0) call moves that control to the front of the z-order, so
            // the control named last ends on top. The order repeats InitializeComponent, which
            // leaves both database rows above the script list view.
            this.pScripts.Controls.SetChildIndex(this.pScripts_lLogPath, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_tLog, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_bBrowseLog, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_lvScripts, 0);

            this.pScripts.Controls.SetChildIndex(this.pScripts_LNR_lDatabasePath, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_LNR_tDatabase, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_LNR_bDatabase_browse, 0);
            
            this.pScripts.Controls.SetChildIndex(this.pScripts_lDatabase, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_tDatabase, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_bDatabase_browse, 0);

            pScripts_lvScripts.Size = new System.Drawing.Size(479, 240);
            // The German log label is wider, so the box starts at x 131 and shrinks to 329. Its
            // right edge stays at 460 (131 + 329), just left of the browse button at 467.
            pScripts_tLog.Location = new System.Drawing.Point(131, 283);
            pScripts_tLog.Size = new System.Drawing.Size(329, 20);
            pScripts_lLogPath.Location = new System.Drawing.Point(65, 285);
            pScripts_lLogPath.Size = new System.Drawing.Size(60, 13);
            pScripts_lLogPath.Text = "Fehler Log:";

            pReport.Location = new System.Drawing.Point(560, 436);
            // Both progress bars start at x 134 with width 363, so they end at 497, the same right
            // edge as the 479-wide list view. The shorter bar labels are right-aligned in front of
            // them.
            pReport_prTotal.Location = new System.Drawing.Point(134, 283);
            pReport_prTotal.Size = new System.Drawing.Size(363, 18);
            pReport_lTotal.Location = new System.Drawing.Point(13, 289);
            pReport_lTotal.Size = new System.Drawing.Size(113, 13);
            pReport_lTotal.Text = "Insgesamt Fortschritte:";
            pReport_prCurrent.Location = new System.Drawing.Point(134, 258);
            pReport_prCurrent.Size = new System.Drawing.Size(363, 18);
            pReport_lCurrent.Location = new System.Drawing.Point(49, 260);
            pReport_lCurrent.Size = new System.Drawing.Size(79, 13);
            pReport_lCurrent.Text = "Aktuelle Datei: ";


            // 
            // label2
            // 
            this.label2.AutoSize = true;
            // The label2 settings are repeated in every language method, so switching language
            // never changes this label.
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.ForeColor = System.Drawing.Color.OrangeRed;
            this.label2.Location = new System.Drawing.Point(438, 843);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(194, 25);
            this.label2.TabIndex = 216;
            this.label2.Text = "NOT USED IN LNR";
            // 
            // pScripts_LNR_bDatabase_browse
            // 
            this.pScripts_LNR_bDatabase_browse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pScripts_LNR_bDatabase_browse.Location = new System.Drawing.Point(466, 313);
            this.pScripts_LNR_bDatabase_browse.Name = "pScripts_LNR_bDatabase_browse";
            this.pScripts_LNR_bDatabase_browse.Size = new System.Drawing.Size(30, 22);
            this.pScripts_LNR_bDatabase_browse.TabIndex = 19;
            this.pScripts_LNR_bDatabase_browse.Text = "...";
            this.pScripts_LNR_bDatabase_browse.UseVisualStyleBackColor = true;
            // 
            // pScripts_LNR_tDatabase
            // 
            this.pScripts_LNR_tDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pScripts_LNR_tDatabase.Location = new System.Drawing.Point(93, 314);
            this.pScripts_LNR_tDatabase.Name = "pScripts_LNR_tDatabase";
            this.pScripts_LNR_tDatabase.ReadOnly = true;
            this.pScripts_LNR_tDatabase.Size = new System.Drawing.Size(367, 20);
            this.pScripts_LNR_tDatabase.TabIndex = 18;
            this.pScripts_LNR_tDatabase.TabStop = false;
            this.pScripts_LNR_tDatabase.Text = "NewDataBase.nsf";
            // 
            // pScripts_LNR_lDatabasePath
            // 
            this.pScripts_LNR_lDatabasePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pScripts_LNR_lDatabasePath.AutoSize = true;
            this.pScripts_LNR_lDatabasePath.Location = new System.Drawing.Point(13, 316);
            this.pScripts_LNR_lDatabasePath.Name = "pScripts_LNR_lDatabasePath";
            this.pScripts_LNR_lDatabasePath.Size = new System.Drawing.Size(80, 13);
            this.pScripts_LNR_lDatabasePath.TabIndex = 17;
            this.pScripts_LNR_lDatabasePath.Text = "&Database path:";
            // 
            // pScripts_bDatabase_browse
            // 
            this.pScripts_bDatabase_browse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pScripts_bDatabase_browse.Location = new System.Drawing.Point(467, 255);
            this.pScripts_bDatabase_browse.Name = "pScripts_bDatabase_browse";
            this.pScripts_bDatabase_browse.Size = new System.Drawing.Size(30, 22);
            this.pScripts_bDatabase_browse.TabIndex = 22;
            this.pScripts_bDatabase_browse.Text = "...";
            this.pScripts_bDatabase_browse.UseVisualStyleBackColor = true;
            // 
            // pScripts_tDatabase
            // 
            this.pScripts_tDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            // Kept in step with the log box above (x 131, width 329), so the database and log rows
            // line up. UpdateToProduct later recomputes both boxes from the label's width.
            this.pScripts_tDatabase.Location = new System.Drawing.Point(131, 257);
            this.pScripts_tDatabase.Name = "pScripts_tDatabase";
            this.pScripts_tDatabase.ReadOnly = true;
            this.pScripts_tDatabase.Size = new System.Drawing.Size(329, 20);
            this.pScripts_tDatabase.TabIndex = 21;
            this.pScripts_tDatabase.TabStop = false;
            this.pScripts_tDatabase.Text = "NewDataBase.nsf";
            // 
            // pScripts_lDatabase
            // 
            this.pScripts_lDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pScripts_lDatabase.AutoSize = true;
            this.pScripts_lDatabase.Location = new System.Drawing.Point(13, 259);
            this.pScripts_lDatabase.Name = "pScripts_lDatabase";
            // The German label text here is replaced in UpdateToProduct by the resource string
            // pScripts_lDatabaseText, and the box is then placed 6 pixels after the label's width:
            // 13 + 112 + 6 = 131, which matches the position above.
            this.pScripts_lDatabase.Size = new System.Drawing.Size(112, 13);
            this.pScripts_lDatabase.TabIndex = 20;
            this.pScripts_lDatabase.Text = "Name der Datenbank:";
        }

        // Initialize design panel (French)
        private void InitializeComponentFrench()
        {

            // The French layout repeats the shared tab indices and panel positions so that the
            // result does not depend on which layout ran before.
            bHelp.TabIndex = 30;

            bCancel.TabIndex = 31;

            bPrevious.TabIndex = 32;

            bNext.TabIndex = 33;

            pScriptList.TabIndex = 200;

            pScriptList_tScriptListPath.Enabled = false;

            pLogin.Location = new System.Drawing.Point(11, 871);

            pDatabase.Location = new System.Drawing.Point(560, 871);

            pScripts.Location = new System.Drawing.Point(11, 436);

            // The same z-order sequence as the other layouts, so the database rows end up in front
            // of the list view.
            this.pScripts.Controls.SetChildIndex(this.pScripts_lLogPath, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_tLog, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_bBrowseLog, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_lvScripts, 0);

            this.pScripts.Controls.SetChildIndex(this.pScripts_LNR_lDatabasePath, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_LNR_tDatabase, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_LNR_bDatabase_browse, 0);

            this.pScripts.Controls.SetChildIndex(this.pScripts_lDatabase, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_tDatabase, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_bDatabase_browse, 0);

            pScripts_lvScripts.Size = new System.Drawing.Size(479, 240);
            // The French log box runs from x 118 with width 342, so its right edge is again 460
            // (118 + 342) beside the browse button.
            pScripts_tLog.Location = new System.Drawing.Point(118, 283);
            pScripts_tLog.Size = new System.Drawing.Size(342, 20);
            pScripts_lLogPath.Location = new System.Drawing.Point(15, 287);
            pScripts_lLogPath.Size = new System.Drawing.Size(99, 13);
            pScripts_lLogPath.Text = "Journal des erreurs:";

            pReport.Location = new System.Drawing.Point(560, 436);
            pReport_prTotal.Location = new System.Drawing.Point(134, 283);
            pReport_prTotal.Size = new System.Drawing.Size(363, 18);
            pReport_lTotal.Location = new System.Drawing.Point(13, 289);
            pReport_lTotal.Size = new System.Drawing.Size(124, 13);
            // A longer label, so its width is 124. The bar still starts at 134, so the label
            // overlaps it by 3 pixels until UpdateToProduct moves the bar to the label's right
            // edge plus 3.
            pReport_lTotal.Text = "Les progrès d\'ensemble: ";
            pReport_prCurrent.Location = new System.Drawing.Point(134, 258);
            pReport_prCurrent.Size = new System.Drawing.Size(363, 18);
            pReport_lCurrent.Location = new System.Drawing.Point(47, 260);
            pReport_lCurrent.Size = new System.Drawing.Size(90, 13);
            pReport_lCurrent.Text = "Du fichier actuel: ";

            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.ForeColor = System.Drawing.Color.OrangeRed;
            this.label2.Location = new System.Drawing.Point(438, 843);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(194, 25);
            this.label2.TabIndex = 216;
            this.label2.Text = "NOT USED IN LNR";
            // 
            // pScripts_LNR_bDatabase_browse
            // 
            this.pScripts_LNR_bDatabase_browse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pScripts_LNR_bDatabase_browse.Location = new System.Drawing.Point(466, 313);
            this.pScripts_LNR_bDatabase_browse.Name = "pScripts_LNR_bDatabase_browse";
            this.pScripts_LNR_bDatabase_browse.Size = new System.Drawing.Size(30, 22);
            this.pScripts_LNR_bDatabase_browse.TabIndex = 19;
            this.pScripts_LNR_bDatabase_browse.Text = "...";
            this.pScripts_LNR_bDatabase_browse.UseVisualStyleBackColor = true;
            // 
            // pScripts_LNR_tDatabase
            // 
            this.pScripts_LNR_tDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pScripts_LNR_tDatabase.Location = new System.Drawing.Point(93, 314);
            this.pScripts_LNR_tDatabase.Name = "pScripts_LNR_tDatabase";
            this.pScripts_LNR_tDatabase.ReadOnly = true;
            this.pScripts_LNR_tDatabase.Size = new System.Drawing.Size(367, 20);
            this.pScripts_LNR_tDatabase.TabIndex = 18;
            this.pScripts_LNR_tDatabase.TabStop = false;
            this.pScripts_LNR_tDatabase.Text = "NewDataBase.nsf";
            // 
            // pScripts_LNR_lDatabasePath
            // 
            this.pScripts_LNR_lDatabasePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pScripts_LNR_lDatabasePath.AutoSize = true;
            this.pScripts_LNR_lDatabasePath.Location = new System.Drawing.Point(13, 316);
            this.pScripts_LNR_lDatabasePath.Name = "pScripts_LNR_lDatabasePath";
            this.pScripts_LNR_lDatabasePath.Size = new System.Drawing.Size(80, 13);
            this.pScripts_LNR_lDatabasePath.TabIndex = 17;
            this.pScripts_LNR_lDatabasePath.Text = "&Database path:";
            // 
            // pScripts_bDatabase_browse
            // 
            this.pScripts_bDatabase_browse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pScripts_bDatabase_browse.Location = new System.Drawing.Point(467, 255);
            this.pScripts_bDatabase_browse.Name = "pScripts_bDatabase_browse";
            this.pScripts_bDatabase_browse.Size = new System.Drawing.Size(30, 22);
            this.pScripts_bDatabase_browse.TabIndex = 22;
            this.pScripts_bDatabase_browse.Text = "...";
            this.pScripts_bDatabase_browse.UseVisualStyleBackColor = true;
            // 
            // pScripts_tDatabase
            // 
            this.pScripts_tDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            // Matches the French log box, 118 + 342 = 460, so both editable rows share one column.
            this.pScripts_tDatabase.Location = new System.Drawing.Point(118, 257);
            this.pScripts_tDatabase.Name = "pScripts_tDatabase";
            this.pScripts_tDatabase.ReadOnly = true;
            this.pScripts_tDatabase.Size = new System.Drawing.Size(342, 20);
            this.pScripts_tDatabase.TabIndex = 21;
            this.pScripts_tDatabase.TabStop = false;
            this.pScripts_tDatabase.Text = "NewDataBase.nsf";
            // 
            // pScripts_lDatabase
            // 
            this.pScripts_lDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pScripts_lDatabase.AutoSize = true;
            // This label starts at x 30 instead of 13, so a width of 84 ends at 114, leaving 4
            // pixels before the box at 118.
            this.pScripts_lDatabase.Location = new System.Drawing.Point(30, 260);
            this.pScripts_lDatabase.Name = "pScripts_lDatabase";
            this.pScripts_lDatabase.Size = new System.Drawing.Size(84, 13);
            this.pScripts_lDatabase.TabIndex = 20;
            this.pScripts_lDatabase.Text = "Nom de la base:";
        }

        // Initialize design panel (Italian)

        private void InitializeComponentItalian()
        {

            bHelp.TabIndex = 30;

            bCancel.TabIndex = 31;

            bPrevious.TabIndex = 32;

            bNext.TabIndex = 33;

            pScriptList.TabIndex = 200;

            pScriptList_tScriptListPath.Enabled = false;

            pLogin.Location = new System.Drawing.Point(11, 871);

            pDatabase.Location = new System.Drawing.Point(560, 871);

            pScripts.Location = new System.Drawing.Point(11, 436);

            this.pScripts.Controls.SetChildIndex(this.pScripts_lLogPath, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_tLog, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_bBrowseLog, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_lvScripts, 0);

            this.pScripts.Controls.SetChildIndex(this.pScripts_LNR_lDatabasePath, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_LNR_tDatabase, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_LNR_bDatabase_browse, 0);

            this.pScripts.Controls.SetChildIndex(this.pScripts_lDatabase, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_tDatabase, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_bDatabase_browse, 0);

            pScripts_lvScripts.Size = new System.Drawing.Size(479, 240);
            // In Italian the log box starts at x 104 with width 356, and 104 + 356 = 460 keeps the
            // shared right edge.
            pScripts_tLog.Location = new System.Drawing.Point(104, 283);
            pScripts_tLog.Size = new System.Drawing.Size(356, 20);
            pScripts_lLogPath.Location = new System.Drawing.Point(32, 288);
            pScripts_lLogPath.Size = new System.Drawing.Size(66, 13);
            pScripts_lLogPath.Text = "Errore di log:";

            pReport.Location = new System.Drawing.Point(560, 436);
            pReport_prTotal.Location = new System.Drawing.Point(134, 283);
            pReport_prTotal.Size = new System.Drawing.Size(363, 18);
            pReport_lTotal.Location = new System.Drawing.Point(13, 289);
            pReport_lTotal.Size = new System.Drawing.Size(118, 13);
            pReport_lTotal.Text = "Nell\'insieme, i progressi:";
            pReport_prCurrent.Location = new System.Drawing.Point(134, 258);
            pReport_prCurrent.Size = new System.Drawing.Size(363, 18);
            // The current-file label is short (width 64), so it starts at x 67 and ends at 131,
            // just before the bar at 134.
            pReport_lCurrent.Location = new System.Drawing.Point(67, 260);
            pReport_lCurrent.Size = new System.Drawing.Size(64, 13);
            pReport_lCurrent.Text = "File attuale: ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.ForeColor = System.Drawing.Color.OrangeRed;
            this.label2.Location = new System.Drawing.Point(438, 843);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(194, 25);
            this.label2.TabIndex = 216;
            this.label2.Text = "NOT USED IN LNR";
            // 
            // pScripts_LNR_bDatabase_browse
            // 
            this.pScripts_LNR_bDatabase_browse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pScripts_LNR_bDatabase_browse.Location = new System.Drawing.Point(466, 313);
            this.pScripts_LNR_bDatabase_browse.Name = "pScripts_LNR_bDatabase_browse";
            this.pScripts_LNR_bDatabase_browse.Size = new System.Drawing.Size(30, 22);
            this.pScripts_LNR_bDatabase_browse.TabIndex = 19;
            this.pScripts_LNR_bDatabase_browse.Text = "...";
            this.pScripts_LNR_bDatabase_browse.UseVisualStyleBackColor = true;
            // 
            // pScripts_LNR_tDatabase
            // 
            this.pScripts_LNR_tDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pScripts_LNR_tDatabase.Location = new System.Drawing.Point(93, 314);
            this.pScripts_LNR_tDatabase.Name = "pScripts_LNR_tDatabase";
            this.pScripts_LNR_tDatabase.ReadOnly = true;
            this.pScripts_LNR_tDatabase.Size = new System.Drawing.Size(367, 20);
            this.pScripts_LNR_tDatabase.TabIndex = 18;
            this.pScripts_LNR_tDatabase.TabStop = false;
            this.pScripts_LNR_tDatabase.Text = "NewDataBase.nsf";
            // 
            // pScripts_LNR_lDatabasePath
            // 
            this.pScripts_LNR_lDatabasePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pScripts_LNR_lDatabasePath.AutoSize = true;
            this.pScripts_LNR_lDatabasePath.Location = new System.Drawing.Point(13, 316);
            this.pScripts_LNR_lDatabasePath.Name = "pScripts_LNR_lDatabasePath";
            this.pScripts_LNR_lDatabasePath.Size = new System.Drawing.Size(80, 13);
            this.pScripts_LNR_lDatabasePath.TabIndex = 17;
            this.pScripts_LNR_lDatabasePath.Text = "&Database path:";
            // 
            // pScripts_bDatabase_browse
            // 
            this.pScripts_bDatabase_browse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pScripts_bDatabase_browse.Location = new System.Drawing.Point(467, 255);
            this.pScripts_bDatabase_browse.Name = "pScripts_bDatabase_browse";
            this.pScripts_bDatabase_browse.Size = new System.Drawing.Size(30, 22);
            this.pScripts_bDatabase_browse.TabIndex = 22;
            this.pScripts_bDatabase_browse.Text = "...";
            this.pScripts_bDatabase_browse.UseVisualStyleBackColor = true;
            // 
            // pScripts_tDatabase
            // 
            this.pScripts_tDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            // Same geometry as the Italian log box, 104 + 356 = 460.
            this.pScripts_tDatabase.Location = new System.Drawing.Point(104, 257);
            this.pScripts_tDatabase.Name = "pScripts_tDatabase";
            this.pScripts_tDatabase.ReadOnly = true;
            this.pScripts_tDatabase.Size = new System.Drawing.Size(356, 20);
            this.pScripts_tDatabase.TabIndex = 21;
            this.pScripts_tDatabase.TabStop = false;
            this.pScripts_tDatabase.Text = "NewDataBase.nsf";
            // 
            // pScripts_lDatabase
            // 
            this.pScripts_lDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pScripts_lDatabase.AutoSize = true;
            this.pScripts_lDatabase.Location = new System.Drawing.Point(13, 260);
            this.pScripts_lDatabase.Name = "pScripts_lDatabase";
            this.pScripts_lDatabase.Size = new System.Drawing.Size(85, 13);
            this.pScripts_lDatabase.TabIndex = 20;
            // Replaced at runtime by pScripts_lDatabaseText in UpdateToProduct, like every
            // language's database label.
            this.pScripts_lDatabase.Text = "Nome database:";
        }
        // Initialize design panel (Spanish)

        private void InitializeComponentSpanish()
        {

            bHelp.TabIndex = 30;

            bCancel.TabIndex = 31;

            bPrevious.TabIndex = 32;

            bNext.TabIndex = 33;

            pScriptList.TabIndex = 200;

            pScriptList_tScriptListPath.Enabled = false;

            pLogin.Location = new System.Drawing.Point(11, 871);

            pDatabase.Location = new System.Drawing.Point(560, 871);

            pScripts.Location = new System.Drawing.Point(11, 436);

            this.pScripts.Controls.SetChildIndex(this.pScripts_lLogPath, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_tLog, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_bBrowseLog, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_lvScripts, 0);

            this.pScripts.Controls.SetChildIndex(this.pScripts_LNR_lDatabasePath, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_LNR_tDatabase, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_LNR_bDatabase_browse, 0);

            this.pScripts.Controls.SetChildIndex(this.pScripts_lDatabase, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_tDatabase, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_bDatabase_browse, 0);

            pScripts_lvScripts.Size = new System.Drawing.Size(479, 240);
            // The Spanish log label is the widest, so the box starts at x 160 and is 300 wide. 160
            // + 300 = 460 keeps the right edge.
            pScripts_tLog.Location = new System.Drawing.Point(160, 283);
            pScripts_tLog.Size = new System.Drawing.Size(300, 20);
            pScripts_lLogPath.Location = new System.Drawing.Point(43, 288);
            pScripts_lLogPath.Size = new System.Drawing.Size(111, 13);
            pScripts_lLogPath.Text = "De registro de errores:";

            pReport.Location = new System.Drawing.Point(560, 436);
            // Both bars move left to x 120 and widen to 377, so 120 + 377 = 497 still ends at the
            // list view's right edge.
            pReport_prTotal.Location = new System.Drawing.Point(120, 283);
            pReport_prTotal.Size = new System.Drawing.Size(377, 18);
            pReport_lTotal.Location = new System.Drawing.Point(13, 289);
            pReport_lTotal.Size = new System.Drawing.Size(101, 13);
            pReport_lTotal.Text = "El progreso general:";
            pReport_prCurrent.Location = new System.Drawing.Point(120, 258);
            pReport_prCurrent.Size = new System.Drawing.Size(377, 18);
            pReport_lCurrent.Location = new System.Drawing.Point(18, 260);
            pReport_lCurrent.Size = new System.Drawing.Size(96, 13);
            pReport_lCurrent.Text = "Del archivo actual:";

            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.ForeColor = System.Drawing.Color.OrangeRed;
            this.label2.Location = new System.Drawing.Point(438, 843);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(194, 25);
            this.label2.TabIndex = 216;
            this.label2.Text = "NOT USED IN LNR";
            // 
            // pScripts_LNR_bDatabase_browse
            // 
            this.pScripts_LNR_bDatabase_browse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pScripts_LNR_bDatabase_browse.Location = new System.Drawing.Point(466, 313);
            this.pScripts_LNR_bDatabase_browse.Name = "pScripts_LNR_bDatabase_browse";
            this.pScripts_LNR_bDatabase_browse.Size = new System.Drawing.Size(30, 22);
            this.pScripts_LNR_bDatabase_browse.TabIndex = 19;
            this.pScripts_LNR_bDatabase_browse.Text = "...";
            this.pScripts_LNR_bDatabase_browse.UseVisualStyleBackColor = true;
            // 
            // pScripts_LNR_tDatabase
            // 
            this.pScripts_LNR_tDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pScripts_LNR_tDatabase.Location = new System.Drawing.Point(93, 314);
            this.pScripts_LNR_tDatabase.Name = "pScripts_LNR_tDatabase";
            this.pScripts_LNR_tDatabase.ReadOnly = true;
            this.pScripts_LNR_tDatabase.Size = new System.Drawing.Size(367, 20);
            this.pScripts_LNR_tDatabase.TabIndex = 18;
            this.pScripts_LNR_tDatabase.TabStop = false;
            this.pScripts_LNR_tDatabase.Text = "NewDataBase.nsf";
            // 
            // pScripts_LNR_lDatabasePath
            // 
            this.pScripts_LNR_lDatabasePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pScripts_LNR_lDatabasePath.AutoSize = true;
            this.pScripts_LNR_lDatabasePath.Location = new System.Drawing.Point(13, 316);
            this.pScripts_LNR_lDatabasePath.Name = "pScripts_LNR_lDatabasePath";
            this.pScripts_LNR_lDatabasePath.Size = new System.Drawing.Size(80, 13);
            this.pScripts_LNR_lDatabasePath.TabIndex = 17;
            this.pScripts_LNR_lDatabasePath.Text = "&Database path:";
            // 
            // pScripts_bDatabase_browse
            // 
            this.pScripts_bDatabase_browse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pScripts_bDatabase_browse.Location = new System.Drawing.Point(467, 255);
            this.pScripts_bDatabase_browse.Name = "pScripts_bDatabase_browse";
            this.pScripts_bDatabase_browse.Size = new System.Drawing.Size(30, 22);
            this.pScripts_bDatabase_browse.TabIndex = 22;
            this.pScripts_bDatabase_browse.Text = "...";
            this.pScripts_bDatabase_browse.UseVisualStyleBackColor = true;
            // 
            // pScripts_tDatabase
            // 
            this.pScripts_tDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            // Follows the Spanish log box, 160 + 300 = 460.
            this.pScripts_tDatabase.Location = new System.Drawing.Point(160, 257);
            this.pScripts_tDatabase.Name = "pScripts_tDatabase";
            this.pScripts_tDatabase.ReadOnly = true;
            this.pScripts_tDatabase.Size = new System.Drawing.Size(300, 20);
            this.pScripts_tDatabase.TabIndex = 21;
            this.pScripts_tDatabase.TabStop = false;
            this.pScripts_tDatabase.Text = "NewDataBase.nsf";
            // 
            // pScripts_lDatabase
            // 
            this.pScripts_lDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pScripts_lDatabase.AutoSize = true;
            this.pScripts_lDatabase.Location = new System.Drawing.Point(13, 260);
            this.pScripts_lDatabase.Name = "pScripts_lDatabase";
            // Label width 142 from x 13 ends at 155. UpdateToProduct would place the box at 13 +
            // 142 + 6 = 161, close to the 160 hard-coded here.
            this.pScripts_lDatabase.Size = new System.Drawing.Size(142, 13);
            this.pScripts_lDatabase.TabIndex = 20;
            this.pScripts_lDatabase.Text = "Base de datos el nombre de:";
        }

        // Initialize design panel (Portuguese)

        private void InitializeComponentPortuguese()
        {

            bHelp.TabIndex = 30;

            bCancel.TabIndex = 31;

            bPrevious.TabIndex = 32;

            bNext.TabIndex = 33;

            pScriptList.TabIndex = 200;

            pScriptList_tScriptListPath.Enabled = false;

            pLogin.Location = new System.Drawing.Point(11, 871);

            pDatabase.Location = new System.Drawing.Point(560, 871);

            pScripts.Location = new System.Drawing.Point(11, 436);

            this.pScripts.Controls.SetChildIndex(this.pScripts_lLogPath, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_tLog, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_bBrowseLog, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_lvScripts, 0);

            this.pScripts.Controls.SetChildIndex(this.pScripts_LNR_lDatabasePath, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_LNR_tDatabase, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_LNR_bDatabase_browse, 0);

            this.pScripts.Controls.SetChildIndex(this.pScripts_lDatabase, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_tDatabase, 0);
            this.pScripts.Controls.SetChildIndex(this.pScripts_bDatabase_browse, 0);

            pScripts_lvScripts.Size = new System.Drawing.Size(479, 240);
            // In Portuguese the log box starts at x 105 with width 355, and 105 + 355 = 460.
            pScripts_tLog.Location = new System.Drawing.Point(105, 283);
            pScripts_tLog.Size = new System.Drawing.Size(355, 20);
            pScripts_lLogPath.Location = new System.Drawing.Point(35, 287);
            pScripts_lLogPath.Size = new System.Drawing.Size(64, 13);
            pScripts_lLogPath.Text = "Log de \u200B\u200Berro:";

            pReport.Location = new System.Drawing.Point(560, 436);
            // The bars start at x 110 with width 387, so 110 + 387 = 497 again matches the list's
            // right edge.
            pReport_prTotal.Location = new System.Drawing.Point(110, 283);
            pReport_prTotal.Size = new System.Drawing.Size(387, 18);
            pReport_lTotal.Location = new System.Drawing.Point(13, 289);
            pReport_lTotal.Size = new System.Drawing.Size(91, 13);
            pReport_lTotal.Text = "Progresso global: ";
            pReport_prCurrent.Location = new System.Drawing.Point(110, 258);
            pReport_prCurrent.Size = new System.Drawing.Size(387, 18);
            pReport_lCurrent.Location = new System.Drawing.Point(29, 260);
            pReport_lCurrent.Size = new System.Drawing.Size(75, 13);
            pReport_lCurrent.Text = "Arquivo atual: ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.ForeColor = System.Drawing.Color.OrangeRed;
            this.label2.Location = new System.Drawing.Point(438, 843);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(194, 25);
            this.label2.TabIndex = 216;
            this.label2.Text = "NOT USED IN LNR";
            // 
            // pScripts_LNR_bDatabase_browse
            // 
            this.pScripts_LNR_bDatabase_browse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pScripts_LNR_bDatabase_browse.Location = new System.Drawing.Point(466, 313);
            this.pScripts_LNR_bDatabase_browse.Name = "pScripts_LNR_bDatabase_browse";
            this.pScripts_LNR_bDatabase_browse.Size = new System.Drawing.Size(30, 22);
            this.pScripts_LNR_bDatabase_browse.TabIndex = 19;
            this.pScripts_LNR_bDatabase_browse.Text = "...";
            this.pScripts_LNR_bDatabase_browse.UseVisualStyleBackColor = true;
            // 
            // pScripts_LNR_tDatabase
            // 
            this.pScripts_LNR_tDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pScripts_LNR_tDatabase.Location = new System.Drawing.Point(93, 314);
            this.pScripts_LNR_tDatabase.Name = "pScripts_LNR_tDatabase";
            this.pScripts_LNR_tDatabase.ReadOnly = true;
            this.pScripts_LNR_tDatabase.Size = new System.Drawing.Size(367, 20);
            this.pScripts_LNR_tDatabase.TabIndex = 18;
            this.pScripts_LNR_tDatabase.TabStop = false;
            this.pScripts_LNR_tDatabase.Text = "NewDataBase.nsf";
            // 
            // pScripts_LNR_lDatabasePath
            // 
            this.pScripts_LNR_lDatabasePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pScripts_LNR_lDatabasePath.AutoSize = true;
            this.pScripts_LNR_lDatabasePath.Location = new System.Drawing.Point(13, 316);
            this.pScripts_LNR_lDatabasePath.Name = "pScripts_LNR_lDatabasePath";
            this.pScripts_LNR_lDatabasePath.Size = new System.Drawing.Size(80, 13);
            this.pScripts_LNR_lDatabasePath.TabIndex = 17;
            this.pScripts_LNR_lDatabasePath.Text = "&Database path:";
            // 
            // pScripts_bDatabase_browse
            // 
            this.pScripts_bDatabase_browse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pScripts_bDatabase_browse.Location = new System.Drawing.Point(467, 255);
            this.pScripts_bDatabase_browse.Name = "pScripts_bDatabase_browse";
            this.pScripts_bDatabase_browse.Size = new System.Drawing.Size(30, 22);
            this.pScripts_bDatabase_browse.TabIndex = 22;
            this.pScripts_bDatabase_browse.Text = "...";
            this.pScripts_bDatabase_browse.UseVisualStyleBackColor = true;
            // 
            // pScripts_tDatabase
            // 
            this.pScripts_tDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            // Same column as the Portuguese log box, 105 + 355 = 460.
            this.pScripts_tDatabase.Location = new System.Drawing.Point(105, 257);
            this.pScripts_tDatabase.Name = "pScripts_tDatabase";
            this.pScripts_tDatabase.ReadOnly = true;
            this.pScripts_tDatabase.Size = new System.Drawing.Size(355, 20);
            this.pScripts_tDatabase.TabIndex = 21;
            this.pScripts_tDatabase.TabStop = false;
            this.pScripts_tDatabase.Text = "NewDataBase.nsf";
            // 
            // pScripts_lDatabase
            // 
            this.pScripts_lDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pScripts_lDatabase.AutoSize = true;
            this.pScripts_lDatabase.Location = new System.Drawing.Point(13, 260);
            this.pScripts_lDatabase.Name = "pScripts_lDatabase";
            this.pScripts_lDatabase.Size = new System.Drawing.Size(86, 13);
            this.pScripts_lDatabase.TabIndex = 20;
            // Replaced at runtime by pScripts_lDatabaseText, as in the other languages.
            this.pScripts_lDatabase.Text = "Nome do banco:";
        }
        #endregion

        #region private fields

        /// <summary>
        /// The install directory. CheckFiles stores it with a trailing backslash only after every
        /// check and the copy succeed. pInstallationPath_bBrowse_Click also writes it directly
        /// through the ref parameter of GetLotusPathFromUser as soon as the dialog returns OK.
        /// </summary>
        private string LotusPath;
        /// <summary>
        /// Full path of the Notes.jar file found by CheckFiles, either in the install root or under
        /// LotusNotesJarDefPath. ThreadProcExec shortens it before putting it on the java class
        /// path.
        /// </summary>
        private string LotusNotesJarPath;
        /// <summary>
        /// The install directory plus LotusJavaDefPath, set by CheckFiles. This is the executable
        /// ThreadProcExec launches for every importer run.
        /// </summary>
        private string LotusJavaPath;
        /// <summary>
        /// Starts as the bare importer file name, which resolves against the current directory.
        /// ThreadProcExec then turns it into a short path and finally into the class name Importer.
        /// </summary>
        private string ImporterPath;
        /// <summary>
        /// The full .nsf path set by pScripts_bNext_Click. ThreadProcExec rewrites it to the short
        /// directory plus the long file name before passing it to java.
        /// </summary>
        private string DataBasePath;

        /// <summary>
        /// Each field holds the message currently shown on a page so that it can be removed or
        /// replaced instead of added twice. Null means no such message is shown.
        /// </summary>
        private Wizard.Page.Message pScripts_DirError;
        private Wizard.Page.Message pScripts_LogError;
        private Wizard.Page.Message pScripts_ListError;
        private Wizard.Page.Message pScripts_ScriptError;
        private Wizard.Page.Message pScripts_ScriptNotFound;
        private Wizard.Page.Message pInstallationPath_EmptyPathMessage;

        /// <summary>
        /// Full paths of the files to import, built from the list view rows when Next is clicked on
        /// the scripts page. Read by ThreadProcExec and by OnEndExecuting.
        /// </summary>
        private List<string> ScriptToExec;
        /// <summary>
        /// Set only when the list was chosen on the script-list page. OnEndCollect then advances
        /// the wizard one page and clears the flag, so automatic detection in Init never
        /// auto-advances.
        /// </summary>
        private bool StepOnce;
        /// <summary>
        /// Set on the UI thread by the cancel confirmation and checked by the import thread once
        /// per file, before that file's java process starts. The file already running finishes.
        /// OnEndExecuting resets the flag.
        /// </summary>
        private bool TerminateImport;
        /// <summary>
        /// Set true once the user picks a folder with the database browse button.
        /// pScripts_bNext_Click then takes the directory from the text box instead of ScriptsRoot
        /// plus the default result directory.
        /// </summary>
        private bool IsDatabaseManualChoosen;
        /// <summary>
        /// Holds whichever worker was started last, either the script collector or the importer.
        /// Both are started from UI handlers.
        /// </summary>
        private Thread ExecThread;
        /// <summary>
        /// Opened in pScripts_bNext_Click, written by LogWrite from both the import thread and
        /// OnEndExecuting, and closed in OnEndExecuting.
        /// </summary>
        private StreamWriter LogWriter;

        /// <summary>
        /// The Win32 call converts a path to its short 8.3 form. It returns the number of
        /// characters written, or 0 on failure, and it works only for paths that exist. That is why
        /// ThreadProcExec creates a placeholder database file first.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetShortPathName", CharSet = CharSet.Auto)]
        public static extern uint GetShortPathName(string lpszLongPath, StringBuilder lpszShortPath, uint cchBuffer);

        #endregion

        #region private strings

        /// <summary>
        /// These defaults hold until InitializeStrings replaces them with localized resource
        /// values. The resource lookup keeps the current value when no resource exists.
        /// </summary>
        private string LNR_ScriptListEmpty = "Script list is empty";
        private string LNR_ExecDefLogName = "lnr_exec.log";
        private string LNR_ExecDefDatabaseName = "NewDataBase.nsf";
        private string LNR_ExecDefResultDirectory = "Import Results";
        /// <summary>
        /// The default extension the log save dialog appends when the typed name has none.
        /// </summary>
        private string LNR_ExecDefLogExtansion = "log";
        private string LNR_ExecLogFilesFilter = "Error logs (*.log)|*.log|All Files (*.*)|*.*";
        /// <summary>
        /// The registry subkey under HKEY_LOCAL_MACHINE and the value name that GetLotusPathFromReg
        /// reads to find the install directory.
        /// </summary>
        private string LNR_LotusKeyPath = @"SOFTWARE\Lotus\Notes";
        private string LNR_LotusKeyName = "Path";
        private string LNR_LotusBrowseDesc = "Please, choose Lotus Notes install directory, that contains Notes.exe manually";
        private string LNR_LotusPathNotSpecified = "No Lotus Notes path specified";
        private string LNR_LotusNotesJarNotFound = "Notes.jar not found";
        private string LNR_ImporterNotFound = "Data importer not found";

        /// <summary>
        /// Both the file looked up relative to the current directory and the name used in error
        /// prompts. CheckFiles always copies the file as Importer.class, whatever this holds.
        /// </summary>
        private string LNR_ImporterName = "Importer.class";
        private string LotusNotesJarName = "Notes.jar";
        /// <summary>
        /// Both paths are relative to the install directory, which CheckFiles ensures ends with a
        /// backslash before concatenating them.
        /// </summary>
        private string LotusNotesJarDefPath = @"jvm\lib\ext\";
        private string LotusJavaDefPath = @"jvm\bin\java.exe";

        private string LNRLotusNotesNotDetected = "Cannot detect the Lotus Notes installation path";
        private string LNRLotusName = "Lotus Notes";
        private string pScripts_ScriptNotFoundText = "Script not found";
        private string pScripts_ScriptNotFoundMessage = "Some of the files containing recovered data were not found. That may lead to incomplete and/or unsatisfactory results of the import. Please recover the original file(s) again and repeat the import procedure. Contact our support team if the problem remains. Click \"Start\" button to ignore this warning and proceed.";
        private string pScripts_lDatabaseText = "Database name:";
        /// <summary>
        /// {0} is the number of files finished and {1} the total. For example, 3 of 10 done gives
        /// "Overall progress (3/10):".
        /// </summary>
        private string pReport_lCommonProgressText = "Overall progress ({0}/{1}):"; // String containing current script and total script ordinal numbers

        private string pInstallationPath_InstallError = "Select directory";
        private string pInstallationPath_InstallErrorIntro = "The program was unable to detect Lotus Notes on this machine. Please choose the installation directory (which contains Notes.exe) manually.";
        private string pInstallationPath_PathNotSelectedText = "Path to Lotus Notes is empty. Please select installation directory, which contains Notes.exe";
        #endregion

        // Constructor

        public lnr_panels()
        {
            // Builds only the default English layout. Init must run before the panel is used,
            // because it supplies the wizard and installation objects and adds every event handler
            // except the designer's.
            InitializeComponent();
        }

        // Local string initialization from localized resource strings

        public bool InitializeStrings()
        {
            // Defaults are assigned first so that each resource call below has a fallback value to
            // return.
            BASE_ExecScriptListName = "script.list";

            BASE_ExecScriptListFilter = "Script lists (script.list)|script.list";

            // get localized strings
            BASE_ExecScriptListFilter = inst.Resource("App/Resources/ui/Wizard/lnr_panels/LNR_ExecScriptListFilter", BASE_ExecScriptListFilter);
            // Each inst.Resource call passes the current value as its fallback, so a missing
            // resource leaves that string unchanged.
            BASE_ExecScriptListName = inst.Resource("App/Resources/ui/Wizard/lnr_panels/LNR_ExecScriptListName", BASE_ExecScriptListName);
            LNR_ScriptListEmpty = inst.Resource(@"App/Resources/ui/Wizard/lnr_panels/pScripts/pScripts_bLog/LNR_ScriptListEmpty", LNR_ScriptListEmpty);
            LNR_ExecDefLogExtansion = inst.Resource(@"App/Resources/ui/Wizard/lnr_panels/pScripts/pScripts_bLog/LNR_ExecDefLogExtansion", LNR_ExecDefLogExtansion);
            LNR_ExecLogFilesFilter = inst.Resource(@"App/Resources/ui/Wizard/lnr_panels/pScripts/pScripts_bLog/LNR_ExecLogFilesFilter", LNR_ExecLogFilesFilter);
            LNR_LotusBrowseDesc = inst.Resource("App/Resources/ui/Wizard/lnr_panels/pScripts/pScripts_bDatabase/LNR_LotusBrowseDesc", LNR_LotusBrowseDesc);
            LNR_ExecDefLogName = inst.Resource(@"App/Resources/ui/Wizard/lnr_panels/LNR_ExecDefLogName", LNR_ExecDefLogName);
            LNR_ExecDefDatabaseName = inst.Resource(@"App/Resources/ui/Wizard/lnr_panels/LNR_ExecDefDatabaseName", LNR_ExecDefDatabaseName);
            LNR_ExecDefResultDirectory = inst.Resource("App/Resources/ui/Wizard/lnr_panels/LNR_ExecDefResultDirectory", LNR_ExecDefResultDirectory);
            // The registry location can be overridden through resources as well, so detection
            // follows whatever key the resource file names.
            LNR_LotusKeyPath = inst.Resource(@"App/Resources/ui/Wizard/lnr_panels/LNR_LotusKeyPath", LNR_LotusKeyPath);
            LNR_LotusKeyName = inst.Resource(@"App/Resources/ui/Wizard/lnr_panels/LNR_LotusKeyName", LNR_LotusKeyName);
            LNR_LotusPathNotSpecified = inst.Resource(@"App/Resources/ui/Wizard/lnr_panels/LNR_LotusPathNotSpecified", LNR_LotusPathNotSpecified);
            LNR_LotusNotesJarNotFound = inst.Resource(@"App/Resources/ui/Wizard/lnr_panels/LNR_LotusNotesJarNotFound", LNR_LotusNotesJarNotFound);
            LNR_ImporterNotFound = inst.Resource(@"App/Resources/ui/Wizard/lnr_panels/LNR_ImporterNotFound", LNR_ImporterNotFound);
            // The importer name, the Notes.jar name and the two relative install paths are
            // resource-driven too. CheckFiles and ThreadProcExec read them only after this method
            // has run.
            LNR_ImporterName = inst.Resource(@"App/Resources/ui/Wizard/lnr_panels/LNR_ImporterName", LNR_ImporterName);
            LotusNotesJarName = inst.Resource(@"App/Resources/ui/Wizard/lnr_panels/LotusNotesJarName", LotusNotesJarName);
            LotusNotesJarDefPath = inst.Resource(@"App/Resources/ui/Wizard/lnr_panels/LotusNotesJarDefPath", LotusNotesJarDefPath);
            LotusJavaDefPath = inst.Resource(@"App/Resources/ui/Wizard/lnr_panels/LotusJavaDefPath", LotusJavaDefPath);
            // The script-not-found texts come from the base_exec_panels resource branch, shared
            // with the other executor panels.
            pScripts_ScriptNotFoundText = inst.Resource(@"App/Resources/ui/Wizard/base_exec_panels/pCheck_ScriptNotFoundText", pScripts_ScriptNotFoundText);
            pScripts_ScriptNotFoundMessage = inst.Resource(@"App/Resources/ui/Wizard/base_exec_panels/pCheck_ScriptNotFoundMessage", pScripts_ScriptNotFoundMessage);
            pScripts_lDatabaseText = inst.Resource(@"App/Resources/ui/Wizard/lnr_panels/pScripts/pScripts_lDatabaseText", pScripts_lDatabaseText);

            pInstallationPath_InstallError = inst.Resource(@"App/Resources/ui/Wizard/lnr_panels/pInstallationPath/pInstallationPath_InstallError", pInstallationPath_InstallError);
            pInstallationPath_InstallErrorIntro = inst.Resource(@"App/Resources/ui/Wizard/lnr_panels/pInstallationPath/pInstallationPath_InstallErrorIntro", pInstallationPath_InstallErrorIntro);
            pInstallationPath_PathNotSelectedText = inst.Resource(@"App/Resources/ui/Wizard/lnr_panels/pInstallationPath/pInstallationPath_PathNotSelectedText", pInstallationPath_PathNotSelectedText);

            // Must keep both {0} and {1} placeholders, because ThreadProcExec formats it with the
            // finished count and the total.
            pReport_lCommonProgressText = inst.Resource(@"App/Resources/ui/Wizard/lnr_panels/pExec/pReport_lCommonProgressText", pReport_lCommonProgressText);

            // No lookup failure is reported, so this always returns true.
            return true;
        }

        #region Overrides

        // Event handler for pScriptList_bNext button "click" event

        private void pScriptList_bNext_Click(object sender, EventArgs e)
        {
            // bNext raises Click on every page and several handlers are attached to it, so each
            // handler returns at once unless its own page is current.
            if (wizard.currentpage.controls != pScriptList)
                return;

            // Marked invalid first so the wizard does not leave the page yet. OnEndCollect marks
            // it valid again and, because StepOnce is set, calls wizard.Next after collection
            // finishes.
            wizard.currentpage.valid = false;

            if (File.Exists(this.pScriptList_tScriptListPath.Text))
            {
                // InitializePaths must run before RunScriptCollection, which tests ScriptsPath.
                // LogPath is then built as LogRoot plus the log box text.
                InitializePaths(this.pScriptList_tScriptListPath.Text);
                LogPath = LogRoot + pScripts_tLog.Text;

                StepOnce = true;
                RunScriptCollection();                
            }
            else
            {
                // The previous error is removed before adding the new one, so repeated clicks show
                // a single message.
                wizard.currentpage.RemoveMessage(pScriptListError);
                pScriptListError = wizard.currentpage.AddMessage(Wizard.Page.Message.Type.Error, BASE_ExecScriptListDoNotFound);
                wizard.Draw();
            }
        }

        // concrete panels' overriden functions

        public int ProcessFirstPage(ref string path)
        {
            // Returns 0 when a list file is found and puts its path in path. Returns 1 after
            // inserting the script-list page so the user can pick the file.
            string LinkedPath = path;
            // Case script list selected directly

            if (File.Exists(LinkedPath))
            {                
                path = LinkedPath;
                return 0;
            }

            // Trailing backslashes are removed so exactly one separator is added. For example,
            // "C:\rec\" becomes "C:\rec\script.list" when BASE_ExecScriptListName keeps its
            // default.
            LinkedPath = LinkedPath.TrimEnd('\\');

            // Case script list selected by one of the linked files

            string ScriptlistPath = LinkedPath + "\\" + BASE_ExecScriptListName;
            if (File.Exists(ScriptlistPath))
            {
                path = ScriptlistPath;
                return 0;
            }

            // Script list is missing or damaged 
            InsertScriptsPage(pScriptList, null, BASE_ScriptBrowseCaption, BASE_ScriptBrowseMessage);

            // The inserted page is made visible with the given path filled in, so the user starts
            // from the location that failed.
            Wizard.Page pscr_page = wizard.GetPage(pScriptList);
            pscr_page.visible = true;

            this.pScriptList_lPath.Text = BASE_ScriptPathText;
            this.pScriptList_tScriptListPath.Text = path;

            // Adds the script-list Next handler only on this path. Each call to this method adds
            // one more subscription.
            this.bNext.Click += new EventHandler(this.pScriptList_bNext_Click);

            return 1;
        }


        private bool GetLotusPaths(Control PanelToError)
        {
            // Any earlier file error is cleared before checking again, so only a current failure
            // stays on the page.
            Wizard.Page curPage = wizard.GetPage(PanelToError);
            if (curPage != null)
            {
                curPage.RemoveMessage(this.FilesError);
                this.FilesError = null;
            }
            string lotusPath = null;
            // Registry lookup failure adds no message. It only shows the installation path page so
            // the user can browse for the directory.
            if (!GetLotusPathFromReg(ref lotusPath))
            {
                curPage.visible = true;
                return false;
            }
            // CheckFiles adds its own error page when a file is missing or the copy fails, so here
            // the page is only made visible.
            if (!CheckFiles(PanelToError, lotusPath))
            {                
                curPage.visible = true;
                return false;
            }
            // Logs the paths CheckFiles stored in the fields. This line is reached only after the
            // fields were set.
            inst.Log(Installation.LogType.info, "lnr_exec. LotusPaths: LotusPath:" + LotusPath +
                                                         " , LotusNotesJarPath:" + LotusNotesJarPath +
                                                         " , LotusJavaPath:" + LotusJavaPath);
            return true;
        }

        // Checks for presense of required java files and Lotus Notes display subsystem
        private bool CheckFiles(Control panelToError, string lotusPath)
        {
            // Normalizes the directory so the names below join cleanly. For example, "C:\N"
            // becomes "C:\N\", and the candidates are "C:\N\Notes.jar" and then
            // "C:\N\jvm\lib\ext\Notes.jar" with the default names.
            if (!lotusPath.EndsWith(@"\")) lotusPath += @"\";

            // check Notes.jar

            string path = String.Empty;

            // check if the library resides on the root of selected path

            path = String.Concat(lotusPath, LotusNotesJarName);
            // The install root is tried first. If the file is not there, path is replaced by the
            // default subpath candidate, and whichever candidate exists ends up in
            // LotusNotesJarPath.
            if (!File.Exists(path))
            {
                // check if the library resides in the default subpath. If not - throw an error
                path = String.Concat(lotusPath, LotusNotesJarDefPath, LotusNotesJarName);
                if (!File.Exists(path))
                {
                    InsertErrorPage(panelToError, LotusNotesJarName + " " + BASE_FileIsMissing,
                                                  BASE_ErrorCaption,
                                                  BASE_ReInstallPrompt + " " + LNRLotusName + ".");
                    return false;
                }
            }

            // A relative name, so the check is made against the process's current directory when
            // this runs.
            ImporterPath = LNR_ImporterName;
            if (!File.Exists(ImporterPath))
            {
                InsertErrorPage(panelToError, LNR_ImporterName + " " + BASE_FileIsMissing,
                                              BASE_ErrorCaption,
                                              BASE_ReInstallPrompt + " " + inst.Resource(@"App/Resources/DllStrings/" + inst.CurrentProduct + @"/gen/Product", inst.CurrentProduct));
                return false;
            }

            // Copy importer file

            try
            {
                // Overwrites any earlier copy in the install directory. ThreadProcExec later sets
                // that directory as the current directory and names the class Importer on the java
                // command line.
                File.Copy(ImporterPath, lotusPath + @"Importer.class", true);
            }
            catch (Exception)
            {
                // Both prompts are format strings filled with the importer name and the target
                // directory. The second also takes a fixed label for the destination.
                string FileCopyFailedPrompt = string.Format(BASE_FileCopyFailedPrompt, LNR_ImporterName, lotusPath);
                string CopyFailurePrompt = string.Format(BASE_CopyFilePrompt, LNR_ImporterName, "lnr install path", lotusPath);
                InsertErrorPage(panelToError, FileCopyFailedPrompt, BASE_ErrorCaption, CopyFailurePrompt);                                                                                                
                inst.Log(Installation.LogType.error, "lnr_exec: LotusPaths Error:" + CopyFailurePrompt);
                return false;
            }
            
            // The three path fields change only when every check and the copy succeed. A failed
            // attempt keeps the values from the last success, except LotusPath as written by the
            // browse handler.
            LotusPath = lotusPath;
            LotusNotesJarPath = path;
            // The java executable path is derived here but never checked for existence in this
            // file.
            LotusJavaPath = LotusPath + this.LotusJavaDefPath;
            return true;
        }

        // Runs scripts collector using directory specified

        public void RunScriptCollection()
        {
            // Does nothing when no list file exists. Otherwise it disables the buttons and shows
            // the wait cursor, and OnEndCollect restores both.
            if (File.Exists(ScriptsPath))
            {
                wizard.DisableButtons(true);
                wizard.SetWaitCursor(true);

                // Disabled status stays in effect while the list is read. OnEndCollect sets
                // Running again.
                wizard.status = Status.Disabled;

                // Reading the list happens off the UI thread. ThreadProcCollectScripts always ends
                // by posting OnEndCollect back through BeginInvoke.
                this.ExecThread = new Thread(new ThreadStart(ThreadProcCollectScripts));
                this.ExecThread.Start();
            }
        }


        protected override void LoadControlText(Control ctrl)
        {
            // WebBrowser controls are left untouched because their Text is not a caption.
            if (ctrl is WebBrowser)
                return;
            // "xxx" is a sentinel fallback that tells a missing resource apart from a real one.
            // For a control named bNext the lookup path is
            // App/ui/Controls/lnr_panels/Control[@Name='bNext']/Text. On a miss the base class
            // does its own lookup.
            string result = inst.Resource(string.Format(@"App/ui/Controls/lnr_panels/Control[@Name='{0}']/Text", ctrl.Name), "xxx");
            if (result != "xxx")
            {
                ctrl.Text = result;
            }
            else
            {
                base.LoadControlText(ctrl);
            }
        }

        private void LoadColumnsTexts(ListView lv)
        { 
            // Each column header is looked up by list view name and column index. A header with no
            // resource keeps its current text.
            for(int i = 0; i< lv.Columns.Count; i++)
            {
                ColumnHeader ch = lv.Columns[i];
                ch.Text = this.inst.Resource(string.Format(@"App/ui/Controls/lnr_panels/{0}/Columns/Column[@Index='{1}']/Text", lv.Name, ch.Index), ch.Text);
            }
        }

        public override bool Init(Wizard wizzard, Installation inst, string scripts)
        {
            // Reading Handle forces creation of the window handle. The worker threads post through
            // BeginInvoke, which needs a handle, and a collection thread may start before the
            // control is shown.
            IntPtr PonterInit = this.Handle;
            // Makes the folder end in exactly one backslash. For example, "C:\rec\\" and "C:\rec"
            // both become "C:\rec\".
            string Scripts = scripts.TrimEnd('\\');
            Scripts += "\\";

            // The base call must come first because the wizard and inst members used below are set
            // up there.
            base.Init(wizzard, inst, Scripts);
            // Notes databases are files: no server login or database choice
            wizard.GetPage(pLogin).visible = false;
            wizard.GetPage(pDatabase).visible = false;

            // Order matters. The language layout runs first, then the resource strings and control
            // texts, then column texts, and UpdateToProduct last, because it positions boxes from
            // the final label text.
            InitializeControls(inst.CurrentLanguage);

            InitializeStrings();
            InitializeControls(this);
            LoadColumnsTexts(pScripts_lvScripts);
            LoadColumnsTexts(pReport_lvScripts);
            UpdateToProduct();

            string Path = Scripts;

            // Now check Notes internals

            int result = 0;

            // Set up installation path panel to handle errors

            InsertErrorPage(pInstallationPath, null,
                                     pInstallationPath_InstallError,
                                     pInstallationPath_InstallErrorIntro);
            // The installation path page is inserted hidden with a post-show delegate. It is shown
            // below only if automatic detection fails.
            Wizard.Page curPage = wizard.GetPage(pInstallationPath);

            curPage.post_show_deleg += new DelegateFunc(PerfomPostShowBrowseEvents);
            curPage.visible = false;

            // Validates the installation page on Next. Like the other Next handlers, it ignores
            // clicks made on other pages.
            wizard.bNext.Click += this.pInstallationPath_bNext_Click;

            // Show panel, so users can choose install path if it was not detected automatically with regPath
            if (!GetLotusPaths(pInstallationPath))
            {
                // Back is disabled and the browse handler is attached only in this failure case,
                // so browsing is offered only when detection did not succeed.
                curPage.visible = true;
                wizard.bPrevious.Enabled = false;
                                
                this.pInstallationPath_bBrowse.Click += new EventHandler(this.pInstallationPath_bBrowse_Click);
            }

            // When the list file is found without asking the user, collection starts at once.
            // StepOnce stays false, so the wizard does not skip a page.
            result = ProcessFirstPage(ref Path);
            if (result == 0)
            {
                InitializePaths(Path);
                this.pScriptList_tScriptListPath.Text = Path;
                LogPath = LogRoot + this.pScripts_tLog.Text;
                RunScriptCollection();
            }

            // The default database path. For example, with ScriptsRoot "C:\rec\" and default
            // strings it is "C:\rec\Import Results\NewDataBase.nsf". PerfomPostShowScriptsEvents
            // recomputes it when the scripts page appears.
            this.pScripts_tDatabase.Text = ScriptsRoot + this.LNR_ExecDefResultDirectory + '\\' + this.LNR_ExecDefDatabaseName;
            // The log box gets a bare file name. pScripts_bNext_Click resolves it against LogRoot
            // by making LogRoot the current directory before opening it.
            this.pScripts_tLog.Text = this.LNR_ExecDefLogName;

            // Both handlers are attached to the same button, and each acts only on its own page
            // (pScripts or pReport).
            wizard.bNext.Click += new EventHandler(this.pScripts_bNext_Click);
            wizard.bNext.Click += new EventHandler(this.pReport_bNext_Click);
            wizard.bCancel.Click += new EventHandler(this.bCancel_Click);
            this.bHelp.Click += new EventHandler(this.bHelp_Click);

            // Back stays disabled from the start of the wizard.
            wizard.bPrevious.Enabled = false;

            // The tooltip for the report's log link appears after 1 second, stays for 5 seconds,
            // and reappears after 0.5 seconds between controls.
            ToolTipLog = new ToolTip();
            ToolTipLog.AutoPopDelay = 5000;
            ToolTipLog.InitialDelay = 1000;
            ToolTipLog.ReshowDelay = 500;
            ToolTipLog.ShowAlways = true;

            inst.Log(Installation.LogType.info, "lnr_exec. Initializing Complete");

            return true;
        }
        #endregion         


        private void UpdateToProduct()
        {
            // The label text is replaced first, and the box is placed 6 pixels to its right. For
            // example, a label at x 13 with width 112 puts the box at 131.
            pScripts_lDatabase.Text = pScripts_lDatabaseText;
            pScripts_tDatabase.Left = this.pScripts_lDatabase.Left + pScripts_lDatabase.Width + 6;
            // The box's right edge is set to the list's right edge minus the browse button width
            // and 3 pixels, so the button fits between them.
            pScripts_tDatabase.Width = pScripts_lvScripts.Left + pScripts_lvScripts.Width - pScripts_tDatabase.Left - pScripts_bBrowseLog.Width - 3;

            // The log row copies the database box geometry, and its label is right-aligned 6
            // pixels before the box.
            pScripts_tLog.Left = pScripts_tDatabase.Left;
            pScripts_tLog.Width = pScripts_tDatabase.Width;

            pScripts_lLogPath.Left = pScripts_tLog.Left - pScripts_lLogPath.Width - 6;

            // The progress label is aligned with the report list, and the bar starts 3 pixels
            // after the label's current width and stretches to the list's right edge.
            pReport_lTotal.Left = pReport_lvScripts.Left;
            pReport_prTotal.Left = pReport_lTotal.Left + pReport_lTotal.Width + 3;

            pReport_prTotal.Width = pReport_lvScripts.Left + pReport_lvScripts.Width - pReport_prTotal.Left;
            // The current-file bar copies the total bar's geometry, and its label is right-aligned
            // 3 pixels in front of it.
            pReport_prCurrent.Left = pReport_prTotal.Left;
            pReport_prCurrent.Width = pReport_prTotal.Width;
            this.pReport_lCurrent.Left = pReport_prCurrent.Left - pReport_lCurrent.Width - 3;
        }

        // Called after the wizard is shown

        public override void PerfomPostShowScriptsEvents()
        {
            // Focus goes to Next so pressing Enter starts the import.
            wizard.bNext.Focus();
            wizard.bNext.Select();
            // Reset each time the scripts page shows, because ScriptsRoot may have been set after
            // Init by the script-list page. Any earlier text in the box is replaced.
            this.pScripts_tDatabase.Text = ScriptsRoot + this.LNR_ExecDefResultDirectory + '\\' + this.LNR_ExecDefDatabaseName;
        }

        //---------------------Script collection---------------------

        // Called after the script collecting is done

        private void OnEndCollect(string error)
        {
            // Runs on the UI thread through CallEndCollect. It makes the current page valid again
            // after RunScriptCollection or the script-list handler marked it invalid.
            if (this.wizard.currentpage != null)
                this.wizard.currentpage.valid = true;

            wizard.status = Status.Running;
            wizard.SetWaitCursor(false);
            // Advances only once and only when the user picked the list manually, then clears the
            // flag so later collections stay on the page.
            if (StepOnce)
            {
                wizard.Next();
                StepOnce = false;
            }
            wizard.EnableButtons(true);
            try
            {
                // With no error the list view is filled. With an error the message goes to the
                // pScripts page, replacing any earlier one.
                if (error == null)
                    FillCheckList();
                else
                {
                    pScripts_ScriptError = AddMessage(Wizard.Page.Message.Type.Error, error, pScripts_ScriptError, wizard.GetPage(pScripts));
                    wizard.Draw();
                }
            }
            catch (Exception exc)
            {
                // An exception from FillCheckList is shown on the scripts page the same way as a
                // collection error.
                pScripts_ScriptError = AddMessage(Wizard.Page.Message.Type.Error, exc.Message, pScripts_ScriptError, wizard.GetPage(pScripts));
                wizard.Draw();
            }
        }

        private void CallEndCollect(string error)
        {
            // Called on the collector thread. BeginInvoke only queues OnEndCollect on the UI
            // thread and returns without waiting, and the lock serializes the posting.
            lock (this)
            {
                DelegateFunc del;
                del = new DelegateFunc(() => { OnEndCollect(error); });
                this.BeginInvoke(del);
            }
        }

        //------------------------------------------------------------

        //-------------------Separate thread procedures---------------

        // Thread procedure, collects current script list

        private void ThreadProcCollectScripts()
        {
            // A list with no entries becomes an exception carrying LNR_ScriptListEmpty, so every
            // failure arrives as a single message string.
            string error = null;
            try
            {
                bool succeeded = CollectScripts();
                if (!succeeded)
                    throw new Exception(LNR_ScriptListEmpty);
            }
            catch (Exception e)
            {
                error = e.Message;
            }

            // Always reached, so the UI is restored even when reading the list failed.
            CallEndCollect(error);
        }

        //------------------------------------------------------------

        //--------------------------Importing-------------------------

        // Refreshes tooltip

        private void RefreshTooltip()
        {
            try
            {
                // Registers LogRoot as the link's tooltip and briefly shows and hides it. Any
                // failure is logged only, and a null inst skips logging.
                ToolTipLog.SetToolTip(pReport_lnkLog, LogRoot);
                ToolTipLog.Show(LogRoot, pReport_lnkLog);
                ToolTipLog.Hide(pReport_lnkLog);
            }
            catch (Exception e)
            {
                if(this.inst != null)
                    this.inst.Log(Installation.LogType.error, "lnr_exec. RefreshTooltip Error:" + e.Message);
            }
        }

        // Show log link instead of ListView

        private void ShowLogLink(bool cmd)
        {
            string LogName;
            if (LogPath.LastIndexOf('\\') >= 0)
            {
                LogName = LogPath.Substring(LogPath.LastIndexOf('\\') + 1);
            }
            else
            {
                LogName = LogPath;
            }

            // cmd true hides both progress rows and shows the log link. cmd false does the
            // opposite while the import runs.
            pReport_prTotal.Visible = !cmd;
            pReport_lTotal.Visible = !cmd;
            pReport_prCurrent.Visible = !cmd;
            pReport_lCurrent.Visible = !cmd;
            pReport_lnkLog.Visible = cmd;

            if (cmd)
            {
                // The report list is stretched down to 6 pixels above the log link, filling the
                // space the progress rows occupied.
                pReport_lvScripts.Height = pReport_lnkLog.Top - pReport_lvScripts.Top - 6;
            }
        }

        // Predecessor of AfterDoOneFile call

        private void BeforeDoOneFile(string item, string str_progress)
        {
            // The progress row is laid out again from the label's width after its text changes.
            // For example, "(9/10)" to "(10/10)" can widen the label.
            pReport_lTotal.Text = str_progress;
            pReport_prTotal.Left = pReport_lTotal.Left + pReport_lTotal.Width + 3;

            pReport_prTotal.Width = pReport_lvScripts.Left + pReport_lvScripts.Width - pReport_prTotal.Left;
            pReport_prCurrent.Left = pReport_prTotal.Left;
            pReport_prCurrent.Width = pReport_prTotal.Width;
            this.pReport_lCurrent.Left = pReport_prCurrent.Left - pReport_lCurrent.Width - 3;

            // Adds a row with "..." after the name and two empty sub-items for status and
            // description. AfterDoOneFile fills them by always editing the last row.
            ListViewItem lvi = pReport_lvScripts.Items.Add(item + "...");
            pReport_lvScripts.Items[lvi.Index].SubItems.Add("");
            pReport_lvScripts.Items[lvi.Index].SubItems.Add("");

            // The client area is extended by one row's height. The list scrolls only when the new
            // row lands within that area, so a user who scrolled up is not pulled back down.
            Rectangle bounds;
            bounds = pReport_lvScripts.ClientRectangle;
            bounds.Height += pReport_lvScripts.Items[lvi.Index].Bounds.Height;

            if (bounds.Contains(pReport_lvScripts.Items[lvi.Index].Bounds))
            {
                pReport_lvScripts.EnsureVisible(lvi.Index);
            }
        }

        /// <summary>
        /// Posts BeforeDoOneFile to the UI thread without waiting for it. Always returns 0.
        /// </summary>
        private int CallBeforeDoOneFile(string item, string str_progress)
        {
            lock (this)
            {
                DelegateFunc del;
                del = new DelegateFunc(() => { BeforeDoOneFile(item, str_progress); });
                this.BeginInvoke(del);
            }
            return 0;
        }

        // Called after the importing is done

        private int OnEndExecuting(int done, int errors)
        {
            // Runs on the UI thread after the import loop ends, whether all files were processed
            // or the import was cancelled.
            ShowLogLink(true);

            // The bar is filled to its maximum even when the loop stopped early.
            pReport_prTotal.Value = ScriptToExec.Count;
            wizard.status = Status.Success;
            wizard.Result.Ended = true;
            // Writes the end marker and closes the log opened in pScripts_bNext_Click. Success
            // status makes a later Cancel or Next close the wizard without asking.
            LogWrite("IMPORT ENDS", "");
            LogWriter.Close();
            wizard.OnProcessingComplete();

            // Reset so a later import is not stopped at once by an old cancel request.
            TerminateImport = false;

            return 0;
        }

        /// <summary>
        /// Posts OnEndExecuting to the UI thread. The two counts are passed through and the method
        /// always returns 0.
        /// </summary>
        private int CallEndExecuting(int done, int errors)
        {
            lock (this)
            {
                DelegateFunc del;
                del = new DelegateFunc(() => { OnEndExecuting(done, errors); });
                this.BeginInvoke(del);
            }
            return 0;
        }

        // Called after almosst every file is imported

        private void AfterDoOneFile(string item, string status, string desc, string str_progress)
        {
            // Relies on BeforeDoOneFile having added this file's row before this call, because the
            // last row is the one updated.
            pReport_lTotal.Text = str_progress;

            ListViewItem lvi = pReport_lvScripts.Items[pReport_lvScripts.Items.Count - 1];
            // Replaces "name..." with the plain name and fills status and description.
            lvi.SubItems[0].Text = item;
            lvi.SubItems[1].Text = status;
            lvi.SubItems[2].Text = desc;
            // Advances the bar by its Step of 1, set in pScripts_bNext_Click, so the bar reaches N
            // after N files.
            pReport_prTotal.PerformStep();
        }

        /// <summary>
        /// Posts AfterDoOneFile to the UI thread. Calls are queued in order, so they stay paired
        /// with the matching BeforeDoOneFile calls.
        /// </summary>
        private void CallAfterDoOneFile(string item, string status, string desc, string str_progress)
        {
            lock (this)
            {
                DelegateFunc del;
                del = new DelegateFunc(() => { AfterDoOneFile(item, status, desc, str_progress); });
                this.BeginInvoke(del);
            }
        }

        // Separated thread startup procedure.
        // Starts import itself

        private void ThreadProcExec()
        {
            // One 255-character buffer is reused for every short-path conversion in this method.
            StringBuilder lpszBuffer = new StringBuilder(255);

            // Create a blank database. As it isn't exist.

            FileStream fs = File.Create(DataBasePath);
            // The placeholder file exists only so GetShortPathName, which needs an existing path,
            // can shorten the database path.
            fs.Close();
            // Short paths keep spaces, such as the one in the default result directory name, out
            // of the java command line. The buffer receives each result in turn.
            GetShortPathName(DataBasePath, lpszBuffer, (uint)lpszBuffer.Capacity);
            DataBasePath = lpszBuffer.ToString();
            GetShortPathName(LotusNotesJarPath, lpszBuffer, (uint)lpszBuffer.Capacity);
            LotusNotesJarPath = lpszBuffer.ToString();
            GetShortPathName(ImporterPath, lpszBuffer, (uint)lpszBuffer.Capacity);
            ImporterPath = lpszBuffer.ToString();
            // The placeholder is deleted so the importer's create step starts without an existing
            // file.
            File.Delete(DataBasePath);
            // Sets the process-wide working directory to the install directory, where CheckFiles
            // copied Importer.class.
            Environment.CurrentDirectory = LotusPath;
            
            // Keeps the short directory up to and including the last separator and appends the
            // long file name again. For example, "C:\REC\IMPORT~1\NEWDAT~1.NSF" becomes
            // "C:\REC\IMPORT~1\" plus "NewDataBase.nsf".
            DataBasePath = DataBasePath.Substring(0, DataBasePath.LastIndexOfAny(new char[] { '\\', '/' })+1);
            DataBasePath += LNR_ExecDefDatabaseName;
            
            // java takes a class name, not a file path, so the shortened importer path is replaced
            // by Importer.
            ImporterPath = "Importer";

            // Creates an empty Database.

            string strArguments = String.Format(" -cp \"{0};\" {1} -c \"{2}\"", LotusNotesJarPath, ImporterPath, DataBasePath);
            // The first run passes -c with the database path to create it. Its output is
            // redirected but not read, and the thread waits for the process to exit before
            // importing.
            Process MyProcess = new Process();
            MyProcess.StartInfo.CreateNoWindow = true;
            MyProcess.StartInfo.FileName = LotusJavaPath;
            MyProcess.StartInfo.Arguments = strArguments;
            MyProcess.StartInfo.RedirectStandardOutput = true;
            MyProcess.StartInfo.UseShellExecute = false;
            // Progress text before any file is done, for example "Overall progress (0/10):" with
            // ten files.
            string str_progress = String.Format(pReport_lCommonProgressText, 0, ScriptToExec.Count);
            MyProcess.Start();
            MyProcess.WaitForExit();
            MyProcess.Dispose();

            // Imports the data files into database.

            for (int i = 0; i < ScriptToExec.Count; ++i)
            {
                // The display name is the part after the last backslash. For example,
                // "C:\rec\mail\a.dat" shows as "a.dat".
                string _i = ScriptToExec[i];
                string _file = _i.Substring(_i.LastIndexOf('\\') + 1);

                // The row is added before the cancel check, so a cancelled import leaves one row
                // still showing "...".
                CallBeforeDoOneFile(_file, str_progress);

                // Cancellation is seen only here, between files. The log records the zero-based
                // index and the full path of the first file not imported.
                if (TerminateImport)
                {
                    string rezStr = String.Format("SCRIPT {0} ({1}) WAS TERMINATED", i, _i);

                    this.LogWrite(rezStr, "");

                    break;
                }

                // The short form is used only when the conversion succeeds. On a 0 return the long
                // path is passed as it is.
                if (GetShortPathName(_i, lpszBuffer, (uint)lpszBuffer.Capacity) != 0)
                    _i = lpszBuffer.ToString();
                // Each file is imported with -i, giving the database path and the data file, both
                // in quotes.
                strArguments = String.Format("-cp \"{0};\" {1} -i \"{2}\" \"{3}\"", LotusNotesJarPath, ImporterPath, DataBasePath, _i);
                MyProcess = new Process();
                MyProcess.StartInfo.CreateNoWindow = true;
                MyProcess.StartInfo.FileName = LotusJavaPath;
                MyProcess.StartInfo.Arguments = strArguments;
                MyProcess.StartInfo.RedirectStandardOutput = true;
                MyProcess.StartInfo.UseShellExecute = false;
                MyProcess.Start();
                // All standard output is read before waiting for exit. The whole text is both
                // parsed for tags and written to the log.
                string data = MyProcess.StandardOutput.ReadToEnd();

                // Each call gathers the text of every element with that tag, or returns null when
                // the tag is absent.
                string res = GetTagContent("<fatalerror", data);
                string err = GetTagContent("<error", data);
                string warn = GetTagContent("<warning", data);
                string status = "OK";
                string desc = "";

                // Status rules: an error element or a fatal error element gives Error, warnings
                // alone give Warning, and otherwise the status is OK. The description always
                // appends error, then fatal, then warning text.
                if (err != null)
                {
                    desc += err;
                    status = "Error";
                }
                else if (warn != null && res == null)
                {
                    status = "Warning";
                }
                // For example, output with both <error> and <fatalerror> elements gives status
                // Error and a description holding both texts in that order.
                if (res != null)
                {
                    desc += res;
                    status = "Error";
                }

                // Warnings are added to the description even when the status is already Error, so
                // nothing reported is lost.
                if (warn != null)
                    desc += warn;

                MyProcess.WaitForExit();
                MyProcess.Dispose();

                // The log gets the full original path followed by the raw importer output, flushed
                // at once by LogWrite.
                LogWrite(ScriptToExec[i], data);

                // The count shown after this file, for example "(4/10)" after the fourth of ten.
                str_progress = String.Format(pReport_lCommonProgressText, i + 1, ScriptToExec.Count);

                CallAfterDoOneFile(_file, status, desc, str_progress);
            }

            // Always called after the loop, whether it finished or was cancelled, so the UI
            // reaches its end state.
            CallEndExecuting(0, 0);
        }


        private string GetTagContent(string tag, string data)
        {
            string ans = null;
            int start = 0, end;
            // The closing tag is made by inserting "/" after "<", so "<error" becomes "</error".
            string endTag = tag.Insert(1, "/");
            // The search is ordinal and case-sensitive. Each iteration takes one element starting
            // at the next match of the opening tag.
            start = data.IndexOf(tag, 0);
            while (start != -1)
            {
                // Content starts after the first '>' following the tag, which skips any
                // attributes.
                end = data.IndexOf('>', start);
                int next = data.IndexOf(endTag, start);
                // With no closing tag, the content runs to the text's last character, which is
                // excluded.
                if (next == -1)
                    next = data.Length - 1;
                string content = data.Substring(end + 1, next - end - 1);
                // Leading whitespace is dropped and the first letter capitalised. For example,
                // "<error> disk full</error>" gives "Disk full".
                content = content.TrimStart();
                if (content.Length > 1)
                    content = content.Substring(0, 1).ToUpper() + content.Substring(1);
                // ans starts as null, and adding null to a string yields the string, so the first
                // match gives " Disk full". With no match, null is returned.
                ans += " " + content;
                // Searching resumes one character after the current tag, so the next element is
                // found and the loop never matches the same one twice.
                start = data.IndexOf(tag, start + 1);
            }

            return ans;
        }

        #region Overrides

        // Event handler for pScripts_bNext button "click" event

        private void pScripts_bNext_Click(object sender, EventArgs e)
        {
            if (wizard.currentpage.controls != pScripts)
                return;

            // Stays invalid until the database folder and the log are both ready, so any failure
            // keeps the user on this page.
            wizard.currentpage.valid = false;

            // Nothing to import. The error replaces any earlier list error, and the handler stops.
            if (pScripts_lvScripts.Items.Count == 0)
            {
                pScripts_ListError = AddMessage(Wizard.Page.Message.Type.Error, LNR_ScriptListEmpty, pScripts_ListError, wizard.currentpage);
                wizard.currentpage.valid = false;
                wizard.Draw();
                
                this.inst.Log(Installation.LogType.error, "lnr_exec. pScripts_bNext_Click error:" + LNR_ScriptListEmpty);
                return;
            }

            wizard.currentpage.RemoveMessage(pScripts_ListError);
            pScripts_ListError = null;

            // The working directory is saved because the log handling below changes it. It is
            // restored on both the success and the log-failure paths.
            string old = Environment.CurrentDirectory;
            string _path = pScripts_tDatabase.Text;
            // The database file name is always reset to the default name here, so a manual browse
            // changes only the folder.
            ImportDB = LNR_ExecDefDatabaseName;
            try
            {
                // Without a manual choice the folder is ScriptsRoot plus the result directory.
                // With one, it is the directory of the path shown in the box, both ending in a
                // backslash.
                if (!IsDatabaseManualChoosen)
                {
                    _path = ScriptsRoot;
                    _path = _path + LNR_ExecDefResultDirectory + @"\";
                }
                else
                    _path = Path.GetDirectoryName(pScripts_tDatabase.Text) + @"\";
                // Creates every missing folder level and succeeds if the folder exists. The
                // trailing backslash carries into FullName, so ImportDB appends as a file name.
                DirectoryInfo _dirInfo = Directory.CreateDirectory(_path);
                pScripts_tDatabase.Text = _dirInfo.FullName + ImportDB;
                DataBasePath = _dirInfo.FullName + ImportDB;
                this.inst.Log(Installation.LogType.info, "lnr_exec. pScripts_bNext_Click Database path:" + DataBasePath);
            }
            catch (Exception exc)
            {
                // A folder creation failure is shown on the page and logged, and the handler stops
                // before any log file is opened.
                this.pScripts_DirError = AddMessage(Wizard.Page.Message.Type.Error, exc.Message, this.pScripts_DirError, wizard.currentpage);
                wizard.currentpage.valid = false;
                wizard.Draw();
                this.inst.Log(Installation.LogType.error, "lnr_exec. pScripts_bNext_Click error:" + exc.Message);
                return;
            }

            wizard.currentpage.RemoveMessage(pScripts_DirError);
            pScripts_DirError = null;

            // The log box may hold a bare name such as "lnr_exec.log", which then resolves inside
            // LogRoot.
            Environment.CurrentDirectory = LogRoot;
            string _logpath = pScripts_tLog.Text;
            
            FileStream fs;
            try
            {

                if (CheckLogDirectory(pScripts_tLog.Text) != null)
                {
                    string _path_name = CheckLogDirectory(pScripts_tLog.Text);
                    if (Directory.Exists(_path_name))
                        IsLogManualSelected = true;
                    else
                        Directory.SetCurrentDirectory(_path_name);
                }

                this.LogPath = pScripts_tLog.Text;
                // Creates or overwrites the log file, and the same writer stays open for the whole
                // import.
                LogWriter = new StreamWriter(_logpath);
                // The absolute file name is read back from the underlying stream. LogRoot becomes
                // its folder with a trailing backslash, for example "D:\logs\lnr_exec.log" gives
                // "D:\logs\".
                fs = (FileStream)LogWriter.BaseStream;
                LogPath = fs.Name;
                LogRoot = LogPath.Substring(0, LogPath.LastIndexOf('\\') + 1);
                this.inst.Log(Installation.LogType.info, "lnr_exec. pScripts_bNext_Click Log path:" + LogPath);
            }
            catch (Exception exc)
            {
                // A log failure is shown and logged, and the working directory is restored before
                // returning.
                pScripts_LogError = AddMessage(Wizard.Page.Message.Type.Error, exc.Message, pScripts_LogError, wizard.currentpage);
                wizard.Draw();
                Environment.CurrentDirectory = old;                
                this.inst.Log(Installation.LogType.error, "lnr_exec. pScripts_bNext_Click error:" + exc.Message);
                return;
            }

            Environment.CurrentDirectory = old;

            wizard.currentpage.RemoveMessage(pScripts_LogError);
            pScripts_LogError = null;

            this.wizard.currentpage.valid = true;

            // Each row holds a path relative to ScriptsRoot, as read from the script list, so
            // ScriptsRoot is added in front of it.
            ScriptToExec = new List<string>();
            for (int i = 0; i < pScripts_lvScripts.Items.Count; ++i)
            {
                ScriptToExec.Add(ScriptsRoot + pScripts_lvScripts.Items[i].Text);
            }
            string Header = string.Format(BASE_DiagnosticHeader, ImportDB);
            pReport_Header.Text = Header;
            // The bar runs from 0 to the file count in steps of 1, matching one PerformStep per
            // finished file.
            pReport_prTotal.Minimum = 0;
            pReport_prTotal.Maximum = ScriptToExec.Count;
            pReport_prTotal.Step = 1;

            // Executing status makes Cancel ask for confirmation instead of closing the wizard at
            // once.
            wizard.status = Status.Executing;
            RefreshTooltip();
            ShowLogLink(false);
            inst.Log(Installation.LogType.info, "lnr_exec. pScripts_bNext_Click START IMPORT");
            // The import runs on its own thread, and every UI update from it goes through the
            // BeginInvoke wrappers.
            this.ExecThread = new Thread(new ThreadStart(ThreadProcExec));
            this.ExecThread.Start();
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            if (wizard == null)
                return;

            // During an import Cancel only asks. Outside an import it closes the wizard directly.
            if (wizard.status == Status.Executing)
            {
                string body = this.inst.Resource("App/Resources/ui/Wizard/Cancel/Exec/MessageBody/Text", "Are you sure to cancel?");
                string caption = this.inst.Resource("App/Resources/ui/Wizard/Cancel/Exec/MessageCaption/Text", "Confirm ");
                this.inst.Log(Installation.LogType.info, "MessageBox: " + body);
                DialogResult dr = MessageBox.Show(body, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    // Sets the flag the import thread checks before each file, so the current java
                    // process finishes and the loop then ends through OnEndExecuting.
                    this.inst.Log(Installation.LogType.info, "Clicked YES");
                    // stop the whole thing by terminating creation of new scripts and cutting the app short.                    
                    TerminateImport = true;
                }
                else
                {
                    this.inst.Log(Installation.LogType.info, "Clicked NO");
                    // The import keeps running, and the wizard's NeedCancelEvent flag is set.
                    wizard.NeedCancelEvent = true;
                }
            }
            else
            {
                this.inst.Log(Installation.LogType.info, "lnr_exec. bCancel_Click");
                wizard.Cancel();
            }
        }

        private void bHelp_Click(object sender, System.EventArgs e)
        {
            wizard.Draw();
            // Opens help for the current page number under the lnr key, after redrawing the
            // wizard.
            ShowHelp(wizard.currentpage.number, "lnr");
        }

        private void pReport_bNext_Click(object sender, EventArgs e)
        {
            if (wizard.currentpage.controls != pReport)
                return;
            // On the report page Next raises Cancel's click. After OnEndExecuting has set Success
            // this reaches wizard.Cancel, while during an import it leads to the confirmation.
            this.InvokeOnClick(wizard.bCancel, new EventArgs());
            this.inst.Log(Installation.LogType.info, "lnr_exec. pReport_bNext_Click");
        }
        #endregion End overrides

        private void pScripts_bDatabase_browse_Click(object sender, EventArgs e)
        {
            // The dialog starts at ScriptsRoot. A cancelled dialog changes nothing.
            FolderBrowserDialog fbDialog = new FolderBrowserDialog();
            fbDialog.SelectedPath = ScriptsRoot;

            if (fbDialog.ShowDialog() == DialogResult.OK) 
            {
                string path = fbDialog.SelectedPath;
                // The text is set twice. The final value is the chosen folder plus the result
                // directory and the database name, for example "E:\out\Import
                // Results\NewDataBase.nsf".
                pScripts_tDatabase.Text = path;
                path += '\\';
                path += this.LNR_ExecDefResultDirectory;
                path += '\\';
                path += LNR_ExecDefDatabaseName;

                pScripts_tDatabase.Text = path;
                // ImportDB takes the file name part, which is always LNR_ExecDefDatabaseName.
                ImportDB = path.Substring(path.LastIndexOf('\\') + 1);

                // Makes pScripts_bNext_Click take the folder from this text instead of the default
                // under ScriptsRoot.
                IsDatabaseManualChoosen = true;

            }
        }

        private void pScripts_lvScripts_ItemActivate(object sender, EventArgs e)
        {
            // Activating a row opens that file through ShowScript, using ScriptsRoot plus the
            // row's relative path.
            ListViewItem item = pScripts_lvScripts.FocusedItem;
            if (item != null)
            {
                string path = ScriptsRoot + item.Text;
                ShowScript(path);
            }
        }

        //Reading sripts
        private bool CollectScripts()
        {
            // Runs on the collector thread. The list is cleared first so repeated collections do
            // not pile up entries.
            RelPaths.Clear();

            StreamReader sr = new StreamReader(ScriptsPath);
            string tmpString = null;
            tmpString = sr.ReadLine();
            while (tmpString != null)
            {
                // Empty lines are skipped. Other lines are stored as written and read later as
                // paths relative to ScriptsRoot.
                if (tmpString.Length > 0)
                {
                    string fullpath = ScriptsRoot + tmpString;
                    RelPaths.Add(tmpString);
                }
                tmpString = sr.ReadLine();
            }
            sr.Close();

            // An empty result makes ThreadProcCollectScripts report LNR_ScriptListEmpty.
            if (RelPaths.Count > 0)
                return true;

            return false;
        }

        // Fills the import list the one which was read from the file

        private bool FillCheckList()
        {
            // Runs on the UI thread after collection. The page is made valid before filling, and
            // missing files only add a warning.
            Wizard.Page curPage = wizard.GetPage(pScripts);

            if (curPage != null)
                curPage.valid = true;

            // The view is rebuilt from RelPaths, so rows from an earlier collection are dropped.
            this.pScripts_lvScripts.Items.Clear();

            try
            {
                wizard.currentpage.RemoveMessage(pScripts_ScriptNotFound);
                pScripts_ScriptNotFound = null;
                foreach (string path in RelPaths)
                {
                    ListViewItem lvi = pScripts_lvScripts.Items.Add(path);

                    string FullPath = ScriptsRoot + path;
                    FileInfo fi = new FileInfo(FullPath);

                    // An existing file shows its size, for example "2048 bytes".
                    if (fi.Exists)
                    {
                        long size = fi.Length;                        
                        string sizeText = String.Format("{0} bytes", size);
                        pScripts_lvScripts.Items[lvi.Index].SubItems.Add(sizeText);
                    }
                    else
                    {
                        // Each missing file is marked in its row, but only one warning is added to
                        // the page however many files are missing.
                        this.pScripts_lvScripts.Items[lvi.Index].SubItems.Add(this.pScripts_ScriptNotFoundText);
                        if (this.pScripts_ScriptNotFound == null)
                            this.pScripts_ScriptNotFound = AddMessage(Wizard.Page.Message.Type.Warning, pScripts_ScriptNotFoundMessage, pScripts_ScriptNotFound, curPage);
                    }
                }

                // After a full pass any earlier collection error is removed.
                curPage.RemoveMessage(pScripts_ScriptError);
                pScripts_ScriptError = null;
                wizard.Draw();
            }
            catch (Exception exc)
            {
                // On failure the page becomes invalid, the error is shown, and the last row gets a
                // size text built from int.MinValue. The error is logged in every case.
                if (curPage != null)
                {
                    curPage.valid = false;
                    pScripts_ScriptError = AddMessage(Wizard.Page.Message.Type.Error, exc.Message, pScripts_ScriptError, curPage);
                    string sizeText = String.Format("{0} bytes", int.MinValue);
                    this.pScripts_lvScripts.Items[this.pScripts_lvScripts.Items.Count - 1].SubItems.Add(sizeText);
                    wizard.Draw();
                }
                this.inst.Log(Installation.LogType.error, "lnr_exec: FillCheckList Error:" + exc.Message);
            }

            // Failures are reported on the page rather than in the return value, so this always
            // returns true.
            return true;
        }

        private void pReport_lnkLog_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the log through the inherited ShowLog and registers the tooltip again.
            ShowLog();
            RefreshTooltip();
        }

        private void pScripts_bLog_browse_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.DefaultExt = LNR_ExecDefLogExtansion;
            saveFileDialog.Filter = LNR_ExecLogFilesFilter;
            // No overwrite prompt, so an existing file can be chosen. The StreamWriter opened in
            // pScripts_bNext_Click later replaces its contents.
            saveFileDialog.OverwritePrompt = false;

            // The dialog starts from the current log name, or from the default name when the box
            // is empty.
            if (this.pScripts_tLog.Text.Length == 0)
                saveFileDialog.FileName = LNR_ExecDefLogName;
            else
                saveFileDialog.FileName = this.pScripts_tLog.Text;
            // The dialog starts in the installation's log folder only when that folder exists.
            string path = inst.GetLogFolder();
            if (Directory.Exists(path))
            {
                saveFileDialog.InitialDirectory = path;
            }
            DialogResult res = saveFileDialog.ShowDialog();

            if (res == DialogResult.OK)
            {
                // The dialog returns a full path, which pScripts_bNext_Click keeps as the log
                // location.
                pScripts_tLog.Text = saveFileDialog.FileName;
                LogPath = saveFileDialog.FileName;
            }
        }

        private bool GetLotusPathFromReg(ref string path)
        {
            RegistryKey local_machine = null;
            RegistryKey key_subtree = null;
            bool success = false;

            // The subkey is opened read-only under HKEY_LOCAL_MACHINE. A missing key gives null
            // and the method returns false.
            local_machine = Registry.LocalMachine;
            key_subtree = local_machine.OpenSubKey(LNR_LotusKeyPath);
            if (key_subtree != null)
            {    
                string reg_path = (string)key_subtree.GetValue(LNR_LotusKeyName);
                // A null or empty value counts as not found, so path is left unchanged.
                if(reg_path != null && reg_path.Length > 0)
                {
                    path = reg_path;
                    success = true;
                }
            }

            // Both keys are closed whatever the outcome.
            if(key_subtree != null)
                key_subtree.Close();            
            if(local_machine != null)
                local_machine.Close();
            
            return success;
        }

        private int LogWrite(string one, string two)
        {
            // Each entry is two lines, a heading and a body, and the writer is flushed each time
            // so the log stays complete if the process stops early. Both the import thread and
            // OnEndExecuting call it.
            LogWriter.WriteLine(one);
            LogWriter.WriteLine(two);
            LogWriter.Flush();

            return 0;
        }

        private bool GetLotusPathFromUser(ref string path)
        {
            bool success = false;
            // The dialog shows LNR_LotusBrowseDesc. Returns true only when a folder is picked and
            // CheckFiles accepts it.
            FolderBrowserDialog fbDialog = new FolderBrowserDialog();
            fbDialog.Description = LNR_LotusBrowseDesc;

            if (fbDialog.ShowDialog() == DialogResult.OK)
            {
                // The ref target is written as soon as OK is pressed, before any check. Through
                // pInstallationPath_bBrowse_Click this target is LotusPath.
                path = fbDialog.SelectedPath;
                pInstallationPath_tInstPath.Text = path;
                
                // A non-empty selection clears the empty-path message added by the installation
                // page's Next handler.
                if (!String.IsNullOrEmpty(path))
                {
                    wizard.currentpage.RemoveMessage(this.pInstallationPath_EmptyPathMessage);
                    this.pInstallationPath_EmptyPathMessage = null;
                    wizard.Draw();
                }

                // CheckFiles shows its own error page on failure, and it copies Importer.class
                // into the chosen folder on success.
                if (!CheckFiles(pInstallationPath, path))
                {
                    //no files, will not pass further
                    return false;
                }
                // On success any earlier file error is cleared and the page is redrawn.
                wizard.currentpage.RemoveMessage(this.FilesError);
                this.FilesError = null;
                wizard.Draw();
                success = true;
                
            }
            return success;
        }

        private void pInstallationPath_bNext_Click(object sender, EventArgs e)
        {
            if (wizard.currentpage.controls != pInstallationPath)
                return;
            // LotusPath is empty until CheckFiles succeeds during detection or the user picks a
            // folder. In that case a single error message is added.
            if (string.IsNullOrEmpty(this.LotusPath))
            {
                if (this.pInstallationPath_EmptyPathMessage == null)
                {
                    this.pInstallationPath_EmptyPathMessage = wizard.currentpage.AddMessage(Wizard.Page.Message.Type.Error, pInstallationPath_PathNotSelectedText);
                    wizard.Draw();
                }
                wizard.currentpage.valid = false;
                return;
            }
            wizard.currentpage.RemoveMessage(this.pInstallationPath_EmptyPathMessage);
            this.pInstallationPath_EmptyPathMessage = null;

            // The files are checked again, and the importer copied again, on every Next click, so
            // changes made since browsing are caught.
            if (CheckFiles(pInstallationPath, this.LotusPath))
            {
                wizard.currentpage.valid = true;
                this.inst.Log(Installation.LogType.info, "Lnr_Exec. pInstallationPath_bNext_Click");
            }
            else
            {
                wizard.currentpage.valid = false;
                wizard.Draw();
                this.inst.Log(Installation.LogType.warning, "Lnr_Exec. pInstallationPath_bNext_Click failed");
            }
        }

        private void pInstallationPath_bBrowse_Click(object sender, EventArgs e)
        {
            this.inst.Log(Installation.LogType.info, "IBR_EXEC. pInstallationPath_bBrowse_Click");
            // LotusPath is passed by reference, so the user's choice is stored there directly.
            this.GetLotusPathFromUser(ref this.LotusPath);
        }


        #region Initialize Controls
        private void InitializeControls(string language)
        {
            // Only the codes de, fr, it, es and pt change the layout. "cn" and any other value
            // keep the default layout from InitializeComponent.
            switch (language)
            {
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
                case "cn":
                    break;
                default:
                    break;
            }
        }
        #endregion END InitializeControls

        /// <summary>
        /// Filled by CollectScripts on the collector thread and read by FillCheckList on the UI
        /// thread after the BeginInvoke hand-off.
        /// </summary>
        private List<string> RelPaths =
            new List<string>();
    }
}

/*
 * The main part of the wizard pages: the designer controls (laid out by InitializeComponent and its
 * localized variants), the state the other parts share, Init, which joins the pages to the wizard
 * and loads the texts for the current language, and InitializeEvents / DeInitializeEvents, which
 * attach and detach the page handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace belrara
{
    internal partial class Panels : UserControl
    {
        #region Designer controls

        private System.Windows.Forms.ColumnHeader columnHeader1;
        public System.Windows.Forms.Panel pFiles;
        private System.Windows.Forms.Button pFiles_bDetect;
        private System.Windows.Forms.Button pFiles_bRemoveFiles;
        private System.Windows.Forms.DataGridView pFiles_dgvFiles;
        private System.Windows.Forms.DataGridViewTextBoxColumn File;
        private System.Windows.Forms.DataGridViewTextBoxColumn SetPassword;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Notes;
        private System.Windows.Forms.DataGridViewComboBoxColumn RecoveryProduct;
        private System.Windows.Forms.DataGridViewComboBoxColumn OutputFormat;
        private System.Windows.Forms.ContextMenuStrip pFiles_cntxMenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSetPassword;
        private System.Windows.Forms.Button pFiles_bAddFolder;
        private System.Windows.Forms.Button pFiles_bAddFiles;
        private System.Windows.Forms.Panel pSave;
        private System.Windows.Forms.CheckBox pSave_chkToSubfolders;
        private System.Windows.Forms.CheckBox pSave_chkDemoMode;
        private System.Windows.Forms.Button pSave_bSelDifferentFolder;
        private System.Windows.Forms.RichTextBox pSave_rOutFolder;
        private System.Windows.Forms.Panel pBackup;
        private System.Windows.Forms.TextBox pBackup_tFiles;
        private System.Windows.Forms.Panel pOptions;
        private System.Windows.Forms.DataGridView pOptions_dgvOptions;
        public System.Windows.Forms.Button pFooter_bCancel;
        public System.Windows.Forms.Panel pFooter;
        public System.Windows.Forms.Button pFooter_bHelp;
        public System.Windows.Forms.Button pFooter_bPrevious;
        public System.Windows.Forms.Button pFooter_bNext;
        private System.Windows.Forms.Panel pReport;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Panel pOptionsEsr;
        private System.Windows.Forms.Label pOptionsEsr_ScrollLabel;
        private System.Windows.Forms.Label pOptionsEsr_lSelectFolders;
        private System.Windows.Forms.GroupBox pOptionsEsr_gbOptions;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox pOptionsEsr_cbMessageClass;
        private System.Windows.Forms.CheckBox pOptionsEsr_chkDisk;
        private System.Windows.Forms.CheckBox pOptionsEsr_chkLowLevel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView pOptionsEsr_lvFolders;
        private System.Windows.Forms.Panel pMode;
        private System.Windows.Forms.Label pOptions_ScrollLabel;
        private System.Windows.Forms.GroupBox pMode_gbConfig;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton pMode_rCustom;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton pMode_rTypical;
        private System.Windows.Forms.Panel pOptionsMsr;
        private System.Windows.Forms.GroupBox pOptionsMsr_gbDecryptOpt;
        private System.Windows.Forms.TextBox pOptionsMsr_tPassword;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button pOptionsMsr_bKeyBrowse;
        private System.Windows.Forms.TextBox pOptionsMsr_tKey;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button pOptionsMsr_bLogBrowse;
        private System.Windows.Forms.TextBox pOptionsMsr_tLog;
        private System.Windows.Forms.Label pOptionsMsr_lLog;
        private System.Windows.Forms.Button pOptionsMsr_bBackupBrowse;
        private System.Windows.Forms.TextBox pOptionsMsr_tBackup;
        private System.Windows.Forms.Label pOptionsMsr_lBackup;
        private System.Windows.Forms.Label pOptionsMsr_lFixTip;
        private System.Windows.Forms.CheckBox pOptionsMsr_Fix;
        private System.Windows.Forms.Label pOptionsMsr_lSearchTip;
        private System.Windows.Forms.CheckBox pOptionsMsr_chkSearch;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel pLicense;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        public System.Windows.Forms.ContextMenuStrip pReport_cntxMenu;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.Panel pOptionsOlr;
        private System.Windows.Forms.GroupBox pOptionsOlr_gbOptions;
        private System.Windows.Forms.Label pOptionsOlr_MaxMessage;
        private System.Windows.Forms.TextBox pOptionsOlr_tMaxMessage;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pAdditionalMr;
        private System.Windows.Forms.TextBox pAdditionalMr_tPassword;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox pAdditionalMr_tEmail;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button pAdditionalMr_bBrowse;
        private System.Windows.Forms.TextBox pAdditionalMr_tTemplate;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel pAdditionalSpr;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button pAdditionalSpr_bBrowseServer;
        private System.Windows.Forms.TextBox pAdditionalSpr_tServerPath;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ImageList pOptionsOlr_ilStates;
        private System.Windows.Forms.Panel pOptionsOra;
        private System.Windows.Forms.NumericUpDown pOptionsOra_tMaxSize;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label pOptionsOra_lBytes;
        private System.Windows.Forms.Label pOptionsOra_lMaxSize;
        private System.Windows.Forms.CheckBox pOptionsOra_chkHalt;
        private System.Windows.Forms.ComboBox pOptionsOra_cbDataFilesExtansion;
        private System.Windows.Forms.Label pOptionsOra_lExtansions;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton pOptionsOra_rOnlyTable;
        private System.Windows.Forms.RadioButton pOptionsOra_rOnlySource;
        private System.Windows.Forms.RadioButton pOptionsOra_rOnly;
        private System.Windows.Forms.RadioButton pOptionsOra_rFromAll;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox pOptionsOra_chkFixDamaged;
        private System.Windows.Forms.CheckBox pOptionsOra_chkFixDeleted;
        private System.Windows.Forms.CheckBox pOptionsOra_chkSearchLost;
        private System.Windows.Forms.CheckBox pOptionsOra_chkSearchDamaged;
        private System.Windows.Forms.CheckBox pOptionsOra_chkSearchMissed;
        private System.Windows.Forms.Button pOptionsOra_bBrowse;
        private System.Windows.Forms.TextBox pOptionsOra_tLobspath;
        private System.Windows.Forms.Label pOptionsOra_lLobspath;
        private System.Windows.Forms.Panel pAdditionalAdr;
        private System.Windows.Forms.Label pAdditionalAdr_lWarningDesc;
        private System.Windows.Forms.Label pAdditionalAdr_lWarning;
        private System.Windows.Forms.Button pAdditionalAdr_bCheck;
        private System.Windows.Forms.TextBox pAdditionalAdr_tPassword;
        private System.Windows.Forms.Label pAdditionalAdr_lPassword;
        private System.Windows.Forms.TextBox pAdditionalAdr_tAccount;
        private System.Windows.Forms.Label pAdditionalAdr_lAccount;
        private System.Windows.Forms.Label pAdditionalAdr_lPlease;
        private System.Windows.Forms.Label pAdditionalAdr_lObjects;
        private System.Windows.Forms.Label pAdditionalAdr_lDomain;
        public System.Windows.Forms.WebBrowser wMessages;
        public System.Windows.Forms.WebBrowser wHeader;
        private System.Windows.Forms.ToolTip ttFileInfo;
        private System.Windows.Forms.Panel pOptionsUol;
        private System.Windows.Forms.ListView pOptionsUol_lItems;
        private System.Windows.Forms.ColumnHeader ItemType;
        private System.Windows.Forms.ColumnHeader Subject;
        private System.Windows.Forms.ColumnHeader From;
        private System.Windows.Forms.ColumnHeader To;
        private System.Windows.Forms.ColumnHeader ItemDate;
        private System.Windows.Forms.ImageList pOptionsUol_ilType;
        private System.Windows.Forms.ImageList ilIcons;
        private belrara.OlrTree pOptionsOlr_tvFolders;
        private System.Drawing.SizeF AutoScaleDimensions;
        private System.Drawing.Size Size;

        #endregion

        #region State

        private Installation _inst;
        private Key _keyWorker;
        private ui _parentUI;
        private ui.LicenseVersion _license;
        /// <summary>
        /// The licence the current file is recovered under (demo when the user chose demo mode,
        /// or the licence of the product a suite file is recovered with).
        /// </summary>
        private ui.LicenseVersion _recoverLicense;
        private Limitation _limit;
        private OptionsProvider _optProvider;
        private CustomOptionsSet _CustomOptions;

        private Thread m_Thread;
        private Thread progressBarThread;
        private volatile bool TerminateRecover;
        private volatile bool NeedCancelAddingFiles;
        private bool bIsAutoFiles;
        private bool FirstCheck;

        private string OutDirectory;
        /// <summary>
        /// Where the report of the last recovery was saved (OnSaveReport tells when).
        /// </summary>
        public string ReportPath { get; private set; }
        private string template;
        private ArrayList pReportMessages;
        private HtmlElement SecondColElement;
        private TimeSpan _timeElapsed;

        private const int OLRDefaultMaxMessagesPerFolder = 16383;

        private StatusTextEventHandler fy;
        private ProgressChangeEventHandler fz;
        private EventHandler ga;

        private ToolTip pOptionsEsr_ttLowLevel;
        private ToolTip pOptionsEsr_ttForceDisk;
        private ToolTip pOptionsEsr_ttMsgClass;
        private ToolTip pOptionsOra_ttHints;

        /// <summary>
        /// The columns of the file grid, in the designer's order.
        /// </summary>
        private enum ColumnNumbers
        {
            Path = 0,
            Password = 1,
            Date = 2,
            Size = 3,
            Type = 4,
            Notes = 5,
            RecoveryProduct = 6,
            OutputFormat = 7
        }

        #endregion

        #region Page messages

        private Wizard.Page.Message pFiles_Error;
        private Wizard.Page.Message pFiles_ListIsEmpty;
        private Wizard.Page.Message pFiles_NoSelectedFiles;
        private Wizard.Page.Message pFiles_AutoDetectInfo;
        private Wizard.Page.Message pFiles_AutodetectError;
        private Wizard.Page.Message pFiles_AssociatedFileMissingMsg;
        private Wizard.Page.Message pFiles_ProductNotSelectedMsg;
        private Wizard.Page.Message pFiles_AllProductsNoneMsg;
        private Wizard.Page.Message pFiles_SuiteDemoProductTip;
        private Wizard.Page.Message pSave_Error;
        private Wizard.Page.Message pOptions_Info;
        private Wizard.Page.Message pOptions_Error;
        private Wizard.Page.Message pOptionsOlr_InvalidMaxMessagesMsg;
        private Wizard.Page.Message pOptionsOlr_NoMaxMessagesMsg;
        private Wizard.Page.Message pOptionsOlr_NoFoldersSelectedMsg;
        private Wizard.Page.Message pOptionsUol_NoItemsSelectedMsg;
        private Wizard.Page.Message pAdditional_SprNoWebServer;
        private Wizard.Page.Message pAdditional_ErrorNoPassword;
        private Wizard.Page.Message pAdditional_ErrorNoTemplate;
        private Wizard.Page.Message pAdditional_AdrAccountError;

        #endregion

        #region Initialization

        /// <summary>
        /// The head of the report page written into the messages browser.
        /// </summary>
        private const string ReportTemplate = "<html><head><style type=\"text/css\">" +
            "body { margin: 0; } * { font-family: Tahoma, MS Sans Serif, Arial; font-size: 8pt; } " +
            "a:link, a:visited { color: #000080; } a:hover { color: #0000FF; } .mainlink { font-size: 10pt; } .Info { color: #404040; }" +
            "</style></head>";

        /// <summary>
        /// Joins the recovery pages to the wizard: loads the texts for the current language,
        /// creates the recoverer with its engine wrapper, the limitation and the options of the
        /// product, attaches the page handlers and adds the pages.
        /// </summary>
        public void Init(Wizard wizard, Installation inst, Key keyWorker)
        {
            this.wizard = wizard;
            _inst = inst;
            _keyWorker = keyWorker;

            InitializeControls(_inst.CurrentLanguage);
            InitializeStrings();
            HidePages();

            Recoverer = new ORRecoverer(_inst);
            Recoverer.Wrapper.InitWrapper(
                _inst.CurrentProduct,
                _keyWorker.ProductStringToCode(),
                (int)_license,
                (FenlaZo._WriteDiagLog)(WriteDiagLog),
                (FenlaZo._SetStatusLabel)(SetStatusLabel),
                (FenlaZo._SetProgressBar)(SetProgressBar),
                (FenlaZo._RecoveryEnds)(OnRecoverEnds),
                (FenlaZo._LogCallback)(OnWrapperLog),
                _inst.GetLogFolder() + "\\log_" + _inst.CurrentProduct + ".log");
            _recoverLicense = _license;
            _limit = new Limitation(_inst, _license, Recoverer.Wrapper);
            _optProvider = new OptionsProvider(_inst, Recoverer.Wrapper);

            template = ReportTemplate;
            OutDirectory = _inst.LastSaveDirectory;
            RecoveryProduct.Visible = _inst.IsSuite;
            pFiles_bDetect.Visible = Recoverer.Wrapper.IsAutodetectEnable();
            pFiles_bRemoveFiles.Enabled = false;
            wMessages.ContextMenuStrip = pReport_cntxMenu;

            InitializeEvents();
            InsertPages();
        }

        /// <summary>
        /// Hides the pages: the wizard shows them one at a time.
        /// </summary>
        public void HidePages()
        {
            foreach (Control c in Controls)
            {
                if (c is Panel && c != pFooter)
                    c.Visible = false;
            }
        }

        /// <summary>
        /// Adds the option pages of the current product after the backup and license pages.
        /// </summary>
        public void InsertOptions()
        {
            Wizard.Page page = wizard.GetPage(pLicense);
            InsertOptions(_inst.CurrentProduct, page.number + 1);
        }

        /// <summary>
        /// Shows the output folder and the choices the save page has for the files to recover.
        /// </summary>
        private void UpdateSavePage()
        {
            if (String.IsNullOrEmpty(OutDirectory))
                OutDirectory = _inst.LastSaveDirectory;
            pSave_rOutFolder.Text = OutDirectory;
            pSave_chkToSubfolders.Visible = IsChkSubfoldersVisible();
            pSave_chkDemoMode.Visible = _license != ui.LicenseVersion.DemoVersion;
        }

        private void CreateOraTooltips()
        {
            pOptionsOra_ttHints = new ToolTip();
            pOptionsOra_ttHints.AutoPopDelay = 5000;
            pOptionsOra_ttHints.InitialDelay = 1000;
            pOptionsOra_ttHints.ReshowDelay = 500;
            pOptionsOra_ttHints.ShowAlways = true;
            pOptionsOra_ttHints.SetToolTip(pOptionsOra_lLobspath, pOptionsOra_LobOutputHint);
            pOptionsOra_ttHints.SetToolTip(pOptionsOra_tLobspath, pOptionsOra_LobOutputHint);
            pOptionsOra_ttHints.SetToolTip(pOptionsOra_chkSearchMissed, pOptionsOra_SearchMissedHint);
            pOptionsOra_ttHints.SetToolTip(pOptionsOra_chkSearchDamaged, pOptionsOra_SearchDamagedHint);
            pOptionsOra_ttHints.SetToolTip(pOptionsOra_chkSearchLost, pOptionsOra_SearchLostHint);
            pOptionsOra_ttHints.SetToolTip(pOptionsOra_chkFixDeleted, pOptionsOra_FixDeletedHint);
            pOptionsOra_ttHints.SetToolTip(pOptionsOra_chkFixDamaged, pOptionsOra_FixDamagedHint);
            pOptionsOra_ttHints.SetToolTip(pOptionsOra_rFromAll, pOptionsOra_FixFromAllHint);
            pOptionsOra_ttHints.SetToolTip(pOptionsOra_rOnlySource, pOptionsOra_FixFromSourceHint);
            pOptionsOra_ttHints.SetToolTip(pOptionsOra_rOnlyTable, pOptionsOra_FixFromTableHint);
            pOptionsOra_ttHints.SetToolTip(pOptionsOra_rOnly, pOptionsOra_FixFromOnlyHint);
            pOptionsOra_ttHints.SetToolTip(pOptionsOra_cbDataFilesExtansion, pOptionsOra_ExtansionHint);
            pOptionsOra_ttHints.SetToolTip(pOptionsOra_lMaxSize, pOptionsOra_MaxSizeLabelHint);
            pOptionsOra_ttHints.SetToolTip(pOptionsOra_chkHalt, pOptionsOra_HaltHint);
        }

        #endregion

        #region Events

        /// <summary>
        /// Attaches the page handlers: each Next/Previous handler acts only on its own page and
        /// runs before the wizard moves on (see Wizard.ResetEvents).
        /// </summary>
        private void InitializeEvents()
        {
            wizard.bNext.Click += new EventHandler(pFiles_Next);
            wizard.bNext.Click += new EventHandler(pBackup_Next);
            wizard.bNext.Click += new EventHandler(pMode_Next);
            wizard.bNext.Click += new EventHandler(pOptions_Next);
            wizard.bNext.Click += new EventHandler(pOptionsMsr_Next);
            wizard.bNext.Click += new EventHandler(pOptionsEsr_Next);
            wizard.bNext.Click += new EventHandler(pOptionsOlr_Next);
            wizard.bNext.Click += new EventHandler(pOptionsOra_Next);
            wizard.bNext.Click += new EventHandler(pOptionsUol_Next);
            wizard.bNext.Click += new EventHandler(pAdditionalAdr_Next);
            wizard.bNext.Click += new EventHandler(pAdditionalSpr_Next);
            wizard.bNext.Click += new EventHandler(pAdditionalMr_Next);
            wizard.bNext.Click += new EventHandler(pSave_Next);
            wizard.bNext.Click += new EventHandler(pReport_Next);
            wizard.bPrevious.Click += new EventHandler(pSave_Previous);
            wizard.bPrevious.Click += new EventHandler(pOptionsMsr_Previous);
            wizard.bPrevious.Click += new EventHandler(pOptionsEsr_Previous);
            wizard.bPrevious.Click += new EventHandler(pOptionsOlr_Previous);
            wizard.bPrevious.Click += new EventHandler(pOptionsUol_Previous);
            wizard.bCancel.Click += new EventHandler(pFooter_bCancel_Click);

            pFiles_bAddFiles.Click += new EventHandler(pFiles_bAddFiles_Click);
            pFiles_bAddFolder.Click += new EventHandler(pFiles_bAddFolder_Click);
            pFiles_bDetect.Click += new EventHandler(pFiles_bDetect_Click);
            pFiles_bRemoveFiles.Click += new EventHandler(pFiles_bRemoveFiles_Click);
            pFiles_cntxMenu.Opening += new CancelEventHandler(pFiles_cntxMenu_Opening);
            toolStripMenuItemSetPassword.Click += new EventHandler(toolStripMenuItemSetPassword_Click);
            pFiles_dgvFiles.CellEndEdit += new DataGridViewCellEventHandler(pFiles_dgvFiles_CellEndEdit);
            pFiles_dgvFiles.CellMouseEnter += new DataGridViewCellEventHandler(pFiles_dgvFiles_CellMouseEnter);
            pFiles_dgvFiles.CellMouseLeave += new DataGridViewCellEventHandler(pFiles_dgvFiles_CellMouseLeave);
            pFiles_dgvFiles.CellPainting += new DataGridViewCellPaintingEventHandler(pFiles_dgvFiles_CellPainting);
            pFiles_dgvFiles.CellValueChanged += new DataGridViewCellEventHandler(pFiles_dgvFiles_CellValueChanged);
            pFiles_dgvFiles.ColumnWidthChanged += new DataGridViewColumnEventHandler(pFiles_dgvFiles_ColumnWidthChanged);
            pFiles_dgvFiles.CurrentCellDirtyStateChanged += new EventHandler(pFiles_dgvFiles_CurrentCellDirtyStateChanged);
            pFiles_dgvFiles.DataError += new DataGridViewDataErrorEventHandler(pFiles_dgvFiles_DataError);
            pFiles_dgvFiles.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(pFiles_dgvFiles_EditingControlShowing);
            pFiles_dgvFiles.MouseClick += new MouseEventHandler(pFiles_dgvFiles_MouseClick);
            pFiles_dgvFiles.Resize += new EventHandler(pFiles_dgvFiles_Resize);
            pFiles_dgvFiles.SelectionChanged += new EventHandler(pFiles_dgvFiles_SelectionChanged);
            pFiles_dgvFiles.SortCompare += new DataGridViewSortCompareEventHandler(pFiles_dgvFiles_SortCompare);
            pFiles_dgvFiles.UserDeletingRow += new DataGridViewRowCancelEventHandler(pFiles_dgvFiles_UserDeletingRow);
            pSave_bSelDifferentFolder.Click += new EventHandler(pSave_bSelDifferentFolder_Click);
            pMode_rCustom.CheckedChanged += new EventHandler(pMode_rCustom_CheckedChanged);
            pOptionsEsr_cbMessageClass.SelectedIndexChanged += new EventHandler(pOptionsEsr_cbMessageClass_SelectedIndexChanged);
            pOptionsEsr_chkDisk.CheckedChanged += new EventHandler(pOptionsEsr_chkDisk_CheckedChanged);
            pOptionsEsr_chkLowLevel.CheckedChanged += new EventHandler(pOptionsEsr_chkLowLevel_CheckedChanged);
            pOptionsEsr_lvFolders.ColumnClick += new ColumnClickEventHandler(pOptionsEsr_lvFolders_ColumnClick);
            pOptionsEsr_lvFolders.ItemChecked += new ItemCheckedEventHandler(pOptionsEsr_lvFolders_ItemChecked);
            pOptionsMsr_Fix.CheckedChanged += new EventHandler(pOptionsMsr_Fix_CheckedChanged);
            pOptionsMsr_chkSearch.CheckedChanged += new EventHandler(pOptionsMsr_chkSearch_CheckedChanged);
            pOptionsMsr_bBackupBrowse.Click += new EventHandler(pOptionsMsr_bBackupBrowse_Click);
            pOptionsMsr_bKeyBrowse.Click += new EventHandler(pOptionsMsr_bKeyBrowse_Click);
            pOptionsMsr_bLogBrowse.Click += new EventHandler(pOptionsMsr_bLogBrowse_Click);
            pOptionsOlr_tvFolders.AfterExpand += new TreeViewEventHandler(pOptionsOlr_tvFolders_AfterExpand);
            pOptionsOra.Resize += new EventHandler(pOptionsOra_Resize);
            groupBox3.Resize += new EventHandler(groupBox3_Resize);
            groupBox4.Resize += new EventHandler(groupBox4_Resize);
            pOptionsOra_bBrowse.Click += new EventHandler(pOptionsOra_bBrowse_Click);
            pOptionsOra_chkHalt.CheckedChanged += new EventHandler(pOptionsOra_chkHalt_CheckedChanged);
            pOptionsOra_rFromAll.CheckedChanged += new EventHandler(pOptionsOra_rFromAll_CheckedChanged);
            pOptionsOra_rOnly.CheckedChanged += new EventHandler(pOptionsOra_rOnly_CheckedChanged);
            pAdditionalAdr_bCheck.Click += new EventHandler(pAdditionalAdr_bCheck_Click);
            pAdditionalMr_bBrowse.Click += new EventHandler(pAdditionalMr_bBrowse_Click);
            pAdditionalSpr_bBrowseServer.Click += new EventHandler(pAdditionalSpr_bBrowseServer_Click);
            pReport_cntxMenu.Opening += new CancelEventHandler(pReport_cntxMenu_Opening);
            copyToolStripMenuItem.Click += new EventHandler(copyToolStripMenuItem_Click);
            wMessages.Navigating += new WebBrowserNavigatingEventHandler(wMessages_Navigating);
            wMessages.PreviewKeyDown += new PreviewKeyDownEventHandler(wMessages_PreviewKeyDown);
            pFooter_bHelp.Click += new EventHandler(pFooter_bHelp_Click);
        }

        private void DeInitializeEvents()
        {
            wizard.bNext.Click -= new EventHandler(pFiles_Next);
            wizard.bNext.Click -= new EventHandler(pBackup_Next);
            wizard.bNext.Click -= new EventHandler(pMode_Next);
            wizard.bNext.Click -= new EventHandler(pOptions_Next);
            wizard.bNext.Click -= new EventHandler(pOptionsMsr_Next);
            wizard.bNext.Click -= new EventHandler(pOptionsEsr_Next);
            wizard.bNext.Click -= new EventHandler(pOptionsOlr_Next);
            wizard.bNext.Click -= new EventHandler(pOptionsOra_Next);
            wizard.bNext.Click -= new EventHandler(pOptionsUol_Next);
            wizard.bNext.Click -= new EventHandler(pAdditionalAdr_Next);
            wizard.bNext.Click -= new EventHandler(pAdditionalSpr_Next);
            wizard.bNext.Click -= new EventHandler(pAdditionalMr_Next);
            wizard.bNext.Click -= new EventHandler(pSave_Next);
            wizard.bNext.Click -= new EventHandler(pReport_Next);
            wizard.bPrevious.Click -= new EventHandler(pSave_Previous);
            wizard.bPrevious.Click -= new EventHandler(pOptionsMsr_Previous);
            wizard.bPrevious.Click -= new EventHandler(pOptionsEsr_Previous);
            wizard.bPrevious.Click -= new EventHandler(pOptionsOlr_Previous);
            wizard.bPrevious.Click -= new EventHandler(pOptionsUol_Previous);
            wizard.bCancel.Click -= new EventHandler(pFooter_bCancel_Click);

            pFiles_bAddFiles.Click -= new EventHandler(pFiles_bAddFiles_Click);
            pFiles_bAddFolder.Click -= new EventHandler(pFiles_bAddFolder_Click);
            pFiles_bDetect.Click -= new EventHandler(pFiles_bDetect_Click);
            pFiles_bRemoveFiles.Click -= new EventHandler(pFiles_bRemoveFiles_Click);
            pFiles_cntxMenu.Opening -= new CancelEventHandler(pFiles_cntxMenu_Opening);
            toolStripMenuItemSetPassword.Click -= new EventHandler(toolStripMenuItemSetPassword_Click);
            pFiles_dgvFiles.CellEndEdit -= new DataGridViewCellEventHandler(pFiles_dgvFiles_CellEndEdit);
            pFiles_dgvFiles.CellMouseEnter -= new DataGridViewCellEventHandler(pFiles_dgvFiles_CellMouseEnter);
            pFiles_dgvFiles.CellMouseLeave -= new DataGridViewCellEventHandler(pFiles_dgvFiles_CellMouseLeave);
            pFiles_dgvFiles.CellPainting -= new DataGridViewCellPaintingEventHandler(pFiles_dgvFiles_CellPainting);
            pFiles_dgvFiles.CellValueChanged -= new DataGridViewCellEventHandler(pFiles_dgvFiles_CellValueChanged);
            pFiles_dgvFiles.ColumnWidthChanged -= new DataGridViewColumnEventHandler(pFiles_dgvFiles_ColumnWidthChanged);
            pFiles_dgvFiles.CurrentCellDirtyStateChanged -= new EventHandler(pFiles_dgvFiles_CurrentCellDirtyStateChanged);
            pFiles_dgvFiles.DataError -= new DataGridViewDataErrorEventHandler(pFiles_dgvFiles_DataError);
            pFiles_dgvFiles.EditingControlShowing -= new DataGridViewEditingControlShowingEventHandler(pFiles_dgvFiles_EditingControlShowing);
            pFiles_dgvFiles.MouseClick -= new MouseEventHandler(pFiles_dgvFiles_MouseClick);
            pFiles_dgvFiles.Resize -= new EventHandler(pFiles_dgvFiles_Resize);
            pFiles_dgvFiles.SelectionChanged -= new EventHandler(pFiles_dgvFiles_SelectionChanged);
            pFiles_dgvFiles.SortCompare -= new DataGridViewSortCompareEventHandler(pFiles_dgvFiles_SortCompare);
            pFiles_dgvFiles.UserDeletingRow -= new DataGridViewRowCancelEventHandler(pFiles_dgvFiles_UserDeletingRow);
            pSave_bSelDifferentFolder.Click -= new EventHandler(pSave_bSelDifferentFolder_Click);
            pMode_rCustom.CheckedChanged -= new EventHandler(pMode_rCustom_CheckedChanged);
            pOptionsEsr_cbMessageClass.SelectedIndexChanged -= new EventHandler(pOptionsEsr_cbMessageClass_SelectedIndexChanged);
            pOptionsEsr_chkDisk.CheckedChanged -= new EventHandler(pOptionsEsr_chkDisk_CheckedChanged);
            pOptionsEsr_chkLowLevel.CheckedChanged -= new EventHandler(pOptionsEsr_chkLowLevel_CheckedChanged);
            pOptionsEsr_lvFolders.ColumnClick -= new ColumnClickEventHandler(pOptionsEsr_lvFolders_ColumnClick);
            pOptionsEsr_lvFolders.ItemChecked -= new ItemCheckedEventHandler(pOptionsEsr_lvFolders_ItemChecked);
            pOptionsMsr_Fix.CheckedChanged -= new EventHandler(pOptionsMsr_Fix_CheckedChanged);
            pOptionsMsr_chkSearch.CheckedChanged -= new EventHandler(pOptionsMsr_chkSearch_CheckedChanged);
            pOptionsMsr_bBackupBrowse.Click -= new EventHandler(pOptionsMsr_bBackupBrowse_Click);
            pOptionsMsr_bKeyBrowse.Click -= new EventHandler(pOptionsMsr_bKeyBrowse_Click);
            pOptionsMsr_bLogBrowse.Click -= new EventHandler(pOptionsMsr_bLogBrowse_Click);
            pOptionsOlr_tvFolders.AfterExpand -= new TreeViewEventHandler(pOptionsOlr_tvFolders_AfterExpand);
            pOptionsOra.Resize -= new EventHandler(pOptionsOra_Resize);
            groupBox3.Resize -= new EventHandler(groupBox3_Resize);
            groupBox4.Resize -= new EventHandler(groupBox4_Resize);
            pOptionsOra_bBrowse.Click -= new EventHandler(pOptionsOra_bBrowse_Click);
            pOptionsOra_chkHalt.CheckedChanged -= new EventHandler(pOptionsOra_chkHalt_CheckedChanged);
            pOptionsOra_rFromAll.CheckedChanged -= new EventHandler(pOptionsOra_rFromAll_CheckedChanged);
            pOptionsOra_rOnly.CheckedChanged -= new EventHandler(pOptionsOra_rOnly_CheckedChanged);
            pAdditionalAdr_bCheck.Click -= new EventHandler(pAdditionalAdr_bCheck_Click);
            pAdditionalMr_bBrowse.Click -= new EventHandler(pAdditionalMr_bBrowse_Click);
            pAdditionalSpr_bBrowseServer.Click -= new EventHandler(pAdditionalSpr_bBrowseServer_Click);
            pReport_cntxMenu.Opening -= new CancelEventHandler(pReport_cntxMenu_Opening);
            copyToolStripMenuItem.Click -= new EventHandler(copyToolStripMenuItem_Click);
            wMessages.Navigating -= new WebBrowserNavigatingEventHandler(wMessages_Navigating);
            wMessages.PreviewKeyDown -= new PreviewKeyDownEventHandler(wMessages_PreviewKeyDown);
            pFooter_bHelp.Click -= new EventHandler(pFooter_bHelp_Click);
        }

        #endregion
    }
}

/*
 * Holds the built-in English texts, dialog filters, report markup snippets and layout values for a
 * wizard panel, and replaces them with localized versions looked up by path key. Construction
 * stores the license and creates an empty report message list. InitializeStrings then overwrites
 * each field with the resource found under its key, passing the built-in text as the second
 * argument. Three events pass status text, progress and report-saving notifications to
 * subscribers. DeInit detaches the panel's handlers from the wizard's Next, Previous and Cancel
 * buttons and releases the recoverer's wrapper, a call the finalizer also makes.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Collections;
using System.Drawing;

#endregion // Using Directives

namespace belrara
{
    #region Class Panels

    internal partial class Panels : UserControl
    {
        #region Variables Declaration-Classic

        // Source for the message
        private string NoSelectedFilesText = "No files selected.";
        private string ListIsEmptyText = "No files selected. The file list is empty.";
        private string NoFTRInFolderText = "The selected folder doesn't contain any files to recover.";
        private string LaunchExecText = "Launch Database Creation Utility";
        /// <summary>
        /// Unlike LaunchExecText above it, QbrLaunchSetCompanyTime is never reloaded in
        /// InitializeStrings, so it keeps this built-in wording unless other code assigns it.
        /// </summary>
        private string QbrLaunchSetCompanyTime = "Launch SetCompanyTime Utility";
        private string pReport_ApllyingOptionsText = "Applying options...";
        private string NoFilesDetectedText = "Autodetect has no suggestions. Select files using the Add Files and Add Folder buttons.";
        string SPRWebPathError = "Default registry path does not contain link to SharePoint Web Server Extensions files.";
        private string OptionsErrorText = "Part of settings is not available while recovering more than one file simultaneously";
        private string NoFilesSelectedError = "To proceed, you need to add at least one file to recover to the list.";
        /// <summary>
        /// Composite format with one slot: string.Format with a folder path such as C:\Out yields
        /// "C:\Out does not exist".
        /// </summary>
        private string DestDirDoesntExistError = "{0} does not exist";

        // MsgReader Options

        string MRAdditionalNeedTemplate = "Please select Money template to continue recovery process.";
        string MRAdditionalNeedPassword = "The password you entered is not valid for selected template.";

        /// <summary>
        /// Uses OpenFileDialog.Filter syntax: descriptions and patterns alternate, separated by
        /// pipes. That gives two choices, where FilterIndex 1 selects *.mny and FilterIndex 2
        /// selects all files.
        /// </summary>
        string MRFileFilter = "Microsoft Money Files (*.mny)|*.mny|All Files (*.*)|*.*";
        #endregion
        #region Variables Declaration-Others
        /// <summary>
        /// InitializeStrings does not reload the texts in this region. They keep the built-in
        /// wording unless other code assigns them.
        /// </summary>
        string SPRNoWebServer = "SharePoint Web Server Extension files are not found on submitted path.";
        string ADRAdNotFound = "The program could not find Active Directory to import recovery results. The recovery process must be run under Windows Server with Active Directory installed.";
        string ADRNoAdminAccount = "Your account has limited access rights. The recovery process requires full access rights. Please log in as administrator to proceed.";
        string ADRNoAdminPassword = "The password you entered is not valid for required account.";
        #endregion
        #region Variables Declaration-MSR
        /// <summary>
        /// Holds three description and pattern pairs, so FilterIndex runs from 1 to 3: 1 for *.mdf,
        /// 2 for *.bak and 3 for all files. The space before the third description is part of the
        /// text shown in the dialog.
        /// </summary>
        string MSRDBFileFilter = "SQL Server Databases (*.mdf)|*.mdf|SQL Server Backup (*.bak)|*.bak| All Files (*.*)|*.*";
        string MSRDBFileCaption = "Open Back-up File";
        string MSRLogFileFilter = "SQL Server Logs (*.ldf)|*.ldf| All Files (*.*)|*.*";
        string MSRLogFileCaption = "Open Log File";
        string MSRKeyFileFilter = "All Files (*.*)|*.*";
        string MSRKeyFileCaption = "Open Private Key File";
        #endregion
        #region Variables Declaration-ESR

        /// <summary>
        /// In these tooltip texts, the \r\n after the first sentence and each later \n start new
        /// lines. The first line therefore reads as a heading, and the rest wraps as the
        /// explanation.
        /// </summary>
        string LowLevelToolText = "Enable low-level algorithm.\r\n - If it is activated then program will try to \nfind orphaned messages but recovery time \nwill be increased.";
        string ForceDiskToolText = "Enable force disk use.\r\n - If it is activated then hard disk will be used \nfor storing large-size temporary data.";
        string DefMsgClassToolText = "Default message class.\r\n - This message class will assign for messages \nwhich types are not recognized by the reason \nof corruption.";
        string ESRCheckAllItemText = "Check All";
        /// <summary>
        /// InitializeStrings reloads the loading, selection and error texts from the pOptionsEsr
        /// branch. pOptionsEsr_MailboxesNotAvailableText is the exception and keeps its built-in
        /// wording.
        /// </summary>
        string pOptionsEsr_LoadingMailboxesText = "Loading mailboxes...";
        string pOptionsEsr_MailboxesNotAvailableText = "Mailboxes information not available";
        string pOptionsEsr_lSelectFoldersText = "Select mailboxes to recover";
        string pOptionsEsr_GetMailboxesErrorText = "No mailboxes detected";

        #endregion
        #region Variables Declaration-OfflineRecovery
        
        string pOptionsOlr_NoMaxMessagesText = "Please enter the maximum number of messages per folder to recover.";
        /// <summary>
        /// The accepted range appears here only as message text, so changing the limits that are
        /// enforced also means changing this message and its translations.
        /// </summary>
        string pOptionsOlr_InvalidMaxMessagesText = "Maximum Messages Quantity must be between 1 and 16383.";
        string pOptionsOlr_NoFoldersSelectedText = "Please check at least one folder to recover.";
        #endregion
        #region Variables Declaration-UnlocOnlineRecoverylprs
        /// <summary>
        /// Lock object that both the finalizer and OnHandleDestroyed set to null. Any code that
        /// locks on it must check for null first, because lock(null) throws ArgumentNullException.
        /// </summary>
        private object _syncObject = new object();

        #endregion
        #region Variables Declaration-UnlocOnlineRecoverylor

        string pOptionsUol_NoItemsSelectedText = "Please select at least one item to undelete.";
        /// <summary>
        /// Of the three texts here, only the retrieving message is never reloaded in
        /// InitializeStrings.
        /// </summary>
        string pOptionsUol_RetrievingText = "Retrieving messages, please wait...";
        string pOptionsUol_PageIntro = "Select messages to undelete.";
        #endregion

        #region Variables Declaration-OraRecoverySkin
        /// <summary>
        /// These Oracle option hints indent continuation lines with \r\n plus three spaces, so the
        /// explanation sits under the first line. None of them is reloaded in InitializeStrings.
        /// </summary>
        string pOptionsOra_LobOutputHint = "Output directory for LOB recovery.\r\n - If it's mentioned then LOB's\r\n   will be recovered as files in this\r\n   directory.";
        string pOptionsOra_SearchMissedHint = "Search for missed LOB parts.\r\n - If it is activated then file will be properly\r\n   parsed looking for LOB parts signature.";
        string pOptionsOra_SearchDamagedHint = "Search for damaged data.\r\n - If it is activated the time of recovery\r\n   process greatly increased, but appears\r\n   a chance to find data wich not recovered\r\n   without this option or rubbish.";
        string pOptionsOra_SearchLostHint = "Try to found lost blocks of data.\r\n - If it is activated then could be recovered\r\n   damaged data or rubish without data.";
        string pOptionsOra_FixDeletedHint = "Fix deleted records.\r\n - If it is activated then deleted records will be\r\n   recovered.";
        string pOptionsOra_FixDamagedHint = "Recover damaged strings of data.\r\n - If it is activated then damaged strings will\r\n   zero's in damaged places, if not - damaged\r\n   strings are not recovered.";
        string pOptionsOra_FixFromAllHint = "Recovery data from whole database.\r\n - If this option selected, all database files will\r\n   be parsed during recovery process.";
        string pOptionsOra_FixFromSourceHint = "Recovery data only from selected file.\r\n - If this option selected only source file and\r\n   system file will used for recovery process.\r\n   System file is neccesary(system01.dbf,\r\n   sysdb1.ora or etc.). ";
        string pOptionsOra_FixFromTableHint = "Recovery data only from tablespace of selected file.\r\n - If this option selected only files of selected\r\n   file tablespace and system file will used for\r\n   recovery process. System file is neccesary\r\n   (system01.dbf, sysdb1.ora or etc.). ";
        string pOptionsOra_FixFromOnlyHint = "Recovery data only from selected segment.\r\n - You can recovery data only from\r\n   tablespace or only from source file.";
        string pOptionsOra_ExtansionHint = "Recovery only files with following extension.\r\n - Only files with selected extension will be \r\n   parsed during recovery process.";
        string pOptionsOra_MaxSizeLabelHint = " Maximum size of file part without data.\r\n - If the Oracle data will not found during\r\n   parsing such part of file, - file will be\r\n   skipped.";
        string pOptionsOra_HaltHint = "Halt if a beginning of file is damaged.\r\n - If the beginning of the file is greatly\r\n   damaged and there is no signatures found\r\n   there - parsing of this file will be skipped.\r\n   Needed to set maximum size of such block\r\n   of data.";

        #endregion

        #region Variables Declaration pFiles

        /// <summary>
        /// These three pFiles texts come from absolute keys under ui/Errors and ui/Warnings, not
        /// from the pFiles branch used by the other file-list texts.
        /// </summary>
        string pFiles_FileNameTooLongErrorText = "List of files to recover contains file(s) which do not meet the criteria of maximum filename length. To run the recovery please delete this file(s) from the list or move/rename them manually so that they meet the criteria.";
        string pFiles_NetworkWarningText = "Some files are large and are located on a network drive. This can adversely affect repair performance. It is recommended to relocate this files to a local disk first.";
        string pFiles_ExtensionWarningText = "Some files cannot be recovered under Standard License. Upgrade to enable recovery.";

        string FolderCaption = "Add Files from Folder";
        string FileCaption = "Select Files to Recover";
        /// <summary>
        /// Default filter with two choices. The first pattern list joins three wildcards with
        /// semicolons. InitializeStrings replaces it with the filter stored for the current
        /// product.
        /// </summary>
        string FileFilter = "Microsoft Excel files (*.xls, *.xlsx,*.xlsm)|*.xlsm;*.xls;*.xlsx| All Files (*.*)|*.*";

        /// <summary>
        /// Ends in a space so a file name can follow directly. With x.ldf, for example, the text
        /// reads "Associated with x.ldf".
        /// </summary>
        string associatedFileText = "Associated with ";
        string associatedNotFoundText = "Associated file not found";
        string associatedFileMissingMsgText = "One ore more associated files are missing. This may lead to unsatisfactory recovery results.";

        /// <summary>
        /// Contains one format slot at the very start of the sentence, which the caller fills when
        /// formatting.
        /// </summary>
        string pFiles_ProductNotSelectedText = "{0} was unable to detect suitable recovery product for one ore more files. Please select an appropriate product from the list, otherwise these files will not be processed in recovery.";
        string pFiles_AllProductsNoneText = "No products were detected to recover selected files.";
        string pFiles_SuiteDemoProductText = "Some files from the list can be fully recovered with the Ultimate edition of the suite. Check the website for more information.";
        /// <summary>
        /// Status text with one slot. For a file named a.xls it reads "Adding a.xls...".
        /// </summary>
        string pFiles_AddingFileStatusText = "Adding {0}...";
        string pFiles_ReadyStatusText = "Ready";

        /// <summary>
        /// The cell highlighting style for the "Associated" column when the associated file is found. (Green)
        /// </summary>
        private readonly DataGridViewCellStyle
            _associatedFoundGreenStyle = new DataGridViewCellStyle
                                             {
                                                 ForeColor = Color.DimGray,
                                                 BackColor = Color.FromArgb(0xE0, 0xFE, 0xE1)
                                             };

        /// <summary>
        /// The cell highlighting style for the "Associated" column when the associated file is found. (Blue)
        /// </summary>
        private readonly DataGridViewCellStyle
            _associatedFoundBlueStyle = new DataGridViewCellStyle
                                            {
                                                ForeColor = Color.DimGray,
                                                BackColor = Color.FromArgb(0xE0, 0xE7, 0xFE),
                                            };

        #endregion

        #region Variables Declaration pReport

        #region Text

        /// <summary>
        /// Text "Created by" in the created report html.
        /// </summary>
        string ReportHeaderCreatedBy = "Created by";
        /// <summary>
        /// Standard .NET custom date format. dddd gives the full weekday name and MMMM the full
        /// month name, and both follow the formatting culture. hh is a 12-hour clock, so tt is
        /// needed to tell AM from PM.
        /// </summary>
        string ReportHederTimeFormat = "dddd, dd MMMM yyyy, hh:mm:ss tt";
        string ReportHederName = "Recovery Report";
        /// <summary>
        /// Produces eight digits with leading zeros: four for the year, then two for the month and
        /// two for the day.
        /// </summary>
        string ReportHeaderBuildFormat = "yyyyMMdd";
        string ReportPageClassStyle = "margin: 18px;";

        /// <summary>
        /// Uses the abbreviated weekday (ddd) and month (MMM), again on a 12-hour clock that tt
        /// disambiguates.
        /// </summary>
        string ReportTableFileTimeFormat = "ddd MMM dd yyyy hh:mm:ss tt";
        /// <summary>
        /// Section labels for the report table. All of them are reloaded from the pReport branch,
        /// under keys that match the field names.
        /// </summary>
        string ReportTableFileSectionName = "File";
        string ReportTableTypeSectionName = "Type";
        string ReportTableAssociatedFileSectionName = "Associated Files";
        string ReportTableRecoverySectionName = "Recovery in Progress";
        string ReportTableFileRecoveryTime = "File recovery time";
        string ReportTableAnalysisSectionName = "Data Analysis Results";
        string ReportTableResultLocationSectionName = "Location of Recovery Results";
        string ReportTableRecoverabilitySectionName = "Recoverability Assessment";

        /// <summary>
        /// Footer disclaimer text for the report. Like the other report strings, it is replaced
        /// from the pReport resources.
        /// </summary>
        string RecoveryFooterRemark = "LIABILITY DISCLAIMER: STATEMENTS IN THIS REPORT REFLECT THE ASSESSMENT OF PRESENTED DATA BY AUTOMATED TOOLS USING STATISTICAL METHODS. ACTUAL RECOVERABILITY, AMOUNT OF RECOVERED DATA AND ITS USABILITY FOR A PARTICULAR PURPOSE ARE NOT GUARANTEED. VELTELIN LTD. DOES NOT WARRANT OR ASSUME ANY LEGAL LIABILITY OR RESPONSIBILITY FOR THE ACCURACY, COMPLETENESS, OR USEFULNESS OF THIS REPORT AND/OR PRODUCTS REFERRED HEREIN.";
        string ReportFooterEndReport = "End of Report";

        #region Styling

        /// <summary>
        /// CSS declarations for report table style attributes. The first-column style fixes that
        /// column at 17em, so labels line up from one table to the next.
        /// </summary>
        string ReportTableStyle = "width:90%;margin-top:0.5em;margin-bottom:0.5em;";
        string ReportTableFirstColStyle = "min-width:17em;width:17em;vertical-align:top;";
        /// <summary>
        /// Ends at "background:", so the code that uses it must append a colour value to form a
        /// complete declaration.
        /// </summary>
        string ReportFileSectionStyle = "padding:18px;background:";
        /// <summary>
        /// Unlike the CSS strings above it, this is written as HTML attribute pairs (name=value,
        /// separated by a space) rather than as declarations.
        /// </summary>
        string ReportFooterSeparatorStyle = "width=100% color=#E0E0E0";

        string ReportTableRecoveryPassEnd = "done";

        #endregion

        /// <summary>
        /// The three rating texts state levels 1, 2 and 3 out of 3. RatingNotSupported covers a
        /// missing level and is the only rating text that InitializeStrings does not reload.
        /// </summary>
        string RatingLow = "Low (1 out of 3). The data parameters show there is low possibility successful recovery, data is severely corrupted.";
        string RatingAverage = "Average (2 out of 3). The data parameters show there are chances of successful recovery, data integrity is partly lost.";
        string RatingGood = "Good (3 out of 3). The data parameters show it is a good candidate for successful recovery.";
        /// <summary>
        /// Replaced for each product: InitializeStrings reads it from the current product's branch
        /// under DllStrings.
        /// </summary>
        string OrderUrl = "http://www.torvibex.com";
        string RatingNotSupported = "Rating not supported or could not be detected";

        string PurchaseProduct = "Purchase full version of";

        string ReportTableLocationOfLogFiles = "Location of Log Files";
        #endregion

        #endregion

        #region Variables Declaration-Common

        private int DefaultComboHeight = 16;

        /// <summary>
        /// List of packed message objects.
        /// </summary>
        private readonly List<Wizard.Page.Message> _messageList = new List<Wizard.Page.Message>();
        /// <summary>
        /// default(Point) is the origin, X = 0 and Y = 0, until other code assigns it.
        /// </summary>
        private System.Drawing.Point point = default(System.Drawing.Point);


        /// <summary>
        /// List of grid files.
        /// </summary>
        private readonly List<FileToRecover> _gridFiles = new List<FileToRecover>();

        /// <summary>
        /// Starts as Error, so any check of the file-list limit made before a result is stored sees
        /// Error rather than a passing value.
        /// </summary>
        private Limitation.LimitResult _pFilesLimitResult = Limitation.LimitResult.Error;

        /// <summary>
        /// Can only be set inside this class. Both DeInit and the finalizer test it and its Wrapper
        /// for null before using them.
        /// </summary>
        public ORRecoverer Recoverer { get; private set; }

        /// <summary>
        /// Wizard implementation
        /// </summary>
        public Wizard wizard { get; private set; }

        /// <summary>
        /// A single sorter instance for each panel, created together with the field.
        /// </summary>
        private readonly ListViewColumnSorter _lvColumnSorter = new ListViewColumnSorter();

        private System.Windows.Forms.ToolTip _extensionToolTip = new System.Windows.Forms.ToolTip();

        bool firstCbClick = true;

        private int iconSize = 16;
        #endregion

        #region Events

        /// <summary>
        /// Subscriptions are combined with fy by delegate addition. Removing a handler that was
        /// never added changes nothing, and removing one that was added twice drops only one copy.
        /// </summary>
        public event StatusTextEventHandler StatusChange
        {
            add { fy += value; }
            remove { fy -= value; }
        }

        /// <summary>
        /// Uses the same accessor pattern as StatusChange, with fz as the delegate field.
        /// </summary>
        public event ProgressChangeEventHandler ProgressChange
        {
            add { fz += value; }
            remove { fz -= value; }
        }

        /// <summary>
        /// Uses the same accessor pattern, with ga as the delegate field and the plain EventHandler
        /// signature.
        /// </summary>
        public event EventHandler OnSaveReport
        {
            add { ga += value; }
            remove { ga -= value; }
        }

        #endregion

        #region Construction and Destruction

        /// <summary>
        /// Builds the designer controls, then a new empty report message list, then stores the
        /// license. _parentUI keeps its default value in this overload.
        /// </summary>
        public Panels(ui.LicenseVersion lv)
        {
            InitializeComponent();
            pReportMessages = new ArrayList();
            _license = lv;
        }

        /// <summary>
        /// Works like the other constructor, but stores the parent UI first. The parent UI is
        /// therefore already set while InitializeComponent runs.
        /// </summary>
        public Panels(ui UI, ui.LicenseVersion lv)
        {
            _parentUI = UI;
            InitializeComponent();
            pReportMessages = new ArrayList();
            _license = lv;
        }

        /// <summary>
        /// Clears the lock object inside its own lock, then releases the recoverer's wrapper.
        /// DeInit makes the same DeInitWrapper call, so a deinitialized panel reaches it again here
        /// while Recoverer and its Wrapper are still set.
        /// </summary>
        ~Panels()
        {
            if (_syncObject != null)
            {
                lock (_syncObject)
                {
                    _syncObject = null;
                }
            }
            if (Recoverer != null && Recoverer.Wrapper != null)
                Recoverer.Wrapper.DeInitWrapper();
        }

        /// <summary>
        /// Clears the lock object when the window handle is destroyed, in the same way as the
        /// finalizer. The null check keeps a second clear from locking on null.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            if (_syncObject != null)
            {
                lock (_syncObject)
                {
                    _syncObject = null;
                }
            }
        }

        #endregion

        #region Localization

        /// <summary>
        /// Overwrites each text field with the resource found under a path key, passing the field's
        /// current value as the second argument. Keys are built from prefixes. With esrKey, for
        /// example, the first lookup uses
        /// App/Resources/ui/Wizard/panels/pOptionsEsr/LowLevelToolText. _inst must be usable before
        /// this runs.
        /// </summary>
        private void InitializeStrings()
        {
            string panelsKey = "App/Resources/ui/Wizard/panels/";
            string esrKey = panelsKey + "pOptionsEsr/";
            string filesKey = panelsKey + "pFiles/";
            string msrKey = panelsKey + "pOptionsMsr/";
            string reportKey = panelsKey + "pReport/";
            string olrKey = panelsKey + "pOptionsOlr/";
            string mrKey = panelsKey + "pAdditionalMr/";
            string dllStringsKey = "App/Resources/DllStrings/";

            LowLevelToolText = _inst.Resource(esrKey + "LowLevelToolText", LowLevelToolText);
            ForceDiskToolText = _inst.Resource(esrKey + "ForceDiskToolText", ForceDiskToolText);
            DefMsgClassToolText = _inst.Resource(esrKey + "DefMsgClassToolText", DefMsgClassToolText);
            ESRCheckAllItemText = _inst.Resource(esrKey + "ESRCheckAllItemText", ESRCheckAllItemText);
            OptionsErrorText = _inst.Resource(panelsKey + "OptionsErrorText", OptionsErrorText);
            NoFilesSelectedError = _inst.Resource(filesKey + "NoFilesSelectedError", NoFilesSelectedError);
            // This key sits under a pSave sub-path of panelsKey, not under filesKey.
            DestDirDoesntExistError = _inst.Resource(panelsKey + "pSave/DestDirDoesntExistError", DestDirDoesntExistError);
            NoFilesDetectedText = _inst.Resource(filesKey + "NoFilesDetectedText", NoFilesDetectedText);
            pFiles_FileNameTooLongErrorText = _inst.Resource("App/Resources/ui/Errors/FileNameTooLong", pFiles_FileNameTooLongErrorText);
            pFiles_NetworkWarningText = _inst.Resource("App/Resources/ui/Warnings/NetworkWarning", pFiles_NetworkWarningText);
            pFiles_ExtensionWarningText = _inst.Resource("App/Resources/ui/Warnings/ExtensionWarning", pFiles_ExtensionWarningText);

            MSRDBFileFilter = _inst.Resource(msrKey + "bBackupBrowse/MSRDBFileFilter", MSRDBFileFilter);
            MSRDBFileCaption = _inst.Resource(msrKey + "bBackupBrowse/MSRDBFileCaption", MSRDBFileCaption);
            MSRLogFileFilter = _inst.Resource(msrKey + "bLogBrowse/MSRLogFileFilter", MSRLogFileFilter);
            MSRLogFileCaption = _inst.Resource(msrKey + "bLogBrowse/MSRLogFileCaption", MSRLogFileCaption);
            MSRKeyFileFilter = _inst.Resource(msrKey + "bKeyBrowse/MSRKeyFileFilter", MSRKeyFileFilter);
            MSRKeyFileCaption = _inst.Resource(msrKey + "bKeyBrowse/MSRKeyFileCaption", MSRKeyFileCaption);

            ReportHeaderCreatedBy = _inst.Resource(reportKey + "ReportHeaderCreatedBy", ReportHeaderCreatedBy);
            // Keys keep the spelling stored in the resource data, here "Heder". Correcting the
            // spelling in the key string would look up a different entry.
            ReportHederTimeFormat = _inst.Resource(reportKey + "ReportHederTimeFormat", ReportHederTimeFormat);
            ReportHederName = _inst.Resource(reportKey + "ReportHederName", ReportHederName);
            ReportHeaderBuildFormat = _inst.Resource(reportKey + "ReportHeaderBuildFormat", ReportHeaderBuildFormat);
            ReportPageClassStyle = _inst.Resource(reportKey + "ReportPageClassStyle", ReportPageClassStyle);
            ReportTableFileTimeFormat = _inst.Resource(reportKey + "ReportTableFileTimeFormat", ReportTableFileTimeFormat);
            ReportTableFileSectionName = _inst.Resource(reportKey + "ReportTableFileSectionName", ReportTableFileSectionName);
            ReportTableTypeSectionName = _inst.Resource(reportKey + "ReportTableTypeSectionName", ReportTableTypeSectionName);
            ReportTableAssociatedFileSectionName = _inst.Resource(reportKey + "ReportTableAssociatedFileSectionName", ReportTableAssociatedFileSectionName);
            ReportTableRecoverySectionName = _inst.Resource(reportKey + "ReportTableRecoverySectionName", ReportTableRecoverySectionName);
            ReportTableFileRecoveryTime = _inst.Resource(reportKey + "ReportTableFileRecoveryTime", ReportTableFileRecoveryTime);
            ReportTableAnalysisSectionName = _inst.Resource(reportKey + "ReportTableAnalysisSectionName", ReportTableAnalysisSectionName);
            ReportTableResultLocationSectionName = _inst.Resource(reportKey + "ReportTableResultLocationSectionName", ReportTableResultLocationSectionName);
            ReportTableRecoverabilitySectionName = _inst.Resource(reportKey + "ReportTableRecoverabilitySectionName", ReportTableRecoverabilitySectionName);
            RecoveryFooterRemark = _inst.Resource(reportKey + "RecoveryFooterRemark", RecoveryFooterRemark);
            ReportFooterEndReport = _inst.Resource(reportKey + "ReportFooterEndReport", ReportFooterEndReport);
            ReportTableStyle = _inst.Resource(reportKey + "ReportTableStyle", ReportTableStyle);
            ReportTableFirstColStyle = _inst.Resource(reportKey + "ReportTableFirstColStyle", ReportTableFirstColStyle);
            ReportFileSectionStyle = _inst.Resource(reportKey + "ReportFileSectionStyle", ReportFileSectionStyle);
            ReportFooterSeparatorStyle = _inst.Resource(reportKey + "ReportFooterSeparatorStyle", ReportFooterSeparatorStyle);
            ReportTableRecoveryPassEnd = _inst.Resource(reportKey + "ReportTableRecoveryPassEnd", ReportTableRecoveryPassEnd);
            // The field name and key differ: LaunchExecText is read from the ReportTableLaunchExec
            // key.
            LaunchExecText = _inst.Resource(reportKey + "ReportTableLaunchExec", LaunchExecText);
            RatingLow = _inst.Resource(reportKey + "RatingLow", RatingLow);
            RatingAverage = _inst.Resource(reportKey + "RatingAverage", RatingAverage);
            RatingGood = _inst.Resource(reportKey + "RatingGood", RatingGood);
            // Product-specific key: _inst.CurrentProduct is inserted into the path, so the value
            // differs for each product.
            OrderUrl = _inst.Resource(dllStringsKey + _inst.CurrentProduct + "/gen/OrderUrl", OrderUrl);
            PurchaseProduct = _inst.Resource(reportKey + "PurchaseProduct", PurchaseProduct);
            ReportTableLocationOfLogFiles = _inst.Resource(reportKey + "ReportTableLocationOfLogFiles", ReportTableLocationOfLogFiles);

            FolderCaption = _inst.Resource(filesKey + "FolderBrowser/FolderCaption", FolderCaption);
            // The caption and filter also come from the product branch, so both follow the current
            // product rather than the pFiles branch.
            FileCaption = _inst.Resource(dllStringsKey + _inst.CurrentProduct + "/openFileDialog/FileCaption", FileCaption);
            FileFilter = _inst.Resource(dllStringsKey + _inst.CurrentProduct + "/openFileDialog/FileFilter", FileFilter);
            NoSelectedFilesText = _inst.Resource(filesKey + "NoSelectedFilesText", NoSelectedFilesText);
            ListIsEmptyText = _inst.Resource(filesKey + "ListIsEmptyText", ListIsEmptyText);
            NoFTRInFolderText = _inst.Resource(filesKey + "NoFTRInFolderText", NoFTRInFolderText);
            SPRWebPathError = _inst.Resource(panelsKey + "pAdditionalSpr/SPRWebPathError", SPRWebPathError);
            associatedFileText = _inst.Resource(filesKey + "AssociatedFileText", associatedFileText);
            associatedNotFoundText = _inst.Resource(filesKey + "AssociatedNotFoundText", associatedNotFoundText);
            associatedFileMissingMsgText = _inst.Resource(filesKey + "AssociatedFileMissingMsg", associatedFileMissingMsgText);
            pFiles_ProductNotSelectedText = _inst.Resource(filesKey + "pFiles_ProductNotSelectedText", pFiles_ProductNotSelectedText);
            pFiles_AllProductsNoneText = _inst.Resource(filesKey + "pFiles_AllProductsNoneText", pFiles_AllProductsNoneText);
            pFiles_SuiteDemoProductText = _inst.Resource(filesKey + "pFiles_SuiteDemoProductText", pFiles_SuiteDemoProductText);
            pFiles_AddingFileStatusText = _inst.Resource(filesKey + "pFiles_AddingFileStatusText", pFiles_AddingFileStatusText);
            pFiles_ReadyStatusText = _inst.Resource(filesKey + "pFiles_ReadyStatusText", pFiles_ReadyStatusText);

            pOptionsOlr_InvalidMaxMessagesText = _inst.Resource(olrKey + "pOptionsOlr_InvalidMaxMessagesText", pOptionsOlr_InvalidMaxMessagesText);
            pOptionsOlr_NoMaxMessagesText = _inst.Resource(olrKey + "pOptionsOlr_NoMaxMessagesText", pOptionsOlr_NoMaxMessagesText);
            pOptionsOlr_NoFoldersSelectedText = _inst.Resource(olrKey + "pOptionsOlr_NoFoldersSelectedText", pOptionsOlr_NoFoldersSelectedText);
            pOptionsEsr_lSelectFoldersText = _inst.Resource(esrKey + "pOptionsEsr_lSelectFoldersText", pOptionsEsr_lSelectFoldersText);
            pOptionsEsr_GetMailboxesErrorText = _inst.Resource(esrKey + "pOptionsEsr_GetMailboxesErrorText", pOptionsEsr_GetMailboxesErrorText);
            pOptionsEsr_LoadingMailboxesText = _inst.Resource(esrKey + "pOptionsEsr_LoadingMailboxesText", pOptionsEsr_LoadingMailboxesText);
            pOptionsUol_NoItemsSelectedText = _inst.Resource(panelsKey + "pOptionsUol/pOptionsUol_NoItemsSelectedText", pOptionsUol_NoItemsSelectedText);
            // Absolute key under ui/panels instead of ui/Wizard/panels, unlike the other
            // pOptionsUol entry above it.
            pOptionsUol_PageIntro = _inst.Resource("App/Resources/ui/panels/pOptionsUol/PageIntro", pOptionsUol_PageIntro);
            MRAdditionalNeedTemplate = _inst.Resource(mrKey + "MRAdditionalNeedTemplate", MRAdditionalNeedTemplate);
            MRAdditionalNeedPassword = _inst.Resource(mrKey + "MRAdditionalNeedPassword", MRAdditionalNeedPassword);
            // Reads the same product filter key as FileFilter, but passes an empty string as the
            // second argument instead of the field's built-in Money filter.
            MRFileFilter = _inst.Resource(dllStringsKey + _inst.CurrentProduct + "/openFileDialog/FileFilter", "");
        }

        #endregion

        #region Deinitialization

        /// <summary>
        /// Detaches this panel's handlers from the wizard's buttons, then calls the wizard's
        /// ResetEvents and this panel's DeInitializeEvents. All of this is skipped when no wizard
        /// is set. Removing a handler that was never attached does nothing, so every page handler
        /// can be listed without checking which ones are attached.
        /// </summary>
        public void DeInit()
        {
            if (wizard != null)
            {
                wizard.bNext.Click -= pFiles_Next;
                wizard.bNext.Click -= pBackup_Next;
                wizard.bNext.Click -= pSave_Next;
                wizard.bNext.Click -= pReport_Next;
                wizard.bPrevious.Click -= pSave_Previous;
                wizard.bCancel.Click -= pFooter_bCancel_Click;
                wizard.ResetEvents();
                DeInitializeEvents();
            }
            // Releases the wrapper whether or not a wizard exists, guarded by null checks on
            // Recoverer and its Wrapper. The finalizer repeats this call.
            if (Recoverer != null && Recoverer.Wrapper != null)
                Recoverer.Wrapper.DeInitWrapper();
        }

        #endregion
    }

    #endregion

}

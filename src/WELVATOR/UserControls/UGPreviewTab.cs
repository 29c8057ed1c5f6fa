/*
 * Shows a selected object's preview as a set of tabs, one per distinct view type (HTML, ANSI RTF,
 * Unicode RTF, text, table, file list, hex, image), or as a centered status label while data is
 * pending or missing. A GettingPreviewItem or GettingPreviewNode notification runs
 * GettingPreviewPreparation, which records the requested object in m_cur_obj, remembers the
 * selected tab and clears everything. The publisher's DataPreviewGot event then reaches
 * OnGotDataPreview, which on the UI thread checks that the data belongs to the requested, not yet
 * shown object and calls FillTabControl to build the pages and register per-tab hotkeys. Both
 * paths lock UGTabCtrl, and attached files opened from the file list are written to the temp
 * folder and deleted later.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using AsyncClient;
using AsyncClient.DataTypes.Enums;
using AsyncClient.DataTypes.Full;
using Be.Windows.Forms;
using RenriRel;
using RenriRel.IconPack;
using FileInfo = System.IO.FileInfo;
using Control = System.Windows.Forms.Control;

// ReSharper disable once CheckNamespace
namespace WELVATOR.UserControls
{
    public class UGPreviewTab : UGContainer
    {
        #region constants
        /// <summary>
        /// Label texts shown from the time a preview is requested until its data arrives.
        /// </summary>
        private const string PendingItemText = @"Item preview pending collecting necessary data";
        private const string PendingNodeText = @"Node preview pending collecting necessary data";
        /// <summary>
        /// Label texts shown when the arrived data has no views at all.
        /// </summary>
        private const string NoPreviewItemText = "Item preview not available";
        private const string NoPreviewNodeText = "Node preview not available";

        #endregion
        #region variables
        /// <summary>
        /// Base folder for attachment files written by ItemFileActivate; IsInTempFolder checks
        /// every name against it.
        /// </summary>
        private readonly string _tempPath = Path.GetTempPath();
        /// <summary>
        /// Full paths of attachment files this control wrote, deleted when the next preview arrives
        /// or in the finalizer.
        /// </summary>
        private readonly IList<string> m_attach_files = new List<string>();
        /// <summary>
        /// Object whose preview was last requested; OnGotDataPreview only builds tabs for data
        /// whose object equals this one.
        /// </summary>
        private ObjId m_cur_obj = null;
        /// <summary>
        /// Object whose preview is on screen; set when data is accepted and reset to null on a new
        /// request, so the same data is not built twice.
        /// </summary>
        private ObjId m_viewed_obj = null;
        private DataInfo m_data;
        /// <summary>
        /// View type of each tab in tab order: every branch of FillTabControl that adds a page also
        /// appends here, so m_views[i] is the type of tab i.
        /// </summary>
        private readonly IList<ViewMode> m_views = new List<ViewMode>();
        /// <summary>
        /// Index of the tab to select after filling when selecting by index; copied from
        /// m_prev_index when data arrives.
        /// </summary>
        private int m_last_index = 0;
        /// <summary>
        /// Tab index that was selected when the last new preview was requested, saved by
        /// GettingPreviewPreparation.
        /// </summary>
        private int m_prev_index = 0;
        /// <summary>
        /// True selects the restored tab by its index; false selects the tab whose view type equals
        /// m_mode. Set by UpdatePreview and SearchResult notifications.
        /// </summary>
        private bool m_show_by_index = true;
        /// <summary>
        /// View type used for tab selection when m_show_by_index is false; m_prev_mode holds the
        /// type of the tab selected before the last clear.
        /// </summary>
        private ViewMode m_mode = ViewMode.ViewText;
        private ViewMode m_prev_mode = ViewMode.ViewText;
        /// <summary>
        /// Window handle passed to UGHotKeys when tab hotkeys are registered in FillTabControl.
        /// </summary>
        public IntPtr MainFormHandle;
        private bool should_recall;
        private string recall_filename;
        #endregion

        #region controls
        private IContainer components;
        private Label PreviewLabel;
        private WebBrowser m_web;
        private RichTextBox m_rtfw;
        private RichTextBox m_rtfa;
        private RichTextBox m_text;
        private ListView m_listtab;
        private ListView m_listfile;
        private HexBox hexBox;
        private UGTabControl UGTabCtrl;
        private TabPage tabPage5;
        private TabPage tabPage4;
        private TabPage tabPage6;
        private UGImageViewer mImage;
        #endregion

        public bool IsSearchPreview { get; set; }

        public ObjId SearchObject { get; set; }

        /// <summary>
        /// Search previews may only appear while the main form's active page index is not 0, and
        /// ordinary previews only while it is 0; otherwise this returns false and incoming data is
        /// ignored.
        /// </summary>
        public bool CanShowPreview
        {
            get
            {
                if ((IsSearchPreview && mPublisher.GetMainForm().GetActivePageIndex() == 0) ||
                    (!IsSearchPreview && mPublisher.GetMainForm().GetActivePageIndex() != 0))
                    return false;
                return true;
            }
        }

        /// <summary>
        /// Wires focus and keyboard handlers so the preview controls cooperate with the item list:
        /// Shift+Tab from any of them asks the publisher to focus the item list, and list views
        /// select their first item when focused.
        /// </summary>
        public UGPreviewTab()
        {
            mContainerName = "UGPreviewTab";
            InitializeComponent();
            m_web.Navigating += m_web_Navigating;
            m_text.LinkClicked += m_text_LinkClicked;
            m_listtab.HideSelection = false;
            m_listtab.Enter += MListtabOnEnter;
            m_listtab.GotFocus += m_listtab_GotFocus;
            m_listfile.GotFocus += m_listfile_GotFocus;
            Enter += UGPreviewTab_Enter;
            CorrectPreviewLabelPos();
            // In silent startup mode the container starts hidden instead of shown.
            if (UGStartup.IsSilentMode)
            {
                HideAll();
            }
            else
            {
                ShowAll();
            }

            ControlFiller();

            m_text.Enter += m_text_Enter;
            m_web.GotFocus += m_web_GotFocus;
            UGTabCtrl.Enter += UGTabCtrl_Enter;
            m_rtfa.Enter += m_rtfa_Enter;
            m_rtfw.Enter += m_rtfw_Enter;
            m_web.PreviewKeyDown += m_web_PreviewKeyDown;
            UGTabCtrl.PreviewKeyDown += UGTabCtrlOnPreviewKeyDown;
            m_listtab.PreviewKeyDown += UGTabCtrlOnPreviewKeyDown;
            m_listfile.PreviewKeyDown += UGTabCtrlOnPreviewKeyDown;
            m_rtfa.PreviewKeyDown += UGTabCtrlOnPreviewKeyDown;
            m_rtfw.PreviewKeyDown += UGTabCtrlOnPreviewKeyDown;
            m_text.PreviewKeyDown += UGTabCtrlOnPreviewKeyDown;
            m_web.PreviewKeyDown += UGTabCtrlOnPreviewKeyDown;
            hexBox.PreviewKeyDown += UGTabCtrlOnPreviewKeyDown;
        }

        /// <summary>
        /// Checks KeyData against the exact Shift+Tab combination, so Shift with any other key or
        /// extra modifiers does nothing.
        /// </summary>
        private void UGTabCtrlOnPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if(e.Shift && e.KeyData == (Keys.Shift | Keys.Tab))
                mPublisher.Notify(UGCommand.FocusItemList, null);
        }

        private void MListtabOnEnter(object sender, EventArgs eventArgs)
        {

        }

        /// <summary>
        /// The browser would otherwise consume Ctrl+Tab; marking it as an input key and switching
        /// pages lets Ctrl+Tab cycle tabs while the web view has focus.
        /// </summary>
        private void m_web_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.Control && e.KeyData == (Keys.Control | Keys.Tab))
            {
                e.IsInputKey = true;
                UGTabCtrl.SelectNextPage();
            }
        }

        private void m_rtfw_Enter(object sender, EventArgs e) {}

        private void m_rtfa_Enter(object sender, EventArgs e) {}

        private void m_listfile_GotFocus(object sender, EventArgs e)
        {
            SelectFirstItem(m_listfile);

        }

        private void UGTabCtrl_Enter(object sender, EventArgs e) {}

        /// <summary>
        /// Moves focus into the loaded document's body so keyboard scrolling works; skipped while
        /// no document or body exists yet.
        /// </summary>
        private void m_web_GotFocus(object sender, EventArgs e)
        {

            if (m_web.Document != null)
            {
                if (m_web.Document.Body != null)
                {
                    m_web.Document.Body.Focus();
                }
            }
        }

        private void m_text_Enter(object sender, EventArgs e){}

        private void UGPreviewTab_Enter(object sender, EventArgs e) {}

        private void m_listtab_GotFocus(object sender, EventArgs e)
        {
            SelectFirstItem(m_listtab);
        }

        /// <summary>
        /// Finalizer that deletes any attachment temp files still recorded, so files written by
        /// ItemFileActivate do not stay behind after this control is collected.
        /// </summary>
        ~UGPreviewTab()
        {
            if (m_attach_files.Count > 0)
            {
                foreach (string file in m_attach_files)
                {
                    if (System.IO.File.Exists(file))
                    {
                        System.IO.File.Delete(file);
                    }
                }
                m_attach_files.Clear();
            }
        }

        /// <summary>
        /// Subscribes to arriving preview data; the base class is expected to call this once
        /// mPublisher is available.
        /// </summary>
        protected override void InitDelegates()
        {
            mPublisher.DataPreviewGot += OnGotDataPreview;
        }

        /// <summary>
        /// Runs synchronously on the UI thread through Invoke and always reports Processed, even
        /// when the data is discarded. The whole body holds the UGTabCtrl lock that GettingPreview
        /// notifications also take, and the finally block re-enables the control and tab control,
        /// which FillTabControl disabled, on every exit path.
        /// </summary>
        private QueryState OnGotDataPreview(ObjId obj, DataInfo data, bool is_node)
        {
            var function = new EmptyDel(() => // handle all the actions with UI elements in the main thread
            {
                lock (UGTabCtrl)
                {
                    try
                    {
                        // Data for an object already shown, or for an object other than the one
                        // last requested, is dropped; for ordinary previews the focus saved in
                        // PrevActiveCtrl is handed back first. Search previews fall through to the
                        // checks below.
                        if (obj == m_viewed_obj || obj != m_cur_obj) // preview is already shown or was not requested
                        {
                            if (!IsSearchPreview)
                            {
                                if (mPublisher.GetMainForm().PrevActiveCtrl != null)
                                {
                                    try
                                    {
                                        mPublisher.GetMainForm().ActiveControl = mPublisher.GetMainForm().PrevActiveCtrl;
                                        mPublisher.GetMainForm().PrevActiveCtrl.Focus();
                                        mPublisher.GetMainForm().PrevActiveCtrl.Select();
                                    }
                                    catch (ArgumentException)
                                    {
                                        // control doesn't exists (search from tree)
                                    }
                                }
                                mPublisher.GetMainForm().PrevActiveCtrl = null;
                                return;
                            }
                        }

                        // For example a search preview arriving while the main form shows page 0
                        // is ignored here.
                        if (!CanShowPreview)
                            return;

                        // if it is search item preview and this item preview is not current - skip this preview
                        if (!NeedShowSearchItemPreview(obj))
                            return;

                        // Marks the object as shown before building, so a repeated delivery of the
                        // same object is rejected by the check above.
                        m_viewed_obj = obj;

                        // Attachments of the previous preview are deleted; files still locked by
                        // their viewer raise IOException and are skipped, but the list is cleared
                        // anyway.
                        if (m_attach_files.Count > 0)
                        {
                            foreach (string file in m_attach_files)
                            {
                                try
                                {
                                    if (System.IO.File.Exists(file))
                                    {
                                        System.IO.File.Delete(file);
                                    }
                                }
                                catch (IOException)
                                {
                                    // file is still in use by its viewer
                                }
                            }
                            m_attach_files.Clear();
                        }
                        m_views.Clear();
                        m_data = data;

                        // A TypeView of -1 hides the whole container through the base
                        // notification; any other value shows it.
                        if(data.Description.TypeView==-1) 
                            Notification(UGCommand.HideCtrl, mContainerName);
                        else
                            Notification(UGCommand.ShowCtrl, mContainerName);

                        // With no views the tab control stays hidden and the centered label says
                        // no preview exists, using the node or item text as the caller states.
                        if (data.Views.Count == 0)
                        {
                            PreviewLabel.Text = is_node ? NoPreviewNodeText : NoPreviewItemText;
                            UGTabCtrl.Visible = false;
                            CorrectPreviewLabelPos();
                            PreviewLabel.Visible = true;
                            // Focus goes back to the control recorded in PrevActiveCtrl only while
                            // page 0 is active, and PrevActiveCtrl is cleared in either case.
                            if (mPublisher.GetMainForm().GetActivePageIndex() == 0)
                            {
                                if (mPublisher.GetMainForm().PrevActiveCtrl != null)
                                {
                                    mPublisher.GetMainForm().ActiveControl = mPublisher.GetMainForm().PrevActiveCtrl;
                                    mPublisher.GetMainForm().PrevActiveCtrl.Focus();
                                    mPublisher.GetMainForm().PrevActiveCtrl.Select();
                                }
                            }
                            mPublisher.GetMainForm().PrevActiveCtrl = null;
                        }
                        else
                        {
                            // Default tab by hotkey
                            m_last_index = m_prev_index;
                            // Restores the tab index and view type saved at request time, so
                            // FillTabControl reselects the tab the user had open, for example tab
                            // 2 or the Hex tab.
                            m_mode = m_prev_mode;
                            SuspendLayout();
                            FillTabControl(data);
                            PreviewLabel.Visible = false;
                            UGTabCtrl.Visible = true;
                            ResumeLayout(false);
                            PerformLayout();
                        }
                    }
                    finally
                    {
                        // Runs even after the early returns above, so the control never stays
                        // disabled after FillTabControl or a rejected delivery.
                        Enabled = true;
                        UGTabCtrl.Enabled = true;
                    }
                }
            });
            // Invoke blocks the calling thread until the UI work has finished.
            Invoke(function);
            return QueryState.Processed;
        }

        /// <summary>
        /// Returns false only for a search preview with a SearchObject set whose Id or SubId
        /// differs from the object received; ordinary previews and search previews without a
        /// SearchObject always pass.
        /// </summary>
        private bool NeedShowSearchItemPreview(ObjId obj)
        {
            // if search preview is active and id or subid from search preview not equals got preview id
            if (IsSearchPreview && (SearchObject != null
                ))
            {
                if (obj.Id != SearchObject.Id) return false;

                if (obj.SubId != SearchObject.SubId) return false;

                return true;
            }
            return true;
        }

        /// <summary>
        /// Encodes the text with fromEncoding, converts the bytes to toEncoding, then decodes the
        /// result with fromEncoding again.
        /// </summary>
        private static string ReEncode(Encoding fromEncoding, Encoding toEncoding, string text)
        {
            return fromEncoding.GetString(Encoding.Convert(fromEncoding,
                toEncoding, fromEncoding.GetBytes(text)));
        }

        /// <summary>
        /// Builds one tab page per view in data order, skipping any view whose type already has a
        /// page because each type has a single shared control. Each page gets its shared control
        /// resized and added, its type appended to m_views and a hotkey registered. The control and
        /// tab control stay disabled until the end.
        /// </summary>
        private void FillTabControl(DataInfo data)
        {
            UGTabCtrl.Enabled = false;
            Enabled = false;
            // Previous preview hotkeys are removed first, so only the tabs built here have hotkeys
            // afterwards.
            var hotkeyManag = new UGHotKeys(MainFormHandle);

            hotkeyManag.UnregisterPreviewHotkeys();

            // One flag per view type; once a type has a page, later views of that type are not
            // shown.
            var webCreated = false;
            var rtfwCreated = false;
            var rtfaCreated = false;
            var textCreated = false;
            var tableCreated = false;
            var fileCreated = false;
            var hexBoxCreated = false;
            var imgCreated = false;
            ClearAndHideControls();
            // ClearAndHideControls above empties the shared controls and column headers before any
            // view refills them.
            foreach (Data viewData in data.Views)
            {
                var page = new TabPage
                {
                    Text = viewData.Caption,
                    Name = viewData.Caption
                };
                page.TabStop = false;

                page.Enter += page_Enter;
                // The hotkey comes from the page caption, and the tab's ControlIds value passed
                // with it is what ActivateTab(int) maps back to a control.
                int hotKey = hotkeyManag.GetHotkeyFromString(page.Text);

                // An external-call view names a file; an empty file turns the view into an HTML
                // page with a notice, which the HTML branch below then shows.
                if (viewData.Type == ViewMode.ViewExternalCall)
                {
                    string xstr = viewData.StringValue;
                    string fpath = xstr.TrimEnd(new char[] { '\0' });
                    FileInfo fi = new FileInfo(fpath);
                    if (fi.Length == 0)
                    {
                        viewData.Type = ViewMode.ViewHtml;
                        viewData.StringValue = "<html><body style=\"font-size: 0.8em;\"><center>Preview is not available</center></body></html>";
                    }
                }

                // Each branch tests viewData.Type freshly, so a view converted to HTML above is
                // picked up here in the same pass.
                if (viewData.Type == ViewMode.ViewHtml && !webCreated)
                {
                    m_web.DocumentText = viewData.StringValue;
                    UpdateControlPosition(m_web);
                    m_web.Visible = true;
                    page.Controls.Add(m_web);
                    webCreated = true;
                    UGTabCtrl.TabPages.Add(page);
                    m_views.Add(viewData.Type);
                    hotkeyManag.SetPreviewHotkey((int) ControlIds.TabWeb, hotKey);

                    // In type mode the page is selected as soon as its type matches m_mode; in
                    // index mode selection waits until all pages exist.
                    if (!m_show_by_index && (m_mode == viewData.Type))
                        UGTabCtrl.SelectTab(page.Name);
                }

                if (viewData.Type == ViewMode.ViewRtfAnsi && !rtfaCreated)
                {
                    var conv = new UnicodeEncoding();
                    // The string's UTF-16 little-endian bytes are read back as ASCII, one char per
                    // byte, so a char U+6261 yields "ab"; trailing NUL chars are trimmed before
                    // the text is loaded as RTF.
                    m_rtfa.Rtf = Encoding.ASCII.GetString(conv.GetBytes(viewData.StringValue)).TrimEnd(new char[] {'\0'});
                    UpdateControlPosition(m_rtfa);
                    m_rtfa.Visible = true;
                    page.Controls.Add(m_rtfa);
                    rtfaCreated = true;
                    UGTabCtrl.TabPages.Add(page);
                    m_views.Add(viewData.Type);
                    hotkeyManag.SetPreviewHotkey((int) ControlIds.TabRtfAnsi, hotKey);
                    if (!m_show_by_index && (m_mode == viewData.Type))
                        UGTabCtrl.SelectTab(page.Name);
                }

                if (viewData.Type == ViewMode.ViewRtfUnicode && !rtfwCreated)
                {
                    m_rtfw.Rtf = viewData.StringValue;
                    UpdateControlPosition(m_rtfw);
                    m_rtfw.Visible = true;
                    page.Controls.Add(m_rtfw);
                    rtfwCreated = true;
                    UGTabCtrl.TabPages.Add(page);
                    m_views.Add(viewData.Type);
                    hotkeyManag.SetPreviewHotkey((int)ControlIds.TabRtfUnicode, hotKey);
                    if (!m_show_by_index && (m_mode == viewData.Type))
                        UGTabCtrl.SelectTab(page.Name);
                }

                if (viewData.Type == ViewMode.ViewText && !textCreated)
                {
                    m_text.Text = viewData.StringValue;
                    // Links are detected only when the data has more than one view; a lone text
                    // view shows URLs as plain text.
                    m_text.DetectUrls = !(data.Views.Count == 1);
                    UpdateControlPosition(m_text);
                    m_text.Visible = true;
                    page.Controls.Add(m_text);
                    textCreated = true;
                    UGTabCtrl.TabPages.Add(page);
                    m_views.Add(viewData.Type);
                    hotkeyManag.SetPreviewHotkey((int) ControlIds.TabText, hotKey);
                    if (!m_show_by_index && (m_mode == viewData.Type))
                        UGTabCtrl.SelectTab(page.Name);
                }

                // The table view fills the shared details list: column headers first, then one row
                // per data line with the first cell as the item text and the rest as subitems.
                if (viewData.Type == ViewMode.ViewTable && !tableCreated)
                {
                    UpdateControlPosition(m_listtab);
                    m_listtab.Visible = true;
                    // Each row is read for exactly this many cells, so every line in Table.Data
                    // must hold at least as many strings as there are columns.
                    int count = viewData.Table.Columns.Count;
                    for (int i = 0; i < count; i++)
                    {
                        m_listtab.Columns.Add(viewData.Table.Columns[i]);
                    }
                    foreach (List<string> line in viewData.Table.Data)
                    {
                        var lvi = new ListViewItem();
                        for (int i = 0; i < count; i++)
                        {
                            if (i == 0) lvi.SubItems[0].Text = line[i];
                            else lvi.SubItems.Add(line[i]);
                        }
                        m_listtab.Items.Add(lvi);
                    }
                    page.Controls.Add(m_listtab);
                    tableCreated = true;
                    UGTabCtrl.TabPages.Add(page);

                    foreach (ColumnHeader column in m_listtab.Columns)
                    {
                        // Columns share the new page's width minus 4 pixels equally; for a
                        // 523-pixel page and 3 columns each gets (523 - 4) / 3 = 173.
                        column.Width = ((UGTabCtrl.TabPages[UGTabCtrl.TabPages.Count - 1].Width) - 4)/count;
                    }
                    m_views.Add(viewData.Type);
                    hotkeyManag.SetPreviewHotkey((int) ControlIds.TabTable, hotKey);
                    if (!m_show_by_index && (m_mode == viewData.Type))
                        UGTabCtrl.SelectTab(page.Name);
                }

                // The file view lists attachments by name with an icon index from the shared image
                // list filled by SetImageList.
                if (viewData.Type == ViewMode.ViewFile && !fileCreated)
                {
                    foreach (AsyncClient.DataTypes.Full.FileInfo file in viewData.Files)
                    {
                        var lvi = new ListViewItem(file.Name);
                        var icn = (int) file.Icon;
                        // An icon value of -20 means the icon is looked up from the file name's
                        // association and appended to the image list, taking the last index; if no
                        // icon is found the last existing image index is used.
                        if (icn == -20)
                        {
                            var icon = IconHelper.GetAssociatedFileIcon(file.Name, IconFlags.Icon, false);
                            if (icon != null) m_listfile.LargeImageList.Images.Add(icon);
                            icn = m_listfile.LargeImageList.Images.Count - 1;
                        }
                        lvi.ImageIndex = icn;
                        m_listfile.Items.Add(lvi);
                    }
                    UpdateControlPosition(m_listfile);
                    m_listfile.Height -= 17; // horizontal scroll bar height
                    m_listfile.Visible = true;
                    page.Controls.Add(m_listfile);
                    fileCreated = true;
                    UGTabCtrl.TabPages.Add(page);
                    hotkeyManag.SetPreviewHotkey((int) ControlIds.TabFile, hotKey);
                    m_views.Add(viewData.Type);
                    if (!m_show_by_index && (m_mode == viewData.Type))
                        UGTabCtrl.SelectTab(page.Name);
                }

                if (viewData.Type == ViewMode.ViewHex && !hexBoxCreated)
                {
                    var dynamicByteProvider = new DynamicByteProvider(viewData.ByteValue);
                    hexBox.ByteProvider = dynamicByteProvider;
                    hexBox.Visible = true;
                    page.Controls.Add(hexBox);
                    hexBoxCreated = true;
                    UGTabCtrl.TabPages.Add(page);
                    // Positions are refreshed after the hex box gets its byte provider and parent
                    // page, before it is resized.
                    hexBox.UpdatePositions();
                    UpdateControlPosition(hexBox);
                    m_views.Add(viewData.Type);

                    // Default tab by hotkey
                    hotkeyManag.SetPreviewHotkey((int) ControlIds.TabHex, hotKey);
                    if (!m_show_by_index)
                        if (m_mode == viewData.Type)
                            UGTabCtrl.SelectTab(page.Name);
                }

                // The image view opens the file named by the string, with trailing NULs trimmed,
                // in the shared image viewer.
                if (viewData.Type == ViewMode.ViewExternalCall && !imgCreated)
                {
                    string xstr = viewData.StringValue;
                    string fpath = xstr.TrimEnd(new char[] {'\0'});

                    // If opening throws, the view is rewritten as a notice page in the web
                    // browser, the failure is logged and the loop moves on, so the image page is
                    // never added for this view.
                    try
                    {
                        mImage.OpenImage(fpath);
                    }
                    catch (Exception ex)
                    {
                        // failed to open this image, use fallback solution for this view
                        viewData.Type = ViewMode.ViewHtml;
                        viewData.StringValue = "<html><body style=\"font-size: 0.8em;\"><center>Preview is not available</center></body></html>";
                        m_web.DocumentText = viewData.StringValue;
                        UpdateControlPosition(m_web);
                        m_web.Visible = true;
                        page.Controls.Add(m_web);
                        webCreated = true;
                        UGTabCtrl.TabPages.Add(page);
                        m_views.Add(viewData.Type);
                        hotkeyManag.SetPreviewHotkey((int)ControlIds.TabWeb, hotKey);
                        if (!m_show_by_index && (m_mode == viewData.Type))
                            UGTabCtrl.SelectTab(page.Name);

                        mPublisher.Inst.Log(belrara.Installation.LogType.error, "Unable to load image preview " + ex.Message + ex.StackTrace);
                        continue;
                    }

                    mImage.Visible = true;
                    page.Controls.Add(mImage);
                    imgCreated = true;
                    UGTabCtrl.TabPages.Add(page);
                    UpdateControlPosition(mImage);
                    m_views.Add(viewData.Type);

                    hotkeyManag.SetPreviewHotkey((int)ControlIds.TabImage, hotKey);
                    if (!m_show_by_index && (m_mode == viewData.Type))
                        UGTabCtrl.SelectTab(page.Name);
                }
            }
            // Default tab by hotkey
            if (m_show_by_index && UGTabCtrl.TabPages.Count > m_last_index)
            {
                // In index mode the remembered tab index is selected only if that many tabs were
                // built; for example index 3 with three tabs leaves the default selection.
                UGTabCtrl.SelectTab(UGTabCtrl.TabPages[m_last_index].Name);
            }
            // Building pages can move focus into the preview; while page 0 is active, focus goes
            // back to the control saved in PrevActiveCtrl, which is then cleared.
            if (mPublisher.GetMainForm().GetActivePageIndex() == 0)
            {
                if (mPublisher.GetMainForm().PrevActiveCtrl != null)
                {
                    mPublisher.GetMainForm().ActiveControl = mPublisher.GetMainForm().PrevActiveCtrl;
                    mPublisher.GetMainForm().PrevActiveCtrl.Focus();
                    mPublisher.GetMainForm().PrevActiveCtrl.Select();
                }
            }
            mPublisher.GetMainForm().PrevActiveCtrl = null;
            UGTabCtrl.Enabled = true;
            Enabled = true;
        }

        public UGTabControl GetTabControl()
        {
            return UGTabCtrl;
        }

        private bool m_page_entering;

        private void page_Enter(object sender, EventArgs e)
        {
            var page = (TabPage) sender;
            // Mono raises the page's Enter again while its control takes the focus
            if (page.Controls.Count > 0 && !m_page_entering)
            {
                // The flag stops the nested Enter raised by the focus change from reselecting the
                // control again.
                m_page_entering = true;
                page.Controls[0].Select();
                page.Controls[0].Focus();
                m_page_entering = false;
            }
        }

        /// <summary>
        /// Maps a ControlIds tab value, the same values FillTabControl registers hotkeys with, to
        /// its shared control; unknown values do nothing.
        /// </summary>
        public void ActivateTab(int tabId)
        {
            switch (tabId)
            {
                case (int) ControlIds.TabTable:
                    ActivateTab(m_listtab);
                    break;

                case (int) ControlIds.TabFile:
                    ActivateTab(m_listfile);
                    break;

                case (int) ControlIds.TabHex:
                    ActivateTab(hexBox);
                    break;

                case (int) ControlIds.TabWeb:
                    ActivateTab(m_web);
                    break;

                case (int)ControlIds.TabImage:
                    ActivateTab(mImage);
                    break;

                case (int) ControlIds.TabRtfAnsi:
                    ActivateTab(m_rtfa);
                    break;

                case (int) ControlIds.TabRtfUnicode:
                    ActivateTab(m_rtfw);
                    break;

                case (int) ControlIds.TabText:
                    ActivateTab(m_text);
                    break;
            }
        }

        /// <summary>
        /// Searches every page for the one holding the given control, selects it and focuses the
        /// control; if no page holds it, for example because that view type is absent from the
        /// data, nothing changes.
        /// </summary>
        private void ActivateTab(Control pageCtrl)
        {
            foreach (TabPage page in UGTabCtrl.TabPages)
            {
                foreach (Control control in page.Controls)
                {
                    if (control == pageCtrl)
                    {
                        UGTabCtrl.SelectedTab = page;
                        pageCtrl.Focus();
                        // A list view gets its first item selected when none is selected yet, so
                        // arrow keys work at once.
                        var lv = pageCtrl as ListView;
                        if (lv != null && lv.Items.Count > 0)
                        {
                            if (lv.SelectedItems.Count == 0)
                                lv.Items[0].Selected = true;
                            lv.Focus();
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Places the control slightly past the top-left edges and one pixel larger than this
        /// container, then adjusts by control type; rich text boxes and the web browser end with a
        /// fixed 202 by 103 size.
        /// </summary>
        private void UpdateControlPosition(Control ctrl)
        {
            ctrl.Left = -2;
            ctrl.Top = -1;
            ctrl.Height = Height + 1;
            ctrl.Width = Width + 1;
            // With a vertical scroll bar the hex box keeps this container's width and loses 20
            // pixels of height; without it the enlarged size stays.
            if (ctrl is HexBox)
            {
                int height = 20;
                var hex = (HexBox) ctrl;
                if (hex.VScrollBarVisible)
                {
                    ctrl.Width = Width;
                    ctrl.Height = Height - height;
                }
            }
            else if (ctrl is ListView)
            {
                // List views end one pixel smaller each way and lose the part of 20 pixels not
                // taken by the horizontal scroll bar; with Height 359 and a 17-pixel bar the
                // height becomes 360 - 1 - 3 = 356.
                ctrl.Width--;
                ctrl.Height--;
                ctrl.Height -= 20 - SystemInformation.HorizontalScrollBarHeight;
            }
            if (ctrl is RichTextBox)
            {
                var rtf = (RichTextBox) ctrl;
                rtf.Width = 202;
                rtf.Height = 103;
            }
            if (ctrl is WebBrowser)
            {
                var web = (WebBrowser) ctrl;
                web.Width = 202;
                web.Height = 103;
            }
        }

        /// <summary>
        /// Opens the temp-folder file through the shell, so the program associated with its
        /// extension shows it.
        /// </summary>
        private void OpenAttachFile(string filename)
        {
            string fullpath = _tempPath + filename;
            Process.Start(fullpath);
        }

        /// <summary>
        /// Every navigation except about: pages is cancelled inside the preview; about: is let
        /// through because setting DocumentText loads that way.
        /// </summary>
        private void m_web_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (e.Url.Scheme == "about") return;
            e.Cancel = true;
            // Only http, https and mailto links are offered, and only after the user confirms in a
            // dialog; they are opened by the shell outside the preview.
            if ((e.Url.Scheme == Uri.UriSchemeHttp || e.Url.Scheme == Uri.UriSchemeHttps || e.Url.Scheme == Uri.UriSchemeMailto) &&
                MessageBox.Show("Open link " + e.Url.AbsoluteUri + "?", "Open link", MessageBoxButtons.YesNo) == DialogResult.Yes)
                Process.Start(e.Url.AbsoluteUri);
        }

        /// <summary>
        /// Text links are opened directly through the shell with no confirmation.
        /// </summary>
        private void m_text_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            Process.Start(e.LinkText);
        }

        /// <summary>
        /// Opens the focused attachment: if a file of that name already exists in the temp folder
        /// it is opened as is, otherwise the attachment's first Size bytes of Body are written
        /// there, recorded for deletion and opened. Any exception is swallowed.
        /// </summary>
        private void ItemFileActivate(object sender, EventArgs e)
        {
            try
            {
                var listView = sender as ListView;
                ListViewItem item = listView.FocusedItem;
                string name = item.Text;
                // Names that resolve outside the temp folder are rejected before any file is
                // written.
                if (!IsInTempFolder(name)) return;
                Directory.CreateDirectory(_tempPath);
                AsyncClient.DataTypes.Full.FileInfo file = GetFileInfoByName(name);
                // An existing file is opened without rewriting it and is not added to
                // m_attach_files.
                if (System.IO.File.Exists(_tempPath + name))
                {
                    OpenAttachFile(name);
                    return;
                }
                if (file == null) return;
                // FileShare.None keeps other processes from opening the file until it is fully
                // written and closed.
                var bw = new FileStream(_tempPath + name, FileMode.Create, FileAccess.Write, FileShare.None);
                bw.Write(file.Body, 0, file.Size);
                bw.Close();
                m_attach_files.Add(_tempPath + name);
                OpenAttachFile(name);
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// Normalizes both paths and requires the file path to start with the temp folder path plus
        /// a separator and be longer. With "C:\Temp\", "a.txt" gives "C:\Temp\a.txt" and passes;
        /// "..\a.txt" gives "C:\a.txt" and fails; an empty name gives the folder itself and fails.
        /// </summary>
        private bool IsInTempFolder(string name)
        {
            string basePath = Path.GetFullPath(_tempPath);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                basePath += Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(_tempPath + name);
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase) && fullPath.Length > basePath.Length;
        }

        /// <summary>
        /// Returns the first file with exactly this name across all views of the shown data, or
        /// null when none matches.
        /// </summary>
        private AsyncClient.DataTypes.Full.FileInfo GetFileInfoByName(string name)
        {
            foreach (Data view in m_data.Views)
            {
                foreach (AsyncClient.DataTypes.Full.FileInfo file in view.Files)
                {
                    if (file.Name == name) return file;
                }
            }
            return null;
        }

        /// <summary>
        /// Enter on the file list opens the focused file the same way as activating it.
        /// </summary>
        private void KeyFileUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                ItemFileActivate(sender, null);
            }
        }

        /// <summary>
        /// Empties and hides all shared view controls; ListView.Clear also removes column headers,
        /// so each table fill starts from none.
        /// </summary>
        private void ClearAndHideControls()
        {
            m_web.DocumentText = "";
            m_web.Visible = false;
            m_rtfw.Text = "";
            m_rtfw.Visible = false;
            m_rtfa.Text = "";
            m_rtfa.Visible = false;
            m_text.Text = "";
            m_text.Visible = false;
            m_listtab.Clear();
            m_listtab.Visible = false;
            m_listfile.Clear();
            m_listfile.Visible = false;
            hexBox.Visible = false;
            hexBox.ByteProvider = null;
            mImage.Clear();
            mImage.Visible = false;
        }

        /// <summary>
        /// Handles clearing, image lists, preview requests and dispatcher notices; other commands
        /// go to the base container.
        /// </summary>
        public override void Notification(UGCommand command, object obj)
        {
            EmptyDel function;
            switch (command)
            {
                case UGCommand.ClearCtrl:
                {
                    function = () =>
                        {
                            m_viewed_obj = null;
                            m_cur_obj = null;
                            PreviewLabel.Visible = false;
                            UGTabCtrl.SelectedIndex = -1; // Mono keeps the selected index through Clear, and the focus leaving a cleared page reads it
                            UGTabCtrl.TabPages.Clear();
                            ClearAndHideControls();
                        };
                    if (InvokeRequired)
                    {
                        BeginInvoke(function); // NO BLOCKING (needed to catch log off event) (do not comment this)
                    } 
                    else function();
                }
                    break;

                case UGCommand.SetImageList:
                    {
                        function = () =>
                            {
                                // Copies the supplied images into new 32-bit lists for the tab
                                // headers and the file list; the file list uses one list for both
                                // large and small icons.
                                UGTabCtrl.ImageList = new ImageList();
                                UGTabCtrl.ImageList.ColorDepth = ColorDepth.Depth32Bit;
                                m_listfile.LargeImageList = new ImageList();
                                m_listfile.LargeImageList.ImageSize = new Size(32, 32);
                                m_listfile.LargeImageList.ColorDepth = ColorDepth.Depth32Bit;
                                foreach (Image img in ((ImageList) obj).Images)
                                {
                                    UGTabCtrl.ImageList.Images.Add(img);
                                    m_listfile.LargeImageList.Images.Add(img);
                                }
                                m_listfile.SmallImageList = m_listfile.LargeImageList;
                            };
                        if (InvokeRequired)
                        {
                            Invoke(function);
                        }
                        else function();
                    }
                    break;

                // A request for the object already pending is ignored; otherwise the pending text
                // is set and the view is reset for the new object.
                case UGCommand.GettingPreviewNode:
                    lock (UGTabCtrl)
                    {
                        // The lock is the same one OnGotDataPreview holds, so a request cannot
                        // interleave with building tabs.
                        if ((ObjId) obj != m_cur_obj)
                        {
                            PreviewLabel.Text = PendingNodeText;
                            GettingPreviewPreparation((ObjId) obj);
                        }
                    }
                    break;

                case UGCommand.GettingPreviewItem:
                    lock (UGTabCtrl)
                    {
                        if ((ObjId) obj != m_cur_obj)
                        {
                            PreviewLabel.Text = PendingItemText;
                            GettingPreviewPreparation((ObjId) obj);
                        }
                    }
                break;

                case UGCommand.DspchNotifyGot:
                    {
                        var notify = (Notify) obj;
                        if (notify.Code == NotifyCode.UpdatePreview)
                        {
                            // UpdatePreview switches tab restoring to index mode and SearchResult
                            // to view-type mode.
                            m_show_by_index = true;
                        }
                        if (notify.Code == NotifyCode.SearchResult)
                        {
                            m_show_by_index = false;
                        }
                        if (notify.Code == NotifyCode.Exit)
                        {
                            function = () =>
                                {
                                };
                            if (InvokeRequired)
                            {
                                BeginInvoke(function);
                            }
                            else
                                function();
                        }
                    }
                    break;

                default:
                    base.Notification(command, obj);
                    break;
            }
        }

        /// <summary>
        /// Resets the view for a new request: records the object, forgets the shown one, saves the
        /// selected tab, empties the tabs and shows the pending label. Requests that CanShowPreview
        /// or the search filter reject change nothing.
        /// </summary>
        private void GettingPreviewPreparation(ObjId obj)
        {
            if (!CanShowPreview || !NeedShowSearchItemPreview(obj))
                return;
            Notification(UGCommand.ShowCtrl, mContainerName);
            SuspendLayout();
            m_cur_obj = obj;
            m_viewed_obj = null;
            // The selected index and its view type are saved before the pages are cleared, since
            // clearing loses both; OnGotDataPreview later restores them.
            int index = this.UGTabCtrl.SelectedIndex;
            if (index != -1)
            {
                m_prev_index = index;
                if (m_views.Count > index)
                    m_prev_mode = m_views[index];
            }
            // Resetting the index before clearing the pages follows the same rule as the ClearCtrl
            // branch.
            UGTabCtrl.SelectedIndex = -1;
            UGTabCtrl.TabPages.Clear();
            UGTabCtrl.Visible = false;
            CorrectPreviewLabelPos();
            ClearAndHideControls();
            PreviewLabel.Visible = true;
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Centers the label; with Height 359 and a label height of 13 its top is (359 - 13) / 2 =
        /// 173.
        /// </summary>
        private void CorrectPreviewLabelPos()
        {
            PreviewLabel.Top = (Height - PreviewLabel.Height)/2;
            PreviewLabel.Left = (Width - PreviewLabel.Width)/2;
        }

        private void UGPreviewTab_SizeChanged(object sender, EventArgs e)
        {
            CorrectPreviewLabelPos();
        }

        /// <summary>
        /// Resizes both lists to this container and shares its width equally among table columns; a
        /// width of 527 with 3 columns gives 175 each.
        /// </summary>
        private void List_SizeChanged(object sender, EventArgs e)
        {
            m_listtab.Height = Height - (20 - SystemInformation.HorizontalScrollBarHeight);
            m_listtab.Width = Width; // static
            m_listfile.Height = Height - (20);
            m_listfile.Width = Width; // static
            int count = m_listtab.Columns.Count;
            foreach (ColumnHeader column in m_listtab.Columns)
            {
                column.Width = (Width)/count;
            }
        }

        public ListView GetListtab()
        {
            return m_listtab;
        }

        /// <summary>
        /// Returns false when the list is empty or any item is already selected; otherwise selects,
        /// focuses and activates the first item and returns true.
        /// </summary>
        public bool SelectFirstItem(ListView lv)
        {
            if (lv.Items.Count > 0)
            {
                foreach (ListViewItem iLvi in lv.Items)
                {
                    if (iLvi.Selected) return false;
                }
                lv.Items[0].Selected = true;
                lv.Items[0].Focused = true;
                lv.Select();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same image list setup as the SetImageList command, run directly on the calling thread.
        /// </summary>
        public void SetImageList(ImageList imList)
        {
            UGTabCtrl.ImageList = new ImageList();
            UGTabCtrl.ImageList.ColorDepth = ColorDepth.Depth32Bit;
            m_listfile.LargeImageList = new ImageList();
            m_listfile.LargeImageList.ImageSize = new Size(32, 32);
            m_listfile.LargeImageList.ColorDepth = ColorDepth.Depth32Bit;
            foreach (Image img in imList.Images)
            {
                UGTabCtrl.ImageList.Images.Add(img);
                m_listfile.LargeImageList.Images.Add(img);
            }
            m_listfile.SmallImageList = m_listfile.LargeImageList;
        }

        public ImageList GetImageList()
        {
            return UGTabCtrl.ImageList;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child controls and their layout; only the tab control and label are placed
        /// on this container, while the view controls are moved onto tab pages by FillTabControl.
        /// Two SizeChanged handlers are attached, one resizing the lists and one centering the
        /// label.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_web = new System.Windows.Forms.WebBrowser();
            this.m_rtfw = new System.Windows.Forms.RichTextBox();
            this.m_rtfa = new System.Windows.Forms.RichTextBox();
            this.m_text = new System.Windows.Forms.RichTextBox();
            this.m_listtab = new System.Windows.Forms.ListView();
            this.m_listfile = new System.Windows.Forms.ListView();
            this.PreviewLabel = new System.Windows.Forms.Label();
            this.UGTabCtrl = new UGTabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.hexBox = new Be.Windows.Forms.HexBox();
            this.mImage = new UGImageViewer();
            this.UGTabCtrl.SuspendLayout();
            this.SuspendLayout();
            this.SizeChanged += new System.EventHandler(this.List_SizeChanged);
            // 
            // m_web
            // 
            this.m_web.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_web.IsWebBrowserContextMenuEnabled = false;
            this.m_web.Location = new System.Drawing.Point(0, 0);
            this.m_web.Name = "m_web";
            this.m_web.Size = new System.Drawing.Size(250, 250);
            this.m_web.TabIndex = 32;
            this.m_web.Visible = false;
            this.m_web.IsWebBrowserContextMenuEnabled = false;
            this.m_web.WebBrowserShortcutsEnabled = true;
            this.m_web.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // m_rtfw
            // 
            this.m_rtfw.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_rtfw.BackColor = System.Drawing.SystemColors.Window;
            this.m_rtfw.Location = new System.Drawing.Point(0, 0);
            this.m_rtfw.Name = "m_rtfw";
            this.m_rtfw.ReadOnly = true;
            this.m_rtfw.Size = new System.Drawing.Size(100, 96);
            this.m_rtfw.TabIndex = 33;
            this.m_rtfw.Text = "";
            this.m_rtfw.Visible = false;
            // 
            // m_rtfa
            // 
            this.m_rtfa.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_rtfa.BackColor = System.Drawing.SystemColors.Window;
            this.m_rtfa.Location = new System.Drawing.Point(0, 0);
            this.m_rtfa.Name = "m_rtfa";
            this.m_rtfa.ReadOnly = true;
            this.m_rtfa.Size = new System.Drawing.Size(100, 96);
            this.m_rtfa.TabIndex = 34;
            this.m_rtfa.Text = "";
            this.m_rtfa.Visible = false;
            // 
            // m_text
            // 
            this.m_text.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_text.BackColor = System.Drawing.SystemColors.Window;
            this.m_text.Location = new System.Drawing.Point(0, 0);
            this.m_text.Name = "m_text";
            this.m_text.ReadOnly = true;
            this.m_text.Size = new System.Drawing.Size(100, 96);
            this.m_text.TabIndex = 35;
            this.m_text.Text = "";
            this.m_text.Visible = false;
            // 
            // m_listtab
            // 
            this.m_listtab.FullRowSelect = true;
            this.m_listtab.GridLines = true;
            this.m_listtab.Location = new System.Drawing.Point(0, 0);
            this.m_listtab.MultiSelect = false;
            this.m_listtab.Name = "m_listtab";
            this.m_listtab.Size = new System.Drawing.Size(121, 97);
            this.m_listtab.TabIndex = 36;
            this.m_listtab.UseCompatibleStateImageBehavior = false;
            this.m_listtab.View = System.Windows.Forms.View.Details;
            this.m_listtab.Visible = false;
            // 
            // m_listfile
            // 
            this.m_listfile.Location = new System.Drawing.Point(0, 0);
            this.m_listfile.Name = "m_listfile";
            this.m_listfile.Size = new System.Drawing.Size(121, 97);
            this.m_listfile.TabIndex = 37;
            this.m_listfile.UseCompatibleStateImageBehavior = false;
            this.m_listfile.Visible = false;
            this.m_listfile.ItemActivate += new System.EventHandler(this.ItemFileActivate);
            this.m_listfile.KeyUp += new System.Windows.Forms.KeyEventHandler(this.KeyFileUp);
            // 
            // PreviewLabel
            // 
            this.PreviewLabel.AutoSize = true;
            this.PreviewLabel.Location = new System.Drawing.Point(63, 143);
            this.PreviewLabel.Name = "PreviewLabel";
            this.PreviewLabel.Size = new System.Drawing.Size(0, 13);
            this.PreviewLabel.TabIndex = 38;
            this.PreviewLabel.Visible = false;
            // 
            // UGTabCtrl
            // 
            this.UGTabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UGTabCtrl.Controls.Add(this.tabPage5);
            this.UGTabCtrl.Controls.Add(this.tabPage4);
            this.UGTabCtrl.Controls.Add(this.tabPage6);
            this.UGTabCtrl.Location = new System.Drawing.Point(-1, -5);
            this.UGTabCtrl.Name = "UGTabCtrl";
            this.UGTabCtrl.SelectedIndex = 0;
            this.UGTabCtrl.Size = new System.Drawing.Size(531, 363);
            this.UGTabCtrl.TabIndex = 39;
            this.UGTabCtrl.Visible = false;
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.Transparent;
            this.tabPage5.Location = new System.Drawing.Point(4, 4);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(523, 337);
            this.tabPage5.TabIndex = 40;
            this.tabPage5.Text = "tabPage5";
            // 
            // tabPage4
            // 
            this.tabPage4.Location = new System.Drawing.Point(4, 4);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(523, 337);
            this.tabPage4.TabIndex = 41;
            this.tabPage4.Text = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Location = new System.Drawing.Point(4, 4);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(523, 337);
            this.tabPage6.TabIndex = 42;
            this.tabPage6.Text = "tabPage6";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // hexBox
            // 
            this.hexBox.AllowDrop = true;
            this.hexBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hexBox.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hexBox.HexCasing = Be.Windows.Forms.HexCasing.Lower;
            this.hexBox.LineInfoForeColor = System.Drawing.Color.Gray;
            this.hexBox.LineInfoVisible = true;
            this.hexBox.Location = new System.Drawing.Point(0, 0);
            this.hexBox.Name = "hexBox";
            this.hexBox.ReadOnly = true;
            this.hexBox.ShadowSelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(60)))), ((int)(((byte)(188)))), ((int)(((byte)(255)))));
            this.hexBox.Size = new System.Drawing.Size(0, 0);
            this.hexBox.StringViewVisible = true;
            this.hexBox.TabIndex = 31;
            this.hexBox.VScrollBarVisible = true;
            // 
            // mImage
            // 
            this.mImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mImage.Location = new System.Drawing.Point(66, 63);
            this.mImage.Name = "mImage";
            this.mImage.Size = new System.Drawing.Size(343, 225);
            this.mImage.TabIndex = 0;
            // 
            // UGPreviewTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UGTabCtrl);
            this.Controls.Add(this.PreviewLabel);
            this.Name = "UGPreviewTab";
            this.Size = new System.Drawing.Size(527, 359);
            this.SizeChanged += new System.EventHandler(this.UGPreviewTab_SizeChanged);
            this.UGTabCtrl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
            this.m_web.TabStop = true;
        }
    }
}

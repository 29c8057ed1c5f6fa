/*
 * Runs the toolbar for opening files or partitions and saving the checked items. The toolbar has
 * six buttons, and an enum state decides which are shown: idle, parsing, saving, or parsing and
 * saving at once. Every change to a button is repeated as a batch of menu-item actions raised
 * through ControlVisibilityChanged, so a menu outside this control can follow the toolbar.
 * Controller notifications arrive through Notification and controller callbacks, and they move the
 * state and a few private flags. User actions go the other way, through the controller's Init,
 * Recover and Cancel. Notification must deliver SetPublisher before any open, save or cancel call,
 * because those calls use the controller, the open dialog and the filter that it sets up.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using AsyncClient;
using CustomControls;
using CustomControls.Controls;
using CustomControls.OS;
using AsyncClient.DataTypes.Full;
using AsyncClient.DataTypes.Enums;

namespace WELVATOR.UserControls
{
    /// <summary>
    /// Control with service buttons
    /// </summary>
    public class ServiceButtons : UGContainer
    {

        #region private stuff
        /// <summary>
        /// Set to true when a DspchNotifyGot notification carries XMLNotDetected, and cleared only
        /// by CloseFile. While it is true and a parse is running, starting a save enters
        /// ST_PARSINGSAVING rather than ST_SAVING. During ST_PARSING it also lets the Save button
        /// become enabled.
        /// </summary>
        private bool m_can_recover_on_parse = false; // false when resurrected or new file parsing
        /// <summary>
        /// True from the start of OpenFile or OpenPartition until a parse-finished or Checked
        /// notification, a silent NDR, a confirmed cancel, CloseFile, or any assignment of ST_NONE
        /// through m_cur_state.
        /// </summary>
        private bool m_parsing = false;
        /// <summary>
        /// True once a Recover request has been sent. It is cleared by RecoverFinished, a confirmed
        /// save cancel, a stop through RunRecover, OpenContainer, CloseFile, or OpenFile cancelling
        /// a running save.
        /// </summary>
        private bool m_saving = false;
        /// <summary>
        /// Chooses which cancel button SetButtonsState shows while parsing: the partition cancel
        /// when true, the file cancel when false.
        /// </summary>
        private bool m_use_partitions = false;
        /// <summary>
        /// Holds the last value delivered by CheckStateInform. It decides whether the Save button
        /// is enabled in the idle and parsing states.
        /// </summary>
        private bool m_has_checked_elements = false; // false when resurrected or new file parsing
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip ButtonStrip;
        private System.Windows.Forms.ToolStripButton btOpenFile;
        private System.Windows.Forms.ToolStripButton btSaveFile;
        private System.Windows.Forms.ToolStripButton btCancelOpenFile;
        private System.Windows.Forms.ToolStripButton btCancelSaveFile;
        private System.Windows.Forms.ToolStripButton btOpenPartition;
        private System.Windows.Forms.ToolStripButton btCancelOpenPartition;
        private System.Windows.Forms.ImageList ButtonImList;
        private System.Windows.Forms.FolderBrowserDialog SaveFolder;
        /// <summary>
        /// The default features are replaced by the controller's product features on SetPublisher.
        /// SetStartFeatures may force SaveFile to true on this object when SavePartition is set.
        /// </summary>
        private ProductFeatures features = new ProductFeatures();
        /// <summary>
        /// Holds the extension list returned by the controller. SetFileFilter may append an
        /// all-files entry to this list.
        /// </summary>
        private List<string> extens;
        /// <summary>
        /// Holds the joined open-dialog filter that SetFileFilter builds. It stays empty until
        /// SetPublisher is handled.
        /// </summary>
        private string filter = "";

        private FormOpenFileDialog FileOpenDlg;
        /// <summary>
        /// Mirrors the check box of the open dialog. When it is set, OpenFile asks for an output
        /// folder first, and the save starts by itself once parsing finishes.
        /// </summary>
        private bool AutoStart;
        /// <summary>
        /// The folder chosen in OpenFile while AutoStart is set. Notification passes it to
        /// SaveFile(string) when MsgParseFinished arrives.
        /// </summary>
        private string OutputFolder = "";

        /// <summary>
        /// Backing state, used only while mPublisher is null. Once a publisher is set, the state is
        /// read from and written to the controller, so other parts of the program see the same
        /// value.
        /// </summary>
        private State st = State.ST_NONE;
        /// <summary>
        /// Every read and write goes through a lock on this instance, so the controller callbacks
        /// and the UI thread change the state one at a time. Every assignment also refreshes the
        /// buttons.
        /// </summary>
        State m_cur_state
        {
            get
            {
                lock (this)
                {
                    if (mPublisher != null)
                        return mPublisher.current_state;
                    else
                        return st;
                }
            }
            set
            {
                lock (this)
                {
                    if (mPublisher != null)
                        mPublisher.current_state = value;
                    else
                        st = value;

                    // Any move to idle also clears m_parsing, so no path back to ST_NONE can leave
                    // a parse flagged as running.
                    if (value == State.ST_NONE)
                        m_parsing = false;

                    // SetButtonsState touches WinForms controls, so it must run on the UI thread.
                    // BeginInvoke posts it without waiting, so the lock is not held while the UI
                    // updates. Because of this, the refresh can happen after later code has
                    // already changed the state again.
                    EmptyDel del = delegate()
                    {
                        SetButtonsState();
                    };
                    if (InvokeRequired)
                        BeginInvoke(del);
                    else
                        del();
                }
            }
        }

        /// <summary>
        /// Carries a set of menu-item actions (Show, Hide, Enable, Disable) each time button
        /// visibility changes. Every raise checks for null first, so it is fine to have no
        /// subscriber.
        /// </summary>
        public event UGVisibilityChangedDelegate ControlVisibilityChanged;
        /// <summary>
        /// Subscribes to the three controller events. It is called from SetPublisher, after
        /// mPublisher has been assigned.
        /// </summary>
        protected override void InitDelegates()
        {
            mPublisher.RecoverFinished += new UGController.EmptyDel(OnRecoverFinished);
            mPublisher.CancelFinished += new UGController.CancelFinishDelegate(OnCancelFinished);
            mPublisher.SilentNdrGot += new UGController.EmptyDel(OnSilentNdrGot);
        }

        // initialize openfile dialog and toolstrip controls
        private void InitOpenFileDialog()
        {
            // The parent form is cast to MainFrame, so this control must sit inside that form.
            // Invoke blocks until the handle has been read on the UI thread, so handle is valid
            // before the dialog is built around it.
            MainFrame frm = (MainFrame)ParentForm;
            IntPtr handle = IntPtr.Zero;

            MethodInvoker del = delegate()
            {
                handle = frm.Handle;
            };
            Invoke(del);

            FileOpenDlg = new FormOpenFileDialog(handle);
            FileOpenDlg.StartLocation = AddonWindowLocation.Bottom;
            FileOpenDlg.DefaultViewMode = FolderViewMode.Details;
            // This is only a starting value. OpenFile replaces it with the controller's last open
            // directory each time it shows the dialog.
            FileOpenDlg.OpenDialog.InitialDirectory = System.IO.Path.GetFullPath(Application.ExecutablePath);
            FileOpenDlg.OpenDialog.AddExtension = true;
            FileOpenDlg.CheckStateChanged += new FormOpenFileDialog.CheckedChanged(FileOpenDlg_CheckStateChanged);
        }

        /// <summary>
        /// Set whenever the dialog's check box changes. OpenFile reads it right after the dialog
        /// closes.
        /// </summary>
        private void FileOpenDlg_CheckStateChanged(bool isChecked)
        {
            AutoStart = isChecked;
        }

        /// <summary>
        /// A silent NDR ends any parse and returns the toolbar to idle. It reports the notification
        /// as processed.
        /// </summary>
        private QueryState OnSilentNdrGot()
        {
            mPublisher.Log(belrara.Installation.LogType.info, "[ServiceButtons]Got silend NDR");
            m_parsing = false;
            m_cur_state = State.ST_NONE;

            return QueryState.Processed;
        }
        /// <summary>
        /// Once a recover finishes, saving is over. The state falls back to ST_PARSING if a parse
        /// is still running, so its cancel button stays available; otherwise it falls back to
        /// ST_NONE.
        /// </summary>
        protected QueryState OnRecoverFinished()
        {
            mPublisher.Log(belrara.Installation.LogType.info, "[ServiceButtons]Recover finished");
            m_saving = false;
            if (m_parsing)
                m_cur_state = State.ST_PARSING;
            else
                m_cur_state = State.ST_NONE;

            return QueryState.Processed;
        }

        // hides all buttons
        void HideButtons()
        {
            // HideButtons is the baseline for SetStartFeatures: it hides all six buttons and
            // raises a single event that hides all six menu items.
            btOpenFile.Visible = false;
            btCancelOpenFile.Visible = false;
            btOpenPartition.Visible = false;
            btCancelOpenPartition.Visible = false;
            btSaveFile.Visible = false;
            btCancelSaveFile.Visible = false;

            UGVisibilityEventArgs e = new UGVisibilityEventArgs();
            e.ItemsActions.Add(UGMenuItems.OpenFile, UGMenuItemsActions.Hide);
            e.ItemsActions.Add(UGMenuItems.CancelOpenFile, UGMenuItemsActions.Hide);
            e.ItemsActions.Add(UGMenuItems.OpenPartition, UGMenuItemsActions.Hide);
            e.ItemsActions.Add(UGMenuItems.CancelOpenPartition, UGMenuItemsActions.Hide);
            e.ItemsActions.Add(UGMenuItems.SaveFile, UGMenuItemsActions.Hide);
            e.ItemsActions.Add(UGMenuItems.CancelSaveFile, UGMenuItemsActions.Hide);

            if (ControlVisibilityChanged != null)
                ControlVisibilityChanged(e);
        }

        /// <summary>
        /// Turns m_cur_state into button visibility, enabled state and images, and pairs each
        /// change with a ControlVisibilityChanged batch. One args object is reused and cleared
        /// between raises, so a handler must read ItemsActions during the call and must not keep a
        /// reference to it. The image indices point into ButtonImList as named in
        /// InitializeComponent: 0–2 Open, OpenC, OpenD; 3–5 the partition set; 6–8 Save, SaveC,
        /// SaveD.
        /// </summary>
        void SetButtonsState()
        {
            UGVisibilityEventArgs e = new UGVisibilityEventArgs();
            switch (m_cur_state)
            {
                case State.ST_NONE:
                    {
                        // Idle looks the same as the start-up layout, so it reuses
                        // SetStartFeatures.
                        SetStartFeatures();
                        break;
                    }
                case State.ST_PARSING:
                    {
                        // While a partition is being read, only the partition cancel button is
                        // shown, with the OpenPartitionC image. The menu first gets Enable for
                        // that item, then a separate Show batch.
                        if (m_use_partitions)
                        {
                            btOpenFile.Visible = false;
                            btCancelOpenFile.Visible = false;
                            btOpenPartition.Visible = false;
                            btCancelOpenPartition.Enabled = true;
                            btCancelOpenPartition.Image = ButtonImList.Images[4];
                            btCancelOpenPartition.Visible = true;

                            e.ItemsActions.Clear();
                            e.ItemsActions.Add(UGMenuItems.OpenFile, UGMenuItemsActions.Hide);
                            e.ItemsActions.Add(UGMenuItems.CancelOpenFile, UGMenuItemsActions.Hide);
                            e.ItemsActions.Add(UGMenuItems.OpenPartition, UGMenuItemsActions.Disable);
                            e.ItemsActions.Add(UGMenuItems.CancelOpenPartition, UGMenuItemsActions.Enable);

                            if (ControlVisibilityChanged != null)
                                ControlVisibilityChanged(e);

                            e.ItemsActions.Clear();
                            e.ItemsActions.Add(UGMenuItems.CancelOpenPartition, UGMenuItemsActions.Show);

                            if (ControlVisibilityChanged != null)
                                ControlVisibilityChanged(e);
                        }
                        else
                        {
                            // While a file is being parsed, the file cancel button takes the place
                            // of Open, with the OpenC image. Both partition buttons are hidden.
                            btOpenFile.Visible = false;
                            btCancelOpenFile.Image = ButtonImList.Images[1];
                            btCancelOpenFile.Enabled = true;
                            btCancelOpenFile.Visible = true;

                            btOpenPartition.Visible = false;
                            btCancelOpenPartition.Visible = false;

                            e.ItemsActions.Clear();
                            e.ItemsActions.Add(UGMenuItems.OpenFile, UGMenuItemsActions.Disable);
                            e.ItemsActions.Add(UGMenuItems.CancelOpenFile, UGMenuItemsActions.Enable);
                            e.ItemsActions.Add(UGMenuItems.OpenPartition, UGMenuItemsActions.Hide);
                            e.ItemsActions.Add(UGMenuItems.CancelOpenPartition, UGMenuItemsActions.Hide);

                            if (ControlVisibilityChanged != null)
                                ControlVisibilityChanged(e);
                        }

                        // Save during parsing: it is disabled with the SaveD image when nothing is
                        // checked. It is enabled with the Save image only when items are checked
                        // and m_can_recover_on_parse is true. If items are checked and the flag is
                        // false, the Enabled value and image are left as they were.
                        if (!features.SaveFile)
                        {
                            btSaveFile.Visible = false;
                            btCancelSaveFile.Visible = false;

                            e.ItemsActions.Clear();
                            e.ItemsActions.Add(UGMenuItems.SaveFile, UGMenuItemsActions.Hide);
                            e.ItemsActions.Add(UGMenuItems.CancelSaveFile, UGMenuItemsActions.Hide);

                            if (ControlVisibilityChanged != null)
                                ControlVisibilityChanged(e);
                        }
                        else
                        {
                            if (!m_has_checked_elements)
                            {
                                btSaveFile.Enabled = false;
                                btSaveFile.Image = ButtonImList.Images[8];

                                e.ItemsActions.Clear();
                                e.ItemsActions.Add(UGMenuItems.SaveFile, UGMenuItemsActions.Disable);

                                if (ControlVisibilityChanged != null)
                                    ControlVisibilityChanged(e);
                            }
                            else // has checked elements
                                if (m_can_recover_on_parse)
                                {
                                    btSaveFile.Image = ButtonImList.Images[6];
                                    btSaveFile.Enabled = true;

                                    e.ItemsActions.Clear();
                                    e.ItemsActions.Add(UGMenuItems.SaveFile, UGMenuItemsActions.Enable);

                                    if (ControlVisibilityChanged != null)
                                        ControlVisibilityChanged(e);
                                }

                            // Whichever branch ran above, Save stays visible and the save-cancel
                            // button stays hidden while only parsing is running.
                            btSaveFile.Visible = true;
                            btCancelSaveFile.Visible = false;

                            e.ItemsActions.Clear();
                            e.ItemsActions.Add(UGMenuItems.CancelSaveFile, UGMenuItemsActions.Disable);

                            if (ControlVisibilityChanged != null)
                                ControlVisibilityChanged(e);
                        }
                        break;
                    }
                // While saving, the open and partition buttons are disabled, given their disabled
                // images and hidden. The save-cancel button with the SaveC image then takes the
                // place of Save.
                case State.ST_SAVING:
                    {
                        if (features.OpenFile)
                        {
                            btOpenFile.Enabled = false;
                            btOpenFile.Image = ButtonImList.Images[2];

                            btOpenFile.Visible = false;
                            btCancelOpenFile.Enabled = false;
                            btCancelOpenFile.Visible = false;

                            e.ItemsActions.Clear();
                            e.ItemsActions.Add(UGMenuItems.OpenFile, UGMenuItemsActions.Disable);
                            e.ItemsActions.Add(UGMenuItems.CancelOpenFile, UGMenuItemsActions.Disable);

                            if (ControlVisibilityChanged != null)
                                ControlVisibilityChanged(e);
                        }
                        if (features.OpenPartition)
                        {
                            btOpenPartition.Enabled = false;
                            btOpenPartition.Image = ButtonImList.Images[5];

                            btOpenPartition.Visible = false;
                            btCancelOpenPartition.Enabled = false;
                            btCancelOpenPartition.Visible = false;

                            e.ItemsActions.Clear();
                            e.ItemsActions.Add(UGMenuItems.OpenPartition, UGMenuItemsActions.Disable);
                            e.ItemsActions.Add(UGMenuItems.CancelOpenPartition, UGMenuItemsActions.Disable);

                            if (ControlVisibilityChanged != null)
                                ControlVisibilityChanged(e);
                        }
                        if (!features.SaveFile)
                        {
                            btSaveFile.Visible = false;
                            btCancelSaveFile.Visible = false;

                            e.ItemsActions.Clear();
                            e.ItemsActions.Add(UGMenuItems.SaveFile, UGMenuItemsActions.Hide);
                            e.ItemsActions.Add(UGMenuItems.CancelSaveFile, UGMenuItemsActions.Hide);

                            if (ControlVisibilityChanged != null)
                                ControlVisibilityChanged(e);
                        }
                        else
                        {
                            btCancelSaveFile.Enabled = true;
                            btSaveFile.Image = ButtonImList.Images[8];

                            btSaveFile.Visible = false;
                            btCancelSaveFile.Image = ButtonImList.Images[7];
                            btCancelSaveFile.Visible = true;

                            e.ItemsActions.Clear();
                            e.ItemsActions.Add(UGMenuItems.SaveFile, UGMenuItemsActions.Disable);
                            e.ItemsActions.Add(UGMenuItems.CancelSaveFile, UGMenuItemsActions.Enable);

                            if (ControlVisibilityChanged != null)
                                ControlVisibilityChanged(e);

                            e.ItemsActions.Clear();
                            e.ItemsActions.Add(UGMenuItems.CancelSaveFile, UGMenuItemsActions.Show);

                            if (ControlVisibilityChanged != null)
                                ControlVisibilityChanged(e);

                        }
                        break;
                    }
                // When parsing and saving run at once, both the active parse cancel and the save
                // cancel are shown. Save stays visible but disabled with the SaveD image.
                case State.ST_PARSINGSAVING:
                    {
                        if (m_use_partitions)
                        {
                            btOpenFile.Visible = false;
                            btCancelOpenFile.Visible = false;
                            btOpenPartition.Visible = false;
                            btCancelOpenPartition.Enabled = true;
                            btCancelOpenPartition.Visible = true;

                            e.ItemsActions.Clear();
                            e.ItemsActions.Add(UGMenuItems.OpenFile, UGMenuItemsActions.Disable);
                            e.ItemsActions.Add(UGMenuItems.CancelOpenFile, UGMenuItemsActions.Disable);
                            e.ItemsActions.Add(UGMenuItems.OpenPartition, UGMenuItemsActions.Disable);
                            e.ItemsActions.Add(UGMenuItems.CancelOpenPartition, UGMenuItemsActions.Enable);

                            if (ControlVisibilityChanged != null)
                                ControlVisibilityChanged(e);

                            e.ItemsActions.Clear();
                            e.ItemsActions.Add(UGMenuItems.CancelOpenPartition, UGMenuItemsActions.Show);

                            if (ControlVisibilityChanged != null)
                                ControlVisibilityChanged(e);
                        }
                        else
                        {
                            btOpenFile.Visible = false;
                            btCancelOpenFile.Enabled = true;
                            btCancelOpenFile.Visible = true;

                            btOpenPartition.Visible = false;
                            btCancelOpenPartition.Visible = false;

                            e.ItemsActions.Clear();
                            e.ItemsActions.Add(UGMenuItems.OpenFile, UGMenuItemsActions.Disable);
                            e.ItemsActions.Add(UGMenuItems.CancelOpenFile, UGMenuItemsActions.Enable);
                            e.ItemsActions.Add(UGMenuItems.OpenPartition, UGMenuItemsActions.Hide);
                            e.ItemsActions.Add(UGMenuItems.CancelOpenPartition, UGMenuItemsActions.Hide);

                            if (ControlVisibilityChanged != null)
                                ControlVisibilityChanged(e);
                        }

                        if (!features.SaveFile)
                        {
                            btSaveFile.Visible = false;
                            btCancelSaveFile.Visible = false;

                            e.ItemsActions.Clear();
                            e.ItemsActions.Add(UGMenuItems.SaveFile, UGMenuItemsActions.Disable);
                            e.ItemsActions.Add(UGMenuItems.CancelSaveFile, UGMenuItemsActions.Disable);

                            if (ControlVisibilityChanged != null)
                                ControlVisibilityChanged(e);
                        }
                        else
                        {
                            btCancelSaveFile.Enabled = true;
                            btCancelSaveFile.Visible = true;
                            btSaveFile.Image = ButtonImList.Images[8];

                            btSaveFile.Visible = true;
                            btSaveFile.Enabled = false;

                            e.ItemsActions.Clear();
                            e.ItemsActions.Add(UGMenuItems.CancelSaveFile, UGMenuItemsActions.Enable);

                            if (ControlVisibilityChanged != null)
                                ControlVisibilityChanged(e);

                            e.ItemsActions.Clear();
                            e.ItemsActions.Add(UGMenuItems.CancelSaveFile, UGMenuItemsActions.Show);

                            if (ControlVisibilityChanged != null)
                                ControlVisibilityChanged(e);
                        }

                        break;
                    }
            }
        }
        #endregion

        #region public stuff
        /// <summary>
        /// Ctor
        /// </summary>
        public ServiceButtons()
        {
            // InitializeComponent has to run first, because SetStartFeatures and the state setter
            // touch the buttons and the image list. If mPublisher is null here, the log call is
            // skipped and the state is stored in st.
            InitializeComponent();
            // SaveFile is forced on before the first layout. SetPublisher later replaces the whole
            // features object with the controller's values.
            features.SaveFile = true; // in any case, don't let user change the value

            if (mPublisher != null)
                mPublisher.Log(belrara.Installation.LogType.info, "[ServiceButtons]Setting start features...");

            SetStartFeatures();

            // In silent mode the control starts in ST_PARSING rather than idle.
            if (!UGStartup.IsSilentMode)
                m_cur_state = State.ST_NONE;
            else
                m_cur_state = State.ST_PARSING;
        }

        /// <summary>
        /// Receives notifications from the system and services
        /// </summary>
        /// <param name="command">Command to process</param>
        /// <param name="obj">Additional parameter depending on the command</param>
        public override void Notification(UGCommand command, object obj)
        {
            // Dispatches controller commands. Any command not handled here is passed to the base
            // container.
            switch (command)
            {
                // The order matters here. The delegates and the file filter need mPublisher, and
                // the open dialog must exist before OpenFile runs. The product features are loaded
                // before the UI-thread block refreshes the buttons. OpenFile at the end shows the
                // dialog only if the Open button is active at that moment.
                case UGCommand.SetPublisher:
                    {
                        mPublisher = (UGController)obj;
                        InitDelegates();
                        // set file filter on open dialog
                        SetFileFilter();
                        InitOpenFileDialog();
                        this.features = mPublisher.GetProductFeature();

                        EmptyDel del = delegate()
                        {
                            // When the controller does not support silent mode, the start layout
                            // is rebuilt from the freshly loaded features and the Save button is
                            // hidden.
                            if (!mPublisher.SupportsSilent)
                            {
                                SetStartFeatures();
                                btSaveFile.Visible = false;
                            }
                            
                            InitializeButtonsStrings();
                            OpenFile();
                        };
                        if (InvokeRequired)
                            BeginInvoke(del);
                        else
                            del();

                        return;
                    }
                // The XMLNotDetected notification only arms recover-during-parse. Only
                // parse-finished and Checked notifications end the parse.
                case UGCommand.DspchNotifyGot:
                    {
                        // controller tells about the result of messages parsing
                        Notify n = (Notify)obj;
                        if (n.Code == NotifyCode.XMLNotDetected)
                            m_can_recover_on_parse = true;

                        if (n.Code == NotifyCode.MsgParseFinished
                            || n.Code == NotifyCode.Checked)
                        {
                            m_parsing = false;

                            // If no save is running, the state goes to ST_NONE. If a save is
                            // running and the notification is Checked, the state goes to ST_NONE
                            // and a recursive CheckStateInform(false) clears the checked flag. If
                            // a save is running and the notification is parse-finished, the state
                            // goes to ST_SAVING.
                            if (!m_saving)
                                m_cur_state = State.ST_NONE;
                            else
                                if (n.Code == NotifyCode.Checked)
                                {
                                    m_cur_state = State.ST_NONE;
                                    Notification(UGCommand.CheckStateInform, false);
                                }
                                else
                                    m_cur_state = State.ST_SAVING;

                            // The follow-up work runs on the UI thread. In silent mode, Checked
                            // makes the controller recover the file and any other notification
                            // starts SaveFile(). With AutoStart set, a parse-finished notification
                            // saves into the folder chosen when the file was opened.
                            EmptyDel del = delegate()
                            {
                                if (mPublisher.is_silent_mode)
                                {
                                    if (n.Code == NotifyCode.Checked)
                                        mPublisher.SilentFileRecover();
                                    else
                                        SaveFile();
                                }
                                if (n.Code == NotifyCode.MsgParseFinished && AutoStart)
                                    SaveFile(OutputFolder);
                            };

                            if (InvokeRequired)
                                BeginInvoke(del);
                            else
                                del();
                        }

                        break;
                    }
                // obj must be a boxed bool. m_silent_mode, from the base class, overrides it to
                // false, so Save cannot be enabled by checking items in silent mode.
                case UGCommand.CheckStateInform:
                    {
                        m_has_checked_elements = (bool)obj;
                        if(m_silent_mode)
                            m_has_checked_elements = false;

                        EmptyDel del = delegate()
                        {
                            SetButtonsState();
                        };
                        if (InvokeRequired)
                            BeginInvoke(del);
                        else
                            del();
                        break;
                    }
                // The whole body is always posted with BeginInvoke, even on the UI thread, so this
                // call returns before Init starts. A non-silent Init first turns off silent mode
                // and hides the two silent-mode controls.
                case UGCommand.OpenContainer:
                    {
                        EmptyDel open = delegate()
                        {
                            Init init = obj as Init;

                            if (init != null)
                                if (!init.SilentMode) // did the previous feeds be for silent mode?
                                {
                                    // if new non-silent feed is being processed, we must clean silent controls
                                    mPublisher.is_silent_mode = false;
                                    mPublisher.Notify(UGCommand.HideCtrl, "UGSilentHtmlControl");
                                    mPublisher.Notify(UGCommand.HideCtrl, "UGMessageControl");
                                }

                            m_cur_state = State.ST_PARSING;
                            m_saving = false;

                            mPublisher.Init(init.Fname);
                        };

                        this.BeginInvoke(open);
                        break;
                    }
                // The state is reset right away, while the four flags are cleared on the UI
                // thread. If that work is posted, the flags are cleared after SetButtonsState has
                // already been queued.
                case UGCommand.CloseFile:
                    {
                        m_cur_state = State.ST_NONE;
                        EmptyDel del = delegate()
                        {
                            m_parsing = false;
                            m_saving = false;
                            m_has_checked_elements = false;
                            m_can_recover_on_parse = false;
                        };
                        if (InvokeRequired)
                            BeginInvoke(del);
                        else
                            del();
                        break;
                    }
                // A reopen goes straight to ST_PARSING and leaves the flags as they are.
                case UGCommand.ReOpenFile:
                    {
                        m_cur_state = State.ST_PARSING;
                        break;
                    }
                // obj is a bool. True stops a save only while parsing and saving both run: it
                // cancels the recover and returns to ST_PARSING. False acts like a click on Save,
                // including its active-button check.
                case UGCommand.RunRecover:
                    {
                        bool stop = (bool)obj;
                        EmptyDel recover = delegate()
                        {
                            if (stop)
                            {
                                if (m_parsing && m_saving)
                                {
                                    m_saving = false;
                                    mPublisher.Cancel(false, true);
                                    m_cur_state = State.ST_PARSING;
                                }
                            }
                            else
                            {
                                btSaveFile_Click(null, null);
                            }
                        };
                        if (InvokeRequired)
                            BeginInvoke(recover);
                        else
                            recover();
                        break;
                    }
                default:
                    base.Notification(command, obj);
                    break;
            }
            return;
        }

        // disables certain buttons to match the features of the selected product
        private void SetStartFeatures()
        {
            // Builds the idle layout. It starts from HideButtons, then shows and enables each
            // button the features allow, raising a menu batch for each change.
            UGVisibilityEventArgs e = new UGVisibilityEventArgs();            
            HideButtons();

            // A product that can save partitions is also given file saving, and this changes the
            // shared features object.
            if (features.SavePartition)
                features.SaveFile = true;

            if (features.OpenFile)
            {
                btOpenFile.Enabled = true;
                btOpenFile.Image = ButtonImList.Images[0];
                btOpenFile.Visible = true;

                e.ItemsActions.Clear();
                e.ItemsActions.Add(UGMenuItems.OpenFile, UGMenuItemsActions.Enable);
                e.ItemsActions.Add(UGMenuItems.CancelOpenFile, UGMenuItemsActions.Disable);

                if (ControlVisibilityChanged != null)
                    ControlVisibilityChanged(e);

                e.ItemsActions.Clear();
                e.ItemsActions.Add(UGMenuItems.OpenFile, UGMenuItemsActions.Show);
                e.ItemsActions.Add(UGMenuItems.CancelOpenFile, UGMenuItemsActions.Show);

                if (ControlVisibilityChanged != null)
                    ControlVisibilityChanged(e);
            }

            if (features.OpenPartition)
            {
                btOpenPartition.Enabled = true;
                btOpenPartition.Image = ButtonImList.Images[3];
                btOpenPartition.Visible = true;

                e.ItemsActions.Clear();
                e.ItemsActions.Add(UGMenuItems.OpenPartition, UGMenuItemsActions.Enable);
                e.ItemsActions.Add(UGMenuItems.CancelOpenPartition, UGMenuItemsActions.Disable);

                if (ControlVisibilityChanged != null)
                    ControlVisibilityChanged(e);

                e.ItemsActions.Clear();
                e.ItemsActions.Add(UGMenuItems.OpenPartition, UGMenuItemsActions.Show);
                e.ItemsActions.Add(UGMenuItems.CancelOpenPartition, UGMenuItemsActions.Show);

                if (ControlVisibilityChanged != null)
                    ControlVisibilityChanged(e);
            }

            // With saving allowed, both save items are first shown and disabled in the menu. Save
            // is then enabled or disabled by m_has_checked_elements, and the save-cancel button
            // stays hidden from HideButtons.
            if (!features.SaveFile)
            {
                btSaveFile.Visible = false;
                btCancelSaveFile.Visible = false;

                e.ItemsActions.Clear();
                e.ItemsActions.Add(UGMenuItems.SaveFile, UGMenuItemsActions.Hide);
                e.ItemsActions.Add(UGMenuItems.CancelSaveFile, UGMenuItemsActions.Hide);

                if (ControlVisibilityChanged != null)
                    ControlVisibilityChanged(e);
            }
            else
            {
                e.ItemsActions.Clear();
                e.ItemsActions.Add(UGMenuItems.SaveFile, UGMenuItemsActions.Show);
                e.ItemsActions.Add(UGMenuItems.CancelSaveFile, UGMenuItemsActions.Show);

                if (ControlVisibilityChanged != null)
                    ControlVisibilityChanged(e);

                e.ItemsActions.Clear();
                e.ItemsActions.Add(UGMenuItems.SaveFile, UGMenuItemsActions.Disable);
                e.ItemsActions.Add(UGMenuItems.CancelSaveFile, UGMenuItemsActions.Disable);

                if (ControlVisibilityChanged != null)
                    ControlVisibilityChanged(e);

                if (!m_has_checked_elements)
                {
                    btSaveFile.Visible = true;
                    btSaveFile.Enabled = false;
                    btSaveFile.Image = ButtonImList.Images[8];

                    e.ItemsActions.Clear();
                    e.ItemsActions.Add(UGMenuItems.SaveFile, UGMenuItemsActions.Disable);

                    if (ControlVisibilityChanged != null)
                        ControlVisibilityChanged(e);
                }
                else
                {
                    btSaveFile.Enabled = true;
                    btSaveFile.Visible = true;
                    btSaveFile.Image = ButtonImList.Images[6];

                    e.ItemsActions.Clear();
                    e.ItemsActions.Add(UGMenuItems.SaveFile, UGMenuItemsActions.Enable);

                    if (ControlVisibilityChanged != null)
                        ControlVisibilityChanged(e);
                }
            }
        }

        private void SetFileFilter()
        {
            // Builds the open-dialog filter by joining the entries with '|'. With the single entry
            // "Mail (*.eml)|*.eml", the all-files entry is appended and the result is "Mail
            // (*.eml)|*.eml|All Files (*.*)|*.*". With zero entries, the appended entry makes one,
            // so the string is never empty and the final Substring is safe.
            extens = mPublisher.GetExtensions();
            if (extens.Count <= 1)
                extens.Add("All Files (*.*)|*.*");
            filter = "";
            foreach (string ext in extens)
            {
                filter += ext;
                filter += "|";
            }

            // Removes the trailing '|' left by the loop.
            filter = filter.Substring(0, filter.Length - 1);
        }

        /// <summary>
        /// Returns file filter for open dialog
        /// </summary>
        /// <returns></returns>
        public string GetFileFilter()
        {
            // Returns an empty string until SetPublisher has run SetFileFilter.
            return filter;
        }

        /// <summary>
        /// A delegate for the event handled when cancelling is completed
        /// </summary>
        /// <param name="stopParse">true if parsing was being stopped</param>
        /// <param name="stopRecover">true if recovering was being stopped</param>
        private void OnCancelFinished(bool stopParse, bool stopRecover)
        {
            // Both flags can be true at once. The stopRecover branch runs second, so its result
            // wins. For example, with stopParse, stopRecover and m_parsing all false… with
            // stopParse true, stopRecover true and m_parsing false, the state ends at ST_NONE.
            if (stopParse)
            {
                if (m_can_recover_on_parse && m_saving)
                    m_cur_state = State.ST_SAVING;
                else
                    m_cur_state = State.ST_NONE;
            }

            if (stopRecover)
            {
                if (m_parsing)
                    m_cur_state = State.ST_PARSING;
                else
                    m_cur_state = State.ST_NONE;
            }
        }

        /// <summary>
        /// Checks whether the button is currently active
        /// </summary>
        /// <param name="button"></param>
        /// <returns></returns>
        private bool IsButtonActive(ToolStripButton button)
        {
            // The public open, save and cancel methods call this check first. Keyboard or menu
            // calls therefore do something only when the matching toolbar button is both enabled
            // and visible.
            if (button.Enabled && button.Visible)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        // Open File button click handler
        private void OpenFile_Click(object sender, EventArgs e)
        {
            // The click handler only forwards to OpenFile, which makes its own active-button
            // check.
            OpenFile();
        }

        /// <summary>
        /// Shows open dialog and tries to open a file specified by user
        /// </summary>
        public void OpenFile()
        {
            // Shows the open dialog and, on OK, starts parsing. If the path is too long for the
            // controller, it shows an error, returns to idle and removes the processing node from
            // the tree. With AutoStart set, it asks for an output folder; cancelling that prompt
            // aborts the open. The hotkey is unregistered while the folder prompt is open and
            // registered again on both exits. If there is no parent form, OutputFolder is left
            // empty.
            if (IsButtonActive(btOpenFile))
            {
                mPublisher.Inst.LoadXmlDocuments();
                FileOpenDlg.ResetCheckState();

                FileOpenDlg.OpenDialog.Filter = filter;
                FileOpenDlg.OpenDialog.InitialDirectory = mPublisher.Inst.LastOpenDirectory;
                FileOpenDlg.OpenDialog.FileName = "";

                DialogResult dlgRes = FileOpenDlg.ShowDialog(this);
                if (dlgRes == DialogResult.OK)
                {
                    string open = FileOpenDlg.OpenDialog.FileName;
                    System.IO.FileInfo fi = new System.IO.FileInfo(open);
                    mPublisher.Inst.LastOpenDirectory = fi.DirectoryName;

                    if (!mPublisher.CheckFileNameLenght(open))
                    {
                        belrara.Program.ShowError(UGStrings.PathTooLongText, belrara.MainMode.RunNormal);
                        m_cur_state = State.ST_NONE;
                        mPublisher.GetMainForm().GetTreeView().GetTree().DeleteProcessingNode();
                        return;
                    }

                    if (AutoStart)
                    {
                        string t = "";
                        UGFolderBrowser fb = new UGFolderBrowser();
                        Form frm = ParentForm;
                        if (frm != null)
                        {
                            UGHotKeys.UnregisterHotKey(frm.Handle, 1127);
                            t = fb.SelectFolder("Select destination folder", mPublisher.Inst.LastSaveDirectory, frm.Handle, "");
                            if (String.IsNullOrEmpty(t))
                            {
                                UGHotKeys.RegisterHotKey(frm.Handle, 1127, 1, (uint)Keys.M);
                                return;
                            }
                            UGHotKeys.RegisterHotKey(frm.Handle, 1127, 1, (uint)Keys.M);
                        }

                        OutputFolder = t;
                        mPublisher.Inst.LastSaveDirectory = t;

                    }
                    m_parsing = true;
                    m_use_partitions = false;

                    // A save still running from the previous file is cancelled before the new
                    // parse begins.
                    if (m_saving || m_cur_state == State.ST_SAVING)
                    {
                        mPublisher.Cancel(false, true);
                        m_cur_state = State.ST_NONE;
                        m_saving = false;
                    }

                    // Before Init starts the new parse, the view is reset: silent mode is turned
                    // off, the other panels are hidden, tree check boxes are enabled and search is
                    // cleared. The state moves to ST_PARSING only after Init has been called.
                    mPublisher.is_silent_mode = false;
                    mPublisher.Notify(UGCommand.HideCtrl, "UGMessageControl");
                    mPublisher.Notify(UGCommand.HideCtrl, "UGSilentHtmlControl");
                    mPublisher.Notify(UGCommand.HideCtrl, "UGListControl");
                    mPublisher.Notify(UGCommand.HideCtrl, "UGPreviewTab");
                    mPublisher.Notify(UGCommand.HideCtrl, "UGCalrenoToolbar");
                    mPublisher.Notify(UGCommand.EnableTreeCheckBoxes, true);
                    mPublisher.Notify(UGCommand.ClearSearchPane, null);

                    mPublisher.Notify(UGCommand.OpenFile, null);
                    mPublisher.Init(open);

                    m_cur_state = State.ST_PARSING;

                }
            }
        }

        // Cancel opening file button click handler
        private void btCancelOpenFile_Click(object sender, EventArgs e)
        {
            CancelOpenFile();
        }

        /// <summary>
        /// Shows confirmation form and cancels opening file process
        /// </summary>
        public void CancelOpenFile()
        {
            // Asks for confirmation, and cancels only when ShowForm returns 2. The button state
            // changes later, when the controller raises CancelFinished with stopParse set.
            if (IsButtonActive(btCancelOpenFile))
            {
                string caption = mPublisher.Inst.Resource("App/Resources/DllStrings/" +
                    mPublisher.Inst.CurrentProduct + "/UG/FileOpenCancelConfirmBody",
                                                        "Are you sure to cancel?");

                string title = mPublisher.Inst.Resource("App/UG/FileOpenCancelConfirmCaption",
                                            "Confirm cancellation");
                UserForm f = mPublisher.ConstructYesNoForm(caption, GuiCommand.Static, GuiCommand.Static);

                if (2 == mPublisher.ShowForm(f, null, title, SystemIcons.Question, false, true))
                {
                    mPublisher.Cancel(true, false);
                    m_parsing = false;
                }
            }
        }

        // Open Partition button click handler
        private void btOpenPartition_Click(object sender, EventArgs e)
        {
            OpenPartition();
        }

        /// <summary>
        /// Shows open partition dialog and gets partition information
        /// </summary>
        public void OpenPartition()
        {
            // Requires both an active button and the OpenPartition feature. The status text is set
            // at once. The two posted delegates run in order on the UI thread: first check boxes
            // and splash, then the partition dialog. This method returns before either one runs.
            if (IsButtonActive(btOpenPartition) && features.OpenPartition)
            {
                m_parsing = true;
                m_use_partitions = true;
                mPublisher.SetStatus(StatusMessagePriority.MP_NORMAL, UGStrings.StGetPartText, 0, -1);

                EmptyDel preDel = delegate()
                {
                        mPublisher.Notify(UGCommand.EnableTreeCheckBoxes, true);
                        mPublisher.Notify(UGCommand.ShowSplashWindow, UGStrings.SplashText);
                };
                BeginInvoke(preDel);

                EmptyDel postDel = delegate()
                {
                    mPublisher.ShowOpenPartitionDialog();
                };
                BeginInvoke(postDel);
            }
        }

        // Cancel opening partition click handler
        private void btCancelOpenPartition_Click(object sender, EventArgs e)
        {
            CancelOpenPartition();
        }

        /// <summary>
        /// Shows confirmation form and cancels openning partition process
        /// </summary>
        public void CancelOpenPartition()
        {
            // Works like CancelOpenFile, but uses a fixed resource key for the body text and also
            // clears m_use_partitions after a confirmed cancel.
            if (IsButtonActive(btCancelOpenPartition))
            {
                string caption = mPublisher.Inst.Resource("App/UG/FileOpenCancelConfirmBody",
                    "Are you sure to cancel?");

                string title = mPublisher.Inst.Resource("App/UG/FileOpenCancelConfirmCaption",
                    "Confirm cancellation");
                UserForm f = mPublisher.ConstructYesNoForm(caption, GuiCommand.Static, GuiCommand.Static);

                if (2 == mPublisher.ShowForm(f, null, title, SystemIcons.Question, false, true))
                {
                    mPublisher.Cancel(true, false);
                    m_parsing = false;
                    m_use_partitions = false;
                }
            }
        }

        // Object Save button click handler
        private void btSaveFile_Click(object sender, EventArgs e)
        {
            SaveFile();
        }

        /// <summary>
        /// The AutoStart path: no button check and no folder prompt. TreeCheckRoot is sent before
        /// the checked elements are gathered into rec.Items, which the notified handlers fill in.
        /// The state becomes ST_PARSINGSAVING only when recover-during-parse is armed and parsing
        /// is still running.
        /// </summary>
        private void SaveFile(string outputFolder)
        {
            m_saving = true;
            Recover rec = new Recover();
            rec.Fname = outputFolder;
            rec.Items = new List<ObjId>();
            mPublisher.Notify(UGCommand.TreeCheckRoot, null);
            mPublisher.Notify(UGCommand.GetCheckedElementsForRecover, rec.Items);
            mPublisher.Recover(rec);

            if (m_can_recover_on_parse && m_parsing)
                m_cur_state = State.ST_PARSINGSAVING;
            else
                m_cur_state = State.ST_SAVING;
        }
        
        /// <summary>
        /// Shows folder browse dialog and calls controller to save selected objects
        /// </summary>
        public void SaveFile()
        {
            // Silent mode skips both the active-button check and the folder prompt, and uses the
            // controller's target directory instead. An interactive save aborts if the folder
            // prompt returns empty. It then collects the checked items and sends Recover, without
            // the TreeCheckRoot step that SaveFile(string) uses.
            if (mPublisher.is_silent_mode || IsButtonActive(btSaveFile))
            {
                string target = "";

                if (!mPublisher.is_silent_mode)
                {
                    UGFolderBrowser fb = new UGFolderBrowser();
                    Form frm = this.ParentForm;
                    if (frm != null)
                    {
                        UGHotKeys.UnregisterHotKey(frm.Handle, 1127);
                        target = fb.SelectFolder("Select destination folder", mPublisher.Inst.LastSaveDirectory, frm.Handle, "");
                        mPublisher.Inst.LastSaveDirectory = target;

                        if (String.IsNullOrEmpty(target))
                        {
                            UGHotKeys.RegisterHotKey(this.ParentForm.Handle, 1127, 1, (uint)Keys.M);
                            return;
                        }

                        UGHotKeys.RegisterHotKey(this.ParentForm.Handle, 1127, 1, (uint)Keys.M);
                    }
                }
                else
                    target = mPublisher.GetTargetDir();

                m_saving = true;
                Recover rec = new Recover();
                rec.Fname = target;
                rec.Items = new List<ObjId>();
                mPublisher.Notify(UGCommand.GetCheckedElementsForRecover, rec.Items);
                mPublisher.Recover(rec);

                if (m_can_recover_on_parse && m_parsing)
                    m_cur_state = State.ST_PARSINGSAVING;
                else
                    m_cur_state = State.ST_SAVING;

            }
        }
        
        // Cancel saving selected objects button click handler
        private void btCancelSaveFile_Click(object sender, EventArgs e)
        {
            CancelSaveFile();
        }

        /// <summary>
        /// Shows confirmation form and cancels saving objects process
        /// </summary>
        public void CancelSaveFile()
        {
            // After confirmation (ShowForm returning 2), it cancels only the recover and clears
            // m_saving. OnCancelFinished then sets the state from m_parsing.
            if (IsButtonActive(btCancelSaveFile))
            {
                string caption = mPublisher.Inst.Resource("App/UG/FileSaveCancelConfirmBody",
                    "Cancel saving selected items?");

                string title = mPublisher.Inst.Resource("App/UG/FileSaveCancelConfirmCaption", "Confirm cancellation");

                UserForm f = mPublisher.ConstructYesNoForm(caption, GuiCommand.Static, GuiCommand.Static);

                if (2 == mPublisher.ShowForm(f, null, title, SystemIcons.Question, false, true))
                {
                    mPublisher.Cancel(false, true);
                    m_saving = false;
                }
            }
        }

        /// <summary>
        /// Gets controller's log folder
        /// </summary>
        public void OpenLogFolder()
        {
            // Process.Start with a folder path opens that folder in the system shell.
            string folder = mPublisher.Inst.GetAppDataFolder(mPublisher.Inst.CurrentProduct);
            System.Diagnostics.Process.Start(folder);
        }

        /// <summary>
        /// Fills the button texts from resources, using the given defaults, and appends each
        /// shortcut hint. The Open File key includes the product handle, while the others use fixed
        /// paths. The text is not drawn on the buttons, because their DisplayStyle is Image.
        /// </summary>
        private void InitializeButtonsStrings()
        {
            if (mPublisher.Inst != null)
            {
                btOpenFile.Text = mPublisher.Inst.Resource("App/Resources/DllStrings/" +
                    mPublisher.Inst.CurrentORProduct.Handle + "/UG/OpenFileText", "Open File...");
                btOpenFile.Text += " (Ctrl+O)";

                btCancelOpenFile.Text = mPublisher.Inst.Resource("App/UG/MenuStrings/CancelOpenFileText",
                    "Cancel File Opening");
                btCancelOpenFile.Text += " (Ctrl+N)";

                btSaveFile.Text = mPublisher.Inst.Resource("App/UG/MenuStrings/SaveFileText",
                    "Save Selected Items...");
                btSaveFile.Text += " (Ctrl+S)";

                btCancelSaveFile.Text = mPublisher.Inst.Resource("App/UG/MenuStrings/CancelSaveFileText",
                    "Cancel Saving Selected Items");
                btCancelSaveFile.Text += "(Ctrl+L)";

                btOpenPartition.Text = mPublisher.Inst.Resource("App/UG/MenuStrings/OpenPartitionText",
                    "Open Partition...");
                btOpenPartition.Text += " (Ctrl+E)";

                btCancelOpenPartition.Text = mPublisher.Inst.Resource("App/UG/MenuStrings/CancelOpenPartition",
                    "Cancel Pa&rtition Opening");
                btCancelOpenPartition.Text += " (Ctrl+R)";
            }
        }

        /// <summary>
        /// Gets toolbar height
        /// </summary>
        /// <returns>Toolbar height</returns>
        public int GetToolbarHeight()
        {
            // Returns the strip's current height, or 54 when the strip reports a height of 0.
            int height = 54;
            if (ButtonStrip.Height != 0)
                return ButtonStrip.Height;
            return height;
        }

        /// <summary>
        /// Checks whether toolbar is visible
        /// </summary>
        public bool IsToolbarVisible()
        {
            // Reports the strip's Visible value.
            return ButtonStrip.Visible;
        }
        #endregion

        #region designer staff
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the image list, then lets the base class
            // dispose the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServiceButtons));
            this.ButtonImList = new System.Windows.Forms.ImageList(this.components);
            this.SaveFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.ButtonStrip = new System.Windows.Forms.ToolStrip();
            this.btOpenPartition = new System.Windows.Forms.ToolStripButton();
            this.btCancelOpenPartition = new System.Windows.Forms.ToolStripButton();
            this.btOpenFile = new System.Windows.Forms.ToolStripButton();
            this.btCancelOpenFile = new System.Windows.Forms.ToolStripButton();
            this.btSaveFile = new System.Windows.Forms.ToolStripButton();
            this.btCancelSaveFile = new System.Windows.Forms.ToolStripButton();
            this.ButtonStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonImList
            // 
            this.ButtonImList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ButtonImList.ImageStream")));
            this.ButtonImList.TransparentColor = System.Drawing.Color.Transparent;
            this.ButtonImList.Images.SetKeyName(0, "Open.ico");
            this.ButtonImList.Images.SetKeyName(1, "OpenC.ico");
            this.ButtonImList.Images.SetKeyName(2, "OpenD.ico");
            this.ButtonImList.Images.SetKeyName(3, "OpenPartition.ico");
            this.ButtonImList.Images.SetKeyName(4, "OpenPartitionC.ico");
            this.ButtonImList.Images.SetKeyName(5, "OpenPartitionD.ico");
            this.ButtonImList.Images.SetKeyName(6, "Save.ico");
            this.ButtonImList.Images.SetKeyName(7, "SaveC.ico");
            this.ButtonImList.Images.SetKeyName(8, "SaveD.ico");
            // 
            // ButtonStrip
            // 
            this.ButtonStrip.AutoSize = false;
            this.ButtonStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ButtonStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.ButtonStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btOpenPartition,
            this.btCancelOpenPartition,
            this.btOpenFile,
            this.btCancelOpenFile,
            this.btSaveFile,
            this.btCancelSaveFile});
            this.ButtonStrip.Location = new System.Drawing.Point(0, 0);
            this.ButtonStrip.Name = "ButtonStrip";
            this.ButtonStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ButtonStrip.Size = new System.Drawing.Size(805, 59);
            this.ButtonStrip.TabIndex = 0;
            this.ButtonStrip.Text = "toolStrip1";
            // 
            // btOpenPartition
            // 
            this.btOpenPartition.AutoSize = false;
            this.btOpenPartition.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btOpenPartition.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btOpenPartition.Name = "btOpenPartition";
            this.btOpenPartition.Size = new System.Drawing.Size(48, 48);
            this.btOpenPartition.Text = "toolStripButton5";
            this.btOpenPartition.Click += new System.EventHandler(this.btOpenPartition_Click);
            // 
            // btCancelOpenPartition
            // 
            this.btCancelOpenPartition.AutoSize = false;
            this.btCancelOpenPartition.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btCancelOpenPartition.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btCancelOpenPartition.Name = "btCancelOpenPartition";
            this.btCancelOpenPartition.Size = new System.Drawing.Size(48, 48);
            this.btCancelOpenPartition.Text = "toolStripButton6";
            this.btCancelOpenPartition.Click += new System.EventHandler(this.btCancelOpenPartition_Click);
            // 
            // btOpenFile
            // 
            this.btOpenFile.AutoSize = false;
            this.btOpenFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btOpenFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btOpenFile.Name = "btOpenFile";
            this.btOpenFile.Size = new System.Drawing.Size(48, 48);
            this.btOpenFile.Text = "Open File...";
            this.btOpenFile.Click += new System.EventHandler(this.OpenFile_Click);
            // 
            // btCancelOpenFile
            // 
            this.btCancelOpenFile.AutoSize = false;
            this.btCancelOpenFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btCancelOpenFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btCancelOpenFile.Name = "btCancelOpenFile";
            this.btCancelOpenFile.Size = new System.Drawing.Size(48, 48);
            this.btCancelOpenFile.Text = "toolStripButton3";
            this.btCancelOpenFile.Click += new System.EventHandler(this.btCancelOpenFile_Click);
            // 
            // btSaveFile
            // 
            this.btSaveFile.AutoSize = false;
            this.btSaveFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btSaveFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btSaveFile.Name = "btSaveFile";
            this.btSaveFile.Size = new System.Drawing.Size(48, 48);
            this.btSaveFile.Text = "toolStripButton2";
            this.btSaveFile.Click += new System.EventHandler(this.btSaveFile_Click);
            // 
            // btCancelSaveFile
            // 
            this.btCancelSaveFile.AutoSize = false;
            this.btCancelSaveFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btCancelSaveFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btCancelSaveFile.Name = "btCancelSaveFile";
            this.btCancelSaveFile.Size = new System.Drawing.Size(48, 48);
            this.btCancelSaveFile.Text = "toolStripButton4";
            this.btCancelSaveFile.Click += new System.EventHandler(this.btCancelSaveFile_Click);
            // 
            // ServiceButtons
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ButtonStrip);
            this.Name = "ServiceButtons";
            this.Size = new System.Drawing.Size(805, 59);
            this.ButtonStrip.ResumeLayout(false);
            this.ButtonStrip.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}

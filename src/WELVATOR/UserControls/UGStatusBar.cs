/*
 * Shows application status in a strip of labels and progress bars and reacts to commands that the
 * publisher sends through Notification. Status messages are kept in a list holding one entry per
 * priority. UpdateStatus picks the last entry that still has text and progress and shows it. Each
 * UI change is marshalled to the control's thread through BeginInvoke or Invoke when needed. A
 * ST_START timer command starts a single background TimeThread. That thread shows the elapsed
 * parse or save time every 200 ms until the publisher returns to ST_READY, then resets the shared
 * start times and flags so a later start begins a fresh thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using AsyncClient;
using AsyncClient.DataTypes.Full;
using AsyncClient.DataTypes.Enums;
using WELVATOR.ServiceClasses;
using AsyncClient.DataTypes;

namespace WELVATOR.UserControls
{
    public class UGStatusBar : UGContainer
    {
        #region controls
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base
        /// container finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private StatusStrip stStatusBar;
        private ToolStripStatusLabel stStatusText;
        private ToolStripProgressBar stProgressBar;
        private ToolStripStatusLabel stTimer;
        #region InitializeComponent
        /// <summary>
        /// Builds the strip in display order: status text, index label, index bar, progress bar,
        /// timer, selection count. The index label and index bar start hidden and take the status
        /// text's place only while indexing is shown. The status text springs to fill the remaining
        /// width.
        /// </summary>
        private void InitializeComponent()
        {
            this.stStatusBar = new System.Windows.Forms.StatusStrip();
            this.stStatusText = new System.Windows.Forms.ToolStripStatusLabel();
            this.stIndex = new System.Windows.Forms.ToolStripStatusLabel();
            this.stIndexProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.stProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.stTimer = new System.Windows.Forms.ToolStripStatusLabel();
            this.stSelected = new System.Windows.Forms.ToolStripStatusLabel();
            this.stStatusBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // stStatusBar
            // 
            this.stStatusBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stStatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stStatusText,
            this.stIndex,
            this.stIndexProgress,
            this.stProgressBar,
            this.stTimer,
            this.stSelected});
            this.stStatusBar.Location = new System.Drawing.Point(0, 0);
            this.stStatusBar.Name = "stStatusBar";
            this.stStatusBar.Size = new System.Drawing.Size(1336, 20);
            this.stStatusBar.TabIndex = 0;

            // 
            // stStatusText
            // 
            this.stStatusText.AutoSize = false;
            this.stStatusText.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)(System.Windows.Forms.ToolStripStatusLabelBorderSides.Right));
            this.stStatusText.Name = "stStatusText";
            this.stStatusText.Size = new System.Drawing.Size(391, 15);
            this.stStatusText.Spring = true;
            this.stStatusText.Text = "Status text";
            this.stStatusText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // stIndex
            // 
            this.stIndex.AutoSize = false;
            this.stIndex.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)(System.Windows.Forms.ToolStripStatusLabelBorderSides.Right));
            this.stIndex.Name = "stIndex";
            this.stIndex.Size = new System.Drawing.Size(386, 15);
            this.stIndex.Text = "Indexed:";
            this.stIndex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.stIndex.Visible = false;
            this.stIndex.MouseEnter += new System.EventHandler(this.stIndexed_MouseEnter);

            // 
            // stIndexProgress
            // 
            this.stIndexProgress.AutoSize = false;
            this.stIndexProgress.Name = "stIndexProgress";
            this.stIndexProgress.Size = new System.Drawing.Size(140, 14);
            this.stIndexProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.stIndexProgress.Visible = false;

            // 
            // stProgressBar
            // 
            this.stProgressBar.AutoSize = false;
            this.stProgressBar.Name = "stProgressBar";
            this.stProgressBar.Size = new System.Drawing.Size(140, 14);
            
            // 
            // stTimer
            // 
            this.stTimer.AutoSize = false;
            this.stTimer.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)(System.Windows.Forms.ToolStripStatusLabelBorderSides.Right));
            this.stTimer.Name = "stTimer";
            this.stTimer.Size = new System.Drawing.Size(70, 15);
            this.stTimer.Text = "00:00:00";

            
            // 
            // stSelected
            // 
            this.stSelected.AutoSize = false;
            this.stSelected.Name = "stSelected";
            this.stSelected.Size = new System.Drawing.Size(190, 15);
            this.stSelected.Text = "Selected:";
            this.stSelected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // UGStatusBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.stStatusBar);
            this.DoubleBuffered = true;
            this.Name = "UGStatusBar";
            this.Size = new System.Drawing.Size(1336, 20);
            this.stStatusBar.ResumeLayout(false);
            this.stStatusBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
        /// <summary>
        /// DateTime.MinValue means the timer for that phase has not started. ST_START sets a value
        /// only while it is still MinValue, and TimeThread resets both on exit.
        /// </summary>
        private DateTime m_parse_start = DateTime.MinValue;
        private DateTime m_save_start = DateTime.MinValue;
        string tool_tip_text = "";

        /// <summary>
        /// Holds one entry per priority, in ascending order of display precedence. It is guarded by
        /// locking the list itself, because publisher threads and the UI thread both use it.
        /// </summary>
        List<UGStatusInfo> m_statuses = new List<UGStatusInfo>();
        /// <summary>
        /// The container name is set before anything else because ClearCtrl compares against it.
        /// ClearStatusBar runs after InitializeComponent because it touches the created controls.
        /// </summary>
        public UGStatusBar()
        {
            mContainerName = "UGStatusBar";
            InitializeComponent();
            ClearStatusBar();
        }
        /// <summary>
        /// Subscribes to index progress so OnChangedIndex runs whenever the publisher reports
        /// indexing.
        /// </summary>
        protected override void InitDelegates()
        {
            mPublisher.ChangedIndex += this.OnChangedIndex;
        }
        #region queries handling
        /// <summary>
        /// Stores the message as tooltip text and forwards it as a service message on the UI
        /// thread. It returns SS_ACCEPT at once, without waiting for the UI update.
        /// </summary>
        protected QueryState OnCorruptionChanged(Corruption data)
        {
            EmptyDel empty_del = delegate() 
            {
                tool_tip_text = data.Msg;
                mPublisher.Notify(UGCommand.SetServiceMessageText, data);
            };
            if (this.InvokeRequired) { this.BeginInvoke(empty_del); }
            else empty_del();

            return QueryState.SS_ACCEPT;
        }

        #endregion
        /// <summary>
        /// Rebuilds the stack with a "ready" entry for each known priority. MP_TOPLEVEL is added
        /// last so the backward scan in UpdateStatus prefers it over the others.
        /// </summary>
        public void ClearStatusStack()
        {
            lock (m_statuses)
            {
            m_statuses.Clear();
            m_statuses.Add(ConstructEmptyStackEntry(StatusMessagePriority.MP_NORMAL));
            m_statuses.Add(ConstructEmptyStackEntry(StatusMessagePriority.MP_PARSE));
            m_statuses.Add(ConstructEmptyStackEntry(StatusMessagePriority.MP_RECOVER));
            m_statuses.Add(ConstructEmptyStackEntry(StatusMessagePriority.MP_GETITEMS));
            m_statuses.Add(ConstructEmptyStackEntry(StatusMessagePriority.MP_TOPLEVEL));
            }
        }
        private UGStatusInfo ConstructEmptyStackEntry(StatusMessagePriority priority)
        {
            UGStatusInfo si = new UGStatusInfo(){priority = priority, text = UGStrings.ReadyText};
            return si;
        }
        /// <summary>
        /// Resets every visible part to its idle look, with a zero selection count and a hidden
        /// bar, timer and count. It then rebuilds the status stack so stale messages cannot
        /// reappear.
        /// </summary>
        private void ClearStatusBar()
        {
            stStatusText.Text = UGStrings.ReadyText;

            stStatusText.BorderSides = ToolStripStatusLabelBorderSides.None;

            stProgressBar.Visible = false;
            stProgressBar.Minimum = 0;
            stProgressBar.Value = 0;
            stTimer.Visible = false;
            stSelected.Visible = false;
            stSelected.Text = String.Format(UGStrings.CntMask, 0, 0);

            ClearStatusStack();
        }
        /// <summary>
        /// Returns the stored entry for the priority. If none exists, it appends a ready entry at
        /// the end, which makes an unknown priority win the backward scan in UpdateStatus. Callers
        /// need to hold the list lock.
        /// </summary>
        private UGStatusInfo GetStatusInfoByPriority(StatusMessagePriority priority)
        {
            foreach (UGStatusInfo si in m_statuses)
                if (si.priority == priority)
                    return si;

            //if still not found, add the record with requested priority
            m_statuses.Add(ConstructEmptyStackEntry(priority));
            return m_statuses[m_statuses.Count - 1];
        }
        /// <summary>
        /// Replaces every entry with that priority. It does nothing if none exists, which is why
        /// AddStackMessage looks the entry up first.
        /// </summary>
        private void SetStatusInfoByPriority(StatusMessagePriority priority, UGStatusInfo info)
        {
            for (int i = 0; i < m_statuses.Count; ++i)
            {
                if (m_statuses[i].priority == priority)
                {
                    m_statuses[i] = info;
                }
            }
        }
        /// <summary>
        /// Replaces the entry for the message's priority. When the old entry had progress_range -2,
        /// that marker is copied onto the incoming object, so only percentage progress is kept and
        /// the range is not.
        /// </summary>
        private void AddStackMessage(UGStatusInfo info)
        {
            lock (m_statuses)
            {
            UGStatusInfo tmpinfo = GetStatusInfoByPriority(info.priority);

            int tmpprogressrange = tmpinfo.progress_range;
            tmpinfo = info;

            if (tmpprogressrange == -2) //save only progress percentage, not range
            {
                tmpinfo.progress_range = tmpprogressrange;
            }
            SetStatusInfoByPriority(info.priority, tmpinfo);
            }
        }
        /// <summary>
        /// Advances the MP_GETITEMS counter in place on the stored entry. For example, with range 3
        /// and value 1, the value becomes 2, which is still below 3, so the display refreshes. At
        /// value 2 the next step gives 3 and the status is reset through SetStatus with empty text
        /// and -1 values. A negative range means stepping is ignored.
        /// </summary>
        private void StepPriorityMessage(StatusMessagePriority priority)
        {
            UGStatusInfo tmpinfo = GetStatusInfoByPriority(priority);
            if (tmpinfo.progress_range >= 0)
            {
                tmpinfo.progress_value++;
                if (tmpinfo.progress_value < tmpinfo.progress_range)
                {
                    EmptyDel empty_del = delegate()
                    {
                        UpdateStatus();
                    };
                    if (this.InvokeRequired) { this.BeginInvoke(empty_del); }
                    else empty_del();
                }
                else 
                { 
                    mPublisher.SetStatus(StatusMessagePriority.MP_GETITEMS, "", -1, -1); 
                }
            }
        }
        /// <summary>
        /// The border on the status text is shown only once a status has been displayed;
        /// ClearStatusBar removes it.
        /// </summary>
        private void UpdateStatus()
        {
            if (stStatusText.BorderSides != ToolStripStatusLabelBorderSides.Right)
            {
                stStatusText.BorderSides = ToolStripStatusLabelBorderSides.Right;
            }

            UGStatusInfo si = null;
            lock (m_statuses)
            {
            // Scans from the end so the highest-precedence entry wins. Entries with progress_value
            // -1 or empty text are skipped. If none qualifies, a ready message is shown.
            for (int i = m_statuses.Count - 1; i >= 0; --i)
            {
                if (m_statuses[i].progress_value != -1 && m_statuses[i].text.Length > 0)
                {
                    si = m_statuses[i];
                    break;
                }
            }
            }
            if (si == null)
            {
                si = ConstructEmptyStackEntry(StatusMessagePriority.MP_NORMAL);
            }

            if (si.progress_range != -1)
            {
                // The bar is made visible only while the main form's page 0 is active. A range of
                // -1 hides it.
                if (!this.stProgressBar.Visible && mPublisher.GetMainForm().GetActivePageIndex() == 0)
                {
                    this.stProgressBar.Visible = true;
                }
            }
            else
            {
                if (this.stProgressBar.Visible)
                {
                    this.stProgressBar.Visible = false;
                }
            }


            string tmp = si.text;
            stStatusText.Text = tmp;
            // A range of -3 marks indeterminate progress, so the bar's value and maximum are left
            // as they are.
            if (si.progress_range == -3)    //indeterminate
            {
                //nothing to do
            }
            else if (si.progress_value != -1)
            {
                if (si.progress_range != -1)
                {
                    // Sets the maximum before the value so that a value up to the new range passes
                    // the bounds check. A value outside Minimum..Maximum is skipped rather than
                    // assigned.
                    if (stProgressBar.Maximum != si.progress_range && si.progress_range >= 0)
                    {
                        stProgressBar.Maximum = si.progress_range;
                    }
                    if (stProgressBar.Value != si.progress_value && si.progress_value >= stProgressBar.Minimum
                        && si.progress_value <= stProgressBar.Maximum)
                    {
                        stProgressBar.Value = si.progress_value;
                    }
                }
            }
            else
            {
                // A progress value of -1 means the message has no progress, so the bar is hidden.
                stProgressBar.Visible = false;
            }
        }
        /// <summary>
        /// Dispatches publisher commands. Branches that touch controls wrap the work in a delegate
        /// so it runs on the UI thread. Commands not handled here go to the base container.
        /// </summary>
        public override void Notification(UGCommand command, object obj)
        {
            switch (command)
            {
                case UGCommand.ClearCtrl:
                    {
                        EmptyDel empty_del = delegate()
                        {
                            ClearStatusBar();
                            if (obj != null)
                            {
                                String str_name = obj as String;
                                // Only the name "~" followed by this container's name, for example
                                // "~UGStatusBar", brings back the timer and the selection count
                                // after clearing.
                                if (str_name == ("~" + mContainerName))
                                {
                                    stTimer.Visible = true;
                                    stSelected.Visible = true;
                                }
                            }
                        };
                        if (this.InvokeRequired) { this.BeginInvoke(empty_del); }
                        else empty_del();
                    }
                    break;
                case UGCommand.FillCheckedElementsCount:
                    {
                        EmptyDel empty_del = delegate()
                        {
                            CheckedElementsCnt cec = (CheckedElementsCnt)obj;
                            string mask = "";
                            // Silent mode uses its own format string for the checked node and item
                            // counts.
                            if (!mPublisher.is_silent_mode)
                                mask = UGStrings.CntMask;
                            else
                                mask = UGStrings.SilentCntMask;

                            stSelected.Visible = true;
                            stSelected.Text = string.Format(mask, cec.checked_nodes, cec.checked_itemes);
                        };
                        if (this.InvokeRequired) { this.BeginInvoke(empty_del); }
                        else empty_del();
                    }
                    break;
                case UGCommand.DspchNotifyGot:
                    // After initialization or parsing, the stack is reset to "ready". The delegate
                    // sleeps 200 ms on the UI thread before hiding the bar.
                    if (((Notify)obj).Code == NotifyCode.INITIALED || ((Notify)obj).Code == NotifyCode.PARSED)
                    {
                        EmptyDel empty_del = delegate()
                        {
                            ClearStatusStack();
                            mPublisher.SetStatus(StatusMessagePriority.MP_NORMAL, UGStrings.ReadyText, -1, -1);
                            System.Threading.Thread.Sleep(200);
                            if (stProgressBar.Visible) { stProgressBar.Visible = false; }
                        };
                        if (this.InvokeRequired) { this.BeginInvoke(empty_del); }
                        else empty_del();
                    }
                    break;
                case UGCommand.SetStatus:
                    UGStatusInfo si = (UGStatusInfo)obj;
                    // A GETITEMS message with range -4 is a step request, not a new message, so it
                    // only advances the stored counter.
                    if (si.priority == StatusMessagePriority.MP_GETITEMS && si.progress_range == -4)
                    {
                        StepPriorityMessage(StatusMessagePriority.MP_GETITEMS);
                    }
                    else
                    {
                        // The stack is updated on the calling thread under the list lock, and only
                        // the redraw is marshalled to the UI thread.
                        AddStackMessage(si);
                        EmptyDel empty_del = delegate()
                        {
                            UpdateStatus();
                        };
                        if (this.InvokeRequired) { this.BeginInvoke(empty_del); }
                        else empty_del();
                    }

                    break;
                case UGCommand.SendTimerInfo:
                    TimerStateInfo tsi = (TimerStateInfo)obj;
                    switch (tsi)
                    {
                        case TimerStateInfo.ST_START:
                            {
                                EmptyDel empty_del = delegate()
                                {
                                    if (!stProgressBar.Visible) { stProgressBar.Visible = true; }
                                    if (!stTimer.Visible) { stTimer.Visible = true; }
                                    if (!stSelected.Visible) { stSelected.Visible = true; }
                                };
                                if (this.InvokeRequired) { this.BeginInvoke(empty_del); }
                                else empty_del();

                                // Locking this object pairs with the reset at the end of
                                // TimeThread. Start times are recorded and the thread flag is
                                // checked and set as one step, so two starts cannot launch two
                                // timer threads.
                                lock (this)
                                {
                                    if (mPublisher.current_state == State.ST_PARSING
                                        && m_parse_start == DateTime.MinValue)
                                        m_parse_start = DateTime.Now;
                                    if ((mPublisher.current_state == State.ST_SAVING || mPublisher.current_state == State.ST_PARSINGSAVING)
                                        && m_save_start == DateTime.MinValue)
                                        m_save_start = DateTime.Now;

                                    if (!m_timer_thread_started)
                                    {
                                        MethodInvoker mi = delegate()
                                        {
                                            stProgressBar.Value = 0;
                                            stTimer.Visible = true;
                                        };
                                        // Invoke runs synchronously here, so the bar is reset and
                                        // the timer shown before the thread begins writing times.
                                        if (this.InvokeRequired) { this.Invoke(mi); }
                                        else mi();

                                        m_timer_thread_started = true;
                                        Thread timeThread_th = new Thread(TimeThread);
                                        timeThread_th.Name = "TimeThread";
                                        timeThread_th.Start();
                                    }
                                }
                            }
                            break;
                        // Toggles pausing. When going from running to paused, the bar is hidden
                        // because the old flag was false. When resuming, it is shown again. In
                        // ST_READY it is always hidden.
                        case TimerStateInfo.ST_PAUSE:
                            if (mPublisher.current_state == State.ST_READY)
                            {
                                stProgressBar.Visible = false;
                            }
                            else
                            {
                                stProgressBar.Visible = pause_timer;
                            }
                            pause_timer = !pause_timer;

                            break;
                        default: break;
                    }
                    break;
                case UGCommand.SetStatusText:
                    {
                        String str_text = (String)obj;
                        stStatusText.Text = str_text;
                    }
                    break;
                // Only records whether the file was reopened or opened normally; this class reads
                // LowLevel nowhere else.
                case UGCommand.ReOpenFile:
                    LowLevel = true;
                    break;
                case UGCommand.OpenFile:
                    LowLevel = false;
                    break;
                default:
                    base.Notification(command, obj);
                    break;
            }
        }
        private bool m_timer_thread_started = false;
        private bool pause_timer = false;
        private bool LowLevel = false;
        /// <summary>
        /// Runs while work is in progress, or while silent mode is recovering. It polls every 200
        /// ms and formats the elapsed time as hh:mm:ss from the TimeSpan's Hours, Minutes and
        /// Seconds components.
        /// </summary>
        private void TimeThread()
        {
            m_timer_thread_started = true;  // get work only one instance of this thread
            pause_timer = false;

            DateTime current;
            DateTime selected_shown = DateTime.Now;
            DateTime previous = DateTime.Now;
            DateTime previous_save = DateTime.Now;
            while (mPublisher.current_state != State.ST_READY || mPublisher.is_silent_mode && mPublisher.is_silent_recovering)
            {
                EmptyDel _empty_del = null;
                {
                    current = DateTime.Now;
                    TimeSpan ts = TimeSpan.MinValue;
                    if (!mPublisher.is_silent_mode)
                    {
                        if (mPublisher.current_state == State.ST_PARSING 
                            || mPublisher.current_state == State.ST_PARSINGSAVING)
                        {
                            if (m_parse_start != DateTime.MinValue)
                            {
                                // While paused, the start is pushed forward by the tick's length
                                // so the shown time freezes. For example, a start of 10:00:00
                                // moved by 200 ms per tick keeps current minus start constant. A
                                // start later than now is clamped to avoid a negative span.
                                if (pause_timer) { m_parse_start += (current - previous); }
                                if (m_parse_start > current) { m_parse_start = current; }

                                ts = current - m_parse_start;
                                previous = current;
                            }
                        }
                        // Entering one phase clears the other phase's start, so returning to it
                        // restarts that timer from zero.
                        if (mPublisher.current_state == State.ST_SAVING)
                            m_parse_start = DateTime.MinValue;
                        if (mPublisher.current_state == State.ST_PARSING)
                            m_save_start = DateTime.MinValue;

                        if ((mPublisher.current_state == State.ST_SAVING || mPublisher.current_state == State.ST_PARSINGSAVING) 
                            && m_save_start != DateTime.MinValue)
                        {
                            if (pause_timer) { m_save_start += (current - previous_save); }
                            if (m_save_start > current) { m_save_start = current; }

                            ts = current - m_save_start;
                            previous_save = current;
                        }
                    }
                    else
                    {
                        // In silent mode the time counts from when this thread started, not from a
                        // phase start.
                        ts = current - selected_shown;
                    }

                    if (!pause_timer)
                    {
                        _empty_del = delegate()
                        {
                            stTimer.Text =
                                String.Format("{0:d2}:{1:d2}:{2:d2}", ts.Hours, ts.Minutes, ts.Seconds);
                        };
                        if (this.InvokeRequired) { this.BeginInvoke(_empty_del); }
                        else _empty_del();
                    }
                }
                Thread.Sleep(200);
            }
            // Clears the shared flags and start times under the same lock used by ST_START, so the
            // next start records new times and launches a new thread.
            lock (this)
            {
                m_timer_thread_started = false;
                m_save_start = DateTime.MinValue;
                m_parse_start = DateTime.MinValue;
                pause_timer = false;
            }
        }

        private void stCorrLinks_MouseEnter(object sender, EventArgs e)
        {
            mPublisher.Notify(UGCommand.ShowCtrl, "UGMessageControl");
        }

        private ToolStripStatusLabel stSelected;
        private ToolStripStatusLabel stIndex;
        private ToolStripProgressBar stIndexProgress;
        private void stIndexed_MouseEnter(object sender, EventArgs e)
        {
            mPublisher.Notify(UGCommand.ShowCtrl, "UGMessageControl");
        }
        /// <summary>
        /// Hides the main progress bar and the message control. The index widgets replace the
        /// status text only while indexing is partway, with a value neither 0 nor the maximum.
        /// </summary>
        public void ShowIndexInfo()
        {
            stProgressBar.Visible = false;
            mPublisher.Notify(UGCommand.HideCtrl, "UGMessageControl");
            mPublisher.Notify(UGCommand.SetShowCorruption, false);
            if (stIndexProgress.Value != 0 && stIndexProgress.Value != stIndexProgress.Maximum)
            {
                stStatusText.Visible = false;
                stIndex.Visible = true;
                stIndexProgress.Visible = true;
            }
        }
        /// <summary>
        /// Switches the message area back to corruption links and restores the status text in place
        /// of the index widgets.
        /// </summary>
        public void ShowCorrLinks()
        {
            mPublisher.Notify(UGCommand.HideCtrl, "UGMessageControl");
            mPublisher.Notify(UGCommand.SetShowCorruption, true);
            stIndex.Visible = false;
            stStatusText.Visible = true;
            stIndexProgress.Visible = false;
        }
        /// <summary>
        /// Publishes the counts as an indexing message, then updates the widgets synchronously with
        /// Invoke. The percentage is indexed/total*100, for example 50 of 200 gives 25. A total of
        /// 0 skips the update, avoiding a division by zero. The widgets appear only on page 1 and
        /// are hidden again once indexed equals total.
        /// </summary>
        public QueryState OnChangedIndex(int indexLeft, ulong total, ulong indexed, string text)
        {
            Corruption indexMessage = new Corruption();
            indexMessage.Caption = "Indexing";
            indexMessage.Msg = String.Format("Indexed messages: {0}<br>Scanned messages: {1}", indexed, total);
            mPublisher.Notify(UGCommand.SetIndexedMessage, indexMessage);
            MethodInvoker mi = delegate()
            {
                if (total != 0)
                {
                    stIndex.Text = UGStrings.IndexingStatus;
                    stIndexProgress.Value = (int)((double)indexed / (double)total * 100);
                    if (mPublisher.GetMainForm().GetActivePageIndex() == 1)
                    {
                        stIndex.Visible = true;
                        stStatusText.Visible = false;
                        stIndexProgress.Visible = true;
                    }
                    if (indexed == total)
                    {
                        stIndex.Visible = false;
                        stStatusText.Visible = true;
                        stIndexProgress.Visible = false;
                    }
                }
            };
            this.Invoke(mi);
            return QueryState.SS_ACCEPT;
        }
    }
}

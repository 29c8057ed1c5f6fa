/*
 * A search pane that gathers criteria (words, excluded words, sender, recipient, subject,
 * attachment flag, date range and folder scope) into one reusable FindQuery and runs the search on
 * a background thread. Hits go into an embedded HTML results control, which handles paging,
 * sorting and mark-all. The Start click validates input, rebuilds the query and calls the
 * publisher's StartSearch. The StartedSearch event, subscribed in InitDelegates, then hands over a
 * Searcher, and OnStartedSearch launches the worker thread. The worker streams results into the
 * HTML control and calls EndSearch. A later SearchFinished notification is marshalled to the UI
 * thread, where OnSearchFinish resets the pane. SearchThread, _stopSearchFlag and _totalFound are
 * shared between the UI thread and the worker, and index progress from OnChangedIndex decides
 * whether a search first asks the user and whether stopping also stops indexing.
 */
namespace WELVATOR.UserControls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;
    using AsyncClient;
    using AsyncClient.DataTypes;
    using AsyncClient.DataTypes.Enums;
    using AsyncClient.DataTypes.Full;
    using AsyncClient.SearchSystem;
    using WELVATOR.SynoLin;
    using WELVATOR.UserForms;
    using Control = AsyncClient.DataTypes.Full.Control;

    public class UGSearchControl : UGContainer
    {
        /// <summary>
        /// Used both to render picker values into the masked text boxes and to parse that text back
        /// in AddSearchDateField, so changing it changes both sides together.
        /// </summary>
        private const string DateFormat = "dd.MM.yyyy";
        /// <summary>
        /// Set by OnStartedSearch just before the worker starts; the worker copies it into a local
        /// on entry.
        /// </summary>
        private global::AsyncClient.SearchSystem.Searcher _searcher = null;
        /// <summary>
        /// Non-null while a worker runs. The worker compares itself with this field, so a worker
        /// abandoned by StopSearch (field nulled) or replaced by a newer start stops adding results
        /// and skips EndSearch.
        /// </summary>
        private Thread SearchThread;
        /// <summary>
        /// Volatile so the worker loop sees the stop request written by the UI thread without
        /// caching it.
        /// </summary>
        private volatile bool _stopSearchFlag;
        /// <summary>
        /// Reset and incremented on the worker, then read on the UI thread to decide whether to
        /// show the empty-results page.
        /// </summary>
        private int _totalFound;
        private bool _markAll;
        /// <summary>
        /// The same instance is reused for every search. FindFields is rebuilt on each Start click,
        /// FindIn comes from SetSelectedNodes, and the object itself is passed to the worker
        /// thread.
        /// </summary>
        private readonly FindQuery _searchQuery = new FindQuery();
        /// <summary>
        /// Filled by OnChangedIndex; when Indexed is below Total, indexing is unfinished.
        /// </summary>
        private readonly IndexInfo _searchIndexInfo = new IndexInfo();
        private IContainer components;
        private SplitContainer splitContainer1;
        private Button bStartSearch;
        private Button bSearchIn;
        private CheckBox cbHasAttach;
        private TextBox tHasWords;
        private TextBox tSubject;
        private TextBox tTo;
        private TextBox tFrom;
        private TextBox tDoesntHave;
        private TextBox tSearchIn;
        private Label lDoesntHave;
        private Label lHasWords;
        private Label lTo;
        private Label lDateTo;
        private Label lDateRange;
        private Label lSubject;
        private Label lFrom;
        private Panel panel1;
        private UGSearchHtmlControl ugSearchHtmlControl1;
        private UGMessageControl ugMessageControl1;
        private DateTimePicker dtTo;
        private DateTimePicker dtFrom;
        private Panel panel2;
        private ComboBox cbSort;
        private CheckBox cbShowAll;
        private CheckBox cbMarkAll;
        private Button bSort;
        private ImageList ilSort;
        private Label lCurrentItems;

        private LinkLabel linkNext;
        private LinkLabel linkPrevoius;
        private ToolTip bSortToolTip;

        private MaskedTextBox tDateTo;
        private MaskedTextBox tDateFrom;

        public UGSearchControl()
        {
            InitializeComponent();

            // Pins the message strip to the bottom edge, one pixel past the left side and two past
            // the right. With the designer size 914x452 and height 94 it lands at y = 452 - 94 =
            // 358.
            ugMessageControl1.Location = new Point(-1, Height - ugMessageControl1.Height);
            ugMessageControl1.Size = new Size(Width + 3, 94);

            mContainerName = "UGSearchControl";
            ugSearchHtmlControl1.PageChanged += ugSearchHtmlControl1_PageChanged;

            bSortToolTip.SetToolTip(bSort, UGStrings.SortDescHint);

            // Only the pickers push text into the masked boxes, never the reverse, so whatever is
            // typed in the boxes is what gets searched.
            dtFrom.ValueChanged += dtFrom_ValueChanged;
            dtTo.ValueChanged += dtTo_ValueChanged;
        }

        private void dtTo_ValueChanged(object sender, EventArgs e)
        {
            tDateTo.Text = dtTo.Value.ToString(DateFormat);
        }

        private void dtFrom_ValueChanged(object sender, EventArgs e)
        {
            tDateFrom.Text = dtFrom.Value.ToString(DateFormat);
        }

        private void ugSearchHtmlControl1_PageChanged(int currentPage)
        {
            // The whole result toolbar is shown only when the HTML control holds at least one real
            // item.
            bool sorting_possible = ugSearchHtmlControl1.RealItemCount != 0;
            linkNext.Visible = linkPrevoius.Visible = lCurrentItems.Visible = cbSort.Visible =
                cbShowAll.Visible = bSort.Visible = cbMarkAll.Visible = sorting_possible;

            // Show All needs more than one page; the two link states set here are then refined by
            // page position below.
            cbShowAll.Enabled = linkNext.Enabled = linkPrevoius.Enabled = ugSearchHtmlControl1.PageCount > 1;

            // Pages hold 30 items. For zero-based page 2 the range is 61 to 90, and with 75 items
            // the upper bound is capped, giving 61 to 75.
            int iFirst = ( currentPage * 30 ) + 1;
            int iLast = iFirst + 30 - 1;
            if ( iLast > ugSearchHtmlControl1.RealItemCount )
            {
                iLast = ugSearchHtmlControl1.RealItemCount;
            }
            // With a single page (PageCount 1, page 0) both links end up disabled.
            linkPrevoius.Enabled = !( currentPage == 0 );
            linkNext.Enabled = !( currentPage == ( ugSearchHtmlControl1.PageCount - 1 ) );
            lCurrentItems.Text = String.Format( UGStrings.SearchMatchesMask, iFirst, iLast, ugSearchHtmlControl1.RealItemCount );
        }

        #region [UGContainer]

        protected override void InitDelegates()
        {
            mPublisher.StartedSearch += OnStartedSearch;
            mPublisher.ChangedIndex += OnChangedIndex;
        }


        /// <summary>
        /// This function is used by current container to notify controls that it contains of.
        /// </summary>
        /// <param name="command">Notification command.</param>
        /// <param name="obj">Instance of the object acting as argument. Not used generally</param>
        public override void Notification(UGCommand command, object obj)
        {
            // Every command is forwarded to both child controls before this container reacts to
            // it.
            ugSearchHtmlControl1.Notification(command, obj);
            ugMessageControl1.Notification(command, obj);

            switch (command)
            {
                case UGCommand.SearchFinished:
                    // SearchFinished can arrive from a non-UI thread, so the reset is marshalled
                    // with Invoke when required.
                    MethodInvoker invoker = new MethodInvoker(OnSearchFinish);
                    if (InvokeRequired)
                    {
                        Invoke(invoker);
                    }
                    else
                    {
                        invoker();
                    }

                    break;
                case UGCommand.ClearSearchPane:
                    // Reading Handle forces the window handle to exist; Invoke throws on a control
                    // without one, for example a pane that was never shown.
                    _ = Handle;

                    // The reset runs synchronously on the UI thread and clears both query lists,
                    // so the next search starts from the whole-database scope text and empty
                    // criteria.
                    Invoke((MethodInvoker)(() =>
                        {
                            mPublisher.GetMainForm().HideSearchTab();
                            bStartSearch.Text = UGStrings.bStartSearchText;

                            _searchQuery.FindFields.Clear();
                            _searchQuery.FindIn.Clear();

                            tSearchIn.Text = UGStrings.EntireDbText;
                            tHasWords.Text = "";
                            tDoesntHave.Text = "";
                            tFrom.Text = "";
                            tTo.Text = "";
                            tSubject.Text = "";
                            tDateFrom.Text = "";
                            tDateTo.Text = "";
                            cbHasAttach.Checked = false;

                            ProcessButtons();

                            ugSearchHtmlControl1.ClearPages();
                        }));
                    break;
                default:
                    base.Notification(command, obj);
                    break;
            }
        }

        #endregion

        // Start search and stop from thread

        #region [Search methods]

        private void bStartSearch_Click( object sender, EventArgs e )
        {
            // The Start button doubles as Stop while a worker thread exists or the HTML control
            // still reports running.
            if ((SearchThread != null) || (ugSearchHtmlControl1.IsRunning))
            {
                StopSearch();
                return;
            }

            // Indexing is unfinished, so the user is asked first; a return value of 1 abandons the
            // start.
            if (_searchIndexInfo.Indexed < _searchIndexInfo.Total)
            {
                string productName = mPublisher.GetProductName();

                UserForm form = mPublisher.ConstructYesNoForm( UGStrings.IndexingInProgress, GuiCommand.INVALID, GuiCommand.INVALID );
                int retval = mPublisher.ShowForm( form, null, productName, SystemIcons.Question, false, true );

                if ( retval == 1 )
                {
                    return;
                }
            }

            // FindFields is rebuilt from scratch. Empty boxes return NotAdded and add nothing, so
            // only filled criteria reach the query, and the attachment box contributes "1" only
            // when checked.
            _searchQuery.FindFields.Clear();
            AddSearchField( ref _searchQuery.FindFields, SearchField.HasWords );
            AddSearchField( ref _searchQuery.FindFields, SearchField.DoesntHaveWords );
            AddSearchField( ref _searchQuery.FindFields, SearchField.From );
            AddSearchField( ref _searchQuery.FindFields, SearchField.To );
            AddSearchField( ref _searchQuery.FindFields, SearchField.Subject );
            AddSearchField( ref _searchQuery.FindFields, SearchField.HasAttach );

            // NotAdded with non-empty text means the date failed to parse, so the search is
            // refused. An empty date box passes at this point.
            AsfResult sasf_result = AddSearchDateField( ref _searchQuery.FindFields, SearchField.DateFrom );
            if ( ( sasf_result != AsfResult.Added ) && ( !String.IsNullOrEmpty( GetSearchFieldText( SearchField.DateFrom ) ) ) )
            {
                ShowInvalidFormatBox();

                return;
            }

            sasf_result = AddSearchDateField( ref _searchQuery.FindFields, SearchField.DateTo );
            if ( ( sasf_result != AsfResult.Added ) && ( !String.IsNullOrEmpty( GetSearchFieldText( SearchField.DateTo ) ) ) )
            {
                ShowInvalidFormatBox();

                return;
            }

            // Counts the empty date boxes. Both empty (2) or both filled (0) pass. Exactly one
            // empty means half a range and is rejected: for example From filled and To empty gives
            // 1, which shows the message.
            int counter = 0;

            if ( String.IsNullOrEmpty( GetSearchFieldText( SearchField.DateTo ) ) )
            {
                ++counter;
            }

            if ( String.IsNullOrEmpty( GetSearchFieldText( SearchField.DateFrom ) ) )
            {
                ++counter;
            }

            if ( counter == 1 )
            {
                ShowInvalidFormatBox();

                return;
            }

            // Old results are cleared and the running state is set before ProcessButtons, so that
            // call sees a running search and disables the inputs.
            ugSearchHtmlControl1.ClearPages();
            ugSearchHtmlControl1.SetRunning();
            bStartSearch.Text = UGStrings.bStopSearchText;

            InitSorting();

            ProcessButtons();

            ugSearchHtmlControl1.SetRunning();
            // No search runs yet at this point; the Searcher arrives later through
            // OnStartedSearch, which starts the worker.
            mPublisher.StartSearch();
        }

        /// <summary>
        /// The combo items must be added in the order of the nested SortType values (date at 0,
        /// match at 1), because bSort_Click compares SelectedIndex against that enum.
        /// </summary>
        private void InitSorting()
        {
            cbSort.Items.Clear();
            cbSort.Items.Add( UGStrings.SortByDate );
            cbSort.Items.Add( UGStrings.SortByMatch );
            cbSort.SelectedIndex = 0;
        }

        // AsyncLib is calling this
        private QueryState OnStartedSearch(Searcher searcher)
        {
            MethodInvoker invoker = () =>
                {
                };

            if (InvokeRequired)
            {
                Invoke( invoker );
            }
            else
            {
                invoker();
            }

            // The searcher is stored before the thread starts, so ThreadProcSearch reads a set
            // value. The flag is cleared so a previous stop does not end the new run.
            _searcher = searcher;
            _stopSearchFlag = false;
            SearchThread = new Thread(ThreadProcSearch);
            SearchThread.Name = "SearchThread";
            SearchThread.Start(_searchQuery);
            return QueryState.QueryStateExit;
        }

        private void ThreadProcSearch(object searchQuery)
        {
            // A local copy keeps this run on its own searcher even if a later start replaces
            // _searcher.
            Searcher searcher = _searcher;
            _totalFound = 0;

            FindQuery findQuery = (FindQuery)searchQuery;
            searcher.DoSearch(findQuery);

            ObjectInfo objInfo = null;
            int range = 0;

            // After a stop or a newer start the loop keeps pulling values but skips them, so the
            // searcher is still drained to the end.
            while(searcher.GetNextSearchValue(ref objInfo))
            {
                if (_stopSearchFlag || SearchThread != Thread.CurrentThread)
                {
                    continue;
                }

                // Range is the 1-based position of the hit in arrival order: the first result gets
                // 1, the second 2.
                range++;
                _totalFound++;
                SearchItemID searchItemID = new SearchItemID();
                searchItemID.Range = range;
                searchItemID.ObjInfo = objInfo;
                // The hit is registered with the results view first; then the publisher is asked
                // to fetch the item's details.
                ugSearchHtmlControl1.AddSearchItemId( searchItemID );
                mPublisher.GetSearchItem( objInfo );

            }

            // Only the current worker ends the search, because StopSearch has already called
            // EndSearch after nulling SearchThread.
            if (SearchThread == Thread.CurrentThread)
            {
                mPublisher.EndSearch();
            }
        }

        /// <summary>
        /// Error when the field has no name mapping, NotAdded when its text is empty, Added after
        /// appending one FindField.
        /// </summary>
        private AsfResult AddSearchField(ref List<FindField> fieldList, SearchField field)
        {
            string searchFieldName = GetSearchFieldName(field);
            string searchFieldText = GetSearchFieldText(field);

            if (String.IsNullOrEmpty(searchFieldName))
            {
                return AsfResult.Error;
            }

            if (String.IsNullOrEmpty(searchFieldText))
            {
                return AsfResult.NotAdded;
            }

            FindField item = new FindField();
            item.FieldName = searchFieldName;
            item.FindString = searchFieldText;
            fieldList.Add(item);

            return AsfResult.Added;
        }

        /// <summary>
        /// Same result codes as AddSearchField, except that unparseable text also yields NotAdded;
        /// callers tell this apart from empty by reading the text again. A parsed date is sent as
        /// zero-padded year (4 digits), month (2) and day (2) joined year first.
        /// </summary>
        private AsfResult AddSearchDateField(ref List<FindField> fieldList, SearchField field)
        {
            string searchFieldName = GetSearchFieldName(field);
            string searchFieldText = GetSearchFieldText(field);

            if (String.IsNullOrEmpty(searchFieldName))
            {
                return AsfResult.Error;
            }

            if (String.IsNullOrEmpty(searchFieldText))
            {
                return AsfResult.NotAdded;
            }

            DateTime dt;

            bool bParsed = DateTime.TryParseExact(searchFieldText, DateFormat, new DateTimeFormatInfo(), DateTimeStyles.None, out dt);
            if (bParsed)
            {
                FindField item = new FindField { FieldName = searchFieldName, FindString = dt.Year.ToString("0000") + dt.Month.ToString("00") + dt.Day.ToString("00") };
                fieldList.Add(item);

                return AsfResult.Added;
            }

            return AsfResult.NotAdded;
        }

        /// <summary>
        /// These strings become FindField.FieldName sent to the searcher; an unmapped value returns
        /// "", which AddSearchField reports as Error.
        /// </summary>
        private string GetSearchFieldName(SearchField field)
        {
            switch (field)
            {
                case SearchField.HasWords:
                    return "HaveWords";
                case SearchField.DoesntHaveWords:
                    return "Exclude";
                case SearchField.From:
                    return "From";
                case SearchField.To:
                    return "To";
                case SearchField.Subject:
                    return "Subject";
                case SearchField.DateFrom:
                    return "DateFrom";
                case SearchField.DateTo:
                    return "DateTo";
                case SearchField.HasAttach:
                    return "HaveAtt";

            }
            return "";
        }

        /// <summary>
        /// Reads live control values, so it must run on the UI thread; an unchecked attachment box
        /// returns "", which keeps that criterion out of the query.
        /// </summary>
        private string GetSearchFieldText(SearchField field)
        {
            switch (field)
            {
                case SearchField.HasWords:
                    return tHasWords.Text;
                case SearchField.DoesntHaveWords:
                    return tDoesntHave.Text;
                case SearchField.From:
                    return tFrom.Text;
                case SearchField.To:
                    return tTo.Text;
                case SearchField.Subject:
                    return tSubject.Text;
                case SearchField.DateFrom:
                    return tDateFrom.Text;
                case SearchField.DateTo:
                    return tDateTo.Text;
                case SearchField.HasAttach:
                    return cbHasAttach.Checked ? "1" : "";
            }
            return "";
        }


        private void ShowInvalidFormatBox()
        {
            MessageBox.Show( UGStrings.InvalidDateFormatText, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
        }

        /// <summary>
        /// Stops the HTML control as well, and tells it to stop indexing when indexing is still
        /// incomplete.
        /// </summary>
        private void StopSearch()
        {
            bool stop_indexing = false;

            if (_searchIndexInfo.Total != _searchIndexInfo.Indexed)
            {
                stop_indexing = true;
            }
            
            ugSearchHtmlControl1.StopSearch(stop_indexing);

            // The button is disabled while the UI thread waits up to 2 seconds for the worker.
            // SearchThread is then nulled, so a worker still running treats itself as stale and
            // leaves the EndSearch call to this method.
            if (SearchThread != null)
            {
                bStartSearch.Enabled = false;

                _stopSearchFlag = true;
                SearchThread.Join(2000);
                SearchThread = null;

                mPublisher.EndSearch();
            }

            // Also reached when only the HTML control was running and no worker existed; in that
            // case only the UI state is reset.
            bStartSearch.Enabled = true;
            ugSearchHtmlControl1.SetNotRunning();
            bStartSearch.Text = UGStrings.bStartNewSearchText;

            UpdateMarkAllText( true );

            SearchThread = null;

            ProcessButtons();

            // With no hits, the results area shows the empty-result body instead of the last page.
            if (_totalFound == 0)
            {
                ugSearchHtmlControl1.ShowPage( ugSearchHtmlControl1.GetEmptyBody() );
            }
        }

        /// <summary>
        /// Builds a generic form with a message and two buttons, No added before Yes, shows it
        /// modally and returns the value the dialog recorded.
        /// </summary>
        private int ShowIndexProgressDialog()
        {
            // Creates a UserForm instance
            UserForm form = new UserForm();
            form.IdDialog = 1;

            // Adds a message
            Control mesg = new Control();
            mesg.Type = ControlType.Message;
            mesg.Text = "Indexing in progress";
            form.Controls.Add(mesg);

            // Some buttons
            Control button1 = new Control();
            button1.Type = ControlType.Button;
            button1.DefaultButton = true;
            button1.Text = "No";
            form.Controls.Add(button1);

            Control button2 = new Control();
            button2.Type = ControlType.Button;
            button2.DefaultButton = true;
            button2.Text = "Yes";
            form.Controls.Add(button2);

            UGYesNoForm f = new UGYesNoForm(form, this.ParentForm.Icon, "Caption", SystemIcons.Question);
            f.ShowDialog();
            return f.return_value;
        }

        /// <summary>
        /// Runs synchronously through Invoke, so it can be called from any thread once the handle
        /// exists. While busy, every input is disabled. When idle, everything is re-enabled except
        /// Mark all, which stays off when there are no items.
        /// </summary>
        public void ProcessButtons()
        {
            MethodInvoker invoker = () =>
                {
                    if ((SearchThread != null) || (ugSearchHtmlControl1.IsRunning))
                    {
                        EnableAllInputControls( false );

                        return;
                    }

                    EnableAllInputControls( true );

                    if (ugSearchHtmlControl1.GetSearchItemCount() == 0)
                    {
                        cbMarkAll.Enabled = false;
                    }
                };

            Invoke( invoker );
        }

        /// <summary>
        /// Search criteria and the result toolbar are toggled together, so nothing can be edited
        /// while a search runs.
        /// </summary>
        private void EnableAllInputControls(bool enable)
        {
            cbMarkAll.Enabled = enable;

            bSearchIn.Enabled = enable;
            tSearchIn.Enabled = enable;
            tHasWords.Enabled = enable;
            tDoesntHave.Enabled = enable;
            tFrom.Enabled = enable;
            tTo.Enabled = enable;
            tSubject.Enabled = enable;

            dtFrom.Enabled = enable;
            dtTo.Enabled = enable;
            tDateFrom.Enabled = enable;
            tDateTo.Enabled = enable;
            cbHasAttach.Enabled = enable;

            cbShowAll.Enabled = enable;
            bSort.Enabled = enable;
            cbSort.Enabled = enable;
            linkPrevoius.Enabled = enable;
            linkNext.Enabled = enable;
        }

        /// <summary>
        /// Called on the UI thread for SearchFinished.
        /// </summary>
        private void OnSearchFinish()
        {
            bStartSearch.Enabled = true;

            // The condition groups as (no items and none waiting) or CanFinish; otherwise the pane
            // stays in running state until a later notification.
            if ( ( ugSearchHtmlControl1.GetSearchItemCount() == 0 ) && ( ugSearchHtmlControl1.GetWaitingItemsCount() == 0 ) ||
                 ugSearchHtmlControl1.CanFinish )
            {
                ugSearchHtmlControl1.SetNotRunning();
                bStartSearch.Text = UGStrings.bStartNewSearchText;

                UpdateMarkAllText( true );

                SearchThread = null;

                ProcessButtons();

                if ( _totalFound == 0 )
                {
                    ugSearchHtmlControl1.ShowPage( ugSearchHtmlControl1.GetEmptyBody() );
                }

                ugSearchHtmlControl1.Focus();
            }
        }

        public void UpdateMarkAllText( bool bMark )
        {
        }

        public UGSearchHtmlControl GetHtmlCtrl() { return ugSearchHtmlControl1; }

        #endregion

        private void bSearchIn_Click( object sender, EventArgs e )
        {
            mPublisher.GetMainForm().GetTreeView().ShowTreeDialog();
        }

        public void SetSearchInText( string selectedString )
        {
            tSearchIn.Text = selectedString;
        }

        /// <summary>
        /// Replaces the folder scope with the obj_id of each selected node; tSearchIn text is set
        /// separately through SetSearchInText.
        /// </summary>
        public void SetSelectedNodes( List<UGTreeNode> selectedNodes )
        {
            _searchQuery.FindIn.Clear();

            foreach ( UGTreeNode node in selectedNodes )
            {
                _searchQuery.FindIn.Add(node.node_info.Description.obj_id);
            }
        }

        /// <summary>
        /// Stores index progress read later by bStartSearch_Click and StopSearch; it returns
        /// QueryStateExit whatever the values are.
        /// </summary>
        public QueryState OnChangedIndex(int indexLeft, ulong total, ulong indexed, string text)
        {
            _searchIndexInfo.Total = total;
            _searchIndexInfo.Indexed = indexed;
            _searchIndexInfo.Left = indexLeft; 
            _searchIndexInfo.Text = text;
            return QueryState.QueryStateExit;
        }

        public Button GetStartButton()
        {
            return bStartSearch;
        }

        #region [Collapsible Controls]

        private void cbMarkAll_CheckedChanged( object sender, EventArgs e )
        {
            ugSearchHtmlControl1.MarkAllItems( cbMarkAll.Checked );

            // Actually update the tree. With full sync, not only quick flag update
            ugSearchHtmlControl1.SynchronizeTree();
        }

        #endregion

        private void bSort_Click( object sender, EventArgs e )
        {
            // Relies on the item order set by InitSorting: index 0 sorts by date, anything else
            // sorts by match.
            if ( cbSort.SelectedIndex == (int) SortType.ByDate )
            {
                ugSearchHtmlControl1.SortByDate();
            }
            else
            {
                ugSearchHtmlControl1.SortByMatch();
            }

            // The icon and tooltip follow the direction the HTML control reports after sorting.
            // Ascending shows image 1 and offers descending, descending shows image 0 and offers
            // ascending, and any other state leaves both unchanged.
            bool asc = ( ( ugSearchHtmlControl1.Sorting == UGSearchHtmlControl.SortType.SrtMatchA ) ||
                         ( ugSearchHtmlControl1.Sorting == UGSearchHtmlControl.SortType.SrtDateA ) );
            if ( asc )
            {
                bSort.ImageIndex = 1; // Up icon
                bSortToolTip.SetToolTip( bSort, UGStrings.SortDescHint );
            }
            else
            {
                bool desc = ( ( ugSearchHtmlControl1.Sorting == UGSearchHtmlControl.SortType.SrtMatchD ) ||
                              ( ugSearchHtmlControl1.Sorting == UGSearchHtmlControl.SortType.SrtDateD ) );
                if ( desc )
                {
                    bSort.ImageIndex = 0; // Down icon
                    bSortToolTip.SetToolTip( bSort, UGStrings.SortAscHint );
                }
            }
        }

        private void linkPrevoius_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            ugSearchHtmlControl1.GoPrevious();
        }

        private void linkNext_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            ugSearchHtmlControl1.GoNext();
        }

        private void cbShowAll_CheckedChanged( object sender, EventArgs e )
        {
            // Shows all items on one view, so the page links are hidden and the label shows only
            // the total count.
            if ( cbShowAll.Checked )
            {
                // wide view
                ugSearchHtmlControl1.ShowAllItems();

                // controls
                linkNext.Visible =
                    linkPrevoius.Visible =
                    false;

                lCurrentItems.Text = String.Format( UGStrings.FoundMatchesMask, ugSearchHtmlControl1.RealItemCount );
            }
            else
            {
                // narrow view
                ugSearchHtmlControl1.ShowPages();
            }
        }

        #region Nested type: AsfResult

        /// <summary>
        /// Result codes of AddSearchField and AddSearchDateField; callers act only on Added and
        /// NotAdded.
        /// </summary>
        private enum AsfResult
        {
            Error,
            Added,
            NotAdded
        }

        #endregion

        #region Nested type: SearchField

        /// <summary>
        /// Keys for GetSearchFieldName and GetSearchFieldText, which map each value to a query
        /// field name and to the control it is read from.
        /// </summary>
        private enum SearchField
        {
            HasWords,
            DoesntHaveWords,
            From,
            To,
            Subject,
            HasAttach,
            DateFrom,
            DateTo
        }

        #endregion

        #region Nested type: SortType

        /// <summary>
        /// The numeric values must match the order of the cbSort items added in InitSorting.
        /// </summary>
        private enum SortType
        {
            ByDate,
            ByMatch
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region [Auto code]

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UGSearchControl));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tDateTo = new System.Windows.Forms.MaskedTextBox();
            this.tDateFrom = new System.Windows.Forms.MaskedTextBox();
            this.dtTo = new System.Windows.Forms.DateTimePicker();
            this.dtFrom = new System.Windows.Forms.DateTimePicker();
            this.bSearchIn = new System.Windows.Forms.Button();
            this.lTo = new System.Windows.Forms.Label();
            this.tSearchIn = new System.Windows.Forms.TextBox();
            this.lDateTo = new System.Windows.Forms.Label();
            this.tDoesntHave = new System.Windows.Forms.TextBox();
            this.lDateRange = new System.Windows.Forms.Label();
            this.tFrom = new System.Windows.Forms.TextBox();
            this.lSubject = new System.Windows.Forms.Label();
            this.tTo = new System.Windows.Forms.TextBox();
            this.lFrom = new System.Windows.Forms.Label();
            this.tSubject = new System.Windows.Forms.TextBox();
            this.lDoesntHave = new System.Windows.Forms.Label();
            this.lHasWords = new System.Windows.Forms.Label();
            this.bStartSearch = new System.Windows.Forms.Button();
            this.tHasWords = new System.Windows.Forms.TextBox();
            this.cbHasAttach = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.linkNext = new System.Windows.Forms.LinkLabel();
            this.linkPrevoius = new System.Windows.Forms.LinkLabel();
            this.lCurrentItems = new System.Windows.Forms.Label();
            this.bSort = new System.Windows.Forms.Button();
            this.ilSort = new System.Windows.Forms.ImageList(this.components);
            this.cbMarkAll = new System.Windows.Forms.CheckBox();
            this.cbShowAll = new System.Windows.Forms.CheckBox();
            this.cbSort = new System.Windows.Forms.ComboBox();
            this.ugSearchHtmlControl1 = new WELVATOR.UserControls.UGSearchHtmlControl();
            this.ugMessageControl1 = new WELVATOR.UserControls.UGMessageControl();
            this.bSortToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1MinSize = 300;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Panel2.Controls.Add(this.ugSearchHtmlControl1);
            this.splitContainer1.Size = new System.Drawing.Size(914, 452);
            this.splitContainer1.SplitterDistance = 300;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.tDateTo);
            this.panel1.Controls.Add(this.tDateFrom);
            this.panel1.Controls.Add(this.dtTo);
            this.panel1.Controls.Add(this.dtFrom);
            this.panel1.Controls.Add(this.bSearchIn);
            this.panel1.Controls.Add(this.lTo);
            this.panel1.Controls.Add(this.tSearchIn);
            this.panel1.Controls.Add(this.lDateTo);
            this.panel1.Controls.Add(this.tDoesntHave);
            this.panel1.Controls.Add(this.lDateRange);
            this.panel1.Controls.Add(this.tFrom);
            this.panel1.Controls.Add(this.lSubject);
            this.panel1.Controls.Add(this.tTo);
            this.panel1.Controls.Add(this.lFrom);
            this.panel1.Controls.Add(this.tSubject);
            this.panel1.Controls.Add(this.lDoesntHave);
            this.panel1.Controls.Add(this.lHasWords);
            this.panel1.Controls.Add(this.bStartSearch);
            this.panel1.Controls.Add(this.tHasWords);
            this.panel1.Controls.Add(this.cbHasAttach);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(298, 450);
            this.panel1.TabIndex = 4;
            // 
            // tDateTo
            // 
            this.tDateTo.Location = new System.Drawing.Point(197, 204);
            this.tDateTo.Name = "tDateTo";
            this.tDateTo.Size = new System.Drawing.Size(76, 20);
            this.tDateTo.TabIndex = 17;
            // 
            // tDateFrom
            // 
            this.tDateFrom.Location = new System.Drawing.Point(84, 204);
            this.tDateFrom.Name = "tDateFrom";
            this.tDateFrom.Size = new System.Drawing.Size(76, 20);
            this.tDateFrom.TabIndex = 14;
            // 
            // dtTo
            // 
            this.dtTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtTo.Location = new System.Drawing.Point(197, 204);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new System.Drawing.Size(92, 20);
            this.dtTo.TabIndex = 18;
            // 
            // dtFrom
            // 
            this.dtFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFrom.Location = new System.Drawing.Point(84, 204);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(92, 20);
            this.dtFrom.TabIndex = 15;
            // 
            // bSearchIn
            // 
            this.bSearchIn.Location = new System.Drawing.Point(3, 7);
            this.bSearchIn.Name = "bSearchIn";
            this.bSearchIn.Size = new System.Drawing.Size(75, 23);
            this.bSearchIn.TabIndex = 0;
            this.bSearchIn.Text = "Search &in...";
            this.bSearchIn.UseVisualStyleBackColor = true;
            this.bSearchIn.Click += new System.EventHandler(this.bSearchIn_Click);
            // 
            // lTo
            // 
            this.lTo.AutoSize = true;
            this.lTo.Location = new System.Drawing.Point(55, 139);
            this.lTo.Name = "lTo";
            this.lTo.Size = new System.Drawing.Size(23, 13);
            this.lTo.TabIndex = 9;
            this.lTo.Text = "T&o:";
            // 
            // tSearchIn
            // 
            this.tSearchIn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tSearchIn.Location = new System.Drawing.Point(84, 9);
            this.tSearchIn.Name = "tSearchIn";
            this.tSearchIn.ReadOnly = true;
            this.tSearchIn.Size = new System.Drawing.Size(205, 20);
            this.tSearchIn.TabIndex = 1;
            this.tSearchIn.Text = "Entire database";
            // 
            // lDateTo
            // 
            this.lDateTo.AutoSize = true;
            this.lDateTo.Location = new System.Drawing.Point(179, 208);
            this.lDateTo.Name = "lDateTo";
            this.lDateTo.Size = new System.Drawing.Size(19, 13);
            this.lDateTo.TabIndex = 16;
            this.lDateTo.Text = "to&:";
            // 
            // tDoesntHave
            // 
            this.tDoesntHave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tDoesntHave.Location = new System.Drawing.Point(84, 61);
            this.tDoesntHave.Name = "tDoesntHave";
            this.tDoesntHave.Size = new System.Drawing.Size(205, 20);
            this.tDoesntHave.TabIndex = 5;
            // 
            // lDateRange
            // 
            this.lDateRange.AutoSize = true;
            this.lDateRange.Location = new System.Drawing.Point(18, 208);
            this.lDateRange.Name = "lDateRange";
            this.lDateRange.Size = new System.Drawing.Size(63, 13);
            this.lDateRange.TabIndex = 13;
            this.lDateRange.Text = "Date ran&ge:";
            // 
            // tFrom
            // 
            this.tFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tFrom.Location = new System.Drawing.Point(84, 110);
            this.tFrom.Name = "tFrom";
            this.tFrom.Size = new System.Drawing.Size(205, 20);
            this.tFrom.TabIndex = 8;
            // 
            // lSubject
            // 
            this.lSubject.AutoSize = true;
            this.lSubject.Location = new System.Drawing.Point(34, 178);
            this.lSubject.Name = "lSubject";
            this.lSubject.Size = new System.Drawing.Size(46, 13);
            this.lSubject.TabIndex = 11;
            this.lSubject.Text = "Sub&ject:";
            // 
            // tTo
            // 
            this.tTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tTo.Location = new System.Drawing.Point(84, 136);
            this.tTo.Name = "tTo";
            this.tTo.Size = new System.Drawing.Size(205, 20);
            this.tTo.TabIndex = 10;
            // 
            // lFrom
            // 
            this.lFrom.AutoSize = true;
            this.lFrom.Location = new System.Drawing.Point(45, 113);
            this.lFrom.Name = "lFrom";
            this.lFrom.Size = new System.Drawing.Size(33, 13);
            this.lFrom.TabIndex = 7;
            this.lFrom.Text = "F&rom:";
            // 
            // tSubject
            // 
            this.tSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tSubject.Location = new System.Drawing.Point(84, 175);
            this.tSubject.Name = "tSubject";
            this.tSubject.Size = new System.Drawing.Size(205, 20);
            this.tSubject.TabIndex = 12;
            // 
            // lDoesntHave
            // 
            this.lDoesntHave.AutoSize = true;
            this.lDoesntHave.Location = new System.Drawing.Point(5, 64);
            this.lDoesntHave.Name = "lDoesntHave";
            this.lDoesntHave.Size = new System.Drawing.Size(73, 13);
            this.lDoesntHave.TabIndex = 4;
            this.lDoesntHave.Text = "&Doesn\'t have:";
            // 
            // lHasWords
            // 
            this.lHasWords.AutoSize = true;
            this.lHasWords.Location = new System.Drawing.Point(0, 38);
            this.lHasWords.Name = "lHasWords";
            this.lHasWords.Size = new System.Drawing.Size(78, 13);
            this.lHasWords.TabIndex = 2;
            this.lHasWords.Text = "Has the &words:";
            // 
            // bStartSearch
            // 
            this.bStartSearch.Location = new System.Drawing.Point(84, 250);
            this.bStartSearch.Name = "bStartSearch";
            this.bStartSearch.Size = new System.Drawing.Size(205, 23);
            this.bStartSearch.TabIndex = 19;
            this.bStartSearch.Text = "Start Sear&ch";
            this.bStartSearch.UseVisualStyleBackColor = true;
            this.bStartSearch.Click += new System.EventHandler(this.bStartSearch_Click);
            // 
            // tHasWords
            // 
            this.tHasWords.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tHasWords.Location = new System.Drawing.Point(84, 35);
            this.tHasWords.Name = "tHasWords";
            this.tHasWords.Size = new System.Drawing.Size(205, 20);
            this.tHasWords.TabIndex = 3;
            // 
            // cbHasAttach
            // 
            this.cbHasAttach.AutoSize = true;
            this.cbHasAttach.Location = new System.Drawing.Point(84, 87);
            this.cbHasAttach.Name = "cbHasAttach";
            this.cbHasAttach.Size = new System.Drawing.Size(106, 17);
            this.cbHasAttach.TabIndex = 6;
            this.cbHasAttach.Text = "Has &attachments";
            this.cbHasAttach.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Window;
            this.panel2.Controls.Add(this.linkNext);
            this.panel2.Controls.Add(this.linkPrevoius);
            this.panel2.Controls.Add(this.lCurrentItems);
            this.panel2.Controls.Add(this.bSort);
            this.panel2.Controls.Add(this.cbMarkAll);
            this.panel2.Controls.Add(this.cbShowAll);
            this.panel2.Controls.Add(this.cbSort);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(609, 53);
            this.panel2.TabIndex = 1;
            // 
            // linkNext
            // 
            this.linkNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkNext.AutoSize = true;
            this.linkNext.Location = new System.Drawing.Point(555, 17);
            this.linkNext.Name = "linkNext";
            this.linkNext.Size = new System.Drawing.Size(38, 13);
            this.linkNext.TabIndex = 26;
            this.linkNext.TabStop = true;
            this.linkNext.Text = "Next >";
            this.linkNext.Visible = false;
            this.linkNext.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkNext_LinkClicked);
            // 
            // linkPrevoius
            // 
            this.linkPrevoius.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkPrevoius.AutoSize = true;
            this.linkPrevoius.Location = new System.Drawing.Point(352, 16);
            this.linkPrevoius.Name = "linkPrevoius";
            this.linkPrevoius.Size = new System.Drawing.Size(57, 13);
            this.linkPrevoius.TabIndex = 24;
            this.linkPrevoius.TabStop = true;
            this.linkPrevoius.Text = "< Previous";
            this.linkPrevoius.Visible = false;
            this.linkPrevoius.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPrevoius_LinkClicked);
            // 
            // lCurrentItems
            // 
            this.lCurrentItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lCurrentItems.AutoSize = true;
            this.lCurrentItems.Location = new System.Drawing.Point(418, 17);
            this.lCurrentItems.Name = "lCurrentItems";
            this.lCurrentItems.Size = new System.Drawing.Size(123, 13);
            this.lCurrentItems.TabIndex = 25;
            this.lCurrentItems.Text = "Matches {0} to {1} of {2}";
            this.lCurrentItems.Visible = false;
            // 
            // bSort
            // 
            this.bSort.ImageIndex = 1;
            this.bSort.ImageList = this.ilSort;
            this.bSort.Location = new System.Drawing.Point(207, 11);
            this.bSort.Name = "bSort";
            this.bSort.Size = new System.Drawing.Size(34, 24);
            this.bSort.TabIndex = 22;
            this.bSort.UseVisualStyleBackColor = true;
            this.bSort.Visible = false;
            this.bSort.Click += new System.EventHandler(this.bSort_Click);
            // 
            // ilSort
            // 
            this.ilSort.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilSort.ImageStream")));
            this.ilSort.TransparentColor = System.Drawing.Color.Transparent;
            this.ilSort.Images.SetKeyName(0, "Down.ico");
            this.ilSort.Images.SetKeyName(1, "Up.ico");
            // 
            // cbMarkAll
            // 
            this.cbMarkAll.AutoSize = true;
            this.cbMarkAll.Location = new System.Drawing.Point(25, 15);
            this.cbMarkAll.Name = "cbMarkAll";
            this.cbMarkAll.Size = new System.Drawing.Size(63, 17);
            this.cbMarkAll.TabIndex = 20;
            this.cbMarkAll.Text = "Mark all";
            this.cbMarkAll.UseVisualStyleBackColor = true;
            this.cbMarkAll.Visible = false;
            this.cbMarkAll.CheckedChanged += new System.EventHandler(this.cbMarkAll_CheckedChanged);
            // 
            // cbShowAll
            // 
            this.cbShowAll.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbShowAll.Location = new System.Drawing.Point(247, 11);
            this.cbShowAll.Name = "cbShowAll";
            this.cbShowAll.Size = new System.Drawing.Size(71, 24);
            this.cbShowAll.TabIndex = 23;
            this.cbShowAll.Text = "Show All";
            this.cbShowAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbShowAll.UseVisualStyleBackColor = true;
            this.cbShowAll.Visible = false;
            this.cbShowAll.CheckedChanged += new System.EventHandler(this.cbShowAll_CheckedChanged);
            // 
            // cbSort
            // 
            this.cbSort.FormattingEnabled = true;
            this.cbSort.Location = new System.Drawing.Point(94, 13);
            this.cbSort.Name = "cbSort";
            this.cbSort.Size = new System.Drawing.Size(107, 21);
            this.cbSort.TabIndex = 21;
            this.cbSort.Visible = false;
            // 
            // ugSearchHtmlControl1
            // 
            this.ugSearchHtmlControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ugSearchHtmlControl1.Location = new System.Drawing.Point(2, 54);
            this.ugSearchHtmlControl1.Name = "ugSearchHtmlControl1";
            this.ugSearchHtmlControl1.Size = new System.Drawing.Size(605, 395);
            this.ugSearchHtmlControl1.TabIndex = 0;
            // 
            // ugMessageControl1
            // 
            this.ugMessageControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ugMessageControl1.BackColor = System.Drawing.SystemColors.Control;
            this.ugMessageControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ugMessageControl1.Location = new System.Drawing.Point(-1, 100);
            this.ugMessageControl1.Name = "ugMessageControl1";
            this.ugMessageControl1.Size = new System.Drawing.Size(553, 94);
            this.ugMessageControl1.TabIndex = 31;
            this.ugMessageControl1.TabStop = false;
            this.ugMessageControl1.Visible = false;
            // 
            // UGSearchControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.ugMessageControl1);
            this.Location = new System.Drawing.Point(-1, -1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UGSearchControl";
            this.Size = new System.Drawing.Size(914, 452);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #endregion

    }
}

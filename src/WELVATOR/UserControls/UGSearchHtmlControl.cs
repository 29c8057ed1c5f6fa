using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using AsyncClient;
using AsyncClient.DataTypes.Full;
using static belrara.Installation;
using WELVATOR;
using WELVATOR.ServiceClasses;
using WELVATOR.SynoLin;
using FileInfo = System.IO.FileInfo;

namespace WELVATOR.UserControls
{
    public class UGSearchHtmlControl : UGContainer
    {
        public const int ITEMS_ON_PAGE = 30;
        #region Enumerations
        static class AppCmdStrings
        {
           
            public const string Check = "OnCheck";
            public const string MessageLinkClick = "OnMessageLinkClick";
            public const string PrevClick = "OnPagePrev(";
            public const string NextClick = "OnPageNext(";
            public const string PageLinkClick = "OnPageLinkClick";
            public const string SortByMatch = "SortByMatch(";
            public const string SortByDate = "SortByDate(";
        }


       
        #endregion

        #region Designer
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser webBrowser1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(375, 259);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            this.webBrowser1.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.webBrowser1_Navigated);
            this.webBrowser1.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser1_Navigating);
            // 
            // UGSearchHtmlControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.webBrowser1);
            this.Name = "UGSearchHtmlControl";
            this.Size = new System.Drawing.Size(375, 259);
            this.ResumeLayout(false);
        }
        #endregion

        #region Fields and properties
        public event PageChangedDelegate PageChanged;
        public delegate void PageChangedDelegate(int currentPage);

        public bool IsRunning { get; private set; }

        public int CurrentPageNum { get; private set; }
        public int RealItemCount { get; private set; }

        public SortType Sorting { get; private set; }

        public int PageCount
        {
            get { return (RealItemCount - 1) / ITEMS_ON_PAGE + 1; }
        }

        int NavigatingPage;
        int SyncCount;
        bool SearchCanceled;
        bool IsIndexingNow;
        bool IsNavigating;

        object SyncObjSort = new object();
        object SyncObjFileCreate = new object();

        List<SearchItemID> IDs = new List<SearchItemID>();
        List<SearchItemFullInfo> Items = new List<SearchItemFullInfo>();
        List<SearchItemFullInfo> WaitingItems = new List<SearchItemFullInfo>();
        List<string> ItemStrings = new List<string>();
        #endregion

        #region Constructors and destructors
        public UGSearchHtmlControl()
            : base()
        {
            InitializeComponent();
            IsRunning = false;
            CurrentPageNum = -1;
            this.HtmlFiles = new List<FileInfo>();
           
        }
        #endregion

        #region UGControl overrides
        protected override void InitDelegates()
        {
            mPublisher.SearchItemGot += new UGController.OnItemGot(OnSearchItemFound);
        }

        public override void Notification(UGCommand command, object obj)
        {
            switch (command)
            {
                    
                    case UGCommand.NodeCheckChanged:
                    {
                        lock (this)
                        {
                            ObjCount oc = (ObjCount)obj;
                            if(oc.state != 2)
                            {
                                for(int i=0;i<Items.Count;i++)
                                {
                                    SearchItemFullInfo item = Items[i];
                                    if(item.ItemInfo.Description.Parent.Id == oc.obj_id.Id)
                                    {
                                        SetHtmlCheck(i, Convert.ToBoolean(oc.state));
                                    }
                                }
                            }
                        }
                    }
                    break;
                default:
                    base.Notification(command, obj);
                    break;
            }
        }
        #endregion

        #region Internal variables and functions

        public void StopSearch(bool isIndexing)
        {
            if (RealItemCount > Items.Count + 1)
            {
                RealItemCount = Items.Count + 1;
                SearchCanceled = true;
                IsIndexingNow = isIndexing;
            }
        }
        /// <summary>
        /// to show or not to show message.
        /// </summary>
        public void SetIndexing(bool isIndexing)
        {
            IsIndexingNow = isIndexing;
        }

        internal void SetRunning()
        {
            IsRunning = true;
        }


        public void ClearPages()
        {
            this.CanFinish = false;
            NavigateToPage(-1);
            NavigatingPage = -1;

            int cnt = this.HtmlFiles.Count;
            for (int i = 0; i < cnt; i++)
            {
                FileInfo fi = this.HtmlFiles[i];
                fi.Delete();
                this.HtmlFiles[i] = null;
            }
            
            this.EraseAllSearchItems();
            IsRunning = false;
            RealItemCount = 0;
            Sorting = SortType.SrtNone;
            HtmlFiles.Clear();
            this.SearchCanceled = false;
        }

      
  
        #endregion

        private void EraseAllSearchItems()
        {
            IDs.Clear();
            Items.Clear();
            WaitingItems.Clear();
        }

        public void AddSearchItemId(SearchItemID info)
        {
            RealItemCount += 1;
            IDs.Add(info);
        }

        public enum SortType { SrtNone, SrtMatchA, SrtMatchD, SrtDateD, SrtDateA }

        #region App Commands for HTML-like interface
        private void webBrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            string keyword = "app:";
            string URL = e.Url.OriginalString;
            if (e.Url.OriginalString.StartsWith(keyword))
            {
                string cmd = URL.Substring(keyword.Length);
                OnAppCmd(cmd);
                e.Cancel = true;
            }
        }
        public void GoNext()
        {
            OnAppCmd(AppCmdStrings.NextClick);
        }
        public void GoPrevious()
        {
            OnAppCmd(AppCmdStrings.PrevClick);
        }
        
        private void OnAppCmd(string cmd)
        {
            if (cmd.StartsWith(AppCmdStrings.Check, StringComparison.CurrentCultureIgnoreCase))
            {
                string param = cmd.Substring(AppCmdStrings.Check.Length);
                int firstPStart = param.IndexOf('(');
                if (firstPStart != -1)
                {
                    int secondParam = -1;
                    int firstPEnd = param.IndexOf(',', firstPStart);
                    if (firstPEnd != -1)
                    {
                        string x = param.Substring(firstPStart + 1, firstPEnd - firstPStart - 1);
                        secondParam = Convert.ToInt32(x);
                        int thirdPEnd = param.IndexOf(')', firstPEnd);
                        if (thirdPEnd != -1)
                        {
                            string s = param.Substring(firstPEnd + 1, thirdPEnd - firstPEnd - 1);
                            if (String.Compare(s, "true", true) == 0)
                            {
                                OnCheck(secondParam, true);
                                return;
                            }
                            else
                                if (String.Compare(s, "false", true) == 0)
                                {
                                    OnCheck(secondParam, false);
                                    return;
                                }
                        }
                    }
                }
            }
            else
                if (cmd.StartsWith(AppCmdStrings.MessageLinkClick, StringComparison.CurrentCultureIgnoreCase))
                {
                    string param = cmd.Substring(AppCmdStrings.MessageLinkClick.Length);
                    int firstPStart = param.IndexOf('(', 0);
                    int firstPEnd = param.IndexOf(')', 0);
                    if (firstPEnd != -1 && firstPStart != -1)
                    {
                        string x = param.Substring(firstPStart + 1, firstPEnd - firstPStart - 1);
                        int nItem = Convert.ToInt32(x);
                        if (ModifierKeys == Keys.Control)
                            ShowPreview(nItem);
                        else
                            OnMessageLinkClick(nItem);
                        return;
                    }
                }
                else
                    if (cmd.StartsWith(AppCmdStrings.NextClick, StringComparison.CurrentCultureIgnoreCase))
                    {
                        int newPage = CurrentPageNum + 1;

                        if (newPage >= 0)
                        {
                            NavigateToPage(newPage);
                        }
                        return;
                    }
                    else
                        if (cmd.StartsWith(AppCmdStrings.PrevClick, StringComparison.CurrentCultureIgnoreCase))
                        {
                            int newPage = CurrentPageNum - 1;
                            if (newPage >= 0)
                            {
                                NavigateToPage(newPage);
                            }
                            return;
                        }
                        else
                            if (cmd.StartsWith(AppCmdStrings.PageLinkClick, StringComparison.CurrentCultureIgnoreCase))
                            {
                                string param = cmd.Substring(AppCmdStrings.PageLinkClick.Length, cmd.Length - AppCmdStrings.PageLinkClick.Length);
                                int firstPStart = param.IndexOf('(', 0);
                                int firstPEnd = param.IndexOf(')', 0);
                                if (firstPEnd != -1 && firstPStart != -1)
                                {
                                    string x = param.Substring(firstPStart + 1, firstPEnd - firstPStart - 1);
                                    int nPage = Convert.ToInt32(x);
                                    NavigateToPage(nPage);
                                    return;
                                }
                            }
                            else
                                if (cmd.StartsWith(AppCmdStrings.SortByMatch, StringComparison.CurrentCultureIgnoreCase))
                                {
                                    lock (SyncObjSort)
                                    {
                                        SortByMatch();
                                    }
                                    return;
                                }
                                else
                                    if (cmd.StartsWith(AppCmdStrings.SortByDate, StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        lock (SyncObjSort)
                                        {
                                            SortByDate();
                                        }
                                        return;
                                    }
            mPublisher.Log(LogType.warning, "[UGSearchHtml]Unknown command: " + cmd);

        }

        public List<FileInfo> HtmlFiles { get; private set; }

        private void OnMessageLinkClick(int nItem)
        {
            lock (SyncObjSort)
            {
                MainFrame main = mPublisher.GetMainForm();
                ObjId desc = Items[nItem].ItemInfo.Description;
                main.ChangeTab(0);
                main.SelectElement(desc);
            }
        }

        private void ShowPreview(int nItem)
        {
            ObjId desc = Items[nItem].ItemInfo.Description;
            string type = ((SimpleField)Items[nItem].ItemInfo.Data[1]).Text;
            MainFrame main = mPublisher.GetMainForm();
            if(main.AddSearchPreviewTab(desc, type))
            {
                mPublisher.Notify(UGCommand.GettingPreviewItem, desc);
                mPublisher.GetDataItem(desc);
            }
        }

        private void OnCheck(int nItem, bool isChecked)
        {
            MainFrame main = mPublisher.GetMainForm();
            ObjId desc = Items[nItem].ItemInfo.Description;
            Items[nItem].Checked = isChecked;
            main.CheckElement(desc, isChecked, true);
        }
        #endregion
  
        #region WebBrowser events

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (CurrentPageNum != -1)
            {

                int firstInd = CurrentPageNum * ITEMS_ON_PAGE;
                for (int i = firstInd; i < firstInd + ITEMS_ON_PAGE; i++)
                {
                    if (Items.Count > i)
                    {
                        SetHtmlCheck(i, Items[i].Checked);
                    }
                }
            }
        }
        #endregion

        internal void SetNotRunning()
        {
            IsRunning = false;
        }

        public void ShowPage(string str)
        {
            webBrowser1.DocumentText = str;
        }
        
        public void NavigateToPage(int nPage)
        {
            int htmlFileCount = HtmlFiles.Count;
            string absName = "about:blank";
            if (nPage < 0 || nPage >= htmlFileCount)
            {
                this.IsNavigating = false;
                webBrowser1.DocumentText = "";
                return;
            }
            FileInfo file = HtmlFiles[nPage];
           
           
            NavigatingPage = nPage;
            DateTime startWait = DateTime.Now;
            while (IsNavigating)
            {
                System.Threading.Thread.Sleep(50);
                Application.DoEvents();
                DateTime now = DateTime.Now;
                TimeSpan span = now - startWait;
                if (span.TotalSeconds > 120)
                {
                    webBrowser1.Stop();
                    IsNavigating = false;
                    break;
                }
            }
            absName = file.FullName;
    
         
            IsNavigating = true;
            webBrowser1.Navigate(absName);
        }

        private string empty_body;
        public string GetEmptyBody()
        {
            CreateEmptyPage();
            return this.empty_body;
        }
        public int CreateEmptyPage()
        {
            CreateHtmlPage(0);

            lock (SyncObjFileCreate)
            {
                FileInfo file = HtmlFiles[0];

                long htmlLen = file.Length;
                FileStream fs = file.OpenRead();
                if (htmlLen > 1000)
                {
                    fs.Seek(-1000, SeekOrigin.End);
                }
                else
                {
                    fs.Position = 0;
                }

                string str = "";
                long position = -1;

                using (StreamReader sr = new StreamReader(fs))
                {
                    while (!sr.EndOfStream)
                    {
                        str = sr.ReadLine();
                        if (str.IndexOf("<!--Feet-->") != -1)
                        {
                            str = "<!--Feet-->  ";
                            position = fs.Position;
                            position -= "</body></html>".Length;


                            break;
                        }
                    }

                }
                fs.Dispose();

                System.Threading.Thread.Sleep(100);

                fs = file.OpenWrite();
                fs.Seek(position, SeekOrigin.Begin);

                string test = "";
                test = "<br><br><br><p class=\"center\">No items found according to search criteria</p>";
                if (IsIndexingNow)
                {
                    test += "<p class=\"center\">Email base indexing is in progress. Please try again later</p>\n";
                }
                test += "<br><br>\n";
                test += "<hr>\n";
                test += "<p class=\"right\"> Copyright © 1998-2011 Example Software Inc.</p>\n";
                test += "<!--Feet-->\n</body></html>";


                using (StreamWriter sw = new StreamWriter(fs))
                {
                    sw.Write(test);
                    sw.Flush();
                }
                fs.Dispose();



           //===================获取又要保存的文件===================
                if (this.empty_body == null)
                {
                    fs = file.OpenRead();
                    fs.Seek(0, SeekOrigin.Begin);

                    using (StreamReader sr = new StreamReader(fs))
                    {
                        empty_body = sr.ReadToEnd();
                    }
                    fs.Dispose();
                }
            }
            return 0;
        }
        #region Add Search Results
        public QueryState OnSearchItemFound(ItemInfo item)
        {
            bool needSort = false;
            AddSearchItem(item, needSort);
            return QueryState.Completed;
        }

        private void AddSearchItem(ItemInfo item, bool resented)
        {
            

            if (Items.Count == RealItemCount)
                return;

            bool needSort = false;
            lock(SyncObjSort)
            {
                int oldItemCount = GetSearchItemCount();
                int lastPage = oldItemCount/ITEMS_ON_PAGE;
                int range = FindSearchItemPos(item.Description);
                int newRange = range;
                if(range == -1)
                {
                    RealItemCount -= 1;
                }
                else
                {


                    range = Items.Count;
                    MainFrame mf = mPublisher.GetMainForm();
                    UGTreeControl treeView = mf.GetTreeView();
                    UGTreeNode parent = treeView.GetItemParentNodeById(item.Description);
                    int bCheck = 0;
                    bool isFound = false;
                    bool abortAdd = false;
                    if(parent != null)
                    {
                        bCheck = treeView.GetTree().GetCheck(parent);
                        if(bCheck == 2)
                        {
                            bCheck = 0;
                        }
                        
                        NodeInfo node = parent.node_info;
                        for(int i=0;i<node.Items.Count;i++)
                        {
                            if(item.Description.Id == node.Items[i].Description.Id && item.Description.SubId == node.Items[i].Description.SubId)
                            {
                                isFound = true;
                                bCheck = Convert.ToInt32(node.Items[i].Checked);
                            }
                        }

                        if (!isFound)
                        {
                            mPublisher.GetMainForm().AddItemToNode(item);
                        }
                    }
                    else
                    {
                        if(!resented)
                        {
                            
                                SearchItemFullInfo waiting = new SearchItemFullInfo();
                                waiting.Checked = Convert.ToBoolean(bCheck);
                                waiting.Range = newRange;
                                waiting.ItemInfo = item;
                                AddToWaiting(waiting);
                                return;
                            
                        }
                        else
                        {
                            this.RealItemCount -= 1;
                            abortAdd = true;
                        }
                    }
                    if(!abortAdd)
                    { 
                    
                        SearchItemFullInfo newItem = new SearchItemFullInfo();
                        newItem.Checked = Convert.ToBoolean(bCheck);
                        newItem.Range = newRange;
                        newItem.ItemInfo = item;
                    
                    

                        Items.Add(newItem);
                        mPublisher.GetMainForm().GetSearchControl().ProcessButtons();

                        AddHtmlPageBody(lastPage, range, bCheck, item);
                        if (range == ITEMS_ON_PAGE - 1 && Sorting == SortType.SrtNone)
                        {
                            needSort = true;
                        }
                    }
                }
                if (needSort)
                {
                    SortByMatch();
                }

                int currPage = GetCurrentPage();
                if (lastPage == 1 && currPage == -1)
                {
                    NavigateToPage(0);
                }

                if (RealItemCount == GetSearchItemCount())
                {
                    UpdatePagingNavigate();

                    if (Sorting == SortType.SrtNone || Sorting == SortType.SrtMatchD)
                    {
                        this.Sorting = SortType.SrtNone;
                        SortByMatch();
                        needSort = true;
                    }
                    if (currPage == -1)
                        currPage = 0;

                    NavigateToPage(currPage);
                    IsRunning = false;
                    CanFinish = true;
                }
            }
        }

        public bool CanFinish
        { get; private set; }

        private void UpdatePagingNavigate()
        {
            
        }

        private int GetCurrentPage()
        {
            return CurrentPageNum;

        }

        #region Sorting
        private int CompareByMatchD(SearchItemFullInfo arg1, SearchItemFullInfo arg2)
        {
            if (arg1 == null && arg2 == null)
            {
                return 0;
            }
            else
                if (arg1 == null && arg2 != null)
                {
                    return -1;
                }
                else
                    if (arg1 != null && arg2 == null)
                    {
                        return 1;
                    }

            if (arg1.Range < arg2.Range)
                return -1;

            if (arg1.Range == arg2.Range)
                return 0;

            return 1;
        }

        private int CompareByMatchA(SearchItemFullInfo arg1, SearchItemFullInfo arg2)
        {
            if (arg1 == null && arg2 == null)
            {
                return 0;
            }
            else
                if (arg1 == null && arg2 != null)
                {
                    return 1;
                }
                else
                    if (arg1 != null && arg2 == null)
                    {
                        return -1;
                    }

            if (arg2.Range < arg1.Range)
                return -1;

            if (arg2.Range == arg1.Range)
                return 0;

            return 1;
        }

        private int CompareByDateD(SearchItemFullInfo arg1, SearchItemFullInfo arg2)
        {
            DateTime d1 = Convert.ToDateTime(((SimpleField)(arg1.ItemInfo.Data[6])).Text);
            DateTime d2 = Convert.ToDateTime(((SimpleField)(arg2.ItemInfo.Data[6])).Text);
            if (d1 > d2)
                return -1;

            if (d1 == d2)
                return 0;

            return 1;
        }

        private int CompareByDateA(SearchItemFullInfo arg1, SearchItemFullInfo arg2)
        {
            DateTime d1 = Convert.ToDateTime(((SimpleField)(arg1.ItemInfo.Data[6])).Text);
            DateTime d2 = Convert.ToDateTime(((SimpleField)(arg2.ItemInfo.Data[6])).Text);
            if (d1 > d2)
                return 1;

            if (d2 == d1)
                return 0;

            return -1;
        }

        public void SortByMatch()
        {
            if (Sorting == SortType.SrtMatchD)
            {
                this.Sorting = SortType.SrtMatchA;
                this.Items.Sort(new Comparison<SearchItemFullInfo>(CompareByMatchA));
            }
            else
            {
                Sorting = SortType.SrtMatchD;
                this.Items.Sort(new Comparison<SearchItemFullInfo>(CompareByMatchD));
            }
            RefreshHtmlBody();
            if (RealItemCount == Items.Count)
                UpdatePagingNavigate();
            webBrowser1.Refresh();
        }



        public void SortByDate()
        {
            if (Sorting == SortType.SrtDateD)
            {
                this.Sorting = SortType.SrtDateA;
                this.Items.Sort(new Comparison<SearchItemFullInfo>(CompareByDateA));
            }
            else
            {
                this.Sorting = SortType.SrtDateD;
                this.Items.Sort(new Comparison<SearchItemFullInfo>(CompareByDateD));
            }
            RefreshHtmlBody();
            if (RealItemCount == Items.Count)
                this.UpdatePagingNavigate();
            webBrowser1.Refresh();
        }
        #endregion

        private void RefreshHtmlBody()
        {
           
            int pages = HtmlFiles.Count;

            
            for (int i = 0; i < pages; i++)
            {
                FileInfo fi = HtmlFiles[i];
                FileStream fsw = fi.Create();
                fsw.Dispose();

                HtmlFiles[i] = fi;
                CreateHtmlHead(fi, i);
            }

            ItemStrings.Clear();
            for (int i = 0; i < Items.Count; i++)
            {
                int j = i / ITEMS_ON_PAGE;
                CreateHtmlBody(j, i, Convert.ToInt32(Items[i].Checked), Items[i].ItemInfo);
            }
           
        }

        private void AddHtmlPageBody(int nPage, int nMsgGroup, int bChecked, ItemInfo msgInfo)
        {
            if (nPage + 1 > HtmlFiles.Count)
            {
                CreateHtmlPage(nPage);
                ItemStrings.Clear();
            }

            CreateHtmlBody(nPage, nMsgGroup, bChecked, msgInfo);
        }

        private string GetAttachText(int attachCnt)
        {
            if (attachCnt == 0)
            {
                return "No attachments";
            }
            else
                if (attachCnt == 1)
                {
                    return "1 attachment";
                }
            return string.Format("{0} attachments", attachCnt);
        }

        private void CreateHtmlBody(int nPage, int nMsgGroup, int bChecked, ItemInfo msgInfo)
        {
            MainFrame mainFrame = mPublisher.GetMainForm();

            string str;
            string desc = mainFrame.FindFullElementPath(msgInfo.Description);
            if(String.IsNullOrEmpty(desc))
            {
                desc = " - Unknown";
            }
            string path = mPublisher.FileName;

            if (path.EndsWith("\\") == false)
                path += "\\";

            path += desc;
            path = System.Net.WebUtility.HtmlEncode(path);
            int nMsg = nMsgGroup;
            string subj = System.Net.WebUtility.HtmlEncode(((SimpleField)msgInfo.Data[1]).Text);
            string from = System.Net.WebUtility.HtmlEncode(((SimpleField)msgInfo.Data[3]).Text);
            string to = System.Net.WebUtility.HtmlEncode(((SimpleField)msgInfo.Data[4]).Text);
            string date = System.Net.WebUtility.HtmlEncode(((SimpleField)msgInfo.Data[6]).Text);
            int attachCnt = 0;
            if (((SimpleField)msgInfo.Data[5]).Text != "")
            {
                 attachCnt =Convert.ToInt32(((SimpleField)msgInfo.Data[5]).Text.Replace(" x ", ""));
            }
            if (Convert.ToBoolean(bChecked) == false)
            {

                str = string.Format(
                    "<input id=\"Checkbox{0}\" type=\"checkbox\" onClick=\"return onCheck({1},document.all.Checkbox{2}.checked);\"> <a class=\"contents\" href=\"app:OnMessageLinkClick({3})\">{4}</a><p class=\"startli\">From: {5} | To: {6}, {7} <br> {8} - {9}</p>\n",
                   nMsg, nMsg, nMsg, nMsg, subj, from, to, GetAttachText(attachCnt), date, path);
                
            }
            else
            {
                str = string.Format(
                    "<input id=\"Checkbox{0}\" type=\"checkbox\" checked onClick=\"return onCheck({1},document.all.Checkbox{2}.checked);\"> <a class=\"contents\" href=\"app:OnMessageLinkClick({3})\">{4}</a><p class=\"startli\">From:{5} | To: {6}, {7} <br> {8} - {9}</p>\n",
                    nMsg, nMsg, nMsg, nMsg, subj, from, to, GetAttachText(attachCnt), date, path);
            }
            ItemStrings.Add(str);
            

            int item = nPage * ITEMS_ON_PAGE;

            item += ItemStrings.Count;
            if (ItemStrings.Count == ITEMS_ON_PAGE || item == RealItemCount)
            {
                FileInfo file = HtmlFiles[nPage];
                FileStream fs = file.OpenRead();
                long htmlLen = file.Length;
                if (htmlLen > 1000)
                {
                    fs.Seek(-1000, SeekOrigin.End);
                }
                else
                {
                    fs.Seek(0, SeekOrigin.Begin);
                }

                string line = "";
                long position = -1;

                using (StreamReader sr = new StreamReader(fs))
                {
                    while (!sr.EndOfStream)
                    {
                        line = sr.ReadLine();
                        if (line.IndexOf("<!--Feet-->") != -1)
                        {
                            string s = "<!--Feet-->    ";
                            position = fs.Position;
                            position -= (s.Length - 1);

                            break;
                        }
                    }
                }
                fs.Dispose();

                System.Threading.Thread.Sleep(100);


                fs = file.OpenWrite();

                fs.Seek(position, SeekOrigin.Begin);
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    for (int i = 0; i < ItemStrings.Count; i++)
                    {
                        string s = (string)ItemStrings[i];

                        sw.Write(s);
                    }

                    string cp = "<!--Feet-->\n";
                    sw.Write(cp);
                    cp = "</body></html>";
                    sw.Write(cp);

                    sw.Flush();
                    ItemStrings.Clear();
                }

                fs.Dispose();

                HtmlFiles[nPage] = new FileInfo(file.FullName);
            }
        }

        private void CreateHtmlPage(int nPage)
        {
            lock (SyncObjFileCreate)
            {
                string tempname = mPublisher.Inst.GetTempPath();
                string nFullFileName = string.Format("SearchPage{0}.html", nPage);
                tempname += nFullFileName;

                FileInfo file = new FileInfo(tempname);
                try
                {

                    FileStream fsw = file.Create();

                    fsw.Dispose();

                    CreateHtmlHead(file, nPage);
                    this.HtmlFiles.Add(file);
                    Log(LogType.info, string.Format("nPage={0}; PageCount={1}", nPage, PageCount));
                    if (nPage == PageCount - 1 && this.IsRunning)
                    {
                        
                        this.IsRunning = false;
                        this.CanFinish = true;
                        mPublisher.Notify(UGCommand.SearchFinished, null);
                    }
                    return;
                }
                catch (Exception e)
                {
                    Log(LogType.error, "CreateHtmlPage failed: " + e.Message + "; Stack: " + e.StackTrace);
                }
            }
        }

        private void CreateHtmlHead(FileInfo file, int nPage)
        {

            string str;
            string appFile = "";

            appFile = Application.ExecutablePath;

            appFile = appFile.Remove(appFile.LastIndexOf("\\") + 1); ;

            appFile += "or.css";


            FileStream fs = file.OpenWrite();
            fs.Seek(0, SeekOrigin.Begin);

            using (StreamWriter sw = new StreamWriter(fs))
            {
                str = "";
                str = string.Format("<html>\n<head>\n<meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-8\"/><title>Welcome!</title> \n<link href=\"{0}\" rel=\"stylesheet\" type=\"text/css\"> \n<script language=\"JScript\">\n", appFile);
                sw.Write(str);
                str = "function onCheck(a, check)\n{\n window.navigate(\"app:OnCheck(\" +a + \",\"+check+\")\");\n}\n";
                str += "function SetCheck(a, check)\n{\n var x; if (check == '0') x=0;else\tx=1; var element = document.getElementById(\"Checkbox\"+a); if(element) element.checked = x;\n}\n";
                sw.Write(str);
                str = "</script></head>";
                sw.Write(str);
                str = "\n<body>\n";
                sw.Write(str);
                if(!SearchCanceled)
                { 
                    str = "<br><!--Feet-->\n";
                }
                else
                {
                    str = "\n<p class=\"center\" style=\"color:red;\">Operation was cancelled by user. The search result is incomplete<hr></p>\n<!--Feet-->\n";
                }
                sw.Write(str);
                str = "</body></html>";
                sw.Write(str);

                sw.Flush();
            }
        }

        private void AddToWaiting(SearchItemFullInfo item)
        {
            WaitingItems.Add(item);
            mPublisher.GetHierarchy(item.ItemInfo.Description);
        }
        #endregion
        
        #region Wrappers
        private int FindSearchItemPos(ObjectInfo objectInfo)
        {
            int totalSearches = GetSearchItemIdCount();
            for (int i = 0; i < totalSearches; i++)
            {
                if (IDs[i].ObjInfo.Id == objectInfo.Id && IDs[i].ObjInfo.SubId == objectInfo.SubId)
                {
                    return i;
                }
            }

            return -1;
        }

        private int GetSearchItemIdCount()
        {
            return IDs.Count;
        }

        public int GetSearchItemCount()
        {
            return Items.Count;
        }
        #endregion



        private void webBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
           
            CurrentPageNum = NavigatingPage;
            IsNavigating = false;
            PageChanged(CurrentPageNum);
            
        }

        #region Element operations
        public int GetWaitingItemPos(ObjId obj)
        {
            int cnt = WaitingItems.Count;
            for (int i = 0; i < cnt; i++)
            {
                if (WaitingItems[i].ItemInfo.Description.Id == obj.Id && WaitingItems[i].ItemInfo.Description.SubId == obj.SubId)
                {
                    return i;
                }
            }

            return -1;
        }

        public int GetSearchItemPos(ObjId obj)
        {
            int cnt = Items.Count;
            for (int i = 0; i < cnt; i++)
            {
                if (Items[i].ItemInfo.Description.Id == obj.Id && Items[i].ItemInfo.Description.SubId == obj.SubId)
                {
                    return i;
                }
            }

            return -1;
        }

        public ItemInfo GetWaitingItem(int nPos)
        {
            if (nPos >= 0 && nPos < WaitingItems.Count)
            {
                return WaitingItems[nPos].ItemInfo;
            }

            return null;
        }

        public void EraseWaitingItemAt(int nPos)
        {
            if (nPos >= 0 && nPos < WaitingItems.Count)
            {
                WaitingItems.RemoveAt(nPos);
            }
        }

        public void SetHtmlCheck(ObjectInfo objectInfo, bool isChecked)
        {
            int ind = FindSearchItemPos(objectInfo);
            SetHtmlCheck(ind, isChecked);
        }
        
        public void SetHtmlCheck(int ind, bool isChecked)
        {
            if (ind == -1)
                return;

            if (ind >= 0 && ind < Items.Count)
            {
                Items[ind].Checked = isChecked;
            }
            //Clear or Check All
            bool flagCheckAll = false;
            int nSize = Items.Count;
            for (int i = 0; i < nSize; ++i)
            {                //check has been checked ?
                bool bChecked = Items[i].Checked;
                if (bChecked)
                {
                    // at least one has been checked,check "check all " 
                    flagCheckAll = true;
                }
            }
            MainFrame main = mPublisher.GetMainForm();
            UGSearchControl search = main.GetSearchControl();
            if (flagCheckAll)
            {
                search.UpdateMarkAllText(false);
            }
            else
            {
                search.UpdateMarkAllText(true);
            }
            
                
            List<object> args = new List<object>();

            string arg = ind.ToString(System.Globalization.CultureInfo.InvariantCulture);
            args.Add(arg);
            arg = isChecked ? "1" : "0";
            args.Add(arg);
            object[] argArr = new object[args.Count];
            args.CopyTo(argArr);

            HtmlDocument hd = webBrowser1.Document;

            if(hd != null)
            {
                hd.InvokeScript("SetCheck", argArr);
            }
        }

        public void MarkAllItems(bool mark)
        {
            
            int itemCount = Items.Count;
            for (int i = 0; i < itemCount; i++)
            {
                Items[i].Checked = mark;
                OnCheck(i, mark);
                
            }
            if (CurrentPageNum != -1)
            {

                int firstInd = CurrentPageNum * ITEMS_ON_PAGE;
                for (int i = firstInd; i < firstInd + ITEMS_ON_PAGE; i++)
                {
                    if (Items.Count > i)
                    {
                        SetHtmlCheck(i, Items[i].Checked);
                    }
                }
            }
            else
                NavigateToPage(0);
            
        }
        #endregion

        #region Method
        public void SynchronizeTree()
        {
            SyncCount = 0;
            UGTreeNode root = mPublisher.GetMainForm().GetTreeView().GetRootItem();
            SynchronizeNode(root);
        }
        bool SynchronizeNode(UGTreeNode hItem)
        {
            MainFrame main = mPublisher.GetMainForm();
            UGTreeControl tree = main.GetTreeView();
            if(hItem != null)
            do
            {
                NodeInfo node = hItem.node_info;
                if(node != null)
                {
                    for (int i = 0; i < node.Items.Count; i++)
                    {
                        for (int j = 0; j < Items.Count; j++)
                        {
                            if (Items[j].ItemInfo.Description.Id == node.Items[i].Description.Id && Items[j].ItemInfo.Description.SubId == node.Items[i].Description.SubId)
                            {
                                node.Items[i].Checked = Items[j].Checked;
                                SyncCount++;
                                break;
                            }
                        }
                    }

                }
                if(hItem.FirstNode != null)
                {
                    SynchronizeNode((UGTreeNode)hItem.FirstNode);
                }
                hItem = (UGTreeNode)hItem.NextNode;
            }while(hItem != null);

            
            if (SyncCount == Items.Count)
                return true;

            return false;
        }

        public int GetWaitingItemsCount()
        {
            return WaitingItems.Count;
        }

        #endregion

        #region HTML
        public void ShowAllItems()
        {
            HtmlDocument hd = webBrowser1.Document;
            if(hd == null || hd.Body == null)
            {
                return;
            }
            string str2 = "";
            string str3 = "";
            hd.Body.InnerHtml = "";
            foreach (FileInfo file in HtmlFiles)
            {
                using(StreamReader sr = new StreamReader(file.FullName))
                {
                    string str = sr.ReadToEnd();
                    int first = str.IndexOf("<body>");
                    int last = str.IndexOf("</body>");
                    if(first != -1 && last != -1 && last > first)
                    {
                       
                        string str1 = str.Substring(first + "<body>".Length, last - first - "<body>".Length);
                        hd.Body.InnerHtml += str1;
                    }

                    str2 = str.Substring(0, first+"<body>".Length);
                    str3 = str.Substring(last);
                }
            }

            {
                string str = str2 + hd.Body.InnerHtml + str3;
                hd.OpenNew(false);
                hd.Write(str);
            }
        }

        #endregion

        public void ShowPages()
        {
            NavigateToPage(CurrentPageNum);
        }
        #region logging
        void Log(LogType msgType, string message)
        {
             mPublisher.Inst.Log(msgType, string.Format("[UGSearchHtmlControl]{0}", message));
        }
        #endregion
    }
}

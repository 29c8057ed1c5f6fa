/*
 * The wizard the recovery pages, the licence manager and the import tools run in. It keeps an
 * ordered list of pages (a panel each, with a title, an intro text and its messages), shows the
 * current one in a container laid over the template panel's place, and drives the host's Next,
 * Previous and Cancel buttons. The header browser lists the visible pages with the current one
 * marked; the messages browser shows the intro and the tips, warnings and errors of the page.
 * A page's own Next/Previous handlers run before the wizard's (ResetEvents keeps the wizard's
 * last): a handler that sets currentpage.valid to false keeps the wizard on the page, and a
 * handler that works in the background calls Next itself when it is done.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace belrara
{
    public class Wizard
    {
        public enum Status
        {
            Ready,
            Running,
            Disabled,
            Executing,
            Success
        }

        public enum Fuctionality
        {
            Recover,
            LicenseManager
        }

        public class Page
        {
            public class Message
            {
                public enum Type
                {
                    Tip,
                    Warning,
                    Error
                }

                public Type type;
                public string message;

                public Message(Type type, string message)
                {
                    this.type = type;
                    this.message = message;
                }
            }

            public Control controls;
            public object tag;
            public bool visible;
            public bool valid = true;
            public int number;
            public string title;
            public Message introMsg;
            /// <summary>Called each time the page has been shown (the import tools set the focus with it).</summary>
            public DelegateFunc post_show_deleg;
            public readonly List<Message> messages = new List<Message>();
            internal bool beep;

            public Page(Control controls, object tag, bool visible, string title, string description)
            {
                this.controls = controls;
                this.tag = tag;
                this.visible = visible;
                this.title = title;
                introMsg = new Message(Message.Type.Tip, description);
            }

            public Message AddMessage(Message.Type type, string text)
            {
                return AddMessage(type, text, false);
            }

            /// <summary>
            /// Adds a message; with beep set, the next Draw sounds the system beep for it.
            /// </summary>
            public Message AddMessage(Message.Type type, string text, bool beep)
            {
                Message msg = new Message(type, text);
                lock (messages)
                    messages.Add(msg);
                this.beep |= beep;
                return msg;
            }

            public void RemoveMessage(Message msg)
            {
                if (msg == null)
                    return;
                lock (messages)
                    messages.Remove(msg);
            }

            public void RemoveAllMessages()
            {
                lock (messages)
                    messages.Clear();
            }
        }

        public Button bNext;
        public Button bPrevious;
        public Button bCancel;
        public WebBrowser wHeader;
        public WebBrowser wMessages;
        public Page currentpage;
        public Status status = Status.Ready;
        public WizardResult Result = new WizardResult();

        /// <summary>
        /// Set by the Cancel handler while a job runs: true when the user chose to go on, so the
        /// window must not close.
        /// </summary>
        public bool NeedCancelEvent;

        /// <summary>
        /// Raised when the wizard ends (Cancel, or Next on the last page).
        /// </summary>
        public event EventHandler Closed;

        private readonly List<Page> _pages = new List<Page>();
        private readonly Control _host;
        private readonly WizardContainer _container = new WizardContainer();
        private readonly Control _footer;
        private Label _headerText;
        private Label _messagesText;
        private bool _closed;

        /// <summary>
        /// pageTemplate gives the place of the pages: the wizard lays a container over it and
        /// shows each page there, docked to fill it.
        /// </summary>
        public Wizard(Panel pageTemplate, Button next, Button previous, Button cancel, WebBrowser header, WebBrowser messages)
        {
            bNext = next;
            bPrevious = previous;
            bCancel = cancel;
            wHeader = header;
            wMessages = messages;
            _host = pageTemplate.Parent;
            _footer = next.Parent;

            _container.CreatePanelFrom(pageTemplate);
            _container.Container.Dock = DockStyle.Fill;
            _container.Container.BackColor = pageTemplate.BackColor;

            // header and messages on top, the buttons at the bottom, the pages in between
            _footer.Dock = DockStyle.Bottom;
            wMessages.Dock = DockStyle.Top;
            wHeader.Dock = DockStyle.Top;
            _container.Container.BringToFront();
            _footer.SendToBack();
            wMessages.SendToBack();
            wHeader.SendToBack();
            _footer.Visible = true;
            wMessages.Visible = true;
            wHeader.Visible = true;

            ResetEvents();
        }

        /// <summary>
        /// Re-attaches the wizard's own button handlers after those the pages attached, so a
        /// page's handler always runs first.
        /// </summary>
        public void ResetEvents()
        {
            bNext.Click -= bNext_Click;
            bPrevious.Click -= bPrevious_Click;
            bCancel.Click -= bCancel_Click;
            bNext.Click += bNext_Click;
            bPrevious.Click += bPrevious_Click;
            bCancel.Click += bCancel_Click;
        }

        public Page AddPage(Control controls, object tag, bool visible, string title, string description)
        {
            return AddPage(controls, tag, visible, title, description, _pages.Count);
        }

        public Page AddPage(Control controls, object tag, bool visible, string title, string description, int index)
        {
            Page page = new Page(controls, tag, visible, title, description);
            if (index < 0 || index > _pages.Count)
                index = _pages.Count;
            _pages.Insert(index, page);
            Renumber();
            controls.Visible = false;
            return page;
        }

        public Page GetPage(Control controls)
        {
            foreach (Page page in _pages)
                if (page.controls == controls)
                    return page;
            return null;
        }

        /// <summary>
        /// Shows the first visible page.
        /// </summary>
        public void Start()
        {
            ResetEvents();
            status = Status.Running;
            ShowPage(NextVisible(-1));
        }

        public void Next()
        {
            if (currentpage == null)
                return;
            if (!currentpage.valid)
            {
                Draw();
                return;
            }
            Page next = NextVisible(_pages.IndexOf(currentpage));
            if (next == null)
            {
                Cancel();
                return;
            }
            ShowPage(next);
        }

        public void Previous()
        {
            if (currentpage == null)
                return;
            Page prev = PreviousVisible(_pages.IndexOf(currentpage));
            if (prev != null)
                ShowPage(prev);
        }

        /// <summary>
        /// Ends the wizard.
        /// </summary>
        public void Cancel()
        {
            if (_closed)
                return;
            _closed = true;
            Result.Ended = true;
            Result.WizardStatus = status;
            if (Closed != null)
                Closed(this, EventArgs.Empty);
        }

        /// <summary>
        /// The job of the page (the recovery, the import) is over: the user may go on.
        /// </summary>
        public void OnProcessingComplete()
        {
            if (_host.InvokeRequired)
            {
                _host.BeginInvoke(new MethodInvoker(OnProcessingComplete));
                return;
            }
            if (status == Status.Executing)
                status = Status.Success;
            Result.WizardStatus = status;
            SetWaitCursor(false);
            bNext.Enabled = true;
            bPrevious.Enabled = false;
            bNext.Focus();
        }

        public void EnableButtons(bool enable)
        {
            if (_host.InvokeRequired)
            {
                _host.Invoke(new MethodInvoker(delegate { EnableButtons(enable); }));
                return;
            }
            bNext.Enabled = enable;
            bPrevious.Enabled = enable && currentpage != null && PreviousVisible(_pages.IndexOf(currentpage)) != null;
        }

        public void DisableButtons(bool disable)
        {
            EnableButtons(!disable);
        }

        public void SetWaitCursor(bool wait)
        {
            if (_host.InvokeRequired)
            {
                _host.Invoke(new MethodInvoker(delegate { SetWaitCursor(wait); }));
                return;
            }
            Form form = _host.FindForm();
            Cursor cursor = wait ? Cursors.WaitCursor : Cursors.Default;
            if (form != null)
                form.Cursor = cursor;
            _host.Cursor = cursor;
        }

        /// <summary>
        /// Writes the page list into the header browser.
        /// </summary>
        public void DrawHeader()
        {
            if (_host.InvokeRequired)
            {
                _host.Invoke(new MethodInvoker(DrawHeader));
                return;
            }
            Renumber();
            StringBuilder html = new StringBuilder(HtmlStart);
            html.Append("<div class=\"page\">");
            if (currentpage != null)
                html.Append("<p class=\"title\">" + (currentpage.title ?? "") + "</p>");
            html.Append("<p>");
            int step = 1;
            foreach (Page page in _pages)
            {
                if (!page.visible)
                    continue;
                string title = page.title ?? "";
                if (page == currentpage)
                    html.Append("<b>" + step + ". " + title + "</b>");
                else
                    html.Append(step + ". " + title);
                html.Append("&nbsp;&nbsp; ");
                step++;
            }
            html.Append("</p></div></body></html>");
            Show(wHeader, ref _headerText, html.ToString());
        }

        /// <summary>
        /// Shows the buttons' state and the intro and messages of the current page. A page with
        /// no controls of its own (the report) writes its text into the messages browser itself,
        /// so Draw leaves the browser to it.
        /// </summary>
        public void Draw()
        {
            if (_host.InvokeRequired)
            {
                _host.Invoke(new MethodInvoker(Draw));
                return;
            }
            if (currentpage == null)
                return;

            int index = _pages.IndexOf(currentpage);
            bool executing = status == Status.Executing;
            bPrevious.Enabled = !executing && PreviousVisible(index) != null;
            if (executing)
                bNext.Enabled = false;

            if (currentpage.beep)
            {
                currentpage.beep = false;
                System.Media.SystemSounds.Beep.Play();
            }

            if (IsReportPage(currentpage))
                return;

            StringBuilder html = new StringBuilder(HtmlStart);
            html.Append("<div class=\"page\">");
            if (currentpage.introMsg != null && !String.IsNullOrEmpty(currentpage.introMsg.message))
                html.Append("<p>" + currentpage.introMsg.message + "</p>");
            lock (currentpage.messages)
            {
                foreach (Page.Message msg in currentpage.messages)
                {
                    switch (msg.type)
                    {
                        case Page.Message.Type.Error:
                            html.Append("<p class=\"error\"><b>" + SelteraResources.General.Error + "</b>" + msg.message + "</p>");
                            break;
                        case Page.Message.Type.Warning:
                            html.Append("<p class=\"warning\"><b>" + SelteraResources.General.Warning + "</b>" + msg.message + "</p>");
                            break;
                        default:
                            html.Append("<p class=\"tip\"><b>" + SelteraResources.General.Tip + "</b>" + msg.message + "</p>");
                            break;
                    }
                }
            }
            html.Append("</div></body></html>");
            Show(wMessages, ref _messagesText, html.ToString());
        }

        /// <summary>
        /// Writes the page into the browser. Where no HTML engine stands behind the browser (its
        /// Document stays null, as under Mono), the same content is shown as plain text in a label
        /// in the browser's place.
        /// </summary>
        private void Show(WebBrowser browser, ref Label text, string html)
        {
            Misc.OpenNew(browser, html);
            if (browser.Document != null)
            {
                if (text != null)
                    text.Visible = false;
                browser.Visible = true;
                return;
            }
            if (text == null)
            {
                text = new Label();
                text.BackColor = browser.Parent.BackColor;
                text.Padding = new Padding(6, 4, 6, 4);
                text.Parent = browser.Parent;
            }
            text.Dock = browser.Dock;
            text.Text = PlainText(html);
            Size needed = TextRenderer.MeasureText(text.Text, text.Font, new Size(browser.Width - text.Padding.Horizontal, 0), TextFormatFlags.WordBreak);
            text.Height = Math.Max(browser.Height, needed.Height + text.Padding.Vertical);
            browser.Parent.Controls.SetChildIndex(text, browser.Parent.Controls.GetChildIndex(browser));
            browser.Visible = false;
            text.Visible = true;
        }

        private static string PlainText(string html)
        {
            int body = html.IndexOf("<body>", StringComparison.OrdinalIgnoreCase);
            if (body >= 0)
                html = html.Substring(body);
            html = Regex.Replace(html, @"<\s*(br|/p|/div)\s*/?>", "\n", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, "<[^>]*>", "");
            return System.Net.WebUtility.HtmlDecode(html).Replace("\u00A0", " ").Trim();
        }

        private const string HtmlStart = "<html><head><style type=\"text/css\">" +
            "body { margin: 0; } * { font-family: Tahoma, MS Sans Serif, Arial; font-size: 8pt; } " +
            ".page { margin: 6px; } .title { font-weight: bold; font-size: 10pt; } .error { color: #C00000; } .warning { color: #A06000; } .tip { color: #000080; }" +
            "</style></head><body>";

        private static bool IsReportPage(Page page)
        {
            return page.controls.Controls.Count == 0;
        }

        private void ShowPage(Page page)
        {
            if (page == null)
                return;
            Panel container = _container.Container;
            foreach (Page p in _pages)
                if (p != page)
                    p.controls.Visible = false;

            currentpage = page;
            bool report = IsReportPage(page);
            if (report)
            {
                // the report is written into the messages browser: it takes the page's place
                container.Visible = false;
                if (_messagesText != null)
                    _messagesText.Visible = false;
                wMessages.Visible = true;
                wMessages.Dock = DockStyle.Fill;
                wMessages.BringToFront();
            }
            else
            {
                wMessages.Dock = DockStyle.Top;
                wMessages.SendToBack();
                wHeader.SendToBack();
                page.controls.Parent = container;
                page.controls.Dock = DockStyle.Fill;
                page.controls.Visible = true;
                container.Visible = true;
                container.BringToFront();
            }

            int index = _pages.IndexOf(page);
            Page next = NextVisible(index);
            if (next == null)
            {
                if (status != Status.Executing)
                    bNext.Text = SelteraResources.Wizard.Finish;
            }
            else if (NextVisible(_pages.IndexOf(next)) == null && IsReportPage(next))
                bNext.Text = SelteraResources.Wizard.Start;
            else
                bNext.Text = SelteraResources.Wizard.Next;
            bNext.Enabled = status != Status.Executing;

            DrawHeader();
            Draw();
            if (bNext.Enabled)
                bNext.Focus();
            if (page.post_show_deleg != null)
                page.post_show_deleg();
        }

        private Page NextVisible(int index)
        {
            for (int i = index + 1; i < _pages.Count; i++)
                if (_pages[i].visible)
                    return _pages[i];
            return null;
        }

        private Page PreviousVisible(int index)
        {
            for (int i = index - 1; i >= 0; i--)
                if (_pages[i].visible)
                    return _pages[i];
            return null;
        }

        private void Renumber()
        {
            for (int i = 0; i < _pages.Count; i++)
                _pages[i].number = i;
        }

        private void bNext_Click(object sender, EventArgs e)
        {
            Next();
        }

        private void bPrevious_Click(object sender, EventArgs e)
        {
            Previous();
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            // while a job runs, the page's own Cancel handler asks and stops it
            if (status != Status.Executing)
                Cancel();
        }
    }
}

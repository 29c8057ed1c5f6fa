/*
 * Builds an HTML start page from installation resources, shows it in a browser control taken from
 * a Panels instance, and then rewrites the page's toolbox element. The constructor assembles the
 * markup and hands it to Misc.OpenNew. It then runs Highlight, which turns installed entries other
 * than the current product into about: links. Wrap is public and called separately; it regroups
 * the toolbox cells into rows sized to the browser width, using the column width given at
 * construction. Highlight and Wrap both return quietly when there is no document or no toolbox,
 * and log any exception through the installation.
 */
using System.Windows.Forms;
using System;

namespace belrara
{
    class Index
    {
        /// <summary>
        /// Wrap divides the browser width by this value; a value of zero makes the division throw,
        /// which Wrap catches and logs.
        /// </summary>
        private int _minColumnWidth;

        public WebBrowser Browser;

        private Installation _inst;
        Panels _panels;

        public Index(Installation inst,int minColumnWidth)
        {
            _inst = inst;
            _minColumnWidth = minColumnWidth;

            // The browser, and later its context menu strip, both come from this Panels instance.
            _panels = new Panels(ui.LicenseVersion.NoLicense);
            
                Browser = _panels.wHeader;

                Browser.TabIndex = 505;
                Browser.TabStop = true;
                Browser.Dock = DockStyle.Fill;
                Browser.Visible = true;

                // The built-in context menu and shortcuts are turned off; the Panels context menu
                // strip is attached at the end of the constructor instead.
                Browser.IsWebBrowserContextMenuEnabled = false;
                Browser.WebBrowserShortcutsEnabled = false;

                Browser.Url = new Uri("", UriKind.Relative);

                Browser.ScrollBarsEnabled = true;
            

            string url_desc = "";
            // Product-independent description, used only when the product-specific description
            // below comes back empty.
            string str = inst.Resource("App/Resources/DllStrings/default/IndexDesc", "");
            string config_str = "";


            url_desc=inst.Resource("App/ui/Index/IndexStart","");
            config_str = inst.Resource("App/Resources/DllStrings/" + inst.CurrentProduct + "/gen/IndexDesc", "");
            // A non-empty product description means the page is built from pieces: start markup,
            // the description, the recovery session part, an optional UG entry, a suite or
            // non-suite block, and end markup.
            if(config_str!="")
            {
                url_desc+=config_str;
                url_desc+=inst.Resource("App/ui/Index/StartRecoverySession","");


                string postfix = inst.Resource("App/Resources/ui/UGPostfix", "_ug.exe");
                string desc = inst.Resource("App/Resources/DllStrings/" + inst.CurrentProduct + "/gen/UGDesc", "");
                string strUg = inst.CurrentProduct + postfix;
                string label = inst.Resource("App/Resources/DllStrings/" + inst.CurrentProduct + "/gen/UGName", "");

                // The UG entry appears only when a file named after the product handle plus the
                // postfix exists relative to the current directory; its description is a format
                // string that takes that file name as {0} and the label as {1}.
                if (System.IO.File.Exists(strUg))
                {
                    desc = String.Format(desc, strUg, label);
                    url_desc+=desc;
                }

                // Exactly one of SuiteNote and OtherHeader is appended, depending on IsSuite.
                if(inst.IsSuite)
                {
                    url_desc+=inst.Resource("App/ui/Index/SuiteNote","");
                }
                if(!inst.IsSuite)
                {
                    url_desc+=inst.Resource("App/ui/Index/OtherHeader","");
                }

                url_desc+=inst.Resource("App/ui/Index/IndexEnd","");
            }
            
            else
            {
                url_desc+=str;
            }


            // Markup can be empty here only in the default branch, when both IndexStart and the
            // default description are empty; a built-in page with a link back to the start page
            // and a support link is shown instead.
            if (url_desc.Length == 0) {
                
                url_desc = @"
<html>
<head>
<style type= ""text/css"">
    body { margin: 0; }

    a:link    { color: #000080;clink; }
    a:visited { color: #000080;clink; }
    a:hover   { color: #0000FF;clinkhover; }

    * {
     font-family: Tahoma, MS Sans Serif, Arial;
     font-size: 8 pt;
    }

    p, table, h1, h2, h3, h4, h5, h6 { margin 1em 0;}

    .page {
     margin: 18px;
    }

    .mainlink { font-size: 10pt; }
</style>
</head>
<body>
  <div class = ""page"">";
                url_desc += @"<a id=tohomepage href = ""homepage:homepage"">Back to the start page</a> <p> <p>";
                url_desc += @"We are sorry, but the required XML data seems to be corrupted. Please, contact our support team, using the link below. <a href ="" ";
                const string url = "http://support.example/support.htm";

                url_desc += url;
                
                url_desc += @""">" + "<p>" + url + @"</a></div></body></html>";
            }

            Misc.OpenNew(Browser, url_desc); 
            // Highlight reads Browser.Document, so it relies on OpenNew having given the browser a
            // document; if Document is still null, it simply returns.
            ManageSuiteList();
            Highlight();

            Browser.ContextMenuStrip = _panels.pReport_cntxMenu;
        }

        private void ManageSuiteList() { }

        private void Highlight()
        {
            try
            {
                if(Browser == null)
                    return;
                if(Browser.Document == null)
                    return;
            }
            catch(Exception e)
            {
                if(_inst!=null)
                _inst.Log(Installation.LogType.error, "Highlight Error" + e.Message);
                return;
            }


            HtmlElement toolbox = Browser.Document.GetElementById("toolbox");
                if (toolbox != null)
            {
                foreach (HtmlElement pElem in toolbox.GetElementsByTagName("p"))
                {
                    // Only p elements that have a non-empty Entity attribute confirmed by
                    // IsInstalled are rewritten; all others are left as they are.
                    string entity = pElem.GetAttribute("Entity");

                    if (entity != "" && _inst.IsInstalled(entity))
                    {
                        // InnerText drops markup, so line breaks are turned back into br tags
                        // before the text goes into the new HTML.
                        string text = pElem.InnerText.Replace("\r\n", "<br>");

                        // Other installed products become links to about: plus the entity, with
                        // the extra toolbox_hi class; the current product stays plain text.
                        if (_inst.CurrentProduct != entity)
                            pElem.OuterHtml = "<p class='toolbox toolbox_hi'><a href=\"about:" + entity + "\">" + text + "</a></p>";
                        else
                            pElem.OuterHtml = "<p class='toolbox'>" + text + "</p>";
                    }
                }
            }

        }

        public void Wrap()
        {
            HtmlElement toolbox = null;
            try
            {
                if (Browser == null)
                    return;
                if (Browser.Document == null)
                    return;
                toolbox = Browser.Document.GetElementById("toolbox");
                if (toolbox == null)
                    return;
                if (toolbox != null)
                {
                    // For example, a 600-pixel browser with a 150 minimum gives 4 cells per row.
                    // If the browser is narrower than the minimum, cols is 0, and every cell gets
                    // its own row, because a single child already reaches zero.
                    int cols = Browser.Width / _minColumnWidth;
                    HtmlElement ptr;

                    ptr = Browser.Document.CreateElement("tr");

                    // add cols to one item
                    foreach (HtmlElement pElem in toolbox.GetElementsByTagName("td"))
                    {
                        // Appending moves the cell out of its old row into the row being built;
                        // each full row is attached to the toolbox and a fresh row is started.
                        ptr.AppendChild(pElem);
                        if (ptr.Children.Count >= cols)
                        {
                            toolbox.AppendChild(ptr);
                            ptr = Browser.Document.CreateElement("tr");
                        }
                    }
                    // The last, possibly partial row is attached as well; when the cell count is a
                    // multiple of cols, this row is empty, so 8 cells at 4 per row leave a third,
                    // empty row.
                    toolbox.AppendChild(ptr);
                    {
                        HtmlElementCollection trtr = toolbox.GetElementsByTagName("tr");
                        if (trtr != null)
                        {
                            foreach (HtmlElement pElem in trtr)
                            {
                                // Each empty row is moved into a new A element that is never
                                // inserted into the page, which takes the row out of the toolbox.
                                if(pElem.Children.Count == 0)
                                {
                                    ptr = Browser.Document.CreateElement("A");
                                    ptr.AppendChild(pElem);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                if(_inst!=null  )
                _inst.Log(Installation.LogType.error, "Wrap Error: " + e.Message);

                return;
            }
        }
    }
}

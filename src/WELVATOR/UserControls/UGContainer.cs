/*
 * A base user control that registers with a central UGController and acts on its commands: it
 * takes a publisher, switches silent mode, and hides, shows or enables itself and every control it
 * has collected. Subclasses call ControlFiller once their child controls exist, so that m_controls
 * holds the whole tree of descendants. They also override InitDelegates to subscribe to the
 * controller, and set mContainerName so that hide, show and enable commands carrying a name reach
 * only them. Hiding or showing the list or preview container also asks the controller to change a
 * splitter panel.
 */
using System.Collections.Generic;

using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Drawing2D;
using RenriRel.IconPack;



namespace WELVATOR.UserControls
{
    public class UGContainer : UserControl, IContainer
    {
        public delegate void EmptyDel();

        /// <summary>
        /// Flat list of every descendant control, which ShowAll, HideAll and the enable command
        /// walk instead of the Controls tree. Nothing here checks for duplicates, so calling
        /// ControlFiller twice lists each control twice.
        /// </summary>
        protected List<Control> m_controls;
        protected UGController mPublisher;
        protected bool m_silent_mode;
        /// <summary>
        /// Matched against the string argument of the hide, show and enable commands; commands
        /// naming any other container are ignored.
        /// </summary>
        protected string mContainerName = "UGContainer";


        // constructor
        public UGContainer():base()
        {
            m_controls = new List<Control>();
        }

      

        /// <summary>
        /// Adds each direct child and then, through AddControl, its descendants depth first, so a
        /// panel holding two buttons gives the order panel, button, button.
        /// </summary>
        protected void ControlFiller()
        {
            foreach (Control c in Controls)
            {
                m_controls.Add(c);
                AddControl(c);
            }
        }
        

        /// <summary>
        /// Names a page, splitter and panel together with a state flag; the hide command sends true
        /// and the show command sends false for the same splitter and panel.
        /// </summary>
        public static SplitterInfo ConstructSplitterInfo(
            PageInfo page, int split_num, int panel_num, bool state)
        {
            SplitterInfo s_info 
                = new SplitterInfo();
            s_info.page = page;
            s_info.splitter_num = split_num;
            s_info.panel_num = panel_num;
            s_info.state = state;

            return s_info;
        }

        #region "IContainer Interface Implementation"

        public UGController GetPublisher()
        {
            return mPublisher;
        }

        /// <summary>
        /// Registers this container with the controller before InitDelegates runs, so mPublisher is
        /// already set when subscriptions are made; a null publisher throws on the registration
        /// call.
        /// </summary>
        public void SetPublisher(UGController publisher)
        {
            mPublisher = publisher;
            mPublisher.AddOneControl(this);


            InitDelegates();
        }

        private void AddControl(Control ctrl)
        {
            foreach (Control c in ctrl.Controls)
            {
                m_controls.Add(c);
                AddControl(c);
            }
        }
        /// <summary>
        /// Attach to publisher notifications. override this to use
        /// </summary>
        protected virtual void InitDelegates()
        {
         
        }

        protected virtual void DoSilentStatusPreparations()
        {
        }

        /// <summary>
        /// Shows every collected control first, then the container itself.
        /// </summary>
        protected void ShowAll()
        {
            foreach (Control c in m_controls)
            {
                c.Show();
            }
            Show();
            Visible = true;
        }

        protected void HideAll()
        {
            foreach (Control c in m_controls)
            {
                c.Hide();
            }
            Hide();
            Visible = false;
        }

        /// <summary>
        /// this general notification responder should be overriden if this container is to
        /// handle more notifications.
        /// </summary>
        /// <param name="command"></param>
        /// <param name="obj"></param>
        public virtual void Notification(UGCommand command, object obj)
        {
            // Both delegates are null on every call, so each case always builds its delegate anew.
            EmptyDel Del = null;
            EmptyDel Del1 = null;

            switch (command)
            {
                case UGCommand.SetPublisher:
                    mPublisher = (UGController)obj;
                    InitDelegates();
                    break;
                case UGCommand.SetSilentStatus:

                    m_silent_mode = (bool)obj;
                    DoSilentStatusPreparations();
                    break;

                // A null argument skips the name check and the splitter update, so every container
                // that receives it hides.
                case UGCommand.HideCtrl:
                    
                    if (obj != null)
                    {
                        string s = obj as string;
                        // A name for another container, or an argument that is not a string (which
                        // gives null here), ends the case before anything is queued.
                        if (s != mContainerName) break;
                        if (s == "UGListControl")
                        {
                            // The list container uses splitter 2 panel 1 and the preview tab uses
                            // splitter 2 panel 2; the show command sends the same pairs.
                            var s_info = ConstructSplitterInfo(PageInfo.DEF_PAGE, 2, 1, true);
                            mPublisher.Notify(UGCommand.SetSplitterInfo, s_info);
                        }
                        if (s == "UGPreviewTab")
                        {
                            var s_info = ConstructSplitterInfo(PageInfo.DEF_PAGE, 2, 2, true);
                            mPublisher.Notify(UGCommand.SetSplitterInfo, s_info);
                        }
                        
                    }
                     
                    if (Del == null)
                    {
                        // The list container keeps its controls visible and only has its splitter
                        // panel changed; every other container hides all its controls.
                        Del = delegate()
                        {
                            if ((string)(obj) != "UGListControl") 
                                HideAll();
                        };
                    }

                    // BeginInvoke queues the hide on the UI thread and returns at once, so the
                    // hide happens after this method has returned.
                    BeginInvoke(Del);
           
                    break;

                case UGCommand.ShowCtrl:

                    if (obj != null)
                    {
                        string s = obj as string;
                        if (s != mContainerName) break;
                        if (s == "UGListControl")
                        {
                            var s_info = ConstructSplitterInfo(PageInfo.DEF_PAGE, 2, 1, false);
                            mPublisher.Notify(UGCommand.SetSplitterInfo, s_info);
                            // After the list is shown, the controller is also told that items are
                            // ready for preview.
                            mPublisher.Notify(UGCommand.GotItemsForPreview, null);
                            
                        }
                        if (s == "UGPreviewTab")
                        {
                            var s_info = ConstructSplitterInfo(PageInfo.DEF_PAGE, 2, 2, false);
                            mPublisher.Notify(UGCommand.SetSplitterInfo, s_info);
                        }

                    }
                    
                    
                    if (Del1 == null)
                    {
                        Del1 = delegate()
                        {
                          
                            ShowAll();
                        };
                    }

                    // Unlike the hide, Invoke blocks until ShowAll has run on the UI thread.
                    Invoke(Del1);
                    
                    break;

                // Enables the container and every collected control; a null argument does nothing,
                // and no case here disables them.
                case UGCommand.EnableCtrl:
                    if (obj != null)
                    {
                        string s = obj as string;
                        if (s != mContainerName) break;
                        Enabled = true;
                        foreach (Control c in m_controls)
                        {
                            c.Enabled = true;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Makes a 32 by 32 icon from a bitmap filled only with transparent colour, so nothing
        /// visible is drawn.
        /// </summary>
        protected Icon CreateTransparentIcon()
        {
            Bitmap memoryImage = new Bitmap(32, 32);
            Graphics g = Graphics.FromImage(memoryImage);

            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.FillRectangle(Brushes.Transparent, new Rectangle(0, 0, memoryImage.Width, memoryImage.Height));
            Icon icon = IconHelper.FromBitmap(memoryImage);
            g.Dispose();
            memoryImage.Dispose();
            return icon;
        }

        #endregion





       
    }
}

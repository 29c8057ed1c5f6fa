/*
 * Opens the program's modal dialogs for the controller. It picks the dialog from the form's
 * IdDialog and returns an integer result. It also handles controller commands: it opens the splash
 * screen once, copies an image list that the list options dialog uses later, and passes the
 * publisher to the base container. Every dialog is owned by the parent form given at construction,
 * and several steps need mPublisher to be set first.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using AsyncClient.DataTypes.Full;
using AsyncClient.DataTypes.Small;
using WELVATOR.UserControls;

namespace WELVATOR.UserForms
{
    public class UGFormManager : UGContainer
    {
        /// <summary>
        /// Once set, later splash requests are ignored.
        /// </summary>
        public UGSplashScreen m_active_form = null;
        private Form parent;
        /// <summary>
        /// Filled by SetImageList commands and handed to list options dialogs; each command adds
        /// its images to those already held.
        /// </summary>
        ImageList im_list = new ImageList();

        public UGFormManager(Form par):base()
        {
            parent = par;
        }

        /// <summary>
        /// Each IdDialog value is tested in its own if, so only one branch runs, and an id that
        /// matches none returns 0.
        /// </summary>
        public int ShowForm(UserForm form,Icon icon ,string caption,Icon body_icon, bool pause_ui)
        {
            if (pause_ui)
            {
                mPublisher.Notify(UGCommand.SendTimerInfo, TimerStateInfo.ST_PAUSE);
            }
            int res = 0;
            // The hyperlink form's own result is ignored, so the method gives 0.
            if (form.IdDialog == uint.MaxValue)
            {
                UGHyperLinkForm high = new UGHyperLinkForm(form, icon, caption);
                high.ShowDialog(parent);
                high.Dispose();
                res = 0;
            }
            // Ids 0, 1, 3 and 4 share the yes/no form, and 3 and 4 only add text to the caption;
            // for example, caption "X" with id 4 becomes "X | Licensing Advisory".
            if (form.IdDialog == 0 || form.IdDialog == 1 || form.IdDialog == 3 || form.IdDialog == 4)
            {
                if (form.IdDialog == 4) caption += " | Licensing Advisory";
                if (form.IdDialog == 3) caption += " | Database Size Limit Exceeded";
                UGYesNoForm yesno = new UGYesNoForm(form, icon, caption, body_icon);
                yesno.ShowDialog(parent);
                res = yesno.return_value;
                yesno.Dispose();
            }
            if (form.IdDialog == 2)
            {
                UGMSVCustomSettingsForm settings = new UGMSVCustomSettingsForm(form, icon, caption, mPublisher);
                // Hotkeys are turned off while the settings dialog is open and turned back on
                // after it closes.
                this.mPublisher.GetMainForm().GetHotkeys().DisableHotkeys();
                settings.ShowDialog(parent);
                this.mPublisher.GetMainForm().GetHotkeys().EnableHotkeys();
                res = settings.return_value;
                settings.Dispose();

            }
            if (form.IdDialog == 5)
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = GetFileFilter();
                // The title comes from Controls[0] and the start folder from Controls[1]. The
                // chosen path, or an empty string on cancel, is written to Controls[4]. Result 3
                // means a file was chosen and 2 means the dialog was cancelled.
                dialog.InitialDirectory = form.Controls[1].Text;
                dialog.Title = form.Controls[0].Text;
                
                DialogResult res1 = dialog.ShowDialog(parent);
                if (res1 == DialogResult.OK)
                {
                    form.Controls[4].Text = dialog.FileName;
                    res = 3;

                }
                else
                {
                    form.Controls[4].Text = "";
                    res = 2;
                }
                dialog.Dispose();

            }

            if(form.IdDialog == 7 || form.IdDialog == 6)
            {
                // Ids 6 and 7 first reset the status text to the ready message; cancelling the
                // dialog also sets the controller state to ST_NONE.
                mPublisher.SetStatus(StatusMessagePriority.MP_NORMAL, UGStrings.ReadyText, 0, -1);
                UGListOptionsForm dlg = new UGListOptionsForm(form,icon,(form).Controls[0].Text,im_list);

                   if( dlg.ShowDialog(parent) == DialogResult.Cancel)
                   {
                       mPublisher.current_state = State.ST_NONE;
                   }
                  
                   res = dlg.return_value;
                   dlg.Dispose();
            }

            if (pause_ui)
            {
                mPublisher.Notify(UGCommand.SendTimerInfo, TimerStateInfo.ST_PAUSE);
            }
            return res;
        }
        /// <summary>
        /// Joins the controller's extension filters and an all-files entry with "|" and cuts off
        /// the trailing separator; for example, ["Text (*.txt)|*.txt"] gives "Text
        /// (*.txt)|*.txt|All Files (*.*)|*.*".
        /// </summary>
        private string GetFileFilter()
        {
            List<string> lst = mPublisher.GetExtensions();
            lst.Add("All Files (*.*)|*.*");
            string s = "";
            foreach (string str in lst)
            {
                s = s + str;
                s = s + "|";
            }
            s = s.Substring(0, s.Length - 1);
            return s;
        }
        public override void Notification(UGCommand command, object obj)
        {
            EmptyDel del = null;

            switch( command)
            {
                case UGCommand.ShowSplashWindow:
                    if (m_active_form != null) break;
                    string name = (string)obj;
                    UGSplashScreen scr = new UGSplashScreen(name);
                    m_active_form = scr;
                    // ShowDialog blocks here until the splash screen closes.
                    scr.ShowDialog(parent);
                break;

                case UGCommand.SetImageList:

                    if (del == null)
                    {
                        del = (delegate()
                        {
                            im_list.ColorDepth = ColorDepth.Depth32Bit;
                            foreach (Image im in ((ImageList)obj).Images)
                            {
                                im_list.Images.Add(im);
                            }
                        });
                    }
                    // When called from another thread, the copy runs on the UI thread; each image
                    // is added to im_list, whose colour depth is set to 32 bits.
                    if (InvokeRequired)
                    {
                        Invoke(del);
                    }
                    else
                        del();
                break;

                // Only the publisher command reaches the base, so this manager ignores hide, show,
                // enable and silent-mode commands.
                case UGCommand.SetPublisher:
                    base.Notification(command, obj);
                break;
            }
        }
    }
}

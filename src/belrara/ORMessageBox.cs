/*
 * Modal dialog with a caption, an icon, a message and a clickable link. Execute grows the form,
 * and moves the link down, by as much as the auto-sized message label grows. Clicking the link
 * opens its text with Process.Start and closes the dialog with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace belrara
{
  public partial class ORMessageBox : Form
  {
    public ORMessageBox()
    {
      InitializeComponent();
    }

    public static void Execute(string caption, string text, string link, Icon icon)
    {
      using (ORMessageBox frm = new ORMessageBox())
      {
        frm.Text = caption;
        frm.linkLabel1.Text = link;
        frm.pbMessageIcon.Image = icon.ToBitmap();
        int oldMessageHeight = frm.lMessage.Height;
        frm.lMessage.Text = text;
        // Example: a 45-pixel label growing to 75 gives 30.
        int yOfs = (frm.lMessage.Height - oldMessageHeight);
        frm.Height += yOfs;
        frm.linkLabel1.Top += yOfs;
        frm.lMessage.MaximumSize = new Size(frm.lMessage.Width, frm.lMessage.PreferredHeight);

        frm.ShowDialog();
      }
    }

    private void bOK_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.OK;
    }

    private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      linkLabel1.LinkVisited = true;
      System.Diagnostics.Process.Start(linkLabel1.Text);
      DialogResult = DialogResult.OK;
    }
  }
}

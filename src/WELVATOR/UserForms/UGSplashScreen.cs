/*
 * The wait window shown while the engine looks for data sources (Open Partition). It can only be
 * closed by the controller, which sets allow_closing first.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WELVATOR.UserForms
{
	public class UGSplashScreen : Form
	{
		public bool allow_closing = false;

		public UGSplashScreen(string text)
		{
			FormBorderStyle = FormBorderStyle.FixedSingle;
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Size = new Size(360, 100);
			Label l = new Label();
			l.Dock = DockStyle.Fill;
			l.TextAlign = ContentAlignment.MiddleCenter;
			l.Text = text;
			Controls.Add(l);
			FormClosing += delegate(object sender, FormClosingEventArgs e)
			{
				if (!allow_closing && e.CloseReason == CloseReason.UserClosing)
					e.Cancel = true;
			};
		}
	}
}

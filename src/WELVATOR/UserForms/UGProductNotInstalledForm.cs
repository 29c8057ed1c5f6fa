/*
 * Told when the Toolbox menu names a product that is not installed: the message with a link to
 * the product's web page, and a check box that makes the menu go to the web page at once next
 * time (user setting UGToolboxPrompt).
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using belrara;

namespace WELVATOR
{
	using Installation = belrara.Installation;

	public class UGProductNotInstalledForm : Form
	{
		private readonly Installation m_inst;
		private readonly CheckBox m_dont_ask;

		public UGProductNotInstalledForm(Installation inst, ORProduct product)
		{
			m_inst = inst;
			Text = SelteraResources.General.CompanyName;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(420, 150);

			string mask = inst.Resource("App/UG/ProductNotInstalledText",
				"{0} is not installed. Please procees to the website to download demo version or purchase a full copy.");
			Label l = new Label();
			l.SetBounds(12, 12, 396, 48);
			l.Text = string.Format(mask, product.Name);
			LinkLabel link = new LinkLabel();
			link.SetBounds(12, 62, 396, 18);
			link.Text = product.ProductUrl;
			link.LinkClicked += delegate
			{
				try
				{
					Process.Start(product.ProductUrl);
				}
				catch (Exception)
				{
				}
			};
			m_dont_ask = new CheckBox();
			m_dont_ask.SetBounds(12, 86, 396, 20);
			m_dont_ask.Text = inst.Resource("App/UG/ToolboxPromptText", "Go to the web site directly next time");
			Button ok = new Button();
			ok.SetBounds(333, 115, 75, 23);
			ok.Text = UGStrings.OKText;
			ok.DialogResult = DialogResult.OK;
			AcceptButton = ok;
			CancelButton = ok;
			Controls.AddRange(new System.Windows.Forms.Control[] { l, link, m_dont_ask, ok });
			FormClosed += delegate
			{
				if (m_dont_ask.Checked)
					m_inst.ResourceSet("User/UGToolboxPrompt", "1");
			};
		}
	}
}

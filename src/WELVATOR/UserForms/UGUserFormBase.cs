/*
 * Common body of the dialogs the engine and the controller ask for through a UserForm: its text
 * controls become the message, its buttons the buttons (shown right to left in their order), and
 * return_value is the index in UserForm.Controls of the button pressed (the controller reads the
 * chosen control back by that index). Closing the dialog without a button gives the first
 * button that is not the default one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AsyncClient.DataTypes.Full;
using AsyncClient.DataTypes.Enums;

namespace WELVATOR.UserForms
{
	public class UGUserFormBase : Form
	{
		public int return_value = 0;

		protected UserForm m_form;
		protected TableLayoutPanel m_body;
		protected FlowLayoutPanel m_buttons;
		protected PictureBox m_picture;
		protected ImageList m_images;

		public UGUserFormBase()
		{
		}

		public UGUserFormBase(UserForm form, Icon icon, string caption, Icon body_icon)
			: this(form, icon, caption, body_icon, null)
		{
		}

		/// <summary>
		/// images: the icons the rows of the form's tables may show.
		/// </summary>
		public UGUserFormBase(UserForm form, Icon icon, string caption, Icon body_icon, ImageList images)
		{
			m_form = form;
			m_images = images;
			Text = caption;
			if (icon != null)
				Icon = icon;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			Padding = new Padding(10);

			TableLayoutPanel layout = new TableLayoutPanel();
			layout.AutoSize = true;
			layout.ColumnCount = 2;
			layout.RowCount = 2;
			layout.Dock = DockStyle.Fill;

			m_picture = new PictureBox();
			m_picture.Size = new Size(32, 32);
			m_picture.Margin = new Padding(0, 0, 10, 0);
			if (body_icon != null)
				m_picture.Image = body_icon.ToBitmap();
			else
				m_picture.Visible = false;
			layout.Controls.Add(m_picture, 0, 0);

			m_body = new TableLayoutPanel();
			m_body.AutoSize = true;
			m_body.ColumnCount = 1;
			m_body.MaximumSize = new Size(480, 0);
			layout.Controls.Add(m_body, 1, 0);

			m_buttons = new FlowLayoutPanel();
			m_buttons.AutoSize = true;
			m_buttons.FlowDirection = FlowDirection.RightToLeft;
			m_buttons.Dock = DockStyle.Fill;
			m_buttons.Margin = new Padding(0, 12, 0, 0);
			layout.Controls.Add(m_buttons, 0, 1);
			layout.SetColumnSpan(m_buttons, 2);
			Controls.Add(layout);

			return_value = -1;
			for (int i = 0; i < form.Controls.Count; i++)
				AddControl(form.Controls[i], i);
			if (return_value == -1)
				return_value = 0;
		}

		protected static bool IsButton(AsyncClient.DataTypes.Full.Control ctrl)
		{
			return ctrl.Type == ControlType.TypeButton || ctrl.Type == ControlType.Button;
		}

		/// <summary>
		/// Builds the window control for one control of the form; derived dialogs add their own
		/// kinds first.
		/// </summary>
		protected virtual void AddControl(AsyncClient.DataTypes.Full.Control ctrl, int index)
		{
			if (IsButton(ctrl))
			{
				Button b = new Button();
				b.Text = ctrl.Text;
				b.AutoSize = true;
				b.MinimumSize = new Size(75, 23);
				b.Tag = index;
				b.Click += new EventHandler(Button_Click);
				m_buttons.Controls.Add(b);
				if (ctrl.DefaultButton)
					AcceptButton = b;
				else if (return_value == -1)
				{
					return_value = index;
					CancelButton = b;
				}
				return;
			}
			if (ctrl.Type == ControlType.Table && ctrl.Table != null)
			{
				AddTable(ctrl.Table);
				return;
			}
			if (string.IsNullOrEmpty(ctrl.Text))
				return;
			Label l = new Label();
			l.AutoSize = true;
			l.MaximumSize = new Size(480, 0);
			l.Text = ctrl.Text;
			l.Margin = new Padding(0, 0, 0, 6);
			m_body.Controls.Add(l);
		}

		/// <summary>
		/// A table of the form as a list to choose a row from; the chosen row goes back in
		/// SelectedRow, and a double click presses the default button.
		/// </summary>
		protected void AddTable(TableEx table)
		{
			ListView lv = new ListView();
			lv.View = View.Details;
			lv.FullRowSelect = true;
			lv.MultiSelect = false;
			lv.HideSelection = false;
			lv.Size = new Size(460, 160);
			if (m_images != null && m_images.Images.Count > 0)
				lv.SmallImageList = m_images;
			foreach (string column in table.Columns)
				lv.Columns.Add(column, 460 / Math.Max(1, table.Columns.Count));
			foreach (List<string> row in table.Data)
			{
				ListViewItem lvi = new ListViewItem(row.Count > 0 ? row[0] : "");
				for (int i = 1; i < row.Count; i++)
					lvi.SubItems.Add(row[i]);
				lv.Items.Add(lvi);
			}
			if (table.SelectedRow >= 0 && table.SelectedRow < lv.Items.Count)
				lv.Items[table.SelectedRow].Selected = true;
			lv.SelectedIndexChanged += delegate
			{
				if (lv.SelectedIndices.Count > 0)
					table.SelectedRow = lv.SelectedIndices[0];
			};
			lv.DoubleClick += delegate
			{
				Button b = AcceptButton as Button;
				if (b != null && lv.SelectedIndices.Count > 0)
					b.PerformClick();
			};
			m_body.Controls.Add(lv);
		}

		protected virtual void Button_Click(object sender, EventArgs e)
		{
			return_value = (int)((Button)sender).Tag;
			string text = ((Button)sender).Text.Replace("&", "");
			DialogResult = text == UGStrings.CancelText.Replace("&", "") ? DialogResult.Cancel : DialogResult.OK;
			Close();
		}
	}
}

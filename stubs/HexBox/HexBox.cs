/*
 * Stand-in for the outside Be.Windows.Forms.HexBox control (no registry serves it), with only the
 * members the viewer's preview calls: a read-only hex view of the bytes of a DynamicByteProvider,
 * 16 bytes a line with the offset in front (LineInfoVisible) and the characters behind
 * (StringViewVisible), scrolled by a vertical scroll bar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Be.Windows.Forms
{
	public enum HexCasing
	{
		Upper = 0,
		Lower = 1
	}

	public class DynamicByteProvider
	{
		private readonly List<byte> _bytes;

		public DynamicByteProvider(byte[] data)
		{
			_bytes = new List<byte>(data ?? new byte[0]);
		}

		public long Length
		{
			get { return _bytes.Count; }
		}

		public byte ReadByte(long index)
		{
			return _bytes[(int)index];
		}
	}

	/// <summary>
	/// The chain of data blocks of a byte provider.
	/// </summary>
	class DataMap
	{
	}

	public class HexBox : Control
	{
		private const int BytesPerLine = 16;
		private DynamicByteProvider _byteProvider;
		private readonly VScrollBar _vScrollBar = new VScrollBar();
		private bool _vScrollBarVisible;

		public HexBox()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
				ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;
			_vScrollBar.Dock = DockStyle.Right;
			_vScrollBar.Visible = false;
			_vScrollBar.ValueChanged += delegate { Invalidate(); };
			Controls.Add(_vScrollBar);
			LineInfoForeColor = Color.Gray;
			ShadowSelectionColor = Color.FromArgb(100, 60, 188, 255);
		}

		public DynamicByteProvider ByteProvider
		{
			get { return _byteProvider; }
			set
			{
				_byteProvider = value;
				UpdatePositions();
				Invalidate();
			}
		}

		public HexCasing HexCasing { get; set; }
		public Color LineInfoForeColor { get; set; }
		public bool LineInfoVisible { get; set; }
		public bool ReadOnly { get; set; }
		public Color ShadowSelectionColor { get; set; }
		public bool StringViewVisible { get; set; }

		public bool VScrollBarVisible
		{
			get { return _vScrollBarVisible; }
			set
			{
				_vScrollBarVisible = value;
				_vScrollBar.Visible = value;
			}
		}

		private int LineCount
		{
			get { return _byteProvider == null ? 0 : (int)((_byteProvider.Length + BytesPerLine - 1) / BytesPerLine); }
		}

		private int LineHeight
		{
			get { return Font.Height; }
		}

		/// <summary>
		/// Sets the scroll range after the data or the size changed.
		/// </summary>
		public void UpdatePositions()
		{
			int visible = Math.Max(1, ClientSize.Height / Math.Max(1, LineHeight));
			_vScrollBar.Minimum = 0;
			_vScrollBar.Maximum = Math.Max(0, LineCount - 1);
			_vScrollBar.LargeChange = visible;
			_vScrollBar.SmallChange = 1;
			if (_vScrollBar.Value > _vScrollBar.Maximum)
				_vScrollBar.Value = 0;
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			UpdatePositions();
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			int value = _vScrollBar.Value - Math.Sign(e.Delta) * 3;
			_vScrollBar.Value = Math.Max(_vScrollBar.Minimum, Math.Min(Math.Max(0, _vScrollBar.Maximum - _vScrollBar.LargeChange + 1), value));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (_byteProvider == null)
				return;
			string format = HexCasing == HexCasing.Lower ? "x2" : "X2";
			int lines = ClientSize.Height / Math.Max(1, LineHeight) + 1;
			using (Brush lineBrush = new SolidBrush(LineInfoForeColor))
			using (Brush textBrush = new SolidBrush(ForeColor))
			{
				for (int l = 0; l < lines; l++)
				{
					long line = _vScrollBar.Value + l;
					long start = line * BytesPerLine;
					if (start >= _byteProvider.Length)
						break;
					float y = l * LineHeight;
					float x = 2;
					if (LineInfoVisible)
					{
						string info = start.ToString(HexCasing == HexCasing.Lower ? "x8" : "X8");
						e.Graphics.DrawString(info, Font, lineBrush, x, y);
						x += e.Graphics.MeasureString(info + "  ", Font).Width;
					}
					StringBuilder hex = new StringBuilder();
					StringBuilder text = new StringBuilder();
					for (int i = 0; i < BytesPerLine; i++)
					{
						if (start + i < _byteProvider.Length)
						{
							byte b = _byteProvider.ReadByte(start + i);
							hex.Append(b.ToString(format)).Append(' ');
							text.Append(b >= 32 && b < 127 ? (char)b : '.');
						}
						else
							hex.Append("   ");
					}
					e.Graphics.DrawString(hex.ToString(), Font, textBrush, x, y);
					if (StringViewVisible)
					{
						x += e.Graphics.MeasureString(hex + " ", Font).Width;
						e.Graphics.DrawString(text.ToString(), Font, textBrush, x, y);
					}
				}
			}
		}
	}
}

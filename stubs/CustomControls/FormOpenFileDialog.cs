/*
 * Stand-in for the outside CustomControls library (an Open File dialog with an add-on window
 * holding a check box), with only the members the viewer calls. The standard Open File dialog is
 * shown; this platform's dialog takes no add-on window, so the check box keeps the state
 * ResetCheckState gave it (unchecked) and CheckStateChanged fires only when that state changes.
 */
using System;
using System.Windows.Forms;

namespace CustomControls.OS
{
	public enum FolderViewMode
	{
		Default = 0,
		Icon = 1,
		SmallIcon = 2,
		List = 3,
		Details = 4,
		Thumbnails = 5,
		Title = 6,
		Thumbstrip = 7
	}
}

namespace CustomControls.Controls
{
	public enum AddonWindowLocation
	{
		None = 0,
		Right = 1,
		Bottom = 2,
		BottomRight = 3
	}
}

namespace CustomControls
{
	using CustomControls.Controls;
	using CustomControls.OS;

	public class FormOpenFileDialog
	{
		public delegate void CheckedChanged(bool isChecked);
		public event CheckedChanged CheckStateChanged;

		private readonly IntPtr m_owner;
		private readonly OpenFileDialog m_dialog = new OpenFileDialog();
		private bool m_checked;

		public FormOpenFileDialog(IntPtr owner)
		{
			m_owner = owner;
		}

		public OpenFileDialog OpenDialog
		{
			get { return m_dialog; }
		}

		public AddonWindowLocation StartLocation { get; set; }

		public FolderViewMode DefaultViewMode { get; set; }

		public void ResetCheckState()
		{
			SetChecked(false);
		}

		private void SetChecked(bool value)
		{
			if (m_checked == value)
				return;
			m_checked = value;
			if (CheckStateChanged != null)
				CheckStateChanged(value);
		}

		public DialogResult ShowDialog(IWin32Window owner)
		{
			IWin32Window parent = owner ?? Control.FromHandle(m_owner);
			return parent != null ? m_dialog.ShowDialog(parent) : m_dialog.ShowDialog();
		}
	}
}

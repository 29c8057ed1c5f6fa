/*
 * The main form's keyboard shortcuts that work from any of its panes, registered as window
 * hotkeys (WM_HOTKEY, handled in MainFrame.OnHotKey): Alt+B browse tab, Alt+S search tab, Alt+X
 * exit, Alt+Home/End/PageUp/PageDown for the item pages, and Alt+<letter> for each preview tab
 * (the letter marked with & in the tab caption). They are on while the form is active.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WELVATOR
{
	public class UGHotKeys
	{
		public const uint MOD_ALT = 1;
		public const uint MOD_CONTROL = 2;

		[DllImport("user32.dll", SetLastError = true)]
		public static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

		[DllImport("user32.dll", SetLastError = true)]
		public static extern bool UnregisterHotKey(IntPtr hWnd, int id);

		/// <summary>id -> key; shared by every instance made for the same main window</summary>
		private static readonly Dictionary<int, uint> s_main_keys = new Dictionary<int, uint>();
		private static readonly Dictionary<int, uint> s_preview_keys = new Dictionary<int, uint>();
		private static bool s_enabled;

		private readonly IntPtr m_handle;

		public UGHotKeys(IntPtr handle)
		{
			m_handle = handle;
			lock (s_main_keys)
			{
				if (s_main_keys.Count == 0)
				{
					s_main_keys.Add(1124, (uint)Keys.B);
					s_main_keys.Add(1147, (uint)Keys.X);
					s_main_keys.Add(1145, (uint)Keys.Home);
					s_main_keys.Add(1142, (uint)Keys.End);
					s_main_keys.Add(1143, (uint)Keys.PageUp);
					s_main_keys.Add(1144, (uint)Keys.PageDown);
				}
			}
		}

		public void AddSearchHotkey()
		{
			lock (s_main_keys)
			{
				s_main_keys[1125] = (uint)Keys.S;
				if (s_enabled)
					RegisterHotKey(m_handle, 1125, MOD_ALT, (uint)Keys.S);
			}
		}

		public void EnableHotkeys()
		{
			lock (s_main_keys)
			{
				foreach (KeyValuePair<int, uint> key in s_main_keys)
					RegisterHotKey(m_handle, key.Key, MOD_ALT, key.Value);
				foreach (KeyValuePair<int, uint> key in s_preview_keys)
					RegisterHotKey(m_handle, key.Key, MOD_ALT, key.Value);
				s_enabled = true;
			}
		}

		public void DisableHotkeys()
		{
			lock (s_main_keys)
			{
				foreach (int id in s_main_keys.Keys)
					UnregisterHotKey(m_handle, id);
				foreach (int id in s_preview_keys.Keys)
					UnregisterHotKey(m_handle, id);
				s_enabled = false;
			}
		}

		/// <summary>
		/// The key of the letter marked with &amp; in a caption ("&amp;Text" gives T), or 0.
		/// </summary>
		public int GetHotkeyFromString(string text)
		{
			if (string.IsNullOrEmpty(text))
				return 0;
			for (int i = 0; i < text.Length - 1; i++)
			{
				if (text[i] != '&')
					continue;
				if (text[i + 1] == '&')
				{
					i++;
					continue;
				}
				char c = char.ToUpperInvariant(text[i + 1]);
				if ((c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9'))
					return c;
				return 0;
			}
			return 0;
		}

		public void SetPreviewHotkey(int id, int key)
		{
			if (key == 0)
				return;
			lock (s_main_keys)
			{
				s_preview_keys[id] = (uint)key;
				if (s_enabled)
					RegisterHotKey(m_handle, id, MOD_ALT, (uint)key);
			}
		}

		public void UnregisterPreviewHotkeys()
		{
			lock (s_main_keys)
			{
				foreach (int id in s_preview_keys.Keys)
					UnregisterHotKey(m_handle, id);
				s_preview_keys.Clear();
			}
		}
	}
}

/*
 * The shell icon of a file type or of a folder (SHGetFileInfo with the file attributes only, so
 * the file need not exist). Where the system has no shell to ask, a plain page or folder icon is
 * drawn instead, so lists and trees always get an icon.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace RenriRel.IconPack
{
	public static class IconHelper
	{
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		private struct SHFILEINFO
		{
			public IntPtr hIcon;
			public int iIcon;
			public uint dwAttributes;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
			public string szDisplayName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
			public string szTypeName;
		}

		private const uint SHGFI_USEFILEATTRIBUTES = 0x10;
		private const uint FILE_ATTRIBUTE_DIRECTORY = 0x10;
		private const uint FILE_ATTRIBUTE_NORMAL = 0x80;

		[DllImport("shell32.dll", EntryPoint = "SHGetFileInfo", CharSet = CharSet.Auto)]
		private static extern IntPtr SHGetFileInfoIcon(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

		[DllImport("user32.dll")]
		private static extern bool DestroyIcon(IntPtr hIcon);

		public static Icon GetAssociatedFileIcon(string name, IconFlags flags, bool useFileAttributes)
		{
			return GetIcon(name, flags, FILE_ATTRIBUTE_NORMAL, useFileAttributes, false);
		}

		public static Icon GetAssociatedFolderIcon(string name, IconFlags flags)
		{
			return GetIcon(name, flags, FILE_ATTRIBUTE_DIRECTORY, true, true);
		}

		private static Icon GetIcon(string name, IconFlags flags, uint attributes, bool useFileAttributes, bool folder)
		{
			try
			{
				SHFILEINFO info = new SHFILEINFO();
				uint uFlags = (uint)flags | (useFileAttributes ? SHGFI_USEFILEATTRIBUTES : 0);
				SHGetFileInfoIcon(name, attributes, ref info, (uint)Marshal.SizeOf(info), uFlags);
				if (info.hIcon != IntPtr.Zero)
				{
					Icon icon = (Icon)Icon.FromHandle(info.hIcon).Clone();
					DestroyIcon(info.hIcon);
					return icon;
				}
			}
			catch (Exception)
			{
				// no shell here: fall back to the drawn icon
			}
			return DrawIcon(folder, flags == IconFlags.SmallIcon ? 16 : 32);
		}

		private static Icon DrawIcon(bool folder, int size)
		{
			using (Bitmap bmp = new Bitmap(size, size))
			using (Graphics g = Graphics.FromImage(bmp))
			{
				float u = size / 16f;
				if (folder)
				{
					g.FillRectangle(Brushes.Goldenrod, 1 * u, 3 * u, 6 * u, 2 * u);
					g.FillRectangle(Brushes.Gold, 1 * u, 4 * u, 14 * u, 10 * u);
					g.DrawRectangle(Pens.DarkGoldenrod, 1 * u, 4 * u, 14 * u - 1, 10 * u - 1);
				}
				else
				{
					g.FillRectangle(Brushes.White, 3 * u, 1 * u, 10 * u, 14 * u);
					g.DrawRectangle(Pens.Gray, 3 * u, 1 * u, 10 * u - 1, 14 * u - 1);
					for (int i = 0; i < 4; i++)
						g.DrawLine(Pens.SteelBlue, 5 * u, (4 + 3 * i) * u, 11 * u, (4 + 3 * i) * u);
				}
				return FromBitmap(bmp);
			}
		}

		/// <summary>An icon of its own made from the bitmap: the handle GetHicon gives is destroyed.</summary>
		public static Icon FromBitmap(Bitmap bmp)
		{
			IntPtr hIcon = bmp.GetHicon();
			Icon icon = (Icon)Icon.FromHandle(hIcon).Clone();
			DestroyIcon(hIcon);
			return icon;
		}
	}
}

/*
 * Reads the icons stored as resources in a program or library file (the engine DLL names its node
 * and item icons by resource id). The file's resource section is read directly: an icon group
 * (RT_GROUP_ICON) with the wanted id and its images (RT_ICON) are put together into an icon file
 * in memory. A file with no such resources gives no icon.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace RenriRel.IconPack
{
	public class IconExtractor
	{
		private const int RT_ICON = 3;
		private const int RT_GROUP_ICON = 14;

		private readonly byte[] m_data;
		private readonly List<uint[]> m_sections = new List<uint[]>();
		private uint m_res_offset;
		private bool m_valid;

		public IconExtractor(string fileName)
		{
			try
			{
				m_data = File.ReadAllBytes(fileName);
				m_valid = ReadHeaders();
			}
			catch (Exception)
			{
				m_valid = false;
			}
		}

		private ushort U16(uint pos) { return BitConverter.ToUInt16(m_data, (int)pos); }
		private uint U32(uint pos) { return BitConverter.ToUInt32(m_data, (int)pos); }

		private bool ReadHeaders()
		{
			if (m_data.Length < 0x40 || m_data[0] != 'M' || m_data[1] != 'Z')
				return false;
			uint pe = U32(0x3C);
			if (pe + 24 > m_data.Length || U32(pe) != 0x00004550)
				return false;
			ushort sections = U16(pe + 6);
			ushort optSize = U16(pe + 20);
			uint opt = pe + 24;
			ushort magic = U16(opt);
			uint dirs = opt + (magic == 0x20b ? 112u : 96u);
			uint resRva = U32(dirs + 2 * 8);
			uint sect = opt + optSize;
			for (int i = 0; i < sections; i++, sect += 40)
				m_sections.Add(new uint[] { U32(sect + 12), Math.Max(U32(sect + 8), U32(sect + 16)), U32(sect + 20) });
			if (resRva == 0)
				return false;
			m_res_offset = RvaToOffset(resRva);
			return m_res_offset != 0;
		}

		private uint RvaToOffset(uint rva)
		{
			foreach (uint[] s in m_sections)
				if (rva >= s[0] && rva < s[0] + s[1])
					return rva - s[0] + s[2];
			return 0;
		}

		/// <summary>
		/// Data of resource type/id (first language), or null.
		/// </summary>
		private byte[] FindResource(int type, int id)
		{
			uint typeDir = FindEntry(m_res_offset, (uint)type);
			if (typeDir == 0) return null;
			uint idDir = FindEntry(typeDir, (uint)id);
			if (idDir == 0) return null;
			// language level: take the first entry
			ushort count = (ushort)(U16(idDir + 12) + U16(idDir + 14));
			if (count == 0) return null;
			uint entry = U32(idDir + 16 + 4);
			if ((entry & 0x80000000) != 0) return null;
			uint dataEntry = m_res_offset + entry;
			uint offset = RvaToOffset(U32(dataEntry));
			uint size = U32(dataEntry + 4);
			if (offset == 0 || offset + size > m_data.Length) return null;
			byte[] res = new byte[size];
			Array.Copy(m_data, offset, res, 0, size);
			return res;
		}

		/// <summary>
		/// Sub-directory of directory dir for the numeric id, as a file offset, or 0.
		/// </summary>
		private uint FindEntry(uint dir, uint id)
		{
			ushort named = U16(dir + 12);
			ushort ids = U16(dir + 14);
			uint entry = dir + 16 + (uint)named * 8;
			for (int i = 0; i < ids; i++, entry += 8)
			{
				if (U32(entry) == id)
				{
					uint off = U32(entry + 4);
					if ((off & 0x80000000) == 0) return 0;
					return m_res_offset + (off & 0x7FFFFFFF);
				}
			}
			return 0;
		}

		public Icon GetIconById(int id)
		{
			if (!m_valid)
				return null;
			try
			{
				byte[] group = FindResource(RT_GROUP_ICON, id);
				if (group == null || group.Length < 6)
					return null;
				int count = BitConverter.ToUInt16(group, 4);
				List<byte[]> images = new List<byte[]>();
				for (int i = 0; i < count; i++)
					images.Add(FindResource(RT_ICON, BitConverter.ToUInt16(group, 6 + i * 14 + 12)) ?? new byte[0]);
				MemoryStream ms = new MemoryStream();
				BinaryWriter w = new BinaryWriter(ms);
				w.Write((ushort)0);
				w.Write((ushort)1);
				w.Write((ushort)count);
				int offset = 6 + count * 16;
				for (int i = 0; i < count; i++)
				{
					w.Write(group, 6 + i * 14, 8);
					w.Write(images[i].Length);
					w.Write(offset);
					offset += images[i].Length;
				}
				foreach (byte[] img in images)
					w.Write(img);
				ms.Position = 0;
				return new Icon(ms);
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}

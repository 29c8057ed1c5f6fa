/*
 * The file the engine has opened: its sections and records as the engine reads them, and the
 * viewer's data types built from them (nodes, items, previews, hierarchy, search text). Ids:
 * the root is 1, section i is node i + 2, record j is item ItemBase + j.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using AsyncClient.DataTypes.Enums;
using AsyncClient.DataTypes.Full;
using AsyncClient.DataTypes.Small;

namespace AsyncClient
{
	internal class Document
	{
		public const ulong RootId = 1;
		public const ulong ItemBase = 0x100000000;
		public const int PageSize = 100;

		private readonly EngineDll m_dll;
		private IntPtr m_handle;
		public readonly string FileName;
		public readonly List<SectionRecord> Sections = new List<SectionRecord>();
		public readonly List<ItemRecord> Records = new List<ItemRecord>();
		public readonly List<int> TopSections = new List<int>();
		public bool Parsed;
		public long Damaged;
		public long Size;
		/// <summary>Lower-case text of each record, for search; filled by indexing.</summary>
		public readonly List<string> Index = new List<string>();
		public readonly Dictionary<ulong, int> Pages = new Dictionary<ulong, int>();

		private Document(EngineDll dll, IntPtr handle, string fname)
		{
			m_dll = dll;
			m_handle = handle;
			FileName = fname;
		}

		public static Document Open(EngineDll dll, string fname)
		{
			IntPtr h = dll.Open(fname);
			return h == IntPtr.Zero ? null : new Document(dll, h, fname);
		}

		public void Close()
		{
			if (m_handle != IntPtr.Zero)
				m_dll.Close(m_handle);
			m_handle = IntPtr.Zero;
		}

		/// <summary>Reads some more of the file; gives the percent read.</summary>
		public int ParseStep()
		{
			return m_dll.Parse(m_handle, 4000);
		}

		/// <summary>Takes the sections and records the engine has read so far.</summary>
		public void Collect()
		{
			int nsec = (int)m_dll.Count(m_handle, 0);
			StringBuilder name = new StringBuilder(512);
			for (int i = Sections.Count; i < nsec; i++)
			{
				int parent = m_dll.Section(m_handle, i, name, name.Capacity);
				SectionRecord sec = new SectionRecord { Index = i, Parent = parent, Name = name.ToString() };
				Sections.Add(sec);
				if (parent < 0)
					TopSections.Add(i);
				else
					Sections[parent].Sections.Add(i);
			}
			int nrec = (int)m_dll.Count(m_handle, 1);
			for (int j = Records.Count; j < nrec; j++)
			{
				ItemRecord rec = new ItemRecord { Index = j };
				rec.Section = m_dll.Record(m_handle, j, out rec.Offset, out rec.Length);
				Records.Add(rec);
				Sections[rec.Section].Records.Add(j);
			}
			Damaged = m_dll.Count(m_handle, 2);
			Size = m_dll.Count(m_handle, 3);
		}

		private static readonly string[] ScriptWords = { "CREATE", "INSERT", "DROP", "ALTER", "UPDATE", "DELETE", "USE", "SET", "REPLACE", "LOCK", "UNLOCK", "--", "/*" };

		/// <summary>A record that is an SQL script: its body starts with a statement or a comment.</summary>
		public bool IsScript(int record)
		{
			string body = Text(record).Body.TrimStart().ToUpperInvariant();
			foreach (string w in ScriptWords)
				if (body.StartsWith(w))
					return true;
			return false;
		}

		/// <summary>Leaves the records holding damaged bytes (neither text nor line ends) out of
		/// their folders.</summary>
		public void SkipDamaged()
		{
			foreach (SectionRecord sec in Sections)
				sec.Records.RemoveAll(r => Array.Exists(Bytes(r), b => (b < 32 && b != 9 && b != 10 && b != 13) || b == 127));
		}

		public bool Save(int record, string path)
		{
			return m_dll.Save(m_handle, record, path) == 0;
		}

		#region ids
		public static ulong NodeId(int section) { return (ulong)section + 2; }
		public static ulong ItemId(int record) { return ItemBase + (ulong)record; }

		/// <summary>The section a node id names: -1 for the root, -2 for none.</summary>
		public int SectionOf(ObjId obj)
		{
			if (obj == null || obj.Id >= ItemBase)
				return -2;
			if (obj.Id == RootId)
				return -1;
			int i = (int)(obj.Id - 2);
			return i >= 0 && i < Sections.Count ? i : -2;
		}

		public int RecordOf(ObjId obj)
		{
			if (obj == null || obj.Id < ItemBase)
				return -1;
			ulong j = obj.Id - ItemBase;
			return j < (ulong)Records.Count ? (int)j : -1;
		}

		private static ObjectInfo Id(ulong id, int type, ObjId parent)
		{
			return new ObjectInfo { Id = id, RootId = RootId, Type = type, Parent = parent };
		}

		private ObjId NodeObj(int section)
		{
			return section < 0 ? Id(RootId, ObjId.TypeNode, null)
				: Id(NodeId(section), ObjId.TypeNode, NodeObj(Sections[section].Parent));
		}
		#endregion

		#region nodes and items
		public NodeInfo Root()
		{
			return RootNode(FileName);
		}

		/// <summary>The tree root of a file, which is there even when the file can't be read.</summary>
		public static NodeInfo RootNode(string fname)
		{
			NodeInfo node = new NodeInfo();
			node.Description = Id(RootId, ObjId.TypeNode, null);
			node.Description.Alias = "root";
			node.Name = Path.GetFileName(fname);
			node.ListMode = ListMode.None;
			node.CountType = SubView.SubNodes;
			return node;
		}

		public NodeInfo Node(int section)
		{
			if (section < 0)
				return Root();
			SectionRecord sec = Sections[section];
			NodeInfo node = new NodeInfo();
			node.Description = Id(NodeId(section), ObjId.TypeNode, NodeObj(sec.Parent));
			node.Description.Alias = "folder";
			node.Name = sec.Name;
			node.ListMode = sec.Records.Count > PageSize ? ListMode.CompleteList
				: sec.Records.Count > 0 ? ListMode.GET_LAZY : ListMode.None;
			node.CountType = sec.Records.Count > 0 ? SubView.Items : SubView.SubNodes;
			return node;
		}

		public List<int> SubSections(int section)
		{
			return section < 0 ? TopSections : Sections[section].Sections;
		}

		public List<int> SectionRecords(int section)
		{
			return section < 0 ? new List<int>() : Sections[section].Records;
		}

		public byte[] Bytes(int record)
		{
			ItemRecord rec = Records[record];
			byte[] buf = new byte[rec.Length];
			int n = m_dll.Read(m_handle, rec.Offset, buf, rec.Length);
			if (n < buf.Length)
				Array.Resize(ref buf, Math.Max(n, 0));
			return buf;
		}

		public RecordText Text(int record)
		{
			string text = Encoding.UTF8.GetString(Bytes(record)).Replace("\r", "");
			RecordText rt = new RecordText();
			string[] lines = text.Split('\n');
			int i = 0;
			for (; i < lines.Length; i++)
			{
				int colon = lines[i].IndexOf(':');
				if (colon <= 0 || !IsKey(lines[i].Substring(0, colon)))
					break;
				string key = lines[i].Substring(0, colon);
				string value = lines[i].Substring(colon + 1).Trim();
				rt.Headers.Add(new KeyValuePair<string, string>(key, value));
				switch (key.ToLowerInvariant())
				{
					case "subject": rt.Subject = value; break;
					case "from": rt.From = value; break;
					case "to": rt.To = value; break;
					case "date":
						DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out rt.Date);
						break;
					case "attach":
						int semi = value.IndexOf(';');
						rt.Attachments.Add(semi < 0 ? new KeyValuePair<string, string>(value, "")
							: new KeyValuePair<string, string>(value.Substring(0, semi).Trim(), value.Substring(semi + 1).TrimStart()));
						break;
				}
			}
			rt.Body = String.Join(Environment.NewLine, lines, i, lines.Length - i);
			if (rt.Subject.Length == 0)
				rt.Subject = i < lines.Length ? lines[i].Trim() : (rt.Headers.Count > 0 ? rt.Headers[0].Value : "");
			if (rt.Date == DateTime.MinValue)
				rt.Date = File.GetLastWriteTime(FileName);
			return rt;
		}

		private static bool IsKey(string s)
		{
			if (s.Length == 0 || s.Length > 32)
				return false;
			foreach (char c in s)
				if (!Char.IsLetterOrDigit(c) && c != '-' && c != '_')
					return false;
			return true;
		}

		/// <summary>A column of an item; every column tells the item can be checked.</summary>
		private static SimpleField Column(string name, string text)
		{
			return new SimpleField { Name = name, Text = text, Type = SimpleField.FlagText, HasCheck = true };
		}

		public ItemInfo Item(int record)
		{
			ItemRecord rec = Records[record];
			RecordText rt = Text(record);
			ItemInfo item = new ItemInfo();
			item.Description = Id(ItemId(record), ObjId.TypeItem, NodeObj(rec.Section));
			item.Description.Alias = "records";
			item.Data.Add(Column("Item", "#" + (Sections[rec.Section].Records.IndexOf(record) + 1)));
			item.Data.Add(Column("Subject", rt.Subject));
			SimpleField size = Column("Size", rec.Length.ToString());
			size.Type |= SimpleField.FlagDigit;
			size.Digit = rec.Length;
			item.Data.Add(size);
			item.Data.Add(Column("From", rt.From));
			item.Data.Add(Column("To", rt.To));
			item.Data.Add(Column("Attachments", rt.Attachments.Count > 0 ? " x " + rt.Attachments.Count : ""));
			SimpleField date = Column("Date", rt.Date.ToString("yyyy-MM-dd HH:mm:ss"));
			date.Type |= SimpleField.FlagTime;
			date.Time = rt.Date;
			item.Data.Add(date);
			return item;
		}

		/// <summary>The nodes from the item's (or node's) own folder up to the root.</summary>
		public List<NodeInfo> Hierarchy(ObjId obj, out string fullPath)
		{
			int section = obj.Id >= ItemBase ? (RecordOf(obj) >= 0 ? Records[RecordOf(obj)].Section : -1) : SectionOf(obj);
			List<NodeInfo> nodes = new List<NodeInfo>();
			fullPath = "";
			for (int s = section; s >= 0; s = Sections[s].Parent)
			{
				nodes.Add(Node(s));
				fullPath = "/" + Sections[s].Name + fullPath;
			}
			nodes.Add(Root());
			fullPath = Path.GetFileName(FileName) + fullPath;
			return nodes;
		}

		/// <summary>The records under a section and all its sub-sections (the root: all).</summary>
		public void AllRecords(int section, List<int> into)
		{
			into.AddRange(SectionRecords(section));
			foreach (int sub in SubSections(section))
				AllRecords(sub, into);
		}

		public string SectionPath(int section)
		{
			string path = "";
			for (int s = section; s >= 0; s = Sections[s].Parent)
				path = Path.Combine(Sanitize(Sections[s].Name), path);
			return path;
		}

		public static string Sanitize(string name)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in name)
				sb.Append(Array.IndexOf(Path.GetInvalidFileNameChars(), c) >= 0 || c == '\\' || c == ':' ? '_' : c);
			string s = sb.ToString().Trim().TrimEnd('.');
			if (s.Length > 60)
				s = s.Substring(0, 60).Trim();
			return s.Length == 0 ? "_" : s;
		}
		#endregion

		#region previews
		public DataInfo NodeData(ObjId obj)
		{
			int section = SectionOf(obj);
			DataInfo data = new DataInfo();
			data.Description.obj_id = obj;
			if (section == -2)
			{
				data.Description.TypeView = -1;
				return data;
			}
			List<int> all = new List<int>();
			AllRecords(section, all);
			StringBuilder text = new StringBuilder();
			if (section < 0)
			{
				text.AppendLine("File: " + FileName);
				text.AppendLine("Size: " + Size + " bytes");
				text.AppendLine("Folders: " + Sections.Count);
				text.AppendLine("Items: " + Records.Count);
				text.AppendLine("Damaged bytes: " + Damaged);
			}
			else
			{
				text.AppendLine("Folder: " + SectionPath(section).Replace(Path.DirectorySeparatorChar, '/'));
				text.AppendLine("Items: " + Sections[section].Records.Count);
				text.AppendLine("Sub-folders: " + Sections[section].Sections.Count);
				text.AppendLine("Items in all sub-folders: " + all.Count);
			}
			data.Views.Add(new Data { Type = ViewMode.ViewText, Caption = "Text", StringValue = text.ToString() });
			List<int> own = SectionRecords(section);
			if (own.Count > 0)
			{
				Data table = new Data { Type = ViewMode.ViewTable, Caption = "Table" };
				table.Table.Columns.AddRange(new[] { "Subject", "From", "Date", "Size" });
				foreach (int r in own)
				{
					RecordText rt = Text(r);
					table.Table.Data.Add(new List<string> { rt.Subject, rt.From, rt.Date.ToString("yyyy-MM-dd HH:mm"), Records[r].Length.ToString() });
				}
				data.Views.Add(table);
			}
			return data;
		}

		public DataInfo ItemData(ObjId obj)
		{
			int record = RecordOf(obj);
			DataInfo data = new DataInfo();
			data.Description.obj_id = obj;
			if (record < 0)
			{
				data.Description.TypeView = -1;
				return data;
			}
			RecordText rt = Text(record);
			data.Views.Add(new Data { Type = ViewMode.ViewText, Caption = "Text", StringValue = rt.Body });
			if (rt.Headers.Count > 0)
			{
				Data table = new Data { Type = ViewMode.ViewTable, Caption = "Fields" };
				table.Table.Columns.AddRange(new[] { "Field", "Value" });
				foreach (KeyValuePair<string, string> h in rt.Headers)
					table.Table.Data.Add(new List<string> { h.Key, h.Value });
				data.Views.Add(table);
			}
			if (rt.Attachments.Count > 0)
			{
				Data files = new Data { Type = ViewMode.ViewFile, Caption = "Attachments" };
				foreach (KeyValuePair<string, string> a in rt.Attachments)
				{
					byte[] body = Encoding.UTF8.GetBytes(a.Value);
					files.Files.Add(new DataTypes.Full.FileInfo { Name = Sanitize(a.Key), Body = body, Size = body.Length });
				}
				data.Views.Add(files);
			}
			data.Views.Add(new Data { Type = ViewMode.ViewHex, Caption = "Hex", ByteValue = Bytes(record) });
			return data;
		}
		#endregion
	}
}

/*
 * What the engine tells of its objects: a node (folder of the tree), an item (one row of a
 * node's list, its columns in Data), one page of a node's items, and the preview of an object
 * (DataInfo: one Data per view, e.g. text, table, attached files, hex).
 */
using System;
using System.Collections.Generic;
using AsyncClient.DataTypes.Enums;

namespace AsyncClient.DataTypes.Full
{
	public class NodeInfo
	{
		public ObjectInfo Description = new ObjectInfo();
		public string Name = "";
		public int IconId = -1;
		public ListMode ListMode = ListMode.None;
		public SubView CountType = SubView.None;
		/// <summary>The items the viewer keeps for this node.</summary>
		public List<ItemInfo> Items = new List<ItemInfo>();
	}

	public class ItemInfo
	{
		public ObjectInfo Description = new ObjectInfo();
		public List<Field> Data = new List<Field>();
		public bool Checked;
	}

	/// <summary>One column of an item: its header name.</summary>
	public class Field
	{
		public string Name = "";

		public override bool Equals(object obj)
		{
			Field other = obj as Field;
			return other != null && other.Name == Name;
		}

		public override int GetHashCode()
		{
			return Name.GetHashCode();
		}
	}

	/// <summary>A column value. Type tells which values it has, as flags: 1 Text, 4 Icon,
	/// 8 Time, 16 Digit; sorting compares by them.</summary>
	public class SimpleField : Field
	{
		public const int FlagText = 1, FlagIcon = 4, FlagTime = 8, FlagDigit = 16;

		public int Type = FlagText;
		public string Text = "";
		public bool HasText = true;
		public int Digit;
		public DateTime Time;
		/// <summary>Icon index in the engine's icon list; -20 asks for the icon of the file type.</summary>
		public int Icon;
		public bool HasIcon;
		public bool HasCheck;
	}

	public class ItemPage
	{
		public ObjId Node;
		public uint PageNum;
		public int ItemsQnt;
		public bool HaveNext;
		public bool HavePrev;
	}

	public class DataInfo
	{
		public ObjectInfo Description = new ObjectInfo();
		public List<Data> Views = new List<Data>();
	}

	/// <summary>One view of a preview. Its value is in StringValue (text, html, rtf, path of an
	/// image for ViewExternalCall), Table, Files or ByteValue (hex) as its Type says.</summary>
	public class Data
	{
		public ViewMode Type;
		public string Caption = "";
		public string StringValue = "";
		public byte[] ByteValue = new byte[0];
		public TableEx Table = new TableEx();
		public List<FileInfo> Files = new List<FileInfo>();
	}

	/// <summary>A file attached to an object.</summary>
	public class FileInfo
	{
		public string Name = "";
		public int Icon = -20;
		public byte[] Body = new byte[0];
		public int Size;
	}

	/// <summary>A table of text: column headers and rows; SelectedRow is the row a user chose.</summary>
	public class TableEx
	{
		public List<string> Columns = new List<string>();
		public List<List<string>> Data = new List<List<string>>();
		public int SelectedRow = -1;
	}

	/// <summary>A table whose cells are fields, as the engine's forms show them.</summary>
	public class FieldTable : TableEx
	{
		public List<List<SimpleField>> Rows = new List<List<SimpleField>>();
	}
}

/*
 * The plain records the engine hands: a section (folder) with its parent, a record (item) with
 * its place in the file, and what a record's text holds (header fields, body, attached files).
 * The client builds the viewer's full data types from them.
 */
using System;
using System.Collections.Generic;

namespace AsyncClient.DataTypes.Small
{
	internal class SectionRecord
	{
		public int Index;
		public int Parent;
		public string Name;
		public List<int> Sections = new List<int>();
		public List<int> Records = new List<int>();
	}

	internal class ItemRecord
	{
		public int Index;
		public int Section;
		public long Offset;
		public int Length;
	}

	internal class RecordText
	{
		public List<KeyValuePair<string, string>> Headers = new List<KeyValuePair<string, string>>();
		public string Body = "";
		public string Subject = "";
		public string From = "";
		public string To = "";
		public DateTime Date;
		public List<KeyValuePair<string, string>> Attachments = new List<KeyValuePair<string, string>>();
	}
}

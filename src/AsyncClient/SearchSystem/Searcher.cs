/*
 * Runs a search over the indexed records of the opened file. The viewer calls DoSearch with its
 * query and then takes the found objects one by one with GetNextSearchValue. A query with no
 * conditions finds nothing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using AsyncClient.DataTypes.Full;
using AsyncClient.DataTypes.Small;

namespace AsyncClient.SearchSystem
{
	public class Searcher
	{
		private readonly Document m_doc;
		private readonly List<int> m_found = new List<int>();
		private int m_next;

		internal Searcher(Document doc)
		{
			m_doc = doc;
		}

		public void DoSearch(FindQuery query)
		{
			m_found.Clear();
			m_next = 0;
			if (query == null || query.FindFields.Count == 0)
				return;
			List<int> scope = new List<int>();
			if (query.FindIn.Count == 0)
				m_doc.AllRecords(-1, scope);
			else
				foreach (ObjId node in query.FindIn)
				{
					int section = m_doc.SectionOf(node);
					if (section != -2)
						m_doc.AllRecords(section, scope);
				}
			HashSet<int> seen = new HashSet<int>();
			scope.Sort();
			foreach (int r in scope)
				if (seen.Add(r) && Matches(r, query.FindFields))
					m_found.Add(r);
		}

		public bool GetNextSearchValue(ref ObjectInfo obj)
		{
			if (m_next >= m_found.Count)
				return false;
			obj = m_doc.Item(m_found[m_next++]).Description;
			return true;
		}

		private bool Matches(int record, List<FindField> fields)
		{
			string text;
			lock (m_doc.Index)
				text = record < m_doc.Index.Count ? m_doc.Index[record] : "";
			RecordText rt = m_doc.Text(record);
			foreach (FindField f in fields)
			{
				string find = f.FindString.ToLowerInvariant();
				switch (f.FieldName)
				{
					case "HaveWords":
						foreach (string w in Words(find))
							if (!text.Contains(w))
								return false;
						break;
					case "Exclude":
						foreach (string w in Words(find))
							if (text.Contains(w))
								return false;
						break;
					case "From":
						if (!rt.From.ToLowerInvariant().Contains(find)) return false;
						break;
					case "To":
						if (!rt.To.ToLowerInvariant().Contains(find)) return false;
						break;
					case "Subject":
						if (!rt.Subject.ToLowerInvariant().Contains(find)) return false;
						break;
					case "HaveAtt":
						if (rt.Attachments.Count == 0) return false;
						break;
					case "DateFrom":
					case "DateTo":
						DateTime day;
						if (!DateTime.TryParseExact(f.FindString, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out day))
							return false;
						if (f.FieldName == "DateFrom" ? rt.Date.Date < day : rt.Date.Date > day)
							return false;
						break;
				}
			}
			return true;
		}

		private static string[] Words(string s)
		{
			return s.Split(new[] { ' ', '\t', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
		}
	}
}

using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// An ini file (such as global.ini, where the licence manager keeps the activation of each product):
/// [Section] headers with Key=Value lines, read and written as the Windows profile functions do.
/// </summary>
public class IniFile
{
	public string path;

	public IniFile(string INIPath)
	{
		path = INIPath;
	}

	/// <summary>
	/// Writes Value under Key in Section. A null Key removes the section, a null Value removes the key.
	/// </summary>
	public void IniWriteValue(string Section, string Key, string Value)
	{
		if (Section == null)
			return;
		List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
		int start = -1, end = lines.Count;
		for (int i = 0; i < lines.Count; i++)
		{
			string name = SectionName(lines[i]);
			if (name == null)
				continue;
			if (start != -1)
			{
				end = i;
				break;
			}
			if (string.Compare(name, Section, true) == 0)
				start = i;
		}

		if (Key == null)
		{
			if (start != -1)
				lines.RemoveRange(start, end - start);
		}
		else
		{
			if (start == -1)
			{
				if (Value == null)
					return;
				lines.Add("[" + Section + "]");
				start = lines.Count - 1;
				end = lines.Count;
			}
			int line = FindKey(lines, start + 1, end, Key);
			if (Value == null)
			{
				if (line != -1)
					lines.RemoveAt(line);
			}
			else if (line != -1)
				lines[line] = Key + "=" + Value;
			else
				lines.Insert(end, Key + "=" + Value);
		}

		string folder = Path.GetDirectoryName(path);
		if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
			Directory.CreateDirectory(folder);
		File.WriteAllLines(path, lines.ToArray());
	}

	/// <summary>
	/// Reads the value of Key in Section; "" when there is none.
	/// </summary>
	public string IniReadValue(string Section, string Key)
	{
		if (!File.Exists(path))
			return "";
		List<string> lines = new List<string>(File.ReadAllLines(path));
		for (int i = 0; i < lines.Count; i++)
		{
			string name = SectionName(lines[i]);
			if (name == null || string.Compare(name, Section, true) != 0)
				continue;
			int end = i + 1;
			while (end < lines.Count && SectionName(lines[end]) == null)
				end++;
			int line = FindKey(lines, i + 1, end, Key);
			if (line != -1)
				return lines[line].Substring(lines[line].IndexOf('=') + 1).Trim();
			return "";
		}
		return "";
	}

	private static string SectionName(string line)
	{
		line = line.Trim();
		if (line.StartsWith("[") && line.EndsWith("]"))
			return line.Substring(1, line.Length - 2).Trim();
		return null;
	}

	private static int FindKey(List<string> lines, int start, int end, string Key)
	{
		for (int i = start; i < end; i++)
		{
			int eq = lines[i].IndexOf('=');
			if (eq > 0 && string.Compare(lines[i].Substring(0, eq).Trim(), Key, true) == 0)
				return i;
		}
		return -1;
	}
}

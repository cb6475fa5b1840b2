/*
 * Loads a text resource as CSV and returns one dictionary per data row, keyed by the column names
 * on the first non-blank line; a missing resource logs and returns an empty list.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class CSVReader
{
	public static List<Dictionary<string, string>> Read(string file)
	{
		List<Dictionary<string, string>> list = new List<Dictionary<string, string>>();
		TextAsset data = Resources.Load(file) as TextAsset;
		if(data==null)
		{
			Debug.Log("CSVReader not found: "+file);
			return list;
		}
		// Splitting only on '\n' means a quoted value cannot span lines; the '\r' of CRLF files is
		// trimmed, and blank lines are skipped anywhere.
		string[] lines = data.text.Split('\n');
		List<string> header = null;
		for (int i=0; i < lines.Length; i++)
		{
			string line = lines[i].TrimEnd('\r');
			if(line==string.Empty)
			{
				continue;
			}
			List<string> values = SplitLine(line);
			if(header==null)
			{
				header = values;
				continue;
			}
			Dictionary<string, string> entry = new Dictionary<string, string>();
			for (int j=0; j < header.Count; j++)
			{
				// Short rows get empty strings, values past the header's width are dropped, and a
				// repeated column name keeps the later value.
				entry[header[j]] = j < values.Count ? values[j] : string.Empty;
			}
			list.Add(entry);
		}
		return list;
	}
	/// <summary>
	/// A quote switches quoted mode, in which commas are kept and "" gives one quote; example:
	/// a,"b,""c""" splits into a and b,"c".
	/// </summary>
	private static List<string> SplitLine(string line)
	{
		List<string> values = new List<string>();
		StringBuilder value = new StringBuilder();
		bool quoted = false;
		for (int i=0; i < line.Length; i++)
		{
			char c = line[i];
			if(quoted)
			{
				if(c=='"' && i+1 < line.Length && line[i+1]=='"')
				{
					value.Append(c);
					i++;
				}
				else if(c=='"')
				{
					quoted = false;
				}
				else
				{
					value.Append(c);
				}
			}
			else if(c=='"')
			{
				quoted = true;
			}
			else if(c==',')
			{
				values.Add(value.ToString());
				value.Length = 0;
			}
			else
			{
				value.Append(c);
			}
		}
		values.Add(value.ToString());
		return values;
	}
}

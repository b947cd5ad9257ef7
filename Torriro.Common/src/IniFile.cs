// IniFile: a Windows-style settings file of [Section] lines followed by key=value lines, read
// whole when opened. Keys and sections ignore case; WriteString saves at once unless told not to.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Text;

namespace Torriro.Common
{
	public class IniFile
	{
		private readonly string fileName;
		/// <summary>
		/// OrderedDictionary keeps sections and keys in the order they were first read or added, so
		/// Save writes them back in that order.
		/// </summary>
		private readonly OrderedDictionary sections = new OrderedDictionary(StringComparer.OrdinalIgnoreCase);

		public IniFile(string fileName)
		{
			this.fileName = fileName;
			Refresh();
		}

		/// <summary>
		/// Reads the file again; changes not saved are dropped.
		/// </summary>
		public void Refresh()
		{
			sections.Clear();
			if (!File.Exists(fileName))
				return;

			OrderedDictionary section = null;
			foreach (string rawLine in File.ReadAllLines(fileName))
			{
				string line = rawLine.Trim();
				// Comment lines are not kept, so a later Save drops them.
				if (line.Length == 0 || line[0] == ';' || line[0] == '#')
					continue;

				if (line[0] == '[' && line.EndsWith("]"))
				{
					// A section repeated later in the file reopens the same entry, and its keys
					// merge with the earlier ones.
					section = GetSection(line.Substring(1, line.Length - 2).Trim(), true);
					continue;
				}

				int equals = line.IndexOf('=');
				// Lines before any section are dropped, and so are lines without '='. An '=' at
				// position 0 would give an empty key, so such lines go too.
				if (section == null || equals <= 0)
					continue;

				// Only the first '=' splits: "a = b=c" gives key "a", value "b=c". A repeated key
				// keeps its last value.
				section[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
			}
		}

		private OrderedDictionary GetSection(string section, bool create)
		{
			var keys = (OrderedDictionary)sections[section];
			if (keys == null && create)
			{
				keys = new OrderedDictionary(StringComparer.OrdinalIgnoreCase);
				sections[section] = keys;
			}
			return keys;
		}

		public string GetString(string section, string key, string defaultValue)
		{
			var keys = GetSection(section, false);
			// A key present with an empty value returns "", not the default.
			string value = (keys == null) ? null : (string)keys[key];
			return value ?? defaultValue;
		}

		public int GetInt(string section, string key, int defaultValue = 0)
		{
			return Framework.ToInt(GetString(section, key, null), defaultValue);
		}

		public float GetFloat(string section, string key, float defaultValue = 0f)
		{
			return Framework.ToFloat(GetString(section, key, null), defaultValue);
		}

		public double GetDouble(string section, string key, double defaultValue = 0)
		{
			return Framework.ToDouble(GetString(section, key, null), defaultValue);
		}

		public StringCollection GetSectionKeys(string section)
		{
			var result = new StringCollection();
			var keys = GetSection(section, false);
			if (keys != null)
			{
				foreach (string key in keys.Keys)
					result.Add(key);
			}
			return result;
		}

		/// <summary>
		/// Returns null when the file has no such section.
		/// </summary>
		public Dictionary<string, string> GetSectionData(string section)
		{
			var keys = GetSection(section, false);
			if (keys == null)
				return null;

			var data = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (System.Collections.DictionaryEntry entry in keys)
				data[(string)entry.Key] = (string)entry.Value;
			return data;
		}

		public void AddToSection(string section, string key, string value)
		{
			// A null value is stored as empty. Save then writes "key=", and GetString returns ""
			// rather than the default.
			GetSection(section, true)[key] = value ?? string.Empty;
		}

		public void WriteString(string section, string key, string value, bool save = true)
		{
			AddToSection(section, key, value);
			if (save)
				Save();
		}

		public void RemoveSection(string section)
		{
			// This changes only memory until Save is called.
			sections.Remove(section);
		}

		public void Save()
		{
			var sb = new StringBuilder();
			foreach (System.Collections.DictionaryEntry section in sections)
			{
				sb.Append('[').Append(section.Key).Append(']').AppendLine();
				foreach (System.Collections.DictionaryEntry entry in (OrderedDictionary)section.Value)
					sb.Append(entry.Key).Append('=').Append(entry.Value).AppendLine();
				sb.AppendLine();
			}
			// Rewrites the whole file from memory. Each section is followed by a blank line.
			File.WriteAllText(fileName, sb.ToString());
		}
	}
}

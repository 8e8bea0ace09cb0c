using System;
using System.Collections.Generic;
using System.IO;

namespace GARDAREN
{
	/// <summary>
	/// Reads a Windows .ini file: [Section] lines and key=value lines. Section and key names are
	/// matched without regard to case, as Windows does; a missing file, section or key gives the
	/// default value.
	/// </summary>
	public class IniFile
	{
		private readonly Dictionary<string, Dictionary<string, string>> sections =
			new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

		/// <param name="path">The .ini file</param>
		/// <param name="mustExist">Whether a missing file is an error rather than an empty one</param>
		public IniFile(string path, bool mustExist)
		{
			if (!File.Exists(path))
			{
				if (mustExist)
					throw new FileNotFoundException("Configuration file not found", path);
				return;
			}

			Dictionary<string, string> section = null;
			foreach (string rawLine in File.ReadAllLines(path))
			{
				string line = rawLine.Trim();
				if (line.StartsWith("[") && line.EndsWith("]"))
				{
					string name = line.Substring(1, line.Length - 2).Trim();
					if (!sections.TryGetValue(name, out section))
					{
						section = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
						sections.Add(name, section);
					}
					continue;
				}

				int equals = line.IndexOf('=');
				// Lines before the first section, comments and lines with no key are skipped.
				if (section == null || line.StartsWith(";") || equals <= 0)
					continue;

				string key = line.Substring(0, equals).Trim();
				// The first value of a key counts, as Windows reads it.
				if (!section.ContainsKey(key))
					section.Add(key, line.Substring(equals + 1).Trim());
			}
		}

		public string ReadString(string section, string key)
		{
			return ReadString(section, key, "");
		}

		public string ReadString(string section, string key, string defaultValue)
		{
			Dictionary<string, string> values;
			string value;
			if (sections.TryGetValue(section, out values) && values.TryGetValue(key, out value))
				return value;
			return defaultValue;
		}

		public int ReadInteger(string section, string key, int defaultValue)
		{
			int value;
			return int.TryParse(ReadString(section, key), out value) ? value : defaultValue;
		}
	}
}

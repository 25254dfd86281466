using System;
using System.Collections.Generic;
using System.IO;

namespace Ini
{
    /// <summary>
    /// Reads and writes one "key=value" setting of an .ini file. Sections and keys are matched
    /// case-insensitively, as Windows' profile functions do; this is managed code, so it works
    /// where those functions don't exist.
    /// </summary>
    public class IniFile
    {
        public string path;

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        /// <summary>
        /// Sets the key: its old value is replaced, else the key is added to the end of its
        /// section, else the section is added at the end of the file.
        /// </summary>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            List<string> lines = new List<string>(File.Exists(path) ? File.ReadAllLines(path) : new string[0]);
            string entry = Key + "=" + Value;
            int insert_at = -1;
            bool in_section = false;

            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("["))
                {
                    in_section = IsSection(line, Section);
                }
                else if (in_section && IsKey(line, Key))
                {
                    lines[i] = entry;
                    File.WriteAllLines(path, lines.ToArray());
                    return;
                }
                // A new key goes after the section's last line that is not blank.
                if (in_section && line != "")
                {
                    insert_at = i + 1;
                }
            }

            if (insert_at < 0)
            {
                lines.Add("[" + Section + "]");
                lines.Add(entry);
            }
            else
            {
                lines.Insert(insert_at, entry);
            }
            File.WriteAllLines(path, lines.ToArray());
        }

        /// <summary>
        /// Returns the key's value, or "" when the file, the section or the key is missing.
        /// </summary>
        public string IniReadValue(string Section, string Key)
        {
            if (!File.Exists(path))
            {
                return "";
            }
            bool in_section = false;
            foreach (string raw_line in File.ReadAllLines(path))
            {
                string line = raw_line.Trim();
                if (line.StartsWith("["))
                {
                    in_section = IsSection(line, Section);
                }
                else if (in_section && IsKey(line, Key))
                {
                    return line.Substring(line.IndexOf('=') + 1).Trim();
                }
            }
            return "";
        }

        private static bool IsSection(string line, string Section)
        {
            return line.StartsWith("[") && line.EndsWith("]")
                && string.Equals(line.Substring(1, line.Length - 2).Trim(), Section, StringComparison.OrdinalIgnoreCase);
        }

        private static bool IsKey(string line, string Key)
        {
            int pos = line.IndexOf('=');
            return !line.StartsWith(";") && pos > 0
                && string.Equals(line.Substring(0, pos).Trim(), Key, StringComparison.OrdinalIgnoreCase);
        }
    }
}

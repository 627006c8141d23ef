using System;
using System.Collections.Generic;
using System.IO;

namespace Ini
{
    /// <summary>
    /// Reads and writes single keys of a Windows INI file with plain file I/O. Sections and keys
    /// compare without case, as the Windows profile functions do.
    /// </summary>
    public class IniFile
    {
        public string path;

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        /// <summary>
        /// Replaces the key's value, or adds the key (and its section) when missing. Every other
        /// line of the file is kept as it was.
        /// </summary>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
            int start = FindSection(lines, Section);
            if (start < 0)
            {
                lines.Add("[" + Section + "]");
                lines.Add(Key + "=" + Value);
            }
            else
            {
                int end = SectionEnd(lines, start);
                int key = FindKey(lines, start, end, Key);
                if (key >= 0)
                {
                    lines[key] = Key + "=" + Value;
                }
                else
                {
                    // New keys go after the section's last non-blank line.
                    while (end > start + 1 && lines[end - 1].Trim() == "")
                    {
                        end--;
                    }
                    lines.Insert(end, Key + "=" + Value);
                }
            }
            File.WriteAllText(path, String.Join("\r\n", lines.ToArray()) + "\r\n");
        }

        /// <summary>
        /// Gives "" for a missing file, section or key.
        /// </summary>
        public string IniReadValue(string Section, string Key)
        {
            if (!File.Exists(path))
            {
                return "";
            }
            List<string> lines = new List<string>(File.ReadAllLines(path));
            int start = FindSection(lines, Section);
            if (start < 0)
            {
                return "";
            }
            int key = FindKey(lines, start, SectionEnd(lines, start), Key);
            if (key < 0)
            {
                return "";
            }
            return lines[key].Substring(lines[key].IndexOf('=') + 1).Trim();
        }

        private static int FindSection(List<string> lines, string Section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                if (String.Equals(lines[i].Trim(), "[" + Section + "]", StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        private static int SectionEnd(List<string> lines, int start)
        {
            int end = start + 1;
            while (end < lines.Count && !lines[end].TrimStart().StartsWith("["))
            {
                end++;
            }
            return end;
        }

        private static int FindKey(List<string> lines, int start, int end, string Key)
        {
            for (int i = start + 1; i < end; i++)
            {
                int eq = lines[i].IndexOf('=');
                if (eq > 0 && String.Equals(lines[i].Substring(0, eq).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}

/*
 * Reads and writes single key=value entries in an INI text file, rereading the whole file on every
 * call, so nothing is cached between calls. Each write rewrites the whole file as UTF-8 without a
 * byte order mark. Both paths walk the lines in order, letting IsHeader track the current section
 * and KeyOf pick out each key, and they match section and key names ignoring case. INIFILE_Profile
 * wraps this for files named relative to the application's base directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace INIFILE
{
    /// <summary>
    /// INI 文件读写（托管实现，UTF-8）
    /// </summary>
    public class IniFile
    {
        private readonly string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// A missing file, section or key gives the default.
        /// </summary>
        public string ReadString(string section, string key, string defaultValue)
        {
            if (!File.Exists(path))
                return defaultValue;
            // Stays null until the first header, so lines above any header belong to no named
            // section.
            string current = null;
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                string text = line.Trim();
                if (IsHeader(text, ref current))
                    continue;
                if (IsSame(current, section) && IsSame(KeyOf(text), key))
                    return text.Substring(text.IndexOf('=') + 1).Trim();
            }
            return defaultValue;
        }

        /// <summary>
        /// Replaces the key's line, or adds it at the end of its section, which is added when missing.
        /// </summary>
        public void WriteString(string section, string key, string value)
        {
            List<string> lines = File.Exists(path) ? File.ReadAllLines(path, Encoding.UTF8).ToList() : new List<string>();
            string current = null;
            // -1 means the section was not seen; otherwise it is the index just after the
            // section's header or its last nonblank line, where a new key is inserted.
            int sectionEnd = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string text = lines[i].Trim();
                if (IsHeader(text, ref current))
                {
                    // A repeated header of the same section moves the insertion point into that
                    // later block.
                    if (IsSame(current, section))
                        sectionEnd = i + 1;
                }
                else if (IsSame(current, section) && IsSame(KeyOf(text), key))
                {
                    // Only the first matching line is replaced, and its indentation and spacing
                    // around '=' are lost.
                    lines[i] = key + "=" + value;
                    File.WriteAllLines(path, lines, new UTF8Encoding(false));
                    return;
                }
                else if (IsSame(current, section) && text != "")
                    sectionEnd = i + 1;
            }
            if (sectionEnd == -1)
            {
                // A missing section is appended at the end of the file and the key goes right
                // after its header.
                lines.Add("[" + section + "]");
                sectionEnd = lines.Count;
            }
            lines.Insert(sectionEnd, key + "=" + value);
            File.WriteAllLines(path, lines, new UTF8Encoding(false));
        }

        /// <summary>
        /// A "[section]" line sets the current section.
        /// </summary>
        private static bool IsHeader(string text, ref string current)
        {
            // The text is already trimmed, and the name is trimmed too, so "  [ s ] " sets the
            // section "s".
            if (!text.StartsWith("[") || !text.EndsWith("]"))
                return false;
            current = text.Substring(1, text.Length - 2).Trim();
            return true;
        }

        /// <summary>
        /// The key of a "key=value" line, null for any other line.
        /// </summary>
        private static string KeyOf(string text)
        {
            int eq = text.IndexOf('=');
            // eq > 0 rejects lines with no '=' and lines starting with one, so "; note" and "=x"
            // both give null.
            return eq > 0 ? text.Substring(0, eq).Trim() : null;
        }

        private static bool IsSame(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// 程序目录下 INI 文件的单项读写
    /// </summary>
    public static class INIFILE_Profile
    {
        public static string LoadProfile(string file, string section, string key)
        {
            // The file name is appended directly to BaseDirectory, and a missing file, section or
            // key gives "".
            return new IniFile(AppDomain.CurrentDomain.BaseDirectory + file).ReadString(section, key, "");
        }

        public static void SaveProfile(string file, string section, string key, string value)
        {
            new IniFile(AppDomain.CurrentDomain.BaseDirectory + file).WriteString(section, key, value);
        }
    }
}

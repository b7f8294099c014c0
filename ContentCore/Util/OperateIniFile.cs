/*
 * Keeps key=value settings in a config.ini file in the program's base directory; each call reads
 * the whole file again, and each write rewrites it whole. Both public methods scan the lines the
 * same way: a trimmed line in brackets starts a section, and later lines belong to that section
 * until the next header. Section and key names match without regard to case. Reading returns the
 * first matching value. Writing replaces the first matching line in place or inserts a new line,
 * then saves the file as UTF-8 without a byte order mark.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace ContentCore.Util
{
    /// <summary>Reads and writes config.ini beside the program.</summary>
    public static class OperateIniFile
    {
        public static string IniPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.ini"); }
        }

        /// <summary>The value of key in [section]; "" when either is missing.</summary>
        public static string ReadInIPara(string section, string key)
        {
            // Lines before the first header are in no named section, so they never match a named
            // section.
            string current = null;
            foreach (string raw in ReadLines())
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    current = line.Substring(1, line.Length - 2).Trim();
                else if (string.Equals(current, section, StringComparison.OrdinalIgnoreCase) && line.Contains("="))
                {
                    // The split is at the first '=', so a value may itself hold '='; "a=b=c" gives
                    // key "a" and value "b=c".
                    int eq = line.IndexOf('=');
                    if (string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                        return line.Substring(eq + 1).Trim();
                }
            }
            return "";
        }

        /// <summary>Sets key in [section], adding the section or key where missing.</summary>
        public static void WriteIniPara(string section, string key, string value)
        {
            List<string> lines = ReadLines().ToList();
            string current = null;
            int sectionEnd = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                if (!string.Equals(current, section, StringComparison.OrdinalIgnoreCase))
                    continue;
                // This ends up one past the last line seen under the section, with blank lines
                // included, so a new key goes after them and before the next header.
                sectionEnd = i + 1;
                int eq = line.IndexOf('=');
                // eq > 0 skips lines with no '=' and lines that start with '=', so an empty key is
                // never matched.
                if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    // The matched line is rebuilt from the caller's key, so its old spacing and
                    // letter case are lost.
                    lines[i] = key + "=" + value;
                    File.WriteAllLines(IniPath, lines, new UTF8Encoding(false));
                    return;
                }
            }
            // No line under the section was seen, so the header is added at the end of the file
            // and the key goes right after it.
            if (sectionEnd < 0)
            {
                lines.Add("[" + section + "]");
                sectionEnd = lines.Count;
            }
            lines.Insert(sectionEnd, key + "=" + value);
            File.WriteAllLines(IniPath, lines, new UTF8Encoding(false));
        }

        private static string[] ReadLines()
        {
            // A missing file reads as no lines, so reads give "" and the first write creates the
            // file.
            return File.Exists(IniPath) ? File.ReadAllLines(IniPath, Encoding.UTF8) : new string[0];
        }
    }
}

// Stand-in for the program's PriviZo.SDK.Utility.IniClass: reads and writes keys of an ini file
// ("[section]" lines, then "key=value" lines).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PriviZo.SDK.Utility
{
    public class IniClass
    {
        /// <summary>The value of key in section, or null when the file, section or key is missing.</summary>
        public static string GetIniSectionKey(string section, string key, string file)
        {
            List<string> lines = Read(file);
            int at = Find(lines, section, key);
            return at < 0 ? null : lines[at].Substring(lines[at].IndexOf('=') + 1);
        }

        /// <summary>Sets key in section, adding the section and the key where missing.</summary>
        public static void SetIniSectionKey(string section, string key, string value, string file)
        {
            List<string> lines = Read(file);
            int at = Find(lines, section, key);
            if (at >= 0)
                lines[at] = key + "=" + value;
            else
            {
                int start = lines.IndexOf("[" + section + "]");
                if (start < 0)
                {
                    lines.Add("[" + section + "]");
                    start = lines.Count - 1;
                }
                int end = start + 1;
                while (end < lines.Count && !lines[end].StartsWith("["))
                    end++;
                lines.Insert(end, key + "=" + value);
            }
            File.WriteAllLines(file, lines.ToArray(), Encoding.UTF8);
        }

        public static void DeleteSectionKey(string section, string key, string file)
        {
            List<string> lines = Read(file);
            int at = Find(lines, section, key);
            if (at < 0)
                return;
            lines.RemoveAt(at);
            File.WriteAllLines(file, lines.ToArray(), Encoding.UTF8);
        }

        /// <summary>The names of the file's sections, in order.</summary>
        public static IEnumerable<string> GetIniAllSection(string file)
        {
            var sections = new List<string>();
            foreach (string line in Read(file))
                if (line.StartsWith("[") && line.EndsWith("]"))
                    sections.Add(line.Substring(1, line.Length - 2));
            return sections;
        }

        private static List<string> Read(string file)
        {
            var lines = new List<string>();
            if (File.Exists(file))
                foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
                    lines.Add(line.Trim());
            return lines;
        }

        private static int Find(List<string> lines, string section, string key)
        {
            int at = lines.IndexOf("[" + section + "]");
            if (at < 0)
                return -1;
            for (at++; at < lines.Count && !lines[at].StartsWith("["); at++)
                if (lines[at].StartsWith(key + "="))
                    return at;
            return -1;
        }
    }
}

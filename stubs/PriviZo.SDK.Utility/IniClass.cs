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

        internal static List<string> Read(string file)
        {
            var lines = new List<string>();
            if (File.Exists(file))
                foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
                    lines.Add(line.Trim());
            return lines;
        }

        internal static int Find(List<string> lines, string section, string key)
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

namespace selmevio.ndWin32
{
    /// <summary>
    /// Stand-in for the program's selmevio.ndWin32.IniClass: the same ini files, read the way the
    /// Windows profile calls read them: a missing key reads as "", and lists of sections or keys
    /// come as one string of names each ending with a null character.
    /// </summary>
    public class IniClass
    {
        public string GetIniSectionKey(string section, string key, string file)
        {
            return PriviZo.SDK.Utility.IniClass.GetIniSectionKey(section, key, file) ?? string.Empty;
        }

        public void SetIniSectionKey(string section, string key, string value, string file)
        {
            PriviZo.SDK.Utility.IniClass.SetIniSectionKey(section, key, value, file);
        }

        public void DeleteSectionKey(string section, string key, string file)
        {
            PriviZo.SDK.Utility.IniClass.DeleteSectionKey(section, key, file);
        }

        public string GetIniAllSection(string file)
        {
            var names = new StringBuilder();
            foreach (string section in PriviZo.SDK.Utility.IniClass.GetIniAllSection(file))
                names.Append(section).Append('\0');
            return names.ToString();
        }

        public string GetIniSectionAllKey(string section, string file)
        {
            List<string> lines = PriviZo.SDK.Utility.IniClass.Read(file);
            var names = new StringBuilder();
            for (int at = lines.IndexOf("[" + section + "]") + 1; at > 0 && at < lines.Count && !lines[at].StartsWith("["); at++)
                if (lines[at].IndexOf('=') > 0)
                    names.Append(lines[at].Substring(0, lines[at].IndexOf('='))).Append('\0');
            return names.ToString();
        }

        /// <summary>Replaces the section's keys with the given key=value lines (null-separated); "" leaves it empty.</summary>
        public void SetIniSectionAllKey(string section, string keys, string file)
        {
            List<string> lines = Without(section, file);
            lines.Add("[" + section + "]");
            foreach (string line in keys.Split(new[] { '\0' }, StringSplitOptions.RemoveEmptyEntries))
                lines.Add(line);
            File.WriteAllLines(file, lines.ToArray(), Encoding.UTF8);
        }

        public void DeleteSection(string section, string file)
        {
            if (File.Exists(file))
                File.WriteAllLines(file, Without(section, file).ToArray(), Encoding.UTF8);
        }

        private static List<string> Without(string section, string file)
        {
            List<string> lines = PriviZo.SDK.Utility.IniClass.Read(file);
            int at = lines.IndexOf("[" + section + "]");
            if (at >= 0)
            {
                int end = at + 1;
                while (end < lines.Count && !lines[end].StartsWith("["))
                    end++;
                lines.RemoveRange(at, end - at);
            }
            return lines;
        }
    }
}

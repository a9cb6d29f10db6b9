// Stand-in for the program's selmevio.ndWin32 string resources: reads the language file
// LangPack/<CurrentLang>.lang (key=value, UTF-8) that ships beside the assemblies.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace selmevio.ndWin32
{
    public class Resource
    {
        private static Resource instance;
        private readonly Dictionary<string, string> strings = new Dictionary<string, string>();

        /// <summary>The language in use; also the language file's name.</summary>
        public string CurrentLang { get; private set; }

        private Resource(string lang)
        {
            CurrentLang = lang;
            string file = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LangPack"), lang + ".lang");
            if (!File.Exists(file))
                return;
            foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
            {
                int eq = line.IndexOf('=');
                if (eq > 0 && !line.StartsWith("#"))
                    strings[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Replace("\\n", "\n");
            }
        }

        public static Resource GetInstance()
        {
            if (instance == null)
                instance = new Resource("en-US");
            return instance;
        }

        /// <summary>The text of key in the current language; the key itself when the file lacks it.</summary>
        public string GetString(string key)
        {
            string text;
            return strings.TryGetValue(key, out text) ? text : key;
        }
    }
}

namespace selmevio.ndWin32.MyPCSuite
{
    /// <summary>The program's shared string access.</summary>
    public static class MyResource
    {
        public static string GetString(string key)
        {
            return Resource.GetInstance().GetString(key);
        }
    }

    /// <summary>The program's shared skin access.</summary>
    public static class MyResourceDLL
    {
        public static System.Drawing.Image GetImage(string name)
        {
            return ResourceDll.ResourceDll.GetInstance().GetImage(name);
        }

        public static System.Drawing.Icon GetIcon(string name)
        {
            return ResourceDll.ResourceDll.GetInstance().GetIcon(name);
        }
    }
}

// Stand-in for the program's PC-side library WindowsComputer: the program's options, kept as
// key=value lines in config.txt in its data folder.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace WindowsComputer
{
    public static class Config
    {
        private static string File
        {
            get { return Path.Combine(PriviZo.SDK.Utility.Folder.DataFolder, "config.txt"); }
        }

        private static string Get(string key, string fallback)
        {
            if (System.IO.File.Exists(File))
                foreach (string line in System.IO.File.ReadAllLines(File, Encoding.UTF8))
                    if (line.StartsWith(key + "="))
                        return line.Substring(key.Length + 1).Replace("\\n", "\r\n");
            return fallback;
        }

        private static void Set(string key, string value)
        {
            var lines = new List<string>();
            if (System.IO.File.Exists(File))
                lines.AddRange(System.IO.File.ReadAllLines(File, Encoding.UTF8));
            lines.RemoveAll(l => l.StartsWith(key + "="));
            lines.Add(key + "=" + (value ?? string.Empty).Replace("\r\n", "\\n").Replace("\n", "\\n"));
            System.IO.File.WriteAllLines(File, lines.ToArray(), Encoding.UTF8);
        }

        public static bool ActiveRun
        {
            get { return Get("ActiveRun", "False") == "True"; }
            set { Set("ActiveRun", value.ToString()); }
        }

        public static bool BacklightOff
        {
            get { return Get("BacklightOff", "False") == "True"; }
            set { Set("BacklightOff", value.ToString()); }
        }

        public static bool DisplayNewSMS
        {
            get { return Get("DisplayNewSMS", "False") == "True"; }
            set { Set("DisplayNewSMS", value.ToString()); }
        }

        public static bool IsNotBackupNotify
        {
            get { return Get("IsNotBackupNotify", "False") == "True"; }
            set { Set("IsNotBackupNotify", value.ToString()); }
        }

        public static bool IsCloseNotify
        {
            get { return Get("IsCloseNotify", "False") == "True"; }
            set { Set("IsCloseNotify", value.ToString()); }
        }

        public static string CloseNotifyType
        {
            get { return Get("CloseNotifyType", string.Empty); }
            set { Set("CloseNotifyType", value); }
        }

        public static bool DisplayInstallMode
        {
            get { return Get("DisplayInstallMode", "False") == "True"; }
            set { Set("DisplayInstallMode", value.ToString()); }
        }

        public static bool DisplayCall
        {
            get { return Get("DisplayCall", "False") == "True"; }
            set { Set("DisplayCall", value.ToString()); }
        }

        /// <summary>The text a rejected caller gets.</summary>
        public static string RefuseContent
        {
            get { return Get("RefuseContent", string.Empty); }
            set { Set("RefuseContent", value); }
        }
    }

    public class CallerLocation
    {
        public class LocationInfo
        {
            public string City { get; set; }
        }

        private static readonly CallerLocation instance = new CallerLocation();

        public static CallerLocation Instance { get { return instance; } }

        /// <summary>
        /// Where a number is from, by the longest prefix listed in callerlocation.txt
        /// (prefix=city lines) in the program's data folder; an empty city when none fits.
        /// </summary>
        public LocationInfo GetLocationInfo(string number)
        {
            var info = new LocationInfo { City = string.Empty };
            string file = Path.Combine(PriviZo.SDK.Utility.Folder.DataFolder, "callerlocation.txt");
            if (number == null || !System.IO.File.Exists(file))
                return info;
            int best = 0;
            foreach (string line in System.IO.File.ReadAllLines(file, Encoding.UTF8))
            {
                int eq = line.IndexOf('=');
                if (eq > best && number.StartsWith(line.Substring(0, eq)))
                {
                    best = eq;
                    info.City = line.Substring(eq + 1);
                }
            }
            return info;
        }
    }
}

// Stand-in for the phone library WindowsMobile: the phone is a folder on this computer. The
// setting SOLVAVEL_PHONE names it (default: SolvaVelPhone in the temp folder). A device path such
// as \My Documents\a.jpg is the file at the same relative path there; the phone's other data lives
// in plain files under its .phone folder (device.txt holds key=value lines such as Serial=...,
// CXScreen=240, CYScreen=320). Removing the folder unplugs the phone.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace WindowsMobile
{
    public delegate void InactiveHandler();

    public class Device
    {
        public const string FolderSetting = "SOLVAVEL_PHONE";
        private static readonly Device instance = new Device();
        private Timer watch;

        private Device()
        {
            RAPI = new RAPI();
        }

        public static Device Instance { get { return instance; } }

        /// <summary>The folder that is the phone.</summary>
        public static string Folder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable(FolderSetting);
                return string.IsNullOrEmpty(folder) ? Path.Combine(Path.GetTempPath(), "SolvaVelPhone") : folder;
            }
        }

        public bool IsConnected { get; private set; }

        /// <summary>Raised once when the phone goes away.</summary>
        public event InactiveHandler Disconnect;

        public RAPI RAPI { get; private set; }

        /// <summary>Plugs the phone in (the main program's part); it stays connected while its folder exists.</summary>
        public void Connect()
        {
            Directory.CreateDirectory(Folder);
            IsConnected = true;
            if (watch == null)
                watch = new Timer(s => Watch(), null, 500, 500);
        }

        /// <summary>Unplugs the phone when its folder is gone; rings it when it is told to.</summary>
        private void Watch()
        {
            if (!IsConnected)
                return;
            if (!Directory.Exists(Folder))
                Unplug();
            else
                Call.CheckRing();
        }

        /// <summary>Unplugs the phone.</summary>
        public void Unplug()
        {
            IsConnected = false;
            InactiveHandler handler = Disconnect;
            if (handler != null)
                handler();
        }

        /// <summary>The file on this computer behind a device path.</summary>
        internal static string Local(string devicePath)
        {
            string relative = (devicePath ?? "").Replace('\\', Path.DirectorySeparatorChar).Trim(Path.DirectorySeparatorChar);
            return relative.Length == 0 ? Folder : Path.Combine(Folder, relative);
        }

        /// <summary>The device path of a file of the phone's folder.</summary>
        internal static string DevicePath(string local)
        {
            return "\\" + local.Substring(Folder.TrimEnd(Path.DirectorySeparatorChar).Length).Trim(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '\\');
        }

        /// <summary>A file of the phone's own data, under its .phone folder.</summary>
        internal static string DataFile(string name)
        {
            string folder = Path.Combine(Folder, ".phone");
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, name);
        }

        /// <summary>The phone's device.txt values.</summary>
        internal static Dictionary<string, string> ReadInfo()
        {
            var info = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string file = DataFile("device.txt");
            if (File.Exists(file))
                foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0)
                        info[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            return info;
        }

        internal static string GetInfo(string key)
        {
            string value;
            return ReadInfo().TryGetValue(key, out value) ? value : null;
        }

        internal static void SetInfo(string key, string value)
        {
            Dictionary<string, string> info = ReadInfo();
            info[key] = value;
            var lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in info)
                lines.Add(pair.Key + "=" + pair.Value);
            File.WriteAllLines(DataFile("device.txt"), lines.ToArray());
        }
    }

    public enum SystemFolders
    {
        MyPictures
    }

    /// <summary>The phone's remote file API.</summary>
    public class RAPI
    {
        public enum RAPIFileTime { CreateTime, LastAccessTime, LastWriteTime }

        public long GetDeviceFileSize(string devicePath)
        {
            return new FileInfo(Device.Local(devicePath)).Length;
        }

        public DateTime GetDeviceFileTime(string devicePath, RAPIFileTime which)
        {
            var file = new FileInfo(Device.Local(devicePath));
            if (!file.Exists)
                throw new FileNotFoundException(devicePath);
            return which == RAPIFileTime.CreateTime ? file.CreationTime : which == RAPIFileTime.LastAccessTime ? file.LastAccessTime : file.LastWriteTime;
        }

        public string GetDeviceSystemFolderPath(SystemFolders folder)
        {
            return @"\My Documents\My Pictures";
        }
    }

    /// <summary>The phone's well-known folders, as device paths ending with a backslash; empty where the phone has none.</summary>
    public class DeviceFolder
    {
        public string Documents { get { return @"\My Documents\"; } }

        /// <summary>The storage card, when the phone has one.</summary>
        public string FlashCard { get { return Directory.Exists(Device.Local(@"\Storage Card")) ? @"\Storage Card\" : string.Empty; } }

        public string DocumentsFlashCard { get { return OnCard(@"My Documents\"); } }
        public string Zenranor { get { return @"\Zenranor\"; } }
        public string ZenranorFlashCard { get { return OnCard(@"Zenranor\"); } }
        public string Book { get { return Zenranor + @"Book\"; } }

        private string OnCard(string path)
        {
            return FlashCard.Length == 0 ? string.Empty : FlashCard + path;
        }

        /// <summary>Whether the phone has that folder.</summary>
        public bool Contains(string devicePath)
        {
            return !string.IsNullOrEmpty(devicePath) && Directory.Exists(Device.Local(devicePath));
        }
    }

    /// <summary>What the phone reports of itself, from its device.txt; a number it does not report reads as Unknown.</summary>
    public static class DeviceInformation
    {
        public const int Unknown = int.MinValue;

        private static Dictionary<string, string> Info { get { return Device.ReadInfo(); } }

        private static int Number(string key)
        {
            string text;
            int value;
            return Info.TryGetValue(key, out text) && int.TryParse(text, out value) ? value : Unknown;
        }

        public static string Serial { get { string s; return Info.TryGetValue("Serial", out s) ? s : string.Empty; } }
        public static string SerialFilter { get { return FilterNumber(Serial); } }
        public static int Line { get { return Number("Line"); } }
        /// <summary>Known when device.txt has a Subscriber line (a SIM is in), whatever its digits: an IMSI does not fit an int.</summary>
        public static int Subscriber { get { return Info.ContainsKey("Subscriber") ? 1 : Unknown; } }
        public static int CXScreen { get { return Number("CXScreen"); } }
        public static int CYScreen { get { return Number("CYScreen"); } }

        /// <summary>Free space on the phone in KB.</summary>
        public static long FreeSize
        {
            get
            {
                string text;
                long value;
                if (Info.TryGetValue("FreeSize", out text) && long.TryParse(text, out value))
                    return value;
                return new DriveInfo(Path.GetPathRoot(Path.GetFullPath(Device.Folder))).AvailableFreeSpace / 1024;
            }
        }

        /// <summary>Whether the phone reported this number.</summary>
        public static bool Contains(int value)
        {
            return value != Unknown;
        }

        /// <summary>The letters and digits of a serial, fit for a folder name.</summary>
        public static string FilterNumber(string serial)
        {
            var kept = new StringBuilder();
            foreach (char c in serial ?? string.Empty)
                if (char.IsLetterOrDigit(c))
                    kept.Append(c);
            return kept.ToString();
        }

        /// <summary>Every read above asks the phone afresh, so there is nothing to refresh or clear.</summary>
        public static void RefreshByType(int type)
        {
        }

        public static void ClearAllInfo()
        {
        }
    }

    /// <summary>The program's agent on the phone: whether it is the version the program works with (device.txt: Agent=0 says it is not).</summary>
    public static class Agent
    {
        public static bool IsCorrect
        {
            get { return Device.GetInfo("Agent") != "0"; }
        }
    }
}

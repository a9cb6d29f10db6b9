// Stand-in for the program's phone watcher (solvaVel): the connected phone as WindowsMobile's
// stand-in keeps it in its folder (see WindowsMobile/Device.cs).
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using WindowsMobile;

namespace solvaVel
{
    /// <summary>How the phone is connected (device.txt: ConnectType=ActiveSync or P2P).</summary>
    public enum DeviceType
    {
        DeviceType_ActiveSync,
        DeviceType_P2P
    }

    public static class WatcherDllImport
    {
        public static DeviceType GetCurrentConnectDevice()
        {
            return string.Equals(Device.GetInfo("ConnectType"), "P2P", StringComparison.OrdinalIgnoreCase)
                ? DeviceType.DeviceType_P2P : DeviceType.DeviceType_ActiveSync;
        }

        /// <summary>
        /// level -1 reads the backlight level (device.txt: Backlight) into value; -2 answers 0 when
        /// the level can be changed and 1 when it cannot (BacklightLocked=1); any other level sets it,
        /// unless it cannot be changed: then the level stays and is read into value.
        /// </summary>
        public static void SetBackLight(int level, ref int value)
        {
            bool locked = Device.GetInfo("BacklightLocked") == "1";
            if (level == -2)
                value = locked ? 1 : 0;
            else if (level == -1 || locked)
                int.TryParse(Device.GetInfo("Backlight"), out value);
            else
            {
                Device.SetInfo("Backlight", level.ToString());
                value = level;
            }
        }

        /// <summary>
        /// The phone's theme (device.txt: Theme, a device path) as the watcher hands it over: a
        /// buffer of Int32 0, Int32 0, then the path in UTF-16 ending with a null character.
        /// </summary>
        public static bool GetCurrentTheme(ref IntPtr buffer, ref int length)
        {
            string theme = Device.GetInfo("Theme");
            if (string.IsNullOrEmpty(theme))
                return false;
            byte[] text = Encoding.Unicode.GetBytes(theme + "\0");
            length = 8 + text.Length;
            buffer = Marshal.AllocHGlobal(length);
            Marshal.WriteInt32(buffer, 0, 0);
            Marshal.WriteInt32(buffer, 4, 0);
            Marshal.Copy(text, 0, buffer + 8, text.Length);
            return true;
        }

        /// <summary>Makes a theme file on the phone its current theme (device.txt: Theme); false when there is no such file.</summary>
        public static bool SetCurrentTheme(string deviceFile)
        {
            if (!FileDevice.Exists(deviceFile))
                return false;
            Device.SetInfo("Theme", deviceFile);
            return true;
        }

        /// <summary>Copies a phone file to this computer; the stand-in needs neither flag nor progress.</summary>
        public static void DownLoadFile(DeviceType type, bool flag, string deviceFile, string localFile, object progress)
        {
            new FileHelper().CopyFromDevice(deviceFile, localFile);
        }
    }
}

namespace solvaVel.PhoneData
{
    /// <summary>The phone's system values by field number: 3 OS, 31 screen width, 32 screen height, 34 shell height, 36 menu height.</summary>
    public class SystemData
    {
        public Hashtable currentFileds = new Hashtable();

        public SystemData()
        {
            Add(3, "OS");
            Add(31, "CXScreen");
            Add(32, "CYScreen");
            Add(34, "ShellY");
            Add(36, "MenuY");
        }

        private void Add(int field, string key)
        {
            int value;
            if (int.TryParse(Device.GetInfo(key), out value))
                currentFileds[field] = value;
        }
    }

    /// <summary>Reads numbers and strings, in order, out of a buffer the watcher hands over.</summary>
    public class Win32DataReader
    {
        private readonly IntPtr buffer;
        private readonly int length;
        private int offset;

        public Win32DataReader(ref IntPtr buffer, int length)
        {
            this.buffer = buffer;
            this.length = length;
        }

        public int ReadInt32()
        {
            int value = Marshal.ReadInt32(buffer, offset);
            offset += 4;
            return value;
        }

        /// <summary>A UTF-16 string up to its null character.</summary>
        public string ReadString()
        {
            var text = new StringBuilder();
            for (; offset + 1 < length; offset += 2)
            {
                char c = (char)Marshal.ReadInt16(buffer, offset);
                if (c == '\0')
                {
                    offset += 2;
                    break;
                }
                text.Append(c);
            }
            return text.ToString();
        }
    }
}

namespace solvaVel.PhoneData
{
    /// <summary>One SIM entry.</summary>
    public class SIMData
    {
        public int SIMID { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
    }

    /// <summary>The SIM's entries by slot, from the SIM the contacts use (WindowsComputer.ContactSIMCache).</summary>
    public class SIMDataManager
    {
        /// <summary>The entry in that slot; null for a free or missing slot.</summary>
        public SIMData this[int index]
        {
            get
            {
                WindowsMobile.ContactSIMItem slot;
                if (!WindowsComputer.ContactSIMCache.Instance.Contacts.TryGetValue(index, out slot)
                    || (string.IsNullOrEmpty(slot.Name) && string.IsNullOrEmpty(slot.Address)))
                    return null;
                return new SIMData { SIMID = slot.ID, Name = slot.Name, Address = slot.Address };
            }
        }
    }
}

namespace solvaVel
{
    /// <summary>Where a file operation of the watcher is.</summary>
    public enum WorkStatus
    {
        Working,
        Finished
    }

    /// <summary>Called back with a file operation's state (a WorkStatus value).</summary>
    public delegate void OnFSOperationState(int state);
}

// Stand-in for the program's phone-driver watcher (DriverDetchor): which phones are plugged in.
// Here they are the phone folders: the connected phone (a Windows Mobile one, the setting
// SOLVAVEL_PHONE) and the old phone data is moved from, the folder the setting SOLVAVEL_OLD_PHONE
// names, whose .phone/device.txt Type says what it is (android, iphone, symbian or wm).
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace DriverDetchor
{
    public enum DriverType
    {
        unkn,
        android_adb,
        android_winusb,
        ios_usbmux,
        sym,
        wm
    }

    public class DriverInfo
    {
        public DriverInfo(DriverType type)
        {
            DriverType = type;
        }

        public DriverType DriverType { get; private set; }
    }

    public delegate void DoDriverDetchHandler(DriverInfo driverInfo);

    /// <summary>A hidden window that tells when the old phone is plugged in (its type) or taken away (unkn).</summary>
    public class MSG_X : Form
    {
        public const string OldPhoneSetting = "SOLVAVEL_OLD_PHONE";
        private readonly Timer watch = new Timer { Interval = 500 };
        private DriverType seen;

        public event DoDriverDetchHandler OnDriverDetch;

        public MSG_X()
        {
            seen = OldPhone();
            watch.Tick += (sender, e) =>
            {
                DriverType now = OldPhone();
                if (now != seen && OnDriverDetch != null)
                    OnDriverDetch(new DriverInfo(now));
                seen = now;
            };
            watch.Start();
        }

        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(false);
        }

        protected override void Dispose(bool disposing)
        {
            watch.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>The phones plugged in: the connected one first, then the old one.</summary>
        public static List<DriverInfo> GetAllPhones()
        {
            var phones = new List<DriverInfo>();
            if (Directory.Exists(WindowsMobile.Device.Local("")))
                phones.Add(new DriverInfo(DriverType.wm));
            DriverType old = OldPhone();
            if (old != DriverType.unkn)
                phones.Add(new DriverInfo(old));
            return phones;
        }

        /// <summary>The old phone's folder; empty when the setting names none.</summary>
        internal static string OldPhoneFolder
        {
            get { return Environment.GetEnvironmentVariable(OldPhoneSetting) ?? string.Empty; }
        }

        private static DriverType OldPhone()
        {
            string file = Path.Combine(Path.Combine(OldPhoneFolder, ".phone"), "device.txt");
            if (OldPhoneFolder.Length == 0 || !File.Exists(file))
                return DriverType.unkn;
            foreach (string line in File.ReadAllLines(file))
                if (line.StartsWith("Type="))
                    switch (line.Substring(5).Trim().ToLower())
                    {
                        case "android": return DriverType.android_adb;
                        case "iphone": return DriverType.ios_usbmux;
                        case "symbian": return DriverType.sym;
                        case "wm": return DriverType.wm;
                    }
            return DriverType.unkn;
        }
    }
}

// Stand-in for the phone library WindowsMobile: the phone's registry, kept in .phone/registry.txt,
// one value a line: KEY\VALUENAME=dword:0000000A, with ;readonly at the end of a value the phone
// refuses to change.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace WindowsMobile
{
    /// <summary>One registry value: its key, name and bytes.</summary>
    public class ValueItem
    {
        public string KeyPath { get; set; }
        public string ValueName { get; set; }
        public byte[] ValueData { get; set; }

        public ValueItem Clone()
        {
            return new ValueItem { KeyPath = KeyPath, ValueName = ValueName, ValueData = (byte[])ValueData.Clone() };
        }
    }

    /// <summary>Number and text conversions of registry values.</summary>
    public static class RegData
    {
        public static string DecU2HexS(ulong value)
        {
            return value.ToString("X");
        }

        public static ulong DecS2DecU(string text)
        {
            ulong value;
            return ulong.TryParse(text, out value) ? value : 0;
        }

        public static ulong HexS2DecU(string text)
        {
            ulong value;
            return ulong.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        public static string HexS2DecS(string text)
        {
            return HexS2DecU(text).ToString();
        }
    }

    public class RegistryBatch
    {
        /// <summary>Writes a DWORD value; false when the phone refuses it (marked readonly).</summary>
        public bool EditValue(ValueItem value)
        {
            string file = Device.DataFile("registry.txt");
            string name = value.KeyPath + "\\" + value.ValueName + "=";
            var lines = new List<string>(File.Exists(file) ? File.ReadAllLines(file, Encoding.UTF8) : new string[0]);
            int at = lines.FindIndex(l => l.StartsWith(name, StringComparison.OrdinalIgnoreCase));
            if (at >= 0 && lines[at].EndsWith(";readonly"))
                return false;
            string line = name + "dword:" + BitConverter.ToUInt32(value.ValueData, 0).ToString("X8");
            if (at >= 0)
                lines[at] = line;
            else
                lines.Add(line);
            File.WriteAllLines(file, lines.ToArray());
            return true;
        }
    }
}

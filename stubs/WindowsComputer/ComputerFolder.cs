// Stand-in for the program's PC-side library WindowsComputer: the program's folders on this
// computer, created on first use, each ending with a separator.
using System.IO;

namespace WindowsComputer
{
    public class ComputerFolder
    {
        public static string Temp { get { return PriviZo.SDK.Utility.Folder.TempFolder; } }

        /// <summary>Where the IMEI lookups are kept.</summary>
        public static string Imei
        {
            get
            {
                string folder = Path.Combine(PriviZo.SDK.Utility.Folder.DataFolder, "Imei");
                Directory.CreateDirectory(folder);
                return folder + Path.DirectorySeparatorChar;
            }
        }
    }
}

namespace WindowsComputer
{
    public static class ComputerInformation
    {
        public static bool IsWin64
        {
            get { return System.Environment.Is64BitOperatingSystem; }
        }
    }
}

// Stand-in for the program's selmevio.ndiPhone.PublicModule: the program's own folders on this
// computer, each ending with a separator.
using System;
using System.IO;

namespace selmevio.ndiPhone
{
    public static class PublicModule
    {
        public static string gstrAppFolder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
        public static string gstrTempFolder = PriviZo.SDK.Utility.Folder.TempFolder;
    }
}

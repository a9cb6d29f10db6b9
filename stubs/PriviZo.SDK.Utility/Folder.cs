// Stand-in for the program's PriviZo.SDK.Utility.Folder: the PC-side folders the program works in.
using System;
using System.IO;

namespace PriviZo.SDK.Utility
{
    public class Folder
    {
        /// <summary>The program's temp folder, created on first use; ends with a separator.</summary>
        public static string TempFolder
        {
            get { return Make(Path.Combine(Path.GetTempPath(), "SolvaVel")); }
        }

        /// <summary>
        /// The program's data folder (caches and settings): the setting SOLVAVEL_DATA, by default
        /// SolvaVel in the user's application data; created on first use; ends with a separator.
        /// </summary>
        public static string DataFolder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("SOLVAVEL_DATA");
                return Make(string.IsNullOrEmpty(folder) ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SolvaVel") : folder);
            }
        }

        private static string Make(string path)
        {
            Directory.CreateDirectory(path);
            return path + Path.DirectorySeparatorChar;
        }
    }
}

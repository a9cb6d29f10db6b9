// Stand-in for the phone library WindowsMobile: files and folders on the phone, which are the
// files and folders under the phone's folder (see Device.cs).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace WindowsMobile
{
    public class FileItem
    {
        public string FileName { get; set; }
        public string FileFullPath { get; set; }
        public bool IsFolder { get; set; }
        public long FileSize { get; set; }
        public DateTime CreationTime { get; set; }
        public DateTime LastWriteTime { get; set; }

        internal static FileItem Of(FileSystemInfo entry)
        {
            var file = entry as FileInfo;
            return new FileItem
            {
                FileName = entry.Name,
                FileFullPath = Device.DevicePath(entry.FullName),
                IsFolder = file == null,
                FileSize = file == null ? 0 : file.Length,
                CreationTime = entry.CreationTime,
                LastWriteTime = entry.LastWriteTime
            };
        }
    }

    public static class FileDevice
    {
        /// <summary>The file at that device path, or null when there is none.</summary>
        public static FileItem GetFile(string devicePath)
        {
            var file = new FileInfo(Device.Local(devicePath));
            return file.Exists ? FileItem.Of(file) : null;
        }

        public static bool Exists(string devicePath)
        {
            return File.Exists(Device.Local(devicePath));
        }

        public static bool Delete(string devicePath)
        {
            string local = Device.Local(devicePath);
            if (!File.Exists(local))
                return false;
            File.Delete(local);
            return true;
        }
    }

    public static class DirectoryDevice
    {
        public static bool Exists(string devicePath)
        {
            return Directory.Exists(Device.Local(devicePath));
        }

        public static void Create(string devicePath)
        {
            Directory.CreateDirectory(Device.Local(devicePath));
        }

        public static void Delete(string devicePath)
        {
            Directory.Delete(Device.Local(devicePath), true);
        }

        public static List<FileItem> GetFiles(string devicePath)
        {
            return List(devicePath, false, true);
        }

        public static List<FileItem> GetDirectorys(string devicePath)
        {
            return List(devicePath, true, false);
        }

        public static List<FileItem> GetDirectorysAndFiles(string devicePath)
        {
            return List(devicePath, true, true);
        }

        /// <summary>The entries of a folder, names in order; the phone's own data (.phone) is not among them.</summary>
        private static List<FileItem> List(string devicePath, bool folders, bool files)
        {
            var items = new List<FileItem>();
            var folder = new DirectoryInfo(Device.Local(devicePath));
            if (!folder.Exists)
                return items;
            var entries = new List<FileSystemInfo>(folder.GetFileSystemInfos());
            entries.Sort((a, b) => string.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase));
            foreach (FileSystemInfo entry in entries)
                if (!entry.Name.StartsWith(".") && (entry is FileInfo ? files : folders))
                    items.Add(FileItem.Of(entry));
            return items;
        }
    }

    /// <summary>Icons and type names of phone files.</summary>
    public static class FileInfomation
    {
        /// <summary>A blank placeholder icon: there is no art.</summary>
        public static Icon GetFileIcon(string fileName)
        {
            return ResourceDll.ResourceDll.GetInstance().GetIcon(fileName);
        }

        /// <summary>The kind of file by its extension, e.g. "JPG file".</summary>
        public static string GetFileTypeName(string fileName)
        {
            string extension = Path.GetExtension(fileName).TrimStart('.').ToUpperInvariant();
            return extension.Length == 0 ? "File" : extension + " file";
        }
    }

    public static class WallPaper
    {
        /// <summary>
        /// Makes a picture on the phone its wallpaper: device.txt's Wallpaper names it, and the phone
        /// keeps its own copy as \Windows\stwater with the picture's extension.
        /// </summary>
        public static bool SetWallPaper(string devicePath)
        {
            if (!FileDevice.Exists(devicePath))
                return false;
            Device.SetInfo("Wallpaper", devicePath);
            string copy = Device.Local(@"\Windows\stwater" + Path.GetExtension(devicePath));
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            foreach (string old in Directory.GetFiles(Path.GetDirectoryName(copy), "stwater.*"))
                File.Delete(old);
            File.Copy(Device.Local(devicePath), copy, true);
            return true;
        }
    }
}

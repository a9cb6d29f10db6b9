// Stand-in for the phone library WindowsMobile: copying files between this computer and the phone,
// in blocks, with progress events and a cancel flag.
using System;
using System.Collections.Generic;
using System.IO;

namespace WindowsMobile
{
    public class CopyStruct
    {
        public CopyStruct() { }

        public CopyStruct(string sourceFileName, string destFileName)
        {
            SourceFileName = sourceFileName;
            DestFileName = destFileName;
        }

        public string SourceFileName { get; set; }
        public string DestFileName { get; set; }
    }

    public class CopyEventArgs : EventArgs
    {
        public string CopySourceFileName { get; set; }
        public string CopyDestFileName { get; set; }
        public int CopyFileTotalSize { get; set; }
        public double CopyFileUseSize { get; set; }
    }

    public delegate void CopyHandler(object sender, CopyEventArgs e);

    public class FileHelper
    {
        private const int Block = 64 * 1024;

        /// <summary>Raised after each block copied, and once for an empty file.</summary>
        public event CopyHandler CopyEvent;

        /// <summary>Set to stop the copy under way; a stopped file is removed.</summary>
        public bool CopyCancel { get; set; }

        /// <summary>Whether a copy is under way.</summary>
        public bool IsCopy { get; private set; }

        public bool CopyToDevice(string localFile, string deviceFile)
        {
            return Copy(localFile, Device.Local(deviceFile), localFile, deviceFile);
        }

        public bool CopyFromDevice(string deviceFile, string localFile)
        {
            return Copy(Device.Local(deviceFile), localFile, deviceFile, localFile);
        }

        public void CopyToDevice(List<CopyStruct> files)
        {
            foreach (CopyStruct file in files)
                if (!CopyCancel)
                    CopyToDevice(file.SourceFileName, file.DestFileName);
        }

        public void CopyFromDevice(CopyStruct file)
        {
            CopyFromDevice(file.SourceFileName, file.DestFileName);
        }

        public void CopyFromDevice(List<CopyStruct> files)
        {
            foreach (CopyStruct file in files)
                if (!CopyCancel)
                    CopyFromDevice(file);
        }

        private void Raise(CopyEventArgs args)
        {
            if (CopyEvent != null)
                CopyEvent(this, args);
        }

        private bool Copy(string from, string to, string sourceName, string destName)
        {
            if (!File.Exists(from))
                return false;
            CopyCancel = false;
            IsCopy = true;
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(to)));
                using (FileStream input = File.OpenRead(from))
                using (FileStream output = File.Create(to))
                {
                    var args = new CopyEventArgs { CopySourceFileName = sourceName, CopyDestFileName = destName, CopyFileTotalSize = (int)input.Length };
                    var buffer = new byte[Block];
                    int read;
                    while (!CopyCancel && (read = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, read);
                        args.CopyFileUseSize += read;
                        Raise(args);
                    }
                    if (input.Length == 0)
                        Raise(args);
                }
                if (CopyCancel)
                    File.Delete(to);
                return !CopyCancel;
            }
            finally
            {
                IsCopy = false;
            }
        }
    }
}

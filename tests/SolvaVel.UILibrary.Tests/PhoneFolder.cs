using System;
using System.IO;

namespace SolvaVel.UILibrary.Tests
{
    /// <summary>A fresh folder that is the stand-in phone for one test, connected; removed afterwards.</summary>
    public class PhoneFolder : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "uilib-phone-" + Guid.NewGuid().ToString("N"));

        public PhoneFolder(params string[] deviceInfo)
        {
            Environment.SetEnvironmentVariable(WindowsMobile.Device.FolderSetting, Root);
            Directory.CreateDirectory(Path.Combine(Root, ".phone"));
            File.WriteAllLines(Path.Combine(Root, ".phone", "device.txt"), deviceInfo);
            WindowsMobile.Device.Instance.Connect();
        }

        /// <summary>Writes a file of the phone at a device path such as \My Documents\a.mp3.</summary>
        public string Put(string devicePath, int size)
        {
            string local = Path.Combine(Root, devicePath.TrimStart('\\').Replace('\\', Path.DirectorySeparatorChar));
            Directory.CreateDirectory(Path.GetDirectoryName(local));
            File.WriteAllBytes(local, new byte[size]);
            return local;
        }

        /// <summary>Closes the screens the test opened, then removes the phone.</summary>
        public void Dispose()
        {
            foreach (System.Windows.Forms.Form form in new System.Collections.ArrayList(System.Windows.Forms.Application.OpenForms))
                form.Close();
            if (Directory.Exists(Root))
                Directory.Delete(Root, true);
        }
    }
}

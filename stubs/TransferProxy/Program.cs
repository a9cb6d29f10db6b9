// Stand-in for the program's helper Export\TransferProxy.exe, which reads an old phone of another
// kind and writes its data into an export folder. The old phone is the folder the setting
// SOLVAVEL_OLD_PHONE names (laid out as the phone folder, its .phone/device.txt Type saying what it
// is); the export folder, made in the program's temp folder, holds contacts/<n>.txt and
// messages.txt. The helper answers "folder|success" on the clipboard and writes the line "done"
// when done, and stays the clipboard's owner until the caller has taken the answer. A failure is a
// line on its output.
// Usage: TransferProxy.exe <iphone|iphoneauto|android|symbian> <language file>
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace TransferProxy
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            string old = Environment.GetEnvironmentVariable("SOLVAVEL_OLD_PHONE") ?? string.Empty;
            string device = Path.Combine(Path.Combine(old, ".phone"), "device.txt");
            string kind = args.Length > 0 ? args[0].Replace("auto", "") : string.Empty;
            if (!File.Exists(device) || Array.IndexOf(File.ReadAllLines(device), "Type=" + kind) < 0)
            {
                Console.WriteLine("No " + kind + " phone is plugged in.");
                return 1;
            }
            string export = Path.Combine(Path.Combine(Path.GetTempPath(), "SolvaVel"), "Transfer-" + DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            Directory.CreateDirectory(Path.Combine(export, "contacts"));
            string contacts = Path.Combine(Path.Combine(old, ".phone"), "contacts");
            if (Directory.Exists(contacts))
                foreach (string file in Directory.GetFiles(contacts, "*.txt"))
                    File.Copy(file, Path.Combine(Path.Combine(export, "contacts"), Path.GetFileName(file)));
            string messages = Path.Combine(Path.Combine(old, ".phone"), "messages.txt");
            if (File.Exists(messages))
                File.Copy(messages, Path.Combine(export, "messages.txt"));

            string answer = export + "|success";
            Clipboard.SetDataObject(answer, true);
            Console.WriteLine("done");
            Console.Out.Flush();
            DateTime until = DateTime.Now.AddMinutes(1);
            while (DateTime.Now < until && Clipboard.GetText() == answer)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return 0;
        }
    }
}

// Stand-in for the program's transfer dialogs (MobileSyncGuide). An export folder holds a phone's
// data the way the phone folder does: contacts/<n>.txt (one contact a file) and messages.txt.
// MobileExportForm writes the old phone's data (the folder SOLVAVEL_OLD_PHONE names) into one;
// MobileImportForm shows what one holds and, on OK, puts it on the connected phone.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WindowsMobile;

namespace MobileSyncGuide
{
    public class MobileImportForm : Form
    {
        public CheckBox chkUpdateNet = new CheckBox { Name = "chkUpdateNet", Text = "Back up online too", Location = new Point(20, 60), Width = 260 };
        private readonly string folder;

        /// <summary>Opens itself on the export folder.</summary>
        public MobileImportForm(string exportFolder, string langFile)
            : this(exportFolder, langFile, string.Empty, false)
        {
            Show();
        }

        /// <summary>serial: the phone imported into; withNet offers the online backup.</summary>
        public MobileImportForm(string exportFolder, string langFile, string serial, bool withNet)
        {
            folder = exportFolder;
            Text = "Import";
            ClientSize = new Size(300, 130);
            string contacts = Path.Combine(folder, "contacts");
            int count = Directory.Exists(contacts) ? Directory.GetFiles(contacts, "*.txt").Length : 0;
            Controls.Add(new Label { Text = count + " contacts to put on the phone " + serial, Location = new Point(20, 20), Width = 260 });
            chkUpdateNet.Visible = withNet;
            Controls.Add(chkUpdateNet);
            var ok = new Button { Name = "btnOK", Text = "Import", Location = new Point(200, 95) };
            ok.Click += (sender, e) => Import();
            Controls.Add(ok);
        }

        /// <summary>Puts the export's contacts among the phone's and its messages into the phone's.</summary>
        private void Import()
        {
            string contacts = Path.Combine(folder, "contacts");
            if (Directory.Exists(contacts))
                foreach (ContactItem item in ContactFiles.ReadAll(contacts).Values)
                    Contact.Add(item);
            string messages = Path.Combine(folder, "messages.txt");
            if (File.Exists(messages))
                File.AppendAllLines(Device.DataFile("messages.txt"), File.ReadAllLines(messages));
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    public static class MobileExportForm
    {
        /// <summary>Asks to export the old phone and writes its data into a new folder under folder; OK when done.</summary>
        public static DialogResult ShowDialog(ref string folder, string langFile, Image background, Image buttonDown, Image buttonHover, Image button, bool withNet, string serial)
        {
            string old = DriverDetchor.MSG_X.OldPhoneFolder;
            if (old.Length == 0 || MessageBox.Show("Export the old phone's data?", "Export", MessageBoxButtons.OKCancel) != DialogResult.OK)
                return DialogResult.Cancel;
            folder = Export(old, folder);
            return DialogResult.OK;
        }

        /// <summary>Copies a phone folder's contacts and messages into a new export folder under parent.</summary>
        internal static string Export(string phoneFolder, string parent)
        {
            string export = Path.Combine(parent, "Transfer-" + DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            string contacts = Path.Combine(Path.Combine(phoneFolder, ".phone"), "contacts");
            Directory.CreateDirectory(Path.Combine(export, "contacts"));
            if (Directory.Exists(contacts))
                foreach (string file in Directory.GetFiles(contacts, "*.txt"))
                    File.Copy(file, Path.Combine(Path.Combine(export, "contacts"), Path.GetFileName(file)));
            string messages = Path.Combine(Path.Combine(phoneFolder, ".phone"), "messages.txt");
            if (File.Exists(messages))
                File.Copy(messages, Path.Combine(export, "messages.txt"));
            return export;
        }
    }
}

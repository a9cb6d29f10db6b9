// Stand-in for the program's online backup screen (WebBackup.WebBackupForm): its backup server
// can't be had, so it keeps backups on the stand-in web server through solvaVel.NdVPNHelper and
// lists them. A backup is a folder's files under a name made of the time.
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace WebBackup
{
    public class WebBackupForm : Form
    {
        private readonly ListBox backups = new ListBox { Dock = DockStyle.Fill, Name = "lstBackups" };
        private readonly solvaVel.NdVPNHelper server = new solvaVel.NdVPNHelper();

        /// <summary>restore: the screen lists the backups kept online; otherwise it backs up.</summary>
        public WebBackupForm(bool restore)
        {
            Text = restore ? "Online restore" : "Online backup";
            Size = new System.Drawing.Size(360, 260);
            Controls.Add(backups);
            Shown += (sender, e) => ListBackups();
        }

        private void ListBackups()
        {
            backups.Items.Clear();
            try
            {
                foreach (string[] backup in server.GetBackups())
                    backups.Items.Add(backup[0] + "  " + backup[1] + "  (" + backup[2] + ")");
            }
            catch (WebException e)
            {
                backups.Items.Add(e.Message);
            }
        }

        /// <summary>Sends the folder's files, its subfolders' too, as one backup; false when the server can't be reached.</summary>
        public bool BackupToNet(string folder)
        {
            string name = DateTime.Now.ToString("yyyyMMddHHmmss");
            try
            {
                foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
                    server.Upload(name, file.Substring(folder.TrimEnd(Path.DirectorySeparatorChar).Length + 1).Replace(Path.DirectorySeparatorChar, '/'), File.ReadAllBytes(file));
                return true;
            }
            catch (WebException)
            {
                return false;
            }
            finally
            {
                if (IsHandleCreated)
                    ListBackups();
            }
        }
    }
}

// Stand-in for the program's network backup client (solvaVel.NdVPNHelper): its backup server can't
// be had, so this one keeps the backups on the stand-in web server (stubs/Server), reached through
// http_proxy like the program's other servers. A backup is a named set of files.
using System;
using System.Collections.Generic;
using System.Net;

namespace solvaVel
{
    public class NdVPNHelper
    {
        /// <summary>The backup server's address; only its host name leads the request to the server.</summary>
        public string Server = "http://backup.solvavel.example/backup/";

        /// <summary>Stores one file of the backup named backup.</summary>
        public void Upload(string backup, string fileName, byte[] data)
        {
            using (var client = new WebClient())
                client.UploadData(Server + Uri.EscapeDataString(backup) + "/" + Uri.EscapeDataString(fileName), "PUT", data);
        }

        /// <summary>The backups kept, each as its name, date (yyyy-MM-dd HH:mm:ss) and number of files.</summary>
        public List<string[]> GetBackups()
        {
            var backups = new List<string[]>();
            using (var client = new WebClient())
                foreach (string line in client.DownloadString(Server).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
                    backups.Add(line.Split('|'));
            return backups;
        }
    }
}

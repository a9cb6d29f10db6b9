// Stand-in for the servers the program talks to (its IMEI server, the public IMEI page and the
// network backup server), which
// can't be had here. One small web server on 127.0.0.1 that a program reaches through http_proxy:
// it answers by the request, whatever host name the program's URL holds, from text tables in its
// data folder:
//   imei.txt    the program's IMEI server: TAC=maker&model lines (TAC: the IMEI's first 8 digits),
//               with the phone's picture in TAC.png when there is one; a reported phone is added.
//   public.txt  the public IMEI page: TAC=maker&model lines.
//   rss/channels.ini   the news server's system channel list ([site] lines, then id=`title`x`link
//               lines), which /rss/GetChannel.aspx answers, its lines ended CRLF as the program reads them.
//   rss/news/<channel id>/<package>/   the news packages: /rss/LoadChannel.aspx lists those changed
//               after the date asked (id`package`date`file count`URL lines) and
//               /rss/package/<channel id>/<package>.zip serves each one zipped.
//   anything else a GET asks for is served from the folder by its path (a user's own feed, images).
//   backup/     the network backup server: PUT /backup/<backup>/<path> keeps a file in backup/<backup>/,
//               GET /backup/ lists the backups as name|yyyy-MM-dd HH:mm:ss|file count lines.
// Usage: Server.exe <port> <data folder>
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace StandInServer
{
    public class Server : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string data;

        public Server(int port, string dataFolder)
        {
            data = dataFolder;
            Directory.CreateDirectory(data);
            listener.Prefixes.Add("http://*:" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public static void Main(string[] args)
        {
            using (new Server(int.Parse(args[0]), args[1]))
            {
                Console.WriteLine("Serving on 127.0.0.1:" + args[0] + " from " + args[1]);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                try
                {
                    byte[] body = new BinaryReader(context.Request.InputStream).ReadBytes((int)Math.Max(0, context.Request.ContentLength64));
                    byte[] answer = Answer(context.Request.Url, body);
                    context.Response.ContentType = "text/xml; charset=utf-8";
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                }
                catch (Exception e) when (e is FileNotFoundException || e is DirectoryNotFoundException)
                {
                    context.Response.StatusCode = 404;
                }
                catch (Exception e)
                {
                    context.Response.StatusCode = 500;
                    Console.Error.WriteLine(e);
                }
                context.Response.Close();
            }
        }

        private byte[] Answer(Uri url, byte[] body)
        {
            if (url.AbsolutePath.StartsWith("/backup/"))
                return Backup(Uri.UnescapeDataString(url.AbsolutePath.Substring(8)), body);
            if (url.AbsolutePath == "/rss/GetChannel.aspx")
                return Encoding.UTF8.GetBytes(string.Join("\r\n", File.ReadAllLines(Path.Combine(data, "rss", "channels.ini"))) + "\r\n");
            if (url.AbsolutePath == "/rss/LoadChannel.aspx")
                return Encoding.UTF8.GetBytes(Packages(url));
            if (url.AbsolutePath.StartsWith("/rss/package/"))
                return Package(url.AbsolutePath.Substring(13));
            if (url.Query.Contains("sub=imeinr"))
                return Encoding.UTF8.GetBytes(PublicPage(Form(Encoding.UTF8.GetString(body))["s"]));
            if (body.Length == 0)
                return File.ReadAllBytes(Path.Combine(data, Uri.UnescapeDataString(url.AbsolutePath).TrimStart('/')));
            return ImeiServer(Form(Encoding.UTF8.GetString(Unwrap(body))));
        }

        /// <summary>The news packages of the channel asked (info: 2*imei*imsi*width*channel id*date) changed after that date.</summary>
        private string Packages(Uri url)
        {
            string[] info = Form(url.Query.TrimStart('?'))["info"].Split('*');
            DateTime since;
            if (!DateTime.TryParse(info[5], out since))
                since = DateTime.MinValue;
            var list = new StringBuilder();
            string folder = Path.Combine(data, "rss", "news", info[4]);
            if (Directory.Exists(folder))
                foreach (string package in Directory.GetDirectories(folder))
                {
                    DateTime changed = Directory.GetLastWriteTime(package);
                    if (changed.AddTicks(-(changed.Ticks % TimeSpan.TicksPerSecond)) > since)
                        list.Append(info[4] + "`" + Path.GetFileName(package) + "`" + changed.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)
                            + "`" + Directory.GetFiles(package).Length + "`" + url.GetLeftPart(UriPartial.Authority) + "/rss/package/" + info[4] + "/" + Path.GetFileName(package) + ".zip\r\n");
                }
            return list.ToString();
        }

        /// <summary>A package's files zipped (path: channel id/package.zip).</summary>
        private byte[] Package(string path)
        {
            string folder = Path.Combine(data, "rss", "news", Uri.UnescapeDataString(path.Substring(0, path.Length - 4)));
            var zip = new MemoryStream();
            using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
                foreach (string file in Directory.GetFiles(folder))
                    archive.CreateEntryFromFile(file, Path.GetFileName(file));
            return zip.ToArray();
        }

        /// <summary>The program's IMEI server: act=1 asks for an IMEI, act=2 reports one.</summary>
        private byte[] ImeiServer(Dictionary<string, string> form)
        {
            string tac = Tac(form["imei"]);
            if (form["act"] == "2")
            {
                File.AppendAllLines(Path.Combine(data, "imei.txt"), new[] { tac + "=" + form["m"] + "&" + form["t"] });
                return Encoding.UTF8.GetBytes("0");
            }
            string info = Lookup("imei.txt", tac);
            if (info == null)
                return Encoding.UTF8.GetBytes("3");
            byte[] text = Encoding.UTF8.GetBytes(info);
            string picture = Path.Combine(data, tac + ".png");
            byte[] image = File.Exists(picture) ? File.ReadAllBytes(picture) : new byte[0];
            var answer = new byte[10 + text.Length + image.Length];
            answer[0] = (byte)'0';
            answer[2] = (byte)(text.Length >> 24);
            answer[3] = (byte)(text.Length >> 16);
            answer[4] = (byte)(text.Length >> 8);
            answer[5] = (byte)text.Length;
            text.CopyTo(answer, 10);
            image.CopyTo(answer, 10 + text.Length);
            return answer;
        }

        /// <summary>The network backup server: a path names a file to keep, the bare folder asks for the list.</summary>
        private byte[] Backup(string path, byte[] body)
        {
            string folder = Path.Combine(data, "backup");
            Directory.CreateDirectory(folder);
            if (path.Length > 0)
            {
                string file = Path.Combine(folder, path);
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllBytes(file, body);
                return new byte[0];
            }
            var list = new StringBuilder();
            foreach (string backup in Directory.GetDirectories(folder))
                list.Append(Path.GetFileName(backup) + "|" + Directory.GetCreationTime(backup).ToString("yyyy-MM-dd HH:mm:ss")
                    + "|" + Directory.GetFiles(backup, "*", SearchOption.AllDirectories).Length + "\n");
            return Encoding.UTF8.GetBytes(list.ToString());
        }

        /// <summary>The public IMEI page: maker and model in the page's two table cells.</summary>
        private string PublicPage(string imei)
        {
            string[] info = (Lookup("public.txt", Tac(imei)) ?? "&").Split('&');
            return "<html><table><tr><td>Type Allocation Holder</td>\r\n    <td class=\"basic-text\">" + info[0]
                + "</td></tr><tr><td>Mobile Equipment Type</td>\r\n    <td class=\"basic-text\">" + info[1] + "</td></tr></table></html>";
        }

        private string Lookup(string table, string tac)
        {
            string file = Path.Combine(data, table);
            if (File.Exists(file))
                foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
                    if (line.StartsWith(tac + "="))
                        return line.Substring(tac.Length + 1);
            return null;
        }

        private static string Tac(string imei)
        {
            string digits = (imei ?? "").Replace("-", "");
            return digits.Length > 8 ? digits.Substring(0, 8) : digits;
        }

        private static Dictionary<string, string> Form(string text)
        {
            var form = new Dictionary<string, string>();
            foreach (string pair in text.Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                    form[pair.Substring(0, eq)] = Uri.UnescapeDataString(pair.Substring(eq + 1));
            }
            return form;
        }

        /// <summary>
        /// The request wrapping the program uses: eight DES-encrypted salt bytes (key 1..8, zero IV),
        /// then the body, each byte XORed with the salt byte at its place modulo 8.
        /// </summary>
        private static byte[] Unwrap(byte[] request)
        {
            var des = new DESCryptoServiceProvider { Padding = PaddingMode.None };
            byte[] salt = des.CreateDecryptor(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, new byte[8]).TransformFinalBlock(request, 0, 8);
            var body = new byte[request.Length - 8];
            for (int i = 0; i < body.Length; i++)
                body[i] = (byte)(request[8 + i] ^ salt[i % 8]);
            return body;
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}

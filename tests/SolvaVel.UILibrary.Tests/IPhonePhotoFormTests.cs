/*
 * Each test gets a new phone folder with a.png and b.png under DCIM\100APPLE, a SOLVAVEL_DATA path
 * inside that folder, and a web server over its own temporary data folder. xUnit builds a new
 * instance for each test, so the constructor and Dispose bracket every test. Open shows PhotoForm
 * and waits so it can list the phone's folders and the server's backups. The tests view a picture,
 * back a folder up to the server and read the backup files back, and close the screen.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SolvaVel.UILibrary.Tests
{
    /// <summary>The iPhone photo screen over a phone with \DCIM\100APPLE\a.png (24x32) and b.png (60x30), its backups on the stand-in server.</summary>
    public class IPhonePhotoFormTests : IDisposable
    {
        private readonly PhoneFolder phone = new PhoneFolder();
        private readonly string serverData = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private readonly WebServer server;

        public IPhonePhotoFormTests()
        {
            // Set before any form opens so local data goes under the phone folder's pc subfolder.
            // Dispose clears it again.
            Environment.SetEnvironmentVariable("SOLVAVEL_DATA", Path.Combine(phone.Root, "pc"));
            foreach (var picture in new[] { new { Name = "a.png", Size = new Size(24, 32) }, new { Name = "b.png", Size = new Size(60, 30) } })
                using (var image = new Bitmap(picture.Size.Width, picture.Size.Height))
                    image.Save(phone.Put(@"\DCIM\100APPLE\" + picture.Name, 0), ImageFormat.Png);
            // The backup test reads what this server stored under serverData/backup.
            server = new WebServer(serverData);
        }

        private static UIForm.PhotoForm Open()
        {
            var form = new UIForm.PhotoForm(selmevio.ndWin32.Resource.GetInstance());
            form.Show();
            Ui.Wait(500);
            return form;
        }

        [Fact]
        public void ListsThePhoneFoldersAndViewsTheDoubleClickedPicture()
        {
            UIForm.PhotoForm form = Open();
            TreeView tree = Ui.Get<TreeView>(form, "tvCategory");
            Assert.Equal("100APPLE", tree.Nodes[0].Nodes.Cast<TreeNode>().Single().Text);
            // The second picture panel holds b.png, which the test expects to be 60x30.
            Control picture = Ui.Get<FlowLayoutPanel>(form, "pnlPictures").Controls[1].Controls["picImage"];
            Ui.Click(picture);
            Size shown = Size.Empty;
            // The viewer's background image size is captured and Cancel closes it.
            Ui.Answering(viewer => { shown = viewer.BackgroundImage.Size; return DialogResult.Cancel; },
                () => Ui.Call(picture, "OnDoubleClick", EventArgs.Empty));
            Assert.Equal(new Size(60, 30), shown);
        }

        [Fact]
        public void BacksTheFolderUpOnTheServerAndListsTheBackup()
        {
            UIForm.PhotoForm form = Open();
            Ui.Call(form, "btnNetBackup_Click", null, EventArgs.Empty);
            // Exactly one backup folder is expected, holding both pictures with their bytes
            // unchanged.
            string backup = Directory.GetDirectories(Path.Combine(serverData, "backup")).Single();
            Assert.Equal(new[] { "a.png", "b.png" }, Directory.GetFiles(backup).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal(File.ReadAllBytes(Path.Combine(phone.Root, "DCIM", "100APPLE", "b.png")), File.ReadAllBytes(Path.Combine(backup, "b.png")));
            // The tree shows the backup folder's name followed by its file count in parentheses,
            // here 2.
            string listed = Path.GetFileName(backup) + " (2)";
            Assert.Equal(listed, Ui.Get<TreeView>(form, "tvCategory").Nodes[1].Nodes[0].Text);
            // A newly opened form lists the same backup, read again from the server.
            Assert.Equal(listed, Ui.Get<TreeView>(Open(), "tvCategory").Nodes[1].Nodes[0].Text);
        }

        [Fact]
        public void ExitClosesTheScreen()
        {
            UIForm.PhotoForm form = Open();
            Ui.Call(form, "btnExit_Click", null, EventArgs.Empty);
            Assert.True(form.IsDisposed);
        }

        public void Dispose()
        {
            // The server is stopped before its data folder is deleted. Disposing the phone closes
            // the forms this test opened.
            server.Dispose();
            phone.Dispose();
            Environment.SetEnvironmentVariable("SOLVAVEL_DATA", null);
            Directory.Delete(serverData, true);
        }
    }
}

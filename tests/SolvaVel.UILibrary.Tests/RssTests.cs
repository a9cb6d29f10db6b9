/*
 * Tests for the RSS screens, run on a fresh test instance each time. The constructor deletes
 * cached channel files and local news, writes the server's content and starts a WebServer on it;
 * Dispose undoes this in reverse. Tests drive RssForm, its site and channel dialogs, the settings
 * screen and the push screen through Ui. Results are read back from the list views and from files
 * under Zenranor\Book\RssNews in the phone folder. Press and Fill answer the add and edit dialogs
 * by filling their text boxes from a posted callback.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SolvaVel.UILibrary.RssUtility;
using Xunit;

namespace SolvaVel.UILibrary.Tests
{
    /// <summary>
    /// The RSS screens over a fresh phone, the stand-in server holding the system site News
    /// (channels World, id 101, with one news package, and Sports) and a user feed feed.xml.
    /// </summary>
    public class RssTests : IDisposable
    {
        private readonly PhoneFolder phone = new PhoneFolder();
        private readonly string serverData = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private readonly WebServer server;

        public RssTests()
        {
            // Removes channel lists saved by earlier runs, so the form reads the channels from the
            // server.
            foreach (string file in new[] { Path.Combine(Path.GetTempPath(), "channels.ini"), StaticCheckClass.localIniPath, StaticCheckClass.localUserDefineChannelPath })
                File.Delete(file);
            new RssFileManage().DeleteLocalNews();
            string package = Path.Combine(serverData, "rss", "news", "101", "p1");
            Directory.CreateDirectory(package);
            // Defines site News with channels 101 and 102.
            File.WriteAllText(Path.Combine(serverData, "rss", "channels.ini"), "[News]\r\n101=`World`x`http://feeds.example/world\r\n102=`Sports`x`http://feeds.example/sports\r\n");
            File.WriteAllText(Path.Combine(package, "World-one.html"), "<html>World news</html>");
            // The "r" format gives the RFC 1123 date text that RSS pubDate uses.
            string date = DateTime.Now.ToString("r");
            // The description holds two script blocks and an image link. The update test checks
            // that the scripts are removed and the image is localised.
            File.WriteAllText(Path.Combine(serverData, "feed.xml"), "<rss version=\"2.0\"><channel><title>Blog</title><pubDate>" + date
                + "</pubDate><item><title>First post</title><link>http://blog.example/1</link><description><![CDATA[Hello there<script>a()</script>middle<script>b()</script><img src=\"http://blog.example/pic.png\">]]></description><pubDate>" + date + "</pubDate></item></channel></rss>");
            using (var picture = new System.Drawing.Bitmap(300, 200))
                picture.Save(Path.Combine(serverData, "pic.png"));
            server = new WebServer(serverData);
        }

        private string PhoneFile(string name)
        {
            // Converts backslash-separated names to the platform separator under the phone's RSS
            // folder.
            return Path.Combine(phone.Root, "Zenranor", "Book", "RssNews", name.Replace('\\', Path.DirectorySeparatorChar));
        }

        private static RssForm Open()
        {
            var form = new RssForm(new selmevio.iPhone.iPhoneInterface());
            form.Show();
            return form;
        }

        private static ListView List(Form form, string name)
        {
            return Ui.Get<ListView>(form, name);
        }

        private static void Choose(ListView list, string text)
        {
            list.Items.Cast<ListViewItem>().First(i => i.Text == text).Selected = true;
        }

        /// <summary>Fills the site or channel dialog and presses OK; a refused entry is then cancelled. Message boxes get OK (Yes).</summary>
        private static DialogResult Fill(Form dialog, string name, string link)
        {
            if (!(dialog is AddRssSite || dialog is AddRssChannel))
                return Ui.File(dialog, null);
            // Posted so the fields are filled only after the dialog is shown modally. Returning
            // None keeps Ui.Answering from closing it.
            dialog.BeginInvoke((Action)(() =>
            {
                Ui.Get<TextBox>(dialog, dialog is AddRssSite ? "txtSiteName" : "txtChannelName").Text = name;
                if (link != null)
                    Ui.Get<TextBox>(dialog, "txtRssLink").Text = link;
                Ui.Call(dialog, "ndBtnOK_Click", null, EventArgs.Empty);
                // A refused entry leaves the dialog open after OK. Cancelling it lets the button
                // handler return.
                if (dialog.Visible)
                    dialog.DialogResult = DialogResult.Cancel;
            }));
            return DialogResult.None;
        }

        private static System.Collections.Generic.List<string> Press(Form form, string button, string name, string link)
        {
            // Returns the messages shown while the button's handler runs.
            return Ui.Answering(d => Fill(d, name, link), () => Ui.Call(form, button, null, EventArgs.Empty));
        }

        [Fact]
        public void SitesAndChannelsAreAddedEditedAndRemovedAndBadEntriesRefused()
        {
            RssForm form = Open();
            Assert.Equal(new[] { "News" }, List(form, "lvSource").Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(new[] { "World", "Sports" }, List(form, "lvChannel").Items.Cast<ListViewItem>().Select(i => i.Text));

            Press(form, "btnAddSite_Click", "Blog", null);
            Assert.Equal("Blog", List(form, "lvSource").SelectedItems[0].Text);
            Assert.Contains("Please enter a category name.", Press(form, "btnAddSite_Click", "", null));
            Assert.Contains("A category with this name already exists.", Press(form, "btnAddSite_Click", "Blog", null));

            Assert.Contains("Please enter a channel name.", Press(form, "btnAddChannel_Click", "", "http://blog.example/feed.xml"));
            Assert.Contains("This address is not a valid RSS feed.", Press(form, "btnAddChannel_Click", "Tech", "blog feed"));
            Press(form, "btnAddChannel_Click", "Tech", "http://blog.example/feed.xml");
            // A channel name already used is refused even when the link is different.
            Assert.Contains("This channel already exists.", Press(form, "btnAddChannel_Click", "Tech", "http://blog.example/other.xml"));
            Choose(List(form, "lvChannel"), "Tech");
            Press(form, "btnEditChannel_Click", "Tech news", "http://blog.example/other.xml");
            // Saves while the channel still points at other.xml.
            Ui.Call(form, "btnSave_Click", null, EventArgs.Empty);
            Choose(List(form, "lvChannel"), "Tech news");
            // Restores the original feed link after the save.
            Press(form, "btnEditChannel_Click", "Tech news", "http://blog.example/feed.xml");
            Assert.Contains("Tech news=True", File.ReadAllLines(PhoneFile(@"RssSetting\RssSource.ini")));
            Press(form, "btnAddChannel_Click", "Gone", "http://blog.example/gone.xml");
            Choose(List(form, "lvChannel"), "Gone");
            Press(form, "btnRemoveChannel_Click", null, null);
            Press(form, "btnEditSite_Click", "My blog", null);
            // The user channel file holds the renamed site and the renamed channel, and Gone is
            // not listed.
            Assert.Equal(new[] { "[My blog]", "Tech news=http://blog.example/feed.xml" }, File.ReadAllLines(PhoneFile(@"RssSetting\UserDefineChannel.ini")));

            Press(form, "btnRemoveSite_Click", null, null);
            Assert.Equal(new[] { "News" }, List(form, "lvSource").Items.Cast<ListViewItem>().Select(i => i.Text));
            // Removing the site empties the user channel file.
            Assert.Empty(File.ReadAllLines(PhoneFile(@"RssSetting\UserDefineChannel.ini")));
        }

        [Fact]
        public void ChecksAndTheSelectButtonsAreSavedAndKeptOnReopening()
        {
            RssForm form = Open();
            ListView channels = List(form, "lvChannel");
            Ui.Call(form, "btnSelectAll_Click", null, EventArgs.Empty);
            Assert.All(channels.Items.Cast<ListViewItem>(), i => Assert.True(i.Checked));
            Ui.Call(form, "btnSelectNone_Click", null, EventArgs.Empty);
            channels.Items[0].Checked = true;
            // Inverts the checks: with only World checked, only Sports ends up checked.
            Ui.Call(form, "btnReSelect_Click", null, EventArgs.Empty);
            Ui.Call(form, "btnSave_Click", null, EventArgs.Empty);
            form.Close();

            // A new form reads the saved checks.
            Assert.Equal(new[] { false, true }, List(Open(), "lvChannel").Items.Cast<ListViewItem>().Select(i => i.Checked));
        }

        [Fact]
        public void SettingsChangedAreKeptOnThePhone()
        {
            var setting = new RssSetting();
            setting.Show();
            Ui.Get<RadioButton>(setting, "rdoManual").Checked = true;
            Ui.Get<CheckBox>(setting, "chkLoadImage").Checked = false;
            Ui.Get<NumericUpDown>(setting, "numDeleteDays").Value = 9;
            Ui.Call(setting, "ndBtnOK_Click", null, EventArgs.Empty);

            var kept = new RssSettingUtility();
            // A new settings object reads the saved ini file, so these values come from disk.
            kept.loadIni();
            Assert.Equal((int)UpdateMode.Manual, kept.UpdateMode);
            Assert.False(kept.IsLoadImages);
            Assert.Equal(9, kept.DeleteDays);
            Assert.True(File.Exists(PhoneFile(@"RssSetting\RssSource.ini")));
        }

        [Fact]
        public void CheckUpdateBringsAUserFeedAndASystemPackageToThePhone()
        {
            RssForm form = Open();
            Press(form, "btnAddSite_Click", "Blog", null);
            Press(form, "btnAddChannel_Click", "Tech", "http://blog.example/feed.xml");
            Choose(List(form, "lvSource"), "News");
            // Checks World under News, so its server package is fetched as well as the user feed.
            List(form, "lvChannel").Items[0].Checked = true;
            Ui.Call(form, "btnSave_Click", null, EventArgs.Empty);

            Ui.Answering(DialogResult.OK, () =>
            {
                Ui.Call(form, "btnCheckUpdate_Click", null, EventArgs.Empty);
                // Waits up to 100 rounds of 100 ms, about 10 seconds, for the background update to
                // finish.
                for (int i = 0; i < 100 && StaticCheckClass.isLoading; i++)
                    Ui.Wait(100);
            });
            Assert.False(StaticCheckClass.isLoading);
            Assert.Equal("<html>World news</html>", File.ReadAllText(PhoneFile(@"News\World\World-one.html")));
            // The article file name starts with the item title.
            string article = File.ReadAllText(Directory.GetFiles(PhoneFile(@"Blog\Tech"), "First post*.html").Single());
            // Both script blocks are removed, joining the text around them, and the image source
            // is rewritten to a local NdImages name.
            Assert.Contains("Hello theremiddle<img src=\"NdImages/pic(", article);
            Assert.NotEmpty(Directory.GetFiles(PhoneFile(""), "*.xml"));
        }

        [Fact]
        public void PushCopiesAChannelsNewsAndLatestNewsListsIt()
        {
            // The local news folder for channel World of site News, which the push screen copies
            // from.
            string local = StaticCheckClass.localNewsDic + @"News\World\";
            Directory.CreateDirectory(Path.GetFullPath(local));
            File.WriteAllText(Path.GetFullPath(local + "a.html"), "<html>a</html>");
            var news = new NewsInfoCollection();
            // The listed file a.html is the one written just above.
            news.Add(new NewsInfo("Storm ahead", "summary", "a.html", "News", DateTime.Now, "World", 14));
            ObjectSerializable.SerialNewsInfo(news, Path.GetFullPath(local + "NewsInfo.xml"));

            var site = new ChannelCollection { Site = "News" };
            site.Add(new Channel("World", "http://feeds.example/world", 101));
            var push = new RssPush(site);
            push.Show();
            // OK copies the channel's local news into the same site and channel path on the phone.
            Ui.Call(push, "ndBtnOK_Click", null, EventArgs.Empty);
            Assert.Equal("<html>a</html>", File.ReadAllText(PhoneFile(@"News\World\a.html")));

            var latest = new RssLatestNews();
            latest.Show();
            // The latest-news list shows the title stored in NewsInfo.xml.
            Assert.Equal("Storm ahead", Ui.Get<ListView>(latest, "lvNews").Items[0].Text);
        }

        public void Dispose()
        {
            // Stops the server before deleting its data folder, then clears the local news written
            // during the test.
            server.Dispose();
            phone.Dispose();
            Directory.Delete(serverData, true);
            new RssFileManage().DeleteLocalNews();
        }
    }
}

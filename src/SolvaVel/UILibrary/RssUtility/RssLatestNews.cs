/*
 * Shows the locally downloaded news items in a list view, newest first. Before the form is shown,
 * it gathers the items from every NewsInfo.xml found in any folder under the local news directory.
 */
using System;
using System.Windows.Forms;
using selmevio.ndWin32;

namespace SolvaVel.UILibrary.RssUtility
{
    public partial class RssLatestNews : GuiBaseForm
    {
        public RssLatestNews()
        {
            InitializeComponent();
            ndGuiBackground = MyResourceDLL.GetImage("bgr");
        }

        /// <summary>
        /// Adds nothing to the base setup.
        /// </summary>
        protected override void SetInterface()
        {
            base.SetInterface();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>Lists the news of the last download, every channel's NewsInfo.xml, newest first.</summary>
        protected override void BeforeFormShow()
        {
            base.BeforeFormShow();
            var news = new System.Collections.Generic.List<NewsInfo>();
            // A missing news directory leaves the list empty. A file whose load returns null adds
            // nothing, thanks to the empty collection after ??.
            if (System.IO.Directory.Exists(StaticCheckClass.localNewsDic))
                foreach (string file in System.IO.Directory.GetFiles(StaticCheckClass.localNewsDic, "NewsInfo.xml", System.IO.SearchOption.AllDirectories))
                    foreach (NewsInfo info in ObjectSerializable.loadNewsInfo(file) ?? new NewsInfoCollection())
                        news.Add(info);
            // Comparing b to a, instead of a to b, sorts the dates in descending order.
            news.Sort((a, b) => b.UpdateDate.CompareTo(a.UpdateDate));
            foreach (NewsInfo info in news)
                lvNews.Items.Add(new ListViewItem(new[] { info.Title, info.NewsType, info.UpdateDate.ToString("yyyy-MM-dd HH:mm") }));
        }
    }
}

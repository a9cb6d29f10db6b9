// Stand-ins for the program's selmevio.ndiPhone tab panel and folder chooser (UI framework pieces):
// a TabControl whose pages are added as TabPanelPage(control, title), and a chooser that a Browse
// button opens to put the folder chosen into a text box.
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace selmevio.ndiPhone
{
    public class TabPanelPage
    {
        public TabPanelPage(Control control, string title)
        {
            Control = control;
            Title = title;
        }

        public Control Control { get; private set; }
        public string Title { get; private set; }
    }

    public class TabPanel : TabControl
    {
        public TabPanel()
        {
            Pages = new PageCollection(this);
        }

        /// <summary>The pages; adding one adds its tab, the page's control filling it.</summary>
        public Collection<TabPanelPage> Pages { get; private set; }

        private class PageCollection : Collection<TabPanelPage>
        {
            private readonly TabPanel owner;

            public PageCollection(TabPanel owner)
            {
                this.owner = owner;
            }

            protected override void InsertItem(int index, TabPanelPage page)
            {
                base.InsertItem(index, page);
                var tab = new TabPage(page.Title) { Name = page.Title };
                page.Control.Dock = DockStyle.Fill;
                tab.Controls.Add(page.Control);
                owner.TabPages.Insert(index, tab);
            }
        }
    }

    public class FolderSelectDialog
    {
        /// <summary>The button opens a folder dialog; the folder chosen goes into the text box.</summary>
        public void SetBrowseButton(TextBox folder, Control button)
        {
            button.Click += (sender, e) =>
            {
                using (var dialog = new FolderBrowserDialog { SelectedPath = folder.Text })
                    if (dialog.ShowDialog(button.FindForm()) == DialogResult.OK)
                        folder.Text = dialog.SelectedPath;
            };
        }
    }
}

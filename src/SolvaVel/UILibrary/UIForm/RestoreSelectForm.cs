/*
 * Lists backup files by date and version and lets the user pick one to restore or delete one. Each
 * row's Tag holds the file's full path. Import puts that path in FileName and closes with OK.
 * Delete removes the file from disk and then its row from the list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using selmevio.ndWin32;
using solvaVel;
namespace SolvaVel.UILibrary.UIForm
{
    public partial class RestoreSelectForm : GuiBaseForm
    {
        public RestoreSelectForm( List<string> backuplist)
        {
            // FileName stays empty unless Import picks a backup, so a caller sees an empty string
            // after Close or Cancel.
            this.FileName = string.Empty;
            InitializeComponent();

            columnDate.Text = Resource.GetInstance().GetString("RestoreSelect.column.Date");
            columnVersion.Text = Resource.GetInstance().GetString("RestoreSelect.column.Version");

            btnDelete.LabelText = Resource.GetInstance().GetString("RestoreSelect.Button.Delete");
            btnImport.LabelText = Resource.GetInstance().GetString("RestoreSelect.Button.Import");

            btnExit.LabelText = Resource.GetInstance().GetString("Common.Button.Close");
            btnExit.MouseDownImage = MyResourceDLL.GetImage("button_d");
            btnExit.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            btnExit.MouseLeaveImage = MyResourceDLL.GetImage("button");

            btnImport.MouseDownImage = MyResourceDLL.GetImage("button1_d");
            btnImport.MouseHoverImage = MyResourceDLL.GetImage("button1_h");
            btnImport.MouseLeaveImage = MyResourceDLL.GetImage("button1");

            btnDelete.MouseDownImage = MyResourceDLL.GetImage("button1_d");
            btnDelete.MouseHoverImage = MyResourceDLL.GetImage("button1_h");
            btnDelete.MouseLeaveImage = MyResourceDLL.GetImage("button1");

            AddToControl(btnExit);
            ndGuiBackground = MyResourceDLL.GetImage("bgr_white");

            string filename, date, version = "unkown";
            string[] columns;
            foreach (string FullFileName in backuplist  )
            {
                filename = System.IO.Path.GetFileNameWithoutExtension(FullFileName);
                // A name must split on '-' into exactly three pieces to be listed; any other name
                // is skipped without notice. For example, "bk-0101-v2.bak" loses its extension to
                // "bk-0101-v2", giving date "0101" and version "v2".
                columns =filename.Split('-');
                if (columns.Length == 3)
                {
                    date = columns[1];
                    version = columns[2];
                    ListViewItem viewItem = lvwList.Items.Add(date);
                    // The full path is kept in Tag because both Import and Delete need it.
                    viewItem.Tag = FullFileName;
                    viewItem.SubItems.Add(version);
                }
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>The chosen backup becomes FileName and the dialog closes with OK.</summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // With nothing selected, Import does nothing.
            if (lvwList.SelectedItems.Count == 0)
                return;
            FileName = (string)lvwList.SelectedItems[0].Tag;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lvwList.SelectedItems.Count == 0)
                return;
            // The file is deleted before the row is removed, so if File.Delete throws, the row
            // stays.
            System.IO.File.Delete((string)lvwList.SelectedItems[0].Tag);
            lvwList.Items.Remove(lvwList.SelectedItems[0]);
        }
    }
}

namespace SolvaVel.UILibrary.RssUtility
{
    partial class RssLatestNews
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView lvNews;
        private selmevio.ndWin32.ndPictureButton btnExit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lvNews = new System.Windows.Forms.ListView();
            this.btnExit = new selmevio.ndWin32.ndPictureButton();
            this.SuspendLayout();
            this.lvNews.Location = new System.Drawing.Point(20, 40);
            this.lvNews.Size = new System.Drawing.Size(560, 300);
            this.lvNews.View = System.Windows.Forms.View.Details;
            this.lvNews.FullRowSelect = true;
            this.lvNews.Columns.Add("Title", 300);
            this.lvNews.Columns.Add("Channel", 120);
            this.lvNews.Columns.Add("Date", 130);
            this.lvNews.Name = "lvNews";
            this.btnExit.Location = new System.Drawing.Point(500, 352);
            this.btnExit.Size = new System.Drawing.Size(80, 24);
            this.btnExit.LabelText = "Close";
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.ClientSize = new System.Drawing.Size(600, 390);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lvNews, this.btnExit });
            this.Name = "RssLatestNews";
            this.Text = "Latest news";
            this.ResumeLayout(false);
        }
    }
}

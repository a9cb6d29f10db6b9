using System;
using System.Drawing;
using System.Windows.Forms;
using selmevio.ndWin32;
using WindowsMobile;

namespace SolvaVel.UILibrary.UIForm
{
    /// <summary>
    /// The phone's call history, newest first.
    /// </summary>
    public class CallLogForm : GuiBaseForm
    {
        private ListView lvwCalls;
        private ndPictureButton btnExit;

        public CallLogForm()
        {
            InitializeComponent();
            // Rows keep the order GetCallLog returns them in. The four cells fill the Name,
            // Number, Direction and Time columns in that order, and Time uses the culture's short
            // date and time pattern ("g").
            foreach (CallLogItem call in CallLog.GetCallLog())
                lvwCalls.Items.Add(new ListViewItem(new[] { call.DisplayName, call.AddressNumber, call.Direction, call.Time.ToString("g") }));
        }

        private void InitializeComponent()
        {
            this.lvwCalls = new ListView();
            this.btnExit = new ndPictureButton();
            this.SuspendLayout();
            this.lvwCalls.View = View.Details;
            this.lvwCalls.FullRowSelect = true;
            this.lvwCalls.Location = new Point(12, 30);
            this.lvwCalls.Name = "lvwCalls";
            this.lvwCalls.Size = new Size(396, 300);
            this.lvwCalls.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvwCalls.Columns.Add("Name", 120);
            this.lvwCalls.Columns.Add("Number", 120);
            this.lvwCalls.Columns.Add("Direction", 60);
            this.lvwCalls.Columns.Add("Time", 90);
            this.btnExit.Location = new Point(328, 340);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(80, 24);
            this.btnExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.ClientSize = new Size(420, 376);
            this.Controls.Add(this.lvwCalls);
            this.Controls.Add(this.btnExit);
            this.Name = "CallLogForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        protected override void SetInterface()
        {
            base.SetInterface();
            this.Text = MyResource.GetString("UserControl.Label.CallHistory");
            this.btnExit.LabelText = MyResource.GetString("Common.Button.Close");
            // Only the first two column headers get resource text. Direction and Time keep the
            // text set in InitializeComponent.
            this.lvwCalls.Columns[0].Text = MyResource.GetString("Contact.Columns.FileAs");
            this.lvwCalls.Columns[1].Text = MyResource.GetString("Contact.Info.TelephoneNumber");
        }

        protected override void SetSkinInterface()
        {
            base.SetSkinInterface();
            this.ndGuiBackground = MyResourceDLL.GetImage("bgr_white");
            this.btnExit.MouseDownImage = MyResourceDLL.GetImage("button_d");
            this.btnExit.MouseHoverImage = MyResourceDLL.GetImage("button_h");
            this.btnExit.MouseLeaveImage = MyResourceDLL.GetImage("button");
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

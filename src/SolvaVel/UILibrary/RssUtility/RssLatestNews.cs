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

        protected override void SetInterface()
        {
            // Adds nothing of its own; the base interface set-up is kept.
            base.SetInterface();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

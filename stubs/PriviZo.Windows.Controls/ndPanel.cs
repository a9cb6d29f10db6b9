// Stand-in for the program's skinned panel (PriviZo.Windows.Controls.ndPanel, also reached as
// selmevio.ndWin32.ndPanel) and its three-pane layout container.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PriviZo.Windows.Controls
{
    /// <summary>A panel that paints a background image in one of four modes.</summary>
    public class ndPanel : Panel
    {
        public enum ndSizeMode { Normal, Stretch, Zoom, Center }

        private Image background;
        private ndSizeMode sizeMode = ndSizeMode.Stretch;

        public ndPanel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public Image ndBackgroundImage { get { return background; } set { background = value; Invalidate(); } }
        public ndSizeMode SizeMode { get { return sizeMode; } set { sizeMode = value; Invalidate(); } }
        /// <summary>Skin stretch margins "left,top,right,bottom"; kept as given.</summary>
        public string ndSplit { get; set; }
        public string ndGuiPositionData { get { return ndSplit; } set { ndSplit = value; } }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (background == null)
                return;
            Rectangle target = ClientRectangle;
            if (sizeMode == ndSizeMode.Normal)
                target = new Rectangle(Point.Empty, background.Size);
            else if (sizeMode == ndSizeMode.Center)
                target = new Rectangle((Width - background.Width) / 2, (Height - background.Height) / 2, background.Width, background.Height);
            else if (sizeMode == ndSizeMode.Zoom && background.Width > 0 && background.Height > 0)
            {
                float scale = Math.Min((float)Width / background.Width, (float)Height / background.Height);
                int w = (int)(background.Width * scale), h = (int)(background.Height * scale);
                target = new Rectangle((Width - w) / 2, (Height - h) / 2, w, h);
            }
            e.Graphics.DrawImage(background, target);
        }
    }

    /// <summary>
    /// The screens' layout: a left pane (Panel1), the main pane (Panel2), an info pane on the right
    /// (Panel3) and a status strip at the bottom with up to four buttons and two texts.
    /// </summary>
    public class ndLayoutContainer : Control
    {
        public delegate void Button1_ClickEventHandler(object sender, EventArgs e);
        public event Button1_ClickEventHandler Button1_Click;

        private readonly Panel panel1 = new Panel { Name = "Panel1", Dock = DockStyle.Left, Width = 200 };
        private readonly Panel panel2 = new Panel { Name = "Panel2", Dock = DockStyle.Fill };
        private readonly Panel panel3 = new Panel { Name = "Panel3", Dock = DockStyle.Right, Width = 200, Visible = false };
        private readonly Panel panelStatus = new Panel { Name = "PanelStatus", Dock = DockStyle.Bottom, Height = 23 };
        private readonly Label statusLeft = new Label { Dock = DockStyle.Left, AutoSize = true, TextAlign = ContentAlignment.MiddleLeft };
        private readonly Label statusRight = new Label { Dock = DockStyle.Right, AutoSize = true, TextAlign = ContentAlignment.MiddleRight, ImageAlign = ContentAlignment.MiddleLeft };
        private readonly Label infoTitle = new Label { Dock = DockStyle.Top, Height = 20 };
        private readonly Button[] buttons = new Button[4];

        public ndLayoutContainer()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            for (int i = buttons.Length - 1; i >= 0; i--)
            {
                buttons[i] = new Button { Dock = DockStyle.Right, Width = 60, Visible = false, Text = (i + 1).ToString() };
                panelStatus.Controls.Add(buttons[i]);
            }
            buttons[0].Click += (s, e) => { if (Button1_Click != null) Button1_Click(this, e); };
            panelStatus.Controls.Add(statusLeft);
            panelStatus.Controls.Add(statusRight);
            panel3.Controls.Add(infoTitle);
            Controls.Add(panel2);
            Controls.Add(panel3);
            Controls.Add(panel1);
            Controls.Add(panelStatus);
        }

        public Panel Panel1 { get { return panel1; } }
        public Panel Panel2 { get { return panel2; } }
        public Panel Panel3 { get { return panel3; } }
        public Panel PanelStatus { get { return panelStatus; } }
        public int Panel1Width { get { return panel1.Width; } set { panel1.Width = value; } }
        public bool InfoPanelVisible { get { return panel3.Visible; } set { panel3.Visible = value; } }
        public string ndInfoTitle { get { return infoTitle.Text; } set { infoTitle.Text = value; } }
        public string ndStatusLeft { get { return statusLeft.Text; } set { statusLeft.Text = value; } }
        public string ndStatusRight { get { return statusRight.Text; } set { statusRight.Text = value; } }
        public Image ndStatusRightIcon { get { return statusRight.Image; } set { statusRight.Image = value; } }
        public bool ndStatusRightVisible { get { return statusRight.Visible; } set { statusRight.Visible = value; } }

        public bool Button1 { get { return buttons[0].Visible; } set { buttons[0].Visible = value; } }
        public bool Button2 { get { return buttons[1].Visible; } set { buttons[1].Visible = value; } }
        public bool Button3 { get { return buttons[2].Visible; } set { buttons[2].Visible = value; } }
        public bool Button4 { get { return buttons[3].Visible; } set { buttons[3].Visible = value; } }
        public bool Button1Enabled { get { return buttons[0].Enabled; } set { buttons[0].Enabled = value; } }
        public bool Button2Enabled { get { return buttons[1].Enabled; } set { buttons[1].Enabled = value; } }
        public bool Button3Enabled { get { return buttons[2].Enabled; } set { buttons[2].Enabled = value; } }
        public bool Button4Enabled { get { return buttons[3].Enabled; } set { buttons[3].Enabled = value; } }
    }
}

namespace selmevio.ndWin32
{
    public class ndPanel : PriviZo.Windows.Controls.ndPanel
    {
        public ndPanel() { }

        public ndPanel(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }
    }
}

// Stand-in for the program's selmevio.ndWin32.GuiBaseForm: the borderless skinned window all the
// screens derive from. It paints ndGuiBackground, carries the title-bar buttons, moves when dragged,
// and runs the derived form's InitControls, SetInterface, SetSkinInterface and BeforeFormShow once
// on load, after the derived constructor has built its controls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace selmevio.ndWin32
{
    public class GuiBaseForm : Form
    {
        protected ndPictureButton btn_close;
        protected ndPictureButton btn_minimize;
        protected ndPictureButton btn_maximize;

        private Image ndGuiBackgroundImage;
        private readonly List<Control> skinnedControls = new List<Control>();
        private Point dragStart;
        private bool dragging;

        public GuiBaseForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            btn_close = TitleButton("btn_close", 39, (s, e) => Close());
            btn_maximize = TitleButton("btn_maximize", 29, (s, e) =>
                WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized);
            btn_minimize = TitleButton("btn_minimize", 31, (s, e) => WindowState = FormWindowState.Minimized);
            Resource = Resource.GetInstance();
            SetButton = true;
        }

        private ndPictureButton TitleButton(string name, int width, EventHandler click)
        {
            var button = new ndPictureButton { Name = name, Size = new Size(width, 21), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            button.Location = new Point(ClientSize.Width - width - Controls.Count * 30, 0);
            button.Click += click;
            Controls.Add(button);
            return button;
        }

        /// <summary>The skin image painted as the window's background.</summary>
        public Image ndGuiBackground
        {
            get { return ndGuiBackgroundImage; }
            set { ndGuiBackgroundImage = value; Invalidate(); }
        }

        /// <summary>Skin stretch margins "left,top,right,bottom" of the background; kept as given.</summary>
        public string ndGuiPositionData { get; set; }

        /// <summary>The form's status text.</summary>
        public string StateText { get; set; }

        /// <summary>Whether the minimize and maximize buttons show (a notice sets it false for a close button alone).</summary>
        public bool SetButton { get; set; }

        /// <summary>Whether the form closes when the phone disconnects.</summary>
        public bool AutoCloseWhenDisconnect { get; set; }

        /// <summary>The string resources the screen reads.</summary>
        public Resource Resource { get; set; }

        public Resource MyResource
        {
            get { return Resource; }
        }

        /// <summary>The skin images the screen reads.</summary>
        public ResourceDll.ResourceDll MyResourceDLL
        {
            get { return ResourceDll.ResourceDll.GetInstance(); }
        }

        /// <summary>Puts a skinned button of the screen on the form, above the background.</summary>
        public void AddToControl(Control control)
        {
            if (!skinnedControls.Contains(control))
                skinnedControls.Add(control);
            if (control.Parent == null)
                Controls.Add(control);
            control.BringToFront();
        }

        protected virtual void InitControls() { }
        protected virtual void SetInterface() { }
        protected virtual void SetSkinInterface() { }
        protected virtual void BeforeFormShow() { }

        protected override void OnLoad(EventArgs e)
        {
            InitControls();
            SetInterface();
            SetSkinInterface();
            btn_minimize.Visible = btn_maximize.Visible = SetButton;
            BeforeFormShow();
            WindowsMobile.Device.Instance.Disconnect += PhoneGone;
            base.OnLoad(e);
        }

        private void PhoneGone()
        {
            if (AutoCloseWhenDisconnect && IsHandleCreated)
                BeginInvoke((MethodInvoker)Close);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            WindowsMobile.Device.Instance.Disconnect -= PhoneGone;
            base.OnFormClosed(e);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (ndGuiBackgroundImage != null)
                e.Graphics.DrawImage(ndGuiBackgroundImage, ClientRectangle);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            dragging = e.Button == MouseButtons.Left;
            dragStart = e.Location;
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (dragging)
                Location = new Point(Left + e.X - dragStart.X, Top + e.Y - dragStart.Y);
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            dragging = false;
            base.OnMouseUp(e);
        }
    }
}

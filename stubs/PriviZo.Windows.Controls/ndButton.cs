// Stand-in for the program's PriviZo.Windows.Controls image button and progress bar (also reached
// as selmevio.ndWin32.ndButton, ND_Button and ndProgressBar).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PriviZo.Windows.Controls
{
    /// <summary>An image button: a skin image per mouse state, an icon and a text.</summary>
    public class ndButton : Control, ISupportInitialize
    {
        private Image down, hover, leave, icon;
        private bool isHover, isDown, autoSize;
        private readonly ToolTip toolTip = new ToolTip();
        private string tip = string.Empty;

        public ndButton()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            BackColor = Color.Transparent;
            ndTextAlign = ContentAlignment.MiddleCenter;
            ndIconImageAlign = ContentAlignment.MiddleLeft;
            ndTextColor = Color.Black;
            Cursor = Cursors.Hand;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public Image ndImageMouseDown { get { return down; } set { down = value; Invalidate(); } }
        public Image ndImageMouseHover { get { return hover; } set { hover = value; Invalidate(); } }
        public Image ndImageMouseLeave { get { return leave; } set { leave = value; FitImage(); Invalidate(); } }
        public Image ndIconImage { get { return icon; } set { icon = value; Invalidate(); } }
        public string ndText { get { return Text; } set { Text = value; Invalidate(); } }
        public ContentAlignment ndTextAlign { get; set; }
        public ContentAlignment ndIconImageAlign { get; set; }
        public Color ndTextColor { get; set; }
        public Font ndTextFont { get { return Font; } set { Font = value; } }
        /// <summary>Keeps the icon's room even when there is no icon.</summary>
        public bool ndIconHoldPlace { get; set; }
        /// <summary>Draws a small arrow for a drop-down menu.</summary>
        public bool ndIconMore { get; set; }
        public bool MenuVisible { get; set; }
        /// <summary>Skin stretch margins "left,top,right,bottom"; kept as given.</summary>
        public string ndSplit { get; set; }
        public bool ndShowToolTipOnButton { get; set; }
        public Color ndToolTipColor { get; set; }
        public Font ndToolTipFont { get; set; }

        public string ndToolTip
        {
            get { return tip; }
            set { tip = value ?? string.Empty; toolTip.SetToolTip(this, tip); }
        }

        /// <summary>Whether the button takes the size of its resting image.</summary>
        public bool ndAutoSize
        {
            get { return autoSize; }
            set { autoSize = value; FitImage(); }
        }

        private void FitImage()
        {
            if (autoSize && leave != null)
                Size = leave.Size;
        }

        protected override void OnMouseEnter(EventArgs e) { isHover = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { isHover = false; isDown = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { isDown = true; Invalidate(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { isDown = false; Invalidate(); base.OnMouseUp(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            Image skin = (isDown ? down : isHover ? hover : null) ?? leave;
            if (skin != null)
                e.Graphics.DrawImage(skin, ClientRectangle);
            Rectangle text = ClientRectangle;
            if (icon != null || ndIconHoldPlace)
            {
                int side = Math.Min(Height, 16);
                if (icon != null)
                    e.Graphics.DrawImage(icon, new Rectangle(4, (Height - side) / 2, side, side));
                text = new Rectangle(side + 6, 0, Math.Max(0, Width - side - 6), Height);
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, text, Enabled ? ndTextColor : SystemColors.GrayText,
                selmevio.ndWin32.ndPictureButton.Flags(ndTextAlign));
        }
    }

    /// <summary>A flat progress bar with a state text over it.</summary>
    public class ndProgressBar : Control
    {
        public delegate void ValueChangedHandler(object sender, EventArgs e);
        public event ValueChangedHandler ValueChanged;

        private long maximum = 100, minimum, value;

        public ndProgressBar()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            StateTextTextAlign = ContentAlignment.MiddleCenter;
            StateText = string.Empty;
        }

        public long Maximum { get { return maximum; } set { maximum = value; Invalidate(); } }
        public long Minimum { get { return minimum; } set { minimum = value; Invalidate(); } }
        public string StateText { get; set; }
        public ContentAlignment StateTextTextAlign { get; set; }
        /// <summary>Kept for the callers: the bar draws only StateText, whatever these say.</summary>
        public bool AutoProgressText { get; set; }
        public bool AutoProgressCenter { get; set; }

        public long Value
        {
            get { return value; }
            set
            {
                if (this.value == value)
                    return;
                this.value = value;
                Invalidate();
                if (ValueChanged != null)
                    ValueChanged(this, EventArgs.Empty);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.FillRectangle(Brushes.White, ClientRectangle);
            long range = maximum - minimum;
            if (range > 0)
            {
                int done = (int)(Width * Math.Max(0, Math.Min(range, value - minimum)) / range);
                e.Graphics.FillRectangle(Brushes.SteelBlue, 0, 0, done, Height);
            }
            e.Graphics.DrawRectangle(Pens.Gray, 0, 0, Width - 1, Height - 1);
            TextRenderer.DrawText(e.Graphics, StateText, Font, ClientRectangle, ForeColor,
                selmevio.ndWin32.ndPictureButton.Flags(StateTextTextAlign));
        }
    }
}

namespace selmevio.ndWin32
{
    public class ndButton : PriviZo.Windows.Controls.ndButton { }

    public class ND_Button : PriviZo.Windows.Controls.ndButton { }

    public class ndProgressBar : PriviZo.Windows.Controls.ndProgressBar { }
}

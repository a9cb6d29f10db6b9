// Stand-in for the program's PriviZo.Windows.Controls text boxes (ndTextc for text, ndTextn for
// numbers) and its search box.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PriviZo.Windows.Controls
{
    /// <summary>A bordered text box; its KeyDown and TextChanged come from the box inside.</summary>
    public class ndTextBase : Control
    {
        public enum ndBorderStyle { None, FixedSingle, Fixed3D }
        public delegate void KeyDownEventHandler(object sender, KeyEventArgs e);
        public delegate void TextChangedEventHandler(object sender, EventArgs e);
        public new event KeyDownEventHandler KeyDown;
        public new event TextChangedEventHandler TextChanged;

        protected readonly TextBox box = new TextBox { Dock = DockStyle.Fill };
        /// <summary>Whether the box looks read-only: it takes typing while it has the focus (a click or Tab turns it to typing).</summary>
        protected bool readOnlyLook;

        public ndTextBase()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Controls.Add(box);
            Size = new Size(120, 21);
            box.Enter += (s, e) => box.ReadOnly = false;
            box.Leave += (s, e) => box.ReadOnly = readOnlyLook;
            box.KeyDown += (s, e) => { if (KeyDown != null) KeyDown(this, e); };
            box.TextChanged += (s, e) => { if (TextChanged != null) TextChanged(this, e); };
        }

        public override string Text { get { return box.Text; } set { box.Text = value; } }

        public ndBorderStyle BorderStyle
        {
            get { return (ndBorderStyle)box.BorderStyle; }
            set { box.BorderStyle = (System.Windows.Forms.BorderStyle)value; }
        }

        public ScrollBars ScrollBars { get { return box.ScrollBars; } set { box.ScrollBars = value; box.Multiline = value != ScrollBars.None; } }
        public HorizontalAlignment TextAlign { get { return box.TextAlign; } set { box.TextAlign = value; } }
        public int ndMaxLength { get { return box.MaxLength; } set { box.MaxLength = value; } }
        public Image ndButtonImg1 { get; set; }
        public Image ndButtonImg2 { get; set; }
        public Image ndButtonImg3 { get; set; }
        public bool ndReadOnlyHideButton { get; set; }
        /// <summary>Selects the whole text when the box gets the focus.</summary>
        public bool ndSelMark { get; set; }

        protected override void OnGotFocus(EventArgs e)
        {
            box.Focus();
            if (ndSelMark) box.SelectAll();
            base.OnGotFocus(e);
        }
    }

    public class ndTextc : ndTextBase
    {
        [Flags]
        public enum AutoTabType { None = 0, Focus = 1, HyperLink = 2, Email = 4, NoInputForbid = 8 }
        public enum ReadOnlyType { None, ReadOnly, NotReadOnly }

        private ReadOnlyType readOnly;

        public AutoTabType ndAutoTab { get; set; }
        public string ndTextBind { get; set; }

        public ReadOnlyType ndReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; box.ReadOnly = readOnlyLook = value == ReadOnlyType.ReadOnly; }
        }
    }

    public class ndTextn : ndTextBase
    {
        public enum AutoTabType { None, Focus, NumberOnly }
        public enum ReadOnlyType { None, ReadOnly, NoReadOnly }

        private ReadOnlyType readOnly;

        public ndTextn()
        {
            box.KeyPress += (s, e) =>
            {
                if (ndAutoTab == AutoTabType.NumberOnly && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                    e.Handled = true;
            };
        }

        public AutoTabType ndAutoTab { get; set; }
        public int ndTextBind { get; set; }
        public int ndDecimalCount { get; set; }
        public bool ndShowZore { get; set; }

        public ReadOnlyType ndReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; box.ReadOnly = readOnlyLook = value == ReadOnlyType.ReadOnly; }
        }
    }

    /// <summary>A search box; TextChangedByTimer comes once the typing has paused for TimerInterval ms.</summary>
    public class ndSearch : Control
    {
        public delegate void TextChangedByTimerEventHandler(object sender, EventArgs e);
        public event TextChangedByTimerEventHandler TextChangedByTimer;

        private readonly TextBox box = new TextBox { Dock = DockStyle.Fill };
        private readonly Timer timer = new Timer { Interval = 500 };
        private string tip = string.Empty;
        private bool showingTip, changing;

        public ndSearch()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Controls.Add(box);
            Size = new Size(150, 21);
            Timer = true;
            timer.Tick += (s, e) => { timer.Stop(); Raise(); };
            box.TextChanged += (s, e) =>
            {
                if (changing) return;
                if (Timer) { timer.Stop(); timer.Start(); }
                else Raise();
            };
            box.GotFocus += (s, e) => ShowTip(false);
            box.LostFocus += (s, e) => ShowTip(box.Text.Length == 0);
        }

        private void Raise()
        {
            if (TextChangedByTimer != null)
                TextChangedByTimer(this, EventArgs.Empty);
        }

        private void ShowTip(bool show)
        {
            if (show == showingTip) return;
            showingTip = show;
            changing = true;
            box.ForeColor = show ? SystemColors.GrayText : SystemColors.WindowText;
            box.Text = show ? tip : string.Empty;
            changing = false;
        }

        /// <summary>The text searched for; empty while the tip shows.</summary>
        public string SearchText
        {
            get { return showingTip ? string.Empty : box.Text; }
            set { ShowTip(false); box.Text = value ?? string.Empty; if (box.Text.Length == 0 && !box.Focused) ShowTip(true); }
        }

        /// <summary>The grey hint shown while the box is empty.</summary>
        public string SearchTipText
        {
            get { return tip; }
            set
            {
                tip = value ?? string.Empty;
                if (showingTip) { changing = true; box.Text = tip; changing = false; }
                else if (box.Text.Length == 0 && !box.Focused) ShowTip(true);
            }
        }

        public bool SearchMore { get; set; }
        public bool Timer { get; set; }
        public double TimerInterval { get { return timer.Interval; } set { timer.Interval = Math.Max(1, (int)value); } }
    }
}

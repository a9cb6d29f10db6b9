/*
 * A custom-painted tab that acts like a radio button among the NDTabImageButtons sharing one
 * parent. A click sets Checked, and setting it to true unchecks every sibling tab before this one
 * records its state and raises CheckedChanged. The mouse overrides only update the hover and
 * pressed flags and repaint. OnPaint picks one skin image from those flags and draws the title
 * over it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolvaVel.UILibrary.CustomControl
{
    /// <summary>
    /// A tab drawn from skin images with a title. Clicking checks it; checking one unchecks the
    /// other tabs beside it, so one tab of a row is checked at a time.
    /// </summary>
    public class NDTabImageButton : Control
    {
        private bool isChecked;
        private bool isHover;
        private bool isDown;
        private string titleText = string.Empty;

        public event EventHandler CheckedChanged;

        public NDTabImageButton()
        {
            // UserPaint with AllPaintingInWmPaint means OnPaint draws everything.
            // SupportsTransparentBackColor must be set before BackColor can be Transparent on the
            // next line, or that assignment throws.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            BackColor = Color.Transparent;
            TitleTextAlign = ContentAlignment.MiddleCenter;
        }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                // Returning early on no change keeps the sibling loop from recursing back into
                // this tab. It also keeps CheckedChanged from firing for a no-op.
                if (isChecked == value)
                    return;
                // Only checking clears siblings; unchecking never checks another tab, so a row can
                // end with none checked. A tab with no parent is not grouped at all.
                if (value && Parent != null)
                    foreach (Control sibling in Parent.Controls)
                        if (sibling != this && sibling is NDTabImageButton)
                            ((NDTabImageButton)sibling).Checked = false;
                // The state is set after the siblings are cleared, so their CheckedChanged
                // handlers still see this tab unchecked.
                isChecked = value;
                Invalidate();
                if (CheckedChanged != null)
                    CheckedChanged(this, EventArgs.Empty);
            }
        }

        public string TitleText
        {
            get { return titleText; }
            // Null is stored as empty, so painting never draws a null title.
            set { titleText = value ?? string.Empty; Invalidate(); }
        }

        /// <summary>Kept for the designers; the title is drawn centred.</summary>
        public ContentAlignment TitleTextAlign { get; set; }
        public Color OnCheckTitleColor { get; set; }
        public Color OnUnCheckTitleColor { get; set; }
        public Image SkinBackImage { get; set; }
        public Image SkinCheckedImage { get; set; }
        public Image SkinMouseDownImage { get; set; }
        public Image SkinMouseHoverImage { get; set; }

        protected override void OnClick(EventArgs e)
        {
            Checked = true;
            base.OnClick(e);
        }

        protected override void OnMouseEnter(EventArgs e) { isHover = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { isHover = false; isDown = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { isDown = true; Invalidate(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { isDown = false; Invalidate(); base.OnMouseUp(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Pressed wins over checked, checked over hover, and hover over normal; for example,
            // hovering over the checked tab still shows SkinCheckedImage. If the chosen image is
            // null, no background is drawn, with no fallback to another skin.
            Image skin = isDown ? SkinMouseDownImage : isChecked ? SkinCheckedImage : isHover ? SkinMouseHoverImage : SkinBackImage;
            if (skin != null)
                e.Graphics.DrawImage(skin, ClientRectangle);
            TextRenderer.DrawText(e.Graphics, titleText, Font, ClientRectangle, isChecked ? OnCheckTitleColor : OnUnCheckTitleColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            base.OnPaint(e);
        }
    }
}

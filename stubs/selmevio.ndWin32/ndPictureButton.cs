// Stand-in for the program's selmevio.ndWin32.ndPictureButton: a picture box that swaps its image
// on mouse down, hover and leave, and draws a label over it.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace selmevio.ndWin32
{
    public class ndPictureButton : PictureBox
    {
        private Image mouseDownImage, mouseHoverImage, mouseLeaveImage;
        private string labelText = string.Empty;
        private Font labelFont;
        private ContentAlignment labelTextAlign = ContentAlignment.MiddleCenter;
        private Color labelTextColor = Color.Black;
        private bool hover;

        public ndPictureButton()
        {
            Cursor = Cursors.Hand;
            BackColor = Color.Transparent;
        }

        public ndPictureButton(IContainer container) : this()
        {
            if (container != null)
                container.Add(this);
        }

        public Image MouseDownImage
        {
            get { return mouseDownImage; }
            set { mouseDownImage = value; }
        }

        public Image MouseHoverImage
        {
            get { return mouseHoverImage; }
            set { mouseHoverImage = value; if (hover) ShowImage(value); }
        }

        /// <summary>The image at rest; setting it shows it unless the mouse is over the button.</summary>
        public Image MouseLeaveImage
        {
            get { return mouseLeaveImage; }
            set { mouseLeaveImage = value; if (!hover) ShowImage(value); }
        }

        public Image ndImageMouseDown { get { return MouseDownImage; } set { MouseDownImage = value; } }
        public Image ndImageMouseHover { get { return MouseHoverImage; } set { MouseHoverImage = value; } }
        public Image ndImageMouseLeave { get { return MouseLeaveImage; } set { MouseLeaveImage = value; } }

        public string LabelText
        {
            get { return labelText; }
            set { labelText = value ?? string.Empty; Invalidate(); }
        }

        public string ndText { get { return LabelText; } set { LabelText = value; } }

        public Font LabelFont
        {
            get { return labelFont ?? Font; }
            set { labelFont = value; Invalidate(); }
        }

        public ContentAlignment LabelTextAlign
        {
            get { return labelTextAlign; }
            set { labelTextAlign = value; Invalidate(); }
        }

        public Color LabelTextColor
        {
            get { return labelTextColor; }
            set { labelTextColor = value; Invalidate(); }
        }

        /// <summary>
        /// Whether the button takes the size of its image; kept as given: the images are blank
        /// placeholders, whose size is not the button's.
        /// </summary>
        public bool ndAutoSize { get; set; }

        /// <summary>
        /// How the image is placed; AutoSize is taken as Normal (the image stretched over the button):
        /// the images are blank placeholders, whose size is not the button's.
        /// </summary>
        public new PictureBoxSizeMode SizeMode
        {
            get { return base.SizeMode; }
            set { base.SizeMode = value == PictureBoxSizeMode.AutoSize ? PictureBoxSizeMode.Normal : value; }
        }

        /// <summary>Skin stretch margins "left,top,right,bottom"; kept as given.</summary>
        public string ndGuiPositionData { get; set; }

        private void ShowImage(Image image)
        {
            if (image == null)
                return;
            Image = image;
        }

        protected override void OnMouseEnter(System.EventArgs e)
        {
            hover = true;
            ShowImage(mouseHoverImage);
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            hover = false;
            ShowImage(mouseLeaveImage);
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (Enabled)
                ShowImage(mouseDownImage);
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            ShowImage(hover ? mouseHoverImage : mouseLeaveImage);
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            if (Image != null && SizeMode == PictureBoxSizeMode.Normal)
                pe.Graphics.DrawImage(Image, ClientRectangle);
            else
                base.OnPaint(pe);
            if (labelText.Length == 0)
                return;
            TextRenderer.DrawText(pe.Graphics, labelText, LabelFont, ClientRectangle,
                Enabled ? labelTextColor : SystemColors.GrayText, Flags(labelTextAlign));
        }

        internal static TextFormatFlags Flags(ContentAlignment align)
        {
            TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            string a = align.ToString();
            flags |= a.StartsWith("Top") ? TextFormatFlags.Top : a.StartsWith("Bottom") ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter;
            flags |= a.EndsWith("Left") ? TextFormatFlags.Left : a.EndsWith("Right") ? TextFormatFlags.Right : TextFormatFlags.HorizontalCenter;
            return flags;
        }
    }
}

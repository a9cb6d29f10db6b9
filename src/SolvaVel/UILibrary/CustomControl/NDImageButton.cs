/*
 * Draws a button-like Windows Forms control entirely by hand. Each paint rebuilds an off-screen
 * bitmap from either a vertical multi-stop gradient or a pre-scaled per-state image, overlays an
 * optional icon and caption, adds an optional border and then copies the bitmap to the screen.
 * Mouse, focus and enabled-state overrides move the control among four states held in btnState and
 * invalidate it, so the next paint picks the matching colors or image. Images assigned through the
 * Image properties are kept as originals and are scaled to the client size only in OnSizeChanged,
 * while the inactive image is built lazily the first time it is needed. Icon and caption placement
 * share one alignment routine that turns a ContentAlignment and a bounding rectangle into a
 * top-left point.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace SolvaVel.UILibrary.CustomControl
{
    /// <summary>
    /// DefaultEvent makes Click the event the Windows Forms designer wires up when the control is
    /// double-clicked.
    /// </summary>
    [DefaultEvent("Click")]
    public class NDImageButton : Control
    {
        #region "Instance Variables"
        private ContentAlignment imageAlign = ContentAlignment.MiddleLeft;
        private ContentAlignment textAlign = ContentAlignment.MiddleCenter;
        /// <summary>
        /// Off-screen bitmap the size of the client area, disposed and rebuilt by GenPaintImage on
        /// every paint and then copied to the screen by OnPaint.
        /// </summary>
        private Image PaintImage;
        /// <summary>
        /// imgBackGround, imgMouseHover and imgMouseDown hold copies of the Image properties
        /// stretched to the client size by OnSizeChanged, and GetCurrentImage chooses among them.
        /// </summary>
        private Image imgBackGround;
        private Image imgMouseHover;
        private Image imgMouseDown;
        /// <summary>
        /// Built once by GetCurrentImage, either from ImageInactive or as a grayscale copy of the
        /// scaled normal image, and then reused at that size.
        /// </summary>
        private Image imgInActive;
        /// <summary>
        /// Originals exactly as assigned through the Image properties; painting reads only their
        /// scaled copies.
        /// </summary>
        private Image imgImageNormal;
        private Image imgImageMouseHover;
        private Image imgImageMouseDown;
        private Image imgImageInactive;
        /// <summary>
        /// The nested ButtonState enum hides System.Windows.Forms.ButtonState inside this class, so
        /// this field and every state test here use the nested values.
        /// </summary>
        private ButtonState btnState = ButtonState.Normal;
        private bool useVisualStyleBackColor = false;
        private bool stretchImage = false;
        private bool isOffsetPressedContent = false;
        private bool isGradient = true;
        /// <summary>
        /// Base color of the gradient while hovered; it has no effect once ImageNormal is set,
        /// because the gradient branch is then skipped.
        /// </summary>
        private Color bkgColorOnMonseHover;
        /// <summary>
        /// Backing field for Title; an empty string means no caption is drawn.
        /// </summary>
        string text = string.Empty;
        /// <summary>
        /// Only compared with zero during painting: any nonzero value turns on ControlPaint's
        /// single solid border line in borderColor.
        /// </summary>
        private int borderWidth = 0;
        private Color borderColor;
        bool menuVisible = true;
        Image titleIcon = null;
        #endregion

        #region "Enum"
        /// <summary>
        /// Four visual states, numbered from 0 for Inactive to 3 for Pushed.
        /// </summary>
        public enum ButtonState
        {
            Inactive = 0,
            Normal = 1,
            MouseHover = 2,
            Pushed = 3,
        }
        #endregion

        /// <summary>
        /// UserPaint makes OnPaint responsible for all drawing, AllPaintingInWmPaint skips the
        /// separate background erase, and SupportsTransparentBackColor lets BackColor be
        /// Transparent, which GenPaintImage tests to decide whether to clear rather than fill;
        /// UpdateStyles applies the flags.
        /// </summary>
        public NDImageButton()
        {
            this.SetStyle(ControlStyles.UserPaint |ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }

        #region Destructor
        /// <summary>
        /// Finalizer that disposes the original images and the scaled normal and pressed copies
        /// when the control is collected; because the images passed to the Image properties are
        /// disposed here, such an image should not be used elsewhere after this control is gone.
        /// </summary>
        ~NDImageButton()
        {
            if (imgBackGround != null)
            {
                imgBackGround.Dispose();
            }

            if (imgMouseDown != null)
            {
                imgMouseDown.Dispose();
            }
            if (imgImageMouseHover != null)
            {
                imgImageMouseHover.Dispose();
            }

            if (imgImageInactive != null)
            {
                imgImageInactive.Dispose();
            }
            if (imgImageMouseDown != null)
            {
                imgImageMouseDown.Dispose();
            }
            if (imgImageMouseHover != null)
            {
                imgImageMouseHover.Dispose();
            }
            if (imgImageNormal != null)
            {
                imgImageNormal.Dispose();
            }
        }
        #endregion

        #region Properties
        public bool MenuVisible
        {
            get { return menuVisible; }
            set { menuVisible = value; }
        }
        /// <summary>
        /// Setting ImageNormal only stores it, with no repaint or rescale; the scaled copy used for
        /// drawing appears after the next size change, and while it is non-null the gradient
        /// background is not drawn.
        /// </summary>
        public Image ImageNormal
        {
            get { return imgImageNormal; }
            set { imgImageNormal = value; }
        }
        public Image ImageMouseHover
        {
            get { return imgImageMouseHover; }
            set { imgImageMouseHover = value; }
        }
        public Image ImageMouseDown
        {
            get { return imgImageMouseDown; }
            set { imgImageMouseDown = value; }
        }
        /// <summary>
        /// Scaled on first use in the Inactive state; when absent, a grayscale copy of the scaled
        /// normal image stands in.
        /// </summary>
        public Image ImageInactive
        {
            get { return imgImageInactive; }
            set { imgImageInactive = value; }
        }
        /// <summary>
        /// Places the title icon and also decides on which side of the icon GetTextRect leaves room
        /// for the caption.
        /// </summary>
        public ContentAlignment ImageAlign
        {
            get
            {
                return this.imageAlign;
            }
            set
            {
                this.imageAlign = value;
            }
        }

        public ContentAlignment TextAlign
        {
            get
            {
                return this.textAlign;
            }
            set
            {
                this.textAlign = value;
            }
        }
        public bool UseVisualStyleBackColor
        {
            get
            {
                return this.useVisualStyleBackColor;
            }
            set
            {
                this.useVisualStyleBackColor = value;
            }
        }

        public bool StretchImage
        {
            get
            {
                return this.stretchImage;
            }
            set
            {
                this.stretchImage = value;
            }
        }

        /// <summary>
        /// When true, icon and caption shift one pixel right and down while the state is Pushed.
        /// </summary>
        public bool OffsetPressedContent
        {
            get
            {
                return this.isOffsetPressedContent;
            }
            set
            {
                this.isOffsetPressedContent = value;
            }
        }

        public Color BackgroundColorOnMonseHover
        {
            get
            {
                return this.bkgColorOnMonseHover;
            }
            set
            {
                this.bkgColorOnMonseHover = value;
            }
        }

        /// <summary>
        /// Invalidates so a border change shows at once; most other style setters here take effect
        /// only on the next paint.
        /// </summary>
        public int BorderWidth
        {
            get
            {
                return this.borderWidth;
            }
            set
            {
                this.borderWidth = value;

                this.Invalidate(false);
            }
        }

        public Color BorderColor
        {
            get
            {
                return this.borderColor;
            }
            set
            {
                this.borderColor = value;
            }
        }

        public Boolean IsGradient
        {
            get
            {
                return this.isGradient;
            }
            set
            {
                this.isGradient = value;
            }
        }

        public Image TitleIcon
        {
            get { return this.titleIcon; }
            set
            {
                this.titleIcon = value;
                this.Invalidate(false);
            }

        }

        /// <summary>
        /// Uses Refresh, which repaints synchronously, rather than Invalidate.
        /// </summary>
        public string Title
        {
            get
            { return this.text; }
            set
            {
                this.text = value;
                this.Refresh();
            }
        }

        #endregion

        #region protected methods

        private void GenPaintImage()
        {
            // Returns only when both dimensions are zero, leaving the previous PaintImage in place
            // for OnPaint to draw.
            if (this.ClientRectangle.Height == 0 && this.ClientRectangle.Width == 0)
            {
                return;
            }
            // The previous frame is disposed before replacement, since a new bitmap is created on
            // every paint.
            if (PaintImage != null)
            {
                PaintImage.Dispose();
            }

            PaintImage = new Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height);

            using (Graphics Gp = Graphics.FromImage(PaintImage))
            {
                // The gradient is used only when IsGradient is on and no ImageNormal is set;
                // otherwise the scaled state image is drawn.
                if (this.isGradient == true && imgImageNormal == null)
                {
                    // A Transparent BackColor gets no fill except while hovering, when the hover
                    // gradient is painted; in every other case the else branch clears to
                    // transparent.
                    if (this.BackColor != Color.Transparent || btnState == ButtonState.MouseHover)
                    {
                        Rectangle RcImage = new Rectangle(0, 0, Width, Height);

                        // Picks the base color per state: LightGray when Inactive, the hover color
                        // when MouseHover and BackColor when Normal; Pushed ignores it and blends
                        // from BackColor below.
                        Color HoverColor = BackColor;
                        switch (btnState)
                        {
                            case ButtonState.Inactive:
                                HoverColor = Color.LightGray;
                                break;
                            case ButtonState.MouseHover:
                                HoverColor = this.bkgColorOnMonseHover;
                                break;
                        }

                        Color[] colors = null;
                        float[] pos = null;

                        // Pressed look: lighter at the top and bottom edges and plain BackColor
                        // through the band from 40% to 60% of the height; for example the first
                        // stop is BackColor moved 70% toward white.
                        if (btnState == ButtonState.Pushed)
                        {
                            colors = new Color[] { Blend(BackColor, Color.White, 70),
                                                   Blend(BackColor, Color.White, 30),
                                                   Blend(BackColor, Color.Black, 0),
                                                   Blend(BackColor, Color.Black, 0),
                                                   Blend(BackColor, Color.White, 30),
                                                   Blend(BackColor, Color.White, 50)};
                            pos = new float[] { 0.0F, 
                                                0.05F, 
                                                0.4F, 
                                                0.6F, 
                                                0.95F, 
                                                1.0F };
                        }
                        else
                        {
                            // Raised look: lightest near the top (80% toward white at 15% of the
                            // height), the plain base color at 65%, and 10% toward black across
                            // the bottom fifth.
                            colors = new Color[] { Blend(HoverColor, Color.White, 70),
                                                   Blend(HoverColor, Color.White, 80),
                                                   Blend(HoverColor, Color.White, 20),
                                                   Blend(HoverColor, Color.White, 0),
                                                   Blend(HoverColor, Color.Black, 10),
                                                   Blend(HoverColor, Color.Black, 10)};
                            pos = new float[] { 0.0F, 
                                                0.15F, 
                                                0.4F, 
                                                0.65F, 
                                                0.8F, 
                                                1.0F };
                        }

                        // ColorBlend needs Colors and Positions of equal length, starting at 0 and
                        // ending at 1, which both six-stop arrays satisfy.
                        ColorBlend cblend = new ColorBlend();
                        cblend.Colors = colors;
                        cblend.Positions = pos;

                        // Once InterpolationColors is assigned, the multi-stop blend replaces the
                        // two colors given to the constructor; Vertical mode runs it from the top
                        // of the control to the bottom.
                        System.Drawing.Drawing2D.LinearGradientBrush lgb = new LinearGradientBrush(RcImage, BackColor, Blend(BackColor, BackColor, 10), LinearGradientMode.Vertical);
                        lgb.InterpolationColors = cblend;
                        Gp.FillRectangle(lgb, RcImage);
                        lgb.Dispose();
                    }
                    else
                    {
                        Gp.Clear(Color.Transparent);
                    }
                }
                else
                {
                    // Drawn at 0,0 without scaling because OnSizeChanged already sized it to the
                    // client area; if no scaled image exists yet, only the title and border are
                    // drawn.
                    Image currImage = GetCurrentImage(btnState);

                    if (currImage != null)
                    {
                        Gp.DrawImage(currImage, 0, 0);
                    }
                }
                
                // Icon and caption go over the background, and the border comes last so it stays
                // on top of both.
                this.paintTitle(Gp);

                if (borderWidth != 0)
                {
                    ControlPaint.DrawBorder(Gp, new Rectangle(0, 0, Width, Height), this.borderColor, ButtonBorderStyle.Solid);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            // The whole frame is rebuilt on each paint; base.OnPaint is not called, so handlers
            // attached to the Paint event are not raised.
            GenPaintImage();
            if (PaintImage != null)
            {
                pevent.Graphics.DrawImage(PaintImage, 0, 0);
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Scaled copies are made only for nonzero sizes, each old copy is disposed before its
            // replacement, and the cached imgInActive is left as it is.
            if (this.Width != 0 && this.Height != 0)
            {
                if (imgImageNormal != null)
                {

                    if (imgBackGround != null)
                    {
                        imgBackGround.Dispose();
                    }

                    imgBackGround = MakePaintImage(imgImageNormal, this.ClientRectangle.Width, this.ClientRectangle.Height);
                }

                if (imgImageMouseDown != null)
                {
                    if (imgMouseDown != null)
                    {
                        imgMouseDown.Dispose();
                    }

                    imgMouseDown = MakePaintImage(imgImageMouseDown, this.ClientRectangle.Width, this.ClientRectangle.Height);
                }

                if (imgImageMouseHover != null)
                {
                    if (imgMouseHover != null)
                    {
                        imgMouseHover.Dispose();
                    }

                    imgMouseHover = MakePaintImage(imgImageMouseHover, this.ClientRectangle.Width, this.ClientRectangle.Height);
                }
            }
        }

        /// <summary>
        /// Returns a new bitmap of the given size with the source stretched to fill it, without
        /// keeping its aspect ratio; the caller owns the result, and a null source gives null.
        /// </summary>
        private Image MakePaintImage(Image originalImage, int width, int height)
        {
            if (originalImage == null)
            {
                return null;
            }

            Image img = new Bitmap(width, height);

            using (Graphics G = Graphics.FromImage(img))
            {
                // High-quality interpolation and anti-aliasing smooth the resize when the source
                // and target sizes differ.
                G.InterpolationMode = InterpolationMode.High;
                G.SmoothingMode = SmoothingMode.AntiAlias;

                G.DrawImage(originalImage, new Rectangle(0, 0, width, height));
            }
            return img;
        }

        #region Image Convert
        /// <summary>
        /// Starts from the scaled normal image as the fallback, so a state whose own image is
        /// missing shows the normal image instead.
        /// </summary>
        private Image GetCurrentImage(ButtonState btnState)
        {
            Image currImage = imgBackGround;
            switch (btnState)
            {
                case ButtonState.Normal:
                    if (this.Focused && imgBackGround != null)
                    {
                        currImage = imgBackGround;
                    }
                    break;
                case ButtonState.MouseHover:
                    if (imgMouseHover != null)
                    {
                        currImage = imgMouseHover;
                    }
                    break;
                case ButtonState.Pushed:
                    if (imgMouseDown != null)
                    {
                        currImage = imgMouseDown;
                    }
                    break;
                // Inactive lookup order: the cached image, then a scaled ImageInactive, then a
                // grayscale copy of the scaled normal image; the first one built is stored in
                // imgInActive and reused.
                case ButtonState.Inactive:
                    if (imgInActive != null)
                    {
                        currImage = imgInActive;
                    }
                    else
                    {
                        if (imgImageInactive != null)
                        {
                            imgInActive = MakePaintImage(imgImageInactive, this.ClientRectangle.Width, this.ClientRectangle.Height);
                            currImage = imgInActive;
                        }
                        else if (imgBackGround != null)
                        {
                            // new Bitmap makes a separate copy of imgBackGround for
                            // ConvertToGrayscale to read, so the scaled normal image itself is not
                            // altered.
                            imgInActive = ConvertToGrayscale(new Bitmap(imgBackGround));
                            currImage = imgInActive;
                        }
                    }
                    break;
            }
            return currImage;
        }

        /// <summary>
        /// Builds a new bitmap pixel by pixel with weights 0.30, 0.59 and 0.11, which sum to 1 so
        /// the result stays within 0–255; e.g. (100, 200, 50) gives 30 + 118 + 5.5 = 153.5,
        /// truncated to 153. Three-argument FromArgb makes every result pixel opaque, and the
        /// source is not modified.
        /// </summary>
        public Bitmap ConvertToGrayscale(Bitmap source)
        {
            Bitmap result = new Bitmap(source.Width, source.Height);
            for (int y = 0; y < result.Height; y++)
            {
                for (int x = 0; x < result.Width; x++)
                {
                    Color pixel = source.GetPixel(x, y);
                    int gray = (int)((pixel.R * 0.300) + (pixel.G * 0.590) + (pixel.B * 0.110));
                    result.SetPixel(x, y, Color.FromArgb(gray, gray, gray));
                }
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Moves each channel Percentage percent of the way from SColor to DColor with integer
        /// division; e.g. channels (0, 100, 200) blended 70% toward white give 0+178, 100+108,
        /// 200+38 = (178, 208, 238), and 200 blended 10% toward black gives 200-20 = 180. The
        /// result is always opaque because alpha is not carried over.
        /// </summary>
        private static Color Blend(Color SColor, Color DColor, int Percentage)
        {
            int rDiff = SColor.R + (((DColor.R - SColor.R) * Percentage) / 100);
            int gDiff = SColor.G + (((DColor.G - SColor.G) * Percentage) / 100);
            int bDiff = SColor.B + (((DColor.B - SColor.B) * Percentage) / 100);
            return Color.FromArgb(rDiff, gDiff, bDiff);
        }

        /// <summary>
        /// Returns an empty rectangle for a null image, the whole control when StretchImage is on,
        /// and otherwise the image's own size placed by ImageAlign inside the padded area.
        /// </summary>
        private Rectangle GetImageRect(Image image)
        {
            Rectangle rect = new Rectangle(0, 0, 0, 0);

            if (image != null)
            {
                if (this.stretchImage == true)
                {
                    rect.Width = this.Width;
                    rect.Height = this.Height;
                }
                else
                {
                    rect.Width = image.Width;
                    rect.Height = image.Height;

                    Rectangle ContentRect = new Rectangle(0, 0, Width, Height);
                    // Inflate with negative values moves every edge inward, so with Padding 5 on
                    // each side a 100x30 control gives a content area at (10,10) sized 80x10.
                    ContentRect.Inflate(-(this.Padding.Left + Padding.Right), -(Padding.Top + Padding.Bottom));

                    //get image left top point coordinate
                    Point pLeftTopPoint = this.Calculate_LeftEdgeTopEdge(this.ImageAlign, ContentRect, image.Width, image.Height);

                    rect.Offset(pLeftTopPoint);
                }
            }

            return rect;
        }

        /// <summary>
        /// Draws the title icon and then the caption onto the frame bitmap supplied by
        /// GenPaintImage.
        /// </summary>
        private void paintTitle(Graphics G)
        {
            if (G == null)
            {
                return;
            }

            if (titleIcon != null)
            {
                // The rectangle already carries the stretch choice, so the full icon is scaled
                // into it either way.
                Rectangle rect = GetImageRect(titleIcon);
                if (btnState == ButtonState.Pushed && isOffsetPressedContent)
                {
                    rect.Offset(1, 1);
                }
                if (stretchImage)
                {
                    G.DrawImage(titleIcon, rect, 0, 0, titleIcon.Width, titleIcon.Height, GraphicsUnit.Pixel);
                }
                else
                {
                    G.DrawImage(titleIcon, rect, 0, 0, titleIcon.Width, titleIcon.Height, GraphicsUnit.Pixel);
                }
            }

            if (text != string.Empty)
            {
                Rectangle textRect = GetTextRect();
                if (btnState == ButtonState.Pushed && this.OffsetPressedContent)
                {
                    textRect.Offset(1, 1);
                }

                // The measured size is truncated to whole pixels before alignment, so fractional
                // widths round down.
                SizeF measureSize = G.MeasureString(text, this.Font);

                //get the text left-top point coordinate
                Point p = Calculate_LeftEdgeTopEdge(this.TextAlign, textRect, (int)measureSize.Width, (int)measureSize.Height);
                // Inactive text is drawn twice, a white copy one pixel down-right under a dark
                // gray copy, giving an embossed look instead of ForeColor.
                if (btnState != ButtonState.Inactive)
                {
                    G.DrawString(text, this.Font, new SolidBrush(this.ForeColor), p.X, p.Y);
                }
                else
                {
                    G.DrawString(text, this.Font, new SolidBrush(Color.White), p.X + 1, p.Y + 1);
                    G.DrawString(text, this.Font, new SolidBrush(Color.FromArgb(50, 50, 50)), p.X, p.Y);
                }
            }
        }

        /// <summary>
        /// Reserves the part of the control beside the icon according to ImageAlign: above it for
        /// the Bottom alignments, right of it for MiddleLeft, left of it for MiddleRight, and below
        /// it for MiddleCenter and the Top alignments.
        /// </summary>
        private Rectangle GetTextRect()
        {
            Rectangle imageRect;
            if (titleIcon != null)
            {
                imageRect = this.GetImageRect(titleIcon);
            }
            else
            {
                // With no icon the rectangle is zero-sized at the origin, so MiddleLeft leaves the
                // whole control for text while the Bottom alignments leave a zero height before
                // padding.
                imageRect = new Rectangle(0, 0, 0, 0);
            }
            Rectangle textRect = new Rectangle(0, 0, 0, 0);

            switch (ImageAlign)
            {

                case ContentAlignment.BottomCenter:
                    textRect = new Rectangle(0, 0, this.Width, imageRect.Top);
                    break;
                case ContentAlignment.BottomLeft:
                    textRect = new Rectangle(0, 0, this.Width, imageRect.Top);
                    break;
                case ContentAlignment.BottomRight:
                    textRect = new Rectangle(0, 0, this.Width, imageRect.Top);
                    break;
                case ContentAlignment.MiddleCenter:
                    textRect = new Rectangle(0, imageRect.Bottom, this.Width, this.Height - imageRect.Bottom);
                    break;
                case ContentAlignment.MiddleLeft:
                    textRect = new Rectangle(imageRect.Right, 0, this.Width - imageRect.Right, this.Height);
                    break;
                case ContentAlignment.MiddleRight:
                    textRect = new Rectangle(0, 0, imageRect.Left, this.Height);
                    break;
                case ContentAlignment.TopCenter:
                    textRect = new Rectangle(0, imageRect.Bottom, this.Width, this.Height - imageRect.Bottom);
                    break;
                case ContentAlignment.TopLeft:
                    textRect = new Rectangle(0, imageRect.Bottom, this.Width, this.Height - imageRect.Bottom);
                    break;
                case ContentAlignment.TopRight:
                    textRect = new Rectangle(0, imageRect.Bottom, this.Width, this.Height - imageRect.Bottom);
                    break;
            }

            // Padding is removed from each side; e.g. a 100x30 area with Padding 5 all round
            // becomes (5,5) sized 90x20.
            textRect = new Rectangle(textRect.X + this.Padding.Left, textRect.Y + this.Padding.Top, textRect.Width - Padding.Left - Padding.Right, textRect.Height - this.Padding.Top - this.Padding.Bottom);

            return textRect;
        }

        /// <summary>
        /// Returns the top-left point that aligns an nWidth by nHeight box inside rect; e.g.
        /// MiddleCenter in (4,2,100,30) for 20x10 gives X = 40+4 = 44 and Y = 10+2 = 12. A box
        /// larger than rect yields offsets before rect's left or top edge.
        /// </summary>
        private Point Calculate_LeftEdgeTopEdge(ContentAlignment Alignment, Rectangle rect, int nWidth, int nHeight)
        {
            Point leftTopPoint = new Point(0, 0);

            switch (Alignment)
            {
                case ContentAlignment.BottomCenter:
                    leftTopPoint.X = (rect.Width - nWidth) / 2;
                    leftTopPoint.Y = rect.Height - nHeight;
                    break;
                case ContentAlignment.BottomLeft:
                    leftTopPoint.X = 0;
                    leftTopPoint.Y = rect.Height - nHeight;
                    break;
                case ContentAlignment.BottomRight:
                    leftTopPoint.X = rect.Width - nWidth;
                    leftTopPoint.Y = rect.Height - nHeight;
                    break;
                case ContentAlignment.MiddleCenter:
                    leftTopPoint.X = (rect.Width - nWidth) / 2;
                    leftTopPoint.Y = (rect.Height - nHeight) / 2;
                    break;
                case ContentAlignment.MiddleLeft:
                    leftTopPoint.X = 0;
                    leftTopPoint.Y = (rect.Height - nHeight) / 2;
                    break;
                case ContentAlignment.MiddleRight:
                    leftTopPoint.X = rect.Width - nWidth;
                    leftTopPoint.Y = (rect.Height - nHeight) / 2;
                    break;
                case ContentAlignment.TopCenter:
                    leftTopPoint.X = (rect.Width - nWidth) / 2;
                    leftTopPoint.Y = 0;
                    break;
                case ContentAlignment.TopLeft:
                    leftTopPoint.X = 0;
                    leftTopPoint.Y = 0;
                    break;
                case ContentAlignment.TopRight:
                    leftTopPoint.X = rect.Width - nWidth;
                    leftTopPoint.Y = 0;
                    break;
            }
            leftTopPoint.X += rect.Left;
            leftTopPoint.Y += rect.Top;
            return leftTopPoint;
        }

        #endregion

        #region overide events
        /// <summary>
        /// Enabling always returns to Normal, even if the pointer is over the control, and
        /// disabling forces Inactive, which switches painting to the gray colors or inactive image.
        /// </summary>
        protected override void OnEnabledChanged(System.EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (Enabled)
            {
                btnState = ButtonState.Normal;
            }
            else
            {
                btnState = ButtonState.Inactive;
            }

            this.Invalidate();
        }
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // Disabled controls keep Inactive when focus leaves.
            if (Enabled)
            {
                btnState = ButtonState.Normal;
            }
            this.Invalidate();
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Any mouse button sets Pushed.
            btnState = ButtonState.Pushed;
            this.Invalidate();
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            btnState = ButtonState.MouseHover;
            this.Invalidate();
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            btnState = ButtonState.Normal;
            this.Invalidate();
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Releasing goes to Normal even if the pointer is still over the control; the hover
            // look comes back on the next MouseEnter.
            btnState = ButtonState.Normal;
            this.Invalidate();
        }
        #endregion
        #region Components

        /// <summary>
        /// Designer-style setup that names the control and sizes it 79 by 30 pixels, with layout
        /// suspended while both are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // NDImageButton
            // 
            this.Name = "NDImageButton";
            this.Size = new System.Drawing.Size(79, 30);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

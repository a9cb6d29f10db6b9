/*
 * Paints a custom button that shows a skin image picked from the mouse state, plus an optional
 * icon, a title and a description. The mouse overrides set two flags and repaint. OnPaint reads
 * those flags through GetCurrentImage, which chooses a skin. GenPaintImage then stretches that
 * skin to the client size, keeping its reserved borders unscaled. OnPaint copies the result with a
 * one-pixel offset while the button is pressed, then hands text and icon drawing to DrawTitle,
 * which reads the same flags to shift the text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SolvaVel.UILibrary.CustomControl {

    public class DescribeButton : UserControl {

        /// <summary>
        /// Skin shown when the button is not pressed and either the pointer is outside or no hover
        /// skin is set.
        /// </summary>
        private System.Drawing.Image skinNormalImage;
        private System.Drawing.Image backGroundImage;     // 按钮背景图
        private bool isMouseInControl = false;             // 鼠标是否在控件上
        /// <summary>
        /// Set by OnMouseDown and cleared by OnMouseUp. While it is true, GetCurrentImage considers
        /// only the pressed skin, and both OnPaint and DrawTitle offset their drawing by one pixel.
        /// </summary>
        private bool isMouseDown = false;
        private string titleText = string.Empty;               //标题说明
        private string description = string.Empty;              //描述说明
        private bool mVisible = true;             //显示菜单栏 
        private Color descriptionColor = System.Drawing.Color.DimGray;
        /// <summary>
        /// Font for the description line only; the title is drawn with the control's own Font,
        /// which the constructor sets.
        /// </summary>
        private System.Drawing.Font descriptionFont = new System.Drawing.Font("SimSun", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        /// <summary>
        /// Title and description each have their own StringFormat, so changing the alignment of one
        /// leaves the other as it is.
        /// </summary>
        private System.Drawing.StringFormat titleTextAlign;
        private System.Drawing.StringFormat descriptionAlign;
        private System.Drawing.Image titleImage;
        private Color titleColor = Color.Black;
        private Image skinMouseHoverImage;
        private Image skinMouseDownImage;
        /// <summary>
        /// Border thickness, in source-image pixels, that GenPaintImage keeps at its original size
        /// while stretching the rest of the skin. The default of all zeros stretches the whole
        /// image.
        /// </summary>
        private Padding skinImageReserveRect = new Padding(0, 0, 0, 0);

        /// <summary>
        /// Changing the title repaints at once, so the new text shows without waiting for another
        /// paint.
        /// </summary>
        public string TitleText {
            set {
                titleText = value;
                this.Refresh();
            }
            get {
                return titleText;
            }
        }

        // 描述说明
        public string Description {
            get {
                return description;
            }

            set {
                description = value;
                this.Refresh();
            }
        }

        public bool MenuVisible {
            set {
                mVisible = value;
            }
            get {
                return mVisible;
            }
        }

        /// <summary>
        /// Unlike TitleText and Description, this setter and the appearance setters after it do not
        /// repaint, so a new value appears only on the next paint.
        /// </summary>
        public System.Drawing.Color DescriptionColor {
            get {
                return descriptionColor;
            }
            set {
                descriptionColor = value;
            }
        }

        public System.Drawing.Font DescriptionFont {
            get {
                return descriptionFont;
            }
            set {
                descriptionFont = value;
            }
        }
        public System.Drawing.StringFormat DescriptionAlign {
            set {
                descriptionAlign = value;
            }

            get {
                return descriptionAlign;
            }
        }
        public System.Drawing.Image TitleImage {
            set {
                titleImage = value;
            }

            get {
                return titleImage;
            }
        }
        public System.Drawing.StringFormat TitleTextAlign {
            set {
                titleTextAlign = value;
            }

            get {
                return titleTextAlign;
            }
        }


        public System.Drawing.Color TitleColor {
            get { return titleColor; }
            set { titleColor = value; }
        }

        public System.Drawing.Image SkinNormalImage {
            get { return skinNormalImage; }
            set { skinNormalImage = value; }
        }

        public System.Drawing.Image SkinMouseHoverImage {
            get { return skinMouseHoverImage; }
            set { skinMouseHoverImage = value; }
        }

        public System.Drawing.Image SkinMouseDownImage {
            get { return skinMouseDownImage; }
            set { skinMouseDownImage = value; }
        }


        /// <summary>
        /// Left and Right both non-zero select nine-slice stretching in GenPaintImage. If either is
        /// zero, only Top and Bottom are kept and the image stretches across the full width.
        /// </summary>
        public Padding SkinImageReserveRect { get { return skinImageReserveRect; } set { skinImageReserveRect = value; } }


        /// <summary>
        /// Repaints only when a hover skin exists, because without one GetCurrentImage returns the
        /// same skin whether the pointer is inside or not.
        /// </summary>
        protected override void OnMouseEnter(System.EventArgs e) {
            base.OnMouseEnter(e);
            isMouseInControl = true;
            if (this.SkinMouseHoverImage != null)//设置了皮肤时响应
            {
                this.Refresh();
            }
        }

        protected override void OnMouseLeave(System.EventArgs e) {
            base.OnMouseLeave(e);
            isMouseInControl = false;
            if (this.SkinMouseHoverImage != null)//设置了皮肤时响应
            {
                this.Refresh();
            }
        }

        /// <summary>
        /// Always repaints, even with no pressed skin, because the pressed flag also moves the text
        /// and changes which skin is chosen.
        /// </summary>
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e) {
            base.OnMouseDown(e);
            isMouseDown = true;
            this.Refresh();
        }

        /// <summary>
        /// Releasing clears the pressed flag and repaints, so the shifted pressed look is removed.
        /// </summary>
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e) {
            base.OnMouseUp(e);
            isMouseDown = false;
            this.Refresh();
        }
        // 构造方法
        public DescribeButton() {
            // UserPaint with AllPaintingInWmPaint and DoubleBuffer routes all drawing through
            // OnPaint into an off-screen buffer, which avoids flicker on the frequent Refresh
            // calls. UpdateStyles applies the change.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            UpdateStyles();
            // Both alignments start from one template: no clipping and vertical centring, with
            // horizontal alignment left at the default Near. Each copy is independent.
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.NoClip);
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Center;
            this.titleTextAlign = new System.Drawing.StringFormat(stringFormat1);
            this.descriptionAlign = new System.Drawing.StringFormat(stringFormat1);
            // Sets the title font, since DrawTitle draws the title with this.Font.
            this.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        }

        ~DescribeButton() {
            if (this.BackgroundImage != null)
                this.BackgroundImage.Dispose();
            if (this.SkinMouseDownImage != null)
                this.SkinMouseDownImage.Dispose();
            if (this.SkinMouseHoverImage != null)
                this.SkinMouseHoverImage.Dispose();
            if (this.SkinNormalImage != null)
                this.SkinNormalImage.Dispose();
        }
        /// <summary>
        /// Builds a fresh bitmap of the skin at the client size on every paint, copies the
        /// invalidated region from it, and disposes it afterwards. When no skin applies, no
        /// background image is drawn.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent) {
            var paintImage = GenPaintImage(GetCurrentImage(), this.ClientRectangle.Width, this.ClientRectangle.Height);
            if (paintImage != null) {
                // The pressed case reads the source one pixel further right and down, so the
                // background appears to move one pixel up and left.
                if (!isMouseDown) {
                    pevent.Graphics.DrawImage(paintImage, pevent.ClipRectangle, pevent.ClipRectangle.X, pevent.ClipRectangle.Y, pevent.ClipRectangle.Width, pevent.ClipRectangle.Height, GraphicsUnit.Pixel);
                } else {
                    pevent.Graphics.DrawImage(paintImage, pevent.ClipRectangle, pevent.ClipRectangle.X + 1, pevent.ClipRectangle.Y + 1, pevent.ClipRectangle.Width, pevent.ClipRectangle.Height, GraphicsUnit.Pixel);
                }
                paintImage.Dispose();
            }
            // DrawTitle runs only when there is some text; the icon alone is never drawn without a
            // title or description.
            if (titleText.Length > 0 || description.Length > 0) {
                this.DrawTitle(pevent);
            }
        }

        /// <summary>
        /// Priority order: a pressed button uses only the pressed skin and returns null if none is
        /// set, without falling back to the normal skin. Otherwise the hover skin is used when the
        /// pointer is inside and one is set; else the normal skin, which may also be null.
        /// </summary>
        private Image GetCurrentImage() {
            Image img = null;
            if (isMouseDown) {
                if (skinMouseDownImage != null) {
                    img = skinMouseDownImage;
                }
            } else {
                if (isMouseInControl && skinMouseHoverImage != null) {
                    img = skinMouseHoverImage;
                } else if (this.SkinNormalImage != null) {
                    img = SkinNormalImage;
                }
            }
            return img;
        }

        /// <summary>
        /// Returns null for a null image; otherwise returns a new bitmap the caller must dispose.
        /// The bitmap is sized by the parameters, while the target rectangles are computed from the
        /// control's own size.
        /// </summary>
        private Image GenPaintImage(Image originallyImage, int imageWidth, int imageHeight) {
            if (originallyImage == null) {
                return null;
            }
            var newImage = new Bitmap(imageWidth, imageHeight);
            var g = Graphics.FromImage(newImage);
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
            g.InterpolationMode = InterpolationMode.Default;
            // Three-band mode: the top and bottom strips keep their height but stretch to full
            // width, and the middle band stretches both ways. Example: a 100x40 skin, client
            // 200x60, reserve Top=10 and Bottom=10. The middle source (0,10,100,20) fills
            // (0,10,200,40), and the bottom source row 30 lands at y 50.
            if (skinImageReserveRect.Left == 0 || skinImageReserveRect.Right == 0) {
                g.DrawImage(originallyImage,
                    new Rectangle(0, 0, this.ClientRectangle.Width, skinImageReserveRect.Top),
                    new Rectangle(0, 0, originallyImage.Width, skinImageReserveRect.Top), GraphicsUnit.Pixel);
                g.DrawImage(originallyImage,
                    new Rectangle(0, skinImageReserveRect.Top, this.ClientRectangle.Width, this.ClientRectangle.Height - (skinImageReserveRect.Top + skinImageReserveRect.Bottom)),
                    new Rectangle(0, skinImageReserveRect.Top, originallyImage.Width, originallyImage.Height - (skinImageReserveRect.Top + skinImageReserveRect.Bottom)), GraphicsUnit.Pixel);
                g.DrawImage(originallyImage,
                    new Rectangle(0, this.ClientRectangle.Height - skinImageReserveRect.Bottom, this.ClientRectangle.Width, skinImageReserveRect.Bottom),
                    new Rectangle(0, originallyImage.Height - skinImageReserveRect.Bottom, originallyImage.Width, skinImageReserveRect.Bottom), GraphicsUnit.Pixel);
            } else {
                // Nine-slice mode: the four corners are copied unscaled, the edge pieces stretch
                // along one axis, and the centre stretches in both. Example: a 60x30 skin, reserve
                // 5 on all sides, a 150x40 control. The centre source (5,5,50,20) fills
                // (5,5,140,30), and the bottom-right corner lands at (145,35).
                g.DrawImage(originallyImage, new Rectangle(0, 0, skinImageReserveRect.Left, skinImageReserveRect.Top), new Rectangle(0, 0, skinImageReserveRect.Left, skinImageReserveRect.Top), System.Drawing.GraphicsUnit.Pixel);
                g.DrawImage(originallyImage, new Rectangle(skinImageReserveRect.Left, 0, this.Width - (skinImageReserveRect.Left + skinImageReserveRect.Right), skinImageReserveRect.Top), new Rectangle(skinImageReserveRect.Left, 0, originallyImage.Width - (skinImageReserveRect.Left + skinImageReserveRect.Right), skinImageReserveRect.Top), GraphicsUnit.Pixel);
                g.DrawImage(originallyImage, new Rectangle(this.Width - skinImageReserveRect.Right, 0, skinImageReserveRect.Right, skinImageReserveRect.Top), new Rectangle(originallyImage.Width - skinImageReserveRect.Right, 0, skinImageReserveRect.Right, skinImageReserveRect.Top), GraphicsUnit.Pixel);

                g.DrawImage(originallyImage, new Rectangle(0, skinImageReserveRect.Top, skinImageReserveRect.Left, this.Height - (skinImageReserveRect.Top + skinImageReserveRect.Bottom)), new Rectangle(0, skinImageReserveRect.Top, skinImageReserveRect.Left, originallyImage.Height - (skinImageReserveRect.Top + skinImageReserveRect.Bottom)), GraphicsUnit.Pixel);
                g.DrawImage(originallyImage, new Rectangle(skinImageReserveRect.Left, skinImageReserveRect.Top, this.Width - (skinImageReserveRect.Left + skinImageReserveRect.Right), this.Height - (skinImageReserveRect.Top + skinImageReserveRect.Bottom)), new Rectangle(skinImageReserveRect.Left, skinImageReserveRect.Top, originallyImage.Width - (skinImageReserveRect.Left + skinImageReserveRect.Right), originallyImage.Height - (skinImageReserveRect.Top + skinImageReserveRect.Bottom)), GraphicsUnit.Pixel);
                g.DrawImage(originallyImage, new Rectangle(this.Width - skinImageReserveRect.Right, skinImageReserveRect.Top, skinImageReserveRect.Right, this.Height - (skinImageReserveRect.Top + skinImageReserveRect.Bottom)), new Rectangle(originallyImage.Width - skinImageReserveRect.Right, skinImageReserveRect.Top, skinImageReserveRect.Right, originallyImage.Height - (skinImageReserveRect.Top + skinImageReserveRect.Bottom)), GraphicsUnit.Pixel);

                g.DrawImage(originallyImage, new Rectangle(0, this.Height - skinImageReserveRect.Bottom, skinImageReserveRect.Left, skinImageReserveRect.Bottom), new Rectangle(0, originallyImage.Height - skinImageReserveRect.Bottom, skinImageReserveRect.Left, skinImageReserveRect.Bottom), System.Drawing.GraphicsUnit.Pixel);
                g.DrawImage(originallyImage, new Rectangle(skinImageReserveRect.Left, this.Height - skinImageReserveRect.Bottom, this.Width - (skinImageReserveRect.Left + skinImageReserveRect.Right), skinImageReserveRect.Bottom), new Rectangle(skinImageReserveRect.Left, originallyImage.Height - skinImageReserveRect.Bottom, originallyImage.Width - (skinImageReserveRect.Left + skinImageReserveRect.Right), skinImageReserveRect.Bottom), GraphicsUnit.Pixel);
                g.DrawImage(originallyImage, new Rectangle(this.Width - skinImageReserveRect.Right, this.Height - skinImageReserveRect.Bottom, skinImageReserveRect.Right, skinImageReserveRect.Bottom), new Rectangle(originallyImage.Width - skinImageReserveRect.Right, originallyImage.Height - skinImageReserveRect.Bottom, skinImageReserveRect.Right, skinImageReserveRect.Bottom), GraphicsUnit.Pixel);
            }
            g.Dispose();
            return newImage;
        }

        /// <summary>
        /// Scales the whole image into a new width-by-height bitmap with high-quality interpolation
        /// and anti-aliasing, without reserved borders. Returns null for a null image; the caller
        /// owns the result.
        /// </summary>
        private Image MakePaintImage(Image originalImage, int width, int height) {
            if (originalImage == null) {
                return null;
            }
            var image = new Bitmap(width, height);
            using (var g = Graphics.FromImage(image)) {
                g.InterpolationMode = InterpolationMode.High;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.DrawImage(originalImage, new Rectangle(0, 0, width, height));
            }
            return image;
        }

        /// <summary>
        /// barRect stays an empty rectangle when there is no title image. The text then starts at x
        /// 6 instead of after the icon.
        /// </summary>
        private void DrawTitle(PaintEventArgs pevent) {
            Rectangle titleRect = new Rectangle();
            Rectangle barRect = new Rectangle();
            Rectangle descriptionRect = new Rectangle();
            Graphics g = pevent.Graphics;
            // The icon is drawn at its native size, placed at the left padding and centred
            // vertically. For example, a 24-pixel-high icon in a 60-pixel-high control starts at y
            // 18.
            if (titleImage != null) {
                barRect = new System.Drawing.Rectangle(this.ClientRectangle.X + this.Padding.Left, (this.ClientRectangle.Height - titleImage.Height) / 2, titleImage.Width, titleImage.Height);
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;
                //绘制图片
                g.DrawImage(titleImage, barRect);
            }
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;
            if (titleText.Length > 0) {
                // When both texts exist, the title takes the upper half minus the top padding and
                // one pixel. The pressed variant moves it one pixel right and down, matching the
                // pressed look.
                if (description.Length > 0) {
                    if (!isMouseDown) {
                        titleRect = new System.Drawing.Rectangle(barRect.X + barRect.Width + 6, this.ClientRectangle.Y + this.Padding.Top, this.ClientRectangle.Width - barRect.Width, this.ClientRectangle.Height / 2 - this.Padding.Top - 1);
                    } else {
                        titleRect = new System.Drawing.Rectangle(barRect.X + barRect.Width + 7, this.ClientRectangle.Y + this.Padding.Top + 1, this.ClientRectangle.Width - barRect.Width + 1, this.ClientRectangle.Height / 2 - this.Padding.Top);
                    }
                } else {
                    // With a title alone, the title spans the full client height so the centred
                    // format puts it in the middle. The x position here is barRect.Width + 6 and
                    // does not add barRect.X.
                    if (!isMouseDown) {
                        titleRect = new System.Drawing.Rectangle(barRect.Width + 6, this.ClientRectangle.Y, this.ClientRectangle.Width - barRect.Width + 2, this.ClientRectangle.Height);
                    } else {
                        titleRect = new System.Drawing.Rectangle(barRect.Width + 7, this.ClientRectangle.Y + 1, this.ClientRectangle.Width - barRect.Width + 3, this.ClientRectangle.Height + 1);
                    }
                }
                g.DrawString(titleText, this.Font, new System.Drawing.SolidBrush(titleColor), titleRect, this.TitleTextAlign);
            }

            // The description is placed below the title using the title height. Example: height
            // 60, padding 4 top and bottom. The title height is 60/2-4-1 = 25, so the description
            // starts at 60-4-25+1 = 32 and is 60-4-4-25-2 = 25 high. With no title, titleRect
            // height is 0, so the description starts at 5 and is 50 high.
            if (description.Length > 0) {
                if (!isMouseDown) {
                    descriptionRect = new System.Drawing.Rectangle(barRect.X + barRect.Width + 6, titleText.Length > 0 ? this.ClientRectangle.Height - this.Padding.Top - titleRect.Height + 1 : this.ClientRectangle.Y + this.Padding.Top + 1, this.ClientRectangle.Width - barRect.Width + 2, this.ClientRectangle.Height - this.Padding.Top - this.Padding.Bottom - titleRect.Height - 2);
                } else {
                    descriptionRect = new System.Drawing.Rectangle(barRect.X + barRect.Width + 7, titleText.Length > 0 ? this.ClientRectangle.Height - this.Padding.Top - titleRect.Height + 2 : this.ClientRectangle.Y + this.Padding.Top + 2, this.ClientRectangle.Width - barRect.Width + 3, this.ClientRectangle.Height - this.Padding.Top - this.Padding.Bottom - titleRect.Height - 1);
                }
                g.DrawString(description, this.descriptionFont, new System.Drawing.SolidBrush(descriptionColor), descriptionRect, this.descriptionAlign);
            }
        }
    }

}

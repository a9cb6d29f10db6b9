/*
 * Previews an image inside a 240×320 panel in one of three styles chosen by tab buttons: fitted to
 * the panel, at real pixel size, or scaled by the ratio that maps a configured mobile screen size
 * onto the panel. Assigning ImageShow stores the source image and a copy pre-scaled by the current
 * zoom. DisplayImage then puts the right bitmap into the auto-sizing picture box and centres it.
 * The tabs' shared handler and the ShowStyle setter both lead back to DisplayImage. The user can
 * drag the picture box inside the panel, and GetCutImage turns its negative offset into a crop of
 * the source. Set MobileSize before ImageShow, because the zoom it computes only takes effect when
 * an image is assigned.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace SolvaVel.UILibrary.Controls
{
    public class ndMobileShow : UserControl
    {
        /// <summary>
        /// Vertical offset of pnlTop inside the control, matching its designer Y of 30; PnlHeight
        /// adds it when centring the panel vertically.
        /// </summary>
        private const int pnlDockTop = 30;
        private Image imgShow = null;
        /// <summary>
        /// Copy of imgShow scaled by zoomPersent, shown only in the mobile-size style; it is
        /// rebuilt only when ImageShow is assigned.
        /// </summary>
        private Image imgFactShow = null;
        private ImageShowStyle showStyle;
        private string strnoShowImage = selmevio.ndWin32.Resource.GetInstance().GetString("Control.Label.NoImage");
        private Point m_MousePoint = new Point(0, 0);
        private bool isDown = false;
        /// <summary>
        /// Margin used by the drag limits in picShow_MouseMove; at its initial zero the picture's
        /// edges are tested against the panel's edges themselves.
        /// </summary>
        private int boardWidth = 0;
        /// <summary>
        /// Scale from mobile-screen pixels to panel pixels; it stays 1 until MobileSize is set,
        /// which fits the default 240×320 mobileSize equal to the panel.
        /// </summary>
        private float zoomPersent = 1;
        private System.Drawing.Size mobileSize = new System.Drawing.Size(240, 320);

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.PictureBox picShow;
        private System.Windows.Forms.Label lblInfo;
        private PriviZo.Windows.Controls.ndPanel ndPanel1;
        private SolvaVel.UILibrary.CustomControl.NDTabImageButton tabMobile;
        private SolvaVel.UILibrary.CustomControl.NDTabImageButton tabFact;
        private SolvaVel.UILibrary.CustomControl.NDTabImageButton tabFitSize;

        public ndMobileShow()
        {
            // The tabs only exist after InitializeComponent, and checking tabFitSize raises their
            // shared CheckedChanged handler, so the control starts in the fit-size style.
            InitializeComponent();
            tabFitSize.Checked = true;
            // These resource strings replace the placeholder titles set in the designer code.
            tabMobile.TitleText = selmevio.ndWin32.Resource.GetInstance().GetString("Control.Label.PhoneResult");
            tabFact.TitleText = selmevio.ndWin32.Resource.GetInstance().GetString("Control.Label.ActualSize");
            tabFitSize.TitleText = selmevio.ndWin32.Resource.GetInstance().GetString("Control.Label.SuitSize");
        }

        #region property
        private int PnlMaxWidth
        {
            get
            {
                return 240;
            }
        }

        private int PnlMaxHeight
        {
            get
            {
                return 320;
            }
        }

        private int PnlWidth
        {
            get
            {
                return this.pnlTop.Width;
            }
            set
            {
                this.pnlTop.Width = value;
                // Keeps the panel centred horizontally in the control, e.g. control width 282 and
                // panel width 192 gives X = 45.
                this.pnlTop.Location = new Point((this.Width - value) / 2, this.pnlTop.Location.Y);
            }

        }

        private int PnlHeight
        {
            get
            {
                return this.pnlTop.Height;
            }
            set
            {
                this.pnlTop.Height = value;
                // Centres the panel inside the 320-pixel band that starts 30 pixels down, e.g.
                // height 180 gives Y = (320 - 180) / 2 + 30 = 100.
                this.pnlTop.Location = new Point(this.pnlTop.Location.X, (PnlMaxHeight - value) / 2 + pnlDockTop);
            }
        }


        public System.Drawing.Image ImageShow
        {
            get { return imgShow; }
            set
            {
                imgShow = value;
                if (value != null)
                {
                    // Uses zoomPersent as it is now, so a later MobileSize change does not rescale
                    // this copy until ImageShow is assigned again.
                    imgFactShow = ScaleByPercent(imgShow, this.zoomPersent);
                }
                else
                {
                    imgFactShow = null;
                }
                DisplayImage();
            }
        }

        public ImageShowStyle ShowStyle
        {
            set
            {
                showStyle = value;
                // Checking a tab raises its CheckedChanged event, which also reaches
                // tabMobile_CheckedChanged.
                switch (showStyle)
                {
                    case ImageShowStyle.FitSize:
                        tabFitSize.Checked = true;
                        break;
                    case ImageShowStyle.MobileSize:
                        tabMobile.Checked = true;
                        break;
                    case ImageShowStyle.RealSize:
                        tabFact.Checked = true;
                        break;
                }
                DisplayImage();
            }
        }

        public System.Drawing.Size MobileSize
        {
            set
            {
                this.mobileSize = value;
                // Takes the smaller of the two ratios so the whole mobile screen fits in 240×320
                // with its aspect kept. For 480×800, persent1 = 0.4 and persent2 = 0.5, so the
                // zoom is 0.4 and the panel becomes 192 wide by 320 high.
                float persent1 = (float)PnlMaxHeight / (float)value.Height;
                float persent2 = (float)PnlMaxWidth / (float)value.Width;
                if (persent1 > persent2)
                {
                    this.zoomPersent = persent2;
                    this.PnlWidth = PnlMaxWidth;
                    this.PnlHeight = (int)(value.Height * this.zoomPersent);
                }
                else
                {
                    this.zoomPersent = persent1;
                    this.PnlHeight = PnlMaxHeight;
                    this.PnlWidth = (int)(value.Width * this.zoomPersent);
                }
            }
        }

        public bool RbtnMobileVisible
        {
            set
            {
                this.tabMobile.Visible = value;
            }
        }
        public bool RbtnFitSizeVisible
        {
            set
            {
                this.tabFitSize.Visible = value;
            }
        }
        public bool RbtnRealSizeVisible
        {
            set
            {
                this.tabFact.Visible = value;
            }
        }

        public string RbtnMobileText
        {
            set
            {
                this.tabMobile.TitleText = value;
            }
        }

        public string RbtnFitSizeText
        {
            set
            {
                this.tabFitSize.TitleText = value;
            }
        }

        public string RbtnRealSizeText
        {
            set
            {
                this.tabFact.TitleText = value;
            }
        }

        public string NoShowImage
        {
            set
            {
                // Stores the text and redraws with the current image.
                this.strnoShowImage = value;
                DisplayImage();
            }
        }

        #endregion
        #region public
        /// <summary>
        /// Crops imgShow to a mobileSize rectangle starting at the panned offset and replaces
        /// imgShow with the result, so a second call crops the crop. The offset is read from
        /// picShow in displayed pixels; in the mobile-size view it is divided by zoomPersent to
        /// map it onto imgShow's pixels, otherwise it is applied as it is. Returns null
        /// when no image is set.
        /// </summary>
        public Image GetCutImage()
        {
            if (imgShow != null)
            {
                int intX = 0;
                int intY = 0;
                if (this.picShow.Location.X < 0)
                {
                    intX = -this.picShow.Location.X;
                }
                if (this.picShow.Location.Y < 0)
                {
                    intY = -this.picShow.Location.Y;
                }
                if (showStyle == ImageShowStyle.MobileSize)
                {
                    intX = (int)(intX / this.zoomPersent);
                    intY = (int)(intY / this.zoomPersent);
                }
                //图片相对位置
                Rectangle rgn = Rectangle.Intersect(new Rectangle(intX, intY, mobileSize.Width, mobileSize.Height), new Rectangle(0, 0, this.imgShow.Width, this.imgShow.Height));
                // The intersection keeps the crop inside the source image, e.g. offset 100 with a
                // mobile width of 240 on a 300-wide image gives a crop 200 wide.
                this.imgShow = CutImage(rgn.X, rgn.Y, rgn.Width, rgn.Height, this.imgShow);
                return this.imgShow;
            }
            return null;
        }
        #endregion

        #region  private
        private void DisplayImage()
        {
            if (imgShow != null)
            {
                this.lblInfo.Visible = false;
                switch (showStyle)
                {
                    case ImageShowStyle.FitSize:
                        // With AutoSize the picture box takes the size of whatever bitmap is
                        // assigned, which CenterPannel and the drag limits rely on.
                        this.picShow.SizeMode = PictureBoxSizeMode.AutoSize;

                        // Only images larger than the panel on some axis are shrunk, and smaller
                        // ones are shown unscaled.
                        if (imgShow.Height > this.pnlTop.Height || imgShow.Width > this.pnlTop.Width)
                        {
                            // The names are swapped: pnlZoom is the height ratio and heightZoom
                            // the width ratio. For a 480×400 image in the 240×320 panel they are
                            // 0.8 and 0.5, and the smaller one, 0.5, draws it at 240×200.
                            float pnlZoom = (float)this.pnlTop.Height / (float)imgShow.Height;
                            float heightZoom = (float)this.pnlTop.Width / (float)imgShow.Width;
                            // If either ratio is below 0.05, both become 0.05. A 10000-pixel-wide
                            // image is then drawn 500 wide, larger than the panel, and can be
                            // dragged.
                            if (pnlZoom < 0.05 || heightZoom < 0.05)
                            {
                                pnlZoom = 0.05f;
                                heightZoom = 0.05f;
                            }
                            float zoom = pnlZoom < heightZoom ? pnlZoom : heightZoom;
                            this.picShow.Image = ScaleByPercent(imgShow, zoom);
                        }
                        else
                        {
                            this.picShow.Image = imgShow;
                        }

                        break;
                    case ImageShowStyle.RealSize:
                        this.picShow.SizeMode = PictureBoxSizeMode.AutoSize;
                        this.picShow.Image = imgShow;
                        break;
                    case ImageShowStyle.MobileSize:
                        this.picShow.SizeMode = PictureBoxSizeMode.AutoSize;
                        this.picShow.Image = imgFactShow;
                        this.CenterPannel();

                        break;
                }
            }
            else
            {
                // With no image the picture box is cleared and then centred at its current size.
                this.picShow.Image = null;
            }

            this.CenterPannel();
        }

        private void CenterPannel()
        {
            // The picture box's own size is used unless the source image is smaller on that axis.
            int width = this.picShow.Width;
            int height = this.picShow.Height;
            if (this.imgShow != null)
            {
                if (imgShow.Width < width)
                {
                    width = imgShow.Width;
                }
                if (imgShow.Height < height)
                {
                    height = imgShow.Height;
                }
            }

            // An image larger than the panel gets a negative offset, e.g. 400 wide in a 240 panel
            // gives X = -80. GetCutImage later reads such offsets as the pan position.
            int intX = (this.pnlTop.Width - width) / 2;
            int intY = (this.pnlTop.Height - height) / 2;
            this.picShow.Location = new Point(intX, intY);
        }

        private Image ScaleByPercent(Image imgPhoto, float Percent)
        {
            int sourWidth = imgPhoto.Width;
            int sourHeight = imgPhoto.Height;
            int sourX = 0;
            int sourY = 0;
            int destX = 0;
            int destY = 0;

            // Sizes are truncated, e.g. 333 × 0.5 gives 166. A result of zero on either axis makes
            // the Bitmap constructor throw.
            int destWidth = (int)(sourWidth * Percent);
            int destHeight = (int)(sourHeight * Percent);
            // A 24-bit format has no alpha channel, so any transparency in the source is lost.
            Bitmap bmPhoto = new Bitmap(destWidth, destHeight, PixelFormat.Format24bppRgb);//Format24bppRgb指定将使用某个像素格式，该格式以每个像素24位存储RGB值。
            // Copying the resolution keeps the new bitmap's DPI metadata the same as the source's.
            bmPhoto.SetResolution(imgPhoto.HorizontalResolution, imgPhoto.VerticalResolution);
            Graphics grPhoto = Graphics.FromImage(bmPhoto);
            grPhoto.InterpolationMode = InterpolationMode.HighQualityBicubic;//指定与高 System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear 相同的设置。将由抗锯齿执行立方插值法。如果缩小图片，将以另外的方式执行高质量的指数平均化方法。此设置产生高质量输出
            grPhoto.DrawImage(imgPhoto, new Rectangle(destX, destY, destWidth, destHeight), new Rectangle(sourX, sourY, sourWidth, sourHeight), GraphicsUnit.Pixel);
            grPhoto.Dispose();
            return bmPhoto;
        }

        private Image CutImage(int intX, int intY, int width, int height, Image imgPhoto)
        {
            int sourWidth = imgPhoto.Width;
            int sourHeight = imgPhoto.Height;
            // Shrinks the requested width so it does not run past the right edge. With a 300-wide
            // source, intX 100 and width 240, the sum 340 is not below 300, so the width becomes
            // 200.
            if (intX + width < sourWidth)
            {
                sourWidth = width;
            }
            else
            {
                sourWidth = sourWidth - intX;
            }
            if (intY + height < sourHeight)
            {
                sourHeight = height;
            }
            else
            {
                sourHeight = sourHeight - intY;
            }
            // A negative start is moved to 0 and the width reduced by the overhang. With intX -20
            // and width 240 on a 300-wide source the width becomes 220.
            if (intX < 0)
            {
                sourWidth = sourWidth + intX;
                intX = 0;
            }
            if (intY < 0)
            {
                sourHeight = sourHeight + intY;
                intY = 0;
            }

            Bitmap bmPhoto = new Bitmap(sourWidth, sourHeight, PixelFormat.Format24bppRgb);//Format24bppRgb指定将使用某个像素格式，该格式以每个像素24位存储RGB值。
            bmPhoto.SetResolution(imgPhoto.HorizontalResolution, imgPhoto.VerticalResolution);
            Graphics grPhoto = Graphics.FromImage(bmPhoto);
            grPhoto.InterpolationMode = InterpolationMode.HighQualityBicubic;//指定与高 System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear 相同的设置。将由抗锯齿执行立方插值法。如果缩小图片，将以另外的方式执行高质量的指数平均化方法。此设置产生高质量输出
            // The source and destination rectangles are the same size, so pixels are copied 1:1
            // with no scaling.
            grPhoto.DrawImage(imgPhoto, new Rectangle(0, 0, sourWidth, sourHeight), new Rectangle(intX, intY, sourWidth, sourHeight), GraphicsUnit.Pixel);
            grPhoto.Dispose();
            return bmPhoto;
        }
        #endregion

        #region Control Event
        private void picShow_MouseDown(object sender, MouseEventArgs e)
        {
            isDown = true;
            // The grab point is in picShow's own coordinates, so each later move applies only the
            // offset from that point.
            m_MousePoint = new Point(e.X, e.Y);
        }

        private void picShow_MouseEnter(object sender, EventArgs e)
        {
            // Sets the cursor on the whole user control, not only on the picture box.
            this.Cursor = Cursors.SizeAll;
        }

        private void picShow_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// pnlTop 为picShow的父容器
        /// </summary>
        private void picShow_MouseMove(object sender, MouseEventArgs e)
        {
            if (isDown)
            {
                //最终图片欲移动到的位置 
                Point oldPosition = this.picShow.Location;

                // The event coordinates are relative to the already moved picture box, so adding
                // their difference from the grab point gives the drag step.
                Point newPosition = new Point(this.picShow.Left + (e.X - m_MousePoint.X), this.picShow.Top + (e.Y - m_MousePoint.Y));
                Point bottomPosition = new Point(newPosition.X + picShow.Width, newPosition.Y + picShow.Height);
                // Moving left is refused once the left edge is at or past the margin and the right
                // edge would be inside it. For a 400-wide image in the 240 panel at X = -155,
                // moving to -165 puts the right edge at 235, so X stays.
                if (oldPosition.X > newPosition.X)
                {
                    if (newPosition.X <= this.boardWidth && bottomPosition.X <= pnlTop.Width - boardWidth)
                    {
                        newPosition.X = oldPosition.X;
                    }
                }
                else
                {
                    // Moving right is refused once the left edge is at or inside the margin and
                    // the right edge is at or past the far margin. This keeps a large image
                    // covering the panel and keeps a small one from leaving it.
                    if (newPosition.X >= this.boardWidth && bottomPosition.X >= pnlTop.Width - boardWidth)
                    {
                        newPosition.X = oldPosition.X;
                    }
                }


                if (oldPosition.Y > newPosition.Y)
                {
                    if (newPosition.Y <= this.boardWidth && bottomPosition.Y <= pnlTop.Height - boardWidth)
                    {
                        newPosition.Y = oldPosition.Y;
                    }
                }
                else
                {
                    if (newPosition.Y >= this.boardWidth && bottomPosition.Y >= pnlTop.Height - boardWidth)
                    {
                        newPosition.Y = oldPosition.Y;
                    }
                }
                this.picShow.Location = newPosition;
                this.picShow.Refresh();
                // Refresh and DoEvents repaint the picture box during the drag, before the next
                // move event arrives.
                Application.DoEvents();
            }
        }

        private void picShow_MouseUp(object sender, MouseEventArgs e)
        {
            isDown = false;
        }
        #endregion

        /// <summary>
        /// This one handler serves all three tabs. When several tabs report checked, real size wins
        /// over fit size, and fit size wins over mobile.
        /// </summary>
        private void tabMobile_CheckedChanged(object sender, EventArgs e)
        {
            if (this.tabFact.Checked)
            {
                this.ShowStyle = ImageShowStyle.RealSize;
            }
            else if (this.tabFitSize.Checked)
            {
                this.ShowStyle = ImageShowStyle.FitSize;
            }
            else if (this.tabMobile.Checked)
            {
                this.ShowStyle = ImageShowStyle.MobileSize;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the components container created by the designer before the base control
            // disposes its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Builds the layout: a 282×404 skinned background, pnlTop at (21, 30) sized 240×320
        /// holding picShow and the label, and three tabs along Y = 360 wired to one CheckedChanged
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.ndPanel1 = new PriviZo.Windows.Controls.ndPanel();
            this.tabFact = new SolvaVel.UILibrary.CustomControl.NDTabImageButton();
            this.tabFitSize = new SolvaVel.UILibrary.CustomControl.NDTabImageButton();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.picShow = new System.Windows.Forms.PictureBox();
            this.tabMobile = new SolvaVel.UILibrary.CustomControl.NDTabImageButton();
            this.ndPanel1.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShow)).BeginInit();
            this.SuspendLayout();
            // 
            // ndPanel1
            // 
            this.ndPanel1.Controls.Add(this.tabFact);
            this.ndPanel1.Controls.Add(this.tabFitSize);
            this.ndPanel1.Controls.Add(this.pnlTop);
            this.ndPanel1.Controls.Add(this.tabMobile);
            this.ndPanel1.Location = new System.Drawing.Point(0, 0);
            this.ndPanel1.Name = "ndPanel1";
            this.ndPanel1.ndBackgroundImage = global::SolvaVel.UILibrary.Properties.Resources.preview_backgroud;
            this.ndPanel1.ndSplit = "0,0,0,0";
            this.ndPanel1.Size = new System.Drawing.Size(282, 404);
            this.ndPanel1.SizeMode = PriviZo.Windows.Controls.ndPanel.ndSizeMode.Stretch;
            this.ndPanel1.TabIndex = 3;
            // 
            // tabFact
            // 
            this.tabFact.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tabFact.Checked = false;
            this.tabFact.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tabFact.ForeColor = System.Drawing.Color.FromArgb(36, 65, 86);
            this.tabFact.Location = new System.Drawing.Point(189, 360);
            this.tabFact.Name = "tabFact";
            this.tabFact.OnCheckTitleColor = System.Drawing.Color.FromArgb(36, 65, 86);
            this.tabFact.OnUnCheckTitleColor = System.Drawing.Color.White;
            this.tabFact.Size = new System.Drawing.Size(70, 30);
            this.tabFact.SkinBackImage = null;
            this.tabFact.SkinCheckedImage = global::SolvaVel.UILibrary.Properties.Resources.Item_Selected;
            this.tabFact.SkinMouseDownImage = global::SolvaVel.UILibrary.Properties.Resources.Item_Selected;
            this.tabFact.SkinMouseHoverImage = null;
            this.tabFact.TabIndex = 101;
            this.tabFact.Tag = "plSoftwareApp";
            this.tabFact.TitleText = "#实际尺寸";
            this.tabFact.TitleTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tabFact.CheckedChanged += new System.EventHandler(this.tabMobile_CheckedChanged);
            // 
            // tabFitSize
            // 
            this.tabFitSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tabFitSize.Checked = false;
            this.tabFitSize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tabFitSize.ForeColor = System.Drawing.Color.FromArgb(36, 65, 86);
            this.tabFitSize.Location = new System.Drawing.Point(105, 360);
            this.tabFitSize.Name = "tabFitSize";
            this.tabFitSize.OnCheckTitleColor = System.Drawing.Color.FromArgb(36, 65, 86);
            this.tabFitSize.OnUnCheckTitleColor = System.Drawing.Color.White;
            this.tabFitSize.Size = new System.Drawing.Size(70, 30);
            this.tabFitSize.SkinBackImage = null;
            this.tabFitSize.SkinCheckedImage = global::SolvaVel.UILibrary.Properties.Resources.Item_Selected;
            this.tabFitSize.SkinMouseDownImage = global::SolvaVel.UILibrary.Properties.Resources.Item_Selected;
            this.tabFitSize.SkinMouseHoverImage = null;
            this.tabFitSize.TabIndex = 100;
            this.tabFitSize.Tag = "plSoftwareApp";
            this.tabFitSize.TitleText = "#适合尺寸";
            this.tabFitSize.TitleTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tabFitSize.CheckedChanged += new System.EventHandler(this.tabMobile_CheckedChanged);
            // 
            // pnlTop
            // 
            this.pnlTop.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(102, 132, 136);
            this.pnlTop.Controls.Add(this.lblInfo);
            this.pnlTop.Controls.Add(this.picShow);
            this.pnlTop.Location = new System.Drawing.Point(21, 30);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(240, 320);
            this.pnlTop.TabIndex = 2;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblInfo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInfo.ForeColor = System.Drawing.Color.White;
            this.lblInfo.Location = new System.Drawing.Point(107, 217);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(63, 14);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "No Image";
            this.lblInfo.Visible = false;
            // 
            // picShow
            // 
            this.picShow.Location = new System.Drawing.Point(0, 51);
            this.picShow.Name = "picShow";
            this.picShow.Size = new System.Drawing.Size(277, 180);
            this.picShow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picShow.TabIndex = 0;
            this.picShow.TabStop = false;
            this.picShow.MouseLeave += new System.EventHandler(this.picShow_MouseLeave);
            this.picShow.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picShow_MouseMove);
            this.picShow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picShow_MouseDown);
            this.picShow.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picShow_MouseUp);
            this.picShow.MouseEnter += new System.EventHandler(this.picShow_MouseEnter);
            // 
            // tabMobile
            // 
            this.tabMobile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMobile.Checked = false;
            this.tabMobile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tabMobile.ForeColor = System.Drawing.Color.FromArgb(36, 65, 86);
            this.tabMobile.Location = new System.Drawing.Point(21, 360);
            this.tabMobile.Name = "tabMobile";
            this.tabMobile.OnCheckTitleColor = System.Drawing.Color.FromArgb(36, 65, 86);
            this.tabMobile.OnUnCheckTitleColor = System.Drawing.Color.White;
            this.tabMobile.Size = new System.Drawing.Size(70, 30);
            this.tabMobile.SkinBackImage = null;
            this.tabMobile.SkinCheckedImage = global::SolvaVel.UILibrary.Properties.Resources.Item_Selected;
            this.tabMobile.SkinMouseDownImage = global::SolvaVel.UILibrary.Properties.Resources.Item_Selected;
            this.tabMobile.SkinMouseHoverImage = null;
            this.tabMobile.TabIndex = 99;
            this.tabMobile.Tag = "plSoftwareApp";
            this.tabMobile.TitleText = "#手机效果";
            this.tabMobile.TitleTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tabMobile.CheckedChanged += new System.EventHandler(this.tabMobile_CheckedChanged);
            // 
            // ndMobileShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ndPanel1);
            this.Name = "ndMobileShow";
            this.Size = new System.Drawing.Size(282, 404);
            this.ndPanel1.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShow)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

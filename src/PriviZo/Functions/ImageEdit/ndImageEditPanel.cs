/*
 * Shows a picture inside a user control and lets the user zoom, turn, flip, pan and crop it,
 * reporting each change to listeners through the backInfo event. The displayed picture imgShow is
 * built from imgOrigin at the current percent and drawn at imgLocateX/imgLocateY. A crop is cut
 * from imgShow and then replaces imgOrigin. Cropping runs through EditState: BeginCut waits for a
 * press, dragging out a frame is DragCut, and release gives Cutting, where hovering picks an edge,
 * a corner or the inside, and dragging resizes or moves the frame. The mouse handlers share
 * mouseState, locateState, locateLine and notMovePoint, so a hover must come before a press for
 * resizing to work.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PriviZo.Functions.ImageEdit
{
    public partial class ndImageEditPanel : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Signature of the backInfo event: info tells what changed, and data carries the new
        /// percent for PersentChange and is null for the other kinds raised here.
        /// </summary>
        public delegate void BackInfoEventHandler(object sender, BackInfo info, object data);

        /// <summary>
        /// Whether a mouse button is held over the control; MouseDown and MouseUp set it, and
        /// MouseMove and setCursors read it.
        /// </summary>
        public enum MouseState
        {
            Down,
            Up
        }

        /// <summary>
        /// Which part of the crop frame the pointer rests over while EditState is Cutting: one of
        /// the four edges, one of the four corners, Full for the inside, or None for elsewhere.
        /// MouseMove sets it and MouseDown turns it into locateLine.
        /// </summary>
        public enum LocatesState
        {
            Easet,
            West,
            North,
            Sourth,
            ES,
            EN,
            WN,
            WS,
            Full,
            None
        }


        /// <summary>
        /// Picture as last set or edited; rotations, flips and Cut replace it, and ImgFact hands it
        /// back.
        /// </summary>
        private System.Drawing.Image imgOrigin;
        /// <summary>
        /// Display scale in percent of imgOrigin; 100 means actual size.
        /// </summary>
        private int persent = 100;
        /// <summary>
        /// Raw crop corners in client pixels. They are not kept ordered: X1 can be right of X2
        /// after a drag toward the upper left, so readers go through CutLeft, CutRight, CutTop,
        /// CutBottom or RectCut.
        /// </summary>
        private int cutY1 = 10;
        private int cutX1 = 10;
        private int cutX2 = 50;
        private int cutY2 = 50;
        /// <summary>
        /// Whether DrawCurve paints the rulers.
        /// </summary>
        private bool blCurveVisible = true;
        private MouseState mouseState = MouseState.Up;
        private LocatesState locateState = LocatesState.None;
        /// <summary>
        /// Margin in pixels, used both as the ruler offset and as the slack the picture may keep
        /// from the client edges while panning.
        /// </summary>
        private int boardWidth = 10;

        /// <summary>
        /// Pointer position relative to the picture origin at the press, used as the grab offset
        /// while panning.
        /// </summary>
        private System.Drawing.Point mouseDownPoint = new System.Drawing.Point(0,0);

        /// <summary>
        /// Crop workflow state. None allows panning, BeginCut waits for the first corner, DragCut
        /// draws the frame, and Cutting edits it.
        /// </summary>
        private EditState editState;
        /// <summary>
        /// True while cropping keeps the aspect of cutSize; Cut may then also scale the result to
        /// cutSize.
        /// </summary>
        private bool isCutByPersent = false;
        /// <summary>
        /// Aspect ratio and output size for fixed cropping, set through CutFixSize.
        /// </summary>
        private System.Drawing.Size cutSize = new System.Drawing.Size(10,10);
        /// <summary>
        /// Scaled copy of imgOrigin that is drawn and cut from; it is assigned only through
        /// ImgShowSet, so listeners hear ImgSizeChange each time.
        /// </summary>
        private System.Drawing.Image imgShow;
        /// <summary>
        /// Top-left corner of imgShow in client pixels; negative when the picture is larger than
        /// the control.
        /// </summary>
        private int imgLocateX;
        private int imgLocateY;

        /// <summary>
        /// Bit mask of which raw crop coordinates follow the pointer during a drag: 1 is cutX1, 2
        /// cutX2, 4 cutY1, 8 cutY2, and 15 moves all four at once. For example, a press on the
        /// bottom-right corner with cutX1 &lt; cutX2 and cutY1 &lt; cutY2 gives 2 + 8 = 10.
        /// </summary>
        private int locateLine;
        /// <summary>
        /// Offsets from the pointer to the two raw corners at the press, so moving the whole frame
        /// keeps its size.
        /// </summary>
        private System.Drawing.Point cutDownX1Y1 = new System.Drawing.Point(0, 0);
        private System.Drawing.Point cutDownX2Y2 = new System.Drawing.Point(0, 0);
        /// <summary>
        /// Corner of the crop frame that stays put while resizing. Hovering and the public Cut*
        /// setters set it, and handWidthOrHeght reads it to decide which side to move.
        /// </summary>
        private System.Drawing.Point notMovePoint = new System.Drawing.Point(10, 10);

        /// <summary>
        /// Text drawn under the crop frame, followed by the two captions drawn above it for fixed
        /// and free cropping.
        /// </summary>
        private string strCutTip = string.Empty;
        private string strTopTipCutByPersent = "按比例裁剪";
        private string strTopTipCutFree = "自由裁剪";

        /// <summary>
        /// Cursors for hovering, for a held button when not cropping, and for any crop state; the
        /// public Cursor* setters replace them.
        /// </summary>
        private System.Windows.Forms.Cursor cursorEnter = Cursors.Hand;
        private System.Windows.Forms.Cursor cursorDown = Cursors.NoMoveVert;
        private System.Windows.Forms.Cursor cursorCut = Cursors.Cross;

        /// <summary>
        /// Backing delegate for backInfo; every raise site checks it for null first.
        /// </summary>
        private event BackInfoEventHandler ch;
        //事件调用列表
        public event BackInfoEventHandler backInfo
        {
            // Combine and Remove maintain the invocation list; removing a handler that was never
            // added leaves the list unchanged.
            add
            {
                ch = (BackInfoEventHandler)Delegate.Combine(ch, value);
            }
            remove
            {
                ch = (BackInfoEventHandler)Delegate.Remove(ch, value);
            }
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        public ndImageEditPanel()
        {
            InitializeComponent();

            // All painting happens in OnPaint into a back buffer, so the frequent redraws from
            // dragging and from the timer do not flicker.
            SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint |
                System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer |
                System.Windows.Forms.ControlStyles.UserPaint, true);

            // Enabling and then stopping leaves the timer idle; DrawCut starts it whenever a crop
            // frame is painted.
            timer1.Enabled = true;
            timer1.Stop();

        }

        //获得图片大小
        private int ImgWidth
        {
            get
            {
                // Zero when no picture is set, so InitLocate can still centre a zero-size picture.
                if (imgShow != null)
                    return imgShow.Width;
                return 0;
            }
        }

        private int ImgHeight
        {
            get
            {
                if (imgShow != null)
                    return imgShow.Height;
                return 0;
            }
        }


        //获得控件大小
        private int ClientWidth
        {
            get
            {
                return this.ClientSize.Width;
            }
        }

        private int ClientHeight
        {
            get
            {
                return this.ClientSize.Height;
            }
        }

        //获取绘图的内容
        private System.Drawing.Rectangle RectDraw
        {
            get
            {
                // Source rectangle covering the whole of imgShow; it needs a picture, since it
                // reads imgShow.Size.
                return new System.Drawing.Rectangle(new System.Drawing.Point(0, 0), imgShow.Size);
            }
        }
        //获取定位的内容
        private System.Drawing.Rectangle RectLocate
        {
            get
            {
                // Where imgShow sits in client pixels; this too needs a picture.
                return new System.Drawing.Rectangle(new System.Drawing.Point(imgLocateX, imgLocateY), imgShow.Size);
            }
        }
        //对于裁剪的部分
        private System.Drawing.Rectangle RectCut
        {
            get
            {
                // Normalised crop frame; its width and height are never negative, whichever way
                // the raw corners lie.
                return new System.Drawing.Rectangle(CutLeft, CutTop, CutRight - CutLeft, CutBottom - CutTop);
            }
        }


        private void InitLocate()
        {
            // Centres the picture. For example, a 1000 by 500 picture in an 800 by 600 control
            // goes to (-100, 50).
            imgLocateX = (ClientWidth - ImgWidth) / 2;
            imgLocateY = (ClientHeight - ImgHeight) / 2;
        }

        private void InitCut(System.Drawing.Size cutsize)
        {
            // Centres a frame of the given size through the raising setters, so listeners get four
            // CutValueChange events. For example, 100 by 50 in a 400 by 300 control gives corners
            // (150, 125) and (250, 175). The second pair reads the fields just written.
            CutX1 = (ClientWidth - cutsize.Width) / 2;
            CutY1 = (ClientHeight - cutsize.Height) / 2;
            CutX2 = cutX1 + cutsize.Width;
            CutY2 = cutY1 + cutsize.Height;
        }

        private void InitImage()
        {
            // Rebuilds the displayed picture from imgOrigin at the current percent through
            // ImageManage.
            ImgShowSet = ImageManage.ScaleByPercent(imgOrigin, persent);
        }


        private LocatesState LocatesCursor
        {
            set
            {
                // Stores the state first, so that setCursors, reached for None, no longer sees a
                // hovered frame part and does not return early.
                locateState = value;
                switch (locateState)
                {
                    case LocatesState.Easet:
                        Cursor = Cursors.SizeWE;
                        break;
                    case LocatesState.ES:
                        Cursor = Cursors.SizeNWSE;
                        break;
                    case LocatesState.EN:
                        Cursor = Cursors.SizeNESW;
                        break;
                    case LocatesState.Full:
                        Cursor = Cursors.SizeAll;
                        break;
                    case LocatesState.North:
                        Cursor = Cursors.SizeNS;
                        break;
                    case LocatesState.None:
                        setCursors();
                        break;
                    case LocatesState.Sourth:
                        Cursor = Cursors.SizeNS;
                        break;
                    case LocatesState.West:
                        Cursor = Cursors.SizeWE;
                        break;
                    case LocatesState.WN:
                        Cursor = Cursors.SizeNWSE;
                        break;
                    case LocatesState.WS:
                        Cursor = Cursors.SizeNESW;
                        break;
                }
            }
        }

        //-------------对裁剪定位后的处理 -------------
        //定位左边
        public int CutLeft
        {
            get
            {
                if (cutX1 > cutX2)
                    return cutX2;
                return cutX1;
            }
            set
            {
                // Writes whichever raw X currently holds the left side, pins the top-right corner
                // as notMovePoint, and in fixed-aspect mode lets handleBackSetCut recompute the
                // height from the new width. The X write goes to the field, so it raises no
                // CutValueChange itself.
                if (cutX1 > cutX2)
                    cutX2 = value;
                else
                    cutX1 = value;
                notMovePoint.X = CutRight;
                notMovePoint.Y = CutTop;

                handleBackSetCut(true);
                Invalidate();
            }
        }
        //定位右边
        public int CutRight
        {
            get
            {
                if (cutX1 > cutX2)
                    return cutX1;
                return cutX2;
            }
            set
            {
                // When the raw X values are equal, cutX1 is written; the top-left corner is
                // pinned.
                if (cutX1 < cutX2)
                    cutX2 = value;
                else
                    cutX1 = value;
                notMovePoint.X = CutLeft;
                notMovePoint.Y = CutTop;

                handleBackSetCut(true);
                Invalidate();
            }
        }
        //定位上边
        public int CutTop
        {
            get
            {
                if (cutY1 > cutY2)
                    return cutY2;
                return cutY1;
            }
            set
            {
                // Pins the bottom-left corner; in fixed-aspect mode the width is recomputed from
                // the new height.
                if (cutY1 > cutY2)
                    cutY2 = value;
                else
                    cutY1 = value;
                notMovePoint.X = CutLeft;
                notMovePoint.Y = CutBottom;

                handleBackSetCut(false);
                Invalidate();
            }
        }
        //定位下边
        public int CutBottom
        {
            get
            {
                if (cutY1 > cutY2)
                    return cutY1;
                return cutY2;
            }
            set
            {
                // Pins the top-left corner; in fixed-aspect mode the width follows the height.
                if (cutY1 < cutY2)
                    cutY2 = value;
                else
                    cutY1 = value;
                notMovePoint.X = CutLeft;
                notMovePoint.Y = CutTop;
                handleBackSetCut(false);
                Invalidate();
            }
        }

        /// <summary>
        /// Write-only setters for the raw corners. Each write raises CutValueChange, so the mouse
        /// handlers notify listeners on every step of a drag.
        /// </summary>
        private int CutY1
        {
            set
            {
                cutY1 = value;
                if (ch != null)
                    ch(this, BackInfo.CutValueChange, null);
            }
        }

        private int CutY2
        {
            set
            {
                cutY2 = value;
                if (ch != null)
                    ch(this, BackInfo.CutValueChange, null);
            }
        }

        private int CutX1
        {
            set
            {
                cutX1 = value;
                if (ch != null)
                    ch(this, BackInfo.CutValueChange, null);
            }
        }

        private int CutX2
        {
            set
            {
                cutX2 = value;
                if (ch != null)
                    ch(this, BackInfo.CutValueChange, null);
            }
        }


        //返回准备设定的图片
        /// <summary>
        /// 设置的原始图像
        /// </summary>
        public System.Drawing.Image ImgOrigin
        {
            get
            {
                return imgOrigin;
            }
            set
            {
                // imgShow starts as the same object as imgOrigin at full size, and persent is
                // reset to 100 to match.
                imgOrigin = value;
                // ImgShowSet raises ImgSizeChange before PersentChange. The picture is centred,
                // but the crop frame is left where it was.
                ImgShowSet = value;
                persent = 100;
                if (ch != null)
                    ch(this, BackInfo.PersentChange, persent);
                InitLocate();
                Invalidate();
            }
        }

        /// <summary>
        /// 返回剪切好后的图像
        /// </summary>
        public System.Drawing.Image ImgFact
        {
            get
            {
                // Returns the same object as ImgOrigin; it holds the edited result because Cut,
                // rotations and flips replace imgOrigin.
                return imgOrigin;
            }
        }
        // 用来进行缩放的操作
        private System.Drawing.Image ImgShowSet
        {
            set
            {
                imgShow = value;
                if (ch != null)
                    ch(this, BackInfo.ImgSizeChange, null);
            }
        }

        /// <summary>
        /// 设置编辑状态
        /// </summary>
        public EditState ImgEditState
        {
            get
            {
                return editState;
            }
            set
            {
                // Leaving Cutting drops fixed-aspect mode, so a later crop starts free unless
                // CutFixSize is set again. Transitions made inside this control assign editState
                // directly and do not pass through here.
                if (value != editState)
                {
                    editState = value;
                    if (editState != EditState.Cutting)
                        isCutByPersent = false;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// 鼠标在可剪切区域悬停
        /// </summary>
        public System.Windows.Forms.Cursor CursorEnter
        {
            set
            {
                // Takes effect at the next setCursors call, not immediately.
                cursorEnter = value;
            }
        }
        /// <summary>
        /// 鼠标按下动作
        /// </summary>
        public System.Windows.Forms.Cursor CursorDown
        {
            set
            {
                cursorDown = value;
            }
        }
        /// <summary>
        /// 剪裁的区域
        /// </summary>
        public System.Windows.Forms.Cursor CursorCut
        {
            set
            {
                cursorCut = value;
            }
        }
        //剪切一定比例的图片
        /// <summary>
        /// 定比例剪切
        /// </summary>
        public System.Drawing.Size CutFixSize
        {
            set
            {
                // Turns on fixed-aspect cropping: centres a frame of exactly this size and goes
                // straight to Cutting, assigning editState directly rather than through
                // ImgEditState. The size is also the pixel size that a fully covered crop is
                // scaled to.
                isCutByPersent = true;
                cutSize = value;
                InitCut(value);
                editState = EditState.Cutting;
                Invalidate();
            }
        }

        //缩放比例
        /// <summary>
        /// 设置图像的缩放比例
        /// </summary>
        public int ZoonPersent
        {
            get
            {
                return this.persent;
            }
            set
            {
                // Ignored without a picture or when the percent is unchanged. The requested value
                // passes through ImageManage.getFitPercent, which may replace it; PersentChange is
                // raised only when the result differs from the request, so a caller hears back
                // only when its value was altered.
                if (imgOrigin != null && persent != value)
                {
                    this.persent = value;
                    persent = ImageManage.getFitPercent(imgOrigin, persent);
                    if (persent != value && ch != null)
                        ch(this, BackInfo.PersentChange, persent);
                    // Scaling starts from imgOrigin rather than from the current imgShow, and the
                    // picture is then recentred.
                    ImgShowSet = ImageManage.ScaleByPercent(imgOrigin, persent);
                    this.InitLocate();
                    this.Invalidate();

                }
            }
        }
        //曲线标尺是否有效
        /// <summary>
        /// 标尺坐标是否可见
        /// </summary>
        public bool CurveVisible
        {
            get
            {
                return blCurveVisible;
            }
            set
            {
                if (value != blCurveVisible)
                {
                    blCurveVisible = value;
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// 剪切的文字
        /// </summary>
        public string CutText
        {
            set
            {
                // Sets the caption of the context menu's cut item.
                this.tsmiCut.Text = value;
            }
        }

        /// <summary>
        /// 右键取消菜单文字
        /// </summary>
        public string CannelText
        {
            set
            {
                this.tsmiCancel.Text = value;
            }
        }

        /// <summary>
        /// 设置剪切说明
        /// </summary>
        public string CutTip
        {
            set
            {
                strCutTip = value;
            }
        }
        /// <summary>
        /// 按比例裁剪
        /// </summary>
        public string TopTipCutByPersent
        {
            set
            {
                strTopTipCutByPersent = value;
            }
        }
        /// <summary>
        /// 自由裁剪
        /// </summary>
        public string TopTipCutFree
        {
            set
            {
                strTopTipCutFree = value;
            }
        }

        /// <summary>
        /// A turned copy of the picture: libgdiplus fails to turn a picture in place once it has
        /// been drawn, and flips nothing on a copy made by drawing it (new Bitmap(image)); a Clone turns.
        /// </summary>
        private static System.Drawing.Image Turned(System.Drawing.Image image, System.Drawing.RotateFlipType type)
        {
            // The cast needs imgOrigin to be a Bitmap; the clone is made as 32-bit ARGB whatever
            // the source format was.
            System.Drawing.Bitmap copy = ((System.Drawing.Bitmap)image).Clone(new System.Drawing.Rectangle(System.Drawing.Point.Empty, image.Size), System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            copy.RotateFlip(type);
            return copy;
        }

        //向右旋转
        public void RotateRight()
        {
            // Rotations and flips turn a copy of imgOrigin (see Turned; the caller's picture stays
            // as given) and rebuild imgShow at the current percent, so they need an image.
            imgOrigin = Turned(imgOrigin, System.Drawing.RotateFlipType.Rotate90FlipNone);
            // Keeps the current percent; the crop frame is not adjusted to the turned picture.
            InitImage();
            InitLocate();
            this.Invalidate();
        }
        //向左旋转
        public void RotateLeft()
        {
            imgOrigin = Turned(imgOrigin, System.Drawing.RotateFlipType.Rotate270FlipNone);
            InitImage();
            InitLocate();
            this.Invalidate();
        }
        //沿水平方向翻转
        public void FlipX()
        {
            imgOrigin = Turned(imgOrigin, System.Drawing.RotateFlipType.RotateNoneFlipX);
            InitImage();
            InitLocate();
            this.Invalidate();
        }
        //沿垂直方向翻转
        public void FlipY()
        {
            // Rotate180FlipX is the same turn as RotateNoneFlipY, a vertical flip.
            imgOrigin = Turned(imgOrigin, System.Drawing.RotateFlipType.Rotate180FlipX);
            InitImage();
            InitLocate();
            this.Invalidate();
        }

        //进行剪切的操作
        /// <summary>
        /// 对进行裁剪
        /// </summary>
        public bool Cut()
        {
            // Only a frame that is being edited can be cut; in every other state the method ends
            // with CutError.
            if (editState == EditState.Cutting)
            {
                // Clips the frame to the picture in client pixels; rectangles that do not overlap
                // give Rectangle.Empty, whose zero size fails the test below.
                System.Drawing.Rectangle rect = System.Drawing.Rectangle.Intersect(RectCut, RectLocate);
                if (rect.Width != 0 && rect.Height != 0)
                {
                    // Moves the clip into picture pixels. For example, with the picture at (50,
                    // 40) and the frame at (30, 20, 100, 80), the clip is (50, 40, 80, 60), which
                    // becomes (0, 0, 80, 60).
                    rect = new System.Drawing.Rectangle(rect.X - imgLocateX, rect.Y - imgLocateY, rect.Width, rect.Height);
                    // Cuts from imgShow, so the result has the pixels shown at the current zoom,
                    // not those of the full-size original.
                    imgOrigin = ImageManage.CutImage(rect.X, rect.Y, rect.Width, rect.Height, imgShow);
                    // Scaling to cutSize happens only when the frame lay wholly on the picture. In
                    // the example above the width 80 differs from 100, so that clipped crop keeps
                    // its clipped size.
                    if (isCutByPersent)
                        if (rect.Width == RectCut.Width)
                            if (rect.Height == RectCut.Height)
                                imgOrigin = ImageManage.ScaleByFixSize(imgOrigin, cutSize);
                    // The cut picture becomes the new original at 100 percent.
                    persent = 100;
                    InitImage();
                    InitLocate();
                    Invalidate();
                    // CutFinish is raised before PersentChange.
                    if (ch != null)
                        ch(this, BackInfo.CutFinish, null);
                    if (ch != null)
                        ch(this, BackInfo.PersentChange, 100);

                    // Returns to waiting for a new frame; in fixed-aspect mode CutFixSize at once
                    // puts a fresh centred frame back into Cutting.
                    editState = EditState.BeginCut;

                    if (isCutByPersent)
                        CutFixSize = cutSize;
                    return true;
                }
            }
            if (ch != null)
                ch(this, BackInfo.CutError, null);
            return false;
        }

        /// <summary>
        /// 适应窗口大小
        /// </summary>
        public void FitToClientSize()
        {
            if (imgOrigin == null)
                return;
            int clientheight = ClientHeight;
            int clientwidth = ClientWidth;
            if (imgOrigin.Height > clientheight || imgOrigin.Width > clientwidth)
            {
                // Percent per axis that fits the control, raised to 5 on both axes if either falls
                // below 5. For example, 2000 by 1000 in 800 by 600 gives 40 across and 60 down,
                // and the smaller value, 40, is used.
                int perHeight = (int)(clientheight * 100f / imgOrigin.Height);
                int perWidth = (int)(clientwidth * 100f / imgOrigin.Width);
                if (perHeight < 5 || perWidth < 5)
                {
                    perHeight = 5;
                    perWidth = 5;
                }
                ZoonPersent = perHeight < perWidth ? perHeight : perWidth;
            }
            else
                ZoonPersent = 100;
            // Raised even when ZoonPersent ignored an unchanged value, so listeners get the final
            // percent either way.
            if (ch != null)
                ch(this, BackInfo.PersentChange, persent);
        }

        /// <summary>
        /// 按实际大小显示
        /// </summary>
        public void RealSize()
        {
            // Shows a clone of imgOrigin at full size and needs a picture, since it calls Clone on
            // ImgOrigin. Unlike ZoonPersent, it does not consult getFitPercent.
            ImgShowSet = (System.Drawing.Image)ImgOrigin.Clone();
            InitLocate();
            persent = 100;
            if (ch != null)
                ch(this, BackInfo.PersentChange, persent);

            Invalidate();
        }

        //绘图
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The timer is stopped on every paint and restarted only by DrawCut, so it ticks only
            // while a crop frame is on screen.
            timer1.Stop();
            System.Drawing.Graphics g = e.Graphics;
            DrawImgShow(g);
            // The frame is drawn both while being dragged out and while being edited, over the
            // picture and under the rulers.
            if (editState == EditState.Cutting || editState == EditState.DragCut)
                DrawCut(g);
            if (blCurveVisible)
                DrawCurve(g);
        }
        //绘制图像
        private void DrawImgShow(System.Drawing.Graphics g)
        {
            if (imgShow != null)
                g.DrawImage(imgShow, RectLocate, RectDraw, System.Drawing.GraphicsUnit.Pixel);
        }

        private void DrawCut(System.Drawing.Graphics g)
        {
            System.Drawing.Rectangle rect_cut = RectCut;
            //进行裁剪的时候的在图像上面的处理
            System.Drawing.Brush semitransbrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(180, 142, 153, 162));
            // Shades outside the frame in four bands: full-width strips above and below, and left
            // and right strips only as tall as the frame, so no area is shaded twice.
            if (rect_cut.Y > 0)
                g.FillRectangle(semitransbrush, new System.Drawing.Rectangle(0, 0, ClientWidth, rect_cut.Y));
            if (rect_cut.Y + rect_cut.Height < ClientHeight)
                g.FillRectangle(semitransbrush, new System.Drawing.Rectangle(0, rect_cut.Y + rect_cut.Height, ClientWidth, ClientHeight - rect_cut.Y - rect_cut.Height));
            if (rect_cut.X > 0)
                g.FillRectangle(semitransbrush, new System.Drawing.Rectangle(0, rect_cut.Y, rect_cut.X, rect_cut.Height));
            if (rect_cut.X + rect_cut.Width < ClientWidth)
                g.FillRectangle(semitransbrush, new System.Drawing.Rectangle(rect_cut.X + rect_cut.Width, rect_cut.Y, ClientWidth - rect_cut.X - rect_cut.Width, rect_cut.Height));
            semitransbrush.Dispose();

            // The caption, 13 pixels above the frame, shows its size, for example "200*150",
            // followed by the free or fixed-aspect caption; the fixed one adds the values of
            // cutSize.
            g.DrawString(rect_cut.Width.ToString() + "*" + rect_cut.Height.ToString() + "   " + (isCutByPersent ? strTopTipCutByPersent + string.Format("({0},{1})", cutSize.Width, cutSize.Height) : strTopTipCutFree), new System.Drawing.Font("宋体", 9),
                System.Drawing.Brushes.White, new System.Drawing.PointF(CutLeft, CutTop - 13));
            g.DrawString(strCutTip, new System.Drawing.Font("宋体", 9),
              System.Drawing.Brushes.White, new System.Drawing.PointF(CutLeft, CutBottom + 13));

            // Draws a solid white outline with a black dash pattern of 4 on, 4 off over it;
            // shifting DashOffset on each tick makes the dashes march.
            System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.FromArgb(230, 0, 0, 0));
            p.DashCap = System.Drawing.Drawing2D.DashCap.Round;
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            p.DashPattern = new float[] { 4, 4 };
            p.DashOffset = offset;
            g.DrawRectangle(System.Drawing.Pens.White, rect_cut);
            g.DrawRectangle(p, rect_cut);
            p.Dispose();
            timer1.Start();

        }
        /// <summary>
        /// Dash phase; it cycles from 0 to 7, matching the 8-pixel length of the dash pattern.
        /// </summary>
        private int offset = 0;
        private void timer1_Tick(object sender, EventArgs e)
        {
            offset = (offset + 1) % 8;
            // Repaints only the frame's area, 2 pixels wider and taller so the outline's right and
            // bottom strokes are included; OnPaint then stops the timer and DrawCut restarts it.
            Invalidate(new System.Drawing.Rectangle(RectCut.X, RectCut.Y, RectCut.Width + 2, RectCut.Height + 2));
        }

        private void DrawCurve(System.Drawing.Graphics g)
        {
            //横标尺
            int i = 10;
            // Top ruler: ticks every 10 pixels starting at 10, each drawn boardWidth pixels to the
            // right of its value. Ticks are 2 pixels long, 4 at odd multiples of 50, and 6 with a
            // number at multiples of 100; for example, the label 100 sits at x = 110.
            System.Drawing.Pen p = System.Drawing.Pens.Black;
            System.Drawing.Brush b = System.Drawing.Brushes.Black;
            g.DrawString("0", new System.Drawing.Font("宋体", 9), b, new System.Drawing.PointF(i, i));
            g.DrawLine(p, boardWidth, 0, boardWidth, 6);
            while (i < ClientWidth)
            {
                if (i % 100 == 0)
                {
                    g.DrawLine(p, i + boardWidth, 0, i + boardWidth, 6);
                    g.DrawString(i.ToString(), new System.Drawing.Font("宋体", 9), b, new System.Drawing.PointF(i + boardWidth - 3, 7));
                }
                else if (i % 100 == 50)
                {
                    g.DrawLine(p, i + boardWidth, 0, i + boardWidth, 4);
                }
                else
                {
                    g.DrawLine(p, i + boardWidth, 0, i + boardWidth, 2);
                }
                i += 10;
            }

            // The left ruler is built the same way down the side.
            i = 10;
            //竖标尺
            g.DrawLine(p, 0, boardWidth, 6, boardWidth);
            while (i < ClientHeight)
            {
                if (i % 100 == 0)
                {
                    g.DrawLine(p, 0, i + boardWidth, 6, i + boardWidth);
                    g.DrawString(i.ToString(), new System.Drawing.Font("宋体", 9), b, new System.Drawing.PointF(7, i + boardWidth - 3));
                }
                else if (i % 100 == 50)
                {
                    g.DrawLine(p, 0, i + boardWidth, 4, i + boardWidth);
                }
                else
                {
                    g.DrawLine(p, 0, i + boardWidth, 2, i + boardWidth);
                }
                i += 10;
            }


        }

        //---------对于鼠标事件的处理-------
        private void ndImageEditPanel_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking inside the frame crops, just like the menu's cut item.
            if (LocatesState.Full == locateState)//双击可以剪切
                Cut();
        }

        private void ndImageEditPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // Takes focus and records the press before any branch reads mouseState.
            this.Focus();
            mouseState = MouseState.Down;
            setCursors();
            // The first press in BeginCut fixes one corner of the new frame; MouseMove drags the
            // other.
            if (editState == EditState.BeginCut)//开始剪切
            {
                CutX1 = e.X;
                CutY1 = e.Y;
            }
            else if (editState == EditState.Cutting && locateState != LocatesState.None)
            {
                //进行区域的剪切
                locateLine = 0;
                // Maps the hovered part to locateLine using the raw order. For Easet the right
                // side is cutX1 when cutX1 > cutX2, giving 1, and cutX2 otherwise, giving 2.
                // Corners add one X bit and one Y bit.
                switch (locateState)
                {
                    case LocatesState.Full:
                        locateLine = 15;
                        // Stores offsets to both raw corners so the frame can follow the pointer
                        // without changing size.
                        cutDownX1Y1 = new System.Drawing.Point(e.X - cutX1, e.Y - cutY1);
                        cutDownX2Y2 = new System.Drawing.Point(e.X - cutX2, e.Y - cutY2);
                        break;
                    case LocatesState.Easet:
                        locateLine = cutX1 > cutX2 ? 1 : 2;
                        break;
                    case LocatesState.West:
                        locateLine = cutX1 > cutX2 ? 2 : 1;
                        break;
                    case LocatesState.North:
                        locateLine = cutY1 > cutY2 ? 8 : 4;
                        break;
                    case LocatesState.Sourth:
                        locateLine = cutY1 > cutY2 ? 4 : 8;
                        break;
                    case LocatesState.EN:
                        locateLine += cutX1 > cutX2 ? 1 : 2;
                        locateLine += cutY1 > cutY2 ? 8 : 4;
                        break;
                    case LocatesState.WS:
                        locateLine += cutX1 > cutX2 ? 2 : 1;
                        locateLine += cutY1 > cutY2 ? 4 : 8;
                        break;
                    case LocatesState.ES:
                        locateLine += cutX1 > cutX2 ? 1 : 2;
                        locateLine += cutY1 > cutY2 ? 4 : 8;
                        break;
                    case LocatesState.WN:
                        locateLine += cutX1 > cutX2 ? 2 : 1;
                        locateLine += cutY1 > cutY2 ? 8 : 4;
                        break;
                }
            }
            else
            {
                //标记移动开始点
                mouseDownPoint = new System.Drawing.Point(e.X - imgLocateX, e.Y - imgLocateY);
            }

            //是否显示右键菜单
            if (e.Button == System.Windows.Forms.MouseButtons.Right && locateState == LocatesState.Full && editState == EditState.Cutting)
            {
                // The context menu opens only for a right press inside a frame in Cutting, 2
                // pixels away from the pointer.
                cmStripCut.Show(this, e.X + 2, e.Y + 2);
            }

        }

        private void ndImageEditPanel_MouseMove(object sender, MouseEventArgs e)
        {
            //主要需要监测是否在移动
            if (mouseState == MouseState.Down && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Rubber-band stage: the free corner follows the pointer, snapped to the picture's
                // edges, and the first move switches BeginCut to DragCut.
                if (editState == EditState.DragCut || editState == EditState.BeginCut)
                {
                    CutX2 = locateImgBorder(e.X, true);
                    CutY2 = locateImgBorder(e.Y, false);
                    editState = EditState.DragCut;
                    Invalidate();
                }
            }

            // Hit test while no button is held: corners first, within a 9 by 9 box, then edges
            // within 3 pixels, each edge test comparing one coordinate only. Each hit also pins
            // the opposite corner in notMovePoint.
            if (mouseState == MouseState.Up && editState == EditState.Cutting)
            {
                //模糊处理4正好是移动时使用的
                int absroom = 4;
                //右下
                if (checkPoint(e.X, e.Y, CutRight, CutBottom))
                {
                    notMovePoint.X = CutLeft;
                    notMovePoint.Y = CutTop;
                    LocatesCursor = LocatesState.ES;
                }
                //左上
                else if (checkPoint(e.X, e.Y, CutLeft, CutTop))
                {
                    notMovePoint.X = CutRight;
                    notMovePoint.Y = CutBottom;
                    LocatesCursor = LocatesState.WN;
                }
                //左下
                else if (checkPoint(e.X, e.Y, CutLeft, CutBottom))
                {
                    notMovePoint.X = CutRight;
                    notMovePoint.Y = CutTop;
                    LocatesCursor = LocatesState.WS;
                }
                //右上
                else if (checkPoint(e.X, e.Y, CutRight, CutTop))
                {
                    notMovePoint.X = CutLeft;
                    notMovePoint.Y = CutBottom;
                    LocatesCursor = LocatesState.EN;
                }
                //经过左边
                else if (Math.Abs(e.X - CutLeft) < absroom)
                {
                    notMovePoint.X = CutRight;
                    notMovePoint.Y = CutTop;
                    LocatesCursor = LocatesState.West;
                }
                //经过右边
                else if (Math.Abs(e.X - CutRight) < absroom)
                {
                    notMovePoint.X = CutLeft;
                    notMovePoint.Y = CutTop;
                    LocatesCursor = LocatesState.Easet;
                }
                //经过上边
                else if (Math.Abs(e.Y - CutTop) < absroom)
                {
                    notMovePoint.X = CutLeft;
                    notMovePoint.Y = CutBottom;
                    LocatesCursor = LocatesState.North;
                }
                //经过下边
                else if (Math.Abs(e.Y - CutBottom) < absroom)
                {
                    notMovePoint.X = CutLeft;
                    notMovePoint.Y = CutTop;
                    LocatesCursor = LocatesState.Sourth;
                }
                //判断是否在裁剪区内
                else
                {
                    System.Drawing.Rectangle rect = RectCut;
                    // Inside the frame means Full, which allows moving the frame and double-click
                    // cropping; anywhere else means None.
                    if (rect.Contains(new System.Drawing.Point(e.X, e.Y)))
                    {
                        LocatesCursor = LocatesState.Full;
                    }
                    else
                    {
                        LocatesCursor = LocatesState.None;
                    }
                }

            }
            //进行移动得时候
            if (mouseState == MouseState.Down && e.Button == System.Windows.Forms.MouseButtons.Left && editState == EditState.Cutting && locateState != LocatesState.None)
            {
                // Applies the mask chosen at the press. Edge and corner cases snap to the
                // picture's edges, while case 15 moves all four corners by the pointer's travel
                // without snapping.
                switch (locateLine)
                {
                    case 1: CutX1 = locateImgBorder(e.X,true); break;
                    case 2: CutX2 = locateImgBorder(e.X, true); break;
                    case 4: CutY1 = locateImgBorder(e.Y, false); break;
                    case 8: CutY2 = locateImgBorder(e.Y, false); break;
                    case 5: CutX1 = locateImgBorder(e.X, true); CutY1 = locateImgBorder(e.Y, false); break;
                    case 9: CutX1 = locateImgBorder(e.X, true); CutY2 = locateImgBorder(e.Y, false); break;
                    case 6: CutX2 = locateImgBorder(e.X, true); CutY1 = locateImgBorder(e.Y, false); break;
                    case 10: CutX2 = locateImgBorder(e.X, true); CutY2 = locateImgBorder(e.Y, false); break;
                    case 15:
                        CutX1 = e.X - cutDownX1Y1.X;
                        CutX2 = e.X - cutDownX2Y2.X;
                        CutY1 = e.Y - cutDownX1Y1.Y;
                        CutY2 = e.Y - cutDownX2Y2.Y;
                        break;
                }

                // Fixed aspect after a resize: dragging an X edge makes the height follow the
                // width, dragging a Y edge does the reverse, and a corner lets the relatively
                // smaller side win. For example, with cutSize 4 by 3 and a 200 by 300 frame, 200/4
                // = 50 is less than 300/3 = 100, so the height becomes 150.
                if (isCutByPersent && locateLine != 15)  //如果是按照比例剪切
                {
                    bool blHeight;
                    //判断改变那个
                    if (locateLine == 1 || locateLine == 2)
                    {
                        blHeight = true;
                    }
                    else if (locateLine == 4 || locateLine == 8)
                    {
                        blHeight = false;
                    }
                    else
                    {
                        System.Drawing.Rectangle rect = RectCut;
                        //判断那个边可以是最大
                        blHeight = (float)(rect.Width) / cutSize.Width < (float)(RectCut.Height) / cutSize.Height;
                    }
                    handWidthOrHeght(blHeight);
                }
                Invalidate();
            }


            //移动状态
            if (mouseState == MouseState.Down && e.Button == System.Windows.Forms.MouseButtons.Left && editState == EditState.None)
            {
                // Panning: the new origin is the pointer minus the grab offset.
                System.Drawing.Point ptnew=new System.Drawing.Point(e.X - mouseDownPoint.X,e.Y - mouseDownPoint.Y);
                System.Drawing.Point ptnew2 = new System.Drawing.Point(ptnew.X + ImgWidth, ptnew.Y + ImgHeight);

                //调整位置


                //x
                if (imgLocateX > ptnew.X ) //向左移动
                {
                    // A leftward step is refused, keeping the old X, when the left edge would be
                    // at or left of the margin and the right edge at or inside the right margin.
                    // For example, with a 1000-wide picture in an 800-wide control at X -100, a
                    // move to -150 (right edge 850) is allowed, and a move to -250 (right edge
                    // 750, limit 790) is refused.
                    if (ptnew.X <= boardWidth && ptnew2.X <= ClientWidth - boardWidth)
                        ptnew.X = imgLocateX;
                }
                else//向右
                {
                    // Rightward steps and the vertical tests below mirror this rule.
                    if (ptnew.X >= boardWidth && ptnew2.X >= ClientWidth - boardWidth)
                        ptnew.X = imgLocateX;
                }
                //Y
                if (imgLocateY > ptnew.Y)//向上
                {
                    if (ptnew.Y <= boardWidth && ptnew2.Y <= ClientHeight - boardWidth)
                        ptnew.Y = imgLocateY;
                }
                else//向下
                {
                    if (ptnew.Y >= boardWidth && ptnew2.Y >= ClientHeight - boardWidth)
                        ptnew.Y = imgLocateY;
                }


                imgLocateX = ptnew.X;
                imgLocateY = ptnew.Y;
                // The grab offset is taken again from the kept position, so a refused step does
                // not pile up and the picture follows again as soon as the pointer turns back.
                mouseDownPoint = new System.Drawing.Point(e.X - imgLocateX, e.Y - imgLocateY);
                Invalidate();
            }
        }

        private void ndImageEditPanel_MouseUp(object sender, MouseEventArgs e)
        {
            mouseState = MouseState.Up;
            setCursors();
            // Releasing after a rubber-band drag makes the frame editable.
            if (editState == EditState.DragCut)
                editState = EditState.Cutting;
        }

        private void ndImageEditPanel_MouseEnter(object sender, EventArgs e)
        {
            setCursors();
        }

        private void ndImageEditPanel_MouseLeave(object sender, EventArgs e)
        {
            // Restores the default cursor; setCursors runs again when the pointer re-enters.
            Cursor = Cursors.Default;
        }


        /// <summary>
        /// Snaps a coordinate to the picture's far edge, then to its near edge, when within 4
        /// pixels, and otherwise returns it unchanged. For example, with the picture at X 50 and
        /// width 300, 347 gives 350, 53 gives 50, and 60 gives 60. The far edge is tested first, so
        /// it wins on pictures narrower than 5 pixels; it needs a picture for RectLocate.
        /// </summary>
        private int locateImgBorder(int xOry, bool isX)
        {
            int xtoLocate = 0;
            int absroom = 5;
            System.Drawing.Rectangle RectImg = RectLocate;
            if (isX)
            {
                if (Math.Abs(RectImg.X + RectImg.Width - xOry) < absroom)
                    return RectImg.X + RectImg.Width;
                else if (Math.Abs(RectImg.X - xOry) < absroom)
                    xtoLocate = RectImg.X;
                else
                    xtoLocate = xOry;
            }
            else
            {
                if (Math.Abs(RectImg.Y + RectImg.Height - xOry) < absroom)
                    return RectImg.Y + RectImg.Height;
                else if (Math.Abs(RectImg.Y - xOry) < absroom)
                    xtoLocate = RectImg.Y;
                else
                    xtoLocate = xOry;
            }
            return xtoLocate;
        }

        /// <summary>
        /// True when both distances are under 5, that is, inside a 9 by 9 box centred on the second
        /// point.
        /// </summary>
        private bool checkPoint(int x1, int y1, int x2, int y2)
        {
            if (Math.Abs(x1 - x2) < 5 && Math.Abs(y1 - y2) < 5)
                return true;
            return false;
        }

        private void setCursors()
        {
            // While a frame part is hovered in Cutting, the resize cursor set by LocatesCursor is
            // kept.
            if(editState == EditState.Cutting && locateState != LocatesState.None)
                return;
            // Any crop state uses the crop cursor; otherwise the cursor shows whether a button is
            // held.
            if (editState == EditState.BeginCut || editState == EditState.Cutting || editState == EditState.DragCut)
                this.Cursor = cursorCut;
            else if (mouseState == MouseState.Up)
                Cursor = cursorEnter;
            else
                Cursor = cursorDown;
        }

        private void handleBackSetCut(bool trueXfalseY)
        {
            // The public edge setters adjust the other axis only in fixed-aspect mode.
            if (!isCutByPersent)
                return;
            handWidthOrHeght(trueXfalseY);
        }

        /// <summary>
        /// Recomputes the dependent side from the other side and cutSize, keeping the coordinate
        /// that equals notMovePoint and moving the opposite one on the side where it already lies.
        /// For example, with cutSize 4 by 3 and a width of 200, the height is 150, so with cutY1
        /// pinned and cutY2 below it, cutY2 becomes cutY1 + 150. The cast truncates toward zero.
        /// </summary>
        private void handWidthOrHeght(bool changeHeight)
        {
            if (changeHeight)
            {
                System.Drawing.Rectangle rect = RectCut;
                int height = (int)((float)rect.Width * cutSize.Height / cutSize.Width);
                if (cutY1 == notMovePoint.Y)
                {
                    if (cutY2 > cutY1)
                        cutY2 = cutY1 + height;
                    else
                        CutY2 = cutY1 - height;

                }
                else
                {
                    if (cutY1 > cutY2)
                        cutY1 = cutY2 + height;
                    else
                        CutY1 = cutY2 - height;
                }

            }
            else
            {
                // In this branch the local named height holds the recomputed width.
                int height = (int)((float)RectCut.Height * cutSize.Width / cutSize.Height);
                if (cutX1 == notMovePoint.X)
                {
                    if (cutX2 > cutX1)
                        CutX2 = cutX1 + height;
                    else
                        CutX2 = cutX1 - height;
                }
                else
                {
                    if (cutX1 > cutX2)
                        CutX1 = cutX2 + height;
                    else
                        CutX1 = cutX2 - height;
                }
            }

        }

        private void tsmiCut_Click(object sender, EventArgs e)
        {
            Cut();
        }

        private void tsmiCancel_Click(object sender, EventArgs e)
        {
            // Drops the current frame and waits for a new first press; fixed-aspect mode stays on
            // because editState is written directly.
            editState = EditState.BeginCut;
            Invalidate();
        }

        private void ndImageEditPanel_SizeChanged(object sender, EventArgs e)
        {
            // Recentres the picture on resize; the crop frame keeps its client position.
            InitLocate();
            Invalidate();
        }


    }
}

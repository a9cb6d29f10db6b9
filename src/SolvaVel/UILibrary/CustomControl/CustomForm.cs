/*
 * Implements a borderless WinForms form that paints its own skin and handles window moving and
 * edge resizing itself. On each size change, CalculateResizeArea rebuilds the hit rectangles for
 * the corners, the edges, the title and the close box, and GenBackupImage redraws a client-sized
 * bitmap from the skin image. OnPaint then copies that bitmap by clip rectangle. OnMouseDown
 * records the press point, and OnMouseMove either tracks a dashed reversible outline (a move from
 * the title area, a resize from an edge or corner) or sets the matching cursor. OnMouseUp erases
 * the outline and applies its location and size. Load and deactivation also trim the process
 * working set.
 */
namespace SolvaVel.UILibrary.CustomControl
{
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Diagnostics;

/// <summary>
/// 這個 Form 繼承自 <see cref="System.Windows.Forms.Form">Form 類別</see>。
/// </summary>
/// <remarks>
/// 這個類別與一般的 Form 很像，可以擁有像 Form 的所有功能，但是有自已的皮膚或複合式型態
/// </remarks>
/// <example>
/// 圖示表示重塑的區域有那些種類
/// <img src="../DrawingResource/TheResizeAreaStyle.bmp"/>
/// 1. RightBottomNookRect:右下角<br></br>
/// 2. RightResizeBarRect:右邊<br></br>
/// 3. BottomResizeBarRect:底部<br></br>
/// 4. LeftResizeBarRect:左邊<br></br>
/// 5. TopResizeBarRect:頂端<br></br>
/// 6. LeftBottomNookRect:左下角<br></br>
/// 7. LeftTopNookRect:左上角<br></br>
/// 8. RightTopNookRect:右上角<br></br>
/// <br>
/// 圖示表示標題與框線的區域
/// </br>
/// <img src="../DrawingResource/TitleAndcaptionArea.bmp"/>
/// </example>
public class CustomForm : System.Windows.Forms.Form
{
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Set when the left button is pressed and cleared on any button release. OnMouseMove uses it
    /// to choose between dragging an outline and only updating the cursor.
    /// </summary>
    private bool mouseDown;
    private bool mouseMove;
    /// <summary>
    /// Set by the Disposed handler. isMousePointerInArea checks it first, so hit tests return false
    /// after disposal.
    /// </summary>
    private bool isOnDisposed = false;
    /// <summary>
    /// Side length of each square corner hit area. The edge bars start and end this far from the
    /// corners.
    /// </summary>
    private const int NookWidthAndHeight = 6;
    /// <summary>
    /// Width and height of closeBoxRect as laid out by CalculateResizeArea.
    /// </summary>
    private const int closeBoxWidth = 20;
    private const int titleButtonHeight = 15;
    /// <summary>
    /// The eight hit rectangles below are in client coordinates and are recomputed by
    /// CalculateResizeArea on every size change.
    /// </summary>
    private System.Drawing.Rectangle leftTopNookRect;
    private System.Drawing.Rectangle leftBottomNookRect;
    private System.Drawing.Rectangle rightTopNookRect;
    private System.Drawing.Rectangle rightBottomNookRect;
    private System.Drawing.Rectangle leftResizeBarRect;
    private System.Drawing.Rectangle rightResizeBarRect;
    private System.Drawing.Rectangle topResizeBarRect;
    private System.Drawing.Rectangle bottomResizeBarRect;
    /// <summary>
    /// Starts empty. Only its Width is recomputed on size changes; X, Y and Height change only
    /// through the TitleAreaRect setter. A left-button drag that starts inside it moves the window.
    /// </summary>
    private System.Drawing.Rectangle titleAreaRect = new System.Drawing.Rectangle(0, 0, 0, 0);
    private System.Drawing.Rectangle closeBoxRect;
    /// <summary>
    /// Its Top and Bottom are set from the title rectangle by the TitleAreaRect setter.
    /// </summary>
    private System.Windows.Forms.Padding captionLocation = new System.Windows.Forms.Padding(4);
    /// <summary>
    /// The dashed outline, in screen coordinates, that is currently drawn by DrawReversibleFrame.
    /// Because that call inverts pixels, drawing the same rectangle again erases it, so each update
    /// draws the old value before the new one.
    /// </summary>
    private System.Drawing.Rectangle borderRect = new System.Drawing.Rectangle(0, 0, 0, 0);
    /// <summary>
    /// Thickness of the edge resize bars, and the smallest X and Y the title area may take.
    /// </summary>
    private int borderWidth = 4;
    /// <summary>
    /// Client-sized cached bitmap produced by GenBackupImage and owned by this form. It is disposed
    /// before being replaced and again in the finalizer.
    /// </summary>
    private System.Drawing.Image backupgroundImage;
    /// <summary>
    /// When false, OnMouseMove neither shows resize cursors nor starts a resize, but dragging from
    /// the title area still works.
    /// </summary>
    private bool isResizable = true;
    //分類暫存大小 Nook 好處是當大小剛好在兩者的交界處時可依類別判斷

    #region 我自已可控制的變數來存取沒有這些參考 Visual Studio Form 中顯示的控制項
    private System.Windows.Forms.Padding skinImageReserveRect = new System.Windows.Forms.Padding(0, 0, 0, 0);
    /// <summary>
    /// The edge or corner found by the last successful isInResizeArea test. While windowResizing is
    /// true it is not re-tested, so the same edge keeps driving the drag.
    /// </summary>
    private ResizeAreaStyle resizeRectStyle;
    /// <summary>
    /// Becomes true once a title drag has moved more than one pixel from the press point. OnMouseUp
    /// then applies borderRect's location.
    /// </summary>
    private bool windowMoveing = false;
    /// <summary>
    /// True while a resize outline is being tracked. It is cleared when a size falls below its
    /// minimum, and on mouse-up.
    /// </summary>
    private bool windowResizing = false;
    /// <summary>
    /// Lower bounds used to clamp the dragged outline. Both start at 0.
    /// </summary>
    private int minimumWidth = 0;
    private int minimumHeight = 0;
    /// <summary>
    /// Screen point of the last left-button press. Every drag delta is measured from here rather
    /// than from the previous move, because the real window stays put until mouse-up.
    /// </summary>
    private Point mousePosition = new Point(0, 0);
    /// <summary>
    /// 底圖
    /// </summary>
    private System.Drawing.Image imgSkinBackgroundImage;
    /// <summary>
    /// 關閉圖
    /// </summary>
    private System.Drawing.Image imgCloseIcon;
    /// <summary>
    /// 最小化圖
    /// </summary>
    private System.Drawing.Image imgMinimumIcon;
    /// <summary>
    /// 最大化圖
    /// </summary>
    private System.Drawing.Image imgMaximumBoxIcon;
    /// <summary>
    /// Read by GenBackupImage when it draws the cached bitmap. The window icon is therefore drawn
    /// only together with a skin.
    /// </summary>
    private bool isDrawIcon = true;
    #endregion

    /// <summary>
    /// InitializeComponent runs first so that the borderless style, client size and icon exist
    /// before the paint styles and the event hooks are added.
    /// </summary>
    public CustomForm()
    {
        InitializeComponent();
        // UserPaint with AllPaintingInWmPaint and DoubleBuffer routes all drawing through OnPaint
        // into an off-screen buffer. UpdateStyles applies the new styles to the window.
        this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        this.UpdateStyles();
        this.Disposed += new EventHandler(CustomForm_Disposed);
        this.Load += new EventHandler(CustomForm_Load);
    }

    /// <summary>
    /// Runs when the Load event fires and asks SetWorkingSet to trim the process working set, with
    /// 3,000,000 bytes as the floor.
    /// </summary>
    private void CustomForm_Load(object sender, EventArgs e)
    {
        this.SetWorkingSet(7500000, 3000000, true);
    }

    /// <summary>
    /// base.OnLoad raises Load, which runs CustomForm_Load. The maximum size is then capped to the
    /// working area of the screen the form is on, which also caps the Size assigned at the end of a
    /// resize drag.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        Rectangle screenRect = Screen.GetWorkingArea(this);//工作區母體暸
        this.MaximumSize = new Size(screenRect.Width, screenRect.Height);
    }

    /// <summary>
    /// Finalizer that disposes the skin image, the close icon and the cached bitmap, each only when
    /// it is non-null.
    /// </summary>
    ~CustomForm()
    {
        if (imgSkinBackgroundImage != null)
        {
            imgSkinBackgroundImage.Dispose();
        }
        if (imgCloseIcon != null)
        {
            imgCloseIcon.Dispose();
        }
        if (backupgroundImage != null)
        {
            backupgroundImage.Dispose();
        }
    }

    /// <summary>
    /// Records disposal so later cursor hit tests stop calling PointToClient.
    /// </summary>
    private void CustomForm_Disposed(object sender, EventArgs e)
    {
        isOnDisposed = true;
    }

    #region "屬性"

    /// <summary>
    /// 決定視窗是否可由使用者拉帶著尺寸。
    /// </summary>
    /// <value>布林值。</value>
    public bool IsResizable
    {
        // Changing this takes effect on the next mouse move, because OnMouseMove checks it every
        // time.
        set
        {
            this.isResizable = value;
        }
        get
        {
            return this.isResizable;
        }
    }

    /// <summary>
    /// 標題區域。
    /// </summary>
    /// <value><see cref="System.Drawing.Rectangle">相關資料結構</see>。</value>
    /// <remarks>
    /// 會自動修整範圍內不會跑出視窗，最右邊會配合視窗的大小
    /// </remarks>
    public System.Drawing.Rectangle TitleAreaRect
    {
        get
        {
            return this.titleAreaRect;
        }
        set
        {
            // X and Y are raised to at least borderWidth so the title area starts inside the edge
            // bars. The width is capped at the form width minus two corner sizes. For example,
            // with a form 400 wide, a value of (0,0,500,24) is stored as (4,4,388,24), and
            // captionLocation gets Top 4 and Bottom 28.
            if (value.X < borderWidth)
            {
                value.X = borderWidth;
            }
            if (value.Y < borderWidth)
            {
                value.Y = borderWidth;
            }
            // Uses the Width at the moment of setting. CalculateResizeArea later overwrites
            // titleAreaRect.Width on each size change.
            int width = this.Width - 2 * NookWidthAndHeight;
            if (value.Width > width)
            {
                value.Width = width;
            }
            this.titleAreaRect = value;
            captionLocation.Bottom = value.Top + value.Height;
            captionLocation.Top = value.Top;
        }
    }

    /// <summary>
    /// 滑鼠游標是否在關閉按鈕區域。
    /// </summary>
    /// <value>布林值。
    /// <runhelp returntype="true">
    /// 當滑鼠游標在關閉鈕時為 true，否則為 false。
    /// </runhelp>
    /// </value>
    private bool isMousePointerInCloseBox
    {
        // Tests the live cursor position from Control.MousePosition, not an event argument,
        // against closeBoxRect after converting it to client coordinates.
        get
        {
            return this.isMousePointerInArea(Control.MousePosition, this.closeBoxRect);
        }
    }

    /// <summary>
    /// 滑鼠游標是否在標題區域。
    /// </summary>
    private bool isMousePointerInTitleArea
    {
        // Read by OnMouseMove while the left button is held, to decide whether a drag should move
        // the window.
        get
        {
            return this.isMousePointerInArea(Control.MousePosition, this.titleAreaRect);
        }
    }

    /// <summary>
    /// 視窗初始化資料。
    /// </summary>
    /// <value>
    /// <see cref="System.Windows.Forms.CreateParams">相關資料</see>。
    /// </value>
    protected override System.Windows.Forms.CreateParams CreateParams
    {
        // Builds the creation parameters by ANDing the base window style with the constant below,
        // which clears the style bits that are zero in that mask. Every other field comes from the
        // base class unchanged. This runs whenever the window handle is created.
        get
        {
            System.Windows.Forms.CreateParams cp = base.CreateParams;
            const int WS_BORDER = -12582913;
            cp.Style &= WS_BORDER;
            return cp;
        }
    }

    /// <summary>
    /// 皮膚底圖留白部分。
    /// </summary>
    /// <value><see cref="System.Windows.Forms.Padding">相關資料。</see></value>
    /// <example>
    /// 留白部分要算在底圖之內
    /// </example>
    public System.Windows.Forms.Padding SkinImageReserveRect
    {
        // The margins of the skin image that GenBackupImage copies without stretching. Only the
        // part between the margins is stretched. A new value shows only after the cached bitmap is
        // rebuilt on the next size change.
        set
        {
            this.skinImageReserveRect = value;
        }
        get
        {
            return this.skinImageReserveRect;
        }
    }

    /// <summary>
    /// 皮膚底圖。
    /// </summary>
    /// <value><see cref="System.Drawing.Image">相關資料</see></value>
    public Image SkinBackgroundImage
    {
        // Only stores the reference. The cached bitmap is rebuilt on the next size change, or by
        // OnPaint when no cache exists yet. OnPaint draws nothing while this is null.
        set
        {
            this.imgSkinBackgroundImage = value;
        }
        get
        {
            return this.imgSkinBackgroundImage;
        }
    }

    /// <summary>
    /// 關閉圖。
    /// </summary>
    /// <value><see cref="System.Drawing.Image">相關資料</see></value>
    /// <example>
    /// 取代原來只有顯示某種風格的關閉圖
    /// </example>
    public System.Drawing.Image CloseBoxIcon
    {
        get
        {
            return this.imgCloseIcon;
        }
        // Only stored here. The finalizer disposes this image, so the form takes ownership of
        // whatever is assigned.
        set
        {
            this.imgCloseIcon = value;
        }
    }

    /// <summary>
    /// 最小化圖。
    /// </summary>
    /// <value><see cref="System.Drawing.Image">相關資料。</see></value>
    public Image MinimumBoxIcon
    {
        set
        {
            this.imgMinimumIcon = value;
        }
        get
        {
            return this.imgMinimumIcon;
        }
    }

    /// <summary>
    /// 最大化圖。
    /// </summary>
    /// <value><see cref="System.Drawing.Image">相關資料。</see></value>
    public Image MaximumBoxIcon
    {
        set
        {
            this.imgMaximumBoxIcon = value;
        }
        get
        {
            return this.imgMaximumBoxIcon;
        }
    }

    /// <summary>
    /// 是否畫出左上角的 Icon 的圖
    /// </summary>
    /// <value>true 畫出 false 不畫出 預設值是 true</value>
    public bool IsDrawIcon
    {
        // A change is visible only after the cached bitmap is redrawn, because the icon is drawn
        // into that bitmap and not during painting.
        set
        {
            this.isDrawIcon = value;
        }
        get
        {
            return this.isDrawIcon;
        }
    }
    #endregion

    /// <summary>
    /// 計算重塑視窗的區域。
    /// </summary>
    private void CalculateResizeArea()
    {
        // 重塑視窗的區域。
        this.leftTopNookRect = new Rectangle(0, 0, NookWidthAndHeight, NookWidthAndHeight);
        // Corners are 6×6 squares, and the right and bottom ones are pulled in by one extra pixel.
        // With a 684×413 form, rightBottomNookRect is (677,406,6,6). Since Rectangle.Contains
        // excludes the right and bottom edges, it covers x 677–682 and y 406–411.
        this.leftBottomNookRect = new Rectangle(0, this.Height - NookWidthAndHeight - 1, NookWidthAndHeight, NookWidthAndHeight);
        this.rightTopNookRect = new Rectangle(this.Width - NookWidthAndHeight - 1, 0, NookWidthAndHeight, NookWidthAndHeight);
        this.rightBottomNookRect = new Rectangle(this.Width - NookWidthAndHeight - 1, this.Height - NookWidthAndHeight - 1, NookWidthAndHeight, NookWidthAndHeight);
        // The edge bars run between the corners and are borderWidth thick. With Width 684, the top
        // bar is (6,0,671,4) and covers x 6–676. The left bar starts at x -1, so it covers x -1 to
        // 2.
        this.topResizeBarRect = new Rectangle(NookWidthAndHeight, 0, this.Width - 2 * NookWidthAndHeight - 1, this.borderWidth);
        this.bottomResizeBarRect = new Rectangle(NookWidthAndHeight, this.Height - this.borderWidth, this.Width - 2 * NookWidthAndHeight - 1, this.borderWidth);
        this.leftResizeBarRect = new Rectangle(-1, NookWidthAndHeight, this.borderWidth, this.Height - 2 * NookWidthAndHeight - 1);
        this.rightResizeBarRect = new Rectangle(this.Width - this.borderWidth, NookWidthAndHeight, this.borderWidth, this.Height - 2 * NookWidthAndHeight - 1);
        // 標題區域與關閉按鈕。
        this.titleAreaRect.Width = this.Width - this.Padding.Right - this.Padding.Left - NookWidthAndHeight;
        // The title width is the form width minus the left and right padding minus one corner
        // size. The close box sits 20 pixels inside its right end, less the right padding, at the
        // top padding. With Width 684 and zero padding, the title width is 678 and the close box
        // is (658,0,20,15).
        this.closeBoxRect = new Rectangle(titleAreaRect.Width - closeBoxWidth - this.Padding.Right, this.Padding.Top, closeBoxWidth, titleButtonHeight);
    }

    /// <summary>
    /// 判斷游標是在重塑視窗區域中。
    /// </summary>
    /// <returns>
    /// true 表示游標在區域內；false 為否。
    /// </returns>
    /// <remarks>
    /// 傳入的參數若在 參數1:<br></br>
    /// rightBottomNookRect 右下角<br></br>
    /// rightResizeBarRect 右邊<br></br>
    /// bottomResizeBarRect 底部<br></br>
    /// leftResizeBarRect 左邊<br></br>
    /// topResizeBarRect 頂端<br></br>
    /// leftBottomNookRect 左下角<br></br>
    /// leftTopNookRect 左上角<br></br>
    /// rightTopNookRect 右上角<br></br>
    /// 判斷 resizeRectStyle 會有不同的值
    /// </remarks>
    private bool isInResizeArea()
    {
        //不管用鼠標拉伸的大小表示判斷上述區域的正確性
        if (this.windowResizing)
        {
            // During a resize drag this returns true without re-testing, so resizeRectStyle keeps
            // the value found when the drag began even after the cursor leaves the edge.
            return true;
        }
        // The areas are tested in a fixed order: the bottom-right corner, then the right, bottom,
        // left and top bars, then the other three corners. The first match sets resizeRectStyle.
        // When nothing matches, resizeRectStyle keeps its previous value.
        Point mousePosition = Control.MousePosition;
        if (this.isMousePointerInArea(mousePosition, this.rightBottomNookRect))
        {
            resizeRectStyle = ResizeAreaStyle.RightBottomNookRect;
            return true;
        }
        if (this.isMousePointerInArea(mousePosition, this.rightResizeBarRect))
        {
            resizeRectStyle = ResizeAreaStyle.RightResizeBarRect;
            return true;
        }
        if (this.isMousePointerInArea(mousePosition, this.bottomResizeBarRect))
        {
            resizeRectStyle = ResizeAreaStyle.BottomResizeBarRect;
            return true;
        }
        if (this.isMousePointerInArea(mousePosition, this.leftResizeBarRect))
        {
            resizeRectStyle = ResizeAreaStyle.LeftResizeBarRect;
            return true;
        }
        if (this.isMousePointerInArea(mousePosition, this.topResizeBarRect))
        {
            resizeRectStyle = ResizeAreaStyle.TopResizeBarRect;
            return true;
        }
        if (this.isMousePointerInArea(mousePosition, this.leftBottomNookRect))
        {
            resizeRectStyle = ResizeAreaStyle.LeftBottomNookRect;
            return true;
        }
        if (this.isMousePointerInArea(mousePosition, this.leftTopNookRect))
        {
            resizeRectStyle = ResizeAreaStyle.LeftTopNookRect;
            return true;
        }
        if (this.isMousePointerInArea(mousePosition, rightTopNookRect))
        {
            resizeRectStyle = ResizeAreaStyle.RightTopNookRect;
            return true;
        }
        //傳入的參數不在上述區域內 不管用鼠標拉伸的大小表示判斷上述區域的正確性
        return false;
    }

    /// <summary>
    /// [攔截事件]1. 失去焦點訊息
    /// </summary>
    protected override void OnLostFocus(EventArgs e)
    {
        // Only the move flag is cleared, so a mouse-up after focus loss does not apply a move. The
        // resize flag, mouseDown and borderRect are left as they are.
        base.OnLostFocus(e);
        this.windowMoveing = false;
    }

    /// <summary>
    /// [攔截事件]1. 放開滑鼠按鈕。
    /// </summary>
    /// <param name="e">MouseEventArgs 的 Button、Clicks、X 和 Y 屬性一定會傳遞一個有效的值。若使用者未按下滑鼠按鈕或它發生在控制項外面，則 X 和 Y 屬性的值可以是鼠標的位置。</param>
    protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
    {
        base.OnMouseUp(e);
        // Cleared for any button, although only the left button sets it.
        this.mouseDown = false;
        // A release ends a drag only if a move or a resize was being tracked. Releases without a
        // drag change nothing else.
        if ((this.windowMoveing || this.windowResizing))
        {
            // A zero-width or zero-height rectangle means no outline was drawn yet. In that case
            // the flags are cleared and the window is neither moved nor resized.
            if (borderRect.Width != 0 && borderRect.Height != 0)
            {
                //放開 視窗移動成功
                Rectangle rect = borderRect;
                //每次都須還原視窗
                ControlPaint.DrawReversibleFrame(borderRect, Color.Black, FrameStyle.Dashed);
                // Location comes from the outline's corner. For right or bottom resizes that
                // corner equals the current Location, so the window does not shift. For left or
                // top resizes the corner has moved with the cursor, so the window shifts as the
                // opposite edge stays in place.
                Location = new Point(rect.X, rect.Y);
                this.windowMoveing = false;
                // Size is applied only for a resize. A move keeps the size, since its outline was
                // drawn at the form's own Width and Height. Size is still subject to the
                // MaximumSize set in OnLoad.
                if (this.windowResizing != false)
                {
                    Size = new Size(borderRect.Width, borderRect.Height);
                    this.windowResizing = false;
                }
                Cursor = Cursors.Arrow;
                // Resetting the outline means the next drag starts with no outline recorded.
                borderRect = Rectangle.Empty;

            }
            else
            {
                this.windowMoveing = false;
                this.windowResizing = false;
            }
        }
    }

    /// <summary>
    /// [攔截事件]1. 按下滑鼠按鈕按下。
    /// </summary>
    /// <param name="e">事件引數。<see cref="System.Windows.Forms.MouseEventArgs">相關資料</see>。</param>
    protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
    {
        base.OnMouseDown(e);
        // Only the left button starts tracking. The press point is taken in screen coordinates,
        // like the points read in OnMouseMove, so their differences are pixel offsets on screen.
        if (e.Button == MouseButtons.Left)
        {
            this.mouseDown = true;
            this.mousePosition = Control.MousePosition;
        }
    }

    /// <summary>
    /// [攔截事件]1. 尺寸改變時發生。
    /// </summary>
    /// <param name="e">事件引數。<see cref="System.EventArgs">相關資料</see>。</param>
    protected override void OnSizeChanged(EventArgs e)
    {
        base.OnSizeChanged(e);
        // The hit rectangles are recomputed before the bitmap because GenBackupImage places the
        // icon using titleAreaRect.
        CalculateResizeArea();
        GenBackupImage();
        // The normal and maximized states force a full repaint here.
        if (WindowState == FormWindowState.Maximized || WindowState == FormWindowState.Normal)
        {
            // Minimized changes skip the invalidate and only refresh the cached layout and bitmap.
            this.Invalidate();
        }
    }

    /// <summary>
    /// [攔截事件]1. 游標在控制項內移動時發生。
    /// </summary>
    /// <param name="e">事件引數。<see cref="System.Windows.Forms.MouseEventArgs">相關資料</see>。</param>
    protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
    {
        base.OnMouseMove(e);
        // Screen coordinates, so this point can be compared directly with the press point in
        // mousePosition.
        Point mousePoint = Control.MousePosition;
        //有按滑鼠左鍵下
        if (this.mouseDown)
        {
            //在Title 移視窗的值
            if (isMousePointerInTitleArea || this.windowMoveing)
            {
                // While a resize is being tracked, title dragging is skipped and control falls
                // through to the resize branch below.
                if (this.windowResizing == false)
                {
                    //差異小於1 不動作動作 之前只判斷 = 若為差異太小讓區域感少少
                    if (Math.Abs(mousePoint.X - mousePosition.X) <= 1 && Math.Abs(mousePoint.Y - mousePosition.Y) <= 1)
                    {
                        // Both axis offsets must be within 1 pixel to ignore the move. With a
                        // press at (100,50), a move to (101,51) returns here, while a move to
                        // (103,50) goes on.
                        return;
                    }
                    // The outline's new corner is the window's location plus the cursor's offset
                    // from the press point. With Location (200,150), a press at (100,50) and the
                    // cursor now at (130,60), the outline goes to (230,160) at the same size.
                    int X = Location.X + mousePoint.X - mousePosition.X;
                    int Y = Location.Y + mousePoint.Y - mousePosition.Y;
                    // On the first move past the dead zone windowMoveing is still false, so no
                    // outline is drawn. The flag is set here, and the outline first appears on the
                    // next move.
                    if (this.windowMoveing)
                    {
                        ControlPaint.DrawReversibleFrame(borderRect, Color.Black, FrameStyle.Dashed);
                        borderRect = new Rectangle(X, Y, this.Width, this.Height);
                        ControlPaint.DrawReversibleFrame(borderRect, Color.Black, FrameStyle.Dashed);
                    }
                    this.windowMoveing = true;
                    return;
                }
            }
            //當移動過程時移動到相關視窗的邊邊時
            if ((isInResizeArea() || this.windowResizing) && isResizable)
            {
                switch (resizeRectStyle)
                {
                    //右下角
                    case ResizeAreaStyle.RightBottomNookRect:
                        // The bottom-right drag grows both sizes by the cursor's offset, with the
                        // outline anchored at Location. With Size 684×413, a press at (900,600)
                        // and the cursor at (920,590), the outline becomes 704×403.
                        int width = mousePoint.X - mousePosition.X + Size.Width;
                        int height = mousePoint.Y - mousePosition.Y + Size.Height;
                        // A value below its minimum is clamped and clears windowResizing. The next
                        // move then re-tests by position, so the drag continues only while the
                        // cursor is still over a resize area.
                        if (width < this.minimumWidth)
                        {
                            width = this.minimumWidth;
                            this.windowResizing = false;
                        }
                        else
                            if (height < this.minimumHeight)
                        {
                            height = this.minimumHeight;
                            this.windowResizing = false;
                        }
                        else
                        {
                            this.windowResizing = true;
                        }
                        // The old outline is drawn again to erase it before the new one is drawn,
                        // so only one dashed frame is visible at a time.
                        Cursor = Cursors.SizeNWSE;
                        ControlPaint.DrawReversibleFrame(borderRect, Color.Black, FrameStyle.Dashed);
                        borderRect = new Rectangle(Location.X, Location.Y, width, height);
                        ControlPaint.DrawReversibleFrame(borderRect, Color.Black, FrameStyle.Dashed);
                        break;
                    //右邊
                    case ResizeAreaStyle.RightResizeBarRect:
                        // Only the width follows the cursor. The outline keeps the current height
                        // and stays anchored at Location.
                        width = mousePoint.X - mousePosition.X + Size.Width;
                        if (width < minimumWidth)
                        {
                            width = minimumWidth;
                            this.windowResizing = false;
                        }
                        else
                        {
                            this.windowResizing = true;
                        }
                        Cursor = Cursors.SizeWE;
                        ControlPaint.DrawReversibleFrame(borderRect, Color.Black, FrameStyle.Dashed);
                        borderRect = new Rectangle(Location.X, Location.Y, width, this.Height);
                        ControlPaint.DrawReversibleFrame(borderRect, Color.Black, FrameStyle.Dashed);
                        break;
                    //底部
                    case ResizeAreaStyle.BottomResizeBarRect:
                        // Only the height follows the cursor. The width is the form's own.
                        height = mousePoint.Y - mousePosition.Y + Size.Height;
                        if (height < this.minimumWidth)
                        {
                            height = this.minimumWidth;
                            this.windowResizing = false;
                        }
                        else
                        {
                            this.windowResizing = true;
                        }
                        Cursor = Cursors.SizeNS;
                        ControlPaint.DrawReversibleFrame(borderRect, Color.Black, FrameStyle.Dashed);
                        borderRect = new Rectangle(Location.X, Location.Y, this.Width, height);
                        ControlPaint.DrawReversibleFrame(borderRect, Color.Black, FrameStyle.Dashed);
                        break;
                    //左邊
                    case ResizeAreaStyle.LeftResizeBarRect:
                        // For the left edge the outline's X moves with the cursor while its width
                        // changes by the opposite amount, which keeps the right edge fixed. With
                        // Location.X 200, width 684, a press at x 100 and the cursor at x 80, X
                        // becomes 180, the width becomes 704, and the right edge stays at 884.
                        int X = mousePoint.X - mousePosition.X + this.Location.X;
                        width = mousePosition.X - mousePoint.X + Size.Width;
                        if (width < minimumWidth)
                        {
                            width = minimumWidth;
                            this.windowResizing = false;
                        }
                        else
                        {
                            this.windowResizing = true;
                        }
                        Cursor = Cursors.SizeWE;
                        ControlPaint.DrawReversibleFrame(borderRect, Color.Black, FrameStyle.Dashed);
                        borderRect = new Rectangle(X, Location.Y, width, this.Height);
                        ControlPaint.DrawReversibleFrame(borderRect, Color.Black, FrameStyle.Dashed);
                        break;
                    //頂端
                    case ResizeAreaStyle.TopResizeBarRect:
                        // The top edge works like the left edge on the vertical axis: Y follows
                        // the cursor and the height shrinks or grows by the opposite amount, so
                        // the bottom edge stays fixed.
                        int Y = mousePoint.Y - mousePosition.Y + this.Location.Y;
                        height = mousePosition.Y - mousePoint.Y + Size.Height;
                        if (height < minimumWidth)
                        {
                            height = minimumWidth;
                            this.windowResizing = false;
                        }
                        else
                        {
                            this.windowResizing = true;
                        }
                        Cursor = Cursors.SizeNS;
                        ControlPaint.DrawReversibleFrame(borderRect, Color.Black, FrameStyle.Dashed);
                        borderRect = new Rectangle(Location.X, Y, this.Width, height);
                        ControlPaint.DrawReversibleFrame(borderRect, Color.Black, FrameStyle.Dashed);
                        break;
                    //左下角
                    case ResizeAreaStyle.LeftBottomNookRect:
                        // The bottom-left corner combines the left-edge rule for X and width with
                        // the bottom-edge rule for height, so the top and right edges stay in
                        // place.
                        X = mousePoint.X - mousePosition.X + this.Location.X;
                        width = mousePosition.X - mousePoint.X + Size.Width;
                        height = mousePoint.Y - mousePosition.Y + Size.Height;
                        if (width < minimumWidth)
                        {
                            width = minimumWidth;
                            this.windowResizing = false;
                        }
                        else
                        {
                            this.windowResizing = true;
                        }
                        Cursor = Cursors.SizeNESW;
                        ControlPaint.DrawReversibleFrame(borderRect, Color.Black, FrameStyle.Dashed);
                        borderRect = new Rectangle(X, Location.Y, width, height);
                        ControlPaint.DrawReversibleFrame(borderRect, Color.Black, FrameStyle.Dashed);
                        break;
                    //左上角
                    case ResizeAreaStyle.LeftTopNookRect:
                        // The top-left corner moves both X and Y with the cursor and changes width
                        // and height oppositely, which keeps the bottom-right corner fixed.
                        X = mousePoint.X - mousePosition.X + this.Location.X;
                        Y = mousePoint.Y - mousePosition.Y + this.Location.Y;
                        width = mousePosition.X - mousePoint.X + Size.Width;
                        height = mousePosition.Y - mousePoint.Y + Size.Height;
                        if (width < minimumWidth)
                        {
                            width = minimumWidth;
                            this.windowResizing = false;
                        }
                        else
                        {
                            this.windowResizing = true;
                        }
                        Cursor = Cursors.SizeNWSE;
                        ControlPaint.DrawReversibleFrame(borderRect, Color.Black, FrameStyle.Dashed);
                        borderRect = new Rectangle(X, Y, width, height);
                        ControlPaint.DrawReversibleFrame(borderRect, Color.Black, FrameStyle.Dashed);
                        break;
                    //右上角
                    case ResizeAreaStyle.RightTopNookRect:
                        // The top-right corner keeps X, moves Y with the cursor, grows the width
                        // with the cursor and shrinks the height oppositely, which keeps the
                        // bottom-left corner fixed.
                        Y = mousePoint.Y - mousePosition.Y + Location.Y;
                        width = mousePoint.X - mousePosition.X + Size.Width;
                        height = mousePosition.Y - mousePoint.Y + Size.Height;
                        if (width < minimumWidth)
                        {
                            width = minimumWidth;
                            this.windowResizing = false;
                        }
                        else
                        {
                            this.windowResizing = true;
                        }
                        Cursor = Cursors.SizeNESW;
                        ControlPaint.DrawReversibleFrame(borderRect, Color.Black, FrameStyle.Dashed);
                        borderRect = new Rectangle(this.Location.X, Y, width, height);
                        ControlPaint.DrawReversibleFrame(borderRect, Color.Black, FrameStyle.Dashed);
                        break;
                    default:
                        break;
                }
            }
        }
        else
        {
            //判斷在重塑大小區域
            if (isInResizeArea() && isResizable)
            {
                // With no button held, only the cursor shape changes. The diagonal cursors match
                // the corner's direction, and the bars get horizontal or vertical arrows.
                switch (resizeRectStyle)
                {
                    //右下角
                    case ResizeAreaStyle.RightBottomNookRect:
                        Cursor = Cursors.SizeNWSE;
                        break;
                    //右邊
                    case ResizeAreaStyle.RightResizeBarRect:
                        Cursor = Cursors.SizeWE;
                        break;
                    //底部
                    case ResizeAreaStyle.BottomResizeBarRect:
                        Cursor = Cursors.SizeNS;
                        break;
                    //左邊
                    case ResizeAreaStyle.LeftResizeBarRect:
                        Cursor = Cursors.SizeWE;
                        break;
                    //頂端
                    case ResizeAreaStyle.TopResizeBarRect:
                        Cursor = Cursors.SizeNS;
                        break;
                    //左下角
                    case ResizeAreaStyle.LeftBottomNookRect:
                        Cursor = Cursors.SizeNESW;
                        break;
                    //左上角
                    case ResizeAreaStyle.LeftTopNookRect:
                        Cursor = Cursors.SizeNWSE;
                        break;
                    //右上角
                    case ResizeAreaStyle.RightTopNookRect:
                        Cursor = Cursors.SizeNESW;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // The arrow is restored outside every resize area, and everywhere when resizing is
                // turned off.
                Cursor = Cursors.Arrow;
            }
        }
    }

    /// <summary>
    /// [攔截事件]1. 視窗調整大小時發生。
    /// </summary>
    /// <param name="e">事件引數。<see cref="System.EventArgs">相關資料</see>。</param>
    protected override void OnResize(EventArgs e)
    {
        // Only forwards to the base class. The layout and bitmap work happens in OnSizeChanged.
        base.OnResize(e);
    }

    /// <summary>
    /// 建立或更新背景影像。
    /// </summary>
    private void GenBackupImage()
    {
        // Does nothing without a skin image, and leaves any previous cached bitmap in place when
        // the client area has a zero dimension.
        if (SkinBackgroundImage != null)
        {
            //當視窗寬與高皆不為 0 時動作
            if (this.ClientRectangle.Width != 0 && this.ClientRectangle.Height != 0)
            {
                // The previous bitmap is disposed before the reference is replaced, since this
                // form owns it.
                if (backupgroundImage != null)
                {
                    backupgroundImage.Dispose();
                }
                backupgroundImage = new Bitmap(ClientRectangle.Width, ClientRectangle.Height);
                using (Graphics g = Graphics.FromImage(backupgroundImage))
                {
                    // When Left or Right is 0, three horizontal bands are drawn: the top Top rows
                    // and bottom Bottom rows keep their height, and everything is stretched to the
                    // full width. For a 200×100 skin with Top 30 and Bottom 10 on a 684×413
                    // client, the middle maps (0,30,200,60) onto (0,30,684,373). Otherwise nine
                    // pieces are drawn: corners 1:1, edges stretched along one axis, and the
                    // centre stretched both ways.
                    if (skinImageReserveRect.Left == 0 || skinImageReserveRect.Right == 0)
                    {
                        //繪製底圖的上面 Skin
                        g.DrawImage(SkinBackgroundImage,
                                    new Rectangle(0, 0, ClientRectangle.Width,
                                                        skinImageReserveRect.Top),
                                    new Rectangle(0, 0, SkinBackgroundImage.Width,
                                                        skinImageReserveRect.Top),
                                    GraphicsUnit.Pixel);
                        //繪製底圖的中間 Skin
                        g.DrawImage(SkinBackgroundImage,
                                    new Rectangle(0, skinImageReserveRect.Top,
                                                        ClientRectangle.Width,
                                                        ClientRectangle.Height
                                                        - (skinImageReserveRect.Top
                                                          + skinImageReserveRect.Bottom)),
                                    new Rectangle(0, skinImageReserveRect.Top,
                                                        SkinBackgroundImage.Width,
                                                        SkinBackgroundImage.Height
                                                        - (skinImageReserveRect.Top
                                                        + skinImageReserveRect.Bottom)),
                                    GraphicsUnit.Pixel);
                        //繪製底圖的下面 Skin
                        g.DrawImage(SkinBackgroundImage,
                                    new Rectangle(0,
                                                        ClientRectangle.Height - skinImageReserveRect.Bottom,
                                                        ClientRectangle.Width,
                                                        skinImageReserveRect.Bottom),
                                    new Rectangle(0,
                                                        SkinBackgroundImage.Height - skinImageReserveRect.Bottom,
                                                        SkinBackgroundImage.Width,
                                                        skinImageReserveRect.Bottom),
                                    GraphicsUnit.Pixel);
                    }
                    else
                    {
                        //繪製左上角底圖的 Skin
                        g.DrawImage(SkinBackgroundImage,
                                    new Rectangle(0, 0,
                                                        skinImageReserveRect.Left,
                                                        skinImageReserveRect.Top),
                                    new Rectangle(0, 0,
                                                        skinImageReserveRect.Left,
                                                        skinImageReserveRect.Top),
                                    GraphicsUnit.Pixel);
                        //繪製中間上方底圖的 Skin
                        g.DrawImage(SkinBackgroundImage,
                                    new Rectangle(skinImageReserveRect.Left,
                                                    0,
                                                    this.Width - (skinImageReserveRect.Left
                                                    + skinImageReserveRect.Right),
                                                    skinImageReserveRect.Top),
                                    new Rectangle(skinImageReserveRect.Left,
                                                    0,
                                                    SkinBackgroundImage.Width - (skinImageReserveRect.Left
                                                    + skinImageReserveRect.Right),
                                                    skinImageReserveRect.Top),
                                    GraphicsUnit.Pixel);
                        //繪製右上角底圖的 Skin
                        g.DrawImage(SkinBackgroundImage,
                                    new Rectangle(this.Width - skinImageReserveRect.Right,
                                                    0,
                                                    skinImageReserveRect.Right,
                                                    skinImageReserveRect.Top),
                                    new Rectangle(SkinBackgroundImage.Width
                                                    - skinImageReserveRect.Right,
                                                    0,
                                                    skinImageReserveRect.Right,
                                                    skinImageReserveRect.Top),
                                    GraphicsUnit.Pixel);
                        //繪製中間左邊底圖的 Skin
                        g.DrawImage(this.SkinBackgroundImage,
                                    new Rectangle(0,
                                                    skinImageReserveRect.Top,
                                                    skinImageReserveRect.Left,
                                                    this.Height - (skinImageReserveRect.Top
                                                    + skinImageReserveRect.Bottom)),
                                    new Rectangle(0,
                                                    skinImageReserveRect.Top,
                                                    skinImageReserveRect.Left,
                                                    this.SkinBackgroundImage.Height - (skinImageReserveRect.Top
                                                    + skinImageReserveRect.Bottom)),
                                    GraphicsUnit.Pixel);
                        //繪製中間中間底圖的 Skin
                        g.DrawImage(this.SkinBackgroundImage,
                                    new Rectangle(skinImageReserveRect.Left,
                                                    skinImageReserveRect.Top,
                                                    this.Width - (skinImageReserveRect.Left
                                                    + skinImageReserveRect.Right),
                                                    this.Height - (skinImageReserveRect.Top
                                                    + skinImageReserveRect.Bottom)),
                                    new Rectangle(skinImageReserveRect.Left,
                                                    skinImageReserveRect.Top,
                                                    this.SkinBackgroundImage.Width - (skinImageReserveRect.Left
                                                    + skinImageReserveRect.Right),
                                                    this.SkinBackgroundImage.Height
                                                    - (skinImageReserveRect.Top + skinImageReserveRect.Bottom)),
                                    GraphicsUnit.Pixel);
                        //繪製中間右邊底圖的 Skin
                        g.DrawImage(this.SkinBackgroundImage,
                                    new Rectangle(this.Width - skinImageReserveRect.Right,
                                                    skinImageReserveRect.Top,
                                                    skinImageReserveRect.Right,
                                                    this.Height - (skinImageReserveRect.Top
                                                    + skinImageReserveRect.Bottom)),
                                    new Rectangle(SkinBackgroundImage.Width
                                                    - skinImageReserveRect.Right,
                                                    skinImageReserveRect.Top,
                                                    skinImageReserveRect.Right,
                                                    SkinBackgroundImage.Height - (skinImageReserveRect.Top
                                                    + skinImageReserveRect.Bottom)),
                                    GraphicsUnit.Pixel);
                        //繪製左下角底圖的 Skin
                        g.DrawImage(SkinBackgroundImage,
                                    new Rectangle(0,
                                                    this.Height - skinImageReserveRect.Bottom,
                                                    skinImageReserveRect.Left,
                                                    skinImageReserveRect.Bottom),
                                    new Rectangle(0,
                                                    SkinBackgroundImage.Height - skinImageReserveRect.Bottom,
                                                    skinImageReserveRect.Left,
                                                    skinImageReserveRect.Bottom),
                                    GraphicsUnit.Pixel);
                        //繪製中間下方底圖的 Skin
                        g.DrawImage(SkinBackgroundImage,
                                    new Rectangle(skinImageReserveRect.Left,
                                                    this.Height
                                                    - skinImageReserveRect.Bottom,
                                                    this.Width - (skinImageReserveRect.Left
                                                    + skinImageReserveRect.Right),
                                                    skinImageReserveRect.Bottom),
                                    new Rectangle(skinImageReserveRect.Left,
                                                    SkinBackgroundImage.Height - skinImageReserveRect.Bottom,
                                                    SkinBackgroundImage.Width - (skinImageReserveRect.Left
                                                    + skinImageReserveRect.Right),
                                                    skinImageReserveRect.Bottom),
                                    GraphicsUnit.Pixel);
                        //繪製右下角底圖的 Skin
                        g.DrawImage(SkinBackgroundImage,
                                    new Rectangle(this.Width - skinImageReserveRect.Right,
                                                    this.Height - skinImageReserveRect.Bottom,
                                                    skinImageReserveRect.Right,
                                                    skinImageReserveRect.Bottom),
                                    new Rectangle(SkinBackgroundImage.Width
                                                    - skinImageReserveRect.Right,
                                                    this.SkinBackgroundImage.Height
                                                    - skinImageReserveRect.Bottom,
                                                    skinImageReserveRect.Right,
                                                    skinImageReserveRect.Bottom),
                                    GraphicsUnit.Pixel);
                    }
                    //繪出 Icon
                    if (this.isDrawIcon && this.Icon != null)
                    {
                        // The icon is 16×16 at the title area's X, offset down by borderWidth from
                        // its Y. With the default empty title rectangle it lands at (0,4).
                        Rectangle iconRect = new Rectangle(titleAreaRect.X, titleAreaRect.Y + borderWidth, 16, 16);
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        g.DrawImage(Icon.ToBitmap(), iconRect);
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                    }
                }
            }
        }
    }

    /// <summary>
    /// [攔截事件]1. 重繪控制項。
    /// </summary>
    /// <param name="e">事件引數。<see cref="System.Windows.Forms.PaintEventArgs">相關資料</see>。</param>
    protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
    {
        // Painting is skipped only when both client dimensions are zero.
        if (ClientRectangle.Width == 0 && ClientRectangle.Height == 0)
        {
            return;
        }
        if (this.backupgroundImage == null)
        {
            // Builds the cache on first paint if no size change has produced it yet.
            // GenBackupImage itself does nothing when no skin is set.
            GenBackupImage();
        }
        // Copies just the invalidated region from the cache to the same coordinates at 1:1.
        // base.OnPaint is not called, so Paint event subscribers are not invoked.
        if (this.imgSkinBackgroundImage != null)
        {
            e.Graphics.DrawImage(backupgroundImage,
                                e.ClipRectangle,
                                e.ClipRectangle.X,
                                e.ClipRectangle.Y,
                                e.ClipRectangle.Width,
                                e.ClipRectangle.Height, GraphicsUnit.Pixel);
        }
    }

    protected override void OnDeactivate(EventArgs e)
    {
        base.OnDeactivate(e);
        // Repeats the working-set trim each time the form loses activation.
        this.SetWorkingSet(7500000, 3000000, true);
    }

    /// <summary>
    /// Takes half of the current working set. If IsAuto is true and that half exceeds lnMinSize,
    /// the half becomes MaxWorkingSet; otherwise MinWorkingSet is set to lnMaxSize. MinWorkingSet
    /// then always ends at lnMinSize. For a 40,000,000-byte working set with the defaults, the
    /// maximum becomes 20,000,000 and the minimum 3,000,000. Any exception from the process API is
    /// swallowed.
    /// </summary>
    public void SetWorkingSet(int lnMaxSize, int lnMinSize, bool IsAuto)
    {
        try
        {
            Process thisProc = Process.GetCurrentProcess();
            long lnUsedSize = thisProc.WorkingSet64;
            long lnSize = (long)(lnUsedSize * 0.5);
            if (lnSize > lnMinSize && IsAuto != false)
            {
                thisProc.MaxWorkingSet = (IntPtr)lnSize;
            }
            else
            {
                thisProc.MinWorkingSet = (IntPtr)lnMaxSize;
            }
            thisProc.MinWorkingSet = (IntPtr)lnMinSize;
        }
        catch
        {
        }
    }

    /// <summary>
    /// 重塑視窗的范圍
    /// </summary>
    private enum ResizeAreaStyle
    {
        /// <summary>
        /// The values are only assigned and compared in switch statements, never converted to
        /// numbers, so their declared order has no effect.
        /// </summary>
        RightBottomNookRect,
        LeftBottomNookRect,
        LeftTopNookRect,
        RightTopNookRect,
        RightResizeBarRect,
        BottomResizeBarRect,
        LeftResizeBarRect,
        TopResizeBarRect
    }

    /// <summary>
    /// 判斷游標是否在指定的區域。
    /// </summary>
    /// <param name="mousePosition">游標座標。</param>
    /// <param name="areaRect">矩形區域。</param>
    /// <returns>true 表示在指定區域內，否則為 false。</returns>
    private bool isMousePointerInArea(Point mousePosition, Rectangle areaRect)
    {
        // The disposed check short-circuits first. Otherwise the screen point is converted to
        // client coordinates and tested with Rectangle.Contains, which includes the left and top
        // edges and excludes the right and bottom.
        return !this.isOnDisposed && areaRect.Contains(this.PointToClient(mousePosition));
    }

    /// <summary>
    /// With no system border and no automatic scaling, every frame element is drawn by this class
    /// at fixed pixel sizes. The icon is loaded from the form's resources.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomForm));
        this.SuspendLayout();
        // 
        // CustomForm
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.ClientSize = new System.Drawing.Size(684, 413);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "CustomForm";
        this.ResumeLayout(false);

    }

    /// <summary>
    /// 清除任何使用中的資源。
    /// </summary>
    /// <param name="disposing">若應該處置 Managed 資源則為 True，否則為 False。</param>
    protected override void Dispose(bool disposing)
    {
        // The skin image is disposed only inside the same check as components, that is, when
        // disposing is true and components is non-null. base.Dispose always runs afterwards.
        if (disposing && (components != null))
        {
            components.Dispose();
            if (SkinBackgroundImage != null)
            {
                SkinBackgroundImage.Dispose();
            }
        }
        base.Dispose(disposing);
    }
}
}

/*
 * A horizontal ringtone editor that draws a seconds ruler, an optional waveform and a grey-shaded
 * selection over a fixed background, and lets the user change the selection with the mouse. The
 * host sets the length, start, end and play position in milliseconds through the public
 * properties; each value is turned into an x pixel by scaling against the control's width.
 * Hovering near a bar arms it, pressing starts either a bar drag or a rubber-band drag, and moving
 * only changes preview state that OnPaint draws. Releasing the button writes the new pixels back
 * into times and raises TimeChange with the start and end times.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace SolvaVel.UILibrary.RingTone
{
    /// <summary>
    /// 
    /// class 名 ： ndRingtonePanel
    /// 概 要	：音频Panel
    /// </summary>
    /// 
    public partial class ndRingtonePanel : UserControl
    {
        #region 声明变量

        /// <summary>
        /// All times here are in milliseconds, as the ruler labels and the tooltips divide them by
        /// 1000 to show seconds.
        /// </summary>
        private int musicLength = 30;   //音频长度
        private int startTime = 2;      //有效起始时间
        private int endTime = 20;       //有效结束时间

        /// <summary>
        /// Pixel x positions of the selection bars, kept in step with endTime and startTime through
        /// getFormPos and getMusicPos.
        /// </summary>
        private int endPos = 0;          //有效结束位置
        private int startPos = 0;        //有效起始位置
        /// <summary>
        /// Last mouse x, clamped to the width; while a bar is dragged it is the bar's preview
        /// position, committed only on mouse up.
        /// </summary>
        private int currentMove = 0;     //指针当前位置，在鼠标monitor时需要用
        private bool isMouseDownFocus;   //判断有效区间左右的框是否被按下
        private int focusBar = 0;        //判断左右框：1=左，2=右
        private int currentTime = 0;     //当前播放位置
        private int currentPos;          //当前播放在panel上的位置
        private bool isPlay = false;     //是否正在播放，如果正在播放，需要指出当前位置
        private bool isMouseDownNotFocus = false; //指针在panel上自由移动

        /// <summary>
        /// Pixel x ends of the rubber band drawn while dragging from an empty spot; MouseMove keeps
        /// selectStart at least 2 pixels left of selectEnd.
        /// </summary>
        private int selectStart = 0;     //指针自由移动起始位置
        private int selectEnd = 0;       //指针自由移动结束位置
        #endregion

        public ndRingtonePanel()
        {
            // Every pixel is drawn in OnPaint into an off-screen buffer, which matters because the
            // control repaints on nearly every mouse move.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
            // Runs after InitializeComponent so the 720-pixel designer width is used: with the
            // defaults 2, 20 and 30 this gives startPos 2*720/30 = 48 and endPos 20*720/30 = 480.
            setFormPos();
        }

        #region 公布属性和方法

        /// <summary>
        /// 主程序ndMusicLength：音频长度
        /// </summary>
        public int ndMusicLength
        {
            // Setting the length recomputes no pixel positions, so it must come before
            // ndStartTime, ndEndTime and CurvePoints, which all convert through musicLength.
            set { musicLength = value; }
            get { return musicLength; }
        }

        /// <summary>
        /// 主程序获取或更改有效起始时间
        /// </summary>
        public int ndStartTime
        {
            set
            {
                // Only negative values are clamped (to 0); a start past endTime or past the length
                // is kept as given.
                if (value < 0)
                    startTime = 0;
                else
                    startTime = value;
                this.startPos = getFormPos(startTime);
                this.Invalidate();
            }
            get
            {
                return startTime;
            }
        }

        /// <summary>
        /// 主程序获取或更改有效结束时间
        /// </summary>
        public int ndEndTime
        {
            set
            {
                // Only values above musicLength are clamped; a value below startTime or below zero
                // is kept as given.
                if (value > musicLength)
                    endTime = musicLength;
                else
                    endTime = value;
                this.endPos = getFormPos(endTime);
                this.Invalidate();
            }
            get
            {
                return endTime;
            }
        }

        /// <summary>
        /// 主程序设置是否正在播放，如果正在播放，需要指出当前位置
        /// </summary>
        public bool ndIsPlay
        {
            set
            {
                // Turning play off repaints at once to erase the red line; turning it on draws
                // nothing until the next ndCurrentPlayTime.
                isPlay = value;
                if(!value)
                    this.Invalidate();
            }
            get
            {
                return isPlay;
            }
        }
        
        /// <summary>
        /// 主程序设置当前播放位置
        /// </summary>
        public int ndCurrentPlayTime
        {
            set
            {
                // The position is always stored, but the control is only repainted while isPlay is
                // true.
                this.currentTime = value;
                this.currentPos = getFormPos(currentTime);
                if (isPlay)
                {
                    this.Invalidate();
                    // The tooltip shows seconds with the milliseconds as decimals, so 12345 shows
                    // as "12.345", 17 pixels above the pointer line.
                    toolTip1.Show(Convert.ToString((decimal)currentTime / 1000), this, currentPos, -17);
                }
            }
        }
        #endregion

        #region 私有属性

        int StartPos
        {
            set
            {
                // Clamps to 0..PaintWidth, then derives startTime by truncating division, so a
                // pixel round trip can lose milliseconds: pixel 100 at width 720 and length 30000
                // gives 4166. No repaint happens here; the caller invalidates.
                if (value < 0)
                    startPos = 0;
                else if (value > PaintWidth)
                    startPos = PaintWidth;
                else
                    startPos = value;
                this.startTime = getMusicPos(startPos);                
            }
            get
            {
                return startPos;
            }
        }
        int EndPos
        {
            set
            {
                if (value < 0)
                    endPos = 0;
                else if (value > PaintWidth)
                    endPos = PaintWidth;
                else
                    endPos = value;
                endPos = value;
                endTime = getMusicPos(endPos);                
            }
            get
            {
                return endPos;
            }
        }

        /// <summary>
        /// 用于在左右框上移动指针
        /// </summary>
        int FocusBar
        {
            set
            {
                // 0 means no bar is armed, 1 the start bar and 2 the end bar; the split cursor
                // tells the user that pressing now drags a bar.
                focusBar = value;
                if (focusBar == 0)
                    this.Cursor = Cursors.Default;
                else
                    this.Cursor = Cursors.VSplit;
            }
            get
            {
                return focusBar;
            }
        }

        /// <summary>
        /// 用于绘图的宽度
        /// </summary>
        int PaintWidth
        {
            get
            { return this.Size.Width; }
        }

        /// <summary>
        /// 用于绘图的高度
        /// </summary>
        int PaintHeight
        {
            get
            { return this.Size.Height;}
        }

        /// <summary>
        /// 用于绘画波线的高度(波线上下各5个象素的间隔)
        /// </summary>
        int CurvePaintHeight
        {
            get
            { return this.Size.Height - 10; }
        }

        /// <summary>
        /// 波线集合
        /// </summary>
        PointF[] pointsCurve;

        /// <summary>
        /// 提交数据
        /// </summary>
        public delegate void TimeChanged(int startTime,int endTime);
        /// <summary>
        /// Raised only from MouseUp, after a bar drag or a rubber-band drag, with the times as they
        /// are after the release.
        /// </summary>
        public event TimeChanged TimeChange;
        
        /// <summary>
        ///　传入波线集合
        /// </summary>
        public PointF[] CurvePoints
        {
            // Write-only: the points are converted into pixels once, at the time they are set.
            set { ChangeCurvePoints(value); }
        }
        #endregion

        #region 方法

        #region 重载事件处理
        /// <summary>
        /// 数据更改，需要进行重绘
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Pen selectPen = new Pen(Color.FromArgb(0, 255, 255));
            Brush grayBrush = new SolidBrush(Color.FromArgb(180, 142, 153, 162));
            
            //根据音频长短获取时间间隔
            int timeSpan = getTimeSpan();
            
            //获取数字坐标
            Pen numSpanPen = new Pen(Color.White);
            //将最开始的位置先绘制
            e.Graphics.DrawString("0s", new Font("Arial", 9), Brushes.White, new PointF(1, PaintHeight - 12));
            //从“时间间隔”开始算起，每根坐标都要绘制
            for (int i = timeSpan; i < musicLength; i += timeSpan)
            {
                // Ticks start at timeSpan because "0s" is drawn separately above; labels use
                // integer division, so 4000 is shown as "4s".
                int pos = getFormPos(i);
                e.Graphics.DrawLine(numSpanPen, pos, 0, pos, PaintHeight - 15);
                e.Graphics.DrawString(string.Format("{0}s",i / 1000), new Font("Arial", 9), Brushes.White, new PointF(pos - 12, PaintHeight - 12));
            }

            //绘制波线
            DrawCurve(e.Graphics);

            //绘制左右两边灰色
            e.Graphics.FillRectangle(grayBrush, 0, 0, startPos, PaintHeight);
            // The grey is drawn after the curve, so the waveform outside the selection shows
            // dimmed through the translucent brush.
            e.Graphics.FillRectangle(grayBrush, endPos, 0, this.Size.Width - endPos, PaintHeight);

            //绘制左右两边的边线
            // The selection covers the pixels from startPos up to endPos, so the end bar stands on
            // its last pixel: a selection to the file's end (endPos = PaintWidth) keeps its bar in sight.
            e.Graphics.DrawLine(selectPen, startPos, 0, startPos, PaintHeight);
            e.Graphics.DrawLine(selectPen, endPos - 1, 0, endPos - 1, PaintHeight);

            //绘制移动效果
            if (isMouseDownFocus)
            {
                // Gold preview line and its time while a bar is dragged; startPos and endPos still
                // hold the old values until mouse up.
                e.Graphics.DrawLine(new Pen(Color.Gold), currentMove, 0, currentMove, PaintHeight);
                toolTip1.Show(Convert.ToString((decimal)getMusicPos(currentMove) / 1000), this, currentMove, -17);
            }

            //绘制鼠标从空白处自由拖动的效果
            if (isMouseDownNotFocus)
            {
                selectPen.Width = 2;
                // The rubber band is inset 2 pixels top and bottom; its width is at least 2
                // because MouseMove keeps selectStart at most selectEnd - 2.
                e.Graphics.DrawRectangle(selectPen, selectStart, 2, selectEnd - selectStart, PaintHeight - 4);
                toolTip1.Show(Convert.ToString((decimal)getMusicPos(selectEnd) / 1000), this, selectEnd, -17);
            }

            //绘制播放效果
            if (isPlay)
            {
                //如果播放指针超过右框，就将指针定在右框
                if (currentPos > endPos)
                    currentPos = endPos;
                // The clamp above writes into currentPos itself, so the red line stops at the end
                // bar until the next ndCurrentPlayTime moves it.
                e.Graphics.DrawLine(new Pen(Color.Red), currentPos, 0, currentPos, PaintHeight);
            }
            grayBrush.Dispose();
            selectPen.Dispose();
        }
        
        /// <summary>
        /// 绘制波线
        /// </summary>
        private void DrawCurve(Graphics g)
        {
            // With no points set nothing is drawn; tension 0.5 gives a moderately smoothed line
            // through the points.
            if (pointsCurve != null && pointsCurve.Length > 0)
                g.DrawCurve(new Pen(Color.FromArgb(0, 255, 0)), pointsCurve,0.5f);
        }

        private int getTimeSpan()
        {
            // A tenth of the length, rounded up to whole seconds, or to whole 10-second steps once
            // it is above 10000; an exact multiple still gains one step. Length 30000 gives 3000
            // and then a 4000 step; length 250000 gives 25000 and then 30000. The result is never
            // 0, so OnPaint's tick loop always ends.
            int tempTimSpan = musicLength / 10;
            if (tempTimSpan > 10000)
            {
                return tempTimSpan - (tempTimSpan % 10000) + 10000;
            }
            else
            {
                return tempTimSpan - (tempTimSpan % 1000) + 1000;
            }
        }

        private void setFormPos()
        {
            this.startPos = getFormPos(startTime);
            this.endPos = getFormPos(endTime);
        }

        private int getFormPos(int ringPos)
        {
            // A zero length maps every time to pixel 0. Otherwise the time is scaled by width over
            // length and truncated: 15000 of 30000 at width 720 gives 360.
            if (musicLength == 0)
                return 0;
            else
                return (int)(((double)ringPos * (double)PaintWidth / musicLength));
        }

        private int getMusicPos(int formPos)
        {
            // Inverse of getFormPos, truncated: pixel 360 at width 720 with length 30000 gives
            // 15000.
            if (musicLength == 0)
                return 0;
            else
                return (int)(((double)formPos * (double)musicLength / PaintWidth));
        }

        /// <summary>
        /// 将pointf换成适合Panel的格式
        /// </summary>
        private void ChangeCurvePoints(PointF[] pointf)
        {
            // A null array clears the waveform, and the next repaint draws none.
            if (pointf == null)
            {
                pointsCurve = null;
                return;
            }
            // PointF is a struct, so the clone is a separate copy of the values and the caller's
            // array is left unchanged.
            pointsCurve = (PointF[])pointf.Clone();
            for (int i = 0; i < pointf.Length; i++)
            {
                // X arrives in seconds, is turned into milliseconds and then into pixels using the
                // length and width at this moment; a later length change or resize does not
                // rescale the curve.
                pointsCurve[i].X = this.getFormPos((int)(pointf[i].X * 1000));
                // Y is flipped and scaled around the middle of the curve height: with the 73-pixel
                // height (63 for the curve), Y = 1 maps to 0, Y = 0 to 31.5 and Y = -1 to 63.
                pointsCurve[i].Y = CurvePaintHeight / 2f - pointf[i].Y * CurvePaintHeight / 2;
            }            
        }
        #endregion

        #region 移动相关

        private void ndRingtonePanel_MouseDown(object sender, MouseEventArgs e)
        {
            //移动区间框
            if (FocusBar != 0)
            {
                // A bar drag can only start if MouseMove armed a bar by hovering within 8 pixels
                // of it.
                isMouseDownFocus = true;
                this.Invalidate();
                return;
            }
            //在空白处自由拖动选择
            isMouseDownNotFocus = true;
            // Any other press starts a rubber band at the pressed x; its end is set by the next
            // MouseMove.
            selectStart = e.X;
        }

        private void ndRingtonePanel_MouseMove(object sender, MouseEventArgs e)
        {
            // Only the right edge is clamped here; a negative x during a drag outside the left
            // edge is kept.
            if (e.X > PaintWidth)
                currentMove = PaintWidth;
            else
                currentMove = e.X;
            //按住左右框移动
            if (isMouseDownFocus)
            {
                // Stops the bars from crossing: the start bar can go no further right than endPos
                // and the end bar no further left than startPos.
                if (focusBar == 1 && currentMove > endPos)
                    currentMove = endPos;
                else if (focusBar == 2 && currentMove < startPos)
                    currentMove = startPos;

                // Only the side of the moving bar is repainted, which is the side where the
                // preview line and its grey area can change.
                if (focusBar == 1)
                    this.Invalidate(new Rectangle(0, 0, endPos, this.PaintHeight));
                else if (focusBar == 2)
                    this.Invalidate(new Rectangle(startPos, 0, this.PaintWidth - startPos, this.PaintHeight));
            }
            else if (!isMouseDownNotFocus)
            {
                //判断鼠标位置，获取相应的功能（调用鼠标左右箭头或鼠标自由移动）
                int span = 8;
                // The order decides which bar wins when both are close: just outside the end bar
                // first, then just outside the start bar, then inside each. With startPos 100 and
                // endPos 104, x 102 arms the end bar and x 98 the start bar.
                if (e.X - endPos < span && e.X - endPos >= 0)
                {
                    FocusBar = 2;
                    toolTip1.Show(Convert.ToString((decimal)endTime / 1000), this, endPos, -17);
                }
                else if (startPos - e.X < span && startPos - e.X >= 0)
                {
                    FocusBar = 1;
                    toolTip1.Show(Convert.ToString((decimal)startTime / 1000), this, startPos, -17);
                }
                else if (endPos - e.X < span && endPos - e.X >= 0)
                {
                    FocusBar = 2;
                    toolTip1.Show(Convert.ToString((decimal)endTime / 1000), this, endPos, -17);
                }
                else if (e.X - startPos < span && e.X - startPos >= 0)
                {
                    FocusBar = 1;
                    toolTip1.Show(Convert.ToString((decimal)startTime / 1000), this, startPos, -17);
                }
                else
                    FocusBar = 0;
            }

            if (isMouseDownNotFocus)
            {
                // selectEnd is kept within 2..PaintWidth, and a leftward drag pushes selectStart
                // along with it: start 300 dragged to 200 gives selectEnd 200 and selectStart 198,
                // so the band only grows to the right.
                if (e.X > PaintWidth)
                    selectEnd = PaintWidth;
                else
                    selectEnd = e.X;
                if (selectEnd < 2)
                    selectEnd = 2;
                if (selectStart > selectEnd - 2)
                    selectStart = selectEnd - 2;
                this.Invalidate();
            }
        }

        private void ndRingtonePanel_MouseUp(object sender, MouseEventArgs e)
        {
            //鼠标在左右框直接移动
            if (isMouseDownFocus)
            {
                // The preview position goes through the StartPos or EndPos setter, which clamps it
                // and derives the new time.
                isMouseDownFocus = false;
                if (FocusBar == 1)
                {
                    StartPos = currentMove;
                }
                else if (FocusBar == 2)
                {
                    EndPos = currentMove;
                }

                this.Invalidate();
                
                // The event fires even when the bar ended up where it started.
                if(TimeChange!=null)
                    TimeChange(this.startTime,this.endTime);
            }
            //鼠标在空白位置拉框选择
            if (isMouseDownNotFocus)
            {
                isMouseDownNotFocus = false;
                // A press and release at the same x leaves the selection unchanged, yet TimeChange
                // below still fires; the new end comes from selectEnd, not from e.X.
                if (selectStart != e.X)
                {
                    StartPos = selectStart;
                    EndPos = selectEnd;
                    this.Invalidate();
                }
                if (TimeChange != null)
                    TimeChange(this.startTime, this.endTime);
            }
        
        }
        #endregion
        #endregion

    }
}

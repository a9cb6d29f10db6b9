/*
 * Models one event bar inside a day cell: the bar's rectangle with a matching Region for hit
 * tests, a display text shortened to fit, a selection flag and colours copied from the owning
 * ndMonthEvent. eDay.Setup assigns Rect and the alternating isBlue flag. The mouse handlers reach
 * the bar through IsVisible and EventClick, and eDay.Draw calls Draw for each visible bar. Rect
 * must be assigned before Text, IsVisible, EventClick or Dispose, because they use m_rect or the
 * Region it creates.
 */
namespace SolvaVel.UILibrary.CustomControl
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    /// <summary>
    /// 個別月份日期方形物件中，呈現的事件物件。
    /// </summary>
    public class Event : IDisposable
    {
        #region Variables settings

        /// <summary>
        /// ndMonthEvent 物件。
        /// </summary>
        private ndMonthEvent m_calendar;

        /// <summary>
        /// 事件的日期。
        /// </summary>
        private DateTime m_date;

        /// <summary>
        /// 是否被選取。
        /// </summary>
        private bool m_selection;

        /// <summary>
        /// 是否被聚焦。
        /// </summary>
        private bool m_focused;

        /// <summary>
        /// 幾何區域。
        /// </summary>
        private Region m_region;

        /// <summary>
        /// 圓角方形的繪圖路徑。
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath m_graphicsPath;

        /// <summary>
        /// 事件的背景色彩。
        /// </summary>
        private Color m_backColor = Color.BlueViolet;

        /// <summary>
        /// 事件的文字色彩。
        /// </summary>
        private Color m_textColor = Color.Black;

        /// <summary>
        /// 事件呈現被選取顯示狀態的色彩。
        /// </summary>
        private Color m_SelectColor = Color.Blue;

        /// <summary>
        /// 事件的文字字型。
        /// </summary>
        private Font m_font = new Font("Arial", 8.25f, FontStyle.Bold);

        /// <summary>
        /// 事件的文字顯示置中方法。
        /// </summary>
        private ContentAlignment m_textAlign = ContentAlignment.MiddleCenter;
        #endregion Variables settings

        #region Members settings

        /// <summary>
        /// 事件物件。
        /// </summary>
        internal object m_objEvent;

        /// <summary>
        /// 事件是否為被選取。
        /// </summary>
        internal bool m_isSelect;

        /// <summary>
        /// 事件是否為可見。
        /// </summary>
        internal bool m_visiable = true;
        #endregion Members settings

        #region Public members settings

        /// <summary>
        /// 事件的圓角度大小。
        /// </summary>
        internal int m_radius = 10;

        /// <summary>
        /// 處理事件顯示在其選項卡之前所響應的事件。
        /// </summary>
        public BeforeEventDrawDelegate BeforeEventDraw;
        #endregion Public members settings

        #region Internal members settings

        /// <summary>
        /// 事件區域的幾何形狀取得與設定進行繪製時使用。
        /// </summary>
        internal Rectangle Rect
        {
            get
            {
                return m_rect;
            }
            set
            {
                // The Region is rebuilt on every assignment and the previous one disposed, so hit
                // tests match the latest layout and only one GDI+ region is held per event.
                m_rect = value;
                if (m_region != null)
                {
                    m_region.Dispose();
                }
                m_region = new Region(m_rect);
            }
        }

        /// <summary>
        /// 事件日期時間獲取與設定進行繪製時使用。
        /// </summary>
        internal DateTime Date
        {
            get
            {
                return m_date;
            }
            set
            {
                m_date = value;
            }
        }

        /// <summary>
        /// 個事件幾何形狀是否要被選取進行繪製時使用。
        /// </summary>
        internal bool Selection
        {
            get
            {
                return m_selection;
            }
            set
            {
                m_selection = value;
            }
        }

        /// <summary>
        /// 事件幾何形狀是否有被聚焦進行繪製時使用。
        /// </summary>
        internal bool Focused
        {
            get
            {
                return m_focused;
            }
            set
            {
                m_focused = value;
                // Setting Focused also makes this event the calendar's current event through
                // m_calendar.m_event; the IsVisible methods write m_focused directly and do not do
                // this.
                m_calendar.m_event = this;
            }
        }

        /// <summary>
        /// 事件使用藍色色差背景作為表徵的狀態。
        /// </summary>
        internal bool isBlue
        {
            get
            {
                return m_isBlue;
            }

            set
            {
                m_isBlue = value;
            }
        }

        /// <summary>
        /// 事件的文字顯示置中方法進行繪製時使用。
        /// </summary>
        internal ContentAlignment TextAlign
        {
            get
            {
                return m_textAlign;
            }
            set
            {
                m_textAlign = value;
            }
        }

        /// <summary>
        /// 事件的背景色彩進行繪製時使用。
        /// </summary>
        internal Color BackColor
        {
            get
            {
                // The getter recomputes the colour from isBlue and the calendar's first or second
                // event colour on every read and overwrites m_backColor, so a value given to the
                // setter lasts only until the next read.
                if (m_isBlue)
                {
                    m_backColor = m_calendar.EventFirstBackColor;
                }
                else
                {
                    m_backColor = m_calendar.EventSecondBackColor;
                }
                return m_backColor;
            }
            set
            {
                m_backColor = value;
            }
        }

        /// <summary>
        /// 事件顯示的文字。
        /// </summary>
        internal string Text
        {
            get
            {
                return m_text;
            }
            set
            {
                // m_text keeps the full text, while Draw paints m_textTemp, which only this setter
                // fills. The text is measured against the current m_rect, so Rect should be set
                // first. Width and height are raised to 1 only for the scratch bitmap, because a
                // Bitmap needs positive dimensions.
                m_text = value;
                int intLength;
                int intWidth;
                int intFor;
                int intRowHeight = 0;
                intRowHeight = m_rect.Height;
                intFor = m_rect.Width;
                if (intFor <= 0)
                {
                    intFor = 1;
                }
                if (intRowHeight <= 0)
                {
                    intRowHeight = 1;
                }
                SizeF MaxSize = new SizeF(m_rect.Width, m_rect.Height);
                int leftOne = 0;

                Bitmap cellImage = new Bitmap(intFor, intRowHeight);
                Graphics g = Graphics.FromImage(cellImage);
                m_textTemp = m_text;
                // MeasureString reports how many characters fit in the box (intLength) and how
                // many lines they fill (intWidth), using the calendar's middle-left format.
                g.MeasureString(m_textTemp, m_font, MaxSize, m_calendar.GetStringFormat(ContentAlignment.MiddleLeft), out intLength, out intWidth);
                g.Dispose();
                cellImage.Dispose();
                // When the text needs more than one line, leftOne is half the fitted characters
                // rounded up, so 9 fitted characters give 5. Characters are then dropped from the
                // end until the byte count under Encoding.Default is at most leftOne, so a
                // character that takes several bytes counts more than once. The Length check stops
                // the loop at an empty string.
                if (intWidth > 1)
                {
                    leftOne = intLength / 2;
                    if (intLength % 2 != 0)
                    {
                        leftOne++;
                    }
                    while (System.Text.Encoding.Default.GetBytes(m_textTemp).Length > leftOne && m_textTemp.Length > 0)
                    {
                        m_textTemp = m_textTemp.Substring(0, m_textTemp.Length - 1);
                    }
                }
            }
        }
        #endregion Internal members settings

        #region Private members settings

        /// <summary>
        /// 事件區域的幾何形狀範圍區。
        /// </summary>
        private Rectangle m_rect = new Rectangle();

        /// <summary>
        /// 顯示於事件的文字。
        /// </summary>
        private string m_text = string.Empty;

        /// <summary>
        /// 暫存顯示於事件的文字。
        /// </summary>
        private string m_textTemp = string.Empty;

        /// <summary>
        /// 事件的名稱。
        /// </summary>
        internal string m_Name = string.Empty;

        /// <summary>
        /// 變更前的事件名稱。
        /// </summary>
        internal string m_oldName = string.Empty;

        /// <summary>
        /// 事件是否為藍色底色。
        /// </summary>
        internal bool m_isBlue = true;
        #endregion Private members settings

        #region Internal functions used by eDay.cs

        /// <summary>
        /// 建構子。
        /// </summary>
        /// <param name="calendar">ndMonthEvent 物件。</param>
        /// <param name="e">個別月份日期方形物件中的EVENT物件。</param>
        public Event(ndMonthEvent calendar, object e)
        {
            // Style values are copied from the calendar here and again by ValidateUI. The
            // BeforeEventDraw handler is copied only once, from m_calendar.m_month, so that month
            // object must exist first and a later handler change does not reach events already
            // built.
            m_calendar = calendar;
            m_objEvent = e;
            //事件的文字色彩。
            m_textColor = m_calendar.EventFontColor;
            //事件的文字字型。
            m_font = m_calendar.EventFont;
            //事件的文字顯示置中方法。
            m_textAlign = m_calendar.EventTextAlign;
            BeforeEventDraw = m_calendar.m_month.BeforeEventDraw;
        }

        /// <summary>
        /// 驗證是否有置入事件的事件。
        /// </summary>
        internal void ValidateUI()
        {
            //事件的文字色彩。
            m_textColor = m_calendar.EventFontColor;
            //事件的文字字型。
            m_font = m_calendar.EventFont;
            //事件的文字顯示置中方法。
            m_textAlign = m_calendar.EventTextAlign;
        }

        /// <summary>
        /// 事件區域與EVENT幾何形狀，映射至個別月份日期方形物件的幾何形狀座標定位值。
        /// </summary>
        /// <param name="clip">事件區域的XY座標、橫軸與直軸長度值。</param>
        /// <returns>事件幾何形狀是否被聚焦。</returns>
        internal bool IsVisible(Rectangle clip)
        {
            // Besides answering the hit test, this overwrites m_focused with the result, so every
            // IsVisible pass from eDay refreshes the event's focus flag.
            m_focused = m_region.IsVisible(clip);
            return m_focused;
        }

        /// <summary>
        /// 事件區域與EVENT幾何形狀，映射至個別月份日期方形物件的幾何形狀XY座標定位值。
        /// </summary>
        /// <param name="p">事件在客戶端區域的XY座標定位值。</param>
        /// <returns>事件幾何形狀是否被聚焦。</returns>
        internal bool IsVisible(Point p)
        {
            // This is the point form of the test above; eMonth's mouse methods reach it with the
            // pointer location.
            m_focused = m_region.IsVisible(p);
            return m_focused;
        }

        /// <summary>
        /// 事件在月份日期區的方格「點擊」滑鼠左鍵的Function。
        /// </summary>
        /// <param name="p">事件在客戶端區域的XY座標定位值。</param>
        /// <returns>事件是否為被選取。</returns>
        internal bool EventClick(Point p)
        {
            // A hidden event is always deselected. For a visible one, a hit selects it, and a miss
            // clears it unless Ctrl or Shift is held on the calendar, which keeps earlier picks
            // selected. eDay.EventDoubleClick uses the returned flag to choose the calendar's
            // current event.
            if (m_visiable)
            {
                if (m_region.IsVisible(p))
                {
                    m_isSelect = true;
                }
                else if (!m_calendar.isCtrlDown && !m_calendar.isShiftDown)
                {
                    m_isSelect = false;
                }
            }
            else
            {
                m_isSelect = false;
            }
            return m_isSelect;
        }

        /// <summary>
        /// 建立圓角方形的幾何形狀Function。
        /// </summary>
        /// <param name="rect">事件的幾何形狀XY座標與橫軸與直軸長度值。</param>
        /// <param name="radius">事件的圓角度大小。</param>
        /// <returns>繪圖用的路徑。</returns>
        private System.Drawing.Drawing2D.GraphicsPath CreateRoundRectPath(Rectangle rect, int radius)
        {
            // Each corner is a quarter arc inside a square of side 2 * radius, and straight edges
            // join them before the figure is closed. With radius 10, the top-left arc lies in the
            // 20 by 20 square at the rectangle's corner and sweeps from 180 to 270 degrees. The
            // pieces are added in this order: top-left, top, top-right, right, bottom-right,
            // bottom, bottom-left, left.
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

            path.AddArc(rect.X, rect.Y, radius * 2, radius * 2, 180, 90);
            path.AddLine(rect.X + radius, rect.Y, rect.X + rect.Width - radius * 2, rect.Y);
            path.AddArc(rect.X + rect.Width - 2 * radius, rect.Y, radius * 2, radius * 2, 270, 90);
            path.AddLine(rect.X + rect.Width, rect.Y + radius, rect.X + rect.Width, rect.Y + rect.Height - radius);
            path.AddArc(rect.X + rect.Width - 2 * radius, rect.Y + rect.Height - 2 * radius, radius * 2, radius * 2, 0, 90);
            path.AddLine(rect.X + radius, rect.Y + rect.Height, rect.X + rect.Width - radius, rect.Y + rect.Height);
            path.AddArc(rect.X, rect.Y + rect.Height - 2 * radius, radius * 2, radius * 2, 90, 90);
            path.AddLine(rect.X, rect.Y + radius, rect.X, rect.Y + rect.Height - radius);
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// 事件文字進行繪製的Function。
        /// </summary>
        /// <param name="g">繪製時使用的GDI。</param>
        internal void Draw(Graphics g)
        {
            //使用於文字繪製的色彩。
            Brush textBrush = new SolidBrush(m_textColor);
            //使用於背景色彩繪製的色彩。
            Brush backBrush = new SolidBrush(BackColor);
            // Creating backBrush reads BackColor, which also refreshes m_backColor, so the border
            // below, which uses m_backColor directly, is darkened from the same colour.
            Pen penSelect = new Pen(m_SelectColor, 2);//選取時的邊框色彩。

            //建立圓角方形的幾何形狀。
            if (m_graphicsPath != null)
            {
                // The previous path is disposed before it is replaced, so repeated redraws hold
                // only one GDI+ path.
                m_graphicsPath.Dispose();
            }
            m_graphicsPath = CreateRoundRectPath(m_rect, m_radius);

            //將Graphics指定的Rectangle結構所指定的區域，並且以指定的Color物件填滿。
            g.FillRectangle(backBrush, m_rect);
            //在控制權上顯示一個平面的ButtonBorderStyle邊框，並代表所需的Color物件與所需的矩形。
            ControlPaint.DrawBorder(g, m_rect, ControlPaint.Dark(m_backColor), ButtonBorderStyle.Solid);
            //判斷事件顯示在其選項卡之前所響應的事件。
            if (BeforeEventDraw != null)
            {
                // The handler runs after the fill and border but before the selection frame and
                // text, so any Text it assigns updates m_textTemp in time to be painted in this
                // same pass.
                BeforeEventDraw(this);
            }
            //判斷事件是否為被選取。
            if (m_isSelect)
            {
                //繪製指定的色彩和尺寸的邊框矩形。
                g.DrawRectangle(penSelect, m_rect);
            }
            // The 2-pixel frame above follows m_isSelect, not the Selection property. The text
            // drawn is the shortened m_textTemp, in the calendar's string format for m_textAlign.
            g.DrawString(m_textTemp, m_font, textBrush, m_rect, m_calendar.GetStringFormat(m_textAlign));
            textBrush.Dispose();
            backBrush.Dispose();
            penSelect.Dispose();
        }
        #endregion Internal functions used by eDay.cs

        /// <summary>
        /// Function of release memory.
        /// </summary>
        public void Dispose()
        {
            // m_graphicsPath exists only after a Draw, so it is null-checked; m_region exists once
            // Rect has been set.
            if (m_graphicsPath != null)
            {
                m_graphicsPath.Dispose();
            }
            m_region.Dispose();
        }
    }
}

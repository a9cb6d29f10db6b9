/*
 * Represents one day cell of the month grid: its rectangle and hit-test Region, the date, the
 * selection, focus and visibility flags, and the events placed on that day. m_DictEventList holds
 * key-to-payload entries. Setup turns each key into a positioned Event, stacking bars below the
 * header and hiding those that do not fit behind a ">>>" marker. Draw paints the cell, fires
 * BeforeDayShow once per date change and then draws the visible events. Mouse input from eMonth is
 * passed to every Event through IsVisible, EventClick and EventDoubleClick, and Rect must be set
 * before Setup, the hit tests, Draw or Dispose.
 */
namespace SolvaVel.UILibrary.CustomControl
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    /// <summary>
    /// 個別月份日期方形物件。
    /// </summary>
    public class eDay: IDisposable
    {
        #region Variables settings
        /// <summary>
        /// ndMonthEvent物件。
        /// </summary>
        private ndMonthEvent m_calendar;
        #endregion Variables settings

        #region Members settings
        /// <summary>
        /// 個別月份日期方形區域的日期時間。
        /// </summary>
        internal DateTime m_date;
        #endregion Members settings

        #region Private members settings

        /// <summary>
        /// 個別月份日期方形區域的背景色彩。
        /// </summary>
        private Color m_backColor = Color.White;

        /// <summary>
        /// 個別月份日期方形區域的文字色彩。
        /// </summary>
        private Color m_textColor = Color.Black;

        /// <summary>
        /// 個別月份日期方形區域中位於上方的Head色彩。
        /// </summary>
        private Color m_HeadColor = Color.LightBlue;

        /// <summary>
        /// 個別月份日期方形區域中位於下方的More色彩。
        /// </summary>
        private Color m_MoreColor = Color.Black;

        /// <summary>
        /// 個別月份日期方形區域的文字字型。
        /// </summary>
        private Font m_font = new Font("Arial", 8.25f, FontStyle.Bold);

        /// <summary>
        /// 個別月份日期方形區域的文字顯示置中方法。
        /// </summary>
        private ContentAlignment m_textAlign = ContentAlignment.MiddleCenter;

        /// <summary>
        /// 個別用於月份日期方形區域是否透明可見。
        /// </summary>
        private bool m_visible = true;

        /// <summary>
        /// 個別用於月份日期方形區域的幾何形狀範圍區。
        /// </summary>
        private Rectangle m_rect = new Rectangle();

        /// <summary>
        /// 個別月份日期方形區域位於下方的幾何形狀範圍區。
        /// </summary>
        private Region m_regionMore = new Region();
        #endregion Private members settings

        #region Internal members settings
        /// <summary>
        /// 個別月份日期方形區域的事件集合。
        /// </summary>
        internal Dictionary<string, object> m_DictEventList = new Dictionary<string, object>();
        //個別月份日期方形區域的EVENT集合。
        internal Dictionary<string, Event> m_EventList = new Dictionary<string, Event>();

        /// <summary>
        /// This is the gap on both sides between the cell edge and each event bar, so bars are
        /// m_rect.Width - 2 * m_Margin wide, for example 90 pixels in a 100-pixel cell.
        /// </summary>
        private int m_Margin = 5;
        /// <summary>
        /// Event bars start one pixel below this header strip, where the day title is drawn.
        /// </summary>
        private int m_HeadHeight = 22;//Head區高度。
        /// <summary>
        /// Each event slot takes this height plus a 1-pixel gap, so bars sit 21 pixels apart.
        /// </summary>
        private int m_EventHeight = 20;//Event區高度。
        /// <summary>
        /// Setup derives m_MoreY from this as m_EventHeight - m_MoreHeigh, which is 10 with the
        /// defaults.
        /// </summary>
        private int m_MoreHeigh = 10;//More區高度。
        private int m_MoreY = 5;//More區XY與方形區域的差距。
        /// <summary>
        /// This is the area of the "&gt;&gt;&gt;" marker: the slot of the first hidden event, 2
        /// pixels shorter. Its Region in m_regionMore is what EventClick tests.
        /// </summary>
        private Rectangle m_rectMore;

        /// <summary>
        /// 個別月份日期方形區域的日期是否已變更。
        /// </summary>
        internal bool isDayChange = true;
        #endregion Internal members settings

        #region Public members settings

        /// <summary>
        /// 處理日期顯示在EVENT之前所響應的事件。
        /// </summary>
        public BeforeDayDrawDelegate BeforeDayShow;

        /// <summary>
        /// 顯示日期區內的EVENT選取明細集合選項卡的委派作業。
        /// </summary>
        public ShowDayEventDetailDelegate ShowEventDetail;
        #endregion Public members settings

        #region Internal members settings

        /// <summary>
        /// 日期方形區域的幾何形狀取得與設定進行繪製時使用。
        /// </summary>
        internal Rectangle Rect
        {
            get
            {
                return m_rect;
            }
            set
            {
                // As for events, the Region is rebuilt on each assignment and the old one
                // disposed, so hit tests follow the latest layout.
                m_rect = value;
                if (m_region != null)
                {
                    m_region.Dispose();
                }
                m_region = new Region(m_rect);
            }
        }

        /// <summary>
        /// 個別月份日期方形區域的日期獲取與設定進行繪製時使用。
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
                // A new date marks the cell, so the next Draw fires BeforeDayShow once more; Draw
                // clears the flag after that call.
                isDayChange = true;
            }
        }

        /// <summary>
        /// 個別月份日期方形區域是否要被選取進行繪製時使用。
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
        /// 個別月份日期方形區域是否有被聚焦進行繪製時使用。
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
            }
        }

        /// <summary>
        /// 個別月份日期方形區域的文字顯示置中方法進行繪製時使用。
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
        /// 個別月份日期方形區域是否透明可見進行繪製時使用。
        /// </summary>
        internal bool Visible
        {
            get
            {
                return m_visible;
            }
            set
            {
                m_visible = value;
            }
        }

        /// <summary>
        /// 個別月份日期方形區域是否顯示月份名稱進行繪製時使用。
        /// </summary>
        internal bool DisplayMonth
        {
            get
            {
                return m_DisplayMonth;
            }
            set
            {
                m_DisplayMonth = value;
            }
        }
        #endregion Internal members settings

        #region Private members settings
        /// <summary>
        /// 個別用於月份日期方形區域的幾何形狀範圍區。
        /// </summary>
        private Region m_region;

        /// <summary>
        /// 可呈現於月份日期方形區域的事件數。
        /// </summary>
        private int ShowCount;
        /// <summary>
        /// Setup sets this when at least one event is hidden; Draw then paints the marker and
        /// EventClick responds to clicks on it.
        /// </summary>
        private bool isMore;//EVENT更多額外區域是否為存在。

        /// <summary>
        /// 個別用於月份日期方形區域的幾何形狀是否為選取的狀態。
        /// </summary>
        private bool m_selection;

        /// <summary>
        /// 個別用於月份日期方形區域的幾何形狀是否為焦點。
        /// </summary>
        private bool m_focused;

        /// <summary>
        /// 個別月份日期方形區域是否顯示月份名稱。
        /// </summary>
        private bool m_DisplayMonth;
        #endregion Private members settings

        #region Internal functions used by eMonth.cs

        /// <summary>
        /// 建構子。
        /// </summary>
        /// <param name="calendar">ndMonthEvent物件。</param>
        public eDay(ndMonthEvent calendar)
        {
            m_calendar = calendar;
            // The day-draw handler is copied only once, from m_calendar.m_month, so that month
            // object must exist before cells are created. The style values below are refreshed by
            // ValidateUI.
            BeforeDayShow = m_calendar.m_month.BeforeDayDraw;

            //個別月份日期方形區域「日期部份」位於上方的背景色彩。
            m_HeadColor = m_calendar.DayHeadBackColor;
            //個別月份日期方形區域的背景色彩。
            m_backColor = m_calendar.DayBackColor;
            //個別月份日期方形區域的文字色彩。
            m_textColor = m_calendar.DayFontColor;
            //個別月份日期方形區域的文字字型。
            m_font = m_calendar.DayFont;
            //個別月份日期方形區域的文字顯示置中方法。
            m_textAlign = m_calendar.DayTextAlign;
        }

        /// <summary>
        /// 驗證是否有置入個別月份日期方形區域的事件。
        /// </summary>
        internal void ValidateUI()
        {
            //個別月份日期方形區域「日期部份」位於上方的背景色彩。
            m_HeadColor = m_calendar.DayHeadBackColor;
            //個別月份日期方形區域的背景色彩。
            m_backColor = m_calendar.DayBackColor;
            //個別月份日期方形區域的文字色彩。
            m_textColor = m_calendar.DayFontColor;
            //個別月份日期方形區域的文字字型。
            m_font = m_calendar.DayFont;
            //個別月份日期方形區域的文字顯示置中方法。
            m_textAlign = m_calendar.DayTextAlign;
        }

        /// <summary>
        /// 日期區個別EVENT方形區域的初始化界定Function。
        /// </summary>
        internal void Setup()
        {
            // IsBlue flips before each event, so the first event gets true and the colours
            // alternate down the cell.
            bool IsBlue = false;//EVENT區的日期起始第1組為藍色底色，接續將以底藍色為底色交錯顯示。
            int eventY = m_rect.Y + m_HeadHeight + 1;//EVENT區的日期方形區域。
            int I = 1;//用來判斷EVENT日期方形區域能容納的EVENT數目。
            m_MoreY = m_EventHeight - m_MoreHeigh;
            // ShowCount is the number of 21-pixel slots that fit under the header, by integer
            // division. A 100-pixel cell gives (100 - 22) / 21 = 3, and any cell shorter than 43
            // pixels gives 0.
            ShowCount = (m_rect.Height - m_HeadHeight) / (m_EventHeight + 1);
            isMore = false;

            //For @ 日期區的EVENT序列。
            foreach (string key in m_DictEventList.Keys)
            {
                object e = null;
                IsBlue = !IsBlue;//變換顯示與不顯示狀態。
                m_DictEventList.TryGetValue(key, out e);
                // Event objects are reused per key across calls, so a re-layout keeps each event's
                // selection and text; only a new key gets a new Event.
                if (!m_EventList.ContainsKey(key))
                {
                    m_EventList.Add(key, new Event(m_calendar, e));
                }
                Event evt;
                m_EventList.TryGetValue(key, out evt);
                // Every event gets a rectangle, hidden or not, and eventY steps down 21 pixels per
                // event.
                evt.Rect = new Rectangle(m_rect.X + m_Margin, eventY, m_rect.Width - (m_Margin * 2), m_EventHeight);
                evt.isBlue = IsBlue;
                if (I >= ShowCount && ShowCount != m_DictEventList.Count)
                {
                    evt.m_visiable = false;
                    if (!isMore)
                    {
                        // Only the first hidden event defines the marker area.
                        m_rectMore = new Rectangle(evt.Rect.X, evt.Rect.Y, evt.Rect.Width, evt.Rect.Height - 2);
                        m_regionMore = new Region(m_rectMore);
                        isMore = true;
                    }
                }
                else
                {
                    evt.m_visiable = true;
                }
                I++;
                eventY += m_EventHeight + 1;
            }
        }

        /// <summary>
        /// 個別月份日期方形區域與EVENT幾何形狀，映射至月份日期區的幾何形狀座標定位值。
        /// </summary>
        /// <param name="clip">日期方形區域的XY座標、橫軸與直軸長度值。</param>
        /// <returns>個別月份日期方形區域與EVENT幾何形狀是否映射於月份日期區域的幾何形狀範圍區之內。</returns>
        internal bool IsVisible(Rectangle clip)
        {
            // The loop refreshes each event's focus flag as a side effect; the returned result
            // depends only on the cell's own region.
            foreach (string key in m_EventList.Keys)
            {
                Event evt;
                m_EventList.TryGetValue(key, out evt);
                evt.IsVisible(clip);
            }
            return m_region.IsVisible(clip);
        }

        /// <summary>
        /// 個別月份日期方形區域與EVENT幾何形狀，映射至月份日期區的幾何形狀XY座標定位值。
        /// </summary>
        /// <param name="p">個別日期方形區域在客戶端區域的XY座標定位值。</param>
        /// <returns>個別月份日期方形區域與EVENT幾何形狀的座標值是否映射於月份日期區域的幾何形狀「Point」範圍區之內。</returns>
        internal bool IsVisible(Point p)
        {
            // As above, each event's focus flag is updated for this point before the cell itself
            // is tested.
            foreach (string key in m_EventList.Keys)
            {
                Event evt;
                m_EventList.TryGetValue(key, out evt);
                evt.IsVisible(p);
            }
            return m_region.IsVisible(p);
        }

        /// <summary>
        /// 個別月份日期方形區域的方格「點擊」滑鼠左鍵的Function。
        /// </summary>
        /// <param name="p">個別月份日期方形區域在客戶端區域的XY座標定位值。</param>
        internal void EventClick(Point p)
        {
            // Every event sees the click, so the bar under the point is selected and the others
            // are cleared unless Ctrl or Shift is held.
            foreach (string key in m_EventList.Keys)
            {
                Event evt;
                m_EventList.TryGetValue(key, out evt);
                evt.EventClick(p);
            }
            //更多EVENT事件額外區域 && EVENT事件額外顯示清單方形區域的幾何形狀XY座標定位值) && 日期中EVENT的事件顯示（委派/提示）清單。
            if (isMore && m_regionMore.IsVisible(p) && ShowEventDetail != null)
            {
                // The detail callback fires only when events are hidden, the point lies in the
                // marker area and a handler is set; it receives the whole cell.
                ShowEventDetail(this);
            }
        }

        /// <summary>
        /// 個別月份日期方形區域的方格「雙擊」滑鼠左鍵的Function。
        /// </summary>
        /// <param name="p">個別月份日期方形區域在客戶端區域的XY座標定位值。</param>
        internal void EventDoubleClick(Point p)
        {
            // Each event runs its click logic, and the calendar's current event becomes the last
            // one in dictionary enumeration order that reports itself selected. With Ctrl or Shift
            // held, that can be an earlier pick rather than the bar under the pointer.
            foreach (string key in m_EventList.Keys)
            {
                Event evt;
                m_EventList.TryGetValue(key, out evt);
                if (evt.EventClick(p))
                {
                    m_calendar.m_event = evt;
                }
            }
        }

        /// <summary>
        /// 個別月份日期方形區域「日期部份」進行繪製的Function。
        /// </summary>
        /// <param name="g">繪製時使用的GDI。</param>
        internal void Draw(Graphics g)
        {
            //個別月份日期方形區域的文字色彩。
            Brush textBrush = new SolidBrush(m_textColor);
            //個別月份日期方形區域的背景色彩。
            Brush backBrush = new SolidBrush(m_backColor);
            //個別月份日期方形區域為今天時的色彩。
            Brush BrushA = new SolidBrush(m_calendar.TodayColor);
            //個別月份日期方形區域不屬於本月時的文字色彩。
            Brush BrushB = new SolidBrush(m_calendar.TrailingDateColor);
            //個別月份日期方形區域被選取到時的色彩。
            Brush BrushC = new SolidBrush(m_calendar.SelectionColor);
            //個別月份日期方形區域為焦點時的色彩。
            Brush BrushD = new SolidBrush(m_calendar.FocusColor);
            //個別月份日期方形區域「日期部份」位於上方的色彩。
            Brush BrushE = new SolidBrush(m_HeadColor);

            // The background is filled even for hidden cells, so days of other months still appear
            // as blank cells with grid lines.
            g.FillRectangle(backBrush, m_rect);
            //判斷個別月份日期方形區域在月份日期方形區域是否為可透明的。
            if (m_visible)
            {
                //判斷日期是否已變更，且日期顯示繪製是否接收到委派。
                if (isDayChange && BeforeDayShow != null)
                {
                    // BeforeDayShow runs at most once per date change, before the state fills and
                    // the header are painted.
                    BeforeDayShow(this);
                    isDayChange = false;
                }
                //判斷個別月份日期方形區域是否為選取狀態。
                if (m_selection)
                {
                    // The selection, focus and today fills cover the same rectangle in that order,
                    // so with opaque colours today's colour hides focus and focus hides selection.
                    // Today matches only when m_date has no time of day.
                    g.FillRectangle(BrushC, m_rect);
                }
                //判斷個別月份日期方形區域是否為聚焦狀態。
                if (m_focused)
                {
                    g.FillRectangle(BrushD, m_rect);
                }
                //判斷個別月份為今天時的顯示色差狀態。
                if (m_date == DateTime.Today)
                {
                    g.FillRectangle(BrushA, m_rect);
                }
                //個別月份日期方形區域「日期部份」位於上方的Head方形區域幾何形狀xy座標定位位置與橫軸和直軸長度值。
                Rectangle rectHead = new Rectangle(m_rect.X, m_rect.Y, m_rect.Width, m_HeadHeight);

                //繪製時所使用的筆刷。
                Brush ActiveBrush = null;

                //日期文字。
                string dayTitle = string.Empty;
                // The header strip is painted over the state fills, so they stay visible only
                // below it. The trailing-date brush chosen next compares month numbers only.
                g.FillRectangle(BrushE, rectHead);
                //個別月份日期方形區域是否屬於目前的月份。
                if (m_date.Month != m_calendar.CurrentDate.Month)
                {
                    //不屬於本月日期的筆刷。
                    ActiveBrush = BrushB;
                }
                else
                {
                    //本月日期的筆刷。
                    ActiveBrush = textBrush;
                }
                //第一格或每月1日時顯示月份名稱。
                if (m_DisplayMonth || m_date.Day == 1)
                {
                    // The month name comes from the current culture, for example "July 1" under an
                    // English culture. eMonth.Draw sets DisplayMonth for the grid's first cell.
                    dayTitle = System.Globalization.DateTimeFormatInfo.CurrentInfo.GetMonthName(m_date.Month) + " " + m_date.Day.ToString();
                }
                else
                {
                    dayTitle = m_date.Day.ToString();
                }
                //輸出繪圖到螢幕上，把個別日期方形區域的標示資訊，與月份日期方形區域的座標值進行繪圖。
                g.DrawString(dayTitle, m_font, ActiveBrush, rectHead, m_calendar.GetStringFormat(ContentAlignment.MiddleLeft));

                //For @ 個別日期方形區域的EVENT序列。
                foreach (string key in m_EventList.Keys)
                {
                    Event evt = null;
                    m_EventList.TryGetValue(key, out evt);
                    // Hidden events keep their rectangles but are skipped, leaving their slots to
                    // the marker.
                    if (evt.m_visiable)
                    {
                        //個別日期方形區域的EVENT進行繪製。
                        evt.Draw(g);
                    }
                }
                if (isMore)
                {
                    // The marker is drawn right-aligned inside m_rectMore with the cell font.
                    Brush BrushMore = new SolidBrush(m_MoreColor);//個別日期方形區域「日期部份」位於下方的More色彩。
                    //輸出繪圖到螢幕上，把More方形區域顯示資訊，與月份日期方形區域的座標值顯示。
                    g.DrawString(">>>", m_font, BrushMore, m_rectMore, m_calendar.GetStringFormat(ContentAlignment.MiddleRight));
                    BrushMore.Dispose();
                }
            }
            // paint line
            Pen penLine = new Pen(ControlPaint.Dark(m_backColor), 1);
            //個別日期方形區域的橫軸XY座標定位。
            Point a = new Point(m_rect.X, m_rect.Bottom);
            //個別日期方形區域的橫軸XY座標定位。
            Point b = new Point(m_rect.Right, m_rect.Bottom);
            //個別日期方形區域的直軸XY座標定位。
            Point c = new Point(m_rect.X, m_rect.Y);
            //個別日期方形區域的直軸XY座標定位。
            Point d = new Point(m_rect.X, m_rect.Bottom);
            // Each cell draws only its bottom and left edges, so neighbouring cells supply the
            // other sides of the grid.
            g.DrawLine(penLine, a, b);
            g.DrawLine(penLine, c, d);
            penLine.Dispose();
            textBrush.Dispose();
            backBrush.Dispose();
            BrushA.Dispose();
            BrushB.Dispose();
            BrushC.Dispose();
            BrushD.Dispose();
            BrushE.Dispose();
        }
        #endregion Internal functions used by eMonth.cs

        /// <summary>
        /// Function of release memory.
        /// </summary>
        public void Dispose()
        {
            // Every Event created by Setup is disposed, then both regions; Rect must have been set
            // so m_region exists.
            foreach (string key in m_EventList.Keys)
            {
                Event evt;
                m_EventList.TryGetValue(key, out evt); 
                evt.Dispose();
            }
            m_region.Dispose();
            m_regionMore.Dispose();
        }
    }
}

/*
 * Lays out and drives the 6 by 7 grid of day cells for ndMonthEvent, using the calendar's
 * MonthRectangle, week start and CurrentDate. Setup divides the rectangle into 42 cells, creates
 * any missing eDay objects and assigns consecutive dates around CurrentDate. Draw reloads events
 * through BeforeMonthDraw when isMonthChange is set, then paints every cell. The mouse methods
 * turn pointer input into focus, drag or block selection and event clicks. Selections built in
 * dateSelectionList go to the calendar's ReSelectedDate, while MakeSelectionArea copies
 * SelectedDate back onto the cells. Setup must run before the hit-test, mouse, ValidateUI or
 * Dispose methods.
 */
namespace SolvaVel.UILibrary.CustomControl
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 月份物件，用以新增或取得或修改或刪除個別月份 ( 例 : 2010年7月 ) 。
    /// </summary>
    public class eMonth : IDisposable
    {
        #region Variables settings

        /// <summary>
        /// ndMonthEvent 物件。
        /// </summary>
        private ndMonthEvent m_calendar;

        /// <summary>
        /// 月份日期區的背景色彩。
        /// </summary>
        private Color m_backColor;

        /// <summary>
        /// 月份日期區的文字色彩。
        /// </summary>
        private Color m_foreColor;

        /// <summary>
        /// 月份日期區的文字字型。
        /// </summary>
        private Font m_font;

        /// <summary>
        /// 月份日期區的區域幾何形狀。
        /// </summary>
        private Region m_region;

        /// <summary>
        /// 焦點所在日期的索引。
        /// </summary>
        private int focusedIndex;

        /// <summary>
        /// 是否點選到不可見的日期。
        /// </summary>
        private bool isSelectEmpty;

        /// <summary>
        /// 滑鼠是否為按下的狀態。
        /// </summary>
        private bool isMouseDown;

        /// <summary>
        /// 選取起始日期的索引。
        /// </summary>
        private int selectionStart;

        /// <summary>
        /// 每個日期容格的寬度。
        /// </summary>
        private int cellWidth;

        /// <summary>
        /// 每個日期容格的高度。
        /// </summary>
        private int cellHeight;

        /// <summary>
        /// 橫軸的留白。
        /// </summary>
        private int paddingX;

        /// <summary>
        /// 直軸的留白。
        /// </summary>
        private int paddingY;

        /// <summary>
        /// 月份日期區的文字顯示置中方法。
        /// </summary>
        private ContentAlignment m_textAlign = ContentAlignment.MiddleCenter;
        #endregion Variables settings

        #region Members settings

        /// <summary>
        /// 所有區域幾何形狀的日期。
        /// </summary>
        internal eDay[] m_days = new eDay[42];

        /// <summary>
        /// 月份日期區的範圍區。
        /// </summary>
        internal Rectangle m_rect = new Rectangle();
        #endregion Members settings

        #region Private members settings

        /// <summary>
        /// 目前游標所在位置的XY座標。
        /// </summary>
        private Point oldMouseLocation = new Point();

        /// <summary>
        /// 目前日期被選取的範圍。
        /// </summary>
        private Rectangle m_SelectionRect = new Rectangle();

        /// <summary>
        /// 目前被選取日期的集合。
        /// </summary>
        private List<DateTime> dateSelectionList = new List<DateTime>();

        /// <summary>
        /// 上個月日期區是否透明可見。
        /// </summary>
        private bool m_trailingSmallerDateVisiable = true;

        /// <summary>
        /// 下個月日期區是否透明可見。
        /// </summary>
        private bool m_trailingLagerDateVisiable = true;
        #endregion Private members settings

        #region Internal members settings

        /// <summary>
        /// 月份改變。
        /// </summary>
        internal bool isMonthChange = true;
        #endregion Internal members settings

        #region Public members settings

        /// <summary>
        /// 在繪製處理月份之前的委派作業。
        /// </summary>
        public BeforeMonthDrawDelegate BeforeMonthDraw;

        /// <summary>
        /// 在繪製處理日期之前的委派作業。
        /// </summary>
        public BeforeDayDrawDelegate BeforeDayDraw;

        /// <summary>
        /// 在繪製處理個別日期中的事件之前的委派作業。
        /// </summary>
        public BeforeEventDrawDelegate BeforeEventDraw;


        /// <summary>
        /// 顯示日期中事件明細清單的委派作業。
        /// </summary>
        public ShowDayEventDetailDelegate ShowEventDetail;

        /// <summary>
        /// 月份日期區的背景色彩。
        /// </summary>
        public Color BackColor
        {
            get
            {
                return m_backColor;
            }

            set
            {
                // Each appearance setter invalidates only the month rectangle, and only when the
                // value actually changes.
                if (m_backColor != value)
                {
                    m_backColor = value;
                    m_calendar.Invalidate(m_rect);
                }
            }
        }

        /// <summary>
        /// 月份日期區的文字色彩。
        /// </summary>
        public Color ForeColor
        {
            get
            {
                return m_foreColor;
            }

            set
            {
                if (m_foreColor != value)
                {
                    m_foreColor = value;
                    m_calendar.Invalidate(m_rect);
                }
            }
        }

        /// <summary>
        /// 月份日期區的文字字型。
        /// </summary>
        public Font Font
        {
            get
            {
                return m_font;
            }

            set
            {
                if (m_font != value)
                {
                    m_font = value;
                    m_calendar.Invalidate(m_rect);
                }
            }
        }

        /// <summary>
        /// 月份日期區的文字顯示置中方法。
        /// </summary>
        public ContentAlignment TextAlign
        {
            get
            {
                return m_textAlign;
            }

            set
            {
                if (m_textAlign != value)
                {
                    m_textAlign = value;
                    m_calendar.Invalidate(m_rect);
                }
            }
        }

        /// <summary>
        /// 月份日期區中，上個月日期區是否透明可見。
        /// </summary>
        public bool TrailingSmallerDateVisiable
        {
            get
            {
                return m_trailingSmallerDateVisiable;
            }

            set
            {
                // Setup assigns the earlier cells' visibility from this flag. A change calls the
                // calendar's DoLayout and invalidates the whole control, not only m_rect.
                if (m_trailingSmallerDateVisiable != value)
                {
                    m_trailingSmallerDateVisiable = value;
                    m_calendar.DoLayout();
                    m_calendar.Invalidate();
                }
            }
        }

        /// <summary>
        /// 月份日期區中，下個月日期區是否透明可見。
        /// </summary>
        public bool TrailingLagerDateVisiable
        {
            get
            {
                return m_trailingLagerDateVisiable;
            }

            set
            {
                // This flag applies to cells from the start column onward whose month differs from
                // CurrentDate's; a change is handled like the flag above.
                if (m_trailingLagerDateVisiable != value)
                {
                    m_trailingLagerDateVisiable = value;
                    m_calendar.DoLayout();
                    m_calendar.Invalidate();
                }
            }
        }

        /// <summary>
        /// 所有區域幾何形狀的日期。
        /// </summary>
        public eDay[] DayEventList
        {
            get
            {
                return m_days;
            }

            set
            {
                // The array replaces the grid directly. Setup fills only null slots and the other
                // loops index 0 to 41, so an assigned array needs at least 42 entries.
                m_days = value;
            }
        }
        #endregion Public members settings

        #region Internal functions

        /// <summary>
        /// 建構子。
        /// </summary>
        /// <param name="calendar">ndMonthEvent 物件。</param>
        public eMonth(ndMonthEvent calendar)
        {
            // No cells are created and m_region stays null until Setup; the font keeps the
            // calendar font's family at 8.25 points.
            m_calendar = calendar;
            //月份日期區的背景色彩。
            m_backColor = Color.White;
            //月份日期區的文字色彩。
            m_foreColor = Color.Black;
            //月份日期區的文字字型。
            m_font = new Font(m_calendar.Font.FontFamily.Name, 8.25f, FontStyle.Regular);
        }

        /// <summary>
        /// 驗證是否有置入個別日期處理的事件。
        /// </summary>
        internal void ValidateUI()
        {
            // Each cell and each of its events re-reads its style from the calendar, so every slot
            // must already hold an eDay, as Setup guarantees.
            foreach (eDay day in m_days)
            {
                day.ValidateUI();
                Event e;
                foreach (var item in day.m_EventList.Keys)
                {
                    day.m_EventList.TryGetValue(item, out e);
                    e.ValidateUI();
                }
            }
        }

        /// <summary>
        /// 月份日期區的設定值。
        /// </summary>
        internal void Setup()
        {
            //月份日期區範圍。
            m_rect = m_calendar.MonthRectangle;
            
            //區域幾何形狀。
            if (m_region != null)
            {
                // The month Region is rebuilt for the new rectangle, and the old one is released
                // first.
                m_region.Dispose();
            }
            m_region = new Region(m_rect);

            //月份日期區橫軸長度。
            cellWidth = m_rect.Width / 7;

            //月份日期區直軸長度。
            cellHeight = m_rect.Height / 6;

            //月份日期區橫軸長度除以 7 時，餘數的一半。
            paddingX = m_rect.Width % 7 / 2;

            //月份日期區直軸長度除以 6 時，餘數的一半。
            paddingY = m_rect.Height % 6 / 2;
            // initialize days
            int i = 0;
            // Cells are cellWidth by cellHeight, and the grid is shifted by half the leftover
            // pixels to centre it: a 705 by 605 rectangle gives 100 by 100 cells with paddingX and
            // paddingY of 2. Slot i sits in row i / 7 and column i % 7.
            for (int row = 0; row < 6; row++)
            {
                for (int col = 0; col < 7; col++)
                {
                    // Cells are created once and then reused, so they keep their event lists
                    // across layouts.
                    if (m_days[i] == null)
                    {
                        m_days[i] = new eDay(m_calendar);
                    }
                    //取得每個容格日期方形區域的XY座標、橫軸和直軸寬度。
                    m_days[i].Rect = new Rectangle(m_rect.X + paddingX + (col % 7) * cellWidth,
                        m_rect.Y + paddingY + (row % 6) * cellHeight, cellWidth, cellHeight);
                    // The detail handler is copied again from m_calendar.m_month on every layout,
                    // so a handler change reaches existing cells here, unlike BeforeDayShow.
                    m_days[i].ShowEventDetail = m_calendar.m_month.ShowEventDetail;
                    // Each cell re-lays out its events for its new rectangle.
                    m_days[i].Setup();
                    i++;
                }
            }

            // CurrentDate anchors the grid: its cell gets that date, later cells count forward and
            // earlier cells count backward.
            DateTime bomDate = m_calendar.CurrentDate;
            // numeric days of week with Sunday = 0 ... Saturday = 6
            int i_calDay = (int)m_calendar.weekStart;
            int[] i_arCalDays = new int[7];
            // i_arCalDays maps each column to a DayOfWeek number, starting at weekStart and
            // wrapping after Saturday (6), so a Monday start gives 1, 2, 3, 4, 5, 6, 0.
            for (int k = 0; k < 7; k++)
            {
                i_arCalDays[k] = i_calDay;
                if (i_calDay >= 6)
                {
                    i_calDay = 0;
                }
                else
                {
                    i_calDay++;
                }
            }
            // This local shadows the focusedIndex field, which is not changed here. It holds the
            // column whose weekday matches CurrentDate, so a Thursday with a Sunday start gives 4.
            int focusedIndex = 0;
            for (int k = 0; k < i_arCalDays.Length; k++)
            {
                if (i_arCalDays[k] == (int)bomDate.DayOfWeek)
                {
                    focusedIndex = k;
                    break;
                }
            }
            // build each date to the individual format
            DateTime nextDay = bomDate;
            // Cells from the start column onward get consecutive dates; cells outside
            // CurrentDate's month take the trailing visibility and the others are shown.
            for (int k = focusedIndex; k < 42; k++)
            {
                // In that example, cell 4 gets CurrentDate and cell 41 gets the date 37 days
                // later.
                m_days[k].Date = nextDay;
                m_days[k].TextAlign = m_textAlign;
                DateTime csM = m_days[k].Date;
                if (csM.Month != m_calendar.CurrentDate.Month)
                {
                    m_days[k].Visible = m_trailingLagerDateVisiable;
                }
                else
                {
                    m_days[k].Visible = true;
                }
                nextDay = nextDay.AddDays(1);
            }
            DateTime preDay = bomDate;
            // Cells before the start column count backward from CurrentDate, so cell 3 is the day
            // before it in the example. All of them take the previous-month flag, without a month
            // check.
            for (int k = focusedIndex - 1; k >= 0; k--)
            {
                preDay = preDay.AddDays(-1);
                m_days[k].Date = preDay;
                m_days[k].TextAlign = m_textAlign;
                m_days[k].Visible = m_trailingSmallerDateVisiable;
            }
        }
        #endregion Internal functions

        #region Internal functions used by ndMonthEventContainer.cs
        /// <summary>
        /// 判斷月份日期區的座標 X、Y 軸定位值是否為所使用的範圍值。
        /// </summary>
        /// <param name="clip">月份日期區客戶端區域的座標 X、Y 軸定位和寬度值。</param>
        /// <returns>月份日期區的座標 X、Y 軸定位值是否為所使用的範圍值。</returns>
        internal bool IsVisible(Rectangle clip)
        {
            // The clip is tested against the whole month area, not against individual cells.
            return m_region.IsVisible(clip);
        }

        /// <summary>
        /// 游標在月份日期區按下滑鼠左鍵時的Function。
        /// </summary>
        /// <param name="mouseLocation">游標位置的座標值。</param>
        /// <param name="button">滑鼠左鍵事件。</param>
        internal void MouseDown(Point mouseLocation, MouseButtons button)
        {
            // The primary button arrives as Left even when the system has swapped the mouse
            // buttons.
            //判斷是否為游標位置的座標是否為區域幾何形狀Region，且。
            //滑鼠的按鍵動作是否為鼠標左鍵。
            if (m_region.IsVisible(mouseLocation) && button == MouseButtons.Left)
            {
                // SelectionOldDays records the cells that were selected before this press; each
                // index is read before the same iteration changes that cell.
                List<int> SelectionOldDays = new List<int>();//個別的選取日集合。
                isMouseDown = true;
                isSelectEmpty = false;

                //For @ 個別日期名額。
                for (int i = 0; i < 42; i++)
                {
                    //判斷日期是否有被選取。
                    if (m_days[i].Selection == true)
                    {
                        SelectionOldDays.Add(i);
                    }
                    // The visible cell under the pointer starts a new selection at its index, and
                    // every other cell is cleared. SelectedRange(i, i) resets dateSelectionList to
                    // that one date and sets m_SelectionRect to the cell.
                    if (m_days[i].IsVisible(mouseLocation))
                    {
                        if (m_days[i].Visible)
                        {
                            m_days[i].Selection = true;
                            selectionStart = i;
                            SelectedRange(i, i);
                        }
                        else
                        {
                            // A press on a hidden cell is recorded, so the earlier selection is
                            // restored below and MouseUp leaves the calendar's selection
                            // unchanged.
                            isSelectEmpty = true;
                        }
                    }
                    else
                    {
                        m_days[i].Selection = false;
                    }
                }
                if (isSelectEmpty)
                {
                    foreach (int i in SelectionOldDays)
                    {
                        m_days[i].Selection = true;
                    }
                }
            }
        }

        /// <summary>
        /// 滑鼠在月份日期區中移動時的Function。
        /// </summary>
        /// <param name="mouseLocation">游標位置的座標值。</param>
        internal void MouseMove(Point mouseLocation)
        {
            //判斷游標目前的位置Point，不是舊有位置時的Function。
            if (mouseLocation != oldMouseLocation)
            {
                //游標位置為新Location。
                oldMouseLocation = mouseLocation;
                //判斷游標位置的座標是否為區域幾何形狀Region。
                if (m_region.IsVisible(mouseLocation))
                {
                    //For @ 個別日期名額。
                    for (int i = 0; i < 42; i++)
                    {
                        //判斷游標位置的座標是否為區域幾何形狀Region。
                        if (m_days[i].IsVisible(mouseLocation))
                        {
                            //完成焦點狀態。
                            m_days[i].Focused = true;
                            //判斷滑鼠是否為按下的狀態。
                            if (isMouseDown && m_calendar.MultiSelected)
                            {
                                // While the button is held on a multi-select calendar, each move
                                // re-selects the whole range from the pressed cell to the cell
                                // under the pointer.
                                SelectedRange(selectionStart, i);
                            }
                        }
                        else
                        {
                            // Cells not under the pointer lose focus, so focus follows the pointer
                            // across the grid.
                            m_days[i].Focused = false;
                        }
                    }
                }
                else
                {
                    //移除區域幾何狀態。
                    m_days[focusedIndex].Focused = false;
                }
            }
        }

        /// <summary>
        /// 游標在月份日期區放開滑鼠左鍵的Function。
        /// </summary>
        /// <param name="mouseLocation">游標位置的座標值。</param>
        internal void MouseUp(Point mouseLocation)
        {
            // Clearing isMouseDown ends drag selection. Draw paints the drag border only while the
            // button is down, so invalidating the month area removes that border.
            isMouseDown = false;
            m_calendar.Invalidate(m_rect);

            //判斷游標位置的座標是否為區域幾何形狀Region。
            if (m_region.IsVisible(mouseLocation))
            {
                // The selection built since the press reaches the calendar only when the button is
                // released inside the month and the press did not land on a hidden cell.
                if (isSelectEmpty == false)
                {
                    m_calendar.ReSelectedDate(dateSelectionList);
                }
            }
        }

        /// <summary>
        /// 游標在月份日期區按下滑鼠左鍵的Function。
        /// </summary>
        /// <param name="mouseLocation">游標位置的座標值。</param>
        internal void MouseClick(Point mouseLocation)
        {
            //判斷游標位置的座標是否為區域幾何形狀Region。
            if (m_region.IsVisible(mouseLocation))
            {
                //For @ 個別日期名額。
                for (int i = 0; i < 42; i++)
                {
                    // Every cell gets the point and runs its own event hit tests and marker check.
                    // In cells away from the point, event selections are cleared unless Ctrl or
                    // Shift is held.
                    m_days[i].EventClick(mouseLocation);
                }
            }
        }

        /// <summary>
        /// 游標在月份日期區雙擊滑鼠左鍵的Function。
        /// </summary>
        /// <param name="mouseLocation">游標位置的座標值。</param>
        internal void MouseDoubleClick(Point mouseLocation)
        {
            //判斷游標位置的座標是否為區域幾何形狀Region。
            if (m_region.IsVisible(mouseLocation))
            {
                //For @ 個別日期名額。
                for (int i = 0; i < 42; i++)
                {
                    // All 42 cells handle the double-click. Any cell with an event that reports
                    // itself selected sets the calendar's current event, and later cells override
                    // earlier ones.
                    m_days[i].EventDoubleClick(mouseLocation);
                }
            }
        }

        /// <summary>
        /// 移除焦點所在位置的Function。
        /// </summary>
        internal void RemoveFocus()
        {
            // Focus is cleared on the cell at the focusedIndex field, and only that cell's
            // rectangle is invalidated.
            m_days[focusedIndex].Focused = false;
            m_calendar.Invalidate(m_days[focusedIndex].Rect);
        }

        /// <summary>
        /// 選取日期範圍的Function。
        /// </summary>
        /// <param name="from">選取起始日期的索引。</param>
        /// <param name="to">選取結束日期的索引。</param>
        internal void SelectedRange(int from, int to)
        {
            //清除被選取月曆日期Array。
            dateSelectionList.Clear();
            //判斷起始與結果是否為相異的點。
            if (from != to)
            {
                //判斷CTRL鍵是否為按下狀態。
                if (m_calendar.isCtrlDown)
                {
                    //月份日期區的直軸起始「起」位置與結束「止」位置座標數值。
                    int top = Math.Min(m_days[from].Rect.Top, m_days[to].Rect.Top);
                    //月份日期區的橫軸起始「起」位置與結束「止」位置座標數值。
                    int left = Math.Min(m_days[from].Rect.Left, m_days[to].Rect.Left);
                    //月份日期區的橫軸結束「止」位置與結束「止」位置座標數值。
                    int right = Math.Max(m_days[from].Rect.Right, m_days[to].Rect.Right);
                    //月份日期區的直軸結束「止」位置與結束「止」位置座標數值。
                    int bottom = Math.Max(m_days[from].Rect.Bottom, m_days[to].Rect.Bottom);
                    //月份日期區的XY座標和橫軸與直軸長度值。
                    m_SelectionRect = new Rectangle(left, top, right - left, bottom - top);
                    //設定日期區域的幾何形狀。
                    Region selectionRegion = new Region(m_SelectionRect);
                    //For @ 個別日期名額。
                    for (int i = 0; i < 42; i++)
                    {
                        // With Ctrl held, the rectangle spanning both cells selects a block in
                        // grid shape. From cell 8 (row 1, column 1) to cell 17 (row 2, column 3),
                        // the block covers rows 1 to 2 and columns 1 to 3. A cell counts when its
                        // rectangle intersects the block, and hidden cells inside it are neither
                        // selected nor cleared.
                        if (selectionRegion.IsVisible(m_days[i].Rect))
                        {
                            if (m_days[i].Visible)
                            {
                                m_days[i].Selection = true;
                                //將所選取之日期Array放至暫存集合中。
                                dateSelectionList.Add(m_days[i].Date);
                            }
                        }
                        else
                        {
                            m_days[i].Selection = false;
                        }
                    }
                    // The temporary Region is released after the scan.
                    selectionRegion.Dispose();
                }
                else
                {
                    //選取範圍的起始索引。
                    int start = Math.Min(from, to);
                    //選取範圍的長度。
                    int length = Math.Abs(from - to);
                    //依索引範圍選取日期。
                    for (int i = 0; i < 42; i++)
                    {
                        // Without Ctrl, the range runs in reading order from the lower index to
                        // the higher one, inclusive, so from 12 to 5 selects cells 5 to 12 and
                        // wraps past the row end. Hidden cells inside the range keep their current
                        // flag.
                        if (i >= start && i <= start + length)
                        {
                            if (m_days[i].Visible)
                            {
                                m_days[i].Selection = true;
                                //將所選取之日期Array放至暫存集合中。
                                dateSelectionList.Add(m_days[i].Date);
                            }
                        }
                        else
                        {
                            m_days[i].Selection = false;
                        }
                    }
                    // An empty rectangle means Draw shows no drag border for a linear range.
                    m_SelectionRect = new Rectangle();
                }
            }
            else
            {
                // When both ends are the same cell, only the date list and the drag rectangle are
                // set; no cell's Selection flag is changed here.
                if (m_days[from].Visible)
                {
                    //月份日期區的XY座標和橫軸與直軸長度值。
                    m_SelectionRect = m_days[from].Rect;
                    //將所選取之日期Array放至暫存集合中。
                    dateSelectionList.Add(m_days[from].Date);
                }
            }
        }

        /// <summary>
        /// 被選取月曆日期區醒目顯示的Function。
        /// </summary>
        internal void MakeSelectionArea()
        {
            //For @ 個別日期名額。
            for (int i = 0; i < 42; i++)
            {
                // The cells mirror the calendar's SelectedDate: a cell is selected only if its
                // date is in that collection and the cell is visible.
                if (m_calendar.SelectedDate.Contains(m_days[i].Date))
                {
                    if (m_days[i].Visible)
                    {
                        m_days[i].Selection = true;
                    }
                    else
                    {
                        m_days[i].Selection = false;
                    }
                }
                else
                {
                    m_days[i].Selection = false;
                }
            }
        }

        /// <summary>
        /// 被選取的月曆日期轉換為Column的Function。
        /// </summary>
        /// <param name="index">被選取日期的每個索引。</param>
        internal void MakeColumnSelection(int index)
        {
            // The column index picks cells index, index + 7, and so on up to index + 35, so 2
            // gives cells 2, 9, 16, 23, 30 and 37. An index that reaches past cell 41 throws
            // inside the try, and the empty catch discards it so ReSelectedDate is not called. An
            // exception from ReSelectedDate itself is discarded too.
            try
            {
                List<DateTime> dates = new List<DateTime>();

                //For @ 每個Col的行數。
                for (int i = 0; i < 6; i++)
                {
                    dates.Add(m_days[index + (i * 7)].Date);
                }
                m_calendar.ReSelectedDate(dates);
            }
            catch { }
        }

        /// <summary>
        /// 被選取的月曆日期轉換為Row的Function。
        /// </summary>
        /// <param name="index">被選取日期的每個索引。</param>
        internal void MakeRowSelection(int index)
        {
            // Row index r picks the seven cells r * 7 to r * 7 + 6, so row 1 gives cells 7 to 13;
            // errors are discarded the same way.
            try
            {
                List<DateTime> dates = new List<DateTime>();

                //For @ 每個Row的行數。
                for (int j = 0; j < 7; j++)
                {
                    dates.Add(m_days[j + (index * 7)].Date);
                }
                m_calendar.ReSelectedDate(dates);
            }
            catch { }
        }

        /// <summary>
        /// 月份日期區的進行繪製Function。
        /// </summary>
        /// <param name="g">繪製的GDI功能。</param>
        internal void Draw(Graphics g)
        {
            //繪製用的筆刷。
            Brush foreBrush = new SolidBrush(m_foreColor);
            //繪製用的筆刷。
            Brush backBrush = new SolidBrush(m_backColor);
            //將Graphics指定的Rectangle結構所指定的區域，並且以指定的Color物件填滿。
            g.FillRectangle(backBrush, m_rect);

            //判斷月份是否有改變。
            if (isMonthChange)
            {
                //For @ 月份日期區的個別日期。
                foreach (eDay day in m_calendar.m_month.m_days)
                {
                    //清除月份日期區內日期的事件集合。
                    day.m_DictEventList.Clear();
                    // After a month change, every cell of m_calendar.m_month loses its events, and
                    // BeforeMonthDraw receives the cell to supply new entries. Setup then re-lays
                    // out the whole grid and builds Event objects for the new keys. Setup
                    // therefore runs once per cell, 42 times in one pass.
                    day.m_EventList.Clear();
                    //判斷外掛委派的日期顯示是否為接收的狀態，且不為初始狀態時Function。
                    if (BeforeMonthDraw != null)
                    {
                        BeforeMonthDraw(day);
                    }
                    //進行月份日期區的設定值。
                    Setup();
                }
                //關閉月份為Month狀態。
                isMonthChange = false;
            }
            //For @ 個別日期名額。
            for (int i = 0; i < 42; i++)
            {
                if (i == 0)
                {
                    // Cell 0 is marked so the first grid cell shows the month name, just as each
                    // 1st of a month does.
                    m_days[i].DisplayMonth = true;
                }
                //繪製個別日期。
                m_days[i].Draw(g);
            }
            //判斷內部的星期數字顯示是否為顯示狀態。
            if (m_calendar.WeekVisiable)
            {
                // These top and left border lines of the month area use the fore colour and are
                // drawn only when the calendar's WeekVisiable or WeekNumberVisiable flag is on.
                g.DrawLine(new Pen(foreBrush), m_rect.X, m_rect.Y, m_rect.X + m_rect.Width, m_rect.Y);
            }
            //判斷內部週的數字顯示是否為顯示狀態。
            if (m_calendar.WeekNumberVisiable)
            {
                g.DrawLine(new Pen(foreBrush), m_rect.X, m_rect.Y, m_rect.X, m_rect.Y + m_rect.Height);
            }
            //判斷被選取日期的日期是否有被選取到。
            if (isMouseDown == true && m_SelectionRect.IsEmpty == false && m_calendar.SelectedDate.Count > 0)
            {
                // The drag border appears only while the button is down, for a non-empty
                // m_SelectionRect, and when the calendar has selected dates.
                ControlPaint.DrawBorder(g, m_SelectionRect, ControlPaint.Dark(m_calendar.SelectionColor), ButtonBorderStyle.Solid);
            }
            foreBrush.Dispose();
            backBrush.Dispose();
        }
        #endregion Internal functions used by ndMonthEventContainer.cs

        /// <summary>
        /// Function of release memory.
        /// </summary>
        public void Dispose()
        {
            // Cells may still be null if Setup never ran, so they are checked; m_region also
            // exists only after Setup.
            foreach (eDay day in m_days)
            {
                if (day != null)
                {
                    day.Dispose();
                }
            }
            m_region.Dispose();
        }
    }
}

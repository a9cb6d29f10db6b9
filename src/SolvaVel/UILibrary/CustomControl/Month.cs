/*
 * Lays out and draws one month of a calendar control as a fixed grid of 42 day cells (6 rows of
 * 7), and turns mouse input on that grid into date selections. Month owns the Day cells: Setup
 * rebuilds their rectangles and dates from the calendar's MonthRectangle, CurrentDate and
 * weekStart, and it must run before any hit test, mouse handler or Draw because those read the
 * Region and cells it creates. Mouse handlers set Selection and Focused flags on the cells, and
 * SelectedRange collects the chosen dates into a shared list. MouseUp, MakeColumnSelection and
 * MakeRowSelection pass that list to the calendar's ReSelectedDate, while MakeSelectionArea copies
 * the calendar's SelectedDate back onto the cells.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SolvaVel.UILibrary.CustomControl
{
    /// <summary>
    /// Holds the month-level colours, font and trailing-date flags plus the drag state; each cell
    /// is a Day, and a grid index is row * 7 + column.
    /// </summary>
    internal class Month : IDisposable
    {
        private ndMonthCalendar m_calendar;
        /// <summary>
        /// Six rows of seven columns; every loop below walks all 42 slots, and the mouse and draw
        /// paths expect Setup to have filled each one.
        /// </summary>
        private Day[] m_days = new Day[42];
        private Rectangle m_rect = new Rectangle();
        /// <summary>
        /// Last pointer position seen by MouseMove, so a repeated move event at the same point does
        /// no work and causes no repaint.
        /// </summary>
        private Point oldMouseLocation = new Point();
        /// <summary>
        /// Outline drawn around a Ctrl-drag selection; it is the empty rectangle after a plain
        /// linear range.
        /// </summary>
        private Rectangle m_SelectionRect = new Rectangle();
        /// <summary>
        /// Dates of the current drag range, rebuilt by SelectedRange and handed to the calendar on
        /// MouseUp.
        /// </summary>
        private List<DateTime> dateSelectionList = new List<DateTime>();

        #region Public Members

        /// <summary>
        /// Each appearance setter repaints only the month rectangle, and only when the value really
        /// changes.
        /// </summary>
        public Color BackColor
        {
            get
            {
                return m_backColor;
            }
            set
            {
                if (m_backColor != value)
                {
                    m_backColor = value;
                    m_calendar.Invalidate(m_rect);
                }
            }
        }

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

        private ContentAlignment m_textAlign = ContentAlignment.MiddleCenter;

        /// <summary>
        /// Visible flags are assigned only in Setup, so this setter asks the calendar to lay out
        /// again and repaints the whole control instead of only this rectangle.
        /// </summary>
        public bool TrailingSmallerDateVisiable
        {
            get
            {
                return m_trailingSmallerDateVisiable;
            }
            set
            {
                if (m_trailingSmallerDateVisiable != value)
                {
                    m_trailingSmallerDateVisiable = value;
                    m_calendar.DoLayout();
                    m_calendar.Invalidate();
                }
            }
        }

        public bool TrailingLagerDateVisiable
        {
            get
            {
                return m_trailingLagerDateVisiable;
            }
            set
            {
                if (m_trailingLagerDateVisiable != value)
                {
                    m_trailingLagerDateVisiable = value;
                    m_calendar.DoLayout();
                    m_calendar.Invalidate();
                }
            }
        }

        #endregion

        #region Internal Métodos

        /// <summary>
        /// The font copies only the family name of the calendar's font, at a fixed 8.25 point
        /// regular size.
        /// </summary>
        public Month(ndMonthCalendar calendar)
        {
            m_calendar = calendar;
            m_backColor = Color.White;
            m_foreColor = Color.Black;
            m_font = new Font(m_calendar.Font.FontFamily.Name, 8.25f, FontStyle.Regular);
        }

        /// <summary>
        /// Rebuilds geometry and dates from scratch, so it must run again after the calendar's
        /// size, CurrentDate or weekStart changes.
        /// </summary>
        internal void Setup()
        {
            m_rect = m_calendar.MonthRectangle;

            if (m_region != null)
            {
                m_region.Dispose();
            }

            // Replaces the month's hit-test region; the previous one was disposed just above so
            // repeated calls do not pile up GDI handles.
            m_region = new Region(m_rect);

            // Integer division drops the remainder, which is split as padding so the grid sits
            // centred; a 150 x 100 rectangle gives cells 21 x 16 with paddingX 1 and paddingY 2.
            cellWidth = m_rect.Width / 7;
            cellHeight = m_rect.Height / 6;

            paddingX = (m_rect.Width % 7) / 2;
            paddingY = (m_rect.Height % 6) / 2;

            int position = 0;

            for (int row = 0; row < 6; row++)
            {
                for (int column = 0; column < 7; column++)
                {
                    // Setup replaces each Day cell on every call, disposing the old cell first.
                    if (m_days[position] != null)
                    {
                        m_days[position].Dispose();
                    }
                    m_days[position] = new Day(m_calendar);
                    m_days[position].Rect = new Rectangle(m_rect.X + paddingX + (column % 7) * cellWidth, m_rect.Y + paddingY + (row % 6) * cellHeight, cellWidth, cellHeight);
                    position++;
                }
            } 

            DateTime dt = m_calendar.CurrentDate;

            // Builds the seven weekday values in column order, starting at weekStart and wrapping
            // from 6 back to 0; a start of 1 gives 1,2,3,4,5,6,0.
            int startDayPosition = (int)m_calendar.weekStart;

            int[] dayValues = new int[7];

            for (int i = 0; i < 7; i++)
            {
                dayValues[i] = startDayPosition;

                if (startDayPosition >= 6)
                {
                    startDayPosition = 0;
                }
                else
                {
                    startDayPosition++;
                }
            }

            int mark = 0;

            // Finds the column in the first row whose weekday matches CurrentDate; with the order
            // above and a Sunday (0) date, mark is 6.
            for (int i = 0; i < dayValues.Length; i++)
            {
                if (dayValues[i] == (int)dt.DayOfWeek)
                {
                    mark = i;
                    break;
                }
            }

            DateTime dt2 = dt;

            // Fills from mark forward one day per cell; cells keep the default Visible of true
            // unless their month differs from CurrentDate's, in which case the later-trailing flag
            // decides.
            for (int i = mark; i < 42; i++)
            {
                m_days[i].Date = dt2;
                m_days[i].TextAlign = m_textAlign;
                if (m_days[i].Date.Month != m_calendar.CurrentDate.Month)
                {
                    m_days[i].Visible = m_trailingLagerDateVisiable;
                }

                dt2 = dt2.AddDays(1);
            }

            dt2 = dt;

            // Walks back from mark to the first cell; every cell before CurrentDate is treated as
            // an earlier trailing day and takes the earlier-trailing flag regardless of its month.
            for (int i = mark - 1; i >= 0; i--)
            {
                dt2 = dt2.AddDays(-1);
                m_days[i].Date = dt2;
                m_days[i].TextAlign = m_textAlign;
                m_days[i].Visible = m_trailingSmallerDateVisiable;
                
            }
        }

        /// <summary>
        /// Lets the caller skip this month when a paint clip does not touch its area.
        /// </summary>
        internal bool IsVisible(Rectangle clip)
        {
            return m_region.IsVisible(clip);
        }

        /// <summary>
        /// Starts a press on the grid: the clicked visible cell becomes the only selected cell and
        /// the anchor for dragging, and every other cell is cleared.
        /// </summary>
        internal void MouseDown(Point mouseLocation, MouseButtons button)
        {
            // The primary button is reported as Left even when the buttons are swapped, so only
            // a primary-button press starts a selection.
            if (m_region.IsVisible(mouseLocation) && button == MouseButtons.Left)
            {
                isMouseDown = true;

                isSelectEmpty = false;

                // Remembers which cells were selected before the press so they can be restored if
                // the press lands on a hidden cell.
                List<int> selectedindex = new List<int>();

                for (int i = 0; i < 42; i++)
                {
                    if (m_days[i].Selection)
                    {
                        selectedindex.Add(i);
                    }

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
                            // A hidden cell cannot be selected; this flag also keeps MouseUp from
                            // committing a selection.
                            isSelectEmpty = true;
                        }
                    }
                    else
                    {
                        m_days[i].Selection = false;
                    }
                }

                // Restores the earlier selection, since the loop above has already cleared every
                // cell other than the hidden one pressed.
                if (isSelectEmpty)
                {
                    foreach (int item in selectedindex)
                    {
                        m_days[item].Selection = true;
                    }
                }
            }
        }

        /// <summary>
        /// Moves the hover focus to the cell under the pointer and, while the button is held and
        /// the calendar allows multiple selection, stretches the range from the anchor to that
        /// cell.
        /// </summary>
        internal void MouseMove(Point mouseLocation)
        {
            if (mouseLocation != oldMouseLocation)
            {
                oldMouseLocation = mouseLocation;

                if (m_region.IsVisible(mouseLocation))
                {
                    for (int i = 0; i < 42; i++)
                    {
                        if (m_days[i].IsVisible(mouseLocation))
                        {
                            m_days[i].Focused = true;

                            if (isMouseDown)
                            {
                                if (m_calendar.MultiSelected)
                                {
                                    SelectedRange(selectionStart, i);
                                }
                            }
                        }
                        else
                        {
                            m_days[i].Focused = false;
                        }
                    }
                }
                else
                {
                    m_days[focusedIndex].Focused = false;
                }

                // Repaints after every real move, so both focus changes and range growth become
                // visible.
                m_calendar.Invalidate(m_rect);
            }
        }

        /// <summary>
        /// Commits the range only when the button is released over the month and the press did not
        /// start on a hidden cell; a release outside the month just ends the drag.
        /// </summary>
        internal void MouseUp(Point mouseLocation)
        {
            isMouseDown = false;

            m_calendar.Invalidate(m_rect);

            if (m_region.IsVisible(mouseLocation))
            {
                if (isSelectEmpty == false)
                {
                    m_calendar.ReSelectedDate(dateSelectionList);
                }
            }
        }

        internal void RemoveFocus()
        {
            m_days[focusedIndex].Focused = false;

            // Repaints only the cell's own rectangle rather than the whole month.
            m_calendar.Invalidate(m_days[focusedIndex].Rect);
        }

        /// <summary>
        /// Rebuilds dateSelectionList for the range between two grid indexes; with Ctrl held the
        /// range is the rectangle spanning both cells, otherwise it is the run of consecutive
        /// indexes.
        /// </summary>
        internal void SelectedRange(int from, int to)
        {
            dateSelectionList.Clear();

            if (from != to)
            {
                if (m_calendar.isCtrlDown)
                {
                    // The bounding box of the two cells; dragging from index 2 to index 16 covers
                    // columns 2 and rows 0 to 2, nine cells.
                    int top = Math.Min(m_days[from].Rect.Top, m_days[to].Rect.Top);

                    int left = Math.Min(m_days[from].Rect.Left, m_days[to].Rect.Left);

                    int right = Math.Max(m_days[from].Rect.Right, m_days[to].Rect.Right);

                    int bottom = Math.Max(m_days[from].Rect.Bottom, m_days[to].Rect.Bottom);

                    m_SelectionRect = new Rectangle(left, top, right - left, bottom - top);

                    Region r = new Region(m_SelectionRect);

                    for (int i = 0; i < 42; i++)
                    {
                        if (r.IsVisible(m_days[i].Rect))
                        {
                            if (m_days[i].Visible)
                            {
                                m_days[i].Selection = true;

                                dateSelectionList.Add(m_days[i].Date);
                            }
                        }
                        else
                        {
                            m_days[i].Selection = false;
                        }
                    }
                    r.Dispose();

                }
                else
                {
                    // Linear range in reading order, so it wraps across rows; from 9 to 3 gives
                    // mark 3 and gap 6, selecting cells 3 through 9.
                    int mark = Math.Min(from, to);

                    int gap = Math.Abs(from - to);

                    for (int i = 0; i < 42; i++)
                    {
                        if (i >= mark && i <= mark + gap)
                        {
                            // Hidden cells inside the range are neither selected nor listed, but
                            // they are not cleared either.
                            if (m_days[i].Visible)
                            {
                                m_days[i].Selection = true;

                                dateSelectionList.Add(m_days[i].Date);
                            }
                        }
                        else
                        {
                            m_days[i].Selection = false;
                        }
                    }

                    m_SelectionRect = new Rectangle();
                }
            }
            else
            {
                // A single-cell range leaves Selection flags alone (MouseDown sets them itself)
                // and only records the date and outline rectangle.
                if (m_days[from].Visible)
                {
                    m_SelectionRect = m_days[from].Rect;

                    dateSelectionList.Add(m_days[from].Date);
                }
            }
        }

        /// <summary>
        /// Copies the calendar's SelectedDate onto the cells so that a hidden cell is never shown
        /// as selected even if its date is in the list.
        /// </summary>
        internal void MakeSelectionArea()
        {
            for (int i = 0; i < 42; i++)
            {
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
        /// Selects one weekday column: index is a column 0 to 6, and the six cells index, index+7
        /// ... index+35 are taken, so column 2 gives cells 2, 9, 16, 23, 30 and 37.
        /// </summary>
        internal void MakeColumnSelection(int index)
        {
            try
            {
                List<DateTime> dtList = new List<DateTime>();

                for (int i = 0; i < 6; i++)
                {
                    // An index past the grid throws out of range here, and the empty catch leaves
                    // the calendar's selection unchanged.
                    dtList.Add(m_days[index + i * 7].Date);
                }
                m_calendar.ReSelectedDate(dtList);
            }
            catch { }
        }

        /// <summary>
        /// Selects one week row: index is a row 0 to 5, giving cells index*7 to index*7+6, so row 1
        /// gives cells 7 to 13; hidden cells are included.
        /// </summary>
        internal void MakeRowSelection(int index)
        {
            try
            {
                List<DateTime> dtList = new List<DateTime>();

                for (int i = 0; i < 7; i++)
                {
                    dtList.Add(m_days[i + index * 7].Date);
                }
                m_calendar.ReSelectedDate(dtList);
            }
            catch { }
        }

        /// <summary>
        /// Selects seven consecutive dates starting at dt, with the time of day dropped; it does
        /// not look at the grid at all.
        /// </summary>
        internal void MakeRowSelection(DateTime dt)
        {
            try
            {
                List<DateTime> dtList = new List<DateTime>();

                for (int i = 0; i < 7; i++)
                {
                    dtList.Add(dt.AddDays(i).Date);
                }
                m_calendar.ReSelectedDate(dtList);
            }
            catch { }
        }

        /// <summary>
        /// Paints the background, then every cell, then the optional separator lines, and the drag
        /// outline last so it stays on top of the cells.
        /// </summary>
        internal void Draw(Graphics g)
        {
            Brush textBrush = new SolidBrush(m_foreColor);

            Brush backBrush = new SolidBrush(m_backColor);

            g.FillRectangle(backBrush, m_rect);

            for (int i = 0; i < 42; i++)
            {
                m_days[i].Draw(g);
            }

            if (m_calendar.WeekVisiable)
            {
                // A line along the top edge of the month, separating it from the weekday header.
                g.DrawLine(new Pen(textBrush, 1), m_rect.X, m_rect.Y,
                    m_rect.X + m_rect.Width, m_rect.Y);
            }

            if (m_calendar.WeekNumberVisiable)
            {
                // A line along the left edge, separating it from the week number column.
                g.DrawLine(new Pen(textBrush, 1), m_rect.X, m_rect.Y, m_rect.X,
                    m_rect.Y + m_rect.Height);
            }

            // The outline shows only during a drag, only for a non-empty Ctrl-range rectangle or
            // single cell, and only once the calendar holds at least one selected date.
            if (isMouseDown && !m_SelectionRect.IsEmpty && m_calendar.SelectedDate.Count > 0)
            {
                ControlPaint.DrawBorder(g, m_SelectionRect, ControlPaint.Dark(m_calendar.SelectionColor), ButtonBorderStyle.Solid);
            }


            textBrush.Dispose();
            backBrush.Dispose();
        }
        #endregion

        #region Private Memebers

        private Color m_backColor;

        private Color m_foreColor;

        private Font m_font;

        private bool m_trailingSmallerDateVisiable = true;

        private bool m_trailingLagerDateVisiable = true;

        private Region m_region;
            
        private int focusedIndex;

        private bool isSelectEmpty;
    
        private bool isMouseDown;

        private int selectionStart;

        private int cellWidth;
        private int cellHeight;
        private int paddingX;
        private int paddingY;
        #endregion

        public void Dispose()
        {
            foreach (Day day in m_days)
            {
                if (day != null)
                {
                    day.Dispose();
                }
            }

            m_region.Dispose();
        }
    }

    /// <summary>
    /// One grid cell: its rectangle, date and state flags, plus a Region used for hit tests and the
    /// drawing of that single cell.
    /// </summary>
    internal class Day:IDisposable
    {
        private ndMonthCalendar m_calendar;

        internal Rectangle Rect
        {
            get
            {
                return m_rect;
            }
            // Each rectangle assignment builds a fresh Region from it, so hit tests always match
            // the current rectangle.
            set
            {
                m_rect = value;
                m_region = new Region(m_rect);
            }
        }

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

        public Day(ndMonthCalendar calendar)
        {
            m_calendar = calendar;
            m_backColor = Color.White;
            m_textColor = Color.Black;
            m_font = new Font(m_calendar.Font.FontFamily.Name, 8.25f, FontStyle.Regular);
        }

        /// <summary>
        /// True when any part of the given rectangle overlaps this cell; SelectedRange uses it to
        /// find cells inside the drag box.
        /// </summary>
        internal bool IsVisible(Rectangle clip)
        {
            return m_region.IsVisible(clip);
        }

        internal bool IsVisible(Point p)
        {
            return m_region.IsVisible(p);
        }

        /// <summary>
        /// Layers fills in order: background, selection, focus, then today's colour on top of both,
        /// with the day number drawn last so no fill covers it.
        /// </summary>
        internal void Draw(Graphics g)
        {
            Brush textBrush = new SolidBrush(m_textColor);

            Brush backBrush = new SolidBrush(m_backColor);

            Brush todayBrush = new SolidBrush(m_calendar.TodayColor);

            Brush trailingDateBrush = new SolidBrush(m_calendar.TrailingDateColor);

            Brush selectionBrush = new SolidBrush(m_calendar.SelectionColor);

            Brush focusedBrush = new SolidBrush(m_calendar.FocusColor);

            g.FillRectangle(backBrush, m_rect);

            // A hidden cell is painted with the background only, leaving a blank slot in the grid.
            if (m_visible)
            {
                if (m_selection)
                {
                    g.FillRectangle(selectionBrush, m_rect);
                }

                if (m_focused)
                {
                    g.FillRectangle(focusedBrush, m_rect);

                    ControlPaint.DrawBorder(g, m_rect, ControlPaint.Dark(m_calendar.FocusColor), ButtonBorderStyle.Dashed);
                }

                // Compares the full value, time of day included, so only a cell whose date falls
                // at midnight today gets the today highlight.
                if (m_date == DateTime.Today)
                {
                    g.FillRectangle(todayBrush, m_rect);

                    ControlPaint.DrawBorder(g, m_rect, ControlPaint.Dark(m_calendar.TodayColor), ButtonBorderStyle.Solid);
                }

                // Days outside CurrentDate's month use the trailing-date colour whether they come
                // before or after it; days in the month use the normal text colour.
                if (m_date.Month != m_calendar.CurrentDate.Month)
                {
                    if (m_date < m_calendar.CurrentDate)
                    {
                        g.DrawString(m_date.Day.ToString(), m_font, trailingDateBrush, m_rect, m_calendar.GetStringFormat(m_textAlign));
                    }

                    if (m_date > m_calendar.CurrentDate)
                    {
                        g.DrawString(m_date.Day.ToString(), m_font, trailingDateBrush, m_rect, m_calendar.GetStringFormat(m_textAlign));
                    }
                }
                else
                {
                    g.DrawString(m_date.Day.ToString(), m_font, textBrush, m_rect, m_calendar.GetStringFormat(m_textAlign));
                }
            }
            textBrush.Dispose();
            backBrush.Dispose();
            trailingDateBrush.Dispose();
            todayBrush.Dispose();
            focusedBrush.Dispose();
            selectionBrush.Dispose();
        }

        #region Private Members

        private Rectangle m_rect = new Rectangle();

        private Color m_backColor = Color.White;

        private Color m_textColor = Color.Black;

        private Font m_font;

        private ContentAlignment m_textAlign = ContentAlignment.MiddleCenter;

        private DateTime m_date;

        private bool m_selection;

        private bool m_focused;

        /// <summary>
        /// Cells start visible; Setup only switches trailing days off.
        /// </summary>
        private bool m_visible = true;

        private Region m_region;

        #endregion

        /// <summary>
        /// Releases the hit-test region and the cell's own font; Month.Setup calls this before
        /// replacing a cell.
        /// </summary>
        public void Dispose()
        {
            m_region.Dispose();
            m_font.Dispose();
        }
    }
}

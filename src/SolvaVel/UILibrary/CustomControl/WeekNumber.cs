/*
 * Draws the calendar's side column of week numbers, one per row of the six-row day grid, and maps
 * clicks on it to rows. Setup takes the column rectangle and skips the weekday-header height when
 * that header is shown. It then divides what remains into six equal rows and fills a parallel list
 * of six consecutive numbers. Draw paints them, MouseDown passes the clicked row index, 0 to 5, to
 * the calendar, and WeekNumberList exposes the numbers. Setup must run before hit testing or
 * Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace SolvaVel.UILibrary.CustomControl
{
    class WeekNumber : IDisposable
    {
        ndMonthCalendar m_calendar;

        Color m_backColor;
        Color m_foreColor;
        Font  m_font;

        ContentAlignment m_textAlign = ContentAlignment.MiddleCenter;

        /// <summary>
        /// Parallel to the rectangle list: entry i is the number drawn in row i.
        /// </summary>
        List<int>       m_weekNumberList     = new List<int>();
        List<Rectangle> m_weekNumberRectList = new List<Rectangle>();
        Rectangle       m_rect               = new Rectangle();
        /// <summary>
        /// Created by Setup and recreated on every call.
        /// </summary>
        Region          m_region;

        internal Color BackColor
        {
            get { return m_backColor; }
            set
            {
                if (m_backColor != value)
                {
                    m_backColor = value;
                    // A change repaints only this column, and only while it is shown.
                    if (m_calendar.WeekNumberVisiable)
                        m_calendar.Invalidate(m_rect);
                }
            }
        }
        
        internal Color ForeColor
        {
            get { return m_foreColor; }
            set
            {
                if (m_foreColor != value)
                {
                    m_foreColor = value;
                    if (m_calendar.WeekNumberVisiable)
                        m_calendar.Invalidate(m_rect);
                }
            }
        }
        
        internal Font Font
        {
            get { return m_font; }
            set
            {
                if (m_font != value)
                {
                    m_font = value;
                    if (m_calendar.WeekNumberVisiable)
                        m_calendar.Invalidate(m_rect);
                }
            }
        }
        
        internal ContentAlignment TextAlign
        {
            get { return m_textAlign; }
            set
            {
                if (m_textAlign != value)
                {
                    m_textAlign = value;
                    if (m_calendar.WeekNumberVisiable)
                        m_calendar.Invalidate(m_rect);
                }
            }
        }

        internal ReadOnlyCollection<int> WeekNumberList
        {
            // A read-only wrapper over the live list, so it reflects later Setup calls and is
            // empty before the first one.
            get { return m_weekNumberList.AsReadOnly(); }
        }

        public WeekNumber(ndMonthCalendar calendar)
        {
            m_calendar = calendar;
            m_backColor = Color.White;
            m_foreColor = Color.Black;
            m_font = new Font(m_calendar.Font.FontFamily.Name, 8.25f, FontStyle.Regular);
        }

        internal void Setup()
        {
            m_rect   = m_calendar.WeekNumberRectangle;
            if (m_region != null)
            {
                m_region.Dispose();
            }
            m_region = new Region(m_rect);

            int weekNumOriginalX = m_rect.X;
            int weekNumOriginalY = m_rect.Y;
            int weekNumberHeight = m_rect.Height;
            // When the weekday header is shown, the top of this column lines up with it, so the
            // rows begin below the header height.
            if (m_calendar.WeekVisiable)
            {
                weekNumOriginalY += m_calendar.WeekHeight;
                weekNumberHeight -= m_calendar.WeekHeight;
            }

            int formWidth = m_rect.Width;
            // For example, a 100-pixel area gives 16-pixel rows with 4 pixels left over, so the
            // rows start 2 pixels down.
            int formHeight = weekNumberHeight / 6;

            int topMargin = (weekNumberHeight % 6) / 2;
            int startWeekNumber , idx;
            
            // This is day-of-year divided by 7, rounded up, e.g. day 1 gives 1, day 7 gives 1 and
            // day 8 gives 2.
            startWeekNumber = m_calendar.CurrentDate.DayOfYear / 7 
                            + (m_calendar.CurrentDate.DayOfYear % 7 == 0 ? 0 : 1); 
                    
            m_weekNumberRectList.Clear();
            m_weekNumberList.Clear();
            // Each row gets the next number, with no reset between rows.
            for (idx = 0; idx < 6; idx++)
            {
                m_weekNumberRectList.Add(new Rectangle(weekNumOriginalX, weekNumOriginalY + topMargin + (formHeight * idx), formWidth, formHeight));
                m_weekNumberList.Add(startWeekNumber);
                startWeekNumber++;
            }
        }

        internal void MouseDown(Point mouseLocation, MouseButtons button)
        {
            // The primary button arrives as Left even when the buttons are swapped.
            if (m_region.IsVisible(mouseLocation) && button == MouseButtons.Left)
            {
                // Clicks in the leftover top or bottom pixels match no row, leave -1, and select
                // nothing.
                int weekNumberIndex = -1;
                for (int idx = 0; idx < 6; idx++)
                {
                    using (Region rcRgn = new Region(m_weekNumberRectList[idx]))
                    {
                        if (rcRgn.IsVisible(mouseLocation))
                        {
                            weekNumberIndex = idx;
                            break;
                        }
                    }
                }
                if (weekNumberIndex != -1)
                    m_calendar.SelectWeekRow(weekNumberIndex);
            }
        } 
      
        internal void Draw(Graphics g)
        {
            Brush foreColorBrush = new SolidBrush(m_foreColor);
            Brush bkgColorBrush  = new SolidBrush(m_backColor);

            // The background covers the full rectangle, including the strip behind the weekday
            // header.
            g.FillRectangle(bkgColorBrush, m_rect);
 
            for (int idx = 0; idx < m_weekNumberRectList.Count; idx++)
                g.DrawString(m_weekNumberList[idx].ToString(), m_font, foreColorBrush, m_weekNumberRectList[idx], m_calendar.GetStringFormat(m_textAlign));
           
            // Brushes live only for this paint call.
            foreColorBrush.Dispose();
            bkgColorBrush.Dispose();
        }
 
        public void Dispose()
        {
            m_region.Dispose();
        }        
    }
}

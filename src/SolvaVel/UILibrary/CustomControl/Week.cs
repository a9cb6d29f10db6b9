/*
 * Draws the row of weekday names across the calendar's week header and maps clicks on it to
 * columns. Setup splits the header rectangle into seven equal columns. It fills two parallel
 * lists, one of column rectangles and one of abbreviated day names, beginning at the calendar's
 * first day of the week. Draw paints the header background and one name per column. MouseDown
 * finds the clicked column and passes its position, 0 to 6, to the calendar. Setup must run before
 * hit testing or Dispose, because it creates the region.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace SolvaVel.UILibrary.CustomControl
{
    class Week : IDisposable
    {
        ndMonthCalendar m_calendar;
        Color m_backColor;
        Color m_foreColor;
        Font m_font;
        ContentAlignment m_textAlign = ContentAlignment.MiddleCenter;
        /// <summary>
        /// Index i of this list and of the rectangle list below describe the same column.
        /// </summary>
        List<String> m_weekTextList = new List<String>();
        List<Rectangle> m_weekRectList = new List<Rectangle>();
        Rectangle m_rect = new Rectangle();
        /// <summary>
        /// Null until Setup runs; it is replaced on every Setup call.
        /// </summary>
        Region m_region;

        public Color BackColor
        {
            get { return m_backColor; }
            set
            {
                if (m_backColor != value)
                {
                    m_backColor = value;
                    // A change repaints only the header rectangle, and only while the header is
                    // visible.
                    if (m_calendar.WeekVisiable)
                        m_calendar.Invalidate(m_rect);
                }
            }
        }

        public Color ForeColor
        {
            get { return m_foreColor; }
            set
            {
                if (m_foreColor != value)
                {
                    m_foreColor = value;
                    if (m_calendar.WeekVisiable)
                        m_calendar.Invalidate(m_rect);
                }
            }
        }

        public Font Font
        {
            get { return m_font; }
            set
            {
                if (m_font != value)
                {
                    m_font = value;
                    if (m_calendar.WeekVisiable)
                        m_calendar.Invalidate(m_rect);
                }
            }
        }

        public ContentAlignment TextAlign
        {
            get { return m_textAlign; }
            set
            {
                if (m_textAlign != value)
                {
                    m_textAlign = value;
                    if (m_calendar.WeekVisiable)
                        m_calendar.Invalidate(m_rect);
                }
            }
        }

        public Week(ndMonthCalendar calendar)
        {
            m_calendar = calendar;
            m_backColor = Color.White;
            m_foreColor = Color.Black;
            // The family is copied from the calendar's font at construction only.
            m_font = new Font(m_calendar.Font.FontFamily.Name, 8.25f, FontStyle.Regular);
        }

        internal void Setup()
        {
            m_rect = m_calendar.WeekRectangle;
            if (m_region != null)
            {
                m_region.Dispose();
            }
            m_region = new Region(m_rect);

            // Integer division leaves up to six spare pixels, which are split to center the
            // columns, e.g. width 150 gives 21-pixel columns, remainder 3 and a 1-pixel left
            // offset.
            int weekWidth = m_rect.Width / 7;

            int weekLeftMargin = (m_rect.Width % 7) / 2;
            int weekOriginalX  = m_rect.X + weekLeftMargin;
            int weekOriginalY  = m_rect.Y;

            // The value is used as a DayOfWeek number, Sunday 0 to Saturday 6, and wraps from 6
            // back to 0, so a Monday start yields Mon…Sun.
            int startOfWeekIndex = (int)m_calendar.weekStart;
            
            DateTimeFormatInfo dateInfo;
            // Day names come from the current thread's culture, so they follow the user's
            // language.
            dateInfo = DateTimeFormatInfo.CurrentInfo;

            // Both lists are cleared so that a repeated Setup replaces the columns instead of
            // appending to them.
            m_weekTextList.Clear();
            m_weekRectList.Clear();

            for (int idx = 0; idx < 7; idx++)
            {
                m_weekRectList.Add(new Rectangle(weekOriginalX + (weekWidth * idx), weekOriginalY, weekWidth, m_rect.Height));
                m_weekTextList.Add(dateInfo.GetAbbreviatedDayName((DayOfWeek)startOfWeekIndex));

                if (startOfWeekIndex >= 6)
                    startOfWeekIndex = 0;
                else
                    startOfWeekIndex++;
            }            
        }

        internal bool IsVisible(Rectangle clip)
        {
            return m_region.IsVisible(clip);
        }

        internal void MouseDown(Point mouseLocation, MouseButtons button)
        {
            // The primary button arrives as Left even when the buttons are swapped.
            if (m_region.IsVisible(mouseLocation) && button == MouseButtons.Left)
            {
                // A click on the leftover margin pixels lies inside the header but in no column,
                // so the index stays -1 and nothing is selected.
                int weekIndex = -1;
                for (int idx = 0; idx < 7; idx++)
                {
                    using (Region rcRgn = new Region(m_weekRectList[idx]))
                    {
                        if (rcRgn.IsVisible(mouseLocation))
                        {
                            weekIndex = idx;
                            break;
                        }
                    }
                }
                if (weekIndex != -1)
                    m_calendar.SelectWeekColumn(weekIndex);    
            }
        }

        internal void Draw(Graphics g)
        {
            Brush foreColorBrush = new SolidBrush(m_foreColor);
            Brush bkgColorBrush  = new SolidBrush(m_backColor);

            // The whole header, margins included, is filled before the names are drawn over it.
            g.FillRectangle(bkgColorBrush, m_rect);
            
            for (int idx = 0; idx < m_weekRectList.Count; idx++)
                g.DrawString(m_weekTextList[idx], m_font, foreColorBrush, m_weekRectList[idx],  m_calendar.GetStringFormat(m_textAlign));
            
            foreColorBrush.Dispose();
            bkgColorBrush.Dispose();
        }

        public void Dispose()
        {
            m_region.Dispose();
        }        
    }
}

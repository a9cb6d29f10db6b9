/*
 * Draws the calendar's footer strip: a small square in the calendar's today color, followed by
 * either the assigned text or today's date. Setup reads the footer rectangle and height from the
 * calendar and works out the square and text areas. It must run before IsVisible, MouseDown or
 * Dispose, because it is what creates the hit-test region. Draw then paints from those cached
 * rectangles. A primary click inside the strip raises the calendar's today-button event and then
 * selects today.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolvaVel.UILibrary.CustomControl
{
    class Footer : IDisposable
    {
        ndMonthCalendar m_calendar;
        Color m_backColor;
        Color m_foreColor;
        Font  m_font;
        string m_text;
        /// <summary>
        /// Left-middle alignment keeps the text against the left of its area, next to the color
        /// square.
        /// </summary>
        ContentAlignment m_textAlign = ContentAlignment.MiddleLeft;

        /// <summary>
        /// Both rectangles are computed by Setup; until it runs they are empty, so nothing drawn
        /// lands anywhere visible.
        /// </summary>
        Rectangle m_colorRect = new Rectangle();
        Rectangle m_textRect = new Rectangle();
        Rectangle m_rect = new Rectangle();
        /// <summary>
        /// Stays null until the first Setup call, and the calendar reads this region when checking
        /// clip areas and mouse hits.
        /// </summary>
        Region m_region;

        internal Color BackColor
        {
            get { return m_backColor; }
            set
            {
                // Comparing first means assigning the current value causes no repaint; only the
                // footer area is invalidated, and only while the footer is shown.
                if (m_backColor != value)
                {
                    m_backColor = value;
                    if (m_calendar.FooterVisiable)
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
                    if (m_calendar.FooterVisiable)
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
                    if (m_calendar.FooterVisiable)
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
                    if (m_calendar.FooterVisiable)
                        m_calendar.Invalidate(m_rect);
                }
            }
        }

        internal string Text
        {
            get { return m_text; }
            set
            {
                if (m_text != value)
                {
                    m_text = value;
                    if (m_calendar.FooterVisiable)
                        m_calendar.Invalidate(m_rect);
                }
            }
        }

        public Footer(ndMonthCalendar calendar)
        {
            m_calendar = calendar;
            m_backColor = Color.White;
            m_foreColor = Color.Black;
            // The family is taken from the calendar's font once, at construction, so later changes
            // to the calendar font do not carry over here.
            m_font = new Font(m_calendar.Font.FontFamily.Name, 8.25f, FontStyle.Regular);
        }

        internal void Setup()
        {
            m_rect = m_calendar.FooterRectangle;
            // Setup can be called more than once, so the previous region is released before it is
            // replaced.
            if (m_region != null)
            {
                m_region.Dispose();
            }
            m_region = new Region(m_rect);

            //Calculate position of today color.
            int margin = 4;
            // The square is inset by the margin on every side, e.g. a footer height of 20 gives a
            // 12×12 square at (4, Y+4).
            int todayHeight = m_calendar.FooterHeight;
            m_colorRect = new Rectangle(margin, m_rect.Y + margin, todayHeight - margin * 2, todayHeight - margin * 2);
            // The text starts one margin after the square and takes the rest of the width, e.g.
            // 4+4+12+4 = 24, so a 200-wide footer leaves 176 for text.
            m_textRect = new Rectangle(margin + m_colorRect.X + m_colorRect.Width + margin,
                                       m_rect.Y,
                                       m_rect.Width - margin - m_colorRect.X - m_colorRect.Width - margin,
                                       m_rect.Height);
        }

        internal bool IsVisible(Rectangle clip)
        {
            return m_region.IsVisible(clip);
        }

        internal void MouseDown(Point mouseLocation, MouseButtons button)
        {
            // Only the primary button reacts (it arrives as Left even when the buttons are
            // swapped); other buttons and clicks outside the strip are ignored.
            if (m_region.IsVisible(mouseLocation) && button == MouseButtons.Left)
            {
                // The today-button event is raised before the selection moves to today.
                m_calendar.OnTodayButtonClick(new EventArgs());
                m_calendar.SelectToday();
            }
        }

        internal void Draw(Graphics g)
        {
            Brush colorBrush    = new SolidBrush(m_calendar.TodayColor);
            Brush foreColorBrush= new SolidBrush(m_foreColor);
            Brush bkgColorBrush = new SolidBrush(m_backColor);

            // The order matters: background first, then the square and its border, then the text
            // on top.
            g.FillRectangle(bkgColorBrush, m_rect);
            g.FillRectangle(colorBrush, m_colorRect);
            // The border uses a darker shade of the same today color so the square stays outlined
            // against a similar background.
            ControlPaint.DrawBorder(g, m_colorRect, ControlPaint.Dark(m_calendar.TodayColor), ButtonBorderStyle.Solid);
            
            // With no text set (null or empty), the footer falls back to today's date.
            if (String.IsNullOrEmpty(m_text))
                g.DrawString(DateTime.Today.ToString("yyyy-MM-dd"), m_font, foreColorBrush, m_textRect, m_calendar.GetStringFormat(m_textAlign));
            else
                g.DrawString(m_text, m_font, foreColorBrush, m_textRect, m_calendar.GetStringFormat(m_textAlign));
            
            // Brushes are created and released on each paint rather than kept as fields.
            colorBrush.Dispose();
            foreColorBrush.Dispose();
            bkgColorBrush.Dispose();
        }

        public void Dispose()
        {
            m_region.Dispose();
        }        
    }
}

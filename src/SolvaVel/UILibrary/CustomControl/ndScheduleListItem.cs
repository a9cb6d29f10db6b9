/*
 * Holds one schedule entry: its text, start and end times, all-day and read-only flags, and
 * drawing styles. It also answers time queries used for layout and conflict counting. HitTest and
 * BeContains decide whether the entry touches a moment or a span. SetConflict and GetConflict keep
 * an overlap count for each calendar day in DateConflictDic. GetStartTimeIn and GetEndTimeIn clip
 * the entry to a single day.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
namespace SolvaVel.UILibrary.CustomControl {
    [Serializable]
    public class ndScheduleListItem : IDisposable {
        string m_name = string.Empty;

        string m_text = string.Empty;
        DateTime m_startDate = DateTime.Now;
        DateTime m_endDate = DateTime.Now.AddHours(0.5);
        bool m_allDay = false;
        bool m_readonly = false;

        ContentAlignment m_textAlign = ContentAlignment.TopLeft;

        Font m_font = new Font("Arial", 8);
        Color m_backColor = Color.White;
        Color m_foreColor = Color.Black;
        Color m_borderColor = Color.Blue;

        object m_tag = null;
        internal int SortIndex;
        #region
        internal List<int> ConflictIndexList = new List<int>();
        internal Dictionary<DateTime, Rectangle> DateRectDic = new Dictionary<DateTime, Rectangle>();
        /// <summary>
        /// Keyed only by the date part, so every time within one day shares one counter.
        /// </summary>
        internal Dictionary<DateTime, int> DateConflictDic = new Dictionary<DateTime, int>();
        #endregion
        #region ConstructorFunctions
        /// <summary>
        /// Each shorter constructor fills in defaults and chains to the full one. The defaults are
        /// an empty name and text, not all-day, writable, and an end half an hour after the start.
        /// </summary>
        public ndScheduleListItem()
            : this("") {
        }

        public ndScheduleListItem(string text)
            : this("", text) {
        }

        public ndScheduleListItem(string name, string text)
            : this(name, text, false) {
        }

        public ndScheduleListItem(string name, string text, bool allDay)
            : this(name, text, allDay, DateTime.Now, DateTime.Now.AddHours(0.5)) {
        }

        public ndScheduleListItem(string name, string text, DateTime start, DateTime end)
            : this(name, text, false, start, end) {
        }

        public ndScheduleListItem(string name, string text, bool allDay, DateTime start, DateTime end)
            : this(name, text, allDay, start, end, false) {
        }

        public ndScheduleListItem(string name, string text, bool allDay, DateTime start, DateTime end, bool isReadonly) {
            m_name = name;
            m_text = text;
            m_allDay = allDay;
            m_startDate = start;
            m_endDate = end;
            m_readonly = isReadonly;
        }
        #endregion

        #region BaseProperties
        [Category("ScheduleListItem")]
        public string Name {
            get {
                return m_name;
            }
            set {
                m_name = value;
            }
        }

        [Category("ScheduleListItem")]
        public string Text {
            get {
                return m_text;
            }
            set {
                m_text = value;
            }
        }

        [Category("ScheduleListItem")]
        public bool AllDay {
            get {
                return m_allDay;
            }
            set {
                m_allDay = value;
            }
        }

        #endregion
        [Category("ScheduleListItem")]
        public bool Readonly {
            get {
                return m_readonly;
            }
            set {
                m_readonly = value;
            }
        }

        [Category("ScheduleListItem")]
        public ContentAlignment TextAlign {
            get {
                return m_textAlign;
            }
            set {
                m_textAlign = value;
            }
        }

        [Category("ScheduleListItem")]
        public Font Font {
            get {
                return m_font;
            }
            set {
                m_font = value;
            }
        }

        [Category("ScheduleListItem")]
        public Color BackColor {
            get {
                return m_backColor;
            }
            set {
                m_backColor = value;
            }
        }

        [Category("ScheduleListItem")]
        public Color ForeColor {
            get {
                return m_foreColor;
            }
            set {
                m_foreColor = value;
            }
        }

        [Category("ScheduleListItem")]
        public Color BorderColor {
            get {
                return m_borderColor;
            }
            set {
                m_borderColor = value;
            }
        }

        /// <summary>
        /// An all-day entry counts as one day even if its dates span several days; otherwise the
        /// start and end must fall on the same calendar date.
        /// </summary>
        [Browsable(false)]
        public bool IsInOneDay {
            get {
                return this.AllDay || m_startDate.Date == m_endDate.Date;
            }
        }

        [Browsable(false)]
        public DateTime StartDate {
            get {
                return m_startDate;
            }
            set {
                m_startDate = value;
            }
        }

        [Browsable(false)]
        public DateTime EndDate {
            get {
                return m_endDate;
            }
            set {
                m_endDate = value;
            }
        }

        [Browsable(false)]
        public object Tag {
            get {
                return m_tag;
            }
            set {
                m_tag = value;
            }
        }

        /// <summary>
        /// A null Text yields an empty string, so list displays never get null.
        /// </summary>
        public override string ToString() {
            return m_text == null ? string.Empty : m_text;
        }

        #region Functions
        /// <summary>
        /// For all-day entries time of day is ignored. Example: start on day 1 at 10:00 and end on
        /// day 3 at 09:00 gives days = 2, so dates 1, 2 and 3 match at any hour. Timed entries
        /// match inclusively between the two moments, whichever is earlier. Equal start and end
        /// match only that exact moment.
        /// </summary>
        internal bool HitTest(DateTime date) {
            if (this.AllDay) {
                int days = Math.Abs((int)(m_startDate.Date - m_endDate.Date).TotalDays);
                for (int i = 0; i <= days; i++) {
                    if (m_startDate.Date.AddDays(i) == date.Date) {
                        return true;
                    }
                }
                return false;
            }
            else {
                if (m_startDate < m_endDate) {
                    return m_startDate <= date && m_endDate >= date;
                }
                else if (m_startDate > m_endDate) {
                    return m_endDate <= date && m_startDate >= date;
                }
                else {
                    return m_endDate == date;
                }
            }
        }
        /// <summary>
        /// True when either end of the span falls inside the entry, or when either end of the entry
        /// falls inside the span. Together these cover partial overlap, the entry containing the
        /// span and the span containing the entry.
        /// </summary>
        internal bool HitTest(DateTime from, DateTime to) {
            return this.HitTest(from)||
                this.HitTest(to) ||
                this.BeContains(from, to);
        }
        /// <summary>
        /// The bounds are swapped when reversed, so callers may pass them in either order; both
        /// ends are inclusive.
        /// </summary>
        internal bool BeContains(DateTime from, DateTime to) {
            DateTime tmp = from;
            if (from > to) {
                from = to;
                to = tmp;
            }
            return (m_startDate >= from && m_startDate <= to) ||
                (m_endDate >= from && m_endDate <= to);
        }
        /// <summary>
        /// The first call for a day stores 1, and each later call for the same day adds one.
        /// </summary>
        internal void SetConflict(DateTime date) {
            if (!DateConflictDic.ContainsKey(date.Date)) {
                DateConflictDic.Add(date.Date, 1);
            }
            else {
                DateConflictDic[date.Date]++;
            }
        }
        /// <summary>
        /// A day never passed to SetConflict reports 0.
        /// </summary>
        internal int GetConflict(DateTime date) {
            if (DateConflictDic.ContainsKey(date.Date)) {
                return DateConflictDic[date.Date];
            }
            else {
                return 0;
            }
        }

        /// <summary>
        /// True only for days strictly between the start and end days. Example: an entry from day 1
        /// at 10:00 to day 3 returns false for days 1 and 3 and true for day 2.
        /// </summary>
        internal bool ContainsWholeDay(DateTime date) {
            return this.HitTest(date.Date) && m_startDate.Date != date.Date && m_endDate.Date != date.Date;
        }

        /// <summary>
        /// On the start day the real start time is returned; on any other day the entry is treated
        /// as running from midnight.
        /// </summary>
        internal DateTime GetStartTimeIn(DateTime date) {
            if (m_startDate.Date == date.Date) {
                return m_startDate;
            }
            else {
                return date.Date;
            }
        }

        /// <summary>
        /// On the end day the real end time is returned; otherwise the day's last second, 23:59:59,
        /// is used. Example: an entry ending on day 3 at 09:00, asked about day 2, gives day 2 at
        /// 23:59:59.
        /// </summary>
        internal DateTime GetEndTimeIn(DateTime date) {
            if (m_endDate.Date == date.Date) {
                return m_endDate;
            }
            else {
                return date.Date.AddDays(1).AddSeconds(-1);
            }
        }
        #endregion

        #region IDisposable 成员

        /// <summary>
        /// The Font setter stores the caller's instance, so this disposes whatever font was last
        /// assigned, including one shared with other objects. Any exception from disposal is
        /// swallowed.
        /// </summary>
        public void Dispose() {
            try {
                if (m_font != null) {
                    m_font.Dispose();
                }
            } catch {
            }
        }

        #endregion
    }
}

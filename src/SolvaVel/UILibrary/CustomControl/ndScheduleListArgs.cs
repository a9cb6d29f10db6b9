/*
 * Event argument types that carry the details of a change in a schedule view to the handlers of
 * that change. There is one class each for the first shown date, the number of displayed days, an
 * item click, the selection range, item creation, item deletion and an item's time span. Five of
 * the seven have a Cancel flag that starts false, and their new values are settable, so a handler
 * can veto the change or change its target before control returns to the code that raised the
 * event.
 */
using System;

namespace SolvaVel.UILibrary.CustomControl {
    /// <summary>
    /// Only the new date can be written, so a handler may retarget the move but the date being left
    /// stays fixed.
    /// </summary>
    public class FirstDateChangedEventArgs : EventArgs {
        DateTime oldFirstDate;
        DateTime newFirstDate;
        bool cancel;
        public DateTime OldFirstDate {
            get {
                return oldFirstDate;
            }
        }
        public DateTime NewFirstDate {
            get {
                return newFirstDate;
            }
            set {
                newFirstDate = value;
            }
        }
        public bool Cancel {
            get {
                return cancel;
            }
            set {
                cancel = value;
            }
        }

        /// <summary>
        /// Fields keep their defaults here: both dates are DateTime.MinValue and Cancel is false.
        /// </summary>
        public FirstDateChangedEventArgs() {

        }
        /// <summary>
        /// Cancel is reset explicitly so a freshly built instance never starts vetoed.
        /// </summary>
        public FirstDateChangedEventArgs(DateTime oldDate,DateTime newDate) {
            this.oldFirstDate = oldDate;
            this.newFirstDate = newDate;
            this.cancel = false;
        }
    }
    /// <summary>
    /// FirstDate is read-only context telling the handler which day the changed range starts from;
    /// only the new day count and Cancel are writable.
    /// </summary>
    public class DisplayDaysChangedEventArgs : EventArgs {
        int oldDisplayDays;
        int newDisplayDays;
        DateTime firstDate;
        bool cancel;
        public int OldDisplayDays {
            get {
                return oldDisplayDays;
            }
        }

        public int NewDisplayDays {
            get {
                return newDisplayDays;
            }
            set {
                newDisplayDays = value;
            }
        }
        public DateTime FirstDate {
            get {
                return firstDate;
            }
        }
        public bool Cancel {
            get {
                return cancel;
            }
            set {
                cancel = value;
            }
        }

        /// <summary>
        /// With no arguments, both day counts are zero and FirstDate is DateTime.MinValue.
        /// </summary>
        public DisplayDaysChangedEventArgs() {
        }

        public DisplayDaysChangedEventArgs(DateTime firstDate,int oldDays,int newDays) {
            this.firstDate = firstDate;
            this.oldDisplayDays = oldDays;
            this.newDisplayDays = newDays;
            cancel = false;
        }
    }
    /// <summary>
    /// The item is fixed at construction and cannot be replaced by a handler; it may be null if the
    /// raiser passes null.
    /// </summary>
    public class ItemClickEventArgs : EventArgs {
        ndScheduleListItem item;
        public ndScheduleListItem Item {
            get {
                return item;
            }
        }
        public ItemClickEventArgs(ndScheduleListItem item) {
            this.item = item;
        }

    }
    /// <summary>
    /// Unlike the other change arguments, this one has no Cancel flag, and Start is not required to
    /// precede End.
    /// </summary>
    public class SelectionRangeChangedEventArgs : EventArgs {
        DateTime start;
        DateTime end;

        public DateTime Start {
            get {
                return start;
            }
            set {
                start = value;
            }
        }
        public DateTime End {
            get {
                return end;
            }
            set {
                end = value;
            }
        }

        public SelectionRangeChangedEventArgs() {
        }

        public SelectionRangeChangedEventArgs(DateTime start, DateTime end) {
            this.start = start;
            this.end = end;
        }
    }
    /// <summary>
    /// A handler may substitute a different item through the Item setter or set Cancel to refuse
    /// the creation.
    /// </summary>
    public class ScheduleItemCreateEventArgs:EventArgs {
        ndScheduleListItem item;
        bool cancel = false;

        public ndScheduleListItem Item {
            get {
                return item;
            }
            set {
                item = value;
            }
        }
        public bool Cancel {
            get {
                return cancel;
            }
            set {
                cancel = value;
            }
        }

        public ScheduleItemCreateEventArgs() {
        }

        public ScheduleItemCreateEventArgs(ndScheduleListItem item) {
            this.item = item;
            this.cancel = false;
        }
    }
    /// <summary>
    /// Describes one of two kinds of deletion: a single item, or every item in a date span.
    /// IsDeleteRange tells them apart and has no setter, so only the chosen constructor fixes it.
    /// </summary>
    public class ScheduleItemDeleteEventArgs : EventArgs {
        ndScheduleListItem item = null;
        DateTime fromDate;
        DateTime toDate;
        bool isDeleteRange = false;
        bool cancel = false;
        public ndScheduleListItem Item {
            get {
                return item;
            }
            set {
                item = value;
            }
        }
        public DateTime FromDate {
            get {
                return fromDate;
            }
            set {
                fromDate = value;
            }
        }
        public DateTime ToDate {
            get {
                return toDate;
            }
            set {
                toDate = value;
            }
        }
        public bool IsDeleteRange {
            get {
                return isDeleteRange;
            }
        }
        public bool Cancel {
            get {
                return cancel;
            }
            set {
                cancel = value;
            }
        }
        /// <summary>
        /// Yields a single-item deletion with a null item and both dates at DateTime.MinValue.
        /// </summary>
        public ScheduleItemDeleteEventArgs() {
        }

        /// <summary>
        /// Range form: Item is null and the two dates are stored in the order given, without being
        /// swapped into ascending order.
        /// </summary>
        public ScheduleItemDeleteEventArgs(DateTime dt1,DateTime dt2) {
            this.item = null;
            this.fromDate = dt1;
            this.toDate = dt2;
            isDeleteRange = true;
            cancel = false;
        }

        /// <summary>
        /// Single-item form: FromDate and ToDate stay at DateTime.MinValue, so they carry no
        /// meaning when IsDeleteRange is false.
        /// </summary>
        public ScheduleItemDeleteEventArgs(ndScheduleListItem item) {
            this.item = item;
            this.isDeleteRange = false;
            this.cancel = false;
        }
    }

    /// <summary>
    /// Start and End hold the proposed new span for the item, and a handler may adjust them or set
    /// Cancel.
    /// </summary>
    public class SelectionItemTimeSpanChangedEventArgs : EventArgs {
        DateTime start;
        DateTime end;
        ndScheduleListItem item;
        bool cancel = false;
        public DateTime Start {
            get {
                return start;
            }
            set {
                start = value;
            }
        }
        public DateTime End {
            get {
                return end;
            }
            set {
                end = value;
            }
        }
        public ndScheduleListItem Item {
            get {
                return item;
            }
            set {
                item = value;
            }
        }
        public bool Cancel {
            get {
                return cancel;
            }
            set {
                cancel = value;
            }
        }

        public SelectionItemTimeSpanChangedEventArgs() {
        }
        public SelectionItemTimeSpanChangedEventArgs(DateTime dt1,DateTime dt2,ndScheduleListItem item) {
            this.item = item;
            this.start = dt1;
            this.end = dt2;
            cancel = false;
        }
    }
}

using System;

namespace ValnoLia.Document.Base {

    /// <summary>
    /// A date that may be empty. An empty date stands for the smallest date (or the largest,
    /// when made with emptyIsMin false), so that it sorts first (or last), and shows as "".
    /// </summary>
    [Serializable]
    public struct SmartDate : IComparable {

        private DateTime _date;
        private bool _emptyIsMax;

        /// <summary>
        /// The given date; a date equal to the empty value counts as empty.
        /// </summary>
        public SmartDate(DateTime value, bool emptyIsMin) {
            _emptyIsMax = !emptyIsMin;
            _date = value;
        }

        /// <summary>
        /// A date read from text: empty text (or null) gives the empty date, which counts as
        /// the smallest one.
        /// </summary>
        public SmartDate(string value) {
            _emptyIsMax = false;
            _date = DateTime.MinValue;
            if (!string.IsNullOrEmpty(value) && value.Trim().Length > 0)
                _date = DateTime.Parse(value);
        }

        /// <summary>
        /// The date; the empty date gives DateTime.MinValue (or MaxValue).
        /// </summary>
        public DateTime Date {
            get {
                if (_emptyIsMax && _date == DateTime.MinValue)
                    return DateTime.MaxValue;
                return _date;
            }
        }

        /// <summary>
        /// Whether the date is empty.
        /// </summary>
        public bool IsEmpty {
            get {
                if (_emptyIsMax)
                    return _date == DateTime.MaxValue || _date == DateTime.MinValue;
                return _date == DateTime.MinValue;
            }
        }

        /// <summary>
        /// The date in the short date format, or "" when empty.
        /// </summary>
        public string Text {
            get { return IsEmpty ? string.Empty : _date.ToString("d"); }
        }

        public override string ToString() {
            return Text;
        }

        /// <summary>
        /// Compares the dates; the empty date takes its place as the smallest (or largest).
        /// </summary>
        public int CompareTo(SmartDate value) {
            if (IsEmpty && value.IsEmpty)
                return 0;
            return Date.CompareTo(value.Date);
        }

        int IComparable.CompareTo(object obj) {
            if (obj is SmartDate)
                return CompareTo((SmartDate)obj);
            throw new ArgumentException("Value is not a SmartDate.");
        }
    }
}

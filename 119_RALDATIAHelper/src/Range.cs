using System;

namespace RALDATIA.Helper {
    /// <summary>
    /// A general purpose Range object holding
    /// a lower and an upper limit of type T.
    /// </summary>
    public class Range<T> {

        T _lower;
        T _upper;

        /// <summary>
        /// Construct a new Range object
        /// </summary>
        /// <param name="lower">Lower limit of the range</param>
        /// <param name="upper">Upper limit of the range</param>
        public Range(T lower, T upper) {
            Lower = lower;
            Upper = upper;
        }

        /// <summary>
        /// The lower limit of the range
        /// </summary>
        public T Lower {
            get {
                return _lower;
            }
            set {
                _lower = value;
            }
        }

        /// <summary>
        /// The upper limit of the range
        /// </summary>
        public T Upper {
            get {
                return _upper;
            }
            set {
                _upper = value;
            }
        }
    }
}

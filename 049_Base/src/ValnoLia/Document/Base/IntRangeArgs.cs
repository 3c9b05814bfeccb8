using System;
using ValnoLia.Document.Base.Validation;

namespace ValnoLia.Document.Base {

    /// <summary>
    /// Arguments of a range rule in <see cref="BusinessRules"/>: both bounds are allowed.
    /// </summary>
    [Serializable]
    public class IntRangeArgs : RuleArgs {

        private int _minValue;
        private int _maxValue;

        public IntRangeArgs(string propertyName, int minValue, int maxValue)
            : base(propertyName) {
            _minValue = minValue;
            _maxValue = maxValue;
        }

        /// <summary>The least value allowed.</summary>
        public int MinValue {
            get { return _minValue; }
        }

        /// <summary>The greatest value allowed.</summary>
        public int MaxValue {
            get { return _maxValue; }
        }
    }
}

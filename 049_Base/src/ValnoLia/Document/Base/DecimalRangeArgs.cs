using System;
using ValnoLia.Document.Base.Validation;

namespace ValnoLia.Document.Base {

    /// <summary>
    /// Arguments of a range rule in <see cref="BusinessRules"/>: both bounds are allowed.
    /// </summary>
    [Serializable]
    public class DecimalRangeArgs : RuleArgs {

        private decimal _minValue;
        private decimal _maxValue;

        public DecimalRangeArgs(string propertyName, decimal minValue, decimal maxValue)
            : base(propertyName) {
            _minValue = minValue;
            _maxValue = maxValue;
        }

        /// <summary>The least value allowed.</summary>
        public decimal MinValue {
            get { return _minValue; }
        }

        /// <summary>The greatest value allowed.</summary>
        public decimal MaxValue {
            get { return _maxValue; }
        }
    }
}

using System;
using System.ComponentModel;

namespace ValnoLia.Document.Base.Validation {

    /// <summary>
    /// The rules most business objects use.
    /// </summary>
    public static class CommonRules {

        private static object Value(object target, RuleArgs e) {
            return ReflectionHelper.GetPropertyValue(target, e.PropertyName);
        }

        /// <summary>
        /// Fails when the text property is null or empty.
        /// </summary>
        [Description("{0} required")]
        public static bool StringRequired(object target, RuleArgs e) {
            object value = Value(target, e);
            if (value == null || value.ToString().Length == 0) {
                e.Description = string.Format("{0} required", e.FriendlyName);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fails when the text property is longer than <see cref="MaxLengthRuleArgs.MaxLength"/>.
        /// </summary>
        [Description("{0} too long")]
        public static bool StringMaxLength(object target, RuleArgs e) {
            int max = ((MaxLengthRuleArgs)e).MaxLength;
            object value = Value(target, e);
            if (value != null && value.ToString().Length > max) {
                e.Description = string.Format("{0} can not exceed {1} characters", e.FriendlyName, max);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fails when the integer property is below <see cref="IntegerMinValueRuleArgs.MinValue"/>.
        /// </summary>
        [Description("{0} too small")]
        public static bool IntegerMinValue(object target, RuleArgs e) {
            int min = ((IntegerMinValueRuleArgs)e).MinValue;
            int value = Convert.ToInt32(Value(target, e));
            if (value < min) {
                e.Description = string.Format("{0} can not be less than {1}", e.FriendlyName, min);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fails when the Guid property is empty.
        /// </summary>
        [Description("{0} required")]
        public static bool GuidRequired(object target, RuleArgs e) {
            object value = Value(target, e);
            if (value == null || Guid.Empty.Equals(value)) {
                e.Description = string.Format("{0} required", e.FriendlyName);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fails when the date property is empty: null, DateTime.MinValue or an empty
        /// <see cref="SmartDate"/>.
        /// </summary>
        [Description("{0} required")]
        public static bool DateRequired(object target, RuleArgs e) {
            object value = Value(target, e);
            bool empty;
            if (value == null)
                empty = true;
            else if (value is DateTime)
                empty = (DateTime)value == DateTime.MinValue;
            else if (value is SmartDate)
                empty = ((SmartDate)value).IsEmpty;
            else
                empty = new SmartDate(value.ToString()).IsEmpty;
            if (empty) {
                e.Description = string.Format("{0} required", e.FriendlyName);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Arguments of <see cref="StringMaxLength"/>.
        /// </summary>
        [Serializable]
        public class MaxLengthRuleArgs : RuleArgs {

            private int _maxLength;

            public MaxLengthRuleArgs(string propertyName, int maxLength)
                : base(propertyName) {
                _maxLength = maxLength;
            }

            /// <summary>The greatest length allowed.</summary>
            public int MaxLength {
                get { return _maxLength; }
            }

            public override string ToString() {
                return base.ToString() + "?maxLength=" + _maxLength.ToString();
            }
        }

        /// <summary>
        /// Arguments of <see cref="IntegerMinValue"/>.
        /// </summary>
        [Serializable]
        public class IntegerMinValueRuleArgs : RuleArgs {

            private int _minValue;

            public IntegerMinValueRuleArgs(string propertyName, int minValue)
                : base(propertyName) {
                _minValue = minValue;
            }

            /// <summary>The least value allowed.</summary>
            public int MinValue {
                get { return _minValue; }
            }

            public override string ToString() {
                return base.ToString() + "?minValue=" + _minValue.ToString();
            }
        }
    }
}

/*
 * Static validation rules that each take the target object and a RuleArgs, and return true when
 * the named property passes. Property values are read by name through ReflectionHelper. Each
 * Description attribute holds a message template with a {0} placeholder. Rules that need more data
 * cast the args to a specific subclass, so the caller must pass the matching type.
 */
using System;
using ValnoLia.Document.Base.Validation;


namespace ValnoLia.Document.Base {
    public class BusinessRules {

        #region Public static methods

        [System.ComponentModel.Description("{0} required")]
        public static bool Required(object target, RuleArgs e) {
            // Any value whose string form is empty fails, and a null value makes ToString throw.
            return ReflectionHelper.GetPropertyValue(target, e.PropertyName).ToString().Length > 0;
        }

        [System.ComponentModel.Description("{0} too long")]
        public static bool Length(object target, RuleArgs e) {
            // Passes at exactly MaxLength: with MaxLength 10, a 10-character value passes and 11
            // fails. If e is not a MaxLengthArgs, the cast throws.
            return ReflectionHelper.GetPropertyValue(target, e.PropertyName).ToString().Length <= ((MaxLengthArgs)e).MaxLength;
        }

        [System.ComponentModel.Description("{0} must be selected")]
        public static bool LookupSelectionRequired(object target, RuleArgs e) {
            // Fails only when the value equals NotSelectedValue.
            return !ReflectionHelper.GetPropertyValue(target, e.PropertyName).Equals(((LookupSelectionArgs)e).NotSelectedValue);
        }

        [System.ComponentModel.Description("Ended date must be later than started date")]
        public static bool DateOrder(object target, RuleArgs e) {
            DatesArgs d = e as DatesArgs;
            SmartDate firstDate = new SmartDate(ReflectionHelper.GetPropertyValue(target, d.FirstDate).ToString());
            SmartDate secondDate = new SmartDate(ReflectionHelper.GetPropertyValue(target, d.SecondDate).ToString());

            // An empty end date always passes, and an empty start with a set end fails. Otherwise
            // equal dates pass, because CompareTo must be at most zero.
            if (secondDate.IsEmpty) {
                return true;
            } else {
                if (firstDate.IsEmpty) {
                    return false;
                } else {
                    return firstDate.CompareTo(secondDate) <= 0;
                }
            }
        }

        [System.ComponentModel.Description("{0} required")]
        public static bool GuidRequired(object target, RuleArgs e) {
            // The value's string form must parse as a Guid or the constructor throws, and
            // Guid.Empty fails.
            Guid g = new Guid(ReflectionHelper.GetPropertyValue(target, e.PropertyName).ToString());

            return !g.Equals(Guid.Empty);
        }

        [System.ComponentModel.Description("{0} required")]
        public static bool DateRequired(object target, RuleArgs e) {
            SmartDate d = new SmartDate(ReflectionHelper.GetPropertyValue(target, e.PropertyName).ToString());

            return !d.IsEmpty;
        }

        [System.ComponentModel.Description("{0} out of range")]
        public static bool IntRange(object target, RuleArgs e) {
            IntRangeArgs i = e as IntRangeArgs;
            // Convert.ToInt32 turns null into 0, which is then checked. Both bounds are inclusive:
            // with 1 to 5, values 1 and 5 pass, while 0 and 6 fail.
            int value = Convert.ToInt32(ReflectionHelper.GetPropertyValue(target, e.PropertyName));
            return i.MinValue <= value && value <= i.MaxValue;
        }

        [System.ComponentModel.Description("{0} out of range")]
        public static bool DecimalRange(object target, RuleArgs e) {
            DecimalRangeArgs i = e as DecimalRangeArgs;
            // The same inclusive check as IntRange, on decimals.
            decimal value = Convert.ToDecimal(ReflectionHelper.GetPropertyValue(target, e.PropertyName));
            return i.MinValue <= value && value <= i.MaxValue;
        }
        #endregion
    }
}

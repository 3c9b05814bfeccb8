using System;
using ValnoLia.Document.Base.Validation;

namespace ValnoLia.Document.Base {

    /// <summary>
    /// Arguments of a rule in <see cref="BusinessRules"/>.
    /// </summary>
    [Serializable]
    public class LookupSelectionArgs : RuleArgs {

        private object _notSelectedValue;

        public LookupSelectionArgs(string propertyName, object notSelectedValue)
            : base(propertyName) {
            _notSelectedValue = notSelectedValue;
        }

        /// <summary>The value that stands for no selection.</summary>
        public object NotSelectedValue {
            get { return _notSelectedValue; }
        }
    }
}

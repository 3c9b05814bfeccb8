using System;
using ValnoLia.Document.Base.Validation;

namespace ValnoLia.Document.Base {

    /// <summary>
    /// Arguments of a rule in <see cref="BusinessRules"/>.
    /// </summary>
    [Serializable]
    public class MaxLengthArgs : RuleArgs {

        private int _maxLength;

        public MaxLengthArgs(string propertyName, int maxLength)
            : base(propertyName) {
            _maxLength = maxLength;
        }

        /// <summary>The greatest length allowed.</summary>
        public int MaxLength {
            get { return _maxLength; }
        }
    }
}

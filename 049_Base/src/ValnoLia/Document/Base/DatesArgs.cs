using System;
using ValnoLia.Document.Base.Validation;

namespace ValnoLia.Document.Base {

    /// <summary>
    /// Arguments of <see cref="BusinessRules.DateOrder"/>: the names of the start and end date
    /// properties. The rule belongs to the end date.
    /// </summary>
    [Serializable]
    public class DatesArgs : RuleArgs {

        private string _firstDate;
        private string _secondDate;

        public DatesArgs(string firstDate, string secondDate)
            : base(secondDate) {
            _firstDate = firstDate;
            _secondDate = secondDate;
        }

        /// <summary>The name of the start date property.</summary>
        public string FirstDate {
            get { return _firstDate; }
        }

        /// <summary>The name of the end date property.</summary>
        public string SecondDate {
            get { return _secondDate; }
        }
    }
}

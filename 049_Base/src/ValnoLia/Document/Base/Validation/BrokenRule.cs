using System;

namespace ValnoLia.Document.Base.Validation {

    /// <summary>
    /// A rule that the object breaks now.
    /// </summary>
    [Serializable]
    public class BrokenRule {

        private string _ruleName;
        private string _description;
        private string _property;

        internal BrokenRule(string ruleName, string property, string description) {
            _ruleName = ruleName;
            _property = property;
            _description = description;
        }

        /// <summary>
        /// The name of the rule: "rule://" + method name + "/" + property name.
        /// </summary>
        public string RuleName {
            get { return _ruleName; }
        }

        /// <summary>
        /// The text that says why the rule is broken.
        /// </summary>
        public string Description {
            get { return _description; }
        }

        /// <summary>
        /// The property the rule checks.
        /// </summary>
        public string Property {
            get { return _property; }
        }

        public override string ToString() {
            return _description;
        }
    }
}

using System;

namespace ValnoLia.Document.Base.Validation {

    /// <summary>
    /// The arguments of a validation rule: the property it checks and the text shown when it
    /// is broken.
    /// </summary>
    [Serializable]
    public class RuleArgs {

        private string _propertyName;
        private string _friendlyName;
        private string _description;

        /// <summary>
        /// Arguments for the given property; the text names the property itself.
        /// </summary>
        public RuleArgs(string propertyName)
            : this(propertyName, propertyName) {
        }

        /// <summary>
        /// Arguments for the given property, named in the texts by its friendly name.
        /// </summary>
        public RuleArgs(string propertyName, string friendlyName) {
            _propertyName = propertyName;
            _friendlyName = friendlyName;
        }

        /// <summary>
        /// The name of the property the rule checks.
        /// </summary>
        public string PropertyName {
            get { return _propertyName; }
        }

        /// <summary>
        /// The name of the property as the user reads it.
        /// </summary>
        public string FriendlyName {
            get { return _friendlyName; }
        }

        /// <summary>
        /// The text shown when the rule is broken; a rule sets it when it fails.
        /// </summary>
        public string Description {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// The property name: rules of one property are told apart by their method name.
        /// </summary>
        public override string ToString() {
            return _propertyName;
        }
    }
}

/*
 * Rule arguments for a required-field check, with a description that defaults to a resource
 * message plus the property name.
 */
using ValnoLia.Document.Base.Validation;
using ValnoLia.Document.Base.Properties;


namespace ValnoLia.Document.Base {

    public class RequiredRuleArgs : RuleArgs {

        #region Constructors

        public RequiredRuleArgs(string PropertyName): this(PropertyName, string.Empty) {

        }

        public RequiredRuleArgs(string PropertyName, string Description)
            : base(PropertyName) {
            // Only an empty string triggers the default, so a null Description is stored as null.
            if (string.Empty != Description) {
                this.Description = Description;
            } else {
                this.Description = Resources.StringRequiredRule + " - " + PropertyName;
            }
        }
        #endregion //Constructors
    }
}

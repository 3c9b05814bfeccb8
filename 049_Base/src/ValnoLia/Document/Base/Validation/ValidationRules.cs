using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ValnoLia.Document.Base.Validation {

    /// <summary>
    /// The validation rules of one business object and the ones it breaks now.
    /// </summary>
    [Serializable]
    public class ValidationRules {

        [Serializable]
        private class RuleMethod {
            public RuleHandler Handler;
            public RuleArgs Args;
            public string RuleName;

            public RuleMethod(RuleHandler handler, RuleArgs args) {
                Handler = handler;
                Args = args;
                RuleName = "rule://" + handler.Method.Name + "/" + args.ToString();
            }
        }

        private object _target;
        private List<RuleMethod> _rules = new List<RuleMethod>();
        private BrokenRulesCollection _brokenRules = new BrokenRulesCollection();

        internal ValidationRules(object target) {
            _target = target;
        }

        internal void SetTarget(object target) {
            _target = target;
        }

        /// <summary>
        /// Adds a rule for the given property.
        /// </summary>
        public void AddRule(RuleHandler handler, string propertyName) {
            AddRule(handler, new RuleArgs(propertyName));
        }

        /// <summary>
        /// Adds a rule with its arguments (which name the property).
        /// </summary>
        public void AddRule(RuleHandler handler, RuleArgs args) {
            _rules.Add(new RuleMethod(handler, args));
        }

        /// <summary>
        /// Checks the rules of one property.
        /// </summary>
        public void CheckRules(string propertyName) {
            foreach (RuleMethod rule in _rules)
                if (rule.Args.PropertyName == propertyName)
                    CheckRule(rule);
        }

        /// <summary>
        /// Checks every rule of the object.
        /// </summary>
        public void CheckRules() {
            foreach (RuleMethod rule in _rules)
                CheckRule(rule);
        }

        private void CheckRule(RuleMethod rule) {
            rule.Args.Description = null;
            bool passed;
            try {
                passed = rule.Handler(_target, rule.Args);
            } catch (Exception ex) {
                // A rule that throws counts as broken, with the reason in its text.
                passed = false;
                rule.Args.Description = rule.Args.FriendlyName + ": " + ex.Message;
            }
            if (passed) {
                _brokenRules.Remove(rule.RuleName);
            } else {
                _brokenRules.Add(rule.RuleName, rule.Args.PropertyName, Describe(rule));
            }
        }

        // The rule's own text, or else the [Description] of its method with the property's
        // friendly name in place of {0}.
        private static string Describe(RuleMethod rule) {
            if (!string.IsNullOrEmpty(rule.Args.Description))
                return rule.Args.Description;
            object[] attributes = rule.Handler.Method.GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (attributes.Length > 0)
                return string.Format(((DescriptionAttribute)attributes[0]).Description, rule.Args.FriendlyName);
            return rule.RuleName;
        }

        /// <summary>
        /// Whether the object breaks no rule.
        /// </summary>
        public bool IsValid {
            get { return _brokenRules.Count == 0; }
        }

        /// <summary>
        /// The rules the object breaks now.
        /// </summary>
        public BrokenRulesCollection GetBrokenRules() {
            return _brokenRules;
        }
    }
}

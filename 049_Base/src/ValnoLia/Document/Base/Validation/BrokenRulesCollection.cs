using System;
using System.Text;
using ValnoLia.Document.Base.Core;

namespace ValnoLia.Document.Base.Validation {

    /// <summary>
    /// The rules an object breaks now, as a read-only list.
    /// </summary>
    [Serializable]
    public class BrokenRulesCollection : ReadOnlyBindingList<BrokenRule> {

        internal BrokenRulesCollection() {
        }

        /// <summary>
        /// The first broken rule of the given property, or null.
        /// </summary>
        public BrokenRule GetFirstBrokenRule(string property) {
            foreach (BrokenRule rule in this)
                if (rule.Property == property)
                    return rule;
            return null;
        }

        internal void Add(string ruleName, string property, string description) {
            Remove(ruleName);
            IsReadOnly = false;
            Add(new BrokenRule(ruleName, property, description));
            IsReadOnly = true;
        }

        internal void Remove(string ruleName) {
            for (int index = 0; index < Count; index++) {
                if (this[index].RuleName == ruleName) {
                    IsReadOnly = false;
                    RemoveAt(index);
                    IsReadOnly = true;
                    return;
                }
            }
        }

        /// <summary>
        /// The descriptions of the broken rules, one a line.
        /// </summary>
        public override string ToString() {
            StringBuilder result = new StringBuilder();
            foreach (BrokenRule rule in this) {
                if (result.Length > 0)
                    result.Append(Environment.NewLine);
                result.Append(rule.Description);
            }
            return result.ToString();
        }
    }
}

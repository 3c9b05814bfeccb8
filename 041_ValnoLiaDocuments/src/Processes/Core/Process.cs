/*
 * Represents a business process identified by a Guid, with a required name of at most 100
 * characters and an optional description of at most 500. The private constructor gives a new
 * process a fresh Guid, while the internal constructor takes the id from the caller; ProcessList
 * passes a new Guid when binding adds a row. The setters store the incoming value as given and
 * report a change only when it differs. Equality compares IDs, and the hash comes from the same
 * "Process/" text that ToString returns, which keeps the two consistent.
 */
using System;
using System.ComponentModel;
using System.Security.Principal;
using ValnoLia.Document.Base;
using ValnoLia.Document.Base.Core;
using ValnoLia.Document.Base.Validation;
using ValnoLia.Documents.BusinessRules;

namespace ValnoLia.Documents.Processes.Core
{
    /// <summary>
    /// Business process entity.
    /// </summary>
    [Serializable]
    public class Process : BusinessBase<Process>
    {
        private Guid _id = Guid.Empty;
        private string _name = string.Empty;
        private string _description = string.Empty;

        private Process()
        {
            // Overwrites the Guid.Empty initializer, so every process built here gets its own id.
            _id = Guid.NewGuid();
        }

        internal Process(Guid id)
        {
            _id = id;
        }

        #region Business Methods

        protected override Object GetIdValue()
        {
            return _id;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Process ID
        /// </summary>
        [Browsable(false), Description("Process ID"), DataObjectField(true, true)]
        public Guid ID
        {
            get
            {
                return _id;
            }
        }

        /// <summary>
        /// Process name
        /// </summary>
        [Length(100), DataObjectField(false, false, false, 100)]
        public String Name
        {
            get
            {
                return _name;
            }

            set
            {
                // A null value is stored as is, and the change is reported only when it differs
                // from the current name.
                if (value != _name)
                {
                    _name = value;
                    PropertyHasChanged("Name");
                }
            }
        }

        /// <summary>
        /// Description
        /// </summary>
        [Length(500), DataObjectField(false, false, true, 500)]
        public String Description
        {
            get
            {
                return _description;
            }

            set
            {
                if (value != _description)
                {
                    _description = value;
                    PropertyHasChanged("Description");
                }
            }
        }
        #endregion

        protected override void AddBusinessRules()
        {
            // Name must be non-empty and at most 100 characters; Description may be empty but at
            // most 500.
            ValidationRules.AddRule(CommonRules.StringRequired, new RuleArgs("Name", "Process name"));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Name", 100));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Description", 500));
        }

        #region Standart object members

        public override String ToString()
        {
            return "Process/" + _id;
        }

        public override bool Equals(object obj)
        {
            var c = obj as Process;
            if (null == c)
            {
                return false;
            }
            else
            {
                return _id.Equals(c.ID);
            }
        }

        public override int GetHashCode()
        {
            // Built from the ToString text, so processes with equal IDs hash alike, as Equals
            // requires.
            return ("Process/" + _id).GetHashCode();
        }
        #endregion
    }
}

/*
 * Defines an action that belongs to a business process and is identified by a Guid generated when
 * the object is created. The Name and Description setters turn null into empty text and report a
 * change only when the value differs. The validation rules require Name and cap it at 100
 * characters, and cap Description at 500. Only the Administrator role may write Name, Description
 * and IsSystem, and the static permission checks require that role for add, edit and delete while
 * allowing reads for everyone. Equality and hashing both derive from the Guid, so two instances
 * with the same ID compare equal.
 */
using System;
using System.ComponentModel;
using ValnoLia.Document.Base;
using ValnoLia.Document.Base.Core;
using ValnoLia.Document.Base.Security;
using ValnoLia.Document.Base.Validation;
using ValnoLia.Documents.BusinessRules;

namespace ValnoLia.Documents.Processes.Core
{
    /// <summary>
    /// Action entity.
    /// </summary>
    [Serializable]
    public sealed class Action : BusinessBase<Action>
    {
        /// <summary>
        /// Assigned once per instance and never changed, so it is the identity behind GetIdValue,
        /// ID, ToString, Equals and GetHashCode.
        /// </summary>
        private readonly Guid _uid = Guid.NewGuid();
        private string _name = string.Empty;
        private string _description = string.Empty;

        private readonly Guid _startDocumentTypeId = Guid.Empty; // id of document type use for new document actions
        private readonly Guid _showDocumentTypeId = Guid.Empty; // id of document type use for show document actions
        private readonly Guid _parentDocumentTypeId = Guid.Empty; // id of parent document type (if action is for a child document)
        private bool _isSystem;
        /// <summary>
        /// Set by the public and internal constructors; the private parameterless constructor
        /// leaves it null.
        /// </summary>
        private readonly Process _process;
        private readonly Action[] _parentActions; // parent actions that activate this action
        private readonly Action[] _childActions; // child actions


        /// <summary>
        /// Leaves _process null; because it is private, outside code must go through a constructor
        /// that takes a Process.
        /// </summary>
        private Action() { }

        public Action(Process process)
        {
            _process = process;
        }

        /// <summary>
        /// ActionList calls this with true when binding adds a row, so the new action is marked as
        /// a child of its owner.
        /// </summary>
        internal Action(Process process, bool isChild)
        {
            _process = process;
            if (isChild)
            {
                MarkAsChild();
            }
        }

        protected override Object GetIdValue()
        {
            return _uid;
        }

        /// <summary>
        /// Action ID
        /// </summary>
        [Browsable(false), Description("Action ID"), DataObjectField(true, true)]
        public Guid ID { get { return _uid; } }

        /// <summary>
        /// Action name
        /// </summary>
        [Length(100), DataObjectField(false, false, false, 100), Description("Name of the Action")]
        public String Name
        {
            get
            {
                return _name;
            }

            set
            {
                // Null becomes an empty string, so _name is never null; assigning null over an
                // empty name then compares equal and raises no change.
                if (value == null)
                {
                    value = string.Empty;
                }
                // Only a real change calls PropertyHasChanged; assigning "Ship" over "Ship" raises
                // no change notification.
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
        [Length(500), DataObjectField(false, false, true, 500), Description("Description of the Action")]
        public String Description
        {
            get
            {
                return _description;
            }

            set
            {
                // Same null-to-empty rule as Name, so Description is never null.
                if (value == null)
                {
                    value = string.Empty;
                }
                if (value != _description)
                {
                    _description = value;
                    PropertyHasChanged("Description");
                }
            }
        }

        /// <summary>
        /// The Action is system
        /// </summary>
        [Description("The Action is system?")]
        public bool IsSystem
        {
            get
            {
                return _isSystem;
            }

            set
            {
                // Only an actual flip of the flag is reported.
                if (value != _isSystem)
                {
                    _isSystem = value;
                    PropertyHasChanged("IsSystem");
                }
            }
        }


        /// <summary>
        /// Entity process
        /// </summary>
        [Browsable(false)]
        public Process Process
        {
            get
            {
                return _process;
            }
        }

        /// <summary>
        /// Document type
        /// </summary>
        [Browsable(false)]
        public Guid StartDocumentType
        {
            get
            {
                return _startDocumentTypeId;
            }
        }


        /// <summary>
        /// Document type
        /// </summary>
        [Browsable(false)]
        public Guid ShowDocumentType
        {
            get
            {
                return _showDocumentTypeId;
            }
        }

        /// <summary>
        /// Parent document type
        /// </summary>
        [Browsable(false)]
        public Guid ParentDocumentTypeId
        {
            get { return _parentDocumentTypeId; }
        }

        [Browsable(false)]
        public Action[] ParentActions
        {
            get
            {
                return _parentActions;
            }
        }

        [Browsable(false)]
        public Action[] ChildActions
        {
            get
            {
                return _childActions;
            }
        }

        /// <summary>
        /// Name must be non-empty and at most 100 characters, and Description at most 500, matching
        /// the Length attributes on the properties.
        /// </summary>
        protected override void AddBusinessRules()
        {
            ValidationRules.AddRule(CommonRules.StringRequired, new RuleArgs("Name", "Action name"));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Name", 100));
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Description", 500));
        }

        #region Standart object members

        public override String ToString()
        {
            return "Action/" + _uid;
        }

        public override bool Equals(object obj)
        {
            var c = obj as Action;
            if (null == c)
            {
                return false;
            }
            else
            {
                return _uid.Equals(c.ID);
            }
        }

        public override int GetHashCode()
        {
            // Hashes the same "Action/" plus Guid text that ToString builds, so equal IDs always
            // give equal hashes, consistent with Equals.
            return ("Action/" + _uid).GetHashCode();
        }
        #endregion

        // security
        protected override void AddAuthorizationRules()
        {
            // Members of the Administrator role may write these three properties; this method adds
            // no write rule for any other property.
            AuthorizationRules.AllowWrite("Name", "Administrator");
            AuthorizationRules.AllowWrite("Description", "Administrator");
            AuthorizationRules.AllowWrite("IsSystem", "Administrator");
        }

        /// <summary>
        /// The add, edit and delete checks require the current ApplicationContext user to be in the
        /// Administrator role, while CanGetObject allows everyone.
        /// </summary>
        public static bool CanAddObject()
        {
            return ApplicationContext.User.IsInRole("Administrator");
        }
        public static bool CanGetObject()
        {
            return true;
        }
        public static bool CanDeleteObject()
        {
            bool result = false;
            if (ApplicationContext.User.IsInRole("Administrator"))
                result = true;
            return result;
        }
        public static bool CanEditObject()
        {
            return ApplicationContext.User.IsInRole("Administrator");
        }
    }
}

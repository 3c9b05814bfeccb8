using System;
using System.ComponentModel;
using ValnoLia.Document.Base.Security;
using ValnoLia.Document.Base.Validation;

namespace ValnoLia.Document.Base.Core {

    /// <summary>
    /// The state every editable business object carries: new, dirty, deleted, child, its
    /// validation and authorization rules, and the edit levels of <see cref="UndoableBase"/>.
    /// </summary>
    [Serializable]
    public abstract class BusinessBase : UndoableBase, IEditableBusinessObject, IEditableObject, IDataErrorInfo, INotifyPropertyChanged, ICloneable {

        private bool _isNew = true;
        private bool _isDeleted;
        private bool _isDirty = true;
        [NotUndoable]
        private bool _isChild;
        [NotUndoable]
        private bool _isFull;
        [NotUndoable]
        private bool _bindingEdit;
        [NotUndoable]
        private int _editLevelAdded;
        [NotUndoable]
        [NonSerialized]
        private IEditableCollection _parent;
        [NotUndoable]
        private ValidationRules _validationRules;
        [NotUndoable]
        private AuthorizationRules _authorizationRules;
        [NotUndoable]
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// A new, dirty object; its business and authorization rules are added here.
        /// </summary>
        protected BusinessBase() {
            AddBusinessRules();
            AddAuthorizationRules();
        }

        #region State

        /// <summary>
        /// Whether the object was never saved.
        /// </summary>
        [Browsable(false)]
        public bool IsNew {
            get { return _isNew; }
        }

        /// <summary>
        /// Whether the object is marked for deletion.
        /// </summary>
        [Browsable(false)]
        public bool IsDeleted {
            get { return _isDeleted; }
        }

        /// <summary>
        /// Whether the object changed since it was loaded or saved.
        /// </summary>
        [Browsable(false)]
        public virtual bool IsDirty {
            get { return _isDirty; }
        }

        /// <summary>
        /// Whether the object breaks no validation rule.
        /// </summary>
        [Browsable(false)]
        public virtual bool IsValid {
            get { return ValidationRules.IsValid; }
        }

        /// <summary>
        /// Whether the object can be saved: changed, valid and not in an open edit.
        /// </summary>
        [Browsable(false)]
        public virtual bool IsSavable {
            get { return IsDirty && IsValid && EditLevel == 0; }
        }

        /// <summary>
        /// Whether the object is saved through its parent rather than on its own.
        /// </summary>
        [Browsable(false)]
        protected internal bool IsChild {
            get { return _isChild; }
        }

        /// <summary>
        /// The collection the child object belongs to, or null.
        /// </summary>
        [Browsable(false)]
        protected IEditableCollection Parent {
            get { return _parent; }
        }

        /// <summary>
        /// Marks the object new (and dirty), e.g. after it was created.
        /// </summary>
        protected virtual void MarkNew() {
            _isNew = true;
            _isDeleted = false;
            MarkDirty();
        }

        /// <summary>
        /// Marks the object as saved (and clean), e.g. after it was loaded or saved.
        /// </summary>
        protected virtual void MarkOld() {
            _isNew = false;
            MarkClean();
        }

        /// <summary>
        /// Marks the object for deletion (and dirty).
        /// </summary>
        protected void MarkDeleted() {
            _isDeleted = true;
            MarkDirty();
        }

        /// <summary>
        /// Marks the object changed and tells the bound controls.
        /// </summary>
        protected void MarkDirty() {
            MarkDirty(false);
        }

        /// <summary>
        /// Marks the object changed; tells the bound controls unless suppressed.
        /// </summary>
        protected void MarkDirty(bool suppressEvent) {
            _isDirty = true;
            if (!suppressEvent)
                OnUnknownPropertyChanged();
        }

        /// <summary>
        /// Marks the object unchanged and tells the bound controls.
        /// </summary>
        protected void MarkClean() {
            _isDirty = false;
            OnUnknownPropertyChanged();
        }

        /// <summary>
        /// Whether the object holds all its data (it was loaded or built in full), not a
        /// summary of it.
        /// </summary>
        [Browsable(false)]
        public bool IsFull {
            get { return _isFull; }
        }

        /// <summary>
        /// Marks the object as holding all its data.
        /// </summary>
        protected void MarkFull() {
            _isFull = true;
        }

        /// <summary>
        /// Marks the object as a child, saved through its parent.
        /// </summary>
        protected void MarkAsChild() {
            _isChild = true;
        }

        /// <summary>
        /// Called by a property setter after its value changed: checks the property's rules,
        /// marks the object dirty and tells the bound controls.
        /// </summary>
        protected virtual void PropertyHasChanged(string propertyName) {
            ValidationRules.CheckRules(propertyName);
            MarkDirty(true);
            OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Marks a root object for deletion; a child is deleted through its parent collection.
        /// </summary>
        public void Delete() {
            if (IsChild)
                throw new NotSupportedException("A child object is deleted through its parent collection.");
            MarkDeleted();
        }

        void IEditableBusinessObject.DeleteChild() {
            if (!IsChild)
                throw new NotSupportedException("Only a child object is deleted through a collection.");
            MarkDeleted();
        }

        void IEditableBusinessObject.SetParent(IEditableCollection parent) {
            _parent = parent;
        }

        int IEditableBusinessObject.EditLevelAdded {
            get { return _editLevelAdded; }
            set { _editLevelAdded = value; }
        }

        #endregion

        #region Rules

        /// <summary>
        /// The validation rules of the object.
        /// </summary>
        protected ValidationRules ValidationRules {
            get {
                if (_validationRules == null)
                    _validationRules = new ValidationRules(this);
                return _validationRules;
            }
        }

        /// <summary>
        /// Override to add the validation rules of the object.
        /// </summary>
        protected virtual void AddBusinessRules() {
        }

        /// <summary>
        /// The roles allowed to write the properties of the object.
        /// </summary>
        protected AuthorizationRules AuthorizationRules {
            get {
                if (_authorizationRules == null)
                    _authorizationRules = new AuthorizationRules();
                return _authorizationRules;
            }
        }

        /// <summary>
        /// Override to add the authorization rules of the object.
        /// </summary>
        protected virtual void AddAuthorizationRules() {
        }

        /// <summary>
        /// Whether the current user may write the property.
        /// </summary>
        public virtual bool CanWriteProperty(string propertyName) {
            return AuthorizationRules.CanWrite(propertyName, ApplicationContext.User);
        }

        /// <summary>
        /// The rules the object breaks now.
        /// </summary>
        [Browsable(false)]
        public virtual BrokenRulesCollection BrokenRulesCollection {
            get { return ValidationRules.GetBrokenRules(); }
        }

        #endregion

        #region Edit levels

        /// <summary>
        /// Opens an edit level: <see cref="CancelEdit"/> goes back to the state of now.
        /// </summary>
        public void BeginEdit() {
            CopyState();
        }

        /// <summary>
        /// Goes back to the state of the last <see cref="BeginEdit"/>.
        /// </summary>
        public void CancelEdit() {
            UndoChanges();
        }

        protected override void OnUndoChanges() {
            base.OnUndoChanges();
            OnUnknownPropertyChanged();
        }

        /// <summary>
        /// Keeps the changes made since the last <see cref="BeginEdit"/>.
        /// </summary>
        public void ApplyEdit() {
            AcceptChanges();
        }

        void IEditableObject.BeginEdit() {
            if (!_bindingEdit) {
                _bindingEdit = true;
                BeginEdit();
            }
        }

        void IEditableObject.CancelEdit() {
            if (_bindingEdit) {
                _bindingEdit = false;
                CancelEdit();
            }
        }

        void IEditableObject.EndEdit() {
            if (_bindingEdit) {
                _bindingEdit = false;
                ApplyEdit();
            }
        }

        #endregion

        #region Notification

        /// <summary>
        /// Raised after a property changed; an empty name means any property.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged {
            add { _propertyChanged = (PropertyChangedEventHandler)Delegate.Combine(_propertyChanged, value); }
            remove { _propertyChanged = (PropertyChangedEventHandler)Delegate.Remove(_propertyChanged, value); }
        }

        /// <summary>
        /// Raises <see cref="PropertyChanged"/> for the property.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) {
            if (_propertyChanged != null)
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raises <see cref="PropertyChanged"/> for every property.
        /// </summary>
        protected virtual void OnUnknownPropertyChanged() {
            OnPropertyChanged(string.Empty);
        }

        #endregion

        #region IDataErrorInfo

        string IDataErrorInfo.Error {
            get { return IsValid ? string.Empty : ValidationRules.GetBrokenRules().ToString(); }
        }

        string IDataErrorInfo.this[string columnName] {
            get {
                BrokenRule rule = ValidationRules.GetBrokenRules().GetFirstBrokenRule(columnName);
                return rule == null ? string.Empty : rule.Description;
            }
        }

        #endregion

        #region Clone

        object ICloneable.Clone() {
            return GetClone();
        }

        /// <summary>
        /// A deep copy of the object.
        /// </summary>
        protected virtual object GetClone() {
            return ObjectCloner.Clone(this);
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using ValnoLia.Document.Base.Core;

namespace ValnoLia.Document.Base {

    /// <summary>
    /// The base of an editable collection T of child objects C. A removed child is marked
    /// deleted and kept in <see cref="DeletedList"/>, so that its delete is saved with the
    /// collection; edit levels (BeginEdit, CancelEdit, ApplyEdit) cover the children, the
    /// added and the removed ones.
    /// </summary>
    [Serializable]
    public abstract class BusinessListBase<T, C> : BindingList<C>, IEditableCollection, ICloneable
        where T : BusinessListBase<T, C>
        where C : IEditableBusinessObject {

        private List<C> _deletedList;
        private bool _isChild;
        private int _editLevel;
        // While undoing, removing a child added in the cancelled edit does not delete it.
        [NonSerialized]
        private bool _completelyRemoveChild;

        protected BusinessListBase() {
        }

        #region State

        /// <summary>
        /// The children removed from the collection, kept until the collection is saved.
        /// </summary>
        [Browsable(false)]
        public List<C> DeletedList {
            get {
                if (_deletedList == null)
                    _deletedList = new List<C>();
                return _deletedList;
            }
        }

        /// <summary>
        /// Whether a child changed, or a kept (not new) child was removed.
        /// </summary>
        [Browsable(false)]
        public virtual bool IsDirty {
            get {
                foreach (C child in DeletedList)
                    if (!child.IsNew)
                        return true;
                foreach (C child in this)
                    if (child.IsDirty)
                        return true;
                return false;
            }
        }

        /// <summary>
        /// Whether every child is valid.
        /// </summary>
        [Browsable(false)]
        public virtual bool IsValid {
            get {
                foreach (C child in this)
                    if (!child.IsValid)
                        return false;
                return true;
            }
        }

        /// <summary>
        /// Whether the collection can be saved: changed and valid.
        /// </summary>
        [Browsable(false)]
        public virtual bool IsSavable {
            get { return IsDirty && IsValid; }
        }

        /// <summary>
        /// Whether the collection is saved through its parent object.
        /// </summary>
        [Browsable(false)]
        protected bool IsChild {
            get { return _isChild; }
        }

        /// <summary>
        /// Marks the collection as a child, saved through its parent object.
        /// </summary>
        protected void MarkAsChild() {
            _isChild = true;
        }

        /// <summary>
        /// Whether the child is in the deleted list.
        /// </summary>
        public bool ContainsDeleted(C item) {
            return DeletedList.Contains(item);
        }

        #endregion

        #region Adding and removing

        /// <summary>
        /// A child that joins the collection gets it as parent and remembers the edit level.
        /// </summary>
        protected override void InsertItem(int index, C item) {
            item.SetParent(this);
            item.EditLevelAdded = _editLevel;
            base.InsertItem(index, item);
        }

        /// <summary>
        /// A removed child is marked deleted and kept in the deleted list; one added in an
        /// edit that is being cancelled just leaves.
        /// </summary>
        protected override void RemoveItem(int index) {
            C child = this[index];
            bool oldRaise = RaiseListChangedEvents;
            try {
                if (!_completelyRemoveChild) {
                    // Deleting raises events of the child, which the list must not relay for
                    // a row that is going away.
                    RaiseListChangedEvents = false;
                    DeleteChild(child);
                }
            } finally {
                RaiseListChangedEvents = oldRaise;
            }
            base.RemoveItem(index);
        }

        private void DeleteChild(C child) {
            child.DeleteChild();
            DeletedList.Add(child);
        }

        private void UnDeleteChild(C child) {
            // The child comes back at its own edit level, not at the current one.
            int saveLevel = child.EditLevelAdded;
            Add(child);
            child.EditLevelAdded = saveLevel;
        }

        /// <summary>
        /// Clears the list: every child is removed (and kept as deleted).
        /// </summary>
        protected override void ClearItems() {
            while (Count > 0)
                RemoveItem(0);
            base.ClearItems();
        }

        void IEditableCollection.RemoveChild(IEditableBusinessObject child) {
            Remove((C)child);
        }

        // The children's link to their collection is not serialized: a copy (Clone) links its
        // own children to itself.
        [OnDeserialized]
        private void OnDeserializedHandler(StreamingContext context) {
            foreach (C child in this)
                child.SetParent(this);
            foreach (C child in DeletedList)
                child.SetParent(this);
        }

        #endregion

        #region Edit levels

        /// <summary>
        /// Opens an edit level on the collection and its children.
        /// </summary>
        public void BeginEdit() {
            if (IsChild)
                throw new NotSupportedException("A child collection is edited through its parent object.");
            CopyState();
        }

        /// <summary>
        /// Goes back to the collection as it was at the last <see cref="BeginEdit"/>.
        /// </summary>
        public void CancelEdit() {
            if (IsChild)
                throw new NotSupportedException("A child collection is edited through its parent object.");
            UndoChanges();
        }

        /// <summary>
        /// Keeps the changes made since the last <see cref="BeginEdit"/>.
        /// </summary>
        public void ApplyEdit() {
            if (IsChild)
                throw new NotSupportedException("A child collection is edited through its parent object.");
            AcceptChanges();
        }

        private void CopyState() {
            _editLevel++;
            foreach (C child in this)
                child.CopyState();
            foreach (C child in DeletedList)
                child.CopyState();
        }

        private void UndoChanges() {
            if (_editLevel == 0)
                return;
            _editLevel--;
            bool oldRaise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            try {
                for (int index = Count - 1; index >= 0; index--) {
                    C child = this[index];
                    child.UndoChanges();
                    // A child added in the cancelled edit leaves without being deleted.
                    if (child.EditLevelAdded > _editLevel) {
                        _completelyRemoveChild = true;
                        try {
                            RemoveAt(index);
                        } finally {
                            _completelyRemoveChild = false;
                        }
                    }
                }
                for (int index = DeletedList.Count - 1; index >= 0; index--) {
                    C child = DeletedList[index];
                    child.UndoChanges();
                    if (child.EditLevelAdded > _editLevel) {
                        // Added and removed within the cancelled edit: it never was.
                        DeletedList.RemoveAt(index);
                    } else if (!child.IsDeleted) {
                        // Removed within the cancelled edit: it comes back.
                        DeletedList.RemoveAt(index);
                        UnDeleteChild(child);
                    }
                }
            } finally {
                RaiseListChangedEvents = oldRaise;
            }
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        private void AcceptChanges() {
            if (_editLevel == 0)
                return;
            _editLevel--;
            foreach (C child in this) {
                child.AcceptChanges();
                if (child.EditLevelAdded > _editLevel)
                    child.EditLevelAdded = _editLevel;
            }
            for (int index = DeletedList.Count - 1; index >= 0; index--) {
                C child = DeletedList[index];
                child.AcceptChanges();
                // Added and removed within the kept edit, and never saved: nothing to delete.
                if (child.EditLevelAdded > _editLevel && child.IsNew)
                    DeletedList.RemoveAt(index);
                else if (child.EditLevelAdded > _editLevel)
                    child.EditLevelAdded = _editLevel;
            }
        }

        void IUndoableObject.CopyState() {
            CopyState();
        }

        void IUndoableObject.UndoChanges() {
            UndoChanges();
        }

        void IUndoableObject.AcceptChanges() {
            AcceptChanges();
        }

        #endregion

        #region Clone

        object ICloneable.Clone() {
            return GetClone();
        }

        /// <summary>
        /// A deep copy of the collection.
        /// </summary>
        protected virtual object GetClone() {
            return ObjectCloner.Clone(this);
        }

        /// <summary>
        /// A deep copy of the collection.
        /// </summary>
        public virtual T Clone() {
            return (T)GetClone();
        }

        #endregion
    }
}

using System;
using System.ComponentModel;

namespace ValnoLia.Document.Base.Core {

    /// <summary>
    /// A binding list that refuses changes while <see cref="IsReadOnly"/> is true.
    /// </summary>
    [Serializable]
    public abstract class ReadOnlyBindingList<C> : BindingList<C>, IBusinessObject {

        private bool _isReadOnly = true;

        /// <summary>
        /// Starts read-only: the derived class unlocks it (IsReadOnly = false) to fill it.
        /// </summary>
        protected ReadOnlyBindingList() {
            this.RaiseListChangedEvents = true;
            this.AllowEdit = false;
            this.AllowRemove = false;
            this.AllowNew = false;
        }

        /// <summary>
        /// Whether the list refuses changes.
        /// </summary>
        public bool IsReadOnly {
            get { return _isReadOnly; }
            protected set { _isReadOnly = value; }
        }

        protected override void ClearItems() {
            if (IsReadOnly)
                throw new NotSupportedException("The list is read-only.");
            bool oldValue = AllowRemove;
            AllowRemove = true;
            base.ClearItems();
            AllowRemove = oldValue;
        }

        protected override object AddNewCore() {
            if (IsReadOnly)
                throw new NotSupportedException("The list is read-only.");
            return base.AddNewCore();
        }

        protected override void InsertItem(int index, C item) {
            if (IsReadOnly)
                throw new NotSupportedException("The list is read-only.");
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index) {
            if (IsReadOnly)
                throw new NotSupportedException("The list is read-only.");
            bool oldValue = AllowRemove;
            AllowRemove = true;
            base.RemoveItem(index);
            AllowRemove = oldValue;
        }

        protected override void SetItem(int index, C item) {
            if (IsReadOnly)
                throw new NotSupportedException("The list is read-only.");
            base.SetItem(index, item);
        }
    }
}

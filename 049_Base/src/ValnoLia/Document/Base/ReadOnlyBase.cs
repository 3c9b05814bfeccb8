using System;
using ValnoLia.Document.Base.Core;

namespace ValnoLia.Document.Base {

    /// <summary>
    /// The base of a read-only business object of type T: equal when the ids
    /// (<see cref="GetIdValue"/>) are equal.
    /// </summary>
    [Serializable]
    public abstract class ReadOnlyBase<T> : IBusinessObject, ICloneable
        where T : ReadOnlyBase<T> {

        /// <summary>
        /// The value that identifies the object.
        /// </summary>
        protected abstract object GetIdValue();

        public override bool Equals(object obj) {
            if (obj is T) {
                object id = GetIdValue();
                if (id == null)
                    return ReferenceEquals(this, obj);
                return id.Equals(((T)obj).GetIdValue());
            }
            return false;
        }

        public override int GetHashCode() {
            object id = GetIdValue();
            return id == null ? base.GetHashCode() : id.GetHashCode();
        }

        public override string ToString() {
            object id = GetIdValue();
            return id == null ? base.ToString() : id.ToString();
        }

        object ICloneable.Clone() {
            return GetClone();
        }

        /// <summary>
        /// A deep copy of the object.
        /// </summary>
        protected virtual object GetClone() {
            return ObjectCloner.Clone(this);
        }

        /// <summary>
        /// A deep copy of the object.
        /// </summary>
        public virtual T Clone() {
            return (T)GetClone();
        }
    }
}

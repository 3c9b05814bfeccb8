using System;
using System.ComponentModel;

namespace ValnoLia.Document.Base {

    /// <summary>
    /// The base of an editable business object of type T: equal when the ids
    /// (<see cref="GetIdValue"/>) are equal.
    /// </summary>
    [Serializable]
    public abstract class BusinessBase<T> : Core.BusinessBase
        where T : BusinessBase<T> {

        /// <summary>
        /// The value that identifies the object.
        /// </summary>
        protected abstract object GetIdValue();

        /// <summary>
        /// Equal when the other object is a T with an equal id.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj is T) {
                object id = GetIdValue();
                if (id == null)
                    return ReferenceEquals(this, obj);
                return id.Equals(((T)obj).GetIdValue());
            }
            return false;
        }

        /// <summary>
        /// The hash code of the id.
        /// </summary>
        public override int GetHashCode() {
            object id = GetIdValue();
            return id == null ? base.GetHashCode() : id.GetHashCode();
        }

        /// <summary>
        /// The id as text.
        /// </summary>
        public override string ToString() {
            object id = GetIdValue();
            return id == null ? base.ToString() : id.ToString();
        }

        /// <summary>
        /// A deep copy of the object.
        /// </summary>
        public virtual T Clone() {
            return (T)GetClone();
        }
    }
}

using System;
using System.ComponentModel;
using ValnoLia.Document.Base.Core;

namespace ValnoLia.Document.Base {

    /// <summary>
    /// Summary description for ReadOnlyListBase.
    /// </summary>
    [Serializable]
    public abstract class ReadOnlyListBase<T, C> :
        ReadOnlyBindingList<C>, IReadOnlyCollection, IBusinessObject, ICloneable
        where T : ReadOnlyListBase<T, C> {


        /// <summary>
        /// Calls the virtual Initialize before any derived constructor body runs.
        /// </summary>
        protected ReadOnlyListBase() {
            Initialize();
        }

        /// <summary>
        /// Override point for setup; derived fields are not yet set by their constructors.
        /// </summary>
        protected virtual void Initialize() { }

        #region Clone
        
        ///<summary>
        /// Creates a clone of the object.
        ///</summary>
        object ICloneable.Clone() {
            return GetClone();
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        protected virtual object GetClone() {
            // Copies the whole list through ObjectCloner, so T and its items must support that.
            return ObjectCloner.Clone(this);
        }

        ///<summary>
        /// Creates a clone of the object.
        ///</summary>
        /// <returns>A new object containing the exact data of the original object.</returns>
        public virtual T Clone() {
            // The cast assumes GetClone returns the derived type T that this class is declared
            // with.
            return (T)GetClone();
        }

        #endregion //Clone
    }
}

/*
 * Keeps processes in a bindable list with lookup, removal and membership checks by Guid. Contains
 * looks only at current items, while ContainsDeleted looks at the base class's DeletedList.
 */
using System;
using System.ComponentModel;
using System.Security.Principal;
using ValnoLia.Document.Base;


namespace ValnoLia.Documents.Processes.Core
{
    [Serializable]
    public class ProcessList : BusinessListBase<ProcessList, Process>
    {
        /// <summary>
        /// Returns the first process whose ID matches, or null when none does.
        /// </summary>
        public Process this[Guid guid]
        {
            get
            {
                foreach (Process item in Items)
                {
                    if (item.ID.Equals(guid))
                    {
                        return item;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Removes only the first match and returns at once, so the loop does not continue over the
        /// changed collection; an unknown id does nothing.
        /// </summary>
        public void Remove(Guid id)
        {
            foreach (Process item in Items)
            {
                if (item.ID.Equals(id))
                {
                    Remove(item);
                    return;
                }
            }
        }

        /// <summary>
        /// Requires both passing validation and pending changes.
        /// </summary>
        public bool IsSaveable
        {
            get { return (IsValid && IsDirty); }
        }

        #region ICollection<PRocess> Members

        public bool Contains(Guid guid)
        {
            foreach (Process z in Items)
            {
                if (z.ID.Equals(guid))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Searches DeletedList instead of Items, so it returns false for an id found only among
        /// the current items.
        /// </summary>
        public bool ContainsDeleted(Guid guid)
        {
            foreach (Process z in DeletedList)
            {
                if (z.ID.Equals(guid))
                    return true;
            }
            return false;
        }
        #endregion


        private ProcessList()
        { }

        /// <summary>
        /// Each process added through binding gets a new Guid and is handed back to the binding
        /// source, which adds it to the list.
        /// </summary>
        protected override void OnAddingNew(AddingNewEventArgs e)
        {
            base.OnAddingNew(e);
            var item = new Process(Guid.NewGuid());
            e.NewObject = item;
        }
    }
}

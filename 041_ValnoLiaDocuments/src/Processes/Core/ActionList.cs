/*
 * Holds the actions of one process in a bindable list that allows adding, editing and removing,
 * and lets callers find or remove an action by its Guid. Rows created through binding are child
 * actions tied to the list's process.
 */
using System;
using System.ComponentModel;
using ValnoLia.Document.Base;
using ValnoLia.Document.Base.Security;

namespace ValnoLia.Documents.Processes.Core
{
    [Serializable]
    public sealed class ActionList : BusinessListBase<ActionList, Action>
    {
        private readonly Process _process;

        private ActionList(Process process)
        {
            _process = process;
            AllowNew = true;
            AllowEdit = true;
            AllowRemove = true;
        }

        public Process Process
        {
            get { return _process; }
        }

        /// <summary>
        /// Scans Items in order and returns the first action whose ID matches, or null when none
        /// does.
        /// </summary>
        public Action this[Guid id]
        {
            get
            {
                foreach (Action item in Items)
                {
                    if (item.ID.Equals(id))
                    {
                        return item;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Removes only the first match; returning at once ends the foreach before it advances over
        /// the collection it just changed. An unknown id does nothing.
        /// </summary>
        public void Remove(Guid id)
        {
            foreach (Action item in Items)
            {
                if (item.ID.Equals(id))
                {
                    Remove(item);
                    return;
                }
            }
        }

        public bool IsSaveable
        {
            // True only when the list passes validation and has changes; a valid list with no
            // changes is not saveable.
            get { return (IsValid && IsDirty); }
        }

        /// <summary>
        /// The new action is built as a child of this list's process and handed back to the
        /// binding source, which adds it to the list.
        /// </summary>
        protected override void OnAddingNew(AddingNewEventArgs e)
        {
            base.OnAddingNew(e);
            var item = new Action(_process, true);
            e.NewObject = item;
        }
    }
}

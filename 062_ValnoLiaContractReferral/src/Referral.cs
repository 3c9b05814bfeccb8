/*
 * Defines a serializable referral entry that tracks its own edits, and a bindable list of such
 * entries that reports whether any of them is changed.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace ValnoLia.Contract.Referral
{
    [Serializable]
    [DebuggerDisplay("{Id} - {Name}, locked: {IsLocked}, changed: {IsChanged}")]
    public class Referral
    {
        /// <summary>
        /// A negative id marks an unsaved referral, so IsNew stays true until a nonnegative id is
        /// set.
        /// </summary>
        private int _id = -1;
        private string _name = string.Empty;
        /// <summary>
        /// Starts true, so a newly created referral counts as changed before any edit.
        /// </summary>
        private bool _ischanged = true;
        private bool _islocked = false;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                // Any assignment marks the referral changed, even one with the same name; setting
                // Id or IsLocked does not.
                _name = value;
                _ischanged = true;
            }
        }

        public bool IsLocked
        {
            get { return _islocked; }
            set { _islocked = value; }
        }

        [Bindable(false)]
        public bool IsChanged
        {
            get { return _ischanged; }
            set { _ischanged = value; }
        }

        [Bindable(false)]
        public bool IsNew
        {
            get { return _id < 0; }
        }
    }

    [Serializable]
    public class ReferralCollection : BindingList<Referral>
    {
        public bool IsChanged
        {
            get
            {
                // Stops at the first changed entry; an empty collection reports false.
                foreach (Referral tp in this)
                    if (tp.IsChanged) return true;
                return false;
            }
        }
    }
}

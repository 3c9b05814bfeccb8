/*
 * Keeps the current referrals and a separate list of deleted ones. The document counts as changed
 * when any current referral is changed or any deletion is pending, and AcceptChanges resets both.
 * The constructor is internal, so outside code obtains instances through the factory.
 */
using System;
using System.ComponentModel;

namespace ValnoLia.Contract.Referral
{
    [Serializable]
    public class ReferralListDocument
    {
        private ReferralCollection _referrals = new ReferralCollection();
        /// <summary>
        /// Any entry here makes IsChanged true, whatever the flags on those entries.
        /// </summary>
        private ReferralCollection _deleted = new ReferralCollection();

        internal ReferralListDocument()
        {
        }

        public ReferralCollection Referrals
        {
            get { return _referrals; }
        }

        [Bindable(false)]
        public ReferralCollection DeletedRefs
        {
            get { return _deleted; }
        }

        public bool IsChanged
        {
            get
            {
                bool changed = _referrals.IsChanged;
                bool deleted = _deleted.Count > 0;

                return changed || deleted;
            }
        }

        /// <summary>
        /// Clears every current referral's flag and empties the deleted list, after which IsChanged
        /// reads false until the next edit or deletion.
        /// </summary>
        public void AcceptChanges()
        {
            foreach (Referral c in Referrals)
                c.IsChanged = false;
            _deleted.Clear();
        }
    }

    public static class ReferralListFactory
    {
        public static ReferralListDocument CreateReferralListDocument()
        {
            return new ReferralListDocument();
        }
    }
}

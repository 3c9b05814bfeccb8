/*
 * Detail type for inventory counts whose identity is its own ID. Each instance gets a new GUID,
 * ToString and GetHashCode build on it, and Equals matches another InvCountDetail by ID.
 */
using System;

namespace ValnoLia.Documents.Processes.InvAdjustment
{
    public class InvCountDetail: CommodityWirelessDetail
    {
        #region ctor

        protected InvCountDetail()
            : base()
        {
            _id = Guid.NewGuid();
            this.MarkAsChild();
            this.MarkFull();
        }

        protected InvCountDetail(InvCountDetail copyFrom)
            : base()
        {
            _id = Guid.NewGuid();
            // Copy runs after the new ID is assigned, so if Copy sets the ID, the copied value is
            // the one that remains.
            this.Copy(copyFrom);
            this.MarkAsChild();
            this.MarkFull();
        }

        #endregion ctor

        #region operations

        public override string ToString()
        {
            return "InvCountDetail/" + _id.ToString();
        }

        public override bool Equals(object obj)
        {
            InvCountDetail rDetail = obj as InvCountDetail;
            if (rDetail == null)
            {
                return false;
            }
            else
            {
                return _id.Equals(rDetail.ID);
            }
        }

        public override int GetHashCode()
        {
            return ("InvCountDetail/" + _id.ToString()).GetHashCode();
        }

        #endregion operations
    }
}

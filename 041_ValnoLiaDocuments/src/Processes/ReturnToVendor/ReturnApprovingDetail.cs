namespace ValnoLia.Documents.Processes.ReturnToVendor
{
    using System;
    using ValnoLia.Document.Base;

    /// <summary>
    /// Item for Return Approving
    /// </summary>
    [Serializable()]
    public sealed class ReturnApprovingDetail : ReturnWirelessDetail
    {
        #region Construction

        /// <summary>
        /// Constructor for creating new Return Approving Detail object.
        /// </summary>
        private ReturnApprovingDetail()
        {
            // Every detail, including a copy, gets a new ID, so a copy never equals its source.
            this._id = Guid.NewGuid();
            this.MarkAsChild();
            this.MarkFull();
        }

        /// <summary>
        /// Constructor for creating new Return Approving Detail object
        /// as copy from another object.
        /// </summary>
        /// <param name="copyFrom">ReturnWirelessDetail object to copy from</param>
        private ReturnApprovingDetail(ReturnWirelessDetail copyFrom)
        {
            this._id = Guid.NewGuid();
            // Values are copied through the public setters, which use the owning document; the
            // copy source must therefore already be attached to a document.
            this.Copy(copyFrom);
            this.MarkAsChild();
            this.MarkFull();
        }

        #endregion
        #region Object overrides

        public override string ToString()
        {
            return "ReturnApprovingDetail/" + _id.ToString();
        }

        public override bool Equals(object obj)
        {
            ReturnApprovingDetail item = obj as ReturnApprovingDetail;
            if (item == null)
                return false;

            // Equality compares IDs only, so copies made from the same source are never equal.
            return _id.Equals(item.ID);
        }

        public override int GetHashCode()
        {
            return ("ReturnApprovingDetail/" + _id.ToString()).GetHashCode();
        }

        #endregion

        #region Static Factory Methods

        /// <summary>
        /// Factory method.
        /// Constructs new ReturnApprovingDetail object.
        /// </summary>
        /// <returns>ReturnApprovingDetail object</returns>
        public static ReturnApprovingDetail NewApprovingDetail()
        {
            // Used when adding an approval line with no source line.
            return new ReturnApprovingDetail();
        }

        /// <summary>
        /// Factory method.
        /// Constructs new ReturnApprovingDetail object 
        /// as copy from another ReturnWirelessDetail object
        /// </summary>
        /// <param name="copyFrom">Source Object</param>
        /// <returns>ReturnApprovingDetail object</returns>
        public static ReturnApprovingDetail NewApprovingDetail(ReturnWirelessDetail copyFrom)
        {
            // Used to carry a line over from another return document, including cost, restocking
            // fee and reason.
            return new ReturnApprovingDetail(copyFrom);
        }

        #endregion
    }
}

namespace ValnoLia.Documents.Processes.ReturnToVendor
{
    using System;
    using ValnoLia.Document.Base;

    /// <summary>
    /// Item for Return Shipping
    /// </summary>
    [Serializable()]
    public sealed class ReturnShippingDetail : ReturnWirelessDetail
    {
        #region Construction

        /// <summary>
        /// Constructor for creating new Return Shipping Detail object.
        /// </summary>
        private ReturnShippingDetail()
        {
            // Each shipping line gets its own ID; equality depends on it alone.
            this._id = Guid.NewGuid();
            this.MarkAsChild();
            this.MarkFull();
        }

        /// <summary>
        /// Constructor for creating new Return Shipping Detail object
        /// as copy from another object.
        /// </summary>
        /// <param name="copyFrom">ReturnWirelessDetail object to copy from</param>
        private ReturnShippingDetail(ReturnWirelessDetail copyFrom)
        {
            this._id = Guid.NewGuid();
            // Copy uses setters that need the owning document, so the source line must belong to a
            // document.
            this.Copy(copyFrom);
            this.MarkAsChild();
            this.MarkFull();
        }

        #endregion

        #region Object overrides

        public override string ToString()
        {
            return "ReturnShippingDetail/" + _id.ToString();
        }

        public override bool Equals(object obj)
        {
            ReturnShippingDetail item = obj as ReturnShippingDetail;
            if (item == null)
                return false;

            return _id.Equals(item.ID);
        }

        public override int GetHashCode()
        {
            return ("ReturnShippingDetail/" + _id.ToString()).GetHashCode();
        }

        #endregion

        #region Static Factory Methods

        /// <summary>
        /// Factory method.
        /// Constructs new ReturnShippingDetail object.
        /// </summary>
        /// <returns>ReturnShippingDetail object</returns>
        public static ReturnShippingDetail NewShippingDetail()
        {
            return new ReturnShippingDetail();
        }

        /// <summary>
        /// Factory method.
        /// Constructs new ReturnShippingDetail object 
        /// as copy from another ReturnWirelessDetail object
        /// </summary>
        /// <param name="copyFrom">Source Object</param>
        /// <returns>ReturnShippingDetail object</returns>
        public static ReturnShippingDetail NewShippingDetail(ReturnWirelessDetail copyFrom)
        {
            // Turns a line from an earlier return document into a shipping line; ShipAll then
            // fills in its quantity or serials.
            return new ReturnShippingDetail(copyFrom);
        }

        #endregion
    }
}

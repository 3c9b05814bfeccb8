/*
 * Bundles a scanner set-up request: product and store are required, while document type, bin and
 * vendor are optional, and every property setter can change any value later.
 */
using System;

namespace ValnoLia.SerialInventoryScanner.Contract
{
    /// <summary>
    /// Runtime serialization stores the private fields, so renaming them changes the serialized
    /// form.
    /// </summary>
    [Serializable]
    public class ScannerSetUpRequest
    {
        private int _product;
        private int _store;
        /// <summary>
        /// Document type, bin and vendor stay -1 unless a constructor or setter supplies them.
        /// </summary>
        private int _documentTypeID = -1;
        private int _binID = -1;
        private long _vendorID = -1;

        public ScannerSetUpRequest(int product, int store)
        {
            _product = product;
            _store = store;
        }
        public ScannerSetUpRequest(int product, int store, int documentTypeID) : this(product, store)
        {
            _documentTypeID = documentTypeID;
        }
        /// <summary>
        /// Argument order puts vendor before document type; four int arguments resolve to the binID
        /// overload, so a vendor needs a long argument.
        /// </summary>
        public ScannerSetUpRequest(int product, int store, long vendor, int documentTypeID) : this(product, store)
        {
            _documentTypeID = documentTypeID;
            _vendorID = vendor;
        }
        public ScannerSetUpRequest(int product, int store, int documentTypeID, int binID) : this(product, store, documentTypeID)
        {
            _binID = binID;
        }
        public int Product
        {
            get { return _product; }
            set { _product = value; }
        }
        public int Store
        {
            get { return _store; }
            set { _store = value; }
        }
        public long Vendor
        {
            get { return _vendorID; }
            set { _vendorID = value; }
        }
        public int DocumentTypeID
        {
            get { return _documentTypeID; }
            set { _documentTypeID = value; }
        }
        public int BinID
        {
            get { return _binID; }
            set { _binID = value; }
        }
    }
}

/*
 * Holds one product's serial settings as plain get/set properties and derives a column name from
 * Number. Nothing here checks the values, so rules such as MinLength not exceeding MaxLength are
 * not enforced by this class.
 */
using System;

namespace ValnoLia.Documents.SerialInventoryScanner
{
    internal class ProductSerialInfo
    {
        private int _id;
        private int _minLength;
        private int _maxLength;
        private int _type;
        private bool _isUnique;
        private bool _isRequired;
        private string _label;
        private bool _isPrimary;
        private bool _active;
        private string _description;
        private int _number;
        private int _productID;
        private Guid _serialID;

        /// <summary>
        /// Starts every field at zero, false, Guid.Empty or an empty string, so Label and
        /// Description are not null until a caller assigns null.
        /// </summary>
        internal ProductSerialInfo()
        {
            _id = 0;
            _minLength = 0;
            _maxLength = 0;
            _type = 0;
            _isUnique = false;
            _isRequired = false;
            _label=string.Empty;
            _isPrimary = false;
            _active = false;
            _description=string.Empty;
            _number = 0;
            _productID = 0;
            _serialID=Guid.Empty;
        }

        internal int ID { get => _id; set => _id = value; }
        internal int MinLength { get => _minLength; set => _minLength = value; }
        internal int MaxLength { get => _maxLength; set => _maxLength = value; }
        internal int Type { get => _type; set => _type = value; }
        internal bool IsUnique { get => _isUnique; set => _isUnique = value; }
        internal bool IsRequired { get => _isRequired; set => _isRequired = value; }
        internal string Label { get => _label; set => _label = value; }
        internal bool IsPrimary { get => _isPrimary; set => _isPrimary = value; }
        internal bool Active { get => _active; set => _active = value; }
        internal string Description { get => _description; set => _description = value; }
        internal int Number { get => _number; set => _number = value; }
        internal int ProductID { get => _productID; set => _productID = value; }
        internal Guid SerialID { get => _serialID; set => _serialID = value; }
        /// <summary>
        /// Adds one to Number, so Number 0 gives "Serial1" and Number 2 gives "Serial3". The name
        /// is rebuilt on each read, so it follows any later change to Number.
        /// </summary>
        public string SerialColName { get { return string.Format("Serial{0}", Number + 1); } }
    }
}

using System;

namespace MelreVex.Wireless.Contracts.CommissionTools
{
    /// <summary>
    /// A commission reconciliation template as the commission tools service stores it.
    /// </summary>
    [Serializable]
    public class ReconciliationTemplateData
    {
        private int _iD;
        private string _name;
        private string _sheetName;
        private string _firstRow;
        private string _lastRow;
        private string _recordType;
        private bool _isRecordType;
        private string _accountName;
        private bool _isAccountName;
        private string _phoneNumber;
        private bool _isPhoneNumber;
        private string _eSN;
        private bool _isESN;
        private string _sIM;
        private bool _isSIM;
        private string _referenceID;
        private bool _isIsReferenceID;
        private string _note;
        private ReceivedStatusRuleType _receivedStatus;
        private NotReceivedStatusRuleType _notReceivedStatus;
        private byte _headerRow;
        private byte _columnCount;

        public ReconciliationTemplateData()
        {
        }

        public int ID
        {
            get { return _iD; }
            set { _iD = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string SheetName
        {
            get { return _sheetName; }
            set { _sheetName = value; }
        }

        public string FirstRow
        {
            get { return _firstRow; }
            set { _firstRow = value; }
        }

        public string LastRow
        {
            get { return _lastRow; }
            set { _lastRow = value; }
        }

        public string RecordType
        {
            get { return _recordType; }
            set { _recordType = value; }
        }

        public bool IsRecordType
        {
            get { return _isRecordType; }
            set { _isRecordType = value; }
        }

        public string AccountName
        {
            get { return _accountName; }
            set { _accountName = value; }
        }

        public bool IsAccountName
        {
            get { return _isAccountName; }
            set { _isAccountName = value; }
        }

        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set { _phoneNumber = value; }
        }

        public bool IsPhoneNumber
        {
            get { return _isPhoneNumber; }
            set { _isPhoneNumber = value; }
        }

        public string ESN
        {
            get { return _eSN; }
            set { _eSN = value; }
        }

        public bool IsESN
        {
            get { return _isESN; }
            set { _isESN = value; }
        }

        public string SIM
        {
            get { return _sIM; }
            set { _sIM = value; }
        }

        public bool IsSIM
        {
            get { return _isSIM; }
            set { _isSIM = value; }
        }

        public string ReferenceID
        {
            get { return _referenceID; }
            set { _referenceID = value; }
        }

        public bool IsIsReferenceID
        {
            get { return _isIsReferenceID; }
            set { _isIsReferenceID = value; }
        }

        public string Note
        {
            get { return _note; }
            set { _note = value; }
        }

        public ReceivedStatusRuleType ReceivedStatus
        {
            get { return _receivedStatus; }
            set { _receivedStatus = value; }
        }

        public NotReceivedStatusRuleType NotReceivedStatus
        {
            get { return _notReceivedStatus; }
            set { _notReceivedStatus = value; }
        }

        public byte HeaderRow
        {
            get { return _headerRow; }
            set { _headerRow = value; }
        }

        public byte ColumnCount
        {
            get { return _columnCount; }
            set { _columnCount = value; }
        }
    }
}

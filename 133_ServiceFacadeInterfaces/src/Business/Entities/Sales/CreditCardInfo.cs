using System;

namespace Service.Facade.Interfaces.Business.Entities.Sales
{
    /// <summary>
    /// A card authorized for a sale: the card data the pin pad read and the authorization the
    /// processor gave, kept until the sale is captured or voided.
    /// </summary>
    [Serializable]
    public class CreditCardInfo
    {
        private int _cCLogID;
        private decimal _creditAmount;
        private string _creditCardNumber;
        private string _creditCardName;
        private string _creditCardType;
        private string _creditCardExpDate;
        private string _creditCardSwipedString;
        private string _creditCardCVV2CVC;
        private string _creditCardBillingZip;
        private string _creditCardBillingAddress;
        private bool _transactionWasSigned;
        private byte[] _signature;
        private bool _contactlessPayment;
        private bool _eMVPayment;
        private string _eMVData;
        private string _eMVDataSet;
        private string _entryMethod;
        private string _pin;
        private bool _manualKeyEnterCardNum;
        private string _tAKeyId;
        private string _tAEncryptedBlock;
        private string _responceSpecificData;

        /// <summary>
        /// The card number with only its first and last four digits shown (ten asterisks between
        /// them), as the pin pad masks it; empty for no number.
        /// </summary>
        public static string GetCreditCardNumberMasked(string creditCardNumber)
        {
            if (string.IsNullOrEmpty(creditCardNumber))
                return string.Empty;
            if (creditCardNumber.Length < 8)
                return new string('*', creditCardNumber.Length);
            return creditCardNumber.Substring(0, 4) + "**********" + creditCardNumber.Substring(creditCardNumber.Length - 4, 4);
        }

        /// <summary>
        /// The pin pad log record of the authorization.
        /// </summary>
        public int CCLogID
        {
            get { return _cCLogID; }
            set { _cCLogID = value; }
        }

        /// <summary>
        /// The amount authorized on the card.
        /// </summary>
        public decimal CreditAmount
        {
            get { return _creditAmount; }
            set { _creditAmount = value; }
        }

        public string CreditCardNumber
        {
            get { return _creditCardNumber; }
            set { _creditCardNumber = value; }
        }

        /// <summary>
        /// The card holder name.
        /// </summary>
        public string CreditCardName
        {
            get { return _creditCardName; }
            set { _creditCardName = value; }
        }

        /// <summary>
        /// The card type ID as the pin pad reports it.
        /// </summary>
        public string CreditCardType
        {
            get { return _creditCardType; }
            set { _creditCardType = value; }
        }

        public string CreditCardExpDate
        {
            get { return _creditCardExpDate; }
            set { _creditCardExpDate = value; }
        }

        /// <summary>
        /// The track data of a swiped card.
        /// </summary>
        public string CreditCardSwipedString
        {
            get { return _creditCardSwipedString; }
            set { _creditCardSwipedString = value; }
        }

        public string CreditCardCVV2CVC
        {
            get { return _creditCardCVV2CVC; }
            set { _creditCardCVV2CVC = value; }
        }

        public string CreditCardBillingZip
        {
            get { return _creditCardBillingZip; }
            set { _creditCardBillingZip = value; }
        }

        public string CreditCardBillingAddress
        {
            get { return _creditCardBillingAddress; }
            set { _creditCardBillingAddress = value; }
        }

        public bool TransactionWasSigned
        {
            get { return _transactionWasSigned; }
            set { _transactionWasSigned = value; }
        }

        /// <summary>
        /// The signature image the customer gave on the pad.
        /// </summary>
        public byte[] Signature
        {
            get { return _signature; }
            set { _signature = value; }
        }

        public bool ContactlessPayment
        {
            get { return _contactlessPayment; }
            set { _contactlessPayment = value; }
        }

        public bool EMVPayment
        {
            get { return _eMVPayment; }
            set { _eMVPayment = value; }
        }

        public string EMVData
        {
            get { return _eMVData; }
            set { _eMVData = value; }
        }

        public string EMVDataSet
        {
            get { return _eMVDataSet; }
            set { _eMVDataSet = value; }
        }

        public string EntryMethod
        {
            get { return _entryMethod; }
            set { _entryMethod = value; }
        }

        public string PIN
        {
            get { return _pin; }
            set { _pin = value; }
        }

        /// <summary>
        /// True when the card number was keyed in.
        /// </summary>
        public bool ManualKeyEnterCardNum
        {
            get { return _manualKeyEnterCardNum; }
            set { _manualKeyEnterCardNum = value; }
        }

        public string TAKeyId
        {
            get { return _tAKeyId; }
            set { _tAKeyId = value; }
        }

        public string TAEncryptedBlock
        {
            get { return _tAEncryptedBlock; }
            set { _tAEncryptedBlock = value; }
        }

        /// <summary>
        /// The processor specific data of the authorization, needed to void or capture it.
        /// </summary>
        public string ResponceSpecificData
        {
            get { return _responceSpecificData; }
            set { _responceSpecificData = value; }
        }
    
        /// <summary>
        /// True for a pre-authorization (the card is held, the amount is captured later).
        /// </summary>
        public bool IsPreAuth { get; set; }

        private string _creditCardNumberOpen;

        /// <summary>
        /// The full card number as read; the card number itself when no other was set.
        /// </summary>
        public string CreditCardNumberOpen
        {
            get { return _creditCardNumberOpen ?? _creditCardNumber; }
            set { _creditCardNumberOpen = value; }
        }

        /// <summary>
        /// The transaction row the server registered for the card's payment.
        /// </summary>
        public int TransRowsId { get; set; }
    }
}

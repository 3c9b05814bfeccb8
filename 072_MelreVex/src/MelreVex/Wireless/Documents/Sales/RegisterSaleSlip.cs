using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Business.Sales;
using Service.Facade.Interfaces.Business.Entities.Sales;

namespace MelreVex.Wireless.Documents.Sales
{
    /// <summary>
    /// The sale slip the cash register builds for one tender: the items, the payments, the
    /// customer and addresses, the card data the pin pad read and the totals, and the request
    /// messages that send the sale to the server and print it.
    /// </summary>
    public class RegisterSaleSlip
    {
        /// <summary>
        /// Payment types of a slip payment line (the PaymentTypeID of the PaymentType dictionary).
        /// Names that mean the same payment share one value. 1 and 9 are the cash types and 12
        /// and 13 the credit and debit cards, as the refund rules of the tender read them; 9 is
        /// the change the tender stores (CashBack, "Change", negative) and the receipt reads as
        /// Change, 5 the cash refund panel's payment (its refund payment type). Check, store account
        /// and gift card are the tender's panels for them (3/7, 4/8, 10/11, payment/refund).
        /// </summary>
        public enum PAYMENT_TYPES
        {
            Cash = 1,
            CASH = Cash,
            MoneyOrder = 2,
            C2CCheck = 3,
            CashBack = 9,
            Credit = 12,
            CreditCard = Credit,
            Visa = Credit,
            VisaMC = Credit,
            Debit = 13,
            DebitCard = Debit,
            Credit_DS = 14,
            CreditCardReturn = Credit_DS,
            Visa_DS = Credit_DS,
            Debit_DS = 15,
            DebitCardReturn = Debit_DS,
            DebitCardDSI = Debit_DS,
            RefundDebit = DebitCardReturn,
            EbtCard = 16,
            EbtUpdate = EbtCard,
            EbtCardReturn = 17,
            PayPalIn = 18,
            PayPalOut = 19,
            MoneyGramIn = 20,
            MoneyGramOut = 21,
            Gift2CreditOut = 22,
            Gift2CreditCancel = 23,
            Prepaid = 24,
            Check = 3,
            RefundCheck = 7,
            StoreAccount = 4,
            StoreAccountRefund = 8,
            Change = CashBack,
            GiftPayment = 10,
            GiftRefund = 11,
            RefundCash = 5
        }

        /// <summary>Receipt type of a payment slip (money paid into the customer's account).</summary>
        private const string PaymentReceipt = "P";
        /// <summary>Payment type code of a payment slip whose payments give money back.</summary>
        private const string RefundPaymentType = "F";

        private readonly CultureInfo _usCulture = CultureInfo.GetCultureInfo("en-US");

        private DataTable _items = new DataTable("Items");
        private readonly DataTable _payments;
        private readonly List<string> _linkedItems = new List<string>();
        private readonly List<string> _productSpecialInstructions = new List<string>();
        private readonly List<CreditCardInfo> _cardsAuthorized = new List<CreditCardInfo>();
        private readonly List<int> _returnSerialCouponIds = new List<int>();
        private readonly List<FinancingPayment> _financingPayments = new List<FinancingPayment>();
        private readonly ProductCouponsList _productCouponsList = new ProductCouponsList();

        private string _userName;
        private string _receiptType;
        private Customer _customer;

        /// <summary>
        /// A slip of the given user for the given receipt type ("S" sale, "R" return, "E"
        /// exchange, "P" payment).
        /// </summary>
        public RegisterSaleSlip(string userName, string receiptType)
        {
            _userName = userName;
            _receiptType = receiptType;
            CashierName = userName;
            CustomerBalance = "0";

            _payments = new DataTable("Payments");
            _payments.Columns.Add("PaymentID", typeof(int));
            _payments.Columns.Add("Amount", typeof(decimal));
            _payments.Columns.Add("Information", typeof(string));
            _payments.Columns.Add("PaymentName", typeof(string));
            _payments.Columns.Add("CreditCardNumberMasked", typeof(string));
            _payments.Columns.Add("CreditCardNumber", typeof(string));
            _payments.Columns.Add("CreditCardName", typeof(string));
            _payments.Columns.Add("CreditCardType", typeof(string));
            _payments.Columns.Add("CurrencyLabel", typeof(string));
            _payments.Columns.Add("EMVData", typeof(string));
            _payments.Columns.Add("EMVDataSet", typeof(string));
            _payments.Columns.Add("EntryMethod", typeof(string));
            _payments.Columns.Add("IsSwiped", typeof(bool));
            _payments.Columns.Add("IsContactless", typeof(bool));
            _payments.Columns.Add("TransactionNumber", typeof(int));
            _payments.Columns.Add("Cvm", typeof(string));
            _payments.Columns.Add("IsPinBypassed", typeof(bool));
        }

        #region Sale

        /// <summary>The user who opened the slip.</summary>
        public string UserName
        {
            get { return _userName; }
        }

        /// <summary>"S" sale, "R" return, "E" exchange, "P" payment, "F" refund.</summary>
        public string ReceiptType
        {
            get { return _receiptType; }
            set { _receiptType = value; }
        }

        /// <summary>The receipt the server registered for the slip; 0 until then.</summary>
        public int ReceiptID { get; set; }

        public int TransRowsId { get; set; }

        /// <summary>A receipt type the register forces on the tender; empty when none.</summary>
        public string ForcedlyCashRegister { get; set; }

        public int StoreID { get; set; }

        public string TerminalID { get; set; }

        public string CashierName { get; set; }

        public object UserLastVersionID { get; set; }

        public string SalesPersonList { get; set; }

        public Guid SessionHash { get; set; }

        public Guid SessionID { get; private set; }

        /// <summary>Gives the slip a new session id, sent with the sale to recognise a retry.</summary>
        public void GenerateSessionID()
        {
            SessionID = Guid.NewGuid();
        }

        public DateTime FirstProductAddedTime { get; set; }

        public bool IsProductExchange { get; set; }

        public int RefId { get; set; }

        public string Notes { get; set; }

        public string ReferenceNumber { get; set; }

        public string PhoneNumberListXml { get; set; }

        public string TIOProduct { get; set; }

        public string SELTAVOProduct { get; set; }

        public string BoostProduct { get; set; }

        public bool IsAlrerenProducts { get; set; }

        public bool IsAlrerenReturnableProducts { get; set; }

        public bool IsActivationProducts { get; set; }

        public ProductCouponsList ProductCouponsList
        {
            get { return _productCouponsList; }
        }

        /// <summary>Serial coupons of returned items whose usage is rolled back once the sale is sent.</summary>
        public List<int> ReturnSerialCouponIds
        {
            get { return _returnSerialCouponIds; }
        }

        #endregion

        #region Financing

        public bool IsFinancing { get; set; }

        public List<FinancingPayment> FinancingPayments
        {
            get { return _financingPayments; }
        }

        public int FinancingProductID { get; set; }

        public string QUAVONIXId { get; set; }

        public decimal Installment { get; set; }

        #endregion

        #region Customer

        public Customer Customer
        {
            get { return _customer; }
        }

        public int CustomerID
        {
            get { return _customer == null ? 0 : _customer.CustomerID; }
        }

        public string CustomerAccountNumber { get; set; }

        /// <summary>The customer's balance as text, "0" when none.</summary>
        public string CustomerBalance { get; set; }

        /// <summary>
        /// Sets the customer of the sale; null for a sale without customer.
        /// </summary>
        public void SetCustomer(Customer customer)
        {
            _customer = customer;
        }

        public string BillingAddressOne { get; set; }
        public string BillingAddressTwo { get; set; }
        public string BillingAddressCity { get; set; }
        public string BillingAddressState { get; set; }
        public string BillingAddressZip { get; set; }

        public string ShippingAddressOne { get; set; }
        public string ShippingAddressTwo { get; set; }
        public string ShippingAddressCity { get; set; }
        public string ShippingAddressState { get; set; }
        public string ShippingAddressZip { get; set; }

        #endregion

        #region Items

        /// <summary>
        /// Takes the register's items table (one row per item, the columns the register fills).
        /// </summary>
        public void SetItems(DataTable items)
        {
            _items = items ?? new DataTable("Items");
            if (string.IsNullOrEmpty(_items.TableName))
                _items.TableName = "Items";
        }

        /// <summary>
        /// Notes an item that is linked to others of the sale (its bundle, its serial), sent with
        /// the sale as "ProductID^Serial^BundleID" lines.
        /// </summary>
        public void SetLinkedItems(SaleItem item)
        {
            if (item == null)
                return;
            _linkedItems.Add(string.Format(_usCulture, "{0}^{1}^{2}", item.ProductID, item.Serial, item.BundleID));
        }

        public void AddProductSpecialInstructions(IEnumerable<string> instructions)
        {
            _productSpecialInstructions.Clear();
            if (instructions != null)
                _productSpecialInstructions.AddRange(instructions);
        }

        /// <summary>
        /// The items as the XML of the items table (what SoldItemInfo.ParseSoldItemList reads);
        /// empty when the slip has no items.
        /// </summary>
        public string GetItemsString()
        {
            if (_items == null || _items.Rows.Count == 0)
                return string.Empty;
            return WriteXml(_items, "SaleItems");
        }

        /// <summary>
        /// The items in the short form the pre-register log takes: one item a line
        /// "ProductID^Description^Serial^Quantity^UnitPrice^Discount^ExtendedPrice^ProductType^TransactionID",
        /// lines joined with "|".
        /// </summary>
        public string GetOriginalItemsString()
        {
            if (_items == null)
                return string.Empty;
            var lines = new List<string>();
            foreach (DataRow row in _items.Rows)
            {
                lines.Add(string.Join("^", new[]
                {
                    Cell(row, "ProductID"), Cell(row, "Description"), Cell(row, "Serial"), Cell(row, "Quantity"),
                    Cell(row, "UnitPrice"), Cell(row, "Discount"), Cell(row, "ExtendedPrice"), Cell(row, "ProductType"),
                    Cell(row, "TransactionID")
                }));
            }
            return string.Join("|", lines.ToArray());
        }

        /// <summary>
        /// The original sale of the returned items (the transaction of the first item that has
        /// one); empty when none.
        /// </summary>
        public string GetOriginalSaleID()
        {
            if (_items == null || !_items.Columns.Contains("TransactionID"))
                return string.Empty;
            foreach (DataRow row in _items.Rows)
            {
                if (row.IsNull("TransactionID"))
                    continue;
                int id = Convert.ToInt32(row["TransactionID"], _usCulture);
                if (id > 0)
                    return id.ToString(_usCulture);
            }
            return string.Empty;
        }

        #endregion

        #region Payments

        public void AddPayment(int paymentID, decimal amount, string information, string paymentName)
        {
            AddPayment(paymentID, amount, information, paymentName, string.Empty, string.Empty, string.Empty, string.Empty,
                string.Empty, string.Empty, string.Empty, string.Empty, false, false, 0, string.Empty, false);
        }

        /// <summary>
        /// Adds a payment line; the card values are those of the card the line was paid with.
        /// </summary>
        public void AddPayment(int paymentID, decimal amount, string information, string paymentName,
            string creditCardNumberMasked, string creditCardNumber, string creditCardName, string creditCardType,
            string currencyLabel, string emvData, string emvDataSet, string entryMethod, bool isSwiped,
            bool isContactless, int transactionNumber, string cvm, bool isPinBypassed)
        {
            _payments.Rows.Add(paymentID, amount, information ?? string.Empty, paymentName ?? string.Empty,
                creditCardNumberMasked ?? string.Empty, creditCardNumber ?? string.Empty, creditCardName ?? string.Empty,
                creditCardType ?? string.Empty, currencyLabel ?? string.Empty, emvData ?? string.Empty,
                emvDataSet ?? string.Empty, entryMethod ?? string.Empty, isSwiped, isContactless, transactionNumber,
                cvm ?? string.Empty, isPinBypassed);
        }

        /// <summary>
        /// Removes every payment line; with resetCreditCardInfo the slip's current card data is
        /// cleared too (the authorized cards stay).
        /// </summary>
        public void ClearPayments(bool resetCreditCardInfo)
        {
            _payments.Rows.Clear();
            if (resetCreditCardInfo)
                ResetCreditCardInfo();
        }

        /// <summary>The payment lines as the XML of the payments table; empty when none.</summary>
        public string GetPaymentsString()
        {
            if (_payments.Rows.Count == 0)
                return string.Empty;
            return WriteXml(_payments, "SalePayments");
        }

        /// <summary>
        /// For a payment slip: "F" when its payments give money back (their total is negative),
        /// otherwise "P". Other slips give their receipt type.
        /// </summary>
        public string GetPaymentType()
        {
            if (_receiptType != PaymentReceipt)
                return _receiptType;
            return GetPaymentsTotal() < 0 ? RefundPaymentType : PaymentReceipt;
        }

        private decimal GetPaymentsTotal()
        {
            decimal total = 0;
            foreach (DataRow row in _payments.Rows)
            {
                if ((int)row["PaymentID"] != (int)PAYMENT_TYPES.CashBack)
                    total += (decimal)row["Amount"];
            }
            return total;
        }

        #endregion

        #region Card

        /// <summary>The cards authorized for this sale (split and pre-authorized cards).</summary>
        public List<CreditCardInfo> CardsAuthorized
        {
            get { return _cardsAuthorized; }
        }

        /// <summary>True when the card amount goes through the payment gateway.</summary>
        public bool XchargeService { get; set; }

        public bool IsSplitTransaction { get; set; }

        /// <summary>True when the card amount is a payment (charge), false for a refund.</summary>
        public bool IsCardPaymentSlip { get; set; }

        public bool IsCardPayment
        {
            get { return IsCardPaymentSlip; }
            set { IsCardPaymentSlip = value; }
        }

        public decimal CreditAmount { get; set; }
        public string CreditCardNumber { get; set; }
        public string CreditCardName { get; set; }
        public string CreditCardType { get; set; }
        public string CreditCardExpDate { get; set; }
        public string CreditCardSwipedString { get; set; }
        public string CreditCardCVV2CVC { get; set; }
        public string CreditCardBillingZip { get; set; }
        public string CreditCardBillingAddress { get; set; }
        public bool TransactionWasSigned { get; set; }
        public bool ManualKeyEnterCardNum { get; set; }
        public bool ContactlessPayment { get; set; }
        public bool EMVPayment { get; set; }
        public string EMVData { get; set; }
        public string EMVDataSet { get; set; }
        public string CardEntryMethod { get; set; }
        public byte[] Signature { get; set; }
        public string PIN { get; set; }
        public string KSI { get; set; }
        public string DeviceID { get; set; }
        public string EncryptCounter { get; set; }
        public string TAKeyId { get; set; }
        public string TAEncryptedBlock { get; set; }
        public string ResponceSpecificData { get; set; }
        public int PinPadId { get; set; }
        public bool UseRCEncryption { get; set; }
        public string CheckNumber { get; set; }
        public string GiftCardNumber { get; set; }

        public string TransactionGuidID { get; set; }
        public string Gateway_response { get; set; }
        public string GatewayTypeName { get; set; }
        public string ResponseTransactionID { get; set; }
        public string AuthorizationCode { get; set; }

        /// <summary>
        /// Clears the card data read for the current card (the authorized cards stay).
        /// </summary>
        public void ResetCreditCardInfo()
        {
            CreditAmount = 0;
            CreditCardNumber = string.Empty;
            CreditCardName = string.Empty;
            CreditCardType = string.Empty;
            CreditCardExpDate = string.Empty;
            CreditCardSwipedString = string.Empty;
            CreditCardCVV2CVC = string.Empty;
            CreditCardBillingZip = string.Empty;
            CreditCardBillingAddress = string.Empty;
            TransactionWasSigned = false;
            ManualKeyEnterCardNum = false;
            ContactlessPayment = false;
            EMVPayment = false;
            EMVData = string.Empty;
            EMVDataSet = string.Empty;
            CardEntryMethod = string.Empty;
            Signature = null;
            PIN = string.Empty;
            KSI = string.Empty;
            DeviceID = string.Empty;
            EncryptCounter = string.Empty;
            TAKeyId = string.Empty;
            TAEncryptedBlock = string.Empty;
            ResponceSpecificData = string.Empty;
        }

        #endregion

        #region Request messages

        /// <summary>
        /// The request that registers the sale (items, payments, customer, card data).
        /// </summary>
        public wscommon.RequestMessage GetRegisterSale_NewRequestMessage(string requestType, int isDebitProcessOnTerminal)
        {
            var request = new wscommon.RequestMessage(requestType);
            AddSaleParameters(request);
            AddCardParameters(request);
            request.addParameter("IsDebitProcessOnTerminal", isDebitProcessOnTerminal);
            request.addReturnTable("ww_ErrorMessage");
            return request;
        }

        /// <summary>
        /// The request that registers the sale paid through an external bill payment service for
        /// the given transaction.
        /// </summary>
        public wscommon.RequestMessage GetRegisterSale_ExtBillPayment(int transactionId)
        {
            var request = new wscommon.RequestMessage("SalesSpec.RegisterSale_ExtBillPayment");
            AddSaleParameters(request);
            AddCardParameters(request);
            request.addParameter("TransactionID", transactionId);
            request.addReturnTable("ww_ErrorMessage");
            return request;
        }

        /// <summary>The request that charges the card amount of the registered receipt.</summary>
        public wscommon.RequestMessage GetCreditCardPaymentRequestMessage()
        {
            var request = new wscommon.RequestMessage("SalesSpec.CreditCardPayment");
            request.addParameter("ReceiptID", ReceiptID);
            request.addParameter("TransRowsId", TransRowsId);
            request.addParameter("ReceiptType", _receiptType);
            request.addParameter("StoreID", StoreID);
            request.addParameter("TerminalID", TerminalID);
            request.addParameter("SessionHash", SessionHash.ToString());
            AddCardParameters(request);
            request.addReturnTable("ww_ErrorMessage");
            return request;
        }

        /// <summary>The request that completes the registered receipt without a gateway charge.</summary>
        public wscommon.RequestMessage GetBillPaymentRequestMessage()
        {
            var request = new wscommon.RequestMessage("SalesSpec.BillPayment");
            request.addParameter("ReceiptID", ReceiptID);
            request.addParameter("TransRowsId", TransRowsId);
            request.addParameter("ReceiptType", _receiptType);
            request.addParameter("StoreID", StoreID);
            request.addParameter("TerminalID", TerminalID);
            request.addParameter("Payments", GetPaymentsString());
            request.addParameter("SessionHash", SessionHash.ToString());
            request.addReturnTable("ww_ErrorMessage");
            return request;
        }

        /// <summary>
        /// The request that voids the card authorizations of the slip: the pre-authorizations
        /// when preAuth, otherwise the others.
        /// </summary>
        public wscommon.RequestMessage GetCreditCardAuthVoidRequestMessage(bool preAuth)
        {
            var request = new wscommon.RequestMessage("SalesSpec.CreditCardAuthVoid");
            var logIds = new List<string>();
            foreach (var card in _cardsAuthorized)
            {
                if (card.IsPreAuth == preAuth)
                    logIds.Add(card.CCLogID.ToString(_usCulture));
            }
            request.addParameter("ReceiptID", ReceiptID);
            request.addParameter("TransRowsId", TransRowsId);
            request.addParameter("StoreID", StoreID);
            request.addParameter("TerminalID", TerminalID);
            request.addParameter("IsPreAuth", preAuth);
            request.addParameter("CCLogIDs", string.Join(",", logIds.ToArray()));
            request.addParameter("SessionHash", SessionHash.ToString());
            request.addReturnTable("ww_ErrorMessage");
            return request;
        }

        private void AddSaleParameters(wscommon.RequestMessage request)
        {
            request.addParameter("ReceiptType", _receiptType);
            request.addParameter("PaymentType", GetPaymentType());
            request.addParameter("UserName", _userName);
            request.addParameter("CashierName", CashierName);
            request.addParameter("UserLastVersionID", UserLastVersionID);
            request.addParameter("StoreID", StoreID);
            request.addParameter("TerminalID", TerminalID);
            request.addParameter("SessionID", SessionID.ToString());
            request.addParameter("SessionHash", SessionHash.ToString());
            request.addParameter("FirstProductAddedTime", FirstProductAddedTime);
            request.addParameter("CustomerID", CustomerID);
            request.addParameter("CustomerAccountNumber", CustomerAccountNumber);
            request.addParameter("CustomerBalance", CustomerBalance);
            request.addParameter("BillingAddressOne", BillingAddressOne);
            request.addParameter("BillingAddressTwo", BillingAddressTwo);
            request.addParameter("BillingAddressCity", BillingAddressCity);
            request.addParameter("BillingAddressState", BillingAddressState);
            request.addParameter("BillingAddressZip", BillingAddressZip);
            request.addParameter("ShippingAddressOne", ShippingAddressOne);
            request.addParameter("ShippingAddressTwo", ShippingAddressTwo);
            request.addParameter("ShippingAddressCity", ShippingAddressCity);
            request.addParameter("ShippingAddressState", ShippingAddressState);
            request.addParameter("ShippingAddressZip", ShippingAddressZip);
            request.addParameter("RefId", RefId);
            request.addParameter("Notes", Notes);
            request.addParameter("ReferenceNumber", ReferenceNumber);
            request.addParameter("SalesPersonList", SalesPersonList);
            request.addParameter("PhoneNumberList", PhoneNumberListXml);
            request.addParameter("IsProductExchange", IsProductExchange);
            request.addParameter("ForcedlyCashRegister", ForcedlyCashRegister);
            request.addParameter("SoldItems", GetItemsString());
            request.addParameter("LinkedItems", string.Join("|", _linkedItems.ToArray()));
            request.addParameter("ProductSpecialInstructions", string.Join("|", _productSpecialInstructions.ToArray()));
            request.addParameter("ProductCoupons", _productCouponsList.ToString());
            request.addParameter("Payments", GetPaymentsString());
            request.addParameter("TIOProduct", TIOProduct);
            request.addParameter("SELTAVOProduct", SELTAVOProduct);
            request.addParameter("BoostProduct", BoostProduct);
            request.addParameter("IsFinancing", IsFinancing);
            request.addParameter("FinancingProductID", FinancingProductID);
            request.addParameter("QUAVONIXId", QUAVONIXId);
            request.addParameter("Installment", Installment);
            request.addParameter("FinancingPayments", GetFinancingPaymentsString());
        }

        private void AddCardParameters(wscommon.RequestMessage request)
        {
            request.addParameter("XchargeService", XchargeService);
            request.addParameter("IsSplitTransaction", IsSplitTransaction);
            request.addParameter("IsCardPayment", IsCardPaymentSlip);
            request.addParameter("CreditAmount", CreditAmount);
            request.addParameter("CreditCardNumber", CreditCardInfo.GetCreditCardNumberMasked(CreditCardNumber));
            request.addParameter("CreditCardName", CreditCardName);
            request.addParameter("CreditCardType", CreditCardType);
            request.addParameter("TransactionWasSigned", TransactionWasSigned);
            request.addParameter("ManualKeyEnterCardNum", ManualKeyEnterCardNum);
            request.addParameter("ContactlessPayment", ContactlessPayment);
            request.addParameter("EMVPayment", EMVPayment);
            request.addParameter("EMVData", EMVData);
            request.addParameter("CardEntryMethod", CardEntryMethod);
            request.addParameter("PinPadID", PinPadId);
            request.addParameter("UseRCEncryption", UseRCEncryption);
            request.addParameter("TransactionGuidID", TransactionGuidID);
            request.addParameter("GatewayResponse", Gateway_response);
            request.addParameter("GatewayTypeName", GatewayTypeName);
            request.addParameter("ResponseTransactionID", ResponseTransactionID);
            request.addParameter("AuthorizationCode", AuthorizationCode);
            request.addParameter("ResponceSpecificData", ResponceSpecificData);
            request.addParameter("CheckNumber", CheckNumber);
            request.addParameter("GiftCardNumber", GiftCardNumber);
        }

        private string GetFinancingPaymentsString()
        {
            var lines = new List<string>();
            foreach (var payment in _financingPayments)
            {
                lines.Add(string.Format(_usCulture, "{0}^{1}^{2}^{3}^{4}", payment.FinancingProductID, payment.QUAVONIXId,
                    payment.Installment, payment.CustomPaymentType, payment.ProgramID));
            }
            return string.Join("|", lines.ToArray());
        }

        #endregion

        private string Cell(DataRow row, string column)
        {
            if (!row.Table.Columns.Contains(column) || row.IsNull(column))
                return string.Empty;
            return Convert.ToString(row[column], _usCulture);
        }

        private static string WriteXml(DataTable table, string dataSetName)
        {
            DataTable copy = table.Copy();
            using (var dataSet = new DataSet(dataSetName))
            {
                dataSet.Locale = CultureInfo.InvariantCulture;
                dataSet.Tables.Add(copy);
                var builder = new StringBuilder();
                using (var writer = new StringWriter(builder, CultureInfo.InvariantCulture))
                {
                    dataSet.WriteXml(writer, XmlWriteMode.WriteSchema);
                }
                return builder.ToString();
            }
        }
    }
}

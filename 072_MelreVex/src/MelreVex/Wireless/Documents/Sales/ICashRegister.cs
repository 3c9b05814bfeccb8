/*
 * Declares the contracts around a register sale: the register document with its mode, line-adding,
 * return, customer and lookup calls; a tender step set up from a register and a RegisterSaleSlip
 * that signals its progress through events; a read-only address view; and a card terminal whose
 * purchase, return, capture and void calls report through a CardTransactionProcResponce callback
 * instead of a return value. The register reaches the others through its Totals, BillTo, ShipTo
 * and PinPad properties.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using ValnoLia.Common;
using ValnoLia.Common.Enums;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Business.Dictionaries;
using System.Threading;
using WirelessClient.Manage.Businesses;

namespace MelreVex.Wireless.Documents.Sales
{
    /// <summary>
    /// Base modes are powers of two (1, 2, 4, 8, then 64 up to 1024, with 16 and 32 unused), so a
    /// mode can be tested bitwise: for SaleAndReturn, 3 &amp; Return is 2, which is non-zero, so a
    /// Return bit test matches it. The enum has no [Flags] attribute, so ToString on an unnamed mix
    /// such as Return | Exchange (6) gives "6".
    /// </summary>
    public enum CashRegisterModeType
    {
        Sale = 1,
        Return = 2,
        Exchange = 4,

        /// <summary>Sale and return lines on one receipt (Sale | Return).</summary>
        SaleAndReturn = Sale | Return,
        /// <summary>Customer account payment or refund, no products.</summary>
        Payment = 8,
        /// <summary>Register opened by an activation.</summary>
        ActivationMode = 64,
        /// <summary>Sale with a maintenance (repair) order.</summary>
        SaleAndMaintenance = 128,
        /// <summary>Sale with a maintenance order for store stock.</summary>
        SaleAndMaintenanceForStock = 256,
        /// <summary>Return of a phone whose line is disconnected.</summary>
        DisconnectPhone = 512,
        /// <summary>Exchange of an activated phone (ESN change).</summary>
        ESNExchange = 1024,

        // Other spellings of the same modes used across the register's callers.
        SALE = Sale,
        /// <summary>
        /// Each alias below is only another name for a base value: Enum.Parse of "Refund" gives
        /// Return (2), and ToString on 1 returns one of the names for 1 without a defined choice,
        /// so store modes as numbers, not names.
        /// </summary>
        SaleMode = Sale,
        Sales = Sale,
        SaleDocument = Sale,
        New = Sale,
        NewSale = Sale,
        Normal = Sale,
        CashRegister = Sale,
        // The register's new sale (NewSale, back to sale after an empty return) opens in it.
        AddReceiptItem = Sale,
        RETURN = Return,
        ReturnMode = Return,
        DoReturn = Return,
        ReturnSale = Return,
        SaleReturn = Return,
        SaleReturnDocument = Return,
        CustomerReturn = Return,
        Refund = Return,
        ReturnRefund = Return,
        ReturnNoReceipt = Return,
        ReturnUsingReceipt = Return,
        EXCHANGE = Exchange,
        // The register's "E" receipt type: sold and returned lines, stock looked up by the line's sign.
        EDIT = Exchange,
        ExchangeMode = Exchange,
        ProductExchange = Exchange,
        DoExchange = Exchange,
        ExchangeRefund = Exchange,
        /// <summary>
        /// SalesReturn is the combined value 3, not Return, so mode == CashRegisterModeType.Return
        /// is false for it; only a bit test includes it.
        /// </summary>
        SalesReturn = SaleAndReturn,
    }

    /// <summary>
    /// Handler signature for ICashRegister.CompletedSale, the one register event with its own
    /// argument type.
    /// </summary>
    public delegate void CompleteSaleEventHandler(object sender, CompleteSaleEventArgs e);

    /// <summary>
    /// Many parameters and results are typed object, DataRow, Hashtable or ArrayList, so the
    /// compiler checks neither what callers pass to AddProduct or AddActivation nor the type they
    /// cast GetProductGrid or GetFinancingManager results to.
    /// </summary>
    public interface ICashRegister
    {
        Guid SessionIdentity { get; }
        bool IsOpen { get; }
        CashRegisterModeType Mode { get; set; }
        IPinPadTerminal PinPad { get; }
        bool IsReturn { get; }
        bool AutoClosingAfterSaved { get; set; }
        decimal Balance { get; set; }
        void CloseDocument();
        void Save();
        /// <summary>
        /// Nullable: check HasValue first, because reading Value when it holds no time throws
        /// InvalidOperationException.
        /// </summary>
        DateTime? FirstProductAddedTime { get; }

        /// <summary>
        /// The attribute has no message or error flag, so each call still compiles, with a warning.
        /// </summary>
        [Obsolete]
        void ShowDocument();
        bool Open(CashRegisterModeType modeType);
        string[] GetSerialItemsInRegister();
        string[] GetSerialItemsInRegister(int productID);
        void ActivateDocument();
        void BeginUpdate();
        void EndUpdate();
        bool IsLocked { get; }

        /// <summary>
        /// First of three AddProduct overloads. This one has no bundle ID. The next adds
        /// productType in front, bundleID after productID and lookup before productCost. The third
        /// is this list with bundleID after productID. Prices, serial, tax code and category are
        /// object, so a wrong value type is not caught at compile time.
        /// </summary>
        void AddProduct(object productID, string description, int quantity, object unitPrice, object inventoryType, object productSystemCategory, object pTaxCode, object pSerial, string sProductSpecialInstructions, object minPrice, decimal productCost);

        void AddProduct(string productType, object productID, int bundleID, string description, int quantity, object unitPrice, object inventoryType, object productSystemCategory, object taxCode, object serial, string productSpecialInstructions, object minPrice, string lookup, decimal productCost);

        void AddProduct(object productID, int bundleID, string description, int quantity, object unitPrice, object inventoryType, object productSystemCategory, object taxCode, object serial, string productSpecialInstructions, object minPrice, decimal productCost);

        /// <summary>
        /// Takes the bundleID overload of AddProduct's parameters in the same order, plus a
        /// trailing activation instruction string.
        /// </summary>
        void AddProductActivation(object productID, int bundleID, string description, int quantity, 
            object unitPrice, object inventoryType, object productSystemCategory, object taxCode, object serial, 
            string productSpecialInstructions, object minPrice, decimal productCost, string ActivationSpecialInstructString);

        void AddEPin(int productID);

        void AddSaleItem(int productID, string description, String serialID,
            decimal unitPrice, decimal minPrice, decimal maxPrice);

        /// <summary>
        /// Mixes typed and untyped input: oActivation, oPhone, oSim and oDeposit are DataRows, and
        /// minPrice and m_EsnSimMinPrice are object.
        /// </summary>
        void AddActivation(string sActivationStringData, DataRow oActivation, object minPrice, object m_EsnSimMinPrice,
            DataRow oPhone, DataRow oSim, DataRow oDeposit, decimal mrc, int carrierId, string planOptionIDList, decimal PaidOutDeposit, int cartBundleId);

        /// <summary>
        /// First of four AddReturn overloads. Each one repeats the previous list and adds trailing
        /// parameters: first activationLineNumber; then saleTransactionId and isFinancing; then
        /// isNotTax and three optional ones. Several neighbouring parameters share a type, so a
        /// swapped pair of decimals or ints still compiles.
        /// </summary>
        void AddReturn(int bundle, int productID, string description, string serial, int quantity, decimal unitPrice, decimal discount, decimal taxRate, decimal taxValue, int taxMethod, decimal productCost, bool isSaleTaxOption, InventoryType inventoryType, int systemCategory, decimal minPrice, string productSpecialInstructions);

        void AddReturn(int bundle, int productID, string description, string serial, int quantity, decimal unitPrice, decimal discount, decimal taxRate, decimal taxValue, int taxMethod, decimal productCost, bool isSaleTaxOption, InventoryType inventoryType, int systemCategory, decimal minPrice, string productSpecialInstructions, int activationLineNumber);

        void AddReturn(int bundle, int productID, string description, string serial, int quantity, decimal unitPrice, decimal discount, decimal taxRate, decimal taxValue, int taxMethod, decimal productCost, bool isSaleTaxOption, InventoryType inventoryType, int systemCategory, decimal minPrice, string productSpecialInstructions, int activationLineNumber, int saleTransactionId, bool isFinancing);

        /// <summary>
        /// Optional defaults are bound at the call site from the declaration the caller compiles
        /// against. Through ICashRegister the compiler inserts false, 0.0m and false, whatever
        /// defaults an implementing class declares.
        /// </summary>
        void AddReturn(int bundle, int productID, string description, string serial, int quantity, decimal unitPrice, decimal discount, decimal taxRate, decimal taxValue, int taxMethod, decimal productCost, bool isSaleTaxOption, InventoryType inventoryType, int systemCategory, decimal minPrice, string productSpecialInstructions, int activationLineNumber, int saleTransactionId, bool isFinancing, bool isNotTax, bool isCompensated = false, decimal financedAmount = 0.0m, bool isProfitProduct = false);

        void AddBoostPrepaid(int ProductId, decimal Amount, string PhoneNumber);
        void SetCustomer(Customer customer, bool setReadOnly);
        void SetCustomerRemote(Customer customer, bool setReadOnly);
        Customer Customer { get; }
        ICustomerAddress BillTo { get; }
        ICustomerAddress ShipTo { get; }
        ICashRegisterTotals Totals { get; }
        /// <summary>
        /// CompletedSale has its own args type; the other four events pass plain EventArgs.
        /// </summary>
        event CompleteSaleEventHandler CompletedSale;
        event EventHandler DocumentSaved;
        event EventHandler DocumentBeginWork;
        event EventHandler DocumentFinishWork;
        event EventHandler TransactionCompleted;
        bool IsCashRegisterClosed();
        void OnActivationCompleted();
        bool AreAnyProducts();
        bool IsFRU { get; }
        bool ReturnHasItemFromReceipt { get; }
        void Clear();
        int NewBundle();
        /// <summary>
        /// Overloads take an int ID or a string. LookupFirstProduct returns a single
        /// ProductDescription, while the Hashtable overload returns an ArrayList whose elements
        /// callers must cast.
        /// </summary>
        ProductDescription LookupProduct(int productId);
        ProductDescription LookupProduct(string serial);
        ProductDescription LookupFirstProduct(string sku);
        ArrayList LookupProduct(Hashtable hash);
        Customer LookupCustomer(Form parentForm, string firstName, string lastName, string primaryPhone);
        Customer LookupCustomer(Form parentForm, Customer customer);
        Customer LookupCustomer(Form parentForm, Customer customer,bool isEpaySSCustomization);
        Customer CreateUpdateCustomer(Customer customer);
        void SelectExistingCustomer();

        void SetCurrentSaleItem(SaleItem saleItem);
        void SetTradeInProduct(SaleItem sourceItem, bool isSuggestItem, bool withActivation, int activationLineNumber, bool isCheckSystemCategoryDisabled);
        /// <summary>
        /// Takes the same five parameters as SetTradeInProduct. ERCTradeIn has reasonCode inserted
        /// after isSuggestItem, so a positional call copied over from either method puts a bool
        /// where a string is expected and fails to compile.
        /// </summary>
        void SetCurrentSaleItem(SaleItem sourceItem, bool isSuggestItem, bool withActivation, int activationLineNumber, bool isCheckSystemCategoryDisabled);
        void SetFinancingProgramParams(SaleItem sourceItem, string quavonixId);
        void UpdateSaleItem(SaleItem sourceItem, int index);
        void ERCTradeIn(SaleItem sourceItem, bool isSuggestItem, string reasonCode, bool withActivation, int activationLineNumber, bool isCheckSystemCategoryDisabled);
        /// <summary>
        /// Returned as object, as GetFinancingManager is, so callers cast it to the concrete type
        /// they expect.
        /// </summary>
        object GetProductGrid();
        ICashRegister OpenNewCashRegister();
        Form GetForm();
        Receipt GetReceipt();

        RegisterSaleSlip NewSaleSlip();
        RegisterSaleSlip NewSaleSlip(RegisterSaleSlip salesSlip);

        bool IsEsnExchange { get; set; }
        string BaseCardTransactionIdForReturn { get; set; }
        string BaseCardTransactionOrderIDForReturn { get; set; }
        DataSet CustomerReceipt { get; set; }
        /// <summary>
        /// A System.Threading.Semaphore with a public setter, so any holder of the register can
        /// replace the instance that other code waits on or releases.
        /// </summary>
        Semaphore Semaphore { get; set; }

        void ShowAlreren();
        void PreAuthorizeCards(decimal total);
        bool PreAuthorizeCheck();
        object GetFinancingManager();
    }

    #region ICashRegister Tender Section

    /// <summary>
    /// Result callback taken by IPinPadTerminal's Purchase, VoidPurchase, Return, VoidReturn,
    /// Capture, VoidAuth and VoidCapture. It passes a success flag, an int status for logging and a
    /// message for the user.
    /// </summary>
    public delegate void CardTransactionProcResponce(bool IsSuccessful, int StatusForLog, string MessageForClient);

    /// <summary>
    /// Taken by ICashRegisterTender.AuthorizationVoid; it has no parameters, so it carries no
    /// result.
    /// </summary>
    public delegate void AuthorizationReversalCallBack();

    /// <summary>
    /// Returned by ICashRegister.Totals; holds a single read-only amount.
    /// </summary>
    public interface ICashRegisterTotals
    {
        decimal SaleAmount { get; }
    }

    /// <summary>
    /// Initialize gets the register and a RegisterSaleSlip and returns a bool. SaleSlip also has a
    /// setter, so the slip can be replaced after initialization. Authorization and
    /// AuthorizationVoid return void.
    /// </summary>
    public interface ICashRegisterTender
    {
        bool Initialize(ICashRegister cashRegister, RegisterSaleSlip saleSlip, bool reInitialize);
        void ShowForm();
        void Authorization(decimal amount, Control syncControl, bool isPreAuth);
        void AuthorizationVoid(AuthorizationReversalCallBack callback);
        void SetSaleAmount(decimal amount);
        RegisterSaleSlip SaleSlip { get; set; }
        bool PreventCloseOnReverse { get; set; }

        event EventHandler TransactionCompleted;
        event EventHandler TenderCompleted;
        event EventHandler TenderClose;
        event EventHandler TenderOKPressed;
        event EventHandler CRUCMClose;
        event EventHandler AuthorizationApproved;
        event EventHandler AuthorizationVoidApproved;
    }

    #endregion

    #region ICashRegister Address Sections

    /// <summary>
    /// Every property is get-only; SetData is the one writing member and takes all six values in
    /// one call.
    /// </summary>
    public interface ICustomerAddress
    {
        string StreetOne { get; }
        string StreetTwo { get; }
        string City { get; }
        string ZipCode { get; }
        string StateName { get; }
        string PrimaryPhone { get; }
        void SetData(string streetOne, string streetTwo, string city, string zipCode, string stateName, string PrimaryPhone);
    }

    #endregion

    #region ICashRegister PinPad Sections

    /// <summary>
    /// A delegate type, not an event; IPinPadTerminal holds it through the settable OnStatusChange
    /// property.
    /// </summary>
    public delegate void StatusChangeEvent(int StatusID, string StatusMessage);

    /// <summary>
    /// Card terminal contract. Connection, card capture (SwipeCard or the two manual-entry calls),
    /// signature requests and transactions are separate calls, and card details are exposed through
    /// get-only properties.
    /// </summary>
    public interface IPinPadTerminal
    {
        string Port { get; set; }
        string Name { get; }
        int ID { get; }
        bool SupportsDebitCards { get; }
        bool SupportsSignatureCapture { get; }
        string GatewayID { get; }
        decimal Amount { get; set; }
        string OrderID { get; set; }
        bool StatusIsActive { get; }
        bool StatusIsInActive { get; }
        int StatusID { get; }
        string StatusMessage { get; }
        bool HasError { get; }
        bool ReadyProcessing { get; }
        bool CardInfoObtained { get; }
        bool SignatureObtained { get; }
        bool BadSwipeString { get; }
        /// <summary>
        /// A property, not an event: assigning with = replaces any earlier handler, and any code
        /// holding the terminal can invoke or clear it. To keep existing listeners, use += on the
        /// property, which stores the combined delegate.
        /// </summary>
        StatusChangeEvent OnStatusChange { get; set; }
        bool IsDebitCardProcessed { get; set; }
        CardPaymentType CardType { get; }
        bool IsRequiredSignatureCapture { get; }

        void Restart();
        void Initialize();
        void Disconnect();
        void SendOffline();
        void CancelOperation(bool stop);
        void CancelSigningProcess();
        void SetOrderID();
        void Reset();
        bool IsPinpadActive();
        bool IsPinpadBusy();
        void ShowStatusWindow(bool addCurrentStatus);
        void CloseStatusWindow(int delay);
        void AddTextLine(string text);
        void ClearTextLines();
        /// <summary>
        /// returnCCNum is optional and defaults to null through this interface. The four bools are
        /// positional (enableEmv, allowEmvCards, sendConfig, auth), so swapping two still compiles.
        /// </summary>
        void SwipeCard(CardPaymentType cardType, bool enableEmv, bool allowEmvCards, bool sendConfig, bool auth, string returnCCNum = null);
        void RequestSignature();
        void RequestAdditionalSignature();
        void RequestDisplayCustomForm(string formName);
        void RequestDisplayProductForm();
        void ManualEnterSwipe(CardPaymentType cardType, string swipeString);
        void ManualEnterCardData(string cardNumber, string cardExpDate, string cardHolderName, string cvv, string zip, string address);
        void Purchase(CardTransactionProcResponce clientResult);
        void VoidPurchase(CardTransactionProcResponce clientResult);
        void Return(CardTransactionProcResponce clientResult);
        void VoidReturn(CardTransactionProcResponce clientResult);
        void Capture(CardTransactionProcResponce clientResult);
        void VoidAuth(CardTransactionProcResponce clientResult);
        void VoidCapture(CardTransactionProcResponce clientResult);
        bool ProcessGatewayResponse(bool successful, string emvData);
        bool DeviceIsReady();
        void ClearCardData();
        void KeyExchange();
        void FinalMessage();
        void Wait4Processing();

        /// <summary>
        /// Card fields are get-only except CVVCode and CardZipCode, which callers can set.
        /// </summary>
        string CardNumber { get; }
        string MaskedCardNumber { get; }
        string CardExpDate { get; }
        string CardHolderName { get; }
        int CardTypeID { get; }
        string CardTypeName { get; }
        string CardTack1 { get; }
        string CardTack2 { get; }
        string CVVCode { get; set; }
        string CardSwipeString { get; }
        string CardZipCode { get; set; }
        string CardAddress { get; }
        string CardNumberMasked { get; }
        string PIN { get; }
        string KSI { get; }
        string DeviceID { get; }
        string EncryptCounter { get; }
        bool ContactlessPayment { get; }
        bool EMVPayment { get; }
        bool PartialEMV { get; }
        string EMVData { get; }
        string EMVDataSet { get; }
        string EntryMethod { get; }
        byte[] Signature { get; }
        byte[] BigSignature { get; }
        string SSN { get; }
        bool IsUIA { get; }

        bool CanShowProduct { get; }

        string TAKeyId { get; }

        string TAEncryptedBlock { get; }

        bool IsPinBypassed { get; }

        string Cvm { get; }

        bool HasPendingPayment { get; set; }

        bool HasPendingAuth { get; set; }

        void VoidPendingAuth();

        string RespTransactionNo { get; set; }

        string RespAuthCode { get; }

        string RespSpecificData { get; set; }

        int RespTypeCode { get; }

        bool NeedsSwipeCardStep { get; }

        decimal CashRegisterAmount { get; set; }

        bool IsSplitTransaction { get; set; }

        bool NeedRemoveCard { get; }

        bool CardInserted { get; }

        bool PinPadOffline { get; }

        string LastErrorMessage { get; }

        bool ManualEnterIsAllowed { get; }

        bool ProcessOnTerminal { get; }

        void RereadProperties();

        void Connect();
        /// <summary>
        /// Takes three Action delegates, for voiding, showing a wait dialog and closing it, and
        /// returns no status.
        /// </summary>
        void CheckPendingTransaction(Action voidAction, Action showWaitDialogAction, Action closeWaitDialogAction);
        string GetCardNameById(string id);
    }

    #region IMonerisPinPadTerminal Interface

    /// <summary>
    /// Does not extend IPinPadTerminal, so code holding an IPinPadTerminal must test or cast for
    /// this interface to reach InitFirst and MasterCardDiag.
    /// </summary>
    public interface IMonerisPinPadTerminal
    {
        bool InitFirst { get; set; }
        void MasterCardDiag();
    }

    #endregion

    #endregion ICashRegister PinPad Sections
}

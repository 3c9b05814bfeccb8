-- Part of the WAS server stand-in (stubs/WasServer): the registers and the sales. The
-- stores' registers (sl_RegisterList), what happens in their drawers (sl_CashRegisterLog: each
-- opening, closing, drop and pickup, by batch), the sales and their lines and payments, and the
-- procedures and named operations (SalesSpec_*) the register calls through the generic channel.
-- Columns come from the client's typed tables (129_WW) and the call sites. No rows.

-- ---- Taxes -------------------------------------------------------------------------------------

-- The company's tax codes (a register opens only when there is one).
CREATE TABLE ps_TaxCodes (
  ID           INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  TaxShortName VARCHAR(50)  NOT NULL,
  Active       CHAR(1)      NOT NULL DEFAULT 'Y'
);

-- A store's rate of a tax code (percent).
CREATE TABLE ps_TaxByStore (
  ID        INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  StoreID   INT           NOT NULL,
  TaxCodeID INT           NOT NULL,
  TaxRate   DECIMAL(9,4)  NOT NULL DEFAULT 0
);

-- ---- What the register sells (the catalog's columns the register reads) -------------------------

-- InventoryType 1 standard, 2 serialized, 3 non-inventory; SystemCategory 3 is an ePin.
CREATE TABLE ps_Products (
  ID               INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UPC              VARCHAR(100)  NULL,
  ShortDescription VARCHAR(200)  NOT NULL,
  RetailSalePrice  DECIMAL(19,4) NOT NULL DEFAULT 0,
  MinSalePrice     DECIMAL(19,4) NOT NULL DEFAULT 0,
  ProductCost      DECIMAL(19,4) NOT NULL DEFAULT 0,
  Active           CHAR(1)       NOT NULL DEFAULT 'Y',
  SystemCategory   INT           NOT NULL DEFAULT 0,
  InventoryType    INT           NOT NULL DEFAULT 3,
  TaxCode          INT           NULL,
  IsTaxable        TINYINT(1)    NOT NULL DEFAULT 1
);

-- The add-on items suggested with a product (IProductManager.ContainsSuggestItems); WithActivation 1
-- when suggested only with an activation; Type 0 mandatory, 1 optional and the default, 2 optional;
-- the discounts the product editor shows.
CREATE TABLE ps_SuggestItems (
  ProductID        INT        NOT NULL,
  SuggestProductID INT        NOT NULL,
  WithActivation   TINYINT(1) NOT NULL DEFAULT 0,
  Type             INT        NOT NULL DEFAULT 1,
  DiscWithPlan     DECIMAL(10,2) NOT NULL DEFAULT 0, DiscWithOutPlan DECIMAL(10,2) NOT NULL DEFAULT 0,
  MaxDiscWithPlan  DECIMAL(10,2) NOT NULL DEFAULT 0, MaxDiscWithOutPlan DECIMAL(10,2) NOT NULL DEFAULT 0,
  PRIMARY KEY (ProductID, SuggestProductID)
);

-- The reasons a document type's items are returned for (IBinRuleManagerService.GetList): ListNo 1
-- the returns', 3 the trade-ins', 4 the FRU swaps'; L1 '1' offered, '2' offered and the default.
CREATE TABLE sl_ReturnReasons (
  ID             CHAR(36)     NOT NULL PRIMARY KEY,
  DocumentTypeID INT          NOT NULL,
  ListNo         INT          NOT NULL DEFAULT 1,
  L1             VARCHAR(10)  NOT NULL DEFAULT '1',
  ReasonCodeName VARCHAR(100) NOT NULL,
  IsActive       TINYINT(1)   NOT NULL DEFAULT 1
);

-- The credit check sites the register's home page offers (025's CreditChecksManager lists them)
-- and the customer screen's carrier list (the sites themselves are the carriers' web pages).
CREATE TABLE CheckSites (
  ID   INT          NOT NULL PRIMARY KEY,
  Name VARCHAR(100) NOT NULL
);

-- The KPI widgets the register's home page shows for a carrier (012's KpiWidgetsHelper selects a
-- carrier's rows; with none the page hides its KPI panel).
CREATE TABLE wid_PosConfig (
  ID                 INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  KPIName            VARCHAR(100)  NOT NULL,
  WidgetID           VARCHAR(100)  NOT NULL,
  CarrierName        VARCHAR(100)  NOT NULL,
  Position           INT           NOT NULL,
  TypeID             INT           NOT NULL,
  SubtypeId          INT           NULL,
  APILink            VARCHAR(500)  NULL,
  KPIMetricsLevelID  INT           NULL,
  IsTodayActualValue TINYINT(1)    NOT NULL DEFAULT 0
);

-- ---- Registers and their drawers ---------------------------------------------------------------

-- The registers of a store; ModeID 1 is the desktop register, 2 Web POS, others the kiosk.
CREATE TABLE sl_RegisterList (
  ID           INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  StoreID      INT          NOT NULL,
  CashRegister VARCHAR(50)  NOT NULL,
  PosName      VARCHAR(100) NULL,
  ModeID       INT          NOT NULL DEFAULT 1,
  DefaultFloat DECIMAL(19,4) NOT NULL DEFAULT 0,
  UNIQUE KEY (StoreID, CashRegister)
);

-- A drawer's events: OPEN and CLOSE begin and end a batch; DROP and PICKUP move cash in and out
-- of it (a pickup's CashAmount is negative); SALE is the cash a sale took. A CLOSE's CashAmount is
-- the cash counted, CashFloat what it left in the drawer; an edit of it keeps who and when.
CREATE TABLE sl_CashRegisterLog (
  ID                INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  StoreID           INT           NOT NULL,
  RegisterID        VARCHAR(50)   NOT NULL,
  BatchId           INT           NOT NULL,
  ActionType        VARCHAR(20)   NOT NULL,
  CashAmount        DECIMAL(19,4) NOT NULL DEFAULT 0,
  CCAmount          DECIMAL(19,4) NOT NULL DEFAULT 0,
  CheckAmount       DECIMAL(19,4) NOT NULL DEFAULT 0,
  StoreCreditAmount DECIMAL(19,4) NOT NULL DEFAULT 0,
  UserName          VARCHAR(100)  NULL,
  Notes             TEXT          NULL,
  CashPickupType    VARCHAR(100)  NULL,
  CashFloat         DECIMAL(19,4) NULL,
  CreatedOn         DATETIME      NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifiedBy        VARCHAR(100)  NULL,
  ModifiedOn        DATETIME      NULL
);

-- The kinds of cash pickup a store names (088's CompanyProfileService lists them).
CREATE TABLE sl_CashPickupTypes (
  Name      VARCHAR(100) NOT NULL PRIMARY KEY,
  SortOrder INT          NOT NULL DEFAULT 0
);

-- The register's batch now: the last OPEN's, or 0 when it was never opened.
DELIMITER //
CREATE FUNCTION sl_RegisterBatch(StoreID INT, Register VARCHAR(50)) RETURNS INT READS SQL DATA
BEGIN
  RETURN (SELECT IFNULL(MAX(l.BatchId), 0) FROM sl_CashRegisterLog l WHERE l.StoreID = StoreID AND l.RegisterID = Register);
END //

-- 1 when the register's batch is open, 0 closed, -1 when the store has no such register.
CREATE FUNCTION sl_RegisterState(StoreID INT, Register VARCHAR(50)) RETURNS INT READS SQL DATA
BEGIN
  IF NOT EXISTS (SELECT 1 FROM sl_RegisterList r WHERE r.StoreID = StoreID AND r.CashRegister = Register) THEN
    RETURN -1;
  END IF;
  RETURN IFNULL((SELECT CASE WHEN l.ActionType = 'OPEN' THEN 1 ELSE 0 END FROM sl_CashRegisterLog l
                 WHERE l.StoreID = StoreID AND l.RegisterID = Register AND l.ActionType IN ('OPEN', 'CLOSE')
                 ORDER BY l.ID DESC LIMIT 1), 0);
END //

-- The register's drawer: its name, its last closing, and the cash of its open batch.
CREATE PROCEDURE spCashRegister_GetClosingInfo(IN StoreID INT, IN Register VARCHAR(50))
BEGIN
  DECLARE batch INT DEFAULT sl_RegisterBatch(StoreID, Register);
  SELECT IFNULL(r.PosName, r.CashRegister) AS PosName,
         (SELECT MAX(c.CreatedOn) FROM sl_CashRegisterLog c WHERE c.StoreID = StoreID AND c.RegisterID = Register AND c.ActionType = 'CLOSE') AS ClosedOn,
         (SELECT c.UserName FROM sl_CashRegisterLog c WHERE c.StoreID = StoreID AND c.RegisterID = Register AND c.ActionType = 'CLOSE' ORDER BY c.ID DESC LIMIT 1) AS ClosedBy,
         CASE WHEN sl_RegisterState(StoreID, Register) = 1
              THEN (SELECT IFNULL(SUM(l.CashAmount), 0) FROM sl_CashRegisterLog l WHERE l.StoreID = StoreID AND l.RegisterID = Register AND l.BatchId = batch)
              ELSE 0 END AS Cash
  FROM sl_RegisterList r WHERE r.StoreID = StoreID AND r.CashRegister = Register;
END //

-- A drop or a pickup in the open batch; answers ww_ErrorMessage (ErrorCode, ErrorMessage, ID, BatchId).
CREATE PROCEDURE spCashRegisterRecordLog(IN StoreID INT, IN Register VARCHAR(50), IN ActionType VARCHAR(20),
  IN CashAmount DECIMAL(19,4), IN CCAmount DECIMAL(19,4), IN CheckAmount DECIMAL(19,4), IN StoreCreditAmount DECIMAL(19,4),
  IN `User` VARCHAR(100), IN Notes TEXT, IN CashPickupType VARCHAR(100))
BEGIN
  DECLARE id INT DEFAULT 0;
  IF sl_RegisterState(StoreID, Register) <> 1 THEN
    SELECT 1 AS ErrorCode, CONCAT('Cash register ', Register, ' is not open.') AS ErrorMessage, id AS ID, id AS BatchId;
  ELSE
    INSERT INTO sl_CashRegisterLog (StoreID, RegisterID, BatchId, ActionType, CashAmount, CCAmount, CheckAmount, StoreCreditAmount, UserName, Notes, CashPickupType)
    VALUES (StoreID, Register, sl_RegisterBatch(StoreID, Register), ActionType, IFNULL(CashAmount, 0), IFNULL(CCAmount, 0),
            IFNULL(CheckAmount, 0), IFNULL(StoreCreditAmount, 0), `User`, Notes, CashPickupType);
    SET id = LAST_INSERT_ID();
    SELECT 0 AS ErrorCode, CONCAT('The ', LOWER(ActionType), ' of ', FORMAT(ABS(IFNULL(CashAmount, 0)), 2), ' is recorded.') AS ErrorMessage, id AS ID,
           sl_RegisterBatch(StoreID, Register) AS BatchId;
  END IF;
END //
DELIMITER ;

-- The payment types the tender offers: PaymentTypeID_Payment/_Refund are the tender's panels for
-- a sale and a refund (1/5 cash, 2/6 card, 3/7 check, 4/8 store account, 10/11 gift card);
-- IsShowInPaymentInfo when the tender asks the payment's details (a check's number).
CREATE TABLE sl_PaymentTypes (
  PaymentMedia1         VARCHAR(50)  NOT NULL PRIMARY KEY,
  PaymentTypeID_Payment INT          NOT NULL,
  PaymentTypeID_Refund  INT          NOT NULL,
  Signature_Payment     VARCHAR(50)  NOT NULL DEFAULT '',
  Signature_Refund      VARCHAR(50)  NOT NULL DEFAULT '',
  IsActive              INT          NOT NULL DEFAULT 1,
  IsShowInPaymentInfo   TINYINT(1)   NOT NULL DEFAULT 0,
  IsUniquePayment       TINYINT(1)   NOT NULL DEFAULT 0,
  SortOrder             INT          NOT NULL DEFAULT 0
);

-- ---- The sales ---------------------------------------------------------------------------------

-- A receipt the register registered (SalesSpec.RegisterSale_New): ReceiptType S sale, R return,
-- E exchange, P payment; Status COMPLETED or VOIDED. SessionID is the tender's retry key.
CREATE TABLE sl_Receipts (
  ReceiptID       INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ReceiptType     VARCHAR(5)    NOT NULL,
  PaymentType     VARCHAR(5)    NULL,
  StoreID         INT           NOT NULL,
  TerminalID      VARCHAR(50)   NULL,
  BatchId         INT           NOT NULL DEFAULT 0,
  UserName        VARCHAR(100)  NULL,
  CashierName     VARCHAR(100)  NULL,
  CustomerID      INT           NOT NULL DEFAULT 0,
  SessionID       VARCHAR(50)   NULL,
  RefId           INT           NULL,
  Notes           TEXT          NULL,
  ReferenceNumber VARCHAR(100)  NULL,
  IsFinancing     TINYINT(1)    NOT NULL DEFAULT 0,
  Status          VARCHAR(20)   NOT NULL DEFAULT 'COMPLETED',
  CreatedOn       DATETIME      NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- A receipt's lines as the register sent them (its items table); TransactionID is the receipt a
-- returned line was sold on.
CREATE TABLE sl_ReceiptItems (
  ID            INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ReceiptID     INT           NOT NULL,
  ProductID     INT           NOT NULL,
  Description   VARCHAR(200)  NULL,
  Serial        VARCHAR(100)  NULL,
  Quantity      INT           NOT NULL DEFAULT 1,
  UnitPrice     DECIMAL(19,4) NOT NULL DEFAULT 0,
  Discount      DECIMAL(19,4) NOT NULL DEFAULT 0,
  ExtendedPrice DECIMAL(19,4) NOT NULL DEFAULT 0,
  Tax           DECIMAL(19,4) NOT NULL DEFAULT 0,
  ProductType   VARCHAR(10)   NULL,
  TransactionID INT           NULL
);

-- A receipt's payments (PaymentID as RegisterSaleSlip.PAYMENT_TYPES: 1 cash, 12 credit ...).
CREATE TABLE sl_ReceiptPayments (
  ID                     INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ReceiptID              INT           NOT NULL,
  PaymentID              INT           NOT NULL,
  Amount                 DECIMAL(19,4) NOT NULL DEFAULT 0,
  PaymentName            VARCHAR(100)  NULL,
  Information            VARCHAR(200)  NULL,
  CreditCardNumberMasked VARCHAR(50)   NULL
);

DELIMITER //
-- A value of a DataSet's XML (text, entities decoded); NULL when empty.
CREATE FUNCTION sl_XmlValue(xml LONGTEXT, path VARCHAR(200)) RETURNS TEXT DETERMINISTIC
BEGIN
  RETURN NULLIF(REPLACE(REPLACE(REPLACE(REPLACE(ExtractValue(xml, path), '&lt;', '<'), '&gt;', '>'), '&quot;', '"'), '&amp;', '&'), '');
END //

-- The tender: the receipt with its items and payments (DataSet XML SaleItems/Items and
-- SalePayments/Payments; a line's tax is its TaxValue, the register's sum of the line's taxes),
-- its stock items out of the store's stock (returned ones back), its cash in the register's drawer as a SALE; a retry with the same SessionID answers the
-- receipt already registered. Answers ww_ErrorMessage: ErrorCode the
-- receipt (0 with the message when refused), ID the receipt.
CREATE PROCEDURE SalesSpec_RegisterSale_New(IN ReceiptType VARCHAR(5), IN PaymentType VARCHAR(5), IN UserName VARCHAR(100),
  IN CashierName VARCHAR(100), IN StoreID INT, IN TerminalID VARCHAR(50), IN SessionID VARCHAR(50), IN CustomerID INT,
  IN RefId INT, IN Notes TEXT, IN ReferenceNumber VARCHAR(100), IN IsFinancing TINYINT, IN SoldItems LONGTEXT, IN Payments LONGTEXT,
  IN XchargeService TINYINT, IN CreditAmount DECIMAL(19,4), IN TransactionGuidID VARCHAR(50), IN ResponseTransactionID VARCHAR(50),
  IN AuthorizationCode VARCHAR(50), IN GatewayResponse TEXT, IN ProductSpecialInstructions LONGTEXT)
BEGIN
  DECLARE receipt INT DEFAULT (SELECT MAX(r.ReceiptID) FROM sl_Receipts r WHERE r.SessionID = SessionID);
  DECLARE i INT DEFAULT 1;
  DECLARE cash DECIMAL(19,4);
  IF receipt IS NULL AND IFNULL(SoldItems, '') = '' AND IFNULL(Payments, '') = '' THEN
    SELECT 0 AS ErrorCode, 'The sale has no items.' AS ErrorMessage, 0 AS ID;
  ELSEIF receipt IS NOT NULL THEN
    SELECT receipt AS ErrorCode, '' AS ErrorMessage, receipt AS ID;
  ELSE
    INSERT INTO sl_Receipts (ReceiptType, PaymentType, StoreID, TerminalID, BatchId, UserName, CashierName, CustomerID, SessionID, RefId, Notes, ReferenceNumber, IsFinancing)
    VALUES (ReceiptType, PaymentType, StoreID, TerminalID, sl_RegisterBatch(StoreID, TerminalID), UserName, CashierName, IFNULL(CustomerID, 0),
            SessionID, RefId, Notes, ReferenceNumber, IFNULL(IsFinancing, 0));
    SET receipt = LAST_INSERT_ID();
    WHILE i <= ExtractValue(IFNULL(SoldItems, ''), 'count(/SaleItems/Items)') DO
      INSERT INTO sl_ReceiptItems (ReceiptID, ProductID, Description, Serial, Quantity, UnitPrice, Discount, ExtendedPrice, Tax, ProductType, TransactionID)
      VALUES (receipt, sl_XmlValue(SoldItems, CONCAT('/SaleItems/Items[', i, ']/ProductID')), sl_XmlValue(SoldItems, CONCAT('/SaleItems/Items[', i, ']/Description')),
              sl_XmlValue(SoldItems, CONCAT('/SaleItems/Items[', i, ']/Serial')), IFNULL(sl_XmlValue(SoldItems, CONCAT('/SaleItems/Items[', i, ']/Quantity')), 1),
              IFNULL(sl_XmlValue(SoldItems, CONCAT('/SaleItems/Items[', i, ']/UnitPrice')), 0), IFNULL(sl_XmlValue(SoldItems, CONCAT('/SaleItems/Items[', i, ']/Discount')), 0),
              IFNULL(sl_XmlValue(SoldItems, CONCAT('/SaleItems/Items[', i, ']/ExtendedPrice')), 0), IFNULL(sl_XmlValue(SoldItems, CONCAT('/SaleItems/Items[', i, ']/TaxValue')), IFNULL(sl_XmlValue(SoldItems, CONCAT('/SaleItems/Items[', i, ']/Tax')), 0)),
              sl_XmlValue(SoldItems, CONCAT('/SaleItems/Items[', i, ']/ProductType')), sl_XmlValue(SoldItems, CONCAT('/SaleItems/Items[', i, ']/TransactionID')));
      -- A returned activation line cancels the line its sale stored, with the returned-activation
      -- screen's date, reason and note.
      UPDATE activations a JOIN sl_ReceiptItems r ON r.ID = LAST_INSERT_ID() AND r.ProductType = 'ACT' AND r.Quantity < 0
        SET a.cancelDate = LEFT(sl_XmlValue(SoldItems, CONCAT('/SaleItems/Items[', i, ']/CancelDate')), 19),
            a.CancelReasonCodeID = sl_XmlValue(SoldItems, CONCAT('/SaleItems/Items[', i, ']/CancelReason')),
            a.CancelReasonNote = sl_XmlValue(SoldItems, CONCAT('/SaleItems/Items[', i, ']/CancelNote'))
      WHERE a.SaleTransactionID = r.TransactionID AND a.PlanID = r.ProductID;
      -- A stock item's line (InventoryType 1, 2; not an activation's) takes its quantity out of the store's stock, a
      -- returned line (negative: a return, a trade-in, an exchange's old phone) puts it back: on its serial's row (a
      -- sold serial left at 0, out of stock), else the product's first row without a serial; one the store has no
      -- row of comes back as a new row in the first bin.
      UPDATE inv_Stock s JOIN sl_ReceiptItems r ON r.ID = LAST_INSERT_ID() AND IFNULL(r.ProductType, '') <> 'ACT'
        JOIN ps_Products p ON p.ID = r.ProductID AND p.InventoryType IN (1, 2) SET s.Quantity = s.Quantity - r.Quantity
      WHERE s.ID = (SELECT MIN(x.ID) FROM inv_Stock x WHERE x.StoreID = StoreID AND x.ProductID = r.ProductID AND IFNULL(x.Serial, '') = IFNULL(r.Serial, ''));
      IF ROW_COUNT() = 0 THEN
        INSERT INTO inv_Stock (StoreID, BinID, ProductID, Serial, Quantity)
        SELECT StoreID, IFNULL((SELECT MIN(b.ID) FROM inv_Bins b), 0), r.ProductID, r.Serial, -r.Quantity FROM sl_ReceiptItems r JOIN ps_Products p ON p.ID = r.ProductID
        WHERE r.ID = LAST_INSERT_ID() AND r.Quantity < 0 AND IFNULL(r.ProductType, '') <> 'ACT' AND p.InventoryType IN (1, 2);
      END IF;
      SET i = i + 1;
    END WHILE;
    SET i = 1;
    WHILE i <= ExtractValue(IFNULL(Payments, ''), 'count(/SalePayments/Payments)') DO
      INSERT INTO sl_ReceiptPayments (ReceiptID, PaymentID, Amount, PaymentName, Information, CreditCardNumberMasked)
      VALUES (receipt, sl_XmlValue(Payments, CONCAT('/SalePayments/Payments[', i, ']/PaymentID')), IFNULL(sl_XmlValue(Payments, CONCAT('/SalePayments/Payments[', i, ']/Amount')), 0),
              sl_XmlValue(Payments, CONCAT('/SalePayments/Payments[', i, ']/PaymentName')), sl_XmlValue(Payments, CONCAT('/SalePayments/Payments[', i, ']/Information')),
              sl_XmlValue(Payments, CONCAT('/SalePayments/Payments[', i, ']/CreditCardNumberMasked')));
      SET i = i + 1;
    END WHILE;
    -- The card charged on the pin pad: its transaction's record joins the receipt, approved (status 3,
    -- step 4 as the client's own update), the card payment kept with the pad's reference and code.
    IF IFNULL(XchargeService, 0) = 1 AND TransactionGuidID IS NOT NULL THEN
      UPDATE sl_CreditCardTransactionLog l SET l.ReceiptID = receipt, l.COUNTER = 1, l.StatusID = 3, l.ProcessStepID = 4,
        l.Gateway_response = GatewayResponse WHERE l.TransactionGuidID = TransactionGuidID;
      INSERT INTO sl_XChargeTransactions (ReceiptID, Counter, ResponseTransactionID, AuthorizationCode, Amount)
      VALUES (receipt, 1, ResponseTransactionID, AuthorizationCode, CreditAmount);
    END IF;
    -- The drawer's cash: cash in (1), the change (9) and cash refunds (5) out, as the tender signs them.
    SET cash = (SELECT SUM(p.Amount) FROM sl_ReceiptPayments p WHERE p.ReceiptID = receipt AND p.PaymentID IN (1, 5, 9));
    IF cash IS NOT NULL AND sl_RegisterState(StoreID, TerminalID) = 1 THEN
      INSERT INTO sl_CashRegisterLog (StoreID, RegisterID, BatchId, ActionType, CashAmount, UserName, Notes)
      VALUES (StoreID, TerminalID, sl_RegisterBatch(StoreID, TerminalID), 'SALE', cash, UserName, CONCAT('Receipt ', receipt));
    END IF;
    CALL ac_StoreActivations(receipt, CustomerID, StoreID, ProductSpecialInstructions);
    CALL bp_PayBills(ProductSpecialInstructions);
    SELECT receipt AS ErrorCode, '' AS ErrorMessage, receipt AS ID;
  END IF;
END //
DELIMITER ;

DELIMITER //
-- The receipt of a stored sale for its printing (the tender's RETURN_TABLEs in order): its header
-- (ReceiptType by name, ReceiptTypeID as MelreVex.Wireless.Business.ReceiptType), its lines, its
-- payments and its customer (with the columns the POS printer's receipt reads: the customer's
-- address as the billing address, no coupons, no Puerto Rico control number, the line's tax as its
-- TaxValue, a payment's information as its Notes, '' when it has none, as the tender sent it);
-- the ePins, logo and signature are none (nothing stores them); the tax report
-- (sl_SaleReceiptItemTaxReport) is the lines' taxes by their products' tax codes; the external
-- responses, coupons and EMV data are none.
-- ExternalPOSReceiptId is the receipt's own id: the sales log prints only a receipt whose two ids
-- agree (not one of an outside POS). The standard receipt (034's SalesReceiptReportScreen) reads the
-- header's Status and CreditCardProcessor (the register's gateway type, '' without one), a line's
-- CouponsDiscountDiscountType (0: no coupons) and a payment's EmvData and Persistence (the card
-- gateway's answer; '': none stored).
CREATE PROCEDURE spGetSaleReceipt(IN TransactionID INT)
BEGIN
  SELECT r.ReceiptID AS ID, r.ReceiptID AS ExternalPOSReceiptId, r.StoreID, ELT(FIELD(r.ReceiptType, 'S', 'R', 'E', 'P', 'F'), 'Sale', 'Return', 'Exchange', 'Payment', 'Refund') AS ReceiptType,
         FIELD(r.ReceiptType, 'S', 'R', 'E', 'P', 'F') AS ReceiptTypeID, r.ReferenceNumber, r.CustomerID, r.CreatedOn AS CreatedTS, r.UserName AS CreatedUser,
         r.UserName AS Salesperson, r.CashierName, r.TerminalID, (SELECT SUM(p.Amount) FROM sl_ReceiptPayments p WHERE p.ReceiptID = r.ReceiptID) AS TotalPayment,
         1 AS IsCompletedTransaction, IF(r.Status = 'VOIDED', 'Y', 'N') AS Voided, r.Status,
         IFNULL((SELECT g.GatewayTypeName FROM sl_CashRegisterGateway g WHERE g.StoreID IN (0, r.StoreID) AND g.RegisterID = r.TerminalID ORDER BY g.StoreID DESC LIMIT 1), '') AS CreditCardProcessor,
         CAST(NULL AS CHAR) AS PuertoRicoControlNumber, CAST(NULL AS CHAR) AS CheckNumber, CAST(NULL AS CHAR) AS GiftCardNumber,
         CONCAT_WS(' ', c.FirstName, c.LastName, c.CompanyName) AS CustomerName, c.IsNotTax, r.Notes, CAST(NULL AS CHAR) AS ControlNumber,
         c.AddressStreetOne AS BillingAddressStreetOne, c.AddressCity AS BillingAddressCity, c.AddressState AS BillingAddressState, c.AddressZip AS BillingAddressZip,
         (SELECT SUM(i.ExtendedPrice + i.Tax) FROM sl_ReceiptItems i WHERE i.ReceiptID = r.ReceiptID) AS TotalSale,
         IFNULL((SELECT SUM(i.ExtendedPrice + i.Tax) FROM sl_ReceiptItems i WHERE i.ReceiptID = r.ReceiptID), 0)
           - IFNULL((SELECT SUM(p.Amount) FROM sl_ReceiptPayments p WHERE p.ReceiptID = r.ReceiptID), 0) AS Balance
  FROM sl_Receipts r LEFT JOIN customers c ON c.CustomerID = r.CustomerID WHERE r.ReceiptID = TransactionID;
  SELECT i.ReceiptID AS TransactionID, i.ID AS ItemID, i.ProductID, i.Description, i.Serial, i.Quantity, i.UnitPrice, i.Discount, i.ExtendedPrice, i.Tax,
         IFNULL(i.ProductType, 'PRD') AS ProductType, 0 AS IsFinancing, i.Tax AS TaxValue, 0 AS ActPhone, CAST(0 AS DECIMAL(19,4)) AS CouponsDiscount,
         CAST(0 AS DECIMAL(19,4)) AS CouponsDiscountDiscountType, CAST(NULL AS CHAR) AS Coupons
  FROM sl_ReceiptItems i WHERE i.ReceiptID = TransactionID ORDER BY i.ID;
  SELECT p.ID, p.ReceiptID AS TransactionID, p.PaymentID AS PaymentType, p.Amount, p.PaymentName AS PaymentTypeMedia, IFNULL(p.Information, '') AS Notes, '' AS EmvData,
         '' AS Persistence
  FROM sl_ReceiptPayments p WHERE p.ReceiptID = TransactionID AND p.Amount <> 0 ORDER BY p.ID;
  SELECT c.* FROM customers c JOIN sl_Receipts r ON r.CustomerID = c.CustomerID WHERE r.ReceiptID = TransactionID;
  SELECT CAST(NULL AS CHAR) AS PIN_Number FROM DUAL WHERE FALSE;
  SELECT CAST(NULL AS CHAR) AS Logo FROM DUAL WHERE FALSE;
  SELECT CAST(NULL AS BINARY) AS CustomerSignature FROM DUAL WHERE FALSE;
  SELECT t.ID AS TaxID, t.TaxShortName, SUM(i.Tax) AS TaxAmount
  FROM sl_ReceiptItems i JOIN ps_Products p ON p.ID = i.ProductID JOIN ps_TaxCodes t ON t.ID = p.TaxCode
  WHERE i.ReceiptID = TransactionID AND i.Tax <> 0 GROUP BY t.ID, t.TaxShortName ORDER BY t.ID;
END //
DELIMITER ;

DELIMITER //
-- The void of a stored sale (VoidComponent), in two stages as the client calls it. Stage 0 answers
-- the card payments to void on the pin pad first (Result: the pad's reference and amount as the
-- tender stored them, the sale's order ID, debit or credit by its payment); a card void (the
-- client's Guid) opens its own transaction record (process step 3, Void) that the client closes
-- with an error or stage 1 with the pad's answer (status 4, Voided). Stage 1 voids the receipt: its
-- status VOIDED, its cash back out of the drawer's batch (a negative SALE while the register is
-- open); a receipt not found or already voided is refused (ww_ErrorMessage: ErrorCode 0 when
-- voided) and has no card payment to void.
CREATE PROCEDURE SalesSpec_ExternalVoidSale(IN CashRegister VARCHAR(50), IN StoreID INT, IN SaleTransactionID INT, IN `User` VARCHAR(100),
  IN Stage INT, IN Notes TEXT, IN PinPadID INT, IN Guid VARCHAR(50), IN Gateway_response TEXT)
BEGIN
  DECLARE cash DECIMAL(19,4);
  IF IFNULL(Stage, 0) = 0 THEN
    IF IFNULL(Guid, '') <> '' THEN
      INSERT INTO sl_CreditCardTransactionLog (TransactionGuidID, ReceiptType, StoreID, TerminalID, PinPadID, Amount, StatusID, ProcessStepID, ReceiptID, CreatedUser)
      SELECT Guid, r.ReceiptType, r.StoreID, CashRegister, PinPadID, SUM(x.Amount), 1, 3, r.ReceiptID, `User`
      FROM sl_Receipts r JOIN sl_XChargeTransactions x ON x.ReceiptID = r.ReceiptID
      WHERE r.ReceiptID = SaleTransactionID AND r.StoreID = StoreID AND r.Status <> 'VOIDED' GROUP BY r.ReceiptID;
    END IF;
    SELECT x.ResponseTransactionID, 0 AS IsManualEntered, l.CreditCardNumber, NULL AS CreditCardExpDate, x.Amount, l.TransactionGuidID AS OrderID,
           IFNULL((SELECT p.PaymentID FROM sl_ReceiptPayments p WHERE p.ReceiptID = r.ReceiptID AND p.PaymentID IN (12, 13, 14, 15) ORDER BY p.ID LIMIT 1), 12) AS PaymentType,
           IF(r.ReceiptType IN ('S', 'P'), 'C1', 'C3') AS TransactionType
    FROM sl_Receipts r JOIN sl_XChargeTransactions x ON x.ReceiptID = r.ReceiptID
    LEFT JOIN sl_CreditCardTransactionLog l ON l.ReceiptID = x.ReceiptID AND l.COUNTER = x.Counter
    WHERE r.ReceiptID = SaleTransactionID AND r.StoreID = StoreID AND r.Status <> 'VOIDED' ORDER BY x.Counter;
  ELSEIF NOT EXISTS (SELECT 1 FROM sl_Receipts r WHERE r.ReceiptID = SaleTransactionID AND r.StoreID = StoreID AND r.Status <> 'VOIDED') THEN
    SELECT -1 AS ErrorCode, CONCAT('Receipt ', SaleTransactionID, ' is voided already or not found.') AS ErrorMessage;
  ELSE
    UPDATE sl_Receipts r SET r.Status = 'VOIDED', r.Notes = CONCAT_WS('\n', NULLIF(r.Notes, ''), Notes) WHERE r.ReceiptID = SaleTransactionID;
    UPDATE sl_CreditCardTransactionLog l SET l.StatusID = 4, l.Gateway_response = Gateway_response
    WHERE l.TransactionGuidID = Guid AND l.ReceiptID = SaleTransactionID AND l.ProcessStepID = 3;
    SET cash = (SELECT SUM(p.Amount) FROM sl_ReceiptPayments p WHERE p.ReceiptID = SaleTransactionID AND p.PaymentID IN (1, 5, 9));
    IF cash IS NOT NULL AND cash <> 0 AND sl_RegisterState(StoreID, CashRegister) = 1 THEN
      INSERT INTO sl_CashRegisterLog (StoreID, RegisterID, BatchId, ActionType, CashAmount, UserName, Notes)
      VALUES (StoreID, CashRegister, sl_RegisterBatch(StoreID, CashRegister), 'SALE', -cash, `User`, CONCAT('Void of receipt ', SaleTransactionID));
    END IF;
    SELECT 0 AS ErrorCode, CONCAT('Receipt ', SaleTransactionID, ' is voided.') AS ErrorMessage;
  END IF;
END //
DELIMITER ;

-- The card transactions of the tender (CreditCardTransactionProcessor): a record is opened before
-- the pin pad is asked (process step 1) and closed with the pad's status and message. No card
-- processor stands behind it: the pin pad's own answer (its stand-in) approves or declines.
CREATE TABLE sl_CreditCardAuthorizationLog (
  CreditCardAuthorizationLogID INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  TransactionType   VARCHAR(5),
  StoreID           INT,
  RegisterID        VARCHAR(50),
  TransactionGuidID VARCHAR(50)  NOT NULL,
  PinPadID          INT,
  Amount            DECIMAL(19,4),
  CreditCardNumber  VARCHAR(50),
  CardHolderName    VARCHAR(100),
  CreditCardType    VARCHAR(50),
  StatusID          INT,
  ProcessStepID     INT,
  Gateway_response  TEXT,
  EmvData           TEXT,
  CreatedUser       VARCHAR(100),
  CreatedOn         DATETIME     NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DELIMITER //
-- Opens a card transaction's record; answers its CreditCardAuthorizationLogID (Result).
CREATE PROCEDURE spsl_CreditCardAuthorizationLog_Insert(IN TransactionType VARCHAR(5), IN StoreID INT, IN RegisterID VARCHAR(50),
  IN TransactionGuidID VARCHAR(50), IN PinPadID INT, IN Amount DECIMAL(19,4), IN CreditCardNumber VARCHAR(50),
  IN CardHolderName VARCHAR(100), IN CreditCardType VARCHAR(50), IN StatusID INT, IN ProcessStepID INT,
  IN CreatedUser VARCHAR(100), IN EmvData TEXT)
BEGIN
  INSERT INTO sl_CreditCardAuthorizationLog (TransactionType, StoreID, RegisterID, TransactionGuidID, PinPadID, Amount, CreditCardNumber,
    CardHolderName, CreditCardType, StatusID, ProcessStepID, CreatedUser, EmvData)
  VALUES (TransactionType, StoreID, RegisterID, TransactionGuidID, PinPadID, Amount, CreditCardNumber, CardHolderName, CreditCardType,
    StatusID, ProcessStepID, CreatedUser, EmvData);
  SELECT l.CreditCardAuthorizationLogID FROM sl_CreditCardAuthorizationLog l WHERE l.CreditCardAuthorizationLogID = LAST_INSERT_ID();
END //

-- A card transaction's status, step and the pin pad's message.
CREATE PROCEDURE spsl_CreditCardAuthorizationLog_UPDATE(IN TransactionGuidID VARCHAR(50), IN StatusID INT, IN ProcessStepID INT,
  IN Gateway_response TEXT, IN CreditCardAuthorizationLogID INT)
BEGIN
  UPDATE sl_CreditCardAuthorizationLog l SET l.StatusID = StatusID, l.ProcessStepID = ProcessStepID, l.Gateway_response = Gateway_response
  WHERE l.CreditCardAuthorizationLogID = CreditCardAuthorizationLogID AND l.TransactionGuidID = TransactionGuidID;
END //
DELIMITER ;

-- The PAX terminals the company registered by serial number, with the network address each has
-- now (the tender rebuilds its PAX pin pad when the pad's address is not this one).
CREATE TABLE sl_PaxTerminals (
  SerialNumber VARCHAR(50) NOT NULL PRIMARY KEY,
  IPAddress    VARCHAR(50) NOT NULL
);

DELIMITER //
-- The address of a PAX terminal by its serial number (the client reads it from ErrorMessage); ''
-- for a serial not registered.
CREATE PROCEDURE SalesSpec_GetPaxIpBySerial(IN Parameter VARCHAR(50))
BEGIN
  SELECT IFNULL((SELECT t.IPAddress FROM sl_PaxTerminals t WHERE t.SerialNumber = Parameter), '') AS ErrorMessage;
END //
DELIMITER ;

-- A card gateway's properties by name (the tender reads TAActivated and TAKeyId, the TransArmor
-- encryption of its gateway).
CREATE TABLE sl_GatewayProperties (
  GatewayID  INT          NOT NULL,
  Prop_Name  VARCHAR(100) NOT NULL,
  prop_value VARCHAR(200) NULL,
  PRIMARY KEY (GatewayID, Prop_Name)
);

DELIMITER //
-- The register's gateway (sl_CashRegisterGateway, the store's row before the company's): its type
-- name first (the tender reads the first cell as the gateway's name), one row a property.
CREATE PROCEDURE SalesSpec_GetTAGatewayProperties(IN StoreID INT, IN RegisterID VARCHAR(50))
BEGIN
  SELECT g.GatewayTypeName, p.Prop_Name, p.prop_value FROM sl_CashRegisterGateway g
  LEFT JOIN sl_GatewayProperties p ON p.GatewayID = g.GatewayID
  WHERE g.StoreID IN (0, StoreID) AND g.RegisterID = RegisterID ORDER BY g.StoreID DESC;
END //
DELIMITER ;

-- A card charged on the pin pad by the tender (CreditCardTransactionProcessor): its record is
-- opened before the pad is asked (spPreRegisterSale: status and step 1), closed with the pad's
-- status and message, and joined to its receipt when the sale is registered. No card processor
-- stands behind it: the pad's own answer approves or declines.
CREATE TABLE sl_CreditCardTransactionLog (
  ID                INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  TransactionGuidID VARCHAR(50)   NOT NULL,
  ReceiptType       VARCHAR(5),
  StoreID           INT,
  TerminalID        VARCHAR(50),
  PinPadID          INT,
  Amount            DECIMAL(19,4),
  CreditCardNumber  VARCHAR(50),
  CardHolderName    VARCHAR(100),
  CreditCardType    VARCHAR(50),
  StatusID          INT,
  ProcessStepID     INT,
  Gateway_response  TEXT,
  ReceiptID         INT,
  COUNTER           INT,
  CreatedUser       VARCHAR(100),
  CreatedOn         DATETIME      NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- A receipt's card payments as the pin pad answered them (the register looks up a pad's last
-- transaction here to tell whether its sale was stored); a payment the pad took but no sale stored
-- is kept when the cashier reverses it (ReceiptID -1, TransactionType V void or R refund).
CREATE TABLE sl_XChargeTransactions (
  ID                    INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ReceiptID             INT           NOT NULL,
  Counter               INT           NOT NULL,
  ResponseTransactionID VARCHAR(50),
  AuthorizationCode     VARCHAR(50),
  Amount                DECIMAL(19,4),
  TransactionType       VARCHAR(5),
  Gateway_response      TEXT,
  Successful            TINYINT(1),
  Clerk                 VARCHAR(100)
);

DELIMITER //
-- The reversal of a payment the pad took for no stored sale (VoidOrRefundPaxTransaction).
CREATE PROCEDURE spInsertSlXChargeTransactions(IN ReceiptID INT, IN TransactionType VARCHAR(5), IN Amount DECIMAL(19,4), IN Gateway_response TEXT,
  IN Successful TINYINT, IN AuthorizationCode VARCHAR(50), IN ResponseTransactionID VARCHAR(50), IN Clerk VARCHAR(100))
BEGIN
  INSERT INTO sl_XChargeTransactions (ReceiptID, Counter, ResponseTransactionID, AuthorizationCode, Amount, TransactionType, Gateway_response, Successful, Clerk)
  VALUES (ReceiptID, 0, ResponseTransactionID, AuthorizationCode, Amount, TransactionType, Gateway_response, Successful, Clerk);
END //
DELIMITER ;

DELIMITER //
-- Opens a card transaction's record; answers Result: ErrorCode 0 (an INT, as the client reads it).
CREATE PROCEDURE spPreRegisterSale(IN ReceiptType VARCHAR(5), IN StoreID INT, IN TerminalID VARCHAR(50), IN pSoldItems LONGTEXT,
  IN TransactionGuidID VARCHAR(50), IN PinPadID INT, IN Amount DECIMAL(19,4), IN CreditCardNumber VARCHAR(50),
  IN CardHolderName VARCHAR(100), IN CreditCardType VARCHAR(50), IN CreatedUser VARCHAR(100))
BEGIN
  DECLARE code INT DEFAULT 0;
  INSERT INTO sl_CreditCardTransactionLog (TransactionGuidID, ReceiptType, StoreID, TerminalID, PinPadID, Amount, CreditCardNumber,
    CardHolderName, CreditCardType, StatusID, ProcessStepID, CreatedUser)
  VALUES (TransactionGuidID, ReceiptType, StoreID, TerminalID, PinPadID, Amount, CreditCardNumber, CardHolderName, CreditCardType, 1, 1, CreatedUser);
  SELECT code AS ErrorCode, '' AS ErrorMessage;
END //

-- A card transaction's status, step and the pin pad's message.
CREATE PROCEDURE spCreditCardTransactionLogUpdateStatus(IN TransactionGuidID VARCHAR(50), IN StatusID INT, IN ProcessStepID INT,
  IN Gateway_response TEXT)
BEGIN
  UPDATE sl_CreditCardTransactionLog l SET l.StatusID = StatusID, l.ProcessStepID = ProcessStepID, l.Gateway_response = Gateway_response
  WHERE l.TransactionGuidID = TransactionGuidID;
END //
DELIMITER ;

DELIMITER //
-- The Z report of a drawer's batch (the closing screen's X report; its RETURN_TABLEs in order): the
-- batch's opening and closing, the closing's cash and checks, the receipts' payments by type, the
-- drawer's pickups and drops, the receipts, their totals and counts. The client sends the batch
-- alone: the register is the one whose drawer log last has that batch. Discounts, coupons,
-- denominations and checks by number are none (nothing stores them). TZDiff and DaylightChanges
-- are not needed (the times are the server's).
CREATE PROCEDURE spOLRCashRegisterZ_Report_Enhancement(IN BatchState INT, IN BatchID INT, IN TZDiff DECIMAL(9,2), IN DaylightChanges DECIMAL(9,2))
BEGIN
  DECLARE store INT;
  DECLARE register VARCHAR(50);
  DECLARE cntSale, cntReturn, cntVoids, zero INT DEFAULT 0;
  SELECT l.StoreID, l.RegisterID INTO store, register FROM sl_CashRegisterLog l WHERE l.BatchId = BatchID ORDER BY l.ID DESC LIMIT 1;
  SELECT c.UserName AS ClosedBy, s.Nick AS StoreName, register AS RegisterID, BatchID AS BatchID, o.CreatedOn AS OpenedOn, o.UserName AS OpenedBy,
         o.Notes AS OpenedNote, c.CreatedOn AS ClosedOn, c.Notes AS ClosedNote
  FROM stores s LEFT JOIN sl_CashRegisterLog o ON o.ID = (SELECT MIN(x.ID) FROM sl_CashRegisterLog x WHERE x.StoreID = store AND x.RegisterID = register AND x.BatchId = BatchID AND x.ActionType = 'OPEN')
  LEFT JOIN sl_CashRegisterLog c ON c.ID = (SELECT MAX(x.ID) FROM sl_CashRegisterLog x WHERE x.StoreID = store AND x.RegisterID = register AND x.BatchId = BatchID AND x.ActionType = 'CLOSE')
  WHERE s.ID = store;
  SELECT t.PaymentTypeID, t.FloatValue, zero AS ManualCount, zero AS ChecksManualCount, t.PaymentTypeName, zero AS SystemCount, t.Variance FROM (
    SELECT 1 AS PaymentTypeID, IFNULL(SUM(CASE WHEN l.ActionType = 'CLOSE' THEN l.CashFloat END), 0) AS FloatValue, 'Cash' AS PaymentTypeName,
           CAST(0 AS DECIMAL(19,4)) AS Variance FROM sl_CashRegisterLog l WHERE l.StoreID = store AND l.RegisterID = register AND l.BatchId = BatchID
    UNION ALL
    SELECT 3, IFNULL(SUM(CASE WHEN l.ActionType = 'CLOSE' THEN l.CheckAmount END), 0), 'Check', 0 FROM sl_CashRegisterLog l
    WHERE l.StoreID = store AND l.RegisterID = register AND l.BatchId = BatchID) t;
  SELECT p.PaymentID, MAX(p.PaymentName) AS PaymentName, SUM(p.Amount) AS Amount FROM sl_Receipts r JOIN sl_ReceiptPayments p ON p.ReceiptID = r.ReceiptID
  WHERE r.StoreID = store AND r.TerminalID = register AND r.BatchId = BatchID AND r.Status <> 'VOIDED' GROUP BY p.PaymentID;
  SELECT '' AS Name, CAST(0 AS DECIMAL(19,4)) AS Amount FROM DUAL WHERE FALSE;
  SELECT '' AS Name, CAST(0 AS DECIMAL(19,4)) AS Amount FROM DUAL WHERE FALSE;
  SELECT l.ActionType, l.CashAmount AS Amount, l.CashPickupType, l.UserName FROM sl_CashRegisterLog l
  WHERE l.StoreID = store AND l.RegisterID = register AND l.BatchId = BatchID AND l.ActionType IN ('PICKUP', 'DROP');
  SELECT r.ReceiptID, r.ReceiptType, r.Status, (SELECT SUM(p.Amount) FROM sl_ReceiptPayments p WHERE p.ReceiptID = r.ReceiptID) AS Amount FROM sl_Receipts r
  WHERE r.StoreID = store AND r.TerminalID = register AND r.BatchId = BatchID;
  SELECT CAST(0 AS DECIMAL(19,4)) AS Nominal, zero AS Quantity, CAST(0 AS DECIMAL(19,4)) AS NominalAmount, '' AS ActionType FROM DUAL WHERE FALSE;
  SET cntSale = (SELECT COUNT(*) FROM sl_Receipts r WHERE r.StoreID = store AND r.TerminalID = register AND r.BatchId = BatchID AND r.ReceiptType = 'S' AND r.Status <> 'VOIDED');
  SET cntReturn = (SELECT COUNT(*) FROM sl_Receipts r WHERE r.StoreID = store AND r.TerminalID = register AND r.BatchId = BatchID AND r.ReceiptType = 'R' AND r.Status <> 'VOIDED');
  SET cntVoids = (SELECT COUNT(*) FROM sl_Receipts r WHERE r.StoreID = store AND r.TerminalID = register AND r.BatchId = BatchID AND r.Status = 'VOIDED');
  SELECT IFNULL(SUM(CASE WHEN r.ReceiptType = 'S' THEN i.ExtendedPrice END), 0) AS SaleAmount, IFNULL(SUM(CASE WHEN r.ReceiptType = 'S' THEN i.Tax END), 0) AS SaleTaxAmount,
         CAST(0 AS DECIMAL(19,4)) AS SaleFeeAmount, CAST(0 AS DECIMAL(19,4)) AS SaleCarrierDepositAmount, CAST(0 AS DECIMAL(19,4)) AS SaleBillProductAmount,
         IFNULL(SUM(CASE WHEN r.ReceiptType = 'R' THEN i.ExtendedPrice END), 0) AS ReturnAmount, IFNULL(SUM(CASE WHEN r.ReceiptType = 'R' THEN i.Tax END), 0) AS ReturnTaxAmount,
         CAST(0 AS DECIMAL(19,4)) AS ReturnFeeAmount, CAST(0 AS DECIMAL(19,4)) AS ReturnCarrierDepositAmount, CAST(0 AS DECIMAL(19,4)) AS ReturnBillProductAmount,
         cntSale AS CntTranSale, cntReturn AS CntTranReturn, cntVoids AS CntTranVoids, zero AS CntTranESNHistory, zero AS CntTranTradeIN, zero AS CntTranActivations,
         zero AS CntTranBillPayments
  FROM sl_Receipts r JOIN sl_ReceiptItems i ON i.ReceiptID = r.ReceiptID
  WHERE r.StoreID = store AND r.TerminalID = register AND r.BatchId = BatchID AND r.Status <> 'VOIDED';
  SELECT '' AS CheckNumber, CAST(0 AS DECIMAL(19,4)) AS Amount FROM DUAL WHERE FALSE;
END //
DELIMITER ;

-- Part of the WAS server stand-in (stubs/WasServer): what the register asks for along a sale
-- (J19-J26, J28) beside 20_sales.sql's registers and sales. Columns come from the client's
-- readers (012's FinancingProgram; 126's bill payment entities). No rows.

-- ---- Financing (J26) ---------------------------------------------------------------------------

-- The financing programs of the stores (FinancingManager, one row a program; a NULL LocationID is
-- every store's). FinancingProgram reads each column as the type given here; ParameterValue (the
-- comma list of ids a program of criteria 2 is for) is split unchecked, so it is empty, not NULL.
CREATE TABLE sl_FinancingPrograms (
  ProgramID                                INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  LocationID                               INT           NULL,
  ProgramName                              VARCHAR(100)  NOT NULL,
  quavonixID                               VARCHAR(100)  NULL,
  IsActive                                 TINYINT(1)    NOT NULL DEFAULT 1,
  FinancingCriteriaID                      INT           NOT NULL DEFAULT 0,
  FinancingInitialInstallment              INT           NOT NULL DEFAULT 0,
  FinancingSuggestedProduct                VARCHAR(100)  NULL,
  FinancingInitialInstallmentValue         INT           NOT NULL DEFAULT 0,
  FinancingCalculatedInstallment           INT           NOT NULL DEFAULT 0,
  ParameterName                            VARCHAR(50)   NULL,
  ParameterValue                           VARCHAR(200)  NOT NULL DEFAULT '',
  CalculateAsProfit                        TINYINT(1)    NOT NULL DEFAULT 0,
  TaxCollector                             VARCHAR(50)   NULL,
  CustomPaymentType                        INT           NOT NULL DEFAULT 0,
  ServiceProduct                           VARCHAR(100)  NULL,
  Carrier                                  INT           NOT NULL DEFAULT -1,
  DoNotUpdateDeviceDescr                   TINYINT(1)    NOT NULL DEFAULT 0,
  FinancingPOSUnitPrice                    VARCHAR(20)   NULL,
  FinancingReceiptDesclaminer_CaptionText  VARCHAR(500)  NULL,
  FinancingReceiptDesclaminer_WhereUsing   VARCHAR(100)  NULL,
  IsCompensated                            TINYINT(1)    NOT NULL DEFAULT 0
);

DELIMITER //
-- The programs of the register's store (FinancingManager's one table, FinancingPrograms).
CREATE PROCEDURE spFinancingConfiguration_DetailsGetInfo(IN LocationID INT)
BEGIN
  SELECT f.* FROM sl_FinancingPrograms f WHERE f.LocationID IS NULL OR f.LocationID = LocationID ORDER BY f.ProgramID;
END //
DELIMITER ;

-- ---- Returns (J19) -----------------------------------------------------------------------------

DELIMITER //
-- The stored sales as the receipt chooser (ReceiptID only; result_table: ID, ExternalPOSReceiptID)
-- and the sales log's search (its criteria, NULL when unused; columns as 129's typed table) read
-- them. A register's own sale (no outside POS) has its receipt number as its ExternalPOSReceiptID,
-- the log's transaction ID (as spGetSaleReceipt gives it), which finds it. A sale with a card payment
-- charged on the register's pin pad is a card transaction (its void reverses it on the pad).
CREATE PROCEDURE spSalesReceipts_GetList(IN ReceiptID INT, IN CustomerID INT, IN AmmountFrom DECIMAL(19,4), IN AmmountTo DECIMAL(19,4),
  IN Serial VARCHAR(100), IN CardNumber VARCHAR(50), IN CheckNumber VARCHAR(50), IN ExternalPOSReceiptID BIGINT,
  IN StoresList TEXT, IN DateFrom DATETIME, IN DateTo DATETIME, IN ProductType VARCHAR(10))
BEGIN
  SELECT r.ReceiptID AS ID, CAST(r.ReceiptID AS CHAR) AS ExternalPOSReceiptID, r.StoreID, s.Nick AS StoreName, r.CustomerID,
    TRIM(CONCAT(IFNULL(c.FirstName, ''), ' ', IFNULL(c.LastName, ''))) AS CustomerName, r.ReceiptType, r.TerminalID, r.Notes,
    r.ReferenceNumber, r.Status, IF(r.Status = 'VOIDED', 'Y', 'N') AS Voided, r.Status <> 'VOIDED' AS IsVoidAllowed,
    r.UserName AS CreatedUser, r.CreatedOn AS CreatedTS, t.TotalSale, p.TotalPayment, t.TotalSale - p.TotalPayment AS Balance,
    EXISTS (SELECT 1 FROM sl_XChargeTransactions x WHERE x.ReceiptID = r.ReceiptID) AS IsCardTransaction, 0 AS TransactionChannelID
  FROM sl_Receipts r LEFT JOIN stores s ON s.ID = r.StoreID LEFT JOIN customers c ON c.CustomerID = r.CustomerID
    JOIN (SELECT r2.ReceiptID, IFNULL(SUM(i.ExtendedPrice + i.Tax), 0) AS TotalSale FROM sl_Receipts r2 LEFT JOIN sl_ReceiptItems i ON i.ReceiptID = r2.ReceiptID GROUP BY r2.ReceiptID) t ON t.ReceiptID = r.ReceiptID
    JOIN (SELECT r3.ReceiptID, IFNULL(SUM(y.Amount), 0) AS TotalPayment FROM sl_Receipts r3 LEFT JOIN sl_ReceiptPayments y ON y.ReceiptID = r3.ReceiptID GROUP BY r3.ReceiptID) p ON p.ReceiptID = r.ReceiptID
  WHERE (ReceiptID IS NULL OR r.ReceiptID = ReceiptID) AND (ExternalPOSReceiptID IS NULL OR r.ReceiptID = ExternalPOSReceiptID)
    AND (CustomerID IS NULL OR r.CustomerID = CustomerID) AND (IFNULL(StoresList, '') = '' OR FIND_IN_SET(r.StoreID, REPLACE(StoresList, ' ', '')) > 0)
    AND (DateFrom IS NULL OR r.CreatedOn >= DateFrom) AND (DateTo IS NULL OR r.CreatedOn <= DateTo)
    AND (AmmountFrom IS NULL OR t.TotalSale >= AmmountFrom) AND (AmmountTo IS NULL OR t.TotalSale <= AmmountTo)
    AND (Serial IS NULL OR EXISTS (SELECT 1 FROM sl_ReceiptItems x WHERE x.ReceiptID = r.ReceiptID AND x.Serial = Serial))
    AND (ProductType IS NULL OR EXISTS (SELECT 1 FROM sl_ReceiptItems x WHERE x.ReceiptID = r.ReceiptID AND x.ProductType = ProductType))
    AND (IFNULL(CardNumber, '') = '' OR EXISTS (SELECT 1 FROM sl_ReceiptPayments x WHERE x.ReceiptID = r.ReceiptID AND x.CreditCardNumberMasked LIKE CONCAT('%', CardNumber)))
    AND (CheckNumber IS NULL OR EXISTS (SELECT 1 FROM sl_ReceiptPayments x WHERE x.ReceiptID = r.ReceiptID AND x.Information = CheckNumber))
  ORDER BY r.ReceiptID;
END //
DELIMITER ;

-- A stored sale's lines and payments as the sales log reads them for the selected receipt (its
-- Items and Payments tabs; columns as 129's typed tables vw_SalesReceiptsItems, sl_SaleReceiptPayments).
CREATE VIEW vw_SalesReceiptsItems AS
  SELECT i.ReceiptID AS TransactionID, i.ID, i.ProductID, i.Description, i.Serial, i.Quantity, i.UnitPrice, i.Discount, i.ExtendedPrice,
         IF(i.ExtendedPrice = 0, 0, i.Tax * 100 / i.ExtendedPrice) AS Tax, i.Tax AS TaxValue, IFNULL(i.ProductType, 'PRD') AS ProductType, 0 AS IsFinancing
  FROM sl_ReceiptItems i;

DELIMITER //
CREATE PROCEDURE spGetPaymentsByTransactionID(IN TransactionID BIGINT)
BEGIN
  SELECT p.ID, p.ReceiptID AS TransactionID, p.PaymentID AS PaymentType, p.Amount, p.PaymentName AS PaymentTypeMedia, p.Information AS Notes,
         r.CreatedOn AS CreatedTS, r.UserName AS CreatedUser
  FROM sl_ReceiptPayments p JOIN sl_Receipts r ON r.ReceiptID = p.ReceiptID WHERE p.ReceiptID = TransactionID ORDER BY p.ID;
END //
DELIMITER ;

DELIMITER //
-- The card payments of a return's original receipt, which its refund tender may refund to (077
-- CashRegisterTender.GetReturnAmounts; OriginalReceiptID the receipt the returned lines were sold
-- on): CreditCardPayments a row for each card it was paid with (12 credit, 13 debit), its masked
-- number and Saldo, what the card paid less what the receipt's returns not voided already refunded
-- to it (14, 15); a card with nothing left is none. OnlyCardPayment 1 when cards alone paid the receipt.
CREATE PROCEDURE spGetPayForCard(IN OriginalReceiptID INT)
BEGIN
  SELECT p.CreditCardNumberMasked AS CardNumber,
         SUM(p.Amount) - IFNULL((SELECT SUM(ABS(x.Amount)) FROM sl_ReceiptPayments x JOIN sl_Receipts r ON r.ReceiptID = x.ReceiptID
           WHERE x.PaymentID IN (14, 15) AND x.CreditCardNumberMasked <=> p.CreditCardNumberMasked AND r.Status <> 'VOIDED'
             AND EXISTS (SELECT 1 FROM sl_ReceiptItems i WHERE i.ReceiptID = r.ReceiptID AND i.TransactionID = OriginalReceiptID)), 0) AS Saldo
  FROM sl_ReceiptPayments p WHERE p.ReceiptID = OriginalReceiptID AND p.PaymentID IN (12, 13) AND p.Amount <> 0
  GROUP BY p.CreditCardNumberMasked HAVING Saldo > 0 ORDER BY MIN(p.ID);
  SELECT IF(COUNT(*) > 0 AND SUM(p.PaymentID NOT IN (12, 13)) = 0, 1, 0) AS OnlyCardPayment
  FROM sl_ReceiptPayments p WHERE p.ReceiptID = OriginalReceiptID AND p.Amount <> 0;
END //
DELIMITER ;

-- ---- Coupons at the register (J21, J22, J25) ---------------------------------------------------

-- A coupon's serials (a serial coupon is applied with one): StoreID NULL is every store's; no part
-- makes them (rows_salesflow.sql does).
CREATE TABLE coup_CouponSerials (
  ID        INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CouponID  INT           NOT NULL,
  StoreID   INT           NULL,
  Serial    VARCHAR(100)  NOT NULL UNIQUE,
  MaxUse    INT           NOT NULL DEFAULT 1,
  UsedCount INT           NOT NULL DEFAULT 0
);

-- The competitors a price-match coupon names (058's competitor list, ICompetitorService; the
-- register's competitor choice, spCompetitorList_*).
CREATE TABLE coup_Competitors (
  ID           INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name         VARCHAR(100)  NOT NULL UNIQUE,
  IsActive     TINYINT(1)    NOT NULL DEFAULT 1,
  CreatedTS    DATETIME      NOT NULL DEFAULT CURRENT_TIMESTAMP,
  CreatedUser  VARCHAR(100)  NULL,
  ModifiedTS   DATETIME      NULL,
  ModifiedUser VARCHAR(100)  NULL
);

DELIMITER //
CREATE PROCEDURE spCompetitorList_GetInfo(IN IsActive INT)
BEGIN
  SELECT c.ID, c.Name FROM coup_Competitors c WHERE IsActive IS NULL OR c.IsActive = IsActive ORDER BY c.Name;
END //

-- A competitor the cashier typed in (its ID answered; a name already listed answers its ID).
CREATE PROCEDURE spCompetitorList_Insert(IN Name VARCHAR(100), IN IsActive INT, IN CreatedTS VARCHAR(30), IN CreatedUser VARCHAR(100), OUT ID INT)
BEGIN
  INSERT INTO coup_Competitors (Name, IsActive, CreatedTS, CreatedUser)
  VALUES (Name, IFNULL(IsActive, 1), IFNULL(STR_TO_DATE(CreatedTS, '%Y-%m-%dT%H:%i:%s'), NOW()), CreatedUser)
  ON DUPLICATE KEY UPDATE IsActive = 1;
  SET ID = (SELECT c.ID FROM coup_Competitors c WHERE c.Name = Name);
END //
DELIMITER ;

-- A manager's approval of postponed coupons (IManagerOverride): the register's request to the
-- manager by its channel, and the decision (NULL while none is made; 1 approved, 0 declined) with
-- the coupons the manager removed (their register ids, with commas). No part makes the decision.
CREATE TABLE mo_ApprovalRequests (
  Channel        VARCHAR(50)   NOT NULL PRIMARY KEY,
  ManagerId      INT           NOT NULL,
  Employee       VARCHAR(200)  NULL,
  StoreName      VARCHAR(100)  NULL,
  Comment        TEXT          NULL,
  Request        LONGTEXT      NOT NULL,
  Decision       TINYINT       NULL,
  Comments       TEXT          NULL,
  CouponsRemoved TEXT          NULL,
  CreatedOn      DATETIME      NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- ---- Bill payment (J28) ------------------------------------------------------------------------

-- The bill payment network's stand-in (Areas/Sales/BillPayment.cs): its billers, the customers' ids
-- on it, their bills (an account at a biller) with the payments made, and the requests it was sent.
-- Columns come from 126's BillPayment entities and IEvbeLixService.AddBiller's arguments.
CREATE TABLE bp_Billers (
  ID            INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name          VARCHAR(100)  NOT NULL,
  Type          INT           NOT NULL DEFAULT 1,
  Industry      VARCHAR(50)   NULL,
  Address1      VARCHAR(100)  NULL,
  Address2      VARCHAR(100)  NULL,
  City          VARCHAR(50)   NULL,
  State         VARCHAR(20)   NULL,
  Zip           VARCHAR(10)   NULL,
  PrimaryPhone  VARCHAR(20)   NULL,
  EmailAddress  VARCHAR(100)  NULL
);
CREATE TABLE bp_Customers (
  CustomerID         INT  NOT NULL PRIMARY KEY,
  EvbeLixCustomerID  INT  NOT NULL
);
CREATE TABLE bp_Bills (
  ID             INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CustomerID     INT           NOT NULL,
  BillerID       INT           NOT NULL,
  AccountNumber  VARCHAR(50)   NULL,
  NameOnBill     VARCHAR(100)  NULL,
  FriendlyName   VARCHAR(100)  NULL
);
CREATE TABLE bp_Payments (
  ID          INT            NOT NULL AUTO_INCREMENT PRIMARY KEY,
  BillID      INT            NOT NULL,
  CustomerID  INT            NOT NULL,
  Amount      DECIMAL(19,4)  NOT NULL,
  DueDate     DATETIME       NOT NULL,
  Status      VARCHAR(30)    NULL
);
CREATE TABLE bp_Requests (
  ID         INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  SessionID  CHAR(36)      NOT NULL,
  Operation  VARCHAR(50)   NOT NULL,
  Arguments  VARCHAR(500)  NULL,
  Created    DATETIME      NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DELIMITER //
-- The bill payments a tendered sale carries to the network (077 MakePayment's product instructions,
-- joined with '|': "BillPayment^network customer^bill^amount^due date^biller^friendly name^account^
-- name on bill"), each paid on its bill; bill 0, a new account, is opened for the customer first.
CREATE PROCEDURE bp_PayBills(IN instructions LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE item TEXT;
  DECLARE bill INT;
  WHILE i <= 1 + LENGTH(IFNULL(instructions, '')) - LENGTH(REPLACE(IFNULL(instructions, ''), '|', '')) DO
    SET item = SUBSTRING_INDEX(SUBSTRING_INDEX(instructions, '|', i), '|', -1);
    IF SUBSTRING_INDEX(item, '^', 1) = 'BillPayment' THEN
      SET bill = ac_Field(item, 2);
      IF bill = 0 THEN
        INSERT INTO bp_Bills (CustomerID, BillerID, FriendlyName, AccountNumber, NameOnBill)
        SELECT c.CustomerID, ac_Field(item, 5), ac_Field(item, 6), ac_Field(item, 7), ac_Field(item, 8) FROM bp_Customers c WHERE c.EvbeLixCustomerID = ac_Field(item, 1);
        SET bill = IF(ROW_COUNT() > 0, LAST_INSERT_ID(), NULL);
      END IF;
      INSERT INTO bp_Payments (BillID, CustomerID, Amount, DueDate, Status)
      SELECT b.ID, b.CustomerID, ac_Field(item, 3), STR_TO_DATE(SUBSTRING_INDEX(ac_Field(item, 4), ' ', 1), '%m/%d/%Y'), 'Paid' FROM bp_Bills b WHERE b.ID = bill;
    END IF;
    SET i = i + 1;
  END WHILE;
END //
DELIMITER ;

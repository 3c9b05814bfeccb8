-- Part of the WAS server stand-in (stubs/WasServer): what the register asks for along a sale
-- (issue 20, J19-J26) beside 20_sales.sql's registers and sales. Columns come from the client's
-- readers (012's FinancingProgram). No rows.

-- ---- Financing (J26) ---------------------------------------------------------------------------

-- The financing programs of the stores (FinancingManager, one row a program; a NULL LocationID is
-- every store's). FinancingProgram reads each column as the type given here.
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
  ParameterValue                           VARCHAR(200)  NULL,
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
-- them. The register's own sales were processed by no outside POS (ExternalPOSReceiptID NULL);
-- the log's transaction ID finds such a sale by its receipt number.
CREATE PROCEDURE spSalesReceipts_GetList(IN ReceiptID INT, IN CustomerID INT, IN AmmountFrom DECIMAL(19,4), IN AmmountTo DECIMAL(19,4),
  IN Serial VARCHAR(100), IN CardNumber VARCHAR(50), IN CheckNumber VARCHAR(50), IN ExternalPOSReceiptID BIGINT,
  IN StoresList TEXT, IN DateFrom DATETIME, IN DateTo DATETIME, IN ProductType VARCHAR(10))
BEGIN
  SELECT r.ReceiptID AS ID, CAST(NULL AS CHAR) AS ExternalPOSReceiptID, r.StoreID, s.Nick AS StoreName, r.CustomerID,
    TRIM(CONCAT(IFNULL(c.FirstName, ''), ' ', IFNULL(c.LastName, ''))) AS CustomerName, r.ReceiptType, r.TerminalID, r.Notes,
    r.ReferenceNumber, r.Status, IF(r.Status = 'VOIDED', 'Y', 'N') AS Voided, r.Status <> 'VOIDED' AS IsVoidAllowed,
    r.UserName AS CreatedUser, r.CreatedOn AS CreatedTS, t.TotalSale, p.TotalPayment, t.TotalSale - p.TotalPayment AS Balance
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

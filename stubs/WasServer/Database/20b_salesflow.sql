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
-- A stored sale as the receipt chooser reads it (result_table: ID, ExternalPOSReceiptID; the
-- register's own sales were processed by no outside POS, so the latter is NULL).
CREATE PROCEDURE spSalesReceipts_GetList(IN ReceiptID INT)
BEGIN
  SELECT r.ReceiptID AS ID, CAST(NULL AS CHAR) AS ExternalPOSReceiptID, r.StoreID, r.CustomerID, r.CreatedOn
  FROM sl_Receipts r WHERE r.ReceiptID = ReceiptID;
END //
DELIMITER ;

-- Part of the WAS server stand-in (stubs/WasServer): the register's services beside the sale:
-- the ePins it sells and their transactions (077 BuyWirelessPin, TransactionHistoryScreen;
-- Areas/SalesServices/EPins.cs) and the closed registers' batches (077 ClosedCashRegistersScreen). The
-- products, registers and drawer log are the register's (20_sales.sql).
-- Columns come from the client's call sites. No rows: the company's data is data.

-- The ePin products a carrier sells (ps_Products rows of system category 3, or 12 for a top-up):
-- the carrier's name and the card's face value ("Accounts.EPinList").
CREATE TABLE es_ePinProducts (
  ProductID  INT           NOT NULL PRIMARY KEY,
  CarrierID  INT           NOT NULL,
  Carrier    VARCHAR(100)  NOT NULL,
  FaceValue  DECIMAL(19,4) NOT NULL DEFAULT 0
);

-- The PINs sold (the provider's answer to each request): ErrorCode 0 for a PIN issued.
CREATE TABLE es_WirelessPrePaidTransactions (
  ID                 INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  TransactionID      VARCHAR(50)   NULL,
  ProductID          INT           NULL,
  ErrorCode          INT           NOT NULL DEFAULT 0,
  ErrorDescription   VARCHAR(200)  NULL,
  ProductDescription VARCHAR(200)  NULL,
  ProductFaceValue   DECIMAL(19,4) NULL,
  pin                VARCHAR(50)   NULL,
  CarrierID          INT           NULL,
  Carrier            VARCHAR(100)  NULL,
  serial             VARCHAR(50)   NULL,
  StoreID            INT           NOT NULL,
  CreatedUser        VARCHAR(50)   NULL,
  CreatedTS          DATETIME      NOT NULL DEFAULT UTC_TIMESTAMP(),
  Notes              VARCHAR(500)  NULL
);

-- The history screen's view: CreatedTS is UTC, shown local from CreatedTSUTC; the SKU its export
-- writes is the product's, as the ePin list gives it.
CREATE VIEW vw_es_WirelessPrePaidTransactions AS
  SELECT ID, TransactionID, ErrorCode, ErrorDescription, CAST(ProductID AS CHAR) AS SKU, ProductDescription, ProductFaceValue, pin, CarrierID, Carrier,
         serial, StoreID, CreatedUser, CreatedTS, CreatedTS AS CreatedTSUTC, Notes
  FROM es_WirelessPrePaidTransactions;

DELIMITER //

-- ---- Closed registers (077 ClosedCashRegistersScreen) ------------------------------------------

-- The registers (sl_RegisterList, 20_sales.sql), with "<All available>" (ID 0) first when asked.
CREATE PROCEDURE spRegisterList_GetInfo(IN IsIncludeAllRecord TINYINT, IN IsSytem TINYINT)
BEGIN
  SELECT 0 AS ID, 0 AS StoreID, '<All available>' AS CashRegister, NULL AS PosName FROM DUAL WHERE IFNULL(IsIncludeAllRecord, 0) = 1
  UNION ALL
  SELECT ID, StoreID, CashRegister, PosName FROM (SELECT ID, StoreID, CashRegister, PosName FROM sl_RegisterList ORDER BY StoreID, CashRegister) r;
END //

-- The batches closed between the dates in the listed stores (a CSV of IDs), of one register or all:
-- who opened and closed them, the closing's count (cash and checks) less what the drawer should have held, and its last edit.
CREATE PROCEDURE spsl_getClosedBatchList(IN RegisterId VARCHAR(50), IN StoreID TEXT, IN DateFrom DATETIME, IN DateTill DATETIME)
BEGIN
  SELECT c.StoreID, c.BatchId AS BatchID, c.RegisterID AS CashRegister, o.UserName AS Openedby, o.CreatedOn AS Openeddate,
         c.UserName AS Closingby, c.CreatedOn AS Closeddate,
         c.CashAmount + c.CheckAmount - (SELECT IFNULL(SUM(l.CashAmount + l.CheckAmount), 0) FROM sl_CashRegisterLog l
                         WHERE l.StoreID = c.StoreID AND l.RegisterID = c.RegisterID AND l.BatchId = c.BatchId AND l.ActionType <> 'CLOSE') AS TotalVariance,
         c.ModifiedBy AS Modifiedby, c.ModifiedOn AS Modifieddate
  FROM sl_CashRegisterLog c
  LEFT JOIN sl_CashRegisterLog o ON o.StoreID = c.StoreID AND o.RegisterID = c.RegisterID AND o.BatchId = c.BatchId AND o.ActionType = 'OPEN'
  WHERE c.ActionType = 'CLOSE' AND FIND_IN_SET(c.StoreID, REPLACE(StoreID, ' ', '')) > 0
    AND (RegisterId IS NULL OR c.RegisterID = RegisterId) AND c.CreatedOn BETWEEN DateFrom AND DateTill
  ORDER BY c.StoreID, c.BatchId;
END //

DELIMITER ;

-- An outside service's properties set for one store (LocationID), over the company's
-- (ww_ExternalServiceProperties): the carriers' "LoadExternalServiceProperties".
CREATE TABLE ww_ExternalServiceStoreProperties (
  ServiceCode   VARCHAR(100) NOT NULL,
  LocationID    INT          NOT NULL,
  PropertyName  VARCHAR(100) NOT NULL,
  PropertyValue TEXT         NULL,
  PRIMARY KEY (ServiceCode, LocationID, PropertyName)
);

-- The store system's notifications (IRabbitMqService), recorded: no broker stands behind the host.
CREATE TABLE rabbit_Notifications (
  ID                 INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ExchangeSettingKey VARCHAR(100) NULL,
  RoutingKey         VARCHAR(300) NULL,
  Message            TEXT         NULL,
  CreatedTS          DATETIME     NOT NULL DEFAULT UTC_TIMESTAMP()
);

-- The TIO network's services (J35; ID as the configuration's TIO.TIOService_NN), the product each adds.
CREATE TABLE tio_Services (
  ID              INT          NOT NULL PRIMARY KEY,
  Name            VARCHAR(100) NOT NULL,
  SystemProductID INT          NULL,
  InfoMask        VARCHAR(50)  NULL
);

-- The accounts the inquiries are answered from (no TIO network stands behind the host).
CREATE TABLE tio_Accounts (
  ServiceID            INT           NOT NULL,
  MobilePhoneNumber    VARCHAR(20)   NOT NULL,
  AccountNumber        VARCHAR(50)   NULL,
  FirstName            VARCHAR(50)   NULL,
  LastName             VARCHAR(50)   NULL,
  ResponseCode         VARCHAR(20)   NULL,
  ResponseDescription  VARCHAR(200)  NULL,
  BillDueDate          VARCHAR(20)   NULL,
  CurrentAmountDue     DECIMAL(19,4) NULL,
  PastAmountDue        DECIMAL(19,4) NULL,
  TotalAmountDue       DECIMAL(19,4) NULL,
  TransactionFeeAmount DECIMAL(19,4) NULL,
  CustomerPromptAmount DECIMAL(19,4) NULL,
  MinTIOPayment        DECIMAL(19,4) NULL,
  PRIMARY KEY (ServiceID, MobilePhoneNumber)
);

-- The inquiries made.
CREATE TABLE tio_Inquiries (
  ID                INT         NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ServiceID         INT         NULL,
  MobilePhoneNumber VARCHAR(20) NULL,
  StoreID           INT         NULL,
  CreatedTS         DATETIME    NOT NULL DEFAULT UTC_TIMESTAMP()
);

-- The outside services' calls the client makes through the host (J39, ExternalServiceCalls.cs), as
-- asked: no carrier's service stands behind them.
CREATE TABLE ext_ServiceCalls (
  ID          INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ServiceCode VARCHAR(50)  NULL,
  CommandName VARCHAR(100) NULL,
  Params      TEXT         NULL,
  LocationID  INT          NULL,
  UserName    VARCHAR(100) NULL,
  CreatedTS   DATETIME     NOT NULL DEFAULT UTC_TIMESTAMP()
);

-- The trade-in (J36, TradeIn.cs): what a traded-in product is worth in each grade (wc_GradeCode).
CREATE TABLE tr_TradeInValues (
  ProductID   INT            NOT NULL,
  GradeCodeID INT            NOT NULL,
  Value       DECIMAL(19, 4) NOT NULL,
  PRIMARY KEY (ProductID, GradeCodeID)
);


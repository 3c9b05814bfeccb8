-- Part of the WAS server stand-in (stubs/WasServer): the commissions' tables (Areas/Commissions).

-- ---- Carrier commission reconciliation (ICommissionReconciliationManagerService) -------------
-- A template as the client sent it (Body: the Template serialized), its carrier and default mark;
-- Layout: 077's sheet layout of it (Areas/Commissions/ReconciliationTemplates.cs), as sent.
CREATE TABLE CommissionTemplates (
  ID           INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name         VARCHAR(200) NOT NULL,
  CarrierID    INT          NOT NULL DEFAULT -1,
  IsDefault    TINYINT(1)   NOT NULL DEFAULT 0,
  Body         LONGTEXT     NOT NULL,
  Layout       LONGTEXT     NULL,
  CreatedTS    DATETIME     NOT NULL DEFAULT CURRENT_TIMESTAMP,
  CreatedUser  VARCHAR(100) NOT NULL DEFAULT '',
  ModifiedTS   DATETIME     NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifiedUser VARCHAR(100) NOT NULL DEFAULT ''
);

CREATE TABLE CommissionPaymentStates (
  ID   INT          NOT NULL PRIMARY KEY,
  Name VARCHAR(100) NOT NULL
);

-- The fields a new template offers (the editor's lists; its checks name actions 2 and 3 and the
-- maps 7, 9 and 13): the carrier file's actions, the fields mapped to its columns, and the
-- predefined criteria (a formula: its text and the IDs of the maps it links).
CREATE TABLE CommissionTemplateFields (
  List      VARCHAR(20)  NOT NULL,
  ID        INT          NOT NULL,
  Name      VARCHAR(200) NOT NULL,
  FieldList VARCHAR(100) NOT NULL DEFAULT '',
  PRIMARY KEY (List, ID)
);
INSERT INTO CommissionTemplateFields (List, ID, Name, FieldList) VALUES
  ('Action', 1, 'Activation', ''), ('Action', 2, 'Deactivation', ''), ('Action', 3, 'Reactivation', ''),
  ('Map', 1, 'MobileNumber', ''), ('Map', 2, 'CustomerName', ''), ('Map', 3, 'ESN', ''), ('Map', 4, 'SIM', ''),
  ('Map', 5, 'AccountNumber', ''), ('Map', 6, 'DealerCode', ''), ('Map', 7, 'PlanCode', ''), ('Map', 8, 'PlanName', ''),
  ('Map', 9, 'CancelDate', ''), ('Map', 10, 'ServiceDate', ''), ('Map', 11, 'ContractTerm', ''), ('Map', 12, 'EmployeeName', ''),
  ('Map', 13, 'ReactivationDate', ''),
  ('Formula', 1, 'MobileNumber', '1'), ('Formula', 2, 'MobileNumber and PlanCode', '1,7'), ('Formula', 3, 'ESN', '3');

-- The reconciliation runs, matches and posts asked for (none is carried out).
CREATE TABLE CommissionReconciliationRequests (
  ID                  INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Operation           VARCHAR(50)  NOT NULL,
  ProcessID           INT          NOT NULL DEFAULT 0,
  CarrierCommissionID INT          NOT NULL DEFAULT 0,
  DealerCommissionID  INT          NOT NULL DEFAULT 0,
  UserName            VARCHAR(100) NULL,
  RequestedTS         DATETIME     NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- ---- Activation commissions (the activation commission manager, 077 CommissionsManager) --------
-- Each activation line's expected commission and what the carrier paid of it.
CREATE TABLE acActivationCommissions (
  ID                 INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  StoreID            INT           NOT NULL,
  CarrierID          INT           NULL,
  ActivationDate     DATETIME      NOT NULL,
  PhoneNumber        VARCHAR(30)   NULL,
  CustomerName       VARCHAR(200)  NULL,
  ServicePlanName    VARCHAR(200)  NULL,
  CommissionAmount   DECIMAL(12,2) NOT NULL DEFAULT 0,
  CommissionPayments DECIMAL(12,2) NOT NULL DEFAULT 0,
  CommissionReceived INT           NOT NULL DEFAULT 0
);

-- The activation commissions between the dates in the stores the user may enter (one store when
-- pStoreID is given); lines without a commission only with pShowZero.
DELIMITER //
CREATE PROCEDURE spacActivationCommissions(IN pDateFrom DATETIME, IN pDateTo DATETIME, IN UserName VARCHAR(100),
  IN Signature VARCHAR(50), IN pStoreID INT, IN pShowZero INT)
BEGIN
  SELECT a.ID AS lineNumber, s.Nick AS StoreName, c.Name AS CarrierName, a.ActivationDate, a.PhoneNumber, a.CustomerName,
         a.ServicePlanName, a.CommissionAmount, a.CommissionPayments, a.CommissionReceived
  FROM acActivationCommissions a
  JOIN stores s ON s.ID = a.StoreID
  LEFT JOIN Carriers c ON c.ID = a.CarrierID
  WHERE a.ActivationDate BETWEEN pDateFrom AND pDateTo
    AND (pStoreID IS NULL OR a.StoreID = pStoreID)
    AND a.StoreID IN (SELECT storeId FROM SYS_StorePermissions p WHERE p.username = UserName)
    AND (IFNULL(pShowZero, 0) = 1 OR a.CommissionAmount <> 0)
  ORDER BY a.ActivationDate, a.ID;
END //
DELIMITER ;

-- ---- Sub-dealer commission profiles (IProfileLoaderService) ------------------------------------
CREATE TABLE CommissionProfiles (
  Id              INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Code            VARCHAR(50)  NOT NULL,
  ProfileName     VARCHAR(200) NOT NULL,
  ProfileType     INT          NOT NULL DEFAULT 0,
  Active          INT          NOT NULL DEFAULT 1,
  CreatedTS       DATETIME     NOT NULL DEFAULT CURRENT_TIMESTAMP,
  CreatedUser     VARCHAR(100) NULL,
  ParentProfileID INT          NOT NULL DEFAULT -1
);

-- A profile's commission amounts as its editor saved them: a plan (CommissionItemID 1) or plan
-- option (5) in a market, term and contract type, for one of the carrier's commission types.
CREATE TABLE CommissionProfileValues (
  ProfileID        INT           NOT NULL,
  CommissionItemID INT           NOT NULL,
  ItemID           INT           NOT NULL,
  MarketID         CHAR(36)      NOT NULL,
  TermID           INT           NOT NULL,
  ContractTypeID   INT           NOT NULL,
  CommissionTypeID INT           NOT NULL,
  Value            DECIMAL(12,2) NOT NULL,
  PRIMARY KEY (ProfileID, CommissionItemID, ItemID, MarketID, TermID, ContractTypeID, CommissionTypeID)
);

-- A profile's Commission Express updates as requested (051 CommissionExpressUpdaterToolForm): the
-- filters' ID lists as sent; Mode 0 set, 1 add, 2 subtract.
CREATE TABLE CommissionProfileExpressUpdates (
  ID                           INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  SubDealerCommissionProfileID INT          NOT NULL,
  CarrierID                    INT          NOT NULL,
  CommissionItemID             INT          NOT NULL,
  Mode                         INT          NOT NULL,
  MarketIDList                 TEXT         NULL,
  ServicePlanGroupIdList       TEXT         NULL,
  ServiceItemIdList            TEXT         NULL,
  ContractTermIDList           TEXT         NULL,
  ContractTypeIdList           TEXT         NULL,
  MonthlyFeeFrom               DOUBLE       NULL,
  MonthlyFeeTo                 DOUBLE       NULL,
  CommissionTypeId             INT          NOT NULL,
  CommissionValue              DOUBLE       NOT NULL,
  UserName                     VARCHAR(100) NULL,
  RequestedTS                  DATETIME     NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- ---- Dealer-claimed transactions (ITransactionLoaderService) -----------------------------------
-- A user's loads (Status: the client's ProcessStatus) and each load's rows as they came.
CREATE TABLE DealerClaimedProcesses (
  ProcessId    INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UserName     VARCHAR(100) NOT NULL,
  UserId       INT          NOT NULL DEFAULT 0,
  Status       INT          NOT NULL,
  FileName     VARCHAR(500) NOT NULL DEFAULT '',
  CarrierId    INT          NOT NULL DEFAULT 0,
  StoreId      INT          NOT NULL DEFAULT 0,
  IsActivation TINYINT(1)   NOT NULL DEFAULT 1,
  Comments     VARCHAR(500) NOT NULL DEFAULT '',
  StartTS      DATETIME     NOT NULL,
  EndTS        DATETIME     NULL
);

CREATE TABLE DealerClaimedTransactions (
  ID        INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ProcessId INT          NOT NULL,
  RowNumber INT          NOT NULL,
  Col1 VARCHAR(200) NULL, Col2 VARCHAR(200) NULL, Col3 VARCHAR(200) NULL, Col4 VARCHAR(200) NULL, Col5 VARCHAR(200) NULL,
  Col6 VARCHAR(200) NULL, Col7 VARCHAR(200) NULL, Col8 VARCHAR(200) NULL, Col9 VARCHAR(200) NULL, Col10 VARCHAR(200) NULL
);

-- ---- The commission pricing matrix of service plans (ICommissionTool) --------------------------
-- A plan's commission by contract term, contract type, market and the carrier's commission type,
-- and the product type entered for the same plan, term, type and market.
CREATE TABLE CommissionPlanValues (
  ServicePlanID    INT           NOT NULL,
  TermID           INT           NOT NULL,
  ContractTypeID   INT           NOT NULL,
  MarketID         CHAR(36)      NOT NULL,
  CommissionTypeID INT           NOT NULL,
  Value            DECIMAL(12,2) NOT NULL,
  PRIMARY KEY (ServicePlanID, TermID, ContractTypeID, MarketID, CommissionTypeID)
);

CREATE TABLE CommissionPlanProductTypes (
  ServicePlanID  INT          NOT NULL,
  TermID         INT          NOT NULL,
  ContractTypeID INT          NOT NULL,
  MarketID       CHAR(36)     NOT NULL,
  ProductType    VARCHAR(50)  NULL,
  PRIMARY KEY (ServicePlanID, TermID, ContractTypeID, MarketID)
);

-- The same for the carrier's plan options (ServicePlanID: the option's ID).
CREATE TABLE CommissionPlanOptionValues LIKE CommissionPlanValues;
CREATE TABLE CommissionPlanOptionProductTypes LIKE CommissionPlanProductTypes;

-- An equipment rebate: a plan's, for a product in a store, market, contract term and type.
CREATE TABLE CommissionEquipmentRebates (
  RebateID        CHAR(36)      NOT NULL PRIMARY KEY,
  ServicePlanID   INT           NOT NULL,
  ProductID       INT           NOT NULL,
  StoreID         INT           NOT NULL,
  MarketID        CHAR(36)      NOT NULL,
  TermID          INT           NOT NULL,
  ContractTypeID  INT           NOT NULL,
  EquipmentRebate DECIMAL(12,2) NULL,
  RebateStart     DATETIME      NULL,
  RebateEnd       DATETIME      NULL
);

-- ---- The sub-dealer commissions' payments (IComissionReconciliationService, 051 DisputeManagerScreen) --
-- A commission history entry as the payment manager lists it (PaymentStatusID 0 open, 1 closed;
-- PaymentStateID one of CommissionPaymentStates), and each payment change made to it.
CREATE TABLE CommissionDisputes (
  ActivationCommissionHistoryID INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ActivationDetailsID           INT           NOT NULL DEFAULT 0,
  CarrierID                     INT           NOT NULL,
  StoreID                       INT           NOT NULL,
  ServiceDate                   DATETIME      NOT NULL,
  PhoneNumber                   VARCHAR(30)   NULL,
  CustomerName                  VARCHAR(200)  NULL,
  PlanName                      VARCHAR(200)  NULL,
  DealerCode                    VARCHAR(50)   NULL,
  CommissionItemID              INT           NOT NULL DEFAULT 1,
  CommissionTypeID              INT           NOT NULL DEFAULT 1,
  ExpectedCommissionValue       DOUBLE        NOT NULL DEFAULT 0,
  PaymentCommissionValue        DOUBLE        NOT NULL DEFAULT 0,
  PaymentStatusID               INT           NOT NULL DEFAULT 0,
  PaymentStateID                INT           NULL,
  PaymentStateNote              VARCHAR(500)  NULL
);

CREATE TABLE CommissionDisputeLog (
  ID                            INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ActivationCommissionHistoryID INT           NOT NULL,
  PaymentStatusID               INT           NOT NULL,
  PaymentStateID                INT           NULL,
  Note                          VARCHAR(500)  NULL,
  CreatedUser                   VARCHAR(100)  NULL,
  CreatedTS                     DATETIME      NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- The payment manager's Excel export templates (051 ExportToExcelScreen; Mode 0 single, 1
-- multiple) and each template's columns: the column, its order and header.
CREATE TABLE CommissionExportTemplates (
  ID          INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name        VARCHAR(200) NOT NULL,
  Mode        INT          NOT NULL DEFAULT 0,
  CreatedTS   DATETIME     NOT NULL DEFAULT CURRENT_TIMESTAMP,
  CreatedUser VARCHAR(100) NULL
);

CREATE TABLE CommissionExportTemplateSettings (
  ID            INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  TemplateID    INT          NOT NULL,
  IncludeColumn VARCHAR(200) NULL,
  ColumnOrder   INT          NULL,
  Header        VARCHAR(200) NULL
);

-- A service plan's commission reconciliation codes (the plan editor lists them, 104).
CREATE TABLE CommissionReconciliationCodes (
  ServicePlanID INT          NOT NULL,
  Code          VARCHAR(50)  NOT NULL,
  Description   VARCHAR(200) NULL,
  PRIMARY KEY (ServicePlanID, Code)
);

-- The commission items (072 CommissionItemDictionary: service plans 1, the original plan, upgrades 2,
-- downgrades 3, equipment rebates 4, plan options 5).
CREATE TABLE CommissionItemTypes (
  ID   INT          NOT NULL PRIMARY KEY,
  Name VARCHAR(100) NOT NULL
);
INSERT INTO CommissionItemTypes (ID, Name) VALUES (1, 'Service Plan'), (2, 'Upgrade'), (3, 'Downgrade'), (4, 'Equipment Rebate'), (5, 'Plan Option');

-- The sub-dealer commission pay-out report (034 SubDealerCommissionPayOut, J94): the stored
-- commissions of the commission month in the chosen carriers and stores (",1,2,"; empty: all), by
-- store and carrier, their expected value and what was paid of it in the payment month (the paid
-- value of the commissions whose payment change, CommissionDisputeLog, was made in that month). No
-- commission engine computes a pay-out: the values are the stored ones.
DELIMITER //
CREATE PROCEDURE spOLRSubDealerCommissionPayOut(IN pCarriersIDList VARCHAR(4000), IN pStoresIDList VARCHAR(4000),
  IN pCommMonth INT, IN pCommYear INT, IN pPaymMonth INT, IN pPaymYear INT)
BEGIN
  SELECT d.StoreID, s.Nick AS StoreName, d.CarrierID, c.Name AS CarrierName, COUNT(*) AS Commissions,
         SUM(d.ExpectedCommissionValue) AS ExpectedCommission,
         SUM(IF(EXISTS (SELECT 1 FROM CommissionDisputeLog l WHERE l.ActivationCommissionHistoryID = d.ActivationCommissionHistoryID
                  AND MONTH(l.CreatedTS) = pPaymMonth AND YEAR(l.CreatedTS) = pPaymYear), d.PaymentCommissionValue, 0)) AS PaidCommission
  FROM CommissionDisputes d JOIN stores s ON s.ID = d.StoreID LEFT JOIN Carriers c ON c.ID = d.CarrierID
  WHERE MONTH(d.ServiceDate) = pCommMonth AND YEAR(d.ServiceDate) = pCommYear
    AND (IFNULL(pCarriersIDList, '') = '' OR FIND_IN_SET(d.CarrierID, pCarriersIDList) > 0)
    AND (IFNULL(pStoresIDList, '') = '' OR FIND_IN_SET(d.StoreID, pStoresIDList) > 0)
  GROUP BY d.StoreID, s.Nick, d.CarrierID, c.Name ORDER BY s.Nick, c.Name;
END //
DELIMITER ;

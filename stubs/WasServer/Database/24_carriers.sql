-- Part of the WAS server stand-in (stubs/WasServer): the carriers' tables and procedures
-- (IServicePlanManager of Areas/Carriers, the carriers window, the dealer codes list and the
-- service plan manager of 104/077): carriers with their contract terms, contract types,
-- commission types, dealer codes and markets (with the markets' stores); the system dictionaries
-- of contract terms, contract types and commission types; plan groups, plans, plan option groups
-- and plan options. Columns come from the client's messages (127) and the columns its screens
-- read. No rows: the company's data is data.

-- ---- Carriers and what belongs to them --------------------------------------------------------

CREATE TABLE Carriers (
  ID              INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name            VARCHAR(100) NOT NULL,
  IsActive        TINYINT(1)   NOT NULL DEFAULT 1,
  ReferenceNumber VARCHAR(50)  NULL,
  ServerName      VARCHAR(100) NULL,
  QuavonixId      VARCHAR(100) NULL,
  ManagedByDealer TINYINT(1)   NOT NULL DEFAULT 1,
  SystemCarrierId INT          NOT NULL DEFAULT 0
);

-- The system dictionaries every carrier draws on.
CREATE TABLE ContractTerms (
  ID   INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Term INT NOT NULL
);

CREATE TABLE ContractTypes (
  ID              INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name            VARCHAR(100) NOT NULL,
  ReferenceNumber VARCHAR(50)  NULL
);

CREATE TABLE CommissionTypes (
  ID              INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name            VARCHAR(100) NOT NULL,
  ReferenceNumber VARCHAR(50)  NULL
);

-- Numbered apart from ContractTerms and ContractTypes: a carrier's terms and types list the system
-- ones and its own by identity (CarrierItemCollections.cs), as its commission types do.
CREATE TABLE CarrierContractTerms (
  ID              INT         NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CarrierID       INT         NOT NULL,
  Term            INT         NOT NULL,
  IsActive        TINYINT(1)  NOT NULL DEFAULT 1,
  ReferenceNumber VARCHAR(50) NULL,
  IsDefault       TINYINT(1)  NOT NULL DEFAULT 0
) AUTO_INCREMENT = 101;

CREATE TABLE CarrierContractTypes (
  ID              INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CarrierID       INT          NOT NULL,
  Name            VARCHAR(100) NOT NULL,
  IsActive        TINYINT(1)   NOT NULL DEFAULT 1,
  ReferenceNumber VARCHAR(50)  NULL,
  IsDefault       TINYINT(1)   NOT NULL DEFAULT 0
) AUTO_INCREMENT = 101;

-- Numbered apart from CommissionTypes: a carrier's commission types list the system ones and its
-- own by identity (CarrierItemCollections.cs; the profile editor keys both in one dictionary).
CREATE TABLE CarrierCommissionTypes (
  ID              INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CarrierID       INT          NOT NULL,
  Name            VARCHAR(100) NOT NULL,
  IsActive        TINYINT(1)   NOT NULL DEFAULT 1,
  ReferenceNumber VARCHAR(50)  NULL
) AUTO_INCREMENT = 101;

-- A carrier's dealer codes, each for a store (0: any).
CREATE TABLE DealerCodes (
  ID              INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CarrierID       INT          NOT NULL,
  Code            VARCHAR(100) NOT NULL,
  IsActive        TINYINT(1)   NOT NULL DEFAULT 1,
  ReferenceNumber VARCHAR(50)  NULL,
  StoreID         INT          NOT NULL DEFAULT 0
);

CREATE TABLE CarrierMarkets (
  Identity        CHAR(36)     NOT NULL PRIMARY KEY,
  Name            VARCHAR(100) NOT NULL,
  CarrierID       INT          NOT NULL,
  IsActive        TINYINT(1)   NOT NULL DEFAULT 1,
  ReferenceNumber VARCHAR(50)  NULL,
  QuavonixId      VARCHAR(100) NULL
);

-- The stores of a market.
CREATE TABLE CarrierMarketStores (
  MarketIdentity CHAR(36) NOT NULL,
  StoreID        INT      NOT NULL,
  PRIMARY KEY (MarketIdentity, StoreID)
);

-- ---- Service plans ----------------------------------------------------------------------------

CREATE TABLE ps_ServicePlanGroups (
  ID           INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CarrierID    INT          NOT NULL,
  GroupName    VARCHAR(100) NOT NULL,
  Active       CHAR(1)      NOT NULL DEFAULT 'Y',
  ReferenceNum VARCHAR(50)  NULL,
  quavonixID   VARCHAR(100) NULL,
  IsActive     TINYINT(1)   AS (Active = 'Y') VIRTUAL
);

CREATE TABLE ps_ServicePlanOptionGroups (
  ID           INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CarrierID    INT          NOT NULL,
  GroupName    VARCHAR(100) NOT NULL,
  Active       CHAR(1)      NOT NULL DEFAULT 'Y',
  ReferenceNum VARCHAR(50)  NULL,
  quavonixID   VARCHAR(100) NULL,
  IsActive     TINYINT(1)   AS (Active = 'Y') VIRTUAL
);

CREATE TABLE ps_ServicePlans (
  ID                 INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  GroupID            INT           NOT NULL,
  CarrierID          INT           NOT NULL,
  ServicePlanName    VARCHAR(200)  NOT NULL,
  ShortName          VARCHAR(100)  NULL,
  FullName           VARCHAR(200)  NULL,
  PlanDescription    TEXT          NULL,
  MonthlyFee         DECIMAL(12,2) NULL,
  AirtimeMinutes     INT           NULL,
  Network            VARCHAR(100)  NULL,
  ServiceArea        VARCHAR(100)  NULL,
  CarrierDefault     CHAR(1)       NOT NULL DEFAULT 'N',
  Active             CHAR(1)       NOT NULL DEFAULT 'Y',
  StartDate          DATETIME      NULL,
  EndDate            DATETIME      NULL,
  EffectiveStartDate DATETIME      NULL,
  EffectiveEndDate   DATETIME      NULL,
  ReferenceNum       VARCHAR(50)   NULL,
  quavonixID         VARCHAR(100)  NULL,
  IsFeatureOnly      TINYINT(1)    NOT NULL DEFAULT 0,
  Fruit_PlanTypeID   INT           NOT NULL DEFAULT 0,
  Fruit_UsedByID     INT           NOT NULL DEFAULT 0,
  Fruit_LineTypeID   INT           NOT NULL DEFAULT 0,
  Fruit_IsCorporate  TINYINT(1)    NOT NULL DEFAULT 0,
  OfferBook_PackageID INT          NOT NULL DEFAULT 0,
  OfferBook_ComponentID INT        NOT NULL DEFAULT 0,
  IsActive           TINYINT(1)    AS (Active = 'Y') VIRTUAL
);

CREATE TABLE ps_ServicePlanOptions (
  ID                 INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  GroupID            INT           NOT NULL,
  CarrierID          INT           NOT NULL,
  ShortName          VARCHAR(100)  NOT NULL,
  FullName           VARCHAR(200)  NULL,
  MonthlyFee         DECIMAL(12,2) NULL,
  Active             CHAR(1)       NOT NULL DEFAULT 'Y',
  StartDate          DATETIME      NULL,
  EndDate            DATETIME      NULL,
  EffectiveStartDate DATETIME      NULL,
  EffectiveEndDate   DATETIME      NULL,
  ReferenceNum       VARCHAR(50)   NULL,
  quavonixID         VARCHAR(100)  NULL,
  CarrierDefault     TINYINT(1)    NOT NULL DEFAULT 0,
  ServicePlanOptionCode VARCHAR(100) NULL,
  Fruit_FeatureTypeID INT          NOT NULL DEFAULT 0,
  Fruit_LineTypeID   INT           NOT NULL DEFAULT 0,
  Fruit_UsedByID     INT           NOT NULL DEFAULT 0,
  OfferBook_ComponentID INT        NOT NULL DEFAULT 0,
  OfferBook_AccountLevel TINYINT(1) NOT NULL DEFAULT 0,
  IsActive           TINYINT(1)    AS (Active = 'Y') VIRTUAL
);

-- The plan options a plan offers (IsDefault: chosen with the plan), and the markets a plan or
-- plan option (IsOption) is or isn't available in, as the service plan editors save them.
CREATE TABLE ps_ServicePlan2Options (
  ServicePlanID       INT        NOT NULL,
  ServicePlanOptionID INT        NOT NULL,
  IsDefault           TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (ServicePlanID, ServicePlanOptionID)
);

CREATE TABLE ps_AvailableMarkets (
  ItemID      INT        NOT NULL,
  IsOption    TINYINT(1) NOT NULL,
  MarketID    CHAR(36)   NOT NULL,
  IsAvailable TINYINT(1) NOT NULL,
  PRIMARY KEY (ItemID, IsOption, MarketID)
);

-- The features a plan (pm_PlanFeatures, 26_products.sql) or plan option (IsOption: pm_Features) has, at their rates.
CREATE TABLE ps_ServicePlanFeatures (
  ItemID    INT           NOT NULL,
  IsOption  TINYINT(1)    NOT NULL,
  FeatureID INT           NOT NULL,
  Rate      DECIMAL(12,2) NOT NULL DEFAULT 0,
  PRIMARY KEY (ItemID, IsOption, FeatureID)
);

-- The plan editors' additional parameters: plan types, feature types, account types (Fruit_UsedBy)
-- and line types (Type 1 a plan's, 0 a plan option's), and the account categories of an account
-- type a plan or plan option is sold to (IsOption as above). Rows to add.
CREATE TABLE Fruit_PlanTypes (ID INT NOT NULL PRIMARY KEY, Name VARCHAR(100) NOT NULL);
CREATE TABLE Fruit_FeatureType (ID INT NOT NULL PRIMARY KEY, Name VARCHAR(100) NOT NULL);
CREATE TABLE Fruit_UsedBy (ID INT NOT NULL PRIMARY KEY, Name VARCHAR(100) NOT NULL);
CREATE TABLE Fruit_LineTypes (ID INT NOT NULL PRIMARY KEY, Name VARCHAR(100) NOT NULL, Type INT NOT NULL DEFAULT 1);
CREATE TABLE AccountCategories (
  ID            INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  AccountTypeID INT          NOT NULL,
  Name          VARCHAR(100) NOT NULL
);
CREATE TABLE ps_AccountCategories (
  ItemID     INT        NOT NULL,
  IsOption   TINYINT(1) NOT NULL,
  CategoryID INT        NOT NULL,
  PRIMARY KEY (ItemID, IsOption, CategoryID)
);

-- A carrier's activation note rules (the carriers window's note rules page).
CREATE TABLE CarrierNoteRules (
  ID               INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CarrierID        INT          NOT NULL,
  Notetype         INT          NOT NULL DEFAULT 0,
  Priority         INT          NOT NULL DEFAULT 0,
  AssignedUserID   INT          NOT NULL DEFAULT 0,
  Status           VARCHAR(50)  NULL,
  TextOfNote       TEXT         NULL,
  Days             INT          NOT NULL DEFAULT 0,
  ContractTypeId   INT          NOT NULL DEFAULT 0,
  TermId           INT          NOT NULL DEFAULT 0,
  ProductId        INT          NOT NULL DEFAULT 0,
  PlanId           INT          NOT NULL DEFAULT 0,
  PlanOptionId     INT          NOT NULL DEFAULT 0,
  CreatedUser      INT          NOT NULL DEFAULT 0,
  PhoneDescription VARCHAR(200) NULL
);

DELIMITER //
-- The plans of a group (the service plan manager's tree); the product's serial and model narrow
-- nothing here: no plan is tied to a product. The plan's carrier is not among the columns: the
-- manager's Select adds CarrierName and CarrierID to the chosen row itself (OnPlanSelect).
CREATE PROCEDURE sp_GetAllowServicePlan(IN ServicePlanGroupID INT, IN SelectedProductSerial VARCHAR(100), IN SelectedProductModelName VARCHAR(200))
BEGIN
  SELECT p.ID, p.GroupID, p.ServicePlanName, p.ShortName, p.FullName, p.PlanDescription, p.MonthlyFee, p.AirtimeMinutes, p.Network, p.ServiceArea,
         p.CarrierDefault, p.Active, p.StartDate, p.EndDate, p.EffectiveStartDate, p.EffectiveEndDate, p.ReferenceNum, p.quavonixID, p.IsActive
  FROM ps_ServicePlans p
  WHERE p.GroupID = ServicePlanGroupID
  ORDER BY p.ServicePlanName;
END //
-- The lists of the carriers window's note rules: every plan group, plan and (for the carriers
-- named, comma separated) plan option.
CREATE PROCEDURE spServicePlanGroup_GetAll()
BEGIN
  SELECT ID, CarrierID, GroupName AS Name, IsActive FROM ps_ServicePlanGroups ORDER BY GroupName;
END //
CREATE PROCEDURE sp_ServicePlans_GetAll()
BEGIN
  SELECT ID, GroupID, CarrierID, ServicePlanName AS Name, IsActive, COALESCE(MonthlyFee, 0) AS MonthlyFee
  FROM ps_ServicePlans ORDER BY ServicePlanName;
END //
CREATE PROCEDURE spGetServicePlanOptionList(IN CarrierIDList VARCHAR(1000))
BEGIN
  SELECT ID, GroupID, CarrierID, ShortName AS Name, IsActive, MonthlyFee
  FROM ps_ServicePlanOptions
  WHERE CarrierIDList IS NULL OR FIND_IN_SET(CarrierID, REPLACE(CarrierIDList, ' ', '')) > 0
  ORDER BY ShortName;
END //
-- The dealer codes list (077 frmCarrierDealerCodesView).
CREATE PROCEDURE spCarrierDealerCodes_GetList()
BEGIN
  SELECT d.ID, d.CarrierID, c.Name AS CarrierName, d.Code AS DealerCode, d.IsActive AS Active, d.ReferenceNumber, d.StoreID, s.Nick AS StoreName
  FROM DealerCodes d JOIN Carriers c ON c.ID = d.CarrierID LEFT JOIN stores s ON s.ID = d.StoreID
  ORDER BY c.Name, d.Code;
END //
DELIMITER ;

-- The sales transaction detail report's product filter (034 SalesTransactionDetailReport, 077
-- ProductFilterForm): each carrier's service plan groups and their plans, grouped by carrier and group.
CREATE VIEW vw_CarriersGroupsPlans AS
  SELECT c.ID AS CarrierID, c.Name AS CarrierName, g.ID AS GroupID, g.GroupName, p.ID AS ServicePlanID, p.ServicePlanName
  FROM Carriers c LEFT JOIN ps_ServicePlanGroups g ON g.CarrierID = c.ID LEFT JOIN ps_ServicePlans p ON p.GroupID = g.ID
  ORDER BY c.Name, c.ID, g.GroupName, g.ID, p.ServicePlanName;

-- The carrier's names in the company's accounting (the carriers window's accounting page).
CREATE TABLE CarrierAccounts (
  CarrierID                 INT          NOT NULL PRIMARY KEY,
  CommissionIncomeAccountID INT          NULL,
  DepositAccountID          INT          NULL,
  CarrierExportName         VARCHAR(100) NULL,
  ModifiedUser              VARCHAR(100) NULL
);

-- ---- The older online reports (IOnlineReporting) ---------------------------------------------

-- The reports and their folders the reports menu lists (URL: the report's web page).
CREATE TABLE OnlineReports (
  ReportID   CHAR(36)     NOT NULL PRIMARY KEY,
  Name       VARCHAR(200) NULL,
  FullName   VARCHAR(400) NOT NULL,
  URL        VARCHAR(1000) NULL,
  ReportType INT          NOT NULL DEFAULT 1,
  ParentID   CHAR(36)     NULL,
  GroupID    CHAR(36)     NULL,
  IsFolder   TINYINT(1)   NOT NULL DEFAULT 0,
  ParentName VARCHAR(200) NULL,
  SortOrder  INT          NOT NULL DEFAULT 0,
  Code       VARCHAR(50)  NULL
);

-- A user's (OldID) favourite reports.
CREATE TABLE ReportFavorites (
  FavoriteID CHAR(36)      NOT NULL PRIMARY KEY,
  UserID     INT           NOT NULL,
  ReportID   CHAR(36)      NULL,
  Title      VARCHAR(200)  NOT NULL,
  URL        VARCHAR(1000) NULL
);

-- The reports and receipts the client asked to mail (kept here: the host sends no mail).
CREATE TABLE OnlineReportMails (
  ID          INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ToAddress   VARCHAR(400)  NULL,
  FromAddress VARCHAR(400)  NULL,
  Subject     VARCHAR(400)  NULL,
  Body        TEXT          NULL,
  FileNames   VARCHAR(2000) NULL,
  Created     DATETIME      NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- A carrier's validation rules of the numbers its activations take (IDataValidatorContextProvider):
-- the field (ControlContext: ESN, SIM, phone, PIN code), the kind of rule (ValidationContext)
-- and its value as text.
CREATE TABLE CarrierValidations (
  Identity          CHAR(36)     NOT NULL PRIMARY KEY,
  CarrierID         INT          NOT NULL,
  ControlContext    INT          NOT NULL,
  ValidationContext INT          NOT NULL,
  ValidationData    VARCHAR(200) NOT NULL DEFAULT ''
);

-- ---- Stores (the stores manager's expenses page) -----------------------------------------------

-- A store's monthly expenses (name and amount), as the stores manager lists and edits them.
CREATE TABLE StoreExpenses (
  ID           INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  LocationID   INT           NOT NULL,
  ExpensesName VARCHAR(200)  NOT NULL,
  Amount       DECIMAL(12,2) NULL
);

DELIMITER //
CREATE PROCEDURE spStoreExpenses_GetInfo(IN LocationID INT)
BEGIN
  SELECT e.ID, e.LocationID, e.ExpensesName, e.Amount FROM StoreExpenses e WHERE e.LocationID = LocationID ORDER BY e.ExpensesName;
END //
CREATE PROCEDURE spStoreExpenses_Insert(IN LocationID INT, IN ExpensesName VARCHAR(200), IN Amount DECIMAL(12,2), OUT ID INT)
BEGIN
  INSERT INTO StoreExpenses (LocationID, ExpensesName, Amount) VALUES (LocationID, ExpensesName, Amount);
  SET ID = LAST_INSERT_ID();
END //
CREATE PROCEDURE spStoreExpenses_Modify(IN ID INT, IN LocationID INT, IN ExpensesName VARCHAR(200), IN Amount DECIMAL(12,2))
BEGIN
  UPDATE StoreExpenses e SET e.LocationID = LocationID, e.ExpensesName = ExpensesName, e.Amount = Amount WHERE e.ID = ID;
END //
CREATE PROCEDURE spStoreExpenses_Delete(IN ID INT)
BEGIN
  DELETE FROM StoreExpenses WHERE StoreExpenses.ID = ID;
END //
DELIMITER ;

-- ---- A plan option's option codes (IPlanOptionCodes) -------------------------------------------

CREATE TABLE PlanOptionCodes (
  ID           INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  PlanOptionID INT          NOT NULL,
  Name         VARCHAR(100) NOT NULL,
  IsLocked     TINYINT(1)   NOT NULL DEFAULT 0,
  ModifiedUser VARCHAR(100) NULL
);

-- ---- The location tree above the stores (IStoreManager, Areas/Carriers/StoreManager.Locations.cs) --
-- The organization (LocationTypeID 5, ParentID -1), divisions (2), regions (1) and districts (3), with
-- ids apart from the stores'; the district each store stands in (a store not listed stands in the
-- organization); the locations' contacts.

CREATE TABLE Locations (
  ID             INT          NOT NULL PRIMARY KEY,
  ParentID       INT          NOT NULL DEFAULT -1,
  LocationTypeID INT          NOT NULL,
  Name           VARCHAR(100) NOT NULL,
  Active         TINYINT(1)   NOT NULL DEFAULT 1
);

CREATE TABLE StoreLocations (
  StoreID  INT NOT NULL PRIMARY KEY,
  ParentID INT NOT NULL
);

CREATE TABLE LocationContactInformation (
  ID                 INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ID_GUID            CHAR(36)     NOT NULL,
  LocationID         INT          NOT NULL,
  ContactTypeID      INT          NOT NULL DEFAULT 0,
  ContactInformation VARCHAR(200) NOT NULL DEFAULT '',
  ContactDescription VARCHAR(200) NOT NULL DEFAULT '',
  Active             TINYINT(1)   NOT NULL DEFAULT 1
);

-- The contact information types of a location's contacts (the location page's "DictItems").
CREATE TABLE DictContactInformationType (
  ID   INT          NOT NULL PRIMARY KEY,
  Name VARCHAR(100) NOT NULL
);

-- A customer's lines as the account manager lists them (the columns of its typed table, 129_WW),
-- with the names of their carrier, plan, master dealer and plan code.
CREATE VIEW vw_account_activations AS
  SELECT CAST(EXISTS (SELECT 1 FROM activation_notes n WHERE n.lineNumber = a.lineNumber) AS SIGNED) AS HasNotes,
         a.StoreID, s.Nick, c.Name AS carrier, a.activationDate, a.ChangeDate, a.phoneNumber, a.accessFee, a.includedMinutes,
         p.ServicePlanName AS servicePlan, p.PlanDescription, p.ServiceArea AS cityofservice, a.esn_imei, a.phoneModel, a.sim, a.deposit,
         a.depositDescription, a.userName, a.BillingAddressStreetOne, a.BillingAddressStreetTwo, a.BillingAddressCity,
         a.BillingAddressState, a.BillingAddressZip, a.cancelDate, a.referral, m.ShortName AS MasterDealer, a.network, a.contractTerms,
         a.approvedLines, a.applicationID, a.accountNumber, a.customerID AS customerId, a.PlanID, a.carrier_id, a.MasterDealerID,
         a.CarrierCodeID, a.ContractTermID, a.ContractTypeID, a.lineNumber, a.SimID, a.SaleTransactionID, a.CancelReasonCodeID,
         a.ServicePlanCodeID, NULL AS ContractTypeName, a.CustomerPhone, a.WorkPhone, a.CustomerSim, a.ExternalPOSReceiptID,
         a.PinCode, a.CancelReasonNote, NULL AS ActivationActionStatusName, NULL AS ActivationProcessingTypeName,
         pc.Code AS ServicePlanCodeName, a.IsFeatureOnly
  FROM activations a LEFT JOIN stores s ON s.ID = a.StoreID LEFT JOIN Carriers c ON c.ID = a.carrier_id LEFT JOIN ps_ServicePlans p ON p.ID = a.PlanID
       LEFT JOIN MasterDealers m ON m.BAN = a.MasterDealerID LEFT JOIN ServicePlanCodes pc ON pc.ID = a.ServicePlanCodeID;

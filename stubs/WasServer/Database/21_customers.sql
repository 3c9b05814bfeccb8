-- Part of the WAS server stand-in (stubs/WasServer): the customers area's tables and procedures:
-- the customers and their address book, billing types and referrals, that the account
-- manager and the customer screen (077 Manage/Accounts) read and write over ISocketServer, and the
-- states and users the screens' entity queries list (Areas/Customers/Entities.cs). Columns come
-- from the client's typed tables (129_WW) and the call sites. No rows: the company's data is data.

-- The company's customers (person 'P' or business 'B' accounts); LocationID is the store the
-- account belongs to (NULL: every store).
CREATE TABLE customers (
  CustomerID                 INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  AccountType                CHAR(1)       NOT NULL DEFAULT 'P',
  FirstName                  VARCHAR(100)  NULL,
  MI                         VARCHAR(10)   NULL,
  LastName                   VARCHAR(100)  NULL,
  CompanyName                VARCHAR(200)  NULL,
  AddressStreetOne           VARCHAR(200)  NULL,
  AddressStreetTwo           VARCHAR(200)  NULL,
  AddressCity                VARCHAR(100)  NULL,
  AddressState               VARCHAR(20)   NULL,
  AddressZip                 VARCHAR(20)   NULL,
  PrimaryPhone               VARCHAR(30)   NULL,
  WorkPhone                  VARCHAR(30)   NULL,
  MobilePhone                VARCHAR(30)   NULL,
  Fax                        VARCHAR(30)   NULL,
  Email                      VARCHAR(200)  NULL,
  Notes                      TEXT          NULL,
  DOB                        DATETIME      NULL,
  SSN                        VARCHAR(20)   NULL,
  SSNOriginal                INT           NULL,
  DriverLicenseNumber        VARCHAR(50)   NULL,
  DriverLicenseState         VARCHAR(20)   NULL,
  DandBNumber                VARCHAR(50)   NULL,
  Password                   VARCHAR(100)  NULL,
  ReferenceNumber            VARCHAR(100)  NULL,
  AcceptCheck                TINYINT(1)    NULL,
  IsNotTax                   TINYINT(1)    NOT NULL DEFAULT 0,
  CreditLimit                DECIMAL(19,4) NULL,
  ReferralID                 INT           NULL,
  CustomerBillingTypesID     INT           NULL,
  LocationID                 INT           NULL,
  Representative             INT           NULL,
  SubDealer                  TINYINT(1)    NOT NULL DEFAULT 0,
  PriceProfileID             INT           NULL,
  PriceProfileName           VARCHAR(200)  NULL,
  MaritalStatus              INT           NULL,
  Kids                       INT           NULL,
  KidsCount                  INT           NULL,
  Ethnicity                  INT           NULL,
  CarrierID                  INT           NULL,
  CarrierName                VARCHAR(100)  NULL,
  PhoneID                    INT           NULL,
  PhoneName                  VARCHAR(200)  NULL,
  ExpirationDate             DATETIME      NULL,
  IsMarketingDoNotCall       TINYINT(1)    NOT NULL DEFAULT 0,
  IsMarketingDoNotEmail      TINYINT(1)    NOT NULL DEFAULT 0,
  IsMarketingDoNotSMS        TINYINT(1)    NOT NULL DEFAULT 0,
  IsMarketingDoNotDirectMail TINYINT(1)    NOT NULL DEFAULT 0,
  CreatedUser                VARCHAR(100)  NULL,
  ModifiedUser               VARCHAR(100)  NULL,
  strCreatedTS               DATETIME      NOT NULL DEFAULT CURRENT_TIMESTAMP,
  strModifiedTS              DATETIME      NULL ON UPDATE CURRENT_TIMESTAMP
);

-- A customer's PreCash account numbers (the customer screen's PreCash accounts).
CREATE TABLE CustomerPreCashAccounts (
  ID         INT         NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CustomerID INT         NOT NULL,
  Number     VARCHAR(50) NOT NULL
);

-- How a customer is billed (the customer screen's billing type list).
CREATE TABLE CustomerBillingTypes (
  ID   INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(100) NOT NULL
);

-- Where customers come from (the customer screen's referral lists).
CREATE TABLE referrals (
  ID     INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name   VARCHAR(100) NOT NULL,
  Active TINYINT(1)   NOT NULL DEFAULT 1
);

-- A customer's other addresses (the address book).
CREATE TABLE CustomerAddressBook (
  Id                       INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CustomerId               INT          NOT NULL,
  Title                    VARCHAR(100) NOT NULL,
  Address1                 VARCHAR(200) NULL,
  Address2                 VARCHAR(200) NULL,
  City                     VARCHAR(100) NULL,
  Zip                      VARCHAR(20)  NULL,
  State                    VARCHAR(20)  NULL,
  Phone                    VARCHAR(30)  NULL,
  WorkPhone                VARCHAR(30)  NULL,
  Fax                      VARCHAR(30)  NULL,
  EMail                    VARCHAR(200) NULL,
  IsShippingAddress        TINYINT(1)   NOT NULL DEFAULT 0,
  IsBillingAddress         TINYINT(1)   NOT NULL DEFAULT 0,
  IsDefaultBillingAddress  TINYINT(1)   NOT NULL DEFAULT 0,
  IsDefaultShippingAddress TINYINT(1)   NOT NULL DEFAULT 0,
  Notes                    TEXT         NULL
);

-- The states of the address pickers (entity query "States").
CREATE TABLE States (
  ID   INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Code VARCHAR(10)  NOT NULL,
  Name VARCHAR(100) NULL
);

-- The customers' lines (activations) and their notes.
CREATE TABLE activations (
  lineNumber             INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  customerID             INT           NOT NULL,
  StoreID                INT           NOT NULL,
  carrier_id             INT           NULL,
  PlanID                 INT           NULL,
  phoneNumber            VARCHAR(30)   NULL,
  esn_imei               VARCHAR(50)   NULL,
  phoneModel             VARCHAR(100)  NULL,
  sim                    VARCHAR(50)   NULL,
  SimID                  INT           NULL,
  accessFee              DECIMAL(19,4) NULL,
  includedMinutes        INT           NULL,
  activationDate         DATETIME      NULL,
  ChangeDate             DATETIME      NULL,
  cancelDate             DATETIME      NULL,
  deposit                DECIMAL(19,4) NULL,
  depositDescription     VARCHAR(200)  NULL,
  userName               VARCHAR(100)  NULL,
  BillingAddressStreetOne VARCHAR(200) NULL,
  BillingAddressStreetTwo VARCHAR(200) NULL,
  BillingAddressCity     VARCHAR(100)  NULL,
  BillingAddressState    VARCHAR(20)   NULL,
  BillingAddressZip      VARCHAR(20)   NULL,
  referral               VARCHAR(100)  NULL,
  MasterDealerID         INT           NULL,
  network                VARCHAR(50)   NULL,
  contractTerms          VARCHAR(50)   NULL,
  ContractTermID         INT           NULL,
  ContractTypeID         INT           NULL,
  approvedLines          VARCHAR(20)   NULL,
  applicationID          VARCHAR(50)   NULL,
  accountNumber          VARCHAR(50)   NULL,
  CarrierCodeID          INT           NULL,
  CustomerPhone          VARCHAR(30)   NULL,
  WorkPhone              VARCHAR(30)   NULL,
  CustomerSim            VARCHAR(50)   NULL,
  SaleTransactionID      INT           NULL,
  ExternalPOSReceiptID   VARCHAR(50)   NULL,
  PinCode                VARCHAR(200)  NULL,
  CancelReasonCodeID     INT           NULL,
  CancelReasonNote       VARCHAR(400)  NULL,
  ServicePlanCodeID      INT           NULL,
  IsFeatureOnly          TINYINT(1)    NOT NULL DEFAULT 0
);

-- A service plan's plan codes (the carriers' custom command "GetServicePlanCodes", Areas/Customers/ServicePlans.cs).
CREATE TABLE ServicePlanCodes (
  ID            INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ServicePlanID INT          NOT NULL,
  Code          VARCHAR(100) NOT NULL
);

-- Why a line was cancelled (the activation screen's cancel reasons, Areas/Customers/CancellationReasons.cs).
CREATE TABLE ReasonCancellationCodes (
  ID   INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(100) NOT NULL
);

-- The zip codes' cities and states (the zip code web service, Areas/Customers/ZipService.cs).
CREATE TABLE ZipCodes (
  ZIPCODE   VARCHAR(10)  NOT NULL PRIMARY KEY,
  CITY      VARCHAR(100) NOT NULL,
  STATE     VARCHAR(100) NULL,
  ABBR      VARCHAR(10)  NULL,
  LATITUDE  VARCHAR(20)  NULL,
  LONGITUDE VARCHAR(20)  NULL
);

-- The directory's listings the white pages' search page lists (Areas/Customers/WhitePages.cs).
CREATE TABLE WhiteListings (
  ID     INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Phone  VARCHAR(20)  NOT NULL,
  Name   VARCHAR(100) NOT NULL,
  Street VARCHAR(100) NULL,
  City   VARCHAR(100) NULL,
  State  VARCHAR(10)  NULL,
  Zip    VARCHAR(10)  NULL
);

CREATE TABLE activation_notes (
  ID         INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  lineNumber INT          NOT NULL,
  Note       TEXT         NULL,
  UserName   VARCHAR(100) NULL,
  CreatedTS  DATETIME     NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- What was done to a line (activation screen's history: the carriers' "LoadActivationHistoryLog").
CREATE TABLE ActivationHistoryLog (
  ID           INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ActivationID INT          NOT NULL,
  ActionType   VARCHAR(100) NOT NULL,
  EventDate    DATETIME     NULL,
  EventSource  VARCHAR(100) NULL,
  CreatedTS    DATETIME     NOT NULL DEFAULT CURRENT_TIMESTAMP,
  CreatedUser  VARCHAR(100) NULL
);

-- A line's phones (the phone change screen, J49: DAC Accounts.ESHHistory, spCellPhoneExchange).
CREATE TABLE esnHistory (
  ID            INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  lineNumber    INT          NOT NULL,
  esn_imei      VARCHAR(50)  NOT NULL,
  ProductID     INT          NOT NULL DEFAULT 0,
  phoneModel    VARCHAR(100) NULL,
  CustomerPhone CHAR(1)      NOT NULL DEFAULT 'N',
  ChangeDate    DATETIME     NULL,
  Notes         TEXT         NULL,
  StoreID       INT          NULL,
  CreatedUser   VARCHAR(100) NULL
);

-- A line's plan history (the upgrade screen, J49: vw_activation_details), with the plan's and the
-- contract's names as the history row keeps them; the view has the grid's columns (the screen adds
-- an upgrade's row with them).
CREATE TABLE activation_details (
  ID                 INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  lineNumber         INT           NOT NULL,
  StoreID            INT           NULL,
  PlanID             INT           NULL,
  servicePlan        VARCHAR(200)  NULL,
  planDescription    TEXT          NULL,
  ChangeDate         DATETIME      NULL,
  activationTypeID   INT           NULL,
  ActivationTypeName VARCHAR(100)  NULL,
  TermID             INT           NULL,
  contractTerms      VARCHAR(50)   NULL,
  ContractItems      INT           NULL,
  ContractItemsName  VARCHAR(100)  NULL,
  accessFee          DECIMAL(12,2) NULL,
  includedMinutes    INT           NULL,
  cityOfService      VARCHAR(100)  NULL,
  network            VARCHAR(100)  NULL,
  CreatedUser        VARCHAR(100)  NULL,
  CreatedTS          DATETIME      NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE VIEW vw_activation_details AS
  SELECT d.ID, d.lineNumber, d.activationTypeID, d.ActivationTypeName, DATE_FORMAT(d.ChangeDate, '%m/%d/%Y') AS ChangeDate, d.servicePlan,
         d.planDescription, d.TermID, d.contractTerms, d.StoreID, a.carrier_id, d.PlanID, d.CreatedTS, d.CreatedUser, d.ContractItems, d.ContractItemsName,
         d.accessFee, d.includedMinutes, d.cityOfService, d.network, CAST(NULL AS CHAR) AS commissionreceived, CAST(NULL AS CHAR) AS ModifiedUser, CAST(NULL AS CHAR) AS ModifiedTS
  FROM activation_details d LEFT JOIN activations a ON a.lineNumber = d.lineNumber;

-- A line's SIM cards (the SIM change screen, J49: DAC Accounts.SIMHistory, spSIMCardExchange).
CREATE TABLE simcardHistory (
  ID          INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  lineNumber  INT          NOT NULL,
  sim         VARCHAR(50)  NOT NULL,
  ProductID   INT          NOT NULL DEFAULT 0,
  CustomerSim CHAR(1)      NOT NULL DEFAULT 'N',
  ChangeDate  DATETIME     NULL,
  Notes       TEXT         NULL,
  StoreID     INT          NULL,
  CreatedUser VARCHAR(100) NULL
);

-- The master dealers (agents) a line is activated under (the activation screen's list).
CREATE TABLE MasterDealers (
  ID          INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  BAN         VARCHAR(50)  NOT NULL,
  ShortName   VARCHAR(100) NOT NULL,
  CompanyName VARCHAR(200) NULL
);
-- The dealer's BAN (its key) first: the activation screen adds its "<None>" as (0, "<None>", "<None>").
CREATE VIEW vw_MasterDealders AS SELECT BAN, ShortName, CompanyName FROM MasterDealers;

-- A customer's lines as the account manager lists them: vw_account_activations, in 24_carriers.sql
-- (it names the lines' carriers and plans).

-- The register's transactions of a customer (what its sales history lists; the register writes them).
CREATE TABLE CustomerTransactions (
  SalesReceiptID       INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CustomerID           INT           NOT NULL,
  StoreID              INT           NOT NULL,
  TransactionType      VARCHAR(50)   NULL,
  ExternalPOSReceiptID VARCHAR(50)   NULL,
  CreatedTS            DATETIME      NOT NULL DEFAULT CURRENT_TIMESTAMP,
  TotalSale            DECIMAL(19,4) NOT NULL DEFAULT 0,
  TotalPayment         DECIMAL(19,4) NOT NULL DEFAULT 0,
  Voided               TINYINT(1)    NOT NULL DEFAULT 0,
  isCardTransaction    TINYINT(1)    NOT NULL DEFAULT 0
);

CREATE VIEW vw_CustomerSalesHistory AS
  SELECT t.TransactionType, t.ExternalPOSReceiptID, CONCAT_WS(' ', c.FirstName, c.LastName, c.CompanyName) AS CustomerName,
         s.Nick AS StoreName, t.CreatedTS, UTC_TIMESTAMP() AS CreatedTSUTC, t.StoreID, t.SalesReceiptID, t.CustomerID,
         t.TotalSale, t.TotalSale - t.TotalPayment AS Balance, t.TotalPayment,
         (SELECT SUM(x.TotalSale - x.TotalPayment) FROM CustomerTransactions x WHERE x.CustomerID = t.CustomerID) AS CustomerBalance,
         t.Voided = 0 AS IsVoidAllowed, 0 AS isTIOExists, t.isCardTransaction, t.Voided
  FROM CustomerTransactions t JOIN customers c ON c.CustomerID = t.CustomerID LEFT JOIN stores s ON s.ID = t.StoreID;

-- The countries of the company's addresses; the selected one sets the address masks (CRM).
CREATE TABLE CRMCountry (
  CountryCode VARCHAR(10)  NOT NULL PRIMARY KEY,
  CountryName VARCHAR(100) NOT NULL,
  IsSelected  TINYINT(1)   NOT NULL DEFAULT 0
);

-- The customers' scanned files (their descriptions; the files are on the company's FTP server)
-- and the titles they are filed under (IScannedDocumentsService).
CREATE TABLE ScannedDocumentTitles (
  ID   INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(200) NOT NULL
);

CREATE TABLE ScannedDocuments (
  ID              INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CustomerID      INT          NOT NULL,
  File            VARCHAR(400) NOT NULL,
  FileExtension   VARCHAR(20)  NULL,
  DocumentTitleID INT          NULL,
  Reference       INT          NULL,
  Notes           TEXT         NULL,
  UserLastID      INT          NULL,
  CreatedTS       DATETIME     NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- The scanned files themselves, as the FTP server stand-in keeps them (Areas/Customers/FtpFiles.cs).
CREATE TABLE ScannedFiles (
  Name VARCHAR(400) NOT NULL PRIMARY KEY,
  Data LONGBLOB     NOT NULL
);

-- The activated phones' prices and commissions by carrier, market, plan, contract, product and
-- store, as the commission tool searches and edits them (IActivatedPhoneService).
CREATE TABLE ActivatedPhonePricing (
  ID                       INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CarrierID                INT           NOT NULL,
  MarketID                 INT           NULL,
  MarketName               VARCHAR(100)  NULL,
  ServicePlanGroupID       INT           NULL,
  ServicePlanGroupName     VARCHAR(100)  NULL,
  ServicePlanID            INT           NULL,
  ServicePlanName          VARCHAR(200)  NULL,
  ContractTypeID           INT           NULL,
  ContractTypeName         VARCHAR(100)  NULL,
  ContractTermID           INT           NULL,
  ContractTermName         VARCHAR(100)  NULL,
  ProductID                INT           NULL,
  ProductName              VARCHAR(200)  NULL,
  LocationID               INT           NULL,
  LocationName             VARCHAR(100)  NULL,
  MonthlyFee               DECIMAL(19,4) NOT NULL DEFAULT 0,
  PlanComission            DECIMAL(19,4) NULL,
  PlanOptionComission      DECIMAL(19,4) NULL,
  EquipmentRebate          DECIMAL(19,4) NULL,
  EquipmentRebateBeginDate DATETIME      NULL,
  EquipmentRebateEndDate   DATETIME      NULL,
  Cost                     DECIMAL(19,4) NULL,
  MinPrice                 DECIMAL(19,4) NULL,
  MinProfit                DECIMAL(19,4) NULL,
  RetailPrice              DECIMAL(19,4) NULL,
  RetailProfit             DECIMAL(19,4) NULL
);

DELIMITER //
-- The customers of the stores in CurrentStoreID (a comma list, ending with a comma) and those of
-- no store (without a list, as the look-ups by customer ID send: of any store), whose FieldName
-- field holds FieldValue (names and text: starting with it); then the number of them.
CREATE PROCEDURE spFindCustomer(IN FieldName VARCHAR(50), IN FieldValue VARCHAR(200), IN CurrentStoreID TEXT, IN ActiveStoreID INT)
BEGIN
  DECLARE v VARCHAR(201) DEFAULT CONCAT(COALESCE(FieldValue, ''), '%');
  SELECT c.*, b.Name AS CustomerBillingTypesName, c.AccountType AS CustomerType
  FROM customers c LEFT JOIN CustomerBillingTypes b ON b.ID = c.CustomerBillingTypesID
  WHERE (CurrentStoreID IS NULL OR c.LocationID IS NULL OR FIND_IN_SET(c.LocationID, CurrentStoreID) > 0)
    AND CASE IF(FieldName = 'POS', 'ALL_FIELDS', FieldName) -- the register's customer box (POS) looks in all fields
      WHEN 'ALL_FIELDS' THEN c.LastName LIKE v OR c.FirstName LIKE v OR c.CompanyName LIKE v OR c.PrimaryPhone LIKE v
                             OR c.MobilePhone LIKE v OR c.Email LIKE v OR c.ReferenceNumber LIKE v OR CAST(c.CustomerID AS CHAR) = FieldValue
      WHEN 'LAST_NAME' THEN c.LastName LIKE v
      WHEN 'LASTFIRST_NAME' THEN CONCAT(COALESCE(c.LastName, ''), ', ', COALESCE(c.FirstName, '')) LIKE v
                             OR CONCAT(COALESCE(c.LastName, ''), ' ', COALESCE(c.FirstName, '')) LIKE v
      WHEN 'COMPANY_NAME' THEN c.CompanyName LIKE v
      WHEN 'PRIMARY_ACCOUNT' THEN c.ReferenceNumber LIKE v
      WHEN 'PRIMARY_PHONE' THEN c.PrimaryPhone LIKE v
      WHEN 'MOBILE_PHONE' THEN c.MobilePhone LIKE v
      WHEN 'SSN' THEN c.SSN LIKE v
      WHEN 'CUSTOMER_NOTES' THEN c.Notes LIKE CONCAT('%', v)
      WHEN 'CUSTOMER_ID' THEN c.CustomerID = FieldValue
      ELSE 0
    END
  ORDER BY c.LastName, c.FirstName, c.CompanyName, c.CustomerID;
  SELECT FOUND_ROWS() AS CustomersFound;
END //

CREATE PROCEDURE spCRMCountry_GetList()
BEGIN
  SELECT CountryCode, CountryName, IsSelected FROM CRMCountry ORDER BY CountryName;
END //

CREATE PROCEDURE spCustomerBillingTypes_GetList()
BEGIN
  SELECT ID, Name AS BillingType FROM CustomerBillingTypes ORDER BY Name;
END //

-- The customer's own address first (Id -1, the default for billing and shipping where no other
-- address is), then the address book.
CREATE PROCEDURE spCustomerAddressBook_GetInfo(IN CustomerID INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tAddresses;
  CREATE TEMPORARY TABLE tAddresses LIKE CustomerAddressBook;
  INSERT INTO tAddresses
    SELECT -1, c.CustomerID, 'Primary', c.AddressStreetOne, c.AddressStreetTwo, c.AddressCity, c.AddressZip, c.AddressState,
           c.PrimaryPhone, c.WorkPhone, c.Fax, c.Email, 1, 1,
           NOT EXISTS (SELECT 1 FROM CustomerAddressBook a WHERE a.CustomerId = CustomerID AND a.IsDefaultBillingAddress = 1),
           NOT EXISTS (SELECT 1 FROM CustomerAddressBook a WHERE a.CustomerId = CustomerID AND a.IsDefaultShippingAddress = 1), NULL
    FROM customers c WHERE c.CustomerID = CustomerID;
  INSERT INTO tAddresses SELECT * FROM CustomerAddressBook a WHERE a.CustomerId = CustomerID;
  SELECT * FROM tAddresses ORDER BY Id;
  DROP TEMPORARY TABLE tAddresses;
END //

-- Adds the address (no Id; Id answers the new one) or changes it (Id).
CREATE PROCEDURE spCustomerAddressBook_Modify(INOUT Id INT, IN CustomerId INT, IN Title VARCHAR(100), IN Address1 VARCHAR(200),
  IN Address2 VARCHAR(200), IN City VARCHAR(100), IN Zip VARCHAR(20), IN State VARCHAR(20), IN Phone VARCHAR(30),
  IN WorkPhone VARCHAR(30), IN Fax VARCHAR(30), IN EMail VARCHAR(200), IN IsShippingAddress TINYINT, IN IsBillingAddress TINYINT,
  IN IsDefaultBillingAddress TINYINT, IN IsDefaultShippingAddress TINYINT, IN Notes TEXT)
BEGIN
  IF Id IS NULL THEN
    INSERT INTO CustomerAddressBook (CustomerId, Title, Address1, Address2, City, Zip, State, Phone, WorkPhone, Fax, EMail,
      IsShippingAddress, IsBillingAddress, IsDefaultBillingAddress, IsDefaultShippingAddress, Notes)
    VALUES (CustomerId, Title, Address1, Address2, City, Zip, State, Phone, WorkPhone, Fax, EMail,
      COALESCE(IsShippingAddress, 0), COALESCE(IsBillingAddress, 0), COALESCE(IsDefaultBillingAddress, 0), COALESCE(IsDefaultShippingAddress, 0), Notes);
    SET Id = LAST_INSERT_ID();
  ELSE
    UPDATE CustomerAddressBook a SET a.Title = Title, a.Address1 = Address1, a.Address2 = Address2, a.City = City, a.Zip = Zip,
      a.State = State, a.Phone = Phone, a.WorkPhone = WorkPhone, a.Fax = Fax, a.EMail = EMail,
      a.IsShippingAddress = COALESCE(IsShippingAddress, 0), a.IsBillingAddress = COALESCE(IsBillingAddress, 0),
      a.IsDefaultBillingAddress = COALESCE(IsDefaultBillingAddress, 0), a.IsDefaultShippingAddress = COALESCE(IsDefaultShippingAddress, 0),
      a.Notes = Notes
    WHERE a.Id = Id;
  END IF;
END //

-- Records the line's new SIM card (NEXT_ID answers its history row) and makes it the line's SIM.
CREATE PROCEDURE spSIMCardExchange(IN linenumber INT, IN SIM VARCHAR(50), IN SIM_PROD_ID INT, IN IsCustomerSIM CHAR(1),
  IN ChangeDate DATETIME, IN Notes TEXT, IN StoreID INT, IN `User` VARCHAR(100), OUT NEXT_ID INT)
BEGIN
  INSERT INTO simcardHistory (lineNumber, sim, ProductID, CustomerSim, ChangeDate, Notes, StoreID, CreatedUser)
    VALUES (linenumber, SIM, COALESCE(SIM_PROD_ID, 0), COALESCE(IsCustomerSIM, 'N'), ChangeDate, Notes, StoreID, `User`);
  SET NEXT_ID = LAST_INSERT_ID();
  UPDATE activations a SET a.sim = SIM WHERE a.lineNumber = linenumber;
END //

-- Records the line's new phone (NEXT_ID answers its history row) and makes it the line's phone.
CREATE PROCEDURE spCellPhoneExchange(IN linenumber INT, IN esn VARCHAR(50), IN esn_prod_id INT, IN phoneModel VARCHAR(100),
  IN IsCustomerPhone CHAR(1), IN ChangeDate DATETIME, IN Notes TEXT, IN StoreID INT, IN `User` VARCHAR(100), OUT NEXT_ID INT)
BEGIN
  INSERT INTO esnHistory (lineNumber, esn_imei, ProductID, phoneModel, CustomerPhone, ChangeDate, Notes, StoreID, CreatedUser)
    VALUES (linenumber, esn, COALESCE(esn_prod_id, 0), phoneModel, COALESCE(IsCustomerPhone, 'N'), ChangeDate, Notes, StoreID, `User`);
  SET NEXT_ID = LAST_INSERT_ID();
  UPDATE activations a SET a.esn_imei = esn, a.phoneModel = phoneModel WHERE a.lineNumber = linenumber;
END //

-- A line's plan change (the upgrade entry screen, J49): an upgrade (no ID) adds it to the line's plan
-- history and answers its ID; a modify (ID) changes that history row. The activation type is the
-- commission item (CommissionItemTypes), the contract type and term the carrier's; the names are
-- kept beside their ids as the history shows them.
CREATE PROCEDURE spActivationPlanDetailsProcess(IN LineNumber INT, IN ActivationTypeID INT, IN ServicePlanID INT,
  IN ChangeDate DATETIME, IN PlanDescription TEXT, IN ContractTypeID INT, IN ContractTermID INT, IN StoreID INT,
  IN `User` VARCHAR(100), IN ID INT, OUT ActivationDetailsID INT)
BEGIN
  IF ID IS NULL THEN
    INSERT INTO activation_details (lineNumber, CreatedUser) VALUES (LineNumber, `User`);
    SET ActivationDetailsID = LAST_INSERT_ID();
  ELSE
    SET ActivationDetailsID = ID;
  END IF;
  UPDATE activation_details d LEFT JOIN ps_ServicePlans p ON p.ID = ServicePlanID SET d.StoreID = StoreID, d.PlanID = ServicePlanID,
    d.servicePlan = p.ServicePlanName, d.accessFee = p.MonthlyFee, d.includedMinutes = p.AirtimeMinutes, d.cityOfService = p.ServiceArea, d.network = p.Network,
    d.planDescription = PlanDescription, d.ChangeDate = ChangeDate, d.activationTypeID = ContractTypeID,
    d.ActivationTypeName = (SELECT t.Name FROM CarrierContractTypes t WHERE t.ID = ContractTypeID), d.TermID = ContractTermID,
    d.contractTerms = (SELECT t.Term FROM CarrierContractTerms t WHERE t.ID = ContractTermID), d.ContractItems = ActivationTypeID,
    d.ContractItemsName = (SELECT c.Name FROM CommissionItemTypes c WHERE c.ID = ActivationTypeID)
  WHERE d.ID = ActivationDetailsID;
END //

-- A field of an activation's instructions (the activation screen's "Activation^..." fields, from 0);
-- NULL when empty.
CREATE FUNCTION ac_Field(item TEXT, n INT) RETURNS TEXT DETERMINISTIC
  RETURN NULLIF(SUBSTRING_INDEX(SUBSTRING_INDEX(item, '^', n + 1), '^', -1), '') //

-- The lines a tendered sale activates (J48): each "Activation^..." of the sale's product
-- instructions (joined with '|') stored as the customer's line with the sale's receipt; its plan
-- code (field 29) and its phone user (field 8), which the line's edit screen reads back, its
-- service plan's date (the activation date, field 4, as the screen sets it) and its term's months
-- (the account manager's line list reads them): the term (field 27) is a system term or one of the
-- carrier's, as the activation screen offers both. Its phone (fields 17-20) and SIM (22-24) begin
-- the line's histories. Each "CellPhoneExchange^..." (a phone change's sale, J49) records the
-- line's new phone as spCellPhoneExchange does.
CREATE PROCEDURE ac_StoreActivations(IN receipt INT, IN CustomerID INT, IN StoreID INT, IN instructions LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE item TEXT;
  DECLARE line INT;
  DECLARE seller VARCHAR(100) DEFAULT (SELECT r.UserName FROM sl_Receipts r WHERE r.ReceiptID = receipt);
  WHILE i <= 1 + LENGTH(IFNULL(instructions, '')) - LENGTH(REPLACE(IFNULL(instructions, ''), '|', '')) DO
    SET item = SUBSTRING_INDEX(SUBSTRING_INDEX(instructions, '|', i), '|', -1);
    IF SUBSTRING_INDEX(item, '^', 1) = 'Activation' THEN
      INSERT INTO activations (customerID, StoreID, carrier_id, MasterDealerID, applicationID, approvedLines, activationDate, accountNumber, deposit,
                               depositDescription, referral, BillingAddressStreetOne, BillingAddressStreetTwo, BillingAddressCity, BillingAddressState,
                               BillingAddressZip, PlanID, esn_imei, phoneModel, phoneNumber, sim, PinCode, CarrierCodeID, ContractTermID, ContractTypeID,
                               accessFee, ServicePlanCodeID, SaleTransactionID, userName, contractTerms, ChangeDate)
      VALUES (CustomerID, StoreID, (SELECT p.CarrierID FROM ps_ServicePlans p WHERE p.ID = ac_Field(item, 16)), ac_Field(item, 1), ac_Field(item, 2),
              ac_Field(item, 3), ac_Field(item, 4), ac_Field(item, 5), ac_Field(item, 6), ac_Field(item, 7), ac_Field(item, 9), ac_Field(item, 10),
              ac_Field(item, 11), ac_Field(item, 12), ac_Field(item, 13), ac_Field(item, 14), ac_Field(item, 16), ac_Field(item, 17), ac_Field(item, 19),
              ac_Field(item, 21), ac_Field(item, 22), ac_Field(item, 25), ac_Field(item, 26), ac_Field(item, 27), ac_Field(item, 28), ac_Field(item, 31),
              ac_Field(item, 29), receipt, ac_Field(item, 8),
              COALESCE((SELECT t.Term FROM ContractTerms t WHERE t.ID = ac_Field(item, 27)), (SELECT t.Term FROM CarrierContractTerms t WHERE t.ID = ac_Field(item, 27))),
              ac_Field(item, 4));
      SET line = LAST_INSERT_ID();
      INSERT INTO esnHistory (lineNumber, esn_imei, ProductID, phoneModel, CustomerPhone, ChangeDate, StoreID, CreatedUser)
        SELECT line, ac_Field(item, 17), COALESCE(ac_Field(item, 18), 0), ac_Field(item, 19), COALESCE(ac_Field(item, 20), 'N'), ac_Field(item, 4), StoreID, seller
        FROM DUAL WHERE ac_Field(item, 17) IS NOT NULL;
      INSERT INTO simcardHistory (lineNumber, sim, ProductID, CustomerSim, ChangeDate, StoreID, CreatedUser)
        SELECT line, ac_Field(item, 22), COALESCE(ac_Field(item, 23), 0), COALESCE(ac_Field(item, 24), 'N'), ac_Field(item, 4), StoreID, seller
        FROM DUAL WHERE ac_Field(item, 22) IS NOT NULL;
    ELSEIF SUBSTRING_INDEX(item, '^', 1) = 'CellPhoneExchange' THEN
      CALL spCellPhoneExchange(ac_Field(item, 1), ac_Field(item, 2), ac_Field(item, 3), ac_Field(item, 4), ac_Field(item, 5), ac_Field(item, 6),
                               ac_Field(item, 7), ac_Field(item, 8), ac_Field(item, 9), line);
    END IF;
    SET i = i + 1;
  END WHILE;
END //

CREATE PROCEDURE spCustomerAddressBook_Delete(IN Id INT)
BEGIN
  DELETE FROM CustomerAddressBook WHERE CustomerAddressBook.Id = Id;
END //
DELIMITER ;

-- The phones the phone chooser (084, Areas/Customers/PhoneChooserService.cs) offers: the product,
-- its manufacturer (BusinessAddressBook), carrier (NULL: every carrier), body style and image.
CREATE TABLE pc_ChooserPhones (
  ProductID       INT        NOT NULL PRIMARY KEY,
  ManufacturerBAN INT        NULL,
  CarrierID       INT        NULL,
  BodyStyleID     INT        NULL,
  ProductImage    MEDIUMBLOB NULL
);

-- The phones' body styles (the "BodyStyles" entity query, Areas/Customers/Entities.cs).
CREATE TABLE pc_BodyStyles (
  BodyStyleID   INT          NOT NULL PRIMARY KEY,
  BodyStyleName VARCHAR(100) NOT NULL
);

DELIMITER //
-- The plan options page of the phone chooser (084 PhChoicerPlanOptions): the active options of the
-- plan's carrier, each suggested; none is a default (no option is tied to a plan or phone here).
-- IsDefault is read as a boolean: a TINYINT(1) is one.
CREATE PROCEDURE spProduct_ChooserPlanOptions(IN ServicePlanID INT, IN ProductID INT)
BEGIN
  DECLARE NoDefault TINYINT(1) DEFAULT 0;
  SELECT o.ID AS ServicePlanOptionID, o.ShortName, COALESCE(o.MonthlyFee, 0) AS MonthlyFee, NoDefault AS IsDefault, 1 AS IsSuggested
  FROM ps_ServicePlanOptions o JOIN ps_ServicePlans p ON p.CarrierID = o.CarrierID
  WHERE p.ID = ServicePlanID AND o.Active = 'Y'
  ORDER BY o.ShortName;
END //
-- Its accessories page (084 PhChoiserAccessories): the active products suggested with the phone
-- (ps_SuggestItems) at their retail price, with their manufacturer and stored image (pc_ChooserPhones).
CREATE PROCEDURE spProduct_ChooserAccessories(IN ProductID INT, IN StoreID INT, IN IsCustomerPhone INT, IN ServicePlanID INT)
BEGIN
  SELECT p.ID AS ProductID, p.ShortDescription, p.RetailSalePrice AS ProductPrice, p.RetailSalePrice AS ProductEditorRetailPrice,
         c.ProductImage, b.ShortName AS ManufacturerName
  FROM ps_SuggestItems s JOIN ps_Products p ON p.ID = s.SuggestProductID LEFT JOIN pc_ChooserPhones c ON c.ProductID = p.ID
  LEFT JOIN BusinessAddressBook b ON b.BAN = p.ManufacturerCode
  WHERE s.ProductID = ProductID AND p.Active = 'Y'
  ORDER BY p.ShortDescription;
END //
DELIMITER ;

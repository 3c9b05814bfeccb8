-- Part of the WAS server stand-in (stubs/WasServer): the inventory area's tables (Areas/Inventory).
-- The work centers' configuration (wc_*: the tables of the client's WorkCenterServiceSchema, by
-- name), the inventory documents (inv_Documents: each saved document's header and its data set as
-- the client sent it, read back on open), their numbers, and the stock the documents list.

-- ---- Work centers (WorkCenterServiceSchema) -----------------------------------------------------

CREATE TABLE wc_WorkCenter (
  ID    INT          NOT NULL PRIMARY KEY,
  Title VARCHAR(100) NOT NULL
);

CREATE TABLE wc_ProcessGroup (
  ID    INT          NOT NULL PRIMARY KEY,
  Title VARCHAR(100) NOT NULL
);

CREATE TABLE wc_ProcessGroup2WorkCenter (
  WorkCenterID   INT NOT NULL,
  ProcessGroupID INT NOT NULL,
  SortOrder      INT NOT NULL DEFAULT 0,
  PRIMARY KEY (WorkCenterID, ProcessGroupID)
);

CREATE TABLE wc_Process (
  ID          INT          NOT NULL PRIMARY KEY,
  Name        VARCHAR(100) NOT NULL,
  Description VARCHAR(400) NOT NULL DEFAULT ''
);

CREATE TABLE wc_Process2ProcessGroup (
  ProcessGroupID INT NOT NULL,
  ProcessID      INT NOT NULL,
  PRIMARY KEY (ProcessGroupID, ProcessID)
);

-- A document type of a process (ParentDocumentTypeId -1: none; a parent comes before its children).
CREATE TABLE wc_DocumentType (
  ID                   INT          NOT NULL PRIMARY KEY,
  Name                 VARCHAR(100) NOT NULL,
  FullName             VARCHAR(200) NOT NULL DEFAULT '',
  SingleName           VARCHAR(100) NOT NULL DEFAULT '',
  PluralName           VARCHAR(100) NOT NULL DEFAULT '',
  VerbName             VARCHAR(100) NOT NULL DEFAULT '',
  NumberTitle          VARCHAR(100) NOT NULL DEFAULT '',
  Description          VARCHAR(400) NOT NULL DEFAULT '',
  IsUsed               TINYINT(1)   NOT NULL DEFAULT 1,
  IsParentMultiSelect  TINYINT(1)   NULL,
  IsExpress            TINYINT(1)   NOT NULL DEFAULT 0,
  IsCombine            TINYINT(1)   NOT NULL DEFAULT 0,
  WorkCounter          INT          NOT NULL DEFAULT 0,
  ProcessID            INT          NOT NULL,
  IsStockApplicable    TINYINT(1)   NOT NULL DEFAULT 1,
  IsSystem             TINYINT(1)   NOT NULL DEFAULT 0,
  UseDocTypeOnProcess  TINYINT(1)   NOT NULL DEFAULT 1,
  ActionName           VARCHAR(100) NOT NULL DEFAULT '',
  ParentDocumentTypeId INT          NOT NULL DEFAULT -1,
  VendorIsSender       INT          NOT NULL DEFAULT 0,
  Url                  VARCHAR(400) NOT NULL DEFAULT '',
  IsInternalBrowser    INT          NOT NULL DEFAULT 0,
  SortOrder            INT          NOT NULL DEFAULT 0
);

CREATE TABLE wc_ReasonCodes2DocumentTypes (
  ManagerId        CHAR(36)     NOT NULL,
  Name             VARCHAR(100) NOT NULL,
  IsActive         TINYINT(1)   NOT NULL DEFAULT 1,
  GradeCodeId      INT          NULL,
  DocumentTypeId   INT          NOT NULL,
  BinId            INT          NOT NULL,
  BinName          VARCHAR(100) NOT NULL,
  LocationClassId  INT          NOT NULL DEFAULT 0,
  RightPermissions INT          NOT NULL DEFAULT 0
);

CREATE TABLE wc_HelpLink (
  ID    INT          NOT NULL PRIMARY KEY,
  Title VARCHAR(200) NOT NULL,
  Url   VARCHAR(400) NOT NULL DEFAULT ''
);

CREATE TABLE wc_HelpLink2Process (
  ProcessID  INT NOT NULL,
  HelpLinkID INT NOT NULL
);

-- A toolbar button of a process: UserActionID is the client's action id it fires.
CREATE TABLE wc_Operation (
  ID           INT          NOT NULL PRIMARY KEY,
  Title        VARCHAR(200) NOT NULL,
  UserActionID VARCHAR(100) NOT NULL,
  URL          VARCHAR(400) NULL,
  HoverImg     MEDIUMTEXT   NULL,
  NormalImg    MEDIUMTEXT   NULL,
  PressedImg   MEDIUMTEXT   NULL
);

CREATE TABLE wc_Operation2Process (
  ProcessID   INT NOT NULL,
  OperationID INT NOT NULL
);

CREATE TABLE wc_Report (
  ID         INT          NOT NULL PRIMARY KEY,
  Name       VARCHAR(200) NOT NULL,
  Action     VARCHAR(100) NOT NULL DEFAULT '',
  ReportType INT          NOT NULL DEFAULT 0,
  Signature  VARCHAR(50)  NOT NULL DEFAULT ''
);

CREATE TABLE wc_Report2Process (
  ProcessID    INT NOT NULL,
  ReportLinkID INT NOT NULL
);

CREATE TABLE wc_PaymentMethod (
  PaymentMethodID INT          NOT NULL PRIMARY KEY,
  Name            VARCHAR(100) NOT NULL,
  Description     VARCHAR(400) NOT NULL DEFAULT ''
);

CREATE TABLE wc_ReturnMethod (
  ReturnMethodID INT          NOT NULL PRIMARY KEY,
  Name           VARCHAR(100) NOT NULL,
  Description    VARCHAR(400) NOT NULL DEFAULT ''
);

CREATE TABLE wc_InvReconciliationType (
  ReconciliationTypeId INT          NOT NULL PRIMARY KEY,
  Name                 VARCHAR(100) NOT NULL,
  InventoryTypeId      INT          NOT NULL DEFAULT 0,
  SystemCategoryId     INT          NOT NULL DEFAULT 0
);

CREATE TABLE wc_AdjustmentCode (
  AdjustmentCodeId CHAR(36)     NOT NULL PRIMARY KEY,
  Name             VARCHAR(100) NOT NULL,
  DocumentTypeId   INT          NOT NULL,
  Description      VARCHAR(400) NOT NULL DEFAULT '',
  IsActive         TINYINT(1)   NOT NULL DEFAULT 1
);

CREATE TABLE wc_GradeCode (
  Id                 INT           NOT NULL PRIMARY KEY,
  Name               VARCHAR(100)  NOT NULL,
  Description        VARCHAR(400)  NOT NULL DEFAULT '',
  IsActive           TINYINT(1)    NOT NULL DEFAULT 1,
  DiscountPercentage DECIMAL(9, 2) NOT NULL DEFAULT 0
);

CREATE TABLE wc_ReturnReason (
  Id          INT          NOT NULL PRIMARY KEY,
  Name        VARCHAR(100) NOT NULL,
  Description VARCHAR(400) NOT NULL DEFAULT ''
);

-- ---- Documents ----------------------------------------------------------------------------------

-- The last number given per document type (GetDocumentNumber).
CREATE TABLE inv_DocumentNumbers (
  DocumentTypeID INT NOT NULL PRIMARY KEY,
  Number         INT NOT NULL
);

-- A saved document: the header the lists and finders read, and the document's data set (XML with
-- its schema; SchemaName is its DataSetName) that opening it answers. Status as the client's
-- DocumentStatus: 1 draft, 2 open, 3 partially closed, 4 closed, 5 voided.
CREATE TABLE inv_Documents (
  ID             CHAR(36)      NOT NULL PRIMARY KEY,
  DocumentTypeID INT           NOT NULL,
  DocumentNumber VARCHAR(50)   NULL,
  DocumentStatusID INT         NOT NULL DEFAULT 1,
  SenderID       INT           NULL,
  SenderCode     INT           NULL,
  ReceiverID     INT           NULL,
  ReceiverCode   INT           NULL,
  CreatedUser    INT           NULL,
  CreatingDate   DATETIME      NULL,
  TotalAmount    DECIMAL(19, 4) NULL,
  StoreID        INT           NULL,
  UserID         INT           NULL,
  SchemaName     VARCHAR(100)  NOT NULL,
  Data           LONGTEXT      NOT NULL,
  SavedTS        DATETIME(3)   NOT NULL,
  VoidedBy       INT           NULL,
  VoidedTS       DATETIME(3)   NULL
);

-- The returned lines awaiting the vendor's credit (034 RMAReconciliationScreen, Areas/Inventory/RMAReconciliation.cs):
-- each on a kept return document, with its product and return reason; status as DocumentStatus (2 open, 4 closed). The posts made on them.
CREATE TABLE inv_RMALines (
  ID              INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  DocumentID      CHAR(36)      NOT NULL,
  RMANumber       VARCHAR(50)   NULL,
  ReturnTypeID    INT           NOT NULL,
  ESN             VARCHAR(50)   NULL,
  ProductID       INT           NULL,
  ReasonID        INT           NULL,
  Cost            DECIMAL(19, 4) NOT NULL,
  RestockingFee   DECIMAL(19, 4) NOT NULL DEFAULT 0,
  Paid            DECIMAL(19, 4) NOT NULL DEFAULT 0,
  PaymentStatusID INT           NOT NULL DEFAULT 2
);

CREATE TABLE inv_RMAPayments (
  LineID       INT            NOT NULL,
  Amount       DECIMAL(19, 4) NOT NULL,
  UserID       INT            NULL,
  Title        VARCHAR(200)   NULL,
  Memo         TEXT           NULL,
  CreatingDate DATE           NULL,
  CreatedTS    DATETIME       NOT NULL
);

-- ---- Dictionaries -------------------------------------------------------------------------------

-- The business address book: vendors, manufacturers, carriers, master dealers and shippers
-- (BusinessesAndTypes.TypeID 1 vendor, 2 manufacturer, 3 carrier, 4 master dealer, 5 shipper).
CREATE TABLE BusinessAddressBook (
  BAN          INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ShortName    VARCHAR(100) NOT NULL,
  LegalName    VARCHAR(200) NULL,
  ReferenceNum VARCHAR(50)  NULL,
  Address      VARCHAR(400) NULL,
  Phone        VARCHAR(50)  NULL,
  Email        VARCHAR(200) NULL,
  Active       CHAR(1)      NOT NULL DEFAULT 'Y',
  IsReturnable TINYINT(1)   NOT NULL DEFAULT 1,
  IsElectronic TINYINT(1)   NOT NULL DEFAULT 0
);

CREATE TABLE BusinessesAndTypes (
  BAN    INT NOT NULL,
  TypeID INT NOT NULL,
  PRIMARY KEY (BAN, TypeID)
);

CREATE TABLE inv_PaymentTerms (
  ID         INT          NOT NULL PRIMARY KEY,
  Name       VARCHAR(100) NOT NULL,
  IsInactive TINYINT(1)   NOT NULL DEFAULT 0
);

-- The address book's search (077 BusinessAddressBookScreen): by name (0), account (1) or phone
-- (2), '*' for all, of one business type (0: any), the active ones when p_ShowActiveOnly is 'Y';
-- the businesses, then their types.
DELIMITER //
CREATE PROCEDURE spBABSearch(IN p_SearchBy INT, IN p_SearchText VARCHAR(200), IN p_BusinessType INT, IN p_ShowActiveOnly CHAR(1))
BEGIN
  CREATE TEMPORARY TABLE IF NOT EXISTS tmp_BABFound (BAN INT NOT NULL PRIMARY KEY);
  DELETE FROM tmp_BABFound;
  INSERT INTO tmp_BABFound (BAN)
    SELECT b.BAN FROM BusinessAddressBook b
    WHERE (COALESCE(p_BusinessType, 0) = 0 OR EXISTS (SELECT 1 FROM BusinessesAndTypes t WHERE t.BAN = b.BAN AND t.TypeID = p_BusinessType))
      AND (COALESCE(p_ShowActiveOnly, 'N') <> 'Y' OR b.Active = 'Y')
      AND (p_SearchText = '*'
        OR (COALESCE(p_SearchBy, 0) = 0 AND (b.ShortName LIKE CONCAT('%', p_SearchText, '%') OR b.LegalName LIKE CONCAT('%', p_SearchText, '%')))
        OR (p_SearchBy = 1 AND CAST(b.BAN AS CHAR) = p_SearchText)
        OR (p_SearchBy = 2 AND REPLACE(b.Phone, '-', '') LIKE CONCAT('%', p_SearchText, '%')));
  SELECT b.BAN, b.ShortName, b.LegalName, b.ReferenceNum, b.Address, b.Phone, b.Email, b.Active, b.Fax, b.State, b.Zip, b.TaxID, b.Notes,
    b.SystemEntry, b.IsShowInProductFinder, b.IsReturnable, b.TransitTime, b.ProcessingTime, b.DefectPercentage, b.CreatedUser, b.CreatedTS, b.ModifiedUser, b.ModifiedTS
    FROM BusinessAddressBook b JOIN tmp_BABFound f ON f.BAN = b.BAN ORDER BY b.ShortName;
  SELECT t.BAN, t.TypeID FROM BusinessesAndTypes t JOIN tmp_BABFound f ON f.BAN = t.BAN;
  DROP TEMPORARY TABLE tmp_BABFound;
END //
DELIMITER ;

-- The business types the address book offers (preloaded with the sign-in's data).
CREATE TABLE BusinessTypes (
  ID       INT          NOT NULL PRIMARY KEY,
  TypeName VARCHAR(100) NOT NULL
);

-- The documents' e-statuses (the finder's E-Status column names them).
CREATE TABLE inv_EStatuses (
  ID   INT          NOT NULL PRIMARY KEY,
  Name VARCHAR(100) NOT NULL
);

-- The products a store's sales have put in its Reserved Bin and the back office has not yet
-- taken (a count waits while there are any: spCheckReservedBin).
CREATE TABLE inv_ReservedBin (
  LocationID BIGINT NOT NULL,
  ProductID  INT    NOT NULL,
  Qty        INT    NOT NULL,
  PRIMARY KEY (LocationID, ProductID)
);

DELIMITER //
CREATE PROCEDURE spCheckReservedBin(IN locationID BIGINT)
BEGIN
  SELECT EXISTS (SELECT 1 FROM inv_ReservedBin r WHERE r.LocationID = locationID AND r.Qty > 0) AS HasReserved;
END //
DELIMITER ;

-- The bins (26_products.sql's inv_Bins) the count's and reconciliation's bin choosers list.
DELIMITER //
CREATE PROCEDURE spOLRBinList(IN pIsActive INT, IN pIncludeAllRecord INT)
BEGIN
  SELECT Id, Name FROM (SELECT -1 AS Id, 'All' AS Name, 0 AS Sort FROM DUAL WHERE pIncludeAllRecord = 1
    UNION ALL SELECT ID, Name, 1 FROM inv_Bins WHERE COALESCE(pIsActive, 0) = 0 OR IsActive = 1) b ORDER BY Sort, Name;
END //
DELIMITER ;

-- The counts' stock locks (037 StockListManager's lock service): a location's stock stays locked
-- while it has a lock not released.
CREATE TABLE inv_StockLocks (
  LockID               INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  LocationID           INT          NOT NULL,
  ReconciliationTypeID INT          NULL,
  BinIDs               VARCHAR(400) NULL,
  DepartmentIDs        VARCHAR(400) NULL,
  CategoryIDs          VARCHAR(400) NULL,
  SystemCategoryID     INT          NULL,
  Released             TINYINT(1)   NOT NULL DEFAULT 0
);

-- The import templates (059 ITemplateManager, J68): a template's XML as the parser reads it, and
-- the vendors it is assigned to.
CREATE TABLE inv_ImportTemplates (
  TemplateID   INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  TemplateName VARCHAR(100) NOT NULL,
  XML          TEXT         NOT NULL,
  IsActive     TINYINT(1)   NOT NULL DEFAULT 1
);

CREATE TABLE inv_ImportTemplateVendors (
  TemplateID INT NOT NULL,
  VendorID   INT NOT NULL,
  PRIMARY KEY (TemplateID, VendorID)
);

-- A serial product's serial fields, as the serial scanner's set-up reads them (026 OptionsDataSchema's
-- Products_SerialInfo, Areas/Inventory/SerialScanning.cs): the primary one is the scanner's "Serial"
-- column, the others "Serial" plus Number + 1.
CREATE TABLE inv_ProductSerialInfo (
  ID          INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ProductID   INT          NOT NULL,
  SerialID    CHAR(36)     NOT NULL,
  Number      INT          NOT NULL DEFAULT 0,
  MinLength   INT          NOT NULL DEFAULT 0,
  MaxLength   INT          NOT NULL DEFAULT 50,
  Type        INT          NOT NULL DEFAULT 0,
  IsUnique    TINYINT(1)   NOT NULL DEFAULT 1,
  IsRequired  TINYINT(1)   NOT NULL DEFAULT 1,
  Label       VARCHAR(50)  NOT NULL DEFAULT '',
  IsPrimary   TINYINT(1)   NOT NULL DEFAULT 0,
  Active      TINYINT(1)   NOT NULL DEFAULT 1,
  Description VARCHAR(100) NOT NULL DEFAULT ''
);

-- The serial scanner drivers' list of allowed serials (095): none is offered ("outofrange"), so
-- each serial is checked by IProductManager.IsSerialAllowed.
DELIMITER //
CREATE PROCEDURE sp_IsSerialAllowedList(IN productID INT, IN inventoryStatus VARCHAR(10), IN storeID INT, IN documentTypeID INT)
BEGIN
  SELECT 1 AS outofrange;
END //
DELIMITER ;

-- The bin rules of a stock document type (070's bin rule manager, IBinRuleManagerService for types
-- other than customer returns): the bin and grade code its stock goes to, and per location class
-- (L1-L4) 0 not allowed, 1 allowed, 2 the default.
CREATE TABLE inv_BinRules (
  ID             CHAR(36)     NOT NULL PRIMARY KEY,
  DocumentTypeID INT          NOT NULL,
  BinID          INT          NULL,
  GradeCodeID    INT          NULL,
  ReasonCodeName VARCHAR(100) NULL,
  IsActive       TINYINT(1)   NOT NULL DEFAULT 1,
  OperationType  INT          NULL,
  L1             INT          NOT NULL DEFAULT 0,
  L2             INT          NOT NULL DEFAULT 0,
  L3             INT          NOT NULL DEFAULT 0,
  L4             INT          NOT NULL DEFAULT 0
);

-- The store transfers (077 StoreTransfer, Areas/Inventory/StoreTransfers.cs): the header, its lines
-- (Direction 'O' sent, 'I' received) and the lines' serials.
CREATE TABLE inv_StoreTransfers (
  ID                 INT            NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Document_number    VARCHAR(50)    NOT NULL,
  Title              VARCHAR(100)   NULL,
  StoreOut           INT            NOT NULL,
  StoreIn            INT            NOT NULL,
  DateOut            DATETIME       NULL,
  DateIn             DATETIME       NULL,
  Status             INT            NOT NULL DEFAULT 0,
  IsNeedConfirmation TINYINT(1)     NOT NULL DEFAULT 1,
  ShipingCost        DECIMAL(19, 4) NOT NULL DEFAULT 0,
  CreatedTS          DATETIME       NULL,
  CreatedUser        VARCHAR(50)    NULL,
  ModifiedTS         DATETIME       NULL,
  ModifiedUser       VARCHAR(50)    NULL
);

CREATE TABLE inv_StoreTransferLines (
  ID        INT            NOT NULL AUTO_INCREMENT PRIMARY KEY,
  HeaderID  INT            NOT NULL,
  Direction CHAR(1)        NOT NULL,
  ProductID INT            NOT NULL,
  Quantity  INT            NOT NULL DEFAULT 0,
  Cost      DECIMAL(19, 4) NOT NULL DEFAULT 0
);

CREATE TABLE inv_StoreTransferSerials (
  ID              INT         NOT NULL AUTO_INCREMENT PRIMARY KEY,
  LineID          INT         NOT NULL,
  ProductID       INT         NOT NULL,
  Serial1         VARCHAR(50) NOT NULL,
  GuidID          CHAR(36)    NULL,
  GuidLinkedID    CHAR(36)    NULL,
  InventoryStatus VARCHAR(10) NULL
);

-- The shipping services a shipper (BusinessesAndTypes TypeID 5) offers, as the return to vendor screen
-- lists them for the chosen shipper (IStoreTransfer.GetShipperServiceTypeList).
CREATE TABLE inv_ShipperServiceTypes (
  ID                  INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ShipperID           INT          NOT NULL,
  ShippingServiceType VARCHAR(100) NOT NULL
);

-- A kept document for its printing (034 DocumentReport, its RETURN_TABLEs in order): the company, the
-- header (DocumentRS1: the number and type the report's title reads, its sides named as the finder names
-- them) and its lines (DocumentRS2: each row of its data set that names a product, in order, with the
-- product's code and name). pTZDiff and pDaylightChanges (hours) are not applied: the dates are stored as
-- the client sent them; a reconciliation's filters (pRowsStatus, pProductType) are not applied either.
DELIMITER //
CREATE PROCEDURE spOLRDocumentGetInfo(IN DocumentId CHAR(36), IN pTZDiff DOUBLE, IN pDaylightChanges DOUBLE, IN pRowsStatus VARCHAR(200), IN pProductType INT)
BEGIN
  DECLARE n INT DEFAULT (SELECT ExtractValue(Data, 'count(/*/*[ProductId])') FROM inv_Documents WHERE ID = DocumentId);
  SELECT CompanyLegalName, FullName, Email FROM ww_MyCompany;
  SELECT d.ID AS DocumentId, d.DocumentTypeID AS DocumentTypeId, t.FullName AS DocumentType, d.DocumentNumber AS DocNumber,
         ELT(d.DocumentStatusID, 'Draft', 'Open', 'Partially closed', 'Closed', 'Voided') AS Status, d.CreatingDate,
         IF(t.VendorIsSender, sb.ShortName, ss.Nick) AS SenderName,
         IF(t.VendorIsSender, rs.Nick, COALESCE(IF(cu.AccountType = 'P', CONCAT(cu.LastName, ', ', cu.FirstName), cu.CompanyName), rb.ShortName, rs.Nick)) AS ReceiverName,
         d.TotalAmount, u.username AS CreatedUserName, sl_XmlValue(d.Data, '/*/*[DocumentTypeId]/ReferenceNumber') AS ReferenceNumber,
         sl_XmlValue(d.Data, '/*/*[DocumentTypeId]/Title') AS Title, sl_XmlValue(d.Data, '/*/*[DocumentTypeId]/Memo') AS Memo
  FROM inv_Documents d LEFT JOIN wc_DocumentType t ON t.ID = d.DocumentTypeID LEFT JOIN stores ss ON ss.ID = d.SenderID LEFT JOIN stores rs ON rs.ID = d.ReceiverID
  LEFT JOIN customers cu ON cu.CustomerID = d.ReceiverID AND d.DocumentTypeID IN (24, 25) LEFT JOIN SYS_users u ON u.ID = d.CreatedUser
  LEFT JOIN BusinessAddressBook sb ON sb.BAN = d.SenderID LEFT JOIN BusinessAddressBook rb ON rb.BAN = d.ReceiverID WHERE d.ID = DocumentId;
  WITH RECURSIVE l(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM l WHERE i < n)
  SELECT l.i AS LineNumber, p.ID AS ProductId, p.UPC, p.ShortDescription AS Description,
         sl_XmlValue(d.Data, CONCAT('/*/*[ProductId][', l.i, ']/Quantity')) + 0 AS Quantity,
         sl_XmlValue(d.Data, CONCAT('/*/*[ProductId][', l.i, ']/Cost')) + 0 AS Cost,
         sl_XmlValue(d.Data, CONCAT('/*/*[ProductId][', l.i, ']/ExtendedCost')) + 0 AS ExtendedCost
  FROM l JOIN inv_Documents d ON d.ID = DocumentId LEFT JOIN ps_Products p ON p.ID = sl_XmlValue(d.Data, CONCAT('/*/*[ProductId][', l.i, ']/ProductId'))
  WHERE l.i <= n ORDER BY l.i;
END //
DELIMITER ;

-- Part of the WAS server stand-in (stubs/WasServer): the products' managers (J70–J87):
-- product features and offer-book categories, the carrier's postpaid product catalog, coupons,
-- discount and price profiles with their assignments, the locations' seasons, stock by store and
-- bin, the bins, and departments and categories. Columns come
-- from the client's typed schemas (102, 020, 012, 076, 016's service). No rows.
-- ps_Products (20_sales.sql) gains the offer-book category a product is filed under.

-- ---- Product features (102 ProductFeaturesSchema) -----------------------------------------------

CREATE TABLE pm_FeatureCategories (
  ID                 INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name               VARCHAR(100) NOT NULL UNIQUE,
  ProductFinderOrder INT          NULL,
  IsActive           TINYINT(1)   NOT NULL DEFAULT 1
);

CREATE TABLE pm_Features (
  ID         INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CategoryID INT          NULL,
  Name       VARCHAR(100) NOT NULL UNIQUE,
  IsActive   TINYINT(1)   NOT NULL DEFAULT 1
);

-- The features a customer has (the customer screen's marketing tab, 102 CustomerProductFeaturesSchema).
CREATE TABLE pm_CustomerFeatures (
  CustomerID INT NOT NULL,
  FeatureID  INT NOT NULL,
  PRIMARY KEY (CustomerID, FeatureID)
);

-- The service plans' characteristics.
CREATE TABLE pm_PlanFeatures (
  ID       INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name     VARCHAR(100) NOT NULL UNIQUE,
  IsActive TINYINT(1)   NOT NULL DEFAULT 1
);

-- ---- Offer-book categories (IOfferBookCategory) -------------------------------------------------

CREATE TABLE ob_ProductCategory (
  ID           INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CategoryCode VARCHAR(50)  NOT NULL UNIQUE,
  CategoryName VARCHAR(100) NOT NULL UNIQUE,
  CategoryDescription VARCHAR(200) NULL
);

ALTER TABLE ps_Products ADD COLUMN OfferBookCategoryID INT NULL;
-- The product's commission amount the product editor's commissions tab shows and stores (077 ProductEditor:
-- GetProductCommission reads it, the tab's save writes the column; the tab is shown where BILLPAYMENT_RETINT is installed).
ALTER TABLE ps_Products ADD COLUMN ProductCommission DECIMAL(19,4) NULL;

-- ---- A carrier's postpaid product catalog (ITMOService.ExportGetInfo) ---------------------------

CREATE TABLE tmo_ProductCatalog (
  ID              INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Carrier         VARCHAR(100)  NOT NULL,
  ProductType     VARCHAR(50)   NOT NULL,
  ProductCode     VARCHAR(50)   NOT NULL,
  IsBundledPlan   TINYINT(1)    NOT NULL DEFAULT 0,
  IncludedPOCode  VARCHAR(50)   NULL,
  IncludedPOMRC   DECIMAL(19,4) NULL,
  IsValuePlan     TINYINT(1)    NOT NULL DEFAULT 0,
  IsBanLevelSOCPO TINYINT(1)    NOT NULL DEFAULT 0
);

-- ---- Coupons (ICouponService, 012 CouponDataSet) ------------------------------------------------

-- The columns the coupon manager lists and filters by; Data is the coupon's whole data set
-- (its Coupon row and lists) as the client last saved it.
CREATE TABLE coup_Coupons (
  ID                      INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  SKU                     VARCHAR(50)   NOT NULL UNIQUE,
  CouponName              VARCHAR(200)  NOT NULL,
  Type                    VARCHAR(100)  NULL,
  coup_DiscountMethodID   INT           NULL,
  DiscountMethod          VARCHAR(100)  NULL,
  DiscountValue           DECIMAL(19,4) NULL,
  IsActive                TINYINT(1)    NOT NULL DEFAULT 1,
  IsAutomaticallyApplied  TINYINT(1)    NOT NULL DEFAULT 0,
  IsCouponPresentReguired TINYINT(1)    NOT NULL DEFAULT 0,
  IsPrintWithSalesRecept  TINYINT(1)    NOT NULL DEFAULT 0,
  EffectiveDateFrom       VARCHAR(30)   NULL,
  EffectiveDateTo         VARCHAR(30)   NULL,
  Source                  VARCHAR(50)   NULL,
  CreatedTS               DATETIME      NOT NULL DEFAULT CURRENT_TIMESTAMP,
  CreatedBy               VARCHAR(100)  NULL,
  ModifiedTS              DATETIME      NULL,
  ModifiedBy              VARCHAR(100)  NULL,
  Data                    LONGTEXT      NOT NULL
);

-- ---- Discount and price profiles (076 IPriceProfileLoaderService) -------------------------------

-- ManagerType 0 discount, 1 price, 2 cash.
CREATE TABLE dm_Profiles (
  Id               INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ManagerType      INT          NOT NULL,
  Code             VARCHAR(50)  NOT NULL,
  ProfileName      VARCHAR(200) NOT NULL,
  ProfileType      INT          NULL,
  PlanDiscountType INT          NULL,
  PriceListType    INT          NULL,
  Active           TINYINT(1)   NOT NULL DEFAULT 1,
  CreatedTS        DATETIME     NOT NULL DEFAULT CURRENT_TIMESTAMP,
  CreatedByID      INT          NULL,
  CreatedUser      VARCHAR(100) NULL,
  ParentProfileID  INT          NULL,
  UNIQUE KEY (ManagerType, Code)
);

CREATE TABLE dm_ProfileProducts (
  ProfileID       INT           NOT NULL,
  ProductID       INT           NOT NULL,
  MarginPercent   DECIMAL(19,4) NULL,
  DiscountPercent DECIMAL(19,4) NULL,
  PRIMARY KEY (ProfileID, ProductID)
);

CREATE TABLE dm_ProfileActivatedPhones (
  ProfileID       INT           NOT NULL,
  CarrierID       INT           NOT NULL,
  ContractTypeID  INT           NOT NULL,
  ContractTermID  INT           NOT NULL,
  MinProfit       DECIMAL(19,4) NULL,
  DiscountPercent DECIMAL(19,4) NULL,
  DiscountAmount  DECIMAL(19,4) NULL,
  PRIMARY KEY (ProfileID, CarrierID, ContractTypeID, ContractTermID)
);

-- The discount profile an employee (SYS_users.ID) sells with in a store.
CREATE TABLE dm_Assignments (
  StoreID    INT NOT NULL,
  EmployeeID INT NOT NULL,
  ProfileID  INT NOT NULL,
  PRIMARY KEY (StoreID, EmployeeID)
);

-- ---- Location seasons (016 LocationSeasonsManager) ----------------------------------------------

CREATE TABLE ls_LocationSeasons (
  ID         INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  LocationID INT          NOT NULL,
  SeasonName VARCHAR(100) NOT NULL,
  StartDate  DATE         NOT NULL,
  EndDate    DATE         NOT NULL
);

-- ---- Products (077's product manager) -----------------------------------------------------------

-- Deletes a product no document or profile refers to (a product sold or counted keeps its row).
DELIMITER //
CREATE PROCEDURE sp_Delete_ps_Products(IN ID INT)
BEGIN
  IF EXISTS (SELECT 1 FROM dm_ProfileProducts pp WHERE pp.ProductID = ID) THEN
    SIGNAL SQLSTATE '45000' SET MYSQL_ERRNO = 50001, MESSAGE_TEXT = 'The product is used by a discount profile.';
  END IF;
  DELETE FROM ps_Products WHERE ps_Products.ID = ID;
END //
DELIMITER ;

-- The product manager's bulk updates of the ticked products (jsonInfo: [{"id":"12"}, ...]):
-- active or not; taxable or not with the first of the tax codes given.
DELIMITER //
CREATE PROCEDURE spProduct_BulkUpdateActivity(IN jsonInfo LONGTEXT, IN active CHAR(1))
BEGIN
  UPDATE ps_Products p JOIN JSON_TABLE(jsonInfo, '$[*]' COLUMNS (id INT PATH '$.id')) j ON j.id = p.ID
  SET p.Active = IFNULL(active, p.Active);
END //

CREATE PROCEDURE spProduct_BulkUpdateTaxIDs(IN jsonInfo LONGTEXT, IN IsTaxable TINYINT, IN TaxIDs VARCHAR(1000))
BEGIN
  UPDATE ps_Products p JOIN JSON_TABLE(jsonInfo, '$[*]' COLUMNS (id INT PATH '$.id')) j ON j.id = p.ID
  SET p.IsTaxable = IFNULL(IsTaxable, p.IsTaxable),
      p.TaxCode = CASE WHEN IsTaxable = 0 THEN NULL WHEN TaxIDs IS NULL OR TaxIDs = '' THEN p.TaxCode
                       ELSE CAST(SUBSTRING_INDEX(REPLACE(TaxIDs, '|', ','), ',', 1) AS UNSIGNED) END;
END //
DELIMITER ;

-- ---- Stock by location and bin (039 StockViewerSchema, J70, J71) --------------------------------

-- The bins stock is kept in (106 BinsSchema); IsHidden bins are listed only when asked for.
CREATE TABLE inv_Bins (
  ID          INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name        VARCHAR(100) NOT NULL,
  IsActive    TINYINT(1)   NOT NULL DEFAULT 1,
  Description VARCHAR(400) NOT NULL DEFAULT '',
  IsHidden    TINYINT(1)   NOT NULL DEFAULT 0
);

-- What each store holds: a serialized item is one row of quantity 1, a lot one row per bin and grade;
-- stock without a reason code carries NoReason (Guid.Empty), as the stock viewer's answer sends it.
CREATE TABLE inv_Stock (
  ID              INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  StoreID         INT          NOT NULL,
  BinID           INT          NOT NULL,
  ProductID       INT          NOT NULL,
  Serial          VARCHAR(100) NULL,
  Quantity        INT          NOT NULL DEFAULT 1,
  GradeCodeID     INT          NOT NULL DEFAULT 1,
  ReasonCodeID    CHAR(36)     NOT NULL DEFAULT '00000000-0000-0000-0000-000000000000',
  VendorID        INT          NULL,
  LinkedProductID INT          NULL,
  LinkedSerial    VARCHAR(100) NULL,
  ReceivedDate    DATETIME     NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- ---- Departments and categories (129 ps_Departments, ps_Categories, J78) -------------------------
-- Preloaded with the sign-in's data; the department editor creates and updates through the
-- procedures below, the manager deletes rows through the message channel.

CREATE TABLE ps_Departments (
  ID                 INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  DepartmentName     VARCHAR(100) NOT NULL,
  DepartmentFullName VARCHAR(200) NOT NULL DEFAULT '',
  ReferenceNum       VARCHAR(50)  NULL,
  Active             CHAR(1)      NOT NULL DEFAULT 'Y',
  IsGlobal           TINYINT(1)   NOT NULL DEFAULT 1,
  IsTaxable          TINYINT(1)   NULL,
  TaxCodes           VARCHAR(1000) NULL,
  quavonixID         VARCHAR(100) NULL
);

-- The stores a department that is not global is offered in.
CREATE TABLE ps_DepartmentStores (
  DepartmentID INT NOT NULL,
  StoreID      INT NOT NULL,
  PRIMARY KEY (DepartmentID, StoreID)
);

CREATE TABLE ps_Categories (
  ID             INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CategoryName   VARCHAR(100) NOT NULL,
  DepartmentCode INT          NOT NULL,
  CategoryFullName VARCHAR(200) NULL,
  ReferenceNum   VARCHAR(50)  NULL,
  Active         CHAR(1)      NOT NULL DEFAULT 'Y',
  ImageUrl       VARCHAR(500) NULL
);

DELIMITER //
CREATE PROCEDURE spDepartmentCreate(IN DepartmentName VARCHAR(100), IN DepartmentFullName VARCHAR(200), IN ReferenceNum VARCHAR(50),
  IN Active CHAR(1), IN pStoreList VARCHAR(1000), IN IsTaxable TINYINT, IN TaxCodes VARCHAR(1000), OUT DepartmentID INT)
BEGIN
  IF EXISTS (SELECT 1 FROM ps_Departments d WHERE d.DepartmentName = DepartmentName) THEN
    SIGNAL SQLSTATE '45000' SET MYSQL_ERRNO = 50001, MESSAGE_TEXT = 'A department of this name exists.';
  END IF;
  INSERT INTO ps_Departments (DepartmentName, DepartmentFullName, ReferenceNum, Active, IsGlobal, IsTaxable, TaxCodes)
  VALUES (DepartmentName, DepartmentFullName, ReferenceNum, IFNULL(Active, 'Y'), IFNULL(pStoreList, '') = '', IsTaxable, TaxCodes);
  SET DepartmentID = LAST_INSERT_ID();
  INSERT INTO ps_DepartmentStores (DepartmentID, StoreID)
    SELECT DepartmentID, j.StoreID FROM JSON_TABLE(CONCAT('[', TRIM(BOTH ',' FROM REPLACE(IFNULL(pStoreList, ''), '|', ',')), ']'),
      '$[*]' COLUMNS (StoreID INT PATH '$')) j;
END //

CREATE PROCEDURE spDepartmentUpdate(IN DepartmentID INT, IN DepartmentName VARCHAR(100), IN DepartmentFullName VARCHAR(200), IN ReferenceNum VARCHAR(50),
  IN Active CHAR(1), IN pStoreList VARCHAR(1000), IN IsTaxable TINYINT, IN TaxCodes VARCHAR(1000))
BEGIN
  UPDATE ps_Departments d SET d.DepartmentName = DepartmentName, d.DepartmentFullName = DepartmentFullName, d.ReferenceNum = ReferenceNum,
    d.Active = IFNULL(Active, d.Active), d.IsGlobal = IFNULL(pStoreList, '') = '', d.IsTaxable = IsTaxable, d.TaxCodes = TaxCodes
  WHERE d.ID = DepartmentID;
  DELETE FROM ps_DepartmentStores WHERE ps_DepartmentStores.DepartmentID = DepartmentID;
  INSERT INTO ps_DepartmentStores (DepartmentID, StoreID)
    SELECT DepartmentID, j.StoreID FROM JSON_TABLE(CONCAT('[', TRIM(BOTH ',' FROM REPLACE(IFNULL(pStoreList, ''), '|', ',')), ']'),
      '$[*]' COLUMNS (StoreID INT PATH '$')) j;
END //

-- 077 CategoryEditor: a category of a department, its name used once in the department.
CREATE PROCEDURE spDepartmentCategoryCreate(IN DepartmentCode INT, IN CategoryName VARCHAR(100), IN CategoryFullName VARCHAR(200),
  IN ReferenceNum VARCHAR(50), IN ImageUrl VARCHAR(500), IN Active CHAR(1), OUT CategoryID INT)
BEGIN
  IF EXISTS (SELECT 1 FROM ps_Categories c WHERE c.DepartmentCode = DepartmentCode AND c.CategoryName = CategoryName) THEN
    SIGNAL SQLSTATE '45000' SET MYSQL_ERRNO = 50001, MESSAGE_TEXT = 'Category with that name already exists in selected department';
  END IF;
  INSERT INTO ps_Categories (CategoryName, DepartmentCode, CategoryFullName, ReferenceNum, Active, ImageUrl)
  VALUES (CategoryName, DepartmentCode, CategoryFullName, ReferenceNum, IFNULL(Active, 'Y'), ImageUrl);
  SET CategoryID = LAST_INSERT_ID();
END //

CREATE PROCEDURE spDepartmentCategoryUpdate(IN CategoryID INT, IN CategoryName VARCHAR(100), IN CategoryFullName VARCHAR(200),
  IN ReferenceNum VARCHAR(50), IN ImageUrl VARCHAR(500), IN Active CHAR(1))
BEGIN
  IF EXISTS (SELECT 1 FROM ps_Categories c JOIN ps_Categories o ON o.ID = CategoryID AND o.DepartmentCode = c.DepartmentCode
             WHERE c.ID <> CategoryID AND c.CategoryName = CategoryName) THEN
    SIGNAL SQLSTATE '45000' SET MYSQL_ERRNO = 50001, MESSAGE_TEXT = 'Category with that name already exists in selected department';
  END IF;
  UPDATE ps_Categories c SET c.CategoryName = CategoryName, c.CategoryFullName = CategoryFullName, c.ReferenceNum = ReferenceNum,
    c.ImageUrl = ImageUrl, c.Active = IFNULL(Active, c.Active)
  WHERE c.ID = CategoryID;
END //

-- The stores a department is offered in (the editor's locations).
CREATE PROCEDURE spGetDepartmentsLocation(IN DepartmentId INT)
BEGIN
  SELECT s.StoreID FROM ps_DepartmentStores s WHERE s.DepartmentID = DepartmentId;
END //

-- The departments offered in a store: the global ones and the store's own.
CREATE PROCEDURE spGetDepartmentsByCurrentLocation(IN storeid INT)
BEGIN
  SELECT d.ID, d.DepartmentName, d.IsGlobal = 1 AS IsGlobal, d.DepartmentFullName FROM ps_Departments d
  WHERE d.IsGlobal = 1 OR EXISTS (SELECT 1 FROM ps_DepartmentStores s WHERE s.DepartmentID = d.ID AND s.StoreID = storeid) ORDER BY d.DepartmentName;
END //
DELIMITER ;

-- ---- Suggested orders (064 IProductFinder, J72) -------------------------------------------------

-- A product's reorder point and restock level in a store: at or below the point, the suggested
-- order fills it up to the level.
CREATE TABLE ps_ReorderLevels (
  ProductID    INT NOT NULL,
  StoreID      INT NOT NULL,
  ReorderPoint INT NOT NULL DEFAULT 0,
  RestockLevel INT NOT NULL DEFAULT 0,
  PRIMARY KEY (ProductID, StoreID)
);

-- ---- The product manager's bulk updates (114 ProductBulkUpdateManager, J77) ---------------------

-- A product's return policy, its minimum reorder quantity and how its levels are set (0 manually,
-- 1 calculated), and its features with their rates.
ALTER TABLE ps_Products ADD COLUMN IsReturnPolicyActive TINYINT(1) NOT NULL DEFAULT 0, ADD COLUMN ReturnPolicyPeriod INT NOT NULL DEFAULT 0;
ALTER TABLE ps_ReorderLevels ADD COLUMN MinQuantity INT NULL, ADD COLUMN SOSCalcType INT NOT NULL DEFAULT 0;
-- The supplier the store's suggested orders name for the product (-1 none: 064 posts no line without one).
ALTER TABLE ps_ReorderLevels ADD COLUMN SupplierID INT NOT NULL DEFAULT -1;
-- A product's category (ps_Categories), manufacturer (BusinessAddressBook) and full name (none: its short name), kept by the product editor (J76).
ALTER TABLE ps_Products ADD COLUMN CategoryCode INT NULL, ADD COLUMN ManufacturerCode INT NULL, ADD COLUMN FullDescription VARCHAR(400) NULL;
CREATE TABLE pm_ProductFeatures (
  ProductID INT NOT NULL,
  FeatureID INT NOT NULL,
  Rate      INT NOT NULL DEFAULT 0,
  PRIMARY KEY (ProductID, FeatureID)
);

-- ---- Vendors, manufacturers, master dealers (077 BusinessAddressBookScreen, J82) ---------------

-- The address book's columns its grid lays out (the table is inventory's): a system entry ('Y')
-- is neither edited nor deleted.
ALTER TABLE BusinessAddressBook
  ADD COLUMN Fax VARCHAR(50) NULL, ADD COLUMN State VARCHAR(50) NULL, ADD COLUMN Zip VARCHAR(20) NULL,
  ADD COLUMN TaxID VARCHAR(20) NULL, ADD COLUMN Notes VARCHAR(1000) NULL, ADD COLUMN SystemEntry CHAR(1) NOT NULL DEFAULT 'N',
  ADD COLUMN IsShowInProductFinder CHAR(1) NOT NULL DEFAULT 'N', ADD COLUMN TransitTime INT NULL,
  ADD COLUMN ProcessingTime INT NULL, ADD COLUMN DefectPercentage DECIMAL(5,2) NULL,
  ADD COLUMN CreatedUser VARCHAR(50) NULL, ADD COLUMN CreatedTS DATETIME NULL DEFAULT CURRENT_TIMESTAMP,
  ADD COLUMN ModifiedUser VARCHAR(50) NULL, ADD COLUMN ModifiedTS DATETIME NULL;

-- ---- Inventory views and transfer log (077 ProductInventoryViewer, InventoryTransferLogViewer, J74) --

-- A product's stock in a store as the inventory viewer asks for it: in stock ('I') while a
-- quantity is left, else out ('O'); the serial as Serial1 (its linked serial as Serial2); the bin
-- transfer tool's lot lines read the UPC, description, reason code, version and linked product; the
-- activation screen's phone and SIM look-ups the tax code and the lowest sale price.
CREATE VIEW vw_SerialItemInventoryLookup AS
  SELECT s.StoreID, s.BinID, b.Name AS BinName, s.ProductID, p.ShortDescription, s.Serial AS Serial1, s.LinkedSerial AS Serial2,
         NULL AS Serial3, NULL AS Serial4, NULL AS Serial1Label, NULL AS Serial2Label, NULL AS Serial3Label, NULL AS Serial4Label,
         s.Quantity, s.GradeCodeID, s.ReceivedDate, p.ProductCost, p.RetailSalePrice AS SalePrice, p.TaxCode, p.MinSalePrice,
         CASE WHEN s.Quantity > 0 THEN 'I' ELSE 'O' END AS InventoryStatus, p.SystemCategory,
         p.UPC, p.ShortDescription AS Description, s.ReasonCodeID, p.ID AS ProductVersionID,
         s.LinkedProductID AS LinkedProduct_ID, s.LinkedSerial AS LinkedSeria_l
  FROM inv_Stock s JOIN ps_Products p ON p.ID = s.ProductID LEFT JOIN inv_Bins b ON b.ID = s.BinID;

-- The store transfers' log: the documents of the store transfer process (wc_DocumentType
-- ProcessID 8), newest first, with their sending and receiving stores.
DELIMITER //
CREATE PROCEDURE spInventoryTransferLog_GetList()
BEGIN
  SELECT d.DocumentNumber, t.FullName AS DocumentType, ss.Nick AS FromStore, rs.Nick AS ToStore, d.CreatingDate, d.TotalAmount,
         CASE WHEN d.VoidedTS IS NULL THEN 'N' ELSE 'Y' END AS Voided
  FROM inv_Documents d JOIN wc_DocumentType t ON t.ID = d.DocumentTypeID AND t.ProcessID = 8
  LEFT JOIN stores ss ON ss.ID = d.SenderCode LEFT JOIN stores rs ON rs.ID = d.ReceiverCode
  ORDER BY d.CreatingDate DESC, d.DocumentNumber;
END //
DELIMITER ;

-- The inventory overview report's departments and categories (034 InventoryOverviewReport).
CREATE VIEW vw_DepartmentsCategories AS
  SELECT d.ID AS DepartmentID, d.DepartmentName, c.ID AS CategoryID, c.CategoryName
  FROM ps_Departments d LEFT JOIN ps_Categories c ON c.DepartmentCode = d.ID;

-- The sales transaction detail report's product filter (034 SalesTransactionDetailReport, 077
-- ProductFilterForm): each department's categories and their products (ps_Products.CategoryCode),
-- grouped by department and category.
DELIMITER //
CREATE PROCEDURE spGetDepartmentsCategoriesProducts()
BEGIN
  SELECT d.ID AS DepartmentID, d.DepartmentName, c.ID AS CategoryID, c.CategoryName, p.ID AS ProductID, p.ShortDescription AS ProductName
  FROM ps_Departments d LEFT JOIN ps_Categories c ON c.DepartmentCode = d.ID LEFT JOIN ps_Products p ON p.CategoryCode = c.ID
  ORDER BY d.DepartmentName, d.ID, c.CategoryName, c.ID, p.ShortDescription;
END //
DELIMITER ;

-- The inventory overview (034 InventoryOverviewReport): the stock of the listed stores (a comma
-- list) or of all of them together (pConsolidated), of one bin or all (-1, spOLRBinList's 'All'), by product or by
-- serial (pShowSerial), the products without stock too (pShowZero), the active products only
-- (pShowActive), of one department's categories or one category (NULL all); pProductName 0 short name, 1 full,
-- 2 both (a product has one description here).
DELIMITER //
CREATE PROCEDURE spOLRInventoryOverviewReport(IN pStoresIDList VARCHAR(1000), IN pBinID INT, IN pConsolidated INT, IN pShowSerial INT,
  IN pDepartmentID INT, IN pCategoryID INT, IN pShowZero INT, IN pShowActive INT, IN pProductName INT)
BEGIN
  SELECT IF(pConsolidated = 1, NULL, st.ID) AS StoreID, IF(pConsolidated = 1, NULL, st.Nick) AS StoreName,
         p.ID AS ProductID, p.UPC, p.ShortDescription AS ProductName, IF(pShowSerial = 1, s.Serial, NULL) AS Serial,
         COALESCE(SUM(s.Quantity), 0) AS Quantity, p.ProductCost AS AvgCost, COALESCE(SUM(s.Quantity), 0) * p.ProductCost AS TotalCost
  FROM ps_Products p CROSS JOIN stores st
  LEFT JOIN inv_Stock s ON s.ProductID = p.ID AND s.StoreID = st.ID AND (COALESCE(pBinID, -1) = -1 OR s.BinID = pBinID)
  WHERE FIND_IN_SET(st.ID, REPLACE(pStoresIDList, ' ', '')) > 0 AND (COALESCE(pShowActive, 0) = 0 OR p.Active = 'Y')
    AND (pCategoryID IS NULL OR p.CategoryCode = pCategoryID)
    AND (pDepartmentID IS NULL OR p.CategoryCode IN (SELECT c.ID FROM ps_Categories c WHERE c.DepartmentCode = pDepartmentID))
  GROUP BY IF(pConsolidated = 1, NULL, st.ID), IF(pConsolidated = 1, NULL, st.Nick), p.ID, p.UPC, p.ShortDescription, p.ProductCost, IF(pShowSerial = 1, s.Serial, NULL)
  HAVING pShowZero = 1 OR Quantity > 0
  ORDER BY StoreName, ProductName, Serial;
END //
DELIMITER ;

-- The serial item tracking report (034 SerialItemTrackingReport): the stock rows of a serial, the
-- caller's store first; then the serial's history: the documents that carry it (their data set
-- holds it as a value) and the receipts that sold or took it back, oldest first. pTZDiff and
-- pDaylightChanges (hours) are not applied: the dates are stored as the client sent them.
DELIMITER //
CREATE PROCEDURE spOLRSerialItemInventoryLookup(IN pSerial VARCHAR(100), IN StoreId INT)
BEGIN
  SELECT v.* FROM vw_SerialItemInventoryLookup v WHERE v.Serial1 = pSerial ORDER BY v.StoreID = StoreId DESC, v.ProductID;
END //

-- The phone change's phones (077 ActivationESNChangeScreen, J49): the new phone (SaleSerial1) in
-- stock in the new store and the old one (ReturnSerial1) as the old store holds it, each at its
-- product's prices and tax code (0 for none, before the view's own, which the answer then names
-- TaxCode1), not financed (IsFinancing is read as a boolean: a TINYINT(1) is one). The plan, term,
-- contract type and line are not priced here.
CREATE PROCEDURE spSerialItemInventoryLookupPhoneChange(IN ServicePlanID INT, IN TermID INT, IN ContractTypeID INT, IN NewStoreId INT, IN OldStoreId INT,
  IN SaleSerial1 VARCHAR(100), IN SaleProductsID VARCHAR(20), IN ReturnSerial1 VARCHAR(100), IN ReturnProductsID VARCHAR(20), IN ActivationID INT)
BEGIN
  DECLARE NotFinanced TINYINT(1) DEFAULT 0;
  SELECT IFNULL(p.TaxCode, 0) AS TaxCode, v.*, v.SalePrice AS StoreSalePrice, p.MinSalePrice, p.MinSalePrice AS StoreMinSalePrice, NotFinanced AS IsFinancing
  FROM vw_SerialItemInventoryLookup v JOIN ps_Products p ON p.ID = v.ProductID
  WHERE (v.Serial1 = SaleSerial1 AND v.StoreID = NewStoreId AND v.Quantity > 0) OR (v.Serial1 = ReturnSerial1 AND v.StoreID = OldStoreId);
END //

CREATE PROCEDURE spOLRSerialItemTracking(IN pSerialItemID VARCHAR(100), IN pProductID INT, IN pTZDiff DOUBLE, IN pDaylightChanges DOUBLE)
BEGIN
  SELECT * FROM (
    SELECT d.ID, d.DocumentNumber AS DocNumber, d.DocumentTypeID AS DocumentTypeId, t.FullName AS DocumentType, d.CreatingDate,
           DATE_FORMAT(d.CreatingDate, '%m/%d/%Y %h:%i %p') AS CreatingDateString, ss.Nick AS SenderName, rs.Nick AS ReceiverName,
           d.TotalAmount, CAST(d.CreatedUser AS CHAR) AS UserName, d.SavedTS AS CreatedTS
    FROM inv_Documents d LEFT JOIN wc_DocumentType t ON t.ID = d.DocumentTypeID
    LEFT JOIN stores ss ON ss.ID = d.SenderCode LEFT JOIN stores rs ON rs.ID = d.ReceiverCode
    WHERE d.VoidedTS IS NULL AND d.Data LIKE CONCAT('%>', pSerialItemID, '<%')
    UNION ALL
    SELECT CAST(r.ReceiptID AS CHAR), CAST(r.ReceiptID AS CHAR), NULL, IF(r.ReceiptType = 'R', 'Return', 'Sale'), r.CreatedOn,
           DATE_FORMAT(r.CreatedOn, '%m/%d/%Y %h:%i %p'), st.Nick, NULL, i.ExtendedPrice, r.UserName, r.CreatedOn
    FROM sl_ReceiptItems i JOIN sl_Receipts r ON r.ReceiptID = i.ReceiptID LEFT JOIN stores st ON st.ID = r.StoreID
    WHERE i.Serial = pSerialItemID AND (COALESCE(pProductID, 0) <= 0 OR i.ProductID = pProductID)) h
  ORDER BY CreatedTS;
END //
DELIMITER ;

-- ---- Taxes by location (077 TaxByLocationManager, J79) ------------------------------------------

-- A store's tax agency and account beside its rate (the rate bands' XML is not kept: one flat rate).
ALTER TABLE ps_TaxByStore ADD COLUMN TaxAgencyName VARCHAR(100) NULL, ADD COLUMN AccountID INT NULL;

DELIMITER //
-- Every active tax code in every active store, with the store's rate (0 where none is kept).
CREATE PROCEDURE spTaxByStore_GetList()
BEGIN
  SELECT t.ID AS TaxID, s.ID AS StoreID, t.TaxShortName, t.TaxShortName AS TaxFullName, CAST(IFNULL(b.TaxRate, 0) AS DOUBLE) AS TaxValue,
         b.TaxAgencyName, b.AccountID, '' AS AccountNumberWithName, 0 AS IsAccountInherited, 0 AS IsAgencyNameInherited
  FROM ps_TaxCodes t CROSS JOIN stores s LEFT JOIN ps_TaxByStore b ON b.TaxCodeID = t.ID AND b.StoreID = s.ID
  WHERE t.Active = 'Y' AND s.active = 'Y' ORDER BY s.ID, t.ID;
END //

-- A store's rate of a tax code, its agency and account.
CREATE PROCEDURE spTaxCodes_Modify(IN TaxID INT, IN LocationID INT, IN TaxValue DECIMAL(9,4), IN TaxAgencyName VARCHAR(100), IN AccountID INT, OUT RetValue INT)
BEGIN
  IF EXISTS (SELECT 1 FROM ps_TaxByStore b WHERE b.StoreID = LocationID AND b.TaxCodeID = TaxID) THEN
    UPDATE ps_TaxByStore b SET b.TaxRate = TaxValue, b.TaxAgencyName = TaxAgencyName, b.AccountID = AccountID WHERE b.StoreID = LocationID AND b.TaxCodeID = TaxID;
  ELSE
    INSERT INTO ps_TaxByStore (StoreID, TaxCodeID, TaxRate, TaxAgencyName, AccountID) VALUES (LocationID, TaxID, TaxValue, TaxAgencyName, AccountID);
  END IF;
  SET RetValue = 0;
END //
DELIMITER ;

-- The product editor (J76): the products that link the product as their SIM (products keep no linked
-- SIM here: none), and the product's logo (the phone chooser's image of the product, pc_ChooserPhones).
CREATE PROCEDURE spIsProductHasLinked(IN ID VARCHAR(20)) SELECT 0 AS LinkedCount;
CREATE PROCEDURE spGetProductImage(IN ProductID BIGINT) SELECT c.ProductImage FROM pc_ChooserPhones c WHERE c.ProductID = ProductID;

-- The product editor (J76): a product's other UPCs, and its vendors with their SKU, cost and which
-- one is primary (a vendor is a BusinessAddressBook entry).
CREATE TABLE ps_UPCAliases (
  ID        INT         NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ProductID INT         NOT NULL,
  UPC       VARCHAR(50) NOT NULL
);
CREATE TABLE ps_Products_Vendors (
  ID        INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ProductID INT           NOT NULL,
  VendorID  INT           NOT NULL,
  SKU       VARCHAR(50)   NULL,
  Cost      DECIMAL(12,2) NOT NULL DEFAULT 0,
  IsPrimary TINYINT(1)    NOT NULL DEFAULT 0
);
-- An electronic vendor's catalog (IProductCatalogService.VendorProductCatalogLookUp, J61/J73): the items it
-- offers by its SKU; the product an item is ordered as is the one ps_Products_Vendors keeps for that SKU.
CREATE TABLE ps_VendorCatalog (
  VendorID      INT           NOT NULL,
  SKU           VARCHAR(50)   NOT NULL,
  UPC           VARCHAR(100)  NULL,
  ShortName     VARCHAR(200)  NOT NULL,
  FullName      VARCHAR(400)  NULL,
  Category      VARCHAR(100)  NOT NULL DEFAULT '',
  InventoryType INT           NOT NULL DEFAULT 1,
  Price         DECIMAL(12,2) NOT NULL DEFAULT 0,
  Quantity      INT           NOT NULL DEFAULT 0,
  IsActual      TINYINT(1)    NOT NULL DEFAULT 1,
  PRIMARY KEY (VendorID, SKU)
);
-- A product's prices under a service plan in a store, for a market, contract term and type (J76).
CREATE TABLE ps_ProductServicePlanPricing (
  ID_GUID         CHAR(36)      NOT NULL,
  ProductID       INT           NOT NULL,
  ServicePlanID   INT           NOT NULL,
  StoreID         INT           NOT NULL,
  MarketID        CHAR(36)      NOT NULL,
  ContractTermID  INT           NOT NULL,
  ContractTypeID  INT           NOT NULL,
  EquipmentRebate DECIMAL(12,2) NULL,
  RebateStart     DATETIME      NULL,
  RebateEnd       DATETIME      NULL,
  MinSum          DECIMAL(12,2) NULL,
  SuggestSum      DECIMAL(12,2) NULL,
  PRIMARY KEY (ProductID, ServicePlanID, StoreID, MarketID, ContractTermID, ContractTypeID)
);

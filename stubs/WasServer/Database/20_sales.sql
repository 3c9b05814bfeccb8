-- Part of the WAS server stand-in (stubs/WasServer): the registers and the sales (issue 20). The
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
-- when suggested only with an activation.
CREATE TABLE ps_SuggestItems (
  ProductID        INT        NOT NULL,
  SuggestProductID INT        NOT NULL,
  WithActivation   TINYINT(1) NOT NULL DEFAULT 0,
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
-- of it (a pickup's CashAmount is negative); SALE is the cash a sale took.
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
  CreatedOn         DATETIME      NOT NULL DEFAULT CURRENT_TIMESTAMP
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

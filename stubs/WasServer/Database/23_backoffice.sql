-- Part of the WAS server stand-in (stubs/WasServer): the back office's tables and procedures
-- (users, the time clock's review, the users online), as 077's back-office screens call them
-- through ISocketServer (sp_execute). Columns and parameters come from the callers.

-- ---- Users (077 UserManager, UserAccountScreen) -----------------------------------------------

-- What the user manager keeps of a user beyond SYS_users (01_was.sql): one row per user name.
CREATE TABLE SYS_user_details (
  username                VARCHAR(100)  NOT NULL PRIMARY KEY,
  role                    VARCHAR(100)  NULL,
  HomeStoreID             INT           NULL,
  SaleCommissionProfileID INT           NULL,
  BusinessGroupID         INT           NULL,
  Advance                 DECIMAL(19,4) NULL,
  UserMI                  VARCHAR(10)   NULL,
  Address1                VARCHAR(200)  NULL,
  City                    VARCHAR(100)  NULL,
  State                   VARCHAR(50)   NULL,
  Zip                     VARCHAR(20)   NULL,
  HomePhone               VARCHAR(50)   NULL,
  EmployeedSince          DATETIME      NULL
);

-- The business groups a user belongs to (the user manager shows them by name; IBusinessGroups).
CREATE TABLE ww_BusinessGroups (
  ID       INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name     VARCHAR(100) NOT NULL,
  IsLocked TINYINT(1)   NOT NULL DEFAULT 0
);

-- The user manager's Advance save (UpdateMessage "Sys_Users" by username): the advance of
-- SYS_user_details.
CREATE VIEW Sys_Users AS SELECT username, Advance FROM SYS_user_details;

-- The users' own permissions (073's user permission manager, IPermissionsProcess): an action
-- granted (IsAccessible 1) or denied to a user (SYS_users.UserIdentity) in a store.
CREATE TABLE SYS_UsersActions (
  UserIdentity CHAR(36)   NOT NULL,
  StoreID      INT        NOT NULL,
  ActionID     CHAR(36)   NOT NULL,
  IsAccessible TINYINT(1) NOT NULL,
  PRIMARY KEY (UserIdentity, StoreID, ActionID)
);

-- The users of the user manager: every user for a supervisor or when OnlyAvailableLocations is
-- 0, else the users who may enter a store the current user may enter (and those of no store).
DELIMITER //
CREATE PROCEDURE sp_SelectUsers(IN CurrentUserName VARCHAR(100), IN OnlyAvailableLocations INT)
BEGIN
  SELECT u.ID, u.username, TRIM(CONCAT(COALESCE(u.FirstName, ''), ' ', COALESCE(u.LastName, ''))) AS fullname,
         d.role, u.DefaultStoreID AS default_store_id, d.HomeStoreID AS home_store_id,
         CAST(u.IsActive AS UNSIGNED) = 1 AS Active, u.UserIdentity AS ID_GUID,
         d.SaleCommissionProfileID, d.BusinessGroupID, CAST(NULL AS SIGNED) AS Coup_DiscountsUsersGroupID,
         CAST(NULL AS CHAR) AS TMOPOSOperatorID, CAST(NULL AS CHAR) AS TMODealerCode,
         CAST(NULL AS CHAR) AS swipecarddata, CAST(NULL AS CHAR) AS userpassword,
         CAST(NULL AS CHAR) AS ExternalPOSId, CAST(NULL AS SIGNED) AS ExternalPOSSyncStatusId, CAST(NULL AS CHAR) AS ExternalPOSSyncError,
         0 AS EmploymentStatus, 0 AS NormalHours, 0 AS OvertimeHours, 0 AS AdditionalHours, 0 AS VocationDays, 0 AS VocationDaysPaid,
         0 AS SickDays, 0 AS SickDaysPaid, 0 AS PersonalDays, 0 AS PersonalDaysPaid, 0.0 AS RegularRate, 0.0 AS OvertimeRate,
         (SELECT GROUP_CONCAT(p.storeId ORDER BY p.storeId) FROM SYS_StorePermissions p WHERE p.username = u.username) AS AvailableStores,
         d.EmployeedSince, u.FirstName, u.LastName, d.UserMI, CAST(NULL AS CHAR) AS UserSSN, CAST(NULL AS DATETIME) AS UserDOB,
         0 AS Gender, CAST(NULL AS CHAR) AS DrLicenseNum, CAST(NULL AS CHAR) AS DrLicenseState,
         d.Address1, CAST(NULL AS CHAR) AS Address2, d.Zip, d.City, d.State, d.HomePhone, CAST(NULL AS CHAR) AS AdditionalPhone,
         u.Email AS email, CAST(NULL AS SIGNED) AS LanguageID, COALESCE(d.Advance, 0) AS Advance
  FROM SYS_users u
  LEFT JOIN SYS_user_details d ON d.username = u.username
  WHERE COALESCE(OnlyAvailableLocations, 0) = 0
     OR EXISTS (SELECT 1 FROM SYS_users c WHERE c.username = CurrentUserName AND c.IsSupervisor = 1)
     OR NOT EXISTS (SELECT 1 FROM SYS_StorePermissions p WHERE p.username = u.username)
     OR EXISTS (SELECT 1 FROM SYS_StorePermissions p JOIN SYS_StorePermissions c ON c.storeId = p.storeId
                WHERE p.username = u.username AND c.username = CurrentUserName)
  ORDER BY u.username;
END //

-- A user is never removed: the user manager's delete makes the account inactive.
CREATE PROCEDURE spUserDelete(IN username VARCHAR(100))
BEGIN
  IF NOT EXISTS (SELECT 1 FROM SYS_users u WHERE u.username = username) THEN
    SIGNAL SQLSTATE '45000' SET MYSQL_ERRNO = 50001, MESSAGE_TEXT = 'No such user.';
  END IF;
  UPDATE SYS_users u SET u.IsActive = 0 WHERE u.username = username;
END //

-- ---- The time clock's review (077 EmployeeTimeClockChecking) --------------------------------------

-- The clock records (02_shell.sql's ww_EmployeeWorkTime) that begin in [FromDate, ToDate).
CREATE PROCEDURE spEmployeeWorkTime_GetList(IN FromDate DATETIME, IN ToDate DATETIME)
BEGIN
  SELECT w.ID, u.username AS UserName, TRIM(CONCAT(COALESCE(u.FirstName, ''), ' ', COALESCE(u.LastName, ''))) AS Employee,
         s.Nick AS Store, w.LoginDateTime AS ClockIn, w.LogoffDateTime AS ClockOut,
         ROUND(TIMESTAMPDIFF(MINUTE, w.LoginDateTime, COALESCE(w.LogoffDateTime, NOW())) / 60, 2) AS Hours, w.Notes
  FROM ww_EmployeeWorkTime w
  JOIN SYS_users u ON u.ID = w.UserID
  LEFT JOIN stores s ON s.ID = w.StoreID
  WHERE w.IsRemove = 0 AND w.LoginDateTime >= FromDate AND w.LoginDateTime < ToDate
  ORDER BY w.LoginDateTime, u.username;
END //

-- ---- Users online (077 ViewOnLineUsers) -----------------------------------------------------------

-- The open sessions (01_was.sql's was_Session: status 0 Temporal or 1 Active, no end after its start; a logoff
-- removes the row) of the company's users.
CREATE PROCEDURE spUsersOnline_GetList()
BEGIN
  SELECT s.AccountName AS UserName, TRIM(CONCAT(COALESCE(u.FirstName, ''), ' ', COALESCE(u.LastName, ''))) AS FullName,
         st.Nick AS Store, s.RemoteIP, s.StartTime, s.LastInvokeTime
  FROM was_Session s
  LEFT JOIN SYS_users u ON u.username = s.AccountName
  LEFT JOIN stores st ON st.ID = s.DepartmentID
  WHERE s.Status IN (0, 1) AND (s.EndTime IS NULL OR s.EndTime < s.StartTime)
  ORDER BY s.AccountName, s.StartTime;
END //

-- ---- Cash registers (077 CashRegisterList) --------------------------------------------------------

-- The stores' registers (20_sales.sql's sl_RegisterList) with their store.
CREATE PROCEDURE spCashRegister_GetList()
BEGIN
  SELECT r.ID, st.Nick AS Store, r.CashRegister, r.PosName, r.DefaultFloat
  FROM sl_RegisterList r
  LEFT JOIN stores st ON st.ID = r.StoreID
  ORDER BY st.Nick, r.CashRegister;
END //
DELIMITER ;

-- ---- Roles (073 RolePermissionManager, IPermissionsProcess) -------------------------------------

-- A role's kind (the new role dialog's list) on 02_shell.sql's SYS_Roles.
ALTER TABLE SYS_Roles ADD COLUMN SystemRolesId INT NULL;

CREATE TABLE SYS_RoleTypes (
  ID   INT          NOT NULL PRIMARY KEY,
  Name VARCHAR(100) NOT NULL
);

-- ---- Sales-person commission rules (077 SaleCommissionRuleManager, 072 SaleCommissionProfiler) ------

-- The profiles (the manager adds them by a plain insert; profile 1 is the default, never deleted).
CREATE TABLE sl_SalesCommissionProfiles (
  ID          INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ProfileName VARCHAR(100) NOT NULL
);
INSERT INTO sl_SalesCommissionProfiles (ID, ProfileName) VALUES (1, 'Default');

-- The rule tree's top items (L1: 1 products, 2 service plans, 3 plan options). The levels below
-- (departments, carriers, ...) are the product catalog's: no rows stand for them here.
CREATE TABLE sl_SalesCommissionItems (
  L1       INT          NOT NULL PRIMARY KEY,
  ItemName VARCHAR(100) NOT NULL,
  IsActive TINYINT(1)   NOT NULL DEFAULT 1
);
INSERT INTO sl_SalesCommissionItems (L1, ItemName) VALUES (1, 'All Products'), (2, 'All Service Plans'), (3, 'All Plan Options');

-- A profile's rule on an item (ItemType the client's item type, ItemID NULL for a top item) and
-- its method; its tiers (from, to, commission).
CREATE TABLE sl_SalesCommissionRules (
  ID        INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ProfileID INT          NOT NULL,
  ItemType  INT          NOT NULL,
  ItemID    VARCHAR(50)  NULL,
  Method    INT          NOT NULL
);

CREATE TABLE sl_SalesCommissionRuleTiers (
  ID               INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  RuleID           INT           NOT NULL,
  StartingCriteria DECIMAL(19,4) NOT NULL,
  EndingCriteria   DECIMAL(19,4) NOT NULL,
  CommissionValue  DECIMAL(19,4) NOT NULL
);

DELIMITER //
CREATE PROCEDURE spSalesCommissionProfiles_GetInfo()
BEGIN
  SELECT ID, ProfileName FROM sl_SalesCommissionProfiles ORDER BY ID;
END //

CREATE PROCEDURE sp_SalesCommissionProfiles_List()
BEGIN
  SELECT ID, ProfileName AS Name FROM sl_SalesCommissionProfiles ORDER BY ProfileName;
END //

-- The items under L1..L4 (none given: the top items) with the profile's rule on each (a top item's
-- type is 1, 5 or 9: all products, plans, options).
CREATE PROCEDURE spSalePersonCommissionGetItems_New(IN ProfileID INT, IN CurrentUserName VARCHAR(100), IN storeid INT,
                                                    IN L1 INT, IN L2 INT, IN L3 INT, IN L4 INT)
BEGIN
  SELECT i.L1, CAST(NULL AS SIGNED) AS L2, CAST(NULL AS SIGNED) AS L3, CAST(NULL AS SIGNED) AS L4, i.ItemName, i.IsActive,
         r.ID AS RuleID, r.Method
  FROM sl_SalesCommissionItems i
  LEFT JOIN sl_SalesCommissionRules r ON r.ProfileID = ProfileID AND r.ItemType = i.L1 * 4 - 3 AND r.ItemID IS NULL
  WHERE L1 IS NULL
  ORDER BY i.L1;
END //

-- Sets a profile's rule on an item (Method 0: none, the rule is removed) and its tiers (Items:
-- "from^to^commission^|" per tier); answers the rule's ID as ErrorCode.
CREATE PROCEDURE spSalePersonCommissionRuleSet(IN ProfileID INT, IN ItemType INT, IN ItemID VARCHAR(50), IN RuleID INT,
                                               IN Method INT, IN Items TEXT)
BEGIN
  DECLARE id INT DEFAULT (SELECT r.ID FROM sl_SalesCommissionRules r WHERE r.ProfileID = ProfileID AND r.ItemType = ItemType
                          AND r.ItemID <=> ItemID LIMIT 1);
  DECLARE tier TEXT;
  DELETE FROM sl_SalesCommissionRuleTiers WHERE sl_SalesCommissionRuleTiers.RuleID = id;
  IF COALESCE(Method, 0) = 0 THEN
    DELETE FROM sl_SalesCommissionRules WHERE sl_SalesCommissionRules.ID = id;
    SELECT 0 AS ErrorCode, 'The rule is removed.' AS ErrorMessage;
  ELSE
    IF id IS NULL THEN
      INSERT INTO sl_SalesCommissionRules (ProfileID, ItemType, ItemID, Method) VALUES (ProfileID, ItemType, ItemID, Method);
      SET id = LAST_INSERT_ID();
    ELSE
      UPDATE sl_SalesCommissionRules SET sl_SalesCommissionRules.Method = Method WHERE sl_SalesCommissionRules.ID = id;
    END IF;
    SET Items = COALESCE(Items, '');
    WHILE LOCATE('|', Items) > 0 DO
      SET tier = SUBSTRING_INDEX(Items, '|', 1), Items = SUBSTRING(Items, LOCATE('|', Items) + 1);
      INSERT INTO sl_SalesCommissionRuleTiers (RuleID, StartingCriteria, EndingCriteria, CommissionValue)
        VALUES (id, SUBSTRING_INDEX(tier, '^', 1), SUBSTRING_INDEX(SUBSTRING_INDEX(tier, '^', 2), '^', -1),
                SUBSTRING_INDEX(SUBSTRING_INDEX(tier, '^', 3), '^', -1));
    END WHILE;
    SELECT id AS ErrorCode, 'The rule is saved.' AS ErrorMessage;
  END IF;
END //
DELIMITER ;

-- ---- The chart of accounts (082 ChartOfAccountsManagerForm, IChartOfAccountManagerService) ---------

CREATE TABLE qb_AccountTypes (
  ID   INT          NOT NULL PRIMARY KEY,
  Name VARCHAR(100) NOT NULL
);
INSERT INTO qb_AccountTypes (ID, Name) VALUES (1, 'Income'), (2, 'Cost of Goods Sold'), (3, 'Expense'), (4, 'Asset'), (5, 'Liability');

CREATE TABLE qb_ChartOfAccounts (
  ID            INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  AccountNumber VARCHAR(50)  NOT NULL UNIQUE,
  AccountName   VARCHAR(200) NOT NULL,
  AccountTypeID INT          NOT NULL,
  isActive      TINYINT(1)   NOT NULL DEFAULT 1,
  CreatedUser   VARCHAR(100) NULL,
  CreatedTS     DATETIME     NOT NULL,
  ModifiedUser  VARCHAR(100) NULL,
  ModifiedTS    DATETIME     NULL
);

-- The system accounts a store's books map to the chart's accounts, by group as the accounting
-- tabs and preference pages ask them (2 inventory, 3 non-inventory, 4 gift cards, 5 cash
-- register, 6 and 7 the adjustment codes that add and subtract stock, 9 activation sales).
CREATE TABLE qb_SystemAccounts (
  ID            INT          NOT NULL PRIMARY KEY,
  GroupID       INT          NOT NULL,
  Name          VARCHAR(100) NOT NULL,
  Description   VARCHAR(200) NULL,
  AccountTypeID INT          NOT NULL
);
INSERT INTO qb_SystemAccounts (ID, GroupID, Name, Description, AccountTypeID) VALUES
  (1, 2, 'Sales', 'Inventory sales', 1), (2, 2, 'Cost of sales', 'Inventory cost of sales', 2), (3, 2, 'Inventory', 'Inventory on hand', 4),
  (4, 3, 'Sales', 'Non-inventory sales', 1), (5, 4, 'Gift cards', 'Gift cards sold', 5), (6, 5, 'Cash', 'Cash register takings', 4),
  (7, 9, 'Activation sales', 'Activation sales', 1), (8, 6, 'Adjustment add', 'Stock added by adjustment', 2),
  (9, 7, 'Adjustment subtract', 'Stock subtracted by adjustment', 2);

-- The chart's account a system account maps to in a location (0: the company) for a product,
-- category or department or adjustment code (0 or '': none); a store inherits the company's.
CREATE TABLE qb_AccountMappings (
  SystemAccountID    INT          NOT NULL,
  LocationID         INT          NOT NULL,
  ProductID          INT          NOT NULL DEFAULT 0,
  CategoryID         INT          NOT NULL DEFAULT 0,
  DepartmentID       INT          NOT NULL DEFAULT 0,
  AdjustmentCodeGUID VARCHAR(36)  NOT NULL DEFAULT '',
  AccountID          INT          NOT NULL,
  ModifiedUser       VARCHAR(100) NULL,
  ModifiedTS         DATETIME     NULL,
  PRIMARY KEY (SystemAccountID, LocationID, ProductID, CategoryID, DepartmentID, AdjustmentCodeGUID)
);

-- ---- The server's web configuration (IConfigurationService) -----------------------------------------

-- The web applications' addresses the client opens by name (ScheduleManagerWebUrl, ...).
CREATE TABLE ww_WebConfiguration (
  Name  VARCHAR(100) NOT NULL PRIMARY KEY,
  Value TEXT         NULL
);

-- ---- Register reports (034 CashRegisterXReportScreen, J103) -------------------------------------

-- The X report of the chosen stores (",1,2,") from DateFrom to the end of DateTill, answered plainly
-- from the drawers' events (20_sales.sql's sl_CashRegisterLog): the events as its log, the sales'
-- takings by payment media, the drops and pickups as its deposits, the sales by register. The
-- register's discounts and coupons are not stored: those sets come back empty.
DELIMITER //
CREATE PROCEDURE spOLRCashRegisterX_Report(IN DateFrom DATETIME, IN DateTill DATETIME, IN StoresList VARCHAR(4000),
  IN TZDiff DOUBLE, IN DaylightChanges DOUBLE)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS xr_Log;
  CREATE TEMPORARY TABLE xr_Log AS
    SELECT l.ID, l.StoreID, s.Nick AS StoreName, l.RegisterID, l.BatchId AS BatchID, l.ActionType, l.UserName, l.CreatedOn,
           l.CashAmount, l.CCAmount, l.CheckAmount, l.StoreCreditAmount, l.Notes
    FROM sl_CashRegisterLog l JOIN stores s ON s.ID = l.StoreID
    WHERE LOCATE(CONCAT(',', l.StoreID, ','), StoresList) > 0
      AND l.CreatedOn >= DateFrom AND l.CreatedOn < DATE_ADD(DateTill, INTERVAL 1 DAY);
  SELECT * FROM xr_Log ORDER BY StoreID, RegisterID, ID;
  SELECT StoreID, StoreName, RegisterID, m.PaymentMedia,
         SUM(CASE m.PaymentMedia WHEN 'Cash' THEN CashAmount WHEN 'Credit card' THEN CCAmount
                                 WHEN 'Check' THEN CheckAmount ELSE StoreCreditAmount END) AS NetAmount
  FROM xr_Log, (SELECT 'Cash' AS PaymentMedia UNION ALL SELECT 'Credit card' UNION ALL SELECT 'Check' UNION ALL SELECT 'Store credit') m
  WHERE ActionType = 'SALE' GROUP BY StoreID, StoreName, RegisterID, m.PaymentMedia HAVING NetAmount <> 0;
  SELECT StoreID, RegisterID, CAST(NULL AS CHAR(100)) AS Discount, CAST(0 AS DECIMAL(19,4)) AS Amount FROM xr_Log WHERE FALSE;
  SELECT StoreID, RegisterID, CAST(NULL AS CHAR(100)) AS Coupon, CAST(0 AS DECIMAL(19,4)) AS Amount FROM xr_Log WHERE FALSE;
  SELECT StoreID, StoreName, RegisterID, BatchID, ActionType, UserName, CreatedOn, CashAmount AS Amount, Notes
  FROM xr_Log WHERE ActionType IN ('DROP', 'PICKUP') ORDER BY StoreID, RegisterID, ID;
  SELECT StoreID, StoreName, RegisterID, COUNT(*) AS Sales, SUM(CashAmount + CCAmount + CheckAmount + StoreCreditAmount) AS Total
  FROM xr_Log WHERE ActionType = 'SALE' GROUP BY StoreID, StoreName, RegisterID;
  DROP TEMPORARY TABLE xr_Log;
END //
DELIMITER ;

-- A user's active flag under the name the client's user lists ask for ("Active = 1": 034
-- BaseReportViewer's sales persons, BatchControlReportScreen, CashRegisterTender).
ALTER TABLE SYS_users ADD COLUMN Active TINYINT(1) AS (IsActive) VIRTUAL;

-- The register's other reports (034 SalesTransactionReport, SalesTransactionDetailReport,
-- CashRegisterTransactionReport, J103) read the stored sales (20_sales.sql's sl_Receipts, its items
-- and payments) and the drawers' events of the listed stores ("1,2") from the day of pDateFrom to
-- the end of the day of pDateTo; the detail's department and category are its products' (ps_Products.CategoryCode).
DELIMITER //
CREATE PROCEDURE spOLRSalesTransaction(IN pDateFrom DATETIME, IN pDateTo DATETIME, IN pStoresIDList VARCHAR(4000),
  IN pTZDiff DOUBLE, IN pDaylightChanges DOUBLE)
BEGIN
  SELECT r.ReceiptID, r.StoreID, s.Nick AS StoreName, r.TerminalID AS Register, r.ReceiptType, r.Status, r.CreatedOn AS TransactionDate,
         r.UserName, r.CashierName, r.CustomerID,
         (SELECT IFNULL(SUM(i.ExtendedPrice), 0) FROM sl_ReceiptItems i WHERE i.ReceiptID = r.ReceiptID) AS SubTotal,
         (SELECT IFNULL(SUM(i.Tax), 0) FROM sl_ReceiptItems i WHERE i.ReceiptID = r.ReceiptID) AS Tax,
         (SELECT IFNULL(SUM(p.Amount), 0) FROM sl_ReceiptPayments p WHERE p.ReceiptID = r.ReceiptID) AS Total
  FROM sl_Receipts r JOIN stores s ON s.ID = r.StoreID
  WHERE FIND_IN_SET(r.StoreID, REPLACE(pStoresIDList, ' ', '')) > 0
    AND r.CreatedOn >= DATE(pDateFrom) AND r.CreatedOn < DATE(pDateTo) + INTERVAL 1 DAY
  ORDER BY r.StoreID, r.ReceiptID;
END //

CREATE PROCEDURE spOLRSalesTransactionDetail(IN pDateFrom DATETIME, IN pDateTo DATETIME, IN pStoresIDList VARCHAR(4000),
  IN pCustomerID BIGINT, IN pSalePerson VARCHAR(100), IN ProductType VARCHAR(10), IN pProductID INT, IN pDepartmentID INT,
  IN pCategoryID INT, IN pGroupBy BIGINT, IN pTZDiff DOUBLE, IN pDaylightChanges DOUBLE)
BEGIN
  SELECT r.ReceiptID AS ID, r.StoreID, s.Nick AS StoreName, r.TerminalID AS Register, r.ReceiptType, r.CreatedOn AS TransactionDate,
         r.UserName AS SalePerson, r.CustomerID, i.ProductID, i.Description, i.Serial, i.ProductType, i.Quantity, i.UnitPrice,
         i.Discount, i.ExtendedPrice, i.Tax
  FROM sl_Receipts r JOIN stores s ON s.ID = r.StoreID JOIN sl_ReceiptItems i ON i.ReceiptID = r.ReceiptID
  WHERE FIND_IN_SET(r.StoreID, REPLACE(pStoresIDList, ' ', '')) > 0
    AND r.CreatedOn >= DATE(pDateFrom) AND r.CreatedOn < DATE(pDateTo) + INTERVAL 1 DAY
    AND (pCustomerID IS NULL OR r.CustomerID = pCustomerID) AND (pSalePerson IS NULL OR r.UserName = pSalePerson)
    AND (ProductType IS NULL OR i.ProductType = ProductType) AND (pProductID IS NULL OR i.ProductID = pProductID)
    AND (pCategoryID IS NULL OR i.ProductID IN (SELECT p.ID FROM ps_Products p WHERE p.CategoryCode = pCategoryID))
    AND (pDepartmentID IS NULL OR i.ProductID IN (SELECT p.ID FROM ps_Products p JOIN ps_Categories c ON c.ID = p.CategoryCode WHERE c.DepartmentCode = pDepartmentID))
  ORDER BY r.StoreID, r.ReceiptID, i.ID;
END //

CREATE PROCEDURE spOLRCashRegisterTransaction(IN pDateFrom DATETIME, IN pDateTo DATETIME, IN pStoresIDList VARCHAR(4000),
  IN pRegister VARCHAR(50), IN pTZDiff DOUBLE, IN pDaylightChanges DOUBLE)
BEGIN
  SELECT l.ID, l.StoreID, s.Nick AS StoreName, l.RegisterID AS Register, l.BatchId AS BatchID, l.ActionType AS TransactionType,
         l.UserName, l.CreatedOn AS TransactionDate, l.CashAmount, l.CCAmount, l.CheckAmount, l.StoreCreditAmount, l.CashPickupType, l.Notes
  FROM sl_CashRegisterLog l JOIN stores s ON s.ID = l.StoreID
  WHERE FIND_IN_SET(l.StoreID, REPLACE(pStoresIDList, ' ', '')) > 0 AND (pRegister IS NULL OR l.RegisterID = pRegister)
    AND l.CreatedOn >= DATE(pDateFrom) AND l.CreatedOn < DATE(pDateTo) + INTERVAL 1 DAY
  ORDER BY l.StoreID, l.RegisterID, l.ID;
END //
DELIMITER ;

-- A register's system flag (spRegisterList_GetInfo's IsSytem), which the Z report's register list
-- sets on the row it adds.
ALTER TABLE sl_RegisterList ADD COLUMN isSytem INT NOT NULL DEFAULT 0;

-- The older Z report (034 CashRegisterZReportScreen_OLD, J103) of the listed stores ("1,2" or one
-- ID) and one register or all (pRegisterID NULL) from pDateFrom to pDateTo: the stored sales, their
-- totals by register and their payments and refunds by payment. Activations and deposits by carrier
-- are not kept with a sale: those sets come back empty.
DELIMITER //
CREATE PROCEDURE spCashRegisterZReport(IN StoresIdList VARCHAR(4000), IN pRegisterID VARCHAR(50), IN pDateFrom DATETIME,
  IN pDateTo DATETIME, IN pDateFromLocal DATETIME, IN pDateToLocal DATETIME)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS zr_Sales;
  CREATE TEMPORARY TABLE zr_Sales AS
    SELECT r.ReceiptID, r.StoreID, s.Nick AS StoreName, r.TerminalID AS RegisterID, r.ReceiptType, r.CreatedOn AS TransactionDate, r.UserName,
           (SELECT IFNULL(SUM(i.ExtendedPrice), 0) FROM sl_ReceiptItems i WHERE i.ReceiptID = r.ReceiptID) AS SubTotal,
           (SELECT IFNULL(SUM(i.Tax), 0) FROM sl_ReceiptItems i WHERE i.ReceiptID = r.ReceiptID) AS Tax
    FROM sl_Receipts r JOIN stores s ON s.ID = r.StoreID
    WHERE FIND_IN_SET(r.StoreID, REPLACE(StoresIdList, ' ', '')) > 0 AND (pRegisterID IS NULL OR r.TerminalID = pRegisterID)
      AND r.Status = 'COMPLETED' AND r.CreatedOn BETWEEN pDateFrom AND pDateTo;
  SELECT *, SubTotal + Tax AS Total FROM zr_Sales ORDER BY StoreID, RegisterID, ReceiptID;
  SELECT StoreID, StoreName, RegisterID, COUNT(*) AS Sales, SUM(SubTotal) AS SubTotal, SUM(Tax) AS Tax, SUM(SubTotal + Tax) AS Total
  FROM zr_Sales GROUP BY StoreID, StoreName, RegisterID;
  SELECT z.StoreID, z.StoreName, z.RegisterID, p.PaymentName AS PaymentMedia,
         SUM(CASE WHEN p.Amount > 0 THEN p.Amount ELSE 0 END) AS Payments, SUM(CASE WHEN p.Amount < 0 THEN -p.Amount ELSE 0 END) AS Refunds
  FROM zr_Sales z JOIN sl_ReceiptPayments p ON p.ReceiptID = z.ReceiptID
  GROUP BY z.StoreID, z.StoreName, z.RegisterID, p.PaymentName;
  SELECT CAST(NULL AS CHAR(100)) AS Carrier, 0 AS Activations FROM DUAL WHERE FALSE;
  SELECT CAST(NULL AS CHAR(100)) AS Carrier, CAST(NULL AS CHAR(100)) AS Description, CAST(0 AS DECIMAL(19,4)) AS Amount FROM DUAL WHERE FALSE;
  DROP TEMPORARY TABLE zr_Sales;
END //
DELIMITER ;

-- The credit-card history (034 CreditCardTransactionHistoryReport, J103): the card types the tender
-- and the report list (sent with the logon), the gateways of the processor list, and the stored card
-- payments (PaymentID 12, a refund's 13) of the listed stores, of one register or all (pRegister NULL),
-- one processor or all (NULL; a register without a gateway is "External") and one card type or all
-- (''), by the sale's payment name, from the day of pDateFrom to the end of the day of pDateTo.
CREATE TABLE sl_CreditCardType (
  id       INT          NOT NULL PRIMARY KEY,
  name     VARCHAR(50)  NOT NULL,
  IsActive INT          NOT NULL DEFAULT 1
);

CREATE TABLE sl_GatewayType (
  id                 INT          NOT NULL PRIMARY KEY,
  GateWayTypeName    VARCHAR(100) NOT NULL,
  SupportsDebitCards TINYINT(1)   NOT NULL DEFAULT 0,
  SupportsEmv        TINYINT(1)   NOT NULL DEFAULT 0
);

DELIMITER //
CREATE PROCEDURE spOLRCreditCardTransactionHistory(IN pStoresIDList VARCHAR(4000), IN pDateFrom DATETIME, IN pDateTo DATETIME,
  IN pRegister VARCHAR(50), IN pCreditCardProcessor VARCHAR(100), IN pCreditCardType VARCHAR(50), IN pTZDiff DOUBLE, IN pDaylightChanges DOUBLE)
BEGIN
  SELECT r.ReceiptID, r.StoreID, s.Nick AS StoreName, r.TerminalID AS Register, r.CreatedOn AS TransactionDate, r.UserName,
         IFNULL(g.GatewayTypeName, 'External') AS CreditCardProcessor, p.PaymentName AS CreditCardType,
         p.CreditCardNumberMasked AS CardNumber, p.Amount
  FROM sl_ReceiptPayments p JOIN sl_Receipts r ON r.ReceiptID = p.ReceiptID JOIN stores s ON s.ID = r.StoreID
    LEFT JOIN sl_CashRegisterGateway g ON g.StoreID = r.StoreID AND g.RegisterID = r.TerminalID
  WHERE p.PaymentID IN (12, 13) AND FIND_IN_SET(r.StoreID, REPLACE(pStoresIDList, ' ', '')) > 0
    AND (pRegister IS NULL OR r.TerminalID = pRegister)
    AND (pCreditCardProcessor IS NULL OR IFNULL(g.GatewayTypeName, 'External') = pCreditCardProcessor)
    AND (IFNULL(pCreditCardType, '') = '' OR p.PaymentName = pCreditCardType)
    AND r.CreatedOn >= DATE(pDateFrom) AND r.CreatedOn < DATE(pDateTo) + INTERVAL 1 DAY
  ORDER BY r.StoreID, r.TerminalID, r.ReceiptID;
END //
DELIMITER ;

-- The company's payment types, which the logon sends as the client's PaymentType cache: the
-- tender's panel ids (1/5 cash, 2/6 card, 3/7 check, 4/8 store account), IsEditable for the
-- tender's boxes, and the media the cash-register reconciliation lists.
CREATE TABLE PaymentType (
  PaymentTypeID INT          NOT NULL PRIMARY KEY,
  Description   VARCHAR(100) NOT NULL,
  IsEditable    TINYINT(1)   NOT NULL DEFAULT 1,
  PaymentMedia  VARCHAR(50)  NOT NULL
);

-- The cash-register reconciliation (034 CashRegisterReconciliationReport, J103): each batch of the
-- listed stores' registers with events from the day of pDateFrom to the end of the day of pDateTo,
-- for each chosen payment type ("1,2"), from the drawers' events (sl_CashRegisterLog, the media's
-- amount column): the opening, the sales' takings, the drops and pickups, the expected amount, the
-- count at the close (NULL while open) and its variance. No count is kept apart from the opening,
-- so the opening variance is 0.
DELIMITER //
CREATE PROCEDURE spOLRCashRegisterReconciliation(IN pDateFrom DATETIME, IN pDateTo DATETIME, IN pStoresIDList VARCHAR(4000),
  IN pTZDiff DOUBLE, IN pDaylightChanges DOUBLE, IN pPaymentTypes VARCHAR(4000), IN pOpeningVarNotZero TINYINT, IN pClosingVarNotZero TINYINT)
BEGIN
  SELECT b.*, b.Opening + b.Takings + b.DropsPickups AS Expected, b.Counted - (b.Opening + b.Takings + b.DropsPickups) AS ClosingVariance
  FROM (SELECT a.StoreID, s.Nick AS StoreName, a.RegisterID AS Register, a.BatchId AS BatchID, a.PaymentTypeID AS PaymentType,
               a.PaymentMedia, 0 AS IsExternal, MIN(a.CreatedOn) AS OpenedOn, MAX(IF(a.ActionType = 'CLOSE', a.CreatedOn, NULL)) AS ClosedOn,
               SUM(IF(a.ActionType = 'OPEN', a.Amount, 0)) AS Opening, 0 AS OpeningVariance,
               SUM(IF(a.ActionType = 'SALE', a.Amount, 0)) AS Takings, SUM(IF(a.ActionType IN ('DROP', 'PICKUP'), a.Amount, 0)) AS DropsPickups,
               SUM(IF(a.ActionType = 'CLOSE', a.Amount, NULL)) AS Counted
        FROM (SELECT l.StoreID, l.RegisterID, l.BatchId, l.ActionType, l.CreatedOn, t.PaymentTypeID, t.PaymentMedia,
                     CASE t.PaymentMedia WHEN 'Cash' THEN l.CashAmount WHEN 'Credit card' THEN l.CCAmount WHEN 'Check' THEN l.CheckAmount
                                         ELSE l.StoreCreditAmount END AS Amount
              FROM sl_CashRegisterLog l JOIN PaymentType t ON FIND_IN_SET(t.PaymentTypeID, REPLACE(pPaymentTypes, ' ', '')) > 0
              WHERE FIND_IN_SET(l.StoreID, REPLACE(pStoresIDList, ' ', '')) > 0
                AND l.CreatedOn >= DATE(pDateFrom) AND l.CreatedOn < DATE(pDateTo) + INTERVAL 1 DAY) a
        JOIN stores s ON s.ID = a.StoreID
        GROUP BY a.StoreID, s.Nick, a.RegisterID, a.BatchId, a.PaymentTypeID, a.PaymentMedia) b
  WHERE (IFNULL(pOpeningVarNotZero, 0) = 0 OR b.OpeningVariance <> 0)
    AND (IFNULL(pClosingVarNotZero, 0) = 0 OR b.Counted - (b.Opening + b.Takings + b.DropsPickups) <> 0)
  ORDER BY b.StoreID, b.Register, b.BatchID, b.PaymentType;
END //
DELIMITER ;

-- ---- Employee scheduling (035 SchedulerForm, Areas/BackOffice/EmployeeScheduling.cs) --------------

-- The schedule's events (035's SEventSchema.ScheduleEvent): shifts, corporate events and time off.
CREATE TABLE es_ScheduleEvents (
  Id                 INT      NOT NULL AUTO_INCREMENT PRIMARY KEY,
  EventType          INT      NOT NULL,
  isPublic           INT      NOT NULL DEFAULT 0,
  isAllDayEvent      INT      NOT NULL DEFAULT 0,
  isActive           INT      NOT NULL DEFAULT 1,
  Hidden             INT      NOT NULL DEFAULT 0,
  StartDate          DATETIME NOT NULL,
  EndDate            DATETIME NOT NULL,
  StoreId            INT      NOT NULL,
  EmployeeId         INT      NOT NULL,
  RequestStatus      INT      NOT NULL DEFAULT 0,
  ManagerNote        TEXT     NULL,
  EmployeeNote       TEXT     NULL,
  CreateDate         DATETIME NULL,
  CreatedUserId      INT      NULL,
  LastUpdateDate     DATETIME NULL,
  LastUpdateUserId   INT      NULL,
  StatusUpdateDate   DATETIME NULL,
  StatusUpdateUserId INT      NULL
);

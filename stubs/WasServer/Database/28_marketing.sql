-- Part of the WAS server stand-in (stubs/WasServer): the marketing area's tables and procedures:
-- the business groups and discount groups (Areas/Marketing/BusinessGroups.cs) and the
-- customer statements' report (034 CustomerStatementScreen, over ISocketServer sp_execute) and the
-- CRM's customer lists, templates and campaigns (Areas/Marketing/Crm.cs), the customers' mailing
-- and e-mail lists and the e-mail campaigns (077 Marketing's list screens, sp_execute) and the
-- e-mails the server is asked to send (Areas/Marketing/EmailSender.cs).
-- Columns come from the client's documents and call sites. No rows: the company's data is data.

-- The business groups users belong to (SYS_user_details.BusinessGroupID); IsLocked marks the ones
-- the company keeps, and a group some user is in is answered locked too. The back office's user
-- manager reads the same table (created there too: hence IF NOT EXISTS, the same columns).
CREATE TABLE IF NOT EXISTS ww_BusinessGroups (
  ID       INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name     VARCHAR(100) NOT NULL,
  IsLocked TINYINT(1)   NOT NULL DEFAULT 0
);

-- The discount groups the coupons are given to; IsLocked marks the ones the company keeps.
CREATE TABLE DiscountGroups (
  ID        INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name      VARCHAR(100) NOT NULL UNIQUE,
  IsLocked  TINYINT(1)   NOT NULL DEFAULT 0
);

-- ---- Customer statements (034 CustomerStatementScreen, a BaseReportViewer) --------------------

-- The reports a report screen links to (BaseReportViewer lists them by its ReportID).
CREATE TABLE OLRRelatedReports (
  ReportID          VARCHAR(100) NOT NULL,
  RelatedReportID   VARCHAR(100) NOT NULL,
  RelatedReportName VARCHAR(200) NOT NULL,
  Signature         VARCHAR(50)  NULL,
  PRIMARY KEY (ReportID, RelatedReportID)
);

DELIMITER //
CREATE PROCEDURE spOLRRelatedReportsGetList(IN ReportID VARCHAR(100))
BEGIN
  SELECT r.RelatedReportID, r.RelatedReportName, r.Signature FROM OLRRelatedReports r WHERE r.ReportID = ReportID ORDER BY r.RelatedReportName;
END //

-- The statement lines: the customers' register transactions (CustomerTransactions, 21_customers.sql)
-- up to the statement date, of one customer (pCustomerID >= 0), of one account type
-- (pCustomerGroup 'P' or 'B') or of all; paid-in-full ones only with pFullPaid = 1, customers
-- whose balance is zero only with pZeroBalanceInvoices = 1. pDetails is the report's own choice.
CREATE PROCEDURE spCustomerStatement(IN pCustomerID BIGINT, IN pCustomerGroup VARCHAR(10), IN pDateStmtFrom DATETIME,
                                     IN pDateStmtTo DATETIME, IN pDetails INT, IN pFullPaid INT, IN pZeroBalanceInvoices INT)
BEGIN
  SELECT c.CustomerID, c.AccountType,
         CASE WHEN c.AccountType = 'B' THEN c.CompanyName ELSE CONCAT_WS(' ', c.FirstName, c.LastName) END AS CustomerName,
         c.AddressStreetOne AS Address1, c.AddressStreetTwo AS Address2, c.AddressCity AS City, c.AddressState AS State,
         c.AddressZip AS Zip, c.PrimaryPhone AS Phone, t.SalesReceiptID, t.TransactionType, t.ExternalPOSReceiptID,
         t.CreatedTS AS TransactionDate, t.StoreID, t.TotalSale, t.TotalPayment, t.TotalSale - t.TotalPayment AS Balance,
         b.CustomerBalance
  FROM CustomerTransactions t
  JOIN customers c ON c.CustomerID = t.CustomerID
  JOIN (SELECT x.CustomerID, SUM(x.TotalSale - x.TotalPayment) AS CustomerBalance FROM CustomerTransactions x
        WHERE x.Voided = 0 AND x.CreatedTS <= pDateStmtTo GROUP BY x.CustomerID) b ON b.CustomerID = t.CustomerID
  WHERE t.Voided = 0 AND t.CreatedTS <= pDateStmtTo AND (pDateStmtFrom IS NULL OR t.CreatedTS >= pDateStmtFrom)
    AND (pCustomerID < 0 OR c.CustomerID = pCustomerID)
    AND (COALESCE(pCustomerGroup, '') = '' OR c.AccountType = pCustomerGroup)
    AND (pFullPaid = 1 OR t.TotalSale <> t.TotalPayment)
    AND (pZeroBalanceInvoices = 1 OR b.CustomerBalance <> 0)
  ORDER BY c.CustomerID, t.CreatedTS;
END //
DELIMITER ;

-- ---- CRM (065, Areas/Marketing/Crm.cs) ---------------------------------------------------------

-- The customer lists (filters) with their main criteria, as the wizard's Filters table has them.
CREATE TABLE crm_Filters (
  ID                INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name              VARCHAR(200) NOT NULL,
  Summary           TEXT         NULL,
  IsDraft           TINYINT(1)   NOT NULL DEFAULT 0,
  AccountType       VARCHAR(10)  NULL,
  CustomerType      VARCHAR(10)  NULL,
  Kids              VARCHAR(10)  NULL,
  MartialStatus     VARCHAR(10)  NULL,
  LastSaleDate      VARCHAR(30)  NULL,
  ContractStartFrom VARCHAR(30)  NULL,
  ContractStartTo   VARCHAR(30)  NULL,
  ContractEndFrom   VARCHAR(30)  NULL,
  ContractEndTo     VARCHAR(30)  NULL,
  DOB_From          VARCHAR(30)  NULL,
  DOB_To            VARCHAR(30)  NULL,
  CreatedBy         VARCHAR(100) NULL,
  -- The criteria lists as the filter's save slip sends them (ids or names, each ended by '|';
  -- empty: all).
  Carriers TEXT NULL, Cities TEXT NULL, ContractTerms TEXT NULL, ContractTypes TEXT NULL, Ethnicity TEXT NULL,
  Locations TEXT NULL, PlanCharacteristics TEXT NULL, PlanOptions TEXT NULL, Plans TEXT NULL, ProductFeatures TEXT NULL,
  Referals TEXT NULL, SalesPeople TEXT NULL, SalesPeopleActivations TEXT NULL, States TEXT NULL, Zips TEXT NULL,
  MobilePhones TEXT NULL
);

DELIMITER //
-- The customers a stored filter matches, by the criteria the customers' table holds: account type
-- ('0' personal, '1' business), birth dates (yyyyMMdd hh:mm:ss), marital status, kids, and the
-- lists of cities, zips, states, stores, referrals, ethnicities, carriers and phones (an empty
-- list matches all). The other criteria (contracts, plans, product features, sales people, the
-- last sale date) are kept but not matched here.
CREATE PROCEDURE crm_RunFilter(pFilterID INT)
BEGIN
  SELECT c.CustomerID, c.AccountType, c.FirstName, c.MI, c.LastName, c.CompanyName, c.AddressStreetOne, c.AddressStreetTwo,
         c.AddressCity, c.AddressState, c.AddressZip, c.PrimaryPhone, c.WorkPhone, c.MobilePhone, c.Email, c.CarrierID,
         c.CarrierName, c.PhoneID, c.PhoneName, c.IsMarketingDoNotCall, c.IsMarketingDoNotEmail, c.IsMarketingDoNotSMS,
         c.IsMarketingDoNotDirectMail
  FROM crm_Filters f JOIN customers c
  WHERE f.ID = pFilterID
    AND (COALESCE(f.AccountType, '') = '' OR c.AccountType = IF(f.AccountType = '1', 'B', 'P'))
    AND (COALESCE(f.DOB_From, '') = '' OR c.DOB >= STR_TO_DATE(f.DOB_From, '%Y%m%d %H:%i:%s'))
    AND (COALESCE(f.DOB_To, '') = '' OR c.DOB <= STR_TO_DATE(f.DOB_To, '%Y%m%d %H:%i:%s'))
    AND (COALESCE(f.MartialStatus, '') = '' OR c.MaritalStatus = f.MartialStatus)
    AND (COALESCE(f.Kids, '') = '' OR c.Kids = f.Kids)
    AND (COALESCE(f.Cities, '') = '' OR CONCAT('|', f.Cities) LIKE CONCAT('%|', c.AddressCity, '|%'))
    AND (COALESCE(f.Zips, '') = '' OR CONCAT('|', f.Zips) LIKE CONCAT('%|', c.AddressZip, '|%'))
    AND (COALESCE(f.States, '') = '' OR EXISTS (SELECT 1 FROM States s WHERE s.Code = c.AddressState AND CONCAT('|', f.States) LIKE CONCAT('%|', s.ID, '|%')))
    AND (COALESCE(f.Locations, '') = '' OR CONCAT('|', f.Locations) LIKE CONCAT('%|', c.LocationID, '|%'))
    AND (COALESCE(f.Referals, '') = '' OR CONCAT('|', f.Referals) LIKE CONCAT('%|', c.ReferralID, '|%'))
    AND (COALESCE(f.Ethnicity, '') = '' OR CONCAT('|', f.Ethnicity) LIKE CONCAT('%|', c.Ethnicity, '|%'))
    AND (COALESCE(f.Carriers, '') = '' OR CONCAT('|', f.Carriers) LIKE CONCAT('%|', c.CarrierID, '|%'))
    AND (COALESCE(f.MobilePhones, '') = '' OR CONCAT('|', f.MobilePhones) LIKE CONCAT('%|', c.PhoneID, '|%'))
  ORDER BY c.CustomerID;
END //
DELIMITER ;

-- The campaign templates (e-mail, SMS or mail-merge documents).
CREATE TABLE crm_Templates (
  ID            INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name          VARCHAR(200) NOT NULL,
  TemplateType  INT          NOT NULL DEFAULT 0,
  EditorVersion INT          NULL,
  Data          MEDIUMTEXT   NULL,
  Size          INT          NULL,
  CustomerType  VARCHAR(10)  NULL,
  CreatedBy     VARCHAR(100) NULL,
  Thumbnail     MEDIUMTEXT   NULL
);

-- The campaigns run (a filter with a template) by client and store.
CREATE TABLE crm_Jobs (
  ID             INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  FilterID       INT          NOT NULL,
  TemplateID     INT          NOT NULL,
  LocationID     INT          NOT NULL,
  Status         INT          NOT NULL DEFAULT 0,
  CreateUser     VARCHAR(100) NULL,
  ClientIdentity VARCHAR(100) NULL,
  Filter         VARCHAR(200) NULL,
  Template       VARCHAR(200) NULL,
  QtyRows        INT          NULL
);

-- ---- Mailing and e-mail lists (077 MailMergeWizard, EmailListGenerator, EmailCompain) -------------

DELIMITER //
-- The customers with an address, for the mail merge's letters.
CREATE PROCEDURE spCustomer_GetMailingList()
BEGIN
  SELECT c.FirstName, c.LastName, c.CompanyName, c.AddressStreetOne AS Address1, c.AddressCity AS City,
         c.AddressState AS State, c.AddressZip AS Zip
  FROM customers c WHERE COALESCE(c.AddressStreetOne, '') <> '' OR COALESCE(c.AddressCity, '') <> ''
  ORDER BY c.LastName, c.FirstName, c.CompanyName;
END //

-- The customers with an e-mail address.
CREATE PROCEDURE spCustomer_GetEmailList()
BEGIN
  SELECT c.FirstName, c.LastName, c.CompanyName, c.Email FROM customers c WHERE COALESCE(c.Email, '') <> ''
  ORDER BY c.LastName, c.FirstName, c.CompanyName;
END //

-- The CRM campaigns run with e-mail templates (TemplateType 0) and their state.
CREATE PROCEDURE spEmailCampaign_GetList()
BEGIN
  SELECT j.ID, j.Filter, j.Template, j.Status, j.CreateUser, j.QtyRows, j.LocationID
  FROM crm_Jobs j JOIN crm_Templates t ON t.ID = j.TemplateID WHERE t.TemplateType = 0 ORDER BY j.ID DESC;
END //
DELIMITER ;

-- The e-mails the server was asked to send (kept, not sent: no mail server stands behind it).
CREATE TABLE EmailOutbox (
  ID          INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  EmailFrom   VARCHAR(200) NULL,
  EmailTo     VARCHAR(200) NULL,
  Subject     VARCHAR(500) NULL,
  Body        MEDIUMTEXT   NULL,
  Attachments TEXT         NULL,
  CreatedTS   DATETIME     NOT NULL DEFAULT CURRENT_TIMESTAMP
);

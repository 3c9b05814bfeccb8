-- The back office's rows for the tests (after rows.sql): the manager's role holds the signatures
-- of the back-office screens (users and their details, roles and permissions, the time clock's
-- review, the sales-person commission rules), and the clerk's time clock has a closed record of
-- yesterday.
INSERT INTO PackageSignatures (Signature) VALUES
  ('M909A001'), ('M909A001S001F001'), ('M909A001S001F002'), ('M909A006'), ('M909A002S001'), ('M909A002S002'), ('M909A002S003'), ('M020A008'), ('M020A003'), ('M020A003S001F001');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES
  ('00000000-0000-0000-0023-000000000001', 'M909A001', 'Users'),
  ('00000000-0000-0000-0023-000000000002', 'M909A001S001F001', 'Add user'),
  ('00000000-0000-0000-0023-000000000003', 'M909A001S001F002', 'Modify user'),
  ('00000000-0000-0000-0023-000000000004', 'M909A002S001', 'Role permissions'),
  ('00000000-0000-0000-0023-000000000005', 'M909A002S002', 'User roles by store'),
  ('00000000-0000-0000-0023-000000000006', 'M909A002S003', 'User permissions'),
  ('00000000-0000-0000-0023-000000000007', 'M020A008', 'Time clock review'),
  ('00000000-0000-0000-0023-000000000008', 'M020A003', 'Sales-person commission rules'),
  ('00000000-0000-0000-0023-000000000009', 'M020A003S001F001', 'Add commission profile'),
  ('00000000-0000-0000-0023-000000000011', 'M909A006', 'User details');
INSERT INTO SYS_RolesActions (RoleID, ActionID)
  SELECT 1, ID FROM SYS_Actions WHERE ID LIKE '00000000-0000-0000-0023-%';

INSERT INTO ww_BusinessGroups (ID, Name) VALUES (1, 'North region');
INSERT INTO SYS_user_details (username, role, HomeStoreID, BusinessGroupID) VALUES ('manager', 'Store manager', 1, NULL), ('clerk', 'Sales clerk', 1, 1);
INSERT INTO ww_EmployeeWorkTime (StoreID, UserID, LoginDateTime, LogoffDateTime, Notes) VALUES
  (1, 2, DATE_SUB(CURDATE(), INTERVAL 1 DAY) + INTERVAL 9 HOUR, DATE_SUB(CURDATE(), INTERVAL 1 DAY) + INTERVAL 17 HOUR, 'day shift');

INSERT INTO PackageSignatures (Signature) VALUES ('M072CHA1');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES ('00000000-0000-0000-0023-000000000010', 'M072CHA1', 'Chart of accounts');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES (1, '00000000-0000-0000-0023-000000000010');
INSERT INTO qb_ChartOfAccounts (AccountNumber, AccountName, AccountTypeID, CreatedUser, CreatedTS) VALUES
  ('4000', 'Sales', 1, 'manager', NOW()), ('5000', 'Cost of sales', 2, 'manager', NOW());

-- The web reports' menu: one folder with one report, on the reporting site's address.
INSERT INTO ww_ExternalServiceProperties (ServiceCode, PropertyName, PropertyValue) VALUES ('REPORTING', 'Url', 'https://reports.example/Account/Login');
INSERT INTO ww_WsrReportFolders (ID, Name) VALUES (1, 'Sales');
INSERT INTO ww_WsrReports (FolderID, ReportId, Name, UrlPath) VALUES (1, 'R1', 'Daily sales', '/reports/daily-sales');

-- The web applications the schedule manager and the dealer processing charges open.
INSERT INTO ww_WebConfiguration (Name, Value) VALUES
  ('ScheduleManagerWebUrl', 'https://apps.example/schedule'), ('DealerProcessingChargeWebUrl', 'https://apps.example/dealer-charges');

-- The X report (J103).
INSERT INTO PackageSignatures (Signature) VALUES ('M010A037');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES ('00000000-0000-0000-0023-000000000012', 'M010A037', 'X report');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES (1, '00000000-0000-0000-0023-000000000012');

-- The register's other reports (J103): the sales and cash-register transactions reports, and two
-- sales of today on the Main Street store's register RPT1 (a phone paid in cash, a case by card).
INSERT INTO PackageSignatures (Signature) VALUES ('M010A027'), ('M010A003');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES
  ('00000000-0000-0000-0023-000000000013', 'M010A027', 'Sales transactions report'),
  ('00000000-0000-0000-0023-000000000014', 'M010A003', 'Cash register transactions report');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES (1, '00000000-0000-0000-0023-000000000013'), (1, '00000000-0000-0000-0023-000000000014');
INSERT INTO sl_Receipts (ReceiptType, StoreID, TerminalID, UserName, CashierName, CreatedOn) VALUES ('S', 1, 'RPT1', 'manager', 'Mary', CURDATE() + INTERVAL 1 SECOND);
SET @sale = LAST_INSERT_ID();
INSERT INTO sl_ReceiptItems (ReceiptID, ProductID, Description, ExtendedPrice, Tax, ProductType) VALUES (@sale, 1, 'Phone', 100, 8, 'PRD');
INSERT INTO sl_ReceiptPayments (ReceiptID, PaymentID, Amount, PaymentName) VALUES (@sale, 1, 108, 'Cash');
INSERT INTO sl_Receipts (ReceiptType, StoreID, TerminalID, UserName, CashierName, CreatedOn) VALUES ('S', 1, 'RPT1', 'manager', 'Mary', CURDATE() + INTERVAL 2 SECOND);
SET @sale = LAST_INSERT_ID();
INSERT INTO sl_ReceiptItems (ReceiptID, ProductID, Description, ExtendedPrice, Tax, ProductType) VALUES (@sale, 2, 'Case', 20, 1.6, 'PRD');
INSERT INTO sl_ReceiptPayments (ReceiptID, PaymentID, Amount, PaymentName, CreditCardNumberMasked) VALUES (@sale, 12, 21.6, 'Visa', '************1111');
-- The credit-card history's signature, card types and processors.
INSERT INTO PackageSignatures (Signature) VALUES ('M010A034');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES ('00000000-0000-0000-0023-000000000016', 'M010A034', 'Credit card transactions report');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES (1, '00000000-0000-0000-0023-000000000016');
INSERT INTO sl_CreditCardType (id, name, IsActive) VALUES (1, 'Visa', 1), (2, 'MasterCard', 1), (4, 'American Express', 1);
INSERT INTO sl_GatewayType (id, GateWayTypeName, SupportsDebitCards, SupportsEmv) VALUES (1, 'Card processor', 1, 0);
INSERT INTO PackageSignatures (Signature) VALUES ('M010A039');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES ('00000000-0000-0000-0023-000000000015', 'M010A039', 'Z report');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES (1, '00000000-0000-0000-0023-000000000015');
-- The cash-register reconciliation's signature and the company's payment types (the logon's cache).
INSERT INTO PackageSignatures (Signature) VALUES ('M010A004');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES ('00000000-0000-0000-0023-000000000017', 'M010A004', 'Cash register reconciliation');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES (1, '00000000-0000-0000-0023-000000000017');
INSERT INTO PaymentType (PaymentTypeID, Description, IsEditable, PaymentMedia) VALUES
  (1, 'Cash payment', 1, 'Cash'), (5, 'Cash refund', 1, 'Cash'), (2, 'Card payment', 1, 'Credit card'), (6, 'Card refund', 1, 'Credit card'),
  (3, 'Check payment', 1, 'Check'), (7, 'Check refund', 1, 'Check'), (4, 'Store account payment', 1, 'Store credit'), (8, 'Store account refund', 1, 'Store credit');
-- Time & attendance (J96): the time clock's signature and the service's page and title.
INSERT INTO PackageSignatures (Signature) VALUES ('M020A009');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES ('00000000-0000-0000-0023-000000000018', 'M020A009', 'Time clock');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES (1, '00000000-0000-0000-0023-000000000018');
INSERT INTO ww_ExternalServiceProperties (ServiceCode, PropertyName, PropertyValue) VALUES
  ('TIMEANDATTENDANCE', 'Url', 'https://time.example/punch'), ('TIMEANDATTENDANCE', 'Title', 'Time&&Attendance');
-- The reports overlay (J101): its signature and the server's address for it.
INSERT INTO PackageSignatures (Signature) VALUES ('M016A001F001F001F001');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES ('00000000-0000-0000-0023-000000000019', 'M016A001F001F001F001', 'Reports');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES (1, '00000000-0000-0000-0023-000000000019');
INSERT INTO ww_WebConfiguration (Name, Value) VALUES ('ReportOverlay', 'https://Reports.example/Overlay/');
-- The schedule manager (J97): its signatures (and adding shifts) for the manager's role.
INSERT INTO PackageSignatures (Signature) VALUES ('M020A018'), ('M020A018S001F005');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES ('00000000-0000-0000-0023-000000000020', 'M020A018', 'Schedule manager'),
  ('00000000-0000-0000-0023-000000000021', 'M020A018S001F005', 'Add work time events');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES (1, '00000000-0000-0000-0023-000000000020'), (1, '00000000-0000-0000-0023-000000000021');
-- The time-off manager (with approving) and My Schedule (J97) for the manager's role.
INSERT INTO PackageSignatures (Signature) VALUES ('M020A016'), ('M020A016S001F004'), ('M020A019');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES ('00000000-0000-0000-0023-000000000022', 'M020A016', 'Time off manager'),
  ('00000000-0000-0000-0023-000000000023', 'M020A016S001F004', 'Change time off request status'), ('00000000-0000-0000-0023-000000000024', 'M020A019', 'My schedule');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES (1, '00000000-0000-0000-0023-000000000022'), (1, '00000000-0000-0000-0023-000000000023'), (1, '00000000-0000-0000-0023-000000000024');
-- The store closing (J42): its signature for the manager's role and the web application's page.
INSERT INTO PackageSignatures (Signature) VALUES ('M010F002');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES ('00000000-0000-0000-0023-000000000042', 'M010F002', 'Store closing');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES (1, '00000000-0000-0000-0023-000000000042');
INSERT INTO ww_WebConfiguration (Name, Value) VALUES ('StoreClosingWebUrl', 'https://apps.example/store-closing');

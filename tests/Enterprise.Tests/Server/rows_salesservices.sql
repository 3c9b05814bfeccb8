-- The tests' rows of the register's services: the manager's signatures of their screens,
-- a carrier's ePins (a $10 PIN and a $25 PIN) and a PIN sold before.
INSERT IGNORE INTO PackageSignatures (Signature) VALUES ('M010A005S001'), ('M010A005S002'), ('M010A001');
INSERT IGNORE INTO SYS_Actions (ID, Signature, Name) VALUES
  ('25000000-0000-0000-0000-000000000101', 'M010A005S001', 'Buy ePins'),
  ('25000000-0000-0000-0000-000000000102', 'M010A005S002', 'ePin transaction history'),
  ('25000000-0000-0000-0000-000000000103', 'M010A001', 'Sales');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES
  (1, '25000000-0000-0000-0000-000000000101'), (1, '25000000-0000-0000-0000-000000000102'), (1, '25000000-0000-0000-0000-000000000103');
INSERT INTO ps_Products (ID, UPC, ShortDescription, RetailSalePrice, SystemCategory, InventoryType, TaxCode, IsTaxable) VALUES
  (2501, '250000000010', 'Prepaid PIN $10', 10, 3, 3, 1, 0),
  (2502, '250000000025', 'Prepaid PIN $25', 25, 3, 3, 1, 0);
INSERT INTO es_ePinProducts (ProductID, CarrierID, Carrier, FaceValue) VALUES (2501, 7, 'Prepaid Wireless', 10), (2502, 7, 'Prepaid Wireless', 25);
INSERT INTO es_WirelessPrePaidTransactions (TransactionID, ProductID, ErrorCode, ProductDescription, ProductFaceValue, pin, CarrierID, Carrier, StoreID, CreatedUser) VALUES
  ('T-1', 2502, 0, 'Prepaid PIN $25', 25, '1234-5678', 7, 'Prepaid Wireless', 1, 'manager');
-- The right to edit a closed batch (the closed registers' screen is the sales log's, M010A020, in rows.sql).
INSERT IGNORE INTO PackageSignatures (Signature) VALUES ('M010F001');
INSERT IGNORE INTO SYS_Actions (ID, Signature, Name) VALUES ('25000000-0000-0000-0000-000000000104', 'M010F001', 'Edit closed batch');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES (1, '25000000-0000-0000-0000-000000000104');
-- The long-distance and ZTel resale portals (J32): their signatures, titles and sign-in properties.
INSERT IGNORE INTO PackageSignatures (Signature) VALUES ('M010A010'), ('M010A015');
INSERT IGNORE INTO SYS_Actions (ID, Signature, Name) VALUES
  ('25000000-0000-0000-0000-000000000105', 'M010A010', 'Long distance'),
  ('25000000-0000-0000-0000-000000000106', 'M010A015', 'ZTel resale center');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES (1, '25000000-0000-0000-0000-000000000105'), (1, '25000000-0000-0000-0000-000000000106');
INSERT INTO ww_ExternalServices (Code, Title) VALUES ('LONGDISTANCE', 'Long Distance PINs'), ('ZTEL', 'ZTel Resale Center');
INSERT INTO ww_ExternalServiceProperties (ServiceCode, PropertyName, PropertyValue) VALUES
  ('LONGDISTANCE', 'STARTURL', 'https://ld.example/start'), ('LONGDISTANCE', 'ACCOUNT', '5550001'), ('LONGDISTANCE', 'AUTOLOGIN', 'Y'),
  ('ZTEL', 'HOMEPAGEURL', 'https://ztel.example/home'), ('ZTEL', 'ACCOUNT', '77'), ('ZTEL', 'AUTOLOGIN', 'Y');
-- The Incomm inventory site (J34): the company's address and window width, store 1's own address
-- and account (ww_ExternalServiceStoreProperties), and the right to see the inventory (M030A005).
INSERT IGNORE INTO PackageSignatures (Signature) VALUES ('M030A005');
INSERT IGNORE INTO SYS_Actions (ID, Signature, Name) VALUES ('25000000-0000-0000-0000-000000000107', 'M030A005', 'Inventory');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES (1, '25000000-0000-0000-0000-000000000107');
INSERT INTO ww_ExternalServiceProperties (ServiceCode, PropertyName, PropertyValue) VALUES
  ('QPAYINVENTORY', 'Navigate.Url', 'https://inventory.example/app'), ('QPAYINVENTORY', 'Width', '800');
INSERT INTO ww_ExternalServiceStoreProperties (ServiceCode, LocationID, PropertyName, PropertyValue) VALUES
  ('QPAYINVENTORY', 1, 'Navigate.Url', 'https://inventory.example/store1'), ('QPAYINVENTORY', 1, 'Username', 'store1');
-- The repair site (J46) and the bill-payment wizard's own provider its window loads first: their
-- settings (DoProcess 65855177 "BillPaymentGetSettingsCommand"), the site on this machine.
INSERT INTO ww_ExternalServices (Code, Title) VALUES ('BILLPAYMENT_WIZARD', 'Wizard'), ('BILLPAYMENT_REPAIR', 'Repair Center');
INSERT INTO ww_ExternalServiceProperties (ServiceCode, PropertyName, PropertyValue) VALUES
  ('BILLPAYMENT_REPAIR', 'Navigate.Url', 'http://localhost/repair/start'), ('BILLPAYMENT_REPAIR', 'WindowWidth', '1200');
-- A carrier's web wizard (J30), a register tool; its session ends by the site's script (the
-- default, KillSession, calls Windows' wininet).
INSERT INTO ww_ExternalServices (Code, Title) VALUES ('BILLPAYMENT_CARRIERX', 'Carrier X Activation');
INSERT INTO ww_ExternalServiceProperties (ServiceCode, PropertyName, PropertyValue) VALUES
  ('BILLPAYMENT_CARRIERX', 'Navigate.Url', 'http://localhost/carrierx/start'), ('BILLPAYMENT_CARRIERX', 'WizardWidth', '900'),
  ('BILLPAYMENT_CARRIERX', 'IsCustomerMandatory', 'true'), ('BILLPAYMENT_CARRIERX', 'LogoutMethod', 'javascript');
-- A vendor of the posted orders' notification (J75).
INSERT INTO BusinessAddressBook (BAN, ShortName, LegalName, ReferenceNum) VALUES (2510, 'PinCo', 'PinCo Wholesale', 'V-2510');
-- TIO payments (J35): the manager's right, a service (ID 3, TIO.TIOService_03), its product and an
-- account of the service.
INSERT IGNORE INTO PackageSignatures (Signature) VALUES ('M010A002S004F000');
INSERT IGNORE INTO SYS_Actions (ID, Signature, Name) VALUES ('25000000-0000-0000-0000-000000000108', 'M010A002S004F000', 'TIO payments');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES (1, '25000000-0000-0000-0000-000000000108');
INSERT INTO ps_Products (ID, UPC, ShortDescription, RetailSalePrice, SystemCategory, InventoryType, TaxCode, IsTaxable) VALUES
  (3501, '350100000000', 'TIO payment', 0, 0, 3, 1, 0);
INSERT INTO tio_Services (ID, Name, SystemProductID, InfoMask) VALUES (3, 'J35 Power', 3501, '11111111');
INSERT INTO tio_Accounts (ServiceID, MobilePhoneNumber, AccountNumber, FirstName, LastName, ResponseCode, ResponseDescription, BillDueDate,
  CurrentAmountDue, PastAmountDue, TotalAmountDue, TransactionFeeAmount, CustomerPromptAmount, MinTIOPayment) VALUES
  (3, '5553501', 'A-3501', 'Tia', 'Tiopayer', '0', 'OK', '2026-12-31', 40, 0, 40, 0, 40, 0);
-- The trade-in (J36): a handset (a cell phone) with its serial field, its trade-in and FRU reasons, its
-- values in grades 36 and 37.
INSERT INTO wc_GradeCode (Id, Name) VALUES (36, 'J36 Good'), (37, 'J36 Cracked');
INSERT INTO ps_Products (ID, UPC, ShortDescription, RetailSalePrice, SystemCategory, InventoryType, TaxCode, IsTaxable) VALUES
  (3601, '360000000001', 'J36 Handset', 300, 1, 1, 1, 1);
INSERT INTO inv_ProductSerialInfo (ProductID, SerialID, Label, IsPrimary) VALUES (3601, '36000000-0000-0000-0000-000000000001', 'IMEI', 1);
INSERT INTO tr_TradeInValues (ProductID, GradeCodeID, Value) VALUES (3601, 36, 120), (3601, 37, 45);
INSERT INTO sl_ReturnReasons (ID, DocumentTypeID, ListNo, L1, ReasonCodeName, IsActive) VALUES
  ('36000000-0000-0000-0000-000000000401', 4, 3, '2', 'Trade-in', 1);
INSERT INTO sl_ReturnReasons (ID, DocumentTypeID, ListNo, L1, ReasonCodeName, IsActive) VALUES
  ('36000000-0000-0000-0000-000000000402', 4, 4, '2', 'FRU swap', 1);
-- The store transfer screens of 077 (J63): the list, a new transfer and its Transfer Out tab.
INSERT IGNORE INTO PackageSignatures (Signature) VALUES ('M013A001'), ('M013A001S001F001'), ('M013A001S002'), ('M013A001S002F001');
INSERT IGNORE INTO SYS_Actions (ID, Signature, Name) VALUES
  ('25000000-0000-0000-0000-000000000109', 'M013A001', 'Store transfers'),
  ('25000000-0000-0000-0000-000000000110', 'M013A001S001F001', 'Add store transfer'),
  ('25000000-0000-0000-0000-000000000111', 'M013A001S002', 'Transfer out'),
  ('25000000-0000-0000-0000-000000000112', 'M013A001S002F001', 'Modify transfer out');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES
  (1, '25000000-0000-0000-0000-000000000109'), (1, '25000000-0000-0000-0000-000000000110'), (1, '25000000-0000-0000-0000-000000000111'), (1, '25000000-0000-0000-0000-000000000112');

-- The tests' rows of the register's sale flow (J19-J26): a financing program the carrier
-- collects the tax of (the phone rung up at $0.00), and a customer the register's customer box finds.
INSERT INTO sl_FinancingPrograms (ProgramID, LocationID, ProgramName, quavonixID, FinancingCriteriaID, TaxCollector, FinancingPOSUnitPrice, FinancingReceiptDesclaminer_CaptionText) VALUES
  (1, 1, 'EasyPay 24', NULL, 2, 'Carrier', '$0.00', 'Financed by the carrier over 24 months');
INSERT INTO customers (CustomerID, AccountType, FirstName, LastName, PrimaryPhone, AcceptCheck) VALUES (120, 'P', 'Rita', 'Registerbuyer', '3125550120', 0);
-- The manager may make returns (the register's return buttons) and refund a receipt's return in cash.
INSERT IGNORE INTO PackageSignatures (Signature) VALUES ('M010A002S001F005'), ('M010A002S002F005');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES ('20000000-0000-0000-0000-000000000201', 'M010A002S001F005', 'Customer return'),
  ('20000000-0000-0000-0000-000000000202', 'M010A002S002F005', 'Refund cash');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES (1, '20000000-0000-0000-0000-000000000201'), (1, '20000000-0000-0000-0000-000000000202');
-- J24: a phone with a screen guard suggested always and a protection plan only with an activation.
INSERT INTO ps_Products (ID, UPC, ShortDescription, RetailSalePrice, MinSalePrice, InventoryType) VALUES
  (2401, 'SF2401', 'Flow handset', 399.00, 350.00, 2), (2402, 'SF2402', 'Flow screen guard', 12.50, 10.00, 3), (2403, 'SF2403', 'Flow protection plan', 9.99, 9.99, 3);
INSERT INTO ps_SuggestItems (ProductID, SuggestProductID, WithActivation) VALUES (2401, 2402, 0), (2401, 2403, 1);
-- The handset is sold by its IMEI: one in store 1's stock.
INSERT INTO inv_ProductSerialInfo (ProductID, SerialID, Label, IsPrimary, Description) VALUES (2401, '24000000-0000-0000-0000-000000000001', 'IMEI', 1, 'IMEI');
INSERT INTO inv_Stock (StoreID, BinID, ProductID, Serial) VALUES (1, 1, 2401, '356000000002401');
-- J28: a customer with a bill at a biller of the bill payment network and its two payments.
INSERT INTO customers (CustomerID, AccountType, FirstName, LastName, PrimaryPhone, AcceptCheck, LocationID) VALUES (2801, 'P', 'Bella', 'Billpayer', '3125552801', 0, 1);
INSERT INTO bp_Billers (ID, Name, Type, Industry) VALUES (2801, 'Flow Power & Light', 1, 'Utilities');
INSERT INTO bp_Customers (CustomerID, EvbeLixCustomerID) VALUES (2801, 92801);
INSERT INTO bp_Bills (ID, CustomerID, BillerID, AccountNumber, NameOnBill, FriendlyName) VALUES (2801, 2801, 2801, 'FPL-2801', 'Bella Billpayer', 'Home power');
INSERT INTO bp_Payments (ID, BillID, CustomerID, Amount, DueDate, Status) VALUES
  (2801, 2801, 2801, 84.20, '2026-10-15', 'Paid'), (2802, 2801, 2801, 91.35, '2026-11-15', 'Paid');
-- The bill payment's products on the register (077 MakePayment: 996 the payment, 998 the biller's charge).
INSERT INTO ps_Products (ID, UPC, ShortDescription, RetailSalePrice, MinSalePrice, InventoryType) VALUES
  (996, 'BP996', 'Bill payment', 0.00, 0.00, 3), (998, 'BP998', 'Biller payment charge', 1.99, 1.99, 3);
-- The manager's rights the register's jobs and their screens check: drop, pickup, price
-- check, accept payment, the sales log's void, trade-in, FRU, products' add and modify, stock
-- requests' Post and Save Draft; and a sold line's unit price raised, lowered or changed,
-- the vendor book's Add, Edit and Delete; costs shown, as to a store manager.
INSERT IGNORE INTO PackageSignatures (Signature) VALUES ('M010A002S001F003'), ('M010A002S027'), ('M008A023'), ('M010A002S001F007'), ('M010A020S001F001'),
  ('M010A002S00150'), ('M010A002S00151'), ('M008A002S001F001'), ('M008A002S001F002'), ('M008A002S001F006'), ('M008A002S001F006G001'), ('M033A005S001F001'), ('M033A005S001F002'),
  ('M010A002S001F010'), ('M010A002S001F023'), ('M010A002S028'), ('M003A003S001F001'), ('M003A003S001F002'), ('M003A003S001F003'), ('M026A002S001F001');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES
  ('20000000-0000-0000-0000-000000006101', 'M010A002S001F003', 'Drop cash'), ('20000000-0000-0000-0000-000000006102', 'M010A002S027', 'Cash pickup'),
  ('20000000-0000-0000-0000-000000006103', 'M008A023', 'Price check'), ('20000000-0000-0000-0000-000000006104', 'M010A002S001F007', 'Accept payment'),
  ('20000000-0000-0000-0000-000000006105', 'M010A020S001F001', 'Sales log: void'), ('20000000-0000-0000-0000-000000006106', 'M010A002S00150', 'Trade-in'),
  ('20000000-0000-0000-0000-000000006107', 'M010A002S00151', 'FRU'), ('20000000-0000-0000-0000-000000006108', 'M008A002S001F001', 'Products: add'),
  ('20000000-0000-0000-0000-000000006109', 'M008A002S001F002', 'Products: modify'), ('20000000-0000-0000-0000-000000006110', 'M033A005S001F001', 'Stock requests: post'),
  ('20000000-0000-0000-0000-000000006111', 'M033A005S001F002', 'Stock requests: save draft'), ('20000000-0000-0000-0000-000000006112', 'M008A002S001F006', 'Products: vendors'),
  ('20000000-0000-0000-0000-000000006113', 'M008A002S001F006G001', 'Products: vendors edit'), ('20000000-0000-0000-0000-000000006114', 'M010A002S001F010', 'Increase unit price'),
  ('20000000-0000-0000-0000-000000006115', 'M010A002S001F023', 'Decrease unit price'), ('20000000-0000-0000-0000-000000006116', 'M010A002S028', 'Change unit price'),
  ('20000000-0000-0000-0000-000000006117', 'M003A003S001F001', 'Vendors: add'), ('20000000-0000-0000-0000-000000006118', 'M003A003S001F002', 'Vendors: edit'),
  ('20000000-0000-0000-0000-000000006119', 'M003A003S001F003', 'Vendors: delete'), ('20000000-0000-0000-0000-000000006120', 'M026A002S001F001', 'Show cost');
INSERT INTO SYS_RolesActions (RoleID, ActionID) SELECT 1, ID FROM SYS_Actions WHERE ID LIKE '20000000-0000-0000-0000-0000000061__';

-- The products area's rows for the tests (after rows.sql): feature categories, features and plan
-- characteristics, four products, offer-book categories (one in use by a product), the carrier's postpaid
-- catalog with a bill-payment service that enables its export, a coupon, discount profiles with
-- an assignment, a store's seasons; the manager's signatures of these screens.
INSERT INTO pm_FeatureCategories (ID, Name, ProductFinderOrder, IsActive) VALUES (1, 'Display', 1, 1), (2, 'Camera', 2, 1);
INSERT INTO pm_Features (ID, CategoryID, Name, IsActive) VALUES (1, 1, 'OLED', 1), (2, 2, 'Dual lens', 1);
INSERT INTO pm_PlanFeatures (ID, Name, IsActive) VALUES (1, 'Unlimited talk', 1);
INSERT INTO ob_ProductCategory (ID, CategoryCode, CategoryName) VALUES (1, 'PHN', 'Phones'), (2, 'ACC', 'Accessories');
INSERT INTO ps_Products (ID, UPC, ShortDescription, RetailSalePrice, MinSalePrice, ProductCost, InventoryType, OfferBookCategoryID) VALUES
  (501, '500000000501', 'Galaxy Phone', 499.99, 450, 380, 2, 1), (502, '500000000502', 'Old Phone Case', 9.99, 5, 2, 1, NULL),
  (503, '500000000503', 'Travel Charger', 19.99, 15, 8, 1, NULL), (504, '500000000504', 'Car Charger', 14.99, 10, 6, 1, NULL);
INSERT INTO tmo_ProductCatalog (Carrier, ProductType, ProductCode, IsBundledPlan, IncludedPOCode, IncludedPOMRC, IsValuePlan, IsBanLevelSOCPO) VALUES
  ('T-Mobile', 'Plan', 'MAGENTA', 1, 'NETFLIX', 12.5, 0, 1), ('T-Mobile', 'Plan', 'ESSENTIALS', 0, NULL, NULL, 1, 0);
INSERT INTO ww_ExternalServices (Code, Title) VALUES ('BILLPAYMENT_TESTPAY', 'Bill payment');
INSERT INTO coup_Coupons (ID, SKU, CouponName, Type, coup_DiscountMethodID, DiscountMethod, DiscountValue, IsActive, Data) VALUES
  (1, 'SPRING10', 'Spring ten off', 'Discount', 2, 'Discount Amount', 10, 1,
   '<CouponDataSet><Coupon><ID>1</ID><SKU>SPRING10</SKU><CouponName>Spring ten off</CouponName><DiscountValue>10</DiscountValue><IsActive>true</IsActive></Coupon></CouponDataSet>');
INSERT INTO dm_Profiles (Id, ManagerType, Code, ProfileName, Active, CreatedUser) VALUES (1, 0, 'STAFF', 'Staff discount', 1, 'manager'), (2, 1, 'RETAIL', 'Retail prices', 1, 'manager');
INSERT INTO dm_Assignments (StoreID, EmployeeID, ProfileID) VALUES (1, 2, 1);
INSERT INTO ls_LocationSeasons (LocationID, SeasonName, StartDate, EndDate) VALUES (1, 'Holidays', '2026-11-20', '2026-12-31');
INSERT INTO PackageSignatures (Signature) VALUES ('M008F002'), ('M008A024S001F001'), ('M008A024S001F002'), ('M008A002'), ('M008A002S001F003'), ('M008A010');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES
  ('00000000-0000-0000-0000-000000002601', 'M008F002', 'Offer book categories'),
  ('00000000-0000-0000-0000-000000002602', 'M008A024S001F001', 'Product features: add and edit'),
  ('00000000-0000-0000-0000-000000002603', 'M008A024S001F002', 'Product features: delete'),
  ('00000000-0000-0000-0000-000000002604', 'M008A002', 'Products'), ('00000000-0000-0000-0000-000000002605', 'M008A002S001F003', 'Products: delete'),
  ('00000000-0000-0000-0000-000000002606', 'M008A010', 'Tax codes');
INSERT INTO SYS_RolesActions (RoleID, ActionID) SELECT 1, ID FROM SYS_Actions WHERE ID LIKE '00000000-0000-0000-0000-0000000026%';
-- Bins and stock (J70, J71): store 1 holds a serialized phone (its serial an IMEI) on the sales floor and chargers in the back room.
INSERT INTO inv_Bins (ID, Name, IsActive, Description) VALUES (1, 'Sales floor', 1, ''), (2, 'Back room', 1, '');
INSERT INTO inv_Stock (StoreID, BinID, ProductID, Serial, Quantity, GradeCodeID) VALUES
  (1, 1, 501, '356000000000501', 1, 1), (1, 2, 503, NULL, 7, 1), (2, 1, 504, NULL, 3, 1);
INSERT INTO inv_ProductSerialInfo (ProductID, SerialID, Label, IsPrimary, Description) VALUES (501, '50100000-0000-0000-0000-000000000001', 'IMEI', 1, 'IMEI');
INSERT INTO PackageSignatures (Signature) VALUES ('M033A002'), ('M033A003'), ('M033A004'), ('M033A004S001'), ('M033A005');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES
  ('00000000-0000-0000-0000-000000002611', 'M033A002', 'Bin transfer tool'), ('00000000-0000-0000-0000-000000002612', 'M033A003', 'Bins and grade codes'),
  ('00000000-0000-0000-0000-000000002613', 'M033A004', 'Bin rules'), ('00000000-0000-0000-0000-000000002614', 'M033A004S001', 'Bin rules: edit'),
  ('00000000-0000-0000-0000-000000002615', 'M033A005', 'Suggested orders');
INSERT INTO SYS_RolesActions (RoleID, ActionID) SELECT 1, ID FROM SYS_Actions WHERE ID LIKE '00000000-0000-0000-0000-0000000026__' AND ID > '00000000-0000-0000-0000-000000002610';
-- Departments and their categories (J78).
INSERT INTO ps_Departments (ID, DepartmentName, DepartmentFullName, quavonixID) VALUES (1, 'Phones', 'Phones and devices', 'DEP-PHN'), (2, 'Accessories', 'Accessories', 'DEP-ACC');
INSERT INTO ps_Categories (ID, CategoryName, DepartmentCode) VALUES (1, 'Smartphones', 1), (2, 'Cases', 2), (3, 'Chargers', 2);
INSERT INTO PackageSignatures (Signature) VALUES ('M008A003'), ('M008A003S001F001'), ('M008A003S001F002'), ('M008A003S001F003'), ('M008A003S001F004'), ('M008A003S001F005'), ('M008A003S001F006');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES
  ('00000000-0000-0000-0000-000000002621', 'M008A003', 'Departments and categories'), ('00000000-0000-0000-0000-000000002622', 'M008A003S001F001', 'Departments: add'),
  ('00000000-0000-0000-0000-000000002623', 'M008A003S001F002', 'Departments: edit'), ('00000000-0000-0000-0000-000000002624', 'M008A003S001F003', 'Departments: delete'),
  ('00000000-0000-0000-0000-000000002625', 'M008A003S001F004', 'Categories: add'), ('00000000-0000-0000-0000-000000002626', 'M008A003S001F005', 'Categories: edit'),
  ('00000000-0000-0000-0000-000000002627', 'M008A003S001F006', 'Categories: delete');
INSERT INTO SYS_RolesActions (RoleID, ActionID) SELECT 1, ID FROM SYS_Actions WHERE ID LIKE '00000000-0000-0000-0000-0000000026__' AND ID > '00000000-0000-0000-0000-000000002620';
-- Suggested orders (J72): in store 1 the chargers (7 on hand) reorder at 10 up to 20, the case (none) at 0 up to 5.
INSERT INTO ps_ReorderLevels (ProductID, StoreID, ReorderPoint, RestockLevel) VALUES (503, 1, 10, 20), (502, 1, 0, 5), (501, 1, 0, 0);
-- The address book (J82): a manufacturer, a master dealer and a vendor kept as a system entry (the vendor Acme is inventory's);
-- the vendor has its legal name, by which the documents' vendor lists name it, as the other vendors' rows have.
INSERT INTO BusinessAddressBook (BAN, ShortName, LegalName, Phone, Zip, Active, SystemEntry) VALUES
  (20, 'Samsung', NULL, '2015550100', '07660', 'Y', 'N'), (21, 'Wireless Direct', NULL, '3125550100', '60601', 'Y', 'N'), (22, 'House Vendor', 'House Vendor', NULL, NULL, 'Y', 'Y');
INSERT INTO BusinessesAndTypes (BAN, TypeID) VALUES (20, 2), (21, 4), (22, 1);
-- The inventory overview and serial item tracking reports (J74).
INSERT INTO PackageSignatures (Signature) VALUES ('M012A015');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES ('00000000-0000-0000-0000-000000002631', 'M012A015', 'Inventory overview');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES (1, '00000000-0000-0000-0000-000000002631');
INSERT INTO PackageSignatures (Signature) VALUES ('M012A025');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES ('00000000-0000-0000-0000-000000002632', 'M012A025', 'Serial item tracking');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES (1, '00000000-0000-0000-0000-000000002632');
-- The product manager's bulk updates (J77): two phones whose prices, return policy, features and reorder levels change and whose suggested items are removed.
INSERT INTO ps_Products (ID, UPC, ShortDescription, RetailSalePrice, MinSalePrice, ProductCost, SystemCategory, InventoryType) VALUES
  (505, '500000000505', 'Bulk Flip One', 59.99, 40, 30, 1, 1), (506, '500000000506', 'Bulk Flip Two', 69.99, 50, 35, 1, 1);
-- Taxes by location (J79): the screen and its save.
INSERT INTO PackageSignatures (Signature) VALUES ('M008A011'), ('M008A011S001F001');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES
  ('00000000-0000-0000-0000-000000002641', 'M008A011', 'Taxes by location'), ('00000000-0000-0000-0000-000000002642', 'M008A011S001F001', 'Taxes by location: set');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES (1, '00000000-0000-0000-0000-000000002641'), (1, '00000000-0000-0000-0000-000000002642');
INSERT INTO ps_SuggestItems (ProductID, SuggestProductID) VALUES (505, 503), (506, 504);

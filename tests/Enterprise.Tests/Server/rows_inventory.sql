-- The inventory area's rows for the tests (after rows.sql): the inventory work center with the
-- purchase order, return to vendor, adjustment and store transfer processes and their document
-- types, reason codes, grade codes and adjustment codes; the manager's document signatures.
INSERT INTO wc_WorkCenter (ID, Title) VALUES (1, 'Inventory');
INSERT INTO wc_ProcessGroup (ID, Title) VALUES (1, 'Purchasing'), (2, 'Stock'), (3, 'Sales');
INSERT INTO wc_ProcessGroup2WorkCenter (WorkCenterID, ProcessGroupID, SortOrder) VALUES (1, 1, 1), (1, 2, 2), (1, 3, 3);
INSERT INTO wc_Process (ID, Name, Description) VALUES
  (1, 'Purchase Order', 'Order, approve, receive and bill'), (3, 'Return To Vendor', 'Request, approve and ship returns'),
  (6, 'Inventory Adjustment', 'Count, reconcile, add and subtract'), (8, 'Store Transfer', 'Request, approve, ship and receive'),
  (10, 'Invoicing', 'Sale orders and invoices of customers');
INSERT INTO wc_Process2ProcessGroup (ProcessGroupID, ProcessID) VALUES (1, 1), (1, 3), (2, 6), (2, 8), (3, 10);
INSERT INTO wc_DocumentType (ID, Name, FullName, SingleName, PluralName, VerbName, NumberTitle, ProcessID, ParentDocumentTypeId, VendorIsSender, SortOrder) VALUES
  (0, 'Ordering', 'Purchase Order', 'Purchase Order', 'Purchase Orders', 'Order', 'PO #', 1, -1, 1, 1),
  (1, 'Approving', 'PO Approval', 'Approval', 'Approvals', 'Approve', 'Approval #', 1, 0, 1, 2),
  (2, 'Receiving', 'PO Receiving', 'Receiving', 'Receivings', 'Receive', 'Receiving #', 1, 1, 1, 3),
  (3, 'Billing', 'PO Billing', 'Bill', 'Bills', 'Bill', 'Bill #', 1, 2, 1, 4),
  (8, 'Return Request', 'Return Request', 'Return Request', 'Return Requests', 'Request', 'RTV #', 3, -1, 0, 5),
  (9, 'Return Approval', 'Return Approval', 'Return Approval', 'Return Approvals', 'Approve', 'Approval #', 3, 8, 0, 6),
  (10, 'Return Shipping', 'Return Shipping', 'Return Shipping', 'Return Shippings', 'Ship', 'Shipping #', 3, 9, 0, 7),
  (14, 'Count', 'Inventory Count', 'Count', 'Counts', 'Count', 'Count #', 6, -1, 0, 8),
  (16, 'Reconciliation', 'Inventory Reconciliation', 'Reconciliation', 'Reconciliations', 'Reconcile', 'Reconciliation #', 6, 14, 0, 9),
  (5, 'Adjustment Add', 'Inventory Adjustment Add', 'Adjustment', 'Adjustments', 'Add', 'Adjustment #', 6, -1, 1, 10),
  (6, 'Adjustment Subtract', 'Inventory Adjustment Subtract', 'Adjustment', 'Adjustments', 'Subtract', 'Adjustment #', 6, -1, 0, 11),
  (20, 'Request', 'Transfer Request', 'Request', 'Requests', 'Request', 'Request #', 8, -1, 0, 12),
  (21, 'Approval', 'Transfer Approval', 'Approval', 'Approvals', 'Approve', 'Approval #', 8, 20, 0, 13),
  (22, 'Shipping', 'Transfer Shipping', 'Shipping', 'Shippings', 'Ship', 'Shipping #', 8, 21, 0, 14),
  (23, 'Receiving', 'Transfer Receiving', 'Receiving', 'Receivings', 'Receive', 'Receiving #', 8, 22, 1, 15),
  (24, 'Sale Order', 'Sale Order', 'Sale Order', 'Sale Orders', 'Order', 'Order #', 10, -1, 0, 16),
  (25, 'Invoice', 'Customer Invoice', 'Invoice', 'Invoices', 'Invoice', 'Invoice #', 10, 24, 0, 17);
INSERT INTO wc_GradeCode (Id, Name, Description, IsActive, DiscountPercentage) VALUES (1, 'A', 'New', 1, 0), (2, 'B', 'Open box', 1, 10);
INSERT INTO wc_AdjustmentCode (AdjustmentCodeId, Name, DocumentTypeId) VALUES
  ('50000000-0000-0000-0000-000000000000', 'Found', 5), ('60000000-0000-0000-0000-000000000000', 'Damaged', 6);
INSERT INTO wc_ReasonCodes2DocumentTypes (ManagerId, Name, IsActive, DocumentTypeId, BinId, BinName, LocationClassId, RightPermissions) VALUES
  ('70000000-0000-0000-0000-000000000001', 'Sellable', 1, 2, 1, 'Sales Floor', 0, 2),
  ('70000000-0000-0000-0000-000000000002', 'Received', 1, 23, 2, 'Back room', 0, 2);
INSERT INTO wc_InvReconciliationType (ReconciliationTypeId, Name, InventoryTypeId, SystemCategoryId) VALUES (1, 'All products', -1, -1);
INSERT INTO BusinessAddressBook (BAN, ShortName, LegalName, Active) VALUES (10, 'Acme', 'Acme Phones Inc', 'Y'), (11, 'FastShip', 'Fast Shipping LLC', 'Y');
INSERT INTO BusinessesAndTypes (BAN, TypeID) VALUES (10, 1), (11, 5);
INSERT INTO inv_PaymentTerms (ID, Name) VALUES (1, 'Net 30');
INSERT INTO BusinessTypes (ID, TypeName) VALUES (1, 'Vendor'), (2, 'Manufacturer'), (3, 'Carrier'), (4, 'Master Dealer'), (5, 'Shipper');
INSERT INTO PackageSignatures (Signature) VALUES ('M003A003'), ('M003A004'), ('M003A005'), ('M029'), ('M032A002'), ('M008A022'), ('M030A006'), ('M030A006G001'), ('M011A015'),
  ('M011A015S001F001'), ('M011A015S001F002'), ('M011A015S001F003'), ('M011A015S001F004'), ('M011A015S001F005'), ('M011A015S001F006'),
  ('M032A002S001F001'), ('M032A002S001F002'), ('M032A002S001F003'), ('M032A002S001F004'), ('M032A002S001F005'), ('M031A003');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES
  ('00000000-0000-0000-0000-000000002201', 'M003A003', 'Vendors'), ('00000000-0000-0000-0000-000000002202', 'M003A004', 'Manufacturers'),
  ('00000000-0000-0000-0000-000000002203', 'M003A005', 'Master dealers'), ('00000000-0000-0000-0000-000000002204', 'M029', 'Document finder'),
  ('00000000-0000-0000-0000-000000002205', 'M032A002', 'Inventory count'), ('00000000-0000-0000-0000-000000002206', 'M008A022', 'Barcode labels'),
  ('00000000-0000-0000-0000-000000002207', 'M032A002S001F001', 'Post count'), ('00000000-0000-0000-0000-000000002208', 'M032A002S001F002', 'Save count'),
  ('00000000-0000-0000-0000-000000002209', 'M032A002S001F003', 'Modify count'), ('00000000-0000-0000-0000-00000000220a', 'M032A002S001F004', 'Void count'),
  ('00000000-0000-0000-0000-00000000220b', 'M032A002S001F005', 'Print count'),
  ('00000000-0000-0000-0000-00000000220c', 'M030A006', 'RMA reconciliation'), ('00000000-0000-0000-0000-00000000220d', 'M030A006G001', 'Post RMA credits'),
  ('00000000-0000-0000-0000-00000000220e', 'M031A003', 'Store transfer'),
  ('00000000-0000-0000-0000-000000002215', 'M011A015', 'Purchase order'),
  ('00000000-0000-0000-0000-00000000220f', 'M011A015S001F001', 'Save order'), ('00000000-0000-0000-0000-000000002210', 'M011A015S001F002', 'Post order'),
  ('00000000-0000-0000-0000-000000002211', 'M011A015S001F003', 'Modify order'), ('00000000-0000-0000-0000-000000002212', 'M011A015S001F004', 'Void order'),
  ('00000000-0000-0000-0000-000000002213', 'M011A015S001F005', 'Print order'), ('00000000-0000-0000-0000-000000002214', 'M011A015S001F006', 'Modify order draft');
-- The receiving's rights (M011A017: express, save, post, modify, void, print, receive all, barcodes, bill, modify draft).
INSERT INTO PackageSignatures (Signature) VALUES ('M011A017'), ('M011A017S001F001'), ('M011A017S001F002'), ('M011A017S001F003'), ('M011A017S001F004'), ('M011A017S001F005'),
  ('M011A017S001F006'), ('M011A017S001F007'), ('M011A017S001F008'), ('M011A017S001F009'), ('M011A017S001F010');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES
  ('00000000-0000-0000-0000-000000002216', 'M011A017', 'Receiving'), ('00000000-0000-0000-0000-000000002217', 'M011A017S001F001', 'Express receiving'),
  ('00000000-0000-0000-0000-000000002218', 'M011A017S001F002', 'Save receiving'), ('00000000-0000-0000-0000-000000002219', 'M011A017S001F003', 'Post receiving'),
  ('00000000-0000-0000-0000-00000000221a', 'M011A017S001F004', 'Modify receiving'), ('00000000-0000-0000-0000-00000000221b', 'M011A017S001F005', 'Void receiving'),
  ('00000000-0000-0000-0000-00000000221c', 'M011A017S001F006', 'Print receiving'), ('00000000-0000-0000-0000-00000000221d', 'M011A017S001F007', 'Receive all'),
  ('00000000-0000-0000-0000-00000000221e', 'M011A017S001F008', 'Print barcodes'), ('00000000-0000-0000-0000-00000000221f', 'M011A017S001F009', 'Generate bill'),
  ('00000000-0000-0000-0000-000000002220', 'M011A017S001F010', 'Modify receiving draft');
-- The adjustments' rights (add M032A003, subtract M032A004; post, save, modify, modify draft, void, print).
INSERT INTO PackageSignatures (Signature) VALUES ('M032A003'), ('M032A003S001F001'), ('M032A003S001F002'), ('M032A003S001F003'), ('M032A003S001F004'), ('M032A003S001F005'), ('M032A003S001F006'), ('M032A004'), ('M032A004S001F001'), ('M032A004S001F002'), ('M032A004S001F003'), ('M032A004S001F004'), ('M032A004S001F005'), ('M032A004S001F006');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES
  ('00000000-0000-0000-0000-0000000022a0', 'M032A003', 'M032A003'), ('00000000-0000-0000-0000-0000000022a1', 'M032A003S001F001', 'M032A003S001F001'), ('00000000-0000-0000-0000-0000000022a2', 'M032A003S001F002', 'M032A003S001F002'),
  ('00000000-0000-0000-0000-0000000022a3', 'M032A003S001F003', 'M032A003S001F003'), ('00000000-0000-0000-0000-0000000022a4', 'M032A003S001F004', 'M032A003S001F004'), ('00000000-0000-0000-0000-0000000022a5', 'M032A003S001F005', 'M032A003S001F005'),
  ('00000000-0000-0000-0000-0000000022a6', 'M032A003S001F006', 'M032A003S001F006'), ('00000000-0000-0000-0000-0000000022a7', 'M032A004', 'M032A004'), ('00000000-0000-0000-0000-0000000022a8', 'M032A004S001F001', 'M032A004S001F001'),
  ('00000000-0000-0000-0000-0000000022a9', 'M032A004S001F002', 'M032A004S001F002'), ('00000000-0000-0000-0000-0000000022aa', 'M032A004S001F003', 'M032A004S001F003'), ('00000000-0000-0000-0000-0000000022ab', 'M032A004S001F004', 'M032A004S001F004'),
  ('00000000-0000-0000-0000-0000000022ac', 'M032A004S001F005', 'M032A004S001F005'), ('00000000-0000-0000-0000-0000000022ad', 'M032A004S001F006', 'M032A004S001F006');
INSERT INTO wc_ReturnMethod (ReturnMethodID, Name) VALUES (1, 'Credit'), (2, 'Replacement');
INSERT INTO SYS_RolesActions (RoleID, ActionID) SELECT 1, ID FROM SYS_Actions WHERE ID LIKE '00000000-0000-0000-0000-0000000022%';
INSERT INTO inv_EStatuses (ID, Name) VALUES (0, 'None'), (1, 'Sent'), (2, 'Confirmed');

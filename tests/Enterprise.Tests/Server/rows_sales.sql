-- The tests' rows of the registers: store 1's register R1, a tax code (a register opens
-- only with one), the manager's register signatures (with the tender's cash, card and check on a
-- payment, and the receipt's printing) and the cash pickup types.
INSERT INTO sl_RegisterList (StoreID, CashRegister, PosName, ModeID, DefaultFloat) VALUES (1, 'R1', 'Front register', 1, 100);
INSERT INTO ps_TaxCodes (TaxShortName, Active) VALUES ('STATE', 'Y');
INSERT INTO PackageSignatures (Signature) VALUES ('M010A002'), ('M07701'), ('M010A002S001F001'),
  ('M010A002S002F007'), ('M010A002S002F003'), ('M010A002S002F002'), ('M010A002S002F109');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES
  ('20000000-0000-0000-0000-000000000101', 'M010A002', 'Cash register'),
  ('20000000-0000-0000-0000-000000000102', 'M07701', 'Cash register totals'),
  ('20000000-0000-0000-0000-000000000103', 'M010A002S001F001', 'Tender'),
  ('20000000-0000-0000-0000-000000000104', 'M010A002S002F007', 'Tender cash'),
  ('20000000-0000-0000-0000-000000000105', 'M010A002S002F003', 'Tender card'),
  ('20000000-0000-0000-0000-000000000106', 'M010A002S002F002', 'Tender check'),
  ('20000000-0000-0000-0000-000000000107', 'M010A002S002F109', 'Print receipt');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES
  (1, '20000000-0000-0000-0000-000000000101'), (1, '20000000-0000-0000-0000-000000000102'), (1, '20000000-0000-0000-0000-000000000103'),
  (1, '20000000-0000-0000-0000-000000000104'), (1, '20000000-0000-0000-0000-000000000105'), (1, '20000000-0000-0000-0000-000000000106'), (1, '20000000-0000-0000-0000-000000000107');
INSERT INTO sl_CashPickupTypes (Name, SortOrder) VALUES ('Bank deposit', 1), ('Petty cash', 2);
-- The method of tax calculation (a register opens only with one) the logon reads: the company's
-- (context 0) and store 1's own.
INSERT INTO csParameters (ID_GUID, ParameterName, TypeOf) VALUES (UUID(), 'Sales.MethodOfTaxCalculation', 'xsd:int');
INSERT INTO csScope2ParameterData (ParameterID_GUID, ScopeID, ParameterValue)
  SELECT ID_GUID, 0, '1' FROM csParameters WHERE ParameterName = 'Sales.MethodOfTaxCalculation'
  UNION ALL SELECT ID_GUID, 1, '0' FROM csParameters WHERE ParameterName = 'Sales.MethodOfTaxCalculation';
-- The customer returns' (document type 4) reasons the register offers.
INSERT INTO sl_ReturnReasons (ID, DocumentTypeID, ListNo, L1, ReasonCodeName, IsActive) VALUES
  ('20000000-0000-0000-0000-000000000401', 4, 1, '2', 'Changed mind', 1),
  ('20000000-0000-0000-0000-000000000402', 4, 1, '1', 'Defective', 1);
-- What the register sells: a case (taxable at the store's 8.25 %) and a service (not taxable).
INSERT INTO ps_TaxByStore (StoreID, TaxCodeID, TaxRate) VALUES (1, 1, 8.25);
INSERT INTO ps_Products (ID, UPC, ShortDescription, RetailSalePrice, MinSalePrice, ProductCost, SystemCategory, InventoryType, TaxCode, IsTaxable) VALUES
  (1001, '000111222333', 'Phone case', 20, 10, 6, 0, 3, 1, 1),
  (1002, '000111222444', 'Screen setup', 15, 0, 0, 0, 3, 1, 0);
INSERT INTO CheckSites (ID, Name) VALUES (1, 'Credit check');
-- The tender's payment types: cash, card and check.
INSERT INTO sl_PaymentTypes (PaymentMedia1, PaymentTypeID_Payment, PaymentTypeID_Refund, SortOrder) VALUES
  ('txtCash', 1, 5, 1), ('txtCredit', 2, 6, 2), ('txtCheck', 3, 7, 3);

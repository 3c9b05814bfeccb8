-- The tests' rows of the registers (issue 20): store 1's register R1, a tax code (a register opens
-- only with one), the manager's register signatures and the cash pickup types.
INSERT INTO sl_RegisterList (StoreID, CashRegister, PosName, ModeID, DefaultFloat) VALUES (1, 'R1', 'Front register', 1, 100);
INSERT INTO ps_TaxCodes (TaxShortName, Active) VALUES ('STATE', 'Y');
INSERT INTO PackageSignatures (Signature) VALUES ('M010A002'), ('M07701');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES
  ('20000000-0000-0000-0000-000000000101', 'M010A002', 'Cash register'),
  ('20000000-0000-0000-0000-000000000102', 'M07701', 'Cash register totals');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES
  (1, '20000000-0000-0000-0000-000000000101'), (1, '20000000-0000-0000-0000-000000000102');
INSERT INTO sl_CashPickupTypes (Name, SortOrder) VALUES ('Bank deposit', 1), ('Petty cash', 2);

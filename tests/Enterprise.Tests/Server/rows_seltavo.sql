-- The SELTAVO wizard's rows (J31): the manager's right to its payments, its payment, fee and wallet
-- products and a customer of the third party with a payment due.
INSERT IGNORE INTO PackageSignatures (Signature) VALUES ('M010A002S007');
INSERT IGNORE INTO SYS_Actions (ID, Signature, Name) VALUES ('31000000-0000-0000-0000-000000000101', 'M010A002S007', 'SELTAVO payments');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES (1, '31000000-0000-0000-0000-000000000101');
INSERT INTO ps_Products (ID, UPC, ShortDescription, RetailSalePrice, SystemCategory, InventoryType, TaxCode, IsTaxable) VALUES
  (40000, '400000000000', 'SELTAVO payment', 0, 11, 3, 1, 0),
  (40001, '400010000000', 'SELTAVO fee', 1.5, 0, 3, 1, 0),
  (40007, '400070000000', 'SELTAVO wallet', 0, 11, 3, 1, 0);
INSERT INTO seltavo_Customers (AccountNumber, UserPhone1, UserFirstName, UserLastName, CompanyName, ReturnCode, Amount, walletAmount) VALUES
  ('S-3101', '2125553101', 'Sela', 'Seltpayer', '', 0, 45, 0);

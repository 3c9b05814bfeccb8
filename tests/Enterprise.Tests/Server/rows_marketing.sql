-- The tests' rows of the marketing area (loaded after rows.sql): business and discount groups, one
-- of each kept by the company (locked); the customer statements' signature
-- for the manager's role, and customers of their own with register transactions; the CRM's
-- signatures, two customer lists and an e-mail template; the CRM's customers live in Marlow.
INSERT INTO ww_BusinessGroups (ID, Name, IsLocked) VALUES (11, 'Corporate', 1), (12, 'Retail', 0);
INSERT INTO DiscountGroups (ID, Name, IsLocked) VALUES (1, 'Staff', 1), (2, 'Seniors', 0);
INSERT INTO PackageSignatures (Signature) VALUES ('M002A005');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES ('00000000-0000-0000-0028-000000000001', 'M002A005', 'Customer statements');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES (1, '00000000-0000-0000-0028-000000000001');
INSERT INTO customers (CustomerID, AccountType, FirstName, LastName, CompanyName, AddressCity, LocationID) VALUES
  (281, 'P', 'Quinn', 'Rhodes', NULL, 'Springfield', 1), (282, 'P', 'Rita', 'Quade', NULL, 'Springfield', 1), (283, 'B', NULL, NULL, 'Zenith Ltd', 'Springfield', 1);
INSERT INTO CustomerTransactions (CustomerID, StoreID, TransactionType, CreatedTS, TotalSale, TotalPayment) VALUES
  (281, 1, 'Sale', '2026-11-02 10:00:00', 100, 40), (282, 1, 'Sale', '2026-11-03 10:00:00', 50, 50), (283, 1, 'Sale', '2026-11-04 10:00:00', 80, 0);
INSERT INTO PackageSignatures (Signature) VALUES ('M0050'), ('M0050A001A004');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES ('00000000-0000-0000-0028-000000000002', 'M0050', 'CRM'), ('00000000-0000-0000-0028-000000000003', 'M0050A001A004', 'Delete customer list');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES (1, '00000000-0000-0000-0028-000000000002'), (1, '00000000-0000-0000-0028-000000000003');
INSERT INTO crm_Filters (ID, Name, AccountType, CustomerType) VALUES (1, 'Lapsed customers', 'P', '0'), (2, 'New businesses', 'B', '0');
UPDATE customers SET AddressStreetOne = '5 Pine Rd', Email = 'quinn@example.com' WHERE CustomerID = 281;
INSERT INTO PackageSignatures (Signature) VALUES ('M0050A001A001'), ('M0050A002A001');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES ('00000000-0000-0000-0028-000000000004', 'M0050A001A001', 'New customer list'), ('00000000-0000-0000-0028-000000000005', 'M0050A002A001', 'New template');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES (1, '00000000-0000-0000-0028-000000000004'), (1, '00000000-0000-0000-0028-000000000005');
INSERT INTO crm_Templates (ID, Name, TemplateType, Data, CustomerType) VALUES (1, 'Spring offer', 0, 'Spring offer\n<p>Half price cases this week.</p>', '-1');
UPDATE customers SET AddressCity = 'Marlow' WHERE CustomerID IN (281, 282, 283);

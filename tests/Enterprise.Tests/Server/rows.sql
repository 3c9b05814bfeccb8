-- The tests' company on the server stand-in's database: its account, two stores, a manager whose
-- role allows the sales log and a clerk with no role, and the company's own rows that the
-- sign-in's preloaded data must carry. Passwords: manager-pass, clerk-pass (SHA-256 hex).
INSERT INTO was_Version (ID, VersionValue, Information) VALUES (1, '1.0.0.0', 'tests');
INSERT INTO was_WirelessConsumer (ID, DataBaseName, DataBaseServer, OLRIdentity, Status, VersionID)
  VALUES ('company-1', 'was', '127.0.0.1', 'TESTCO', 1, 1);

INSERT INTO stores (ID, Nick, AddressCity, active) VALUES (1, 'Main Street', 'Springfield', 'Y'), (2, 'Mall', 'Springfield', 'Y');
INSERT INTO SYS_users (ID, username, Password, FirstName, LastName, NickName, Email, DefaultStoreID) VALUES
  (1, 'manager', 'b009454be6a4ea4371430f45afd0b16e3541e6ae1c25b1f87823cdfb0ac7d15f', 'Mary', 'Manager', 'Mary', 'manager@example.com', 1),
  (2, 'clerk', '18c58c52436f8bce6e489c6458f0280cdf5401aa1e828cbd407d4751bb61edc8', 'Carl', 'Clerk', 'Carl', 'clerk@example.com', 1);
INSERT INTO SYS_StorePermissions (username, storeId) VALUES ('manager', 1), ('manager', 2), ('clerk', 1);

INSERT INTO PackageSignatures (Signature) VALUES ('M001'), ('M010A020'), ('M909F001');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES
  ('00000000-0000-0000-0000-000000000001', 'M001', 'Store'),
  ('00000000-0000-0000-0000-000000000002', 'M010A020', 'Sales log'),
  ('00000000-0000-0000-0000-000000000003', 'M909F001', 'Dealer portal');
INSERT INTO SYS_Roles (ID, Name) VALUES (1, 'Manager'), (2, 'Clerk');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES
  (1, '00000000-0000-0000-0000-000000000001'), (1, '00000000-0000-0000-0000-000000000002'),
  (2, '00000000-0000-0000-0000-000000000001');
INSERT INTO SYS_UserRoles (username, StoreID, RoleID) VALUES ('manager', 0, 1), ('clerk', 0, 2);

INSERT INTO ww_DBInfo (ClientIdentity, DBLanguage) VALUES ('TESTCO', 'English');
INSERT INTO ClientProfile (ClientIdentity) VALUES ('TESTCO');
INSERT INTO ww_MyCompany (CompanyLegalName, FullName, Email) VALUES ('Test Wireless LLC', 'Test Wireless', 'office@example.com');

-- The tests' rows of the devices: the manager may print a sale's receipt from the sales
-- log (its Print tool's permission).
INSERT INTO PackageSignatures (Signature) VALUES ('M010A020S001F002');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES ('20000000-0000-0000-0020-000000000001', 'M010A020S001F002', 'Sales log print');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES (1, '20000000-0000-0000-0020-000000000001');

-- The user account screen's rows (after rows_backoffice.sql): the manager's role may modify the
-- general tab of an employee's account (J107).
INSERT INTO PackageSignatures (Signature) VALUES ('M909A006S001F001');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES ('00000000-0000-0000-0107-000000000001', 'M909A006S001F001', 'Modify user details');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES (1, '00000000-0000-0000-0107-000000000001');
-- The language an employee may be given (the account screen's language list).
INSERT INTO ww_Languages (Id, Name) VALUES (1, 'English');

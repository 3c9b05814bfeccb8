-- The tests' rows of the register's opening and closing (J40): the manager may open and close
-- store 1's register R1 (rows_sales.sql) and reopen it.
INSERT INTO PackageSignatures (Signature) VALUES ('M010A002S001F002'), ('M010A002S001F002F001');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES
  ('20000000-0000-0000-0000-000000004001', 'M010A002S001F002', 'Open and close the register'),
  ('20000000-0000-0000-0000-000000004002', 'M010A002S001F002F001', 'Reopen the register');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES
  (1, '20000000-0000-0000-0000-000000004001'), (1, '20000000-0000-0000-0000-000000004002');

-- The product editor's trade-in tab and its edit (IProductManager's trade-in values, J76), for the manager's role.
INSERT INTO PackageSignatures (Signature) VALUES ('M008A002S001F011'), ('M008A002S001F011G001');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES
  ('00000000-0000-0000-0000-000000002701', 'M008A002S001F011', 'Products: trade-in values'),
  ('00000000-0000-0000-0000-000000002702', 'M008A002S001F011G001', 'Products: trade-in values edit');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES (1, '00000000-0000-0000-0000-000000002701'), (1, '00000000-0000-0000-0000-000000002702');

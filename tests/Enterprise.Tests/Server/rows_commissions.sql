-- The tests' commission rows (J88–J94) and the manager's permissions on their screens.
INSERT INTO PackageSignatures (Signature) VALUES
  ('M014A005'), ('M014A005S001F001'), ('M014A005S001F002'), ('M014A006'), ('M014A006S001F006');
INSERT INTO SYS_Actions (ID, Signature, Name)
  SELECT CONCAT('00000000-0000-0000-0027-', LPAD(ROW_NUMBER() OVER (ORDER BY Signature), 12, '0')), Signature, Signature
  FROM PackageSignatures WHERE Signature LIKE 'M014A005%' OR Signature LIKE 'M014A006%';
INSERT INTO SYS_RolesActions (RoleID, ActionID) SELECT 1, ID FROM SYS_Actions WHERE ID LIKE '00000000-0000-0000-0027-%';

INSERT INTO CommissionPaymentStates (ID, Name) VALUES (1, 'Paid'), (2, 'Charged back');
INSERT INTO CommissionTemplates (Name, CarrierID, IsDefault, Body, CreatedUser, ModifiedUser) VALUES
  ('Alpha monthly', 1, 1, '', 'manager', 'manager'), ('Alpha weekly', 1, 0, '', 'manager', 'manager');

INSERT INTO acActivationCommissions (StoreID, CarrierID, ActivationDate, PhoneNumber, CustomerName, ServicePlanName, CommissionAmount) VALUES
  (1, 1, CURDATE(), '5550100', 'Ann Able', 'Unlimited Talk', 75.00),
  (2, 1, CURDATE() - INTERVAL 2 DAY, '5550101', 'Bob Baker', 'Unlimited Talk', 50.00),
  (1, 1, CURDATE() - INTERVAL 3 MONTH, '5550102', 'Cy Cole', 'Unlimited Talk', 60.00);
INSERT INTO PackageSignatures (Signature) VALUES ('M014A001S001'), ('M014A003');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES
  ('00000000-0000-0000-0027-000000000101', 'M014A001S001', 'M014A001S001'), ('00000000-0000-0000-0027-000000000104', 'M014A003', 'M014A003');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES (1, '00000000-0000-0000-0027-000000000101'), (1, '00000000-0000-0000-0027-000000000104');

INSERT INTO CommissionProfiles (Code, ProfileName, Active, CreatedUser) VALUES ('SD-1', 'Sub-dealer standard', 1, 'manager'), ('SD-2', 'Sub-dealer old', 1, 'manager');
INSERT INTO PackageSignatures (Signature) VALUES ('M014A008'), ('M014A008S001F004');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES
  ('00000000-0000-0000-0027-000000000102', 'M014A008', 'M014A008'), ('00000000-0000-0000-0027-000000000103', 'M014A008S001F004', 'M014A008S001F004');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES (1, '00000000-0000-0000-0027-000000000102'), (1, '00000000-0000-0000-0027-000000000103');

-- The commission work center (2) with the sub-dealer commissions process (11).
INSERT INTO wc_WorkCenter (ID, Title) VALUES (2, 'Commissions');
INSERT INTO wc_ProcessGroup (ID, Title) VALUES (11, 'Sub-dealers');
INSERT INTO wc_ProcessGroup2WorkCenter (WorkCenterID, ProcessGroupID, SortOrder) VALUES (2, 11, 1);
INSERT INTO wc_Process (ID, Name, Description) VALUES (11, 'Sub-dealer Commissions', 'Pay the sub-dealers their commissions');
INSERT INTO wc_Process2ProcessGroup (ProcessGroupID, ProcessID) VALUES (11, 11);

-- J91: a profile opens in its editor and its grid's tools (the Commission Express updater) are on.
INSERT INTO PackageSignatures (Signature) VALUES ('M014A008S001F002'), ('M014A008S001F003');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES
  ('00000000-0000-0000-0027-000000000105', 'M014A008S001F002', 'M014A008S001F002'), ('00000000-0000-0000-0027-000000000106', 'M014A008S001F003', 'M014A008S001F003');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES (1, '00000000-0000-0000-0027-000000000105'), (1, '00000000-0000-0000-0027-000000000106');

-- J90: the payment manager's commissions (M014A007: the screen, F001: its payment status update,
-- F002: its Commission Express update of the payments).
INSERT INTO PackageSignatures (Signature) VALUES ('M014A007'), ('M014A007S001F001'), ('M014A007S001F002');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES
  ('00000000-0000-0000-0027-000000000107', 'M014A007', 'M014A007'), ('00000000-0000-0000-0027-000000000108', 'M014A007S001F001', 'M014A007S001F001'),
  ('00000000-0000-0000-0027-000000000110', 'M014A007S001F002', 'M014A007S001F002');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES (1, '00000000-0000-0000-0027-000000000107'), (1, '00000000-0000-0000-0027-000000000108'),
  (1, '00000000-0000-0000-0027-000000000110');
INSERT INTO CommissionDisputes (CarrierID, StoreID, ServiceDate, PhoneNumber, CustomerName, ExpectedCommissionValue, PaymentCommissionValue) VALUES
  (1, 1, CURDATE(), '5550200', 'Dee Dale', 80, 60), (1, 2, CURDATE() - INTERVAL 1 MONTH, '5550201', 'Eve Ely', 40, 0);
-- J94: the sub-dealer commission pay-out report.
INSERT INTO PackageSignatures (Signature) VALUES ('M014A001S001F008');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES ('00000000-0000-0000-0027-000000000109', 'M014A001S001F008', 'M014A001S001F008');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES (1, '00000000-0000-0000-0027-000000000109');
-- J94: the commission process's documents (034 EnumDocuments: opened as screens and pages).
INSERT INTO wc_DocumentType (ID, Name, FullName, SingleName, PluralName, VerbName, NumberTitle, ProcessID, ParentDocumentTypeId, VendorIsSender, SortOrder) VALUES
  (78, 'Commission Template', 'Commission Template', 'Template', 'Templates', 'Edit', 'Template #', 11, -1, 0, 31),
  (79, 'Merchant Compensation', 'Merchant Compensation', 'Compensation', 'Compensations', 'Pay', 'Payment #', 11, -1, 0, 32),
  (77, 'Commissions Portal', 'Commissions Portal', 'Portal', 'Portals', 'Open', 'Portal #', 11, -1, 0, 33);
-- J81: the plan and plan option editors' commission tabs (M008A005S001F010, F011).
INSERT INTO PackageSignatures (Signature) VALUES ('M008A005S001F010'), ('M008A005S001F011');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES
  ('00000000-0000-0000-0027-000000000111', 'M008A005S001F010', 'M008A005S001F010'), ('00000000-0000-0000-0027-000000000112', 'M008A005S001F011', 'M008A005S001F011');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES (1, '00000000-0000-0000-0027-000000000111'), (1, '00000000-0000-0000-0027-000000000112');

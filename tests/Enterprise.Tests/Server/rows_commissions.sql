-- The tests' commission rows (J88–J94) and the manager's permissions on their screens.
INSERT INTO PackageSignatures (Signature) VALUES
  ('M014A005'), ('M014A005S001F001'), ('M014A005S001F002'), ('M014A006'), ('M014A006S001F006');
INSERT INTO SYS_Actions (ID, Signature, Name)
  SELECT CONCAT('00000000-0000-0000-0027-', LPAD(ROW_NUMBER() OVER (ORDER BY Signature), 12, '0')), Signature, Signature
  FROM PackageSignatures WHERE Signature LIKE 'M014A005%' OR Signature LIKE 'M014A006%';
INSERT INTO SYS_RolesActions (RoleID, ActionID) SELECT 1, ID FROM SYS_Actions WHERE ID LIKE '00000000-0000-0000-0027-%';

INSERT INTO CommissionPaymentStates (ID, Name) VALUES (1, 'Paid'), (2, 'Charged back');
-- The templates' body: a Template as the client saves it (written by the stand-in's SaveTemplate).
SET @body = '<?xml version="1.0" encoding="utf-16"?>
<Template xmlns:i="http://www.w3.org/2001/XMLSchema-instance" xmlns="http://schemas.datacontract.org/2004/07/ValnoLia.Contract.CommissionReconciliationManager"><_actionmode>Multiple</_actionmode><_actions><FieldMapValue><_column>A</_column><_id>1</_id><_name>Activation</_name><_values>ACT</_values></FieldMapValue>
<FieldMapValue><_column></_column><_id>2</_id><_name>Deactivation</_name><_values></_values></FieldMapValue>
<FieldMapValue><_column></_column><_id>3</_id><_name>Reactivation</_name><_values></_values></FieldMapValue>
</_actions>
<_carrierid>1</_carrierid><_carriers><Carrier><_id>1</_id><_name>Alpha Wireless</_name></Carrier>
</_carriers>
<_commissions><FieldMapValueCommission><_column></_column><_id>101</_id><_name>Spiff</_name><_values></_values><_commissionamount>C</_commissionamount></FieldMapValueCommission>
</_commissions><_createdts>2026-12-01T09:00:00</_createdts><_createduser>manager</_createduser><_formulafields /><_formulas><Formula z:Id="i1" xmlns:z="http://schemas.microsoft.com/2003/10/Serialization/"><_criteria>MobileNumber</_criteria><_fieldlist>1</_fieldlist><_id>1</_id></Formula>
<Formula z:Id="i2" xmlns:z="http://schemas.microsoft.com/2003/10/Serialization/"><_criteria>MobileNumber and PlanCode</_criteria><_fieldlist>1,7</_fieldlist><_id>2</_id></Formula>
<Formula z:Id="i3" xmlns:z="http://schemas.microsoft.com/2003/10/Serialization/"><_criteria>ESN</_criteria><_fieldlist>3</_fieldlist><_id>3</_id></Formula>
</_formulas>
<_id>-1</_id><_isoverwriteplan>false</_isoverwriteplan><_isoverwriteplancode>false</_isoverwriteplancode><_maps><FieldMap><_column>D</_column><_id>1</_id><_name>MobileNumber</_name></FieldMap>
<FieldMap><_column></_column><_id>2</_id><_name>CustomerName</_name></FieldMap>
<FieldMap><_column></_column><_id>3</_id><_name>ESN</_name></FieldMap>
<FieldMap><_column></_column><_id>4</_id><_name>SIM</_name></FieldMap>
<FieldMap><_column></_column><_id>5</_id><_name>AccountNumber</_name></FieldMap>
<FieldMap><_column></_column><_id>6</_id><_name>DealerCode</_name></FieldMap>
<FieldMap><_column>G</_column><_id>7</_id><_name>PlanCode</_name></FieldMap>
<FieldMap><_column></_column><_id>8</_id><_name>PlanName</_name></FieldMap>
<FieldMap><_column></_column><_id>9</_id><_name>CancelDate</_name></FieldMap>
<FieldMap><_column></_column><_id>10</_id><_name>ServiceDate</_name></FieldMap>
<FieldMap><_column></_column><_id>11</_id><_name>ContractTerm</_name></FieldMap>
<FieldMap><_column></_column><_id>12</_id><_name>EmployeeName</_name></FieldMap>
<FieldMap><_column></_column><_id>13</_id><_name>ReactivationDate</_name></FieldMap>
</_maps>
<_modifiedts>2026-12-01T09:00:00</_modifiedts><_modifieduser>manager</_modifieduser><_name>Alpha monthly</_name><_paymentrules /><_paymentstates><Item><_id>1</_id><_value>Paid</_value></Item><Item><_id>2</_id><_value>Charged back</_value></Item></_paymentstates>
<_paymenttypes><Item><_id>1</_id><_value>Activation</_value></Item></_paymenttypes>
<_producttypemode>Multiple</_producttypemode><_producttypes><FieldMapValue><_column>B</_column><_id>1</_id><_name>Service Plan</_name><_values>SP</_values></FieldMapValue>
<FieldMapValue><_column></_column><_id>2</_id><_name>Upgrade</_name><_values></_values></FieldMapValue>
<FieldMapValue><_column></_column><_id>3</_id><_name>Downgrade</_name><_values></_values></FieldMapValue>
<FieldMapValue><_column></_column><_id>4</_id><_name>Equipment Rebate</_name><_values></_values></FieldMapValue>
<FieldMapValue><_column></_column><_id>5</_id><_name>Plan Option</_name><_values></_values></FieldMapValue>
</_producttypes>
<_rowfirst>1</_rowfirst><_rowlast>100</_rowlast><_selectedactionid>-1</_selectedactionid><_selectedformulaid>1</_selectedformulaid><_selectedproducttypeid>-1</_selectedproducttypeid><_sheetname>Sheet1</_sheetname></Template>';
INSERT INTO CommissionTemplates (Name, CarrierID, IsDefault, Body, CreatedUser, ModifiedUser) VALUES
  ('Alpha monthly', 1, 1, @body, 'manager', 'manager'), ('Alpha weekly', 1, 0, REPLACE(@body, '>Alpha monthly<', '>Alpha weekly<'), 'manager', 'manager');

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

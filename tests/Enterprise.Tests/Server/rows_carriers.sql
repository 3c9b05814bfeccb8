-- The tests' carriers, markets, dealer codes and service plans (J80, J81, J98, J102), and the
-- manager's permissions on their screens.
INSERT INTO PackageSignatures (Signature) VALUES
  ('M015A001S001'), ('M015A001S001F001'), ('M015A001S001F002'), ('M015A001S001F003'),
  ('M015A001S002'), ('M015A001S002F001'), ('M015A001S002F002'), ('M015A001S002F003'), ('M015A001S002F004'),
  ('M015A001S003'), ('M015A001S003F001'), ('M015A001S003F002'), ('M015A001S003F003'),
  ('M015A001S004'), ('M015A001S004F001'), ('M015A001S004F002'), ('M015A001S004F003'), ('M015A001S006'), ('M015A001S006F001'),
  ('M008A005'), ('M008A005S001F001'), ('M008A005S001F002'), ('M008A005S001F003'), ('M008A005S001F004'),
  ('M008A005S001F005'), ('M008A005S001F006'), ('M008A005S001F007'), ('M008A005S001F008'), ('M008A005S001F009'),
  ('M026A001'), ('M026A001S001F001');
INSERT INTO SYS_Actions (ID, Signature, Name)
  SELECT CONCAT('00000000-0000-0000-0024-', LPAD(ROW_NUMBER() OVER (ORDER BY Signature), 12, '0')), Signature, Signature
  FROM PackageSignatures WHERE Signature LIKE 'M015%' OR Signature LIKE 'M008A005%' OR Signature LIKE 'M026A001%';
INSERT INTO SYS_RolesActions (RoleID, ActionID) SELECT 1, ID FROM SYS_Actions WHERE ID LIKE '00000000-0000-0000-0024-%';

INSERT INTO ContractTerms (ID, Term) VALUES (1, 12), (2, 24);
INSERT INTO ContractTypes (ID, Name, ReferenceNumber) VALUES (1, 'New', 'N');
INSERT INTO CommissionTypes (ID, Name, ReferenceNumber) VALUES (1, 'Activation', 'A');

INSERT INTO Carriers (ID, Name, IsActive, ReferenceNumber) VALUES (1, 'Alpha Wireless', 1, 'AW'), (2, 'Beta Mobile', 0, '');
INSERT INTO CarrierContractTerms (CarrierID, Term, IsDefault) VALUES (1, 24, 1);
INSERT INTO CarrierContractTypes (CarrierID, Name, IsDefault) VALUES (1, 'Postpaid', 1);
INSERT INTO CarrierCommissionTypes (CarrierID, Name) VALUES (1, 'Spiff');
INSERT INTO CarrierMarkets (Identity, Name, CarrierID) VALUES ('6f0e4b9a-0000-4000-8000-000000000001', 'Springfield', 1);
INSERT INTO CarrierMarketStores (MarketIdentity, StoreID) VALUES ('6f0e4b9a-0000-4000-8000-000000000001', 1);
INSERT INTO DealerCodes (CarrierID, Code, StoreID) VALUES (1, 'AW-001', 1);

INSERT INTO ps_ServicePlanGroups (ID, CarrierID, GroupName) VALUES (1, 1, 'Unlimited');
INSERT INTO ps_ServicePlans (GroupID, CarrierID, ServicePlanName, MonthlyFee) VALUES (1, 1, 'Unlimited Talk', 39.50);
INSERT INTO Fruit_PlanTypes (ID, Name) VALUES (1, 'Individual'), (2, 'Family');
INSERT INTO Fruit_UsedBy (ID, Name) VALUES (3, 'Consumer');
INSERT INTO AccountCategories (AccountTypeID, Name) VALUES (3, 'Retail'), (3, 'Government');

INSERT INTO OnlineReports (ReportID, Name, FullName, URL, IsFolder, SortOrder) VALUES
  ('6f0e4b9a-0000-4000-8000-0000000000f1', 'Sales', 'Sales', NULL, 1, 1),
  ('6f0e4b9a-0000-4000-8000-0000000000f2', 'Daily Sales', 'Sales / Daily Sales', 'about:blank', 0, 2);
INSERT INTO ww_ExternalServices (Code, Title) VALUES ('DASHBOARD', 'Store Dashboard');
INSERT INTO ww_ExternalServiceProperties (ServiceCode, PropertyName, PropertyValue) VALUES
  ('DASHBOARD', 'URL', 'about:blank'), ('DASHBOARD', 'Title', 'Store Dashboard');

INSERT INTO Locations (ID, ParentID, LocationTypeID, Name) VALUES
  (1001, -1, 5, 'Test Company'), (1002, 1001, 1, 'East'), (1003, 1002, 3, 'Downtown'), (1004, 1002, 3, 'Uptown');
INSERT INTO StoreLocations (StoreID, ParentID) VALUES (1, 1003), (2, 1003);
INSERT INTO DictContactInformationType (ID, Name) VALUES (5, 'Primary Phone'), (6, 'Fax'), (7, 'E-mail');

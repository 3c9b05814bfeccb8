-- The tests' rows of the customers area (loaded after rows.sql): the account manager's and the
-- customer screens' signatures for the manager's role, two customers of the home store and one of
-- the other, billing types, referrals and states.
CREATE TEMPORARY TABLE t_customers (Signature VARCHAR(50) NOT NULL);
INSERT INTO t_customers (Signature) VALUES
  ('M002A001'), ('M002A001S001'), ('M002A001S001F001'), ('M002A001S001F002'), ('M002A001S001F002F001'),
  ('M002A001S001F002F002'), ('M002A001S001F002F003'), ('M002A001S001F002F005'), ('M002A001S001F002F006'),
  ('M002A001S001F002F007'), ('M002A001S001F002F008'), ('M002A001S001F002F009'), ('M002A001S001F003'),
  ('M002A001S001F004'), ('M002A001S001F005'), ('M002A001S001F006'), ('M002A001S001F007'), ('M002A001S001F008'),
  ('M002A001S002'), ('M002A001S002F001'), ('M002A001S002F002'), ('M002A001S002F003'), ('M002A001S002F004'),
  ('M002A001S002F005'), ('M002A001S003'), ('M002A001S003F001'), ('M002A001S003F002'), ('M002A001S003F003'),
  ('M002A001S005'), ('M002A001S005F001'), ('M002A001S005F002'), ('M002A001S005F003'), ('M002A001S006'),
  ('M002A001S006F001'), ('M002A001S006F002'), ('M002A001S006F003'), ('M002A001S007'), ('M002A001S007F001'),
  ('M002A001S007F002'), ('M002A001S007F003'), ('M002A001S008'), ('M002A001S009'), ('M002A001S009F001'),
  ('M002A001S009F002'), ('M002A001S009F003'), ('M002A001S010'), ('M002A001S015'), ('M002A001S015F001'),
  ('M002A001S015F002'), ('M002A001S015F003'), ('M002A001S015F004'), ('M002A001S015F005'), ('M002A001S015F006'), ('M010A002F034'), ('M010A006');
INSERT INTO PackageSignatures (Signature) SELECT Signature FROM t_customers;
INSERT INTO SYS_Actions (ID, Signature, Name) SELECT UUID(), Signature, Signature FROM t_customers;
INSERT INTO SYS_RolesActions (RoleID, ActionID) SELECT 1, a.ID FROM SYS_Actions a JOIN t_customers t ON t.Signature = a.Signature;

INSERT INTO customers (CustomerID, AccountType, FirstName, LastName, AddressCity, AddressState, AddressZip, PrimaryPhone, Email, LocationID, ReferralID) VALUES
  (101, 'P', 'Alice', 'Walker', 'Springfield', 'IL', '62701', '2175550101', 'alice@example.com', 1, 1),
  (102, 'P', 'Bob', 'Walters', 'Springfield', 'IL', '62702', '2175550102', NULL, 1, 1),
  (103, 'P', 'Wanda', 'Walsh', 'Shelbyville', 'IL', '62565', '2175550103', NULL, 2, 1);
INSERT INTO customers (CustomerID, AccountType, CompanyName, PrimaryPhone, LocationID) VALUES (104, 'B', 'Acme Phones', '2175550104', 1);
INSERT INTO CustomerBillingTypes (ID, Name) VALUES (1, 'Prepaid'), (2, 'Postpaid');
INSERT INTO referrals (ID, Name) VALUES (1, 'Walk-in'), (2, 'Newspaper');
INSERT INTO States (Code, Name) VALUES ('IL', 'Illinois'), ('IN', 'Indiana');
INSERT INTO CustomerAddressBook (CustomerId, Title, Address1, City, Zip, State) VALUES (101, 'Home', '1 Elm St', 'Springfield', '62701', 'IL');
INSERT INTO LocalizationLabels (ReferenceCaption, Caption) VALUES ('SSN', 'SSN'), ('State', 'State'), ('Zip', 'Zip');
INSERT INTO CRMCountry (CountryCode, CountryName, IsSelected) VALUES ('US', 'United States', 1);
INSERT INTO ScannedDocumentTitles (ID, Name) VALUES (1, 'Contract'), (2, 'ID card');
INSERT INTO ScannedDocuments (ID, CustomerID, File, FileExtension, DocumentTitleID, Notes, UserLastID) VALUES (1, 101, 'walker-contract', '.pdf', 1, 'signed', 1);
INSERT INTO MasterDealers (ID, BAN, ShortName) VALUES (1, '880011', 'Central Agents');
INSERT INTO ActivatedPhonePricing (CarrierID, ServicePlanGroupID, ServicePlanID, ServicePlanName, ContractTypeID, ContractTermID, ProductID, ProductName, LocationID, LocationName, MonthlyFee, Cost, RetailPrice) VALUES
  (1, 1, 1, 'Unlimited Talk', 1, 2, 1, 'Phone X', 1, 'Home store', 39.50, 300, 499.99), (1, 1, 1, 'Unlimited Talk', 1, 2, 1, 'Phone X', 2, 'Other store', 39.50, 300, 479.99);
INSERT INTO ps_Products (ID, UPC, ShortDescription, RetailSalePrice, InventoryType) VALUES (5101, 'PC5101', 'Chooser Flip', 149.00, 3), (5102, 'PC5102', 'Chooser Max', 699.00, 3);
INSERT INTO pc_ChooserPhones (ProductID, CarrierID, BodyStyleID) VALUES (5101, 1, 1), (5102, NULL, 2);
INSERT INTO pc_BodyStyles (BodyStyleID, BodyStyleName) VALUES (1, 'Flip'), (2, 'Bar');
INSERT INTO ServicePlanCodes (ServicePlanID, Code) VALUES (1, 'UT39');
INSERT INTO ReasonCancellationCodes (ID, Name) VALUES (1, 'Moved away'), (2, 'Changed carrier');
INSERT INTO ZipCodes (ZIPCODE, CITY, STATE, ABBR) VALUES ('62565', 'Shelbyville', 'Illinois', 'IL');
INSERT INTO ww_ExternalServiceProperties (ServiceCode, PropertyName, PropertyValue) VALUES ('ZipWebService', 'URL', 'http://127.0.0.1:8780/ZipService/ZipService.asmx');
INSERT INTO WhiteListings (Phone, Name, Street, City, State, Zip) VALUES ('2175550177', 'Carol J Dunn', '7 Birch Rd', 'Decatur', 'IL', '62521');

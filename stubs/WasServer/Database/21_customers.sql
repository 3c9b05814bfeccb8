-- Part of the WAS server stand-in (stubs/WasServer): the customers area's tables and procedures
-- (issue 21): the customers and their address book, billing types and referrals, that the account
-- manager and the customer screen (077 Manage/Accounts) read and write over ISocketServer, and the
-- states and users the screens' entity queries list (Areas/Customers/Entities.cs). Columns come
-- from the client's typed tables (129_WW) and the call sites. No rows: the company's data is data.

-- The company's customers (person 'P' or business 'B' accounts); LocationID is the store the
-- account belongs to (NULL: every store).
CREATE TABLE customers (
  CustomerID                 INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  AccountType                CHAR(1)       NOT NULL DEFAULT 'P',
  FirstName                  VARCHAR(100)  NULL,
  MI                         VARCHAR(10)   NULL,
  LastName                   VARCHAR(100)  NULL,
  CompanyName                VARCHAR(200)  NULL,
  AddressStreetOne           VARCHAR(200)  NULL,
  AddressStreetTwo           VARCHAR(200)  NULL,
  AddressCity                VARCHAR(100)  NULL,
  AddressState               VARCHAR(20)   NULL,
  AddressZip                 VARCHAR(20)   NULL,
  PrimaryPhone               VARCHAR(30)   NULL,
  WorkPhone                  VARCHAR(30)   NULL,
  MobilePhone                VARCHAR(30)   NULL,
  Fax                        VARCHAR(30)   NULL,
  Email                      VARCHAR(200)  NULL,
  Notes                      TEXT          NULL,
  DOB                        DATETIME      NULL,
  SSN                        VARCHAR(20)   NULL,
  SSNOriginal                INT           NULL,
  DriverLicenseNumber        VARCHAR(50)   NULL,
  DriverLicenseState         VARCHAR(20)   NULL,
  DandBNumber                VARCHAR(50)   NULL,
  Password                   VARCHAR(100)  NULL,
  ReferenceNumber            VARCHAR(100)  NULL,
  AcceptCheck                TINYINT(1)    NULL,
  IsNotTax                   TINYINT(1)    NULL,
  CreditLimit                DECIMAL(19,4) NULL,
  ReferralID                 INT           NULL,
  CustomerBillingTypesID     INT           NULL,
  LocationID                 INT           NULL,
  Representative             INT           NULL,
  SubDealer                  TINYINT(1)    NOT NULL DEFAULT 0,
  PriceProfileID             INT           NULL,
  PriceProfileName           VARCHAR(200)  NULL,
  MaritalStatus              INT           NULL,
  Kids                       INT           NULL,
  KidsCount                  INT           NULL,
  Ethnicity                  INT           NULL,
  CarrierID                  INT           NULL,
  CarrierName                VARCHAR(100)  NULL,
  PhoneID                    INT           NULL,
  PhoneName                  VARCHAR(200)  NULL,
  ExpirationDate             DATETIME      NULL,
  IsMarketingDoNotCall       TINYINT(1)    NOT NULL DEFAULT 0,
  IsMarketingDoNotEmail      TINYINT(1)    NOT NULL DEFAULT 0,
  IsMarketingDoNotSMS        TINYINT(1)    NOT NULL DEFAULT 0,
  IsMarketingDoNotDirectMail TINYINT(1)    NOT NULL DEFAULT 0,
  CreatedUser                VARCHAR(100)  NULL,
  ModifiedUser               VARCHAR(100)  NULL,
  CreatedDate                DATETIME      NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifiedDate               DATETIME      NULL ON UPDATE CURRENT_TIMESTAMP
);

-- How a customer is billed (the customer screen's billing type list).
CREATE TABLE CustomerBillingTypes (
  ID   INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(100) NOT NULL
);

-- Where customers come from (the customer screen's referral lists).
CREATE TABLE referrals (
  ID     INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name   VARCHAR(100) NOT NULL,
  Active TINYINT(1)   NOT NULL DEFAULT 1
);

-- A customer's other addresses (the address book).
CREATE TABLE CustomerAddressBook (
  Id                       INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CustomerId               INT          NOT NULL,
  Title                    VARCHAR(100) NOT NULL,
  Address1                 VARCHAR(200) NULL,
  Address2                 VARCHAR(200) NULL,
  City                     VARCHAR(100) NULL,
  Zip                      VARCHAR(20)  NULL,
  State                    VARCHAR(20)  NULL,
  Phone                    VARCHAR(30)  NULL,
  WorkPhone                VARCHAR(30)  NULL,
  Fax                      VARCHAR(30)  NULL,
  EMail                    VARCHAR(200) NULL,
  IsShippingAddress        TINYINT(1)   NOT NULL DEFAULT 0,
  IsBillingAddress         TINYINT(1)   NOT NULL DEFAULT 0,
  IsDefaultBillingAddress  TINYINT(1)   NOT NULL DEFAULT 0,
  IsDefaultShippingAddress TINYINT(1)   NOT NULL DEFAULT 0,
  Notes                    TEXT         NULL
);

-- The states of the address pickers (entity query "States").
CREATE TABLE States (
  ID   INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Code VARCHAR(10)  NOT NULL,
  Name VARCHAR(100) NULL
);

DELIMITER //
-- The customers of the stores in CurrentStoreID (a comma list, ending with a comma) and those of
-- no store, whose FieldName field holds FieldValue (names and text: starting with it).
CREATE PROCEDURE spFindCustomer(IN FieldName VARCHAR(50), IN FieldValue VARCHAR(200), IN CurrentStoreID TEXT, IN ActiveStoreID INT)
BEGIN
  DECLARE v VARCHAR(201) DEFAULT CONCAT(COALESCE(FieldValue, ''), '%');
  SELECT c.* FROM customers c
  WHERE (c.LocationID IS NULL OR FIND_IN_SET(c.LocationID, COALESCE(CurrentStoreID, '')) > 0)
    AND CASE FieldName
      WHEN 'ALL_FIELDS' THEN c.LastName LIKE v OR c.FirstName LIKE v OR c.CompanyName LIKE v OR c.PrimaryPhone LIKE v
                             OR c.MobilePhone LIKE v OR c.Email LIKE v OR c.ReferenceNumber LIKE v OR CAST(c.CustomerID AS CHAR) = FieldValue
      WHEN 'LAST_NAME' THEN c.LastName LIKE v
      WHEN 'LASTFIRST_NAME' THEN CONCAT(COALESCE(c.LastName, ''), ', ', COALESCE(c.FirstName, '')) LIKE v
                             OR CONCAT(COALESCE(c.LastName, ''), ' ', COALESCE(c.FirstName, '')) LIKE v
      WHEN 'COMPANY_NAME' THEN c.CompanyName LIKE v
      WHEN 'PRIMARY_ACCOUNT' THEN c.ReferenceNumber LIKE v
      WHEN 'PRIMARY_PHONE' THEN c.PrimaryPhone LIKE v
      WHEN 'MOBILE_PHONE' THEN c.MobilePhone LIKE v
      WHEN 'SSN' THEN c.SSN LIKE v
      WHEN 'CUSTOMER_NOTES' THEN c.Notes LIKE CONCAT('%', v)
      WHEN 'CUSTOMER_ID' THEN c.CustomerID = FieldValue
      ELSE 0
    END
  ORDER BY c.LastName, c.FirstName, c.CompanyName, c.CustomerID;
END //

CREATE PROCEDURE spCustomerBillingTypes_GetList()
BEGIN
  SELECT ID, Name FROM CustomerBillingTypes ORDER BY Name;
END //

CREATE PROCEDURE spCustomerAddressBook_GetInfo(IN CustomerID INT)
BEGIN
  SELECT * FROM CustomerAddressBook a WHERE a.CustomerId = CustomerID ORDER BY a.Id;
END //

-- Adds the address (no Id) or changes it (Id).
CREATE PROCEDURE spCustomerAddressBook_Modify(IN Id INT, IN CustomerId INT, IN Title VARCHAR(100), IN Address1 VARCHAR(200),
  IN Address2 VARCHAR(200), IN City VARCHAR(100), IN Zip VARCHAR(20), IN State VARCHAR(20), IN Phone VARCHAR(30),
  IN WorkPhone VARCHAR(30), IN Fax VARCHAR(30), IN EMail VARCHAR(200), IN IsShippingAddress TINYINT, IN IsBillingAddress TINYINT,
  IN IsDefaultBillingAddress TINYINT, IN IsDefaultShippingAddress TINYINT, IN Notes TEXT)
BEGIN
  IF Id IS NULL THEN
    INSERT INTO CustomerAddressBook (CustomerId, Title, Address1, Address2, City, Zip, State, Phone, WorkPhone, Fax, EMail,
      IsShippingAddress, IsBillingAddress, IsDefaultBillingAddress, IsDefaultShippingAddress, Notes)
    VALUES (CustomerId, Title, Address1, Address2, City, Zip, State, Phone, WorkPhone, Fax, EMail,
      COALESCE(IsShippingAddress, 0), COALESCE(IsBillingAddress, 0), COALESCE(IsDefaultBillingAddress, 0), COALESCE(IsDefaultShippingAddress, 0), Notes);
  ELSE
    UPDATE CustomerAddressBook a SET a.Title = Title, a.Address1 = Address1, a.Address2 = Address2, a.City = City, a.Zip = Zip,
      a.State = State, a.Phone = Phone, a.WorkPhone = WorkPhone, a.Fax = Fax, a.EMail = EMail,
      a.IsShippingAddress = COALESCE(IsShippingAddress, 0), a.IsBillingAddress = COALESCE(IsBillingAddress, 0),
      a.IsDefaultBillingAddress = COALESCE(IsDefaultBillingAddress, 0), a.IsDefaultShippingAddress = COALESCE(IsDefaultShippingAddress, 0),
      a.Notes = Notes
    WHERE a.Id = Id;
  END IF;
END //

CREATE PROCEDURE spCustomerAddressBook_Delete(IN Id INT)
BEGIN
  DELETE FROM CustomerAddressBook WHERE CustomerAddressBook.Id = Id;
END //
DELIMITER ;

-- The SELTAVO third party's customers and store terminals (J31, Areas/SalesServices/Seltavo.cs): the
-- host answers the register's wizard from them (its requests are recorded in ext_ServiceCalls).
-- ReturnCode 1 is a customer that is not active; Amount is the payment due, walletAmount the wallet
-- top-up.
CREATE TABLE seltavo_Customers (
  AccountNumber VARCHAR(50)   NOT NULL PRIMARY KEY,
  UserPhone1    VARCHAR(20)   NULL,
  UserFirstName VARCHAR(50)   NULL,
  UserLastName  VARCHAR(50)   NULL,
  CompanyName   VARCHAR(100)  NULL,
  ReturnCode    INT           NOT NULL DEFAULT 0,
  Amount        DECIMAL(19,4) NOT NULL DEFAULT 0,
  walletAmount  DECIMAL(19,4) NOT NULL DEFAULT 0
);

-- A store's terminals with the service: Status 1 enabled, 2 disabled, 3 hidden.
CREATE TABLE seltavo_Terminals (
  StoreID INT NOT NULL,
  Status  INT NOT NULL
);

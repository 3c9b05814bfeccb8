-- The bill payment site (J29): its signature for the manager's role, the service's title and
-- default address, and the Main Street store's own site with its login there.
INSERT IGNORE INTO PackageSignatures (Signature) VALUES ('M010A007');
INSERT INTO SYS_Actions (ID, Signature, Name) VALUES ('00000000-0000-0000-0029-000000000001', 'M010A007', 'Bill payment site');
INSERT INTO SYS_RolesActions (RoleID, ActionID) VALUES (1, '00000000-0000-0000-0029-000000000001');
INSERT INTO ww_ExternalServiceProperties (ServiceCode, PropertyName, PropertyValue) VALUES
  ('BILLPAYMENTSITE', 'TITLE', 'Carrier bill payment'), ('BILLPAYMENTSITE', 'DEFAULTURL', 'https://billpay.example/');
INSERT INTO bp_SiteLogins (StoreID, SiteURL, UserID, Password) VALUES (1, 'https://billpay.example/store/main-street', 'mainst', 'mainst-pass');

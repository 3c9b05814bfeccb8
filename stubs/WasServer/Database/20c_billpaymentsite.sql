-- The bill payment site's settings of each store (J29, DAC BillPayment.BillPaymentSiteInfoReader,
-- Areas/Sales/BillPaymentSite.cs): the site's address (empty: the service's default address) and the
-- store's login and password there.
CREATE TABLE bp_SiteLogins (
  StoreID  INT          NOT NULL PRIMARY KEY,
  SiteURL  VARCHAR(500) NOT NULL DEFAULT '',
  UserID   VARCHAR(100) NOT NULL DEFAULT '',
  Password VARCHAR(100) NOT NULL DEFAULT ''
);

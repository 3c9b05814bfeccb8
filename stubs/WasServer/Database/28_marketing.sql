-- Part of the WAS server stand-in (stubs/WasServer): the marketing area's tables and procedures
-- (issue 21): the business groups and discount groups (Areas/Marketing/BusinessGroups.cs).
-- Columns come from the client's documents and call sites. No rows: the company's data is data.

-- The business groups users belong to (SYS_user_details.BusinessGroupID); a group some user is in
-- is answered locked.
CREATE TABLE BusinessGroups (
  ID    INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name  VARCHAR(100) NOT NULL UNIQUE
);

-- The discount groups the coupons are given to; IsLocked marks the ones the company keeps.
CREATE TABLE DiscountGroups (
  ID        INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name      VARCHAR(100) NOT NULL UNIQUE,
  IsLocked  TINYINT(1)   NOT NULL DEFAULT 0
);

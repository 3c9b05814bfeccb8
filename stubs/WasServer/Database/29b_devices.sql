-- The devices' rows (issue 20): the logo a location prints on its receipts, which the POS
-- printer (056's PosPrinter) asks for before a print and CompanyLogo shows. No job's screen stores
-- one, so a location has a logo only when a row is put here; without one the print has none.
CREATE TABLE sl_LocationLogo (
  LocationID INT      NOT NULL PRIMARY KEY,
  Logo       LONGBLOB NULL
);

DELIMITER //
CREATE PROCEDURE spLocationLogo_GetInfo(IN LocationID INT)
BEGIN
  SELECT l.Logo FROM sl_LocationLogo l WHERE l.LocationID = LocationID;
END //
DELIMITER ;

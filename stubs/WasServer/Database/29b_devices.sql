-- The devices' rows: the logo a location prints on its receipts, which the POS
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

-- The outside services' log of a receipt, which the receipt's print reads to tell an Alreren
-- transaction (a row whose ServiceCode holds ALREREN). No outside service stands behind the host,
-- so nothing writes it; a receipt has no rows.
CREATE TABLE sr_ExternalService_Log (
  ID          INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ReceiptID   INT          NOT NULL,
  ServiceCode VARCHAR(50)  NOT NULL,
  CreatedOn   DATETIME     NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DELIMITER //
CREATE PROCEDURE spExternalService_GetLog(IN ReceiptID INT)
BEGIN
  SELECT l.ID, l.ReceiptID, l.ServiceCode, l.CreatedOn FROM sr_ExternalService_Log l WHERE l.ReceiptID = ReceiptID ORDER BY l.ID;
END //
DELIMITER ;

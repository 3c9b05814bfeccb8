-- Part of the WAS server stand-in (stubs/WasServer): the user account screen's tables and procedures
-- (077 UserAccountScreen, J107), called through ISocketServer (sp_execute). Columns and parameters
-- come from the callers. The password rules are the company's (none come with the tables).

DELIMITER //
-- The account screen's save of an existing user (UserAccountScreen): what the user manager lists
-- of it; the employment terms, birth date, licence and second address lines are not kept.
CREATE PROCEDURE spUserUpdate(IN username VARCHAR(100), IN Role VARCHAR(100), IN Active INT, IN default_store_id INT,
                              IN home_store_id INT, IN FirstName VARCHAR(100), IN LastName VARCHAR(100), IN UserMI VARCHAR(10),
                              IN Address1 VARCHAR(200), IN City VARCHAR(100), IN State VARCHAR(50), IN Zip VARCHAR(20),
                              IN HomePhone VARCHAR(50), IN email VARCHAR(200), IN BusinessGroupID INT, IN SaleCommissionProfileID VARCHAR(20))
BEGIN
  IF NOT EXISTS (SELECT 1 FROM SYS_users u WHERE u.username = username) THEN
    SIGNAL SQLSTATE '45000' SET MYSQL_ERRNO = 50001, MESSAGE_TEXT = 'No such user.';
  END IF;
  UPDATE SYS_users u SET u.IsActive = Active, u.DefaultStoreID = default_store_id, u.FirstName = FirstName,
         u.LastName = LastName, u.Email = email WHERE u.username = username;
  INSERT INTO SYS_user_details (username) SELECT username FROM DUAL
    WHERE NOT EXISTS (SELECT 1 FROM SYS_user_details d WHERE d.username = username);
  UPDATE SYS_user_details d SET d.role = Role, d.HomeStoreID = home_store_id, d.UserMI = UserMI, d.Address1 = Address1,
         d.City = City, d.State = State, d.Zip = Zip, d.HomePhone = HomePhone, d.BusinessGroupID = BusinessGroupID,
         d.SaleCommissionProfileID = NULLIF(SaleCommissionProfileID, 'MESSAGE.NULL')
  WHERE d.username = username;
END //

-- The notes kept on an employee (the account screen's history tab).
CREATE TABLE SYS_user_notes (
  ID       INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UserName VARCHAR(100)  NOT NULL,
  NoteDate DATETIME      NOT NULL,
  Author   VARCHAR(100)  NULL,
  Note     VARCHAR(1000) NOT NULL
)//

CREATE PROCEDURE spSYS_user_notes_get(IN UserName VARCHAR(100))
BEGIN
  SELECT n.NoteDate, n.Author, n.Note FROM SYS_user_notes n WHERE n.UserName = UserName ORDER BY n.ID;
END //

CREATE PROCEDURE spSYS_user_notes_add(IN UserName VARCHAR(100), IN Author VARCHAR(100), IN Note VARCHAR(1000))
BEGIN
  INSERT INTO SYS_user_notes (UserName, NoteDate, Author, Note) VALUES (UserName, NOW(), Author, Note);
END //

-- The external accounts linked to an employee (the external users tab: listed and removed).
CREATE TABLE SYS_user_external_users (
  ID               INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UserID           INT          NOT NULL,
  ServiceCode      VARCHAR(50)  NULL,
  ExternalUserName VARCHAR(100) NULL
)//

CREATE PROCEDURE spSYS_user_external_users_get(IN UserID INT)
BEGIN
  SELECT e.ID, e.ServiceCode, e.ExternalUserName FROM SYS_user_external_users e WHERE e.UserID = UserID ORDER BY e.ID;
END //

CREATE PROCEDURE spSYS_user_external_users_delete(IN UserID INT, IN ID INT)
BEGIN
  DELETE FROM SYS_user_external_users WHERE SYS_user_external_users.UserID = UserID AND SYS_user_external_users.ID = ID;
END //

-- The password rules the account screen shows (name, value, description).
CREATE TABLE SYS_PasswordRules (
  RuleName    VARCHAR(100) NOT NULL PRIMARY KEY,
  RuleValue   VARCHAR(100) NULL,
  Description VARCHAR(200) NULL
)//

CREATE PROCEDURE spGet_PasswordRules()
BEGIN
  SELECT r.RuleName, r.RuleValue, r.Description FROM SYS_PasswordRules r ORDER BY r.RuleName;
END //

-- The employees' enrolled fingerprints (the account screen's enrolment): a template by finger.
CREATE TABLE SYS_user_fingers (
  ID           INT      NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UserID       INT      NOT NULL,
  NumberFinger INT      NOT NULL,
  Finger       LONGTEXT NOT NULL,
  UNIQUE (UserID, NumberFinger)
)//

CREATE PROCEDURE spSYS_user_fingers_modify(IN UserID INT, IN NumberFinger INT, IN Finger LONGTEXT)
BEGIN
  INSERT INTO SYS_user_fingers (UserID, NumberFinger, Finger) VALUES (UserID, NumberFinger, Finger)
    ON DUPLICATE KEY UPDATE Finger = VALUES(Finger);
END //

CREATE PROCEDURE spSYS_user_fingers_delete(IN UserID INT, IN NumberFinger INT)
BEGIN
  DELETE FROM SYS_user_fingers WHERE SYS_user_fingers.UserID = UserID AND SYS_user_fingers.NumberFinger = NumberFinger;
END //

-- The e-mail the account screen reads back after its e-mail dialog (none for a login not stored).
CREATE PROCEDURE spSys_GetUserInfo(IN LogonName VARCHAR(100))
BEGIN
  SELECT u.Email AS email FROM SYS_users u WHERE u.username = LogonName;
END //
DELIMITER ;

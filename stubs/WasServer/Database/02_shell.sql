-- Part of the WAS server stand-in (stubs/WasServer): the company's tables that the sign-in's
-- preloaded data and the logged-on main window read (ILogonService.Logon/EnterDepartment,
-- ISecurityManager, IEmployeeManager, IExternalApiService.GetListOfWsrReports, the running line,
-- the widgets, the server configuration), the client's event log, and the plain HTTP answers
-- (CompanyInfo, Branding, news). Columns come from the client's typed tables (129_WW) and the
-- call sites. No rows: the company's data is data.

-- ---- The preloaded data of the sign-in (ILogonService.Logon), each read by the client by name --

-- The company database's own description (one row).
CREATE TABLE ww_DBInfo (
  ClientIdentity                 VARCHAR(100) NULL,
  DBLanguage                     VARCHAR(50)  NULL DEFAULT 'English',
  IsGCICustomizationEnabled      TINYINT(1)   NOT NULL DEFAULT 0,
  IsVELTADEXCustomizationEnabled TINYINT(1)   NOT NULL DEFAULT 0,
  IsUseSubDealerInvoice          TINYINT(1)   NOT NULL DEFAULT 0,
  IsUseStockDictionary           TINYINT(1)   NOT NULL DEFAULT 0,
  IsCashRegisterLogEnable        TINYINT(1)   NOT NULL DEFAULT 0,
  IsUseCNCGFormat                TINYINT      NOT NULL DEFAULT 0
);

-- The client identity of the company (first column of the first row).
CREATE TABLE ClientProfile (
  ClientIdentity VARCHAR(100) NULL
);

-- Where the client sends its bug reports (first row).
CREATE TABLE BUGReportUrl (
  Url VARCHAR(400) NULL
);

-- The external services the company has (NEWS_SERVICE, ZOHO_CONFIG, CarrierIdentifier, ...).
CREATE TABLE ww_ExternalServices (
  Code        VARCHAR(100) NOT NULL PRIMARY KEY,
  Installed   CHAR(1)      NOT NULL DEFAULT 'Y',
  Active      CHAR(1)      NOT NULL DEFAULT 'Y',
  Title       VARCHAR(200) NULL,
  ShowInPOS   INT          NOT NULL DEFAULT 0,
  ShowInAdd   INT          NOT NULL DEFAULT 0,
  ServiceIcon LONGBLOB     NULL
);

-- Their properties, e.g. (CarrierIdentifier, CarrierName), (CarrierIdentifier, CarrierQUAVONIXId).
CREATE TABLE ww_ExternalServiceProperties (
  ServiceCode   VARCHAR(100) NOT NULL,
  PropertyName  VARCHAR(100) NOT NULL,
  PropertyValue TEXT         NULL,
  PRIMARY KEY (ServiceCode, PropertyName)
);

-- A service's properties with its Installed and Active flags (077 StoresManager's dealer codes,
-- DEALERCODES); none when the service has no property.
DELIMITER //
CREATE PROCEDURE spExternalServiceProperties_GetProperty(IN ServiceCode VARCHAR(100))
BEGIN
  SELECT p.ServiceCode, p.PropertyName, p.PropertyValue, s.Installed, s.Active
  FROM ww_ExternalServiceProperties p JOIN ww_ExternalServices s ON s.Code = p.ServiceCode
  WHERE p.ServiceCode = ServiceCode;
END //
DELIMITER ;

-- The company's own words for the address labels the screens show (ReferenceCaption 'SSN',
-- 'State', 'Zip', ...).
CREATE TABLE LocalizationLabels (
  ReferenceCaption VARCHAR(100) NOT NULL PRIMARY KEY,
  Caption          VARCHAR(100) NOT NULL
);

-- The card gateways of the stores' registers.
CREATE TABLE sl_CashRegisterGateway (
  StoreID            INT          NOT NULL,
  RegisterID         VARCHAR(50)  NOT NULL,
  GatewayID          INT          NULL,
  GatewayTypeName    VARCHAR(100) NULL,
  SupportsDebitCards INT          NOT NULL DEFAULT 0,
  SupportsEmv        INT          NOT NULL DEFAULT 0,
  PinpadsID          INT          NULL,
  PinpadsName        VARCHAR(100) NULL,
  PRIMARY KEY (StoreID, RegisterID)
);

-- The company (row 0: CompanyLegalName is required by the client).
CREATE TABLE ww_MyCompany (
  CompanyLegalName VARCHAR(200) NOT NULL,
  FullName         VARCHAR(200) NULL,
  Email            VARCHAR(200) NULL
);

-- The signatures (permission items) of the company's package: the client checks no other.
CREATE TABLE PackageSignatures (
  Signature VARCHAR(50) NOT NULL PRIMARY KEY
);

-- The stores (departments); active 'Y'/'N'.
CREATE TABLE stores (
  ID               INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Nick             VARCHAR(100) NOT NULL,
  AddressStreetOne VARCHAR(200) NULL,
  AddressStreetTwo VARCHAR(200) NULL,
  AddressCity      VARCHAR(100) NULL,
  AddressState     VARCHAR(50)  NULL,
  AddressZip       VARCHAR(20)  NULL,
  PrimaryPhone     VARCHAR(50)  NULL,
  Fax              VARCHAR(50)  NULL,
  Email            VARCHAR(200) NULL,
  active           CHAR(1)      NOT NULL DEFAULT 'Y'
);

-- The user's profile as the client reads it (SYS_users is 01_was.sql's).
CREATE VIEW vw_user_profile AS
  SELECT ID, username, FirstName AS firstname, LastName AS lastname, Email AS email,
         DefaultStoreID AS Default_Store_ID, CAST(NULL AS SIGNED) AS AssignedUserID
  FROM SYS_users;

-- ---- Stores and permissions -------------------------------------------------------------------

-- The stores a user may enter (the client's StorePermissionManager inserts and deletes rows);
-- a supervisor may enter every active store.
CREATE TABLE SYS_StorePermissions (
  username VARCHAR(100) NOT NULL,
  storeId  INT          NOT NULL,
  PRIMARY KEY (username, storeId)
);

CREATE VIEW vw_user_StorePermissions AS
  SELECT p.username, p.storeId AS StoreID, s.Nick AS StoreName
  FROM SYS_StorePermissions p JOIN stores s ON s.ID = p.storeId;

-- The actions (permission items): ID as the client's permission tree knows it, Signature as
-- its screens ask it (PackageSignatures), ParentID the item above.
CREATE TABLE SYS_Actions (
  ID        CHAR(36)     NOT NULL PRIMARY KEY,
  Signature VARCHAR(50)  NOT NULL UNIQUE,
  Name      VARCHAR(200) NULL,
  ParentID  CHAR(36)     NULL
);

CREATE TABLE SYS_Roles (
  ID   INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(100) NOT NULL
);

-- What a role allows.
CREATE TABLE SYS_RolesActions (
  RoleID       INT        NOT NULL,
  ActionID     CHAR(36)   NOT NULL,
  IsAccessible TINYINT(1) NOT NULL DEFAULT 1,
  PRIMARY KEY (RoleID, ActionID)
);

-- The roles a user plays in a store (StoreID 0: in every store).
CREATE TABLE SYS_UserRoles (
  username VARCHAR(100) NOT NULL,
  StoreID  INT          NOT NULL DEFAULT 0,
  RoleID   INT          NOT NULL,
  PRIMARY KEY (username, StoreID, RoleID)
);

-- The actions of a user in a store: every action, accessible when the user is a supervisor, else
-- as the user's own grant or denial there says (SYS_UsersActions, 23_backoffice.sql), else when a
-- role the user plays there allows it.
DELIMITER //
CREATE PROCEDURE spUserActionsInStore(IN userName VARCHAR(100), IN LocationID INT)
BEGIN
  SELECT a.ID, a.Signature, a.Name, a.ParentID,
         CAST(COALESCE(MAX(u.IsSupervisor), 0) = 1 OR COALESCE(MIN(ua.IsAccessible), MAX(ra.IsAccessible), 0) = 1 AS UNSIGNED) AS IsAccessible
  FROM SYS_Actions a
  LEFT JOIN SYS_users u ON u.username = userName
  LEFT JOIN SYS_UsersActions ua ON ua.UserIdentity = u.UserIdentity AND ua.ActionID = a.ID AND (ua.StoreID = 0 OR ua.StoreID = LocationID)
  LEFT JOIN SYS_UserRoles ur ON ur.username = userName AND (ur.StoreID = 0 OR ur.StoreID = LocationID)
  LEFT JOIN SYS_RolesActions ra ON ra.RoleID = ur.RoleID AND ra.ActionID = a.ID AND ra.IsAccessible = 1
  GROUP BY a.ID, a.Signature, a.Name, a.ParentID
  ORDER BY a.Signature;
END //

-- The stores a user may enter: every active store for a supervisor, else the user's
-- SYS_StorePermissions.
CREATE PROCEDURE spUserAllowedStores(IN userName VARCHAR(100))
BEGIN
  SELECT s.ID, s.Nick, s.active
  FROM stores s
  WHERE s.active = 'Y'
    AND (EXISTS (SELECT 1 FROM SYS_users u WHERE u.username = userName AND u.IsSupervisor = 1)
         OR EXISTS (SELECT 1 FROM SYS_StorePermissions p WHERE p.username = userName AND p.storeId = s.ID))
  ORDER BY s.Nick;
END //
DELIMITER ;

-- ---- The main window ---------------------------------------------------------------------------

-- The running line's messages (StoreID NULL: every store).
CREATE TABLE ww_RunningLine (
  ID        INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  StoreID   INT          NULL,
  Message   TEXT         NOT NULL,
  StartDate DATETIME     NULL,
  EndDate   DATETIME     NULL,
  SortOrder INT          NOT NULL DEFAULT 0
);

-- The client's tracking and log calls (IServiceFacade.Track*/Log*/ReportEmvFail).
CREATE TABLE ww_ClientEventLog (
  ID          BIGINT       NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Kind        VARCHAR(50)  NOT NULL,
  Name        TEXT         NULL,
  Data        LONGTEXT     NULL,
  Service     VARCHAR(200) NULL,
  SessionID   CHAR(36)     NULL,
  AccountName VARCHAR(100) NULL,
  StoreID     INT          NULL,
  EventTime   DATETIME(3)  NOT NULL
);

-- The languages users may choose (IBusiniessEntityService.GetUsedLanguages).
CREATE TABLE ww_Languages (
  Id   INT          NOT NULL PRIMARY KEY,
  Name VARCHAR(50)  NOT NULL
);

-- ---- The plain HTTP answers ----------------------------------------------------------------------

-- A brand's model (GET /Branding/{Brand}, Brand as the client's enum: 1000 Default, 1001 Boost,
-- 1002 MetroPCS) and its login error page (/Branding/{Brand}/LoginError).
CREATE TABLE web_Branding (
  Brand                 INT          NOT NULL PRIMARY KEY,
  Version               VARCHAR(50)  NULL,
  ApplicationIcon       VARCHAR(200) NULL,
  ApplicationName       VARCHAR(200) NULL,
  HelpcenterPhoneNumber VARCHAR(50)  NULL,
  HelpcenterEmail       VARCHAR(200) NULL,
  HelpcenterLink        VARCHAR(400) NULL,
  WirelessStandardLink  VARCHAR(400) NULL,
  AboutFormLink         VARCHAR(400) NULL,
  UpgradeFormLink       VARCHAR(400) NULL,
  SplashImage           VARCHAR(200) NULL,
  WidgetsLink           VARCHAR(400) NULL,
  LoginError            LONGTEXT     NULL
);

-- Which brand a carrier's companies get (GET /Branding/Mapping; Brand as the enum's name).
CREATE TABLE web_BrandingMapping (
  CarrierName VARCHAR(100) NOT NULL PRIMARY KEY,
  Brand       VARCHAR(50)  NOT NULL
);

-- A brand's images (GET /Branding/{Brand}/Images/{Name}).
CREATE TABLE web_BrandingImages (
  Brand   INT          NOT NULL,
  Name    VARCHAR(200) NOT NULL,
  Content LONGBLOB     NOT NULL,
  PRIMARY KEY (Brand, Name)
);

-- The news (GET /news?SessionID=: the newest item's address and how many the user has not read).
CREATE TABLE web_News (
  ID          INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Title       VARCHAR(400) NULL,
  Url         VARCHAR(400) NOT NULL,
  PublishDate DATETIME     NOT NULL
);

CREATE TABLE web_NewsRead (
  UserID INT NOT NULL,
  NewsID INT NOT NULL,
  PRIMARY KEY (UserID, NewsID)
);

-- ---- The employees (IEmployeeManager) -------------------------------------------------------------

-- The time clock: one row per clock-in; LogoffDateTime NULL while clocked in. UserID is the
-- user's SYS_users.ID (the client's User.OldID).
CREATE TABLE ww_EmployeeWorkTime (
  ID             INT         NOT NULL AUTO_INCREMENT PRIMARY KEY,
  StoreID        INT         NOT NULL,
  UserID         INT         NOT NULL,
  LoginDateTime  DATETIME    NOT NULL,
  LogoffDateTime DATETIME    NULL,
  Notes          TEXT        NULL,
  Source         INT         NOT NULL DEFAULT 0,
  IsRemove       TINYINT(1)  NOT NULL DEFAULT 0,
  KEY IX_ww_EmployeeWorkTime_User (StoreID, UserID, LoginDateTime)
);

-- The carriers' current licence agreements (the address of the text) and who accepted which.
CREATE TABLE ww_Eula (
  CarrierQUAVONIXId VARCHAR(100) NOT NULL PRIMARY KEY,
  Link              VARCHAR(400) NOT NULL
);

CREATE TABLE ww_UserEula (
  UserID            INT          NOT NULL,
  CarrierQUAVONIXId VARCHAR(100) NOT NULL,
  Link              VARCHAR(400) NOT NULL,
  Accepted          TINYINT(1)   NOT NULL DEFAULT 0,
  AcceptedDate      DATETIME     NULL,
  PRIMARY KEY (UserID, CarrierQUAVONIXId, Link)
);

-- ---- IExternalApiService ------------------------------------------------------------------------

-- The web reports menu: folders (ParentID NULL at the top) and their reports.
CREATE TABLE ww_WsrReportFolders (
  ID        INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ParentID  INT          NULL,
  Name      VARCHAR(200) NOT NULL,
  SortOrder INT          NOT NULL DEFAULT 0
);

CREATE TABLE ww_WsrReports (
  ID        INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  FolderID  INT          NOT NULL,
  ReportId  VARCHAR(100) NOT NULL,
  Name      VARCHAR(200) NOT NULL,
  UrlPath   VARCHAR(400) NOT NULL,
  SortOrder INT          NOT NULL DEFAULT 0
);

-- The master data's access levels (0 locked) by kind (Department, DepartmentsList, PlanGroup,
-- PlanOptionGroup, ServicePlan, ServicePlanOption) and reference; no row: open.
CREATE TABLE ww_MasterDataAccess (
  Kind          VARCHAR(50)  NOT NULL,
  Reference     VARCHAR(200) NOT NULL,
  AccessLevelId INT          NOT NULL,
  PRIMARY KEY (Kind, Reference)
);

-- The carrier's markets by region.
CREATE TABLE ww_MasterDataMarkets (
  RegionName        VARCHAR(100) NOT NULL,
  CarrierIdentifier VARCHAR(100) NOT NULL,
  IsDefault         TINYINT(1)   NOT NULL DEFAULT 0,
  MarketId          VARCHAR(100) NOT NULL,
  MarketName        VARCHAR(200) NOT NULL,
  PRIMARY KEY (CarrierIdentifier, MarketId)
);

-- ---- The server configuration (IServerConfigurationManager) -------------------------------------

-- A parameter (by name) and its XML type; its values per context (ScopeID 0 the company, else a
-- store), as the client's PersistentBroker writes them.
CREATE TABLE csParameters (
  ID_GUID       CHAR(36)     NOT NULL PRIMARY KEY,
  ParameterName VARCHAR(200) NOT NULL UNIQUE,
  TypeOf        VARCHAR(50)  NULL
);

CREATE TABLE csScope2ParameterData (
  ParameterID_GUID CHAR(36) NOT NULL,
  ScopeID          INT      NOT NULL,
  ParameterValue   TEXT     NULL,
  PRIMARY KEY (ParameterID_GUID, ScopeID)
);

-- A parameter's value at a location (the store's, else the company's), as 088's
-- AuthenticationService.GetConfigurationValue reads it.
DELIMITER //
CREATE PROCEDURE spcs_GetLocationScopeforWS(IN LocationID INT, IN ParameterName VARCHAR(200))
BEGIN
  SELECT d.ParameterValue AS Value
  FROM csParameters c JOIN csScope2ParameterData d ON d.ParameterID_GUID = c.ID_GUID
  WHERE c.ParameterName = ParameterName AND (d.ScopeID = LocationID OR d.ScopeID = 0)
  ORDER BY d.ScopeID = LocationID DESC
  LIMIT 1;
END //
DELIMITER ;

-- ---- The welcome screen's widgets (DoProcess 15AB1865-2FA7-43BE-A0DF-C4013E0212A6) -------------

CREATE TABLE wid_WidgetTypes (
  ID           INT          NOT NULL PRIMARY KEY,
  Name         VARCHAR(100) NOT NULL,
  ClassName    VARCHAR(200) NULL,
  AssemblyName VARCHAR(200) NULL,
  IsSystem     TINYINT(1)   NOT NULL DEFAULT 0,
  Signature    VARCHAR(50)  NULL,
  SortOrder    INT          NOT NULL DEFAULT 0
);

CREATE TABLE wid_Widgets (
  ID            INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  WidgetCaption VARCHAR(200) NULL,
  WidgetTypeID  INT          NOT NULL,
  WidgetData    LONGTEXT     NULL,
  UserID        INT          NOT NULL,
  IsActive      TINYINT(1)   NOT NULL DEFAULT 1,
  IsPublished   TINYINT(1)   NOT NULL DEFAULT 0,
  ParentID      INT          NOT NULL DEFAULT -1,
  SortOrder     INT          NOT NULL DEFAULT 0
);

-- A user's settings of a kind (SetType), as the welcome screen saves them (XML).
CREATE TABLE wid_UserSettings (
  UserID       INT      NOT NULL,
  SetType      INT      NOT NULL,
  UserSettings LONGTEXT NULL,
  PRIMARY KEY (UserID, SetType)
);

CREATE TABLE wid_Kpi (
  KpiID   INT          NOT NULL PRIMARY KEY,
  KpiName VARCHAR(200) NOT NULL
);

-- A KPI's figures for a store and user, as stored.
CREATE TABLE wid_KpiValues (
  KpiID         INT           NOT NULL,
  StoreID       INT           NOT NULL,
  UserID        INT           NOT NULL,
  IsOnTarget    TINYINT(1)    NOT NULL DEFAULT 0,
  MTDFact       DECIMAL(19,4) NOT NULL DEFAULT 0,
  PaceValue     DECIMAL(19,4) NOT NULL DEFAULT 0,
  TargetPercent DECIMAL(19,4) NOT NULL DEFAULT 0,
  TargetValue   DECIMAL(19,4) NOT NULL DEFAULT 0,
  YesterdayFact DECIMAL(19,4) NOT NULL DEFAULT 0,
  PRIMARY KEY (KpiID, StoreID, UserID)
);

-- The "my commission" widget's figures: a user's commission amounts by day.
CREATE TABLE wid_UserCommissions (
  ID             INT           NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UserID         INT           NOT NULL,
  CommissionDate DATETIME      NOT NULL,
  Amount         DECIMAL(19,4) NOT NULL,
  KEY IX_wid_UserCommissions_User (UserID, CommissionDate)
);

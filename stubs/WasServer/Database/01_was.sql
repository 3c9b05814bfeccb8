-- Part of the WAS server stand-in (stubs/WasServer): the WAS tables that 088's database layer
-- (MelreVex.Was.Core.Dal) and its services read and write, and SYS_users, the server's users
-- (read by the authentication provider and the identity stand-in). Columns come from the callers
-- (Session.Create, WirelessConsumerItem.Create, WirelessVersionItem.Create, the given SQL of
-- AuthenticationService and IdentityService). No rows: accounts, versions and users are data.

-- The sessions (Dal.SessionManager): one row per session by its ID (Session.SessionID); the
-- identity server's tokens (IdentityService reads AccessToken) and the sessionId claim of its
-- id token. Account values left NULL are taken from the session's account.
CREATE TABLE was_Session (
  ID                   CHAR(36)     NOT NULL PRIMARY KEY,
  AccountName          VARCHAR(100) NULL,
  AccountIdentity      CHAR(36)     NULL,
  DBName               VARCHAR(128) NULL,
  DBServer             VARCHAR(128) NULL,
  RemoteIP             VARCHAR(64)  NULL,
  Status               INT          NOT NULL DEFAULT 0,
  StartTime            DATETIME(3)  NOT NULL,
  EndTime              DATETIME(3)  NULL,
  LastInvokeTime       DATETIME(3)  NOT NULL,
  UserSessionID        CHAR(36)     NULL,
  UserNickName         VARCHAR(100) NULL,
  IsSupervisor         TINYINT      NOT NULL DEFAULT 0,
  WirelessConsumerID   VARCHAR(100) NULL,
  LocalIP              VARCHAR(64)  NULL,
  DepartmentID         INT          NOT NULL DEFAULT 0,
  AuthenticationMode   INT          NULL,
  AuthenticationDomain VARCHAR(100) NULL,
  IsLogging            TINYINT      NULL,
  OLRIdentity          VARCHAR(100) NULL,
  AccessToken          TEXT         NULL,
  RefreshToken         TEXT         NULL,
  SessionId            VARCHAR(100) NULL,
  KEY IX_was_Session_WirelessConsumerID (WirelessConsumerID)
);

-- The customer (company) accounts (Dal.WirelessConsumer): ID is the security key, OLRIdentity
-- the company identity the client sends as its ClientKey. Status: 0 locked, 1 active, 2 removed,
-- 3 migrated. AuthenticationMode: 1 Windows, 2 Active Directory. SsoCode NULL: the lock screen is
-- enabled.
CREATE TABLE was_WirelessConsumer (
  ID                     VARCHAR(100) NOT NULL PRIMARY KEY,
  DataBaseName           VARCHAR(128) NULL,
  DataBaseServer         VARCHAR(128) NULL,
  OLRIdentity            VARCHAR(100) NULL UNIQUE,
  SignalMessage          TEXT         NULL,
  Status                 INT          NOT NULL DEFAULT 0,
  VersionID              INT          NOT NULL DEFAULT 0,
  IsEnablePermissibleIPs TINYINT      NOT NULL DEFAULT 0,
  AuthenticationMode     INT          NOT NULL DEFAULT 1,
  AuthenticationDomain   VARCHAR(100) NULL,
  DataBaseLanguage       VARCHAR(50)  NULL DEFAULT 'English',
  CultureInfo            VARCHAR(20)  NULL DEFAULT 'en-US',
  IsLogging              TINYINT      NOT NULL DEFAULT 0,
  SsoCode                INT          NULL
);

-- The application versions (Dal.WirelessVersion); ID -1 is the authentication service's version
-- record (WirelessVersionItem.AUTHENTICATION_SERVICE_VERSION). AuthURL, when set, must equal the
-- client's connection URL.
CREATE TABLE was_Version (
  ID           INT          NOT NULL PRIMARY KEY,
  VersionValue VARCHAR(50)  NULL,
  Information  TEXT         NULL,
  AuthURL      VARCHAR(400) NULL
);

-- The service channels (URLs) of a version (WirelessVersionItem.Channels).
CREATE TABLE was_VersionChannels (
  ID        INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  VersionID INT          NOT NULL,
  URL       VARCHAR(400) NOT NULL,
  KEY IX_was_VersionChannels_VersionID (VersionID)
);

-- Where a version's client is downloaded, per carrier ('Default' for all others).
CREATE TABLE was_DownloadURLs (
  ID          INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  VersionID   INT          NOT NULL,
  CarrierName VARCHAR(100) NOT NULL,
  URL         VARCHAR(400) NOT NULL,
  KEY IX_was_DownloadURLs_VersionID (VersionID)
);

-- The server's parameters (DalHelper.GetServerParam), e.g. Client.GeneralInvokeTimeOut,
-- Client.TryChangeServerWhenTimeOutHaveHappened, Client.Ping.
CREATE TABLE was_ServerParams (
  ParamName  VARCHAR(100) NOT NULL PRIMARY KEY,
  ParamValue TEXT         NULL
);

-- The sub-dealers (standalone WAS, by client key) that hold a licence of this parent WAS
-- (Dal.SessionManager.CheckSubDealerLicence).
CREATE TABLE was_SubDealerLicence (
  ClientID VARCHAR(100) NOT NULL PRIMARY KEY
);

-- The users. Password: SHA-256 of the password, lowercase hex. UserIdentity: the user's Guid
-- (the session's AccountIdentity, the client's User.ID); ID is the client's User.OldID.
CREATE TABLE SYS_users (
  ID             INT          NOT NULL AUTO_INCREMENT PRIMARY KEY,
  username       VARCHAR(100) NOT NULL UNIQUE,
  Password       VARCHAR(64)  NULL,
  FirstName      VARCHAR(100) NULL,
  LastName       VARCHAR(100) NULL,
  NickName       VARCHAR(100) NULL,
  Email          VARCHAR(200) NULL,
  DefaultStoreID INT          NULL,
  IsSupervisor   TINYINT      NOT NULL DEFAULT 0,
  IsActive       TINYINT      NOT NULL DEFAULT 1,
  UserIdentity   CHAR(36)     NOT NULL DEFAULT (UUID())
);

-- Schema of a new, empty journal (an SQLite file read through the OleDb stand-in), with its owner user
-- (empty password) and that user's settings row, so that a new journal can be logged on to.
CREATE TABLE TopicDescription (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  Name TEXT(255) COLLATE NOCASE,
  Description MEMO
);
CREATE TABLE InfoTypeDescription (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  Name TEXT(255) COLLATE NOCASE,
  Description MEMO
);
CREATE TABLE ItemTypeDescription (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  Name TEXT(255) COLLATE NOCASE,
  Description MEMO,
  ItemTypeID GUID COLLATE NOCASE
);
CREATE TABLE Item (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  DateCreated DATETIME,
  DateLastModified DATETIME,
  DateAssigned DATETIME,
  TopicID INT REFERENCES TopicDescription(ID) ON DELETE CASCADE,
  InfoTypeID INT REFERENCES InfoTypeDescription(ID) ON DELETE CASCADE,
  ItemTypeID INT REFERENCES ItemTypeDescription(ID) ON DELETE CASCADE,
  Content MEMO,
  DocID GUID COLLATE NOCASE
);
CREATE INDEX IX_Item_DateAssigned ON Item(DateAssigned);
CREATE TABLE [User] (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  UserName TEXT(255) COLLATE NOCASE,
  [Password] MEMO,
  AppVersion TEXT(255),
  Email TEXT(255) COLLATE NOCASE,
  AccessLevel TEXT(50) COLLATE NOCASE
);
CREATE TABLE UserSettings (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  UserID INT REFERENCES [User](ID) ON DELETE CASCADE,
  DefaultTopic TEXT(255),
  DefaultInfoType TEXT(255),
  DefaultItemType GUID COLLATE NOCASE
);
CREATE TABLE Backup (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  UserID INT,
  DateCreated DATETIME,
  SourceLocation TEXT(255),
  TargetLocation TEXT(255),
  Comment MEMO,
  Status TEXT(50) DEFAULT 'Unknown'
);
INSERT INTO [User] (UserName, [Password], AppVersion, Email, AccessLevel) VALUES ('Owner', '', '5.0', NULL, 'Owner');
INSERT INTO UserSettings (UserID, DefaultTopic, DefaultInfoType, DefaultItemType)
  VALUES (1, 'General', 'Notes', '00000000-0000-0000-0000-000000000000');

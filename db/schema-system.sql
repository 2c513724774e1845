-- System tables that the code reads by name with its own SQL and that no typed DataSet maps.
-- Columns as that SQL uses them. Runs after schema-typed.sql (see make-db.sh).

-- System configuration keys (DbConfigAccess: DBVER, VER, LDAPCONFIG ...) and the logon sessions
-- (UserCredDataSetRules' concurrent users). Their typed classes, SysConfigTable and
-- SysUsageTable, stand in 002 without a db/spec block, so their tables are made here. SysKey is
-- wider than the typed column (10): DbConfigAccess also names LICENSEPROGRAM and DB_COMM_TIMEOUT.
CREATE TABLE SysConfig (
	SysKey VARCHAR(20) NOT NULL COLLATE NOCASE,
	SysValue VARCHAR(2048) COLLATE NOCASE,
	SysDescr VARCHAR(30) COLLATE NOCASE,
	SysAccess SMALLINT,
	PRIMARY KEY (SysKey)
);

CREATE TABLE SysUsage (
	SessionID INT NOT NULL,
	PersInit VARCHAR(10) NOT NULL COLLATE NOCASE,
	Logon DATETIME NOT NULL,
	Logout DATETIME,
	Status INT NOT NULL,
	MachineName VARCHAR(100) COLLATE NOCASE,
	SysVersion VARCHAR(20) COLLATE NOCASE,
	PRIMARY KEY (SessionID)
);

-- Id counters of Pellavo.Data.Rules.IdGen (IdTable, IdKey, IdValue), read and written by
-- Caltevan.Data.Access.IdGenAccess: one row per table name, holding the next free id.
CREATE TABLE tGlobalValue (
	enmKey VARCHAR(128) NOT NULL COLLATE NOCASE,
	valIntValue BIGINT NOT NULL,
	PRIMARY KEY (enmKey)
);

-- Sub-id counters of the same generator (IdTableSub, IdKeySub1, IdKeySub2, IdValueSub): one row
-- per table name and group key values (IdGenAccess.ReserveSubID), holding the next free number.
CREATE TABLE tImage (
	enmKey VARCHAR(128) NOT NULL COLLATE NOCASE,
	valIdField VARCHAR(255) NOT NULL COLLATE NOCASE,
	valIntValue BIGINT NOT NULL,
	PRIMARY KEY (enmKey, valIdField)
);

-- Logon entries per user and machine (Pellavo.Data.Access.UserCredAccess).
CREATE TABLE UserCredentials (
	UCUserInitials VARCHAR(10) NOT NULL COLLATE NOCASE,
	UCMachineName VARCHAR(100) COLLATE NOCASE,
	UCXrefTLkUpLogOn INT,
	UCTimeStamp DATETIME,
	UCHoursValid FLOAT,
	UCDaysValid FLOAT,
	UCRootDir VARCHAR(255) COLLATE NOCASE
);

-- Database size in pages (DbConfigAccess.DatabaseSize, "used by SQLite only").
CREATE VIEW DB_Extended_Info AS SELECT page_count AS DB_Pages_Allocated FROM pragma_page_count();

-- Start-up rows: what the program reads at start and at logon (DbConfigAccess, DbUpgrade,
-- Ldap, CodeRules.FillData of StaticDataSet.Code), one user, one collection and the code tables'
-- basic rows. Plain INSERTs; runs last (see make-db.sh). No licence row and no key: LICENSE,
-- LICENSEDATE and LICENSEPROGRAM stay unset, so the licence check refuses as the code says.
--
-- The user: initials ADM, logon name admin, password pellavo. UserAuth.Password holds
-- Encryption64.CreateSHA2Hash("pellavo"): Base64 of SHA-256 over the UTF-8 text.

-- DBVER: the version of the last upgrade script DbUpgrade knows (2.6.9.0), so none is pending.
-- VER: the program's version (014 GlobalAssemblyInfo). DBVER_EX and AUTOUPDATE as DbConfigAccess
-- writes them itself when they are missing; the others empty (LDAPCONFIG empty: no LDAP).
INSERT INTO SysConfig (SysKey, SysValue, SysDescr) VALUES
	('DBVER', '2.6.9.0', 'Database version'),
	('VER', '4.7.2.0', 'Program version'),
	('DBVER_EX', 'init', 'Sync version'),
	('AUTOUPDATE', 'N', 'Automatic update'),
	('SPECIAL', '', 'Special configuration'),
	('SYSINFOEX', '', 'System information'),
	('SYSSTATUS', '', 'System status'),
	('SYSADDONASM', '', 'Add-on assembly'),
	('SYSMSGEX', '', 'System message'),
	('LDAPCONFIG', '', 'LDAP configuration');

-- One collection (CollType 0: Living; AccNoType 2: Global_series_auto).
INSERT INTO Collection (CollID, CollCode, CollName, CollType, CollUuid, AccNoType, UseAccNoCons,
	UseUniqueItemNo, MeasureUnit, NameLinkSource, PublishPersonInfo, ModInit, ModDate) VALUES
	(1, 'COLL', 'Collection', 0, 'd3b07384-d9a0-4c2b-9c1e-5a1f0e6c7b21', 2, 0, 0, 0, 0, 0, 'ADM', '2000-01-01 00:00:00');

-- The user, its role and the role's collection.
INSERT INTO Personnel (PersInit, LogonInit, FullName, ModInit, ModDate) VALUES
	('ADM', 'admin', 'Administrator', 'ADM', '2000-01-01 00:00:00');
INSERT INTO UserAuth (PersInit, UserAuthID, UserInit, LogonName, Password, ValidFrom, RegInit, RegDate, ModInit, ModDate) VALUES
	('ADM', 1, 'ADM', 'admin', 'V4BtGKBuxQ+4QOfsOt3YqMavbka7vQyh+9A+dVSY20E=', '2000-01-01 00:00:00', 'ADM', '2000-01-01 00:00:00', 'ADM', '2000-01-01 00:00:00');
INSERT INTO RoleType (RoleID, RoleName, ModInit, ModDate) VALUES
	(1, 'Administrator', 'ADM', '2000-01-01 00:00:00');
INSERT INTO UserRole (UserRoleID, PersInit, CollID, RoleID, ValidFrom, ModInit, ModDate) VALUES
	(1, 'ADM', 1, 1, '2000-01-01 00:00:00', 'ADM', '2000-01-01 00:00:00');
-- The role's right: Admin (AccessLevel 15, which holds every lower level) on every class (a
-- right with no Class applies to all; UserCredDataSetRules.IsUserInRole).
INSERT INTO RoleAuth (RoleAuthID, RoleID, Class, AccessLevel, ModInit, ModDate) VALUES
	(1, 1, NULL, 15, 'ADM', '2000-01-01 00:00:00');

-- The code list types of Pellavo.Data.Rules.CodeListType (ids as the enum's values; Category 0
-- for [CommonCode], 1 for [ItemCode], as CodeListForm and ItemCodeListForm filter them).
INSERT INTO CodeListType (CodeListTypeID, CodeListName, Category, Predefined, ModInit, ModDate) VALUES
	(1, 'SexType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(2, 'MaterialType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(3, 'LifeStage', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(4, 'ExtContactType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(5, 'GlobRedListType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(6, 'TaskType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(7, 'SpTypeStatus', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(8, 'BlackListType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(9, 'DetLevel', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(10, 'DetType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(11, 'PersonnelType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(12, 'Continent', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(13, 'OceanType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(14, 'Provenance', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(15, 'PropHist', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(16, 'DonorType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(17, 'AccessionType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(18, 'AltitudeUnit', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(19, 'CommNameType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(20, 'LifeForm', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(21, 'Hardiness', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(22, 'InspCond', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(23, 'InspValue', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(24, 'InspAgeClass', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(25, 'InspLifeExp', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(26, 'InspWorkType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(27, 'RegRedListType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(28, 'PublType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(29, 'ThemeType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(30, 'PermitType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(31, 'CitesCat', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(32, 'FundingType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(33, 'ExchangeType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(34, 'LoanType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(35, 'LabelStatus', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(36, 'LoanConditionType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(37, 'LocInterpretType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(38, 'Age', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(39, 'CollMethod', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(40, 'LicenseType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(41, 'NatRedListType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(42, 'StemDiamType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(43, 'ProjectType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(44, 'ObsType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(80, 'PrepType', 1, 1, 'ADM', '2000-01-01 00:00:00'),
	(81, 'StorageContainer', 1, 1, 'ADM', '2000-01-01 00:00:00'),
	(82, 'StorageMedium', 1, 1, 'ADM', '2000-01-01 00:00:00'),
	(83, 'PrepTreatment', 1, 1, 'ADM', '2000-01-01 00:00:00'),
	(84, 'Address', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(85, 'Appl0', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(86, 'Appl1', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(87, 'Appl2', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(88, 'Appl3', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(89, 'CatPubl', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(90, 'ColObjectLeaseReasonType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(91, 'CollStatus', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(92, 'CollStatusCorrCond', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(93, 'CollStatusHistCond', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(94, 'CollectionType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(95, 'CommEventCondition', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(96, 'Comment', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(97, 'Condition', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(98, 'ContactSetType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(99, 'ControlRisk', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(100, 'Country', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(101, 'Country1Div01View', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(102, 'CountryFormattingType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(103, 'Country_List', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(104, 'Damage', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(105, 'DescriptTrend', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(106, 'DiarySendMethodType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(107, 'DynamicCode', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(108, 'EntryStatus', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(109, 'EventAcidity', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(110, 'EventAltitude', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(111, 'EventHabitat', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(112, 'EventLocationDesignation', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(113, 'EventMoisture', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(114, 'EventPopulation', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(115, 'EventQuality', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(116, 'EventSoilGround', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(117, 'EventSoilMoisture', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(118, 'EventSoilType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(119, 'EventSubType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(120, 'EventTemperature', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(121, 'EventWeather', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(122, 'EventWind', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(123, 'Exception', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(124, 'ExtContactLoan', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(125, 'ExtContactRole', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(126, 'GeoDatum', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(127, 'ImgType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(128, 'IncomingCommEventType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(129, 'ItemCondition', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(130, 'ItemType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(131, 'ItemTypeBorrow', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(132, 'ItemTypeDetAverage', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(133, 'ItemTypeLab', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(134, 'ItemTypeProduct', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(135, 'LabelLanguageType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(136, 'LandscapeFormImageLink', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(137, 'Language', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(138, 'MadeLocation', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(139, 'MicroShelf', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(140, 'MouseOverGridReportType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(141, 'NonTaxaCountUnit', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(142, 'ObjClassification', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(143, 'ObjConcentration', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(144, 'ObjHabitat', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(145, 'ObjectStatus', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(146, 'OccupancyRisk', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(147, 'OutgoingCommEventType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(148, 'PackLabelType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(149, 'PlacementStatus', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(150, 'ProductType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(151, 'QuoteType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(152, 'ReportChecklist', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(153, 'ReportEnvelopes', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(154, 'ReportPick', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(155, 'ReportReturns', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(156, 'Responsible', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(157, 'RockType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(158, 'StemFormUpright', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(159, 'StockType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(160, 'StrataLocation', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(161, 'SubProgram', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(162, 'TaxStemForm', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(163, 'TaxType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(164, 'TaxonDetSpecDeterminator', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(165, 'TaxonNameUsageStatus', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(166, 'TransportType', 0, 1, 'ADM', '2000-01-01 00:00:00'),
	(167, 'WaterMass', 0, 1, 'ADM', '2000-01-01 00:00:00');

-- Pellavo.Data.Rules.EventEntryStatus
INSERT INTO EnumEventEntryStatus (EnumValue, EnumText) VALUES
	(0, 'Completed'),
	(1, 'Open'),
	(2, 'Excluded');

-- Pellavo.Data.Rules.EventKind
INSERT INTO EnumEventKind (EnumValue, EnumText) VALUES
	(0, 'None'),
	(1, 'Task'),
	(2, 'Loan'),
	(3, 'Exchange'),
	(4, 'Inspection'),
	(5, 'Funding'),
	(6, 'Tour'),
	(7, 'Observation');

-- Pellavo.Data.Rules.EventStatus
INSERT INTO EnumEventStatus (EnumValue, EnumText) VALUES
	(0, 'Completed'),
	(1, 'Open');

-- Pellavo.Data.Rules.ExtRelationType
INSERT INTO EnumExtRelationType (EnumValue, EnumText) VALUES
	(0, 'Sampled_from'),
	(1, 'Origin_of_genetic_info'),
	(2, 'Origin_of_sample'),
	(3, 'Specimen_transferred_from');

-- Pellavo.Data.Rules.MegaPixType
INSERT INTO EnumMegaPixType (EnumValue, EnumText) VALUES
	(0, 'Original'),
	(1, 'MegaPix_1'),
	(2, 'MegaPix_2'),
	(3, 'MegaPix_3'),
	(4, 'MegaPix_4'),
	(5, 'MegaPix_5'),
	(10, 'MegaPix_10');

-- The id counters (IdGenAccess: the next free id of each table) past the rows above.
INSERT INTO tGlobalValue (enmKey, valIntValue) VALUES
	('Collection', 2),
	('RoleType', 2),
	('UserRole', 2),
	('UserAuth', 2),
	('RoleAuth', 2),
	('CodeListType', 168);

-- [Desktop] The navigation of the main window (MainForm.RefreshMenu): the menu groups and one
-- item for each screen that the program opens by class name, a ChildForm of WinApp.dll that
-- MainForm loads by assembly file and class. The popups that a screen creates itself for its
-- records (CollectionForm's CollTaxGroupForm, CollMapForm, CollExplForm, CollItemTypeForm and
-- DwCParamForm, OrderForm's CatalogEditionForm, OrderLabelForm and OrderWebForm, and
-- JournalForm, RegionForm and RoleTypeForm) are reached from those screens. The group ids are the
-- help folders of MainForm.ShowContextHelp (1-11); an item's id is its group times 100 plus its
-- place, so the module-gated items fall where the code puts them: 302 (module Map) is the map
-- reports, 802 (module ImpData) the import inbox.
INSERT INTO MenuGroup (GroupID, GroupText, Expanded) VALUES
	(1, 'Enquiries', 1),
	(2, 'Database Maintenance', 1),
	(3, 'Documents', 1),
	(4, 'Users', 0),
	(5, 'Reports', 0),
	(6, 'Utilities', 1),
	(7, 'System Enquiries', 0),
	(8, 'System Maintenance', 0),
	(9, 'Document Enquiries', 1),
	(10, 'Default Tables', 0),
	(11, 'General', 0);
INSERT INTO SysUnit (SysUnitID, UnitText, Type, Assembly, Class, Enabled) VALUES
	(101, 'Collection objects', 1, 'WinApp.dll', 'WinApp.Forms.CollForm', 1),
	(102, 'Item management', 1, 'WinApp.dll', 'WinApp.Forms.ItemManageForm', 1),
	(103, 'Taxa', 1, 'WinApp.dll', 'WinApp.Forms.TaxaForm', 1),
	(104, 'Taxonomic groups', 1, 'WinApp.dll', 'WinApp.Forms.GroupForm', 1),
	(105, 'Localities', 1, 'WinApp.dll', 'WinApp.Forms.LocalityForm', 1),
	(106, 'Plots', 1, 'WinApp.dll', 'WinApp.Forms.PlotForm', 1),
	(107, 'Publications', 1, 'WinApp.dll', 'WinApp.Forms.PublicationForm', 1),
	(108, 'Permits', 1, 'WinApp.dll', 'WinApp.Forms.PermitForm', 1),
	(109, 'Projects', 1, 'WinApp.dll', 'WinApp.Forms.ProjectForm', 1),
	(201, 'Contacts', 2, 'WinApp.dll', 'WinApp.Forms.ContactForm', 1),
	(202, 'Individuals', 2, 'WinApp.dll', 'WinApp.Forms.IndividualForm', 1),
	(203, 'Teams', 2, 'WinApp.dll', 'WinApp.Forms.TeamForm', 1),
	(204, 'Collection locations', 2, 'WinApp.dll', 'WinApp.Forms.CollLocationForm', 1),
	(205, 'Features', 2, 'WinApp.dll', 'WinApp.Forms.FeatureForm', 1),
	(301, 'Reports', 3, 'WinApp.dll', 'WinApp.Forms.ReportForm', 1),
	(302, 'Map reports', 3, 'WinApp.dll', 'WinApp.Forms.MapReportForm', 1),
	(303, 'Labels', 3, 'WinApp.dll', 'WinApp.Forms.LabelForm', 1),
	(401, 'User accounts', 4, 'WinApp.dll', 'WinApp.Forms.UserAccountForm', 1),
	(402, 'Personnel', 4, 'WinApp.dll', 'WinApp.Forms.PersonnelForm', 1),
	(501, 'Report types', 5, 'WinApp.dll', 'WinApp.Forms.ReportTypeForm', 1),
	(502, 'Label types', 5, 'WinApp.dll', 'WinApp.Forms.LabelTypeForm', 1),
	(601, 'Tasks', 6, 'WinApp.dll', 'WinApp.Forms.CollTaskForm', 1),
	(602, 'Tours', 6, 'WinApp.dll', 'WinApp.Forms.TourForm', 1),
	(603, 'Funding', 6, 'WinApp.dll', 'WinApp.Forms.FundingForm', 1),
	(604, 'Observations', 6, 'WinApp.dll', 'WinApp.Forms.CollObsForm', 1),
	(605, 'Inspections', 6, 'WinApp.dll', 'WinApp.Forms.CollInspForm', 1),
	(701, 'System configuration', 7, 'WinApp.dll', 'WinApp.Forms.ConfigForm', 1),
	(801, 'System tasks', 8, 'WinApp.dll', 'WinApp.Forms.SysTaskForm', 1),
	(802, 'Import inbox', 8, 'WinApp.dll', 'WinApp.Forms.InboxForm', 1),
	(803, 'Import', 8, 'WinApp.dll', 'WinApp.Forms.ImportForm', 1),
	(804, 'Scheduled tasks', 8, 'WinApp.dll', 'WinApp.Forms.TaskSchedulerForm', 1),
	(805, 'E-mail accounts', 8, 'WinApp.dll', 'WinApp.Forms.EMailAccountForm', 1),
	(806, 'E-mail templates', 8, 'WinApp.dll', 'WinApp.Forms.EMailTemplateForm', 1),
	(807, 'Map providers', 8, 'WinApp.dll', 'WinApp.Forms.MapProviderForm', 1),
	(901, 'Loans and exchanges', 9, 'WinApp.dll', 'WinApp.Forms.LoanForm', 1),
	(902, 'Stock', 9, 'WinApp.dll', 'WinApp.Forms.StockItemForm', 1),
	(903, 'Stock localities', 9, 'WinApp.dll', 'WinApp.Forms.StockLocalityForm', 1),
	(904, 'Catalogue', 9, 'WinApp.dll', 'WinApp.Forms.CatalogItemForm', 1),
	(905, 'Orders', 9, 'WinApp.dll', 'WinApp.Forms.OrderForm', 1),
	(1001, 'Code list types', 10, 'WinApp.dll', 'WinApp.Forms.CodeListTypeForm', 1),
	(1002, 'Code lists', 10, 'WinApp.dll', 'WinApp.Forms.CodeListForm', 1),
	(1003, 'Item code lists', 10, 'WinApp.dll', 'WinApp.Forms.ItemCodeListForm', 1),
	(1004, 'Item statuses', 10, 'WinApp.dll', 'WinApp.Forms.ItemStatusForm', 1),
	(1005, 'Item types', 10, 'WinApp.dll', 'WinApp.Forms.ItemTypeForm', 1),
	(1006, 'Data columns', 10, 'WinApp.dll', 'WinApp.Forms.DataColumnForm', 1),
	(1007, 'Restrictions', 10, 'WinApp.dll', 'WinApp.Forms.RestrictionForm', 1),
	(1008, 'Web links', 10, 'WinApp.dll', 'WinApp.Forms.WebLinkForm', 1),
	(1009, 'Taxonomic ranks', 10, 'WinApp.dll', 'WinApp.Forms.TaxRankForm', 1),
	(1010, 'Institutions', 10, 'WinApp.dll', 'WinApp.Forms.InstitutionForm', 1),
	(1011, 'Countries', 10, 'WinApp.dll', 'WinApp.Forms.CountryForm', 1),
	(1012, 'Oceans', 10, 'WinApp.dll', 'WinApp.Forms.OceanForm', 1),
	(1013, 'Stock item types', 10, 'WinApp.dll', 'WinApp.Forms.StockItemTypeForm', 1),
	(1014, 'Stock materials', 10, 'WinApp.dll', 'WinApp.Forms.StockMaterialForm', 1),
	(1101, 'Collections', 11, 'WinApp.dll', 'WinApp.Forms.CollectionForm', 1),
	(1102, 'Store configuration', 11, 'WinApp.dll', 'WinApp.Forms.StoreConfigForm', 1);
INSERT INTO tGlobalValue (enmKey, valIntValue) VALUES
	('MenuGroup', 12),
	('SysUnit', 1103);

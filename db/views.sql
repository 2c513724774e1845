-- Views that typed *View classes read, as real SQLite views over the tables of schema-typed.sql
-- and schema-system.sql: one view for each view class of Pellavo.Data.Common (db/spec and the
-- present classes in projects/Pellavo.Data.Common), named and with the columns exactly as the class
-- declares them (a class that takes its names from a hidden-string lookup gets the placeholders
-- the lookup's stand-in returns). A column that no table holds is selected as NULL (the comment
-- above the view names it). Plain SQLite; read-only: the program's writes through a view
-- (CatalogItem01View, OrderItem01View) do not run here. Runs after schema-typed.sql and
-- schema-system.sql (see make-db.sh).

-- CollObject03View (CollectionSeekDataSet, db/spec/collection.spec): one row per item, with
-- its object, its place and the accepted name of the object's taxon (NameStatusType.Accepted = 0).
CREATE VIEW CollObject03 AS
SELECT i.ItemID, o.ObjectID, o.CollID, o.AccYear, o.AccNo, o.AccNoFull, i.ItemNo,
	i.ItemAccNoFull, i.ItemTypeID, i.ItemUuid, i.PlaceID, l.PlaceCodeTree, o.TaxonID,
	n.ValTaxonName AS TaxonName
FROM CollItem i
	JOIN CollObject o ON o.ObjectID = i.ObjectID
	LEFT JOIN CollLocation l ON l.PlaceID = i.PlaceID
	LEFT JOIN TaxonName n ON n.ValTaxonID = o.TaxonID AND n.ValNameStatus = 0;

-- ExJobItem01View (ExJobDataSet, db/spec/exjob.spec): the staged items of the import jobs, one
-- row per object, item, image, event, event entry and inspection; ExItemType as
-- Pellavo.Data.Rules.ExItemType (an event of EventKind.Inspection is an inspection, 6).
-- The inbox lists a job's items ordered by Sort1, Sort2, Sort3: type, source row, item.
CREATE VIEW ExJobItem01 AS
SELECT JobID, 1 AS ExItemType, ExItemID, ExItemStatus, ExUpdKind, 1 AS Sort1, ExSourceRow AS Sort2, ExItemID AS Sort3
FROM ExCollObject
UNION ALL
SELECT JobID, 2, ExItemID, ExItemStatus, ExUpdKind, 2, ExSourceRow, ExItemID
FROM ExCollItem
UNION ALL
SELECT JobID, 3, ExItemID, ExItemStatus, ExUpdKind, 3, ExSourceRow, ExItemID
FROM ExImage
UNION ALL
SELECT JobID, CASE WHEN EventKind = 4 THEN 6 ELSE 4 END, ExItemID, ExItemStatus, ExUpdKind,
	CASE WHEN EventKind = 4 THEN 6 ELSE 4 END, ExSourceRow, ExItemID
FROM ExCollEvent
UNION ALL
SELECT JobID, 5, ExItemID, ExItemStatus, ExUpdKind, 5, ExSourceRow, ExItemID
FROM ExCollEventEntry
UNION ALL
SELECT JobID, 7, ExItemID, ExItemStatus, ExUpdKind, 7, ExSourceRow, ExItemID
FROM ExCollInsp;

-- The logon, the collection choice and the desktop navigation.

-- UserRole02View (UserCredDataSet, db/spec/user.spec): the collections a user may work in, one row
-- per role, with the collection's code and name.
CREATE VIEW UserRole02 AS
SELECT r.PersInit, r.CollID, c.CollCode AS ValCollCode, c.CollName AS ValCollName, r.RoleID
FROM UserRole r
	JOIN Collection c ON c.CollID = r.CollID;

-- UserAuth01View (UserAuthSeekDataSet): the user accounts.
CREATE VIEW UserAuth01 AS
SELECT a.PersInit, a.Password, a.EMail, a.Comment, a.RegInit, a.RegDate, a.ModInit, a.ModDate,
	a.ValidFrom, a.ValidTo, a.Status
FROM UserAuth a;

-- MenuItem01View (CodeDataSet): the screens of the desktop navigation, read from the system units
-- (SysUnitTable: one row per unit with its text, assembly and class); Type is the menu group
-- (MenuGroup.GroupID) and Enabled says whether the item is shown.
CREATE VIEW MenuItem01 AS
SELECT u.SysUnitID AS ItemID, u.Type AS GroupID, u.UnitText AS ItemText, u.Enabled AS Display,
	u.Assembly, u.Class
FROM SysUnit u;

-- Codes and lookups (db/spec/code.spec).

-- CollItemType01View: the item types of each collection with the item type's name and image
-- (ItemTypeTable takes its names from r.ct: table ctn302349067).
-- No table holds: Sortseq (NULL).
CREATE VIEW CollItemType01 AS
SELECT ct.CollID, ct.ItemTypeID, it.ctn302343391 AS ItemTypeName, it.ctn302346180 AS ItemImage,
	NULL AS Sortseq
FROM CollItemType ct
	JOIN ctn302349067 it ON it.ctn302348319 = ct.ItemTypeID;

-- CollLocation02View: the places with the kind of their place type.
CREATE VIEW CollLocation02 AS
SELECT l.PlaceID, l.CollID, t.PlaceKindType, l.CoordLatDD, l.CoordLongDD
FROM CollLocation l
	LEFT JOIN CollLocationType t ON t.PlaceTypeID = l.PlaceTypeID;

-- ExtContactCollabTempView and ExtContactEventTempView: the external contacts as lookups.
CREATE VIEW ExtContactCollabTemp AS
SELECT c.ContactID, c.ContactCode, c.ContactNameFull
FROM ExtContact c;

CREATE VIEW ExtContactEventTemp AS
SELECT c.ContactID, c.ContactCode, c.ContactNameFull
FROM ExtContact c;

-- LabelList01View: the label types with the class, select list and condition of their report.
CREATE VIEW LabelList01 AS
SELECT lt.LabelTypeID, lt.LabelCode, lt.LabelName, lt.LabelDescr, r.ReportClass AS LabelClass, lt.LabelFile,
	lt.LabelFields, lt.DataFile, r.SelectList, dc.CondCode, lt.ItemTypeID
FROM LabelType lt
	LEFT JOIN Report r ON r.ReportID = lt.ReportID
	LEFT JOIN DataCond dc ON dc.CondID = r.CondID;

-- ProjectView: the projects as a lookup.
CREATE VIEW Project01 AS
SELECT p.ProjectID, p.ProjectCode, p.ProjectName
FROM Project p;

-- ReportList01View: the report types (one row each, the view's key) with their report and its
-- condition.
CREATE VIEW ReportList01 AS
SELECT rt.ReportTypeID, rt.ReportGroupID AS GroupID, rt.ReportCode, rt.ReportName, rt.ReportDescr,
	r.ReportKind, r.ReportClass, rt.ReportFile, rt.ReportFields, rt.DataFile, r.SelectList,
	dc.CondCode, rt.InclTitle
FROM ReportType rt
	LEFT JOIN Report r ON r.ReportID = rt.ReportID
	LEFT JOIN DataCond dc ON dc.CondID = r.CondID;

-- TaxGroup02View: the taxon groups with the level of their rank.
CREATE VIEW TaxGroup02 AS
SELECT g.GroupID, g.GroupName, g.GroupNameEx, g.GroupTree, g.GroupStatus, g.RankID, r.RankLevel
FROM TaxGroup g
	LEFT JOIN TaxRank r ON r.RankID = g.RankID;

-- TaxRankGroup01View: per rank, the taxa whose names stand in a group of that rank.
CREATE VIEW TaxRankGroup01 AS
SELECT r.RankID, COUNT(DISTINCT n.ValTaxonID) AS NumberOfTaxa
FROM TaxRank r
	LEFT JOIN TaxGroup g ON g.RankID = r.RankID
	LEFT JOIN TaxonName n ON n.ValGroupID = g.GroupID
GROUP BY r.RankID;

-- Collection objects and items (db/spec/collection.spec and the present classes).

-- CollItemRef01View: the items an item of an object may refer to, sought by the object
-- (ObjectIDBase): the items of that object (ExCollItemTableRules, CollForm).
-- No table holds: SortSeq (NULL).
CREATE VIEW CollItemRef01 AS
SELECT i.ItemID, i.ItemNo, i.ItemAccNoFull, i.ObjectID AS ObjectIDBase, NULL AS SortSeq
FROM CollItem i;

-- CollObject01View (CollectionSeekDataSet): one row per item with its object, locality, place,
-- taxon (accepted name, group, parent group), status and restrictions. Of the tables that hold
-- several rows for an object, item or taxon (external relations, permits, publications, images,
-- themes, event entries) the row with the lowest id is shown.
-- No table holds: Checked, ContinentCode, ImageRank, ItemIDRef (NULL).
CREATE VIEW CollObject01 AS
SELECT o.ObjectID, i.ItemID, o.AccNo, o.AccNoCons, o.AccNoFull, ro.Publish AS AccPublish,
	o.RestrictID AS AccRestrictID, o.AccTypeID, ro.Usage AS AccUsage, o.AccUuid, o.AccYear, o.AgeID,
	t.BlackListRegID, x.CatalogNumber, NULL AS Checked, t.CitesCatID, o.CollDate, o.CollDateEnd,
	o.CollID, o.CollMethodID, o.CollNo, o.CollTeamID, o.Collector, o.Comment, i.Condition, o.ContactID,
	NULL AS ContinentCode, l.CountryCode, i.CreatedDate, i.CreatedPerson, o.DetComment, o.DetDate,
	o.DetLevelID, o.DetPerson, o.DetReceivedAs, o.DetTeamID, o.DetTypeID, t.Distribution, l.Div1Name,
	l.Div2Name, o.DonorTypeID, ee.ColEntryKind AS EventEntryKind, ee.ColEventID AS EventID,
	e.EventKind, x.ContactID AS ExtRelContactID, o.ExternalMat, i.ExternalRef, g.GroupID,
	g.GroupIDParent, g.GroupName, gp.GroupNameEx AS GroupNameExParent, g.GroupNameInfra, g.GroupTree,
	t.HardinessID, g.Hybrid, im.ImageID, NULL AS ImageRank, im.RegDate AS ImageRegDate, o.IncomingNo,
	o.IndividualId, o.IpenNumber, i.IsCurrent, i.ItemAccNoFull, i.Comment AS ItemComment, i.ItemConsNo,
	i.ItemConsNo2, i.CoordLatDD AS ItemCoordLatDD, i.CoordLongDD AS ItemCoordLongDD, i.ItemIDMain,
	NULL AS ItemIDRef, i.ModDate AS ItemModDate, i.ModInit AS ItemModInit, i.ItemNo,
	ri.Publish AS ItemPublish, i.RegDate AS ItemRegDate, i.RegInit AS ItemRegInit,
	i.RestrictID AS ItemRestrictID, i.SexTypeID AS ItemSexTypeID, i.SpecimenCount AS ItemSpecCount,
	i.ItemTypeID, ri.Usage AS ItemUsage, i.ItemUuid, i.LabelCount, i.LabelCount2, i.LabelStatusID,
	i.LabelStatusID2, i.LabelTypeID, i.LabelTypeID2, t.LifeFormID, o.LifeStageID,
	l.CoordLatDD AS LocCoordLatDD, l.CoordLongDD AS LocCoordLongDD, l.ExternalRef AS LocExtRef,
	o.LocID, l.Locality, p.MapRef, o.MatTypeID, pa.ObjectID AS ObjectIDParentage, o.ObjectIDRef,
	oc.OceanCode, l.OceanID, o.OriginName, o.OriginRef,
	(SELECT MIN(pt.PermitCodeID) FROM PermitType pt WHERE pt.PermitID = op.PermitID) AS PermitCodeID,
	op.PermitID, op.PermitStatus, p.PlaceCode, p.PlaceCodeTree, i.PlaceComment, i.PlaceID, p.PlaceName,
	i.PlaceRef, i.PlaceSubRef, o.PlotID, o.PopNo, o.PopSpecNo, i.PrepQuality, i.PrepTreatmentID,
	i.PrepTypeID, o.ProjectID, o.PropHistID, i.PropNeedDate, o.ProvenanceID, im.Provider,
	t.Provisional, pb.PublID, o.Purpose, o.ReceivedDate, o.ReceivedRef, t.RedListGlobID,
	t.RedListNatID, t.RedListRegID, o.RefPersInit, x.RelationType, o.SexTypeID, i.StatusComment,
	st.StatusContext, i.StatusDate, i.StatusID, i.StatusPerson, st.StatusType, i.StorageNo,
	i.StoreContainerID, i.StoreMediumID, rt.Publish AS TaxPublish, t.RestrictID AS TaxRestrictID,
	rt.Usage AS TaxUsage, o.TaxonID, t.KeyWord AS TaxonKeyWord, n.ValTaxonName AS TaxonName,
	th.ThemeTypeID, i.TypeSpecID, o.RegInit, o.RegDate, o.ModInit, o.ModDate
FROM CollObject o
	JOIN CollItem i ON i.ObjectID = o.ObjectID
	LEFT JOIN Locality l ON l.LocID = o.LocID
	LEFT JOIN Ocean oc ON oc.OceanID = l.OceanID
	LEFT JOIN CollLocation p ON p.PlaceID = i.PlaceID
	LEFT JOIN TaxonName n ON n.ValTaxonID = o.TaxonID AND n.ValNameStatus = 0
	LEFT JOIN Taxon t ON t.TaxonID = o.TaxonID
	LEFT JOIN TaxGroup g ON g.GroupID = n.ValGroupID
	LEFT JOIN TaxGroup gp ON gp.GroupID = g.GroupIDParent
	LEFT JOIN ItemStatus st ON st.StatusID = i.StatusID
	LEFT JOIN Restriction ro ON ro.RestrictID = o.RestrictID
	LEFT JOIN Restriction ri ON ri.RestrictID = i.RestrictID
	LEFT JOIN Restriction rt ON rt.RestrictID = t.RestrictID
	LEFT JOIN CollObjectParentage pa ON pa.ObjectID = o.ObjectID
	LEFT JOIN CollObjectExtRelation x ON x.CollObjectExtRelationID =
		(SELECT MIN(CollObjectExtRelationID) FROM CollObjectExtRelation WHERE ObjectID = o.ObjectID)
	LEFT JOIN CollObjectPermit op ON op.CollObjectPermitID =
		(SELECT MIN(CollObjectPermitID) FROM CollObjectPermit WHERE ObjectID = o.ObjectID)
	LEFT JOIN CollObjectPubl pb ON pb.CollObjectPublID =
		(SELECT MIN(CollObjectPublID) FROM CollObjectPubl WHERE ObjectID = o.ObjectID)
	LEFT JOIN Image im ON im.ImageID =
		(SELECT MIN(ImageID) FROM Image WHERE ItemID = i.ItemID)
	LEFT JOIN TaxonTheme th ON th.ThemeID =
		(SELECT MIN(ThemeID) FROM TaxonTheme WHERE TaxonID = o.TaxonID)
	LEFT JOIN CollEventEntry ee ON ee.ColEventEntryID =
		(SELECT MIN(ColEventEntryID) FROM CollEventEntry WHERE ColItemID = i.ItemID)
	LEFT JOIN CollEvent e ON e.EventID = ee.ColEventID;

-- CollObject02View: the objects with the accepted name of their taxon.
CREATE VIEW CollObject02 AS
SELECT o.ObjectID, o.CollID, o.AccYear, o.AccNo, o.AccNoFull, n.ValTaxonName AS TaxonName
FROM CollObject o
	LEFT JOIN TaxonName n ON n.ValTaxonID = o.TaxonID AND n.ValNameStatus = 0;

-- CollObjectPdaView (PdaOutDataSet; the class names its columns Col...): the objects sent to the
-- handheld, with the accepted name and group of their taxon.
-- No table holds: SpecCount (NULL).
CREATE VIEW CollObjectPda AS
SELECT o.CollID AS ColCollID, o.ObjectID AS ColObjectID, o.TaxonID AS ColTaxonID,
	n.ValTaxonName AS ColTaxonName, g.GroupID AS ColGroupID, g.GroupIDParent AS ColGroupIDParent,
	o.AccYear AS ColAccYear, o.AccNo AS ColAccNo, o.AccTypeID AS ColAccTypeID,
	o.AccNoFull AS ColAccNoFull, o.DetTypeID AS ColDetTypeID, o.DetLevelID AS ColDetLevelID,
	o.DetDate AS ColDetDate, o.DetPerson AS ColDetPerson, o.DetComment AS ColDetComment,
	o.ProvenanceID AS ColProvenanceID, o.PropHistID AS ColPropHistID, o.MatTypeID AS ColMatTypeID,
	NULL AS ColSpecCount, o.SexTypeID AS ColSexTypeID, o.Comment AS ColComment,
	o.RegInit AS ColRegInit, o.RegDate AS ColRegDate, o.ModDate AS ColModDate, o.ModInit AS ColModInit
FROM CollObject o
	LEFT JOIN TaxonName n ON n.ValTaxonID = o.TaxonID AND n.ValNameStatus = 0
	LEFT JOIN TaxGroup g ON g.GroupID = n.ValGroupID;

-- CollObjectParentage01View (CollectionDataSet; CollForm): for an object (ObjectIDParent), the
-- objects bred from it, one row per parent and child, with the accession numbers of both parents and
-- the child (CollObjectParentage: ObjectID the child, ObjectID1 and ObjectID2 its parents).
-- No table holds: SpecCount (NULL).
CREATE VIEW CollObjectParentage01 AS
SELECT c.CollID, pa.ObjectID1 AS ObjectIDParent, pa.ObjectID1, pa.ObjectID2, pa.ObjectID AS ObjectIDChild,
	p1.AccNoFull AS AccNoFull1, p2.AccNoFull AS AccNoFull2, c.AccNoFull AS AccNoFullChild, c.MatTypeID,
	NULL AS SpecCount
FROM CollObjectParentage pa
	JOIN CollObject c ON c.ObjectID = pa.ObjectID
	LEFT JOIN CollObject p1 ON p1.ObjectID = pa.ObjectID1
	LEFT JOIN CollObject p2 ON p2.ObjectID = pa.ObjectID2
WHERE pa.ObjectID1 IS NOT NULL
UNION
SELECT c.CollID, pa.ObjectID2, pa.ObjectID1, pa.ObjectID2, pa.ObjectID, p1.AccNoFull, p2.AccNoFull,
	c.AccNoFull, c.MatTypeID, NULL
FROM CollObjectParentage pa
	JOIN CollObject c ON c.ObjectID = pa.ObjectID
	LEFT JOIN CollObject p1 ON p1.ObjectID = pa.ObjectID1
	LEFT JOIN CollObject p2 ON p2.ObjectID = pa.ObjectID2
WHERE pa.ObjectID2 IS NOT NULL;

-- Events (db/spec/event.spec, db/spec/pda.spec and the present classes). EventKind as
-- Pellavo.Data.Rules.EventKind (4 Inspection, 7 Observation).

-- CollEvent01View (EventSeekDataSet): the events, one row per event and entry.
CREATE VIEW CollEvent01 AS
SELECT e.EventID, e.CollID, e.ConditionID, e.Contact2ID, e.ContactID, e.CorrEndDate,
	e.CorrStartDate, e.Descr, e.EndDate, ee.ColEntryInfo1 AS EntryInfo1, ee.ColEntryKind AS EntryKind,
	ee.ColEntryName AS EntryName, e.EventEntryKind, e.EventKind, e.EventName, e.EventNo, e.EventStatus,
	e.EventStatusDate, e.EventType, e.EventTypeID, e.InAction1Date, ee.ColItemID AS ItemID,
	e.OutAction1Date, e.OwnerInit, e.Priority, e.Reference, e.StartDate
FROM CollEvent e
	LEFT JOIN CollEventEntry ee ON ee.ColEventID = e.EventID;

-- CollEvent02View (the class names its columns Col...): the events with their entries.
CREATE VIEW CollEvent02 AS
SELECT e.EventID AS ColEventID, e.CollID AS ColCollID, e.EventKind AS ColEventKind,
	e.EventNo AS ColEventNo, e.EventIDRel AS ColEventIDRel, e.EventName AS ColEventName,
	e.EventNameFull AS ColEventNameFull, e.EventType AS ColEventType, e.EventTypeID AS ColEventTypeID,
	e.EventStatus AS ColEventStatus, e.EventStatusDate AS ColEventStatusDate,
	e.Priority AS ColPriority, e.OwnerInit AS ColOwnerInit, e.StartDate AS ColStartDate,
	e.EndDate AS ColEndDate, e.OutAction1Date AS ColOutAction1Date,
	e.InAction1Date AS ColInAction1Date, ee.ColEntryKind, ee.ColEventEntryID, ee.ColEntryName,
	ee.ColObjectID, ee.ColItemID, ee.ColTaxonID, ee.ColPlaceID, ee.ColEntryInfo1, ee.ColEntryInfo2,
	ee.ColEntryStatus, ee.ColEntryStatusDate, ee.ColSortseq
FROM CollEvent e
	LEFT JOIN CollEventEntry ee ON ee.ColEventID = e.EventID;

-- CollEvent05View (CollectionDataSet, the events tab of CollForm): the events the entries of an
-- object belong to, one row per entry.
CREATE VIEW CollEvent05 AS
SELECT ee.ColEventEntryID AS EventEntryID, e.EventID, e.EventKind, e.EventName, e.EventNo,
	e.EventStatus, e.StartDate, e.EndDate, ee.ColObjectID AS ObjectID, ee.ColItemID AS ItemID
FROM CollEvent e
	JOIN CollEventEntry ee ON ee.ColEventID = e.EventID;

-- CollEventEntry01View (AttachmentForm, CollEventAttachmentTableRules): the entries of an event with
-- the permits of their objects, one row per entry and object permit.
-- No table holds: UseItem (NULL).
CREATE VIEW CollEventEntry01 AS
SELECT ee.ColEventEntryID AS EventEntryID, ee.ColEventID AS EventID, e.CollID,
	ee.ColObjectID AS ObjectID, op.CollObjectPermitID, op.PermitID, NULL AS UseItem, o.AccNoFull,
	i.ItemAccNoFull, ee.ColEntryName AS EntryName, ee.ColEntryInfo1 AS EntryInfo1, op.PermitStatus,
	p.PermitFullName, p.PermitTypes, p.DocFilename AS DocFileName
FROM CollEventEntry ee
	JOIN CollObjectPermit op ON op.ObjectID = ee.ColObjectID
	LEFT JOIN CollEvent e ON e.EventID = ee.ColEventID
	LEFT JOIN CollObject o ON o.ObjectID = ee.ColObjectID
	LEFT JOIN CollItem i ON i.ItemID = ee.ColItemID
	LEFT JOIN Permit p ON p.PermitID = op.PermitID;

-- CollInsp01View (InspectionSeekDataSet; the class takes its names from r.ct): the inspection
-- events with their inspection.
CREATE VIEW ctn302342643 AS
SELECT e.EventID AS ctn302348533, e.CollID AS ctn302347092, e.EventKind AS ctn302348419,
	e.EventNo AS ctn302348435, e.EventIDRel AS ctn302348449, e.EventName AS ctn302348466,
	e.EventNameFull AS ctn302350146, e.EventType AS ctn302350166, e.EventTypeID AS ctn302350182,
	e.EventStatus AS ctn302350200, e.EventStatusDate AS ctn302350106, e.ContactID AS ctn302350128,
	e.Priority AS ctn302350273, e.OwnerInit AS ctn302350304, e.Reference AS ctn302350320,
	e.Descr AS ctn302350336, e.StartDate AS ctn302350220, e.EndDate AS ctn302350236,
	e.CorrStartDate AS ctn302350250, e.CorrEndDate AS ctn302350270, ci.InspID AS ctn302342532,
	ci.EntryKind AS ctn302349875, ci.EntryName AS ctn302349859, ci.ObjectID AS ctn302346490,
	ci.ItemID AS ctn302350019, ci.EntryStatus AS ctn302349968, ci.EntryStatusDate AS ctn302349970,
	ci.OverallCondID AS ctn302342545, ci.WorkPriority AS ctn302342565
FROM CollEvent e
	LEFT JOIN CollInsp ci ON ci.EventID = e.EventID
WHERE e.EventKind = 4;

-- CollInspPdaView: the inspections with their event's collection.
CREATE VIEW CollInspPda AS
SELECT ci.InspID, ci.AgeClassID, ci.BranchDamage, e.CollID, ci.Comment, ci.CrownE, ci.CrownN,
	ci.CrownS, ci.CrownW, ci.DamageRisk, ci.DecayDamage, ci.DiseaseDamage, ci.EntryInfo1,
	ci.EntryInfo2, ci.EntryKind, ci.EntryName, ci.EntryStatus, ci.EntryStatusDate, ci.EventID,
	ci.Height, ci.ImageFull, ci.InspDate, ci.ItemID, ci.LifeTimeID, ci.Management, ci.ObjectID,
	ci.OccupancyRisk, ci.OverallCondID, ci.OverallValueID, ci.PestDamage, ci.PhysCond, ci.RiskComment,
	ci.RiskScore, ci.RootDamage, ci.SafetyRisk, ci.StemDamage, ci.StemDiam, ci.StemGirth,
	ci.StructCond, ci.Trunks, ci.WorkPriority, ci.WorkTypeIDs, ci.RegInit, ci.RegDate, ci.ModInit,
	ci.ModDate
FROM CollInsp ci
	LEFT JOIN CollEvent e ON e.EventID = ci.EventID;

-- CollObs01View (ObservationSeekDataSet): the observation events.
CREATE VIEW CollObs01 AS
SELECT e.EventID, e.CollID, e.Comment, e.EventKind, e.EventName, e.EventNameFull, e.EventNo,
	e.EventStatus, e.EventStatusDate, e.OwnerInit, e.ProjectID
FROM CollEvent e
WHERE e.EventKind = 7;

-- CollLocation03View: the places.
CREATE VIEW CollLocation03 AS
SELECT l.PlaceID, l.CollID, l.Category, l.PlaceCode, l.PlaceCodeTree, l.PlaceName
FROM CollLocation l;

-- CollEventEntryPdaView: the event entries (CollEventEntry names its columns Col...).
CREATE VIEW CollEventEntryPda AS
SELECT ee.ColEventEntryID AS EventEntryID, ee.ColEventID AS EventID, ee.ColEntryKind AS EntryKind,
	ee.ColEntryName AS EntryName, ee.ColEntryStatus AS EntryStatus,
	ee.ColEntryStatusDate AS EntryStatusDate, ee.ColObjectID AS ObjectID, ee.ColItemID AS ItemID,
	ee.ColTaxonID AS TaxonID, ee.ColPlaceID AS PlaceID, ee.ColEntryInfo1 AS EntryInfo1,
	ee.ColEntryInfo2 AS EntryInfo2, ee.ColComment AS Comment
FROM CollEventEntry ee;

-- CollItemPdaView: the items.
CREATE VIEW CollItemPda AS
SELECT i.ItemID, i.ObjectID, i.ItemNo, i.ItemAccNoFull, i.ItemTypeID, i.StatusID, i.PlaceID,
	i.CoordLatDD, i.CoordLongDD
FROM CollItem i;

-- ImagePdaView: the images.
CREATE VIEW ImagePda AS
SELECT im.ImageID, im.ObjectID, im.ItemID, im.TaxonID, im.ImageType, im.ImageThumb
FROM Image im;

-- Plot01View: the plots with their locality.
CREATE VIEW Plot01 AS
SELECT pl.PlotID, pl.PlotFull, pl.ProjectID, pl.PlotNo, pl.LocID, l.LocalityFull, pl.Collector,
	pl.CollDate
FROM Plot pl
	LEFT JOIN Locality l ON l.LocID = pl.LocID;

-- Places (db/spec/locality.spec, db/spec/store.spec).

-- Country1Div01View: the first-level divisions.
CREATE VIEW Country1Div01 AS
SELECT d1.Div1ID, d1.CountryCode, d1.Div1Name, d1.Official
FROM Country1Div d1;

-- Country2Div01View and Country2Div02View: the second-level divisions with their first-level division.
CREATE VIEW Country2Div01 AS
SELECT d2.Div2ID, d2.Div1ID, d1.CountryCode, d1.Div1Name, d2.Div2Name, d2.Official
FROM Country2Div d2
	JOIN Country1Div d1 ON d1.Div1ID = d2.Div1ID;

CREATE VIEW Country2Div02 AS
SELECT d2.Div2ID, d1.CountryCode, d1.Div1Name, d2.Div2Name
FROM Country2Div d2
	JOIN Country1Div d1 ON d1.Div1ID = d2.Div1ID;

-- StockCountry1Div01View and StockCountry2Div01View (StoreLocalityDataSet): the same divisions.
CREATE VIEW StockCountry1Div01 AS
SELECT Div1ID, CountryCode, Div1Name, Official FROM Country1Div01;

CREATE VIEW StockCountry2Div01 AS
SELECT Div2ID, Div1ID, CountryCode, Div1Name, Div2Name, Official FROM Country2Div01;

-- People, permits and publications (db/spec/people.spec, db/spec/permit.spec).

-- ExtContact01View: the contacts, one row per role.
CREATE VIEW ExtContact01 AS
SELECT c.ContactID, c.Address, c.Comment, r.ContRoleText, r.ContTypeID, c.ContactCode,
	c.ContactIDRef, c.ContactNameFull, c.ContactNameShort, c.CountryCode, c.DonorTypeID, c.EMail,
	c.EMail2 AS Email2, c.InstCode, c.IpenMember, c.PostOffice, c.RefPerson, c.RefPerson2, c.Status
FROM ExtContact c
	LEFT JOIN ExtContactRole r ON r.ContactID = c.ContactID;

-- Individual01View: the individuals, one row per synonym and link.
CREATE VIEW Individual01 AS
SELECT d.IndID, d.AbbrevName, d.AuthorName, d.BirthDate, d.CountryCode, d.FirstName, s.FullName,
	d.LastName, k.URLType
FROM Individual d
	LEFT JOIN IndividualSyn s ON s.IndID = d.IndID
	LEFT JOIN IndividualLink k ON k.IndID = d.IndID;

-- Team01View: the teams, one row per member.
CREATE VIEW Team01 AS
SELECT t.TeamID, t.Abbrev, t.Name, t.IndNames, ti.IndID
FROM Team t
	LEFT JOIN TeamIndividual ti ON ti.TeamID = t.TeamID;

-- TeamLink01View: the links of the team members.
CREATE VIEW TeamLink01 AS
SELECT ti.TeamID, ti.SortSeq, k.URL
FROM TeamIndividual ti
	JOIN IndividualLink k ON k.IndID = ti.IndID;

-- Permit01View: the permits, one row per permit type (its code id as text for LIKE searches).
CREATE VIEW Permit01 AS
SELECT p.PermitID, p.PermitNumber, p.PermitIssuer, p.PermitDate, p.CountryCode,
	CAST(pt.PermitCodeID AS TEXT) AS PermitCodeID, p.PermitTypes
FROM Permit p
	LEFT JOIN PermitType pt ON pt.PermitID = p.PermitID;

-- Publication01View (PublicationSeekDataSet): the publications with their tags in one text
-- (PublicationTagTable takes its names from r.ct: table ctn302332193, PublID ctn302338419,
-- TagText ctn302332179).
CREATE VIEW Publication01 AS
SELECT p.PublID, p.PublIDRef, p.JournalID, p.PublTypeID, p.Title, p.TitleFull, p.BookTitle,
	p.Author, p.Illustrator, p.Publisher, p.PublYear, p.Unpubl, p.ISBN, p.Location, p.LibCatNo,
	p.DeweyNo, p.DOI, p.Copies,
	(SELECT group_concat(ctn302332179, ', ') FROM ctn302332193 WHERE ctn302338419 = p.PublID) AS TagText
FROM Publication p;

-- The seed store (db/spec/store.spec and the present classes).

-- StockItem01View (StoreStockSeekDataSet): the stock with the accepted name of its taxon, the
-- parent group of the name's group as its family, its type and its locality.
CREATE VIEW StockItem01 AS
SELECT s.StockID, s.StoreID, s.StockNo, n.ValNameID AS NameID, s.TaxonID,
	n.ValTaxonName AS TaxonName, n.ValTaxonNameFull AS TaxonNameFull, f.GroupID AS FamilyID,
	f.GroupName AS Family, s.ObjectID, s.AccNoFull, s.AccInfo, s.IpenNumber, s.LocID, l.CountryCode,
	s.Collector, s.ProvenanceID, s.DetLevelID, s.CollDate, s.StockTypeID, t.TypeName, s.MatTypeID,
	s.ProjectID, s.InfoURL, s.Status, s.Comment
FROM StockItem s
	LEFT JOIN TaxonName n ON n.ValTaxonID = s.TaxonID AND n.ValNameStatus = 0
	LEFT JOIN TaxGroup g ON g.GroupID = n.ValGroupID
	LEFT JOIN TaxGroup f ON f.GroupID = g.GroupIDParent
	LEFT JOIN StockItemType t ON t.StockTypeID = s.StockTypeID
	LEFT JOIN StockMaterial m ON m.MatTypeID = s.MatTypeID
	LEFT JOIN StockLocality l ON l.LocID = s.LocID;

-- CatalogItem01View (StoreCatalogDataSet): the catalogue items with their stock (as StockItem01).
-- No table holds: TypeDescr, TypeSort, TypeComment (NULL).
CREATE VIEW CatalogItem01 AS
SELECT ci.CatItemID, ci.StoreID, ci.CatID, ci.StockID, ci.CatNo, ci.AltCatItemID, ci.UseItem,
	ci.ModInit, ci.ModDate, s.TaxonID, n.ValNameID AS NameID, n.ValTaxonName AS TaxonName,
	n.ValTaxonNameFull AS TaxonNameFull, f.GroupID AS FamilyID, f.GroupName AS Family, s.StockTypeID,
	t.TypeName, NULL AS TypeDescr, NULL AS TypeSort, NULL AS TypeComment, s.MatTypeID, m.MatCode,
	l.CountryCode, l.LocalityFull, s.StockNo, s.CollDate, s.Collector, s.ObjectID, s.AccNoFull,
	s.AccInfo, s.IpenNumber, s.Status, s.ProvenanceID, s.DetLevelID, s.InfoURL
FROM CatalogItem ci
	LEFT JOIN StockItem s ON s.StockID = ci.StockID
	LEFT JOIN TaxonName n ON n.ValTaxonID = s.TaxonID AND n.ValNameStatus = 0
	LEFT JOIN TaxGroup g ON g.GroupID = n.ValGroupID
	LEFT JOIN TaxGroup f ON f.GroupID = g.GroupIDParent
	LEFT JOIN StockItemType t ON t.StockTypeID = s.StockTypeID
	LEFT JOIN StockMaterial m ON m.MatTypeID = s.MatTypeID
	LEFT JOIN StockLocality l ON l.LocID = s.LocID;

-- OrderItem01View (StoreOrderDataSet): the order items with their catalogue item and stock.
CREATE VIEW OrderItem01 AS
SELECT oi.OrderItemID, oi.OrderID, ci.CatNo AS Cat_No, oi.CatItemId, oi.AltCatItem, oi.ItemStatus,
	oi.ModInit, oi.ModDate, ci.CatID, ci.StoreID, ci.AltCatItemID, s.StockNo,
	n.ValTaxonName AS TaxonName, n.ValTaxonNameFull AS TaxonNameFull, t.TypeName, l.LocalityFull,
	s.Collector, s.CollDate, s.AccNoFull, s.AccInfo, s.IpenNumber, s.Status, s.ProvenanceID,
	s.DetLevelID
FROM OrderItem oi
	LEFT JOIN CatalogItem ci ON ci.CatItemID = oi.CatItemId
	LEFT JOIN StockItem s ON s.StockID = ci.StockID
	LEFT JOIN TaxonName n ON n.ValTaxonID = s.TaxonID AND n.ValNameStatus = 0
	LEFT JOIN TaxGroup g ON g.GroupID = n.ValGroupID
	LEFT JOIN TaxGroup f ON f.GroupID = g.GroupIDParent
	LEFT JOIN StockItemType t ON t.StockTypeID = s.StockTypeID
	LEFT JOIN StockMaterial m ON m.MatTypeID = s.MatTypeID
	LEFT JOIN StockLocality l ON l.LocID = s.LocID;

-- OrderSlip01View (StoreOrderSeekDataSet): the orders with their basket's customer code, catalogue
-- edition and contact.
CREATE VIEW OrderSlip01 AS
SELECT os.OrderID, os.StoreID, os.CatID, os.BasketID, ce.CatEditionFull, os.OrderNo, os.OrderType,
	b.CustomerCode AS CustomerNo, os.OrderStatus, os.OrderStatusDate, os.ContactID,
	c.ContactNameFull AS ContactFull, c.ContactCode, os.OrderDate
FROM OrderSlip os
	LEFT JOIN OrderBasket b ON b.BasketID = os.BasketID
	LEFT JOIN CatalogEdition ce ON ce.CatID = os.CatID
	LEFT JOIN ExtContact c ON c.ContactID = os.ContactID;

-- Taxa (db/spec/taxon.spec and the present classes). TaxonName names its columns Val...;
-- NameStatus 0 is NameStatusType.Accepted.

-- Author01View: the authors.
CREATE VIEW Author01 AS
SELECT a.AuthorID, a.AuthorIDSub AS AuthorIdSub, a.AuthorAbbr
FROM Author a;

-- TaxGroup01View: the taxon groups with their parent group's name.
CREATE VIEW TaxGroup01 AS
SELECT g.GroupID, gp.GroupNameEx AS GroupNameExParent, g.GroupNameInfra
FROM TaxGroup g
	LEFT JOIN TaxGroup gp ON gp.GroupID = g.GroupIDParent;

-- TaxonName01View (the class takes its names from r.ct): the taxon names with their taxon, group,
-- parent group and rank.
-- No table holds: TaxonIDMod, TaxonNameNew (NULL).
CREATE VIEW ctn302339080 AS
SELECT n.ValTaxonID AS ctn302346717, n.ValNameID AS ctn302346731, n.ValNameIDRef AS ctn302337933,
	n.ValNameStatus AS ctn302337949, NULL AS ctn302327278, n.ValTaxonName AS ctn302346728,
	NULL AS ctn302325906, n.ValGroupID AS ctn302345187, g.GroupIDParent AS ctn302345201,
	g.GroupName AS ctn302345521, g.NameSort AS ctn302326427, g.GroupTree AS ctn302345726,
	gp.GroupName AS ctn302336174, gp.GroupNameEx AS ctn302345665, n.ValInfraGroupID AS ctn302337966,
	g.RankID AS ctn302336145, r.RankIDParent AS ctn302326035, t.RestrictID AS ctn302344638,
	t.Provisional AS ctn302338961
FROM TaxonName n
	LEFT JOIN Taxon t ON t.TaxonID = n.ValTaxonID
	LEFT JOIN TaxGroup g ON g.GroupID = n.ValGroupID
	LEFT JOIN TaxGroup gp ON gp.GroupID = g.GroupIDParent
	LEFT JOIN TaxRank r ON r.RankID = g.RankID;

-- TaxonName02View and TaxonNamePdaView: the taxon names.
CREATE VIEW TaxonName02 AS
SELECT n.ValNameID AS NameID, n.ValTaxonID AS TaxonID, n.ValTaxonName AS TaxonName,
	n.ValNameStatus AS NameStatus
FROM TaxonName n;

CREATE VIEW TaxonNamePda AS
SELECT n.ValNameID AS NameID, n.ValTaxonID AS TaxonID, n.ValTaxonName AS TaxonName,
	n.ValNameStatus AS NameStatus, n.ValGroupID AS GroupID
FROM TaxonName n;

-- Taxon01View (TaxonSeekDataSet): one row per name with its taxon, group, parentage, and the taxon's
-- first common name and theme.
-- No table holds: TaxonNameNew (NULL).
CREATE VIEW Taxon01 AS
SELECT t.BlackListRegID, pa.ValBreederName AS BreederName, t.CheckedDate, t.CitesCatID,
	cn.CommonName, n.ValCultivar AS Cultivar, n.ValCultivarGroup AS CultivarGroup, t.Cultivation,
	t.Descr, t.Distribution, t.DistributionNote, n.ValGroupID AS GroupID, g.GroupName,
	gp.GroupNameEx AS GroupNameExParent, g.GroupNameInfra, t.Habitat, t.HabitatNote, t.HardinessID,
	n.ValInfraAuthor1 AS InfraAuthor1, n.ValInfraAuthor2 AS InfraAuthor2,
	n.ValInfraAuthor3 AS InfraAuthor3, n.ValInfraName1 AS InfraName1, n.ValInfraName2 AS InfraName2,
	n.ValInfraName3 AS InfraName3, n.ValInfraType1 AS InfraType1, n.ValInfraType2 AS InfraType2,
	n.ValInfraType3 AS InfraType3, t.LabelText, t.LifeFormID, n.ValNameID AS NameID,
	n.ValNameID1 AS NameID1, n.ValNameID2 AS NameID2, n.ValNameIDRef AS NameIDRef,
	n.ValNameSource AS NameSource, n.ValNameStatus AS NameStatus, cn.NameTypeID,
	n.ValNomStatus AS NomStatus, pa.ValComment AS ParentageComment, t.Propagation, t.Provisional,
	n.ValPublRef AS PublRef, t.QRCodeType, t.QRCodeUrl, t.RedListGlobID, t.RedListNatID,
	t.RedListRegID, pa.ValRegisterName AS RegisterName, t.RestrictID, g.NameSort AS SortName,
	n.ValSpecies AS Species, n.ValSpeciesAuthor AS SpeciesAuthor, n.ValTaxonID AS TaxonID,
	t.KeyWord AS TaxonKeyWord, n.ValTaxonName AS TaxonName, NULL AS TaxonNameNew, th.ThemeTypeID,
	n.ValTradeName AS TradeName, t.UsageNote, t.UsageType
FROM TaxonName n
	LEFT JOIN Taxon t ON t.TaxonID = n.ValTaxonID
	LEFT JOIN TaxGroup g ON g.GroupID = n.ValGroupID
	LEFT JOIN TaxGroup gp ON gp.GroupID = g.GroupIDParent
	LEFT JOIN TaxonParentage pa ON pa.ValTaxonID = n.ValTaxonID
	LEFT JOIN TaxonCommonName cn ON cn.CommonNameID =
		(SELECT MIN(CommonNameID) FROM TaxonCommonName WHERE TaxonID = n.ValTaxonID)
	LEFT JOIN TaxonTheme th ON th.ThemeID =
		(SELECT MIN(ThemeID) FROM TaxonTheme WHERE TaxonID = n.ValTaxonID);

-- TaxonParentage01View: for a taxon (ValTaxonIDParent), the taxa bred from it, one row per parent
-- and child, with the accepted names of both parents and the child (TaxonParentage: ValTaxonID the
-- child, ValTaxonID1 and ValTaxonID2 its parents).
CREATE VIEW TaxonParentage01 AS
SELECT pa.ValTaxonID1 AS ValTaxonIDParent, pa.ValTaxonID1, pa.ValTaxonID2, pa.ValTaxonID AS ValTaxonIDChild,
	n1.ValTaxonName AS ValTaxonName1, n2.ValTaxonName AS ValTaxonName2, nc.ValTaxonName AS ValTaxonNameChild
FROM TaxonParentage pa
	LEFT JOIN TaxonName n1 ON n1.ValTaxonID = pa.ValTaxonID1 AND n1.ValNameStatus = 0
	LEFT JOIN TaxonName n2 ON n2.ValTaxonID = pa.ValTaxonID2 AND n2.ValNameStatus = 0
	LEFT JOIN TaxonName nc ON nc.ValTaxonID = pa.ValTaxonID AND nc.ValNameStatus = 0
WHERE pa.ValTaxonID1 IS NOT NULL
UNION
SELECT pa.ValTaxonID2, pa.ValTaxonID1, pa.ValTaxonID2, pa.ValTaxonID, n1.ValTaxonName, n2.ValTaxonName,
	nc.ValTaxonName
FROM TaxonParentage pa
	LEFT JOIN TaxonName n1 ON n1.ValTaxonID = pa.ValTaxonID1 AND n1.ValNameStatus = 0
	LEFT JOIN TaxonName n2 ON n2.ValTaxonID = pa.ValTaxonID2 AND n2.ValNameStatus = 0
	LEFT JOIN TaxonName nc ON nc.ValTaxonID = pa.ValTaxonID AND nc.ValNameStatus = 0
WHERE pa.ValTaxonID2 IS NOT NULL;

-- TaxGroupPdaView (PdaOutDataSet; the class takes its names from r.ct): the taxon groups.
-- No table holds: CommonName (NULL).
CREATE VIEW ctn302332797 AS
SELECT g.GroupID AS ctn302345187, g.GroupIDParent AS ctn302345201, g.GroupName AS ctn302345521,
	NULL AS ctn302349563, g.NameSort AS ctn302326427, g.GroupTree AS ctn302345726,
	g.RankID AS ctn302336145
FROM TaxGroup g;

-- The web explorer export (db/spec/webexpl.spec and the present classes).

-- WebExplView: the collection with its web explorer settings (first image of CollExpl).
-- No table holds: CollImageFile, CollImageWidth, CollImageHeight, MultiLanguages, ClientVersion
-- (NULL).
CREATE VIEW WebExpl AS
SELECT c.CollID, c.CollUuid AS CollGuid, x.LastModDate, x.Image01 AS CollImage,
	NULL AS CollImageFile, NULL AS CollImageWidth, NULL AS CollImageHeight, NULL AS MultiLanguages,
	NULL AS ClientVersion
FROM Collection c
	LEFT JOIN CollExpl x ON x.CollID = c.CollID;

-- CodeListExplView: the codes with the name of their list.
CREATE VIEW CodeListExpl AS
SELECT c.CodeListTypeID AS CodeListID, c.CodeID, c.CollID, t.CodeListName AS CodeList, c.CodeValue,
	c.SortSeq
FROM CodeList c
	JOIN CodeListType t ON t.CodeListTypeID = c.CodeListTypeID;

-- CountryExplView: the countries.
CREATE VIEW CountryExpl AS
SELECT c.CountryCode, c.CountryName
FROM Country c;

-- OceanExplView: the oceans.
CREATE VIEW OceanExpl AS
SELECT o.OceanID, o.OceanIDParent, o.OceanName, o.OceanCodeTree
FROM Ocean o;

-- ProjectExplView: the projects.
CREATE VIEW ProjectExpl AS
SELECT p.ProjectID, p.ProjectName
FROM Project p;

-- CollLocationExplView: the places.
CREATE VIEW CollLocationExpl AS
SELECT l.PlaceID, l.PlaceCode, l.PlaceName
FROM CollLocation l;

-- CollItemTypeExplView: the item types that a collection uses (ItemTypeTable: r.ct names).
-- No table holds: Sortseq (NULL).
CREATE VIEW CollItemTypeExpl AS
SELECT it.ctn302348319 AS ItemTypeID, it.ctn302346033 AS ItemTypeCode, NULL AS Sortseq
FROM ctn302349067 it
WHERE it.ctn302348319 IN (SELECT ItemTypeID FROM CollItemType);

-- CollLocationTypeExplView: the place types. ImageFull, which no table holds, is a NULL of a
-- BLOB column (of Image): System.Data.SQLite types a bare NULL as Object, which the adapter
-- cannot put into a byte[] column.
-- No table holds: PlaceTypeName, PlaceMarkerType, PlaceMarkerImage, ImageSizePix (NULL).
CREATE VIEW CollLocationTypeExpl AS
SELECT t.PlaceTypeID, t.PlaceTypeCode, NULL AS PlaceTypeName, t.Sortseq, NULL AS PlaceMarkerType,
	NULL AS PlaceMarkerImage, (SELECT ImageFull FROM Image WHERE 0) AS ImageFull, NULL AS ImageSizePix
FROM CollLocationType t;

-- CollFeatureExplView (the class takes its names from resourceMan.GetString): the places with
-- their place type.
-- No table holds: Publish, Descr, ImageFile, ImageWidth, ImageHeight, TaxonName (NULL).
CREATE VIEW GetStringn302342411 AS
SELECT l.PlaceID AS GetStringn302350048, l.PlaceName AS GetStringn302349457,
	l.PlaceCode AS GetStringn302342417, l.PlaceCodeTree AS GetStringn302342433,
	l.PlaceTypeID AS GetStringn302349493, t.PlaceKindType AS GetStringn302349473,
	NULL AS GetStringn302342453, l.Active AS GetStringn302342595, l.CoordLatDD AS GetStringn302342624,
	l.CoordLongDD AS GetStringn302342625, NULL AS GetStringn302350336,
	l.ImageFull AS GetStringn302343000, NULL AS GetStringn302343016, NULL AS GetStringn302343032,
	NULL AS GetStringn302342937, l.DocFileName AS GetStringn302349416,
	l.DocType AS GetStringn302349787, l.DocContent AS GetStringn302349801,
	t.Sortseq AS GetStringn302349642, NULL AS GetStringn302346728
FROM CollLocation l
	LEFT JOIN CollLocationType t ON t.PlaceTypeID = l.PlaceTypeID;

-- CollItemExplView: the items with their object, locality, place, project, item type, type name,
-- restrictions (Publish) and the names of their codes (CodeList).
-- No table holds: ContinentID (NULL).
CREATE VIEW CollItemExpl AS
SELECT i.ItemID, i.ObjectID, o.AccNo, o.AccNoCons, o.AccNoFull, ro.Publish AS AccPublish, o.AccYear,
	age.CodeName AS AgeName, l.AltitudeFrom, l.AltitudeTo, l.AltitudeUnit, o.CollDate, o.CollDateEnd,
	o.CollID, o.CollNo, o.Collector, NULL AS ContinentID, l.CountryCode, c.CountryName, o.DetDate,
	o.DetPerson, o.DetTypeID AS DetType, l.Div1Name, l.Div2Name, o.IndividualId, i.ItemAccNoFull,
	i.ItemConsNo, i.ItemConsNo2, i.CoordLatDD AS ItemCoordLatDD, i.CoordLongDD AS ItemCoordLongDD,
	i.SpecimenCount AS ItemCount, it.ctn302343394 AS ItemKindType, i.ItemTypeID,
	it.ctn302343391 AS ItemTypeName, ls.CodeName AS LifeStageName, l.CoordLatDD AS LocCoordLatDD,
	l.CoordLongDD AS LocCoordLongDD, l.CoordOrigX AS LocCoordOrgX, l.CoordOrigY AS LocCoordOrgY,
	l.Locality, l.LocalityFull AS LocalitySearch, oc.OceanCodeTree, l.OceanID, oc.OceanName,
	p.PlaceCode, p.PlaceCodeTree, p.CoordLatDD AS PlaceCoordLatDD, p.CoordLongDD AS PlaceCoordLongDD,
	i.PlaceID, p.PlaceName, i.PlaceRef, i.PlaceSubRef, i.PrepTypeID, pt.CodeName AS PrepTypeName,
	o.ProjectID, pr.ProjectName, pv.CodeValue AS ProvenanceCode, pv.CodeName AS ProvenanceName,
	ri.Publish, sx.CodeName AS SexTypeName, i.StorageNo, rt.Publish AS TaxPublish, o.TaxonID,
	tn.ValTaxonNameFull AS TypeNameFull, i.TypeSpecID AS TypeStatus, i.ModDate
FROM CollItem i
	JOIN CollObject o ON o.ObjectID = i.ObjectID
	LEFT JOIN Locality l ON l.LocID = o.LocID
	LEFT JOIN Country c ON c.CountryCode = l.CountryCode
	LEFT JOIN Ocean oc ON oc.OceanID = l.OceanID
	LEFT JOIN CollLocation p ON p.PlaceID = i.PlaceID
	LEFT JOIN Project pr ON pr.ProjectID = o.ProjectID
	LEFT JOIN ctn302349067 it ON it.ctn302348319 = i.ItemTypeID
	LEFT JOIN TaxonName tn ON tn.ValNameID = i.TypeNameID
	LEFT JOIN Taxon t ON t.TaxonID = o.TaxonID
	LEFT JOIN Restriction ro ON ro.RestrictID = o.RestrictID
	LEFT JOIN Restriction ri ON ri.RestrictID = i.RestrictID
	LEFT JOIN Restriction rt ON rt.RestrictID = t.RestrictID
	LEFT JOIN CodeList age ON age.CodeID = o.AgeID
	LEFT JOIN CodeList ls ON ls.CodeID = o.LifeStageID
	LEFT JOIN CodeList pt ON pt.CodeID = i.PrepTypeID
	LEFT JOIN CodeList pv ON pv.CodeID = o.ProvenanceID
	LEFT JOIN CodeList sx ON sx.CodeID = i.SexTypeID;

-- CollEventExplView: the events.
-- No table holds: ImageFile, ImageWidth, ImageHeight (NULL).
CREATE VIEW CollEventExpl AS
SELECT e.EventID, e.EventNo, e.EventName, e.DocFileName, e.DocType, e.DocContent, NULL AS ImageFile,
	e.ImageFull, NULL AS ImageWidth, NULL AS ImageHeight
FROM CollEvent e;

-- CollEventEntryExplView: the event entries with the common names of their taxon.
-- No table holds: CommonNameLang, ImageFile, ImageWidth, ImageHeight (NULL).
CREATE VIEW CollEventEntryExpl AS
SELECT ee.ColEventEntryID AS EventEntryID, ee.ColEventID AS EventID, ee.ColTaxonID AS TaxonID,
	cn.CommonName, NULL AS CommonNameLang, ee.ColDocFileName AS DocFileName, ee.ColDocType AS DocType,
	ee.ColDocContent AS DocContent, NULL AS ImageFile, ee.ColImageFull AS ImageFull,
	NULL AS ImageWidth, NULL AS ImageHeight
FROM CollEventEntry ee
	LEFT JOIN TaxonCommonName cn ON cn.TaxonID = ee.ColTaxonID;

-- ImageExplView: the taxon images.
CREATE VIEW ImageExpl AS
SELECT im.ImageID, im.TaxonID, im.ImageSizePix, im.ModDate
FROM Image im
WHERE im.TaxonID IS NOT NULL;

-- TaxonDocExplView: the taxon documents.
CREATE VIEW TaxonDocExpl AS
SELECT d.TaxonDocID, d.DocFilename, d.DocType, d.ModDate
FROM TaxonDoc d;

-- TaxonThemeExplView: the taxon themes.
CREATE VIEW TaxonThemeExpl AS
SELECT th.ThemeID, th.TaxonID, th.ThemeTypeID
FROM TaxonTheme th;

-- TaxonExplView: the taxa with their accepted name, group, parent group, first common name and
-- web link, all their common names and theme types in one text, and the names of their codes.
-- No table holds: AltCommonNameGroup, AltCommonNameParent, CommonNameGroup, CommonNameLang,
-- CommonNameParent, GroupIDOrder, GroupNameOrder (NULL).
CREATE VIEW TaxonExpl AS
SELECT t.TaxonID, n.ValNameID AS NameID, n.ValGroupID AS GroupID, NULL AS AltCommonNameGroup,
	NULL AS AltCommonNameParent, t.BlackListRegID, bl.CodeName AS BlackListRegText, t.CitesCatID,
	cc.CodeName AS CitesCatText, cn.CommonName, NULL AS CommonNameGroup, NULL AS CommonNameLang,
	NULL AS CommonNameParent,
	(SELECT group_concat(CommonName, ' ') FROM TaxonCommonName WHERE TaxonID = t.TaxonID) AS CommonNameSearch,
	t.Descr, t.Distribution, NULL AS GroupIDOrder, g.GroupIDParent, g.GroupName,
	NULL AS GroupNameOrder, gp.GroupName AS GroupNameParent, g.GroupTree, t.Habitat, t.HardinessID,
	hd.CodeName AS HardinessName, n.ValInfraAuthor1 AS InfraAuthor1, n.ValInfraAuthor2 AS InfraAuthor2,
	n.ValInfraName1 AS InfraName1, n.ValInfraName2 AS InfraName2, n.ValInfraType1 AS InfraType1,
	n.ValInfraType2 AS InfraType2, t.LabelText, t.LifeFormID, lf.CodeName AS LifeFormName,
	n.ValNameStatus AS NameStatus, t.RedListGlobID, rg.CodeName AS RedListGlobText, t.RedListNatID,
	rn.CodeName AS RedListNatText, t.RedListRegID, rr.CodeName AS RedListRegText,
	n.ValSpecies AS Species, n.ValSpeciesAuthor AS SpeciesAuthor, n.ValTaxonName AS TaxonName,
	n.ValTaxonNameFull AS TaxonNameFull,
	(SELECT group_concat(ThemeTypeID, ',') FROM TaxonTheme WHERE TaxonID = t.TaxonID) AS ThemeTypes,
	t.UsageType, wl.Url AS WebLink
FROM Taxon t
	LEFT JOIN TaxonName n ON n.ValTaxonID = t.TaxonID AND n.ValNameStatus = 0
	LEFT JOIN TaxGroup g ON g.GroupID = n.ValGroupID
	LEFT JOIN TaxGroup gp ON gp.GroupID = g.GroupIDParent
	LEFT JOIN TaxonCommonName cn ON cn.CommonNameID =
		(SELECT MIN(CommonNameID) FROM TaxonCommonName WHERE TaxonID = t.TaxonID)
	LEFT JOIN TaxonWebLink wl ON wl.TaxonLinkID =
		(SELECT MIN(TaxonLinkID) FROM TaxonWebLink WHERE TaxonID = t.TaxonID)
	LEFT JOIN CodeList bl ON bl.CodeID = t.BlackListRegID
	LEFT JOIN CodeList cc ON cc.CodeID = t.CitesCatID
	LEFT JOIN CodeList hd ON hd.CodeID = t.HardinessID
	LEFT JOIN CodeList lf ON lf.CodeID = t.LifeFormID
	LEFT JOIN CodeList rg ON rg.CodeID = t.RedListGlobID
	LEFT JOIN CodeList rn ON rn.CodeID = t.RedListNatID
	LEFT JOIN CodeList rr ON rr.CodeID = t.RedListRegID;

-- TaxGroupExplView (the class takes its names from r.ct): the taxon groups with their rank's level.
-- No table holds: CommonName, AltCommonName (NULL).
CREATE VIEW ctn302325841 AS
SELECT g.GroupID AS ctn302345187, g.GroupIDParent AS ctn302345201, g.GroupName AS ctn302345521,
	NULL AS ctn302349563, NULL AS ctn302337907, r.RankLevel AS ctn302326054,
	g.GroupTree AS ctn302345726
FROM TaxGroup g
	LEFT JOIN TaxRank r ON r.RankID = g.RankID;

-- CollItemCountExplView (the class takes its names from Res.Str): the number of items.
CREATE VIEW Str20075 AS
SELECT COUNT(*) AS Str20077
FROM CollItem;

-- TaxonCountExplView: the number of taxa (its class's ViewSelect counts the taxa).
CREATE VIEW TaxonCountExpl AS
SELECT COUNT(TaxonID) AS TaxonCount
FROM Taxon;

-- Tables of another naming scheme that hand-written SQL reads by name, as views over the typed
-- tables with the columns that SQL uses. A name's rank is the rank of its group (TaxonName
-- ValGroupID -> TaxGroup RankID); NameStatusType.Accepted = 0.

-- tblTaxa (TaxRankTableRules.FillTaxRankCount, FillTaxRankGroup): the taxa.
CREATE VIEW tblTaxa AS
SELECT t.TaxonID AS TaxID
FROM Taxon t;

-- tblTaxonNamesLookup (FillTaxRankCount, FillTaxRankGroup): the taxa's names with their rank, and
-- that rank as the sort key of an accepted name or of a synonym.
CREATE VIEW tblTaxonNamesLookup AS
SELECT n.ValTaxonID AS TaxID, g.RankID AS QryTaxaRank,
	CASE WHEN COALESCE(n.ValNameStatus, 0) = 0 THEN g.RankID END AS SortKeyAcceptedID,
	CASE WHEN COALESCE(n.ValNameStatus, 0) <> 0 THEN g.RankID END AS SortKeySynonymID
FROM TaxonName n
	JOIN TaxGroup g ON g.GroupID = n.ValGroupID;

-- tblSortKey (FillTaxRankCount): one sort key per rank, for accepted names (the rank list keeps one
-- row per rank; no table holds a sort order for synonyms).
CREATE VIEW tblSortKey AS
SELECT r.RankID AS SortKeyID, r.RankID, r.RankID AS QryTaxaRank, r.RankLevel, r.RankName AS RankText,
	1 AS IsAccepted, 0 AS Synonym, r.Sortseq
FROM TaxRank r;

-- tblRankGroupLookup (FillTaxRankGroup): each rank with the ranks of its group, the main rank of
-- its level and the sub-level after it (as TaxRankTableRules.GetRankIDsGroup groups them).
CREATE VIEW tblRankGroupLookup AS
SELECT r.RankID, g.RankID AS QryTaxaRank
FROM TaxRank r
	JOIN TaxRank g ON g.RankLevel / 2 = r.RankLevel / 2;

-- tblTaxonRank (FillTaxRankGroup): the ranks.
CREATE VIEW tblTaxonRank AS
SELECT r.RankID
FROM TaxRank r;

-- DISPLAY_NAME (CollForm's search by taxon name): the taxa's names as displayed.
CREATE VIEW DISPLAY_NAME AS
SELECT n.ValTaxonID AS TAXON_ID, n.ValTaxonName AS NAME_SEARCH
FROM TaxonName n;

-- StoreLocality (StoreAccess.IsStoreCodeInUse, from StoreConfigTableRules): the stores, each with
-- its code and collection.
CREATE VIEW StoreLocality AS
SELECT s.StoreID, s.StoreCode, s.CollID
FROM StoreConfig s;

-- Views that typed *View classes read, as real SQLite views over the tables of schema-typed.sql
-- and the present classes' tables. Columns as the typed view declares them (db/spec).
-- Runs after schema-typed.sql and schema-system.sql (see make-db.sh).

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

/*
 * Builds an event export that joins each event row to its event base, collection object, object
 * kind, locality and two event position tables, and takes level, event kind and event status code
 * names from subqueries. The query has no where clause, so the result spans every collection in
 * the mapped tables. When the base raises MergeStart, OnMergeStart reworks the first result table.
 * It adds pivot columns of taxon, object and item attributes and object permits chosen by
 * FieldList, then rewrites each row's codes, dates, locality text and restriction values, and
 * finally drops the key and raw code columns it has used.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using Caltevan.Data.Rules;
using Caltevan.Data.Access;

namespace Pellavo.Report.Core
{
    /// <summary>
    /// Contains database reporting functionality for a specific report
    /// </summary>
    /// 
    public class ExpExch001 : DbReportBase
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the ExpExch001 class.
        /// </summary>
        /// <param name="dbSettings">Settings reference for source database</param>
        /// <param name="lookupDataSet">Dataset to use for lookup of foreign key data</param>
        public ExpExch001(DbSettings dbSettings, ILookupDataSet lookupDataSet) : base(dbSettings, lookupDataSet)
        {
            /* Table name mapping to real ones (determines final table settings for all operations) */
            string strRDBMSLevel = SqlBuilder.GetSourceTable(
                DatabaseSchema.ctnRDBMSCollObjectLevelCode, dbSettings.TableMapping);
            // Each table constant is resolved through dbSettings.TableMapping before it goes into
            // the SQL text. The ON clauses below still name tables by fixed names such as
            // eventbase, collobject, collobjkind, locality, eventrepos and eventrepos2, so the
            // mapped tables must be reachable under those names.
            string strRDBMSEventKind = SqlBuilder.GetSourceTable(
                DatabaseSchema.ctnRDBMSCollObjectEventVsEventCode, dbSettings.TableMapping);
            string strRDBMSEvent = SqlBuilder.GetSourceTable(
                DatabaseSchema.ctnRDBMSEvent, dbSettings.TableMapping);
            string strRDBMSEventStatus = SqlBuilder.GetSourceTable(
                DatabaseSchema.ctnRDBMSCollObjectEventVsEventStatusCode, dbSettings.TableMapping);
            string strRDBMSEventBase = SqlBuilder.GetSourceTable(
                DatabaseSchema.ctnRDBMSEventBase, dbSettings.TableMapping);
            // The collection object table is matched on both collection number and collection
            // object number; matching on collection number alone would pair an event with every
            // object in its collection.
            string strRDBMSCollVsCollOwner = SqlBuilder.GetSourceTable(
                DatabaseSchema.ctnRDBMSCollObjectVsCollectionObject, dbSettings.TableMapping);
            string strRDBMSKind = SqlBuilder.GetSourceTable(
                DatabaseSchema.ctnRDBMSCollObjectKindCode, dbSettings.TableMapping);
            string strRDBMSLocality = SqlBuilder.GetSourceTable(
                DatabaseSchema.ctnRDBMSLocality, dbSettings.TableMapping);
            string strRDBMSEventPos = SqlBuilder.GetSourceTable(
                DatabaseSchema.ctnRDBMSEventPosition, dbSettings.TableMapping);
            // The second position table is joined on the same three keys as the first. Both are
            // left outer joins, so an event with no position rows still appears, with nulls in
            // those columns.
            string strRDBMSEventPos2 = SqlBuilder.GetSourceTable(
                DatabaseSchema.ctnRDBMSEventPosition2, dbSettings.TableMapping);

            /* Get collection data from lookup dataset */
            UserCredDataSet userCredDataSet =
                (UserCredDataSet)LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);

            /* Set SQL for basic database query */
            SqlQuery = "select *" +
                       ", (select codename from " + strRDBMSLevel + " where codeno = objectlevelcode) as objectlevelcodename" +
                       ", (select codename from " + strRDBMSEventKind + " where codeno = eventkindcode) as eventkindcodename" +
                       ", (select codename from " + strRDBMSEventStatus + " where codeno = eventstatuscode) as eventstatus" +
                       " from " + strRDBMSEvent +
                       " left outer join " + strRDBMSEventBase + " on eventbase.collectionno = event.collectionno" +
                       " left outer join " + strRDBMSCollVsCollOwner + " on collobject.CollectionNo = event.collectionno" +
                       " and collobject.collectionobjectno = event.collectionobjectno" +
                       " left outer join " + strRDBMSKind + " on collobject.collectionobjectkindcode = collobjkind.codeno" +
                       " left outer join " + strRDBMSLocality + " on locality.localityno = event.localityno" +
                       " left outer join " + strRDBMSEventPos + " on eventrepos.collectionno = event.collectionno" +
                       " and eventrepos.collectionobjectno = event.collectionobjectno" +
                       " and eventrepos.eventno = event.eventno" +
                       " left outer join " + strRDBMSEventPos2 + " on eventrepos2.collectionno = event.collectionno" +
                       " and eventrepos2.collectionobjectno = event.collectionobjectno" +
                       " and eventrepos2.eventno = event.eventno";

            /* Enable listing field headers on report sheet */
            FieldHeader = true;

            /* Set collection name */
            ReportCollection = UserCredDataSetRules.CollName(userCredDataSet);

            /* Attach window form event method to sheet merge startup event */
            MergeStart += OnMergeStart;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Callback for the merge start event
        /// </summary>
        /// <param name="sender">Object calling the method</param>
        /// <param name="e">EventArgs associated with the event</param>
        private void OnMergeStart(object sender, EventArgs e)
        {
            /* No data set available */
            if (DataSet == null) return;

            /* Retrieve datatable reference */
            DataTable dataTable = DataSet.Tables[0];

            /* Get collection data from lookup dataset */
            UserCredDataSet userCredDataSet =
                (UserCredDataSet)LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);
            CodeDataSet codeDataSet = (CodeDataSet)LookupDataSet.GetDataSet(CodeDataSet.BaseDataSetName);
            CollectionTableRow collTableRow =
                CollectionTableRules.GetCollData(codeDataSet.CollectionTable,
                                                 UserCredDataSetRules.CollID(userCredDataSet));

            /* Check role sufficiency */
            bool restrict = !UserCredDataSetRules.IsUserInRole(
                userCredDataSet, CallingForm, AccessLevel.Postgraduate);

            /* Get column references for easy use */
            DataColumn collectionObjectNoColumn = dataTable.Columns["collectionobjectno"];
            // DataColumnCollection's string indexer ignores case and returns null for an absent
            // name, so a result set lacking any of these columns fails only later, when a row is
            // indexed with the null reference.
            DataColumn collectionNoColumn = dataTable.Columns["collectionno"];
            DataColumn eventKindCodeColumn = dataTable.Columns["eventkindcode"];
            DataColumn eventKindNameColumn = dataTable.Columns["eventkindcodename"];
            DataColumn eventStatusCodeColumn = dataTable.Columns["eventstatuscode"];
            DataColumn eventStatusColumn = dataTable.Columns["eventstatus"];
            DataColumn eventDateEndColumn = dataTable.Columns["isodateend"];
            DataColumn taxonNoColumn = dataTable.Columns["taxonno"];
            DataColumn collObjectIdColumn = dataTable.Columns["collobjectid"];
            DataColumn collItemIdColumn = dataTable.Columns["collitemid"];
            DataColumn eventDateStarColumn = dataTable.Columns["isodatestart"];
            DataColumn eventDateModColumn = dataTable.Columns["isodatemodified"];
            DataColumn displayLocalityColumn = dataTable.Columns["displaylocality"];
            DataColumn displayLocalityShortColumn = dataTable.Columns["displaylocalityshort"];
            // The restriction columns come in three levels (taxon, object, item) and two audiences
            // (public, research). Each raw value feeds a readable text column and one of the two
            // combined columns, restrictpublic or restrictresearch.
            DataColumn taxonPublicColumn = dataTable.Columns["taxonrestrictpublic"];
            DataColumn taxonPublicTextColumn = dataTable.Columns["taxonrestrictpublictext"];
            DataColumn taxonResearchColumn = dataTable.Columns["taxonrestrictresearch"];
            DataColumn taxonResearchTextColumn = dataTable.Columns["taxonrestrictresearchtext"];
            DataColumn objectPublicColumn = dataTable.Columns["objectrestrictpublic"];
            DataColumn objectPublicTextColumn = dataTable.Columns["objectrestrictpublictext"];
            DataColumn objectResearchColumn = dataTable.Columns["objectrestrictresearch"];
            DataColumn objectResearchTextColumn = dataTable.Columns["objectrestrictresearchtext"];
            DataColumn itemPublicColumn = dataTable.Columns["itemrestrictpublic"];
            DataColumn itemPublicTextColumn = dataTable.Columns["itemrestrictpublictext"];
            DataColumn itemResearchColumn = dataTable.Columns["itemrestrictresearch"];
            DataColumn itemResearchTextColumn = dataTable.Columns["itemrestrictresearchtext"];
            DataColumn publicRestrictColumn = dataTable.Columns["restrictpublic"];
            DataColumn researchRestrictColumn = dataTable.Columns["restrictresearch"];

            /* Prepare pivot columns for requested attribute lists */
            string itemParams = FieldList;
            // itemList is reused by each group below and set to null when a group is not
            // requested, so a key list from an earlier group never reaches a later lookup.
            string itemList;

            // An empty FieldList selects every group. Otherwise a group is on only if FieldList
            // contains its tag as a case-sensitive substring; for example
            // "TAXONATTRIBUTES,COLLOBJECTPERMITS" fetches taxon attributes and object permits but
            // skips object and item attributes.
            bool useTaxonAttr = itemParams.Length == 0 || itemParams.Contains("TAXONATTRIBUTES");
            // The taxon numbers of all result rows are joined with commas into one key list, so
            // the attribute lookup is a single call for the whole table rather than one per row.
            itemList = useTaxonAttr ? ReportUtility.KeysToString(dataTable, taxonNoColumn, ",") : null;
            // The lookup runs only when the group is on and a key list came back; otherwise the
            // table stays null.
            DataTable taxonAttrTable = useTaxonAttr && itemList != null
                ? TaxonDataSetRules.TaxonAttr(DbSettings, itemList) : null;
            // Pivot columns are added to the result table before the row loop, and the returned
            // names go with the same table to CopyPivotValues for each row.
            List<string> taxonAttrColumns = ReportUtility.AddPivotColumns(taxonAttrTable, dataTable);

            // Object attributes and object permits are both keyed on collobjectid, while item
            // attributes below use collitemid.
            bool useObjectAttr = itemParams.Length == 0 || itemParams.Contains("COLLOBJECTATTRIBUTES");
            itemList = useObjectAttr ? ReportUtility.KeysToString(dataTable, collObjectIdColumn, ",") : null;
            DataTable objectAttrTable = useObjectAttr && itemList != null
                ? CollectionDataSetRules.CollObjectAttr(DbSettings, itemList) : null;
            List<string> objectAttrColumns = ReportUtility.AddPivotColumns(objectAttrTable, dataTable);

            bool useItemAttr = itemParams.Length == 0 || itemParams.Contains("COLLITEMATTRIBUTES");
            itemList = useItemAttr ? ReportUtility.KeysToString(dataTable, collItemIdColumn, ",") : null;
            DataTable itemAttrTable = useItemAttr && itemList != null
                ? CollectionDataSetRules.CollItemAttr(DbSettings, itemList) : null;
            List<string> itemAttrColumns = ReportUtility.AddPivotColumns(itemAttrTable, dataTable);

            // Permits form a fourth pivot group, built the same way from the collobjectid key
            // list.
            bool useObjectPermit = itemParams.Length == 0 || itemParams.Contains("COLLOBJECTPERMITS");
            itemList = useObjectPermit ? ReportUtility.KeysToString(dataTable, collObjectIdColumn, ",") : null;
            DataTable objectPermitTable = useObjectPermit && itemList != null
                ? CollectionDataSetRules.CollObjectPermit(DbSettings, itemList) : null;
            // Permit column names are kept so the row loop can copy permit values into them.
            List<string> objectPermitColumns = ReportUtility.AddPivotColumns(objectPermitTable, dataTable);

            /* Process return values */
            foreach (DataRow row in dataTable.Rows)
            {
                /* Start edit */
                row.BeginEdit();

                /* Use pivot column values */
                ReportUtility.CopyPivotValues(taxonAttrTable, row, row[taxonNoColumn], taxonAttrColumns);
                // Each group's table is probed with the row's own key from the column that built
                // its key list: taxonno for taxon attributes, collobjectid for object attributes
                // and permits, and collitemid for item attributes.
                ReportUtility.CopyPivotValues(objectAttrTable, row, row[collObjectIdColumn], objectAttrColumns);
                ReportUtility.CopyPivotValues(itemAttrTable, row, row[collItemIdColumn], itemAttrColumns);
                ReportUtility.CopyPivotValues(objectPermitTable, row, row[collObjectIdColumn], objectPermitColumns);

                /* Presume default language column values */
                ReportUtility.UseDefaultLanguageValues(row);

                /* Modify stored values to ensure data validation */
                row[eventDateStarColumn] = Misc.ToISODate(Field.ToString(row[eventDateStarColumn]));
                // The start, end and modification dates are each read as text and rewritten in
                // place through Misc.ToISODate.
                row[eventDateEndColumn] = Misc.ToISODate(Field.ToString(row[eventDateEndColumn]));
                row[eventDateModColumn] = Misc.ToISODate(Field.ToString(row[eventDateModColumn]));

                /* Use name for event kind */
                if (Field.ToString(row[eventKindCodeColumn]).Length > 0)
                    row[eventKindNameColumn] = Enum.GetName(typeof(EventType), row[eventKindCodeColumn]);

                /* Use name for event status */
                if (Field.ToString(row[eventStatusCodeColumn]).Length > 0)
                    row[eventStatusColumn] = Enum.GetName(typeof(EventStatus), row[eventStatusCodeColumn]);

                /* Filter data by role */
                if (restrict)
                    if (Field.HasValue(row[collectionNoColumn]))
                        if (Convert.ToInt32(row[collectionNoColumn]) == 2)
                            row[collectionObjectNoColumn] = "RESTRICTED";

                /* Cleanup locality text; Alt-0155 character (typed as Alt34155) is not a single quote so convert */
                if (Field.HasValue(row[displayLocalityColumn]))
                    row[displayLocalityColumn] =
                        Field.ToString(row[displayLocalityColumn])
                            .Replace(@"´", @"'")
                            .Replace('\v', ' ');

                /* Use readable restriction texts */
                row[taxonPublicTextColumn] = ReportUtility.RestrictionText(row[taxonPublicColumn]);
                // The raw restriction values are read here and again below by RestrictionCombined.
                // Both reads must happen before the raw columns are dropped after the loop.
                row[taxonResearchTextColumn] = ReportUtility.RestrictionText(row[taxonResearchColumn]);
                row[objectPublicTextColumn] = ReportUtility.RestrictionText(row[objectPublicColumn]);
                row[objectResearchTextColumn] = ReportUtility.RestrictionText(row[objectResearchColumn]);
                row[itemPublicTextColumn] = ReportUtility.RestrictionText(row[itemPublicColumn]);
                row[itemResearchTextColumn] = ReportUtility.RestrictionText(row[itemResearchColumn]);

                /* Use combined restriction names */
                RestrictType publicRestrict = ReportUtility.RestrictionCombined(
                    row[taxonPublicColumn], row[objectPublicColumn], row[itemPublicColumn]);
                // A combined value of Allowed leaves the column as returned by the query rather than
                // writing the name Allowed.
                if (publicRestrict != RestrictType.Allowed)
                    row[publicRestrictColumn] = Enum.GetName(typeof(RestrictType), publicRestrict);

                // Research restriction is combined from the same three levels as public
                // restriction. As there, only a non-Allowed result overwrites restrictresearch
                // with its enum name.
                RestrictType researchRestrict = ReportUtility.RestrictionCombined(
                    row[taxonResearchColumn], row[objectResearchColumn], row[itemResearchColumn]);
                if (researchRestrict != RestrictType.Allowed)
                    row[researchRestrictColumn] = Enum.GetName(typeof(RestrictType), researchRestrict);

                /* Commit edit */
                row.EndEdit();
            }

            /* Cleanup of columns we never will use from database query result */
            dataTable.Columns.Remove(taxonNoColumn);
            // Columns are removed only after the loop, because every row reads them. Removal goes
            // by the held DataColumn references, and collobjectid is dropped once even though two
            // pivot groups used it.
            dataTable.Columns.Remove(collObjectIdColumn);
            dataTable.Columns.Remove(collItemIdColumn);
            dataTable.Columns.Remove(eventStatusCodeColumn);
            dataTable.Columns.Remove(eventKindCodeColumn);
            // collectionno is dropped only after the loop has used it for the role check. That
            // check set collectionobjectno to RESTRICTED for rows of collection number 2 when
            // IsUserInRole returned false for AccessLevel.Postgraduate.
            dataTable.Columns.Remove(collectionNoColumn);
            // displaylocalityshort is never read in the loop and is simply left out of the export.
            dataTable.Columns.Remove(displayLocalityShortColumn);
            // Once the six raw restriction columns are dropped, only their text and combined
            // columns remain.
            dataTable.Columns.Remove(taxonPublicColumn);
            dataTable.Columns.Remove(taxonResearchColumn);
            dataTable.Columns.Remove(objectPublicColumn);
            dataTable.Columns.Remove(objectResearchColumn);
            dataTable.Columns.Remove(itemPublicColumn);
            dataTable.Columns.Remove(itemResearchColumn);
        }

        #endregion
    }
}

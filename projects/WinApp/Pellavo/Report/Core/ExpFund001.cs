/*
 * Builds an event export limited to the current user's collection. It joins events to the event
 * base, collection object, object kind, locality and event position tables, with level, event kind
 * and status names from subqueries. A MergeStart handler reworks the first result table: it adds
 * per-language columns and can pivot taxon common names into extra columns. For each row it then
 * cleans locality and content text, converts dates and codes to readable forms, shows item numbers
 * in alpha form when the collection asks for it, and masks restricted object numbers. Key and raw
 * code columns are then dropped.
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
    /// The query's where clause keeps only events whose collection number equals the user's
    /// collection id, so every result row belongs to one collection.
    /// </summary>
    public class ExpFund001 : DbReportBase
    {
        /// <summary>
        /// Initializes a new instance of the ExpFund001 class.
        /// </summary>
        /// <param name="dbSettings">Settings reference for source database</param>
        /// <param name="lookupDataSet">Dataset to use for lookup of foreign key data</param>
        public ExpFund001(DbSettings dbSettings, ILookupDataSet lookupDataSet) : base(dbSettings, lookupDataSet)
        {
            /* Table name mapping to real ones (determines final table settings for all operations) */
            string strRDBMSLevel = SqlBuilder.GetSourceTable(
                DatabaseSchema.ctnRDBMSCollObjectLevelCode, dbSettings.TableMapping);
            // Table constants are resolved through TableMapping. The ON clauses use fixed names
            // such as eventbase, collobject, collobjkind, locality and eventrepos, so the mapped
            // tables must be reachable under those names.
            string strRDBMSEventKind = SqlBuilder.GetSourceTable(
                DatabaseSchema.ctnRDBMSCollObjectEventVsEventCode, dbSettings.TableMapping);
            string strRDBMSEvent = SqlBuilder.GetSourceTable(
                DatabaseSchema.ctnRDBMSEvent, dbSettings.TableMapping);
            string strRDBMSEventStatus = SqlBuilder.GetSourceTable(
                DatabaseSchema.ctnRDBMSCollObjectEventVsEventStatusCode, dbSettings.TableMapping);
            string strRDBMSEventBase = SqlBuilder.GetSourceTable(
                DatabaseSchema.ctnRDBMSEventBase, dbSettings.TableMapping);
            string strRDBMSCollVsCollOwner = SqlBuilder.GetSourceTable(
                DatabaseSchema.ctnRDBMSCollObjectVsCollectionObject, dbSettings.TableMapping);
            string strRDBMSKind = SqlBuilder.GetSourceTable(
                DatabaseSchema.ctnRDBMSCollObjectKindCode, dbSettings.TableMapping);
            string strRDBMSLocality = SqlBuilder.GetSourceTable(
                DatabaseSchema.ctnRDBMSLocality, dbSettings.TableMapping);
            // Only one event position table is joined here, on collection, object and event
            // number.
            string strRDBMSEventPos = SqlBuilder.GetSourceTable(
                DatabaseSchema.ctnRDBMSEventPosition, dbSettings.TableMapping);

            /* Get collection data from lookup dataset */
            UserCredDataSet userCredDataSet =
                (UserCredDataSet)LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);

            /* Set SQL for basic database query */
            SqlQuery =
                "select *" +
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
                " where (event.collectionno = " + UserCredDataSetRules.CollID(userCredDataSet).ToString() + ")";

            /* Enable listing field headers on report sheet */
            FieldHeader = true;

            /* Set collection name */
            ReportCollection = UserCredDataSetRules.CollName(userCredDataSet);

            /* Attach window form event method to sheet merge startup event */
            MergeStart += new EventHandler<EventArgs>((sender, e) =>
                {
                    /* No data set available */
                    if (DataSet == null) return;

                    /* Retrieve datatable reference */
                    DataTable dataTable = DataSet.Tables[0];

                    /* Get collection data from lookup dataset */
                    UserCredDataSet ucds =
                        (UserCredDataSet)LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);
                    // The collection row is looked up once for the user's collection. Since the
                    // query returns only that collection, one alpha-coding decision covers every
                    // row.
                    CollectionTableRow ctr =
                        CollectionTableRules.GetCollData(((CodeDataSet)LookupDataSet.GetDataSet(CodeDataSet.BaseDataSetName)).CollectionTable,
                                  UserCredDataSetRules.CollID(ucds));

                    /* Check user role */
                    bool restrict = !UserCredDataSetRules.IsUserInRole(ucds, CallingForm, AccessLevel.Postgraduate);

                    /* Get column references for easy use */
                    DataColumn objectNoColumn = dataTable.Columns["collectionobjectno"];
                    // DataColumnCollection's string indexer returns null for an absent name, so a
                    // result lacking one of these columns fails only when a row is indexed with
                    // it.
                    DataColumn collNoColumn = dataTable.Columns["collectionno"];
                    DataColumn eventStatusCode = dataTable.Columns["eventstatuscode"];
                    DataColumn eventStatus = dataTable.Columns["eventstatus"];
                    DataColumn eventDateEnd = dataTable.Columns["isodateend"];
                    DataColumn eventDateStatus = dataTable.Columns["isodatestatus"];
                    DataColumn eventEntryKindCodeColumn = dataTable.Columns["evententrykindcode"];
                    DataColumn eventEntryKindCodeNameColumn = dataTable.Columns["evententrykindname"];
                    DataColumn entDateEntered = dataTable.Columns["dateentered"];
                    DataColumn entDateUpdated = dataTable.Columns["dateupdated"];
                    DataColumn eventEntryStatusColumn = dataTable.Columns["evententrystatuscode"];
                    DataColumn eventEntryStatusNameColumn = dataTable.Columns["evententrystatusname"];
                    DataColumn taxonNoColumn = dataTable.Columns["taxonno"];
                    DataColumn collObjectIdColumn = dataTable.Columns["collobjectid"];
                    DataColumn displayLocality = dataTable.Columns["displaylocality"];
                    DataColumn content = dataTable.Columns["content"];
                    DataColumn itemNoColumn = dataTable.Columns["objectnumber"];
                    DataColumn itemNoDisplayColumn = dataTable.Columns["displayobjectnumber"];
                    DataColumn contentLng = dataTable.Columns["contentlng"];
                    DataColumn displayLocalityLngMul = dataTable.Columns["displaylocalitylng"];
                    DataColumn displayLocalityShtMul = dataTable.Columns["displaylocalitysht"];
                    DataColumn altObjNoLngMul = dataTable.Columns["alternateobjectnolng"];
                    DataColumn altObjNoShtMul = dataTable.Columns["alternateobjectnosht"];

                    /* Set reporting language */
                    ReportUtility.AddLanguageColumns(contentLng);
                    // Each of these five multilingual columns gets its language columns before the
                    // loop. ParseLanguageValue then splits it for each row, and
                    // UseDefaultLanguageValues runs afterwards.
                    ReportUtility.AddLanguageColumns(displayLocalityLngMul);
                    ReportUtility.AddLanguageColumns(displayLocalityShtMul);
                    ReportUtility.AddLanguageColumns(altObjNoLngMul);
                    ReportUtility.AddLanguageColumns(altObjNoShtMul);

                    /* Check alpha coding */
                    bool alphaCoding = CollectionTableRules.UseAlphaItemNo(ctr);

                    /* Prepare taxon pivot columns */
                    string itemParams = FieldList;
                    string itemList;
                    // With an empty FieldList, common names are always fetched; otherwise they are
                    // fetched only when FieldList contains TAXONCOMMONNAMES, matched
                    // case-sensitively.
                    bool useCommonNames = itemParams.Length == 0 || itemParams.Contains("TAXONCOMMONNAMES");
                    // All taxon numbers are joined with commas for a single TaxonCommonNames call;
                    // a null list skips the call and leaves the pivot table null.
                    itemList = useCommonNames ? ReportUtility.KeysToString(dataTable, taxonNoColumn, ",") : null;
                    DataTable taxonCommonNameVal =
                        useCommonNames && itemList != null ?
                        TaxonDataSetRules.TaxonCommonNames(DbSettings, itemList) : null;
                    // Pivot columns are added before the loop, and commName goes with the same
                    // table to CopyPivotValues for each row.
                    List<string> commName =
                        ReportUtility.AddPivotColumns(taxonCommonNameVal, dataTable);

                    /* Convert all content to readable language */
                    foreach (DataRow row in dataTable.Rows)
                    {
                        // Changes to the row are held as a pending edit until EndEdit at the end
                        // of the loop body.
                        row.BeginEdit();

                        /* Convert plain text to readable text */
                        if (Field.HasValue(row[displayLocalityLngMul]))
                            row[displayLocalityLngMul] =
                                Field.ToString(row[displayLocalityLngMul]).Replace(@"$$$Ä$$$", @"´").Replace('\v', ' ');
                        // The marker replacement is done on the raw multilingual locality text
                        // before ParseLanguageValue splits it, so the split values already carry
                        // the replaced character.
                        if (Field.HasValue(row[displayLocalityShtMul]))
                            row[displayLocalityShtMul] =
                                Field.ToString(row[displayLocalityShtMul]).Replace(@"$$$Ä$$$", @"´").Replace('\v', ' ');

                        /* Prepare multilingual display column values */
                        ReportUtility.ParseLanguageValue(row, contentLng);
                        // Language columns are filled here, after the marker cleanup and before
                        // the pivot copy and the default-language step.
                        ReportUtility.ParseLanguageValue(row, displayLocalityLngMul);
                        ReportUtility.ParseLanguageValue(row, displayLocalityShtMul);
                        ReportUtility.ParseLanguageValue(row, altObjNoLngMul);
                        ReportUtility.ParseLanguageValue(row, altObjNoShtMul);

                        /* Use taxon pivot column values */
                        ReportUtility.CopyPivotValues(taxonCommonNameVal, row, row[taxonNoColumn], commName);
                        
                        /* Convert back from multilingual display column values */
                        ReportUtility.UseDefaultLanguageValues(row);

                        /* Modify stored values to ensure data validation */
                        row[eventDateEnd] = Misc.ToISODate(Field.ToString(row[eventDateEnd]));
                        // Each date column is read as text and rewritten in place through
                        // Misc.ToISODate.
                        row[entDateEntered] = Misc.ToISODate(Field.ToString(row[entDateEntered]));
                        row[entDateUpdated] = Misc.ToISODate(Field.ToString(row[entDateUpdated]));
                        row[eventDateStatus] = Misc.ToISODate(Field.ToString(row[eventDateStatus]));

                        /* Use name for event status */
                        if (Field.ToString(row[eventStatusCode]).Length > 0)
                            row[eventStatus] = Enum.GetName(typeof(EventStatus), row[eventStatusCode]);

                        /* Use name for event entry kind */
                        if (Field.ToString(row[eventEntryKindCodeColumn]).Length > 0)
                            row[eventEntryKindCodeNameColumn] = Enum.GetName(typeof(EventEntryKind), row[eventEntryKindCodeColumn]);

                        /* Use name for event entry status */
                        if (Field.ToString(row[eventEntryStatusColumn]).Length > 0)
                            row[eventEntryStatusNameColumn] = Enum.GetName(typeof(EventEntryStatus), row[eventEntryStatusColumn]);

                        /* Use alpha coding when specified */
                        if (Field.ToString(row[itemNoColumn]).Length > 0)
                        {
                            // When the collection uses alpha item numbers, the object number is
                            // shown through Misc.ToHexavigesimal; otherwise it is copied
                            // unchanged. Convert.ToInt32 throws if the value is not an integer. An
                            // empty object number leaves the display column as queried.
                            if (alphaCoding)
                                row[itemNoDisplayColumn] =
                                    Misc.ToHexavigesimal(Convert.ToInt32(row[itemNoColumn]));
                            else
                                row[itemNoDisplayColumn] = row[itemNoColumn];
                        }

                        /* Filter data by role */
                        if (restrict)
                            if (Field.HasValue(row[collNoColumn]))
                                if (Convert.ToInt32(row[collNoColumn]) == 2)
                                    row[objectNoColumn] = "RESTRICTED";

                        /* Cleanup text; Alt-0155 character (typed as Alt34155) is not a single quote so convert */
                        if (Field.HasValue(row[displayLocality]))
                            row[displayLocality] =
                                Field.ToString(row[displayLocality])
                                    .Replace(@"´", @"'")
                                    .Replace('\v', ' ');
                        // content gets the same quote and vertical tab cleanup as displaylocality,
                        // and each is cleaned only when it holds a value.
                        if (Field.HasValue(row[content]))
                            row[content] =
                                Field.ToString(row[content])
                                    .Replace(@"´", @"'")
                                    .Replace('\v', ' ');

                        // EndEdit commits the pending changes of this row.
                        row.EndEdit();
                    }

                    /* Cleanup of columns we never will use from database query result */
                    dataTable.Columns.Remove(taxonNoColumn);
                    // objectnumber is dropped only after its value was copied or converted into
                    // displayobjectnumber.
                    dataTable.Columns.Remove(itemNoColumn);
                    // collobjectid is never read here and is simply left out; taxonno, dropped
                    // just before, served as the pivot key.
                    dataTable.Columns.Remove(collObjectIdColumn);
                    // The raw status, entry kind and entry status codes go once their names have
                    // been written.
                    dataTable.Columns.Remove(eventStatusCode);
                    dataTable.Columns.Remove(eventEntryKindCodeColumn);
                    dataTable.Columns.Remove(eventEntryStatusColumn);
                    // collectionno is dropped after the role check used it. Since the where clause
                    // keeps one collection, that check masks object numbers only when the user's
                    // collection number is 2 and IsUserInRole returned false for Postgraduate.
                    dataTable.Columns.Remove(collNoColumn);
                });
        }
    }
}

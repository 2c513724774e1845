/*
 * Builds a loan export. The constructor composes one SQL query for the current user's collection.
 * It reads event rows of base type 3 and left-joins loan, order, project, name, data set,
 * specimen, master, extension and object tables, whose physical names come from the table mapping.
 * It then attaches a MergeStart handler. On the first loaded table, that handler pivots attribute
 * tables keyed by taxon, object and specimen ids into extra columns, normalises dates, turns codes
 * into enum or restriction text, masks restricted event ids for some users, and finally drops the
 * raw code and key columns.
 */
namespace Pellavo.Report.Core {
    using Caltevan.Data.Access;
    using Caltevan.Data.Rules;
    using Pellavo.Data.Common;
    using Pellavo.Data.Rules;
    using System;
    using System.Collections.Generic;
    using System.Data;


    /// <summary>
    /// Relies on inherited members (DbSettings, LookupDataSet, DataSet, FieldList, CallingForm and
    /// the MergeStart event); the class declares no fields of its own, so all per-run state lives
    /// in the base.
    /// </summary>
    public class ExpLoan001 : DbReportBase {
        #region Constructors - Public

        public ExpLoan001(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet) {

            // Each logical table name is resolved through dbSettings.TableMapping and spliced into
            // the FROM and JOIN clauses, while the aliases stay fixed, so the column references in
            // the select list do not depend on the physical names.
            string sourceTableEvent = SqlBuilder.GetSourceTable("EVENT", dbSettings.TableMapping);
            string sourceTableCollMaterLoan = SqlBuilder.GetSourceTable("COLLMATERLOAN", dbSettings.TableMapping);
            string sourceTableProject = SqlBuilder.GetSourceTable("PROJECT", dbSettings.TableMapping);
            string sourceTableDataOrder = SqlBuilder.GetSourceTable("DATAORDER", dbSettings.TableMapping);
            string sourceTableEventName = SqlBuilder.GetSourceTable("EVENTNAME", dbSettings.TableMapping);
            string sourceTableDataSet = SqlBuilder.GetSourceTable("DATASET", dbSettings.TableMapping);
            string sourceTableCollSpecimen = SqlBuilder.GetSourceTable("COLLSPECIMEN", dbSettings.TableMapping);
            string sourceTableCollMaster = SqlBuilder.GetSourceTable("COLLMASTER", dbSettings.TableMapping);
            string sourceTableCollMatExt = SqlBuilder.GetSourceTable("COLLMATEXT", dbSettings.TableMapping);
            string sourceTableCollObject = SqlBuilder.GetSourceTable("COLLOBJECT", dbSettings.TableMapping);

            // The collection id from the user's credentials is concatenated into the WHERE clause
            // as text here, and this class never rebuilds the query, so the report stays bound to
            // the collection current at construction.
            UserCredDataSet userCredDataSet = (UserCredDataSet)LookupDataSet.GetDataSet("UserCredDataSet");
            // Every join is LEFT OUTER starting from EVENT, so an event without a loan, order or
            // specimen still yields a row with nulls in those columns. An event with several loans
            // or orders yields one row per match, so ORDER BY EVENT.EVENTNID can repeat an id.
            // COLLMATEXT hangs off COLLSPECIMEN and PROJECT off DATAORDER, so both are null
            // whenever their parent join found nothing.
            this.SqlQuery =
                "SELECT" +
                "      EVENT.EVENTNID" +
                "    , EVENT.RESTRICTION$" +
                "    , EVENT.ITEMNAME$EVTP" +
                "    , EVENTNAME.EXTSTATUS" +
                "    , DATE1" +
                "    , HRTIME1" +
                "    , MTTIME1" +
                "    , EVENT.ITEMNAME$DAT0" +
                "    , DATE2" +
                "    , HRTIME2" +
                "    , MTTIME2" +
                "    , EVENT.ITEMNAME$DAT1" +
                "    , EVENT.TIMEFORMAT1" +
                "    , HRTIME3" +
                "    , MTTIME3" +
                "    , EVENT.TIMEFORMAT2" +
                "    , TIMEDESC$" +
                "    , INSTRUMENTDESC$" +
                "    , IMAGEFILE$" +
                "    , EVENT.WEATHER$" +
                "    , CREW$" +
                "    , EVENTLOCALITY$RLTP+' '+EVENTLOCALITY$DNID as EVENTLOCALITY$RLTP" +
                "    , EVENTLOCALITY$RATT" +
                "    , EVENTLOCALITY$CNFR" +
                "    , EVENT.MISC7$" +
                "    , TEXT1" +
                "    , TEXT2" +
                "    , EVENT.TEXT3$" +
                "    , SCULPTUREDESC$" +
                "    , REASONINCOMPLETE$" +
                "    , EVENTNAME.EXT1" +
                "    , COLLMATERLOAN.LOANNO" +
                "    , COLLMATERLOAN.IDBY$ITEMNAME" +
                "    , COLLMATERLOAN.OWNER$" +
                "    , COLLMATERLOAN.SCIENTISTNAME1$" +
                "    , COLLMATERLOAN.SCIENTISTNAME2$" +
                "    , COLLMATERLOAN.SCIENTISTNAME3$" +
                "    , DATAORDER.ISSUEDBY1$" +
                "    , DATAORDER.ISSUEDBY1$NAME1" +
                "    , DATAORDER.ISSUEDBY1$NAME2" +
                "    , DATAORDER.ISSUEDBY1$NAME3" +
                "    , DATAORDER.ISSUEDATE$" +
                "    , DATAORDER.STARTDATE$" +
                "    , DATAORDER.COMPLETIONDATE$" +
                "    , DATAORDER.EXPCOMPLETIONDATE$" +
                "    , DATAORDER.REMINDERDATE$" +
                "    , PROJECT.ITEMNAME" +
                "    , COLLMATERLOAN.COLLMATERLOANNID" +
                "    , DATASET.CODE" +
                "    , DATASET.APPLICABLEDATE$" +
                "    , COLLOBJECT.COLLOBJECTNID" +
                "    , COLLSPECIMEN.COLLSPECIMENNID" +
                "    , COLLMASTER.RESTRICTION$SRTY" +
                "    , COLLMASTER.RESTRICTEDTODATE$SRES1" +
                "    , COLLOBJECT.RESTRICTION$ORTY" +
                "    , COLLOBJECT.RESTRICTEDTODATE$ORES1" +
                "    , COLLSPECIMEN.RESTRICTION$SPTY" +
                "    , COLLSPECIMEN.RESTRICTEDTODATE$SPRES1" +
                "    , EVENT.EVTS$" +
                "    , EVENT.EVTB$" +
                "	 , COLLMATEXT.EXT1" +
                "	 , COLLMATEXT.MATERIALTYPE$EXMT" +
                "    FROM " + sourceTableEvent + " EVENT" +
                "    LEFT OUTER JOIN " + sourceTableCollMaterLoan + " COLLMATERLOAN ON COLLMATERLOAN.EVENTNID = EVENT.EVENTNID" +
                "    LEFT OUTER JOIN " + sourceTableDataOrder + " DATAORDER ON DATAORDER.EVENTNID = EVENT.EVENTNID" +
                "    LEFT OUTER JOIN " + sourceTableProject + " PROJECT ON PROJECT.PROJECTNID = DATAORDER.PROJECTNID" +
                "    LEFT OUTER JOIN " + sourceTableEventName + " EVENTNAME ON EVENTNAME.EVENTNID = EVENT.EVENTNID" +
                "    LEFT OUTER JOIN " + sourceTableDataSet + " DATASET ON DATASET.DATASETNID = COLLMATERLOAN.DATASETNID" +
                "    LEFT OUTER JOIN " + sourceTableCollSpecimen + " COLLSPECIMEN ON COLLSPECIMEN.COLLSPECIMENNID = COLLMATERLOAN.COLLSPECIMENNID" +
                "    LEFT OUTER JOIN " + sourceTableCollMaster + " COLLMASTER ON COLLMASTER.COLLMASTERNID = COLLMATERLOAN.COLLMASTERNID" +
                "    LEFT OUTER JOIN " + sourceTableCollMatExt + " COLLMATEXT ON COLLMATEXT.COLLSPECIMENNID = COLLSPECIMEN.COLLSPECIMENNID" +
                "    LEFT OUTER JOIN " + sourceTableCollObject + " COLLOBJECT ON COLLOBJECT.COLLOBJECTNID = COLLMATERLOAN.COLLOBJECTNID" +
                "	 WHERE EVENT.COLLECTIONNID = " + UserCredDataSetRules.CollID(userCredDataSet).ToString() +
                "    AND EVENT.EVENTBASETYPE=3" +
                "    ORDER BY EVENT.EVENTNID";
            this.FieldHeader = true;
            // The collection display name comes from the same credential data set that supplies
            // the id in the WHERE clause.
            this.ReportCollection = UserCredDataSetRules.CollName(userCredDataSet);
            // All row post-processing happens in this handler, not in the constructor; the
            // subscription lasts for the lifetime of the report object.
            MergeStart += new EventHandler<EventArgs>(this.ExpLoan001_MergeStart);
        }

        #endregion Constructors - Public

        #region Methods - Private

        /// <summary>
        /// Returns at once when no data set is loaded; otherwise it works only on Tables[0].
        /// Columns[name] returns null for an absent name, and indexing a row or calling
        /// Columns.Remove with a null column throws. Every name looked up here must therefore exist
        /// in the loaded table, including the $MERGED and computed names that the query itself does
        /// not select.
        /// </summary>
        private void ExpLoan001_MergeStart(object sender, EventArgs e) {
            if (this.DataSet == null) {
                return;
            }

            DataTable dataTable = this.DataSet.Tables[0];
            UserCredDataSet userCredDataSet = (UserCredDataSet)LookupDataSet.GetDataSet("UserCredDataSet");
            Pellavo.Data.Common.CodeDataSet nameCodeDataSet = (Pellavo.Data.Common.CodeDataSet)LookupDataSet.GetDataSet("CodeDataSet");
            CollectionTableRules.GetCollData(nameCodeDataSet.CollectionTable, UserCredDataSetRules.CollID(userCredDataSet));

            // True when the user lacks the _View role on CallingForm; only in that case are
            // restricted event ids masked in the row loop.
            bool showRestricted = !UserCredDataSetRules.IsUserInRole(userCredDataSet, CallingForm, AccessLevel._View);

            DataColumn dataColumnEvent = dataTable.Columns["EVENT_EVENTNID"];
            DataColumn dataColumnRestriction = dataTable.Columns["EVENT_RESTRICTION$"];
            DataColumn dataColumnEventType = dataTable.Columns["EVENT_ITEMNAME$EVTP"];
            DataColumn dataColumnEventTypeName = dataTable.Columns["EVENT_ITEMNAME$EVTP$MERGED"];
            DataColumn dataColumnEventStatus = dataTable.Columns["EVENTNAME_EXTSTATUS"];
            DataColumn dataColumnEventStatusName = dataTable.Columns["EVENTNAME_EXTSTATUS$MERGED"];
            DataColumn dataColumnDate = dataTable.Columns["EVENT_DATE1"];
            DataColumn dataColumnDate1 = dataTable.Columns["EVENT_DATE2"];
            DataColumn dataColumnTimeFormat1 = dataTable.Columns["EVENT_TIMEFORMAT1"];
            DataColumn dataColumnTimeFormat2 = dataTable.Columns["EVENT_TIMEFORMAT2"];
            DataColumn dataColumnIssueDate = dataTable.Columns["DATAORDER_ISSUEDATE$"];
            DataColumn dataColumnStartDate = dataTable.Columns["DATAORDER_STARTDATE$"];
            DataColumn dataColumnCompletionDate = dataTable.Columns["DATAORDER_COMPLETIONDATE$"];
            DataColumn dataColumnEntryStatus = dataTable.Columns["EVENT_EVTS$"];
            DataColumn dataColumnEntryStatusName = dataTable.Columns["EVENT_EVTS$MERGED"];
            DataColumn dataColumnApplDate = dataTable.Columns["DATASET_APPLICABLEDATE$"];
            DataColumn dataColumnNameTaxA = dataTable.Columns["NAMETAX_A"];
            DataColumn dataColumnCollObject = dataTable.Columns["COLLOBJECT_COLLOBJECTNID"];
            DataColumn dataColumnCollSpec = dataTable.Columns["COLLSPECIMEN_COLLSPECIMENNID"];
            DataColumn dataColumnExpCompletionDate = dataTable.Columns["DATAORDER_EXPCOMPLETIONDATE$"];
            DataColumn dataColumnReminderDate = dataTable.Columns["DATAORDER_REMINDERDATE$"];
            DataColumn dataColumnNameTaxTaxon = dataTable.Columns["NAMETAXTAXON"];
            DataColumn dataColumnNameTaxON = dataTable.Columns["NAMETAX_ON"];
            DataColumn dataColumnSRty = dataTable.Columns["COLLMASTER_RESTRICTION$SRTY"];
            DataColumn dataColumnSRtyText = dataTable.Columns["COLLMASTER_RESTRICTION$SRTY$MERGED"];
            DataColumn dataColumnSRT1FD = dataTable.Columns["COLLMASTER_RESTRICTEDTODATE$SRES1"];
            DataColumn dataColumnSRT1FDText = dataTable.Columns["COLLMASTER_RESTRICTEDTODATE$SRES1$MERGED"];
            DataColumn dataColumnOrTy = dataTable.Columns["COLLOBJECT_RESTRICTION$ORTY"];
            DataColumn dataColumnOrTyText = dataTable.Columns["COLLOBJECT_RESTRICTION$ORTY$MERGED"];
            DataColumn dataColumnORT1FD = dataTable.Columns["COLLOBJECT_RESTRICTEDTODATE$ORES1"];
            DataColumn dataColumnORT1FDText = dataTable.Columns["COLLOBJECT_RESTRICTEDTODATE$ORES1$MERGED"];
            DataColumn dataColumnSpTy = dataTable.Columns["COLLSPECIMEN_RESTRICTION$SPTY"];
            DataColumn dataColumnSpTyText = dataTable.Columns["COLLSPECIMEN_RESTRICTION$SPTY$MERGED"];
            DataColumn dataColumnSPT1FD = dataTable.Columns["COLLSPECIMEN_RESTRICTEDTODATE$SPRES1"];
            DataColumn dataColumnSPT1FDText = dataTable.Columns["COLLSPECIMEN_RESTRICTEDTODATE$SPRES1$MERGED"];
            DataColumn dataColumnRestrOrigin = dataTable.Columns["RESTRICTEDORIGIN"];
            DataColumn dataColumnRestrCollObject = dataTable.Columns["RESTRICTEDCOLLOBJECT"];

            string fieldList;
            string keys;

            // An empty FieldList makes every flag below true, so every attribute lookup runs.
            // Example: FieldList "" gives taxonFlag = true; FieldList "EVENT_EVENTNID" gives
            // taxonFlag = false, so keys is null and taxonAttrs is null.
            fieldList = FieldList;
            keys = null;
            bool taxonFlag = fieldList.Length == 0 || fieldList.Contains("EVENTLOCALITY$RLTP");
            // KeysToString joins the key column's values with commas. A null result skips the
            // database call and leaves the attribute table null, yet AddPivotColumns is still
            // called, so the column list used in the row loop always comes from that helper.
            keys = taxonFlag ? ReportUtility.KeysToString(dataTable, dataColumnNameTaxA, ",") : null;
            DataTable taxonAttrs = taxonFlag && keys != null ? Pellavo.Data.Rules.TaxonDataSetRules.TaxonAttr(DbSettings, keys) : null;
            List<string> taxonColumns = ReportUtility.AddPivotColumns(taxonAttrs, dataTable);

            // The object and specimen attribute lookups test the same field name, so for any field
            // list they are either both fetched or both skipped.
            bool collObjectFlag = fieldList.Length == 0 || fieldList.Contains("COLLECTION_APPLICABLEDATE$");
            keys = collObjectFlag ? ReportUtility.KeysToString(dataTable, dataColumnCollObject, ",") : null;
            DataTable collObjectAttrs = collObjectFlag && keys != null ? Pellavo.Data.Rules.CollectionDataSetRules.CollObjectAttr(DbSettings, keys) : null;
            List<string> collObjectColumns = ReportUtility.AddPivotColumns(collObjectAttrs, dataTable);

            bool collItemFlag = fieldList.Length == 0 || fieldList.Contains("COLLECTION_APPLICABLEDATE$");
            keys = collItemFlag ? ReportUtility.KeysToString(dataTable, dataColumnCollSpec, ",") : null;
            DataTable collItemAttrs = collItemFlag && keys != null ? Pellavo.Data.Rules.CollectionDataSetRules.CollItemAttr(DbSettings, keys) : null;
            List<string> collItemColumns = ReportUtility.AddPivotColumns(collItemAttrs, dataTable);

            // Permit data is keyed by the same object id column as the object attributes, so the
            // key string is rebuilt from that column.
            bool permitFlag = fieldList.Length == 0 || fieldList.Contains("COLLOBJECT_PERMIT$");
            keys = permitFlag ? ReportUtility.KeysToString(dataTable, dataColumnCollObject, ",") : null;
            // Permit columns are added and filled from the object key in the row loop below.
            DataTable permitAttrs = permitFlag && keys != null ? Pellavo.Data.Rules.CollectionDataSetRules.CollObjectPermit(DbSettings, keys) : null;
            List<string> permitColumns = ReportUtility.AddPivotColumns(permitAttrs, dataTable);

            // Each row is changed between BeginEdit and EndEdit, so the many assignments below are
            // committed together for that row.
            foreach (DataRow dataRow in dataTable.Rows) {

                dataRow.BeginEdit();
                // Each pivot copy uses the row's key value to find attribute values and writes
                // them into the columns created above; the key columns read here are removed only
                // after the loop.
                ReportUtility.CopyPivotValues(taxonAttrs, dataRow, dataRow[dataColumnNameTaxA], taxonColumns);
                ReportUtility.CopyPivotValues(collObjectAttrs, dataRow, dataRow[dataColumnCollObject], collObjectColumns);
                ReportUtility.CopyPivotValues(collItemAttrs, dataRow, dataRow[dataColumnCollSpec], collItemColumns);
                ReportUtility.CopyPivotValues(permitAttrs, dataRow, dataRow[dataColumnCollObject], permitColumns);
                ReportUtility.UseDefaultLanguageValues(dataRow);
                // Every date column, including both TIMEFORMAT columns, is overwritten in place
                // with the ISO string from Misc.ToISODate, so these columns must accept string
                // values.
                dataRow[dataColumnExpCompletionDate] = Misc.ToISODate(Field.ToString(dataRow[dataColumnExpCompletionDate]));
                dataRow[dataColumnDate] = Misc.ToISODate(Field.ToString(dataRow[dataColumnDate]));
                dataRow[dataColumnDate1] = Misc.ToISODate(Field.ToString(dataRow[dataColumnDate1]));
                dataRow[dataColumnTimeFormat1] = Misc.ToISODate(Field.ToString(dataRow[dataColumnTimeFormat1]));
                dataRow[dataColumnTimeFormat2] = Misc.ToISODate(Field.ToString(dataRow[dataColumnTimeFormat2]));
                dataRow[dataColumnIssueDate] = Misc.ToISODate(Field.ToString(dataRow[dataColumnIssueDate]));
                dataRow[dataColumnStartDate] = Misc.ToISODate(Field.ToString(dataRow[dataColumnStartDate]));
                dataRow[dataColumnCompletionDate] = Misc.ToISODate(Field.ToString(dataRow[dataColumnCompletionDate]));
                dataRow[dataColumnReminderDate] = Misc.ToISODate(Field.ToString(dataRow[dataColumnReminderDate]));
                dataRow[dataColumnApplDate] = Misc.ToISODate(Field.ToString(dataRow[dataColumnApplDate]));

                // Code columns become enum member names in the matching $MERGED column, and the
                // length test skips null and empty values. Enum.GetName needs the stored value to
                // be of the enum's underlying type and returns null when no member has that value.
                if (Field.ToString(dataRow[dataColumnEventType]).Length > 0) {
                    dataRow[dataColumnEventTypeName] = Enum.GetName(typeof(EventType), dataRow[dataColumnEventType]);
                }

                if (Field.ToString(dataRow[dataColumnEventStatus]).Length > 0) {
                    dataRow[dataColumnEventStatusName] = Enum.GetName(typeof(EventStatus), dataRow[dataColumnEventStatus]);
                }

                if (Field.ToString(dataRow[dataColumnEntryStatus]).Length > 0) {
                    dataRow[dataColumnEntryStatusName] = Enum.GetName(typeof(EventEntryStatus), dataRow[dataColumnEntryStatus]);
                }

                // The && chain stops before Convert.ToInt32 when the restriction has no value,
                // which avoids the throw on DBNull. Only restriction 2 is masked, and it replaces
                // the event id itself with the text <RESTRICTED>.
                if (showRestricted && Field.HasValue(dataRow[dataColumnRestriction]) && Convert.ToInt32(dataRow[dataColumnRestriction]) == 2) {
                    dataRow[dataColumnEvent] = "<RESTRICTED>";
                }


                // Strips the " * " marker and vertical-tab characters from the taxon text.
                // Example: "Alpha * beta" becomes "Alpha beta".
                if (Field.HasValue(dataRow[dataColumnNameTaxTaxon])) {
                    dataRow[dataColumnNameTaxTaxon] = Field.ToString(dataRow[dataColumnNameTaxTaxon]).Replace(" * ", " ").Replace((char)11, ' ');
                }

                // Each raw restriction type and restricted-to date gets its readable text in the
                // $MERGED partner column; the raw columns are dropped after the loop.
                dataRow[dataColumnSRtyText] = ReportUtility.RestrictionText(dataRow[dataColumnSRty]);
                dataRow[dataColumnSRT1FDText] = ReportUtility.RestrictionText(dataRow[dataColumnSRT1FD]);
                dataRow[dataColumnOrTyText] = ReportUtility.RestrictionText(dataRow[dataColumnOrTy]);
                dataRow[dataColumnORT1FDText] = ReportUtility.RestrictionText(dataRow[dataColumnORT1FD]);
                dataRow[dataColumnSpTyText] = ReportUtility.RestrictionText(dataRow[dataColumnSpTy]);
                dataRow[dataColumnSPT1FDText] = ReportUtility.RestrictionText(dataRow[dataColumnSPT1FD]);

                // The master, object and specimen restriction types are folded into one
                // RestrictType. A nonzero result is written as its enum name; zero leaves
                // RESTRICTEDORIGIN as loaded.
                RestrictType restrictType = ReportUtility.RestrictionCombined(dataRow[dataColumnSRty], dataRow[dataColumnOrTy], dataRow[dataColumnSpTy]);

                if (restrictType != 0) {
                    dataRow[dataColumnRestrOrigin] = Enum.GetName(typeof(RestrictType), restrictType);
                }

                // Same folding for the three restricted-to dates, with the result stored in
                // RESTRICTEDCOLLOBJECT.
                RestrictType combined = ReportUtility.RestrictionCombined(dataRow[dataColumnSRT1FD], dataRow[dataColumnORT1FD], dataRow[dataColumnSPT1FD]);

                if (combined != 0) {
                    dataRow[dataColumnRestrCollObject] = Enum.GetName(typeof(RestrictType), combined);
                }

                dataRow.EndEdit();
            }

            // Raw code and key columns are removed only after every row is processed, because the
            // loop reads them. NAMETAX_ON is dropped without being read, and each removed column
            // must exist.
            dataTable.Columns.Remove(dataColumnNameTaxA);
            dataTable.Columns.Remove(dataColumnCollObject);
            dataTable.Columns.Remove(dataColumnCollSpec);
            dataTable.Columns.Remove(dataColumnEventStatus);
            dataTable.Columns.Remove(dataColumnEventType);
            dataTable.Columns.Remove(dataColumnRestriction);
            dataTable.Columns.Remove(dataColumnEntryStatus);
            dataTable.Columns.Remove(dataColumnNameTaxON);
            dataTable.Columns.Remove(dataColumnSRty);
            dataTable.Columns.Remove(dataColumnSRT1FD);
            dataTable.Columns.Remove(dataColumnOrTy);
            dataTable.Columns.Remove(dataColumnORT1FD);
            dataTable.Columns.Remove(dataColumnSpTy);
            dataTable.Columns.Remove(dataColumnSPT1FD);
        }
        #endregion Methods - Private
    }
}

/*
 * Builds a flat export of collection items. The constructor assembles one SQL query that
 * left-joins collection records to existence, occurrence, locality, taxon, silviculture and
 * restriction data. When MergeStart is raised, the handler reshapes the result table in place. It
 * reads the user and code lookup data sets and fetches optional taxon, attribute and permit rows
 * keyed on IDs in the result, spreading them into added pivot and parent-group columns. It then
 * walks every row once, rewriting dates, codes and flags, masking prohibited localities and
 * summarising restrictions, and only after that drops the raw input columns the loop read.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Pellavo.Report.Core {
    /// <summary>
    /// A report whose query text is fixed at construction and whose row shaping happens in the
    /// MergeStart handler. DataSet, FieldList, SelectList, DbSettings, LookupDataSet and
    /// CallingForm are not declared here and come from the base class.
    /// </summary>
    public class ExpCollItem002 : DbReportBase {
        /// <summary>
        /// Both arguments go straight to the base constructor. dbSettings is read again here for
        /// its TableMapping, so that each logical table name resolves to the physical name the
        /// query must use.
        /// </summary>
        public ExpCollItem002(Caltevan.Data.Access.DbSettings dbSettings, Caltevan.Data.Rules.ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet) {
            // Restore ambiguous table names to the unambiguous long names:

            string collection = Caltevan.Data.Access.SqlBuilder.GetSourceTable(Pellavo.Data.TableNames.Collection, dbSettings.TableMapping);
            // Each GetSourceTable call maps a logical name from TableNames through
            // dbSettings.TableMapping. Only the returned names reach the FROM and JOIN clauses,
            // while the aliases after AS stay fixed, so the column references in the SELECT list
            // never depend on the mapping.
            string existence = Caltevan.Data.Access.SqlBuilder.GetSourceTable(Pellavo.Data.TableNames.Existence, dbSettings.TableMapping);
            // The mapped existenceRef table is joined twice below, as existenceRef and as
            // colleffort, both matched on CollectionID.
            string existenceRef = Caltevan.Data.Access.SqlBuilder.GetSourceTable(Pellavo.Data.TableNames.ExistenceRef, dbSettings.TableMapping);
            string exsiccataRef = Caltevan.Data.Access.SqlBuilder.GetSourceTable(Pellavo.Data.TableNames.ExsiccataRef, dbSettings.TableMapping);
            string occurrence = Caltevan.Data.Access.SqlBuilder.GetSourceTable(Pellavo.Data.TableNames.Occurrence, dbSettings.TableMapping);
            // The mapped occurrenceLink table is joined under eight aliases below (occurLink,
            // collobject, exsiccataReference and five restriction aliases), each matched on
            // CollectionID against the collection alias.
            string occurrenceLink = Caltevan.Data.Access.SqlBuilder.GetSourceTable(Pellavo.Data.TableNames.OccurrenceLink, dbSettings.TableMapping);
            string disposition = Caltevan.Data.Access.SqlBuilder.GetSourceTable(Pellavo.Data.TableNames.Disposition, dbSettings.TableMapping);
            string locality = Caltevan.Data.Access.SqlBuilder.GetSourceTable(Pellavo.Data.TableNames.Locality, dbSettings.TableMapping);
            // Despite the variable name, this is the mapped LocAdmArea table; it is joined on
            // LocalityID and supplies the nation and administrative area name columns.
            string locQuad = Caltevan.Data.Access.SqlBuilder.GetSourceTable(Pellavo.Data.TableNames.LocAdmArea, dbSettings.TableMapping);
            // The taxon table is joined on occurrence.TaxonID rather than on a collection column,
            // so its ON clause depends on the occurrence alias joined earlier in the FROM clause.
            string taxon = Caltevan.Data.Access.SqlBuilder.GetSourceTable(Pellavo.Data.TableNames.Taxon, dbSettings.TableMapping);
            string silvBiometry = Caltevan.Data.Access.SqlBuilder.GetSourceTable(Pellavo.Data.TableNames.SilvBiometry, dbSettings.TableMapping);
            string silvVegetation = Caltevan.Data.Access.SqlBuilder.GetSourceTable(Pellavo.Data.TableNames.SilvVegetation, dbSettings.TableMapping);
            // silvProject is reached only through silvBiometry's SilvSurveyProjID, and
            // silvTrtmTable only through silvProject's SilvTreatmentID, so each of these joins
            // must follow the join of the table it keys on.
            string silvProject = Caltevan.Data.Access.SqlBuilder.GetSourceTable(Pellavo.Data.TableNames.SilvSurveyProj, dbSettings.TableMapping);
            string silvTrtmTable = Caltevan.Data.Access.SqlBuilder.GetSourceTable(Pellavo.Data.TableNames.SilvTrtm, dbSettings.TableMapping);

            // Every join is a LEFT JOIN, so each collection row survives even with no match, and
            // the unmatched table's columns come back NULL. A one-to-many join multiplies rows: a
            // collection with 2 existence rows and 3 disposition rows yields 2 × 3 = 6 result
            // rows. The trailing empty-string columns carry no database data and give the handler
            // columns to write into. WHERE 1 = 1 matches every row and lets a later condition be
            // appended beginning with AND.
            base.SqlQuery =
            "SELECT " +
                "collection." + Pellavo.Data.DataColumnNames.DomainColumn + ", " +
                "collobject." + Pellavo.Data.DataColumnNames.DomainColumn + ", " +
                "colleffort." + Pellavo.Data.DataColumnNames.DomainColumn + ", " +
                "collcomponent." + Pellavo.Data.DataColumnNames.DomainColumn + ", " +
                "disposition." + Pellavo.Data.DataColumnNames.DomainColumn + ", " +
                "existence." + Pellavo.Data.DataColumnNames.DomainColumn + ", " +
                "existenceRef." + Pellavo.Data.DataColumnNames.DomainColumn + ", " +
                "exsiccataRef." + Pellavo.Data.DataColumnNames.DomainColumn + ", " +
                "silvProject." + Pellavo.Data.DataColumnNames.DomainColumn + ", " +
                "silvBiometry." + Pellavo.Data.DataColumnNames.DomainColumn + ", " +
                "collection." + Pellavo.Data.DataColumnNames.ProjectID + ", " +
                "collection." + Pellavo.Data.DataColumnNames.CollectionID + ", " +
                "collobject." + Pellavo.Data.DataColumnNames.CollObjectID + ", " +
                "colleffort." + Pellavo.Data.DataColumnNames.CollEffortID + ", " +
                "collcomponent." + Pellavo.Data.DataColumnNames.CollComponentID + ", " +
                "collcomponent." + Pellavo.Data.DataColumnNames.RecordNumber + ", " +
                "collobject." + Pellavo.Data.DataColumnNames.TaxonID + ", " +
                "existence." + Pellavo.Data.DataColumnNames.ExistenceID + ", " +
                "occurLink." + Pellavo.Data.DataColumnNames.OccurrenceID + ", " +
                "disposition." + Pellavo.Data.DataColumnNames.DispositionID + ", " +
                "silvProject." + Pellavo.Data.DataColumnNames.SilvSurveyProjID + ", " +
                "exsiccataReference." + Pellavo.Data.DataColumnNames.ExsiccataRefID + ", " +
                "collection." + Pellavo.Data.DataColumnNames.IndividualID + ", " +
                "collobject." + Pellavo.Data.DataColumnNames.CollObjectID + ", " +
                "collection." + Pellavo.Data.DataColumnNames.PreAssignNumber + ", " +
                "collection." + Pellavo.Data.DataColumnNames.ItemNumber + ", " +
                "collobject." + Pellavo.Data.DataColumnNames.ItemNumber + ", " +
                "collection." + Pellavo.Data.DataColumnNames.CollDateBegin + ", " +
                "collection." + Pellavo.Data.DataColumnNames.CollDateEnd + ", " +
                "collection." + Pellavo.Data.DataColumnNames.CollDateVerb + ", " +
                "collection." + Pellavo.Data.DataColumnNames.CollectorName + ", " +
                "collection." + Pellavo.Data.DataColumnNames.CollectorText + ", " +
                "collection." + Pellavo.Data.DataColumnNames.CollectorRole + ", " +
                "collobject." + Pellavo.Data.DataColumnNames.CollObjectName + ", " +
                "colleffort." + Pellavo.Data.DataColumnNames.TimeAmount + ", " +
                "collcomponent." + Pellavo.Data.DataColumnNames.NumberOfObjects + ", " +
                "locality." + Pellavo.Data.DataColumnNames.LocalityID + ", " +
                "locQuad." + Pellavo.Data.DataColumnNames.AdminAreaID + ", " +
                "locality." + Pellavo.Data.DataColumnNames.Near + ", " +
                "locality." + Pellavo.Data.DataColumnNames.LocalityText + ", " +
                "locality." + Pellavo.Data.DataColumnNames.LocPreamble + ", " +
                "locality." + Pellavo.Data.DataColumnNames.LocHeader + ", " +
                "locality." + Pellavo.Data.DataColumnNames.Latitude + ", " +
                "locality." + Pellavo.Data.DataColumnNames.Longitude + ", " +
                "locality." + Pellavo.Data.DataColumnNames.GeodeticDatum + ", " +
                "locality." + Pellavo.Data.DataColumnNames.LocSpatialFit + ", " +
                "locality." + Pellavo.Data.DataColumnNames.LocUsedCoordSys + ", " +
                "locality." + Pellavo.Data.DataColumnNames.LocRefSystem + ", " +
                "locality." + Pellavo.Data.DataColumnNames.LocGeorefMethod + ", " +
                "locality." + Pellavo.Data.DataColumnNames.SpecCoordAcc + ", " +
                "locality." + Pellavo.Data.DataColumnNames.LocEvaluated + ", " +
                "locality." + Pellavo.Data.DataColumnNames.LocDateAccepted + ", " +
                "locality." + Pellavo.Data.DataColumnNames.LocAccDateOrigin + ", " +
                "locality." + Pellavo.Data.DataColumnNames.LocationNotes + ", " +
                "locQuad." + Pellavo.Data.DataColumnNames.LocNationName + ", " +
                "locQuad." + Pellavo.Data.DataColumnNames.LocAdm1Name + ", " +
                "locQuad." + Pellavo.Data.DataColumnNames.LocAdm2Name + ", " +
                "locQuad." + Pellavo.Data.DataColumnNames.LocAdm3Name + ", " +
                "locQuad." + Pellavo.Data.DataColumnNames.VerbatimLocality + ", " +
                "collobject." + Pellavo.Data.DataColumnNames.TaxonID + ", " +
                "taxon." + Pellavo.Data.DataColumnNames.TaxonNameID + ", " +
                "taxon." + Pellavo.Data.DataColumnNames.TaxonNameID + ", " +
                "existence." + Pellavo.Data.DataColumnNames.DateCollected + ", " +
                "existence." + Pellavo.Data.DataColumnNames.DetDispName + ", " +
                "existence." + Pellavo.Data.DataColumnNames.CatEntryDate + ", " +
                "existence." + Pellavo.Data.DataColumnNames.Phase + ", " +
                "existence." + Pellavo.Data.DataColumnNames.CatEntryDate + ", " +
                "existence." + Pellavo.Data.DataColumnNames.YourTag + ", " +
                "occurLink." + Pellavo.Data.DataColumnNames.DeterminerText + ", " +
                "occurLink." + Pellavo.Data.DataColumnNames.DetYear + ", " +
                "occurLink." + Pellavo.Data.DataColumnNames.DetMonth + ", " +
                "occurLink." + Pellavo.Data.DataColumnNames.DetDay + ", " +
                "occurLink." + Pellavo.Data.DataColumnNames.DetMethod + ", " +
                "occurLink." + Pellavo.Data.DataColumnNames.DetRefBy + ", " +
                "occurLink." + Pellavo.Data.DataColumnNames.DetAccValue + ", " +
                "disposition." + Pellavo.Data.DataColumnNames.AccessLevel + ", " +
                "occurrence." + Pellavo.Data.DataColumnNames.DetDispName + ", " +
                "occurrence." + Pellavo.Data.DataColumnNames.Notes + ", " +
                "occurrence." + Pellavo.Data.DataColumnNames.DataSign + ", " +
                "silvBiometry." + Pellavo.Data.DataColumnNames.MeasureCode + ", " +
                "silvVegetation." + Pellavo.Data.DataColumnNames.VegCode + ", " +
                "silvProject." + Pellavo.Data.DataColumnNames.ProjectCode + ", " +
                "silvProject." + Pellavo.Data.DataColumnNames.TreatmentSystem + ", " +
                "silvTrtmTable." + Pellavo.Data.DataColumnNames.SiteClass + ", " +
                "silvStandTable." + Pellavo.Data.DataColumnNames.ManagerHistory + ", " +
                "standAttrs." + Pellavo.Data.DataColumnNames.DomainColumn + ", " +
                "standAttrs." + Pellavo.Data.DataColumnNames.AttrDomainColumn + ", " +
                "standAttrs." + Pellavo.Data.DataColumnNames.AttrDomainColumn + ", " +
                "sttrMixT." + Pellavo.Data.DataColumnNames.TreeSpeciesPct + ", " +
                "sttrMixT." + Pellavo.Data.DataColumnNames.TreeAgeRange + ", " +
                "sttrStrc." + Pellavo.Data.DataColumnNames.TreeLayer + ", " +
                "sttr_strc." + Pellavo.Data.DataColumnNames.TreeSpecies + ", " +
                "existence." + Pellavo.Data.DataColumnNames.AccessionNumber + ", " +
                "exsiccataRef." + Pellavo.Data.DataColumnNames.ExsiccataNumber + ", " +
                "exsiccataref." + Pellavo.Data.DataColumnNames.GenusAbbrev + ", " +
                "exsiccataref." + Pellavo.Data.DataColumnNames.ExsiccataItemNumber + ", " +
                "silvProject." + Pellavo.Data.DataColumnNames.SilvSurveyProjID + ", " +
                "silvBiometry." + Pellavo.Data.DataColumnNames.SilvBiometryID + ", " +
                "silvVegetation." + Pellavo.Data.DataColumnNames.SilvVegID + ", " +
                "silvProject." + Pellavo.Data.DataColumnNames.SilvSurveyProjUUID + ", " +
                "silvProject." + Pellavo.Data.DataColumnNames.ProjectDescription + ", " +
                "silvTrtmTable." + Pellavo.Data.DataColumnNames.TreatmentName + ", " +
                "silvTrtmTable." + Pellavo.Data.DataColumnNames.EvalProgramType + ", " +
                "silvTrtmTable." + Pellavo.Data.DataColumnNames.EvalProgramText + ", " +
                "silvTrtmTable." + Pellavo.Data.DataColumnNames.TreatmentDate + ", " +
                "silvStandTable.Reference, " +
                "silvStandTable." + Pellavo.Data.DataColumnNames.StandLength + ", " +
                "silvStandTable." + Pellavo.Data.DataColumnNames.StandWidth + ", " +
                "silvBiometry." + Pellavo.Data.DataColumnNames.SamplePlotName + ", " +
                "silvBiometry." + Pellavo.Data.DataColumnNames.SampleMethod + ", " +
                "silvBiometry." + Pellavo.Data.DataColumnNames.SampleSize + ", " +
                "silvBiometry." + Pellavo.Data.DataColumnNames.PermanentSample + ", " +
                "silvVegetation." + Pellavo.Data.DataColumnNames.SampleSize + ", " +
                "existenceRef." + Pellavo.Data.DataColumnNames.ExsiccataTitle + ", " +
                "collection." + Pellavo.Data.DataColumnNames.Project + ", " +
                "silvProjOwnerRestrict.restrictType, " +
                "silvProjOwnerRestrict.restrictMessage, " +
                "silvProjContrRestrict.restrictType, " +
                "silvProjContrRestrict.restrictMessage, " +
                "collection." + Pellavo.Data.DataColumnNames.CollectionRestrict + ", " +
                "collectionRestriction." + Pellavo.Data.DataColumnNames.RestrictMessage + ", " +
                "collObjectRestrict.restrictType, " +
                "collObjectRestrict.restrictMessage, " +
                "existenceRestriction.restrictType, " +
                "existenceRestriction.restrictMessage, " +
                "locality." + Pellavo.Data.DataColumnNames.LocalityRestrict + ", " +
                "locRestriction.restrictMessage, " +
                "collectionRestriction.restrictType, " +
                "locRestriction.restrictType, " +
                "'' AS " + Pellavo.Data.DataColumnNames.ProjectDataPermit + ", " +
                "'' AS " + Pellavo.Data.DataColumnNames.CollectionDataPermit + ", " +
                "'' AS " + Pellavo.Data.DataColumnNames.CollObjectDataPermit + ", " +
                "'' AS restrictProj, " +
                "'' AS restrictCollection, " +
                "'' AS restrictCollObject, " +
                "'' AS restrictExistence, " +
                "'' AS restrictLocality, " +
                "'' AS " + Pellavo.Data.DataColumnNames.PermitAccess + ", " +
                "'' AS taxonExample " +
            "FROM " + collection + " AS " + "collection" + " " +
            "LEFT JOIN " + existenceRef + " AS existenceRef " +
                "ON existenceRef." + Pellavo.Data.DataColumnNames.CollectionID + " = " +
                "collection." + Pellavo.Data.DataColumnNames.CollectionID + " " +
            "LEFT JOIN " + occurrence + " AS occurrence " +
                "ON occurrence." + Pellavo.Data.DataColumnNames.CollectionID + " = " +
                "collection." + Pellavo.Data.DataColumnNames.CollectionID + " " +
            "LEFT JOIN " + occurrenceLink + " AS occurLink " +
                "ON occurLink." + Pellavo.Data.DataColumnNames.CollectionID + " = " +
                "collection." + Pellavo.Data.DataColumnNames.CollectionID + " " +
            "LEFT JOIN " + locQuad + " AS locQuad " +
                "ON locQuad." + Pellavo.Data.DataColumnNames.LocalityID + " = " +
                "collection." + Pellavo.Data.DataColumnNames.LocalityID + " " +
            "LEFT JOIN " + occurrenceLink + " AS collobject " +
                "ON collobject." + Pellavo.Data.DataColumnNames.CollectionID + " = " +
                "collection." + Pellavo.Data.DataColumnNames.CollectionID + " " +
            "LEFT JOIN " + existenceRef + " AS colleffort " +
                "ON colleffort." + Pellavo.Data.DataColumnNames.CollectionID + " = " +
                "collection." + Pellavo.Data.DataColumnNames.CollectionID + " " +
            "LEFT JOIN " + locality + " AS locality " +
                "ON locality." + Pellavo.Data.DataColumnNames.LocalityID + " = " +
                "collection." + Pellavo.Data.DataColumnNames.LocalityID + " " +
            "LEFT JOIN " + silvBiometry + " AS silvBiometry " +
                "ON silvBiometry." + Pellavo.Data.DataColumnNames.CollectionID + " = " +
                "collection." + Pellavo.Data.DataColumnNames.CollectionID + " " +
            "LEFT JOIN " + silvVegetation + " AS silvVegetation " +
                "ON silvVegetation." + Pellavo.Data.DataColumnNames.CollectionID + " = " +
                "collection." + Pellavo.Data.DataColumnNames.CollectionID + " " +
            "LEFT JOIN " + silvProject + " AS silvProject " +
                "ON silvProject." + Pellavo.Data.DataColumnNames.SilvSurveyProjID + " = " +
                "silvBiometry." + Pellavo.Data.DataColumnNames.SilvSurveyProjID + " " +
            "LEFT JOIN " + exsiccataRef + " AS exsiccataRef " +
                "ON exsiccataRef." + Pellavo.Data.DataColumnNames.CollectionID + " = " +
                "collection." + Pellavo.Data.DataColumnNames.CollectionID + " " +
            "LEFT JOIN " + silvTrtmTable + " AS silvTrtmTable " +
                "ON silvTrtmTable." + Pellavo.Data.DataColumnNames.SilvTreatmentID + " = " +
                "silvProject." + Pellavo.Data.DataColumnNames.SilvTreatmentID + " " +
            "LEFT JOIN " + existence + " AS existence " +
                "ON existence." + Pellavo.Data.DataColumnNames.CollectionID + " = " +
                "collection." + Pellavo.Data.DataColumnNames.CollectionID + " " +
            "LEFT JOIN " + collection + " AS collcomponent " +
                "ON collcomponent." + Pellavo.Data.DataColumnNames.CollectionID + " = " +
                "collection." + Pellavo.Data.DataColumnNames.CollectionID + " " +
            "LEFT JOIN " + collection + " AS collectionRestriction " +
                "ON collectionRestriction." + Pellavo.Data.DataColumnNames.CollectionID + " = " +
                "collection." + Pellavo.Data.DataColumnNames.CollectionID + " " +
            "LEFT JOIN " + occurrenceLink + " AS silvProjOwnerRestrict " +
                "ON silvProjOwnerRestrict." + Pellavo.Data.DataColumnNames.CollectionID + " = " +
                "collection." + Pellavo.Data.DataColumnNames.CollectionID + " " +
            "LEFT JOIN " + occurrenceLink + " AS silvProjContrRestrict " +
                "ON silvProjContrRestrict." + Pellavo.Data.DataColumnNames.CollectionID + " = " +
                "collection." + Pellavo.Data.DataColumnNames.CollectionID + " " +
            "LEFT JOIN " + disposition + " AS disposition " +
                "ON disposition." + Pellavo.Data.DataColumnNames.CollectionID + " = " +
                "collection." + Pellavo.Data.DataColumnNames.CollectionID + " " +
            "LEFT JOIN " + occurrenceLink + " AS collObjectRestrict " +
                "ON collObjectRestrict." + Pellavo.Data.DataColumnNames.CollectionID + " = " +
                "collection." + Pellavo.Data.DataColumnNames.CollectionID + " " +
            "LEFT JOIN " + occurrenceLink + " AS existenceRestriction " +
                "ON existenceRestriction." + Pellavo.Data.DataColumnNames.CollectionID + " = " +
                "collection." + Pellavo.Data.DataColumnNames.CollectionID + " " +
            "LEFT JOIN " + occurrenceLink + " AS locRestriction " +
                "ON locRestriction." + Pellavo.Data.DataColumnNames.CollectionID + " = " +
                "collection." + Pellavo.Data.DataColumnNames.CollectionID + " " +
            "LEFT JOIN " + occurrenceLink + " AS exsiccataReference " +
                "ON exsiccataReference." + Pellavo.Data.DataColumnNames.CollectionID + " = " +
                "collection." + Pellavo.Data.DataColumnNames.CollectionID + " " +
            "LEFT JOIN " + taxon + " AS taxon " +
                "ON taxon." + Pellavo.Data.DataColumnNames.TaxonID + " = " +
                "occurrence." + Pellavo.Data.DataColumnNames.TaxonID + " " +
            "WHERE 1 = 1";

            this.FieldHeader = true;
            // The handler is attached once per instance. Each MergeStart raised on this report
            // runs the post-processing below against whatever DataSet the report then holds.
            this.MergeStart += new EventHandler<EventArgs>(ExpCollItem002_MergeStart);
        }

        /// <summary>
        /// Runs in four phases whose order matters. It first resolves lookup data and columns, then
        /// adds language, parent-group and pivot columns, then rewrites every row, and finally
        /// removes the raw input columns. It works in place on the first table of DataSet and
        /// returns nothing.
        /// </summary>
        void ExpCollItem002_MergeStart(object sender, EventArgs e) {
            // With no DataSet there is nothing to shape, and returning here leaves the report
            // untouched.
            if (this.DataSet == null) return;

            // The query result is taken to be the first table, and every column lookup and column
            // addition below targets it.
            DataTable inputTable = this.DataSet.Tables[0];

            String selection;
            DataColumn collIDColumn, collObjectIDColumn, existIDColumn;
            Pellavo.Data.Common.UserCredDataSet userCredDataSet;
            Pellavo.Data.Common.CodeDataSet codeDataSet;
            Pellavo.Data.Common.CollectionTableRow collectionTableRow;
            DataColumn projectDataPermitColumn;

            String temp;

            // A single TaxonNameTable row is created once and reused as a buffer for every result
            // row. Each row's taxonNameID is looked up into it, and the buffer is read only when
            // LookupData reports success, so a value left over from an earlier row is never
            // written.
            Pellavo.Data.Common.TaxonDataSet taxonDataSet1 = new Pellavo.Data.Common.TaxonDataSet();
            Pellavo.Data.Common.TaxonNameTable taxonNameTabe = taxonDataSet1.TaxonNameTable;
            Pellavo.Data.Common.TaxonNameTableRow taxonNameRow = taxonNameTabe.NewRow();

            // Both lookup data sets are fetched by their base names and cast directly. A data set
            // of another type throws InvalidCastException here, before any row is touched.
            userCredDataSet = (Pellavo.Data.Common.UserCredDataSet)this.LookupDataSet.GetDataSet(Pellavo.Data.Common.UserCredDataSet.BaseDataSetName);
            codeDataSet = (Pellavo.Data.Common.CodeDataSet)this.LookupDataSet.GetDataSet(Pellavo.Data.Common.CodeDataSet.BaseDataSetName);

            // collectionTableRow describes the user's current collection, found by the collection
            // ID held in the credentials. It later steers scientific-name formatting, the
            // parent-group table and whether item numbers are shown alphabetically.
            collectionTableRow = Pellavo.Data.Rules.CollectionTableRules.GetCollData(
                codeDataSet.CollectionTable,
                Pellavo.Data.Rules.UserCredDataSetRules.CollID(userCredDataSet)
                );

            Pellavo.Data.Rules.UserCredDataSetRules.CollID(userCredDataSet);

            // Update data column:
            collIDColumn = inputTable.Columns["collID"];
            // Columns are fetched by literal name from the result table. DataColumnCollection
            // returns null for a name it lacks, and indexing a row with a null column throws, so
            // every column read in the loop must exist in the result before the handler runs.
            collObjectIDColumn = inputTable.Columns["collObjectID"];
            existIDColumn = inputTable.Columns["existID"];
            DataColumn taxon = inputTable.Columns["taxon"];
            DataColumn taxonNameIDColumn = inputTable.Columns["taxonNameID"];
            DataColumn recordNumberColumn = inputTable.Columns["recordNumber"];
            DataColumn recordNoColumn = inputTable.Columns["recordNo"];
            DataColumn accessTimeColumn = inputTable.Columns["accessTime"];
            DataColumn accessTimeDisplayColumn = inputTable.Columns["accessTimeDisplay"];
            DataColumn catEntryDateColumn = inputTable.Columns["catEntryDate"];
            DataColumn catEntryDateDisplayColumn = inputTable.Columns["catEntryDateDisplay"];
            DataColumn detDateColumn = inputTable.Columns["determinedDate"];
            DataColumn detDateDisplayColumn = inputTable.Columns["determinedDateDisplay"];
            DataColumn catUpdateDateColumn = inputTable.Columns["catUpdateDate"];
            DataColumn catUpdateDateDisplayColumn = inputTable.Columns["catUpdateDateDisplay"];
            DataColumn latLongTextColumn = inputTable.Columns["latLongText"];
            DataColumn latLongDetailsColumn = inputTable.Columns["latLongDetails"];
            DataColumn latLongDetailsRawColumn = inputTable.Columns["latLongDetailsRaw"];
            DataColumn geodeticDatumColumn = inputTable.Columns["geodeticDatum"];
            DataColumn geodeticDatumTextColumn = inputTable.Columns["geodeticDatumText"];
            DataColumn commonNameLangColumn = inputTable.Columns["commonNameLang"];
            DataColumn locQualifierColumn = inputTable.Columns["locQualifier"];
            DataColumn collEventRestrictedColumn = inputTable.Columns["collEventRestricted"];
            DataColumn localityTextColumn = inputTable.Columns["localityText"];
            DataColumn projectColumn = inputTable.Columns["project"];
            // projectDataPermit is an output column: the loop overwrites it on each row with the
            // codes built from that row's project text.
            projectDataPermitColumn = inputTable.Columns["projectDataPermit"];
            DataColumn locEnvDescColumn = inputTable.Columns["locEnvDesc"];
            DataColumn startDayNightColumn = inputTable.Columns["startDayNight"];
            DataColumn locDistDescColumn = inputTable.Columns["locDistDesc"];
            DataColumn locHabitatDescColumn = inputTable.Columns["locHabitatDesc"];
            DataColumn itemNoColumn = inputTable.Columns["itemNo"];
            DataColumn itemNoDisplay = inputTable.Columns["itemNoDisplay"];
            DataColumn detVerificationDateColumn = inputTable.Columns["detVerificationDate"];
            DataColumn itemStatusColumn = inputTable.Columns["itemStatus"];
            DataColumn itemStatusTextColumn = inputTable.Columns["itemStatusText"];
            DataColumn annualCycleStageColumn = inputTable.Columns["annualCycleStage"];
            DataColumn annualCycleStageDisplayColumn = inputTable.Columns["annualCycleStageDisplay"];
            DataColumn itemConditionTextColumn = inputTable.Columns["itemConditionText"];
            DataColumn itemConditionColumn = inputTable.Columns["itemCondition"];
            DataColumn detVerificationIntColumn = inputTable.Columns["detVerificationInt"];
            DataColumn dispPublicColumn = inputTable.Columns["dispPublic"];
            DataColumn dispositionColumn = inputTable.Columns["dispositionText"];
            DataColumn pubRevisedDateColumn = inputTable.Columns["pubRevisedDate"];
            DataColumn pubRevisedDateDisplayColumn = inputTable.Columns["pubRevisedDateDisplay"];
            DataColumn incubatedEndColumn = inputTable.Columns["incubatedEnd"];
            DataColumn incubatedEndDisplayColumn = inputTable.Columns["incubatedEndDisplay"];
            DataColumn vegetationNameColumn = inputTable.Columns["vegetationName"];
            DataColumn projectCodeColumn = inputTable.Columns["projectCode"];
            DataColumn treatmentSystemColumn = inputTable.Columns["treatmentSystem"];
            DataColumn siteClassColumn = inputTable.Columns["siteClass"];
            DataColumn scientificNameColumn = inputTable.Columns["scientificName"];
            DataColumn familyColumn = inputTable.Columns["family"];
            DataColumn taxonNameColumn = inputTable.Columns["taxonName"];
            DataColumn ownershipColumn = inputTable.Columns["ownership"];
            DataColumn ownershipGroupColumn = inputTable.Columns["ownershipGroup"];
            DataColumn projReviewDateColumn = inputTable.Columns["projReviewDate"];
            DataColumn projReviewDateDisplayColumn = inputTable.Columns["projReviewDateDisplay"];
            DataColumn projReviewDateAltColumn = inputTable.Columns["projReviewDateAlt"];
            DataColumn projReviewDateDisplayAltColumn = inputTable.Columns["projReviewDateDisplayAlt"];
            DataColumn projOwnerRestrictColumn = inputTable.Columns["projOwnerRestrict"];
            DataColumn projOwnerRestrictMsgColumn = inputTable.Columns["projOwnerRestrictMsg"];
            DataColumn projContrRestrictColumn = inputTable.Columns["projContrRestrict"];
            DataColumn projContrRestrictMsgColumn = inputTable.Columns["projContrRestrictMsg"];
            DataColumn collectionRestrictColumn = inputTable.Columns["collectionRestrict"];
            DataColumn collectionRestrictMsgColumn = inputTable.Columns["collectionRestrictMsg"];
            DataColumn collObjectRestrictColumn = inputTable.Columns["collObjectRestrict"];
            DataColumn collObjectRestrictionMsgColumn = inputTable.Columns["collObjectRestrictionMsg"];
            DataColumn existenceRestrictionColumn = inputTable.Columns["existenceRestriction"];
            DataColumn existenceRestrictionMsgColumn = inputTable.Columns["existenceRestrictionMsg"];
            DataColumn localityRestrictColumn = inputTable.Columns["localityRestrict"];
            DataColumn localityRestrictionMsgColumn = inputTable.Columns["localityRestrictionMsg"];
            // These two columns receive the combined restriction names computed at the end of each
            // row; they are written only when the combined restriction is non-zero.
            DataColumn collectionRestrictMsgs = inputTable.Columns["collectionRestrictMsgs"];
            DataColumn localityRestrictMsgs = inputTable.Columns["localityRestrictMsgs"];
            DataColumn longitudeColumn = inputTable.Columns["longitude"];
            DataColumn coordColumn = inputTable.Columns["coord"];
            DataColumn latitudeColumn = inputTable.Columns["latitude"];
            DataColumn verbatimLatitudeColumn = inputTable.Columns["verbatimLatitude"];
            DataColumn latLongFixColumn = inputTable.Columns["latLongFix"];
            DataColumn latLongFixDisplayColumn = inputTable.Columns["latLongFixDisplay"];
            DataColumn replicaDateColumn = inputTable.Columns["replicaDate"];
            DataColumn replicaDateDisplayColumn = inputTable.Columns["replicaDateDisplay"];
            DataColumn parentSex1Column = inputTable.Columns["parentSex1"];
            DataColumn parentSex1TextColumn = inputTable.Columns["parentSex1Text"];
            DataColumn segregationColumn = inputTable.Columns["segregation"];
            DataColumn segregationDisplayColumn = inputTable.Columns["segregationDisplay"];
            DataColumn parentSex2Column = inputTable.Columns["parentSex2"];
            DataColumn parentSex2TextColumn = inputTable.Columns["parentSex2Text"];
            DataColumn hybridGeometricColumn = inputTable.Columns["hybridGeometric"];
            DataColumn hybridGeometricDisplayColumn = inputTable.Columns["hybridGeometricDisplay"];

            // Add language columns:

            ReportUtility.AddLanguageColumns(vegetationNameColumn);
            // The six AddLanguageColumns calls all run before the row loop, which calls
            // ParseLanguageValue on the same six columns. Whatever columns they add therefore
            // exist before any row is edited.
            ReportUtility.AddLanguageColumns(projectCodeColumn);
            ReportUtility.AddLanguageColumns(treatmentSystemColumn);
            ReportUtility.AddLanguageColumns(siteClassColumn);
            ReportUtility.AddLanguageColumns(ownershipColumn);
            ReportUtility.AddLanguageColumns(ownershipGroupColumn);

            // FieldList is read as a string. An empty list selects every optional pivot group
            // below. A non-empty list selects a group when the group's name occurs anywhere in it,
            // since String.Contains is a substring test.
            selection = this.FieldList;
            string keys = null;

            // selectedTaxGroupTable starts empty and is handed to GetParentGroups for every row,
            // so anything that call stores in it carries over from one row to the next.
            Pellavo.Data.Common.TaxGroupTable selectedTaxGroupTable = new Pellavo.Data.Common.TaxGroupTable();
            // The parent group table depends only on the current collection, so it is built once.
            // AddParentGroupColumns adds columns to the result and returns the list of names that
            // CopyParentGroupValues fills per row.
            DataTable parentGroupTable = Pellavo.Data.Rules.TaxGroupTableRules.CreateParentGroupTable(this.DbSettings, collectionTableRow);

            // Unlike the pivot groups, taxon groups are chosen from SelectList, not FieldList. The
            // flag is passed on instead of skipping the call, so AddParentGroupColumns runs
            // whether or not the group is selected.
            bool selected = this.SelectList.Contains("taxonGroups");
            List<string> parentGroupColumns = ReportUtility.AddParentGroupColumns(parentGroupTable, inputTable, selected);

            // Add pivot columns:

            selected = selection.Length == 0 || selection.Contains("commonNames");
            // Each pivot group follows one pattern. When the group is selected, KeysToString joins
            // the key column's values with commas, and the Rules call fetches matching rows for
            // those keys. When the group is off or no keys come back, the table stays null, and it
            // is still passed to AddPivotColumns here and to CopyPivotValues in the loop.
            keys = selected ? ReportUtility.KeysToString(inputTable, taxon, ",") : null;
            DataTable commonNameTable = selected && keys != null ? Pellavo.Data.Rules.TaxonDataSetRules.TaxonCommonNames(
                this.DbSettings, keys) : null;
            List<string> commonNameColumns = ReportUtility.AddPivotColumns(commonNameTable, inputTable);

            selected = selection.Length == 0 || selection.Contains("synonyms");
            // Synonyms use the same taxon key column as common names; the comma-joined key string
            // is built again from that column.
            keys = selected ? ReportUtility.KeysToString(inputTable, taxon, ",") : null;
            DataTable synonymTable = selected && keys != null ? Pellavo.Data.Rules.TaxonDataSetRules.TaxonSynonymNames(
                this.DbSettings, keys) : null;
            List<string> synonymColumns = ReportUtility.AddPivotColumns(synonymTable, inputTable);

            selected = selection.Length == 0 || selection.Contains("taxonAttributes");
            keys = selected ? ReportUtility.KeysToString(inputTable, taxon, ",") : null;
            DataTable taxonAttrTable = selected && keys != null ? Pellavo.Data.Rules.TaxonDataSetRules.TaxonAttr(
                this.DbSettings, keys) : null;
            List<string> taxonAttrColumns = ReportUtility.AddPivotColumns(taxonAttrTable, inputTable);

            selected = selection.Length == 0 || selection.Contains("collObjectAttributes");
            // Object attributes and object permits are keyed on collObjectID, existence attributes
            // on existID, and the three taxon groups on the taxon column. CopyPivotValues in the
            // loop passes the same key column that gathered each table's keys.
            keys = selected ? ReportUtility.KeysToString(inputTable, collObjectIDColumn, ",") : null;
            DataTable collObjectAttrTable = selected && keys != null ? Pellavo.Data.Rules.CollectionDataSetRules.CollObjectAttr(
                this.DbSettings, keys) : null;
            List<string> collObjectAttrColumns = ReportUtility.AddPivotColumns(collObjectAttrTable, inputTable);

            selected = selection.Length == 0 || selection.Contains("existAttributes");
            keys = selected ? ReportUtility.KeysToString(inputTable, existIDColumn, ",") : null;
            // CollItemAttr is the call that serves the existAttributes group, fed with existID
            // keys.
            DataTable existAttrTable = selected && keys != null ? Pellavo.Data.Rules.CollectionDataSetRules.CollItemAttr(
                this.DbSettings, keys) : null;
            List<string> existAttrColumns = ReportUtility.AddPivotColumns(existAttrTable, inputTable);

            selected = selection.Length == 0 || selection.Contains("collObjectPermit");
            keys = selected ? ReportUtility.KeysToString(inputTable, collObjectIDColumn, ",") : null;
            DataTable collObjectPermitTable = selected && keys != null ? Pellavo.Data.Rules.CollectionDataSetRules.CollObjectPermit(
                this.DbSettings, keys) : null;
            List<string> collObjectPermitColumns = ReportUtility.AddPivotColumns(collObjectPermitTable, inputTable);

            // Each row is wrapped in BeginEdit and EndEdit, so its many assignments are committed
            // together when EndEdit is reached at the bottom of the body.
            foreach (DataRow row in inputTable.Rows) {
                row.BeginEdit();

                // Parse language values:

                ReportUtility.ParseLanguageValue(row, vegetationNameColumn);
                ReportUtility.ParseLanguageValue(row, projectCodeColumn);
                ReportUtility.ParseLanguageValue(row, treatmentSystemColumn);
                ReportUtility.ParseLanguageValue(row, siteClassColumn);

                // The ownership columns get the same language parsing as the four silviculture
                // columns above.
                ReportUtility.ParseLanguageValue(row, ownershipColumn);
                ReportUtility.ParseLanguageValue(row, ownershipGroupColumn);

                // Copy pivot values:

                ReportUtility.CopyPivotValues(commonNameTable, row, row[taxon], commonNameColumns);
                // For each pivot table, the row's own key value selects which pivot entries are
                // copied into the columns that AddPivotColumns created for that table.
                ReportUtility.CopyPivotValues(synonymTable, row, row[taxon], synonymColumns);
                ReportUtility.CopyPivotValues(taxonAttrTable, row, row[taxon], taxonAttrColumns);
                ReportUtility.CopyPivotValues(collObjectAttrTable, row, row[collObjectIDColumn], collObjectAttrColumns);
                ReportUtility.CopyPivotValues(existAttrTable, row, row[existIDColumn], existAttrColumns);
                ReportUtility.CopyPivotValues(collObjectPermitTable, row, row[collObjectIDColumn], collObjectPermitColumns);

                // Copy parent values:

                ReportUtility.CopyParentGroupValues(Pellavo.Data.Rules.TaxGroupTableRules.GetParentGroups(
                    this.DbSettings, parentGroupTable, selectedTaxGroupTable, row[familyColumn], row[taxonNameColumn],
                    codeDataSet.TaxRankTable), row, parentGroupColumns);

                // UseDefaultLanguageValues runs only after the language parsing, pivot copies and
                // parent-group copy have filled the row. GetParentGroups, called just above, is
                // given the row's family and taxonName together with the code data set's rank
                // table.
                ReportUtility.UseDefaultLanguageValues(row);

                // temp holds the text of whichever column is being converted. The scientific name
                // follows: only when taxonNameID is found is it rebuilt by CreateGenusSpeciesName
                // with the current collection's settings. Otherwise scientificName keeps its
                // queried value.
                temp = string.Empty;

                // Add formatted data:

                if (Caltevan.Data.Rules.DataTableRules.LookupData(this.DbSettings, taxonNameTabe, row[taxonNameIDColumn], taxonNameRow))
                    row[scientificNameColumn] = Pellavo.Data.Rules.TaxonNameTableRules.CreateGenusSpeciesName(this.DbSettings, taxonNameRow, false, false, collectionTableRow);
                // recordNo becomes the flag "x" when recordNumber holds a non-zero number. For
                // example, 12 gives "x", while 0 or an empty field leaves recordNo as queried. A
                // value Convert.ToInt32 cannot parse throws and ends the handler.
                if (Caltevan.Data.Rules.Field.HasValue(row[recordNumberColumn])
                    && System.Convert.ToInt32(row[recordNumberColumn]) != 0)
                    row[recordNoColumn] = "x";
                // This date pattern repeats for several columns. When the source has text, the
                // column is overwritten with ToISODate of that text, and its Display twin gets
                // ToDisplayDate of the same text. Both conversions start from temp, the original
                // text, so the display form never derives from the rewritten value. An empty
                // source leaves both columns untouched.
                temp = Caltevan.Data.Rules.Field.ToString(row[accessTimeColumn]);
                if (temp.Length > 0) {
                    row[accessTimeColumn] = Pellavo.Data.Rules.Misc.ToISODate(temp);
                    row[accessTimeDisplayColumn] = Pellavo.Data.Rules.Misc.ToDisplayDate(temp);
                }
                temp = Caltevan.Data.Rules.Field.ToString(row[catEntryDateColumn]);
                if (temp.Length > 0) {
                    row[catEntryDateColumn] = Pellavo.Data.Rules.Misc.ToISODate(temp);
                    row[catEntryDateDisplayColumn] = Pellavo.Data.Rules.Misc.ToDisplayDate(temp);
                }
                temp = Caltevan.Data.Rules.Field.ToString(row[detDateColumn]);
                if (temp.Length > 0) {
                    row[detDateColumn] = Pellavo.Data.Rules.Misc.ToISODate(temp);
                    row[detDateDisplayColumn] = Pellavo.Data.Rules.Misc.ToDisplayDate(temp);
                }
                temp = Caltevan.Data.Rules.Field.ToString(row[catUpdateDateColumn]);
                if (temp.Length > 0) {
                    row[catUpdateDateColumn] = Pellavo.Data.Rules.Misc.ToISODate(temp);
                    row[catUpdateDateDisplayColumn] = Pellavo.Data.Rules.Misc.ToDisplayDate(temp);
                }
                // The publication revision date follows the same ISO and display pair rule as the
                // catalogue dates above.
                temp = Caltevan.Data.Rules.Field.ToString(row[pubRevisedDateColumn]);
                if (temp.Length > 0) {
                    row[pubRevisedDateColumn] = Pellavo.Data.Rules.Misc.ToISODate(temp);
                    row[pubRevisedDateDisplayColumn] = Pellavo.Data.Rules.Misc.ToDisplayDate(temp);
                }

                // latLongDetails is rebuilt as the text and the details joined by one space, while
                // the raw details are kept apart. Text "60.1N 24.9E" with details "GPS" gives
                // "60.1N 24.9E GPS" in latLongDetails and "GPS" in latLongDetailsRaw. With empty
                // details, the two columns end as the text alone and an empty string.
                String latLongText = Caltevan.Data.Rules.Field.ToString(row[latLongTextColumn]);
                String latLongDetails = Caltevan.Data.Rules.Field.ToString(row[latLongDetailsColumn]);
                row[latLongDetailsColumn] = (latLongDetails.Length > 0 ? latLongText + " " + latLongDetails : latLongText);
                row[latLongDetailsRawColumn] = latLongDetails;

                // The geodetic datum code is turned into the name of the matching GeoDatumType
                // member. The code column itself is removed after the loop, so only the name
                // reaches the output.
                temp = Caltevan.Data.Rules.Field.ToString(row[geodeticDatumColumn]);
                if (temp.Length > 0) {
                    row[geodeticDatumTextColumn] = System.Enum.GetName(typeof(Pellavo.Data.Rules.GeoDatumType), row[geodeticDatumColumn]);
                }

                temp = Caltevan.Data.Rules.Field.ToString(row[replicaDateColumn]);
                if (temp.Length > 0) {
                    row[replicaDateColumn] = Pellavo.Data.Rules.Misc.ToISODate(temp);
                    row[replicaDateDisplayColumn] = Pellavo.Data.Rules.Misc.ToDisplayDate(temp);
                }

                // Project review dates come as a main pair and an alternate pair. Each pair is
                // converted independently, so one may be filled while the other stays empty.
                temp = Caltevan.Data.Rules.Field.ToString(row[projReviewDateColumn]);
                if (temp.Length > 0) {
                    row[projReviewDateColumn] = Pellavo.Data.Rules.Misc.ToISODate(temp);
                    row[projReviewDateDisplayColumn] = Pellavo.Data.Rules.Misc.ToDisplayDate(temp);
                }

                temp = Caltevan.Data.Rules.Field.ToString(row[projReviewDateAltColumn]);
                if (temp.Length > 0) {
                    row[projReviewDateAltColumn] = Pellavo.Data.Rules.Misc.ToISODate(temp);
                    row[projReviewDateDisplayAltColumn] = Pellavo.Data.Rules.Misc.ToDisplayDate(temp);
                }

                // latLongFix prefers latitude. When latitude has a value, it and verbatimLatitude
                // are copied; otherwise longitude and coord are copied, even when those are empty
                // as well.
                if (Caltevan.Data.Rules.Field.HasValue(row[latitudeColumn])) {
                    row[latLongFixColumn] = row[latitudeColumn];
                    row[latLongFixDisplayColumn] = row[verbatimLatitudeColumn];
                } else {
                    row[latLongFixColumn] = row[longitudeColumn];
                    row[latLongFixDisplayColumn] = row[coordColumn];
                }

                // Multi-line text is flattened to one line: each Environment.NewLine sequence and
                // each vertical tab becomes a space. Where NewLine is CRLF, "oak\r\nbirch" becomes
                // "oak birch", while a lone line feed is not that sequence and is kept.
                if (Caltevan.Data.Rules.Field.HasValue(row[commonNameLangColumn])) {
                    row[commonNameLangColumn] = Caltevan.Data.Rules.Field.ToString(row[commonNameLangColumn]).Replace(Environment.NewLine, " ").Replace('\v', ' ');
                }
                // When collEventRestricted has a value, the user's Update role for the row's
                // collID is checked through CallingForm. If the code equals
                // RestrictType.Prohibited and the check fails, locQualifier and localityText are
                // replaced by dashes. Any other code, or an authorized user, keeps the text.
                // collID must then hold a number, or Convert.ToInt32 throws.
                if (Caltevan.Data.Rules.Field.HasValue(row[collEventRestrictedColumn])) {
                    bool notAuthorized = !Pellavo.Data.Rules.UserCredDataSetRules.IsUserInRole(
                        userCredDataSet, this.CallingForm, Pellavo.Data.Rules.AccessLevel.Update, System.Convert.ToInt32(row[collIDColumn]));
                    if (System.Convert.ToInt32(row[collEventRestrictedColumn]) == (int)Pellavo.Data.Rules.RestrictType.Prohibited) {
                        if (notAuthorized) {
                            row[locQualifierColumn] = "--------";
                            row[localityTextColumn] = "--------";
                        }
                    }
                }

                // A non-zero dispPublic replaces dispositionText with the flag "x", while zero or
                // empty keeps the queried text. dispPublic itself is removed after the loop.
                if (Caltevan.Data.Rules.Field.HasValue(row[dispPublicColumn]) &&
                    System.Convert.ToInt32(row[dispPublicColumn]) != 0) {
                    row[dispositionColumn] = "x";
                }

                // The same flattening as commonNameLang is applied to the environment, distance,
                // habitat and start day or night columns.
                if (Caltevan.Data.Rules.Field.HasValue(row[locEnvDescColumn])) {
                    row[locEnvDescColumn] = Caltevan.Data.Rules.Field.ToString(row[locEnvDescColumn]).Replace(Environment.NewLine, " ").Replace('\v', ' ');
                }
                if (Caltevan.Data.Rules.Field.HasValue(row[locDistDescColumn])) {
                    row[locDistDescColumn] = Caltevan.Data.Rules.Field.ToString(row[locDistDescColumn]).Replace(Environment.NewLine, " ").Replace('\v', ' ');
                }
                if (Caltevan.Data.Rules.Field.HasValue(row[locHabitatDescColumn])) {
                    row[locHabitatDescColumn] = Caltevan.Data.Rules.Field.ToString(row[locHabitatDescColumn]).Replace(Environment.NewLine, " ").Replace('\v', ' ');
                }
                if (Caltevan.Data.Rules.Field.HasValue(row[startDayNightColumn])) {
                    row[startDayNightColumn] = Caltevan.Data.Rules.Field.ToString(row[startDayNightColumn]).Replace(Environment.NewLine, " ").Replace('\v', ' ');
                }

                // itemNoDisplay gets the item number converted by ToHexavigesimal when the current
                // collection uses alphabetic item numbers, and copied unchanged otherwise. That
                // conversion needs a value Convert.ToInt32 can parse. The numeric itemNo column is
                // removed after the loop, so only the display form remains.
                temp = Caltevan.Data.Rules.Field.ToString(row[itemNoColumn]);
                if (temp.Length > 0) {
                    if (Pellavo.Data.Rules.CollectionTableRules.UseAlphaItemNo(collectionTableRow))
                        row[itemNoDisplay] = Pellavo.Data.Rules.Misc.ToHexavigesimal(System.Convert.ToInt32(row[itemNoColumn]));
                    else
                        row[itemNoDisplay] = row[itemNoColumn];
                }

                // Enum.GetName turns the stored code into the name of the matching ItemStatusType
                // member. A numeric code with no matching member gives null rather than a name.
                temp = Caltevan.Data.Rules.Field.ToString(row[itemStatusColumn]);
                if (temp.Length > 0) {
                    row[itemStatusTextColumn] = System.Enum.GetName(typeof(Pellavo.Data.Rules.ItemStatusType), row[itemStatusColumn]);
                }

                // annualCycleStage is handled with the date pattern, producing an ISO value in
                // place and a display value in its twin column.
                temp = Caltevan.Data.Rules.Field.ToString(row[annualCycleStageColumn]);
                if (temp.Length > 0) {
                    row[annualCycleStageColumn] = Pellavo.Data.Rules.Misc.ToISODate(temp);
                    row[annualCycleStageDisplayColumn] = Pellavo.Data.Rules.Misc.ToDisplayDate(temp);
                }

                temp = Caltevan.Data.Rules.Field.ToString(row[incubatedEndColumn]);
                if (temp.Length > 0) {
                    row[incubatedEndColumn] = Pellavo.Data.Rules.Misc.ToISODate(temp);
                    row[incubatedEndDisplayColumn] = Pellavo.Data.Rules.Misc.ToDisplayDate(temp);
                }

                // Item condition codes map through ItemConditionType to a text column. The code
                // column is removed after the loop.
                temp = Caltevan.Data.Rules.Field.ToString(row[itemConditionColumn]);
                if (temp.Length > 0) {
                    row[itemConditionTextColumn] = System.Enum.GetName(typeof(Pellavo.Data.Rules.ItemConditionType), row[itemConditionColumn]);
                }

                // detVerificationInt is split on every '?' and '!' with empty pieces dropped, and
                // it is rewritten only when exactly five pieces remain and the first is "VerI".
                // For "VerI?3?nameA?detB?x", the column becomes the detVerificationDate text
                // followed by " | nameA | detB". Any other shape keeps the original text.
                temp = Caltevan.Data.Rules.Field.ToString(row[detVerificationIntColumn]);
                if (temp.Length > 0) {
                    string[] codeParts =
                        temp.Split("?!?".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    if (codeParts.Length == 5 && codeParts[0].Equals("VerI")) {
                        // The second piece must be an integer in invariant format, or
                        // Convert.ToInt32 throws FormatException and ends the handler partway
                        // through the rows.
                        System.Convert.ToInt32(codeParts[1], System.Globalization.NumberFormatInfo.InvariantInfo);
                        String nameStr = codeParts[2];
                        String detBy = codeParts[3];
                        row[detVerificationIntColumn] = Caltevan.Data.Rules.Field.ToString(row[detVerificationDateColumn])
                            + " | " + nameStr + " | " + detBy;
                    }
                }

                // Both parent sex codes map through ParentSexType. Each text column is set only
                // when its own code has text, so one parent can be named while the other stays
                // empty.
                temp = Caltevan.Data.Rules.Field.ToString(row[parentSex1Column]);
                if (temp.Length > 0) {
                    row[parentSex1TextColumn] = System.Enum.GetName(typeof(Pellavo.Data.Rules.ParentSexType), row[parentSex1Column]);
                }
                temp = Caltevan.Data.Rules.Field.ToString(row[parentSex2Column]);
                if (temp.Length > 0) {
                    row[parentSex2TextColumn] = System.Enum.GetName(typeof(Pellavo.Data.Rules.ParentSexType), row[parentSex2Column]);
                }
                // segregation and hybridGeometric follow the recordNo rule: a non-zero number sets
                // the display column to "x", and zero or empty leaves it as queried.
                if (Caltevan.Data.Rules.Field.HasValue(row[segregationColumn])
                    && System.Convert.ToInt32(row[segregationColumn]) != 0) {
                    row[segregationDisplayColumn] = "x";
                }
                if (Caltevan.Data.Rules.Field.HasValue(row[hybridGeometricColumn])
                    && System.Convert.ToInt32(row[hybridGeometricColumn]) != 0) {
                    row[hybridGeometricDisplayColumn] = "x";
                }

                // Accumulate project codes:

                row[projectDataPermitColumn] = ReportUtility.GetProjectCodes(codeDataSet.ProjectTable,
                    Caltevan.Data.Rules.Field.ToString(row[projectColumn]), false);

                // Convert restrictions:

                row[projOwnerRestrictMsgColumn] =
                    ReportUtility.RestrictionText(row[projOwnerRestrictColumn]);
                // Each restriction code is turned into message text by RestrictionText and stored
                // in its Msg column. All six code columns are removed after the loop, leaving only
                // the messages.
                row[projContrRestrictMsgColumn] =
                    ReportUtility.RestrictionText(row[projContrRestrictColumn]);
                row[collectionRestrictMsgColumn] =
                    ReportUtility.RestrictionText(row[collectionRestrictColumn]);
                row[collObjectRestrictionMsgColumn] =
                    ReportUtility.RestrictionText(row[collObjectRestrictColumn]);
                row[existenceRestrictionMsgColumn] =
                    ReportUtility.RestrictionText(row[existenceRestrictionColumn]);
                row[localityRestrictionMsgColumn] =
                    ReportUtility.RestrictionText(row[localityRestrictColumn]);

                Pellavo.Data.Rules.RestrictType restriction;

                // Two combined summaries are built from three codes each. The owner, collection
                // and existence codes feed collectionRestrictMsgs, and the contractor, object and
                // locality codes feed localityRestrictMsgs. A combined value of zero writes
                // nothing; any other value writes the RestrictType member name, for example
                // Prohibited.
                restriction = ReportUtility.RestrictionCombined(row[projOwnerRestrictColumn], row[collectionRestrictColumn],
                    row[existenceRestrictionColumn]);
                if (restriction != 0)
                    row[collectionRestrictMsgs] = System.Enum.GetName(typeof(Pellavo.Data.Rules.RestrictType), restriction);

                restriction = ReportUtility.RestrictionCombined(row[projContrRestrictColumn], row[collObjectRestrictColumn],
                    row[localityRestrictColumn]);
                if (restriction != 0)
                    row[localityRestrictMsgs] = System.Enum.GetName(typeof(Pellavo.Data.Rules.RestrictType), restriction);

                row.EndEdit();
            }

            // Remove unused columns:
            inputTable.Columns.Remove(projContrRestrictColumn);
            // Removal comes only after the loop because the loop reads every removed column. Each
            // one held a raw code or source value whose information has already been carried into
            // other columns, such as text names, "x" flags, display numbers, restriction messages
            // or parent groups.
            inputTable.Columns.Remove(projOwnerRestrictColumn);
            inputTable.Columns.Remove(collObjectRestrictColumn);
            inputTable.Columns.Remove(collectionRestrictColumn);
            inputTable.Columns.Remove(localityRestrictColumn);
            inputTable.Columns.Remove(existenceRestrictionColumn);
            inputTable.Columns.Remove(projectColumn);
            inputTable.Columns.Remove(itemConditionColumn);
            inputTable.Columns.Remove(dispPublicColumn);
            inputTable.Columns.Remove(collEventRestrictedColumn);
            inputTable.Columns.Remove(geodeticDatumColumn);
            inputTable.Columns.Remove(recordNumberColumn);
            inputTable.Columns.Remove(itemNoColumn);
            inputTable.Columns.Remove(familyColumn);
            inputTable.Columns.Remove(taxonNameColumn);
            inputTable.Columns.Remove(itemStatusColumn);
            inputTable.Columns.Remove(parentSex1Column);
            inputTable.Columns.Remove(segregationColumn);
            inputTable.Columns.Remove(parentSex2Column);
            inputTable.Columns.Remove(hybridGeometricColumn);
        }
    }
}

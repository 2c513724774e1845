/*
 * Builds and then tidies a report of collection items for the one collection named in the user
 * credential lookup data. The constructor resolves physical table names through the settings'
 * table mapping, assembles a single SELECT over items, objects, taxa, person names, attributes,
 * areas, projects and endangerment, stores it in SqlQuery and attaches MergeStartHandler to
 * MergeStart. When MergeStart is raised, the handler takes the first table of the loaded DataSet
 * and adds language, parent-group and pivot columns. It then rewrites each row in place (dates,
 * names, coordinates, restrictions, QR links, item numbers) and finally drops the helper columns
 * those values were derived from. New columns must exist before the row loop fills them, and
 * removed columns may go only after the loop has read them.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{
    /// <summary>
    /// 
    /// Fältlista kommer ifrån GUI.
    /// </summary>
    public class ExpCollItem001 : DbReportBase
    {
        /// <summary>
        /// Composes the report query once, at construction. The collection ID read from the
        /// credential lookup data is written into the SQL text as a literal, so a later change of
        /// the user's collection does not reach SqlQuery. The cast of the lookup result to
        /// UserCredDataSet throws InvalidCastException if the lookup returns another data set type.
        /// Row clean-up is deferred to MergeStartHandler, which runs only when MergeStart is
        /// raised.
        /// </summary>
        public ExpCollItem001 (DbSettings dbSettings, ILookupDataSet lookupDataSet)
            :base(dbSettings, lookupDataSet)
        {
            // These are local aliases of the FldCommon names spliced into the SELECT list. Because
            // they are const, each FldCommon member used here must itself be a compile-time
            // constant. They are scoped to the constructor, which is why the handler declares its
            // own copies.
            const string UseField = FldCommon.Use_field;
            const string NoField = FldCommon.No_field;
            const int NoElemSize = FldCommon.No_elem_size;
            const string BarCode = FldCommon.Barcode;
            const string CatNo = FldCommon.Catalogue_number;
            const string RemarkFld = FldCommon.Collector_remark;
            const string RestrictedFlg = FldCommon.Restricted_flag;
            const string TaxonLink = FldCommon.Taxon_link;
            const string TaxonUUID = FldCommon.Taxon_UUID;
            const string CollObject = FldCommon.Collection_object;
            const string ObjectID = FldCommon.Object_ID;
            const string TaxGenusNames = FldCommon.Taxon_names_field;
            const string SupraNames = FldCommon.Supraspecific_name;
            const string TaxonName = FldCommon.Taxon_name;
            const string TaxonAuthor = FldCommon.Taxon_author;
            const string ParentSex1 = FldCommon.Parent_sex1;
            const string ParentSex2 = FldCommon.Parent_sex2;
            const string Qualifier = FldCommon.Qualifier;
            const string ParentObject1 = FldCommon.Parent_obj1;
            const string ParentObject2 = FldCommon.Parent_obj2;
            const string TaxonStatus = FldCommon.Status;
            const string TaxonStatusAut = FldCommon.Autonym;
            const string TaxonStatusHyb = FldCommon.Hybrid;
            const string TaxonStatusSTax = FldCommon.Supra_taxon;
            const string TaxonStatusCult = FldCommon.Cultivar;
            const string FullNameVern = FldCommon.Full_name;
            const string FullNameTagAut = FldCommon.Full_name_tagged;
            const string VernacularName = FldCommon.Vernacular_name;
            const string VernacularLang = FldCommon.Vernacular_lang;
            const string VernacularList = FldCommon.Vernacular_list;
            const string AreaName1 = FldCommon.Area_name1;
            const string AreaName2 = FldCommon.Area_name2;
            const string AreaName3 = FldCommon.Area_name3;
            const string AreaName4 = FldCommon.Area_name4;
            const string AreaName5 = FldCommon.Area_name5;
            const string LatLongStartX = FldCommon.Latitude_start;
            const string LongLongStartX = FldCommon.Longitude_start;
            const string LatLongEndX = FldCommon.Latitude_end;
            const string LonLongEndX = FldCommon.Longitude_end;
            const string CoordType = FldCommon.Coord_type;
            const string LatLongUnitWGS84X = FldCommon.Coord_unit_WGS84;
            const string CoordSystemWGS84 = FldCommon.Coord_sys_WGS84;
            const string CoordSystemRT90 = FldCommon.Coord_sys_RT90;
            const string FreePositionWest = FldCommon.Free_position_west;
            const string FreePositionEast = FldCommon.Free_position_east;
            const string RT90SourceX = FldCommon.RT90_source;
            const string CoordPreciX = FldCommon.Coord_precision;
            const string CoordSourceX = FldCommon.Coord_source;
            const string AltitudeStart = FldCommon.Altitude_start;
            const string AltitudeEnd = FldCommon.Altitude_end;
            const string CollEvent = FldCommon.Collection_event;
            const string CollEventEnd = FldCommon.Collection_event_end;
            const string CollID1 = FldCommon.Collector_ID1;
            const string GroupID1 = FldCommon.Collector_group_ID1;
            const string CollID2 = FldCommon.Collector_ID2;
            const string GroupID2 = FldCommon.Collector_group_ID2;
            const string CollID3 = FldCommon.Collector_ID3;
            const string GroupID3 = FldCommon.Collector_group_ID3;
            const string PersonName1 = FldCommon.PersonName1;
            const string PersonName2 = FldCommon.PersonName2;
            const string PersonName3 = FldCommon.PersonName3;
            const string AuthorField = FldCommon.Collector_field;
            const string CollectorSign = FldCommon.Collector_number;
            const string ProjectNo = FldCommon.Project_number;
            const string ProjectName = FldCommon.Project_name;
            const string Respons = FldCommon.Responsible_person;
            const string RestrictedComm = FldCommon.AccessConstraints;
            const string ControlID = FldCommon.ControlID;
            const string Country = FldCommon.Country;
            const string CollParish = FldCommon.Col_Location1; // Parish
            const string CollMunicipality = FldCommon.Col_Location2; // Municipality
            const string CollDistrict = FldCommon.Col_Location3; // District
            const string CollProvince = FldCommon.Col_Location4; // Province
            const string CollLocality = FldCommon.Col_Location5; // Locality
            const string CollDescription = FldCommon.Coll_Locality; // Col_Locality
            const string MapSheet = FldCommon.MapSheet;
            const string AgricultPropType = FldCommon.Agricultural_prop_type;
            const string NumberOfPlants = FldCommon.Number_of_plants;
            const string FarmPropType = FldCommon.Farm_prop_type;
            const string VegetatRemark = FldCommon.Vegetation;
            const string DependentTaxon = FldCommon.Dependent_taxon;
            const string PrevUrbanHistory = FldCommon.Plant_urban_history;
            const string PlantUse = FldCommon.Plant_use;
            const string IdentifiedBy = FldCommon.Identified_by;
            const string DateField = FldCommon.Identified_date;
            const string TypeStatus = FldCommon.Type_status;
            const string QRCodeURL = FldCommon.QRCode_URL;
            const string PrivateGarden = FldCommon.Private_garden;
            const string SpecialStyle = FldCommon.Special_style;
            const string UseAlphaItemNo = FldCommon.UseAlphaItemNo;

            // Each logical table name is passed with dbSettings.TableMapping to GetSourceTable,
            // and the returned name is spliced into the FROM clause, so the query targets whatever
            // tables the mapping configures. The credential table appears three times (CU, CU2,
            // CU3), the item table twice (CI, CI2) and the name table five times (TN1 to TN5),
            // each under its own alias.
            var userCredTable = Caltevan.Data.Access.SqlBuilder.GetSourceTable(UserCredTable.BaseTableName, dbSettings.TableMapping);
            var collObjTable = Caltevan.Data.Access.SqlBuilder.GetSourceTable(CollectionObjectTableRules.TableName, dbSettings.TableMapping);
            var collItemTable = Caltevan.Data.Access.SqlBuilder.GetSourceTable(CollectionItemTableRules.TableName, dbSettings.TableMapping);
            var collAttrItemTable = Caltevan.Data.Access.SqlBuilder.GetSourceTable(CollAttrItemTableRules.TableName, dbSettings.TableMapping);
            var taxonTable = Caltevan.Data.Access.SqlBuilder.GetSourceTable(TaxonTableRules.TableName, dbSettings.TableMapping);
            var taxonNameTable = Caltevan.Data.Access.SqlBuilder.GetSourceTable(TaxonNameTable.BaseTableName, dbSettings.TableMapping);
            var taxAttrTable = Caltevan.Data.Access.SqlBuilder.GetSourceTable(TaxonAttrTable.BaseTableName, dbSettings.TableMapping);
            var taxGroupTable = Caltevan.Data.Access.SqlBuilder.GetSourceTable(TaxGroupTable.BaseTableName, dbSettings.TableMapping);
            var collTable = Caltevan.Data.Access.SqlBuilder.GetSourceTable(Pellavo.Data.Common.CollectionTable.BaseTableName, dbSettings.TableMapping);
            var areaTable = Caltevan.Data.Access.SqlBuilder.GetSourceTable(Caltevan.Data.Rules.AreaNameTableRules.TableName, dbSettings.TableMapping);
            var projectTable = Caltevan.Data.Access.SqlBuilder.GetSourceTable(ProjectTable.BaseTableName, dbSettings.TableMapping);
            var taxonEndangerTable = Caltevan.Data.Access.SqlBuilder.GetSourceTable(TaxonEndangerTableRules.TableName, dbSettings.TableMapping);

            // Item rows (CI) are inner-joined to credentials (CU), collection (C) and collection
            // object (CO), so an item appears only when all three match. Taxon, names, project,
            // attribute, area and endangerment joins are left outer and leave NULL columns when
            // nothing matches. The AD join keeps only attribute rows with two fixed table and
            // attribute IDs, and if several match one item, that item repeats. The WHERE clause
            // keeps the credential row with the latest LastUsed for the collection and requires
            // CU.CollectionID to equal CollID(credData). Two credential rows tied on that latest
            // LastUsed would return each item twice.
            var credData = (UserCredDataSet)lookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);

            // Delarna av SQL-satsen i en sträng.
            SqlQuery = @"SELECT

CO." + CollObject + @",
CO." + ObjectID + @",
T." + TaxonLink + @",
T." + TaxonUUID + @",
C." + RemarkFld + @",
C." + RestrictedFlg + @",
CI." + UseField + @",
CI." + NoField + @",
CI." + NoElemSize + @",
CI." + BarCode + @",
CI." + CatNo + @",
CI." + CollEvent + @",
CI." + CollEventEnd + @",
CI." + CollID1 + @",
CI." + GroupID1 + @",
CI." + CollID2 + @",
CI." + GroupID2 + @",
CI." + CollID3 + @",
CI." + GroupID3 + @",
CI." + DateField + @",
CI." + IdentifiedBy + @",
T." + TaxGenusNames + @",
T." + TaxonName + @" AS " + TaxonName + @",
T." + TaxonAuthor + @",
T." + ParentSex1 + @",
T." + ParentSex2 + @",
T." + Qualifier + @",
T." + ParentObject1 + @",
T." + ParentObject2 + @",
T." + SupraNames + @",
T." + DependentTaxon + @",
T." + TaxonStatus + @",
T." + TaxonStatusAut + @",
T." + TaxonStatusHyb + @",
T." + TaxonStatusSTax + @",
T." + TaxonStatusCult + @",
T." + FullNameVern + @",
T." + FullNameTagAut + @",
AD." + VernacularName + @",
AD." + VernacularLang + @",
AD." + VernacularList + @",
CI." + AreaName1 + @",
CI." + AreaName2 + @",
CI." + AreaName3 + @",
CI." + AreaName4 + @",
CI." + AreaName5 + @",
CI." + LatLongStartX + @",
CI." + LongLongStartX + @",
CI." + LatLongEndX + @",
CI." + LonLongEndX + @",
CI." + CoordType + @",
CI." + LatLongUnitWGS84X + @",
CI." + CoordSystemWGS84 + @",
CI." + CoordSystemRT90 + @",
CI." + FreePositionWest + @",
CI." + FreePositionEast + @",
CI." + RT90SourceX + @",
CI." + CoordPreciX + @",
CI." + CoordSourceX + @",
CI." + AltitudeStart + @",
CI." + AltitudeEnd + @",
CI." + MapSheet + @",
CI." + QRCodeURL + @",
CI." + AuthorField + @",
CO." + CollectorSign + @",
CI." + AgricultPropType + @",
CI." + NumberOfPlants + @",
CI." + FarmPropType + @",
CI." + VegetatRemark + @",
CI." + PrevUrbanHistory + @",
CI." + PlantUse + @",
CO." + ProjectNo + @",
CO." + RestrictedComm + @",
CO." + ControlID + @",
AR." + Country + @",
CO." + CollParish + @",
CO." + CollMunicipality + @",
CO." + CollDistrict + @",
CO." + CollProvince + @",
CO." + CollLocality + @",
CI." + CollDescription + @",
CI." + TypeStatus + @",
CO." + SpecialStyle + @",
CO." + PrivateGarden + @",
C." + UseAlphaItemNo + @",
P." + Respons + @",
P." + ProjectName + @",
TN1." + PersonName1 + @",
TN2." + PersonName2 + @",
TN3." + PersonName3 + @",
TE." + TaxonStatus + @",
TE.Endangerment,
CU.LastUsed,
CI.NewDate

FROM " + userCredTable + @" AS CU INNER JOIN " + collItemTable + @" AS CI ON (CI.CollectionID = CU.CollectionID) LEFT OUTER JOIN " + projectTable + @" AS P ON (CI.ProjectNr = P.ProjectNr) INNER JOIN " + collTable + @" AS C ON (C.CollectionID = CI.CollectionID) LEFT OUTER JOIN " + taxonTable + @" AS T ON (CI.TaxonomicNr = T.TaxonomicNr) LEFT OUTER JOIN " + taxonNameTable + @" AS TN1 ON (CI.CollectorID1 = TN1.PersonID) LEFT OUTER JOIN " + taxGroupTable + @" AS TG ON (T.TaxGroupID = TG.TaxGroupID) LEFT OUTER JOIN (SELECT CI2.CollectionObject, COUNT(*) AS ItemCount FROM " + collItemTable + @" AS CI2 GROUP BY CI2.CollectionObject) AS IC ON (CI.CollectionObject = IC.CollectionObject) LEFT OUTER JOIN " + collAttrItemTable + @" AS AD ON (CI.CollectionObject = AD.CollectionObject) AND (CI.CollectionItem = AD.CollectionItem) AND (AD.CollTableID = 1401) AND (AD.CollAttrID = 321) LEFT OUTER JOIN " + areaTable + @" AS AR ON (C.Country = AR.LocalityNr) LEFT OUTER JOIN " + taxonEndangerTable + @" AS TE ON (T.TaxonomicNr = TE.TaxonomicNr) LEFT OUTER JOIN " + taxAttrTable + @" AS TA ON (T.TaxonTypeID = TA.TaxonTypeID) AND (TA.CollTableID = 1401) AND (TA.CollAttrID = 61) LEFT OUTER JOIN " + taxonNameTable + @" AS TN2 ON (CI.CollectorID2 = TN2.PersonID) LEFT OUTER JOIN " + taxonNameTable + @" AS TN3 ON (CI.CollectorID3 = TN3.PersonID) INNER JOIN " + collObjTable + @" AS CO ON (CI.CollectionObject = CO.CollectionObject)

WHERE (C.RegistryID = CU.RegistryID) AND CU.LastUsed = (SELECT MAX(CU2.LastUsed) FROM " + userCredTable + @" AS CU2 WHERE CU2.CollectionID = CU.CollectionID) AND CU.RegistryID IN (SELECT CU3.RegistryID FROM " + userCredTable + @" AS CU3) AND (TN2.PersonID IS NULL OR TN2.PersonID IN (SELECT TN4.PersonID FROM " + taxonNameTable + @" AS TN4)) AND (TN3.PersonID IS NULL OR TN3.PersonID IN (SELECT TN5.PersonID FROM " + taxonNameTable + @" AS TN5)) AND CU.CollectionID = " + Pellavo.Data.Rules.UserCredDataSetRules.CollID(credData).ToString() + @"

ORDER BY Sorting";

            // ReportCollection takes its name from the same credential data that supplied the ID
            // in the WHERE clause, so the report is labelled with the collection it was filtered
            // on. The handler is attached only after SqlQuery is in place.
            FieldHeader = true;
            ReportCollection = Pellavo.Data.Rules.UserCredDataSetRules.CollName(credData);

            // Misc-fälten i rapporten måste städas upp efter att de laddats in.
            MergeStart += MergeStartHandler;
        }

        /// <summary>
        /// Works in four phases. First it fetches lookup data and resolves columns by name. Next it
        /// adds language, parent-group and pivot columns, then rewrites every row between BeginEdit
        /// and EndEdit, and last it removes the helper columns. Pivot and parent-group columns must
        /// exist before rows are filled, and every removed column is still read inside the loop, so
        /// the phases cannot be reordered. The table in DataSet is changed in place, and sender and
        /// e are not used.
        /// </summary>
        private void MergeStartHandler (object sender, EventArgs e)
        {
            const string UseField = FldCommon.Use_field;
            const string NoField = FldCommon.No_field;
            const string RestrictedFlg = FldCommon.Restricted_flag;
            const string TaxonLink = FldCommon.Taxon_link;
            const string CollObject = FldCommon.Collection_object;
            const string ObjectID = FldCommon.Object_ID;
            const string TaxonName = FldCommon.Taxon_name;
            const string TaxonAuthor = FldCommon.Taxon_author;
            const string ParentSex1 = FldCommon.Parent_sex1;
            const string Qualifier = FldCommon.Qualifier;
            const string ParentObject1 = FldCommon.Parent_obj1;
            const string ParentSex2 = FldCommon.Parent_sex2;
            const string ParentObject2 = FldCommon.Parent_obj2;
            const string SupraNames = FldCommon.Supraspecific_name;
            const string TaxGenusNames = FldCommon.Taxon_names_field;
            const string TaxonStatus = FldCommon.Status;
            const string TaxonStatusAut = FldCommon.Autonym;
            const string FullNameVern = FldCommon.Full_name;
            const string FullNameTagAut = FldCommon.Full_name_tagged;
            const string VernacularName = FldCommon.Vernacular_name;
            const string VernacularList = FldCommon.Vernacular_list;
            const string LatLongStartX = FldCommon.Latitude_start;
            const string LongLongStartX = FldCommon.Longitude_start;
            const string LatLongEndX = FldCommon.Latitude_end;
            const string LonLongEndX = FldCommon.Longitude_end;
            const string CoordType = FldCommon.Coord_type;
            const string LatLongUnitWGS84X = FldCommon.Coord_unit_WGS84;
            const string FreePositionWest = FldCommon.Free_position_west;
            const string FreePositionEast = FldCommon.Free_position_east;
            const string CoordSourceX = FldCommon.Coord_source;
            const string CollEvent = FldCommon.Collection_event;
            const string CollEventEnd = FldCommon.Collection_event_end;
            const string PersonName1 = FldCommon.PersonName1;
            const string PersonName2 = FldCommon.PersonName2;
            const string PersonName3 = FldCommon.PersonName3;
            const string AuthorField = FldCommon.Collector_field;
            const string CollectorSign = FldCommon.Collector_number;
            const string ProjectNo = FldCommon.Project_number;
            const string Respons = FldCommon.Responsible_person;
            const string ControlID = FldCommon.ControlID;
            const string IdentifiedBy = FldCommon.Identified_by;
            const string DateField = FldCommon.Identified_date;
            const string NewDate = FldCommon.NewDate;
            const string Occurrence = FldCommon.Occurrence;
            const string OccurAuthor = FldCommon.Occur_author;
            const string PrivateParty = FldCommon.Private_party;
            const string PrivateGarden = FldCommon.Private_garden;
            const string SpecialStyle = FldCommon.Special_style;
            const string SideFirst = FldCommon.SideFirst;
            const string SideSecond = FldCommon.SideSecond;
            const string ManyRespersons = FldCommon.ManyRespersons;
            const string QRCodeURL = FldCommon.QRCode_URL;
            const string UseAlphaItemNo = FldCommon.UseAlphaItemNo;

            // Misc-fälten i rapporten städas upp i merge-exemplaret.
            var dataSet = DataSet;
            // With no loaded DataSet there is nothing to tidy, so the handler exits before it
            // touches lookup data or columns.
            if (dataSet == null)
                return;

            // Only the first table of the DataSet is processed; any further tables stay as loaded.
            var reportTable = dataSet.Tables[0];
            // This scratch text is reused by most steps of the loop. Each step assigns it before
            // reading it, so no value carries over from one step to the next.
            string reportString;  // tillfällig.

            // A detached row of a fresh taxon name table serves as a buffer. LookupData fills it
            // from each report row's taxon name, and the name builders read it. The one row is
            // shared by all report rows, and the builders run only after a successful lookup, so
            // stale contents are not read.
            var taxonTable = new TaxonDataSet().TaxonNameTable;
            var taxonRow = taxonTable.NewRow();

            // Both lookup data sets come from the base's LookupDataSet and are cast directly, so a
            // different stored type throws InvalidCastException.
            var credData = (UserCredDataSet)LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);
            var codeData = (CodeDataSet)LookupDataSet.GetDataSet(CodeDataSet.BaseDataSetName);

            // collRow is the collection's row in the code table and feeds name building, the group
            // table and the alphabetic item-number setting. collID is the same ID, kept for the QR
            // link lookup.
            var collRow = Pellavo.Data.Rules.CollectionTableRules.GetCollData(codeData.CollectionTable, UserCredDataSetRules.CollID(credData));
            var collID = Pellavo.Data.Rules.UserCredDataSetRules.CollID(credData);
            // Reportkolumnerna.
            var useFieldCol = reportTable.Columns[UseField];
            var authorNumberCol = reportTable.Columns[CollectorSign];
            var projectNoCol = reportTable.Columns[ProjectNo];
            var noFieldCol = reportTable.Columns[NoField];
            var authorNumberFullCol = reportTable.Columns[FldCommon.Collector_number_full];
            var projectNoFullCol = reportTable.Columns[FldCommon.Project_number_full];
            var collObjCol = reportTable.Columns[CollObject];
            var objectIdCol = reportTable.Columns[ObjectID];
            var taxonLinkCol = reportTable.Columns[TaxonLink];
            var taxonNameCol = reportTable.Columns[TaxonName];
            var taxonStatusCol = reportTable.Columns[TaxonStatus];
            var fullNamePriCol = reportTable.Columns[FullNameVern];
            var fullNameSecCol = reportTable.Columns[FullNameTagAut];
            var parentObj1Col = reportTable.Columns[ParentObject1];
            var parentName1Col = reportTable.Columns[FldCommon.Parent_name1];
            var taxonAuthorCol = reportTable.Columns[TaxonAuthor];
            var qualifierAuthorCol = reportTable.Columns[FldCommon.Qualifier_author];
            var parentObj2Col = reportTable.Columns[ParentObject2];
            var parentName2Col = reportTable.Columns[FldCommon.Parent_name2];
            var autonymNameCol = reportTable.Columns[FldCommon.Autonym_name];
            var autonymFullCol = reportTable.Columns[FldCommon.Autonym_full_name];
            var parentSexCol = reportTable.Columns[ParentSex1];
            var coopParentCol = reportTable.Columns[FldCommon.CoopParent];
            var taxonDisplayCol = reportTable.Columns[FldCommon.Taxon_display_name];
            var parentSex2Col = reportTable.Columns[ParentSex2];
            var qualifierCol = reportTable.Columns[Qualifier];
            var taxonStatusAutCol = reportTable.Columns[TaxonStatusAut];
            var personNameCol1 = reportTable.Columns[PersonName1];
            var personNameCol2 = reportTable.Columns[PersonName2];
            var personNameCol3 = reportTable.Columns[PersonName3];
            var collectorFieldCol = reportTable.Columns[AuthorField];
            var collDateCol = reportTable.Columns[CollEvent];
            var collDateDisplayCol = reportTable.Columns[FldCommon.Collection_event_display];
            var collDateEndCol = reportTable.Columns[CollEventEnd];
            var collDateEndDisplayCol = reportTable.Columns[FldCommon.Collection_event_end_display];
            var identDateCol = reportTable.Columns[DateField];
            var identDateDisplayCol = reportTable.Columns[FldCommon.Identified_date_display];
            // Last_used holds the credential's LastUsed value. The loop formats it into
            // Last_update and Last_update_display, and Last_used is removed afterwards.
            var lastUpdateCol1 = reportTable.Columns[FldCommon.Last_update];
            var lastUpdateCol2 = reportTable.Columns[FldCommon.Last_update_display];
            var lastUpdateCol = reportTable.Columns[FldCommon.Last_used];
            var identByCol = reportTable.Columns[IdentifiedBy];
            var sexIdentByCol = reportTable.Columns[FldCommon.Identified_by_sex];
            var latLongCol = reportTable.Columns[FldCommon.LatLong];
            var posWest1Col = reportTable.Columns[LatLongStartX];
            var posEast1Col = reportTable.Columns[LongLongStartX];
            var latLongEndCol = reportTable.Columns[FldCommon.LatLong_end];
            // Despite their names, posNorth2Col and posSouth2Col hold the end latitude and end
            // longitude. They feed LatLong_end and are removed after the loop.
            var posNorth2Col = reportTable.Columns[LatLongEndX];
            var posSouth2Col = reportTable.Columns[LonLongEndX];
            var latLongUnitWGS84Col = reportTable.Columns[LatLongUnitWGS84X];
            var posSourceCol = reportTable.Columns[CoordSourceX];
            var displayCoordCol = reportTable.Columns[FldCommon.Display_coord];
            var freePosWestCol = reportTable.Columns[FreePositionWest];
            var freePosEastCol = reportTable.Columns[FreePositionEast];
            var coordTypeCol = reportTable.Columns[CoordType];
            var restrictCol = reportTable.Columns[ControlID];
            var restrictDateCol = reportTable.Columns[FldCommon.Restricted_date];
            // restrictDate is the display column for the restriction date, not a date value.
            var restrictDate = reportTable.Columns[FldCommon.Restricted_date_display];
            var earliestDateCol = reportTable.Columns[FldCommon.Earliest_date];
            var earliestDisplayCol = reportTable.Columns[FldCommon.Earliest_date_display];
            var latestDateCol = reportTable.Columns[FldCommon.Latest_date];
            var latestDisplayCol = reportTable.Columns[FldCommon.Latest_date_display];
            var projectListCol = reportTable.Columns[FldCommon.Project_list];
            var projectCodesCol = reportTable.Columns[FldCommon.Project_codes];
            var projectRespCol = reportTable.Columns[Respons];
            var newDateCol = reportTable.Columns[NewDate];
            var statusDateCol = reportTable.Columns[FldCommon.Status_date];
            var datesCol = reportTable.Columns[FldCommon.Dates];
            var qrCodeCol = reportTable.Columns[QRCodeURL];
            var taxonNrCol = reportTable.Columns[FldCommon.Taxonomic_number];
            // Item_number is the source and the UseAlphaItemNo column the destination of the
            // formatted item number; the source is dropped after the loop.
            var itemUseItemNo = reportTable.Columns[FldCommon.Item_number];
            var itemUseItemNo2 = reportTable.Columns[UseAlphaItemNo];
            var seedTransplDate = reportTable.Columns[FldCommon.Seed_transpl_date];
            var germinEstimDate = reportTable.Columns[FldCommon.Germin_estim_date];
            var germinDate = reportTable.Columns[FldCommon.Germin_date];
            var identStatusDate = reportTable.Columns[FldCommon.Ident_status_date];
            var idStatusDetermByCol = reportTable.Columns[FldCommon.Ident_status_determ_by];
            var vernacularTextCol = reportTable.Columns[VernacularName];
            var vernacularListCol = reportTable.Columns[VernacularList];
            var englishNameCol = reportTable.Columns[FldCommon.English_name];
            var englContrNameCol = reportTable.Columns[FldCommon.English_name_constr];
            var specStyleCol = reportTable.Columns[SpecialStyle];
            var sideFirstCol = reportTable.Columns[SideFirst];
            var sideSecondCol = reportTable.Columns[SideSecond];
            var manyRespersonsCol = reportTable.Columns[ManyRespersons];
            var taxGenusCol = reportTable.Columns[TaxGenusNames];
            var supraNamesCol = reportTable.Columns[SupraNames];
            var restPublicCommCol = reportTable.Columns[FldCommon.Restrict_public];
            var restPublicComment = reportTable.Columns[FldCommon.Restrict_public_text];
            var restAdminCommCol = reportTable.Columns[FldCommon.Restrict_admin];
            var restAdminComment = reportTable.Columns[FldCommon.Restrict_admin_text];
            var restPublCommLabelCol = reportTable.Columns[FldCommon.Restrict_public_label];
            var restPublCommentLabel = reportTable.Columns[FldCommon.Restrict_public_label_text];
            var restAdmCommLabelCol = reportTable.Columns[FldCommon.Restrict_admin_label];
            var restAdminCommentLabel = reportTable.Columns[FldCommon.Restrict_admin_label_text];
            var restTypesCommentCol = reportTable.Columns[FldCommon.Restrict_types];
            var restTypesComment = reportTable.Columns[FldCommon.Restrict_types_text];
            var restPlantWeedCommCol = reportTable.Columns[FldCommon.Restrict_plant_weed];
            var restPlantWeedComment = reportTable.Columns[FldCommon.Restrict_plant_weed_text];
            var restrictFlagCol = reportTable.Columns[RestrictedFlg];
            var restrictLabelFlagCol = reportTable.Columns[FldCommon.Restricted_label_flag];
            var occurTaxonCol = reportTable.Columns[FldCommon.Occurrence_taxon];
            var occurAuthorTaxonCol = reportTable.Columns[FldCommon.Occur_author_taxon];
            var occurLocalCol = reportTable.Columns[FldCommon.Occurrence_local];
            var occurAuthorLocalCol = reportTable.Columns[FldCommon.Occur_author_local];
            var occurenceCol = reportTable.Columns[Occurrence];
            var occurAuthorCol = reportTable.Columns[OccurAuthor];
            // In the loop, MergeOrder is compared with ReportCode to decide whether MasterBarCode
            // feeds UseField.
            var masterCodeCol = reportTable.Columns[FldCommon.MergeOrder];
            var masterBarCodeCol = reportTable.Columns[FldCommon.MasterBarCode];
            var sexParentCol1 = reportTable.Columns[FldCommon.Parent_sex_type1];
            var sexParentCol3 = reportTable.Columns[FldCommon.Parent_sex_name1];
            var privPartyCol = reportTable.Columns[PrivateParty];
            var privPartyTextCol = reportTable.Columns[FldCommon.Private_party_text];
            var sexParentCol2 = reportTable.Columns[FldCommon.Parent_sex_type2];
            var sexParentCol4 = reportTable.Columns[FldCommon.Parent_sex_name2];
            var privGardenCol = reportTable.Columns[PrivateGarden];
            var privGardenTextCol = reportTable.Columns[FldCommon.Private_garden_text];

            // Language columns are added for eight text columns before any row is read. Each row
            // then runs ParseLanguageValue on the same eight columns and UseDefaultLanguageValues
            // afterwards, so the three steps must cover the same columns.
            ReportUtility.AddLanguageColumns(vernacularTextCol);
            ReportUtility.AddLanguageColumns(vernacularListCol);
            ReportUtility.AddLanguageColumns(englishNameCol);
            ReportUtility.AddLanguageColumns(englContrNameCol);
            ReportUtility.AddLanguageColumns(specStyleCol);
            ReportUtility.AddLanguageColumns(sideFirstCol);
            ReportUtility.AddLanguageColumns(sideSecondCol);
            ReportUtility.AddLanguageColumns(manyRespersonsCol);

            // ReportCode is read once and compared with each row's MergeOrder, ignoring case under
            // the current culture.
            var reportCode = ReportCode;
            // A per-collection setting: for every row it selects whether the item number goes
            // through ToHexavigesimal or is copied unchanged.
            var useAlphaItemNo = Pellavo.Data.Rules.CollectionTableRules.UseAlphaItemNo(collRow);
            // An empty FieldList enables all five pivots; otherwise each pivot runs only when its
            // marker field is in the list. keyList is reassigned for each pivot and set to null
            // when that pivot is off.
            var fieldList = FieldList;
            string keyList = null;

            // Skapa grupptabellen för alla förekommande taxon, tabellen TaxGroup.
            var parentGroupTable = new TaxGroupTable();
            // taxGroupTable holds the group data built for this collection. AddParentGroupColumns
            // uses it to add the group columns up front, and GetParentGroups receives it on every
            // row together with the initially empty parentGroupTable.
            var taxGroupTable = TaxGroupTableRules.CreateParentGroupTable(DbSettings, collRow);

            // Målet är att skapa en dictionary ”<kolumnnamn, parentRank>” som används för
            // att se vilka kolumnvärden som skall uppdateras med grupp namnet i kopian.
            var addSupebraGroup = SelectList.Contains(FldCommon.Supra_group);
            // The Supra_group entry in SelectList decides the extra flag passed here, so the supra
            // group column is added only when that field was selected.
            var parentColumns = ReportUtility.AddParentGroupColumns(taxGroupTable, reportTable, addSupebraGroup);

            // pivot1, vernacularnamn
            bool addParentGroup = fieldList.Length == 0 || fieldList.Contains(FldCommon.Parent_group);
            keyList = addParentGroup ? ReportUtility.KeysToString(reportTable, taxonLinkCol, ",") : null;

            var taxVernList = addParentGroup && keyList != null ? TaxonDataSetRules.TaxonCommonNames(DbSettings, keyList) : null;
            // AddPivotColumns is called even when the list is null; the column set it returns is
            // what CopyPivotValues fills for each row.
            var taxonNamesColums = ReportUtility.AddPivotColumns(taxVernList, reportTable);

            // pivot2, taxonattribut
            bool addTaxonAttr = fieldList.Length == 0 || fieldList.Contains(FldCommon.Taxon_attribute);
            // Taxon attributes are keyed by the taxon link, the same column as the vernacular
            // names, so both pivots read that column in the loop.
            keyList = addTaxonAttr ? ReportUtility.KeysToString(reportTable, taxonLinkCol, ",") : null;

            var taxonAttrList = addTaxonAttr && keyList != null ? TaxonDataSetRules.TaxonAttr(DbSettings, keyList) : null;
            var taxonAttrColumns = ReportUtility.AddPivotColumns(taxonAttrList, reportTable);

            // pivot3, objektattribut:
            bool addCollObjAttr = fieldList.Length == 0 || fieldList.Contains(FldCommon.Collection_obj_attribute);
            // Object attributes are keyed by the collection object column, while item attributes
            // below use the object ID column. The loop must pass CopyPivotValues the same key
            // column that built each list, or values land on the wrong rows.
            keyList = addCollObjAttr ? ReportUtility.KeysToString(reportTable, collObjCol, ",") : null;

            var collObjAttrList = addCollObjAttr && keyList != null ? CollectionDataSetRules.CollObjectAttr(DbSettings, keyList) : null;
            var objAttrColumns = ReportUtility.AddPivotColumns(collObjAttrList, reportTable);

            // pivot4, objektsattribut
            bool addCollItemAttr = fieldList.Length == 0 || fieldList.Contains(FldCommon.Collection_item_attribute);
            keyList = addCollItemAttr ? ReportUtility.KeysToString(reportTable, objectIdCol, ",") : null;

            var collItemAttrList = addCollItemAttr && keyList != null ? CollectionDataSetRules.CollItemAttr(DbSettings, keyList) : null;
            var itemAttrColumns = ReportUtility.AddPivotColumns(collItemAttrList, reportTable);

            // pivot5, tillståndsattribut
            bool addCollObjPermit = fieldList.Length == 0 || fieldList.Contains(FldCommon.Permission_obj_attr);
            // Permits share the collection object key with the object attributes, but they are
            // fetched by their own call and gated by the Permission_obj_attr marker.
            keyList = addCollObjPermit ? ReportUtility.KeysToString(reportTable, collObjCol, ",") : null;

            // The permit pivot's values are copied per row in the loop below.
            var collObjPermitList = addCollObjPermit && keyList != null ? CollectionDataSetRules.CollObjectPermit(DbSettings, keyList) : null;
            var permitColumns = ReportUtility.AddPivotColumns(collObjPermitList, reportTable);

            // Every row is rewritten in place. BeginEdit keeps the changes as a proposed version
            // until EndEdit commits them at the end of the iteration.
            foreach (DataRow dataRow in reportTable.Rows)
            {
                dataRow.BeginEdit();

                ReportUtility.ParseLanguageValue(dataRow, vernacularTextCol);
                ReportUtility.ParseLanguageValue(dataRow, vernacularListCol);
                ReportUtility.ParseLanguageValue(dataRow, englishNameCol);
                ReportUtility.ParseLanguageValue(dataRow, englContrNameCol);
                ReportUtility.ParseLanguageValue(dataRow, specStyleCol);
                ReportUtility.ParseLanguageValue(dataRow, sideFirstCol);
                ReportUtility.ParseLanguageValue(dataRow, sideSecondCol);
                ReportUtility.ParseLanguageValue(dataRow, manyRespersonsCol);

                // Vernamet.
                ReportUtility.CopyPivotValues(taxVernList, dataRow, dataRow[taxonLinkCol], taxonNamesColums);
                // Taxonattributen.
                ReportUtility.CopyPivotValues(taxonAttrList, dataRow, dataRow[taxonLinkCol], taxonAttrColumns);
                // Objektattributen.
                ReportUtility.CopyPivotValues(collObjAttrList, dataRow, dataRow[collObjCol], objAttrColumns);
                // Objektsattributen.
                ReportUtility.CopyPivotValues(collItemAttrList, dataRow, dataRow[objectIdCol], itemAttrColumns);
                ReportUtility.CopyPivotValues(collObjPermitList, dataRow, dataRow[collObjCol], permitColumns);

                // Parentgruppnamn.
                ReportUtility.CopyParentGroupValues(
                    TaxGroupTableRules.GetParentGroups(DbSettings, taxGroupTable, parentGroupTable, dataRow[taxGenusCol], dataRow[supraNamesCol], codeData.TaxRankTable),
                    dataRow, parentColumns);

                // Called after the pivot and parent-group copies and after ParseLanguageValue,
                // which completes the language handling set up before the loop.
                ReportUtility.UseDefaultLanguageValues(dataRow);

                // Default värde i fältet UseField.
                reportString = Field.ToString(dataRow[masterCodeCol]);
                // When MergeOrder is non-empty and equals ReportCode ignoring case, MasterBarCode
                // is copied into UseField, and MasterBarCode is first set to 1 if it is empty.
                // Example: MergeOrder "abc" and ReportCode "ABC" with an empty MasterBarCode give
                // MasterBarCode 1 and UseField 1. With MasterBarCode 3, UseField becomes 3.
                if (reportString.Length > 0 && reportString.Equals(reportCode, StringComparison.CurrentCultureIgnoreCase))
                {
                    if (!Field.HasValue(dataRow[masterBarCodeCol]))
                        dataRow[masterBarCodeCol] = 1;

                    dataRow[useFieldCol] = dataRow[masterBarCodeCol];
                }
                // For rows that do not match, a loaded UseField value is kept and only an empty
                // one defaults to 1.
                if (!Field.HasValue(dataRow[useFieldCol]))
                    dataRow[useFieldCol] = 1;

                // NoField.
                reportString = Field.ToString(dataRow[noFieldCol]);
                // NoField is used as a prefix. For example, NoField "A" with collector number
                // "123" gives "A123" in the full collector number, and the project number is
                // prefixed the same way. An empty NoField leaves both full columns as loaded, and
                // the NoField column itself is removed after the loop.
                if (reportString.Length > 0)
                {
                    dataRow[authorNumberFullCol] = reportString + Field.ToString(dataRow[authorNumberCol]);
                    dataRow[projectNoFullCol] = reportString + Field.ToString(dataRow[projectNoCol]);
                }

                // Taxonnamn:
                reportString = Field.ToString(dataRow[taxonStatusCol]);
                // The autonym and hybrid class markers are stripped from the loaded status.
                // Replace removes every occurrence, and an empty status stays empty.
                dataRow[taxonStatusCol] = reportString.Replace(ExportDataRules.AutonymClass, string.Empty).Replace(ExportDataRules.HybridClass, string.Empty);

                // Här används Taxonnamn och inte SpeciesName.
                const bool noSpecies = false;
                // The taxon name selected from T is the lookup key. If LookupData finds no entry,
                // the four name columns keep their loaded values. The two tagged-name calls differ
                // only in the negated noSpecies flag, which yields the primary and secondary full
                // names.
                if (DataTableRules.LookupData(DbSettings, taxonTable, dataRow[taxonNameCol], taxonRow))
                {
                    dataRow[fullNamePriCol] = TaxonNameTableRules.CreateNameTagged(DbSettings, taxonRow, noSpecies, collRow);
                    dataRow[fullNameSecCol] = TaxonNameTableRules.CreateNameTagged(DbSettings, taxonRow, !noSpecies, collRow);
                    dataRow[coopParentCol] = TaxonNameTableRules.CreateGenusSpeciesName(DbSettings, taxonRow, false, false, collRow);
                    dataRow[taxonDisplayCol] = TaxonNameTableRules.CreateInfraCultivarName(DbSettings, taxonRow, collRow);
                }

                // Parentheses.
                reportString = Field.ToString(dataRow[parentSexCol]);
                // For the first parent, the sex value followed by the cross marker is removed from
                // both the parent object and the parent name. An empty sex value skips the step.
                if (reportString.Length > 0)
                {
                    var plusString = reportString + ExportDataRules.SexCrossClass;
                    dataRow[parentObj1Col] = Field.ToString(dataRow[parentObj1Col]).Replace(plusString, string.Empty);
                    dataRow[parentName1Col] = Field.ToString(dataRow[parentName1Col]).Replace(plusString, string.Empty);
                }
                // For the second parent the order is reversed: the cross marker followed by the
                // sex value is removed. Changing either order would leave the marker in the text.
                reportString = Field.ToString(dataRow[parentSex2Col]);
                if (reportString.Length > 0)
                {
                    var plusString = ExportDataRules.SexCrossClass + reportString;
                    dataRow[parentObj2Col] = Field.ToString(dataRow[parentObj2Col]).Replace(plusString, string.Empty);
                    dataRow[parentName2Col] = Field.ToString(dataRow[parentName2Col]).Replace(plusString, string.Empty);
                }
                reportString = Field.ToString(dataRow[qualifierCol]);
                if (reportString.Length > 0)
                {
                    // The qualifier wrapped in its opening and closing markers is removed from the
                    // taxon author and the qualifier author; a bare qualifier elsewhere in the
                    // text is left alone.
                    var plusString = ExportDataRules.QualifierNameClass + reportString + ExportDataRules.QualifierClosingParenthClass;
                    dataRow[taxonAuthorCol] = Field.ToString(dataRow[taxonAuthorCol]).Replace(plusString, string.Empty);
                    dataRow[qualifierAuthorCol] = Field.ToString(dataRow[qualifierAuthorCol]).Replace(plusString, string.Empty);
                }
                reportString = Field.ToString(dataRow[taxonStatusAutCol]);
                if (reportString.Length > 0)
                {
                    // The cross marker followed by the autonym status value is removed from both
                    // autonym name columns.
                    var plusString = ExportDataRules.SexCrossClass + reportString;
                    dataRow[autonymNameCol] = Field.ToString(dataRow[autonymNameCol]).Replace(plusString, string.Empty);
                    dataRow[autonymFullCol] = Field.ToString(dataRow[autonymFullCol]).Replace(plusString, string.Empty);
                }

                // Remove bracket from author if bracket exists.
                reportString = Field.ToString(dataRow[personNameCol1]);
                // Empty names are skipped, so RemoveMarks receives only non-empty text. The same
                // rule is applied to the three collector names and the collector field.
                if (reportString.Length > 0)
                    dataRow[personNameCol1] = Author.RemoveMarks(reportString);

                reportString = Field.ToString(dataRow[personNameCol2]);
                if (reportString.Length > 0)
                    dataRow[personNameCol2] = Author.RemoveMarks(reportString);

                reportString = Field.ToString(dataRow[personNameCol3]);
                if (reportString.Length > 0)
                    dataRow[personNameCol3] = Author.RemoveMarks(reportString);

                reportString = Field.ToString(dataRow[collectorFieldCol]);
                if (reportString.Length > 0)
                    dataRow[collectorFieldCol] = Author.RemoveMarks(reportString);

                // Datum.
                reportString = Field.ToString(dataRow[collDateCol]);
                if (reportString.Length > 0)
                {
                    // The column is overwritten with the ISO form, while the display column is
                    // built from the raw text captured beforehand. ToDisplayDate therefore never
                    // sees the ISO result. The end date and the identification date below follow
                    // the same pattern.
                    dataRow[collDateCol] = Misc.ToISODate(reportString);
                    dataRow[collDateDisplayCol] = Misc.ToDisplayDate(reportString);
                }

                reportString = Field.ToString(dataRow[collDateEndCol]);
                if (reportString.Length > 0)
                {
                    dataRow[collDateEndCol] = Misc.ToISODate(reportString);
                    dataRow[collDateEndDisplayCol] = Misc.ToDisplayDate(reportString);
                }

                reportString = Field.ToString(dataRow[identDateCol]);
                if (reportString.Length > 0)
                {
                    dataRow[identDateCol] = Misc.ToISODate(reportString);
                    dataRow[identDateDisplayCol] = Misc.ToDisplayDate(reportString);
                }

                // Identified_by_sex is overwritten with the identifier's name, followed by the
                // open parenthesis marker and the loaded sex value when there is one. With no sex
                // value, it holds just the name, which may be empty.
                var detName = Field.ToString(dataRow[identByCol]);
                var devSex = Field.ToString(dataRow[sexIdentByCol]);
                dataRow[sexIdentByCol] = devSex.Length > 0 ? detName + ExportDataRules.OpenHybridParenthClass + devSex : detName;

                // Latitud och longitud.
                reportString = string.Empty;
                // The start latitude and longitude are joined with the comma delimiter. For
                // example, "59.3" and "18.0" give "59.3", the delimiter, then "18.0". If only one
                // value is present, no delimiter is added, and if neither is, an empty string is
                // written.
                if (Field.HasValue(dataRow[posWest1Col]))
                    reportString = Field.ToString(dataRow[posWest1Col]);
                if (Field.HasValue(dataRow[posEast1Col]))
                {
                    if (reportString.Length > 0)
                        reportString += ExportDataRules.CommaDelimiter;
                    reportString += Field.ToString(dataRow[posEast1Col]);
                }
                dataRow[latLongCol] = reportString;

                reportString = string.Empty;
                // The end latitude and longitude are joined with the colon delimiter. When either
                // is present, the cross marker and the WGS84 unit are appended. With neither,
                // LatLong_end is set to empty and the unit is not added.
                if (Field.HasValue(dataRow[posNorth2Col]))
                    reportString += Field.ToString(dataRow[posNorth2Col]);
                if (Field.HasValue(dataRow[posSouth2Col]))
                {
                    if (reportString.Length > 0)
                        reportString += ExportDataRules.ColonDelimiter;
                    reportString += Field.ToString(dataRow[posSouth2Col]);
                }
                if (reportString.Length > 0)
                    reportString = reportString + ExportDataRules.SexCrossClass + Field.ToString(dataRow[latLongUnitWGS84Col]);
                dataRow[latLongEndCol] = reportString;

                // In the coordinate source, newline substitutes become the cross marker and
                // vertical tabs become spaces.
                if (Field.HasValue(dataRow[posSourceCol]))
                    dataRow[posSourceCol] = Field.ToString(dataRow[posSourceCol]).Replace(ExportDataRules.NewlineSubstitute, ExportDataRules.SexCrossClass).Replace('\v', ' ');

                // A display coordinate is built only when a coordinate type is present. The stored
                // type is converted with Convert.ToInt32 and cast to CoordFormatType, and the two
                // free-position texts are passed with it. All three source columns are removed
                // after the loop.
                if (Field.HasValue(dataRow[coordTypeCol]))
                    dataRow[displayCoordCol] = Misc.ToDisplayCoord(Field.ToString(dataRow[freePosWestCol]), Field.ToString(dataRow[freePosEastCol]), (CoordFormatType)Convert.ToInt32(dataRow[coordTypeCol]));

                // Date Format.
                if (Field.ToString(dataRow[restrictCol]).Length > 0)
                {
                    // The restriction date is converted only when ControlID is non-empty. The
                    // check is on ControlID, not the date, so an empty date with a ControlID still
                    // passes through both conversions.
                    reportString = Field.ToString(dataRow[restrictDateCol]);
                    dataRow[restrictDateCol] = Misc.ToISODate(reportString);
                    dataRow[restrictDate] = Misc.ToDisplayDate(reportString);
                }

                // The earliest and latest dates follow the same scheme as the other dates: ISO in
                // place and a separate display column, each skipped when empty.
                if (Field.HasValue(dataRow[earliestDateCol]))
                {
                    reportString = Field.ToString(dataRow[earliestDateCol]);
                    dataRow[earliestDateCol] = Misc.ToISODate(reportString);
                    dataRow[earliestDisplayCol] = Misc.ToDisplayDate(reportString);
                }

                if (Field.HasValue(dataRow[latestDateCol]))
                {
                    reportString = Field.ToString(dataRow[latestDateCol]);
                    dataRow[latestDateCol] = Misc.ToISODate(reportString);
                    dataRow[latestDisplayCol] = Misc.ToDisplayDate(reportString);
                }

                // Local occurrence data wins over taxon-level data. When the local occurrence is
                // empty, both taxon values are copied, even if they are empty too.
                if (Field.HasValue(dataRow[occurLocalCol]))
                {
                    dataRow[occurenceCol] = dataRow[occurLocalCol];
                    dataRow[occurAuthorCol] = dataRow[occurAuthorLocalCol];
                }
                else
                {
                    dataRow[occurenceCol] = dataRow[occurTaxonCol];
                    dataRow[occurAuthorCol] = dataRow[occurAuthorTaxonCol];
                }

                // Create Qr code link for this collection object.
                reportString = Field.ToString(dataRow[qrCodeCol]);
                // A QR link is built only when QRCode_URL is non-empty and the taxonomic number
                // parses as an integer. GetFullQRCodeURL combines the template with that number,
                // the collection explanation table and collID. An empty result leaves the loaded
                // template in place.
                if (reportString.Length > 0)
                {
                    var taxonomicNr = 0;
                    if (int.TryParse(Field.ToString(dataRow[taxonNrCol]), out taxonomicNr))
                    {
                        var qrUrlLink = TaxonTableRules.GetFullQRCodeURL(reportString, taxonomicNr, codeData.CollExplTable, collID);
                        if (qrUrlLink.Length > 0)
                        {
                            // If the link contains the first parameter marker, that marker is
                            // replaced by its replacement text followed by this row's collection
                            // object value.
                            if (qrUrlLink.Contains(ExportDataRules.Parameter1Class))
                                qrUrlLink = qrUrlLink.Replace(ExportDataRules.Parameter1Class, ExportDataRules.Parameter1ClassRt + Field.ToString(dataRow[collObjCol]));
                            dataRow[qrCodeCol] = qrUrlLink;
                        }
                    }
                }

                // A non-empty item number is either converted with ToHexavigesimal, after
                // Convert.ToInt32, or copied unchanged, depending on the collection setting. The
                // result goes into the UseAlphaItemNo column, and an empty item number leaves that
                // column as loaded.
                var alfreportString = Field.ToString(dataRow[itemUseItemNo]);
                if (alfreportString.Length > 0)
                {
                    if (useAlphaItemNo)
                        dataRow[itemUseItemNo2] = Misc.ToHexavigesimal(Convert.ToInt32(dataRow[itemUseItemNo]));
                    else
                        dataRow[itemUseItemNo2] = dataRow[itemUseItemNo];
                }

                // Datum.
                alfreportString = Field.ToString(dataRow[seedTransplDate]);
                // The seed transplant date is converted to ISO in place; no display column is
                // filled for it.
                if (alfreportString.Length > 0)
                    dataRow[seedTransplDate] = Misc.ToISODate(alfreportString);

                alfreportString = Field.ToString(dataRow[germinDate]);
                // An empty germination date is filled from the estimated germination date, which
                // may itself be empty.
                if (alfreportString.Length == 0)
                    dataRow[germinDate] = dataRow[germinEstimDate];

                // The identification status date is converted to ISO in place when present.
                alfreportString = Field.ToString(dataRow[identStatusDate]);
                if (alfreportString.Length > 0)
                    dataRow[identStatusDate] = Misc.ToISODate(alfreportString);
                // Fäll ihop date 1&2.
                var alfreportStringA = string.Empty;
                // Status date and new date are merged into Dates. For example, status "S" and new
                // date "N" give "S", the space delimiter, the cross marker, "N" and the space
                // delimiter. With only "N", the cross marker is left out. A space delimiter is
                // appended only when the text does not already end with one.
                if (Field.HasValue(dataRow[statusDateCol]))
                    alfreportStringA += Field.ToString(dataRow[statusDateCol]);
                if (alfreportStringA.Length > 0 && !alfreportStringA.EndsWith(ExportDataRules.SpaceDelimiter))
                    alfreportStringA += ExportDataRules.SpaceDelimiter;

                if (Field.HasValue(dataRow[newDateCol]))
                {
                    if (alfreportStringA.Length > 0)
                        alfreportStringA += ExportDataRules.SexCrossClass;
                    alfreportStringA += Field.ToString(dataRow[newDateCol]);
                    if (alfreportStringA.Length > 0 && !alfreportStringA.EndsWith(ExportDataRules.SpaceDelimiter))
                        alfreportStringA += ExportDataRules.SpaceDelimiter;
                }
                dataRow[datesCol] = alfreportStringA;

                // Converte Sex
                reportString = Field.ToString(dataRow[sexParentCol1]);
                // The stored sex type value is turned into the name of the matching ParentSexType
                // member. Enum.GetName returns null when no member has that value, and it throws
                // when the value's type does not match the enum. The second parent follows below.
                if (reportString.Length > 0)
                    dataRow[sexParentCol3] = Enum.GetName(typeof(ParentSexType), dataRow[sexParentCol1]);

                reportString = Field.ToString(dataRow[sexParentCol2]);
                if (reportString.Length > 0)
                    dataRow[sexParentCol4] = Enum.GetName(typeof(ParentSexType), dataRow[sexParentCol2]);

                // A non-zero private party flag sets the private text. The private garden flag
                // below writes the same FldCommon.PrivatPartyRt text into its own column. A zero
                // or empty flag leaves the text column as loaded.
                if (Field.HasValue(dataRow[privPartyCol]) && Convert.ToInt32(dataRow[privPartyCol]) != 0)
                    dataRow[privPartyTextCol] = FldCommon.PrivatPartyRt;
                if (Field.HasValue(dataRow[privGardenCol]) && Convert.ToInt32(dataRow[privGardenCol]) != 0)
                    dataRow[privGardenTextCol] = FldCommon.PrivatPartyRt;

                // Project codes and the responsible person are both derived from the Project_list
                // text against the code project table. The Responsible_person value loaded through
                // the P join is overwritten. Project_list is removed after the loop.
                dataRow[projectCodesCol] = ReportUtility.GetProjectCodes(codeData.ProjectTable, Field.ToString(dataRow[projectListCol]), false);
                dataRow[projectRespCol] = ReportUtility.GetProjectRespPerson(codeData.ProjectTable, Field.ToString(dataRow[projectListCol]), false);
                // Restrictions
                dataRow[restPublicComment] = ReportUtility.RestrictionText(dataRow[restPublicCommCol]);
                // Each restriction code is turned into its text with RestrictionText. All six code
                // columns are read here and removed after the loop, so only the text columns reach
                // the report.
                dataRow[restAdminComment] = ReportUtility.RestrictionText(dataRow[restAdminCommCol]);
                dataRow[restPublCommentLabel] = ReportUtility.RestrictionText(dataRow[restPublCommLabelCol]);
                dataRow[restAdminCommentLabel] = ReportUtility.RestrictionText(dataRow[restAdmCommLabelCol]);
                dataRow[restTypesComment] = ReportUtility.RestrictionText(dataRow[restTypesCommentCol]);
                dataRow[restPlantWeedComment] = ReportUtility.RestrictionText(dataRow[restPlantWeedCommCol]);

                // The public-side and admin-side restriction flags are combined separately.
                // RestrictType.Allowed leaves the flag cell as loaded.
                var restrictFlag = ReportUtility.RestrictionCombined(dataRow[restPublicCommCol], dataRow[restPublCommLabelCol], dataRow[restTypesCommentCol]);
                if (restrictFlag != RestrictType.Allowed)
                    dataRow[restrictFlagCol] = Enum.GetName(typeof(RestrictType), restrictFlag);
                // The admin flag combines the admin comment, the admin label and the plant-weed
                // restriction, and it is written to the label flag column instead of the
                // restricted flag column.
                var resLabeltFlag = ReportUtility.RestrictionCombined(dataRow[restAdminCommCol], dataRow[restAdmCommLabelCol], dataRow[restPlantWeedCommCol]);
                if (resLabeltFlag != RestrictType.Allowed)
                    dataRow[restrictLabelFlagCol] = Enum.GetName(typeof(RestrictType), resLabeltFlag);

                // Update-date & status dates conversions.
                reportString = Convert.ToDateTime(dataRow[lastUpdateCol]).ToString("yyyy-MM-dd");
                // LastUsed is formatted as "yyyy-MM-dd" and then converted to ISO and display
                // forms. Convert.ToDateTime throws on DBNull, but the WHERE clause only keeps
                // credential rows whose LastUsed equals the collection's maximum, so loaded rows
                // carry a value.
                dataRow[lastUpdateCol1] = Misc.ToISODate(reportString);
                dataRow[lastUpdateCol2] = Misc.ToDisplayDate(reportString);

                // Commits the row's proposed values as the current version.
                dataRow.EndEdit();
            }

            // Ta bort fälten.
            reportTable.Columns.Remove(lastUpdateCol);
            // Helper columns are dropped only after every row has been processed, because the loop
            // reads all of them. DataColumnCollection.Remove throws when a column is null or not
            // part of the table, so each one must still exist when this point is reached.
            reportTable.Columns.Remove(restAdminCommCol);
            reportTable.Columns.Remove(restPublicCommCol);
            reportTable.Columns.Remove(taxonNrCol);
            reportTable.Columns.Remove(restAdmCommLabelCol);
            reportTable.Columns.Remove(restPublCommLabelCol);
            reportTable.Columns.Remove(restPlantWeedCommCol);
            reportTable.Columns.Remove(restTypesCommentCol);
            reportTable.Columns.Remove(projectListCol);
            reportTable.Columns.Remove(idStatusDetermByCol);
            reportTable.Columns.Remove(coordTypeCol);
            reportTable.Columns.Remove(freePosEastCol);
            reportTable.Columns.Remove(freePosWestCol);
            reportTable.Columns.Remove(latLongUnitWGS84Col);
            reportTable.Columns.Remove(posSouth2Col);
            reportTable.Columns.Remove(posNorth2Col);
            reportTable.Columns.Remove(taxonLinkCol);
            reportTable.Columns.Remove(taxonNameCol);
            reportTable.Columns.Remove(itemUseItemNo);
            reportTable.Columns.Remove(taxGenusCol);
            reportTable.Columns.Remove(supraNamesCol);
            reportTable.Columns.Remove(noFieldCol);
            reportTable.Columns.Remove(sexParentCol1);
            reportTable.Columns.Remove(privPartyCol);
            reportTable.Columns.Remove(sexParentCol2);
            reportTable.Columns.Remove(privGardenCol);
        }
    }
}

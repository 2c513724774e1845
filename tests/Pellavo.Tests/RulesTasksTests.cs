using System;
using System.ComponentModel;
using System.Threading;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Pellavo.Data.Import.Core;
using Pellavo.Data.Rules;
using QueryBuilder.Common;
using Xunit;

namespace Pellavo.Tests
{
    /// <summary>
    /// The import of a data file into the inbox and its acceptance (FileParser,
    /// ExJobDataSetRules, as ExJobImporter and InboxForm drive them) and a system task, on an
    /// SQLite file made by db/make-db.sh, logged on as the seeded user.
    /// </summary>
    public class RulesTasksTests : IDisposable
    {
        private readonly ProgramSession session = new ProgramSession();
        private readonly DbSettings settings = DbConfig.DbSettings;

        public void Dispose()
        {
            session.Dispose();
        }

        // A value that does not fit its column fails the row; the rows after the first failing
        // one are counted but no longer staged, and the job ends in Error.
        [Fact]
        public void Parse_CsvFile_CountsRowsAndTheBadRow()
        {
            ExJobDataSet ds = new ExJobDataSet();
            using (FileParser parser = new FileParser())
            {
                ds = parser.Parse(session.DataFile("permits.csv", "PermitNumber,PermitIssuer,PermitID\nP-1,County Board,\nP-2,County Board,x\nP-3,County Board,\n"), ds, true);

                Assert.Equal(3, parser.TotalRows());
                Assert.Equal(1, parser.ErrorRows());
            }
            Assert.Equal(new object[] { "P-1", (int)ExUpdKindType.Add }, new object[] { ds.ExPermitTable[0].ValPermitNumber, ds.ExPermitTable[0].ValExUpdKind });
            Assert.Equal(1, ds.ExPermitTable.Count);
            Assert.Equal((int)ExJobStatusType.Error, Convert.ToInt32(ds.ExJobTable[0].ValExJobStatus));
            Assert.Contains("Row 2 : PermitID", Field.ToString(ds.ExJobTable[0].ValStatusInfo));
        }

        // Each attribute column is staged under its own heading, the one headed by the bare
        // prefix too, after a column that the prefix matched.
        [Fact]
        public void Parse_AttributeColumns_EachStagedUnderItsOwnHeading()
        {
            ExJobDataSet ds = new ExJobDataSet();
            using (FileParser parser = new FileParser())
                ds = parser.Parse(session.DataFile("attrs.csv", "AccNo,AtrA_Colour,AtrA_\n7,red,big\n"), ds, true);

            ExCollObjectAttrTable staged = ds.ExCollObjectAttrTable;
            Assert.Equal(new object[] { "AtrA_Colour", "red", "AtrA_", "big" },
                new object[] { staged[0].ValFieldName, staged[0].ValColumnValue, staged[1].ValFieldName, staged[1].ValColumnValue });
        }

        // The inbox accepts a selected staged row: it is stored in the live table through that
        // table's own rules, and the staged row is marked accepted.
        [Fact]
        public void AcceptData_StagedPermit_IsStoredInThePermitTable()
        {
            ExJobDataSetRules rules = new ExJobDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
            ExJobDataSet ds = new ExJobDataSet();
            using (FileParser parser = new FileParser())
                ds = parser.Parse(session.DataFile("permit.csv", "PermitNumber,PermitIssuer\nP-1,County Board\n"), ds, true);
            Assert.True(rules.HasData(ds));
            Assert.True(rules.StoreData(ds));

            Assert.True(rules.AcceptData(ds, ds.ExPermitTable[0]));

            PermitTable live = new PermitTable();
            DataSetRules.SeekDataDirect(settings, live, "WHERE PermitNumber = 'P-1'");
            Assert.Equal(1, live.Count);
            Assert.Equal("P-1, County Board", live[0].ValPermitFullName);
            Assert.Equal((int)ExItemStatusType.Accepted, Convert.ToInt32(ds.ExPermitTable[0].ValExItemStatus));
        }

        // Staged contacts are checked by their rules as they go into the inbox: the contact type
        // codes become the code ids, joined as the accept splits them into roles; an unknown code
        // refuses the row.
        [Fact]
        public void StoreData_StagedContacts_TypeCodesBecomeIds_UnknownCodeRefused()
        {
            session.Sql("INSERT INTO CodeList (CodeID, CodeListTypeID, CodeValue, CollID) VALUES (501, 4, 'DON', 1), (502, 4, 'LEN', 1);");
            new CodeDataSetRules(settings, StaticDataSet.LookupData).ChangeCollection(StaticDataSet.Code, 1);
            ExJobDataSetRules rules = new ExJobDataSetRules(settings, StaticDataSet.LookupData);
            ExJobDataSet ds = new ExJobDataSet();
            using (FileParser parser = new FileParser())
                ds = parser.Parse(session.DataFile("contacts.csv", "ConCode,ConName,ConTypeCodes\nK1,Kew,DON|LEN\n"), ds, true);

            Assert.True(rules.StoreData(ds));
            ExExtContactTable staged = new ExExtContactTable();
            DataSetRules.SeekDataDirect(settings, staged, string.Empty);
            Assert.Equal("501|502", staged[0].ValContactTypeIDs);

            using (FileParser parser = new FileParser())
                ds = parser.Parse(session.DataFile("contacts2.csv", "ConCode,ConName,ConTypeCodes\nK2,Lund,DON|XX\n"), ds, true);
            Assert.False(rules.StoreData(ds));
            Assert.NotEmpty(ds.ExExtContactTable[0].GetColumnError(ds.ExExtContactTable.ColContactTypeCodes));
        }

        // An observation named by an item's accession and item number ("17*2" under the
        // collection's item number format) is looked up in the database and takes that item.
        [Fact]
        public void LookupItem_ObservationNameOfAnItem_FindsTheItem()
        {
            session.Sql("UPDATE Collection SET ItemNoFormat = '(?<accno>\\d+)\\*{5}';" +
                "INSERT INTO CollObject (ObjectID, CollID, AccNo) VALUES (3, 1, 17); INSERT INTO CollItem (ItemID, ObjectID, ItemNo) VALUES (4, 3, 2);");
            new CodeDataSetRules(settings, StaticDataSet.LookupData).ChangeCollection(StaticDataSet.Code, 1);
            ExCollObsTableRow obs = new ExJobDataSet().ExCollObsTable.NewRow();

            Assert.Equal((int)CollObjectParseStatus.Success, ExCollObsTableRules.LookupItem(settings, obs, "17*2", 1, StaticDataSet.Code.CollectionTable));
            Assert.Equal(4, Convert.ToInt32(obs.ValItemID));
        }

        // A staged determination keeps the order of its source rows by one second a row; a
        // second check before it is stored does not move its dates again.
        [Fact]
        public void Validate_StagedDeterminationTwice_MovesItsDatesOnce()
        {
            ExJobDataSet ds = new ExJobDataSet();
            ExDetHistoryTableRow det = ds.ExDetHistoryTable.NewRow();
            det.ValExItemID = 1;
            det.ValExUpdKind = ExUpdKindType.Add;
            det.ValObjectID = 3;
            det.ValExSourceRow = 5;
            det.ValRegDate = new DateTime(2020, 1, 1, 10, 0, 0);
            ds.ExDetHistoryTable.Rows.Add(det);
            ExDetHistoryTableRules rules = new ExDetHistoryTableRules();

            rules.Validate(settings, det, StaticDataSet.LookupData);
            rules.Validate(settings, det, StaticDataSet.LookupData);

            Assert.Equal(new DateTime(2020, 1, 1, 10, 0, 5), Convert.ToDateTime(det.ValRegDate));
        }

        // A lone latitude is half a coordinate pair and is marked; a UTM reference may stand
        // whole in the first coordinate column and is read.
        [Fact]
        public void StoreData_StagedLocalities_LoneLatitudeMarked_WholeUtmRead()
        {
            ExJobDataSetRules rules = new ExJobDataSetRules(settings, StaticDataSet.LookupData);
            ExJobDataSet ds = new ExJobDataSet();
            using (FileParser parser = new FileParser())
                ds = parser.Parse(session.DataFile("places.csv", "CoordX,CoordY,Locality\n59.8586,,Uppsala\n33V 647793 6638608,,Lund\n"), ds, true);

            rules.StoreData(ds);
            ExLocalityTable staged = ds.ExLocalityTable;
            Assert.NotEmpty(staged[0].GetColumnError(staged.ColCoordOrigX) + staged[0].GetColumnError(staged.ColCoordOrigY));
            Assert.Equal(new object[] { string.Empty, string.Empty, (int)CoordFormatType.UTM },
                new object[] { staged[1].GetColumnError(staged.ColCoordOrigX), staged[1].GetColumnError(staged.ColCoordOrigY), Convert.ToInt32(staged[1].ValCoordFormat) });
        }

        // A staged contact relation is checked against the contacts of the code data: an unknown
        // contact code is marked on its column.
        [Fact]
        public void Validate_StagedContactRelation_UnknownContactCodeMarked()
        {
            ExJobDataSet ds = new ExJobDataSet();
            ExCollObjectExtRelationTableRow row = ds.ExCollObjectExtRelationTable.NewRow();
            row.ValContactCode = "K9";
            row.ValExUpdKind = ExUpdKindType.Add;
            ds.ExCollObjectExtRelationTable.Rows.Add(row);

            new ExCollObjectExtRelationTableRules().Validate(settings, row, StaticDataSet.LookupData);

            Assert.Equal(DataTableRules.ValueInvalidText(), row.GetColumnError(ds.ExCollObjectExtRelationTable.ColContactCode));
        }

        // A permit stored past its rules has no full name; the refresh task stores every permit
        // again through the rules, which build it.
        [Fact]
        public void RefreshPermit_StoresEachPermitThroughItsRules()
        {
            PermitDataSet permits = new PermitDataSet();
            PermitTableRow permit = permits.PermitTable.NewRow();
            permit.ValPermitID = 7;
            permit.ValPermitNumber = "P-7";
            permit.ValPermitIssuer = "County Board";
            permits.PermitTable.AddRow(permit);
            DataSetRules.StoreDataDirect(settings, permits, permits.PermitTable);

            Assert.Null(Run(new RefreshPermit(settings, StaticDataSet.LookupData)));
            PermitTable live = new PermitTable();
            DataSetRules.SeekDataDirect(settings, live, "WHERE PermitID = 7");
            Assert.Equal("P-7, County Board", live[0].ValPermitFullName);
        }

        // The team refresh stores every individual again through its rules (which trim), then
        // every team, whose names are rebuilt from its individuals, and reloads both code lists.
        [Fact]
        public void RefreshTeam_StoresIndividualsThenTeamsAndReloadsTheirLists()
        {
            session.Sql("INSERT INTO Individual (IndID, LastName, AbbrevName, RegInit, RegDate, ModInit, ModDate) VALUES (5, 'Linn', ' Linn C ', 'ad', '2020-01-01', 'ad', '2020-01-01');" +
                "INSERT INTO Team (TeamID, TeamType, Abbrev, Name, IndNames, RegInit, RegDate, ModInit, ModDate) VALUES (6, 1, 'Linn', 'Linn', 'old', 'ad', '2020-01-01', 'ad', '2020-01-01');" +
                "INSERT INTO TeamIndividual (TeamID, IndID, SortSeq) VALUES (6, 5, 1);");

            Assert.Null(Run(new RefreshTeam(settings, StaticDataSet.LookupData)));
            TeamTable live = new TeamTable();
            DataSetRules.SeekDataDirect(settings, live, "WHERE TeamID = 6");
            Assert.Equal("Linn C", live[0].ValIndNames);
            Assert.Equal(1, StaticDataSet.Code.TeamTable.Count);
        }

        // The object and group refreshes seek their rows by a WHERE command and store each one
        // again.
        [Fact]
        public void RefreshCollObjectAndTaxGroup_SeekTheirRowsAndStoreThem()
        {
            session.Sql("INSERT INTO CollObject (ObjectID, CollID) VALUES (3, 1);" +
                "INSERT INTO TaxGroup (GroupID) VALUES (5);");

            Assert.Null(Run(new RefreshCollObject(settings, StaticDataSet.LookupData)));
            Assert.Null(Run(new RefreshTaxGroup(settings, StaticDataSet.LookupData)));
        }

        // The refresh tasks store every locality again and compute its coordinates again; the
        // format the user chose (UTM here, which the degree parser misreads) is kept, and a
        // stock locality without one does not get one.
        [Fact]
        public void RefreshLocalityAndStore_KeepTheStoredCoordinateFormat()
        {
            session.Sql("INSERT INTO Locality (LocID, CountryCode, CoordOrigX, CoordOrigY, CoordFormat, GeoDatum) VALUES (8, 'SE', '33V 647793', '6638608', 4, 1);" +
                "INSERT INTO StockLocality (LocID, CountryCode, CoordOrigX, CoordOrigY, CoordFormat, GeoDatum) VALUES (9, 'SE', '33V 647793', '6638608', 4, 1), (10, 'SE', NULL, NULL, NULL, NULL);");
            // The locality rules ask the lookup for the code data under their own name for it.
            CodeDataSet code = (CodeDataSet)StaticDataSet.Code.Copy();
            code.DataSetName = gl.btf(611160171);

            Assert.Null(Run(new RefreshLocality(settings, new DataSetLookUp(new System.Data.DataSet[] { code, StaticDataSet.UserCred }))));
            Assert.Null(Run(new RefreshStore(settings, StaticDataSet.LookupData)));
            LocalityTable locality = new LocalityTable();
            DataSetRules.SeekDataDirect(settings, locality, "WHERE LocID = 8");
            StockLocalityTable stock = new StockLocalityTable();
            DataSetRules.SeekDataDirect(settings, stock, "WHERE LocID IN (9, 10) ORDER BY LocID");
            Assert.Equal(new object[] { 4, 59.8586, 4, DBNull.Value },
                new object[] { Convert.ToInt32(locality[0].ValCoordFormat), Math.Round(Convert.ToDouble(locality[0].ValCoordLatDD), 4),
                    Convert.ToInt32(stock[0].ValCoordFormat), stock[1].ValCoordFormat });
        }

        // Runs a system task as SysTaskForm does (Init, RunTask with the chosen conditions, the
        // end taken from the worker) and gives the error it ended with.
        private static Exception Run(ISystemTask task)
        {
            Exception error = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                task.Init("1.0");
                task.GetWorkerThread().RunWorkerCompleted += (s, e) => { error = e.Error; done.Set(); };
                task.RunTask(new QbConditions());
                Assert.True(done.WaitOne(TimeSpan.FromMinutes(1)));
                task.Dispose();
            }
            return error;
        }
    }

    /// <summary>
    /// The coordinate and number rules that the locality, publication and stock screens rest on,
    /// on known values (the UTM points as PROJ's cs2cs gives them).
    /// </summary>
    public class CoordAndNumberRulesTests
    {
        [Fact]
        public void UTMConvert_KnownPoints_BothHemispheresAndBothWays()
        {
            Assert.Equal("33V 647793 6638608", UTMConvert.DecDeg2UTM(new double[] { 59.8586, 17.6389 }, GeoDatumType.WGS84)[0]);
            Assert.Equal("56H 334901 6252289", UTMConvert.DecDeg2UTM(new double[] { -33.8568, 151.2153 }, GeoDatumType.WGS84)[0]);

            double[] north = UTMConvert.UTM2DecDeg("33V 647793.486 6638608.056", GeoDatumType.WGS84);
            double[] south = UTMConvert.UTM2DecDeg("56H 334900.570 6252288.753", GeoDatumType.WGS84);
            Assert.Equal(new double[] { 59.8586, 17.6389, -33.8568, 151.2153 },
                new double[] { Math.Round(north[0], 5), Math.Round(north[1], 5), Math.Round(south[0], 5), Math.Round(south[1], 5) });
        }

        [Fact]
        public void GeoCoord_ReadsEachFormatAndWritesDegrees()
        {
            CoordFormatType dms = CoordFormatType.Unknown;
            CoordFormatType dm = CoordFormatType.Unknown;
            CoordFormatType dd = CoordFormatType.Unknown;
            CoordFormatType utm = CoordFormatType.UTM;
            double[] uppsala = GeoCoord.Convert2DecDeg("59°51'31\"N", "17°38'20\"E", GeoDatumType.WGS84, ref dms);
            double[] sydneyDM = GeoCoord.Convert2DecDeg("33 51.408 S", "151 12.918 E", GeoDatumType.WGS84, ref dm);
            double[] sydneyDD = GeoCoord.Convert2DecDeg("-33.8568", "151.2153", GeoDatumType.WGS84, ref dd);
            double[] sydneyUTM = GeoCoord.Convert2DecDeg("56H 334901", "6252289", GeoDatumType.WGS84, ref utm);

            Assert.Equal(new[] { CoordFormatType.DMS, CoordFormatType.DM, CoordFormatType.DD, CoordFormatType.UTM }, new[] { dms, dm, dd, utm });
            Assert.Equal(new double[] { 59.8586111, 17.6388889, -33.8568, 151.2153, -33.8568, 151.2153, -33.8568, 151.2153 },
                new double[] { uppsala[0], uppsala[1], sydneyDM[0], sydneyDM[1], sydneyDD[0], sydneyDD[1], Math.Round(sydneyUTM[0], 4), Math.Round(sydneyUTM[1], 4) });
            Assert.Equal(new[] { "59° 51' 30.96\" N", "17° 38' 20.04\" E" },
                GeoCoord.Convert2Coord(new double[] { 59.8586, 17.6389 }, GeoDatumType.WGS84, CoordFormatType.DMS));
        }

        // A minus sign counts when a space parts it from the degrees, and when the degrees are 0.
        [Fact]
        public void GeoCoord_MinusSignBeforeTheDegrees_GivesSouthAndWest()
        {
            CoordFormatType dms = CoordFormatType.Unknown;
            double[] sydney = GeoCoord.Convert2DecDeg("- 33° 51' 24.48\"", "151° 12' 55.08\"", GeoDatumType.WGS84, ref dms);
            CoordFormatType dm = CoordFormatType.Unknown;
            double[] london = GeoCoord.Convert2DecDeg("51° 30.45'", "-0° 7.65'", GeoDatumType.WGS84, ref dm);

            Assert.Equal(new[] { CoordFormatType.DMS, CoordFormatType.DM }, new[] { dms, dm });
            Assert.Equal(new double[] { -33.8568, 151.2153, 51.5075, -0.1275 }, new double[] { sydney[0], sydney[1], london[0], london[1] });
        }

        // A coordinate of only spaces shows as an empty one does.
        [Fact]
        public void ToDisplayCoord_OnlySpaces_ShowsAsEmpty()
        {
            Assert.Equal(Misc.ToDisplayCoord("", "", CoordFormatType.DMS), Misc.ToDisplayCoord("   ", "   ", CoordFormatType.DMS));
        }

        // A column allows precision minus scale integer digits, also when they are ten or more,
        // and a value past the int range is refused, not thrown on.
        [Fact]
        public void FormatDecimal_WideColumnAndLargeValue()
        {
            decimal res;
            Assert.True(Misc.FormatDecimal(12.345m, 18, 2, out res));
            Assert.Equal(12.35m, res);
            Assert.False(Misc.FormatDecimal(10000000000000000m, 18, 2, out res));
            Assert.False(Misc.FormatDecimal(5000000000m, 10, 2, out res));
        }

        [Fact]
        public void IsbnIssn_CheckDigits()
        {
            Assert.True(IsbnIssn.IsValidISBN("0306406152"));
            Assert.False(IsbnIssn.IsValidISBN("0306406153"));
            Assert.True(IsbnIssn.IsValidISBN("080442957x"));
            Assert.True(IsbnIssn.IsValidISBN("9780306406157"));
            Assert.False(IsbnIssn.IsValidISBN("9780306406158"));
            Assert.False(IsbnIssn.IsValidISBN("030640615"));
            Assert.True(IsbnIssn.IsValidISSN("03178471"));
            Assert.False(IsbnIssn.IsValidISSN("03178472"));
        }

        [Fact]
        public void IPENnumber_CountryRestrictionAndIdNumber()
        {
            CodeDataSet code = new CodeDataSet();
            CountryTableRow sweden = code.CountryTable.NewRow();
            sweden.ValCountryCode = "SWE";
            sweden.ValCountryCode2 = "SE";
            code.CountryTable.AddRow(sweden);

            Assert.True(IPENnumber.IsValid(code, "SE N UPS 001234"));
            Assert.False(IPENnumber.IsValid(code, "SE n UPS 001234"));
            Assert.False(IPENnumber.IsValid(code, "NO N UPS 001234"));
            Assert.False(IPENnumber.IsValid(code, "SE N UPS"));
            Assert.Equal("SE R UPS ?", IPENnumber.Create(code, "swe", "R", "UPS", null));
            Assert.Equal("-- N UPS 7", IPENnumber.Create(code, "XX", "N", "UPS", "7"));
            Assert.Null(IPENnumber.Create(code, "SE", "X", "UPS", "7"));
            Assert.Equal("SE R UPS 000042", IPENnumber.Update("SE R UPS ?", "000042"));
            Assert.Equal("SE R UPS 000041", IPENnumber.Update("SE R UPS 000041", "000042"));
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using Pellavo.Report.Core;
using QueryBuilder.Common;
using Xunit;

namespace Pellavo.Tests
{
    /// <summary>
    /// The reports of Pellavo.Report.Core on a database made from db/ with a few rows, run as the
    /// runner's report verb runs them (ReportExporter2): the class created by name, LoadReport, the
    /// query built from the report's SQL and the conditions (QbBuilder.BuildSQL), SetProperties and
    /// CreateDataFile.
    /// </summary>
    public class ReportsTests : IDisposable
    {
        private readonly ProgramSession session = new ProgramSession();

        public ReportsTests()
        {
            session.Sql("CREATE TABLE DATAORDER (DATAORDERNID INT, COLLECTIONNID INT, CUSTOMER TEXT, ORDERED DATETIME, AMOUNT DECIMAL);");
        }

        public void Dispose()
        {
            session.Dispose();
        }

        // Only the rows of the user's collection, in order; every field enclosed, an encloser in a
        // value doubled; dates and numbers written the same way whatever the user's culture.
        [Fact]
        public void ExportReport_WritesTheCollectionsRowsToCsv()
        {
            session.Sql("INSERT INTO DATAORDER VALUES (2, 1, 'Smith \"Jr\", Ltd', '2024-05-01 10:00:00', 12.5), (3, 2, 'Other', NULL, 1), (1, 1, 'Berg', NULL, NULL);");
            string file = Path.Combine(session.Dir, "orders.csv");
            XtraEditorsTests.InCulture("de-DE", () =>
            {
                using (DbReportBase report = CreateReport("ExpOrderStat003", new QbConditions()))
                    Assert.True(report.CreateDataFile(file, false, false));
            });

            Assert.Equal(new[]
            {
                "\"DATAORDERNID\",\"COLLECTIONNID\",\"CUSTOMER\",\"ORDERED\",\"AMOUNT\"",
                "\"1\",\"1\",\"Berg\",\"\",\"\"",
                "\"2\",\"1\",\"Smith \"\"Jr\"\", Ltd\",\"2024-05-01 10:00:00\",\"12.5\"",
            }, File.ReadAllLines(file));
        }

        // The label order list: each accession of the collection with the orders of its contact;
        // the merge step blanks a genus equal to its author, clears the undefined-genus text,
        // writes the team's links (or the institute and collection codes without a team), fills
        // the empty label fields, ticks the box of an accession not received, and drops the date
        // column it read.
        [Fact]
        public void LabelReport_WritesTheOrdersAccessionsWithTheirLabelTexts()
        {
            session.Sql("INSERT INTO OrderSlip (OrderID, StoreID, CatID, OrderNo, OrderNoFull, OrderType, ContactID, OrderStatus, OrderStatusDate, RegInit, RegDate, ModInit, ModDate) VALUES " +
                "(1, 1, 1, 1, 'O-1', 0, 5, 0, '20240501', 'ADM', '2024-05-01', 'ADM', '2024-05-01');" +
                "INSERT INTO CollObject (ObjectID, AccNoFull, CollID, ContactID, TaxonID, CollTeamID, PopNo, Purpose, OriginRef, AccNoCons) VALUES " +
                "(1, 'A-2', 1, 5, 10, 7, '7', 'COL_RECEIP', 'BG', 'LIV'), (2, 'A-1', 1, 5, 11, NULL, NULL, 'seed', 'BG', 'LIV'), (3, 'A-3', 2, 5, 10, NULL, NULL, NULL, NULL, NULL);" +
                "INSERT INTO TaxonName (ValNameID, ValTaxonID, ValTaxonName, ValSpeciesAuthor, ValTaxonNameFull, ValGroupID, ValRegInit, ValRegDate, ValModInit, ValModDate) VALUES " +
                "(10, 10, 'Abies', 'Abies', 'Abies alba', 'G', 'ADM', '2024-05-01', 'ADM', '2024-05-01'), (11, 11, 'Picea', 'Mill.', 'Picea gen. indet. sp. n/a', 'G', 'ADM', '2024-05-01', 'ADM', '2024-05-01');" +
                "INSERT INTO Team (TeamID, TeamType, Abbrev, Name, IndNames, RegInit, RegDate, ModInit, ModDate) VALUES (7, 0, 'TA', 'Team A', 'J. Smith', 'ADM', '2024-05-01', 'ADM', '2024-05-01');");
            string file = Path.Combine(session.Dir, "labels.csv");

            using (DbReportBase report = CreateReport("LblOrder003", new QbConditions()))
                Assert.True(report.CreateDataFile(file, false, false));

            List<Dictionary<string, string>> rows = ReadCsv(file);
            Assert.Equal(new[] { "A-1", "A-2" }, rows.Select(r => r["AccNoFull"]));
            Assert.DoesNotContain("AccSizeUnitOnLabel", rows[0].Keys);
            Assert.Equal(new[] { "Picea", "Picea  sp.", "-", "-", "X", "[BG/ LIV.]" }, LabelTexts(rows[0]));
            Assert.Equal(new[] { string.Empty, "Abies alba", "7", "-", string.Empty, "Team A; Project: TA; J. Smith;" }, LabelTexts(rows[1]));
        }

        // A query without rows gives RptNoDataException; a result above CountWarning asks the
        // caller, and a cancel leaves the file as it was.
        [Fact]
        public void CreateDataFile_NoRowsOrCancelled_WritesNoFile()
        {
            string file = Path.Combine(session.Dir, "orders.csv");
            session.Sql("INSERT INTO DATAORDER VALUES (1, 2, 'Other', NULL, NULL);");
            using (DbReportBase report = CreateReport("ExpOrderStat003", new QbConditions()))
                Assert.Throws<RptNoDataException>(() => report.CreateDataFile(file, false, false));
            Assert.False(File.Exists(file));

            session.Sql("INSERT INTO DATAORDER VALUES (2, 1, 'Berg', NULL, NULL), (3, 1, 'Lind', NULL, NULL);");
            File.WriteAllText(file, "earlier");
            int asked = 0;
            using (DbReportBase report = CreateReport("ExpOrderStat003", new QbConditions()))
            {
                report.CountWarning = 1;
                report.ConfirmProceed += (sender, e) =>
                {
                    asked = e.Count;
                    e.Cancel = true;
                };
                Assert.False(report.CreateDataFile(file, false, false));
            }
            Assert.Equal(2, asked);
            Assert.Equal("earlier", File.ReadAllText(file));
        }

        // A report filter as the report filter screen builds and stores it (ReportFilterForm:
        // ShowOrAddFilter and its store button; the screen itself cannot open, see the README): its
        // conditions are the report screen's saved conditions, the rules give it the user's
        // collection, private sharing and an owner. Found by its code and applied as the runner
        // applies it, it narrows the report to the matching rows.
        [Fact]
        public void ReportFilter_StoredWithItsConditions_NarrowsTheReportTheRunnerWrites()
        {
            session.Sql("INSERT INTO DATAORDER VALUES (1, 1, 'Berg', NULL, NULL), (2, 1, 'Lind', NULL, NULL);");
            QbConditions chosen = new QbConditions
            {
                new QbCondition
                {
                    Id = "DATAORDER.CUSTOMER", TableName = "DATAORDER", FieldName = "CUSTOMER", TableNamePrefix = true,
                    FieldType = DataType.String, Operator = OperatorType.Equal, Value = "Lind", IsSelected = true,
                },
            };
            CodeDataSet code = StaticDataSet.Code;
            ReportFilterTableRow filter = code.ReportFilterTable.NewRow();
            filter.ValFilterID = new Pellavo.Data.Rules.IdGen().NextId(DbConfig.DbSettings, code.ReportFilterTable);
            filter.ValReportTypeID = 3;
            filter.ValReportKind = (int)ReportKindType.Report;
            filter.ValFilterCode = "@EXP003-" + filter.ValFilterID;
            filter.ValConditions = QbSavedCondition.SerializeToXML(chosen.ExtractSavedConditions());
            code.ReportFilterTable.AddRow(filter);
            Assert.True(new CodeDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData).StoreData(code, code.ReportFilterTable));

            ReportFilterTable found = new ReportFilterTable();
            ReportFilterTableRow key = found.NewRow();
            key.ValFilterCode = filter.ValFilterCode;
            DataSetRules.SeekDataDirect(DbConfig.DbSettings, found, key, null);
            Assert.Equal(new object[] { 1, 0, "ADM" }, new object[] { found[0].ValCollID, found[0].ValSharing, found[0].ValOwnerInit });
            QbConditions conditions = new QbConditions();
            conditions.AssignSavedConditions(QbSavedCondition.DeserializeFromXML(Field.ToString(found[0].ValConditions)), true);
            string file = Path.Combine(session.Dir, "orders.csv");
            using (DbReportBase report = CreateReport("ExpOrderStat003", conditions))
                Assert.True(report.CreateDataFile(file, false, false));

            Assert.Equal(new[] { "\"2\",\"1\",\"Lind\",\"\",\"\"" }, File.ReadAllLines(file).Skip(1));
        }

        // The CSV and tab texts that the zipped exports hold (image index, data sheets): every
        // value enclosed, an encloser in a value doubled.
        [Fact]
        public void ZipSheetTexts_DoubleAnEncloserInAValue()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Name");
            table.Columns.Add("Note");
            table.Rows.Add("Smith \"Jr\"", "x");

            string row = "\"Smith \"\"Jr\"\"\"{0}\"x\"" + Environment.NewLine;
            Assert.Equal("Name,Note" + Environment.NewLine + string.Format(row, ","), ReportUtility.TableToCsvString(table));
            Assert.Equal("Name\tNote" + Environment.NewLine + string.Format(row, "\t"), ReportUtility.TableToTsvString(table));
        }

        // A report query runs only as a plain SELECT (the query export's DbExport.RunSelectCommand): one
        // that also creates, alters, truncates, executes or selects into a table is refused before
        // it reaches the database, while a select of a column such as CreatedDate still runs.
        [Fact]
        public void RunSelectCommand_RefusesAScriptThatAlsoWritesOrAdministers()
        {
            foreach (string sql in new[]
            {
                "SELECT * INTO CollCopy FROM Collection",
                "SELECT 1\r\nCREATE TABLE CollCopy (CollID INT)",
                "SELECT 1 ALTER TABLE Collection ADD Note TEXT",
                "SELECT 1 TRUNCATE TABLE Collection",
                "SELECT 1 EXEC sp_who",
            })
                Assert.Throws<DataException>(() => DbExport.RunSelectCommand(DbConfig.DbSettings, sql));

            DataSet rows = DbExport.RunSelectCommand(DbConfig.DbSettings, "SELECT c.CollName, i.CreatedDate FROM Collection c LEFT JOIN CollItem i ON i.ItemID = c.CollID");
            Assert.Single(rows.Tables[0].Rows);
        }

        // The collection export of the catalogue (its tables made here as the query names them):
        // the user's collection with its contact person. The query gives no taxon, object or date
        // column, so nothing is pivoted or reformatted and no column is dropped.
        [Fact]
        public void CatalogueCollectionReport_WritesTheCollectionWithItsContact()
        {
            session.Sql("CREATE TABLE CollectionInfo (CollectionID INT, CollectionName TEXT, ContactPersonID INT);" +
                "CREATE TABLE UserInfo (UserInfoID INT, FirstName TEXT, LastName TEXT);" +
                "ALTER TABLE UserCred ADD COLUMN UserInfoID INT;" +
                "INSERT INTO CollectionInfo VALUES (1, 'Garden', 3), (2, 'Other', 3);" +
                "INSERT INTO UserInfo VALUES (3, 'Ann', 'Berg');");
            string file = Path.Combine(session.Dir, "collection.csv");

            using (DbReportBase report = CreateReport("ExpCat002", new QbConditions()))
                Assert.True(report.CreateDataFile(file, false, false));

            Assert.Equal(new[]
            {
                "\"CollectionID\",\"CollectionName\",\"ContactPersonID\",\"UserInfoID\",\"FirstName\",\"LastName\"",
                "\"1\",\"Garden\",\"3\",\"3\",\"Ann\",\"Berg\"",
            }, File.ReadAllLines(file));
        }

        // The classification export (its tables made here as the query names them): each
        // classification of a chosen taxon comes once, with its own taxon, not with every taxon.
        [Fact]
        public void ClassificationReport_PairsEachClassificationWithItsOwnTaxon()
        {
            session.Sql("CREATE TABLE PlantList (PlantListNo INT);" +
                "CREATE TABLE TaxonArea (TaxonID INT, AreaID INT);" +
                "CREATE TABLE TempTaxon (TaxonID INT, RankISortOrd INT);" +
                "CREATE TABLE TaxonClassification (Taxon INT, SortOrd INT, ValTaxonClassID INT, HybridKey, OrigGenus, OrigEpi1, OrigRank1, OrigEpi2, OrigRank2, " +
                "OrigEpi3, OrigAuth, OrigAuthor, Author3, Author2, Author, TaxName, TaxDate, TaxAuthor, TaxAuthor2, TaxAuthor3, Revisor, BaseCit, PathCit, ValProvinceID, ValCountryID);" +
                "ALTER TABLE Taxon ADD COLUMN SumAreaID INT;" +
                "INSERT INTO Taxon (TaxonID) VALUES (10), (11);" +
                "INSERT INTO PlantList VALUES (1);" +
                "INSERT INTO TaxonArea VALUES (10, 100), (11, 100);" +
                "INSERT INTO TempTaxon VALUES (10, 1);" +
                "INSERT INTO TaxonClassification (Taxon, SortOrd, TaxName) VALUES (10, 1, 'Abies alba');");
            string file = Path.Combine(session.Dir, "classification.csv");

            using (DbReportBase report = CreateReport("ExpTaxon003", new QbConditions()))
                Assert.True(report.CreateDataFile(file, false, false));

            List<Dictionary<string, string>> rows = ReadCsv(file);
            Assert.Equal(new[] { "10 Abies alba 1" }, rows.Select(r => r["TaxonID"] + " " + r["TaxName"] + " " + r["ValTaxonClassID"]));
        }

        // The tour export (its tables made here as the query names them, the teams' tours in
        // TeamTour): each tour of the collection comes with the teams that took part in it only.
        [Fact]
        public void TourReport_PairsEachTourWithItsOwnTeams()
        {
            session.Sql("ALTER TABLE Team ADD COLUMN CollectionID INT;" +
                "ALTER TABLE Team ADD COLUMN TeamName TEXT;" +
                "CREATE TABLE Tour (TourID INT, CollectionID INT, TourName TEXT, StartDate TEXT, EndDate TEXT, DateFrom TEXT, DateTo TEXT, EventStatus INT, EventStatusName TEXT, " +
                "EventEntryKind INT, EventEntryKindName TEXT, EventEntryStatus INT, EventEntryStatusName TEXT, Memo TEXT, Weather TEXT, YYRemark TEXT);" +
                "CREATE TABLE TeamTour (TeamID INT, TourID INT);" +
                "INSERT INTO Team (TeamID, TeamType, Abbrev, Name, RegInit, RegDate, ModInit, ModDate, CollectionID, TeamName) VALUES " +
                "(7, 0, 'TA', 'Team A', 'ADM', '2024-05-01', 'ADM', '2024-05-01', 1, 'Team A'), (8, 0, 'TB', 'Team B', 'ADM', '2024-05-01', 'ADM', '2024-05-01', 1, 'Team B');" +
                "INSERT INTO Tour (TourID, CollectionID, TourName, StartDate) VALUES (1, 1, 'North', '20240501'), (2, 1, 'South', '20240601');" +
                "INSERT INTO TeamTour VALUES (7, 1), (8, 2);");
            string file = Path.Combine(session.Dir, "tours.csv");

            using (DbReportBase report = CreateReport("ExpTour001", new QbConditions()))
                Assert.True(report.CreateDataFile(file, false, false));

            List<Dictionary<string, string>> rows = ReadCsv(file);
            Assert.Equal(new[] { "North Team A", "South Team B" }, rows.Select(r => r["TourName"] + " " + r["TeamName"]));
        }

        // The team export (the team table with the columns the query names, as for the tours): the
        // teams of the user's collection only, by name.
        [Fact]
        public void TeamReport_WritesTheCollectionsTeamsOnly()
        {
            session.Sql("ALTER TABLE Team ADD COLUMN CollectionID INT;" +
                "ALTER TABLE Team ADD COLUMN TeamName TEXT;" +
                "INSERT INTO Team (TeamID, TeamType, Abbrev, Name, RegInit, RegDate, ModInit, ModDate, CollectionID, TeamName) VALUES " +
                "(7, 0, 'TB', 'Team B', 'ADM', '2024-05-01', 'ADM', '2024-05-01', 1, 'Team B'), (8, 0, 'TA', 'Team A', 'ADM', '2024-05-01', 'ADM', '2024-05-01', 1, 'Team A'), " +
                "(9, 0, 'TO', 'Other', 'ADM', '2024-05-01', 'ADM', '2024-05-01', 2, 'Other');");
            string file = Path.Combine(session.Dir, "teams.csv");

            using (DbReportBase report = CreateReport("ExpTeam001", new QbConditions()))
                Assert.True(report.CreateDataFile(file, false, false));

            Assert.Equal(new[] { "Team A", "Team B" }, ReadCsv(file).Select(r => r["TeamName"]));
        }

        // The order summary (the owner columns made here as the query names them): the orders of
        // the user's collection only, by number.
        [Fact]
        public void OrderSummaryReport_WritesTheCollectionsOrdersOnly()
        {
            session.Sql("ALTER TABLE DATAORDER ADD COLUMN \"USER$OWNR\" TEXT;" +
                "ALTER TABLE UserCred ADD COLUMN USERCREDID TEXT;" +
                "INSERT INTO DATAORDER VALUES (2, 1, 'Lind', NULL, NULL, 'ADM'), (3, 2, 'Other', NULL, NULL, 'ADM'), (1, 1, 'Berg', NULL, NULL, NULL);");
            string file = Path.Combine(session.Dir, "ordersum.csv");

            using (DbReportBase report = CreateReport("ExpOrderSum001", new QbConditions()))
                Assert.True(report.CreateDataFile(file, false, false));

            Assert.Equal(new[] { "1 Berg", "2 Lind" }, ReadCsv(file).Select(r => r["DATAORDERNID"] + " " + r["CUSTOMER"]));
        }

        // The Darwin Core export's taxon rank (ExpDwC001, from the cleaned name parts as its merge
        // step passes them): an ordinary genus holding the letters "ne" or "nd" keeps its rank;
        // an undetermined genus gets none.
        [Fact]
        public void DarwinCoreRank_OfAGenusHoldingNeOrNd_IsKept()
        {
            MethodInfo rank = typeof(ExpDwC001).GetMethod("GetTaxonRank", BindingFlags.Static | BindingFlags.NonPublic);
            Func<string, string, string, object> of = (name, genus, epithet) =>
                rank.Invoke(null, new object[] { name, "", "", "", "", "Ranunculaceae", genus, epithet });

            Assert.Equal("species", of("Anemone nemorosa", "Anemone", "nemorosa"));
            Assert.Equal("genus", of("Andromeda sp.", "Andromeda", "sp."));
            Assert.Equal("", of("non determined sp.", "non determined", "sp."));
        }

        // As ReportExporter2 sets a report up: the class by name in the report assembly, created
        // with the program's settings and lookup data, its query built with the conditions.
        private static DbReportBase CreateReport(string reportClass, QbConditions conditions)
        {
            DbReportBase report = (DbReportBase)Activator.CreateInstance(
                Assembly.GetAssembly(typeof(DbReportBase)).GetType("Pellavo.Report.Core." + reportClass),
                new object[] { DbConfig.DbSettings, StaticDataSet.LookupData });
            DbSettings settings = report.LoadReport();
            IDbCommand command = SqlBuilder.DbCommand(settings.ConnType);
            QbBuilder.BuildSQL(settings.ConnType, command, conditions, report.SqlQuery);
            report.SqlQueryMod = command;
            report.SqlQueryText = QbBuilder.ValuesToText(conditions);
            report.SetProperties();
            return report;
        }

        // The label fields the merge step writes.
        private static string[] LabelTexts(Dictionary<string, string> row)
        {
            return new[] { "ConvTaxonomyGenus", "TaxonomySpecies", "Col1SpareNumbersOnLabel", "InstCodeOnLabel1", "InstCodeOnLabel2", "OtherHolderNameOnLabel" }
                .Select(name => row[name]).ToArray();
        }

        // The rows of a data file whose fields are all enclosed and hold no enclosed separator.
        private static List<Dictionary<string, string>> ReadCsv(string file)
        {
            string[][] lines = File.ReadAllLines(file)
                .Select(line => line.Substring(1, line.Length - 2).Split(new[] { "\",\"" }, StringSplitOptions.None)).ToArray();
            return lines.Skip(1).Select(values => lines[0].Zip(values, (name, value) => new { name, value })
                .ToDictionary(f => f.name, f => f.value)).ToList();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Caltevan.Data.Access;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using Xunit;

namespace Pellavo.Tests
{
    /// <summary>
    /// The database of db/ (tables, system tables, views and start-up rows, in db/make-db.sh's
    /// order) against the typed tables and views of Pellavo.Data.Common.
    /// </summary>
    public class DbSchemaTests : IDisposable
    {
        // Tables the program fills in memory only, never from the database: the task scheduler's
        // tasks, the connection and LDAP editors' settings, enum values, TaxaForm's counts.
        private static readonly HashSet<string> InMemory = new HashSet<string> {
            "WindowTaskTable", "WindowTaskActionTable", "WindowTaskTriggerTable", "DbConnListTable",
            "DbConnParamTable", "LDAPParamTable", "EnumTypeTable", "RefCountTable" };

        private readonly string file = Path.Combine(Path.GetTempPath(), "pellavo-schema-" + Guid.NewGuid().ToString("N") + ".db");
        private readonly DbSettings settings;

        public DbSchemaTests()
        {
            settings = ProgramSession.MakeDb(file);
        }

        public void Dispose()
        {
            File.Delete(file);
        }

        [Fact]
        public void EveryTypedTableAndView_Fills()
        {
            List<string> failures = new List<string>();
            foreach (Type type in typeof(CodeDataSet).Assembly.GetTypes())
            {
                if (!typeof(DataTable).IsAssignableFrom(type) || type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null ||
                    (type.GetField("BaseTableName") == null && type.GetField("BaseViewName") == null) || InMemory.Contains(type.Name))
                    continue;
                DataTable dt = (DataTable)Activator.CreateInstance(type);
                try
                {
                    using (DataSetAccess access = new DataSetAccess(settings))
                        access.FillData(dt, null);
                }
                catch (Exception ex)
                {
                    failures.Add(type.Name + " (" + dt.TableName + "): " + ex.Message);
                }
            }
            Assert.True(failures.Count == 0, string.Join("\n", failures));
        }

        // UserRole02 joins a user's roles with their collections: a role added to UserRole comes
        // back with its collection's code and name (the collection of db/data.sql).
        [Fact]
        public void UserRole02_ReturnsTheRoleWithItsCollection()
        {
            DataCommonTests.Sqlite(file, "INSERT INTO UserRole (UserRoleID, PersInit, CollID, RoleID) VALUES (7, 'TST', 1, 1);");

            UserRole02View view = new UserRole02View();
            using (DataSetAccess access = new DataSetAccess(settings))
                access.FillData(view, null);

            DataRow row = view.Rows.Find(new object[] { "TST", 1 });
            Assert.NotNull(row);
            Assert.Equal(new object[] { "COLL", "Collection", 1 },
                new object[] { row[view.ColCollCode], row[view.ColCollName], row[view.ColRoleID] });
        }

        // The rank conditions of the taxon, collection and item screens: FillTaxRankCount lists,
        // once each and by sort order, the ranks from its bound (rank 5) on that the collection's
        // taxa have accepted names in (tblTaxa, tblTaxonNamesLookup and tblSortKey of
        // db/views.sql); FillTaxRankGroup counts the names, synonyms too, in a rank and the
        // sub-level after it (tblRankGroupLookup, tblTaxonRank).
        [Fact]
        public void FillTaxRankCount_ListsTheRanksTheCollectionsTaxaAreNamedIn()
        {
            DataCommonTests.Sqlite(file,
                "INSERT INTO TaxRank (RankID, RankName, RankLevel, Sortseq) VALUES (4, 'Family', 4, 40), (6, 'Genus', 6, 60), (7, 'Subgenus', 7, 70), (8, 'Species', 8, 80);" +
                "INSERT INTO TaxGroup (GroupID, GroupName, RankID) VALUES (10, 'Pinaceae', 4), (11, 'Abies', 6), (12, 'Abies subg.', 7);" +
                "INSERT INTO Taxon (TaxonID) VALUES (1), (2), (3);" +
                "INSERT INTO TaxonName (ValNameID, ValTaxonID, ValTaxonName, ValNameStatus, ValGroupID, ValRegInit, ValRegDate, ValModInit, ValModDate) VALUES " +
                "(1, 1, 'Abies alba', 0, '11', 'ADM', '2024-05-01', 'ADM', '2024-05-01'), (2, 1, 'Abies pectinata', 3, '11', 'ADM', '2024-05-01', 'ADM', '2024-05-01'), " +
                "(3, 2, 'Pinaceae', 0, '10', 'ADM', '2024-05-01', 'ADM', '2024-05-01'), (4, 3, 'Abies subg. x', 0, '12', 'ADM', '2024-05-01', 'ADM', '2024-05-01');");
            CodeDataSet code = new CodeDataSet();
            using (DataSetAccess access = new DataSetAccess(settings))
                access.FillData(code.CollectionTable, null);
            CollectionTableRow collection = CollectionTableRules.GetCollData(code.CollectionTable, 1);

            TaxRankTableRules.FillTaxRankCount(settings, code.TaxRankCountTable, collection);
            TaxRankTableRules.FillTaxRankGroup(settings, code.TaxRankGroup01View, 6, collection);

            Assert.Equal(new[] { "6 6 Genus", "7 7 Subgenus" },
                code.TaxRankCountTable.Cast<TaxRankCountTableRow>().Select(r => r.ValRankID + " " + r.ValRankLevel + " " + r.ValRankText));
            Assert.Equal(new object[] { 6, 3 }, new object[] { code.TaxRankGroup01View[0].ValRankID, code.TaxRankGroup01View[0].ValNumberOfTaxa });
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Caltevan.Data.Access;
using Pellavo.Data.Common;
using Xunit;

namespace Pellavo.Tests
{
    /// <summary>
    /// The code tables the program reads at start (CodeDataSet): filled from an SQLite file made
    /// from db/schema-typed.sql with the sqlite3 tool, and the code lookup of the import rules.
    /// </summary>
    public class DataCommonTests : IDisposable
    {
        private readonly string file = Path.Combine(Path.GetTempPath(), "pellavo-code-" + Guid.NewGuid().ToString("N") + ".db");

        // Stands for Pellavo.Data.Rules.CodeListType, whose values are CodeListTypeIDs.
        private enum CodeType { PrepType = 5 }

        public void Dispose()
        {
            File.Delete(file);
        }

        [Fact]
        public void CodeListTable_FilledFromSQLite_GivesTheRowByKey()
        {
            Sqlite(file, ".read '" + DbTests.RepoFile("db/schema-typed.sql") + "'\n" +
                "INSERT INTO CodeList (CodeID, CodeListTypeID, CodeValue, CodeName, CollID, SortSeq, ModDate) VALUES " +
                "(1, 5, 'A', 'Alpha', NULL, 1, '2024-05-01 10:00:00'), (2, 5, 'B', 'Beta', 3, 2, NULL);");
            DbSettings settings = new DbSettings(DataProviderType.SQLite, "Data Source=" + file + ";FailIfMissing=True");

            CodeDataSet ds = new CodeDataSet();
            using (DataSetAccess access = new DataSetAccess(settings))
                access.FillData(ds, ds.CodeListTable, null);

            CodeListTableRow row = ds.CodeListTable.FindByCodeID(2);
            Assert.Equal(new object[] { 5, "B", "Beta", 3, (short)2, DBNull.Value },
                new object[] { row.ValCodeListTypeID, row.ValCodeValue, row.ValCodeName, row.ValCollID, row.ValSortSeq, row.ValModDate });
            Assert.Equal(new DateTime(2024, 5, 1, 10, 0, 0), ds.CodeListTable.FindByCodeID(1).ValModDate);
        }

        // A code without a collection serves every collection; a collection's own code serves
        // only that collection; the item type narrows the codes when it is given.
        [Fact]
        public void CodeLookup_OffersCommonCodesAndTheCollectionsOwn()
        {
            CodeDataSet ds = new CodeDataSet();
            AddCode(ds, 1, "A", DBNull.Value, 10);
            AddCode(ds, 2, "B", 3, 10);
            AddCode(ds, 3, "B", 4, 11);

            Assert.Equal(1, ds.GetCodeListTableRowByCode(4, "a", CodeType.PrepType).ValCodeID);
            Assert.Equal(2, ds.GetCodeListTableRowByCode(3, "B", CodeType.PrepType).ValCodeID);
            Assert.Equal(3, ds.GetCodeListTableRowByCode(4, "B", CodeType.PrepType).ValCodeID);
            Assert.Null(ds.GetCodeListTableRowByID(4, 2, CodeType.PrepType));
            Assert.Null(ds.GetCodeListTableRowByCode(3, "A", 11, CodeType.PrepType));
            Assert.Equal(1, ds.GetCodeListTableRowByID(3, 1, 10, CodeType.PrepType).ValCodeID);
        }

        // Every DataSet finds each of its typed tables, also those whose class names itself
        // through a hidden-string lookup (db/spec: Class=Name), and builds its relations.
        // InspectionSeekDataSet looks its view up under a plain name while the view names itself
        // through a hidden lookup (README, "What cannot work").
        [Fact]
        public void EveryDataSet_FindsEachOfItsTypedTables()
        {
            List<string> missing = new List<string>();
            foreach (Type type in typeof(CodeDataSet).Assembly.GetTypes())
            {
                if (!typeof(DataSet).IsAssignableFrom(type) || type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null)
                    continue;
                DataSet ds = (DataSet)Activator.CreateInstance(type);
                foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    if (typeof(DataTable).IsAssignableFrom(property.PropertyType) && property.GetIndexParameters().Length == 0 &&
                        property.GetValue(ds) == null)
                        missing.Add(type.Name + "." + property.Name);
            }
            Assert.Equal(new string[] { "InspectionSeekDataSet.CollInsp01View" }, missing);
        }

        private static void AddCode(CodeDataSet ds, int id, string value, object collID, int itemTypeID)
        {
            CodeListTableRow row = ds.CodeListTable.NewRow();
            row.ValCodeID = id;
            row.ValCodeListTypeID = (int)CodeType.PrepType;
            row.ValCodeValue = value;
            row.ValCollID = collID;
            row.ValItemTypeID = itemTypeID;
            ds.CodeListTable.AddRow(row);
        }

        // Runs SQL on a database file with the sqlite3 tool, as db/make-db.sh builds a database.
        internal static void Sqlite(string file, string sql)
        {
            ProcessStartInfo start = new ProcessStartInfo("sqlite3", "-bail \"" + file + "\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardError = true,
            };
            using (Process p = Process.Start(start))
            {
                p.StandardInput.Write(sql);
                p.StandardInput.Close();
                string error = p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, error);
            }
        }
    }
}

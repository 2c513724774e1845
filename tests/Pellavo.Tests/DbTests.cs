using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Caltevan.Data.Access;
using Pellavo.Data.Access;
using Xunit;

namespace Pellavo.Tests
{
    /// <summary>
    /// The data layer on an SQLite file: the id generator on the system tables of
    /// db/schema-system.sql, search by example with a row limit, and a Store of new, changed and
    /// deleted rows.
    /// </summary>
    public class DbTests : IDisposable
    {
        private readonly string file = Path.Combine(Path.GetTempPath(), "pellavo-db-" + Guid.NewGuid().ToString("N") + ".db");
        private readonly DbSettings settings;

        public DbTests()
        {
            File.WriteAllBytes(file, new byte[0]);
            settings = new DbSettings(DataProviderType.SQLite, "Data Source=" + file + ";FailIfMissing=True");
            Execute(settings, File.ReadAllText(RepoFile("db/schema-system.sql")));
        }

        public void Dispose()
        {
            File.Delete(file);
        }

        // The table and column names are those of Pellavo.Data.Rules.IdGen.
        [Fact]
        public void IdGen_ReservesIncreasingBlocksPerTable()
        {
            using (IdGenAccess access = new IdGenAccess(settings))
            {
                Assert.Equal(1, access.ReserveID("ExImage", 10, "tGlobalValue", "enmKey", "valIntValue"));
                Assert.Equal(11, access.ReserveID("ExImage", 10, "tGlobalValue", "enmKey", "valIntValue"));
                Assert.Equal(21, access.ReserveID("ExImage", 1, "tGlobalValue", "enmKey", "valIntValue"));
                Assert.Equal(1, access.ReserveID("ExIndividual", 1, "tGlobalValue", "enmKey", "valIntValue"));
            }
            Assert.Equal(22L, Convert.ToInt64(Scalar(settings, "select valIntValue from tGlobalValue where enmKey = 'ExImage'")));
        }

        [Fact]
        public void IdGen_SubIdsCountPerGroupAfterTheTablesHighestNumber()
        {
            Execute(settings, "CREATE TABLE StockItem (StockID INT PRIMARY KEY, StoreID INT, StockNo INT);" +
                "INSERT INTO StockItem VALUES (1, 5, 7);");
            using (IdGenAccess access = new IdGenAccess(settings))
            {
                Func<int, long> next = store => access.ReserveSubID("StockItem",
                    new IdGenField[] { new IdGenField("StoreID", store, null) }, null,
                    new IdGenField("StockNo", null, null), 1, "tImage", "enmKey", "valIdField", "valIntValue");
                Assert.Equal(8, next(5));
                Assert.Equal(9, next(5));
                Assert.Equal(1, next(6));
                // A group key or seed whose value is a plain null counts as having no value.
                Assert.Equal(1, access.ReserveSubID("StockItem", new IdGenField[] { new IdGenField("StoreID", null, null) },
                    new IdGenField("StockNo", null, null), new IdGenField("StockNo", null, null), 1, "tImage", "enmKey", "valIdField", "valIntValue"));
            }
        }

        [Fact]
        public void SeekByExample_WithRowLimit_FindsFirstMatch()
        {
            Execute(settings, "CREATE TABLE Item (ItemID INT PRIMARY KEY, ItemName TEXT);" +
                "INSERT INTO Item VALUES (1, 'Abies'), (2, 'Abelia'), (3, 'Pinus');");
            DataTable found = ItemTable();
            DataTable criteria = new DataTable("Item");
            criteria.Columns.Add("ItemID", typeof(int));
            criteria.Columns.Add("ItemName", typeof(string));
            DataRow rw = criteria.NewRow();
            rw["ItemName"] = "Ab%";
            criteria.Rows.Add(rw);
            SqlBuilder.SetSelectMaxRows(criteria, 1);

            using (DataSetAccess access = new DataSetAccess(settings))
                access.SeekData(found, rw, "ItemName");

            Assert.Equal(1, found.Rows.Count);
            Assert.Equal("Abelia", found.Rows[0]["ItemName"]);
        }

        [Fact]
        public void Store_WritesNewChangedAndDeletedRows()
        {
            Execute(settings, "CREATE TABLE Item (ItemID INT PRIMARY KEY, ItemName TEXT);" +
                "INSERT INTO Item VALUES (1, 'Abies'), (2, 'Abelia');");
            DataSet ds = new DataSet();
            DataTable dt = ItemTable();
            ds.Tables.Add(dt);
            // One DataSetAccess a call, as DataSetRules uses them.
            using (DataSetAccess access = new DataSetAccess(settings))
                access.FillData(dt, "ItemID");
            dt.Rows.Find(1)["ItemName"] = "Picea";
            dt.Rows.Find(2).Delete();
            dt.Rows.Add(3, "Larix");
            using (DataSetAccess access = new DataSetAccess(settings))
                access.StoreData(ds);

            DataTable back = ItemTable();
            using (DataSetAccess access = new DataSetAccess(settings))
                access.FillData(back, "ItemID");
            Assert.Equal(new object[] { 1, "Picea", 3, "Larix" },
                new object[] { back.Rows[0]["ItemID"], back.Rows[0]["ItemName"], back.Rows[1]["ItemID"], back.Rows[1]["ItemName"] });
            Assert.Equal(2, back.Rows.Count);
        }

        // A parent row that still has child rows cannot be deleted (as under a foreign key), so
        // the child rows of a deleted parent go first.
        [Fact]
        public void Store_DeletedParentWithItsChildRows()
        {
            Execute(settings, "CREATE TABLE Item (ItemID INT PRIMARY KEY, ItemName TEXT);" +
                "CREATE TABLE Part (PartID INT PRIMARY KEY, ItemID INT);" +
                "CREATE TRIGGER ItemInUse BEFORE DELETE ON Item WHEN EXISTS (SELECT 1 FROM Part WHERE ItemID = OLD.ItemID) " +
                "BEGIN SELECT RAISE(ABORT, 'Item has parts'); END;" +
                "INSERT INTO Item VALUES (1, 'Abies'); INSERT INTO Part VALUES (1, 1), (2, 1);");
            DataSet ds = new DataSet();
            DataTable item = ItemTable();
            DataTable part = new DataTable("Part");
            part.Columns.Add("PartID", typeof(int));
            part.Columns.Add("ItemID", typeof(int));
            part.PrimaryKey = new DataColumn[] { part.Columns["PartID"] };
            ds.Tables.Add(item);
            ds.Tables.Add(part);
            ds.Relations.Add(item.Columns["ItemID"], part.Columns["ItemID"]);
            using (DataSetAccess access = new DataSetAccess(settings))
                access.FillData(item, "ItemID");
            using (DataSetAccess access = new DataSetAccess(settings))
                access.FillData(part, "PartID");
            item.Rows.Find(1).Delete();
            using (DataSetAccess access = new DataSetAccess(settings))
                access.StoreData(ds, item);

            Assert.Equal(0L, Convert.ToInt64(Scalar(settings, "select count(*) from Item")));
            Assert.Equal(0L, Convert.ToInt64(Scalar(settings, "select count(*) from Part")));
        }

        // Rows added and never saved are dropped with the others and are not written.
        [Fact]
        public void Delete_TableWithUnsavedRows()
        {
            Execute(settings, "CREATE TABLE Item (ItemID INT PRIMARY KEY, ItemName TEXT);");
            DataSet ds = new DataSet();
            DataTable dt = ItemTable();
            ds.Tables.Add(dt);
            dt.Rows.Add(1, "Abies");
            dt.Rows.Add(2, "Abelia");
            using (DataSetAccess access = new DataSetAccess(settings))
                access.DeleteData(ds, dt);

            Assert.Equal(0, dt.Rows.Count);
            Assert.Equal(0L, Convert.ToInt64(Scalar(settings, "select count(*) from Item")));
        }

        // Refreshing one row from the store leaves the unsaved changes of the other rows pending.
        [Fact]
        public void Refresh_KeepsPendingChangesOfOtherRows()
        {
            Execute(settings, "CREATE TABLE Item (ItemID INT PRIMARY KEY, ItemName TEXT);" +
                "INSERT INTO Item VALUES (1, 'Abies'), (2, 'Abelia');");
            DataTable dt = ItemTable();
            using (DataSetAccess access = new DataSetAccess(settings))
                access.FillData(dt, "ItemID");
            dt.Rows.Find(2)["ItemName"] = "Picea";
            dt.Rows.Add(3, "Larix");
            Execute(settings, "UPDATE Item SET ItemName = 'Pinus' WHERE ItemID = 1;");

            Assert.True(Caltevan.Data.Rules.DataTableRules.RefreshData(settings, dt, (object)1));
            Assert.True(Caltevan.Data.Rules.DataTableRules.RefreshData(settings, dt, new object[] { 1 }));

            Assert.Equal("Pinus", dt.Rows.Find(1)["ItemName"]);
            Assert.Equal(DataRowState.Modified, dt.Rows.Find(2).RowState);
            Assert.Equal(DataRowState.Added, dt.Rows.Find(3).RowState);
        }

        // The SYSCONFIG keys of db/schema-system.sql read back as they were set.
        [Fact]
        public void DbConfig_KeysReadBackAsSet()
        {
            using (DbConfigAccess access = new DbConfigAccess(settings))
            {
                access.DatabaseVersion = "2.7.0.0";
                Assert.Equal("2.7.0.0", access.DatabaseVersion);
                access.AutoUpdate = true;
                Assert.True(access.AutoUpdate);
            }
        }

        // The alternate item of a catalogue is replaced by the new one, in the same catalogue.
        [Fact]
        public void UpdateEmptyCatalogItem_ReplacesTheAlternateItem()
        {
            Execute(settings, "CREATE TABLE StoreStock (StockID INT PRIMARY KEY);" +
                "CREATE TABLE CatalogItems (CatNo INT, MainItemID INT);" +
                "INSERT INTO StoreStock VALUES (9); INSERT INTO CatalogItems VALUES (5, 10);");
            using (StoreAccess access = new StoreAccess(settings))
                Assert.True(access.UpdateEmptyCatalogItem(5, 9, 10, 20));

            Assert.Equal(20L, Convert.ToInt64(Scalar(settings, "select MainItemID from CatalogItems where CatNo = 5")));
        }

        // When the database can't be opened, the catalogue jobs report that error.
        [Fact]
        public void StoreAccess_OpenErrorIsReported()
        {
            DbSettings missing = new DbSettings(DataProviderType.SQLite, "Data Source=" + file + ".missing;FailIfMissing=True");
            using (StoreAccess access = new StoreAccess(missing))
            {
                Assert.ThrowsAny<DbException>(() => access.FinishCatalog(1, 5));
                Assert.ThrowsAny<DbException>(() => access.UpdateEmptyCatalogItem(5, 9, 10, 20));
                Assert.ThrowsAny<DbException>(() => access.CompleteAll(5));
            }
        }

        // For a deprecation, a group marked as used this year is in use.
        [Fact]
        public void IsTaxGroupInUse_GroupUsedThisYear()
        {
            Execute(settings, "CREATE TABLE TaxGroup (GroupID INT PRIMARY KEY, [GroupUse This Year] TEXT);" +
                "INSERT INTO TaxGroup VALUES (4, 'Y');");
            using (TaxGroupAccess access = new TaxGroupAccess(settings))
                Assert.True(access.IsTaxGroupInUse(4, true));
        }

        private static DataTable ItemTable()
        {
            DataTable dt = new DataTable("Item");
            dt.Columns.Add("ItemID", typeof(int));
            dt.Columns.Add("ItemName", typeof(string));
            dt.PrimaryKey = new DataColumn[] { dt.Columns["ItemID"] };
            return dt;
        }

        internal static void Execute(DbSettings settings, string sql)
        {
            Run(settings, sql, cmd => cmd.ExecuteNonQuery());
        }

        internal static object Scalar(DbSettings settings, string sql)
        {
            return Run(settings, sql, cmd => cmd.ExecuteScalar());
        }

        private static object Run(DbSettings settings, string sql, Func<IDbCommand, object> run)
        {
            using (IDbConnection conn = SqlBuilder.DbConnection(DataProviderType.SQLite))
            {
                conn.ConnectionString = settings.ConnString;
                conn.Open();
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    return run(cmd);
                }
            }
        }

        internal static string RepoFile(string name)
        {
            for (DirectoryInfo dir = new FileInfo(typeof(DbTests).Assembly.Location).Directory; dir != null; dir = dir.Parent)
            {
                if (File.Exists(Path.Combine(dir.FullName, name)))
                    return Path.Combine(dir.FullName, name);
            }
            throw new FileNotFoundException(name);
        }
    }
}

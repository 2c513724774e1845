using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using Caltevan.Common;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using QueryBuilder.Common;
using Xunit;

namespace Pellavo.Tests
{
    /// <summary>
    /// The rules of the lower layers (Caltevan.Common, Caltevan.Data.Access, Caltevan.Data.Rules,
    /// QueryBuilder.Common) that the jobs rest on.
    /// </summary>
    public class LowerLayersTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "pellavo-lower-" + Guid.NewGuid().ToString("N"));

        public LowerLayersTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void CheckDigits_Mod10AndMod11()
        {
            Assert.Equal("79927398713", Mod10.Create("7992739871"));
            Assert.True(Mod10.IsValid("7992-7398-713"));
            Assert.False(Mod10.IsValid("79927398710"));
            Assert.True(Mod10.IsValid(DBNull.Value));

            Assert.Equal("1234560", Mod11.Create("123456"));
            Assert.Equal("123455", Mod11.Create("12345"));
            Assert.Equal("104-", Mod11.Create("104"));
            Assert.True(Mod11.IsValid("123455"));
            Assert.False(Mod11.IsValid("123454"));
        }

        // A modulus 11 remainder of ten gives "-" as check character; such a number is valid.
        [Fact]
        public void CheckDigits_DashCheckCharacterIsValid()
        {
            Assert.True(Mod11.IsValid(Mod11.Create("104")));
            Assert.True(CustomerReference.IsValid(CustomerReference.Create("104")));
            Assert.False(CustomerReference.IsValid("1045"));
        }

        [Fact]
        public void NationalIdNumber_ControlDigitsAndCentury()
        {
            Assert.True(NationalIdNumber.IsValid("150650 90012"));
            Assert.False(NationalIdNumber.IsValid("15065090013"));
            Assert.Equal(70, NationalIdNumber.Age("15065090012", new DateTime(2020, 6, 15), false));
            Assert.Equal(166, NationalIdNumber.Age("01015450068", new DateTime(2020, 1, 1), false));
        }

        [Fact]
        public void Coordinates_StorageFormatAndRanges()
        {
            Assert.Equal("55\u00b030'N", Latitude.StorageFormat("5530n"));
            Assert.Equal("05\u00b003'07.2\"N", Latitude.StorageFormat("5 03 07.2 N"));
            Assert.Equal("55\u00b030'12\"S", Latitude.StorageFormat(Latitude.StorageFormat("55\u00b030'12\"S")));
            Assert.True(Latitude.IsValid("89 59 59 N"));
            Assert.False(Latitude.IsValid("91 00 N"));
            Assert.False(Latitude.IsValid("55 60 N"));
            Assert.False(Latitude.IsValid("55 30 E"));

            Assert.Equal("123\u00b045'E", Longitude.StorageFormat("12345 e"));
            Assert.True(Longitude.IsValid("179 59 W"));
            Assert.False(Longitude.IsValid("181 00 W"));
            Assert.Equal(DBNull.Value, Longitude.StorageFormat((object)DBNull.Value));
        }

        [Fact]
        public void Dates_ValidityCompareAndPartialStorageFormat()
        {
            XtraEditorsTests.InCulture(string.Empty, () =>
            {
                Assert.True(Date.IsValid("2020-02-29"));
                Assert.False(Date.IsValid("2021-02-29"));
                Assert.True(Date.IsValid(DBNull.Value));
                Assert.True(Date.Compare(Date.DateRelation.Equal, "2020-01-01 10:00", "2020-01-01 18:00"));
                Assert.True(Date.Compare(Date.DateRelation.Less, "2020-01-01", "2020-01-02"));
                Assert.False(Date.Compare(Date.DateRelation.Greater, "2020-01-01", DBNull.Value));

                Assert.Equal("19990000", DatePartial.StorageFormat("1999"));
                Assert.Equal("19990500", DatePartial.StorageFormat("1999-5"));
                Assert.Equal("19990517", DatePartial.StorageFormat("05/17/1999"));
                Assert.Equal("abc", DatePartial.StorageFormat("abc"));
                Assert.True(DatePartial.IsValid("19990000"));
                Assert.True(DatePartial.IsValid("1999-02-28"));
                Assert.False(DatePartial.IsValid("1999-02-30"));
                Assert.False(DatePartial.IsValid("1999-13-01"));
            });
        }

        [Fact]
        public void Encryption64_RoundTrip()
        {
            const string plain = "Data Source=pellavo.db;Password=\u00e5\u00e4\u00f6";
            string secret = Encryption64.Encrypt(plain, "2B98F611");

            Assert.DoesNotContain("pellavo", secret);
            Assert.Equal(plain, Encryption64.Decrypt(secret, "2B98F611"));
            Assert.NotEqual(secret, Encryption64.Encrypt(plain, "12345678"));
        }

        [Fact]
        public void XmlConfig_WritesAndReadsSettingsFile()
        {
            string file = Path.Combine(dir, "settings.config");
            File.WriteAllText(file, "<configuration></configuration>");

            var config = new XmlConfig(file, false);
            config.SaveSetting("Window", "title", "Pellavo");
            config.SaveSetting("Window", "width", 800);
            config.SaveSetting("Window", "ticks", 5000000000L);
            config.SaveSetting("Window", "title", "Pellavo 2");

            var reread = new XmlConfig(file, false);
            Assert.Equal("Pellavo 2", reread.GetSetting("Window", "title", string.Empty));
            Assert.Equal(800, reread.GetSetting("Window", "width", 0));
            Assert.Equal(5000000000L, reread.GetSetting("Window", "ticks", 0L));
            Assert.Equal(-1, reread.GetSetting("Window", "height", -1));
            Assert.Equal(-1, reread.GetSetting("Window", "title", -1));
            Assert.Equal(new[] { "Window" }, reread.GetNodeNames());

            reread.DeleteSetting("Window", "width");
            Assert.Equal(0, new XmlConfig(file, false).GetSetting("Window", "width", 0));

            // A node given as a path is created with the missing nodes of its path.
            config.SaveSetting("appSettings/Window", "left", 10);
            Assert.Equal(10, new XmlConfig(file, false).GetSetting("appSettings/Window", "left", 0));
        }

        [Fact]
        public void ConfigXml_LoadsProviderAndEncryptsConnectionString()
        {
            string file = Path.Combine(dir, "dbconn.config");
            File.WriteAllText(file, "<configuration><DbConn name=\"Local\" providerid=\"3\" connstring=\"Data Source=/tmp/pellavo.db\" /></configuration>");

            var config = new ConfigXml(file, null);
            Assert.Equal(DataProviderType.SQLite, config.ConnType);
            Assert.Equal("Data Source=/tmp/pellavo.db", config.ConnString);
            Assert.Equal("Local", config.DisplayName);
            // The plain connection string is written back encrypted on first load.
            Assert.DoesNotContain("Data Source", File.ReadAllText(file));

            var reread = new ConfigXml(file, null);
            Assert.Equal(DataProviderType.SQLite, reread.ConnType);
            Assert.Equal("Data Source=/tmp/pellavo.db", reread.ConnString);
            Assert.Equal("Local@/tmp/pellavo.db", reread.ServerName);
        }

        // The stored definitions are listed one an entry; without a file name the config of the
        // calling assembly is read.
        [Fact]
        public void ConfigXml_ListsDefinitionsAndReadsCallersConfig()
        {
            string file = Path.Combine(dir, "dbconn.config");
            File.WriteAllText(file, "<configuration><DbConnDef1 name=\"A\" /><DbConnDef2 name=\"B\" /></configuration>");
            Assert.Equal(new[] { "name=\"A\"", "name=\"B\"" }, new ConfigXml(file, null).ConnDefList());

            string own = typeof(LowerLayersTests).Assembly.Location + ".config";
            string text = File.ReadAllText(own);
            try
            {
                File.WriteAllText(own, text.Replace("</configuration>", "<DbConn providerid=\"3\" /></configuration>"));
                Assert.Equal(DataProviderType.SQLite, new ConfigXml(string.Empty, null).ConnType);
            }
            finally
            {
                File.WriteAllText(own, text);
            }
        }

        [Fact]
        public void SqlBuilder_SQLiteStatements()
        {
            var table = new DataTable("Item");
            var id = table.Columns.Add("ItemID", typeof(int));
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Qty", typeof(int));
            table.Columns.Add("Twice", typeof(int), "Qty * 2");
            table.PrimaryKey = new[] { id };
            var map = new DataTableMappingCollection();
            map.Add("tItem", "Item");

            Assert.Equal("INSERT INTO tItem (ItemID,Name,Qty) VALUES (@ItemID1,@Name2,@Qty3)",
                SqlBuilder.PrepInsertCmd(DataProviderType.SQLite, table, map).CommandText);
            Assert.Equal("UPDATE tItem SET Name=@Name1,Qty=@Qty2 WHERE ItemID=@ItemID3",
                SqlBuilder.PrepUpdateCmd(DataProviderType.SQLite, table, map).CommandText);
            Assert.Equal("DELETE FROM tItem  WHERE ItemID=@ItemID1",
                SqlBuilder.PrepDeleteCmd(DataProviderType.SQLite, table, map).CommandText);

            SqlBuilder.SetSelectMaxRows(table, 10);
            Assert.Equal("SELECT ItemID,Name,Qty FROM tItem WHERE Qty > 1 LIMIT 10 ",
                SqlBuilder.PrepSelectCmd(DataProviderType.SQLite, table, "WHERE Qty > 1", map).CommandText);
            SqlBuilder.SetColSelect(table.Columns["Qty"], false);
            SqlBuilder.SetSelectMaxRows(table, 0);
            Assert.Equal("SELECT ItemID,Name FROM tItem", SqlBuilder.PrepSelectCmd(DataProviderType.SQLite, table, null, map).CommandText);
        }

        // The table's authorization clause holds for every branch of the caller's WHERE clause.
        [Fact]
        public void SqlBuilder_AuthorizationAndAnOrCondition()
        {
            var table = new DataTable("Item");
            table.Columns.Add("ItemID", typeof(int));
            table.Columns.Add("CollID", typeof(int));
            var map = new DataTableMappingCollection();
            map.Add("tItem", "Item");
            SqlBuilder.SetTableAuth(table, "CollID = 1");

            Assert.Equal("SELECT ItemID,CollID FROM tItem WHERE (CollID = 1) AND ( ItemID = 2 OR ItemID = 3)",
                SqlBuilder.PrepSelectCmd(DataProviderType.SQLite, table, "WHERE ItemID = 2 OR ItemID = 3", map).CommandText);
        }

        [Fact]
        public void Logger_WritesLogFile()
        {
            string file = Path.Combine(dir, "pellavo.log");
            var source = Logger.TraceSource;
            Logger.TraceSource = new TraceSource("LowerLayersTests", SourceLevels.All);
            Logger.TraceSource.Listeners.Clear();
            Logger.TraceSource.Listeners.Add(new LogFileTraceListener(file));
            try
            {
                Logger.LogInfo("Import started. ");
                Logger.LogError(new InvalidOperationException("broken row"));
                Logger.LogCommandLine("calvitix", new[] { "export", "-password", "secret" });
            }
            finally
            {
                Logger.TraceSource.Close();
                Logger.TraceSource = source;
            }

            string log = File.ReadAllText(file);
            Assert.Contains(" - Information - Import started.", log);
            Assert.Contains(" - Error - ", log);
            Assert.Contains("broken row", log);
            Assert.Contains("calvitix export -password ********.", log);
            Assert.DoesNotContain("secret", log);
        }

        // A log file in a folder that does not exist yet is written once the folder is made.
        [Fact]
        public void Logger_CreatesTheLogFilesFolder()
        {
            string file = Path.Combine(Path.Combine(dir, "logs"), "pellavo.log");
            var source = Logger.TraceSource;
            Logger.TraceSource = new TraceSource("LowerLayersTests", SourceLevels.All);
            Logger.TraceSource.Listeners.Clear();
            Logger.TraceSource.Listeners.Add(new TextWriterTraceListener(file));
            try
            {
                Logger.CreateLogDirectory();
                Logger.LogInfo("Import started.");
            }
            finally
            {
                Logger.TraceSource.Close();
                Logger.TraceSource = source;
            }

            Assert.Contains("Import started.", File.ReadAllText(file));
        }

        [Fact]
        public void QbConditions_BuildSaveAndRestore()
        {
            var conditions = NewConditionSet();
            var country = conditions.Find(c => c.Id == "Item.CountryID");
            country.IsSelected = true;
            country.Operator = OperatorType.In;
            country.Value = "3|8|x";
            country.Expression = "custom";
            Assert.Equal("Item.CountryID", country.TableFieldName);
            Assert.Equal("3,8", country.CommandInValue(DataProviderType.SQLite));
            Assert.True(country.UseConditionData());
            Assert.False(conditions.Find(c => c.Id == "Item.Name").UseConditionData());

            string xml = QbSavedCondition.SerializeToXML(conditions.ExtractSavedConditions());
            Assert.Contains("<ArrayOfQbSavedCondition", xml);

            // Restored onto the definitions: the user's choice comes back, the definition stays.
            var restored = NewConditionSet();
            string changed = null;
            restored.Find(c => c.Id == "Item.CountryID").ValueChanged += (s, e) => changed = (string)e.Condition.Value;
            restored.Find(c => c.Id == "Item.Name").IsSelected = true;
            restored.AssignSavedConditions(QbSavedCondition.DeserializeFromXML(xml));
            var back = restored.Find(c => c.Id == "Item.CountryID");
            Assert.Equal("3|8|x", changed);
            Assert.True(back.IsSelected);
            Assert.Equal(OperatorType.In, back.Operator);
            Assert.Null(back.Expression);
            Assert.False(restored.Find(c => c.Id == "Item.Name").IsSelected);
            Assert.Equal(1, restored.Find(c => c.Id == "Item.CollID").Value);
            Assert.Equal(OperatorType.Equal, restored.Find(c => c.Id == "Item.CollID").Operator);

            // Restored with nothing loaded before (the runner): the saved set is rebuilt whole.
            var rebuilt = new QbConditions();
            rebuilt.AssignSavedConditions(QbSavedCondition.DeserializeFromXML(xml), true);
            Assert.Equal(3, rebuilt.Count);
            Assert.Equal("custom", rebuilt.Find(c => c.Id == "Item.CountryID").Expression);
            Assert.Equal(DataType.Int, rebuilt.Find(c => c.Id == "Item.CountryID").FieldType);

            restored.ClearValues();
            Assert.False(back.IsSelected);
            Assert.Null(back.Value);
            Assert.Equal(1, restored.Find(c => c.Id == "Item.CollID").Value);
        }

        private static QbConditions NewConditionSet()
        {
            var conditions = new QbConditions();
            conditions.AddRange(new[]
            {
                NewCondition("CollID", DataType.Int, OperatorType.Equal, 1),
                NewCondition("CountryID", DataType.Int, OperatorType.Equal, null),
                NewCondition("Name", DataType.String, OperatorType.Like, null),
            });
            conditions[1].Operators.AddRange(new[] { OperatorType.Equal, OperatorType.In });
            return conditions;
        }

        private static QbCondition NewCondition(string field, DataType type, OperatorType op, object valueDefault)
        {
            var condition = new QbCondition();
            condition.TableName = "Item";
            condition.FieldName = field;
            condition.TableNamePrefix = true;
            condition.Id = condition.TableFieldName;
            condition.FieldType = type;
            condition.OperatorDefault = op;
            condition.ValueDefault = valueDefault;
            condition.Status = ConditionStatus.VisibleEnabled;
            return condition;
        }
    }
}

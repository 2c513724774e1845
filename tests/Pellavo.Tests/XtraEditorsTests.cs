using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Caltevan.XtraEditors;
using DevExpress.XtraEditors.Registrator;
using QueryBuilder.Common;
using Xunit;

namespace Pellavo.Tests
{
    /// <summary>
    /// The project's own editors (Caltevan.XtraEditors) and the query builder's SQL
    /// (QueryBuilder.Common.QbBuilder).
    /// </summary>
    public class XtraEditorsTests
    {
        [Fact]
        public void Formatters_ParseAndFormat()
        {
            InCulture("en-GB", () =>
            {
                var date = new DateFormatter();
                Assert.Equal("05/03/2021", date.FormatInput("050321"));
                Assert.Equal("05/03/2021", date.FormatOutput(new DateTime(2021, 3, 5)));
                Assert.Equal("*", date.FormatOutput(date.FormatInput("*")));
                Assert.Throws<ArgumentOutOfRangeException>(() => date.FormatInput("310221"));
                Assert.Equal(DBNull.Value, date.FormatInput("  "));

                var partial = new DatePartialFormatter();
                Assert.Equal("12/1992", partial.FormatOutput("19921200"));
                Assert.Equal("1992", partial.FormatOutput("19920000"));
                Assert.Equal("03/12/1992", partial.FormatOutput("19921203"));
                Assert.Equal("19921200", partial.FormatInput("12/1992"));
                Assert.Equal("19921203", partial.FormatInput("3/12/1992"));
                Assert.Equal("19921200", partial.FormatInput("1992-12"));
                Assert.Equal("19920000", partial.FormatInput("92"));

                var number = new NumberFormatter { FormatExpr = "n0" };
                Assert.Equal("1,235", number.FormatOutput("1234.6"));
                Assert.Equal(1234d, number.FormatInput("1,234"));
                Assert.Equal("1,234,567", new IntFormatter().FormatOutput(1234567));

                var money = new MoneyFormatter();
                Assert.Equal("1,234.50", money.FormatOutput(1234.5));
                Assert.Equal(1234.5d, money.FormatInput("1,234.50"));
                Assert.False(money.IsCharValid('x'));

                var time = new TimeFormatter();
                Assert.Equal("09:30", time.FormatInput("930"));
                Assert.Equal("14:05", time.FormatInput("14:05"));
                Assert.Equal("09:30", time.FormatOutput("9:30"));

                var year = new YearFormatter();
                Assert.Equal("1992", year.FormatInput("92"));
                Assert.Equal("2004", year.FormatOutput("2004"));
                Assert.Equal("0000", year.FormatInput("0000"));

                // The editors' settings pick their formatter by class name.
                var input = new RepositoryItemInputEdit { InputData = InputData.DatePartial };
                Assert.Equal(InputData.DatePartial, input.InputData);
                Assert.Equal("12/1992", input.FormatOutput("19921200"));
                var button = new RepositoryItemButtonInputEdit { InputData = InputData.Money };
                Assert.Equal(InputData.Money, button.InputData);
                Assert.Equal("1,234.50", button.FormatOutput(1234.5));
            });
        }

        [Fact]
        public void AlphanumComparer_SortsComboItemsByNumberInText()
        {
            var combo = new RepositoryItemComboBoxEx { Sorted = true };
            combo.Items.AddRange(new object[] { "Item 10", "Item 2", "Box", "Item 1", "Item 2a" });
            Assert.Equal(new[] { "Box", "Item 1", "Item 2", "Item 2a", "Item 10" }, combo.Items.Cast<object>().Select(o => o.ToString()).ToArray());

            var comparer = new AlphanumComparatorFast();
            Assert.True(comparer.Compare("x9", "x10") < 0);
            Assert.True(comparer.Compare("x99999999999", "x100000000000") > 0);
            Assert.True(comparer.Compare(null, "x1") < 0);
        }

        [Fact]
        public void Formatters_ReadDotDecimalAndSpacedLetters()
        {
            InCulture("de-DE", () =>
            {
                Assert.Equal("1.234,5", new NumberFormatter { FormatExpr = "n1" }.FormatOutput("1234.5"));
            });
            Assert.Equal(28, new AlphaNumberFormatter().FormatInput(" AB "));
        }

        [Fact]
        public void InsertGridRow_AfterADelete_FocusesTheNewRow()
        {
            var table = new DataTable();
            table.Columns.Add("Name", typeof(string));
            foreach (var name in new[] { "a", "b", "c" })
                table.Rows.Add(name);
            table.AcceptChanges();
            table.Rows[0].Delete();
            using (var form = new Form())
            {
                var grid = new DevExpress.XtraGrid.GridControl { DataSource = table };
                form.Controls.Add(grid);
                form.Show();
                var view = (DevExpress.XtraGrid.Views.Base.ColumnView)grid.DefaultView;
                XtraGrid.InsertGridRow(view);
                Assert.Equal(DataRowState.Added, view.GetDataRow(view.FocusedRowHandle).RowState);
            }
        }

        // Made as a form's designer code makes it; its type initializer registers the editor with
        // its toolbox bitmap, loaded from the assembly's resources.
        [Fact]
        public void InputEdit_OnAForm_RegistersAndParsesTypedInput()
        {
            InCulture("en-GB", () =>
            {
                using (var form = new Form())
                {
                    var edit = new InputEdit();
                    ((ISupportInitialize)edit.Properties).BeginInit();
                    edit.Name = "accDate";
                    edit.Properties.InputData = InputData.Date;
                    form.Controls.Add(edit);
                    ((ISupportInitialize)edit.Properties).EndInit();
                    form.Show();

                    Assert.Equal(16, EditorRegistrationInfo.Default.Editors["InputEdit"].Image.Width);
                    using (new ButtonInputEdit())
                        Assert.Equal(16, EditorRegistrationInfo.Default.Editors["ButtonInputEdit"].Image.Width);

                    edit.EditValue = "050321";
                    edit.IsModified = true;
                    edit.DoValidate();
                    Assert.Equal("05/03/2021", edit.EditValue);
                    Assert.False(edit.Properties.InputError);

                    edit.EditValue = "310221";
                    edit.IsModified = true;
                    edit.DoValidate();
                    Assert.Equal("310221", edit.EditValue);
                    Assert.True(edit.Properties.InputError);
                }
            });
        }

        [Fact]
        public void QbBuilder_BuildsWhereAndOrderOfConditionSet()
        {
            var conditions = new QbConditions();
            var coll = Condition("CollID", DataType.Int, OperatorType.EqualTo, 1);
            var country = Condition("CountryID", DataType.Int, OperatorType.In, "3|8|x");
            var countries = new DataTable();
            countries.Columns.Add("CountryID", typeof(int));
            countries.Columns.Add("Name", typeof(string));
            countries.Rows.Add(3, "Norway");
            countries.Rows.Add(8, "Sweden");
            country.LookupData = countries;
            country.LookupDataKeyField = "CountryID";
            country.LookupDataDisplayField = "Name";
            var name = Condition("Name", DataType.String, OperatorType.Like, "Car");
            name.SortIndex = 1;
            name.SortOrder = SortOrderType.Desc;
            var attr = Condition("AttrValue", DataType.String, OperatorType.Equal, "red");
            attr.TableNamePrefix = false;
            attr.ExpressionTemplate = "EXISTS(SELECT * FROM tAttr WHERE tAttr.ItemID = tItem.ItemID AND (";
            attr.BeforeSQLValue += (s, e) => e.Condition.Expression = e.Condition.ExpressionTemplate;
            var unselected = Condition("Year", DataType.Int, OperatorType.Greater, 1990);
            unselected.IsSelected = false;
            var group = new QbCondition { Id = "group", IsGroup = true, IsSelected = true };
            conditions.AddRange(new[] { group, coll, country, name, attr, unselected });

            var cmd = SqlBuilder.DbCommand(DataProviderType.SQLite);
            QbBuilder.BuildSQL(DataProviderType.SQLite, cmd, conditions, "SELECT tItem.ItemID FROM tItem WHERE tItem.Deleted = 0 ORDER BY tItem.ItemID");
            Assert.Equal("SELECT tItem.ItemID FROM tItem WHERE tItem.Deleted = 0"
                + " AND (tItem.CollID = @qb1) AND (tItem.CountryID IN (3,8)) AND (tItem.Name LIKE @qb2)"
                + " AND (EXISTS(SELECT * FROM tAttr WHERE tAttr.ItemID = tItem.ItemID AND (AttrValue = @qb3)))"
                + " ORDER BY tItem.Name DESC, tItem.ItemID", cmd.CommandText);
            Assert.Equal(new object[] { 1L, "Car%", "red" }, cmd.Parameters.Cast<IDataParameter>().Select(p => p.Value).ToArray());
            Assert.Equal("CollID equal 1; CountryID in Norway, Sweden, x; Name like Car; AttrValue equal red", QbBuilder.ValuesToText(conditions));

            // Run on a database: the rows of collection 1, country 3 or 8, name Car..., with a red
            // attribute, not deleted.
            string file = Path.Combine(Path.GetTempPath(), "pellavo-qb-" + Guid.NewGuid().ToString("N") + ".db");
            try
            {
                using (var conn = SqlBuilder.DbConnection(DataProviderType.SQLite))
                {
                    conn.ConnectionString = "Data Source=" + file;
                    DataSetAccess.OpenConnection(conn);
                    var setup = SqlBuilder.DbCommand(DataProviderType.SQLite);
                    setup.Connection = conn;
                    setup.CommandText = "CREATE TABLE tItem (ItemID INTEGER PRIMARY KEY, CollID INTEGER, CountryID INTEGER, Name TEXT, Deleted INTEGER);"
                        + "CREATE TABLE tAttr (ItemID INTEGER, AttrValue TEXT);"
                        + "INSERT INTO tItem VALUES (1, 1, 3, 'Carex', 0), (2, 1, 3, 'Carum', 0), (3, 1, 5, 'Carex', 0), (4, 2, 3, 'Carex', 0), (5, 1, 8, 'Carex', 1), (6, 1, 8, 'Salix', 0);"
                        + "INSERT INTO tAttr VALUES (1, 'red'), (2, 'red'), (3, 'red'), (4, 'red'), (5, 'red'), (6, 'red'), (2, 'blue');";
                    setup.ExecuteNonQuery();
                    cmd.Connection = conn;
                    var ids = new System.Collections.Generic.List<long>();
                    using (IDataReader reader = cmd.ExecuteReader())
                        while (reader.Read())
                            ids.Add(reader.GetInt64(0));
                    Assert.Equal(new long[] { 2, 1 }, ids.ToArray());
                    DataSetAccess.CloseConnection(conn);
                }
            }
            finally
            {
                File.Delete(file);
            }

            // With no base query the result is the WHERE text a seek command takes.
            var where = SqlBuilder.DbCommand(DataProviderType.SQLite);
            QbBuilder.BuildSQL(DataProviderType.SQLite, where, new QbConditions { coll }, string.Empty);
            Assert.Equal("WHERE (tItem.CollID = @qb1)", where.CommandText);

            // Saved conditions keep the operator's own name whatever name it was set by.
            Assert.Contains("<Operator>Equal</Operator>", QbSavedCondition.SerializeToXML(new QbConditions { coll }.ExtractSavedConditions()));
        }

        private static QbCondition Condition(string field, DataType type, OperatorType op, object value)
        {
            return new QbCondition
            {
                Id = "tItem." + field,
                TableName = "tItem",
                FieldName = field,
                TableNamePrefix = true,
                FieldType = type,
                Operator = op,
                Value = value,
                IsSelected = true,
            };
        }

        internal static void InCulture(string name, System.Action test)
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(name);
            try
            {
                test();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}

/*
 * Builds filter text from column values, finds a matching row locally or in the database, raises
 * parse progress events and disposes the parser's DataTables. SearchExpr and ValueOrNull turn a
 * column and a value into "column op literal" text, doubling single quotes inside string literals
 * and passing numeric-looking text through Literal. Their provider-aware overloads add the N
 * prefix for SQL Server string columns and otherwise defer to the plain forms. FindRow takes two
 * such filters: one applied to an in-memory table and one sent to the database.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Globalization;
using Caltevan.Data;
using Caltevan.Data.Rules;
using Caltevan.Data.Access;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using LumenWorks.Framework.IO.Csv;

namespace Pellavo.Data.Import.Core
{
    public partial class FileParser : IDisposable
    {

        #region Static Methods

        /// <summary>
        /// Searches dt first, then the database, and returns null when neither has a match. On a
        /// database hit with a non-null dt, the row is copied into dt column by column and added,
        /// so the next call with the same filter finds it locally. When dt is null, the row
        /// returned is the one from dtOrig itself.
        /// </summary>
        private static DataRow FindRow(DataTable dt, DataTable dtOrig, string where, 
            string whereOrig)
        {
            DataRow row = null;

            if (dt != null)
            {
                DataView view = dt.DefaultView;
                // Matches only rows whose JobID is null, so dt must have a JobID column and where
                // must be valid DataView filter syntax.
                view.RowFilter = where + " AND JobID IS NULL";
                if (view.Count > 0)
                {
                    row = view[0].Row;
                    // Resets the shared DefaultView filter before the matched row is returned.
                    view.RowFilter = String.Empty;
                    return row;
                }
            }

            // Clearing first ensures that Rows[0] below comes from this query, not from an earlier
            // call.
            dtOrig.Clear();
            //Obtain Data directly from Database if it already exists
            DataSetRules.SeekDataDirect(DbConfig.DbSettings,
                dtOrig, "WHERE " + whereOrig);
            if (dtOrig.Rows.Count > 0)
            {
                DataRow origRow = dtOrig.Rows[0];
                if (dt == null)
                    return origRow;
                row = dt.NewRow();
                // Only columns whose names exist in both tables are copied; any other column keeps
                // the new row's default value.
                foreach (DataColumn column in dt.Columns)
                {
                    if (dtOrig.Columns.Contains(column.ColumnName))
                        row[column] = origRow[column.ColumnName];
                }
                dt.Rows.Add(row);
                return row;
            }

            return row;
        }

        /// <summary>
        /// Yields an equality term, or "IS NULL" when Field.HasValue rejects the text. For example,
        /// string column Name with O'Brien gives "Name = 'O''Brien' ", and numeric column Qty with
        /// "12" gives "Qty = 12 ".
        /// </summary>
        private static string ValueOrNull(DataColumn c, object value)
        {
            string v = EmptyField.ToString(value);
            if (!Field.HasValue(v))
                return c.ColumnName + " IS NULL ";
            string expr = (c.DataType == typeof(string)) ?
                c.ColumnName + " = '" + v.Replace("'", "''") + "' " :
                c.ColumnName + " = " + Literal(v) + " ";

            return expr;
        }

        /// <summary>
        /// Text that parses as a decimal under invariant culture and NumberStyles.Float goes in
        /// unquoted and trimmed. For example, "1.5e3" is written as 1.5e3, while "1,000" fails to
        /// parse and becomes '1,000'.
        /// </summary>
        private static string Literal(string v)
        {
            decimal number;
            if (decimal.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return v.Trim();
            return "'" + v.Replace("'", "''") + "'";
        }

        private static string ValueOrNull(DataColumn c, object value, 
            DataProviderType dpType)
        {
            // SQL Server string literals get the N prefix so that Unicode text compares
            // correctly.
            if (dpType == DataProviderType.SQL && c.DataType == typeof(string))
            {
                string v = EmptyField.ToString(value);
                if (Field.HasValue(v))
                {
                    return c.ColumnName + " = N'" + v.Replace("'", "''") + "' ";
                }
                else
                {
                    return c.ColumnName + " IS NULL ";
                }
            }
            else
            {
                // Non-string columns, and every provider other than SQL, use the plain form
                // without the N prefix.
                return FileParser.ValueOrNull(c, value);
            }
        }

        private static string SearchExpr(DataColumn c, object value)
        {
            return FileParser.SearchExpr(c, "=", value);
        }

        private static string SearchExpr(DataColumn c,
            object value, DataProviderType dpType)
        {
            return FileParser.SearchExpr(c, "=", value, dpType);
        }

        /// <summary>
        /// The caller supplies the operator, so the result can be a comparison other than equality,
        /// such as "Code LIKE N'A%' ".
        /// </summary>
        private static string SearchExpr(DataColumn c, string op, 
            object value, DataProviderType dpType)
        {
            if (dpType == DataProviderType.SQL && c.DataType == typeof(string))
            {
                string v = EmptyField.ToString(value);
                return c.ColumnName + " " + op + " N'" + v.Replace("'", "''") + "' ";
            }
            else
            {
                return SearchExpr(c, op, value);
            }
        }

        /// <summary>
        /// Unlike ValueOrNull, this form never produces IS NULL. Whatever text EmptyField.ToString
        /// returns is written as a literal, so an empty value still becomes a comparison.
        /// </summary>
        private static string SearchExpr(DataColumn c, string op, 
            object value)
        {
            string v = EmptyField.ToString(value);
            string expr = (c.DataType == typeof(string)) ?
                c.ColumnName + " " + op + " '" + v.Replace("'", "''") + "' " :
                c.ColumnName + " " + op + " " + Literal(v) + " ";

            return expr;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Passes the row count and percentage to ParseEvent subscribers, and does nothing when
        /// there are none.
        /// </summary>
        private void OnParse(int count, int percent)
        {
            if (ParseEvent != null)
            {
                ParseEvent(this, new ParseEventArgs(count, percent));
            }
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Does work only when called from Dispose(). A call with disposing false returns at once,
        /// because the fields released here are all managed DataTables. Each field is null-checked,
        /// since any table may never have been created.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;

            if (tblTaxGroup != null)
                tblTaxGroup.Dispose();
            if (tblTaxonName != null)
                tblTaxonName.Dispose();
            if (tblTaxon != null)
                tblTaxon.Dispose();
            if (tblTaxonCommonName != null)
                tblTaxonCommonName.Dispose();
            if (tblTaxonParentage != null)
                tblTaxonParentage.Dispose();
            if (tblTaxonTheme != null)
                tblTaxonTheme.Dispose();
            if (tblTaxonWebLink != null)
                tblTaxonWebLink.Dispose();
            if (tblTaxonAttr != null)
                tblTaxonAttr.Dispose();
            if (tblLocality != null)
                tblLocality.Dispose();
            if (tblPlot != null)
                tblPlot.Dispose();
            if (tblCollLocation != null)
                tblCollLocation.Dispose();
            if (tblCollObject != null)
                tblCollObject.Dispose();
            if (tblCollObjectParentage != null)
                tblCollObjectParentage.Dispose();
            if (tblCollObjectWebLink != null)
                tblCollObjectWebLink.Dispose();
            if (tblCollObjectAttr != null)
                tblCollObjectAttr.Dispose();
            if (tblCollItem != null)
                tblCollItem.Dispose();
            if (tblCollItemAttr != null)
                tblCollItemAttr.Dispose();
            if (tblCollEvent != null)
                tblCollEvent.Dispose();
            if (tblCollEventEntry != null)
                tblCollEventEntry.Dispose();
            if (tblCollInsp != null)
                tblCollInsp.Dispose();
            if (tblPermit != null)
                tblPermit.Dispose();
            if (tblPublication != null)
                tblPublication.Dispose();
            if (tblImage != null)
                tblImage.Dispose();
            if (tblExtContact != null)
                tblExtContact.Dispose();
            if (tblStockItem != null)
                tblStockItem.Dispose();
            if (tblStockLocality != null)
                tblStockLocality.Dispose();
        }

        #endregion

        #region Static Fields

        private static Type stringType = typeof(string);
        private static Type intType = typeof(int);
        private static Type shortType = typeof(short);
        private static Type longType = typeof(long);
        private static Type doubleType = typeof(double);
        private static Type floatType = typeof(float);
        private static Type decimalType = typeof(decimal);
        private static Type datetimeType = typeof(DateTime);
        private static Type byteArrayType = typeof(Byte[]);

        #endregion
    }
}

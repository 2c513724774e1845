/*
 * Builds a one-column statistics export for the current collection: a chain of UNION ALL selects
 * over the mapped T_MEAS table. Each select yields a single f_Total sum, restricted to the
 * collection id and to the condition from CollectionTableRules.GetTaxGroup. Which sums appear
 * depends on the configured nomenclature. The MergeStart handler only tries to map f_ColID as an
 * XML attribute and runs the default-language step on every row.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{
    public class ExpStat005 : DbReportBase
    {
        public ExpStat005(DbSettings dbSettings, ILookupDataSet lookupDataSet) : base(dbSettings, lookupDataSet)
        {
            string measSourceTable         = SqlBuilder.GetSourceTable("T_MEAS", dbSettings.TableMapping);
            UserCredDataSet userCredDataSet = (UserCredDataSet)LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);
            CollectionTableRow collData     = CollectionTableRules.GetCollData(((CodeDataSet)LookupDataSet.GetDataSet(CodeDataSet.BaseDataSetName)).CollectionTable, UserCredDataSetRules.CollID(userCredDataSet));
            int collID = UserCredDataSetRules.CollID(userCredDataSet);
            string m   = "m";
            string w   = "w";

            // The returned text is placed after AND in every select, so it must be a complete SQL
            // condition over T_MEAS.
            string taxGroup = CollectionTableRules.GetTaxGroup(DbSettings, collData, "T_MEAS", "f_taxid", false);

            // Each select is an aggregate without GROUP BY, so it returns exactly one row even
            // when nothing matches, with f_Total then null. The rows carry no label, so their
            // meaning comes only from their position.
            SqlQuery  = "SELECT SUM(f_weight) as f_Total FROM " + measSourceTable + " WHERE f_TOP = 1 AND f_Collid = " + collID.ToString() + " AND " + taxGroup + " UNION ALL ";
            SqlQuery += "SELECT SUM(f_weight) as f_Total FROM " + measSourceTable + " WHERE f_TOP = 1 AND f_Deadknot = 0 AND f_Collid = " + collID.ToString() + " AND " + taxGroup + " UNION ALL ";

            // The row count depends on the nomenclature setting: the zoological branch adds one more
            // row here (the removed weight of the rows with f_empty = 0) and one more at the end.
            if (SysConfig.Value.NomenclType == NomenclType.Zoological)
            {
                SqlQuery += "SELECT SUM(f_weight) as f_Total FROM " + measSourceTable + " WHERE f_TOP = 1 AND f_livecode = 2 AND f_Collid = " + collID.ToString() + " AND " + taxGroup + " UNION ALL ";
                SqlQuery += "SELECT SUM(f_weightremoved) as f_Total FROM " + measSourceTable + " WHERE f_TOP = 1 AND f_empty = 0 AND f_Collid = " + collID.ToString() + " AND " + taxGroup + " UNION ALL ";
            }
            else
            {
                SqlQuery += "SELECT SUM(f_weight) as f_Total FROM " + measSourceTable + " WHERE f_TOP = 1 AND f_livecode = 2 AND f_Collid = " + collID.ToString() + " AND " + taxGroup + " UNION ALL ";
            }

            SqlQuery += "SELECT SUM(f_weight) as f_Total FROM " + measSourceTable + " WHERE f_TOP = 0 AND f_Collid = " + collID.ToString() + " AND " + taxGroup + " UNION ALL ";

            SqlQuery += "SELECT SUM(f_weight) as f_Total FROM " + measSourceTable + " WHERE f_TOP = 0 AND f_weightencoding = '" + m + "' AND f_Collid = " + collID.ToString() + " AND " + taxGroup + " UNION ALL ";
            // Encoding w is multiplied by 1000 before summing, while encoding m is summed as
            // stored.
            SqlQuery += "SELECT SUM(f_Weight * 1000) as f_Total FROM " + measSourceTable + " WHERE f_TOP = 0 AND f_weightencoding = '" + w + "' AND f_Collid = " + collID.ToString() + " AND " + taxGroup + " UNION ALL ";
            SqlQuery += "SELECT SUM(f_weight) as f_Total FROM " + measSourceTable + " WHERE f_TOP = 0 AND f_livecode = 3 AND f_Collid = " + collID.ToString() + " AND " + taxGroup + " UNION ALL ";
            // This select has no alias; its column takes the name from the first select of the
            // union. It ends without UNION ALL, so the zoological tail below supplies its own.
            SqlQuery += "SELECT SUM(f_weight) FROM " + measSourceTable + " WHERE f_huntkind = 11 AND f_Collid = " + collID.ToString() + " AND " + taxGroup + "";

            if (SysConfig.Value.NomenclType == NomenclType.Zoological)
                SqlQuery += " UNION ALL SELECT SUM(f_weight) FROM " + measSourceTable + " WHERE f_TOP = 0 AND f_Deadknot = 0 AND f_Collid = " + collID.ToString() + " AND " + taxGroup + "";

            FieldHeader  = true;
            ReportText = "Outset";
            ReportCollection = UserCredDataSetRules.CollName(userCredDataSet);

            MergeStart += (sender, e) =>
            {
                if (DataSet == null) return;

                DataTable table = DataSet.Tables[0];
                // Any exception while setting the mapping, such as a result with no f_ColID
                // column, is swallowed so the row loop still runs.
                try
                {
                    table.Columns["f_ColID"].ColumnMapping = MappingType.Attribute;
                }
                catch { }

                foreach (DataRow row in table.Rows)
                {
                    row.BeginEdit();
                    ReportUtility.UseDefaultLanguageValues(row);
                    row.EndEdit();
                }
            };
        }
    }
}

/*
 * Builds a two-column export over the mapped T_MEAS table, with Titlos holding a fixed Greek label
 * and Apostoli a sum. The selects are chained with UNION ALL, so each label yields one row, and no
 * collection or group filter is applied. Extra rows are added under zoological nomenclature. The
 * MergeStart handler only attempts the f_ColID attribute mapping and runs the default-language
 * step on each row.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{
    public class ExpStat006 : DbReportBase
    {
        public ExpStat006(DbSettings dbSettings, ILookupDataSet lookupDataSet) : base(dbSettings, lookupDataSet)
        {
            string measSourceTable = SqlBuilder.GetSourceTable("T_MEAS", dbSettings.TableMapping);
            string m = "m";
            string w = "w";
            string c = "c";

            // The single-quoted aliases name the result columns; the first select fixes the column
            // names and types for the whole union.
            SqlQuery  = "SELECT 'Το σύνολο της ευβαρότητας των προς αποστολή τρόφιμων ανάγλυπτων στο νωπό, ψυκτό ή κατεψυγμένο' as 'Titlos', SUM(f_weight) as 'Apostoli' FROM " + measSourceTable + " WHERE f_livecode = 1 AND f_top = 1 UNION ALL ";
            SqlQuery += "SELECT 'Το σύνολο της ευβαρότητας των προς αποστολή τρόφιμων ανάγλυπτων στο νωπό, ψυκτό ή κατεψυγμένο' as 'Titlos', SUM(f_weight) as 'Apostoli' FROM " + measSourceTable + " WHERE f_livecode = 1 AND f_top = 1 AND f_Deadknot = 0 UNION ALL ";

            // Under zoological nomenclature an extra row sums f_weightremoved over only the rows with f_empty =
            // 0.
            if (SysConfig.Value.NomenclType == NomenclType.Zoological)
            {
                SqlQuery += "SELECT 'Το σύνολο της ευβαρότητας των προς αποστολή τρόφιμων ανάγλυπτων στο νωπό, ψυκτό ή κατεψυγμένο μετά της τυποποιημένης εκποστώσεως και αποψιλώσεως' as 'Titlos', SUM(f_weightremoved) as 'Apostoli' FROM " + measSourceTable + " WHERE f_livecode = 1 AND f_top = 1 AND f_empty = 0 UNION ALL ";
            }

            // This row and the next two sum f_weightremoved rather than f_weight, for f_livecode =
            // 1 and f_top = 0.
            SqlQuery += "SELECT 'Το σύνολο της ευβαρότητας των προς αποστολή άλλων τρόφιμων ανάγλυπτων' as 'Titlos', SUM(f_weightremoved) as 'Apostoli' FROM " + measSourceTable + " WHERE f_livecode = 1 AND f_top = 0 UNION ALL ";

            // Each label here is split over two appends: the quote opened in the first append is
            // closed in the second, so the pair must stay together.
            SqlQuery += "SELECT 'Το σύνολο της ευβαρότητας των προς αποστολή άλλων τρόφιμων ανάγλυπτων, ";
            SqlQuery += "Άγνωστο' as 'Titlos', SUM(f_weightremoved) as 'Apostoli' FROM " + measSourceTable + " WHERE f_livecode = 1 AND f_top = 0 AND f_weightencoding = '" + c + "' UNION ALL ";
            SqlQuery += "SELECT 'Το σύνολο της ευβαρότητας των προς αποστολή άλλων τρόφιμων ανάγλυπτων, ";
            SqlQuery += "Κιλά' as 'Titlos', SUM(f_weightremoved) as 'Apostoli' FROM " + measSourceTable + " WHERE f_livecode = 1 AND f_top = 0 AND f_weightencoding = '" + m + "' UNION ALL ";
            SqlQuery += "SELECT 'Το σύνολο της ευβαρότητας των προς αποστολή άλλων τρόφιμων ανάγλυπτων, ";
            // Rows with encoding w sum f_Weight times 1000 instead of f_weightremoved.
            SqlQuery += "Γραμμάρια' as 'Titlos', SUM(f_Weight * 1000) as 'Apostoli' FROM " + measSourceTable + " WHERE f_livecode = 1 AND f_top = 0 AND f_weightencoding = '" + w + "' UNION ALL ";
            SqlQuery += "SELECT 'Το σύνολο της ευβαρότητας των προς αποστολή άλλων τρόφιμων ανάγλυπτων, ";
            SqlQuery += "Κατεψυγμένο' as 'Titlos', SUM(f_weight) as 'Apostoli' FROM " + measSourceTable + " WHERE f_livecode = 3 AND f_top = 0 UNION ALL ";
            SqlQuery += "SELECT 'Το σύνολο της ευβαρότητας των μη τρόφιμων ανάγλυπτων, ";
            // The huntkind row ends the non-zoological union with no trailing UNION ALL; the
            // zoological tail adds its own.
            SqlQuery += "Ανάγλυπτα ζώων που έχουν τυποποιημένη εκποστώση και αποψίλωση' as 'Titlos', SUM(f_weight) as 'Apostoli' FROM " + measSourceTable + " WHERE f_huntkind = 11";

            if (SysConfig.Value.NomenclType == NomenclType.Zoological)
                SqlQuery += " UNION ALL SELECT 'Το σύνολο της ευβαρότητας των προς αποστολή άλλων τρόφιμων ανάγλυπτων, Τυποποιημένη εκποστώση και αποψίλωση' as 'Titlos', SUM(f_weight) as 'Apostoli' FROM " + measSourceTable + " WHERE f_top = 0 AND f_Deadknot = 0";

            FieldHeader = true;
            ReportText  = "Apostoli";

            MergeStart += (sender, e) =>
            {
                if (DataSet == null) return;

                DataTable table = DataSet.Tables[0];
                // A missing f_ColID column makes this line throw, and the empty catch ignores it.
                try
                {
                    table.Columns["f_ColID"].ColumnMapping = MappingType.Attribute;
                }
                catch {}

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

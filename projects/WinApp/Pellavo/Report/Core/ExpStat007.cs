/*
 * Exports the current collection's events in timestamp order, with three numeric codes shown as
 * enum names. The query selects every column plus copies of f_SourceKind, f_EntryKind and f_Type
 * under a 2 suffix. The MergeStart handler reads each code from its copy and writes the EventKind,
 * EventEntryKind or EventType name into the original column. It then drops the copies.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Report.Core
{
    public class ExpStat007 : DbReportBase
    {
        public ExpStat007(DbSettings dbSettings, ILookupDataSet lookupDataSet) : base(dbSettings, lookupDataSet)
        {
            string eventTableName           = SqlBuilder.GetSourceTable("T_EVENT", dbSettings.TableMapping);
            UserCredDataSet userCredDataSet = (UserCredDataSet)LookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);
            // The copies keep the raw codes readable while the original columns are overwritten in
            // the same row.
            SqlQuery = "SELECT *, f_SourceKind AS f_SourceKind2, f_EntryKind AS f_EntryKind2 , f_Type AS f_Type2 FROM " + eventTableName + " WHERE f_Collid = " + UserCredDataSetRules.CollID(userCredDataSet) + " ORDER BY f_Timestamp";

            FieldHeader      = true;
            ReportCollection = UserCredDataSetRules.CollName(userCredDataSet);

            this.MergeStart += (sender, e) =>
            {
                if (DataSet == null) return;

                DataTable table = DataSet.Tables[0];

                DataColumn sourceKindColumn  = table.Columns["f_SourceKind2"];
                DataColumn sourceKindColumn2 = table.Columns["f_SourceKind"];

                DataColumn EntryKindColumn  = table.Columns["f_EntryKind2"];
                DataColumn EntryKindColumn2 = table.Columns["f_EntryKind"];

                DataColumn typeColumn  = table.Columns["f_Type2"];
                DataColumn typeColumn2 = table.Columns["f_Type"];

                foreach (DataRow row in table.Rows)
                {
                    row.BeginEdit();
                    ReportUtility.UseDefaultLanguageValues(row);

                    // A row with an empty code keeps the original column's value unchanged.
                    if (Field.ToString(row[sourceKindColumn]).Length > 0)
                        row[sourceKindColumn2] = Enum.GetName(typeof(EventKind), row[sourceKindColumn]);

                    if (Field.ToString(row[EntryKindColumn]).Length > 0)
                        row[EntryKindColumn2] = Enum.GetName(typeof(EventEntryKind), row[EntryKindColumn]);

                    if (Field.ToString(row[typeColumn]).Length > 0)
                        row[typeColumn2] = Enum.GetName(typeof(EventType), row[typeColumn]);

                    row.EndEdit();
                }

                // The copies are removed only after all rows are processed, so the export keeps
                // the original column names, now holding the enum names.
                table.Columns.Remove(sourceKindColumn);
                table.Columns.Remove(EntryKindColumn);
                table.Columns.Remove(typeColumn);
            };
        }
    }
}

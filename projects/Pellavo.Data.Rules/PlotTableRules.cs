using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Rules of the PlotTable: a new plot gets its id, and a plot with no full name is named by its number.
    /// </summary>
    public class PlotTableRules : DataTableRules
    {
        private IdGen _idGen = new IdGen();

        public override event TableRulesSyncTableEventHandler SyncTable;
        public override event TableRulesSyncRowEventHandler SyncRow;

        public override void FormatSeek(DataRow rwBase) { }

        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            PlotTable tbl = (PlotTable)dtBase;
            if (SyncTable != null)
            {
                SyncTable(dtBase, new EventArgs());
            }

            for (int i = 0; i < tbl.Count; i++)
            {
                Validate(dbSettings, tbl[i], lookupDataSet);
            }
        }

        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            PlotTableRow rw = (PlotTableRow)rwBase;
            if (rw.HasErrors)
            {
                rw.ClearErrors();
            }

            rw.EndEdit();

            if (rw.RowState == DataRowState.Deleted)
            {
                return;
            }

            if (SyncRow != null)
            {
                SyncRow(rw, new EventArgs());
            }

            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached || rw.RowState == DataRowState.Unchanged)
            {
                return;
            }

            if (Convert.IsDBNull(rw.ValPlotID) || Convert.ToInt32(rw.ValPlotID) < 0)
            {
                rw.ValPlotID = _idGen.NextId(dbSettings, rw.Table);
            }

            if (!DatePartial.IsValid(Field.ToString(rw.ValCollDate)))
            {
                rw.SetColumnError(rw.Table.ColCollDate, ValueInvalidText());
            }

            if (!Field.HasValue(rw.ValPlotFull) && Field.HasValue(rw.ValPlotNo))
            {
                rw.ValPlotFull = Field.ToString(rw.ValPlotNo);
            }

            PostValidate(rw);
        }
    }
}

using System;
using System.Data;
using System.Text;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Rules of the TeamTable: a new team gets its id, and the team's names are built from its
    /// individuals.
    /// </summary>
    public class TeamTableRules : DataTableRules
    {
        private IdGen _idGen = new IdGen();

        public override event TableRulesSyncTableEventHandler SyncTable;
        public override event TableRulesSyncRowEventHandler SyncRow;

        public override void FormatSeek(DataRow rwBase) { }

        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            TeamTable tbl = (TeamTable)dtBase;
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
            TeamTableRow rw = (TeamTableRow)rwBase;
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

            if (Convert.IsDBNull(rw.ValTeamID) || Convert.ToInt32(rw.ValTeamID) < 0)
            {
                rw.ValTeamID = _idGen.NextId(dbSettings, rw.Table);
            }

            TeamDataSet ds = rw.Table.DataSet as TeamDataSet;
            if (ds != null && ds.TeamIndividualTable.Count > 0)
            {
                rw.ValIndNames = CreateIndNames(dbSettings, ds, rw.ValTeamID);
            }

            if (!Field.HasValue(rw.ValIndNames))
            {
                rw.SetColumnError(rw.Table.ColIndNames, ValueMissingText());
            }

            PostValidate(rw);
        }

        /// <summary>
        /// The abbreviated names of the team's individuals in their sort order, joined by ", ".
        /// </summary>
        public static string CreateIndNames(DbSettings dbSettings, TeamDataSet ds, object teamID)
        {
            DataView members = new DataView(ds.TeamIndividualTable,
                ds.TeamIndividualTable.ColTeamID.ColumnName + " = " + Field.ToString(teamID),
                ds.TeamIndividualTable.ColSortSeq.ColumnName, DataViewRowState.CurrentRows);
            StringBuilder names = new StringBuilder();
            foreach (DataRowView member in members)
            {
                object indID = ((TeamIndividualTableRow)member.Row).ValIndID;
                if (!Field.HasValue(indID))
                {
                    continue;
                }
                IndividualTableRow rwInd = ds.IndividualTable.FindByIndID(Convert.ToInt32(indID));
                if (rwInd == null)
                {
                    IndividualTable tblInd = new IndividualTable();
                    rwInd = tblInd.NewRow();
                    if (!LookupData(dbSettings, tblInd, indID, rwInd))
                    {
                        continue;
                    }
                }
                if (names.Length > 0)
                {
                    names.Append(", ");
                }
                names.Append(Field.HasValue(rwInd.ValAbbrevName) ? Field.ToString(rwInd.ValAbbrevName) : Field.ToString(rwInd.ValLastName));
            }
            return names.ToString();
        }
    }

    /// <summary>
    /// Rules of the TeamIndividualTable: an individual added without a place is put last.
    /// </summary>
    public class TeamIndividualTableRules : DataTableRules
    {
        public override event TableRulesSyncTableEventHandler SyncTable;
        public override event TableRulesSyncRowEventHandler SyncRow;

        public override void FormatSeek(DataRow rwBase) { }

        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            TeamIndividualTable tbl = (TeamIndividualTable)dtBase;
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
            TeamIndividualTableRow rw = (TeamIndividualTableRow)rwBase;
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

            if (!Field.HasValue(rw.ValIndID))
            {
                rw.SetColumnError(rw.Table.ColIndID, ValueMissingText());
            }

            if (!Field.HasValue(rw.ValSortSeq))
            {
                rw.ValSortSeq = rw.Table.Rows.IndexOf(rw) + 1;
            }

            PostValidate(rw);
        }
    }
}

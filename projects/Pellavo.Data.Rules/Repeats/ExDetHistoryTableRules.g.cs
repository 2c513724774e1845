namespace Pellavo.Data.Rules
{
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    
    using Pellavo.Data;
    using Pellavo.Data.Common;
    using Caltevan.Data;
    using Caltevan.Data.Access;
    using Caltevan.Data.Rules;

    public partial class ExDetHistoryTableRules : DataTableRules
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TableRulesSyncTableEventHandler m_EventSyncTable;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TableRulesSyncRowEventHandler m_EventSyncRow;
        
        public override event TableRulesSyncTableEventHandler SyncTable
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_EventSyncTable += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove 
            {
                m_EventSyncTable -= value;
            }
        }
        
        public override event TableRulesSyncRowEventHandler SyncRow
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_EventSyncRow += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove 
            {
                m_EventSyncRow -= value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IdGen m_IdGen = new IdGen();
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ConditionalWeakTable<DataRow, object> m_SourceRowDates = new ConditionalWeakTable<DataRow, object>();

        public override void FormatSeek(DataRow rwBase)
        {
        }

        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            ExDetHistoryTable tblBase = (ExDetHistoryTable)dtBase;
            
            if (m_EventSyncTable != null)
                m_EventSyncTable(dtBase, new EventArgs());
            
            for (int intIndex = 0; intIndex < tblBase.Count; intIndex++)
                Validate(dbSettings, tblBase[intIndex], lookupDataSet);
        }

        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            ExDetHistoryTableRow rBase = (ExDetHistoryTableRow)rwBase;

            if (rBase.HasErrors)
                rBase.ClearErrors();
            rBase.EndEdit();
            
            if (rBase.RowState == DataRowState.Deleted)
                return;
            
            if (m_EventSyncRow != null)
                m_EventSyncRow(rwBase, new EventArgs());
            
            if (rBase.RowState == DataRowState.Deleted || rBase.RowState == DataRowState.Detached)
                return;

            if (rBase.RowState == DataRowState.Unchanged)
                return;

            TeamTableRow rTeam;
            CodeListTableRow rData;

            UserCredDataSet dsUserCred = (UserCredDataSet)lookupDataSet.GetDataSet(Tables.UserCred);
            CodeDataSet dsCode = (CodeDataSet)lookupDataSet.GetDataSet(Tables.Code);
            int intCollID = UserCredDataSetRules.CollID(dsUserCred);

            if ((Convert.IsDBNull(rBase.ValExItemID)) || (Convert.ToInt32(rBase.ValExItemID) < 0))
                rBase.ValExItemID = m_IdGen.NextId(dbSettings, (DataTable)rBase.Table);
            
            if (Convert.IsDBNull(rBase.ValExItemStatus))
                rBase.ValExItemStatus = ExItemStatusType.None;

            if (Convert.IsDBNull(rBase.ValExUpdKind))
                rBase.ValExUpdKind = ExUpdKindType.None;

            if (!ExJobTableRules.IsUpdateKindValid(rBase.ValExUpdKind, rBase.ValDetID))
                rBase.SetColumnError(rBase.Table.ColExUpdKind, ValueInvalidText());

            if ((rBase.ValExUpdKind).Equals(0))
                return;

            // Check fields
            EmptyField.Commit(rBase, rBase.Table.ColDetTypeText, rBase.Table.ColDetTypeID);
            EmptyField.Commit(rBase, rBase.Table.ColDetLevelCode, rBase.Table.ColDetLevelID);
            EmptyField.Commit(rBase, rBase.Table.ColDetTeamAbbrev, rBase.Table.ColDetTeamID);
            EmptyField.Commit(rBase);

            // Check dependencies
            if (!Field.HasValue(rBase.ValObjectID))
                rBase.SetColumnError(rBase.Table.ColObjectID, ValueMissingText());
            rBase.ValTaxonNameFull = rBase.ValTaxonName;
            if (!DatePartial.IsValid(rBase.ValDetDate))
                rBase.SetColumnError(rBase.Table.ColDetDate, ValueInvalidText());
            if (Field.HasValue(rBase.ValDetTypeText) || Field.HasValue(rBase.ValDetTypeID))
            {
                rData = null;
                if (Field.HasValue(rBase.ValDetTypeText))
                    rData = CodeDataSetRules.FindCodeByValue(dsCode, intCollID, rBase.ValDetTypeText, CodeListType.DetType);
                else
                    rData = CodeDataSetRules.FindCodeByID(dsCode, intCollID, rBase.ValDetTypeID, CodeListType.DetType);
                if (rData != null)
                {
                    rBase.ValDetTypeID = rData.ValCodeID;
                    rBase.ValDetTypeText = rData.ValCodeValue;
                }
                else
                    rBase.SetColumnError(rBase.Table.ColDetTypeText, ValueInvalidText());
            }
            if (Field.HasValue(rBase.ValDetLevelCode) || Field.HasValue(rBase.ValDetLevelID))
            {
                rData = null;
                if (Field.HasValue(rBase.ValDetLevelCode))
                    rData = CodeDataSetRules.FindCodeByValue(dsCode, intCollID, rBase.ValDetLevelCode, CodeListType.DetLevel);
                else
                    rData = CodeDataSetRules.FindCodeByID(dsCode, intCollID, rBase.ValDetLevelID, CodeListType.DetLevel);
                if (rData != null)
                {
                    rBase.ValDetLevelID = rData.ValCodeID;
                    rBase.ValDetLevelCode = rData.ValCodeValue;
                }
                else
                    rBase.SetColumnError(rBase.Table.ColDetLevelCode, ValueInvalidText());
            }
            if (Field.HasValue(rBase.ValDetTeamAbbrev) || Field.HasValue(rBase.ValDetTeamID))
            {
                TeamTable tbl = dsCode.TeamTable;
                rTeam = null;
                if (Field.HasValue(rBase.ValDetTeamAbbrev))
                    rTeam = DataTableRules.FindRowByField(tbl, tbl.ColAbbrev, Field.ToString(rBase.ValDetTeamAbbrev)) as TeamTableRow;
                else
                    rTeam = tbl.FindByTeamID(Convert.ToInt32(rBase.ValDetTeamID));
                if (rTeam != null)
                {
                    rBase.ValDetTeamID = rTeam.ValTeamID;
                    rBase.ValDetTeamAbbrev = rTeam.ValAbbrev;
                    rBase.ValDetPerson = rTeam.ValIndNames;
                }
                else
                    rBase.SetColumnError(rBase.Table.ColDetTeamAbbrev, ValueInvalidText());
            }
            
            object objApplied;
            if (!m_SourceRowDates.TryGetValue(rBase, out objApplied) || !objApplied.Equals(rBase.ValRegDate))
            {
                DateTime dtTemp = Convert.ToDateTime(rBase.ValRegDate).AddSeconds(Convert.ToInt32(rBase.ValExSourceRow));
                rBase.ValRegDate = dtTemp;
                rBase.ValModDate = dtTemp;
                m_SourceRowDates.Remove(rBase);
                m_SourceRowDates.Add(rBase, dtTemp);
            }

            PostValidate(rBase);
        }
    }
}

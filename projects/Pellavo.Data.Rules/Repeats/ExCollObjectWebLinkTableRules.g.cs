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

    public partial class ExCollObjectWebLinkTableRules : DataTableRules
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

        public override void FormatSeek(DataRow rwBase)
        {
        }

        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            ExCollObjectWebLinkTable tblBase = (ExCollObjectWebLinkTable)dtBase;
            
            if (m_EventSyncTable != null)
                m_EventSyncTable(dtBase, new EventArgs());
            
            for (int intIndex = 0; intIndex < tblBase.Count; intIndex++)
                Validate(dbSettings, tblBase[intIndex], lookupDataSet);
        }

        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            ExCollObjectWebLinkTableRow rBase = (ExCollObjectWebLinkTableRow)rwBase;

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

            if ((Convert.IsDBNull(rBase.ValExItemID)) || (Convert.ToInt32(rBase.ValExItemID) < 0))
                rBase.ValExItemID = m_IdGen.NextId(dbSettings, (DataTable)rBase.Table);
            
            if (Convert.IsDBNull(rBase.ValExItemStatus))
                rBase.ValExItemStatus = ExItemStatusType.None;

            if (Convert.IsDBNull(rBase.ValExUpdKind))
                rBase.ValExUpdKind = ExUpdKindType.None;

            if (!ExJobTableRules.IsUpdateKindValid(rBase.ValExUpdKind, rBase.ValCollObjectLinkID))
                rBase.SetColumnError(rBase.Table.ColExUpdKind, ValueInvalidText());

            if ((rBase.ValExUpdKind).Equals(0))
                return;

            // Check fields
            EmptyField.Commit(rBase);

            // Check dependencies
            if (!Field.HasValue(rBase.ValObjectID))
                rBase.SetColumnError(rBase.Table.ColObjectID, ValueMissingText());
            if ((!Field.HasValue(rBase.ValUrlRank)) || (Convert.ToInt32(rBase.ValUrlRank) < 1))
                rBase.ValUrlRank = 1;
            
            PostValidate(rBase);
        }
    }
}

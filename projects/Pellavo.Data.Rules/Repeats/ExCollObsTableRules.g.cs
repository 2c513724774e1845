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

    public partial class ExCollObsTableRules : DataTableRules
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
        private static CollObject03View m_tblCollObject03View = new CollObject03View();
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IdGen m_IdGen = new IdGen();

        public override void FormatSeek(DataRow rwBase)
        {
        }

        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            ExCollObsTable tblBase = (ExCollObsTable)dtBase;
            
            if (m_EventSyncTable != null)
                m_EventSyncTable(dtBase, new EventArgs());
            
            for (int intIndex = 0; intIndex < tblBase.Count; intIndex++)
                Validate(dbSettings, tblBase[intIndex], lookupDataSet);
        }

        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            ExCollObsTableRow rBase = (ExCollObsTableRow)rwBase;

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

            CodeListTableRow rData = null;

            UserCredDataSet dsUserCred = (UserCredDataSet)lookupDataSet.GetDataSet(Tables.UserCred);
            CodeDataSet dsCode = (CodeDataSet)lookupDataSet.GetDataSet(Tables.Code);
            int intCollID = UserCredDataSetRules.CollID(dsUserCred);

            if ((Convert.IsDBNull(rBase.ValExItemID)) || (Convert.ToInt32(rBase.ValExItemID) < 0))
                rBase.ValExItemID = m_IdGen.NextId(dbSettings, (DataTable)rBase.Table);
            
            if (Convert.IsDBNull(rBase.ValExItemStatus))
                rBase.ValExItemStatus = ExItemStatusType.None;
            
            if (Convert.IsDBNull(rBase.ValExUpdKind))
                rBase.ValExUpdKind = ExUpdKindType.None;

            if (!ExJobTableRules.IsUpdateKindValid(rBase.ValExUpdKind, rBase.ValObsID))
                rBase.SetColumnError(rBase.Table.ColExUpdKind, ValueInvalidText());

            if ((rBase.ValExUpdKind).Equals(0))
                return;

            // Check fields
            EmptyField.Commit(rBase, rBase.Table.ColObsTypeCode, rBase.Table.ColObsTypeID);
            EmptyField.Commit(rBase, rBase.Table.ColImageFile, rBase.Table.ColImageFull, rBase.Table.ColImageThumb);
            EmptyField.Commit(rBase);
            
            // Check dependencies
            rBase.ValEntryKind = 3;
            LookupItem(dbSettings, rBase, rBase.ValObsName, intCollID, dsCode.CollectionTable);
            if (Field.HasValue(rBase.ValObsTypeCode) || Field.HasValue(rBase.ValObsTypeID))
            {
                rData = null;
                if (Field.HasValue(rBase.ValObsTypeCode))
                    rData = CodeDataSetRules.FindCodeByValue(dsCode, intCollID, rBase.ValObsTypeCode, CodeListType.ObsType);
                else
                    rData = CodeDataSetRules.FindCodeByID(dsCode, intCollID, rBase.ValObsTypeID, CodeListType.ObsType);
                if (rData != null)
                {
                    rBase.ValObsTypeID = rData.ValCodeID;
                    rBase.ValObsTypeCode = rData.ValCodeValue;
                }
                else
                    rBase.SetColumnError(rBase.Table.ColObsTypeCode, ValueInvalidText());
            }
            if (Field.HasValue(rBase.ValAbundance))
            {
                int intIndex = Convert.ToInt32(rBase.ValAbundance);
                if ((intIndex < 0) || (intIndex > 100))
                    rBase.SetColumnError(rBase.Table.ColAbundance, ValueInvalidText());
            }

            if (Field.HasValue(rBase.ValObsDate))
            {
                if (DatePartial.IsValid(rBase.ValObsDate))
                {
                    string strDate = rBase.ValObsDate.ToString();
                    int intYear = Convert.ToInt32(strDate.Substring(0, 4));
                    int intMonth = Convert.ToInt32(strDate.Substring(4, 2));
                    int intDay = Convert.ToInt32(strDate.Substring(6, 2));
                    
                    rBase.ValObsYear = 0;
                    rBase.ValObsDayOfYear = 0;
                    rBase.ValObsWeekOfYear = 0;
                    rBase.ValObsMonthOfYear = 0;
                    
                    if (intDay > 0)
                    {
                        DateTime dtResult = new DateTime(intYear, intMonth, intDay);
                        rBase.ValObsYear = dtResult.Year;
                        rBase.ValObsDayOfYear = dtResult.DayOfYear;
                        rBase.ValObsWeekOfYear = GetIso8601WeekOfYear(dtResult);
                        rBase.ValObsMonthOfYear = dtResult.Month;
                    }
                    else if (intMonth > 0)
                    {
                        DateTime dtResult = new DateTime(intYear, intMonth, 1);
                        rBase.ValObsYear = dtResult.Year;
                        rBase.ValObsWeekOfYear = GetIso8601WeekOfYear(dtResult);
                        rBase.ValObsMonthOfYear = dtResult.Month;
                    }
                    else if (intYear > 0)
                        rBase.ValObsYear = Convert.ToInt32(intYear);
                }
            }
            
            PostValidate(rBase);
        }

        public static int LookupItem(DbSettings dbSettings, ExCollObsTableRow rw, object value, object collID, CollectionTable tblColl)
        {
            int intResult;
            CollObject03View tbl = m_tblCollObject03View;
            CollectionTableRow data = CollectionTableRules.GetCollData(tblColl, collID);
            
            // Search specified source
            Caltevan.Data.Rules.DataTableRules.OptimizeTableSearch(
                tbl, 
                true, 
                false, 
                tbl.ColObjectID, 
                tbl.ColItemID,
                tbl.ColTaxonID,
                tbl.ColPlaceID,
                tbl.ColAccNo,
                tbl.ColItemNo,
                tbl.ColAccNoFull,
                tbl.ColItemAccNoFull,
                tbl.ColTaxonName,
                tbl.ColPlaceCodeTree);
            tbl.Clear();
            if (Field.HasValue(value))
            {
                CollObject03ViewRow rwSeek = tbl.NewRow();
                rwSeek.ValCollID = collID;
                CollObjectTableRules.ParseAccNoItem(Field.ToString(value), rwSeek, data);
                if (Field.HasValue(rwSeek.ValAccNo) && Field.HasValue(rwSeek.ValItemNo))
                    DataSetRules.SeekDataDirect(dbSettings, tbl, rwSeek, rwSeek.Table.ColAccNo.ColumnName + ", " + rwSeek.Table.ColItemNo.ColumnName);
            }
            intResult = 2;
            CollObject03ViewRow rwData = null;
            if (tbl.Count > 0)
            {
                rwData = tbl[0];
                if (Field.ToValue(rwData.ValItemID) != null)
                    intResult = 0;
            }
            else
                rwData = tbl.NewRow();
            rw.ValItemID = rwData.ValItemID;
            rw.ValObjectID = rwData.ValObjectID;
            rw.ValTaxonID = rwData.ValTaxonID;
            rw.ValPlaceID = rwData.ValPlaceID;
            rw.ValTaxonName = rwData.ValTaxonName;
            rw.ValPlaceName = rwData.ValPlaceCodeTree;
            return intResult;
        }

        public static int GetIso8601WeekOfYear(DateTime time)
        {
            DayOfWeek day = System.Globalization.CultureInfo.InvariantCulture.Calendar.GetDayOfWeek(time);
            if ((day >= DayOfWeek.Monday) && (day <= DayOfWeek.Wednesday))
                time = time.AddDays(3);
            return System.Globalization.CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(time, System.Globalization.CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
        }
    }
}

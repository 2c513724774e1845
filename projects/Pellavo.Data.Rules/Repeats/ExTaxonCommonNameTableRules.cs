using System;
using System.Data;
using System.Diagnostics;
using System.Runtime.CompilerServices;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;


namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Validation rules for staged taxon common name rows, filling in the name type from either its
    /// code or its id.
    /// </summary>
    public class ExTaxonCommonNameTableRules : DataTableRules
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TableRulesSyncTableEventHandler syncTableEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TableRulesSyncRowEventHandler syncRowEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IdGen idGen = new IdGen();


        public ExTaxonCommonNameTableRules()
        {
            // Empty.
        }


        public override event TableRulesSyncTableEventHandler SyncTable
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                syncTableEvent += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                syncTableEvent -= value;
            }
        }

        public override event TableRulesSyncRowEventHandler SyncRow
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                syncRowEvent += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                syncRowEvent -= value;
            }
        }


        public override void FormatSeek(DataRow rwBase)
        {
            // nothing yet
        }


        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            ExTaxonCommonNameTable tb = (ExTaxonCommonNameTable)dtBase;

            if (syncTableEvent != null)
            {
                syncTableEvent(dtBase, new EventArgs());
            }

            for (int i = 0; i < tb.Count; i++)
            {
                Validate(dbSettings, tb[i], lookupDataSet);
            }
        }

        /// <summary>
        /// Additional actions:
        ///     * if ValExItemID is null or less than 0, it re-generates it
        ///     * if ValExItemStatus is null, it resets it to None (0)
        ///     * if ValExUpdKind is null, it resets it to None (0);
        ///       an invalid ValExUpdKind is flagged
        ///     * if ValExUpdKind is not None, then:
        ///         - any empty or all-spaces character fields are converted to null
        ///         - ValNameRank is set to 1 if missing or invalid
        ///         - taxon is a required value,
        ///         - common name must not contain single quotes,
        ///         - name type is required,
        ///         - the name type is looked up by its code if given, otherwise
        ///           by its id, and both code and id are filled in
        /// </summary>
        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            ExTaxonCommonNameTableRow rw = (ExTaxonCommonNameTableRow)rwBase;

            if (rw.HasErrors)
            {
                rw.ClearErrors();
            }

            rw.EndEdit();

            if (rw.RowState == DataRowState.Deleted)
            {
                return;  // nothing to validate anymore
            }

            if (syncRowEvent != null)
            {
                syncRowEvent(rw, new EventArgs());
            }

            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
            {
                return;  // nothing to validate anymore
            }

            // Unchanged rows were already validated and are skipped.
            if (rw.RowState == DataRowState.Unchanged)
            {
                return;  // not of interest 
            }

            CodeListTableRow rwCode;

            CodeDataSet dsCode;
            object collId;

            UserCredDataSet dsUserCred = (UserCredDataSet)lookupDataSet.GetDataSet(UserCredDataSet.DataSetName);

            dsCode = (CodeDataSet)lookupDataSet.GetDataSet(CodeDataSet.DataSetName);
            collId = UserCredDataSetRules.CollID(dsUserCred);

            // A negative id is treated the same as a missing one and replaced with the next
            // generated id for this table.
            if (Convert.IsDBNull(rw.ValExItemID) || Convert.ToInt32(rw.ValExItemID) < 0)
            {
                rw.ValExItemID = idGen.NextId(dbSettings, rw.Table);  // sets incremental exit id
            }

            if (Convert.IsDBNull(rw.ValExItemStatus))
            {
                rw.ValExItemStatus = ExItemStatusType.None;  // sets 0
            }

            if (Convert.IsDBNull(rw.ValExUpdKind))
            {
                rw.ValExUpdKind = ExUpdKindType.None;  // sets 0
            }

            // The update kind is checked against the common name id before a None kind returns
            // early, so an invalid kind is flagged even when nothing else is checked.
            if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValCommonNameID))
            {
                rw.SetColumnError(rw.Table.ColExUpdKind, ValueInvalidText());
            }

            // ExUpdKind of "None" is a valid value, and requires no validation
            if (rw.ValExUpdKind.Equals((int)ExUpdKindType.None))
            {
                return ;
            }

            // The name type code and id are emptied in their own call before the general pass;
            // this runs ahead of the lookup so a blank code falls back to the id.
            EmptyField.Execute(rw, rw.Table.ColNameTypeCode, rw.Table.ColNameTypeID);

            EmptyField.Execute(rw);

            if (!Field.HasValue(rw.ValTaxonID))
            {
                rw.SetColumnError(rw.Table.ColTaxonID, ValueMissingText());
            }

            if (Field.HasValue(rw.ValNameTypeCode) || Field.HasValue(rw.ValNameTypeID))
            {
                rwCode = null;

                // When both are given, the code wins and the id is overwritten from the code
                // found.
                if (Field.HasValue(rw.ValNameTypeCode))
                {
                    rwCode = dsCode.GetCodeListTableRowByCode(collId, rw.ValNameTypeCode, CodeListType.CommNameType);
                }

                else
                {
                    rwCode = dsCode.GetCodeListTableRowByID(collId, rw.ValNameTypeID, CodeListType.CommNameType);
                }

                // A blocked or unknown code gives null and is flagged on the code column even when
                // the lookup was by id.
                if (rwCode != null)
                {
                    rw.ValNameTypeID = rwCode.ValCodeID;
                    rw.ValNameTypeCode = rwCode.ValCodeValue;
                }

                else
                {
                    rw.SetColumnError(rw.Table.ColNameTypeCode, ValueInvalidText());
                }
            }

            else
            {
                rw.SetColumnError(rw.Table.ColNameTypeCode, ValueMissingText());
            }

            if (Field.ToString(rw.ValCommonName).Contains(Misc.Sql.SingleQuoteString))
            {  // check embedded quotes
                rw.SetColumnError(rw.Table.ColCommonName, ValueInvalidText());
            }

            // A missing, zero or negative rank defaults to 1 instead of being flagged; for example
            // -3 becomes 1.
            if (!Field.HasValue(rw.ValNameRank) || Convert.ToInt32(rw.ValNameRank) < 1)
            {  // must be >= 1
                rw.ValNameRank = 1;
            }
            
            base.PostValidate(rw);
        }

        /// <summary>
        /// Performs the same blocked-aware lookup as the code path in Validate, returning null when
        /// the code is unknown or blocked.
        /// </summary>
        public static CodeListTableRow LookupNameTypeCode(object nameTypeCode, CodeDataSet dsCode, object collID)
        {
            return dsCode.GetCodeListTableRowByCode(collID, nameTypeCode, CodeListType.CommNameType);
        }
    }
}

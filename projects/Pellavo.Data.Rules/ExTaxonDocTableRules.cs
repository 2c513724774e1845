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
    /// Validation rules for staged taxon document rows.
    /// </summary>
    public class ExTaxonDocTableRules : DataTableRules
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TableRulesSyncTableEventHandler syncTableEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TableRulesSyncRowEventHandler syncRowEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IdGen idGen = new IdGen();


        public ExTaxonDocTableRules()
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
            ExTaxonDocTable tb = (ExTaxonDocTable)dtBase;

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
        ///         - taxon is a required value,
        ///         - filename is rejected when no document content is specified,
        ///         - ValDocRank is set to 1 if missing or invalid
        /// </summary>
        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            // Note: title and note fields (and possibly other fields as well
            // as lat/lon in the corresponding TaxonSite import overlay) are currently
            // not validated as they might contain potentially any type of characters, 
            // quotes and double quotes, also un-mappable foreign characters; embedded 
            // usernames, file names, paths, etc.

            ExTaxonDocTableRow rw = (ExTaxonDocTableRow)rwBase;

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

            // The update kind is checked against the document id before a None kind returns early,
            // so an invalid kind is flagged even when nothing else is checked.
            if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValTaxonDocID))
            {
                rw.SetColumnError(rw.Table.ColExUpdKind, ValueInvalidText());
            }

            // ExUpdKind of "None" is a valid value, and requires no validation
            if (rw.ValExUpdKind.Equals((int)ExUpdKindType.None))
            {
                return ;
            }

            // Filename, content and type are emptied in their own call before the general pass, so
            // that blank content counts as missing in the filename check below.
            EmptyField.ClearEmptyMarkWithColumns(rw, rw.Table.ColDocFilename, new DataColumn[] { rw.Table.ColDocContent, rw.Table.ColDocType });

            EmptyField.ClearAllEmptyMarks(rw);

            if (!Field.HasValue(rw.ValTaxonID))
            {
                rw.SetColumnError(rw.Table.ColTaxonID, ValueMissingText());
            }

            // Content without a filename is accepted; only a filename without content is flagged.
            if (Field.HasValue(rw.ValDocFilename) && !Field.HasValue(rw.ValDocContent))
            {  // cannot have file name but no content
                rw.SetColumnError(rw.Table.ColDocFilename, ValueInvalidText());
            }

            // A missing, zero or negative rank defaults to 1 instead of being flagged.
            if (!Field.HasValue(rw.ValDocRank) || Convert.ToInt32(rw.ValDocRank) < 1)
            {  
                rw.ValDocRank = 1;
            }

            base.PostValidate(rw);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Pellavo;
using Pellavo.Data;

namespace Pellavo.Data.Rules
{
  /// --------------------------------------------------------
  /// <summary>
  /// Defines the ExTaxonDoc Table Rules.
  /// </summary>
  /// --------------------------------------------------------
  public class ExTaxonDocTableRules : DataTableRules
  {
    TableRulesSyncTableEventHandler m_SyncTable;
    TableRulesSyncRowEventHandler m_SyncRow;
    IdGen m_idGen = new IdGen();

    /// --------------------------------------------------------
    /// <summary>
    /// Occurs before the table is validated.
    /// </summary>
    /// --------------------------------------------------------
    public override event TableRulesSyncTableEventHandler SyncTable
    {
      add { m_SyncTable = (TableRulesSyncTableEventHandler)Delegate.Combine(m_SyncTable, value); }
      remove { m_SyncTable = (TableRulesSyncTableEventHandler)Delegate.Remove(m_SyncTable, value); }
    }

    /// --------------------------------------------------------
    /// <summary>
    /// Occurs before the row is validated.
    /// </summary>
    /// --------------------------------------------------------
    public override event TableRulesSyncRowEventHandler SyncRow
    {
      add { m_SyncRow = (TableRulesSyncRowEventHandler)Delegate.Combine(m_SyncRow, value); }
      remove { m_SyncRow = (TableRulesSyncRowEventHandler)Delegate.Remove(m_SyncRow, value); }
    }

    /// --------------------------------------------------------
    /// <summary>
    /// Formats a foreign key of a table so that it can be used in a Seek call.
    /// </summary>
    /// <param name="rwBase">
    /// The row that contains the key.
    /// </param>
    /// --------------------------------------------------------
    public override void FormatSeek(DataRow rwBase)
    {
    }

    /// --------------------------------------------------------
    /// <summary>
    /// Validates the table.
    /// </summary>
    /// <param name="dbSettings">
    /// The database setting used for the validation.
    /// </param>
    /// <param name="dtBase">
    /// The table to update.
    /// </param>
    /// <param name="lookupDataSet">
    /// The lookup dataset.
    /// </param>        
    /// --------------------------------------------------------
    public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
    {
      ExTaxonDocTable dt = (ExTaxonDocTable)dtBase;
      if (m_SyncTable != null)
        m_SyncTable(dtBase, new EventArgs());
      for (int i = 0; i < dt.Count; i++)
        Validate(dbSettings, dt[i], lookupDataSet);
    }

    /// --------------------------------------------------------
    /// <summary>
    /// Validates the table row.
    /// </summary>
    /// <param name="dbSettings">
    /// The database setting used for the validation.
    /// </param>
    /// <param name="rwBase">
    /// The table row to update.
    /// </param>
    /// <param name="lookupDataSet">
    /// The lookup dataset.
    /// </param>    
    /// --------------------------------------------------------
    public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
    {
      ExTaxonDocTableRow rw = (ExTaxonDocTableRow)rwBase;

      if (rw.HasErrors)
        rw.ClearErrors();

      rw.EndEdit();

      if (rw.RowState == DataRowState.Deleted)
        return;

      if (m_SyncRow != null)
        m_SyncRow(rw, new EventArgs());

      if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
        return;
      if (rw.RowState == DataRowState.Unchanged)
        return;

      // ExItemID
      if (Convert.IsDBNull(rw.ValExItemID) || Convert.ToInt32(rw.ValExItemID) < 0)
        rw.ValExItemID = m_idGen.NextId(dbSettings, rw.Table);

      // ExItemStatus
      if (Convert.IsDBNull(rw.ValExItemStatus))
        rw.ValExItemStatus = ExItemStatusType.None;

      // ExUpdKind
      if (Convert.IsDBNull(rw.ValExUpdKind))
        rw.ValExUpdKind = ExUpdKindType.None;

      // The update kind must suit whether the row already has a TaxonDocID; the error is flagged
      // without stopping validation.
      if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValTaxonDocID))
        rw.SetColumnError(rw.Table.ColExUpdKind, ValueInvalidText());

      // Without an update kind only IDs and defaults are set, and none of the checks below run.
      if (rw.ValExUpdKind.Equals((int)ExUpdKindType.None))
        return;

      // Clearing the file name's empty mark also clears content and type, since the three describe
      // one document.
      EmptyField.ClearEmptyMarkWithColumns(rw, rw.Table.ColDocFilename, new DataColumn[] { rw.Table.ColDocContent, rw.Table.ColDocType });
      EmptyField.ClearAllEmptyMarks(rw);

      if (!Field.HasValue(rw.ValTaxonID))
        rw.SetColumnError(rw.Table.ColTaxonID, DataTableRules.ValueMissingText());

      // A file name without content is flagged, but content without a file name is allowed.
      if (Field.HasValue(rw.ValDocFilename) && !Field.HasValue(rw.ValDocContent))
        rw.SetColumnError(rw.Table.ColDocFilename, DataTableRules.ValueInvalidText());

      // A missing, zero or negative rank becomes 1.
      if (!Field.HasValue(rw.ValDocRank) || Convert.ToInt32(rw.ValDocRank) < 1)
        rw.ValDocRank = 1;

      PostValidate(rw);
    }
  }
}

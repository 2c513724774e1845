/*
 * Validates changed rows of the taxon common-name exchange table, following the same sequence as
 * the other exchange rules: table handlers run once, then each row is checked. For each row, old
 * errors are cleared, the edit is committed and sync-row handlers run, and deleted, detached or
 * unchanged rows are skipped. Changed rows receive default ID, status and update kind. Rows whose
 * update kind is not None must then have a taxon ID and a name type found in the collection's code
 * lists. They must also have a common name without "|", and their rank is raised to at least 1.
 * LookupNameTypeCode offers the by-value name-type lookup as a static helper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using System.Data.SqlTypes;

namespace Pellavo.Data.Rules
{
  /// --------------------------------------------------------
  /// <summary>
  /// Defines the ExTaxonCommonName Table Rules.
  /// </summary>
  /// --------------------------------------------------------
  public class ExTaxonCommonNameTableRules : DataTableRules
  {
    /// <summary>
    /// Back the SyncTable and SyncRow events; Validate calls them only when a handler has been
    /// added.
    /// </summary>
    TableRulesSyncTableEventHandler m_SyncTable;
    TableRulesSyncRowEventHandler m_SyncRow;
    /// <summary>
    /// Supplies a new ExItemID for rows with none or a negative one.
    /// </summary>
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
      ExTaxonCommonNameTable dt = (ExTaxonCommonNameTable)dtBase;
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
      // The cast throws InvalidCastException for any other row type.
      ExTaxonCommonNameTableRow rw = (ExTaxonCommonNameTableRow)rwBase;

      if (rw.HasErrors)
        rw.ClearErrors();

      rw.EndEdit();

      if (rw.RowState == DataRowState.Deleted)
        return;

      // Handlers may change, delete or detach the row, so its state is checked again afterwards.
      if (m_SyncRow != null)
        m_SyncRow(rw, new EventArgs());

      if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
        return;
      // Only added or modified rows go on to the defaults and checks below.
      if (rw.RowState == DataRowState.Unchanged)
        return;

      UserCredDataSet dsUserCred = (UserCredDataSet)lookupDataSet.GetDataSet(typeof(UserCredDataSet).Name);
      CodeDataSet dsCode = (CodeDataSet)lookupDataSet.GetDataSet(typeof(CodeDataSet).Name);

      // Restricts the name-type code lookups to the user's collection.
      object collID = UserCredDataSetRules.CollID(dsUserCred);

      // ExItemID
      if (Convert.IsDBNull(rw.ValExItemID) || Convert.ToInt32(rw.ValExItemID) < 0)
        rw.ValExItemID = m_idGen.NextId(dbSettings, rw.Table);

      // ExItemStatus
      if (Convert.IsDBNull(rw.ValExItemStatus))
        rw.ValExItemStatus = ExItemStatusType.None;

      // ExUpdKind
      if (Convert.IsDBNull(rw.ValExUpdKind))
        rw.ValExUpdKind = ExUpdKindType.None;

      // The update kind is checked against the common name ID; an invalid kind sets an error but
      // validation continues.
      if (!ExJobTableRules.IsUpdateKindValid(rw.ValExUpdKind, rw.ValCommonNameID))
        rw.SetColumnError(rw.Table.ColExUpdKind, ValueInvalidText());

      // Rows with update kind None skip all remaining checks and PostValidate.
      if (rw.ValExUpdKind.Equals((int)ExUpdKindType.None))
        return;

      EmptyField.ClearEmptyMarkWithColumn(rw, rw.Table.ColNameTypeCode, rw.Table.ColNameTypeID);
      EmptyField.ClearAllEmptyMarks(rw);

      if (!Field.HasValue(rw.ValTaxonID))
        rw.SetColumnError(rw.Table.ColTaxonID, DataTableRules.ValueMissingText());

      // The code value takes precedence over the ID. A match writes both the ID and the value from
      // the found code so the two agree, a failed match flags the code column as invalid, and
      // having neither flags it as missing.
      if (Field.HasValue(rw.ValNameTypeCode) || Field.HasValue(rw.ValNameTypeID))
      {
        CodeListTableRow rwCode = null;
        if (Field.HasValue(rw.ValNameTypeCode))
          rwCode = CodeListLookup.FindByCodeValue(dsCode, collID, rw.ValNameTypeCode, CodeListType.CommNameType);
        else
          rwCode = CodeListLookup.FindByCodeId(dsCode, collID, rw.ValNameTypeID, CodeListType.CommNameType);

        if (rwCode != null)
        {
          rw.ValNameTypeID = rwCode.ValCodeID;
          rw.ValNameTypeCode = rwCode.ValCodeValue;
        }
        else
          rw.SetColumnError(rw.Table.ColNameTypeCode, DataTableRules.ValueInvalidText());
      }
      else
        rw.SetColumnError(rw.Table.ColNameTypeCode, DataTableRules.ValueMissingText());

      // A "|" anywhere in the common name makes it invalid.
      if (Field.ToString(rw.ValCommonName).Contains("|"))
        rw.SetColumnError(rw.Table.ColCommonName, DataTableRules.ValueInvalidText());

      // A missing rank, or one below 1 such as 0 or -3, is set to 1.
      if (!Field.HasValue(rw.ValNameRank) || Convert.ToInt32(rw.ValNameRank) < 1)
        rw.ValNameRank = 1;

      PostValidate(rw);
    }
    /// <summary>
    /// Finds a common-name-type code by its value within the given collection, using the same
    /// lookup Validate uses when a code value is present.
    /// </summary>
    static public CodeListTableRow LookupNameTypeCode(object nameTypeCode, CodeDataSet dsCode, object collID)
    {
      return CodeListLookup.FindByCodeValue(dsCode, collID, nameTypeCode, CodeListType.CommNameType);
    }
  }
}

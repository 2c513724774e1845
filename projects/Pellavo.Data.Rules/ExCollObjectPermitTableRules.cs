/*
 * Validates and completes rows of the object permit table before they are saved. The table-level
 * Validate raises the table sync event once and then runs the row-level Validate on every row in
 * turn. For each added or modified row with a real update kind, the row-level Validate assigns an
 * item id if needed and fills in default status values. It then resolves the object from its
 * accession number or object id within the user's collection, and resolves the current item of
 * that object. Finally it reconciles the permit status with its text form and ends with
 * PostValidate, marking column errors instead of throwing.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Web.Services;
using System.Data.OleDb;

using Caltevan.Common;
using Caltevan.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;

using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
   /// <summary>
   ///  object permit table rules
   /// </summary>
   public class ExCollObjectPermitTableRules : DataTableRules
   {
      #region Construction, implementation

      //event handler syncTable
      private event TableRulesSyncTableEventHandler syncTableEvent = null;
      public override event TableRulesSyncTableEventHandler SyncTable { add { this.syncTableEvent += value; } remove { this.syncTableEvent -= value; } }

      //event handler syncRow
      private event TableRulesSyncRowEventHandler syncRowEvent = null;
      public override event TableRulesSyncRowEventHandler SyncRow { add { this.syncRowEvent += value; } remove { this.syncRowEvent -= value; } }

      #endregion


      #region ItemId

      //item id
      private IdGen    mItemIdGen = new IdGen();

      #endregion


      #region Public

      /// <summary>
      /// construction
      /// </summary>
      public ExCollObjectPermitTableRules()
      {
      }

      #endregion


      #region Virtual

      /// <summary>
      /// Format seek
      /// </summary>
      public override void FormatSeek(DataRow rwBase)
      {
      }

      /// <summary>
      /// Validation
      /// </summary>
      public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
      {
         ExCollObjectPermitTable table = (ExCollObjectPermitTable) dtBase;

         //sync pre
         if (this.syncTableEvent != null) { this.syncTableEvent(table, new System.EventArgs()); }

         // Rows are handled in index order, and each goes through the full row-level checks below,
         // including its own sync event.
         for (int i = 0; i < table.Count; i++)
            {
            Validate(dbSettings, table[i], lookupDataSet);
            }
      }

      /// <summary>
      /// Optimized validation
      /// </summary>
      public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
      {
         ExCollObjectPermitTableRow row = (ExCollObjectPermitTableRow) rwBase;

         //clear errors
         if (row.HasErrors)
            {
            // Old errors are cleared first so that a row skipped by the early returns below is not
            // left with stale errors.
            row.ClearErrors();
            }

         // EndEdit commits any pending edit so that RowState reflects the current values before it
         // is tested.
         row.EndEdit();

         if (row.RowState == DataRowState.Deleted)
            {
            return;
            }


         //sync pre
         if (this.syncRowEvent != null) { this.syncRowEvent(row, new System.EventArgs()); }

         // The state is checked again because a sync handler may have deleted or detached the row.
         if (row.RowState == DataRowState.Deleted ||
             row.RowState == DataRowState.Detached)
            {
            return;
            }

         // Unchanged rows have nothing to save, so they get no id, no lookups and no PostValidate.
         if (row.RowState == DataRowState.Unchanged)
            {
            return;
            }


         UserCredDataSet dsUserCred = (UserCredDataSet) lookupDataSet.GetDataSet("UserCred");


         //check item id
         if (Convert.IsDBNull(row.ValExItemID) ||
            Convert.ToInt32(row.ValExItemID) < 0)
            {
            // A null or negative item id is replaced; zero and positive ids are kept as they are.
            row.ValExItemID = this.mItemIdGen.NextId(dbSettings, row.Table);
            }


         //check item status
         if (Convert.IsDBNull(row.ValExItemStatus))
            {
            row.ValExItemStatus = ExItemStatusType.None;
            }

         //check update kind
         if (Convert.IsDBNull(row.ValExUpdKind))
            {
            row.ValExUpdKind = ExUpdKindType.None;
            }
         if (!ExJobTableRules.IsUpdateKindValid(row.ValExUpdKind, row.ValCollObjectPermitID))
            {
            // An invalid update kind only marks an error; validation continues.
            row.SetColumnError(row.Table.ColExUpdKind, DataTableRules.ValueInvalidText());
            }

         //check kind of update
         if (row.ValExUpdKind.Equals((int)ExUpdKindType.None))
            {
            return;
            }

         // Empty marks are cleared before the lookups below read and overwrite the row's fields.
         EmptyField.ClearAllEmptyMarks(row);



         //object id from ObjectNo
         if (Field.HasValue(row.ValAccNo) ||
             Field.HasValue(row.ValObjectID))
            {
            CollectionDataSet ds = new CollectionDataSet();
            CollObject02View viewObject = ds.CollObject02View;

            DataTableRules.OptimizeTableSearch(viewObject, 
                                                true,
                                                false,
                                                new DataColumn[] { viewObject.ColObjectID, viewObject.ColAccYear, viewObject.ColAccNo });

            CollObject02ViewRow rw = null;
            CollObject02ViewRow rwSeek = viewObject.NewRow();

            // The seek is limited to the collection given by the user credentials, so objects of
            // other collections are not found.
            rwSeek.ValCollID = UserCredDataSetRules.CollID(dsUserCred);

            if (Field.HasValue(row.ValAccNo))
               {
               rwSeek.ValAccNo = row.ValAccNo;

               if (Field.HasValue(row.ValAccYear))
                  {
                  rwSeek.ValAccYear = row.ValAccYear;
                  }
               }
            else
               {
               rwSeek.ValObjectID = row.ValObjectID;
               }
                 
            // When the year is blank and several objects share the number, only the first returned
            // row is used.
            DataSetRules.SeekDataDirect(dbSettings, viewObject, rwSeek, viewObject.ColAccYear.ColumnName + "," + viewObject.ColAccNo.ColumnName);
            if (viewObject.Count > 0)
               {
               rw = viewObject[0];
               }

            if (rw != null)
               {
               // The values found replace the entered ones, so the row ends up with a matching id,
               // year and number.
               row.ValObjectID = rw.ValObjectID;
               row.ValAccYear = rw.ValAccYear;
               row.ValAccNo = rw.ValAccNo;
               }
            else
               {
               row.SetColumnError(row.Table.ColAccYear, DataTableRules.ValueInvalidText());
               row.SetColumnError(row.Table.ColAccNo, DataTableRules.ValueInvalidText());
               }
            }

         // This also covers rows that gave neither an accession number nor an object id; after a
         // failed seek it sets the same errors again.
         if (!Field.HasValue(row.ValObjectID))
            {
            row.SetColumnError(row.Table.ColAccYear, DataTableRules.ValueInvalidText());
            row.SetColumnError(row.Table.ColAccNo, DataTableRules.ValueInvalidText());
            }

         //item id from item no
         if (Field.HasValue(row.ValObjectID))
            {
            // Only current items of the resolved object are searched; the item number wins over
            // the item id when both are given.
            if (Field.HasValue(row.ValItemNo) ||
                Field.HasValue(row.ValItemID))
               {
               CollectionDataSet ds = new CollectionDataSet();
               CollItemTable tab = ds.CollItemTable;

               CollItemTableRow rwSeek = tab.NewRow();
               rwSeek.ValObjectID = row.ValObjectID;

               rwSeek.ValIsCurrent = true;

               if (Field.HasValue(row.ValItemNo))
                  {
                  rwSeek.ValItemNo = row.ValItemNo;
                  }
               else
                  {
                  rwSeek.ValItemID = row.ValItemID;
                  }

               DataSetRules.SeekDataDirect(dbSettings, tab, rwSeek, null);
               if (tab.Count > 0)
                  {
                  rwSeek = tab[0];

                  row.ValItemID = rwSeek.ValItemID;
                  row.ValItemNo = rwSeek.ValItemNo;
                  }
               else
                  {
                  row.SetColumnError(row.Table.ColItemNo, DataTableRules.ValueInvalidText());
                  }
               }
            }

         if (Field.HasValue(row.ValPermitID))
            {
            // A permit id forces the status text to the name of enum value 1, overriding any text
            // entered; the block below then parses it back into the status.
            row.ValPermitStatusText = Enum.GetName(typeof(PermitStatusType), 1);
            }

         //permit status
         if (Field.HasValue(row.ValPermitStatusText) ||
             Field.HasValue(row.ValPermitStatus))
            {
            if (Field.HasValue(row.ValPermitStatusText))
               {
               try
                  {
                  // Spaces become underscores and case is ignored, so a text like "a b" is matched
                  // against a member named "A_B".
                  row.ValPermitStatus = Enum.Parse(typeof(PermitStatusType), Field.ToString(row.ValPermitStatusText).Replace(' ', '_') , true);
                  }
               catch
                  {
                  // An unparsable text leaves the status null, which the next check reports on the
                  // text column.
                  row.ValPermitStatus = Convert.DBNull;
                  }

               if (!Field.HasValue(row.ValPermitStatus))
                  {
                  row.SetColumnError(row.Table.ColPermitStatusText, DataTableRules.ValueInvalidText());
                  }
               }
            else
               {
               try
                  {
                  // The text is derived from the numeric status; only a failure to convert the
                  // value to an integer reaches the catch.
                  row.ValPermitStatusText = ((PermitStatusType) Convert.ToInt32(row.ValPermitStatus)).ToString();
                  }
               catch
                  {
                  row.SetColumnError(row.Table.ColPermitStatusText, DataTableRules.ValueInvalidText());
                  }
               }
            }

         // A status equal to 1 is not allowed without a permit id and is reported on the status
         // text column.
         if (!Field.HasValue(row.ValPermitID) &&
             row.ValPermitStatus.Equals(1))
            {
            row.SetColumnError(row.Table.ColPermitStatusText, DataTableRules.ValueInvalidText());
            }

         PostValidate(row);

      }


      #endregion


      #region Overrides

      #endregion
      }
}

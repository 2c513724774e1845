/*
 * Validates and completes rows of the object public table before they are saved. The table-level
 * Validate raises the table sync event once and then runs the row-level Validate on each row. For
 * each added or modified row whose update kind is not None, the row-level Validate assigns an item
 * id if needed and defaults the item status and update kind. It then resolves the object through
 * the user's collection by accession number or object id, resolves the current item of that
 * object, and ends with PostValidate. Problems are recorded as column errors on the row rather
 * than thrown.
 */
using System;
using System.Data;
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
   /// object public table rules
   /// </summary>
   public class ExCollObjectPublTableRules : DataTableRules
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
      public ExCollObjectPublTableRules()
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
         ExCollObjectPublTable table = (ExCollObjectPublTable) dtBase;

         //sync pre
         if (this.syncTableEvent != null) { this.syncTableEvent(table, new System.EventArgs()); }

         // Every row goes through the row-level checks, each with its own row sync event.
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
         ExCollObjectPublTableRow row = (ExCollObjectPublTableRow) rwBase;

         //clear errors
         if (row.HasErrors)
            {
            // Errors are cleared up front so rows that leave early carry no errors from an earlier
            // run.
            row.ClearErrors();
            }

         // Pending edits are committed first so that RowState is current when the checks below
         // read it.
         row.EndEdit();

         if (row.RowState == DataRowState.Deleted)
            {
            return;
            }


         //sync pre
         if (this.syncRowEvent != null) { this.syncRowEvent(row, new System.EventArgs()); }

         // A sync handler may have removed the row, so its state is checked again after the event.
         if (row.RowState == DataRowState.Deleted ||
             row.RowState == DataRowState.Detached)
            {
            return;
            }

         // Unmodified rows are left as they are, without ids, lookups or PostValidate.
         if (row.RowState == DataRowState.Unchanged)
            {
            return;
            }


         UserCredDataSet dsUserCred = (UserCredDataSet) lookupDataSet.GetDataSet("UserCred");
         CodeDataSet dsCode = (CodeDataSet) lookupDataSet.GetDataSet("Code");


         //check item id
         if (Convert.IsDBNull(row.ValExItemID) ||
            Convert.ToInt32(row.ValExItemID) < 0)
            {
            // Only null or negative ids are replaced; an existing id of zero or more stays.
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
         if (!ExJobTableRules.IsUpdateKindValid(row.ValExUpdKind, row.ValCollObjectPublID))
            {
            // The error is recorded, but the remaining defaults and lookups still run.
            row.SetColumnError(row.Table.ColExUpdKind, DataTableRules.ValueInvalidText());
            }

         //check kind of update
         if (row.ValExUpdKind.Equals((int)ExUpdKindType.None))
            {
            // Rows with update kind None return here and never reach the lookups or PostValidate.
            return;
            }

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
                                                new DataColumn[] { viewObject.ColObjectID,
                                                viewObject.ColAccYear, 
                                                viewObject.ColAccNo });

            CollObject02ViewRow rw = null;
            CollObject02ViewRow rwSeek = viewObject.NewRow();

            // The user's collection id limits the seek to objects of that collection.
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
                 
            // Only the first returned row is used, which matters when the year is blank and the
            // number is shared.
            DataSetRules.SeekDataDirect(dbSettings, viewObject, rwSeek, viewObject.ColAccYear.ColumnName + "," + viewObject.ColAccNo.ColumnName);
            if (viewObject.Count > 0)
               {
               rw = viewObject[0];
               }

            if (rw != null)
               {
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

         // When neither an accession number nor an object id was given, this check marks the
         // error; after a failed seek it sets the same errors again.
         if (!Field.HasValue(row.ValObjectID))
            {
            row.SetColumnError(row.Table.ColAccYear, DataTableRules.ValueInvalidText());
            row.SetColumnError(row.Table.ColAccNo, DataTableRules.ValueInvalidText());
            }

         //item id from item no
         if (Field.HasValue(row.ValObjectID))
            {
            // The item seek runs only once an object is known, and it matches only current items;
            // the item number wins over the item id.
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
                  rwSeek = (CollItemTableRow) tab[0];


                  // Both the id and the number are copied from the match, so they agree even when
                  // only one was entered.
                  row.ValItemID = rwSeek.ValItemID;
                  row.ValItemNo = rwSeek.ValItemNo;
                  }
               else
                  {
                  row.SetColumnError(row.Table.ColItemNo, DataTableRules.ValueInvalidText());
                  }
               }
            }

         // PostValidate runs only for changed rows with a real update kind, after every lookup has
         // had its chance to set errors.
         PostValidate(row);
      }


      #endregion


      #region Overrides

      #endregion
      }
}

using System;
using System.Web;
using System.Web.SessionState;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Validation rules for imported publication rows: assigns ids, resolves journal and
	/// publication type, checks year, ISBN and document, then checks which fields suit the
	/// publication kind.
	/// </summary>
	public class ExPublicationTableRules : DataTableRules
	{
		#region Globals
		IdGen m_idgenExPublID = new IdGen();
		#endregion

		#region Events

		[method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public override event TableRulesSyncTableEventHandler SyncTable;
		[method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public override event TableRulesSyncRowEventHandler SyncRow;

		#endregion
		#region Methods

		public ExPublicationTableRules()
		{
		}

		public override void FormatSeek(DataRow rwBase)
		{
		}
		
		#region Validation

		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
		{			
			ExPublicationTable table = (ExPublicationTable)dtBase;

			if (SyncTable!=null) SyncTable(dtBase, new EventArgs());

			for(int i=0; i<table.Count; i++)
				Validate(dbSettings, table[i], lookupDataSet);
		}

		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			ExPublicationTableRow row = (ExPublicationTableRow)rwBase;

			if (row.HasErrors)
				row.ClearErrors();

			row.EndEdit();

			// A deleted row is skipped before SyncRow; SyncRow may delete or detach the row, so
			// the state is checked again afterwards.
			if (row.RowState == DataRowState.Deleted) return;
			if (SyncRow!=null) SyncRow(row, new EventArgs());
			
			if (row.RowState == DataRowState.Deleted ||
				row.RowState == DataRowState.Detached) return;

			if (row.RowState == DataRowState.Unchanged) return;

			// Extract data sets
			UserCredDataSet dsUserCred = (UserCredDataSet)lookupDataSet.GetDataSet(typeof(UserCredDataSet).Name);
			CodeDataSet dsCode = (CodeDataSet)lookupDataSet.GetDataSet(typeof(CodeDataSet).Name);					

			// Extract refs
			object oOwnerCollID = UserCredDataSetRules.CollID(dsUserCred);

			// Generate ExItemID
			if (Convert.IsDBNull(row.ValExItemID) || Convert.ToInt32(row.ValExItemID) < 0)
				row.ValExItemID = m_idgenExPublID.NextId(dbSettings, row.Table);
			// Check ExItemStatus for validity
			if (Convert.IsDBNull(row.ValExItemStatus))
				row.ValExItemStatus = ExItemStatusType.None;

			// Check ExUpdKind for validity
			if (Convert.IsDBNull(row.ValExUpdKind))
				row.ValExUpdKind = ExUpdKindType.None;
			if (!ExJobTableRules.IsUpdateKindValid(row.ValExUpdKind, row.ValPublID))
				row.SetColumnError(row.Table.ColExUpdKind, DataTableRules.ValueInvalidText());

			// Skipped rows get no lookups or consistency checks.
			if (row.ValExUpdKind.Equals((int)ExUpdKindType.Skip)) return;

			// Journal - If user enters abbreviation, system will check code table for abbreviation. 
			// If data is entered on client side, on server side unique ID only should be sent.
			EmptyField.ClearFieldAndError(row, row.Table.ColJournalAbbr, row.Table.ColJournalID); 
			EmptyField.ClearFieldAndError(row, row.Table.ColPublTypeCode, row.Table.ColPublTypeID);
			EmptyField.ClearFieldAndError(row, row.Table.ColDocFilename, row.Table.ColDocContent, row.Table.ColDocType); // Undo manually-edited doc fields

			// Handle empty strings for string fields
			EmptyField.ClearFieldAndError(row);

			if (Field.HasValue(row.ValJournalAbbr) || Field.HasValue(row.ValJournalID))
			{
				JournalTable tblJournal = dsCode.JournalTable;
				JournalTableRow rowJournal = null;
				if (Field.HasValue(row.ValJournalAbbr))
					rowJournal = DataTableRules.FindRowByField(tblJournal, tblJournal.ColJournalAbbr, Field.ToString(row.ValJournalAbbr)) as JournalTableRow;
				else
					rowJournal = tblJournal.FindByJournalID(Convert.ToInt32(row.ValJournalID));

				if (rowJournal!=null)
				{
					row.ValJournalID = rowJournal.ValJournalID;
					row.ValJournalAbbr = rowJournal.ValJournalAbbr;
				}
				else
				{
					// An unresolved journal clears the id, so CheckConsistency then treats the row
					// as a book or general publication.
					row.ValJournalID = DBNull.Value;  // Outside journal data set
					row.SetColumnError(row.Table.ColJournalAbbr, DataTableRules.ValueInvalidText());
				}
			}

			// Code: PublType - If user enters code value, system will check if record exists in code table. 
			// If data is entered on client side, on server side only unique ID should be sent.			
			if (Field.HasValue(row.ValPublTypeCode) || Field.HasValue(row.ValPublTypeID))
			{
				// Publication types are looked up per owner collection, so the same code can
				// resolve differently for another collection.
				CodeListTableRow rowCode = null;
				if (Field.HasValue(row.ValPublTypeCode))
					rowCode = CodeListTableRules.FindRowByCodeAndOwner(dsCode, oOwnerCollID, row.ValPublTypeCode, CodeListType.PublType);
				else
					rowCode = CodeListTableRules.FindRowByIDAndOwner(dsCode, oOwnerCollID, row.ValPublTypeID, CodeListType.PublType);

				if( rowCode != null)
				{
					row.ValPublTypeID = rowCode.ValCodeID;
					row.ValPublTypeCode = rowCode.ValCodeValue;
				}
				else
				{
					row.SetColumnError(row.Table.ColPublTypeCode, DataTableRules.ValueInvalidText());
				}
			}

			// Check numbers
			if (Field.HasValue(row.ValPublYear) && !Misc.IsInt(row.ValPublYear.ToString()))
				row.SetColumnError(row.Table.ColPublYear, DataTableRules.ValueInvalidText());
			// Defaulting Unpubl to false here is needed because CheckConsistency converts it with
			// Convert.ToBoolean.
			if (Convert.IsDBNull(row.ValUnpubl))
				row.ValUnpubl = false;

			// ISBN
			if (Field.HasValue(row.ValISBN) && !IsbnIssn.IsValidISBN(Field.ToString(row.ValISBN)))
				row.SetColumnError(row.Table.ColISBN, DataTableRules.ValueInvalidText());

			// Document
			if (Field.HasValue(row.ValDocFilename) && !Field.HasValue(row.ValDocContent))
				row.SetColumnError(row.Table.ColDocFilename, DataTableRules.ValueInvalidText());

			// Consistency check 
			CheckConsistency(row);
			
			PostValidate(row);
		}


		/// <summary>
		/// Marks fields not allowed for the publication kind. With Unpubl set, all three flags are
		/// true, so every journal and book field gets an error and a title is still required.
		/// </summary>
		public static void CheckConsistency(ExPublicationTableRow rw)
		{
			bool blnIsJournalPublication = false;
			bool blnIsBookPublication = false;
			bool blnIsPublication = false;

			// If not unpublished, do one of these:
			// - Database says it's a journal publication, then only this can be present:
			//   JournalID with its subfields plus general fields
			// - Database says it's a book publication, then only this can be present:
			//   subfields of BookTitle plus general fields
			// - None, then only this can be present: general fields
			// If unpublished, no data allowed
			if (!Convert.ToBoolean(rw.ValUnpubl))
			{
				// The journal id wins over the book title: a row with both counts as a journal
				// paper, and its book title is then marked invalid.
				if (Field.HasValue(rw.ValJournalID)) {blnIsJournalPublication = true;}
				else if (Field.HasValue(rw.ValBookTitle)) {blnIsBookPublication = true;}
				else {blnIsPublication = true;}
			}
			else
			{
				blnIsJournalPublication = true;
				blnIsBookPublication = true;
				blnIsPublication = true;
			}
						
			// Journal paper: check prohibited fields (book and generic fields)
			if (blnIsJournalPublication)
			{
				if (Field.HasValue(rw.ValBookTitle)) rw.SetColumnError(rw.Table.ColBookTitle, DataTableRules.ValueInvalidText());
				if (Field.HasValue(rw.ValPublisher)) rw.SetColumnError(rw.Table.ColPublisher, DataTableRules.ValueInvalidText());
				if (Field.HasValue(rw.ValPublPlace)) rw.SetColumnError(rw.Table.ColPublPlace, DataTableRules.ValueInvalidText());
				if (Field.HasValue(rw.ValISBN)) rw.SetColumnError(rw.Table.ColISBN, DataTableRules.ValueInvalidText());
			}

			// Book paper: check prohibited fields (journal fields)
			if (blnIsBookPublication)
			{
				if (Field.HasValue(rw.ValJournalID)) rw.SetColumnError(rw.Table.ColJournalID, DataTableRules.ValueInvalidText());
				if (Field.HasValue(rw.ValVolume)) rw.SetColumnError(rw.Table.ColVolume, DataTableRules.ValueInvalidText());
				if (Field.HasValue(rw.ValPages)) rw.SetColumnError(rw.Table.ColPages, DataTableRules.ValueInvalidText());
			}

			// If generic publication - except book papers which must have a title - then title must be present
			if (blnIsPublication && !Field.HasValue(rw.ValTitle))
				rw.SetColumnError(rw.Table.ColTitle, DataTableRules.ValueInvalidText());

		}

		#endregion
		#endregion
	}
}

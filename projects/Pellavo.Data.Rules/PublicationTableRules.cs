/*
 * Validates publication rows before they are saved. The table-level Validate raises SyncTable once
 * and then validates each row. The row-level Validate clears old errors, commits edits, raises
 * SyncRow, assigns or restores the persistent id, defaults the unpublished flag, checks the ISBN,
 * loads missing document content, checks field consistency and rebuilds the full title. Rule
 * failures are recorded on the row with SetColumnError. CreateFullTitle, CheckConsistency and
 * GetDocument are static, so they can be called without an instance.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
	public class PublicationTableRules : Caltevan.Data.Rules.DataTableRules
	{
		private IdGen							_IdGen				=new IdGen();

		public PublicationTableRules()
		{
		}
		public override void FormatSeek(DataRow rwBase)
		{
			
		}
		public override event TableRulesSyncTableEventHandler SyncTable;
		public override event TableRulesSyncRowEventHandler SyncRow;

		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
		{
			PublicationTable dt=(PublicationTable) dtBase;

			if (SyncTable!=null)
				SyncTable(dtBase, new EventArgs());

			for (int i=0; i < dt.Count; ++i)
				Validate(dbSettings, dt[i], lookupDataSet);
		}

		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			PublicationTableRow rw=(PublicationTableRow) rwBase;

			// Errors from a previous pass are cleared so only this pass's errors remain, and
			// EndEdit commits any pending edit so RowState reflects it.
			if (rw.HasErrors)
				rw.ClearErrors();
			rw.EndEdit();

			if (rw.RowState==DataRowState.Deleted)
				return;

			if (SyncRow!=null)
				SyncRow(rw, new EventArgs());

			// RowState is checked again because a SyncRow handler may have deleted, detached or
			// accepted the row, and unchanged rows need no further checks.
			if (rw.RowState==DataRowState.Deleted	|| 
				rw.RowState==DataRowState.Detached	||
				rw.RowState==DataRowState.Unchanged)
				return;

			// lookup data
			CodeDataSet							dsCode=(CodeDataSet) lookupDataSet.GetDataSet(typeof(CodeDataSet).Name);
			
			// get persistent id's
			if (!rw.HasVersion(DataRowVersion.Original)	||
				Field.HasValue(rw[rw.Table.ColPublID, DataRowVersion.Original]) == false)
			{
				// A new row, or one whose original id was empty, gets a fresh id from the
				// generator.
				rw.ValPublID=_IdGen.NextId(dbSettings, rw.Table);
			}
			else if (Field.HasChanged(rw, rw.Table.ColPublID) && rw.HasVersion(DataRowVersion.Original))
			{
				// Otherwise an edited id is put back to its original value, so a stored row keeps
				// its id.
				rw.ValPublID=rw[rw.Table.ColPublID, DataRowVersion.Original];
			}

			// The flag defaults to false so the Convert.ToBoolean calls in CheckConsistency and
			// CreateFullTitle get a real boolean rather than DBNull.
			if (Convert.IsDBNull(rw.ValUnpubl))
				rw.ValUnpubl=false;

			if (Field.HasValue(rw.ValISBN) && !IsbnIssn.IsValidISBN(Field.ToString(rw.ValISBN)) )
				rw.SetColumnError(rw.Table.ColISBN, ValueInvalidText());

			// Content is read from the database only when a filename is set but the content column
			// is empty.
			if (Field.HasValue(rw.ValDocContent) == false && Field.HasValue(rw.ValDocFilename) == true)
				GetDocument(dbSettings, rw);

			// Consistency errors must be set before the title is built, because CreateFullTitle
			// returns an empty title for a row with errors.
			CheckConsistency(rw);

			// full title
			rw.ValTitleFull=CreateFullTitle(dbSettings, rw, dsCode);


			PostValidate(rw);
		}

		public static string CreateFullTitle(DbSettings dbSettings, PublicationTableRow rw, CodeDataSet dsCode)
		{
			string								sTitle=string.Empty;

			if (rw.HasErrors)
				return sTitle;

			if (Field.HasValue(rw.ValTitle))
				sTitle=Field.ToString(rw.ValTitle) + ".";

			if (Field.HasValue(rw.ValJournalID))
			{
				// journal
				JournalTable					dtJournal=dsCode.JournalTable;
				JournalTableRow					rwJournal=dtJournal.NewRow();

				// When LookupData returns false, the title holds only the publication title.
				if (!LookupData(dbSettings, dtJournal, rw.ValJournalID, rwJournal))
					return sTitle;

				sTitle+=" " + Field.ToString(rwJournal.ValJournalAbbr);
				if (Field.HasValue(rw.ValVolume))
					sTitle+=" " + Field.ToString(rw.ValVolume);
				if (Field.HasValue(rw.ValPages))
					sTitle+=", p " + Field.ToString(rw.ValPages);
				// For example, title "Study", journal abbreviation "J Ex", volume 4 and pages
				// "1-9" give "Study. J Ex 4, p 1-9.".
				if (!sTitle.EndsWith("."))
					sTitle+=".";
			}
			else if (Field.HasValue(rw.ValBookTitle) || Field.HasValue(rw.ValPublisher))
			{
				if (Field.HasValue(rw.ValBookTitle))
					sTitle+=" " + Field.ToString(rw.ValBookTitle) + ".";
				if (Field.HasValue(rw.ValPublisher))
				{
					sTitle+=" " + Field.ToString(rw.ValPublisher);
					if (Field.HasValue(rw.ValPublPlace))
						sTitle+=", ";
					else
						sTitle+=".";
				}
				if (Field.HasValue(rw.ValPublPlace))
					sTitle+=" " + Field.ToString(rw.ValPublPlace) + ".";
				if (Field.HasValue(rw.ValISBN))
					sTitle+=" ISBN " + Field.ToString(rw.ValISBN) + ".";
			}
			else if (Convert.ToBoolean(rw.ValUnpubl) == true)
			{
				sTitle+=" (unpublished)";
			}

			// A title that already ended with "." yields "..", which is collapsed to one period;
			// Trim removes the leading space when there was no title.
			return sTitle.Replace("..", ".").Trim();
		}

		public static void CheckConsistency(PublicationTableRow rw)
		{
			bool								periodical=false;
			bool								book=false;
			bool								unpubl=false;


			// Without the unpublished flag, one kind is chosen: journal first, then book,
			// otherwise unpublished. With the flag, all three checks run, so any journal or book
			// field is an error and a title is required.
			if (Convert.ToBoolean(rw.ValUnpubl) == false)
			{
				if (Field.HasValue(rw.ValJournalID))
					periodical=true;
				else if (Field.HasValue(rw.ValBookTitle))
					book=true;
				else
					unpubl=true;
			}
			else
			{
				periodical=true;
				book=true;
				unpubl=true;
			}

			if (periodical)
			{
				if (Field.HasValue(rw.ValBookTitle))
					rw.SetColumnError(rw.Table.ColBookTitle, ValueInvalidText());
				if (Field.HasValue(rw.ValPublisher))
					rw.SetColumnError(rw.Table.ColPublisher, ValueInvalidText());
				if (Field.HasValue(rw.ValPublPlace))
					rw.SetColumnError(rw.Table.ColPublPlace, ValueInvalidText());
				if (Field.HasValue(rw.ValISBN))
					rw.SetColumnError(rw.Table.ColISBN, ValueInvalidText());				
			}
			if (book)
			{
				if (Field.HasValue(rw.ValJournalID))
					rw.SetColumnError(rw.Table.ColJournalID, ValueInvalidText());
				if (Field.HasValue(rw.ValVolume))
					rw.SetColumnError(rw.Table.ColVolume, ValueInvalidText());
				if (Field.HasValue(rw.ValPages))
					rw.SetColumnError(rw.Table.ColPages, ValueInvalidText());
			}

			if (unpubl)
			{
				if (Field.HasValue(rw.ValTitle) == false)
					rw.SetColumnError(rw.Table.ColTitle, ValueInvalidText());
			}
		}

		public static void GetDocument(DbSettings dbSettings, PublicationTableRow rw)
		{
			// Only the document content column is read for this row, and the access object is
			// disposed after the read.
			using (DataSetAccess				access=new DataSetAccess(dbSettings))
				rw=(PublicationTableRow) access.GetFieldData(rw, new DataColumn[] { rw.Table.ColDocContent } );
		}
	}
}

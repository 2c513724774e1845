/*
 * Validates e-mail template rows before they are saved and builds each row's display name. The
 * table-level Validate raises SyncTable once and then validates every row in index order. The
 * row-level Validate clears old errors, commits pending edits and lets SyncRow handlers adjust the
 * row. It then skips deleted, detached and unchanged rows. For added or modified rows it fills
 * defaults, checks the code against the database and checks the recipient fields. Problems are
 * recorded as column or row errors on the row, not thrown.
 */
using System;
using System.Data;
using Pellavo.Data.Access;
using Pellavo.Data.Common;
using Caltevan.Data.Rules;

namespace Pellavo.Data.Rules
{
	public class EMailTemplateTableRules: DataTableRules
	{
		#region Members
		/// <summary>
		/// Each rules instance has its own generator, used only for rows whose ValTemplateID is
		/// DBNull.
		/// </summary>
		private IdGen fdGen_TemplateID = new IdGen();
		#endregion

		#region Construction and Disposal
		public EMailTemplateTableRules()
			: base()
		{
		}

		#endregion

		#region Private Static Fields
		/// <summary>
		/// A static separator shared by all instances, placed between the code and the subject in
		/// CreateFullName.
		/// </summary>
		private static string spTitleSep = gl.btf(611160374);
		#endregion
    
		#region Delegates and Events
		public override event TableRulesSyncTableEventHandler SyncTable;
		public override event TableRulesSyncRowEventHandler SyncRow;
		#endregion

		public override void FormatSeek( DataRow rwBase )
		{
		}

		public override void Validate(Caltevan.Data.Access.DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
		{
			EMailTemplateTable tbl = (EMailTemplateTable)dtBase;
			if( SyncTable != null )
			{
				SyncTable( dtBase, new EventArgs() );
			}
			int i;
			for (i = 0; i < tbl.Count; i++)
			{
				Validate( dbSettings, tbl[i], lookupDataSet );
			}
		}


		public override void Validate(Caltevan.Data.Access.DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			EMailTemplateTableRow rw = (EMailTemplateTableRow)rwBase;

			// Clearing first means the errors left on the row are only those found in this pass.
			if( rw.HasErrors ) rw.ClearErrors();

			// EndEdit commits any proposed values, so RowState and the checks below see the edited
			// data.
			rw.EndEdit();

			if( rw.RowState == DataRowState.Deleted ) return;

			if( SyncRow != null ) SyncRow( rw, new EventArgs() );

			// SyncRow handlers may delete the row, so the state is checked again after they run.
			if( rw.RowState == DataRowState.Deleted ) return;

			if (rw.RowState == DataRowState.Detached || rw.RowState == DataRowState.Unchanged)
				return;
      
			UserCredDataSet dsUserCred = (UserCredDataSet)lookupDataSet.GetDataSet( gl.btf(611162452) );

			// Only missing ids are generated, so an existing id is never replaced.
			if ( Convert.IsDBNull( rw.ValTemplateID ) )
				rw.ValTemplateID = fdGen_TemplateID.NextId( dbSettings, rw.Table );

			// Initalise Mandatory fields
			rw.ValUserName = UserCredDataSetRules.UserInit( dsUserCred );
			// The code is normalised before the uniqueness check, so the database compares the
			// same value that will be stored.
			rw.ValTemplateCode = Field.ToString( rw.ValTemplateCode ).Replace( gl.btf(611157328), string.Empty );

			// Check uniqueness
			CheckUniqueness( dbSettings, rw );

			// The type default is applied after the uniqueness check, which reads only the code,
			// the user name and the id.
			if(! Field.HasValue( rw.ValTemplateType ) )
				rw.ValTemplateType = ((int)EMailTemplateType.Task_mail);

            // At least one of the three recipient fields must be set; the error goes on ColSendTo
            // even if only CC or BCC was intended.
            if (!Field.HasValue(rw.ValSendTo) && !Field.HasValue(rw.ValSendToCC) && !Field.HasValue(rw.ValSendToBCC))
                rw.SetColumnError(rw.Table.ColSendTo, ValueMissingText());

			// Each field is checked separately. A second SetColumnError on ColSendTo replaces the
			// missing-value message set above.
			if(!EMailAddress.IsValid(rw.ValSendTo)) rw.SetColumnError( rw.Table.ColSendTo, ValueInvalidText() );
			if(!EMailAddress.IsValid(rw.ValSendToCC)) rw.SetColumnError( rw.Table.ColSendToCC, ValueInvalidText() );
			if(!EMailAddress.IsValid(rw.ValSendToBCC)) rw.SetColumnError( rw.Table.ColSendToBCC, ValueInvalidText() );
			
			// CreateFullName returns an empty string when the row has errors, so any error above
			// leaves the full name empty.
			rw.ValTemplateFullName = CreateFullName(rw);

			PostValidate( rw );
		}
		/// <summary>
		/// Returns an empty string unless the row is error-free and has both a code and a subject.
		/// Otherwise it joins the type's enum name, a fixed separator, the code, spTitleSep and the
		/// subject. When ValTemplateType is not a defined member, Enum.GetName gives null, which
		/// concatenates as empty.
		/// </summary>
		public static string CreateFullName( EMailTemplateTableRow rw )
		{
			string result = string.Empty;
			if( rw.HasErrors ) return result;
			if( ! Field.HasValue(rw.ValTemplateCode) ) return result;
			if( ! Field.HasValue(rw.ValMailSubject) ) return result;
			result = Enum.GetName( typeof( EMailTemplateType ), Convert.ToInt32(rw.ValTemplateType) ) + gl.btf(611163678) +
				Field.ToString(rw.ValTemplateCode) + spTitleSep + Field.ToString(rw.ValMailSubject);
			return result;
		}

		// Check that the TemplateCode in the row
		// is unique across the table
		private static void CheckUniqueness( Caltevan.Data.Access.DbSettings dbSettings, EMailTemplateTableRow rw )
		{
			// if we haven't got what we need, let's leave this
			if( ! Field.HasValue(rw.ValTemplateCode) || ! Field.HasValue(rw.ValUserName) ) return;
			// A CodeAccess is created and disposed on each call, so every validated row does its
			// own lookup.
			using( CodeAccess ds = new CodeAccess(dbSettings) )
			{
				if( ds.IsTemplateCodeInUse( rw.ValTemplateCode, rw.ValUserName, rw.ValTemplateID ) )
				{
					// Set an error on the row
					string msg = Pellavo.Data.Rules.Resources.UNIQUEVALUEEXISTS;
					rw.SetColumnError( rw.Table.ColTemplateCode, msg );
					// The message is set on both the column and the row, so it shows at both
					// levels.
					rw.RowError = msg;
				}
			}
		}
	}
}

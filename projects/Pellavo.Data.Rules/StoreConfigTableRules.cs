/*
 * Validates StoreConfig rows and fills in their generated values. Table validation raises
 * SyncTable once and then validates each row in order. Row validation commits pending edits, lets
 * SyncRow adjust the row, and skips deleted, detached and unchanged rows. For the remaining rows
 * it assigns a StoreID, CollID and UUID and checks the store code for uniqueness in the database.
 * It also checks the web service password, e-mail address and VAT percent, and the errors land on
 * the row as column errors.
 */
using System;
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Pellavo.Data.Access;

namespace Pellavo.Data.Rules
{
	public class StoreConfigTableRules : DataTableRules
	{
		#region SyncEvents

		public override event TableRulesSyncTableEventHandler SyncTable;

		public override event TableRulesSyncRowEventHandler SyncRow;

		#endregion

		#region Formats

		public override void FormatSeek(DataRow rwBase)
		{
		}

		#endregion

		#region Validates

		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
		{
			StoreConfigTable dt = (StoreConfigTable)dtBase;

			if (this.SyncTable != null)
				this.SyncTable(dtBase, new EventArgs());

			// Rows are reached by index, so SyncRow or row validation must not remove rows from
			// the table while this loop runs.
			for (int i = 0; i < dt.Count; i++)
				Validate(dbSettings, (DataRow)dt[i], lookupDataSet);
		}

		/// <summary>
		/// Per-instance ID generator that supplies new StoreID values for rows that lack a valid
		/// one.
		/// </summary>
		IdGen m_IdGen = new IdGen();

		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			StoreConfigTableRow rw = (StoreConfigTableRow)rwBase;

			if (rw.HasErrors)
				rw.ClearErrors();

			// EndEdit commits any pending edit so that RowState reflects it before the state
			// checks below.
			rw.EndEdit();

			if (rw.RowState == DataRowState.Deleted)
				return;

			// synk row on form
			if (this.SyncRow != null)
				this.SyncRow(rw, new EventArgs());

			// if syncrow has deleted the row...
			if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
				return;

			// Unchanged rows stop here, so IDs, the database uniqueness query and the field checks
			// run only for added or modified rows.
			if(rw.RowState == DataRowState.Unchanged)
				return;

			UserCredDataSet dsUser = (UserCredDataSet)lookupDataSet.GetDataSet("UserCredDS");

			// A DBNull or negative StoreID is replaced by a freshly generated ID. Zero and
			// positive IDs are kept.
			if (Convert.IsDBNull(rw.ValStoreID) || Convert.ToInt32(rw.ValStoreID) < 0)
				rw.ValStoreID = m_IdGen.NextId(dbSettings, rw.Table);

			// CollID is always overwritten with the current user's value. This happens before
			// checkStoreCode so that the uniqueness check uses that collector.
			rw.ValCollID = UserCredDataSetRules.CollID(dsUser);
			checkStoreCode(dbSettings, rw);

			if (!Field.HasValue(rw.ValStoreUuid))
				rw.ValStoreUuid = Guid.NewGuid().ToString();

			// A web service URL requires a password that passes Password.IsValid. A password
			// without a URL is rejected as an invalid value.
			if (Field.HasValue(rw.ValWSUrl))
			{
				if (!Password.IsValid(Field.ToString(rw.ValWSPassword)))
				{
					rw.SetColumnError(rw.Table.ColWSPassword, Resources.AUTINVPWD);
				}
			}
			else if (Field.HasValue(rw.ValWSPassword))
			{
				rw.SetColumnError(rw.Table.ColWSPassword, ValueInvalidText());
			}

			if (Convert.IsDBNull(rw.ValCustPredef))
				rw.ValCustPredef = false;

			if (!EMailAddress.IsValid(rw.ValOrderEMail))
			{
				rw.SetColumnError(rw.Table.ColOrderEMail, ValueInvalidText());
			}

			object dec = null;
			// On success the formatted value replaces the stored one. On failure the original
			// value stays and only a column error is set.
			if (!Misc.FormatDecimal(rw.ValPercentVAT, 3, 1, out dec))
			{
				rw.SetColumnError(rw.Table.ColPercentVAT, ValueInvalidText());
			}
			else
			{
				rw.ValPercentVAT = dec;
			}

			PostValidate(rw);
		}

		/// <summary>
		/// Runs the database query only when both the store code and CollID have values. A
		/// duplicate marks both the StoreCode column and the whole row with the same message. The
		/// access object is disposed even if the query throws.
		/// </summary>
		private static void checkStoreCode(DbSettings dbsettings, StoreConfigTableRow row)
		{
			StoreConfigTable tbl = (StoreConfigTable) row.Table;
			if (Field.HasValue(row.ValStoreCode) && Field.HasValue(row.ValCollID))
			{
				StoreAccess access = new StoreAccess(dbsettings);
				try
				{
					if (access.IsStoreCodeInUse(row.ValStoreCode, row.ValStoreID, row.ValCollID))
					{
						string strValErr = Resources.UNIQUEVALUEEXISTS;
						row.SetColumnError(tbl.ColStoreCode, strValErr);
						row.RowError = strValErr;
					}
				}
				finally
				{
					access.Dispose();
				}
			}
		}

		#endregion

		#region Misc
		
		/// <summary>
		/// Returns null for a missing ID. The unboxing cast needs a boxed int, so an ID of another
		/// numeric type throws InvalidCastException.
		/// </summary>
		static public StoreConfigTableRow GetStoreConfigData
			(object storeID,
			StoreConfigTable tblStoreConfig)
		{
			if (!Field.HasValue(storeID))
				return null;

			return tblStoreConfig.FindByStoreID((int)storeID);
		}

		#endregion
	}
}

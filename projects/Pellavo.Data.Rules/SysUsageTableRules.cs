using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
	/// <summary>
	/// 
	/// </summary>
	public class SysUsageTableRules: DataTableRules
	{
		/// <summary>
		/// 
		/// </summary>
		public override event TableRulesSyncTableEventHandler SyncTable;
		/// <summary>
		/// 
		/// </summary>
		public override event TableRulesSyncRowEventHandler SyncRow;

		#region construction

		/// <summary>
		/// Initializes a new instance of the SysUsageTableRules class
		/// </summary>
		public SysUsageTableRules()
		{
		}

		#endregion

		#region data

		private IdGen idgen = new IdGen();

		#endregion

		#region prepare

		/// <summary>
		/// 
		/// </summary>
		/// <param name="rwBase"></param>
		public override void FormatSeek(DataRow rwBase)
		{
		}

		#endregion

		#region validate

		/// <summary>
		/// 
		/// </summary>
		/// <param name="dbSettings"></param>
		/// <param name="dtBase"></param>
		/// <param name="lookupDataSet"></param>
		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
		{
			// The cast throws InvalidCastException when the table is not a SysUsageTable.
			SysUsageTable dtSysUsage = (SysUsageTable)dtBase;

			// call on table sync
			if (SyncTable != null)
			{
				// Table sync runs once before any row is validated, so handlers may add or remove
				// rows first.
				SyncTable(dtBase, new EventArgs());
			}

			// validate all data rows
			for (int itbl = 0; itbl < dtSysUsage.Count; itbl++)
			{
				Validate(dbSettings, dtSysUsage[itbl], lookupDataSet);
			}
		}

		/// <summary>
		///  
		/// </summary>
		/// <param name="dbSettings"></param>
		/// <param name="rwBase"></param>
		/// <param name="lookupDataSet"></param>
		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			SysUsageTableRow rwSysUsage = (SysUsageTableRow)rwBase;

			// clear validation errors on the database level
			if (rwSysUsage.HasErrors)
			{
				rwSysUsage.ClearErrors();
			}
			// EndEdit commits a pending edit so RowState reflects it before the checks below.
			rwSysUsage.EndEdit();

			// no validation necessary when row is deleted
			if (rwSysUsage.RowState == DataRowState.Deleted)
			{
				return;
			}

			// call on row sync
			if (SyncRow != null)
			{
				// A row sync handler may delete or detach the row, so its state is checked again
				// afterwards.
				SyncRow(rwSysUsage, new EventArgs());
			}

			// no validation possible after call of OnSyncRow
			if (rwSysUsage.RowState == DataRowState.Deleted ||
				rwSysUsage.RowState == DataRowState.Detached)
			{
				return;
			}

			// no validation necessary when row is unchanged
			if (rwSysUsage.RowState == DataRowState.Unchanged)
			{
				// Unchanged rows are left alone so loading data never restamps logon, logout or
				// machine name.
				return;
			}

			if (Convert.IsDBNull(rwSysUsage.ValSessionID))
			{
				// A session id is drawn only once; later saves keep the id already assigned.
				rwSysUsage.ValSessionID = this.idgen.NextId(dbSettings, rwSysUsage.Table);
			}
			// A status above zero stamps the logon time, zero stamps the logout time, and a
			// negative status stamps neither.
			if (Convert.ToInt32(rwSysUsage.ValStatus) > 0)
			{
				rwSysUsage.ValLogon = DateTime.Now;
			}
			if (Convert.ToInt32(rwSysUsage.ValStatus) == 0)
			{
				rwSysUsage.ValLogout = DateTime.Now;
			}
			// The machine name is rewritten on every changed row, so it shows the machine of the
			// last save.
			rwSysUsage.ValMachineName = Environment.MachineName;

			// execute validation on parent tables
			PostValidate(rwSysUsage);
		}

		#endregion
	}
}

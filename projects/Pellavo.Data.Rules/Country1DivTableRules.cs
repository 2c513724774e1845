namespace Pellavo.Data.Rules
{
	using System;
	using System.Data;
	using System.Diagnostics;

	using Caltevan.Data.Access;
	using Caltevan.Data.Rules;
	using Pellavo.Data.Common;

	using TRow = Pellavo.Data.Common.Country1DivTableRow;

	/// <summary>
	/// Rules for the Country1DivTable class.
	/// Define rules for this type of datatable and call DataSetRules when it happens automatically.
	/// </summary>
	public class Country1DivTableRules : DataTableRules
	{
		/// <summary>
		/// Handle events for the SyncTable method.
		/// </summary>
		public override event TableRulesSyncTableEventHandler SyncTable;

		/// <summary>
		/// Handle events for the SyncRow method.
		/// </summary>
		public override event TableRulesSyncRowEventHandler SyncRow;

		/// <summary>
		/// Make unique IDs.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IdGen idGen = new IdGen();

		/// <summary>
		/// Initializes a new instance of the <see cref="Country1DivTableRules"/> class.
		/// </summary>
		public Country1DivTableRules()
		{
		}

		/// <summary>
		/// Format a seek made from a table control.
		/// </summary>
		/// <param name="rwBase">The criteria data.</param>
		public override void FormatSeek(DataRow rwBase)
		{
		}

		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
		{
			Country1DivTable dt = (Country1DivTable)dtBase;

			if (this.SyncTable != null)
				this.SyncTable(dtBase, new EventArgs());

			for (int i = 0; i < dt.Count; i++)
				Validate(dbSettings, dt[i], lookupDataSet);
		}

		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			TRow rw = (TRow)rwBase;

			// Remove old errors.
			if (rw.HasErrors)
				rw.ClearErrors();

			rw.EndEdit();

			if (rw.RowState == DataRowState.Deleted)
				return;

			if (this.SyncRow != null)
				this.SyncRow(rw, new EventArgs());
			
			if (rw.RowState == DataRowState.Detached)
			{
				if (Convert.IsDBNull(rw.ValDiv1ID))
					rw.ValDiv1ID = this.idGen.NextId(dbSettings, rw.Table);
				
				return;
			}

			if (rw.RowState == DataRowState.Unchanged)
				return;

			if (Convert.IsDBNull(rw.ValDiv1ID))
				rw.ValDiv1ID = this.idGen.NextId(dbSettings, rw.Table);

			// ValActive
			if (Convert.IsDBNull(rw.ValActive))
				rw.ValActive = true;

			if (Field.HasValue(rw.ValDiv1IDNew))
				rw.ValActive = false;

			this.PostValidate(rw);

		}
	}
}

using System;
using System.Text;
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

using Pellavo.Data.Common;
using Pellavo.Data.Access;
namespace Pellavo.Data.Rules
{
	public class OceanTableRules : DataTableRules
	{
		public override event TableRulesSyncTableEventHandler SyncTable;

		public override event TableRulesSyncRowEventHandler SyncRow;

		private IdGen _tableNextId = new IdGen();

		public OceanTableRules() : base()
		{
		}

		/// <summary>
		/// No seek format rules.
		/// </summary>
		/// <param name="rwBase">Instance of <see cref="Aster.Data.Common.AsterTableRow"/>.</param>
		public override void FormatSeek(DataRow rwBase)
		{
			return;
		}

		/// <summary>
		/// Runs the table validation rules.
		/// </summary>
		/// <remarks>
		/// This method runs the pre-validation rules on the table and then the row validation rules on every row in the table.
		/// </remarks>
		/// <param name="dbSettings">Instance of <see cref="DbSettings"/>.</param>
		/// <param name="dtBase">Instance of <see cref="DataTable"/>.</param>
		/// <param name="lookupDataSet">Instance of <see cref="ILookupDataSet"/>.</param>
		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
		{
			OceanTable dt = (OceanTable) dtBase;

			if(this.SyncTable != null)
			{
				this.SyncTable(dtBase, new EventArgs());
			}
			this.PreValidate(dbSettings, dt);
			
			// PreValidate has run by now, so every row is validated with its final id and code
			// path.
			for(int i = 0; i < dt.Count ; i++)		
			{
				this.Validate(dbSettings, dt[i], lookupDataSet);
			}
		}
		/// <summary>
		/// Runs the row validation rules on a single row.
		/// </summary>
		/// <remarks>All validation rules are applied.</remarks>
		/// <param name="dbSettings">Instance of <see cref="DbSettings"/>.</param>
		/// <param name="rwBase">Instance of <see cref="DataRow"/>.</param>
		/// <param name="lookupDataSet">Instance of <see cref="ILookupDataSet"/>.</param>
		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			OceanTableRow rw = (OceanTableRow) rwBase;
			
            if(rw.HasErrors)
			{
				rw.ClearErrors();
			}

            rw.EndEdit();

            if(rw.RowState == DataRowState.Deleted)
			{
				return;
			}
			if(this.SyncRow != null)
			{
				this.SyncRow(rw, new EventArgs());
			}
			
			// The SyncRow handler may delete or detach the row, so the state is checked again
			// after the event.
			if(rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
			{
				return;
			}
			
			// Unchanged rows keep their stored id and code and skip the id and uniqueness checks.
			if(rw.RowState == DataRowState.Unchanged)
			{
				return;
			}
						
			//Unique ID field
			if(Convert.IsDBNull(rw.ValOceanID))
			{
				rw.ValOceanID = this._tableNextId.NextId(dbSettings, rw.Table);
			}

			ValidateUniqueCode(dbSettings, rw);

			base.PostValidate(rw);
		}

		/// <summary>
		/// Collection of validation rules to be run before each <see cref="Validate(DbSettings, DataRow, ILookupDataSet)"/>.
		/// </summary>		
		/// <param name="dbSettings">Instance of <see cref="DbSettings"/>.</param>
		/// <param name="dt">Instance of <see cref="OceanTable"/> to check on.</param>
		public void PreValidate(DbSettings dbSettings, OceanTable dt)
		{
			// Walks rows from last to first and swaps each negative temporary id for a new id from
			// the generator, also for a root row whose parent id is null.
			for(int i = dt.Count - 1; i >=0; i--)		
			{
				OceanTableRow rwOceanTable = dt[i];
				if(rwOceanTable.RowState != DataRowState.Deleted && rwOceanTable.RowState != DataRowState.Detached)
				{
					if(Field.ToValue(rwOceanTable.ValOceanID) != null)
					{
						if(Convert.ToInt32(rwOceanTable.ValOceanID) < 0)
						{
							int id_old = Convert.ToInt32(rwOceanTable.ValOceanID);

							object oID_NEW = this._tableNextId.NextId(dbSettings, rwOceanTable.Table);
							int id_new = Convert.ToInt32(oID_NEW);
							rwOceanTable.ValOceanID = id_new;

							// A root row points at itself. Its own parent id is moved to the new
							// id as well, so it stays a root.
							if(Field.ToValue(rwOceanTable.ValOceanIDParent) != null &&
								Convert.ToInt32(rwOceanTable.ValOceanIDParent) == id_old)
							{
								rwOceanTable.ValOceanIDParent = id_new;
							}

							// Every row whose parent is the old negative id is repointed to the
							// new id, so a child keeps its link even when it comes earlier in the
							// table than its parent.
							foreach(OceanTableRow rwMaterialType2  in dt)
							{
								if(rwMaterialType2.RowState != DataRowState.Deleted &&
									rwMaterialType2.RowState != DataRowState.Detached &&
									Field.ToValue(rwMaterialType2.ValOceanIDParent) != null &&
									Convert.ToInt32(rwMaterialType2.ValOceanIDParent) == id_old)
								{
									rwMaterialType2.ValOceanIDParent = id_new;
								}
							}
						}
					}
				}
			}
			// Code paths are rebuilt only after all ids are final, because BuildCodeTree follows
			// parent ids through LookupData.
			this.ValidateCodeTree(dbSettings, dt);	

		}
		

		private void ValidateCodeTree(DbSettings dbSettings, OceanTable dt)
		{
			for(int i = 0; i < dt.Count ; i++)		
			{
				OceanTableRow rwOceanTable = dt[i];
				if(rwOceanTable.RowState != DataRowState.Deleted && rwOceanTable.RowState != DataRowState.Detached)
				{
					System.Text.StringBuilder sbCode = new StringBuilder(30);
					sbCode = this.BuildCodeTree(dbSettings, rwOceanTable, sbCode);
					string code = sbCode.ToString().Trim();
					// The value is written only when it differs, so rows whose path is unchanged
					// are not marked as modified.
					if(Field.ToString(rwOceanTable.ValOceanCodeTree) != code)
					{
						rwOceanTable.ValOceanCodeTree = code;
					}
				}
			}
		}		

		/// <summary>
		/// Within an <see cref="OceanTable"/> builds the code tree for the argument row.
		/// </summary>
		/// <returns>Instance of <see cref="StringBuilder"/>.</returns>
		/// <param name="dbSettings">Instance of <see cref="DbSettings"/>.</param>
		/// <param name="rwOceanTable">Instance of <see cref="OceanTableRow"/>.</param>
		/// <param name="sbCode">Instance of <see cref="StringBuilder"/>.</param>
		private StringBuilder BuildCodeTree(DbSettings dbSettings, OceanTableRow rwOceanTable, StringBuilder sbCode)
		{                             
			// Recursion stops at a row with no id, at a row with no parent, or at a row that is
			// its own parent. A cycle longer than one row is not detected here.
			if(Field.ToValue(rwOceanTable.ValOceanID) == null)
			{
				return sbCode;
			}
			
			// Each ancestor's code is inserted in front, so the path reads from root to leaf. For
			// example, root "A", child "B" and grandchild "C" give "A B C " before the Trim in
			// ValidateCodeTree.
			sbCode.Insert(0, Field.ToString(rwOceanTable.ValOceanCode) + " ");

			if(Field.ToValue(rwOceanTable.ValOceanIDParent) == null)
			{
				return sbCode;
			}
			
			if(Convert.ToInt32(rwOceanTable.ValOceanIDParent) == 
				Convert.ToInt32(rwOceanTable.ValOceanID))
			{
				return sbCode;
			}

			// A new detached row serves as a buffer that LookupData fills with the parent's
			// values. It is never added to the table.
			OceanTableRow rwOceanTable2 = rwOceanTable.Table.NewRow();
			DataTableRules.LookupData(dbSettings, rwOceanTable.Table, rwOceanTable.ValOceanIDParent, rwOceanTable2);
			return this.BuildCodeTree(dbSettings, rwOceanTable2, sbCode);
		}

		/// <summary>
		/// Single row validation rule to check code uniqueness.
		/// </summary>
		/// <param name="dbSettings">Instance of <see cref="DbSettings"/>.</param>
		/// <param name="rw">Row to be validated.</param>
		private static void ValidateUniqueCode(DbSettings dbSettings, OceanTableRow rw)
		{

			// A row without a code is not checked for uniqueness.
			if(!Field.HasValue(rw.ValOceanCode))
			{
				return;
			}			

			CodeAccess code = new CodeAccess(dbSettings);
				
			try
			{
				// The row's own id is passed in so that the row is not reported as a duplicate of
				// itself.
				if(code.IsOceanCodeInUse(rw.ValOceanCode, rw.ValOceanID))
				{
					string errormessage = Resources.PLACECODEEXISTS;
					rw.SetColumnError(rw.Table.ColOceanCode, errormessage);
					rw.RowError = errormessage;
				}
			}
			finally
			{
				// The CodeAccess instance is disposed even when the lookup throws.
				code.Dispose();
			}

		}

	}	
	
}

using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Access;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
	/// <summary>
	/// 
	/// </summary>
	public class TaxGroupDataSetRules: DataSetRules
	{
		#region contruction and destruction
	
		/// <summary>
		/// 
		/// </summary>
		/// <param name="dbSettings"></param>
		/// <param name="lookupDataSet"></param>
		public TaxGroupDataSetRules(DbSettings dbSettings, ILookupDataSet lookupDataSet): base(dbSettings, lookupDataSet)
		{
			// Rules are keyed by the table name, so each table gets its own rules object.
			this.AddTableRules(TaxGroupTable.BaseTableName, new TaxGroupTableRules());
			this.AddTableRules(typeof(TaxGroupPublTable).Name, new TaxGroupPublTableRules());
			this.AddTableRules(TaxGroupWebLinkTable.BaseTableName, new TaxGroupWebLinkTableRules());
		}
	
		#endregion

		/// <summary>
		/// 
		/// </summary>
		/// <param name="dsBase"></param>
		/// <param name="clear"></param>
		public override void PrepareData(DataSet dsBase, bool clear)
		{
			base.PrepareData(dsBase, clear);
			TaxGroupDataSet ds = (TaxGroupDataSet)dsBase;

			// add one TaxGroupTableRow if table is empty
			if (ds.TaxGroupTable.Rows.Count == 0)
			{
				// An empty set gets one blank row, since later code reads TaxGroupTable[0] as the
				// root.
				ds.TaxGroupTable.AddRow(ds.TaxGroupTable.NewRow());
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="tbl"></param>
		/// <param name="e"></param>
		protected override void OnSyncTable(DataTable tbl, EventArgs e)
		{
		}

    	/// <summary>
    	/// 
    	/// </summary>
    	/// <param name="rw"></param>
    	/// <param name="e"></param>
    	protected override void OnSyncRow(DataRow rw, EventArgs e)
    	{
			// Modification data is stamped before parent keys are copied into the row.
			this.OnSetModified(rw, e);
			this.OnSetParent(rw, e);
    	}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="rw"></param>
		/// <param name="e"></param>
		private void OnSetModified(DataRow rw, EventArgs e)
		{
			// The current user's initials come from the lookup user credential set.
			string username = UserCredDataSetRules.UserInit((UserCredDataSet)this.LookupDataSet.GetDataSet(typeof(UserCredDataSet).Name));
			Misc.SetModified(rw, username, this.LockModified);
		}


        private bool lockModified = false;
        public bool LockModified
        {
            get { return lockModified; }
            set { lockModified = value; }
        }



		/// <summary>
		/// set all parent foreign keys to the values of the parent table's primary key fields
		/// </summary>
		/// <param name="rw"></param>
		/// <param name="e"></param>
		private void OnSetParent(DataRow rw, EventArgs e)
		{
			int i;

			// set reference columns of a table to the values of the parent column
			// recursive, we need this to apply the new correct value to foreign keys until root
			TaxGroupTableRow rwRoot = ((TaxGroupDataSet)rw.Table.DataSet).TaxGroupTable[0];
			// Only cascading relations are synchronized; others are left as they are.
			foreach (DataRelation rel in rw.Table.ParentRelations)
			{
				if (rel.ChildKeyConstraint != null && rel.ChildKeyConstraint.UpdateRule == Rule.Cascade)
				{
					DataRow rwParent = rw.GetParentRow(rel);
					if (rwParent == null)
					{
						// current record has no parent, refer to root node
						rwParent = rwRoot;
					}

					for (i = 0; i < rel.ParentColumns.Length; i++)
					{
						// Values are compared first so unchanged keys are not rewritten and do not
						// raise change events.
						if (!rw[rel.ChildColumns[i].ColumnName].Equals(rwParent[rel.ParentColumns[i].ColumnName]))
						{
							rw[rel.ChildColumns[i].ColumnName] = rwParent[rel.ParentColumns[i].ColumnName];
						}
					}

					// next level up
					rwRoot = rwParent as TaxGroupTableRow;
				}
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="dsBase"></param>
		public override void FillData(DataSet dsBase)
		{
			TaxGroupDataSet ds = (TaxGroupDataSet)dsBase;
			base.FillData(ds);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="ds"></param>
		/// <param name="dt"></param>
		/// <returns></returns>
		public override bool StoreData(DataSet ds, DataTable dt)
		{
			string tgTree1 = string.Empty;
			string tgTree2 = string.Empty;
			TaxGroupTable tblTaxGroup = dt as TaxGroupTable;
			TaxGroupTableRow rwTaxGroup = null;
			if (tblTaxGroup != null && tblTaxGroup.Count > 0)
			{
				rwTaxGroup = tblTaxGroup[0];
				// The tree path is captured before saving so a change can be detected afterwards.
				tgTree1 = Field.ToString(rwTaxGroup.ValGroupTree);
			}

			bool ret = base.StoreData(ds, dt);
			if (!ret) 
				return ret;

			if (tblTaxGroup != null && tblTaxGroup.Count > 0)
			{
				rwTaxGroup = tblTaxGroup[0];
				tgTree2 = Field.ToString(rwTaxGroup.ValGroupTree);

				// Children are updated only when the group already had a path and the save changed
				// it.
				if (tgTree1.Length > 0 && tgTree1 != tgTree2)
				{			
					TaxGroupAccess taxGroupAccess = new TaxGroupAccess(this.DbSettings);
					try
					{
						taxGroupAccess.UpdateTaxGroupChildren(rwTaxGroup.ValGroupID, tgTree1, tgTree2);
					}
					finally
					{
						// Disposed in finally so the connection is released even when the update
						// throws.
						taxGroupAccess.Dispose();
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Gets a value indicating whether the current taxonomic group is in use
		/// </summary>
		/// <param name="groupid"></param>
		/// <param name="deprecate"></param>
		/// <returns></returns>
		public bool IsTaxGroupInUse(object groupid, bool deprecate)
		{
			TaxGroupAccess taxGroupAccess = new TaxGroupAccess(this.DbSettings);
			try
			{
				return taxGroupAccess.IsTaxGroupInUse(groupid, deprecate);
			}
			finally
			{
				taxGroupAccess.Dispose();
			}
		}
	
		/// <summary>
		/// 
		/// </summary>
		/// <param name="dsBase"></param>
		protected override void Typecheck(DataSet dsBase)
		{
			TaxGroupDataSet ds = (TaxGroupDataSet)dsBase;
		}
	}
}

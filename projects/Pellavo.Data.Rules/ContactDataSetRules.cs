namespace Pellavo.Data.Rules
{
	using System.Data;

	using Caltevan.Data.Access;
	using Caltevan.Data.Rules;
	using Pellavo.Data.Access;
	using Pellavo.Data.Common;
	using System.Diagnostics;

	public class ContactDataSetRules : DataSetRules
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ContactDataSetRules"/> class.
		/// Call base class with its tables and associate table rules.
		/// </summary>
		public ContactDataSetRules(DbSettings dbSettings, ILookupDataSet lookupDataSet) :
			base(dbSettings, lookupDataSet)
		{
			// Associate table with their respective rules.
			base.AddTableRules(ExtContactTable.BaseTableName, new ExtContactTableRules());
			base.AddTableRules(ExtContactRoleTable.BaseTableName, new ExtContactRoleTableRules());
		}

		/// <summary>
		/// Sometimes the typed dataset lose it's constraints. This method realigns the datatable and it's typed dataset.
		/// </summary>
		/// <param name="dsBase"></param>
		/// <param name="clear"></param>
		public override void PrepareData(DataSet dsBase, bool clear)
		{
			base.PrepareData(dsBase, clear);

			ContactDataSet ds = (ContactDataSet)dsBase;

			if (ds.ExtContactTable.Rows.Count == 0)
				ds.ExtContactTable.AddRow(ds.ExtContactTable.NewRow());
		}

		/// <summary>
		/// Change fields in a DataTable.
		/// </summary>
		/// <param name="tbl"></param>
		/// <param name="e"></param>
		protected override void OnSyncTable(DataTable tbl, System.EventArgs e)
		{
		}

		/// <summary>
		/// Change fields in a DataRow.
		/// </summary>
		/// <param name="rw"></param>
		/// <param name="e"></param>
		protected override void OnSyncRow(DataRow rw, System.EventArgs e)
		{
			// Modified
			string modifiedBy = UserCredDataSetRules.UserInit((UserCredDataSet)LookupDataSet.GetDataSet(typeof(UserCredDataSet).Name));
			Misc.SetModified(rw, modifiedBy, LockModified);

			// Copy levels from parent row to all child rows
			ExtContactTableRow rwParent = ((ContactDataSet)rw.Table.DataSet).ExtContactTable[0];
			
			foreach (DataRelation dtr in rw.Table.ParentRelations)
			{
				if (dtr.ChildKeyConstraint == null || dtr.ChildKeyConstraint.UpdateRule != Rule.Cascade)
					continue;

				DataRow rwSource = rw.GetParentRow(dtr);

				// Level 0 row?
				if (rwSource == null)
					rwSource = rwParent;

				for (int i = 0; i < dtr.ParentColumns.Length; i++)
					if (!rw[dtr.ChildColumns[i]].Equals(rwSource[dtr.ParentColumns[i]]))
						rw[dtr.ChildColumns[i]] = rwSource[dtr.ParentColumns[i]];

				// Go one level up!
				rwParent = rwSource as ExtContactTableRow;
			}
		}

		/// <summary>
		/// To be able to control if the data should have a new modified value or to control if the data is in a locked state.
		/// </summary>
		public bool LockModified
		{
			get
			{
				return this._lockModified;
			}

			set
			{
				this._lockModified = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _lockModified = false;

		/// <summary>
		/// Fill the tables in a ContactDataSet with data.
		/// </summary>
		/// <param name="dsBase"></param>
		public override void FillData(DataSet dsBase)
		{
			ContactDataSet ds = (ContactDataSet)dsBase;

			base.FillData(ds);
		}

		/// <summary>
		/// Delete a contact and it's related data.
		/// </summary>
		/// <param name="ds"></param>
		/// <param name="dt"></param>
		/// <param name="itemidTo"></param>
		/// <returns></returns>
		public bool DeleteData(ContactDataSet ds, ExtContactTable dt, object itemidTo)
		{
			CodeAccess codeAccess = new CodeAccess(DbSettings);
			try
			{
				ExtContactTableRow rw = dt[0];
				codeAccess.DeleteContact(rw.ValContactID, itemidTo);
			}
			finally
			{
				codeAccess.Dispose();
			}

			this.PrepareData(ds, true);

			return true;
		}

		/// <summary>
		/// Check if a contact row can be deleted.
		/// </summary>
		/// <param name="itemid"></param>
		/// <returns></returns>
		public bool CanDeleteData(object itemid)
		{
			CodeAccess codeAccess = new CodeAccess(DbSettings);
			try
			{
				return codeAccess.CanDeleteContact(itemid);
			}
			finally
			{
				codeAccess.Dispose();
			}
		}

		/// <summary>
		/// Typecheck the dataset.
		/// </summary>
		/// <param name="dsBase"></param>
		protected override void Typecheck(DataSet dsBase)
		{
			ContactDataSet ds = (ContactDataSet)dsBase;
		}

		public static DataTable ContactTypes(DbSettings dbSettings, string inClause)
		{
			DataSetAccess dataSetAccess = new DataSetAccess(dbSettings);
			try
			{
				IDbConnection dbc = dataSetAccess.DbConnection;
				IDbCommand dbcmd = dbc.CreateCommand();
				dbcmd.CommandType = CommandType.Text;
				dbcmd.CommandTimeout = dbSettings.CommandTimeout;

				DataSetAccess.OpenConnection(dbc);
				dbcmd.Connection = dbc;
				try
				{
					string cROLEVALUE = "RoleValue";

					string inclause = !string.IsNullOrEmpty(inClause) ? " AND RoleCode IN (" + inClause + ")" : string.Empty;
					string tableNameContactRole = SqlBuilder.GetSourceTable(ExtContactRoleTable.BaseTableName, dataSetAccess.DbTableMappings);
					string tableNameContactRoleType = SqlBuilder.GetSourceTable(ContactDataSet.ExtContactRoleTypeTableName, dataSetAccess.DbTableMappings);

					dbcmd.CommandText = "SELECT " + cROLEVALUE + ",RoleType FROM " + tableNameContactRole + " JOIN " + tableNameContactRoleType +
					  " ON " + tableNameContactRoleType + ".RoleCode = " + tableNameContactRole + ".RoleType WHERE ValueType=1" + inclause + " ORDER BY RoleType";

					IDataReader dr = dbcmd.ExecuteReader();
					DataTable dtc = ExtContactRoleTableRules.PivotData(dr, "ContactID", "RoleType", "RoleValue", "RoleNothing", cROLEVALUE);
					dr.Close();

					dtc.TableName = "ContactTypes";

					return dtc;
				}
				finally
				{
					dbcmd.Dispose();
					DataSetAccess.CloseConnection(dbc);
				}
			}
			finally
			{
				dataSetAccess.Dispose();
			}
		}
	}
}

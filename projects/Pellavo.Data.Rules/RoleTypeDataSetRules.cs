/*
 * Builds the rule set for a role-type dataset: it registers table rules for the role-type and
 * role-authorisation tables, makes sure the role-type table has a row, and on each row sync stamps
 * the row as modified with the current user's initials. For role-authorisation rows, the sync step
 * copies key values down from the parent row across every cascading relation. When the child has
 * no parent, it falls back to the first role-type row.
 */
using System;
using System.Data;
using System.Data.Common;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace Pellavo.Data.Rules
{
	public class RoleTypeDataSetRules : DataSetRules
	{
		#region Construction/Destruction

		public RoleTypeDataSetRules(Caltevan.Data.Access.DbSettings dbSettings, ILookupDataSet lookupDataSet) : base(dbSettings, lookupDataSet)
		{
			base.AddTableRules(RoleTypeTable.BaseTableName, new RoleTypeTableRules());
			base.AddTableRules(RoleAuthTable.BaseTableName, new RoleAuthTableRules());
		}

		#endregion

		#region Data Preparation

		public override void PrepareData(System.Data.DataSet dsBase, bool clear)
		{
			base.PrepareData(dsBase, clear);
			RoleTypeDataSet _dsRoleType = (RoleTypeDataSet)dsBase;
			// An empty role-type table gets one new row, so OnSyncRow can read row 0.
			if (_dsRoleType.RoleTypeTable.Rows.Count == 0)
			{
				_dsRoleType.RoleTypeTable.AddRow(_dsRoleType.RoleTypeTable.NewRow());
			}
		}

		#endregion

		#region Sync Event Handler

		protected override void OnSyncTable(System.Data.DataTable tbl, System.EventArgs e)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _LockModified = false;
		public bool LockModified
		{
			get	{ return _LockModified; }
			set { _LockModified = value; }
		}

		protected override void OnSyncRow(System.Data.DataRow rw, System.EventArgs e)
		{
			string sUserInitial = UserCredDataSetRules.UserInit((UserCredDataSet)LookupDataSet.GetDataSet(UserCredTable.BaseTableName));
			Misc.SetModified(rw, sUserInitial, this.LockModified);
			RoleTypeDataSet _dsRoleType = (RoleTypeDataSet)rw.Table.DataSet;
			if (rw is RoleAuthTableRow)
			{
				RoleTypeTableRow _rwParent = _dsRoleType.RoleTypeTable[0];
				foreach (System.Data.DataRelation rel in rw.Table.ParentRelations)
				{
					// Only relations whose child constraint cascades updates are synced; for
					// example, a child key of 5 under a parent key of 7 becomes 7, and equal
					// values are not rewritten.
					if (rel.ChildKeyConstraint != null && rel.ChildKeyConstraint.UpdateRule == System.Data.Rule.Cascade)
					{
						System.Data.DataRow rwParent = rw.GetParentRow(rel); 
						if (rwParent == null) rwParent = _rwParent;
						for (int i = 0; i < rel.ParentColumns.Length; i++)
						{
							if (rw[rel.ChildColumns[i]].Equals(rwParent[rel.ParentColumns[i]]) == false)
								rw[rel.ChildColumns[i]] = rwParent[rel.ParentColumns[i]];
						}
						// The parent found here becomes the fallback for the next cascading
						// relation.
						_rwParent = rwParent as RoleTypeTableRow ;
					}
				}
			}
		}

		#endregion

		#region Data Filling

		public override void FillData(System.Data.DataSet dsBase)
		{
			RoleTypeDataSet dsRoleType = (RoleTypeDataSet)dsBase;
			base.FillData(dsRoleType);
		}

		#endregion

		#region Validation

		protected override void Typecheck(System.Data.DataSet dsBase)
		{
			RoleTypeDataSet _dsRoleType = (RoleTypeDataSet)dsBase;
		}

		#endregion
	}
}

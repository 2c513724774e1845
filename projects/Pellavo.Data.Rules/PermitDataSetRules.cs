using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Access;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Rules of the PermitDataSet: permits and their permit types.
    /// </summary>
    public class PermitDataSetRules : DataSetRules
    {
        public PermitDataSetRules(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet)
        {
            AddTableRules("Permit", new PermitTableRules());
            AddTableRules("PermitType", new PermitTypeTableRules());
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _lockModified = false;
        public bool LockModified
        {
            get { return _lockModified; }
            set { _lockModified = value; }
        }

        public override void PrepareData(DataSet dsBase, bool clear)
        {
            base.PrepareData(dsBase, clear);

            PermitDataSet ds = (PermitDataSet)dsBase;
            // The data set always keeps one permit row; OnSyncRow reads row 0 of that table.
            if (ds.PermitTable.Count == 0)
            {
                ds.PermitTable.AddRow(ds.PermitTable.NewRow());
            }
        }

        protected override void OnSyncTable(DataTable tbl, EventArgs e) { }

        protected override void OnSyncRow(DataRow rw, EventArgs e)
        {
            string username = UserCredDataSetRules.UserInit((UserCredDataSet)LookupDataSet.GetDataSet(typeof(UserCredDataSet).Name));
            Misc.SetModified(rw, username, LockModified);

            // Key columns of child rows are copied from their parent row, or from row 0.
            DataRow rwPrev = ((PermitDataSet)rw.Table.DataSet).PermitTable[0];
            foreach (DataRelation rel in rw.Table.ParentRelations)
            {
                if (rel.ChildKeyConstraint == null || rel.ChildKeyConstraint.UpdateRule != Rule.Cascade)
                {
                    continue;
                }
                DataRow rwParent = rw.GetParentRow(rel) ?? rwPrev;
                for (int i = 0; i < rel.ParentColumns.Length; i++)
                {
                    if (!rw[rel.ChildColumns[i]].Equals(rwParent[rel.ParentColumns[i]]))
                    {
                        rw[rel.ChildColumns[i]] = rwParent[rel.ParentColumns[i]];
                    }
                }
                rwPrev = rwParent;
            }
        }

        public override void FillData(DataSet dsBase)
        {
            base.FillData((PermitDataSet)dsBase);
        }

        /// <summary>
        /// Deletes the first permit of dt; its uses move to the permit itemidTo when one is given.
        /// </summary>
        public bool DeleteData(PermitDataSet ds, PermitTable dt, object itemidTo)
        {
            using (CodeAccess codeAccess = new CodeAccess(DbSettings))
            {
                codeAccess.DeletePermit(dt[0].ValPermitID, itemidTo);
            }

            PrepareData(ds, true);
            return true;
        }

        public bool CanDeleteData(object itemid)
        {
            using (CodeAccess codeAccess = new CodeAccess(DbSettings))
            {
                return codeAccess.CanDeletePermit(itemid);
            }
        }

        protected override void Typecheck(DataSet dsBase)
        {
            PermitDataSet ds = (PermitDataSet)dsBase;
        }
    }
}

using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Access;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Rules of the ProjectDataSet: projects.
    /// </summary>
    public class ProjectDataSetRules : DataSetRules
    {
        public ProjectDataSetRules(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet)
        {
            AddTableRules("Project", new ProjectTableRules());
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

            ProjectDataSet ds = (ProjectDataSet)dsBase;
            // The data set always keeps one project row; OnSyncRow reads row 0 of that table.
            if (ds.ProjectTable.Count == 0)
            {
                ds.ProjectTable.AddRow(ds.ProjectTable.NewRow());
            }
        }

        protected override void OnSyncTable(DataTable tbl, EventArgs e) { }

        protected override void OnSyncRow(DataRow rw, EventArgs e)
        {
            string username = UserCredDataSetRules.UserInit((UserCredDataSet)LookupDataSet.GetDataSet(typeof(UserCredDataSet).Name));
            Misc.SetModified(rw, username, LockModified);
        }

        public override void FillData(DataSet dsBase)
        {
            base.FillData((ProjectDataSet)dsBase);
        }

        /// <summary>
        /// Deletes the first project of dt; its uses move to the project itemidTo when one is given,
        /// or are cleared when clearref is set.
        /// </summary>
        public bool DeleteData(ProjectDataSet ds, ProjectTable dt, object itemidTo, bool clearref)
        {
            using (CodeAccess codeAccess = new CodeAccess(DbSettings))
            {
                codeAccess.DeleteProject(dt[0].ValProjectID, itemidTo, clearref);
            }

            PrepareData(ds, true);
            return true;
        }

        /// <summary>
        /// Whether the project can be deleted; clearAllowed tells whether its references may be
        /// cleared instead.
        /// </summary>
        public bool CanDeleteData(ProjectTable dt, object itemid, ref bool clearAllowed)
        {
            using (CodeAccess codeAccess = new CodeAccess(DbSettings))
            {
                return codeAccess.CanDeleteProject(itemid, out clearAllowed);
            }
        }

        protected override void Typecheck(DataSet dsBase)
        {
            ProjectDataSet ds = (ProjectDataSet)dsBase;
        }
    }
}

using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Access;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Rules of the PlotDataSet: plots.
    /// </summary>
    public class PlotDataSetRules : DataSetRules
    {
        public PlotDataSetRules(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet)
        {
            AddTableRules("Plot", new PlotTableRules());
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

            PlotDataSet ds = (PlotDataSet)dsBase;
            // The data set always keeps one plot row; OnSyncRow reads row 0 of that table.
            if (ds.PlotTable.Count == 0)
            {
                ds.PlotTable.AddRow(ds.PlotTable.NewRow());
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
            base.FillData((PlotDataSet)dsBase);
        }

        protected override void Typecheck(DataSet dsBase)
        {
            PlotDataSet ds = (PlotDataSet)dsBase;
        }
    }
}

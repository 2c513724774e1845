/*
 * Wires validation rules for an inspection data set: two table-rule objects are registered under
 * keys read from the literals table, and each synced row is stamped with the current user and gets
 * its cascading key columns filled from its parent rows. PrepareData must run before any row sync,
 * because OnSyncRow reads the first event row as the fallback parent. LockModified is kept here
 * and handed to every modification stamp.
 */
using System;
using System.Data;
using System.Data.Common;
using Caltevan.Data.Rules;
using Caltevan.Data.Access;
using gl = Pellavo.Global.Literals;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    public class InspectionDataSetRules : DataSetRules
    {
        /// <summary>
        /// Backing field for LockModified; its value is passed to Misc.SetModified for each synced
        /// row.
        /// </summary>
        bool lockModified;

        public InspectionDataSetRules(DbSettings dbSettings, ILookupDataSet lookupDataSet) : base(dbSettings, lookupDataSet)
        {
            //
            // We only define rules for primary tables because we expect those are the ones that are written to
            // a persistent back-end (database). Other, transient, tables, such as those employed for GUI derivated purposes,
            // would typically not need validation rules to be defined.
            //
            this.AddTableRules(gl.btf(611168504), new CollEventTableRules());
            this.AddTableRules(gl.btf(611169645), new CollInspTableRules());
        }

        public override void PrepareData(DataSet dsBase, Boolean clear)
        {
            base.PrepareData(dsBase, clear);
            InspectionDataSet ds = (InspectionDataSet)dsBase;
            // Makes sure an event row exists, since OnSyncRow indexes CollEventTable[0] and would
            // fail on an empty table.
            if (ds.CollEventTable.Rows.Count == 0) ds.CollEventTable.AddRow(ds.CollEventTable.NewRow());
        }

        protected override void OnSyncTable(DataTable tbl, System.EventArgs e)
        {
        }

        protected override void OnSyncRow(DataRow rw, System.EventArgs e)
        {
            //
            // Some initializations first
            //
            string usrNam = UserCredDataSetRules.UserInit((UserCredDataSet)LookupDataSet.GetDataSet(gl.btf(611162452)));
            // The modifier name comes from the user-credentials lookup set, and it is stamped
            // before any key columns are copied.
            Misc.SetModified(rw, usrNam, this.LockModified);

            InspectionDataSet ds = (InspectionDataSet)rw.Table.DataSet;
            CollEventTableRow trEvent = ds.CollEventTable[0];

            // For each parent relation with a cascading update rule, child key columns are
            // overwritten with the parent's values, but only where they differ; a row with no
            // parent takes the event row's values.
            foreach (DataRelation rel in rw.Table.ParentRelations)
            {
                if (rel.ChildKeyConstraint != null && rel.ChildKeyConstraint.UpdateRule == Rule.Cascade)
                {
                    DataRow row2 = rw.GetParentRow(rel);
                    if (row2 == null) row2 = trEvent;
                    for (Int32 n = 0; n < rel.ParentColumns.Length; ++n)
                    {
                        if (!rw[rel.ChildColumns[n]].Equals(row2[rel.ParentColumns[n]]))
                            rw[rel.ChildColumns[n]] = row2[rel.ParentColumns[n]];
                    }
                    // The parent just used becomes the fallback for any later cascading relation.
                    trEvent = row2 as CollEventTableRow; //must be a parent
                }
            }
        }

        /// <summary>Set (true) if last update wins</summary>
        public Boolean LockModified
        {
            set { this.lockModified = value; }
            get { return this.lockModified; }
        }

        public override void FillData(DataSet dsBase)
        {
            InspectionDataSet ds = (InspectionDataSet)dsBase;

            base.FillData(ds);
        }

        protected override void Typecheck(DataSet dsBase)
        {
            InspectionDataSet ds = (InspectionDataSet)dsBase;
        }
    }
}

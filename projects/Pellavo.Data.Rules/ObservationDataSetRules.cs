/*
 * Validation rules for an observation data set made of a collecting event table and an observation
 * table, each with its own table rules. PrepareData guarantees at least one event row, which
 * OnSyncRow depends on. For each synced row, OnSyncRow stamps the user and time. It then copies
 * key values down from parent rows along cascade-update relations, using that event row when a row
 * has no parent.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    public class ObservationDataSetRules : DataSetRules
    {
        /// <summary>
        /// Passed to Misc.SetModified; when set, Modified rows keep their existing last-saved
        /// stamps.
        /// </summary>
        private bool lockModified;

        public ObservationDataSetRules(DbSettings dbSettings, ILookupDataSet lookupDataSet) : base(dbSettings, lookupDataSet) 
        {
            AddTableRules(gl.btf("CollEventTable"), new CollEventTableRules());
            AddTableRules(gl.btf("CollObsTable"), new CollObsTableRules());

        }

        public override void PrepareData(DataSet dsBase, bool clear)
        {
            base.PrepareData(dsBase, clear);
            ObservationDataSet ds = (ObservationDataSet)dsBase;
            // Adds an empty event row after base preparation when none exists, so
            // CollEventTable[0] in OnSyncRow has a row once this has run.
            if (ds.CollEventTable.Count == 0)
                ds.CollEventTable.AddRow(ds.CollEventTable.NewRow());
        }

        protected override void OnSyncTable(DataTable tbl, System.EventArgs e)
        {
        }

        protected override void OnSyncRow(DataRow rw, System.EventArgs e)
        {

            // The user initials come from the UserCredDataSet held by the lookup data set.
            string userInit = UserCredDataSetRules.UserInit((UserCredDataSet)this.LookupDataSet.GetDataSet(gl.btf("UserCredDataSet")));

            Misc.SetModified(rw,userInit,LockModified);

            // get coll event row
            CollEventTableRow collEventRw = ((ObservationDataSet)rw.Table.DataSet).CollEventTable[0];

            foreach (DataRelation rel in rw.Table.ParentRelations)
            {
                // if constraint to child table is on Cascade Update then copy parent
                // key values to child foreign table key values
                if (rel.ChildKeyConstraint != null && rel.ChildKeyConstraint.UpdateRule == Rule.Cascade)
                {
                    // get parent row to copy from
                    DataRow rp;
                    rp = rw.GetParentRow(rel);
                    if (rp == null)
                        rp = collEventRw;

                    for (int i = 0; i < rel.ParentColumns.Length; i++)
                    {
                        // Writes only values that differ, sparing needless column writes and their
                        // change events.
                        if (!rw[rel.ChildColumns[i]].Equals(rp[rel.ParentColumns[i]]))
                            rw[rel.ChildColumns[i]] = rp[rel.ParentColumns[i]];
                    }

                    // The parent just used becomes the fallback for later relations. It is null
                    // when that parent is not an event row.
                    collEventRw = rp as CollEventTableRow;
                }
            }
        }

        public bool LockModified
        {
            get { return lockModified; }
            set { lockModified = value; }
        }

        public override void FillData(DataSet dsBase)
        {
            ObservationDataSet ds = (ObservationDataSet)dsBase;
            base.FillData(ds);
        }

        protected override void Typecheck(DataSet dsBase)
        {
            // Only the cast runs, so a data set of any other type throws InvalidCastException.
            ObservationDataSet ds = (ObservationDataSet)dsBase;
        }
    }
}

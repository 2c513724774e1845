/*
 * Rules for individuals: the data-set rules register table rules for Individual, IndividualLink
 * and IndividualSyn, and keep a TeamDataSetRules to refresh team membership. PrepareData keeps at
 * least one Individual row, which OnSyncRow uses as a fallback parent and DeleteData uses as the
 * row to delete. OnSyncRow stamps modification details and copies parent key values into child
 * rows along relations whose updates cascade. After a successful store or delete, the cached
 * individual in the CodeDataSet and the team links are refreshed. IndividualLinkTableRules follows
 * the same validation sequence as the other table rules and assigns link ids.
 */
using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Access;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    public class IndividualDataSetRules : DataSetRules
    {
        public IndividualDataSetRules(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet)
        {
            AddTableRules("Individual", new IndividualTableRules());
            AddTableRules("IndividualLink", new IndividualLinkTableRules());
            AddTableRules("IndividualSyn", new IndividualSynTableRules());

            // Built with the same settings and lookup; used only to call RefreshTeamIndividuals
            // after a store or a delete.
            _trules = new TeamDataSetRules(dbSettings, lookupDataSet);
        }

        public override void PrepareData(DataSet dsBase, bool clear)
        {
            base.PrepareData(dsBase, clear);

            IndividualDataSet ds = (IndividualDataSet)dsBase;
            // Adds an empty row when the table is empty, so IndividualTable[0] and dt[0] below
            // always find a row.
            if (ds.IndividualTable.Count == 0)
            {
                ds.IndividualTable.AddRow(ds.IndividualTable.NewRow());
            }
        }

        protected override void OnSyncTable(System.Data.DataTable tbl, EventArgs e) { }

        protected override void OnSyncRow(DataRow rw, EventArgs e)
        {
            int i;
            DataRow rwp;
            IndividualTableRow idp_prev;

            string username = Pellavo.Data.Rules.UserCredDataSetRules.UserInit((UserCredDataSet)base.LookupDataSet.GetDataSet("UserCredDataSet"));
            Misc.SetModified(rw, username, this.LockModified);

            // The first Individual row is the starting fallback parent for child rows that have no
            // parent row through a relation.
            idp_prev = ((IndividualDataSet)rw.Table.DataSet).IndividualTable[0];

            foreach (DataRelation drel in rw.Table.ParentRelations)
            {
                // Only relations whose child foreign-key constraint cascades updates are synced;
                // other relations are skipped.
                if (drel.ChildKeyConstraint == null || drel.ChildKeyConstraint.UpdateRule != Rule.Cascade)
                {
                    continue;
                }

                rwp = rw.GetParentRow(drel);
                if (rwp == null)
                {
                    rwp = idp_prev;
                }

                for (i = 0; i < drel.ParentColumns.Length; i++)
                {
                    // Writes only values that differ, comparing the boxed values with Equals; for
                    // example, a child IndID 5 under a parent with IndID 7 becomes 7.
                    if (!rw[drel.ChildColumns[i]].Equals(rwp[drel.ParentColumns[i]]))
                    {
                        rw[drel.ChildColumns[i]] = rwp[drel.ParentColumns[i]];
                    }
                }

                // The parent just used becomes the fallback for the next relation; the as-cast
                // gives null when that parent is not an IndividualTableRow.
                idp_prev = rwp as IndividualTableRow;
            }
        }

        #region Abstract Methods

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private TeamDataSetRules _trules;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _lockModified = false;
        public bool LockModified
        {
            get { return _lockModified; }
            set { _lockModified = value; }
        }

        public override void FillData(DataSet dsBase)
        {
            IndividualDataSet ds = (IndividualDataSet)dsBase;
            base.FillData(ds);
        }

        /// <summary>
        /// Expects dt to be the IndividualTable. The base store runs first, and only if it succeeds
        /// is each stored individual refreshed in the CodeDataSet cache and in its team links.
        /// </summary>
        public override bool StoreData(DataSet dsBase, DataTable dt)
        {
            bool success;

            CodeDataSet ds_code = (CodeDataSet)LookupDataSet.GetDataSet("CodeDataSet");
            IndividualDataSet ds_individual = (IndividualDataSet)dsBase;

            IndividualTable dt_individual = dt as IndividualTable;

            success = base.StoreData(ds_individual, dt);

            if (success)
            {
                foreach (IndividualTableRow rw in dt_individual.Rows)
                {
                    DataTableRules.RefreshData(DbSettings, ds_code.IndividualTable, rw.ValIndID);

                    // The cast to int requires ValIndID to hold a boxed int.
                    _trules.RefreshTeamIndividuals((int)rw.ValIndID);
                }
            }

            return success;
        }

        /// <summary>
        /// Deletes the first row's individual; when itemidTo has a value, it is passed to
        /// DeleteIndividual and then refreshed in the code cache and team links. PrepareData(ds,
        /// true) then resets the data set, which again leaves a row for the next use. Failures
        /// surface only as exceptions, because the shown path returns true.
        /// </summary>
        public bool DeleteData(IndividualDataSet ds, IndividualTable dt, object itemidTo)
        {
            using (CodeAccess deleteAccess = new CodeAccess(DbSettings))
            {
                IndividualTableRow rw = dt[0];
                deleteAccess.DeleteIndividual(rw.ValIndID, itemidTo);
            }

            if (Field.HasValue(itemidTo))
            {
                CodeDataSet ds_code = (CodeDataSet)LookupDataSet.GetDataSet("CodeDataSet");
                DataTableRules.RefreshData(DbSettings, ds_code.IndividualTable, itemidTo);

                _trules.RefreshTeamIndividuals((int)itemidTo);
            }

            PrepareData(ds, true);

            return true;
        }

        /// <summary>
        /// Asks the database through a short-lived CodeAccess whether the individual can be
        /// deleted.
        /// </summary>
        public bool CanDeleteData(object itemid)
        {
            using (CodeAccess deleteCheck = new CodeAccess(DbSettings))
            {
                return deleteCheck.CanDeleteIndividual(itemid);
            }
        }

        /// <summary>
        /// Only casts, so a data set of the wrong type throws InvalidCastException.
        /// </summary>
        protected override void Typecheck(DataSet dsBase)
        {
            IndividualDataSet ds = (IndividualDataSet)dsBase;
        }

        #endregion
    }

    public class IndividualLinkTableRules : DataTableRules
    {
        public IndividualLinkTableRules()
        {
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private IdGen _idgen = new IdGen();

        private TableRulesSyncTableEventHandler _syncTable;
        public override event TableRulesSyncTableEventHandler SyncTable
        {
            add { _syncTable = (TableRulesSyncTableEventHandler)System.Delegate.Combine(_syncTable, value); }
            remove { _syncTable = (TableRulesSyncTableEventHandler)System.Delegate.Remove(_syncTable, value); }
        }

        private TableRulesSyncRowEventHandler _syncRow;
        public override event TableRulesSyncRowEventHandler SyncRow
        {
            add { _syncRow = (TableRulesSyncRowEventHandler)System.Delegate.Combine(_syncRow, value); }
            remove { _syncRow = (TableRulesSyncRowEventHandler)System.Delegate.Remove(_syncRow, value); }
        }

        public override void FormatSeek(DataRow rwBase) { }

        /// <summary>
        /// Raises SyncTable once, then validates every row by index, including deleted rows, which
        /// the row overload returns from early.
        /// </summary>
        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            IndividualLinkTable dt = (IndividualLinkTable)dtBase;
            if (_syncTable != null)
            {
                _syncTable(dtBase, new EventArgs());
            }

            for (int i = 0; i < dt.Count; i++)
            {
                Validate(dbSettings, dt[i], lookupDataSet);
            }
        }

        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            IndividualLinkTableRow rw = (IndividualLinkTableRow)rwBase;

            // Initiate
            if (rw.HasErrors)
            {
                rw.ClearErrors();
            }

            // EndEdit commits pending edits so that the RowState checks below see them.
            rw.EndEdit();

            if (rw.RowState == DataRowState.Deleted)
            {
                return;
            }

            // Handlers may change or remove the row, so its state is tested again afterwards.
            if (_syncRow != null)
            {
                _syncRow(rw, new EventArgs());
            }

            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
            {
                return;
            }

            if (rw.RowState == DataRowState.Unchanged)
            {
                return;
            }

            // A null or negative IndLinkID is replaced with the next generated id, so a new row
            // added with -1 gets a real key before PostValidate.
            if (Convert.IsDBNull(rw.ValIndLinkID) || Convert.ToInt32(rw.ValIndLinkID) < 0)
            {
                rw.ValIndLinkID = _idgen.NextId(dbSettings, rw.Table);
            }

            // Update
            PostValidate(rw);
        }
    }
}

using System;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using Pellavo.Data.Access;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Rules of the TeamDataSet: teams and the individuals that make them up.
    /// </summary>
    public class TeamDataSetRules : DataSetRules
    {
        public TeamDataSetRules(DbSettings dbSettings, ILookupDataSet lookupDataSet)
            : base(dbSettings, lookupDataSet)
        {
            AddTableRules("Team", new TeamTableRules());
            AddTableRules("TeamIndividual", new TeamIndividualTableRules());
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

            TeamDataSet ds = (TeamDataSet)dsBase;
            // The data set always keeps one team row; OnSyncRow reads row 0 of the team table.
            if (ds.TeamTable.Count == 0)
            {
                ds.TeamTable.AddRow(ds.TeamTable.NewRow());
            }
        }

        protected override void OnSyncTable(DataTable tbl, EventArgs e) { }

        protected override void OnSyncRow(DataRow rw, EventArgs e)
        {
            string username = UserCredDataSetRules.UserInit((UserCredDataSet)LookupDataSet.GetDataSet(typeof(UserCredDataSet).Name));
            Misc.SetModified(rw, username, LockModified);

            // Key columns of the team's individuals are copied from their team row, or from row 0.
            DataRow rwPrev = ((TeamDataSet)rw.Table.DataSet).TeamTable[0];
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
            base.FillData((TeamDataSet)dsBase);
        }

        /// <summary>
        /// Deletes the first team of dt; its uses move to the team itemidTo when one is given.
        /// </summary>
        public bool DeleteData(TeamDataSet ds, TeamTable dt, object itemidTo)
        {
            using (CodeAccess codeAccess = new CodeAccess(DbSettings))
            {
                codeAccess.DeleteTeam(dt[0].ValTeamID, itemidTo);
            }

            PrepareData(ds, true);
            return true;
        }

        public bool CanDeleteData(object itemid)
        {
            using (CodeAccess codeAccess = new CodeAccess(DbSettings))
            {
                return codeAccess.CanDeleteTeam(itemid);
            }
        }

        /// <summary>
        /// Stores again every team that the individual belongs to, so that the teams' names follow
        /// the individual's changed or merged name.
        /// </summary>
        public void RefreshTeamIndividuals(int indID)
        {
            TeamDataSet dsRead = new TeamDataSet();
            TeamIndividualTableRow rwSeek = dsRead.TeamIndividualTable.NewRow();
            rwSeek.ValIndID = indID;
            SeekData(dsRead.TeamIndividualTable, rwSeek, null);

            foreach (TeamIndividualTableRow rwMember in dsRead.TeamIndividualTable)
            {
                TeamDataSet ds = new TeamDataSet();
                TeamTableRow rwTeam = ds.TeamTable.NewRow();
                rwTeam.ValTeamID = rwMember.ValTeamID;
                GetData(ds, rwTeam);
                if (ds.TeamTable.Count == 0 || !Field.HasValue(ds.TeamTable[0].ValTeamID))
                {
                    continue;
                }
                // Unchanged rows are not validated, so the team row is marked modified.
                ds.TeamTable[0].AcceptChanges();
                ds.TeamTable[0].SetModified();
                StoreData(ds, ds.TeamTable);
            }
        }

        protected override void Typecheck(DataSet dsBase)
        {
            TeamDataSet ds = (TeamDataSet)dsBase;
        }
    }
}

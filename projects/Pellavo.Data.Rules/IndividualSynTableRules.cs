using System;
using System.Collections.Generic;
using System.Data;
using Caltevan.Data.Access;
using Caltevan.Data.Rules;
using gl = Pellavo.Global.Literals;
using Pellavo.Data.Common;
using Pellavo.Global;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Defines rules for the manipulation of DataRow/s along the table IndividualSynTable
    /// </summary>
    public class IndividualSynTableRules : DataTableRules
    {
        /// <summary>
        /// Raised by Validate for the whole table before any row is checked; no handler means
        /// nothing is raised.
        /// </summary>
        public override event TableRulesSyncTableEventHandler SyncTable;
        public override event TableRulesSyncRowEventHandler SyncRow;

        /// <summary>
        /// One generator per rules instance; IDs for new synonym rows come from it, given the
        /// settings and the table.
        /// </summary>
        IdGen idIndSyn = new IdGen();

        public override void FormatSeek(DataRow rwBase)
        {
        }

        /// <summary>Validate all the rules belonging to row/s of the IndividualSynTable</summary>
        /// <param name="dbSettings">Database settings</param>
        /// <param name="dtBase">IndividualSynTable</param>
        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            IndividualSynTable t = (IndividualSynTable)dtBase;

            if (this.SyncTable != null) SyncTable(dtBase, new EventArgs());

            //
            // Make sure all rows are validated properly
            //
            for (Int32 n = 0; n < t.Count; ++n) this.Validate(dbSettings, t[n], lookupDataSet);
        }

        /// <summary>Validate all the rules belonging to a row of the IndividualSynTable</summary>
        /// <param name="dbSettings">Database settings</param>
        /// <param name="rwBase">IndividualSynTableRow row</param>
        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            //
            // The current rule expects the parameter to be a typed row. The parameter is converted to its typed counterpart.
            //
            IndividualSynTableRow r = (IndividualSynTableRow)rwBase;

            //
            // Reset errors if there are any
            //
            if (r.HasErrors) r.ClearErrors();
            // EndEdit commits any pending edit first, so the RowState checks below see the row's
            // final state rather than a proposed version.
            r.EndEdit();

            //
            // Only rows that are in fully proper state are accepted.
            //
            if (r.RowState == DataRowState.Deleted) return; // This is a waste of our time.

            // SyncRow handlers may change the row or remove it, which is why the row state is
            // tested again right after the call.
            if (this.SyncRow != null) this.SyncRow(r, new EventArgs());

            //
            // We only care for rows that are actively showing in the related DataGridView.
            //
            if (r.RowState == DataRowState.Deleted || r.RowState == DataRowState.Detached) return;

            //
            // We only care about modified records.
            // Note that we can do some unnecessary task here because
            // of the fact that some rows already created have been
            // assigned an ID. Tsk.
            //
            if (r.RowState == DataRowState.Unchanged) return;

            // A DBNull or negative ID marks a row that has not yet been given a real ID, so only
            // those rows draw a new one from the generator; rows with a non-negative ID keep it.
            if (Convert.IsDBNull(r.ValIndSynID) || Convert.ToInt32(r.ValIndSynID) < 0) r.ValIndSynID = this.idIndSyn.NextId(dbSettings, r.Table);

            //
            // Execute postwise the constraints applied to specific columns
            //
            this.PostValidate(r);
        }
    }

    /// <summary>
    /// Defines rules for the manipulation of DataRow/s along the table IndividualTable
    /// </summary>
    public class IndividualTableRules : DataTableRules
    {
        public override event TableRulesSyncTableEventHandler SyncTable;
        public override event TableRulesSyncRowEventHandler SyncRow;

        IdGen idIndNext = new IdGen();

        public override void FormatSeek(DataRow rwBase)
        {
        }

        /// <summary>Validate all the rules belonging to row/s of the IndividualTable</summary>
        /// <param name="dbSettings">Database settings</param>
        /// <param name="dtBase">IndividualTable</param>
        public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            IndividualTable t = (IndividualTable)dtBase;

            if (this.SyncTable != null) SyncTable(dtBase, new EventArgs());

            //
            // Synchronize related tables
            //
            IndividualTableRules.DependencySync(dbSettings, t);

            //
            // Make sure all rows are validated properly
            //
            for (Int32 n = 0; n < t.Count; ++n) this.Validate(dbSettings, t[n], lookupDataSet);
        }

        /// <summary>Validate all the rules belonging to a row of the IndividualTable</summary>
        /// <param name="dbSettings">Database settings</param>
        /// <param name="rwBase">IndividualTableRow row</param>
        public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            //
            // The current rule expects the parameter to be a typed row. The parameter is converted to its typed counterpart.
            //
            IndividualTableRow r = (IndividualTableRow)rwBase;

            //
            // Reset errors if there are any
            //
            if (r.HasErrors) r.ClearErrors();
            r.EndEdit();

            //
            // Only rows that are in fully proper state are accepted.
            //
            if (r.RowState == DataRowState.Deleted) return; // This is a waste of our time.

            if (this.SyncRow != null) this.SyncRow(r, new EventArgs());

            //
            // We only care for rows that are actively showing in the related DataGridView.
            //
            if (r.RowState == DataRowState.Deleted || r.RowState == DataRowState.Detached) return;

            //
            // We only care about modified records.
            // Note that we can do some unnecessary task here because
            // of the fact that some rows already created have been
            // assigned an ID. Tsk.
            //
            if (r.RowState == DataRowState.Unchanged) return;

            // As with synonyms, a DBNull or negative ID is taken to mean the row has no real ID
            // yet, and only then is a new one drawn.
            if (Convert.IsDBNull(r.ValIndID) || Convert.ToInt32(r.ValIndID) < 0) r.ValIndID = this.idIndNext.NextId(dbSettings, r.Table);

            //
            // Validate DatePartial
            //
            if (!DatePartial.IsValid(r.ValBirthDate)) r.SetColumnError(r.Table.ColBirthDate, DataTableRules.ValueInvalidText());
            // Both dates go through DatePartial, so they are checked by the same rule; a failure
            // marks the column but does not stop the rest of the validation.
            if (!DatePartial.IsValid(r.ValDeathDate)) r.SetColumnError(r.Table.ColDeathDate, DataTableRules.ValueInvalidText());

            //
            // Validate EMailAddress
            //
            if (!EMailAddress.IsValid(r.ValEMail)) r.SetColumnError(r.Table.ColEMail, DataTableRules.ValueInvalidText());

            //
            // Internal derivatives should just update their synth counterparts
            //
            IndividualTableRules.SynthSync(dbSettings, r);

            //
            // Execute postwise the constraints applied to specific columns
            //
            this.PostValidate(r);
        }

        /// <summary>
        /// Rebuilds the LinkList and SynList summary text on every parent row from its child rows.
        /// It does nothing when the table is empty or does not belong to an IndividualDataSet.
        /// </summary>
        static void DependencySync(DbSettings dbSettings, IndividualTable t)
        {
            if (t.Count == 0) return;

            IndividualDataSet ds = t.DataSet as IndividualDataSet;
            if (ds == null) return;

            DataRelationCollection childRelations = t.ChildRelations;
            if (childRelations.Count > 0)
            {
                if (t.Rows.Count > 0)
                {
                    // Every parent row is visited, and each child relation is handled inside that
                    // loop, so the cost grows with parents times relations times child rows.
                    foreach (IndividualTableRow rwParent in (IndividualTable)childRelations[0].ParentTable)
                    {
                        //
                        // In the following we access and update on a per (child) table basis in orderto minimize execution time
                        //
                        foreach (DataRelation relation in childRelations)
                        {
                            //
                            // Link table
                            //
                            if (relation.ChildTable.TableName.Equals(gl.btf(611169604)))
                            {
                                // Besides the parent's own children, every link row with no IndID
                                // is added to each parent's list. Such unattached rows therefore
                                // show up in the summary of every parent.
                                List<IndividualLinkTableRow> indiLink = new List<IndividualLinkTableRow>((IndividualLinkTableRow[])rwParent.GetChildRows(relation.RelationName));
                                foreach (IndividualLinkTableRow rwIndiLink in ds.IndividualLinkTable)
                                {
                                    if (!Field.HasValue(rwIndiLink.ValIndID)) indiLink.Add(rwIndiLink);
                                }
                                string lnksText = IndividualTableRules.FormatLinkList(dbSettings, indiLink);
                                // The value is assigned only when it differs, so a summary that
                                // has not changed does not put the parent row into a modified
                                // state.
                                if (!rwParent.ValLinkList.Equals(lnksText)) rwParent.ValLinkList = lnksText;
                                // A relation matches at most one of the two table names, so the
                                // synonym test can be skipped.
                                continue;
                            }

                            //
                            // Synonyms table
                            //
                            if (relation.ChildTable.TableName.Equals(gl.btf(611169617)))
                            {
                                List<IndividualSynTableRow> indiSyn = new List<IndividualSynTableRow>((IndividualSynTableRow[])rwParent.GetChildRows(relation.RelationName));
                                foreach (IndividualSynTableRow rwIndiSyn in ds.IndividualSynTable)
                                {
                                    // Synonym rows with no IndID are added to every parent's list,
                                    // the same way as unattached link rows.
                                    if (!Field.HasValue(rwIndiSyn.ValIndID)) indiSyn.Add(rwIndiSyn);
                                }
                                string synList = IndividualTableRules.FormatSynList(dbSettings, indiSyn);
                                // Assigned only when the text has changed, to avoid marking the
                                // row modified for nothing.
                                if (!rwParent.ValSynList.Equals(synList)) rwParent.ValSynList = synList;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Joins one entry per live row, type then URL, with a separator between entries. An empty
        /// list gives an empty string.
        /// </summary>
        static string FormatLinkList(DbSettings dbSettings, List<IndividualLinkTableRow> list)
        {
            string text = String.Empty;
            string sep = gl.btf(611160107);
            foreach (IndividualLinkTableRow r in list)
            {
                switch (r.RowState)
                {
                    //
                    // Ignore deleted
                    //
                    case DataRowState.Deleted:
                    case DataRowState.Detached:
                        break;

                    default:
                        {
                            // The separator goes only between entries, never in front of the first
                            // one.
                            if (text.Length > 0) text += sep;
                            text += Field.ToString(r.ValURLType) +
                                    gl.btf(611163678) +
                                    Field.ToString(r.ValURL);
                            break;
                        }
                }
            }
            return text;
        }

        static string FormatSynList(DbSettings dbSettings, List<IndividualSynTableRow> list)
        {
            string text = String.Empty;
            string sep = gl.btf(611160107);
            foreach (IndividualSynTableRow r in list)
            {
                switch (r.RowState)
                {
                    //
                    // Ignore deleted
                    //
                    case DataRowState.Deleted:
                    case DataRowState.Detached:
                        break;

                    default:
                        {
                            if (text.Length > 0) text += sep;
                            // The title is appended only when it has a value, so a name without a
                            // title gets no trailing joiner.
                            text += Field.ToString(r.ValFullName);
                            if (Field.HasValue(r.ValTitle))
                            {
                                text += gl.btf(611163678) + Field.ToString(r.ValTitle);
                            }
                            break;
                        }
                }
            }
            return text;
        }

        #region ---

        static void SynthSync(DbSettings dbSettings, IndividualTableRow indiRow)
        {
        }

        #endregion
    }

}

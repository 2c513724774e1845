/*
 * Carries out the import inbox's actions: accepting or refusing a job's imported data (all of it
 * or just the selected item), running an external synchronization routine loaded by reflection,
 * and setting toolbar actions enabled or checked from the current job's state and the user's role.
 * The current job is the first row of m_ds.ExJobTable, and most handlers read it. Each accept or
 * refuse path follows the same steps: show a wait message, end pending edits, discard unsaved
 * job-header changes, call jobRules, report the outcome with ShowJobStatusMessage, then requery
 * the job's grid-list row through CreateGridListKey and SaveOrRemoveGridRow and reload its items.
 * Grid helpers mark the columns where an item differs from a source row, and a row-style handler
 * paints those cells. The rest handles binding, combo filling, code display text, lookup column
 * order and merging the tool strip and menu.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

using Caltevan.Common;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using Pellavo.Data.Rules;
using Pellavo.Data.Common;

namespace WinApp.Forms
{
    public partial class InboxForm : ChildForm
    {
        /// <summary>
        /// Compares dest with source for each grid column. Each column's extended properties are
        /// cleared. A column whose values differ gets a marker property, its source value is copied
        /// into a new row appended to dest's table, and it takes the next visible index. Columns
        /// that are empty in dest are hidden, and the rest follow in order. Example: A differs, B
        /// is empty, C is equal and not empty, giving A index 0, B -1 and C index 1. With a null
        /// source, nothing is marked and only the hiding and ordering apply.
        /// </summary>
        private static void MarkDifferingColumns(DataRow dest, DataRow source, GridView view)
        {
            DataColumn Col;
            DataRow ModRow = null;
            if (source != null)
            {
                // The appended row copies dest's value in this one column, so it carries that
                // value next to the differing values filled in below.
                ModRow = dest.Table.NewRow();
                ModRow[StringLookup.ci(-645943391)] = dest[StringLookup.ci(-645943391)];
                dest.Table.Rows.Add(ModRow);
            }
            int VisInd = 0;
            foreach (GridColumn GridCol in view.Columns)
            {
                Col = dest.Table.Columns[GridCol.FieldName];
                DataColumn ModCol = source != null ? source.Table.Columns[GridCol.FieldName] : null;
                if (Col == null) continue;
                // Clearing here stops a marker from an earlier comparison staying on a column that
                // now matches; it removes every extended property on that column, not only the
                // marker.
                dest.Table.Columns[Col.ColumnName].ExtendedProperties.Clear();
                // Equals compares the boxed cell values, so two DBNull cells count as equal and
                // are not marked.
                if (Col != null && ModCol != null && dest[Col].Equals(source[ModCol]) == false)
                {
                    dest.Table.Columns[Col.ColumnName].ExtendedProperties.Add(StringLookup.ci(-645970477), StringLookup.ci(-645970491));
                    ModRow[Col] = source[ModCol];
                    GridCol.VisibleIndex = VisInd++;
                }
                else if (Caltevan.Data.Rules.Field.ToString(dest[Col]).Length == 0)
                {
                    GridCol.VisibleIndex = -1;
                }
                else
                {
                    GridCol.VisibleIndex = VisInd++;
                }
            }
        }

        /// <summary>
        /// Row-style handler that paints cells yellow on black when their column carries the marker
        /// written by MarkDifferingColumns.
        /// </summary>
        private void HighlightChangedCell(object sender, RowCellStyleEventArgs e)
        {
            // Only row handle 0 and negative handles other than -1 get past this check; every
            // positive handle returns at once.
            if (e.RowHandle == -1 ||
                e.RowHandle > 0 ||
                e.Column == null ||
                e.Column.ColumnHandle == -1)
            {
                return;
            }

            DevExpress.XtraGrid.Views.Base.ColumnView View = sender as DevExpress.XtraGrid.Views.Base.ColumnView;

            if (View == null) {
                return;
            }

            try
            {
                DataRow Row = View.GetDataRow(e.RowHandle);
                // The table column is picked by the grid column's handle used as an index, so the
                // right column is found only when the grid and the table list their columns in the
                // same positions.
                DataColumn Col = Row.Table.Columns[e.Column.ColumnHandle];
                if (Col.ExtendedProperties[StringLookup.ci(-645970477)] != null &&
                    Col.ExtendedProperties[StringLookup.ci(-645970477)].ToString() ==
                    StringLookup.ci(-645970491))
                {
                    e.Appearance.BackColor = Color.Yellow;
                    e.Appearance.ForeColor = Color.Black;
                    // Without the Use flags the new colours would not take effect over the view's
                    // own appearance.
                    e.Appearance.Options.UseBackColor = true;
                    e.Appearance.Options.UseForeColor = true;
                }
            }
            catch
            {}
        }

        /// <summary>
        /// Asks for a yes/no confirmation, then accepts all imported data of the current job,
        /// reports the result and refreshes the list and items.
        /// </summary>
        private void ConfirmAcceptAllImports()
        {
            using (MsgForm MsgDlg = new MsgForm())
            {
                MsgDlg.ShowIcon = MessageBoxIcon.Question;
                MsgDlg.ShowMsg = Strings.IMPORTACCEPTALL;
                MsgDlg.ShowDesc = Strings.IMPORTACCEPTALLMSG;
                MsgDlg.ShowButtons = MessageBoxButtons.YesNo;
                if (MsgDlg.ShowDialog(this) != DialogResult.Yes)
                {
                    return;
                }

                // Lets pending window messages run so the closed dialog is repainted before the
                // long accept starts.
                Application.DoEvents();
            }

            try
            {
                ShowMessage(PanelMessageType.Warning, Strings.IMPORTWAIT);
                Cursor.Current = Cursors.WaitCursor;

                Utility.EndCurrentEdits(this, components, m_ds);
                // Edits are committed first and the job-header rows are then reset to their last
                // accepted values, so no unsaved changes to the header go into AcceptData.
                m_ds.ExJobTable.RejectChanges();

                // AcceptData's boolean result picks the message: on success the message is chosen
                // from the job's stored status, on failure a generic import error is shown.
                if (jobRules.AcceptData(m_ds))
                {
                    ShowJobStatusMessage(m_ds.ExJobTable[0], ExJobStatusType.Accepted);
                }
                else
                {
                    ShowMessage(PanelMessageType.Error, Strings.IMPORTERROR);
                }

                // Refresh grid list
                SaveOrRemoveGridRow(CreateGridListKey(), true);

                // Reloads the items of the same job row so the grid shows the state after the
                // accept.
                LoadJobItems(m_ds.ExJobTable[0]);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                ShowMessage(PanelMessageType.Error, Strings.IMPORTERROR, ex.ToString());
            }
            finally
            {
                // Runs whether or not the accept failed, clearing the detail panel and returning
                // focus to the job list.
                ShowDetailForRow(null);
                m_gridJobList.Focus();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Accepts only the item shown in the detail grid, that is, the first row of the DataView
        /// bound to m_vgridJob.
        /// </summary>
        private void AcceptSelectedImport()
        {
            try
            {
                ShowMessage(PanelMessageType.Warning, Strings.IMPORTWAIT);
                Cursor.Current = Cursors.WaitCursor;

                Utility.EndCurrentEdits(this, components, m_ds);
                m_ds.ExJobTable.RejectChanges();

                DataView View = m_vgridJob.DefaultView.DataSource as DataView;
                // With no bound view or an empty one there is no item to accept; the finally block
                // still refreshes and reloads.
                if (View == null || View.Table.Rows.Count == 0) {
                    return;
                }

                // The item row is passed with the dataset, so jobRules acts on that one item
                // instead of the whole job.
                if (jobRules.AcceptData(m_ds, View.Table.Rows[0]))
                {
                    ShowJobStatusMessage(m_ds.ExJobTable[0], ExJobStatusType.Accepted);
                }
                else
                {
                    ShowMessage(PanelMessageType.Error, Strings.IMPORTERROR);
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                ShowMessage(PanelMessageType.Error, Strings.IMPORTERROR, ex.ToString());
            }
            finally
            {
                // Refresh grid list
                SaveOrRemoveGridRow(CreateGridListKey(), true);

                LoadJobItems(m_ds.ExJobTable[0]);

                ShowDetailForRow(null);
                // Focus goes back to the detail grid here, unlike the accept-all path, which
                // focuses the job list.
                m_gridDetail.Focus();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Refusing counterpart of ConfirmAcceptAllImports; it uses the same confirmation, refresh
        /// and error handling but calls RefuseData.
        /// </summary>
        private void ConfirmRefuseAllImports()
        {
            using (MsgForm MsgDlg = new MsgForm())
            {
                MsgDlg.ShowIcon = MessageBoxIcon.Question;
                MsgDlg.ShowMsg = Strings.IMPORTREFUSEALL;
                MsgDlg.ShowDesc = Strings.IMPORTREFUSEALLMSG;
                MsgDlg.ShowButtons = MessageBoxButtons.YesNo;
                if (MsgDlg.ShowDialog(this) != DialogResult.Yes)
                {
                    return;
                }

                Application.DoEvents();
            }

            try
            {
                ShowMessage(PanelMessageType.Warning, Strings.IMPORTWAIT);
                Cursor.Current = Cursors.WaitCursor;

                Utility.EndCurrentEdits(this, components, m_ds);
                m_ds.ExJobTable.RejectChanges();

                // The Rejected argument makes ShowJobStatusMessage show the refused message when
                // the job reaches a final status.
                if (jobRules.RefuseData(m_ds))
                {
                    ShowJobStatusMessage(m_ds.ExJobTable[0], ExJobStatusType.Rejected);
                }
                else
                {
                    ShowMessage(PanelMessageType.Error, Strings.IMPORTERROR);
                }

                // Refresh grid list
                SaveOrRemoveGridRow(CreateGridListKey(), true);

                LoadJobItems(m_ds.ExJobTable[0]);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                ShowMessage(PanelMessageType.Error, Strings.IMPORTERROR, ex.ToString());
            }
            finally
            {
                ShowDetailForRow(null);
                m_gridJobList.Focus();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Refuses only the item shown in the detail grid; it mirrors AcceptSelectedImport step for
        /// step.
        /// </summary>
        private void RefuseSelectedImport()
        {
            try
            {
                ShowMessage(PanelMessageType.Warning, Strings.IMPORTWAIT);
                Cursor.Current = Cursors.WaitCursor;

                Utility.EndCurrentEdits(this, components, m_ds);
                m_ds.ExJobTable.RejectChanges();

                DataView View = m_vgridJob.DefaultView.DataSource as DataView;
                if (View == null || View.Table.Rows.Count == 0) {
                    return;
                }

                // Passing the item row limits RefuseData to that one item.
                if (jobRules.RefuseData(m_ds, View.Table.Rows[0]))
                {
                    ShowJobStatusMessage(m_ds.ExJobTable[0], ExJobStatusType.Rejected);
                }
                else
                {
                    ShowMessage(PanelMessageType.Error, Strings.IMPORTERROR);
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                ShowMessage(PanelMessageType.Error, Strings.IMPORTERROR, ex.ToString());
            }
            finally
            {
                // Refresh grid list
                SaveOrRemoveGridRow(CreateGridListKey(), true);

                LoadJobItems(m_ds.ExJobTable[0]);

                ShowDetailForRow(null);
                m_gridDetail.Focus();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs an external synchronization routine. The assembly is loaded from the install
        /// folder, an instance of the named type is built with its parameterless constructor, and
        /// the named method is invoked. When that method reports new data together with a positive
        /// job id, the job data is reset and the new job is looked up.
        /// </summary>
        private void RunSyncJob()
        {
            ShowMessage();

            // Check for existence of the synchronization assembly.
            string AssemblyName = StringLookup.ci(-645970435);
            string Typename = StringLookup.ci(-645970463);
            string MethodName = StringLookup.ci(-645970504);

            int vJobID = 0;
            bool DataCreated = false;

            string Path = System.IO.Path.Combine(ProcessInfo.InstallFolder, AssemblyName);
            // A missing assembly file ends the call after a notice, before any loading is tried.
            if (File.Exists(Path) == false)
            {
                using (MsgForm MsgDlg = new MsgForm())
                {
                    MsgDlg.ShowIcon = MessageBoxIcon.Exclamation;
                    MsgDlg.ShowMsg = Strings.SYNCNOTFOUND;
                    MsgDlg.ShowDesc = Strings.SYNCNOTFOUNDMSG;
                    MsgDlg.ShowButtons = MessageBoxButtons.OK;
                    MsgDlg.ShowDialog(this);
                }
                return;
            }

            try
            {
                // Create instance of class and call the creation method
                Assembly Assem = Assembly.LoadFrom(Path);
                Type Type = Assem.GetType(Typename);
                if (Type != null)
                {
                    object Instance = Activator.CreateInstance(Type, null);
                    MethodInfo Mi = Type.GetMethod(MethodName);
                    if (Instance != null && Mi != null)
                    {
                        // The arguments are the form, the user's init value, the user's collection
                        // id and a job id that starts at zero. The last one is read back from the
                        // array after the call.
                        object[] setupArgs = new object[] { this, UserCredDataSetRules.UserInit(StaticDataSet.UserCred), UserCredDataSetRules.CollID(StaticDataSet.UserCred), vJobID };
                        // The cast needs the method to return a bool; any other return type throws
                        // and lands in the catch below.
                        DataCreated = (bool)Mi.Invoke(Instance, setupArgs);
                        // Reflection writes ref and out parameter values back into the argument
                        // array, so slot 3 holds the job id the method produced.
                        vJobID = (int)setupArgs[3];
                    }
                }

                if (DataCreated && vJobID > 0)
                {
                    // Clears the current job data before the new id is set, so the lookup starts
                    // from a fresh job row.
                    ReloadJobData();

                    // Set the created job on the import dataset and recall the querying
                    m_ds.ExJobTable[0].ValJobID = vJobID;
                    SeekJob();
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                ShowMessage(PanelMessageType.Error, Strings.SYNCERROR, ex.ToString());
            }
        }

        /// <summary>
        /// Chooses the panel message from the job's stored status after an accept or refuse, with
        /// statusType picking the text. Example: a stored Accepted_partly after an accept shows
        /// IMPORTACCEPTED, a stored Error shows IMPORTERROR, and any other status shows IMPORTNONE.
        /// </summary>
        private void ShowJobStatusMessage(ExJobTableRow jobRow, ExJobStatusType statusType)
        {
            switch ((ExJobStatusType)Convert.ToInt32(jobRow.ValExJobStatus))
            {
                case ExJobStatusType.Accepted:
                case ExJobStatusType.Rejected:
                case ExJobStatusType.Accepted_partly:
                    // The three final statuses share one branch, so the wording follows the
                    // requested action and not which final status was stored.
                    if (statusType == ExJobStatusType.Accepted)
                    {
                        ShowMessage(PanelMessageType.Info, Strings.IMPORTACCEPTED);
                    }
                    else if (statusType == ExJobStatusType.Rejected)
                    {
                        ShowMessage(PanelMessageType.Info, Strings.IMPORTREFUSED);
                    }
                    else
                    {
                        ShowMessage(PanelMessageType.Warning, Strings.IMPORTNONE);
                    }
                    break;
                case ExJobStatusType.Error:
                    ShowMessage(PanelMessageType.Warning, Strings.IMPORTERROR);
                    break;
                default:
                    ShowMessage(PanelMessageType.Warning, Strings.IMPORTNONE);
                    break;
            }
        }

        /// <summary>
        /// Builds a key array sized to the job grid table's primary key, filled from the same-named
        /// columns of the current job row. The index moves only on a match, so a missing column
        /// shifts later values left and leaves trailing slots null. Example: key (CollID, JobID)
        /// with only JobID in the job table gives [jobID, null].
        /// </summary>
        protected object[] CreateGridListKey()
        {
            // Create key of primary key rows
            DataRow jobRow = m_ds.ExJobTable[0];
            DataTable table = DataBinding.CurrentDataTable(m_grdJob.DataSource);
            object[] keys = new object[table.PrimaryKey.Length];
            int i = 0;

            DataColumn col = null;
            foreach (DataColumn column in table.PrimaryKey)
            {
                if ((col = jobRow.Table.Columns[column.ColumnName]) != null)
                {
                    keys[i] = jobRow[col];
                    ++i;
                }
            }
            return keys;
        }

        /// <summary>
        /// With requery true it reloads the grid rows that match keys from the database; otherwise
        /// it removes the matching rows locally. Either way the grid is refreshed, and any
        /// exception is swallowed.
        /// </summary>
        private void SaveOrRemoveGridRow(object[] keys, bool requery)
        {
            try
            {
                DataTable table = DataBinding.CurrentDataTable(m_grdJob.DataSource);
                if (requery)
                {
                    // The filter row is only created, not added to the table; it serves as the
                    // search template for SeekDataDirect.
                    DataRow filter = table.NewRow();
                    int i = 0;
                    foreach (DataColumn column in table.PrimaryKey)
                    {
                        // Keys are matched to primary-key columns by position. A key with no value
                        // leaves its filter column at the new row's default.
                        if (Field.HasValue(keys[i])) filter[column] = keys[i];
                        ++i;
                    }
                    DataSetRules.SeekDataDirect(DbConfig.DbSettings, table, filter, null);
                }
                else
                {
                    RemoveGridRowsByKey(keys);
                }

                m_grdJob.RefreshData();
            }
            catch
            { }
        }

        /// <summary>
        /// Remove row in the existing dataset, identified by its key(s)
        /// </summary>
        /// <param name="keys">Key(s) to be removed</param>
        private void RemoveGridRowsByKey(object[] keys)
        {
            try
            {
                // The sort expression lists the key columns that have values, joined by a
                // separator, and values holds their keys in the same order; DataView.FindRows
                // needs the two to match in count and order.
                DataTable table = DataBinding.CurrentDataTable(m_grdJob.DataSource);
                string columns = string.Empty;
                System.Collections.ArrayList values = new System.Collections.ArrayList();
                int i = 0;
                foreach (DataColumn col in table.PrimaryKey)
                {
                    if (Field.HasValue(keys[i]))
                    {
                        if (i > 0) columns += StringLookup.ci(-645944213);
                        columns += col.ColumnName;
                        values.Add(keys[i]);
                        ++i;
                    }
                }

                DataView DataView = new DataView(table);
                DataView.Sort = columns;

                // FindRows returns an array, so removing rows from the table inside the loop does
                // not disturb the enumeration.
                foreach (DataRowView rowView in DataView.FindRows(values.ToArray()))
                {
                    // Rows.Remove detaches the row outright instead of marking it deleted, so
                    // nothing records the removal for a later database update.
                    table.Rows.Remove(rowView.Row);
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Loads the names of a taxon with name status 0 into m_dsTaxon's view; a taxon id without
        /// a value loads nothing.
        /// </summary>
        private void AddTaxonName(object taxonID)
        {
            if (!Field.HasValue(taxonID))
            {
                return;
            }
            TaxonName02View taxonView = m_dsTaxon.TaxonName02View;
            TaxonName02ViewRow filter = taxonView.NewRow();
            filter.ValTaxonID = taxonID;
            filter.ValNameStatus = 0;
            DataSetRules.SeekDataDirect(DbConfig.DbSettings, taxonView, filter, null);
        }

        private void OnConfigRequested(object sender, EventArgs e)
        {
            ConfigColl();
        }

        private void OnFocusedRowChanged(object sender, EventArgs e)
        {
            try
            {
                // An invalid focused handle throws IndexOutOfRangeException, which is caught below
                // and clears the detail panel.
                DataRow dataRow = m_irvJob.GetDataRow(m_irvJob.FocusedRowHandle);
                ShowDetailForRow(dataRow);
            }
            catch (IndexOutOfRangeException)
            {
                ShowDetailForRow(null);
            }
        }

        /// <summary>
        /// Fills the combo box before its popup opens. It queries distinct source names from the
        /// job table, filtered by source type and the user's collection.
        /// </summary>
        private void LoadComboItems(object sender, CancelEventArgs e)
        {
            ComboBoxItemCollection items = ((ComboBoxEdit)sender).Properties.Items;
            items.BeginUpdate();
            items.Clear();
            // Cancel is set first so a query failure, which the empty catch swallows, keeps the
            // popup closed.
            e.Cancel = true;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                ExJobTable jobTable = m_ds.ExJobTable;
                // The filter is assembled from column names, sourceTypeFilter and the collection
                // id, with joining fragments taken from the lookup table.
                string filter = jobTable.ColSourceName.ColumnName + StringLookup.ci(-645943586) +
                    jobTable.ColSourceType.ColumnName + StringLookup.ci(-645948429) + sourceTypeFilter +
                    StringLookup.ci(-645943896) + jobTable.ColCollID.ColumnName +
                    StringLookup.ci(-645949147) + collID.ToString();
                DataSet result = DataTableRules.QueryFieldValues(DbConfig.DbSettings,
                    jobTable.TableName, jobTable.ColSourceName.ColumnName, filter);
                if (result != null && result.Tables.Count > 0)
                {
                    foreach (DataRow row in result.Tables[0].Rows)
                    {
                        items.Add(row[0]);
                    }
                }
                // After a successful query the popup opens only when at least one item came back.
                e.Cancel = items.Count == 0;
            }
            catch
            { }
            finally
            {
                items.EndUpdate();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Turns a '|'-separated list of code ids into text. Each id found in the code table with
        /// list type 26 adds its default-language name plus a separator, and other ids are skipped.
        /// Example: "5|12" where only 5 is type 26 shows the name of code 5 alone.
        /// </summary>
        private void FormatCodeDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            string value = Field.ToString(e.Value);
            if (string.IsNullOrEmpty(value))
            {
                return;
            }
            // RemoveEmptyEntries drops the empty pieces that come from doubled or trailing bars,
            // so they never reach Convert.ToInt32.
            string[] codeIDs = value.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            CodeListTable codeTable = m_dsCodes.CodeListTable;
            CodeListTableRow codeRow = null;
            string text = string.Empty;
            try
            {
                foreach (string codeID in codeIDs)
                {
                    codeRow = codeTable.FindByCodeID(Convert.ToInt32(codeID));
                    if (codeRow != null && codeRow.ValCodeListTypeID.Equals(26))
                    {
                        text = text + Field.ToString(LangHandler.GetDefaultText(codeRow.ValCodeName)) + StringLookup.ci(-645948866);
                    }
                }
            }
            catch
            {
                // A non-numeric id throws; emptying the text here leaves the cell showing its
                // default display text.
                text = string.Empty;
            }
            if (text.Length > 0)
            {
                // Removes the last two characters, the tail added after the final name.
                e.DisplayText = text.Substring(0, text.Length - 2);
            }
        }

        private void OnRefreshClick(object sender, EventArgs e)
        {
            SeekJob();
        }

        private void UpdateNewJobEnabled(object sender, EventArgs e)
        {
            // New jobs are allowed only when no job is loaded (no job row, or a row whose JobID is
            // DBNull) and the search panel is hidden.
            bool enabled = (m_ds.ExJobTable.Count == 0 ||
                Convert.IsDBNull(m_ds.ExJobTable[0].ValJobID)) && !m_panelSearchSource.Visible;
            ((Caltevan.Windows.Forms.Action)sender).Enabled = enabled;
        }

        private void OnReloadClick(object sender, EventArgs e)
        {
            ToggleSearchPanel();
        }

        private void UpdateToggleState(object sender, EventArgs e)
        {
            // The toggle needs at least one row in the job grid, and its checked state follows the
            // search panel's visibility.
            bool enabled = m_grdJob.DataRowCount > 0;
            ((Caltevan.Windows.Forms.Action)sender).Enabled = enabled;
            ((Caltevan.Windows.Forms.Action)sender).Checked = m_panelSearchSource.Visible;
        }

        private void OnMoveUpClick(object sender, EventArgs e)
        {
            MoveJobRow(-1);
        }

        private void UpdateMoveUpEnabled(object sender, EventArgs e)
        {
            // Moving a row needs at least two rows, and the search panel must be hidden.
            bool enabled = m_grdJob.DataRowCount > 1 && !m_panelSearchSource.Visible;
            ((Caltevan.Windows.Forms.Action)sender).Enabled = enabled;
        }

        private void OnMoveDownClick(object sender, EventArgs e)
        {
            MoveJobRow(1);
        }

        private void UpdateMoveDownEnabled(object sender, EventArgs e)
        {
            bool enabled = m_grdJob.DataRowCount > 1 && !m_panelSearchSource.Visible;
            ((Caltevan.Windows.Forms.Action)sender).Enabled = enabled;
        }

        private void OnNewJobClick(object sender, EventArgs e)
        {
            ReloadJobData();
        }

        private void OnAcceptAllClick(object sender, EventArgs e)
        {
            ConfirmAcceptAllImports();
        }

        /// <summary>
        /// Refuse needs Write access, a job with an id and a status that passes
        /// ExJobTableRules.IsValid, at least one item, and a status other than Accepted or Error. A
        /// job that is already Rejected can therefore still be refused.
        /// </summary>
        private void UpdateRefuseEnabled(object sender, EventArgs e)
        {
            bool inRole = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, m_roleName, AccessLevel.Write);
            ExJobTableRow jobRow = m_ds.ExJobTable.Count > 0 ? m_ds.ExJobTable[0] : null;
            bool isValid = jobRow != null ? Field.HasValue(jobRow.ValJobID) &&
                Field.HasValue(jobRow.ValExJobStatus) && ExJobTableRules.IsValid(jobRow) : false;
            bool canRefuse = false;
            if (isValid)
            {
                ExJobStatusType status = (ExJobStatusType)Convert.ToInt32(jobRow.ValExJobStatus);
                canRefuse = status != ExJobStatusType.Accepted && status != ExJobStatusType.Error &&
                    m_ds.ExJobItem01View.Count > 0;
            }
            ((Caltevan.Windows.Forms.Action)sender).Enabled = inRole & isValid & canRefuse;
        }

        private void OnRefuseAllClick(object sender, EventArgs e)
        {
            ConfirmRefuseAllImports();
        }

        private void UpdateAcceptEnabled(object sender, EventArgs e)
        {
            // Accept needs Admin access, unlike refuse, and it also excludes Rejected jobs.
            bool inRole = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, m_roleName, AccessLevel.Admin);
            ExJobTableRow jobRow = m_ds.ExJobTable.Count > 0 ? m_ds.ExJobTable[0] : null;
            bool isValid = jobRow != null ? Field.HasValue(jobRow.ValJobID) &&
                Field.HasValue(jobRow.ValExJobStatus) && ExJobTableRules.IsValid(jobRow) : false;
            bool canAccept = false;
            if (isValid)
            {
                ExJobStatusType status = (ExJobStatusType)Convert.ToInt32(jobRow.ValExJobStatus);
                canAccept = status != ExJobStatusType.Accepted && status != ExJobStatusType.Rejected &&
                    status != ExJobStatusType.Error && m_ds.ExJobItem01View.Count > 0;
            }
            ((Caltevan.Windows.Forms.Action)sender).Enabled = inRole & isValid & canAccept;
        }

        private void OnAcceptSelectedClick(object sender, EventArgs e)
        {
            AcceptSelectedImport();
        }

        private void OnRefuseSelectedClick(object sender, EventArgs e)
        {
            RefuseSelectedImport();
        }

        /// <summary>
        /// The search action's tag holds a kind and a parameter. The kind picks one of three popup
        /// search forms, each created on first use, kept in a field and reused, and sized 50 pixels
        /// smaller than this form in both directions. An unknown kind does nothing.
        /// </summary>
        private void OnOpenLinkedForm(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                string actionTag = Field.ToString(m_actSearchSource.Tag);
                if (string.IsNullOrEmpty(actionTag)) 
                {
                    return; // No action defined
                }
                // The split uses each character of the looked-up string as a separator; only the
                // first two pieces are used.
                string[] arrayActionTag = actionTag.Split(
                    StringLookup.ci(-645948719).ToCharArray());
                if (arrayActionTag.Length < 2) 
                {
                    return; // Missing parameter
                }
                string actionTagPart0 = arrayActionTag[0];
                string actionTagPart1 = arrayActionTag[1];

                if (actionTagPart0 == StringLookup.ci(-645970522))
                {
                    if (m_searchForm == null)
                    {
                        m_searchForm = ChildForm.CreateChildForm(
                            StringLookup.ci(-645949155),
                            StringLookup.ci(-645949183),
                            null);
                        // Size here is this form's size, so the popup fits inside the form.
                        m_searchForm.Size = Size - new Size(50, 50);
                    }
                    m_searchForm.ShowAsPopup(this, actionTagPart1, false);
                }
                else if (actionTagPart0 == StringLookup.ci(-645970596))
                {
                    if (m_imageSearchForm == null)
                    {
                        m_imageSearchForm = ChildForm.CreateChildForm(
                            StringLookup.ci(-645970618),
                            StringLookup.ci(-645970577),
                            null);
                        m_imageSearchForm.Size = Size - new Size(50, 50);
                    }
                    m_imageSearchForm.ShowAsPopup(this, actionTagPart1, false);
                }
                else if (actionTagPart0 == StringLookup.ci(-645970607))
                {
                    if (m_fromItemSearchForm == null)
                    {
                        m_fromItemSearchForm = ChildForm.CreateChildForm(
                            StringLookup.ci(-645949155),
                            StringLookup.ci(-645970673),
                            null);
                        m_fromItemSearchForm.Size = Size - new Size(50, 50);
                    }
                    m_fromItemSearchForm.ShowAsPopup(this, actionTagPart1, false);
                }
            }
            catch (Exception ex)
            {
                ShowMessage(PanelMessageType.Error, Strings.GETERROR, ex.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void UpdateIrisEnabled(object sender, EventArgs e)
        {
            Caltevan.Windows.Forms.Action action = (Caltevan.Windows.Forms.Action)sender;
            // Uses the same no-job and hidden-panel rule as a new job, with the system setting
            // SysConfig.IsIrisBG also required.
            bool visible = (m_ds.ExJobTable.Count == 0 || 
                Convert.IsDBNull(m_ds.ExJobTable[0].ValJobID)) && !m_panelSearchSource.Visible;
            action.Enabled = visible && SysConfig.IsIrisBG;
        }

        private void OnFocusedRowOpen(object sender, EventArgs e)
        {
            try
            {
                DataRow dataRow = m_grdJob.GetDataRow(m_grdJob.FocusedRowHandle);
                if (dataRow == null)
                {
                    return;
                }
                // The search panel is hidden and pending messages are processed before loading, so
                // the layout settles first.
                HideSearchPanel(false);
                Application.DoEvents();
                LoadJob(dataRow);
            }
            catch (IndexOutOfRangeException)
            {
                // A focused handle that no longer maps to a row resets the job data instead of
                // opening anything.
                ReloadJobData();
            }
        }

        private void OnRowKeyDown(object sender, KeyEventArgs e)
        {
            // Space opens the focused job; Handled keeps the key press away from the grid's own
            // handling.
            if (e.KeyCode == Keys.Space)
            {
                OnFocusedRowOpen(sender, null);
                e.Handled = true;
            }
        }

        private void OnEditKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Handled is set before the empty-text check, so Enter is consumed even when the
                // search is skipped.
                e.Handled = true;
                BaseEdit edCtrl = sender as BaseEdit;
                if (edCtrl != null)
                {
                    if (edCtrl.Text.Length == 0)
                    {
                        return;
                    }
                }
                OnRefreshClick(null, null);
            }
        }

        private void OnLongLocationChanged(object sender, EventArgs e)
        {
            // Reads the current global option and applies it only when it differs from the column
            // order already applied.
            SetLongLocationCode(AppConfig.GlobalOptions.LongLocationCode);
        }

        private void SetLongLocationCode(bool value)
        {
            // Swapping is its own reverse, so it must run only when the value changes or the
            // columns would get out of step with m_bLongLocationCode.
            if (value != m_bLongLocationCode)
            {
                m_bLongLocationCode = value;
                SwapLookUpColumns(m_rilLocationRef);
            }
        }

        /// <summary>
        /// Swaps the first two lookup columns through a temporary copy and displays whichever field
        /// is now first; the lookup must have at least two columns.
        /// </summary>
        private static void SwapLookUpColumns(RepositoryItemLookUpEdit lookup)
        {
            LookUpColumnInfoCollection columns = lookup.Columns;
            LookUpColumnInfo tmpInfo = new LookUpColumnInfo();
            tmpInfo.Assign(columns[0]);
            columns[0].Assign(columns[1]);
            columns[1].Assign(tmpInfo);
            lookup.DisplayMember = columns[0].FieldName;
        }

        private void UpdateCoordInputFormat()
        {
            int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            CollMapTableRow collMapdata = CollMapTableRules.GetCollMapData(m_dsCodes, collID);
            // A collection without map data clears the coordinate input format.
            if (collMapdata == null)
            {
                m_teRefNorth.InputFormat = string.Empty;
            }
            else
            {
                m_teRefNorth.InputFormat = GeoCoord.InputFormat(
                    (CoordFormatType)Convert.ToInt32(collMapdata.ValCoordFormat));
            }
        }

        private void UpdateItemNoFormat()
        {
            int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            // Both item-number editors get the same format, set by whether the user's collection
            // uses alphanumeric item numbers.
            bool hasAlpha = CollectionTableRules.UseAlphaItemNo(
                CollectionTableRules.GetCollData(m_dsCodes.CollectionTable, collID));
            Utility.SetItemNoFormat(m_teSearchTextBox, hasAlpha);
            Utility.SetItemNoFormat(m_teFromItemNo, hasAlpha);
        }

        /// <summary>
        /// Special bind procedure for modified fields
        /// </summary>
        protected virtual void BindModFields()
        {
            // Existing bindings are removed first because adding a binding for a property that is
            // already bound fails; errors during removal are ignored.
            string boundPropertyRefNorth = StringLookup.ci(-645943680);
            string boundPropertyRefRadius = StringLookup.ci(-645954316);

            string memberRefNorth = StringLookup.ci(-645954349);
            // For the radius, the bound property and the data member use the same lookup string.
            string memberRefRadius = StringLookup.ci(-645954316);

            try
            {
                if (DataBindings[boundPropertyRefNorth] != null)
                {
                    DataBindings.Remove(DataBindings[boundPropertyRefNorth]);
                }
                if (DataBindings[boundPropertyRefRadius] != null)
                {
                    DataBindings.Remove(DataBindings[boundPropertyRefRadius]);
                }
            }
            catch
            {}

            // Resets the modified display to empty before the bindings are made again.
            ShowModified(string.Empty, string.Empty);

            object dataSource = m_ds;
            // Binding members are written as the table name, a separator and the column, so they
            // resolve against the job table inside m_ds.
            string TableRef = m_ds.ExJobTable.TableName + StringLookup.ci(-645943630);

            try
            {
                DataBindings.Add(boundPropertyRefNorth, dataSource, TableRef + memberRefNorth);
                DataBindings.Add(boundPropertyRefRadius, dataSource, TableRef + memberRefRadius);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Answers one known key with a boxed bool that is true when the job table's mapping type
        /// for the user's collection equals 2. A null key or any other key returns null.
        /// </summary>
        public override object RetrieveData(string key)
        {
            if (key == null)
            {
                return null;
            }
            if (key.Equals(StringLookup.ci(-645948346)))
            {
                int userCollID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                int mappingType = codeRules.GetMappingType(m_dsCodes, 
                    m_ds.ExJobTable.TableName, userCollID);
                // The cast to object lets both sides of the conditional box to the same type.
                return mappingType == 2 ? true : (object)false;
            }
            return null;
        }

        /// <summary>
        /// Tool strip parenting
        /// </summary>
        public override void ParentToolStrip(ToolStripPanel panel, bool visible)
        {
            // Joins the form's toolbar into the host panel when shown and takes it out when
            // hidden.
            if (visible)
            {
                panel.Join(m_panelToolbar);
            }
            else
            {
                panel.Controls.Remove(m_panelToolbar);
            }
        }

        /// <summary>
        /// Menu strip parenting
        /// </summary>
        public override void ParentMenuStrip(MenuStrip strip, bool visible)
        {
            // Merges the form's menu items into the host strip when shown and reverts the merge
            // when hidden.
            if (visible)
            {
                ToolStripManager.Merge(m_menu, strip);
            }
            else
            {
                ToolStripManager.RevertMerge(strip, m_menu);
            }
            // The form's own menu stays hidden in both cases, because its items appear through the
            // merge instead.
            m_menu.Visible = false;
        }
    }
}

/*
 * Drives a project editing form: a read-only list grid over dsGridList beside a vertical detail
 * grid over dsLookup, with editors whose lookups read from dsCode. OnLoad hands _rules to the base
 * form, rebinds the lookup sources to dsCode, prepares the detail data and filters the
 * project-type lookup for the current user. Deleting goes through a confirmation dialog, then
 * _rules, then refreshes the list and drops the cached row in dsCode.ProjectTable; a successful
 * store reloads that cached row instead. The static TableMappingsChanged subscription must be
 * removed when the form is disposed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.Data;

using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace WinApp.Forms
{
    public partial class ProjectForm : BaseGridSplitForm
    {
        /// <summary>
        /// One rules instance serves the base form (via SetDetailRules), data preparation and
        /// deletion, so all three work against the same database settings and lookup data.
        /// </summary>
        private ProjectDataSetRules _rules = new ProjectDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);

        public ProjectForm()
        {
            InitializeComponent();

            // Set after InitializeComponent, so this width replaces the one the designer applied.
            vertGrid.RowHeaderWidth = 80;
            Utility.ScaleEditorButton(this); //ไม่ยุ่ง --> for button in xtragrid
            Utility.ScaleEditorButton(this, components); //ไม่ยุ่ง -->for editdevexpress

            // set LookupEditor event for displaying the person's initials and full name
            repLookPersonnel.CustomDisplayText +=
                delegate(object sender, CustomDisplayTextEventArgs e)
                {
                    // Empty values keep their default text. Otherwise the person is looked up into
                    // a scratch row, and the text becomes "initials : full name", e.g. initials X
                    // and name Y show as "X : Y". If the lookup fails or there are no initials,
                    // the default text stays.
                    if (!Caltevan.Data.Rules.Field.HasValue(e.Value)) return;

                    // NewRow gives a detached row used only as a buffer for LookupData; it is not
                    // added to the table here.
                    PersonnelTableRow _pers = dsCode.PersonnelTable.NewRow();
                    if (DataTableRules.LookupData(
                        DbConfig.DbSettings, dsCode.PersonnelTable,
                        e.Value, _pers) && Field.HasValue(_pers.ValPersInit))
                    {
                        e.DisplayText =
                            Field.ToString(_pers.ValPersInit) +
                            " : " +
                            Field.ToString(_pers.ValFullName);
                    }
                };

            editFullText.EditValueChanged += new EventHandler(editFullText_EditValueChanged);

            // The event is static, so the Disposed handler must unsubscribe it; otherwise a closed
            // form would stay referenced and still receive ClearData calls.
            CodeDataSetRules.TableMappingsChanged += CodeDataSetRules_TableMappingsChanged;
            this.Disposed += delegate
                {
                    CodeDataSetRules.TableMappingsChanged -= CodeDataSetRules_TableMappingsChanged;
                };
        }

        private void CodeDataSetRules_TableMappingsChanged(object sender, EventArgs e)
        {
            ClearData();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Rules and split are set before base.OnLoad, so the base load logic already has them.
            base.SetDetailRules(_rules);
            base.SplitProportion = 0.55f;
            base.OnLoad(e);

            // Binding lookup data sources
            global::Caltevan.Windows.Forms.DataBinding.RebindBindingSource(components, dsCode);

            // Preparing data sources
            _rules.PrepareData(dsLookup, false);

            // The project-type lookup lists only dynamic codes for the user's collection, ordered
            // by sort sequence and then by code name.
            int userCollID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            lktDynamicCodeBindingSource.Filter = CodeListTableRules.Filter(
                dsCode.CodeListTable, CodeListType.DynamicCode, userCollID);
            lktDynamicCodeBindingSource.Sort =
                dsCode.CodeListTable.ColSortSeq.ColumnName + ", " +
                dsCode.CodeListTable.ColCodeName.ColumnName;

            // Customizing form toolbar and elements
            base.ShowMaxSearch = false;
            actDelete.Text = Strings.DELETEPROJECT;
            base.EnableActions = true;

            base.FocusDataKeyRow();
        }

        public override DataRow ShowAsPopup(IWin32Window owner, object datakey, bool returndata)
        {
            // Groups are collapsed before the popup is shown.
            this.gridView.CollapseAllGroups();
            return base.ShowAsPopup(owner, datakey, returndata);
        }

        #region Overriden methods

        /// <summary>
        /// Code and name become LIKE patterns; type, publish flag and responsible person must match
        /// exactly. The returned column name is the sort order for the search.
        /// </summary>
        protected override string PrepSearchFieldsAndSort(DataRow rwSeek, DataRow rwOrg)
        {
            ProjectTableRow seek = rwSeek as ProjectTableRow;
            ProjectTableRow org = rwOrg as ProjectTableRow;

            seek.ValProjectCode = Field.LikeValue(org.ValProjectCode);
            seek.ValProjectName = Field.LikeValue(org.ValProjectName);
            seek.ValProjectTypeID = org.ValProjectTypeID;
            seek.ValPublish = org.ValPublish;
            seek.ValRespPerson = org.ValRespPerson;

            return seek.Table.ColProjectCode.ColumnName;
        }

        protected override bool DeleteData()
        {
            bool success = false;
            // Only the first row of the current detail table is treated as the project to delete.
            ProjectTable dt =
                DataBinding.CurrentDataTable(vertGrid.DataSource) as ProjectTable;

            // Get the current edit data
            vertGrid.CloseEditor();

            // Clear current message
            ShowMessage();

            object newId;
            bool clearrefs;

            // Show delete confirmation form
            using (ProjectDeleteForm form = new ProjectDeleteForm())
            {
                form.SetItemId(Convert.ToInt32(dt[0].ValProjectID));

                // Any answer other than Yes returns false before the cursor or data change.
                if (form.ShowDialog(this) != DialogResult.Yes) return false;

                // Replacing item data
                newId = form.NewId;
                clearrefs = form.ClearReferences;
            }

            try
            {
                ShowMessage(PanelMessageType.Info, Strings.DELETEWAIT);
                Cursor.Current = Cursors.WaitCursor;

                // The key is built before the delete, so the list and the cache can still be found
                // by it afterwards.
                object[] key = this.CreateGridListKey();
                if (_rules.DeleteData(dt.DataSet as ProjectDataSet, dt, newId, clearrefs))
                {
                    SyncGridList(key, false);
                    this.ProjectGridPopulate(key, false);
                    ShowMessage(PanelMessageType.Info, Strings.DELETEOK);
                    success = true;
                }
                else if (dt.HasErrors)
                {
                    // A failed delete that leaves row errors is reported as a data error; any
                    // other failure is reported as a delete error.
                    ShowMessage(PanelMessageType.Error, Strings.DATAERROR);
                }
                else
                {
                    ShowMessage(PanelMessageType.Error, Strings.DELETEERROR);
                }
            }
            catch (Exception ex)
            {
                Caltevan.Common.Logger.LogError(ex);
                this.ShowMessage(PanelMessageType.Error, Strings.DELETEERROR, ex.ToString());
            }
            finally
            {
                // Runs on every path through the try, including exceptions, so the wait cursor
                // never stays.
                Cursor.Current = Cursors.Default;
            }
            return success;
        }

        protected override bool StoreData()
        {
            bool success = base.StoreData();
            if (success)
            {
                // Refresh the stored row in the grid list
                object[] key = this.CreateGridListKey();
                // Only after a successful store is the cached copy replaced with a fresh lookup.
                this.ProjectGridPopulate(key, true);
            }
            return success;
        }

        #endregion

        /// <summary>
        /// Removes the row matching the key from dsCode.ProjectTable. When lookup is true it
        /// reloads the row from the database: a store passes true, a delete passes false. Any
        /// exception is discarded.
        /// </summary>
        private void ProjectGridPopulate(object[] key, bool lookup)
        {
            try
            {
                DataTable dt = dsCode.ProjectTable;
                DataRow rw = dt.Rows.Find(key);
                if (rw != null) dt.Rows.Remove(rw);
                if (lookup) DataTableRules.LookupData(DbConfig.DbSettings, dt, key, null);
            }
            catch { }
        }

        private void editFullText_EditValueChanged(object sender, EventArgs e)
        {
            TextEdit edit = sender as TextEdit;
            ProjectTableRow rw = (ProjectTableRow)base.CurrentRow();

            // due to the fact that void datarow throws exception out on accessing
            if (edit == null || rw == null || rw.HasErrors)
            {
                edit.Text = string.Empty;
                return;
            }

            // Shows "code : name", e.g. code P1 and name Alpha give "P1 : Alpha"; without a code,
            // only the name.
            string text = Field.HasValue(rw.ValProjectCode) ?
                Field.ToString(rw.ValProjectCode) + " : " : string.Empty;

            text += Field.ToString(rw.ValProjectName);
            edit.Text = text;
        }
    }
}

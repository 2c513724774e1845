using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace WinApp.Forms
{
    public class RegionForm : Caltevan.Windows.Forms.ChildForm
    {
        private string formKey;
        private object[] dataKeys;
        private RegionDataSetRules regionRules = new RegionDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
        private CodeDataSetRules codeRules = new CodeDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
        private Country2Div01View resultTable = new Country2Div01View();

        public RegionForm()
        {
            InitializeComponent();
            Utility.ScaleEditorButton(this);
            Utility.ScaleEditorButton(this, components);
            formKey = GetType().FullName;
            ctl_Grid.FocusedViewChanged += (sender, e) => BindModFields();
            gridView1.ShownEditor += Caltevan.XtraEditors.XtraGrid.SetGridEditorMaxlength;
            gridView3.ShownEditor += Caltevan.XtraEditors.XtraGrid.SetGridEditorMaxlength;
            gridView1.FocusedRowChanged += ShowRowPosition;
            gridView1.FocusedRowChanged += MasterView_FocusedRowChanged;
            gridView3.FocusedRowChanged += ShowRowPosition;
            gridView3.FocusedRowChanged += DetailView_FocusedRowChanged;
            CodeDataSetRules.TableMappingsChanged += CodeRules_TableMappingsChanged;
        }

        private void CodeRules_TableMappingsChanged(object sender, EventArgs e)
        {
            regionDataSet.Clear();
            regionRules.FillData(regionDataSet);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            regionDataSet = new RegionDataSet();
            regionRules.FillData(regionDataSet);
            Caltevan.Windows.Forms.DataBinding.RebindBindingSource(components, regionDataSet);
            Caltevan.XtraEditors.XtraGrid.RebindGridControl(this, regionDataSet);
            codeDataSet = StaticDataSet.Code;
            Caltevan.Windows.Forms.DataBinding.RebindBindingSource(components, codeDataSet);
            lblHeading.Text = Text;
            lblSubHeading.Text = string.Format(lblSubHeading.Text, Text.ToLower());
            int rowHeight = Utility.CalcGridRowHeight();
            Utility.SetGridRowHeightAll(this, rowHeight);
            ctl_Grid.ForceInitialize();
            gridView1.RefreshData();
            gridView1.FocusedRowHandle = -1;
            AdjustButtons();
            BindModFields();
            stInfo.Width = Utility.ScaleFieldWidth(stInfo.Width, this);
            stInfoMod.Width = Utility.ScaleFieldWidth(stInfoMod.Width, this);
            FocusDataKeyRow();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && Enabled)
            {
                ctl_Grid.Focus();
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            if (Modal)
            {
                e.Cancel = !CanDeactivate();
            }
            base.OnClosing(e);
        }

        public override DataRow ShowAsPopup(IWin32Window owner, object datakey, bool returndata)
        {
            if (!UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, formKey, AccessLevel.Read))
            {
                return null;
            }
            SetupPopup(returndata);
            dataKeys = new object[] { datakey };
            if (ShowDialog(owner) == DialogResult.OK)
            {
                return CurrentResRow();
            }
            return null;
        }

        public override DataRow ShowAsPopup(IWin32Window owner, object datakey)
        {
            return ShowAsPopup(owner, datakey, true);
        }

        public override DataRow ShowAsPopup(IWin32Window owner, object[] datakeys, bool returndata)
        {
            if (!UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, formKey, AccessLevel.Read))
            {
                return null;
            }
            SetupPopup(returndata);
            dataKeys = datakeys;
            if (ShowDialog(owner) == DialogResult.OK)
            {
                return CurrentResRow();
            }
            return null;
        }

        public override DataRow ShowAsPopup(IWin32Window owner, object[] datakeys)
        {
            return ShowAsPopup(owner, datakeys, true);
        }

        private void SetupPopup(bool returnData)
        {
            FormBorderStyle = FormBorderStyle.Sizable;
            ShowIcon = false;
            ControlBox = true;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            BringToFront();
            Utility.SetToolbarHeight(toolStripPanel, AppConfig.GlobalOptions.LargeToolbar);
            actAccept.Visible = returnData;
            actTerminate.Visible = true;
            menuPanel.Height = 1;
            ShowMessage();
        }

        protected void FocusDataKeyRow()
        {
            gridView1.CollapseAllGroups();
            gridView1.CollapseAllDetails();
            gridView1.ActiveFilterString = string.Empty;
            gridView1.FocusedRowHandle = -1;
            if (dataKeys == null || dataKeys.Length != 5)
            {
                gridView1.RefreshData();
                return;
            }
            Country1DivTableRow div1Row = regionDataSet.Country1DivTable.NewRow();
            div1Row.ValCountryCode = dataKeys[0] != null ? dataKeys[0] : Convert.DBNull;
            div1Row.ValDiv1ID = dataKeys[1] != null ? dataKeys[1] : Convert.DBNull;
            div1Row.ValDiv1Name = dataKeys[2] != null ? dataKeys[2] : Convert.DBNull;
            Country2DivTableRow div2Row = regionDataSet.Country2DivTable.NewRow();
            div2Row.ValDiv2ID = dataKeys[3] != null ? dataKeys[3] : Convert.DBNull;
            div2Row.ValDiv2Name = dataKeys[4] != null ? dataKeys[4] : Convert.DBNull;
            DataView div1View = regionDataSet.Country1DivTable.DefaultView;
            DataView div2View = regionDataSet.Country2DivTable.DefaultView;
            int div1Index = -1;
            int div2Index = -1;
            if (Caltevan.Data.Rules.Field.HasValue(div2Row.ValDiv2ID) || Caltevan.Data.Rules.Field.HasValue(div2Row.ValDiv2Name))
            {
                if (Caltevan.Data.Rules.Field.HasValue(div2Row.ValDiv2ID))
                {
                    div2View.Sort = div2Row.Table.ColDiv2ID.ColumnName;
                    div2Index = div2View.Find(div2Row.ValDiv2ID);
                }
                else if (Caltevan.Data.Rules.Field.HasValue(div2Row.ValDiv2Name))
                {
                    div2View.Sort = div2Row.Table.ColDiv2Name.ColumnName;
                    div2Index = div2View.Find(div2Row.ValDiv2Name);
                }
                if (div2Index >= 0)
                {
                    div2Row = div2View[div2Index].Row as Country2DivTableRow;
                    if (div2Row != null)
                    {
                        div1Row.ValDiv1ID = div2Row.ValDiv1ID;
                    }
                }
            }
            if (Caltevan.Data.Rules.Field.HasValue(div1Row.ValDiv1ID) || Caltevan.Data.Rules.Field.HasValue(div1Row.ValDiv1Name))
            {
                if (Caltevan.Data.Rules.Field.HasValue(div1Row.ValDiv1ID))
                {
                    div1View.Sort = div1Row.Table.ColDiv1ID.ColumnName;
                    div1Index = div1View.Find(div1Row.ValDiv1ID);
                }
                else if (Caltevan.Data.Rules.Field.HasValue(div1Row.ValDiv1Name))
                {
                    div1View.Sort = div1Row.Table.ColDiv1Name.ColumnName;
                    div1Index = div1View.Find(div1Row.ValDiv1Name);
                }
                if (div1Index >= 0)
                {
                    div1Row = div1View[div1Index].Row as Country1DivTableRow;
                }
            }
            if (Caltevan.Data.Rules.Field.HasValue(div1Row.ValCountryCode))
            {
                gridView1.ActiveFilterString = div1Row.Table.ColCountryCode.ColumnName + StringResources.GetString(116707918) + Caltevan.Data.Rules.Field.ToString(div1Row.ValCountryCode) + StringResources.GetString(116692475);
                gridView1.SetRowExpanded(-1, true);
                if (div1Index >= 0)
                {
                    int masterHandle = gridView1.LocateByValue(div1Row.Table.ColDiv1ID.ColumnName, div1Row.ValDiv1ID, null);
                    gridView1.FocusedRowHandle = masterHandle;
                    if (div2Index >= 0)
                    {
                        gridView1.ExpandMasterRow(gridView1.FocusedRowHandle);
                        GridView detailView = gridView1.GetDetailView(gridView1.FocusedRowHandle, 0) as GridView;
                        if (detailView != null)
                        {
                            int detailHandle = detailView.LocateByValue(div2Row.Table.ColDiv2ID.ColumnName, div2Row.ValDiv2ID, null);
                            detailView.FocusedRowHandle = detailHandle;
                        }
                    }
                }
            }
            gridView1.RefreshData();
            div1View.Sort = string.Empty;
            div2View.Sort = string.Empty;
        }

        protected DataRow CurrentResRow()
        {
            resultTable.Clear();
            Country2Div01ViewRow resultRow = resultTable.NewRow();
            Country1DivTableRow div1Row = gridView1.GetDataRow(gridView1.FocusedRowHandle) as Country1DivTableRow;
            if (div1Row == null)
            {
                return null;
            }
            resultRow.ValCountryCode = div1Row.ValCountryCode;
            resultRow.ValDiv1ID = div1Row.ValDiv1ID;
            resultRow.ValDiv1Name = div1Row.ValDiv1Name;
            resultRow.ValOfficial = 1;
            GridView detailView = gridView1.GetDetailView(gridView1.FocusedRowHandle, 0) as GridView;
            if (detailView != null)
            {
                Country2DivTableRow div2Row = detailView.GetDataRow(detailView.FocusedRowHandle) as Country2DivTableRow;
                if (div2Row != null)
                {
                    resultRow.ValDiv2ID = div2Row.ValDiv2ID;
                    resultRow.ValDiv2Name = div2Row.ValDiv2Name;
                }
            }
            return resultRow;
        }

        public override bool CanDeactivate()
        {
            if (!AppConfig.GlobalOptions.ConfirmUnsaved)
            {
                return true;
            }
            if (!UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, formKey, AccessLevel.Write))
            {
                return true;
            }
            DataTable table = Caltevan.Windows.Forms.DataBinding.CurrentDataTable(ctl_Grid.MainView.DataSource);
            Utility.EndCurrentEdits(this, components, table.DataSet);
            if (!Caltevan.Data.Rules.DataSetRules.HasChanges(table, true))
            {
                return true;
            }
            using (Caltevan.Windows.Forms.MsgForm msgForm = new Caltevan.Windows.Forms.MsgForm())
            {
                msgForm.ShowIcon = MessageBoxIcon.Question;
                msgForm.ShowMsg = Strings.NOTSAVED;
                msgForm.ShowDesc = Strings.NOTSAVEDMSG;
                msgForm.ShowDescBackColor = System.Drawing.SystemColors.Info;
                msgForm.ShowButtons = MessageBoxButtons.OKCancel;
                if (msgForm.ShowDialog(this) != DialogResult.No)
                {
                    return false;
                }
                Application.DoEvents();
            }
            try
            {
                table.RejectChanges();
            }
            catch
            {
            }
            return true;
        }

        protected virtual void ClearData()
        {
            DataTable table = Caltevan.Windows.Forms.DataBinding.CurrentDataTable(ctl_Grid.MainView.DataSource);
            if (table == null)
            {
                return;
            }
            table.Clear();
            ShowMessage();
        }

        protected virtual void PrintList()
        {
            Caltevan.XtraEditors.XtraPrinting.PrintComponent(ctl_Grid, SysConfig.Value.SystemName, lblHeading.Text, this);
        }

        protected virtual void ResetUnsavedData()
        {
            try
            {
                DataTable table = Caltevan.Windows.Forms.DataBinding.CurrentDataTable(ctl_Grid.MainView.DataSource);
                if (table == null)
                {
                    return;
                }
                ctl_Grid.MainView.CloseEditor();
                BindingSource bindingSource = ctl_Grid.MainView.DataSource as BindingSource;
                if (bindingSource != null)
                {
                    bindingSource.SuspendBinding();
                }
                table.RejectChanges();
                if (bindingSource != null)
                {
                    bindingSource.ResumeBinding();
                }
                ctl_Grid.MainView.RefreshData();
                ShowMessage();
            }
            catch (Exception ex)
            {
                Caltevan.Common.Logger.LogError(ex);
                ShowMessage(Caltevan.Windows.Forms.PanelMessageType.Error, Strings.SYSTEMERROR, ex.ToString());
            }
        }

        protected virtual void RepeatData()
        {
        }

        protected virtual void StoreData()
        {
            try
            {
                base.ShowMessage(Caltevan.Windows.Forms.PanelMessageType.Info, Strings.STOREWAIT);
                Cursor.Current = Cursors.WaitCursor;
                DataTable table = Caltevan.Windows.Forms.DataBinding.CurrentDataTable(ctl_Grid.MainView.DataSource);
                Utility.EndCurrentEdits(this, components, table.DataSet);
                if (regionRules.StoreData(regionDataSet, regionDataSet.Country1DivTable))
                {
                    base.ShowMessage(Caltevan.Windows.Forms.PanelMessageType.Info, Strings.STOREOK);
                }
                else if (regionDataSet.HasErrors)
                {
                    base.ShowMessage(Caltevan.Windows.Forms.PanelMessageType.Error, Strings.DATAERROR);
                }
                else
                {
                    base.ShowMessage(Caltevan.Windows.Forms.PanelMessageType.Error, Strings.STOREERROR);
                }
                RefreshMasterDetailView(ctl_Grid.MainView as GridView);
            }
            catch (Exception ex)
            {
                Caltevan.Common.Logger.LogError(ex);
                ShowMessage(Caltevan.Windows.Forms.PanelMessageType.Error, Strings.STOREERROR, ex.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        protected virtual void InsertRow(ColumnView cv)
        {
            if (cv.GridControl.LevelTree.Nodes.OwnerNode.Nodes.Count == 0)
            {
                Caltevan.XtraEditors.XtraGrid.InsertGridRow(cv);
                return;
            }
            InsertMasterDetailGridRow(cv, false);
        }

        protected virtual void InsertMasterDetailGridRow(ColumnView cv, bool insDetail)
        {
            DataTable table = null;
            int relationIndex = -1;
            DataRowView focusedRowView = null;
            if (cv.FocusedRowHandle >= 0 || insDetail)
            {
                focusedRowView = cv.GetRow(cv.FocusedRowHandle) as DataRowView;
                if (focusedRowView != null)
                {
                    focusedRowView.EndEdit();
                }
                Application.DoEvents();
            }
            if (insDetail && !cv.IsDetailView && cv.GridControl.LevelTree.Nodes.OwnerNode.Nodes.Count > 0)
            {
                GridView gridView = cv as GridView;
                if (gridView != null && !gridView.IsGroupRow(gridView.FocusedRowHandle))
                {
                    relationIndex = 0;
                    GridLevelNode levelNode = cv.GridControl.LevelTree.Nodes.OwnerNode.Nodes[relationIndex];
                    if (focusedRowView != null)
                    {
                        table = focusedRowView.DataView.Table.DataSet.Relations[levelNode.RelationName].ChildTable;
                    }
                }
            }
            if (table == null)
            {
                table = Caltevan.Windows.Forms.DataBinding.CurrentDataTable(cv.DataSource);
            }
            DataRow newRow = table.NewRow();
            ColumnView parentView = null;
            if (cv.IsDetailView)
            {
                parentView = (ColumnView)cv.ParentView;
            }
            else if (relationIndex >= 0)
            {
                parentView = cv;
            }
            if (parentView != null)
            {
                DataRow parentRow = parentView.GetDataRow(parentView.FocusedRowHandle);
                foreach (DataColumn keyColumn in parentRow.Table.PrimaryKey)
                {
                    try
                    {
                        newRow[keyColumn.ColumnName] = parentRow[keyColumn.ColumnName];
                    }
                    catch
                    {
                    }
                }
                bool hasKey = false;
                foreach (DataColumn keyColumn in newRow.Table.PrimaryKey)
                {
                    if (!Convert.IsDBNull(keyColumn))
                    {
                        hasKey = true;
                    }
                }
                if (!hasKey)
                {
                    return;
                }
            }
            if (parentView == null && newRow[newRow.Table.PrimaryKey[0]] == Convert.DBNull)
            {
                regionRules.Validate(newRow);
            }
            if (cv.GroupCount > 0 && focusedRowView != null)
            {
                foreach (GridColumn column in cv.GroupedColumns)
                {
                    try
                    {
                        newRow[column.FieldName] = focusedRowView.Row[column.FieldName];
                    }
                    catch
                    {
                    }
                }
            }
            table.Rows.Add(newRow);
            if (parentView != null && relationIndex >= 0)
            {
                int parentHandle = parentView.FocusedRowHandle;
                GridView parentGrid = parentView as GridView;
                if (parentGrid != null)
                {
                    parentGrid.ExpandMasterRow(parentHandle, relationIndex);
                    cv = (ColumnView)parentGrid.GetDetailView(parentHandle, relationIndex);
                }
            }
            if (cv == null)
            {
                return;
            }
            if (cv is GridView)
            {
                cv.DetailHeight = (cv.RowCount + 1) * ((GridView)cv).RowHeight + 15;
            }
        }

        protected virtual bool CanDeleteRow(ColumnView cv)
        {
            if (cv.FocusedRowHandle < 0)
            {
                return false;
            }
            return true;
        }

        protected virtual void DeleteRow(ColumnView cv)
        {
            DataRow row = Caltevan.XtraEditors.XtraGrid.GetFocusedGridRow(cv);
            cv.GridControl.Focus();
            if (row == null)
            {
                return;
            }
            bool confirm = row.RowState != DataRowState.Added;
            if (confirm)
            {
                using (Caltevan.Windows.Forms.MsgForm msgForm = new Caltevan.Windows.Forms.MsgForm())
                {
                    msgForm.ShowIcon = MessageBoxIcon.Exclamation;
                    msgForm.ShowMsg = Strings.CONFIRMDELETE;
                    msgForm.ShowDesc = Strings.DELLINE;
                    msgForm.ShowDescBackColor = System.Drawing.SystemColors.Info;
                    msgForm.ShowButtons = MessageBoxButtons.OKCancel;
                    if (msgForm.ShowDialog(this) != DialogResult.Yes)
                    {
                        return;
                    }
                }
            }
            try
            {
                cv.DeleteRow(cv.FocusedRowHandle);
                if (confirm)
                {
                    base.ShowMessage(Caltevan.Windows.Forms.PanelMessageType.Info, Strings.DELDATA);
                }
            }
            catch (Exception ex)
            {
                ShowMessage(Caltevan.Windows.Forms.PanelMessageType.Error, Strings.SETERROR, ex.ToString());
            }
        }

        public static void RefreshMasterDetailView(GridView gv)
        {
            if (gv == null)
            {
                return;
            }
            if (gv.GridControl.LevelTree.Nodes.OwnerNode.Nodes.Count == 0)
            {
                return;
            }
            gv.BeginUpdate();
            for (int rowHandle = 0; rowHandle < gv.RowCount; rowHandle++)
            {
                if (gv.GetMasterRowExpanded(rowHandle))
                {
                    int relationIndex = gv.GetVisibleDetailRelationIndex(rowHandle);
                    if (relationIndex >= 0)
                    {
                        gv.CollapseMasterRow(rowHandle);
                        gv.ExpandMasterRow(rowHandle, relationIndex);
                    }
                }
            }
            gv.EndUpdate();
        }

        private void MasterView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            Country1DivTableRow row = gridView1.GetDataRow(e.FocusedRowHandle) as Country1DivTableRow;
            if (row == null)
            {
                return;
            }
            UpdateLookup(row);
        }

        private void DetailView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            Country2DivTableRow row = (sender as GridView).GetDataRow(e.FocusedRowHandle) as Country2DivTableRow;
            if (row == null)
            {
                return;
            }
            UpdateLookup(row);
        }

        private void UpdateLookup(Country1DivTableRow row)
        {
            string filter = StringResources.GetString(116692467);
            if (row != null && !Convert.IsDBNull(row.ValCountryCode))
            {
                filter = row.Table.ColCountryCode.ColumnName + StringResources.GetString(116707918) + Caltevan.Data.Rules.Field.ToString(row.ValCountryCode) + StringResources.GetString(116707982);
                if (!Convert.IsDBNull(row.ValDiv1ID))
                {
                    filter = filter + StringResources.GetString(116707969) + row.Table.ColDiv1ID.ColumnName + StringResources.GetString(116673913) + Caltevan.Data.Rules.Field.ToString(row.ValDiv1ID);
                }
            }
            Utility.SetViewFilter(pstItemGridLookUpEdit.View, filter);
        }

        private void UpdateLookup(Country2DivTableRow row)
        {
            Country2Div02View view = regionDataSet.Country2Div02View;
            view.Clear();
            Country1DivTableRow div1Row = regionDataSet.Country1DivTable.FindByDiv1ID((int)row.ValDiv1ID);
            if (row != null && div1Row != null && !Convert.IsDBNull(div1Row.ValCountryCode))
            {
                string countryCode = (Caltevan.Data.Rules.Field.ToString(div1Row.ValCountryCode) ?? string.Empty).Replace("'", "''");
                string where = StringResources.GetString(116691975) + view.ColCountryCode.ColumnName + StringResources.GetString(116707918) + countryCode + StringResources.GetString(116707982);
                if (!Convert.IsDBNull(row.ValDiv2ID))
                {
                    where = where + StringResources.GetString(116707969) + view.ColDiv2ID.ColumnName + StringResources.GetString(116673913) + Caltevan.Data.Rules.Field.ToString(row.ValDiv2ID) + StringResources.GetString(116683810);
                    where = where + StringResources.GetString(116691994) + view.ColDiv2Name.ColumnName + StringResources.GetString(116665183) + view.ColDiv1Name.ColumnName;
                }
                Caltevan.Data.Rules.DataSetRules.SeekDataDirect(regionRules.DbSettings, view, where);
            }
        }

        protected virtual void BindModFields()
        {
            string userProperty = StringResources.GetString(116658684);
            string dateProperty = StringResources.GetString(116682714);
            string userMember = StringResources.GetString(116682677);
            string dateMember = StringResources.GetString(116682714);
            try
            {
                if (DataBindings[userProperty] != null)
                {
                    DataBindings.Remove(DataBindings[userProperty]);
                }
                if (DataBindings[dateProperty] != null)
                {
                    DataBindings.Remove(DataBindings[dateProperty]);
                }
            }
            catch
            {
            }
            ShowModified(string.Empty, string.Empty);
            string prefix = string.Empty;
            object dataSource = null;
            if (ctl_Grid.FocusedView == null)
            {
                return;
            }
            if (ctl_Grid.MainView.Equals(ctl_Grid.FocusedView))
            {
                dataSource = ctl_Grid.DataSource;
                prefix = string.IsNullOrEmpty(ctl_Grid.DataMember) ? string.Empty : ctl_Grid.DataMember + StringResources.GetString(116695956);
            }
            else
            {
                dataSource = ctl_Grid.FocusedView.DataSource;
            }
            if (dataSource == null)
            {
                return;
            }
            try
            {
                DataBindings.Add(userProperty, dataSource, prefix + userMember);
                DataBindings.Add(dateProperty, dataSource, prefix + dateMember);
            }
            catch (Exception)
            {
            }
        }

        private void AdjustButtons()
        {
            if (!ctl_Grid.LevelTree.HasChildren)
            {
                btnAddDetailRow.Visible = false;
                btnDelRow.Left = btnAddDetailRow.Left;
            }
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F9)
            {
                btnStore.PerformClick();
            }
            else if (keyData == Keys.Escape && Modal)
            {
                DialogResult = DialogResult.Cancel;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        public override void ParentToolStrip(ToolStripPanel panel, bool visible)
        {
            if (visible)
            {
                panel.Join(TopToolStrip);
                return;
            }
            panel.Controls.Remove(TopToolStrip);
        }

        public override void ParentMenuStrip(MenuStrip strip, bool visible)
        {
            if (visible)
            {
                ToolStripManager.Merge(mainMenuStrip, strip);
            }
            else
            {
                ToolStripManager.RevertMerge(strip, mainMenuStrip);
            }
            mainMenuStrip.Visible = false;
        }

        public override void ParentStatusStrip(StatusStrip strip, bool visible)
        {
            if (visible)
            {
                strip.Items.Clear();
                ToolStripManager.Merge(stBoard, strip);
            }
            else
            {
                ToolStripManager.RevertMerge(strip, stBoard);
            }
            stBoard.Visible = false;
        }

        public override void ShowModified(string moduser, string moddate)
        {
            stInfoMod.Text = moduser.Trim() + StringResources.GetString(116683810) + moddate.Trim();
        }

        private void ShowRowPosition(object sender, FocusedRowChangedEventArgs e)
        {
            BaseView view = sender as BaseView;
            if (view == null || view.DataRowCount == 0)
            {
                stInfo.Text = string.Empty;
                return;
            }
            try
            {
                if (e.FocusedRowHandle < 0)
                {
                    stInfo.Text = view.DataRowCount.ToString();
                }
                else
                {
                    stInfo.Text = string.Format(StringResources.GetString(116692010), (e.FocusedRowHandle + 1).ToString(), view.DataRowCount.ToString());
                }
            }
            catch
            {
                stInfo.Text = string.Empty;
            }
        }

        public override void ShowMessage(Caltevan.Windows.Forms.PanelMessageType type, string text, string info)
        {
            base.ShowMessage(stConnected, stPageInfo, type, text, info, Strings.SYSTEMERROR);
        }

        private void actSeekAll_Execute(object sender, EventArgs e)
        {
        }

        private void actSeekAll_Update(object sender, EventArgs e)
        {
            Caltevan.Windows.Forms.Action action = (Caltevan.Windows.Forms.Action)sender;
            action.UpdateEx(false, action.Visible, false);
        }

        private void actSeekActive_Execute(object sender, EventArgs e)
        {
        }

        private void actSeekActive_Update(object sender, EventArgs e)
        {
            Caltevan.Windows.Forms.Action action = (Caltevan.Windows.Forms.Action)sender;
            action.UpdateEx(false, action.Visible, false);
        }

        private void actSeekPassive_Execute(object sender, EventArgs e)
        {
        }

        private void actSeekPassive_Update(object sender, EventArgs e)
        {
            Caltevan.Windows.Forms.Action action = (Caltevan.Windows.Forms.Action)sender;
            action.UpdateEx(false, action.Visible, false);
        }

        private void actFind_Execute(object sender, EventArgs e)
        {
            if (!CanDeactivate())
            {
                return;
            }
            ClearData();
        }

        private void actFind_Update(object sender, EventArgs e)
        {
            Caltevan.Windows.Forms.Action action = (Caltevan.Windows.Forms.Action)sender;
            action.UpdateEx(action.Visible, action.Visible, false);
        }

        private void actRejectData_Execute(object sender, EventArgs e)
        {
            ResetUnsavedData();
        }

        private void actRejectData_Update(object sender, EventArgs e)
        {
            Caltevan.Windows.Forms.Action action = (Caltevan.Windows.Forms.Action)sender;
            action.UpdateEx(action.Visible, action.Visible, false);
        }

        private void actRepeatData_Execute(object sender, EventArgs e)
        {
            RepeatData();
        }

        private void actRepeatData_Update(object sender, EventArgs e)
        {
            Caltevan.Windows.Forms.Action action = (Caltevan.Windows.Forms.Action)sender;
            action.UpdateEx(action.Visible, action.Visible, false);
        }

        private void actPrint_Execute(object sender, EventArgs e)
        {
            PrintList();
        }

        private void actPrint_Update(object sender, EventArgs e)
        {
            Caltevan.Windows.Forms.Action action = (Caltevan.Windows.Forms.Action)sender;
            action.UpdateEx(action.Visible && gridView1.RowCount > 0, action.Visible, false);
        }

        private void actClearSeek_Execute(object sender, EventArgs e)
        {
        }

        private void actClearSeek_Update(object sender, EventArgs e)
        {
        }

        private void actAddRow_Execute(object sender, EventArgs e)
        {
            InsertRow((ColumnView)ctl_Grid.FocusedView);
        }

        private void actAddRow_Update(object sender, EventArgs e)
        {
            bool allowed = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, formKey, AccessLevel.Write);
            ((Caltevan.Windows.Forms.Action)sender).Enabled = allowed;
        }

        private void actAddOurRow_Execute(object sender, EventArgs e)
        {
            InsertMasterDetailGridRow((ColumnView)ctl_Grid.FocusedView, true);
        }

        private void actAddOurRow_Update(object sender, EventArgs e)
        {
            bool allowed = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, formKey, AccessLevel.Write);
            ((Caltevan.Windows.Forms.Action)sender).Enabled = allowed && ctl_Grid.FocusedView != null && !ctl_Grid.FocusedView.IsDetailView;
        }

        private void actDelRow_Execute(object sender, EventArgs e)
        {
            DeleteRow((ColumnView)ctl_Grid.FocusedView);
        }

        private void actDelRow_Update(object sender, EventArgs e)
        {
            bool allowed = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, formKey, AccessLevel.Delete);
            bool canDelete = CanDeleteRow((ColumnView)ctl_Grid.FocusedView);
            ((Caltevan.Windows.Forms.Action)sender).Enabled = allowed & canDelete && ctl_Grid.FocusedView != null && ctl_Grid.FocusedView.DataRowCount > 0;
        }

        private void actStoreData_Execute(object sender, EventArgs e)
        {
            StoreData();
        }

        private void actStoreData_Update(object sender, EventArgs e)
        {
            bool allowed = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, formKey, AccessLevel.Write);
            ((Caltevan.Windows.Forms.Action)sender).Enabled = allowed && (ctl_Grid.FocusedView.RowCount > 0 || regionDataSet.HasChanges());
        }

        private void actAccept_Execute(object sender, EventArgs e)
        {
            if (!CanDeactivate())
            {
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void actAccept_Update(object sender, EventArgs e)
        {
            ((Caltevan.Windows.Forms.Action)sender).Enabled = gridView1.FocusedRowHandle >= 0;
        }

        private void actTerminate_Execute(object sender, EventArgs e)
        {
            if (!CanDeactivate())
            {
                return;
            }
            DialogResult = DialogResult.Cancel;
        }

        private void actTerminate_Update(object sender, EventArgs e)
        {
            ((Caltevan.Windows.Forms.Action)sender).Enabled = true;
        }

        private void mnDemoPrint_Execute(object sender, EventArgs e)
        {
            try
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(1000);
                new Caltevan.Windows.Forms.PrintForm().Print(mnDemoPrint.Text, true, this);
            }
            catch (Exception ex)
            {
                Caltevan.Common.Logger.LogError(ex);
                ShowMessage(Caltevan.Windows.Forms.PanelMessageType.Error, Strings.PRINTERROR, ex.ToString());
            }
        }

        private void actHelp_Execute(object sender, EventArgs e)
        {
            Caltevan.Windows.Forms.ParentForm parent = Utility.GetParentForm(this);
            if (parent == null)
            {
                return;
            }
            parent.DisplayData(StringResources.GetString(116692026), this);
        }

        private void actAbout_Execute(object sender, EventArgs e)
        {
            Caltevan.Windows.Forms.ParentForm parent = Utility.GetParentForm(this);
            if (parent == null)
            {
                return;
            }
            parent.DisplayData(StringResources.GetString(116692035), this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                CodeDataSetRules.TableMappingsChanged -= CodeRules_TableMappingsChanged;
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegionForm));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemGridLookUpEdit3 = new Caltevan.XtraEditors.RepositoryItemGridLookupEditEx();
            this.country2DivBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.regionDataSet = new Pellavo.Data.Common.RegionDataSet();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn33 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ctl_Grid = new DevExpress.XtraGrid.GridControl();
            this.contextMenuView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctx_menuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.ctx_menuDel = new System.Windows.Forms.ToolStripMenuItem();
            this.ctx_menuFind = new System.Windows.Forms.ToolStripMenuItem();
            this.country1DivBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.persistentRepository = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.repositoryItemLookDynEdit = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.repositoryItemLookDynEditSource = new System.Windows.Forms.BindingSource(this.components);
            this.codeDataSet = new Pellavo.Data.Common.CodeDataSet();
            this.pstItemGridLookUpEdit = new Caltevan.XtraEditors.RepositoryItemGridLookupEditEx();
            this.country1DivBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.toolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.TopToolStrip = new System.Windows.Forms.ToolStrip();
            this.tsBtnAccept = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnTerminate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnFind = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmnEndSave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmnTerminate = new System.Windows.Forms.ToolStripMenuItem();
            this.menuData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmFind = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSeekActive = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPassive = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmFindData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRejectData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRepeatData = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmPrintList = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPanel = new Caltevan.Windows.Forms.HeaderPanel();
            this.lblSubHeading = new System.Windows.Forms.Label();
            this.lblHeading = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.Label();
            this.stBoard = new System.Windows.Forms.StatusStrip();
            this.stConnected = new System.Windows.Forms.ToolStripStatusLabel();
            this.stPageInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.stInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.stInfoMod = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainMenuActionList = new Caltevan.Windows.Forms.ActionList(this.components);
            this.actAddRow = new Caltevan.Windows.Forms.Action(this.components);
            this.actAddOurRow = new Caltevan.Windows.Forms.Action(this.components);
            this.actDelRow = new Caltevan.Windows.Forms.Action(this.components);
            this.actAccept = new Caltevan.Windows.Forms.Action(this.components);
            this.actTerminate = new Caltevan.Windows.Forms.Action(this.components);
            this.actSeekActive = new Caltevan.Windows.Forms.Action(this.components);
            this.actSeekAll = new Caltevan.Windows.Forms.Action(this.components);
            this.actFind = new Caltevan.Windows.Forms.Action(this.components);
            this.actRejectData = new Caltevan.Windows.Forms.Action(this.components);
            this.actRepeatData = new Caltevan.Windows.Forms.Action(this.components);
            this.actPrint = new Caltevan.Windows.Forms.Action(this.components);
            this.mnDemoPrint = new Caltevan.Windows.Forms.Action(this.components);
            this.actSeekPassive = new Caltevan.Windows.Forms.Action(this.components);
            this.actHelp = new Caltevan.Windows.Forms.Action(this.components);
            this.actAbout = new Caltevan.Windows.Forms.Action(this.components);
            this.actClearSeek = new Caltevan.Windows.Forms.Action(this.components);
            this.actStoreData = new Caltevan.Windows.Forms.Action(this.components);
            this.btnAddDetailRow = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelRow = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddRow = new DevExpress.XtraEditors.SimpleButton();
            this.btnStore = new System.Windows.Forms.Button();
            this.toolPanel = new Caltevan.Windows.Forms.Panel();
            this.topPanel = new Caltevan.Windows.Forms.HeaderPanel();
            this.buttonPanel = new Caltevan.Windows.Forms.Panel();
            this.pnlMain = new Caltevan.Windows.Forms.Panel();
            this.contentPanel = new Caltevan.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.country2DivBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.regionDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctl_Grid)).BeginInit();
            this.contextMenuView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.country1DivBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookDynEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookDynEditSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pstItemGridLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.country1DivBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.toolStripPanel.SuspendLayout();
            this.TopToolStrip.SuspendLayout();
            this.mainMenuStrip.SuspendLayout();
            this.menuPanel.SuspendLayout();
            this.stBoard.SuspendLayout();
            this.toolPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridView3
            // 
            this.gridView3.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.Empty.BackColor")));
            this.gridView3.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridView3.Appearance.Empty.BackColor2")));
            this.gridView3.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView3.Appearance.Empty.GradientMode")));
            this.gridView3.Appearance.Empty.Options.UseBackColor = true;
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn33});
            this.gridView3.GridControl = this.ctl_Grid;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsCustomization.AllowFilter = false;
            this.gridView3.OptionsCustomization.AllowGroup = false;
            this.gridView3.OptionsDetail.AllowZoomDetail = false;
            this.gridView3.OptionsNavigation.AutoFocusNewRow = true;
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView3.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView3.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            this.gridView3.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedCell;
            this.gridView3.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn10, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridColumn7
            // 
            resources.ApplyResources(this.gridColumn7, "gridColumn7");
            this.gridColumn7.FieldName = "ValDiv2ID";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // gridColumn8
            // 
            resources.ApplyResources(this.gridColumn8, "gridColumn8");
            this.gridColumn8.FieldName = "ValDiv1ID";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn9
            // 
            resources.ApplyResources(this.gridColumn9, "gridColumn9");
            this.gridColumn9.FieldName = StringResources.GetString(116692811);
            this.gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn10
            // 
            resources.ApplyResources(this.gridColumn10, "gridColumn10");
            this.gridColumn10.FieldName = "ValDiv2Name";
            this.gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn12
            // 
            resources.ApplyResources(this.gridColumn12, "gridColumn12");
            this.gridColumn12.FieldName = "ValOfficial";
            this.gridColumn12.Name = "gridColumn12";
            // 
            // gridColumn13
            // 
            resources.ApplyResources(this.gridColumn13, "gridColumn13");
            this.gridColumn13.ColumnEdit = this.repositoryItemGridLookUpEdit3;
            this.gridColumn13.FieldName = StringResources.GetString(116692855);
            this.gridColumn13.Name = "gridColumn13";
            // 
            // repositoryItemGridLookUpEdit3
            // 
            resources.ApplyResources(this.repositoryItemGridLookUpEdit3, "repositoryItemGridLookUpEdit3");
            this.repositoryItemGridLookUpEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemGridLookUpEdit3.Buttons"))))});
            this.repositoryItemGridLookUpEdit3.DataSource = this.country2DivBindingSource;
            this.repositoryItemGridLookUpEdit3.DisplayMember = "ValDiv2Name";
            this.repositoryItemGridLookUpEdit3.Name = "repositoryItemGridLookUpEdit3";
            this.repositoryItemGridLookUpEdit3.PopupFormSize = new System.Drawing.Size(500, 0);
            this.repositoryItemGridLookUpEdit3.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repositoryItemGridLookUpEdit3.ValueMember = "ValDiv2ID";
            this.repositoryItemGridLookUpEdit3.View = this.gridView4;
            // 
            // country2DivBindingSource
            // 
            this.country2DivBindingSource.DataMember = "Country2Div02View";
            this.country2DivBindingSource.DataSource = this.regionDataSet;
            // 
            // regionDataSet
            // 
            this.regionDataSet.DataSetName = "RegionDataSet";
            this.regionDataSet.EnforceConstraints = false;
            this.regionDataSet.Locale = new System.Globalization.CultureInfo("");
            this.regionDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridView4
            // 
            this.gridView4.BestFitMaxRowCount = 15;
            this.gridView4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridView4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn17,
            this.gridColumn16,
            this.gridColumn19,
            this.gridColumn18,
            this.gridColumn20,
            this.gridColumn21});
            this.gridView4.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsBehavior.Editable = false;
            this.gridView4.OptionsMenu.EnableColumnMenu = false;
            this.gridView4.OptionsMenu.EnableFooterMenu = false;
            this.gridView4.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView4.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView4.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView4.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView4.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView4.OptionsView.ShowGroupPanel = false;
            this.gridView4.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView4.OptionsView.ShowIndicator = false;
            this.gridView4.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn17, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridColumn14
            // 
            resources.ApplyResources(this.gridColumn14, "gridColumn14");
            this.gridColumn14.FieldName = "ValDiv2ID";
            this.gridColumn14.Name = "gridColumn14";
            // 
            // gridColumn15
            // 
            resources.ApplyResources(this.gridColumn15, "gridColumn15");
            this.gridColumn15.FieldName = "ValDiv1ID";
            this.gridColumn15.Name = "gridColumn15";
            // 
            // gridColumn17
            // 
            resources.ApplyResources(this.gridColumn17, "gridColumn17");
            this.gridColumn17.FieldName = "ValDiv2Name";
            this.gridColumn17.Name = "gridColumn17";
            // 
            // gridColumn16
            // 
            resources.ApplyResources(this.gridColumn16, "gridColumn16");
            this.gridColumn16.FieldName = StringResources.GetString(116692811);
            this.gridColumn16.Name = "gridColumn16";
            // 
            // gridColumn19
            // 
            resources.ApplyResources(this.gridColumn19, "gridColumn19");
            this.gridColumn19.FieldName = StringResources.GetString(116692564);
            this.gridColumn19.Name = "gridColumn19";
            // 
            // gridColumn18
            // 
            resources.ApplyResources(this.gridColumn18, "gridColumn18");
            this.gridColumn18.FieldName = "ValDiv1Name";
            this.gridColumn18.Name = "gridColumn18";
            // 
            // gridColumn20
            // 
            resources.ApplyResources(this.gridColumn20, "gridColumn20");
            this.gridColumn20.FieldName = "ValSortorder";
            this.gridColumn20.Name = "gridColumn20";
            // 
            // gridColumn21
            // 
            resources.ApplyResources(this.gridColumn21, "gridColumn21");
            this.gridColumn21.FieldName = StringResources.GetString(116692670);
            this.gridColumn21.FieldNameSortGroup = "ValDiv1ID";
            this.gridColumn21.Name = "gridColumn21";
            // 
            // gridColumn33
            // 
            this.gridColumn33.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116686014))));
            this.gridColumn33.AppearanceCell.Options.HighPriority = true;
            this.gridColumn33.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn33.Name = StringResources.GetString(116686035);
            this.gridColumn33.OptionsColumn.AllowEdit = false;
            this.gridColumn33.OptionsColumn.AllowFocus = false;
            this.gridColumn33.OptionsColumn.AllowMove = false;
            this.gridColumn33.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn33.OptionsColumn.ReadOnly = true;
            this.gridColumn33.OptionsColumn.ShowCaption = false;
            resources.ApplyResources(this.gridColumn33, StringResources.GetString(116686035));
            // 
            // ctl_Grid
            // 
            this.ctl_Grid.ContextMenuStrip = this.contextMenuView;
            this.ctl_Grid.DataSource = this.country1DivBindingSource;
            resources.ApplyResources(this.ctl_Grid, "ctl_Grid");
            this.ctl_Grid.ExternalRepository = this.persistentRepository;
            gridLevelNode1.LevelTemplate = this.gridView3;
            gridLevelNode1.RelationName = "Country2DivTableCountry";
            this.ctl_Grid.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.ctl_Grid.MainView = this.gridView1;
            this.ctl_Grid.Name = "ctl_Grid";
            this.ctl_Grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1,
            this.gridView3});
            // 
            // contextMenuView
            // 
            this.contextMenuView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctx_menuAdd,
            this.ctx_menuDel,
            this.ctx_menuFind});
            this.contextMenuView.Name = "contextMenuView";
            this.contextMenuView.ShowItemToolTips = false;
            resources.ApplyResources(this.contextMenuView, "contextMenuView");
            // 
            // ctx_menuAdd
            // 
            this.mainMenuActionList.SetAction(this.ctx_menuAdd, this.actAddRow);
            this.ctx_menuAdd.Image = global::ImageResources.aw();
            this.ctx_menuAdd.Name = "ctx_menuAdd";
            resources.ApplyResources(this.ctx_menuAdd, "ctx_menuAdd");
            // 
            // ctx_menuDel
            // 
            this.mainMenuActionList.SetAction(this.ctx_menuDel, this.actAddOurRow);
            this.ctx_menuDel.Image = global::ImageResources.AddDetailRow();
            this.ctx_menuDel.Name = "ctx_menuDel";
            resources.ApplyResources(this.ctx_menuDel, "ctx_menuDel");
            // 
            // ctx_menuFind
            // 
            this.mainMenuActionList.SetAction(this.ctx_menuFind, this.actDelRow);
            this.ctx_menuFind.Image = global::ImageResources.Delete();
            this.ctx_menuFind.Name = "ctx_menuFind";
            resources.ApplyResources(this.ctx_menuFind, "ctx_menuFind");
            // 
            // country1DivBindingSource
            // 
            this.country1DivBindingSource.DataMember = "Country1DivTable";
            this.country1DivBindingSource.DataSource = this.regionDataSet;
            // 
            // persistentRepository
            // 
            this.persistentRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookDynEdit,
            this.pstItemGridLookUpEdit,
            this.repositoryItemGridLookUpEdit3});
            // 
            // repositoryItemLookDynEdit
            // 
            resources.ApplyResources(this.repositoryItemLookDynEdit, "repositoryItemLookDynEdit");
            this.repositoryItemLookDynEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookDynEdit.Buttons"))))});
            this.repositoryItemLookDynEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookDynEdit.Columns"), resources.GetString("repositoryItemLookDynEdit.Columns1"), ((int)(resources.GetObject("repositoryItemLookDynEdit.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemLookDynEdit.Columns3"))), resources.GetString("repositoryItemLookDynEdit.Columns4"), ((bool)(resources.GetObject("repositoryItemLookDynEdit.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemLookDynEdit.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("repositoryItemLookDynEdit.Columns7"))))});
            this.repositoryItemLookDynEdit.DataSource = this.repositoryItemLookDynEditSource;
            this.repositoryItemLookDynEdit.DisplayMember = "LngText";
            this.repositoryItemLookDynEdit.DropDownRows = 20;
            this.repositoryItemLookDynEdit.Name = "repositoryItemLookDynEdit";
            this.repositoryItemLookDynEdit.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repositoryItemLookDynEdit.ValueMember = "ValCodeID";
            // 
            // repositoryItemLookDynEditSource
            // 
            this.repositoryItemLookDynEditSource.DataMember = "SysCodeTable";
            this.repositoryItemLookDynEditSource.DataSource = this.codeDataSet;
            // 
            // codeDataSet
            // 
            this.codeDataSet.DataSetName = "CodeDataSet";
            this.codeDataSet.EnforceConstraints = false;
            this.codeDataSet.Locale = new System.Globalization.CultureInfo("");
            this.codeDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // pstItemGridLookUpEdit
            // 
            resources.ApplyResources(this.pstItemGridLookUpEdit, "pstItemGridLookUpEdit");
            this.pstItemGridLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("pstItemGridLookUpEdit.Buttons"))))});
            this.pstItemGridLookUpEdit.DataSource = this.country1DivBindingSource1;
            this.pstItemGridLookUpEdit.DisplayMember = "ValDiv1Name";
            this.pstItemGridLookUpEdit.Name = "pstItemGridLookUpEdit";
            this.pstItemGridLookUpEdit.PopupFormSize = new System.Drawing.Size(300, 0);
            this.pstItemGridLookUpEdit.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.pstItemGridLookUpEdit.ValueMember = "ValDiv1ID";
            this.pstItemGridLookUpEdit.View = this.gridView2;
            // 
            // country1DivBindingSource1
            // 
            this.country1DivBindingSource1.DataMember = "Country1DivTable";
            this.country1DivBindingSource1.DataSource = this.regionDataSet;
            // 
            // gridView2
            // 
            this.gridView2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn5});
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.Editable = false;
            this.gridView2.OptionsMenu.EnableColumnMenu = false;
            this.gridView2.OptionsMenu.EnableFooterMenu = false;
            this.gridView2.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView2.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView2.OptionsView.ShowColumnHeaders = false;
            this.gridView2.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView2.OptionsView.ShowIndicator = false;
            this.gridView2.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn5, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "ValDiv1ID";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "ValCodeID";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn5
            // 
            resources.ApplyResources(this.gridColumn5, "gridColumn5");
            this.gridColumn5.FieldName = "ValDiv1Name";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridView1
            // 
            this.gridView1.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView1.Appearance.Empty.BackColor")));
            this.gridView1.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridView1.Appearance.Empty.BackColor2")));
            this.gridView1.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView1.Appearance.Empty.GradientMode")));
            this.gridView1.Appearance.Empty.Options.UseBackColor = true;
            this.gridView1.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView1.Appearance.GroupRow.BackColor")));
            this.gridView1.Appearance.GroupRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridView1.Appearance.GroupRow.BackColor2")));
            this.gridView1.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView1.Appearance.GroupRow.GradientMode")));
            this.gridView1.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridView1.Appearance.RowSeparator.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView1.Appearance.RowSeparator.BackColor")));
            this.gridView1.Appearance.RowSeparator.Options.UseBackColor = true;
            this.gridView1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn22,
            this.gridColumn23,
            this.gridColumn26,
            this.gridColumn25,
            this.gridColumn27,
            this.gridColumn24,
            this.gridColumn28});
            this.gridView1.GridControl = this.ctl_Grid;
            this.gridView1.GroupCount = 1;
            resources.ApplyResources(this.gridView1, "gridView1");
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsDetail.AllowZoomDetail = false;
            this.gridView1.OptionsDetail.ShowDetailTabs = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsNavigation.AutoFocusNewRow = true;
            this.gridView1.OptionsPrint.ExpandAllDetails = true;
            this.gridView1.OptionsPrint.PrintDetails = true;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView1.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView1.OptionsView.ShowGroupedColumns = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.RowSeparatorHeight = 1;
            this.gridView1.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedCell;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn23, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn25, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridColumn22
            // 
            resources.ApplyResources(this.gridColumn22, "gridColumn22");
            this.gridColumn22.FieldName = "ValDiv1ID";
            this.gridColumn22.Name = "gridColumn22";
            // 
            // gridColumn23
            // 
            resources.ApplyResources(this.gridColumn23, "gridColumn23");
            this.gridColumn23.ColumnEdit = this.repositoryItemLookDynEdit;
            this.gridColumn23.FieldName = "ValCodeID";
            this.gridColumn23.Name = "gridColumn23";
            // 
            // gridColumn26
            // 
            resources.ApplyResources(this.gridColumn26, "gridColumn26");
            this.gridColumn26.FieldName = "ValSortorder";
            this.gridColumn26.Name = "gridColumn26";
            // 
            // gridColumn25
            // 
            resources.ApplyResources(this.gridColumn25, "gridColumn25");
            this.gridColumn25.FieldName = "ValDiv1Name";
            this.gridColumn25.Name = "gridColumn25";
            // 
            // gridColumn27
            // 
            resources.ApplyResources(this.gridColumn27, "gridColumn27");
            this.gridColumn27.FieldName = "ValOfficial";
            this.gridColumn27.Name = "gridColumn27";
            // 
            // gridColumn24
            // 
            resources.ApplyResources(this.gridColumn24, "gridColumn24");
            this.gridColumn24.ColumnEdit = this.pstItemGridLookUpEdit;
            this.gridColumn24.FieldName = StringResources.GetString(116688910);
            this.gridColumn24.Name = "gridColumn24";
            // 
            // gridColumn28
            // 
            this.gridColumn28.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("gridColumn28.AppearanceCell.BackColor")));
            this.gridColumn28.AppearanceCell.Options.HighPriority = true;
            this.gridColumn28.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn28.Name = "gridColumn28";
            this.gridColumn28.OptionsColumn.AllowEdit = false;
            this.gridColumn28.OptionsColumn.AllowFocus = false;
            this.gridColumn28.OptionsColumn.AllowMove = false;
            this.gridColumn28.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn28.OptionsColumn.ReadOnly = true;
            resources.ApplyResources(this.gridColumn28, "gridColumn28");
            // 
            // toolStripPanel
            // 
            this.toolStripPanel.Controls.Add(this.TopToolStrip);
            resources.ApplyResources(this.toolStripPanel, "toolStripPanel");
            this.toolStripPanel.Name = "toolStripPanel";
            this.toolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.toolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // TopToolStrip
            // 
            resources.ApplyResources(this.TopToolStrip, "TopToolStrip");
            this.TopToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnAccept,
            this.toolStripSeparator2,
            this.tsBtnTerminate,
            this.toolStripSeparator7,
            this.tsBtnFind,
            this.toolStripSeparator10,
            this.toolStripButton3,
            this.toolStripButton4,
            this.toolStripButton5,
            this.toolStripSeparator8,
            this.toolStripButton6});
            this.TopToolStrip.Name = "TopToolStrip";
            // 
            // tsBtnAccept
            // 
            this.mainMenuActionList.SetAction(this.tsBtnAccept, this.actAccept);
            this.tsBtnAccept.BackColor = System.Drawing.SystemColors.Menu;
            resources.ApplyResources(this.tsBtnAccept, StringResources.GetString(116689012));
            this.tsBtnAccept.Image = global::ImageResources.AcceptData();
            this.tsBtnAccept.Name = StringResources.GetString(116689012);
            // 
            // toolStripSeparator2
            // 
            this.mainMenuActionList.SetAction(this.toolStripSeparator2, this.actAccept);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsBtnTerminate
            // 
            this.mainMenuActionList.SetAction(this.tsBtnTerminate, this.actTerminate);
            this.tsBtnTerminate.BackColor = System.Drawing.SystemColors.Menu;
            resources.ApplyResources(this.tsBtnTerminate, StringResources.GetString(116689065));
            this.tsBtnTerminate.Image = global::ImageResources.bu();
            this.tsBtnTerminate.Name = StringResources.GetString(116689065);
            // 
            // toolStripSeparator7
            // 
            this.mainMenuActionList.SetAction(this.toolStripSeparator7, this.actTerminate);
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // tsBtnFind
            // 
            this.mainMenuActionList.SetAction(this.tsBtnFind, this.actSeekActive);
            this.tsBtnFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtnFind, "tsBtnFind");
            this.tsBtnFind.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.tsBtnFind.MergeIndex = 0;
            this.tsBtnFind.Name = "tsBtnFind";
            // 
            // toolStripSeparator10
            // 
            this.mainMenuActionList.SetAction(this.toolStripSeparator10, this.actSeekAll);
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // toolStripButton3
            // 
            this.mainMenuActionList.SetAction(this.toolStripButton3, this.actFind);
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = global::ImageResources.ay();
            resources.ApplyResources(this.toolStripButton3, "toolStripButton3");
            this.toolStripButton3.Name = "toolStripButton3";
            // 
            // toolStripButton4
            // 
            this.mainMenuActionList.SetAction(this.toolStripButton4, this.actRejectData);
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = global::ImageResources.bv();
            resources.ApplyResources(this.toolStripButton4, "toolStripButton4");
            this.toolStripButton4.Name = "toolStripButton4";
            // 
            // toolStripButton5
            // 
            this.mainMenuActionList.SetAction(this.toolStripButton5, this.actRepeatData);
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton5, "toolStripButton5");
            this.toolStripButton5.Image = global::ImageResources.RepeatData();
            this.toolStripButton5.Name = "toolStripButton5";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // toolStripButton6
            // 
            this.mainMenuActionList.SetAction(this.toolStripButton6, this.actPrint);
            this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton6.Image = global::ImageResources.PrintData();
            resources.ApplyResources(this.toolStripButton6, "toolStripButton6");
            this.toolStripButton6.Name = "toolStripButton6";
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.menuData,
            this.helpToolStripMenuItem});
            resources.ApplyResources(this.mainMenuStrip, "MainMenuStrip");
            this.mainMenuStrip.Name = "MainMenuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmPrint,
            this.toolStripSeparator3,
            this.tsmnEndSave,
            this.tsmnTerminate});
            this.fileToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // tsmPrint
            // 
            this.mainMenuActionList.SetAction(this.tsmPrint, this.mnDemoPrint);
            this.tsmPrint.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.tsmPrint.Name = "tsmPrint";
            resources.ApplyResources(this.tsmPrint, "tsmPrint");
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tsmnEndSave
            // 
            this.mainMenuActionList.SetAction(this.tsmnEndSave, this.actAccept);
            resources.ApplyResources(this.tsmnEndSave, "tsmnEndSave");
            this.tsmnEndSave.Image = global::ImageResources.AcceptData();
            this.tsmnEndSave.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.tsmnEndSave.Name = "tsmnEndSave";
            // 
            // tsmnTerminate
            // 
            this.mainMenuActionList.SetAction(this.tsmnTerminate, this.actTerminate);
            resources.ApplyResources(this.tsmnTerminate, "tsmnTerminate");
            this.tsmnTerminate.Image = global::ImageResources.bu();
            this.tsmnTerminate.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.tsmnTerminate.Name = "tsmnTerminate";
            // 
            // menuData
            // 
            this.menuData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmFind,
            this.tsmSeekActive,
            this.tsmPassive,
            this.toolStripSeparator5,
            this.tsmFindData,
            this.tsmRejectData,
            this.tsmRepeatData,
            this.toolStripSeparator4,
            this.tsmPrintList});
            this.menuData.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.menuData.MergeIndex = 1;
            this.menuData.Name = "menuData";
            resources.ApplyResources(this.menuData, "menuData");
            // 
            // tsmFind
            // 
            this.mainMenuActionList.SetAction(this.tsmFind, this.actSeekAll);
            this.tsmFind.Name = "tsmFind";
            resources.ApplyResources(this.tsmFind, "tsmFind");
            // 
            // tsmSeekActive
            // 
            this.mainMenuActionList.SetAction(this.tsmSeekActive, this.actSeekActive);
            this.tsmSeekActive.Name = "tsmSeekActive";
            resources.ApplyResources(this.tsmSeekActive, "tsmSeekActive");
            // 
            // tsmPassive
            // 
            this.mainMenuActionList.SetAction(this.tsmPassive, this.actSeekPassive);
            this.tsmPassive.Name = "tsmPassive";
            resources.ApplyResources(this.tsmPassive, "tsmPassive");
            // 
            // toolStripSeparator5
            // 
            this.mainMenuActionList.SetAction(this.toolStripSeparator5, this.actSeekAll);
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // tsmFindData
            // 
            this.mainMenuActionList.SetAction(this.tsmFindData, this.actFind);
            this.tsmFindData.Image = global::ImageResources.ay();
            this.tsmFindData.Name = StringResources.GetString(116689430);
            resources.ApplyResources(this.tsmFindData, StringResources.GetString(116689430));
            // 
            // tsmRejectData
            // 
            this.mainMenuActionList.SetAction(this.tsmRejectData, this.actRejectData);
            this.tsmRejectData.Image = global::ImageResources.bv();
            this.tsmRejectData.Name = StringResources.GetString(116689446);
            resources.ApplyResources(this.tsmRejectData, StringResources.GetString(116689446));
            // 
            // tsmRepeatData
            // 
            this.mainMenuActionList.SetAction(this.tsmRepeatData, this.actRepeatData);
            resources.ApplyResources(this.tsmRepeatData, StringResources.GetString(116689463));
            this.tsmRepeatData.Image = global::ImageResources.RepeatData();
            this.tsmRepeatData.Name = StringResources.GetString(116689463);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tsmPrintList
            // 
            this.mainMenuActionList.SetAction(this.tsmPrintList, this.actPrint);
            this.tsmPrintList.Image = global::ImageResources.PrintData();
            this.tsmPrintList.Name = StringResources.GetString(116689512);
            resources.ApplyResources(this.tsmPrintList, StringResources.GetString(116689512));
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmHelp,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // tsmHelp
            // 
            this.mainMenuActionList.SetAction(this.tsmHelp, this.actHelp);
            this.tsmHelp.Image = global::ImageResources.bh();
            this.tsmHelp.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.tsmHelp.Name = "tsmHelp";
            resources.ApplyResources(this.tsmHelp, "tsmHelp");
            // 
            // aboutToolStripMenuItem
            // 
            this.mainMenuActionList.SetAction(this.aboutToolStripMenuItem, this.actAbout);
            this.aboutToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            // 
            // menuPanel
            // 
            this.menuPanel.BackColor = System.Drawing.SystemColors.Window;
            this.menuPanel.BackColor2 = System.Drawing.SystemColors.Window;
            this.menuPanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.menuPanel.Controls.Add(this.lblSubHeading);
            this.menuPanel.Controls.Add(this.lblHeading);
            this.menuPanel.Controls.Add(this.pictureBox2);
            resources.ApplyResources(this.menuPanel, "menuPanel");
            this.menuPanel.Name = "menuPanel";
            // 
            // lblSubHeading
            // 
            resources.ApplyResources(this.lblSubHeading, "lblSubHeading");
            this.lblSubHeading.BackColor = System.Drawing.Color.Transparent;
            this.lblSubHeading.Name = "lblSubHeading";
            // 
            // lblHeading
            // 
            resources.ApplyResources(this.lblHeading, "lblHeading");
            this.lblHeading.BackColor = System.Drawing.Color.Transparent;
            this.lblHeading.Name = "lblHeading";
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Name = "pictureBox2";
            // 
            // stBoard
            // 
            this.stBoard.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stConnected,
            this.stPageInfo,
            this.stInfo,
            this.stInfoMod});
            resources.ApplyResources(this.stBoard, "stBoard");
            this.stBoard.Name = "stBoard";
            // 
            // stConnected
            // 
            this.stConnected.Name = "stConnected";
            resources.ApplyResources(this.stConnected, "stConnected");
            this.stConnected.Spring = true;
            // 
            // stPageInfo
            // 
            resources.ApplyResources(this.stPageInfo, "stPageInfo");
            this.stPageInfo.BackColor = System.Drawing.SystemColors.Control;
            this.stPageInfo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.stPageInfo.Name = "stPageInfo";
            // 
            // stInfo
            // 
            resources.ApplyResources(this.stInfo, "stInfo");
            this.stInfo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.stInfo.Name = "stInfo";
            // 
            // stInfoMod
            // 
            resources.ApplyResources(this.stInfoMod, "stInfoMod");
            this.stInfoMod.Name = "stInfoMod";
            // 
            // mainMenuActionList
            // 
            this.mainMenuActionList.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
            this.actSeekAll,
            this.actSeekActive,
            this.actSeekPassive,
            this.actFind,
            this.actRejectData,
            this.actRepeatData,
            this.actPrint,
            this.actAddRow,
            this.actDelRow,
            this.actAddOurRow,
            this.actClearSeek,
            this.actStoreData,
            this.actAccept,
            this.actTerminate,
            this.mnDemoPrint,
            this.actHelp,
            this.actAbout});
            this.mainMenuActionList.ImageList = null;
            this.mainMenuActionList.ShowTextOnToolBar = false;
            this.mainMenuActionList.Tag = null;
            // 
            // actAddRow
            // 
            this.actAddRow.Checked = false;
            this.actAddRow.Enabled = true;
            resources.ApplyResources(this.actAddRow, "actAddRow");
            this.actAddRow.Image = global::ImageResources.aw();
            this.actAddRow.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actAddRow.Visible = true;
            this.actAddRow.Execute += new System.EventHandler(this.actAddRow_Execute);
            this.actAddRow.Update += new System.EventHandler(this.actAddRow_Update);
            // 
            // actAddOurRow
            // 
            this.actAddOurRow.Checked = false;
            this.actAddOurRow.Enabled = true;
            resources.ApplyResources(this.actAddOurRow, "actAddOurRow");
            this.actAddOurRow.Image = global::ImageResources.AddDetailRow();
            this.actAddOurRow.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actAddOurRow.Visible = true;
            this.actAddOurRow.Execute += new System.EventHandler(this.actAddOurRow_Execute);
            this.actAddOurRow.Update += new System.EventHandler(this.actAddOurRow_Update);
            // 
            // actDelRow
            // 
            this.actDelRow.Checked = false;
            this.actDelRow.Enabled = true;
            resources.ApplyResources(this.actDelRow, "actDelRow");
            this.actDelRow.Image = global::ImageResources.Delete();
            this.actDelRow.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actDelRow.Visible = true;
            this.actDelRow.Execute += new System.EventHandler(this.actDelRow_Execute);
            this.actDelRow.Update += new System.EventHandler(this.actDelRow_Update);
            // 
            // actAccept
            // 
            this.actAccept.Checked = false;
            this.actAccept.Enabled = false;
            this.actAccept.Hint = null;
            this.actAccept.Image = global::ImageResources.AcceptData();
            this.actAccept.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actAccept, "actAccept");
            this.actAccept.Visible = false;
            this.actAccept.Execute += new System.EventHandler(this.actAccept_Execute);
            this.actAccept.Update += new System.EventHandler(this.actAccept_Update);
            // 
            // actTerminate
            // 
            this.actTerminate.Checked = false;
            this.actTerminate.Enabled = false;
            this.actTerminate.Hint = null;
            this.actTerminate.Image = global::ImageResources.bu();
            this.actTerminate.Shortcut = System.Windows.Forms.Shortcut.AltF4;
            resources.ApplyResources(this.actTerminate, "actTerminate");
            this.actTerminate.Visible = false;
            this.actTerminate.Execute += new System.EventHandler(this.actTerminate_Execute);
            this.actTerminate.Update += new System.EventHandler(this.actTerminate_Update);
            // 
            // actSeekActive
            // 
            this.actSeekActive.Checked = false;
            this.actSeekActive.Enabled = true;
            this.actSeekActive.Hint = null;
            this.actSeekActive.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actSeekActive, "actSeekActive");
            this.actSeekActive.Visible = false;
            this.actSeekActive.Execute += new System.EventHandler(this.actSeekActive_Execute);
            this.actSeekActive.Update += new System.EventHandler(this.actSeekActive_Update);
            // 
            // actSeekAll
            // 
            this.actSeekAll.Checked = false;
            this.actSeekAll.Enabled = true;
            this.actSeekAll.Hint = null;
            this.actSeekAll.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
            resources.ApplyResources(this.actSeekAll, "actSeekAll");
            this.actSeekAll.Visible = false;
            this.actSeekAll.Execute += new System.EventHandler(this.actSeekAll_Execute);
            this.actSeekAll.Update += new System.EventHandler(this.actSeekAll_Update);
            // 
            // actFind
            // 
            this.actFind.Checked = false;
            this.actFind.Enabled = true;
            this.actFind.Hint = null;
            this.actFind.Image = global::ImageResources.ay();
            this.actFind.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
            resources.ApplyResources(this.actFind, "actFind");
            this.actFind.Visible = false;
            this.actFind.Execute += new System.EventHandler(this.actFind_Execute);
            this.actFind.Update += new System.EventHandler(this.actFind_Update);
            // 
            // actRejectData
            // 
            this.actRejectData.Checked = false;
            this.actRejectData.Enabled = true;
            resources.ApplyResources(this.actRejectData, "actRejectData");
            this.actRejectData.Image = global::ImageResources.bv();
            this.actRejectData.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actRejectData.Visible = true;
            this.actRejectData.Execute += new System.EventHandler(this.actRejectData_Execute);
            this.actRejectData.Update += new System.EventHandler(this.actRejectData_Update);
            // 
            // actRepeatData
            // 
            this.actRepeatData.Checked = false;
            this.actRepeatData.Enabled = false;
            this.actRepeatData.Hint = null;
            this.actRepeatData.Image = global::ImageResources.RepeatData();
            this.actRepeatData.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
            resources.ApplyResources(this.actRepeatData, "actRepeatData");
            this.actRepeatData.Visible = false;
            this.actRepeatData.Execute += new System.EventHandler(this.actRepeatData_Execute);
            this.actRepeatData.Update += new System.EventHandler(this.actRepeatData_Update);
            // 
            // actPrint
            // 
            this.actPrint.Checked = false;
            this.actPrint.Enabled = true;
            resources.ApplyResources(this.actPrint, "actPrint");
            this.actPrint.Image = global::ImageResources.PrintData();
            this.actPrint.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            this.actPrint.Visible = true;
            this.actPrint.Execute += new System.EventHandler(this.actPrint_Execute);
            this.actPrint.Update += new System.EventHandler(this.actPrint_Update);
            // 
            // mnDemoPrint
            // 
            this.mnDemoPrint.Checked = false;
            this.mnDemoPrint.EllipsesInMenu = true;
            this.mnDemoPrint.Enabled = true;
            this.mnDemoPrint.Hint = null;
            this.mnDemoPrint.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.mnDemoPrint, "mnDemoPrint");
            this.mnDemoPrint.Visible = true;
            this.mnDemoPrint.Execute += new System.EventHandler(this.mnDemoPrint_Execute);
            // 
            // actSeekPassive
            // 
            this.actSeekPassive.Checked = false;
            this.actSeekPassive.Enabled = true;
            this.actSeekPassive.Hint = null;
            this.actSeekPassive.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actSeekPassive, "actSeekPassive");
            this.actSeekPassive.Visible = false;
            this.actSeekPassive.Execute += new System.EventHandler(this.actSeekPassive_Execute);
            this.actSeekPassive.Update += new System.EventHandler(this.actSeekPassive_Update);
            // 
            // actHelp
            // 
            this.actHelp.Checked = false;
            this.actHelp.EllipsesInMenu = true;
            this.actHelp.Enabled = true;
            this.actHelp.Hint = null;
            this.actHelp.Image = global::ImageResources.bh();
            this.actHelp.Shortcut = System.Windows.Forms.Shortcut.F1;
            resources.ApplyResources(this.actHelp, "actHelp");
            this.actHelp.Visible = true;
            this.actHelp.Execute += new System.EventHandler(this.actHelp_Execute);
            // 
            // actAbout
            // 
            this.actAbout.Checked = false;
            this.actAbout.EllipsesInMenu = true;
            this.actAbout.Enabled = true;
            this.actAbout.Hint = null;
            this.actAbout.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actAbout, "actAbout");
            this.actAbout.Visible = true;
            this.actAbout.Execute += new System.EventHandler(this.actAbout_Execute);
            // 
            // actClearSeek
            // 
            this.actClearSeek.Checked = false;
            this.actClearSeek.Enabled = true;
            this.actClearSeek.Hint = null;
            this.actClearSeek.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actClearSeek.Text = null;
            this.actClearSeek.Visible = true;
            this.actClearSeek.Execute += new System.EventHandler(this.actClearSeek_Execute);
            this.actClearSeek.Update += new System.EventHandler(this.actClearSeek_Update);
            // 
            // actStoreData
            // 
            this.actStoreData.Checked = false;
            this.actStoreData.Enabled = true;
            this.actStoreData.Hint = null;
            this.actStoreData.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actStoreData, "actStoreData");
            this.actStoreData.Visible = true;
            this.actStoreData.Execute += new System.EventHandler(this.actStoreData_Execute);
            this.actStoreData.Update += new System.EventHandler(this.actStoreData_Update);
            // 
            // btnAddDetailRow
            // 
            this.mainMenuActionList.SetAction(this.btnAddDetailRow, this.actAddOurRow);
            this.btnAddDetailRow.Image = global::ImageResources.AddDetailRow();
            this.btnAddDetailRow.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
            resources.ApplyResources(this.btnAddDetailRow, StringResources.GetString(116690400));
            this.btnAddDetailRow.Name = StringResources.GetString(116690400);
            this.btnAddDetailRow.TabStop = false;
            // 
            // btnDelRow
            // 
            this.mainMenuActionList.SetAction(this.btnDelRow, this.actDelRow);
            this.btnDelRow.Image = global::ImageResources.Delete();
            this.btnDelRow.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
            resources.ApplyResources(this.btnDelRow, StringResources.GetString(116714789));
            this.btnDelRow.Name = StringResources.GetString(116714789);
            this.btnDelRow.TabStop = false;
            // 
            // btnAddRow
            // 
            this.mainMenuActionList.SetAction(this.btnAddRow, this.actAddRow);
            this.btnAddRow.Image = global::ImageResources.aw();
            this.btnAddRow.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
            resources.ApplyResources(this.btnAddRow, StringResources.GetString(116690416));
            this.btnAddRow.Name = StringResources.GetString(116690416);
            this.btnAddRow.TabStop = false;
            // 
            // btnStore
            // 
            this.mainMenuActionList.SetAction(this.btnStore, this.actStoreData);
            resources.ApplyResources(this.btnStore, StringResources.GetString(116689927));
            this.btnStore.Name = StringResources.GetString(116689927);
            // 
            // toolPanel
            // 
            this.toolPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.toolPanel.BorderSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Right;
            this.toolPanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.toolPanel.Controls.Add(this.topPanel);
            this.toolPanel.Controls.Add(this.buttonPanel);
            resources.ApplyResources(this.toolPanel, StringResources.GetString(116672912));
            this.toolPanel.Name = StringResources.GetString(116672912);
            // 
            // topPanel
            // 
            this.topPanel.BackColor = System.Drawing.SystemColors.Window;
            this.topPanel.BackColor2 = System.Drawing.SystemColors.Control;
            this.topPanel.BackColorLight2 = false;
            this.topPanel.BorderSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top | System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Bottom;
            this.topPanel.BorderStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.topPanel.Controls.Add(this.btnAddDetailRow);
            this.topPanel.Controls.Add(this.btnDelRow);
            this.topPanel.Controls.Add(this.btnAddRow);
            resources.ApplyResources(this.topPanel, "topPanel");
            this.topPanel.GradientDirection = 90;
            this.topPanel.Name = "topPanel";
            // 
            // buttonPanel
            // 
            this.buttonPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.buttonPanel.BorderSide = System.Windows.Forms.Border3DSide.Bottom;
            this.buttonPanel.Controls.Add(this.btnStore);
            resources.ApplyResources(this.buttonPanel, StringResources.GetString(116666396));
            this.buttonPanel.Name = StringResources.GetString(116666396);
            // 
            // pnlMain
            // 
            this.pnlMain.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlMain.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.pnlMain.Controls.Add(this.contentPanel);
            resources.ApplyResources(this.pnlMain, StringResources.GetString(116686773));
            this.pnlMain.Name = StringResources.GetString(116686773);
            // 
            // contentPanel
            // 
            this.contentPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.contentPanel.BorderSide = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Bottom;
            this.contentPanel.Controls.Add(this.ctl_Grid);
            resources.ApplyResources(this.contentPanel, "contentPanel");
            this.contentPanel.Name = "contentPanel";
            // 
            // RegionForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.toolPanel);
            this.Controls.Add(this.stBoard);
            this.Controls.Add(this.menuPanel);
            this.Controls.Add(this.toolStripPanel);
            this.Controls.Add(this.mainMenuStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MainMenuStrip = this.mainMenuStrip;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegionForm";
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.country2DivBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.regionDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctl_Grid)).EndInit();
            this.contextMenuView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.country1DivBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookDynEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookDynEditSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pstItemGridLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.country1DivBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.toolStripPanel.ResumeLayout(false);
            this.toolStripPanel.PerformLayout();
            this.TopToolStrip.ResumeLayout(false);
            this.TopToolStrip.PerformLayout();
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.menuPanel.ResumeLayout(false);
            this.menuPanel.PerformLayout();
            this.stBoard.ResumeLayout(false);
            this.stBoard.PerformLayout();
            this.toolPanel.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.buttonPanel.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripPanel toolStripPanel;
        private System.Windows.Forms.MenuStrip mainMenuStrip;
        protected System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmnTerminate;
        protected System.Windows.Forms.ToolStripMenuItem menuData;
        private System.Windows.Forms.ToolStripMenuItem tsmFind;
        private System.Windows.Forms.ToolStripMenuItem tsmSeekActive;
        private System.Windows.Forms.ToolStripMenuItem tsmPassive;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem tsmFindData;
        private System.Windows.Forms.ToolStripMenuItem tsmRejectData;
        private System.Windows.Forms.ToolStripMenuItem tsmRepeatData;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem tsmPrintList;
        protected System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmHelp;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private Caltevan.Windows.Forms.HeaderPanel menuPanel;
        protected System.Windows.Forms.Label lblSubHeading;
        private System.Windows.Forms.Label pictureBox2;
        private System.Windows.Forms.StatusStrip stBoard;
        private System.Windows.Forms.ToolStripStatusLabel stConnected;
        private System.Windows.Forms.ToolStripStatusLabel stPageInfo;
        private System.Windows.Forms.ToolStripStatusLabel stInfo;
        private System.Windows.Forms.ToolStripStatusLabel stInfoMod;
        private System.Windows.Forms.ToolStrip TopToolStrip;
        private System.Windows.Forms.ToolStripButton tsBtnFind;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private Caltevan.Windows.Forms.ActionList mainMenuActionList;
        private Caltevan.Windows.Forms.Panel toolPanel;
        private System.Windows.Forms.Button btnStore;
        private DevExpress.XtraEditors.SimpleButton btnDelRow;
        private DevExpress.XtraEditors.SimpleButton btnAddRow;
        private Caltevan.Windows.Forms.Panel buttonPanel;
        private Caltevan.Windows.Forms.HeaderPanel topPanel;
        protected System.Windows.Forms.Label lblHeading;
        private DevExpress.XtraEditors.SimpleButton btnAddDetailRow;
        protected Caltevan.Windows.Forms.Action actSeekAll;
        protected Caltevan.Windows.Forms.Action actSeekActive;
        protected Caltevan.Windows.Forms.Action actSeekPassive;
        protected Caltevan.Windows.Forms.Action actClearSeek;
        protected Caltevan.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.ToolStripMenuItem tsmnEndSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsBtnAccept;
        private System.Windows.Forms.ToolStripButton tsBtnTerminate;
        private Caltevan.Windows.Forms.Action actAccept;
        private Caltevan.Windows.Forms.Action actTerminate;
        private Pellavo.Data.Common.CodeDataSet codeDataSet;
        private System.Windows.Forms.BindingSource country1DivBindingSource1;
        private Caltevan.Windows.Forms.Action actFind;
        private Caltevan.Windows.Forms.Action actRejectData;
        private Caltevan.Windows.Forms.Action actRepeatData;
        private Caltevan.Windows.Forms.Action actPrint;
        private Caltevan.Windows.Forms.Action actAddRow;
        private Caltevan.Windows.Forms.Action actDelRow;
        private Caltevan.Windows.Forms.Action actAddOurRow;
        private Caltevan.Windows.Forms.Action actStoreData;
        private DevExpress.XtraGrid.GridControl ctl_Grid;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository;
        private Pellavo.Data.Common.RegionDataSet regionDataSet;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private System.Windows.Forms.BindingSource repositoryItemLookDynEditSource;
        private Caltevan.XtraEditors.RepositoryItemLookDynEdit repositoryItemLookDynEdit;
        private System.Windows.Forms.BindingSource country2DivBindingSource;
        private Caltevan.XtraEditors.RepositoryItemGridLookupEditEx pstItemGridLookUpEdit;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private Caltevan.XtraEditors.RepositoryItemGridLookupEditEx repositoryItemGridLookUpEdit3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn33;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private Caltevan.Windows.Forms.Action mnDemoPrint;
        private System.Windows.Forms.ToolStripMenuItem tsmPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ContextMenuStrip contextMenuView;
        private System.Windows.Forms.ToolStripMenuItem ctx_menuAdd;
        private System.Windows.Forms.ToolStripMenuItem ctx_menuDel;
        private System.Windows.Forms.ToolStripMenuItem ctx_menuFind;
        private Caltevan.Windows.Forms.Panel contentPanel;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private Caltevan.Windows.Forms.Action actHelp;
        private Caltevan.Windows.Forms.Action actAbout;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private System.Windows.Forms.BindingSource country1DivBindingSource;
    }
}

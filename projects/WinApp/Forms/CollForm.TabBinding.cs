namespace WinApp.Forms {
    using System;
    using System.Data;
    using System.Resources;
    using System.Windows.Forms;

    using Caltevan.Data.Rules;
    using Pellavo.Data.Common;

    public partial class CollForm : Caltevan.Windows.Forms.ChildForm, ICollFormPopup {
        #region Private Methods

        private void OnOkClicked(object sender, EventArgs e) {
            if (!CanDeactivate()) return;
            DialogResult = DialogResult.OK;
        } // OnOkClicked()

        private void UpdateDeleteEnabled(object sender, EventArgs e) {
            var act = (Caltevan.Windows.Forms.Action)sender;
            var row = CurrentRow();
            var en = (row != null && row.HasVersion(DataRowVersion.Original))
                || (isSelectionActive && collectionGrid.SelectedRowsCount > 0);
            act.Enabled = en;
        } // UpdateDeleteEnabled()

        private void OnCancelClicked(object sender, EventArgs e) {
            if (!CanDeactivate()) return;
            DialogResult = DialogResult.Cancel;
        } // OnCancelClicked()

        private void EnableAction(object sender, EventArgs e) {
            ((Caltevan.Windows.Forms.Action)sender).Enabled = true;
        } // EnableAction()

        private void OnNoOp(object sender, EventArgs e) {
        } // OnNoOp()

        private void UpdatePrintEnabled(object sender, EventArgs e) {
            bool en = false;
            var searchRow = FindTaxonNameRow(false);
            if (searchRow != null && Field.HasValue(searchRow.ValTaxonName)) {
                en = true;
            } else if (Field.ToString(taxonNameEdit.Text).Length > 0) {
                en = true;
            } // fim do if
            ((Caltevan.Windows.Forms.Action)sender).Enabled = en && (!loadingPanel.Visible);
        } // UpdatePrintEnabled()

        private void UpdateTabCaptions(object sender, EventArgs e) {
            int count = 0;
            foreach (CollItemTableRow row in collectionData.CollItemTable) {
                if (row.RowState == DataRowState.Deleted) continue;
                if (!row.HasVersion(DataRowVersion.Original)) continue;
                if (!row.ValItemID.Equals(row.ValItemIDMain)) continue;
                count++;
            } // fim de foreach
            docsPage.Text = docsPage.Tag + (count > 0 ? " (" + count + ")" : string.Empty);

            count = 0;
            foreach (CollObjectParentageTableRow rows in collectionData.CollObjectParentageTable) {
                if (rows.RowState == DataRowState.Deleted) continue;
                if (!rows.HasVersion(DataRowVersion.Original)) continue;
                count++;
            } // fim do foreach (var row in collectionData.CollObjectParentageTable)
            count += collectionData.CollObjectParentage01View.Count;
            parentageTab.Text = parentageTab.Tag + (count > 0 ? " (" + count + ")" : string.Empty);

            count = 0;
            foreach (ImageTableRow row in collectionData.ImageTable) {
                if (row.RowState == DataRowState.Deleted) continue;
                if (!row.HasVersion(DataRowVersion.Original)) continue;
                count++;
            } // fim de foreach
            imageTab.Text = imageTab.Tag + (count > 0 ? " (" + count + ")" : string.Empty);

            count = 0;
            var cnt2 = 0;
            foreach (CollObjectPermitTableRow row in collectionData.CollObjectPermitTable) {
                if (row.RowState == DataRowState.Deleted) continue;
                if (!row.HasVersion(DataRowVersion.Original)) continue;
                count++;
                cnt2++;
            } // fim de foreach
            foreach (CollObjectPublTableRow row in collectionData.CollObjectPublTable) {
                if (row.RowState == DataRowState.Deleted) continue;
                if (!row.HasVersion(DataRowVersion.Original)) continue;
                count++;
            } // fim de foreach
            foreach (CollObjectWebLinkTableRow rows in collectionData.CollObjectWebLinkTable) {
                if (rows.RowState == DataRowState.Deleted) continue;
                if (!rows.HasVersion(DataRowVersion.Original)) continue;
                count++;
            } // fim do foreach (var row in collectionData.CollObjectWebLinkTable)
            foreach (CollObjectDocTableRow rows in collectionData.CollObjectDocTable) {
                if (rows.RowState == DataRowState.Deleted) continue;
                if (!rows.HasVersion(DataRowVersion.Original)) continue;
                count++;
            } // fim do foreach
            foreach (CollObjectExtRelationTableRow rows in collectionData.CollObjectExtRelationTable) {
                if (rows.RowState == DataRowState.Deleted) continue;
                if (!rows.HasVersion(DataRowVersion.Original)) continue;
                count++;
            } // fim foreach
            var txt = cnt2 > 0 ? " " + Strings.with : string.Empty;
            permitTab.Text = permitTab.Tag + (count > 0 ? " (" + count + " " + Strings.CollObjectPublTable + txt + " " + Strings.linkitem + ")" : string.Empty);

            count = collectionData.CollEvent05View.Count;
            eventTab.Text = eventTab.Tag + (count > 0 ? " (" + count + ")" : string.Empty);

            #region CollObject
            ExpandRowIfErrors(eventCategory);
            ExpandRowIfErrors(identifierCategory);
            ExpandRowIfErrors(placeCategory);
            ExpandRowIfErrors(titleCategory);
            ExpandRowIfErrors(dateCategory);
            ExpandRowIfErrors(extRelationCategory);
            ExpandRowIfErrors(notesCategory);
            ExpandRowIfErrors(sourceCategory);
            ExpandRowIfErrors(permitCategory);
            ExpandRowIfErrors(publicationCategory);
            ExpandRowIfErrors(referenceCategory);
            ExpandRowIfErrors(linkCategory);

            #endregion CollObject
        } // UpdateTabCaptions

        private void PrintDocument(object sender, EventArgs e) {
            try {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(1000);
                new Caltevan.Windows.Forms.PrintForm().Print(printAction.Text, true, this);
            } catch (Exception xc) {
                Caltevan.Common.Logger.LogError(xc);
                ShowMessage(Caltevan.Windows.Forms.PanelMessageType.Error, Strings.PRINTERROR, xc.ToString());
            } // fim de try-catch
        } // PrintDocument()

        private void DisplayFirstData(object sender, EventArgs e) {
            var pfrm = Utility.GetParentForm(this);
            if (pfrm == null) return;
            pfrm.DisplayData("COLLMAP", this);
        } // DisplayFirstData()

        private void DisplaySecondData(object sender, EventArgs e) {
            var pfrm = Utility.GetParentForm(this);
            if (pfrm == null) return;
            pfrm.DisplayData("PHONE", this);
        } // DisplaySecondData()

        private static void ExpandRowIfErrors(DevExpress.XtraVerticalGrid.Rows.BaseRow row) {
            var img = -1;
            var hasError = false;
            var grid = row.Grid as DevExpress.XtraVerticalGrid.VGridControl;
            if (grid == null) return;

            var rec = grid.GetRecordObject(grid.FocusedRecord) as System.Data.DataRowView;
            if (rec == null) return;

            var dr = rec.Row;

            if (!row.Expanded && (dr != null)) {
                foreach (var r in row.ChildRows) {
                    if (r is DevExpress.XtraVerticalGrid.Rows.MultiEditorRow) {
                        var mr = (DevExpress.XtraVerticalGrid.Rows.MultiEditorRow)r;
                        if (!mr.Visible) continue;
                        foreach (DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties prop in mr.PropertiesCollection) {
                            if (string.IsNullOrEmpty(prop.FieldName)) continue;
                            if (Field.HasValue(dr[prop.FieldName])) img = 1;
                            if (Field.HasValue(dr.GetColumnError(prop.FieldName))) hasError = true;
                        } // fim de foreach
                    }
                    else if (r is DevExpress.XtraVerticalGrid.Rows.EditorRow) {
                        var er = (DevExpress.XtraVerticalGrid.Rows.EditorRow)r;
                        if (!er.Visible || string.IsNullOrEmpty(er.Properties.FieldName)) continue;

                        if (Field.HasValue(dr[er.Properties.FieldName])) img = 1;
                        if (Field.HasValue(dr.GetColumnError(er.Properties.FieldName))) hasError = true;
                    } // fim do if
                } // fim do foreach
                if (hasError) {
                    row.Expanded = true;
                    img = -1;
                } // fim do if
            } // fim do if
            if (img != row.Properties.ImageIndex) row.Properties.ImageIndex = img;
        } // ExpandRowIfErrors()

        private void BindAllTabs() {
            BindTabPage(new object[] { (collectionData.CollObjectTable), (collectionData.CollObjectAttrTable), (collectionData.DetHistoryTable) }, objectTab);
            BindTabPage(new object[] { (collectionData.CollItemTable), (collectionData.CollItemAttrTable) }, docsPage);
            BindTabPage(new object[] { (collectionData.CollObjectParentageTable) }, parentageTab);
            BindTabPage(new object[] { (collectionData.ImageTable) }, imageTab);
            BindTabPage(new object[] { (collectionData.CollObjectPermitTable),
                                       (collectionData.CollObjectDocTable),
                                       (collectionData.CollObjectPublTable),
                                       (collectionData.CollObjectWebLinkTable),
                                       (collectionData.CollObjectExtRelationTable) }, permitTab);

        } // BindAllTabs()

        private static void BindTabPage(object[] dts, DevExpress.XtraTab.XtraTabPage tabPage) {
            var img = -1;
            System.Data.DataTable dt;
            var cnt = 0;

            try {
                foreach (var dtObject in dts) {
                    dt = Caltevan.Windows.Forms.DataBinding.CurrentDataTable(dtObject);
                    if (dt == null) continue;
                    if (dt.HasErrors) img = cnt;
                } // fim de foreach
            } catch {
            } finally {
                tabPage.ImageIndex = img;
            } // fim de try
        } // BindTabPage()

        private void RebindDataSource() {
            #region object to be missing binding

            object objectTyp;
            string fldId = Strings.identity_CurrentCollectionID;
            string lblfld = Strings.label_CurrentCollectionID;
            string fldName = Strings.identity_CurrentCollectionNr;
            string lblName = Strings.label_CurrentCollectionID;

            try {
                if (DataBindings[fldId] != null) DataBindings.Remove(DataBindings[fldId]);
                if (DataBindings[lblfld] != null) DataBindings.Remove(DataBindings[lblfld]);
            }
            catch { }
            ShowModified(string.Empty, string.Empty);

            #endregion object to be missing binding

            objectTyp = null;
            if (tabControl.SelectedTabPage.Equals(docsPage)) {
                if (itemGrid.IsFocusedView) {
                    objectTyp = itemGrid.DataSource;
                }
                else {
                    objectTyp = itemGrid2.DataSource;
                }
            }
            else if (tabControl.SelectedTabPage.Equals(objectTab)) {
                if (objectGrid.IsFocusedView) {
                    objectTyp = objectGrid.DataSource;
                }
                else if (detHistoryGridView.IsFocusedView) {
                    objectTyp = detHistoryGridView.DataSource;
                }
                else {
                    objectTyp = collObjectGrid.DataSource;
                }
            }
            else if (tabControl.SelectedTabPage.Equals(parentageTab)) {
                objectTyp = parentageVerticalGrid.DataSource;
            }
            else if (tabControl.SelectedTabPage.Equals(imageTab)) {
                objectTyp = imageGrid.DataSource;
            }
            else if (tabControl.SelectedTabPage.Equals(permitTab)) {
                if (permitGrid.IsFocusedView) {
                    objectTyp = permitGrid.DataSource;
                }
                else if (docGrid.IsFocusedView) {
                    objectTyp = docGrid.DataSource;
                }
                else if (docGridView.IsFocusedView) {
                    objectTyp = docGridView.DataSource;
                }
                else if (webLinkGrid.IsFocusedView) {
                    objectTyp = webLinkGrid.DataSource;
                }
                else if (extRelationGrid.IsFocusedView) {
                    objectTyp = extRelationGrid.DataSource;
                }
            }

            if (objectTyp == null) return;

            try {
                #region Object binding
                DataBindings.Add(fldId, objectTyp, fldName);
                DataBindings.Add(lblfld, objectTyp, lblName);
                #endregion Object binding
            } catch (Exception xc) {
                xc.ToString();
            } // fim de try-catch
        } // RebindDataSource()

        private void ToggleRow(object sender, EventArgs e) {
            try {
                var dr = collectionGrid.GetDataRow(collectionGrid.FocusedRowHandle);
                if (dr == null) return;
                LoadSelectedObject(dr);
                SetPanelVisible(false);
                System.Windows.Forms.Application.DoEvents();
            }
            catch (System.IndexOutOfRangeException) {
                ReloadData();
            } // fim do try-catch
        } // ToggleRow()

        private void OnGridKeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Space) {
                ToggleRow(sender, null);
                e.Handled = true;
                return;
            } // fim de if (e.KeyCode == Keys.Space)
            if ((e.KeyData == Keys.Left) ||
                (e.KeyData == Keys.Subtract)) {
                var ipar = collectionGrid.GetParentRowHandle(collectionGrid.FocusedRowHandle);
                if (ipar != int.MinValue) {
                    collectionGrid.CollapseGroupRow(ipar);
                    collectionGrid.ClearSelection();
                    collectionGrid.SelectRow(ipar);
                    collectionGrid.FocusedRowHandle = ipar;
                    e.Handled = true;
                }
            }
        } // OnGridKeyDown()

        private void ReloadData() {
            itemGrid2.FocusedRecord = -1;
            imageGrid.FocusedRecord = -1;


            collectionRules.PrepareData(collectionData, true);

            itemGrid2.FocusedRecord = 0;
            itemGrid2.Refresh();
            imageGrid.Refresh();
            maxRowsCombo.BackColor = System.Drawing.SystemColors.Window;
            SetPanelVisible(true);
            ShowImageAtRow(-1);
            ShowMessage();
        } // ReloadData()

        private void ClearSearch() {
            advancedSearch.Conditions.ClearValues();
            advancedSearch.QbPanel.RefreshList();
            advancedSearch.Focus();
            ShowMessage();
        } // ClearSearch()

        private void ClearObjects() {
            seekData.CollObject01View.Clear();
        } // ClearObjects()

        private void SetPanelVisible(bool _panelOn) {
            loadingPanel.Visible = false;
            BindAllTabs();
            ClearWebLinkState();
        } // SetPanelVisible()
        #endregion Private Methods 
    } // fim da classe CollForm

} // fim do namespace WinApp.Forms

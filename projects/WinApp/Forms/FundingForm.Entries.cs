namespace WinApp.Forms {
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Caltevan.Data.Rules;
    using Caltevan.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Views.Base;
    using Pellavo.Data.Common;
    using Pellavo.Data.Rules;

    /// <summary>
    /// The funding entries: resolving typed names, picking entries from the search screens,
    /// pasting several lines, and the contact lookup.
    /// </summary>
    public partial class FundingForm {

        #region Entry lookups

        // Each Resolve method returns 0 for a valid entry, 1 for a duplicate (its values are then
        // cleared) and anything else for an invalid entry.

        private int ResolveAccession(CollEventEntryTableRow rw, object value) {
            int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            int result = CollEventEntryTableRules.LookupAccession(DbConfig.DbSettings, rw, value, collId, dsCode.CollectionTable);
            return UniqueResult(rw, result, rw.Table.ColObjectID, rw.ValObjectID);
        }

        private int ResolveItem(CollEventEntryTableRow rw, object value) {
            int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            int result = CollEventEntryTableRules.LookupItem(DbConfig.DbSettings, rw, value, collId, dsCode.CollectionTable);
            return UniqueResult(rw, result, rw.Table.ColItemID, rw.ValItemID);
        }

        private int ResolveTaxon(CollEventEntryTableRow rw, object value) {
            int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            int result = CollEventEntryTableRules.LookupTaxon(DbConfig.DbSettings, rw, value, collId, dsCode.CollectionTable);
            return UniqueResult(rw, result, rw.Table.ColTaxonID, rw.ValTaxonID);
        }

        private int ResolvePlace(CollEventEntryTableRow rw, object value) {
            int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            int result = CollEventEntryTableRules.LookupLocation(DbConfig.DbSettings, rw, value, collId);
            return UniqueResult(rw, result, rw.Table.ColPlaceID, rw.ValPlaceID);
        }

        private int ResolveFeature(CollEventEntryTableRow rw, object value) {
            int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            int result = CollEventEntryTableRules.LookupFeature(DbConfig.DbSettings, rw, value, collId);
            return UniqueResult(rw, result, rw.Table.ColPlaceID, rw.ValPlaceID);
        }

        private int ResolveNote(CollEventEntryTableRow rw, object value) {
            return CollEventEntryTableRules.LookupNote(rw, value);
        }

        // A found entry whose key is already in the list is a duplicate: its values are cleared.
        private static int UniqueResult(CollEventEntryTableRow rw, int result, DataColumn column, object key) {
            if (result == 0 && !IsEntryUnique(rw.Table, column, key)) {
                CollEventEntryTableRules.SetEntryValues(rw, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value);
                result = 1;
            }
            return result;
        }

        // An empty key never counts as a duplicate. The ID columns are numeric, so the value is
        // put into the filter unquoted.
        private static bool IsEntryUnique(CollEventEntryTable table, DataColumn column, object value) {
            if (!Field.HasValue(value))
                return true;
            return table.Select(column.ColumnName + " = " + value.ToString()).Length == 0;
        }

        #endregion

        #region Entry editing

        /// <summary>
        /// Return in the name cell stores the row (unless it has errors) and reopens the editor on
        /// the same row for the next entry.
        /// </summary>
        private void ChildGridKeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode != Keys.Return)
                return;
            e.Handled = true;
            int row = gvChild.FocusedRowHandle;
            gvChild.CloseEditor();
            DataRow rw = gvChild.GetDataRow(row);
            if (rw != null && !rw.HasErrors)
                gvChild.UpdateCurrentRow();
            gvChild.FocusedRowHandle = row;
            gvChild.FocusedColumn = DefaultFocusColumn;
            gvChild.ShowEditor();
        }

        /// <summary>
        /// A changed entry kind empties the entry's values, which belong to the old kind.
        /// </summary>
        private void OnEntryKindChanged(object sender, EventArgs e) {
            BaseEdit edit = sender as BaseEdit;
            CollEventEntryTableRow rw = gvChild.GetDataRow(gvChild.FocusedRowHandle) as CollEventEntryTableRow;
            if (edit == null || edit.EditValue == null || rw == null)
                return;
            if (Field.HasValue(rw.ValEntryKind) && !edit.EditValue.Equals(rw.ValEntryKind))
                CollEventEntryTableRules.SetEntryValues(rw, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value);
            gvChild.FocusedColumn = DefaultFocusColumn;
        }

        /// <summary>
        /// Pasted text of several lines becomes one entry per line, of the focused row's kind;
        /// duplicates are skipped and counted.
        /// </summary>
        private void PasteMultilineEntries(object sender, ChangingEventArgs e) {
            string text = Field.ToString(e.NewValue);
            if (text.Length == 0 || !text.Contains(Environment.NewLine))
                return;
            string[] lines = text.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            if (lines.Length <= 1)
                return;

            // The pasted block itself must not end up in the cell: each line becomes a row.
            e.Cancel = true;
            gvChild.PostEditor();
            int row = gvChild.FocusedRowHandle;
            CollEventEntryTableRow rw = gvChild.GetDataRow(row) as CollEventEntryTableRow;
            if (rw == null)
                rw = eventDataSet.CollEventEntryTable.NewRow();
            if (Field.ToValue(rw.ValEntryKind) == null) {
                rw.SetColumnError(rw.Table.ColEntryKind, DataTableRules.ValueMissingText());
                ShowMessage();
                return;
            }

            ShowMessage(PanelMessageType.Warning, Strings.SEEKWAIT);
            Cursor.Current = Cursors.WaitCursor;
            int duplicates = 0;
            try {
                EventEntryKind kind = (EventEntryKind)Convert.ToInt32(rw.ValEntryKind);
                foreach (string line in lines) {
                    int result;
                    if (kind == EventEntryKind.Accession) result = ResolveAccession(rw, line);
                    else if (kind == EventEntryKind.Item) result = ResolveItem(rw, line);
                    else if (kind == EventEntryKind.Taxon) result = ResolveTaxon(rw, line);
                    else if (kind == EventEntryKind.Location) result = ResolvePlace(rw, line);
                    else if (kind == EventEntryKind.Feature) result = ResolveFeature(rw, line);
                    else result = ResolveNote(rw, line);

                    // A duplicate reuses the same row for the next line; any other result adds
                    // the row (a failed one keeps its errors) and goes on with a fresh row.
                    if (result == 1) {
                        duplicates++;
                        continue;
                    }
                    rw = AddEntryRow(rw, kind);
                }
                ShowEntriesAdded(row, duplicates);
            }
            catch (Exception ex) {
                ShowMessage(PanelMessageType.Error, Strings.GETERROR, ex.ToString());
            }
            finally {
                Cursor.Current = Cursors.Default;
            }
        }

        // Focus goes back to the row the entries were added from; skipped duplicates are told.
        private void ShowEntriesAdded(int row, int duplicates) {
            gvChild.RefreshRow(gvChild.FocusedRowHandle);
            gvChild.FocusedRowHandle = row;
            if (duplicates > 0)
                ShowMessage(PanelMessageType.Warning, Strings.DUPLIGNORED);
            else
                ShowMessage();
        }

        // Adds the row if it is not in the table yet, validates its kind and returns a new
        // detached row of the same kind for the next entry.
        private CollEventEntryTableRow AddEntryRow(CollEventEntryTableRow rw, EventEntryKind kind) {
            if (rw.RowState == DataRowState.Detached)
                eventDataSet.CollEventEntryTable.AddRow(rw);
            CollEventEntryTableRules.ValidateEntryKind(rw);
            CollEventEntryTableRow next = eventDataSet.CollEventEntryTable.NewRow();
            next.ValEntryKind = kind;
            return next;
        }

        /// <summary>
        /// The name cell's button opens the search screen of the entry kind; every row picked
        /// there becomes an entry, duplicates skipped.
        /// </summary>
        private void ChooseEntriesFromPopup(object sender, ButtonPressedEventArgs e) {
            ShowMessage();
            Cursor.Current = Cursors.WaitCursor;
            gvChild.PostEditor();
            int row = gvChild.FocusedRowHandle;
            CollEventEntryTableRow rw = gvChild.GetDataRow(row) as CollEventEntryTableRow;
            if (rw == null)
                rw = eventDataSet.CollEventEntryTable.NewRow();
            if (Field.ToValue(rw.ValEntryKind) == null) {
                rw.SetColumnError(rw.Table.ColEntryKind, DataTableRules.ValueMissingText());
                return;
            }

            int duplicates = 0;
            bool picked = false;
            try {
                EventEntryKind kind = (EventEntryKind)Convert.ToInt32(rw.ValEntryKind);
                if (kind == EventEntryKind.Accession || kind == EventEntryKind.Item) {
                    if (ObjectPopupForm == null) {
                        ObjectPopupForm = ChildForm.CreateChildForm(ClassName.CollObjectForm, Strings.OBJECTMULTILINK, null);
                        ObjectPopupForm.Size = this.Size - new Size(50, 50);
                    }
                    ICollFormPopup popup = ObjectPopupForm as ICollFormPopup;
                    popup.PopupMultiSelect = true;
                    popup.PopupSelectItems = kind == EventEntryKind.Item;
                    ObjectPopupForm.ShowAsPopup(this, rw.ValObjectID, true);
                    CollObject01View rows = popup.GetSelectedRows();
                    if (rows != null) {
                        picked = true;
                        foreach (CollObject01ViewRow r in rows) {
                            bool isItem = kind == EventEntryKind.Item;
                            if (!IsEntryUnique(rw.Table, isItem ? rw.Table.ColItemID : rw.Table.ColObjectID, isItem ? r.ValItemID : r.ValObjectID)) {
                                duplicates++;
                                continue;
                            }
                            rw.ValEntryKind = kind;
                            if (isItem)
                                CollEventEntryTableRules.SetEntryValues(rw, r.ValObjectID, r.ValItemID, DBNull.Value, DBNull.Value, r.ValItemAccNoFull, r.ValTaxonName, r.ValPlaceCodeTree);
                            else
                                CollEventEntryTableRules.SetEntryValues(rw, r.ValObjectID, DBNull.Value, DBNull.Value, DBNull.Value, r.ValAccNoFull, r.ValTaxonName, DBNull.Value);
                            rw = AddEntryRow(rw, kind);
                        }
                    }
                }
                else if (kind == EventEntryKind.Taxon) {
                    if (TaxonPopupForm == null) {
                        TaxonPopupForm = ChildForm.CreateChildForm(ClassName.TaxonForm, Strings.TAXONMULTILINK, null);
                        TaxonPopupForm.Size = this.Size - new Size(50, 50);
                    }
                    ITaxaFormPopup popup = TaxonPopupForm as ITaxaFormPopup;
                    popup.PopupMultiSelect = true;
                    TaxonPopupForm.ShowAsPopup(this, rw.ValTaxonID, true);
                    Taxon01View rows = popup.GetSelectedRows();
                    if (rows != null) {
                        picked = true;
                        foreach (Taxon01ViewRow r in rows) {
                            if (!IsEntryUnique(rw.Table, rw.Table.ColTaxonID, r.ValTaxonID)) {
                                duplicates++;
                                continue;
                            }
                            rw.ValEntryKind = kind;
                            // The taxon's new name is shown when it has one.
                            object name = Field.ToValue(r.ValTaxonNameNew) == null ? r.ValTaxonName : r.ValTaxonNameNew;
                            CollEventEntryTableRules.SetEntryValues(rw, DBNull.Value, DBNull.Value, r.ValTaxonID, DBNull.Value, name, DBNull.Value, DBNull.Value);
                            rw = AddEntryRow(rw, kind);
                        }
                    }
                }
                else if (kind == EventEntryKind.Location || kind == EventEntryKind.Feature) {
                    ChildForm form;
                    if (kind == EventEntryKind.Location) {
                        if (LocationForm == null) {
                            LocationForm = new CollLocationForm();
                            LocationForm.Size = this.Size - new Size(50, 50);
                        }
                        form = LocationForm;
                    }
                    else {
                        if (FeatureSelectForm == null) {
                            FeatureSelectForm = new FeatureForm();
                            FeatureSelectForm.Size = this.Size - new Size(50, 50);
                        }
                        form = FeatureSelectForm;
                    }
                    form.ShowAsPopup(this, rw.ValPlaceID, true);
                    CollLocationTable rows = ((ICollLocationFormPopup)form).GetSelectedRows();
                    if (rows != null) {
                        picked = true;
                        foreach (CollLocationTableRow r in rows) {
                            if (!IsEntryUnique(rw.Table, rw.Table.ColPlaceID, r.ValPlaceID)) {
                                duplicates++;
                                continue;
                            }
                            rw.ValEntryKind = kind;
                            CollEventEntryTableRules.SetEntryValues(rw, DBNull.Value, DBNull.Value, DBNull.Value, r.ValPlaceID, r.ValPlaceCodeTree, LangHandler.GetDefaultText(r.ValPlaceName), DBNull.Value);
                            rw = AddEntryRow(rw, kind);
                        }
                    }
                }

                if (picked)
                    ShowEntriesAdded(row, duplicates);
            }
            catch (Exception ex) {
                ShowMessage(PanelMessageType.Error, Strings.GETERROR, ex.ToString());
            }
            finally {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        #region Contacts

        /// <summary>
        /// The contact lookup's second button opens the contact screen as a pick list.
        /// </summary>
        private void OpenContactPopup(object sender, ButtonPressedEventArgs e) {
            if (e.Button.Index != 1)
                return;
            try {
                Cursor.Current = Cursors.WaitCursor;
                BaseEdit edit = sender as BaseEdit;
                if (ContactPopupForm == null) {
                    ContactPopupForm = new ContactForm();
                    ContactPopupForm.Size = this.Size - new Size(50, 50);
                }
                // Null means the pick list was closed without a choice.
                ExtContactTableRow rw = ContactPopupForm.ShowAsPopup(this, edit.EditValue) as ExtContactTableRow;
                if (rw != null)
                    edit.EditValue = rw.ValContactID;
            }
            finally {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The contact of the key, read from the database; null for an empty or unknown key.
        /// </summary>
        private ExtContactTableRow FindContactRow(object value) {
            if (!Field.HasValue(value))
                return null;
            ExtContactTableRow rw = dsCode.ExtContactTable.NewRow();
            return DataTableRules.LookupData(DbConfig.DbSettings, dsCode.ExtContactTable, value, rw) ? rw : null;
        }

        /// <summary>
        /// A protected contact is locked for users with read-only access (the lookup leaves such
        /// contacts out for them).
        /// </summary>
        private bool IsContactLocked(ExtContactTableRow rw) {
            if (rw == null || !Field.HasValue(rw.ValContactID))
                return false;
            return AccessReadOnly() && rw.ValStatus.Equals((int)ExtContactStatusType.Protected);
        }

        /// <summary>
        /// The contact lookup's calculated name column (calcLongName) sorts numbers in the names
        /// in numeric order ("A2" before "A10").
        /// </summary>
        private void OnCustomColumnSort(object sender, CustomColumnSortEventArgs e) {
            if (e.Column.FieldName != "calcLongName")
                return;
            e.Result = new Caltevan.XtraEditors.AlphanumComparatorFast().Compare(Field.ToString(e.Value1), Field.ToString(e.Value2));
            e.Handled = true;
        }

        #endregion
    }
}

/*
 * Part of the item management form that sets up lookup lists, builds the advanced-search
 * conditions and runs item searches into collectionSeekDataSet.CollObject01View. ConfigCodeLists
 * filters the code-list binding sources for the current collection. BuildSearchConditions copies
 * conditions from AdvancedSearch into ConditionList and gives each one a table name. RunSearch
 * reads the first seek row and queries in one of two ways: through SQL built by the
 * advanced-search panel, or through a filter row. It then loads the result grid, whose layout
 * GetSearchColumns restores or creates once per tag state. Most methods read the collection ID
 * fresh from UserCredDataSetRules.CollID(StaticDataSet.UserCred) instead of keeping it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data;
using Aster;
using Caltevan.Common;
using Caltevan.Data;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using Pellavo;
using Pellavo.Data;
using Pellavo.Data.Rules;
using Pellavo.Data.Common;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using QueryBuilder.Common;

namespace WinApp.Forms
{
    public partial class ItemManageForm : ChildForm
    {
        /// <summary>
        /// The collection ID is read once at the top, so every filter reflects the collection that
        /// is current at the time of the call. Each binding source gets a filter over the shared
        /// dataSet.CodeListTable for one CodeListType plus that ID, so this has to run again after
        /// the collection changes.
        /// </summary>
        protected void ConfigCodeLists()
        {
            int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            ItemTypeSource.Filter = CodeListTableRules.Filter(dataSet.CodeListTable,
                CodeListType.CollectionType, collID);
            ItemTypeSource.Sort = dataSet.CodeListTable.ColSortSeq.ColumnName;

            ObjectStatusSource.Filter = CodeListTableRules.Filter(dataSet.CodeListTable,
                CodeListType.ItemType, collID);
            ObjectStatusSource.Sort = dataSet.CodeListTable.ColSortSeq.ColumnName;

            MaterialSource.Filter = CodeListTableRules.Filter(dataSet.CodeListTable,
                CodeListType.DiarySendMethodType, collID);
            MaterialSource.Sort = dataSet.CodeListTable.ColSortSeq.ColumnName;

            ReceivedSource.Filter = CodeListTableRules.Filter(dataSet.CodeListTable,
                CodeListType.TaskType, collID);
            ReceivedSource.Sort = dataSet.CodeListTable.ColSortSeq.ColumnName;

            LabelTypeSource.Filter = CodeListTableRules.Filter(dataSet.CodeListTable,
                CodeListType.ColObjectLeaseReasonType, collID);
            LabelTypeSource.Sort = dataSet.CodeListTable.ColSortSeq.ColumnName;

            DetTypeSource.Filter = CodeListTableRules.Filter(dataSet.CodeListTable,
                CodeListType.CollMethod, collID);
            DetTypeSource.Sort = dataSet.CodeListTable.ColSortSeq.ColumnName;

            ConditionSource.Filter = CodeListTableRules.Filter(dataSet.CodeListTable,
                CodeListType.CollMethod, collID);
            ConditionSource.Sort = dataSet.CodeListTable.ColSortSeq.ColumnName;

            PlaceSource.Filter = CodeListTableRules.Filter(dataSet.CodeListTable,
                CodeListType.AccessionType, collID);
            PlaceSource.Sort = dataSet.CodeListTable.ColSortSeq.ColumnName;

            CollectorSource.Filter = CodeListTableRules.Filter(dataSet.CodeListTable,
                CodeListType.DetType, collID);
            CollectorSource.Sort = dataSet.CodeListTable.ColSortSeq.ColumnName;

            ItemTypeIdSource.Filter = CodeListTableRules.Filter(dataSet.CodeListTable,
                CodeListType.ItemTypeProduct, collID);
            // These two sources sort on the item type ID column and then the code name column,
            // joined by the looked-up string, instead of on the sort-sequence column the other
            // sources use.
            ItemTypeIdSource.Sort = dataSet.CodeListTable.ColItemTypeID.ColumnName + StringLookup.cm(861096229) +
                       dataSet.CodeListTable.ColCodeName.ColumnName;

            LabelStatusTwoSource.Filter = CodeListTableRules.Filter(dataSet.CodeListTable,
                CodeListType.ItemTypeLab, collID);
            LabelStatusTwoSource.Sort = dataSet.CodeListTable.ColItemTypeID.ColumnName + StringLookup.cm(861096229) +
                       dataSet.CodeListTable.ColCodeName.ColumnName;

            AccTypeSource.Filter = CodeListTableRules.Filter(dataSet.CodeListTable,
                CodeListType.MaterialType, collID);
            AccTypeSource.Sort = dataSet.CodeListTable.ColSortSeq.ColumnName;

            StatusSource.Filter = CodeListTableRules.Filter(dataSet.CodeListTable,
                CodeListType.ProductType, collID);
            StatusSource.Sort = dataSet.CodeListTable.ColSortSeq.ColumnName;

            ObjectFlagSource.Filter = CodeListTableRules.Filter(dataSet.CodeListTable,
                CodeListType.LabelLanguageType, collID);
            ObjectFlagSource.Sort = dataSet.CodeListTable.ColSortSeq.ColumnName;

            CountSource.Filter = CodeListTableRules.Filter(dataSet.CodeListTable,
                CodeListType.Provenance, collID);
            CountSource.Sort = dataSet.CodeListTable.ColSortSeq.ColumnName;

            LabelStatusSource.Filter = CodeListTableRules.Filter(dataSet.CodeListTable,
                CodeListType.TransportType, collID);
            LabelStatusSource.Sort = dataSet.CodeListTable.ColSortSeq.ColumnName;

            CustodySource.Filter = CodeListTableRules.Filter(dataSet.CodeListTable,
                CodeListType.CountryFormattingType, collID);
            CustodySource.Sort = dataSet.CodeListTable.ColSortSeq.ColumnName;

            LabelCountSource.Filter = CodeListTableRules.Filter(dataSet.CodeListTable,
                CodeListType.ItemTypeDetAverage, collID);
            LabelCountSource.Sort = dataSet.CodeListTable.ColSortSeq.ColumnName;

            TaxonSource.Filter = CodeListTableRules.Filter(dataSet.CodeListTable,
                CodeListType.MouseOverGridReportType, collID);
            TaxonSource.Sort = dataSet.CodeListTable.ColSortSeq.ColumnName;

            PlaceCodeSource.Filter = CodeListTableRules.Filter(dataSet.CodeListTable,
                CodeListType.ItemTypeBorrow, collID);
            PlaceCodeSource.Sort = dataSet.CodeListTable.ColSortSeq.ColumnName;
        }

        /// <summary>
        /// Only three columns, whose field names come from StringLookup, are handled here, using
        /// AlphanumComparatorFast's comparison of the two cell values. Every other column leaves
        /// Handled false, so the grid applies its own default ordering.
        /// </summary>
        private void OnCustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            if (e.Column.FieldName == StringLookup.cm(861096364) ||
                e.Column.FieldName == StringLookup.cm(861096320) ||
                e.Column.FieldName == StringLookup.cm(861096380))
            {
                e.Result = new Caltevan.XtraEditors.AlphanumComparatorFast().Compare(e.Value1, e.Value2);
                // Without Handled set to true, the grid ignores e.Result and sorts these columns
                // the default way.
                e.Handled = true;
            }
        }

        /// <summary>
        /// ConditionList is only appended to here. Any entries it already held stay in it and are
        /// also given a table name again in the second loop.
        /// </summary>
        private void BuildSearchConditions()
        {
            foreach (QbCondition cond in AdvancedSearch.Conditions)
            {
                // This is string.Contains on a single looked-up string, so a field is skipped
                // whenever its name occurs anywhere inside that string as a substring, not only on
                // an exact match.
                if (!StringLookup.cm(861044303).Contains(cond.FieldName))
                {
                    // A fresh QbCondition is filled property by property. The TableName and
                    // TableNamePrefix changes below therefore land on the copy, and the panel's
                    // own condition keeps its values. Properties not assigned here keep the copy's
                    // defaults.
                    QbCondition condcopy = new QbCondition();
                    condcopy.Id = cond.Id;
                    condcopy.FieldType = cond.FieldType;
                    condcopy.IsSelected = cond.IsSelected;
                    condcopy.FieldName = cond.FieldName;
                    condcopy.Caption = cond.Caption;
                    condcopy.Status = cond.Status;
                    condcopy.InputType = cond.InputType;
                    condcopy.Operator = cond.Operator;
                    condcopy.Operators = cond.Operators;
                    condcopy.TableName = cond.TableName;

                    // TableNamePrefix is forced on for every copy, whatever the source condition
                    // had.
                    condcopy.TableNamePrefix = true;
                    ConditionList.Add(condcopy);
                }
            }
            // The branches are tried in order and the first lookup string that contains the field
            // name decides the table. A name found in more than one string therefore gets the
            // earliest one.
            foreach (QbCondition cond in ConditionList)
            {
                string fld = cond.FieldName;
                if (StringLookup.cm(861044306).Contains(fld))
                {
                    cond.TableName = StringLookup.cm(861086841);
                }
                else if (StringLookup.cm(861040828).Contains(fld))
                {
                    cond.TableName = StringLookup.cm(861090112);
                }
                else if (StringLookup.cm(861041592).Contains(fld))
                {
                    cond.TableName = StringLookup.cm(861091887);
                }
                else if (StringLookup.cm(861041546).Contains(fld))
                {
                    cond.TableName = StringLookup.cm(861092180);
                }
                else if (StringLookup.cm(861041557).Contains(fld))
                {
                    cond.TableName = StringLookup.cm(861126220);
                }
                else if (StringLookup.cm(861041438).Contains(fld))
                {
                    cond.TableName = StringLookup.cm(861094193);
                }
                else if (StringLookup.cm(861041510).Contains(fld))
                {
                    cond.TableName = StringLookup.cm(861090306);
                }
                else if (StringLookup.cm(861041501).Contains(fld))
                {
                    cond.TableName = StringLookup.cm(861093881);
                }
                else if (StringLookup.cm(861041285).Contains(fld))
                {
                    cond.TableName = StringLookup.cm(861041390);
                }
                else if (StringLookup.cm(861041392).Contains(fld))
                {
                    cond.TableName = StringLookup.cm(861139216);
                }
                else if (StringLookup.cm(861041370).Contains(fld))
                {
                    cond.TableName = StringLookup.cm(861041188);
                }
                else if (StringLookup.cm(861041204).Contains(fld))
                {
                    cond.TableName = StringLookup.cm(861041159);
                }
                else
                {
                    // A field name that no string contains stops the method with an
                    // ArgumentException that carries the name. Later conditions keep their old
                    // TableName, and the checked condition below is not added.
                    throw new ArgumentException(StringLookup.cm(861041256) + fld);
                }
            }
            //Add checked column
            QbCondition checkedcond = new QbCondition();
            // The Id, FieldName and Caption all use one looked-up string. The table string is the
            // same one the second branch above assigns. The condition is selected but hidden, with
            // SmallInt type, multiple values and EqualTo as its default operator.
            checkedcond.Id = StringLookup.cm(861108132);
            checkedcond.FieldName = StringLookup.cm(861108132);
            checkedcond.TableName = StringLookup.cm(861090112);
            checkedcond.TableNamePrefix = true;
            checkedcond.Caption = StringLookup.cm(861108132);
            checkedcond.FieldType = QueryBuilder.Common.DataType.SmallInt;
            checkedcond.InputType = QueryBuilder.Common.InputType.MultipleValues;
            checkedcond.IsSelected = true;
            checkedcond.OperatorDefault = QueryBuilder.Common.OperatorType.EqualTo;
            checkedcond.Status = ConditionStatus.Hidden;
            ConditionList.Add(checkedcond);
        }

        /// <summary>
        /// The base call comes first so VisibleChanged handlers run before the layout changes. The
        /// rest runs only when the form is both visible and enabled.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && Enabled == true)
            {
                if (Field.HasValue(ItemTypeCombo.EditValue) == false)
                {
                    ItemTypeCombo.Focus();
                }
                // The panel is laid over SearchHostPanel, shifted one pixel left and five down.
                // Its height spans the host, top and bottom panels minus 6, e.g. 300 + 40 + 30 − 6
                // = 364. BringToFront keeps it drawn above them.
                AdvancedSearch.Location = SearchHostPanel.Location + new Size(-1, 5);
                AdvancedSearch.Height = SearchHostPanel.Height + TopPanel.Height + BottomPanel.Height - 6;
                AdvancedSearch.BringToFront();
            }
        }

        /// <summary>
        /// The order is fixed: ResetForm runs first, then the collection lookup is emptied, so
        /// ConfigColl runs with no value in the lookup.
        /// </summary>
        private void OnClearClick(object sender, EventArgs e)
        {
            ResetForm();
            CollectionLookup.EditValue = null;
            ConfigColl();
        }

        ///<summary>
        ///Modify controls based on the parameters of the new collection
        ///</summary>
        private void RefreshCollectionSettings()
        {
            // When no collection row matches the ID, the method returns before touching any
            // control, and the previous settings stay in force.
            Int32 collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            CollectionTableRow collData = CollectionTableRules.GetCollData(dataSet.CollectionTable, collId);
            if (collData == null) return; //Can happen
            // Any nonzero stored value turns this on, e.g. 1 or 2 gives true and 0 gives false.
            // The accession condition then becomes required instead of merely visible and enabled.
            Boolean accNoCons = Convert.ToInt32(collData.ValUseAccNoCons) != 0;

            //Update the accession condition
            AccNoConsCondition.Status = accNoCons ? ConditionStatus.VisibleRequired : ConditionStatus.VisibleEnabled;

            //Update the item number columns and condition
            bool alphaItemNo = CollectionTableRules.UseAlphaItemNo(collData);
            // The same format flag goes to both the repository editor and the grid column, so
            // editing and display agree. The condition editor is reset and ClearValue drops any
            // value entered under the previous setting.
            Utility.SetItemNoFormat(ItemNoRepository, alphaItemNo);
            Utility.SetItemNoFormat(ItemNoColumn, alphaItemNo);
            QbConditionHelper.SetItemNoEditor(ItemNoCondition);
            ItemNoCondition.ClearValue();

            // The panel list is refreshed last, so it shows the new condition status and editor
            // together.
            AdvancedSearch.QbPanel.RefreshList();
        }

        /// <summary>
        /// Every result row gets 1 or 0 to match the check box, except NotExisting rows. Those are
        /// forced to 0, so selecting all never checks them.
        /// </summary>
        private void OnSelectAllChanged(object sender, EventArgs e)
        {
            int newvalue = SelectAllCheck.Checked ? 1 : 0;
            foreach (CollObject01ViewRow row in collectionSeekDataSet.CollObject01View)
            {
                if (row.ValStatusType.Equals((int)ItemStatusType.NotExisting))
                {
                    row.ValChecked = 0;
                }
                else
                {
                    row.ValChecked = newvalue;
                }
            }
            ClearEditFields();
        }
        ///<summary>
        ///If Enter key is used in the input fields we emulate a seek
        ///</summary>
        private void OnSearchKeyDown(object sender, KeyEventArgs e)
        {
            // Enter is always marked handled. A BaseEdit sender with empty text ends here without
            // searching. A non-empty BaseEdit, or any other sender, triggers OnRefresh with null
            // arguments.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                BaseEdit ed = sender as BaseEdit;
                if (ed != null && ed.Text.Length == 0)
                    return;
                OnRefresh(null, null);
            }
        }

        ///<summary>
        ///Construct a search based on a combination of provided query conditions and user selectable conditions
        ///</summary>
        void RunSearch()
        {
            // Any exception inside is logged and shown as SEEKERROR. The finally block restores
            // the default cursor on every exit, including the early returns.
            try
            {
                Utility.EndCurrentEdits(this, Components, collectionSeekDataSet);
                // The seek form binds to the first row of collectionSeekDataSet, and that row must exist.
                // Edits are ended first so values still in the editors reach the row.
                CollObject01ViewRow row = collectionSeekDataSet.CollObject01View[0];
                // Errors and the yellow highlight left on CalviTix by a previous search that hit
                // the row limit are cleared before this run.
                row.ClearErrors();
                CalviTix.BackColor = SystemColors.Window;

                int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                CollectionTableRow collData = CollectionTableRules.GetCollData(dataSet.CollectionTable, collId);

                //Fix accession and itemnumber
                row.ValAccYear = row.ValAccNo = row.ValItemID = DBNull.Value;
                // The three accession fields were emptied just above, so they only hold values
                // derived from AccNoInput in this run. With empty input they stay DBNull.
                string accnoitem = Field.ToString(AccNoInput.Text);
                if (accnoitem.Length > 0)
                {
                    // The scratch view is cleared first. If no seek runs because the parse found
                    // no accession number, Count below is 0 and the input is cleared.
                    ObjectSeekDataSet.Clear();
                    CollObject03View view = ObjectSeekDataSet.CollObject03View;
                    CollObject03ViewRow parserow = view.NewRow();
                    CollObjectTableRules.ParseAccNoItem(accnoitem, parserow, collData);
                    parserow.ValItemTypeID = row.ValItemTypeID;
                    parserow.ValCollID = collId;
                    // The seek uses the parsed row as its filter and orders by accession number
                    // and then item number.
                    if (Field.HasValue(parserow.ValAccNo))
                    {
                        DataSetRules.SeekDataDirect(DbConfig.DbSettings, view, parserow,
                            parserow.Table.ColAccNo.ColumnName + StringLookup.cm(861096229) + parserow.Table.ColItemNo.ColumnName);
                    }
                    // Exactly one match with an item type pins the search to that item ID and
                    // shows its full item accession number. Several matches, e.g. 3, use the first
                    // row's accession year and number and show the accession number only.
                    if (view.Count > 0)
                    {
                        parserow = view[0];
                        if (view.Count == 1 && Field.HasValue(parserow.ValItemTypeID))
                        {
                            //We have a unique item so we don't need accno
                            row.ValItemTypeID = parserow.ValItemTypeID;
                            row.ValItemID = parserow.ValItemID;
                            AccNoInput.Text = Field.ToString(parserow.ValItemAccNoFull);
                        }
                        else
                        {
                            //Multiple rows so we use accno
                            row.ValAccYear = parserow.ValAccYear;
                            row.ValAccNo = parserow.ValAccNo;
                            AccNoInput.Text = Field.ToString(parserow.ValAccNoFull);
                        }
                    }
                    else
                    {
                        AccNoInput.Text = string.Empty;
                    }
                }

                // An item type is required in both search paths. Without one, the column error and
                // message are set and the method returns.
                if (Field.HasValue(row.ValItemTypeID) == false)
                {
                    row.SetColumnError(row.Table.ColItemTypeID, DataTableRules.ValueMissingText());
                    base.ShowMessage(PanelMessageType.Error, Strings.VALUEMISSING);
                    return;
                }

                base.ShowMessage(PanelMessageType.Info, Strings.SEEKWAIT);
                Cursor.Current = Cursors.WaitCursor;
                // criteriacount counts conditions or filter fields that carry a value, and a
                // search runs only when it exceeds 2.
                int criteriacount = 0;
                CollObject01View searchData = collectionSeekDataSet.CollObject01View;
                // Results from an earlier search are dropped before the new query fills the table.
                searchData.Clear();
                SelectAllCheck.Checked = true;
                // GetSearchColumns may also restore or create the grid layout. Its column list is
                // passed on to OptimizeTableSearch.
                DataColumn[] cols = GetSearchColumns();
                DataTableRules.OptimizeTableSearch(searchData, true, false, cols);

                // A maximum of -1 means no limit. Otherwise the CalviTix text is converted, e.g.
                // "500" gives 500. Text that is not numeric throws a FormatException, which the
                // outer catch reports as a search error.
                int maxrows = -1;
                if (!CalviTix.Text.Equals(Strings.NOMAXLIMIT))
                {
                    maxrows = Convert.ToInt32(CalviTix.Text);
                }
                DataTableRules.SetSelectMaxRows(searchData, maxrows);

                String OrderBy = searchData.ColAccYear.ColumnName + StringLookup.cm(861096229) +
                                 searchData.ColAccNo.ColumnName;
                // BaseTable serves as a composite format string: the WHERE text built by the panel
                // is inserted as argument 0.
                if (AdvancedSearch.Visible)
                {
                    AdvancedSearch.QbPanel.EndEdit();
                    CollectionCondition.Value = collId;

                    IsCustomQuery = false;
                    String BaseTable = StringLookup.cm(861094279);
                    // The special branch applies only when the condition is selected and its value
                    // is a boxed true. It swaps the base string, renames the result table and
                    // marks the query as custom.
                    if (SpecialCondition.IsSelected && SpecialCondition.Value != null && SpecialCondition.Value.Equals(true))
                    {
                        BaseTable = StringLookup.cm(861041247);
                        searchData.TableName = StringLookup.cm(861094289);
                        IsCustomQuery = true;
                    }

                    foreach (QbCondition cond in AdvancedSearch.Conditions)
                    {
                        if (cond.UseConditionData())
                        {
                            criteriacount++;
                        }
                    }
                    // With 2 or fewer conditions in use, the custom flag and the table name are
                    // reset before returning, so a special selection does not leave the table
                    // renamed.
                    if (criteriacount <= 2)
                    {
                        Cursor.Current = Cursors.Default;
                        base.ShowMessage(PanelMessageType.Info, Strings.SEEKMISSING);
                        IsCustomQuery = false;
                        searchData.TableName = StringLookup.cm(861100464);
                        return;
                    }

                    // SpecialCondition is Disabled|Excluded only while the WHERE clause is built,
                    // and afterwards it is always set to VisibleRequired, whatever its status was
                    // before. If BuildSQLWhere or String.Format throws, that reset does not
                    // happen.
                    SpecialCondition.Status = ConditionStatus.Disabled | ConditionStatus.Excluded;
                    IDbCommand sql = AdvancedSearch.BuildSQLWhere(null);
                    sql.CommandText = String.Format(BaseTable, sql.CommandText);
                    SpecialCondition.Status = ConditionStatus.VisibleRequired;
                    DataSetRules.SeekDataDirect(DbConfig.DbSettings, searchData, sql, OrderBy);
                    searchData.TableName = StringLookup.cm(861100464);
                }
                else
                {
                    // The filter row copies the seek values, with the collection ID taken from the
                    // user credentials. Taxon name and place code tree are turned into LIKE
                    // patterns through Field.LikeValue.
                    CollObject01ViewRow filter = searchData.NewRow();
                    filter.ValCollID = collId;
                    filter.ValItemTypeID = row.ValItemTypeID;
                    filter.ValStatusType = row.ValStatusType;
                    filter.ValPopNo = row.ValPopNo;
                    filter.ValAccYear = row.ValAccYear;
                    filter.ValAccNo = row.ValAccNo;
                    filter.ValItemID = row.ValItemID;
                    filter.ValTaxonName = Field.LikeValue(Misc.ToTaxonNameSearch(row.ValTaxonName));
                    filter.ValPlaceCodeTree = Field.LikeValue(row.ValPlaceCodeTree);
                    filter.ValEventID = row.ValEventID;
                    filter.ValLabelTypeID = row.ValLabelTypeID;
                    filter.ValLabelStatusID = row.ValLabelStatusID;
                    filter.ValLabelTypeID2 = row.ValLabelTypeID2;
                    filter.ValLabelStatusID2 = row.ValLabelStatusID2;
                    // All columns of the filter row are counted. The collection ID and the
                    // already-checked item type make two if both count, so at least one further
                    // value is then needed to pass the check below.
                    foreach (DataColumn col in filter.Table.Columns)
                    {
                        if (Field.HasValue(filter[col]))
                        {
                            criteriacount++;
                        }
                    }
                    if (criteriacount <= 2)
                    {
                        Cursor.Current = Cursors.Default;
                        base.ShowMessage(PanelMessageType.Info, Strings.SEEKMISSING);
                        return;
                    }
                    // This path sorts by GetSortColumns, not by the accession-based OrderBy used
                    // for the advanced query.
                    DataSetRules.SeekDataDirect(DbConfig.DbSettings, searchData, filter, GetSortColumns());

                    IsCustomQuery = false;
                }

                // Even after SelectAllCheck was set to true, NotExisting rows are unchecked again
                // here.
                if (ResultsGridView.DataRowCount > 0)
                {
                    //Clean from eaten and destroyed
                    foreach (CollObject01ViewRow rowitem in collectionSeekDataSet.CollObject01View)
                    {
                        if (rowitem.ValStatusType.Equals((int)ItemStatusType.NotExisting))
                        {
                            rowitem.ValChecked = 0;
                        }
                    }
                    // The advanced panel is hidden so the results show. DoEvents processes pending
                    // window messages before focus moves to ResultLookup.
                    AdvancedSearch.Visible = false;
                    ResultsGridView.RefreshData();
                    ResultsGridView.BestFitColumns();
                    Application.DoEvents();
                    ResultLookup.Focus();
                    // A count equal to the limit is treated as possibly cut off. With a limit of
                    // 500, 500 rows shows SEEKMAXROWS and turns CalviTix yellow, while 499 rows
                    // just clears the message.
                    if (maxrows < 0 || ResultsGridView.DataRowCount < maxrows)
                    {
                        base.ShowMessage();
                    }
                    else
                    {
                        //We have filled up to the max limit so display a message
                        base.ShowMessage(PanelMessageType.Info, Strings.SEEKMAXROWS);
                        CalviTix.BackColor = Color.Yellow;
                    }
                }
                else
                {
                    base.ShowMessage(PanelMessageType.Info, Strings.SEEKNOTFOUND);
                }
            }
            catch (Exception err)
            {
                Logger.LogError(err);
                ShowMessage(PanelMessageType.Error, Strings.SEEKERROR, err.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        ///<summary>
        ///Get the column state and ordering
        ///</summary>
        DataColumn[] GetSearchColumns()
        {
            // The grid Tag serves as a marker. Once it equals RefreshTag, later calls skip all
            // layout work and only return the column list.
            string RefreshTag = StringLookup.cm(861094068);
            String tag = Field.ToString(ResultsGridView.Tag);
            if (tag != RefreshTag)
            {
                try
                {
                    int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                    // Stored layouts are keyed by form type name, grid name and collection ID, so
                    // each collection keeps its own layout.
                    String layoutKey = Utility.CreateLayoutKey(GetType().Name, ResultsGridView.Name, collId, null, null);
                    byte[] layout = codeDataSetRules.GetGridLayout(dataSet, layoutKey);
                    if (layout != null)
                    {
                        // An empty tag means first use, so the default visibility is set up before
                        // the stored layout is restored over it.
                        if (tag.Length == 0)
                        {
                            //Create the column state
                            ApplyColumnVisibility();
                        }
                        using (MemoryStream st = new MemoryStream(layout))
                        {
                            ResultsGridView.RestoreLayoutFromStream(st);
                        }
                    }
                    else
                    {
                        //Create the column state
                        ApplyColumnVisibility();
                        // When nothing is stored, the defaults just applied are saved as this
                        // collection's layout, so later calls take the restore branch.
                        using (MemoryStream st = new MemoryStream())
                        {
                            ResultsGridView.SaveLayoutToStream(st);
                            codeDataSetRules.SaveGridLayout(dataSet, layoutKey, st.ToArray());
                        }
                    }
                    // The tag is only set after success. After an exception it stays unchanged and
                    // the next call tries again.
                    ResultsGridView.Tag = RefreshTag;
                }
                catch (Exception err)
                {
                    // Layout errors are logged only, and the column list below is still returned.
                    Logger.LogError(err);
                }
            }
            CollObject01View vw = collectionSeekDataSet.CollObject01View;
            // This fixed column set, independent of the layout, is what RunSearch hands to
            // OptimizeTableSearch.
            return new DataColumn[]
			{
				vw.ColObjectID,
				vw.ColItemID,
				vw.ColTaxonID,
				vw.ColItemAccNoFull,
				vw.ColAccYear,
				vw.ColAccNo,
				vw.ColAccNoCons,
				vw.ColAccTypeID,
				vw.ColTaxonName,
				vw.ColDetReceivedAs,
				vw.ColDetTypeID,
				vw.ColCountryCode,
				vw.ColPopNo,
				vw.ColPopSpecNo,
				vw.ColCollNo,
				vw.ColProvenanceID,
				vw.ColMatTypeID,
				vw.ColReceivedRef,
				vw.ColItemTypeID,
				vw.ColItemNo,
				vw.ColItemConsNo,
				vw.ColPlaceID,
				vw.ColPlaceRef,
				vw.ColStatusID,
				vw.ColStatusType,
				vw.ColLabelTypeID,
				vw.ColLabelStatusID,
				vw.ColLabelCount,
				vw.ColLabelTypeID2,
				vw.ColLabelStatusID2,
				vw.ColLabelCount2,
				vw.ColStatusDate,
				vw.ColChecked,
			};
        }

        ///<summary>
        ///Creates the default grid layout
        ///</summary>
        void ApplyColumnVisibility()
        {
            // The column settings depend on three flags: zoological nomenclature from SysConfig,
            // consecutive accession use for the current collection, and one special database
            // configuration.
            int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            CollectionTableRow collData = CollectionTableRules.GetCollData(dataSet.CollectionTable, collId);
            CollObject01View codata = collectionSeekDataSet.CollObject01View;
            bool scientificnomencl = SysConfig.Value.NomenclType == NomenclType.Zoological;
            bool accnocons = CollectionTableRules.UseAccNoCons(collData);
            bool usesigma = DbConfig.UseSpecialConfig(StringLookup.cm(861097349));

            // When the setting is off, the column is hidden and removed from the customization
            // form. When it is on, Visible is left as it was and the column can be chosen again.
            if (!accnocons) ResultsGridView.Columns[codata.ColAccNoCons.ColumnName].Visible = false;
            ResultsGridView.Columns[codata.ColAccNoCons.ColumnName].OptionsColumn.ShowInCustomizationForm = accnocons;
            // Zoological nomenclature hides these five columns, and any other nomenclature shows
            // them.
            ResultsGridView.Columns[codata.ColAccTypeID.ColumnName].Visible = !scientificnomencl;
            ResultsGridView.Columns[codata.ColDetTypeID.ColumnName].Visible = !scientificnomencl;
            ResultsGridView.Columns[codata.ColPopNo.ColumnName].Visible = !scientificnomencl;
            ResultsGridView.Columns[codata.ColPopSpecNo.ColumnName].Visible = !scientificnomencl;
            ResultsGridView.Columns[codata.ColProvenanceID.ColumnName].Visible = !scientificnomencl;
            // The consecutive item number column shows when nomenclature is zoological or the
            // special configuration is on, and is hidden otherwise.
            ResultsGridView.Columns[codata.ColItemConsNo.ColumnName].Visible = scientificnomencl || usesigma;
        }
    }
}

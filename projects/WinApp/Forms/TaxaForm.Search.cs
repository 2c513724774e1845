/*
 * Handles searching, navigating and showing taxon records on the taxon form. RunSearch either
 * builds an SQL WHERE from the advanced query panel or fills a query-by-example row from the taxon
 * rows being edited, and fills TaxonSeekData.Taxon01View with the result. One hit, or several hits
 * when searching by taxon ID, is loaded straight into the detail view through LoadTaxonDetails;
 * more hits open the floating result panel so the user can pick one. LoadTaxonDetails copies the
 * key of a result row into a new TaxonTable row and has taxonRules fill TaxonData, taking grid
 * focus off the records during the load and putting it back afterwards. Error icons on
 * vertical-grid rows and on tab pages come from DataRow column errors and DataTable.HasErrors.
 * RebindToFocusedData points two form-level bindings at whichever grid has focus on the selected
 * tab.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraTab;
using ASTA = Caltevan.Data.Rules;
using AWF = Caltevan.Windows.Forms;
using AXE = Caltevan.XtraEditors;
using ACM = Caltevan.Common;
using AQBC = QueryBuilder.Common;
using AQBW = QueryBuilder.Windows;
using CDS = Pellavo.Data.Rules.StaticDataSet;
using CDM = Pellavo.Data.Rules.Misc;
using CXD = Pellavo.Data.Common;
using System.Drawing;

namespace WinApp.Forms
{
    /// <summary>
    /// Alle de taksonomiske data og tilknyttede informasjoner kan bla i på dette skjemaet og alle
    /// eventuelle endringer som måtte gjøres blir oppdatert i databasen med en gang den er lagret.
    /// </summary>
    public partial class TaxaForm : AWF.ChildForm, ITaxaFormPopup
    {
        /// <summary>
        /// Ber hovedvinduet om å vise data for dette skjemaet.
        /// </summary>
        private void HandleDisplayRequest(object sender, EventArgs e)
        {
            // When no parent form is found, the display request is dropped without any message.
            AWF.ParentForm parentForm = Utility.GetParentForm(this);
            if (parentForm == null)
            {
                return;
            }
            parentForm.DisplayData(StringLookup.ai(1132335623), this);
        }

        /// <summary>
        /// Sørger for at feilikoner på treivisning blir styrt riktig.
        /// </summary>
        private static void UpdateRowImageIndex(BaseRow row)
        {
            // -1 means no image. The index stays -1 for expanded rows, so expanding a row clears
            // its indicator.
            int imageIndex = -1;
            DataRow dataRow;
            EditorRow editorRow;
            bool hasError = false;
            // Rows that are not attached to a VGridControl are left untouched.
            VGridControl grid = row.Grid as VGridControl;
            if (grid == null)
            {
                return;
            }
            // The data row comes from the grid's focused record, not from the row itself, so the
            // icon shows the state of whichever record is focused.
            DataRowView rowView = (grid.GetRecordObject(grid.FocusedRecord) as DataRowView);
            if (rowView == null)
            {
                return;
            }
            dataRow = rowView.Row;
            // Only collapsed rows are scanned, because the icon stands for values and errors in
            // children the user cannot see.
            if (!row.Expanded && dataRow != null)
            {
                foreach (BaseRow childRow in row.ChildRows)
                {
                    // A multi-editor row holds several fields, and each of them is checked the
                    // same way as a single editor row below.
                    if (childRow is MultiEditorRow)
                    {
                        MultiEditorRow multiRow = (childRow as MultiEditorRow);
                        if (multiRow.Visible)
                        {
                            foreach (MultiEditorRowProperties properties in multiRow.PropertiesCollection)
                            {
                                // Properties with no field name are not bound to a column and are
                                // skipped.
                                if (!string.IsNullOrEmpty(properties.FieldName))
                                {
                                    // This is an OR over all visible bound children: a single
                                    // child with a value is enough to show image 1.
                                    if (ASTA.Field.HasValue(dataRow[properties.FieldName]) == true)
                                    {
                                        imageIndex = 1;
                                    }
                                    // A column error set on the data row for this field marks the
                                    // row as having an error.
                                    if (ASTA.Field.HasValue(dataRow.GetColumnError(properties.FieldName)) == true)
                                    {
                                        hasError = true;
                                    }
                                }
                            }
                        }
                    }
                    else if (childRow is EditorRow)
                    {
                        editorRow = (childRow as EditorRow);
                        if (editorRow.Visible && !string.IsNullOrEmpty(editorRow.Properties.FieldName))
                        {
                            if (ASTA.Field.HasValue(dataRow[editorRow.Properties.FieldName]) == true)
                            {
                                imageIndex = 1;
                            }
                            if (ASTA.Field.HasValue(dataRow.GetColumnError(editorRow.Properties.FieldName)) == true)
                            {
                                hasError = true;
                            }
                        }
                    }
                }
                // Errors take priority over the value icon. For example, a collapsed row with two
                // children, one holding a value, gets index 1; if either child also has a column
                // error, the row is expanded so the error is visible, and the index goes back to
                // -1.
                if (hasError == true)
                {
                    row.Expanded = true;
                    imageIndex = -1;
                }
            }
            // The row property is written only when the computed index differs from the current
            // one.
            if (imageIndex != row.Properties.ImageIndex)
            {
                row.Properties.ImageIndex = imageIndex;
            }
        }

        /// <summary>
        /// Sørger for å sette feilindikator på aktuelle faner.
        /// </summary>
        private void UpdateTabImageIndexes()
        {
            // Each tab is paired with the tables its editors are bound to. A tab gets the error
            // image when any of its tables has errors, and each tab is evaluated on its own.
            ApplyTabErrorImage(new object[] { TaxonData.TaxonTable, TaxonData.TaxonAttrTable, TaxonData.TaxonThemeTable }, GeneralTab);
            ApplyTabErrorImage(new object[] { TaxonData.TaxonNameTable, TaxonData.TaxonCommonNameTable }, DetailsTab);
            ApplyTabErrorImage(new object[] { TaxonData.TaxonParentageTable }, SynonymsTab);
            ApplyTabErrorImage(new object[] { TaxonData.ImageTable }, ImagesTab);
            ApplyTabErrorImage(new object[] { TaxonData.TaxonPublTable, TaxonData.TaxonWebLinkTable, TaxonData.TaxonDocTable }, ExtrasTab);
        }

        /// <summary>
        /// Sørger for å sette feilindikator på aktuelle faner.
        /// </summary>
        private static void ApplyTabErrorImage(object[] sources, XtraTabPage page)
        {
            // -1 shows no image on the tab. Index 0 of the tab images is used as the error image.
            int imageIndex = -1;
            DataTable table;
            int errorImageIndex = 0;
            try
            {
                // The loop stops at the first table that has errors. The return still runs the
                // finally block, so the page image is set on every path. If CurrentDataTable
                // throws, the empty catch swallows the exception and the page keeps -1 unless an
                // earlier table was already found with errors.
                foreach (object source in sources)
                {
                    // The binding source is resolved to its current DataTable. A null result is
                    // skipped.
                    table = AWF.DataBinding.CurrentDataTable(source);
                    if (table != null && table.HasErrors == true)
                    {
                        imageIndex = errorImageIndex; return;
                    }
                }
            }
            catch { }
            finally { page.ImageIndex = imageIndex; }
        }

        /// <summary>
        /// Sørger for å sette opp pekere til aktuelle datakilde som finnes og gjøre det korrekt i forhold
        /// til søkeresultatliste eller detaljvisning
        /// </summary>
        private void RebindToFocusedData()
        {
            // The property names and data members come from the string lookup. The second property
            // and the second member use the same lookup key, so that binding ties a property to a
            // member with the same name.
            string firstProperty = StringLookup.ai(1132335743);
            string secondProperty = StringLookup.ai(1132335729);
            string firstMember = StringLookup.ai(1132335715);
            string secondMember = StringLookup.ai(1132335729);
            try
            {
                // Old bindings are removed first, because WinForms refuses to add a second binding
                // for a property that is already bound. Any failure during removal is ignored.
                if (DataBindings[firstProperty] != null) { DataBindings.Remove(DataBindings[firstProperty]); }
                if (DataBindings[secondProperty] != null) { DataBindings.Remove(DataBindings[secondProperty]); }
            }
            catch { }
            // The modified display is blanked before rebinding, so it stays blank when no source
            // is found below.
            this.ShowModified(string.Empty, string.Empty);
            object source = null;
            // On each tab, the grid view that has focus supplies the source. Otherwise the tab's
            // default vertical grid is used. The extras tab has no default, so the source can stay
            // null there.
            if (MainTabs.SelectedTabPage.Equals(DetailsTab) == true)
            {
                if (ResultsGridView.IsFocusedView == true)
                {
                    source = ResultsGridView.DataSource;
                }
                else if (EventGridView.IsFocusedView == true)
                {
                    source = EventGridView.DataSource;
                }
                else
                {
                    source = AttributeGrid.DataSource;
                }
            }
            else if (MainTabs.SelectedTabPage.Equals(GeneralTab) == true)
            {
                if (SynonymGridView.IsFocusedView == true)
                {
                    source = SynonymGridView.DataSource;
                }
                else if (ImageGridView.IsFocusedView == true)
                {
                    source = ImageGridView.DataSource;
                }
                else if (EventRefGridView.IsFocusedView == true)
                {
                    source = EventRefGridView.DataSource;
                }
                else
                {
                    source = DetailsGrid.DataSource;
                }
            }
            else if (MainTabs.SelectedTabPage.Equals(SynonymsTab) == true)
            {
                source = FilterGrid.DataSource;
            }
            else if (MainTabs.SelectedTabPage.Equals(ImagesTab) == true)
            {
                source = SummaryGrid.DataSource;
            }
            else if (MainTabs.SelectedTabPage.Equals(ExtrasTab) == true)
            {
                if (LowerGridView.IsFocusedView == true)
                {
                    source = LowerGridView.DataSource;
                }
                else if (ViewGridView.IsFocusedView == true)
                {
                    source = ViewGridView.DataSource;
                }
                else if (LowerTargetGridView.IsFocusedView == true)
                {
                    source = LowerTargetGridView.DataSource;
                }
            }
            // With no source, the form is left without either binding.
            if (source == null) { return; }
            try
            {
                // Failures are swallowed. If the first Add succeeds and the second fails, the
                // first binding stays in place.
                DataBindings.Add(firstProperty, source, firstMember);
                DataBindings.Add(secondProperty, source, secondMember);
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// Henter detaljer for raden som får fokus i resultatlisten
        /// </summary>
        private void OnFocusedRowChanged(object sender, EventArgs e)
        {
            // Make sure something is selected
            try
            {
                // GetDataRow gives null when the focused handle has no data row, and in that case
                // nothing is loaded.
                DataRow row = AttributeListView.GetDataRow(AttributeListView.FocusedRowHandle);
                if (row == null)
                {
                    return;
                }
                // Details are loaded first and the panel is hidden after. DoEvents lets the form
                // repaint before the handler returns.
                LoadTaxonDetails(row);
                HideSearchPanel(false);
                Application.DoEvents();
            }
            catch (IndexOutOfRangeException)
            {
                // LoadTaxonDetails catches its own exceptions, so this catch covers the row lookup
                // and the panel step. On such an error the views are reset to empty.
                ResetDataViews();
            }
        }

        /// <summary>
        /// Viser skjemaet som dialog og returnerer valgt rad
        /// </summary>
        public override DataRow ShowAsPopup(System.Windows.Forms.IWin32Window owner, object datakey, bool returndata)
        {
            // A user without read access for this form's caption gets null, and the form is never
            // shown.
            if (Pellavo.Data.Rules.UserCredDataSetRules.IsUserInRole(Pellavo.Data.Rules.StaticDataSet.UserCred, Caption, Pellavo.Data.Rules.AccessLevel.Read) == false) { return null; }
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.ShowIcon = false;
            this.ControlBox = true;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.BringToFront();
            Utility.SetToolbarHeight(this.ToolStripDock, Pellavo.Data.Rules.AppConfig.GlobalOptions.LargeToolbar);
            // The move-left action appears only when the caller wants a row back. Move-right is
            // always visible.
            this.ActionMoveLeft.Visible = returndata;
            this.ActionMoveRight.Visible = true;
            this.TopHeaderPanel.Height = 1;
            // The key to focus is carried in Tag, and FocusDataKeyRow reads it from there.
            this.Tag = datakey;
            this.ShowMessage();
            // Only an OK dialog result returns the current details row from CurrentRow. Any other
            // result resets IsReadOnly and returns null.
            if (this.ShowDialog(owner) == DialogResult.OK)
            {
                return this.CurrentRow();
            }
            this.IsReadOnly = false;
            return null;
        }

        /// <summary>
        /// Viser skjemaet som dialog og returnerer valgt rad
        /// </summary>
        public override DataRow ShowAsPopup(IWin32Window owner, object datakey)
        {
            // This overload always asks for the selected row to be returned.
            return ShowAsPopup(owner, datakey, true);
        }

        /// <summary>
        /// Fokuserer aktuell record som er valgt
        /// </summary>
        protected void FocusDataKeyRow()
        {
            // Views and old results are cleared first, so a null or empty Tag leaves the form
            // empty.
            ResetDataViews();
            ClearSearchResults();
            if (this.Tag == null) { return; }
            if (ASTA.Field.HasValue(this.Tag) == false) { return; }
            // The key is written into the first primary key column of the first TaxonTable row,
            // which serves as the search template. RunSearch then reads its name and hierarchy
            // filters from the edit controls. When the advanced panel is hidden and both filters
            // are empty, the template's ValTaxonID is copied into the query row and hasTaxonId
            // becomes true, so even several matches load the first row directly.
            CXD.TaxonTableRow taxonRow = this.TaxonData.TaxonTable[0];
            taxonRow[taxonRow.Table.PrimaryKey[0].ColumnName] = this.Tag;
            RunSearch(null);
        }

        /// <summary>
        /// Henter gjeldende rad
        /// </summary>
        protected DataRow CurrentRow()
        {
            // Returns null when DetailsGrid is not bound through a BindingSource, when the source
            // has no current position (-1 when empty), or when the current item is not a
            // DataRowView.
            BindingSource bindingSource = DetailsGrid.DataSource as BindingSource;
            if (bindingSource == null || bindingSource.Position < 0)
            {
                return null;
            }
            DataRowView rowView = bindingSource.Current as DataRowView;
            if (rowView == null)
            {
                return null;
            }
            return rowView.Row;
        }

        /// <summary>
        /// Stenger søk, tømmer visningen klar for nytt søk
        /// </summary>
        private void ResetDataViews()
        {
            // Focus is moved to -1 before PrepareData and back to 0 afterwards, so the grids let
            // go of the record while TaxonData is prepared again and then show its first record.
            AttributeGrid.FocusedRecord = -1;
            SummaryGrid.FocusedRecord = -1;
            this.taxonRules.PrepareData(TaxonData, true);
            AttributeGrid.FocusedRecord = 0;
            SummaryGrid.FocusedRecord = 0;
            AttributeGrid.Refresh();
            SummaryGrid.Refresh();
            // Removes the yellow highlight that RunSearch sets when the row limit is reached.
            ToolFilterCombo.BackColor = System.Drawing.SystemColors.Window;
            HideSearchPanel(true);
            ShowImagePreview(-1);
            ResetRefCounts();
            this.ShowMessage();
        }

        /// <summary>
        /// Stenger søk, tømmer visningen klar for nytt søk
        /// </summary>
        private void ClearSearchResults()
        {
            // Only the search result view is emptied. TaxonData and the detail grids are not
            // touched.
            TaxonSeekData.Taxon01View.Clear();
        }

        /// <summary>
        /// Tømmer qb-panelet for verdier og resetter visningen for avansert tilstand. Søk er lukket, men
        /// søkebetingelser er fortsatt gyldig frem til de tømmes.
        /// </summary>
        private void ClearQueryConditions()
        {
            // Clears only the values of the query conditions; the conditions themselves stay.
            // RefreshList redraws the panel.
            this.AdvancedSearch.QbPanel.Conditions.ClearValues();
            this.AdvancedSearch.QbPanel.RefreshList();
            this.AdvancedSearch.Focus();
            // Update message
            this.ShowMessage();
        }

        /// <summary>
        /// Setter opp visning for nytt søk
        /// </summary>
        private void HideSearchPanel(bool reset)
        {
            // Hiding the panel also refreshes the tab error icons and clears the web-link state,
            // so every path through here updates those indicators as well.
            FloatingPanel.Visible = false;
            this.UpdateTabImageIndexes();
            ClearWebLinkState();
        }

        /// <summary>
        /// Starter naturlig søking i felt og bygger søkebetingelse, fremviser resultatet på et grid.
        /// </summary>
        private void RunSearch(string searchText)
        {
            try
            {
                // Update message
                this.ShowMessage(AWF.PanelMessageType.Info, WinApp.Forms.Strings.SEEKWAIT);
                // Set cursor
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // Reset search
                ToolFilterCombo.BackColor = System.Drawing.SystemColors.Window;
                // The name filter comes from NoteInputEdit, converted by ToTaxonNameSearch. The
                // hierarchy filter comes from FilterEdit.
                string taxonNameText = CDM.ToTaxonNameSearch(this.NoteInputEdit.Text);
                string hierarchyText = ASTA.Field.ToString(this.FilterEdit.Text);
                // Pending edits are committed into TaxonData first, so the query-by-example row
                // below reads the values just typed.
                Utility.EndCurrentEdits(this, Components, TaxonData);
                CXD.Taxon01View searchView = TaxonSeekData.Taxon01View;
                // Remove relations and lookup for better performance
                DataColumn[] searchColumns = RestoreGridLayoutAndGetColumns();
                ASTA.DataTableRules.OptimizeTableSearch(searchView, true, false, searchColumns);
                // -1 means no row limit. Any combo text other than the no-limit entry is parsed as
                // an integer. Text that is not a number throws FormatException, which the outer
                // catch reports as a search error.
                int maxRows = -1;
                // Process and set max rows
                if (ToolFilterCombo.Text.Equals(WinApp.Forms.Strings.NOMAXLIMIT) == false)
                {
                    maxRows = System.Convert.ToInt32(ToolFilterCombo.Text);
                    ASTA.DataTableRules.SetSelectMaxRows(searchView, maxRows);
                }
                // Init search
                string sortColumnName = searchView.ColTaxonName.ColumnName;
                // Only the query-by-example branch sets this flag, so it is always false for an
                // advanced search.
                bool hasTaxonId = false;
                // Old results are cleared so they never mix with the new hits.
                searchView.Clear();
                // The user's collection ID is used both for the taxonomic group restriction and
                // for the extra view filter.
                int collectionId = Pellavo.Data.Rules.UserCredDataSetRules.CollID(Pellavo.Data.Rules.StaticDataSet.UserCred);
                // Seek
                CXD.CollectionTableRow collectionRow = Pellavo.Data.Rules.CollectionTableRules.GetCollData(CodeData.CollectionTable, collectionId);
                // Two search paths: the advanced query builder when its panel is visible, and
                // otherwise a query-by-example row built from the form's edit rows.
                if (this.AdvancedSearch.Visible == true)
                {
                    // Get SQL WHERE
                    this.AdvancedSearch.QbPanel.EndEdit();
                    string activeViewFilter = string.Empty;
                    // This condition is handled outside the query builder. A true or false value
                    // picks one of two lookup strings, which are combined with the collection ID
                    // into a separate filter. A null or non-boolean value adds no filter.
                    if (this.EventRefLowerSortCondition.IsSelected == true && this.EventRefLowerSortCondition.Value != null)
                    {
                        string activeViewValue = string.Empty;
                        if (this.EventRefLowerSortCondition.Value.Equals(true) == true)
                        {
                            activeViewValue = StringLookup.ai(1132354281);
                        }
                        else if (this.EventRefLowerSortCondition.Value.Equals(false) == true)
                        {
                            activeViewValue = StringLookup.ai(1132354272);
                        }
                        if (activeViewValue.Length > 0)
                        {
                            activeViewFilter = StringLookup.ai(1132354259) + activeViewValue + StringLookup.ai(1132354244) + collectionId.ToString() + StringLookup.ai(1132336123);
                        }
                    }
                    // The condition is disabled while the WHERE text is built, so the builder
                    // leaves it out, and it is enabled again right after.
                    this.EventRefLowerSortCondition.Status = AQBC.ConditionStatus.Disabled;
                    System.Data.IDbCommand command = this.AdvancedSearch.BuildSQLWhere(null);
                    string whereText = command.CommandText;
                    // The group restriction is appended with one of two connector strings, chosen
                    // by whether the WHERE text is still empty. The next line makes the same
                    // choice for the view filter.
                    whereText += Pellavo.Data.Rules.CollectionTableRules.GetTaxGroup(Pellavo.Data.Rules.DbConfig.DbSettings, collectionRow, null, (whereText.Length > 0 ? StringLookup.ai(1132338321) : StringLookup.ai(1132354189)), false);
                    whereText += (activeViewFilter.Length > 0 ? (whereText.Length > 0 ? StringLookup.ai(1132338321) + activeViewFilter : StringLookup.ai(1132354189) + activeViewFilter) : string.Empty);
                    command.CommandText = whereText;
                    this.EventRefLowerSortCondition.Status = AQBC.ConditionStatus.Enabled;
                    // The finished command is run directly into searchView, sorted by taxon name.
                    Caltevan.Data.Rules.DataSetRules.SeekDataDirect(Pellavo.Data.Rules.DbConfig.DbSettings, searchView, command, sortColumnName);
                }
                else
                {
                    // Perform search native
                    // Initialize search row record
                    Pellavo.Data.Common.Taxon01ViewRow searchRow = TaxonSeekData.Taxon01View.NewRow();
                    // Search text criteria
                    CXD.TaxonNameTableRow nameRow = GetCurrentNameRow();
                    // The first rows of the taxon and parentage tables are indexed directly, so
                    // they must exist. The common-name and theme rows are optional and may be
                    // null.
                    CXD.TaxonTableRow taxonRow = TaxonData.TaxonTable[0];
                    CXD.TaxonParentageTableRow parentageRow = TaxonData.TaxonParentageTable[0];
                    CXD.TaxonCommonNameTableRow commonNameRow = (TaxonData.TaxonCommonNameTable.Count > 0 ? TaxonData.TaxonCommonNameTable[0] : null);
                    CXD.TaxonThemeTableRow themeRow = (TaxonData.TaxonThemeTable.Count > 0 ? TaxonData.TaxonThemeTable[0] : null);
                    // Name text takes precedence, so hierarchy text is used only when no name text
                    // is given.
                    if (taxonNameText.Length > 0)
                    {
                        searchRow.ValTaxonName = ASTA.Field.LikeValue(taxonNameText);
                    }
                    else if (hierarchyText.Length > 0)
                    {
                        searchRow.ValGroupNameExParent = ASTA.Field.LikeValue(hierarchyText);
                    }
                    // When no name pattern is set, which includes a hierarchy-only search, every
                    // edited field is copied into the search row. Text fields go through LikeValue
                    // or LikeValueEx, and IDs and flags are copied unchanged. For example, typing
                    // a name uses only ValTaxonName and ignores every other field.
                    if (ASTA.Field.HasValue(searchRow.ValTaxonName) == false)
                    {
                        searchRow.ValGroupID = nameRow.ValGroupID;
                        searchRow.ValSpecies = ASTA.Field.LikeValue(nameRow.ValSpecies);
                        searchRow.ValSpeciesAuthor = ASTA.Field.LikeValueEx(nameRow.ValSpeciesAuthor);
                        searchRow.ValInfraType1 = nameRow.ValInfraType1;
                        searchRow.ValInfraName1 = ASTA.Field.LikeValue(nameRow.ValInfraName1);
                        searchRow.ValInfraAuthor1 = ASTA.Field.LikeValueEx(nameRow.ValInfraAuthor1);
                        searchRow.ValInfraType2 = nameRow.ValInfraType2;
                        searchRow.ValInfraName2 = ASTA.Field.LikeValue(nameRow.ValInfraName2);
                        searchRow.ValInfraAuthor2 = ASTA.Field.LikeValueEx(nameRow.ValInfraAuthor2);
                        searchRow.ValInfraType3 = nameRow.ValInfraType3;
                        searchRow.ValInfraName3 = ASTA.Field.LikeValue(nameRow.ValInfraName3);
                        searchRow.ValInfraAuthor3 = ASTA.Field.LikeValueEx(nameRow.ValInfraAuthor3);
                        searchRow.ValCultivar = ASTA.Field.LikeValueEx(nameRow.ValCultivar);
                        searchRow.ValCultivarGroup = ASTA.Field.LikeValue(nameRow.ValCultivarGroup);
                        searchRow.ValNameID1 = nameRow.ValNameID1;
                        searchRow.ValNameID2 = nameRow.ValNameID2;
                        searchRow.ValTradeName = ASTA.Field.LikeValueEx(nameRow.ValTradeName);
                        // The infra group is matched by the name that taxonRules looks up from its
                        // ID.
                        searchRow.ValGroupNameInfra = ASTA.Field.LikeValue(this.taxonRules.GetInfraGroupName(nameRow.ValInfraGroupID));
                        searchRow.ValNomStatus = ASTA.Field.LikeValue(nameRow.ValNomStatus);
                        searchRow.ValNameSource = ASTA.Field.LikeValue(nameRow.ValNameSource);
                        searchRow.ValPublRef = ASTA.Field.LikeValue(nameRow.ValPublRef);
                        searchRow.ValTaxonID = taxonRow.ValTaxonID;
                        searchRow.ValDescr = ASTA.Field.LikeValueEx(taxonRow.ValDescr);
                        searchRow.ValLabelText = ASTA.Field.LikeValueEx(taxonRow.ValLabelText);
                        searchRow.ValTaxonKeyWord = ASTA.Field.LikeValueEx(taxonRow.ValKeyWord);
                        searchRow.ValDistribution = ASTA.Field.LikeValueEx(taxonRow.ValDistribution);
                        searchRow.ValDistributionNote = ASTA.Field.LikeValueEx(taxonRow.ValDistributionNote);
                        searchRow.ValHabitat = ASTA.Field.LikeValueEx(taxonRow.ValHabitat);
                        searchRow.ValHabitatNote = ASTA.Field.LikeValueEx(taxonRow.ValHabitatNote);
                        searchRow.ValHardinessID = taxonRow.ValHardinessID;
                        searchRow.ValLifeFormID = taxonRow.ValLifeFormID;
                        searchRow.ValUsageType = ASTA.Field.LikeValueEx(taxonRow.ValUsageType);
                        searchRow.ValUsageNote = ASTA.Field.LikeValueEx(taxonRow.ValUsageNote);
                        searchRow.ValProvisional = taxonRow.ValProvisional;
                        searchRow.ValRestrictID = taxonRow.ValRestrictID;
                        searchRow.ValRedListGlobID = taxonRow.ValRedListGlobID;
                        searchRow.ValRedListRegID = taxonRow.ValRedListRegID;
                        searchRow.ValRedListNatID = taxonRow.ValRedListNatID;
                        searchRow.ValBlackListRegID = taxonRow.ValBlackListRegID;
                        searchRow.ValCitesCatID = taxonRow.ValCitesCatID;
                        searchRow.ValCultivation = ASTA.Field.LikeValueEx(taxonRow.ValCultivation);
                        searchRow.ValPropagation = ASTA.Field.LikeValueEx(taxonRow.ValPropagation);
                        searchRow.ValQRCodeUrl = ASTA.Field.LikeValueEx(taxonRow.ValQRCodeUrl);
                        searchRow.ValQRCodeType = taxonRow.ValQRCodeType;
                        searchRow.ValBreederName = ASTA.Field.LikeValue(parentageRow.ValBreederName);
                        searchRow.ValRegisterName = ASTA.Field.LikeValue(parentageRow.ValRegisterName);
                        searchRow.ValParentageComment = ASTA.Field.LikeValue(parentageRow.ValComment);
                        if (commonNameRow != null)
                        {
                            searchRow.ValNameTypeID = commonNameRow.ValNameTypeID;
                            searchRow.ValCommonName = ASTA.Field.LikeValueEx(commonNameRow.ValCommonName);
                        }
                        if (themeRow != null)
                        {
                            searchRow.ValThemeTypeID = themeRow.ValThemeTypeID;
                        }
                        // True when the template row carries a taxon ID, as it does after
                        // FocusDataKeyRow.
                        hasTaxonId = ASTA.Field.HasValue(searchRow.ValTaxonID);
                    }
                    // The search table is given the group authorisation for the user's collection
                    // before the query runs.
                    ASTA.DataTableRules.SetTableAuth(searchRow.Table, Pellavo.Data.Rules.CollectionTableRules.GetTaxGroup(Pellavo.Data.Rules.DbConfig.DbSettings, CodeData.CollectionTable, collectionId));
                    Caltevan.Data.Rules.DataSetRules.SeekDataDirect(Pellavo.Data.Rules.DbConfig.DbSettings, TaxonSeekData, searchRow, sortColumnName);
                }
                // Format prepare to display result
                if (AttributeListView.DataRowCount == 1 || (AttributeListView.DataRowCount > 1 && hasTaxonId == true))
                {
                    // IsLoading is set in both result branches and is not reset here.
                    IsLoading = true;
                    DataRow firstRow = AttributeListView.GetDataRow(0);
                    AttributeListView.ClearSelection();
                    AttributeListView.SelectRow(0);
                    AttributeListView.FocusedRowHandle = 0;
                    AttributeListView.RefreshData();
                    LoadTaxonDetails(firstRow);
                    // Remove panel
                    FloatingPanel.Visible = false;
                    AdvancedSearch.Visible = false;
                }
                else if (AttributeListView.DataRowCount > 1)
                {
                    FloatingPanel.Visible = true;
                    AdvancedSearch.Visible = false;
                    AttributeListView.RefreshData();
                    Application.DoEvents();
                    FloatingPanel.Focus();
                    IsLoading = true;
                    // Indicate search limit reached
                    if (maxRows < 0 || (AttributeListView.DataRowCount < maxRows))
                    {
                        this.ShowMessage();
                    }
                    else
                    {
                        this.ShowMessage(AWF.PanelMessageType.Info, WinApp.Forms.Strings.SEEKMAXROWS);
                        ToolFilterCombo.BackColor = System.Drawing.Color.Yellow;
                    }
                }
                else
                {
                    FloatingPanel.Visible = false;
                    this.ShowMessage(AWF.PanelMessageType.Info, WinApp.Forms.Strings.SEEKNOTFOUND);
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and shown as a warning. The finally block always puts the
                // cursor back.
                ACM.Logger.LogError(ex);
                this.ShowMessage(AWF.PanelMessageType.Warning, WinApp.Forms.Strings.SEEKERROR, ex.ToString());
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Sørger for å styre hvis utvidete informasjon skal vises
        /// </summary>
        private void ToggleSearchPanel()
        {
            // Flips the result panel's visibility. Focus is given when the panel opens, and
            // DoEvents repaints after it closes.
            if (FloatingPanel.Visible == false)
            {
                FloatingPanel.Visible = true;
                FloatingPanel.Focus();
            }
            else
            {
                FloatingPanel.Visible = false;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Skriver ut valgt grid fra aktuelt resultatfane og uansett om fremvist søkevindu eller detaljvindu
        /// </summary>
        private void PrintCurrentView()
        {
            // While the result list grid is visible, it is printed under the heading label
            // whatever the tab. Otherwise the selected tab's grids are printed, titled with the
            // NoteInputEdit text. The general tab has no branch, so nothing is printed there.
            if (AttributeListGrid.Visible == true)
            {
                AXE.XtraPrinting.PrintComponent(AttributeListGrid, Pellavo.Data.Rules.SysConfig.Value.SystemName, lblHeading.Text, this);
                return;
            }
            if (MainTabs.SelectedTabPage.Equals(DetailsTab) == true)
            {
                AXE.XtraPrinting.PrintComponent(new DevExpress.XtraPrinting.IPrintable[] { TaxaTree, ResultsGrid }, Pellavo.Data.Rules.SysConfig.Value.SystemName, NoteInputEdit.Text, this, false);
                return;
            }
            if (MainTabs.SelectedTabPage.Equals(SynonymsTab) == true)
            {
                AXE.XtraPrinting.PrintComponent(HistoryGrid, Pellavo.Data.Rules.SysConfig.Value.SystemName, NoteInputEdit.Text, this);
                return;
            }
            if (MainTabs.SelectedTabPage.Equals(ImagesTab) == true)
            {
                AXE.XtraPrinting.PrintComponent(CardGrid, Pellavo.Data.Rules.SysConfig.Value.SystemName, NoteInputEdit.Text, this);
                return;
            }
            if (MainTabs.SelectedTabPage.Equals(ExtrasTab) == true)
            {
                AXE.XtraPrinting.PrintComponent(new DevExpress.XtraPrinting.IPrintable[] { ViewGrid, LowerGrid }, Pellavo.Data.Rules.SysConfig.Value.SystemName, NoteInputEdit.Text, this, true);
                return;
            }
        }

        /// <summary>
        /// Sørger for å navigere mellom rader
        /// </summary>
        private void MoveFocusedRow(Int32 offset)
        {
            try
            {
                // For a group row, the target is the data row that DevExpress gives for that
                // group, and the offset is ignored. Otherwise the target moves by the offset, for
                // example -1 for previous and +1 for next.
                int i = AttributeListView.FocusedRowHandle;
                int targetHandle = 0;
                if (AttributeListView.IsGroupRow(i) == true)
                {
                    targetHandle = AttributeListView.GetDataRowHandleByGroupRowHandle(i);
                }
                else
                {
                    targetHandle = i + offset;
                }
                DataRow targetRow = AttributeListView.GetDataRow(targetHandle);
                // For example, with rows 0 to 4 and row 4 focused, offset +1 gives handle 5, which
                // has no data row, so the "no more rows" message is shown and focus stays where it
                // is.
                if (targetRow == null || targetHandle < 0)
                {
                    this.ShowMessage(AWF.PanelMessageType.Info, WinApp.Forms.Strings.SCROLLNOTFOUND);
                    return;
                }
                // Focus and selection move first and the panel is hidden. DoEvents repaints, and
                // then the details are loaded.
                AttributeListView.FocusedRowHandle = targetHandle;
                AttributeListView.UnselectRow(i);
                AttributeListView.SelectRow(targetHandle);
                HideSearchPanel(false);
                Application.DoEvents();
                LoadTaxonDetails(targetRow);
            }
            catch (IndexOutOfRangeException)
            {
                // Trap any search errors
                if (AttributeListView.IsFirstRow == true || AttributeListView.IsLastRow == true)
                {
                    // An index error at the first or last row is reported as "no more rows";
                    // anywhere else it resets the views.
                    this.ShowMessage(AWF.PanelMessageType.Info, WinApp.Forms.Strings.SCROLLNOTFOUND);
                }
                else
                {
                    ResetDataViews();
                }
            }
        }

        /// <summary>
        /// Henter aktuelle info for gjeldende rad som vises
        /// </summary>
        private void LoadTaxonDetails(DataRow sourceRow)
        {
            try
            {
                // When CanDeactivate returns false, nothing is reset or loaded.
                if (this.CanDeactivate() == false) { return; }
                this.ShowMessage(AWF.PanelMessageType.Info, WinApp.Forms.Strings.GETWAIT);
                ShowImagePreview(-1);
                ResetRefCounts();
                ClearWebLinkState();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // A new, unattached TaxonTable row carries only the key. Each primary key column
                // is matched by name in the source row, and columns the source lacks are left
                // unset. So any row with matching key column names works, including result rows
                // from Taxon01View.
                Pellavo.Data.Common.TaxonTableRow keyRow = TaxonData.TaxonTable.NewRow();
                foreach (DataColumn keyColumn in keyRow.Table.PrimaryKey)
                {
                    DataColumn sourceColumn = sourceRow.Table.Columns[keyColumn.ColumnName];
                    if (sourceColumn != null)
                    {
                        keyRow[keyColumn] = sourceRow[sourceColumn];
                    }
                }
                // The ImageFull and DocContent columns are excluded from both get and update, so
                // GetData neither reads nor writes them during this load.
                ASTA.DataTableRules.ClearColProps(TaxonData.ImageTable.ColImageFull);
                ASTA.DataTableRules.SetColGet(TaxonData.ImageTable.ColImageFull, false);
                ASTA.DataTableRules.SetColUpdate(TaxonData.ImageTable.ColImageFull, false);
                ASTA.DataTableRules.ClearColProps(TaxonData.TaxonDocTable.ColDocContent);
                ASTA.DataTableRules.SetColGet(TaxonData.TaxonDocTable.ColDocContent, false);
                ASTA.DataTableRules.SetColUpdate(TaxonData.TaxonDocTable.ColDocContent, false);
                // Reset some ui to improve performance
                DetailsGrid.FocusedRecord = -1;
                AttributeGrid.FocusedRecord = -1;
                FilterGrid.FocusedRecord = -1;
                SummaryGrid.FocusedRecord = -1;
                // GetData fills TaxonData for the key while the four grids have no focused record.
                // They are then focused on record 0 and refreshed.
                this.taxonRules.GetData(TaxonData, keyRow);
                // Reset ui after changes
                DetailsGrid.FocusedRecord = 0;
                AttributeGrid.FocusedRecord = 0;
                FilterGrid.FocusedRecord = 0;
                SummaryGrid.FocusedRecord = 0;
                DetailsGrid.Refresh();
                AttributeGrid.Refresh();
                FilterGrid.Refresh();
                SummaryGrid.Refresh();
                // The summary grid focuses its first row and opens its editor.
                SummaryGrid.FocusFirst();
                SummaryGrid.ShowEditor();
                TaxaTree.ExpandAll();
                // Reference counts were cleared above and are counted again only when the extras
                // tab is showing.
                if (MainTabs.SelectedTabPage == ExtrasTab)
                {
                    RefreshRefCounts();
                }
                // A DBNull taxon ID in the first row after loading means no taxon exists for the
                // key, so the not-found message is shown.
                if (System.Convert.IsDBNull(TaxonData.TaxonTable[0].ValTaxonID))
                {
                    this.ShowMessage(AWF.PanelMessageType.Info, WinApp.Forms.Strings.SEEKNOTFOUND);
                }
                else
                {
                    this.ShowMessage();
                }
            }
            catch (Exception ex)
            {
                ACM.Logger.LogError(ex);
                this.ShowMessage(AWF.PanelMessageType.Warning, WinApp.Forms.Strings.GETERROR, ex.ToString());
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }
    }
}

/*
 * Edits Funding events on a parent-child base form: a vertical grid holds the event row and a grid
 * view lists its entries. The constructor wires the editor events: the document cell picks its
 * editor from whether a file name is present, and the entry name is checked and resolved according
 * to the entry kind. It also sets how contacts are displayed and clears the image columns
 * together. OnLoad prepares the dataset through the rules object, filters the code lists, fills
 * the enum combos and then runs ConfigColl. ConfigColl sets the layout for the user's collection
 * type and clears the data, and it runs again whenever the code table mappings change. The
 * overrides copy an event into a new unsaved one, build the search row, keep the seek list in step
 * and stamp the event kind before saving.
 */
namespace WinApp.Forms {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Caltevan.Data.Rules;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Layout;
    using DevExpress.XtraVerticalGrid;
    using DevExpress.XtraVerticalGrid.Events;
    using Caltevan.Windows.Forms;
    using Pellavo.Data.Common;
    using Pellavo.Data.Rules;
    using WinApp;

    public partial class FundingForm : BaseParentChildForm {
        // --- Variables ---
        EventDataSetRules eventDataSetRules = new EventDataSetRules(DbConfig.DbSettings,  StaticDataSet.LookupData );
        #region Constructors
        /// <summary>
        /// Every handler below is attached after InitializeComponent, since the grids and
        /// repository editors it uses are created there.
        /// </summary>
        public FundingForm(){
            InitializeComponent();
            Utility.ScaleEditorButton(this);
            // The second call also passes the components container, which holds designer items
            // that are not controls, such as the repository editors.
            Utility.ScaleEditorButton(this,components);
            // Chooses an editor for each parent cell, but only for the document file name field. A
            // MultiEditorRow holds several cells, so CellIndex picks its property set; a plain
            // EditorRow has one set.
            grdParent.CustomRecordCellEdit+=new GetCustomRowCellEditEventHandler(
              (e, args)=>{
                VGridControl vGrid = e as VGridControl;
                if(vGrid == null) 
                    return;
                DevExpress.XtraVerticalGrid.Rows.BaseRow row = 
                  args.Row;
                DevExpress.XtraVerticalGrid.Rows.RowProperties prop = null;
                // Get current row merged editor properties
                if(row is DevExpress.XtraVerticalGrid.Rows.MultiEditorRow) 
                  prop = ((row as DevExpress.XtraVerticalGrid.Rows.MultiEditorRow)).PropertiesCollection[args.CellIndex];
                // Get current row editor properties
                else if(row is DevExpress.XtraVerticalGrid.Rows.EditorRow) 
                  prop = ((row as DevExpress.XtraVerticalGrid.Rows.EditorRow)).Properties;
                // Test if current row properties exists and is property attached to row field name
                if(prop != null && prop.FieldName == this.eventDataSet.CollEventTable.ColDocFileName.ColumnName) {
                    // If there is a file name make it look like a link
                    if (Field.HasValue(vGrid.GetCellValue(args.Row,args.CellIndex))) {
                        // Both document editors send ButtonPressed to OnDocButtonPressed and
                        // EditValueChanging to UpdateDocButtonsState, so swapping between them
                        // changes the look and not the handling.
                        args.RepositoryItem = browseInputEditor;
                    }
                    else {
                        args.RepositoryItem = docEmptyEdit;
                    }
                }
            }
          );
            // Dropping onto the parent grid is handled by the document drag handlers.
            grdParent.DragEnter+=new DragEventHandler(this.OnDocDragEnter);
            grdParent.DragDrop+=new DragEventHandler(this.OnDocDragDrop);
            // Runs every time an editor opens, because the active editor is a fresh instance for
            // each edit and the setting does not carry over.
            gvChild.ShownEditor+=new EventHandler(
              (e,args)=>{
                    ColumnView cv = e as ColumnView;
                    if(cv != null && cv.FocusedColumn.ColumnEdit == buttonInputEditor) {
                        // A MaxLength of 0 means no length limit for this open text editor.
                        DevExpress.XtraEditors.TextEdit te = cv.ActiveEditor as DevExpress.XtraEditors.TextEdit ;
                        // Zero out the parent Max length.
                        if(te != null)
                            te.Properties.MaxLength = 0;
                    }
                }
            );
            // When the thumbnail cell is being set to null, the full image is cleared as well, so
            // a row never keeps a full image after its thumbnail is removed. The row is taken from
            // the focused handle, which assumes the changing cell is in the focused row.
            gvChild.CellValueChanging+=new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(
              (e,args)=>{
                    if(args.Column.FieldName == eventDataSet.CollEventEntryTable.ColImageThumb.ColumnName) {
                        int row = gvChild.FocusedRowHandle;
                        CollEventEntryTableRow rw= gvChild.GetDataRow(row) as CollEventEntryTableRow;
                        if (args.Value == null) {
                            rw.ValImageFull = DBNull.Value; 
                            rw.ValImageThumb = DBNull.Value; 
                        }
                    }
                }
            );
            gvChild.CustomRowCellEdit+=new CustomRowCellEditEventHandler(this.ChooseCellEditor);
            // Only the place type column is painted. It gets the Window background when the entry
            // kind is Item and an item id is set; any other row, or a row that does not cast, gets
            // Control. For example, a Taxon entry is shown in the Control colour even if it has an
            // item id.
            gvChild.CustomDrawCell +=new RowCellCustomDrawEventHandler(
              (e, args)=>{
                GridView view = e as GridView;
                if(args.Column.FieldName ==  this.eventDataSet.CollEventEntryTable.ColPlaceTypeID.ColumnName) {
                    CollEventEntryTableRow rw= view.GetDataRow(args.RowHandle) as CollEventEntryTableRow;
                    if (rw != null && Field.HasValue( rw.ValItemID) && rw.ValEntryKind.Equals((int)EventEntryKind.Item)) {
                        args.Appearance.BackColor = SystemColors.Window;
                    }
                    else {
                        args.Appearance.BackColor = SystemColors.Control;
                    }
                }
            }
          );
            contactLookup.ButtonPressed  +=new ButtonPressedEventHandler(this.OpenContactPopup);
            // Shows a contact as code, " * " and full name. For example, code K1 and name Main
            // Office give "K1 * Main Office". A locked contact shows a resource text instead. If
            // no contact row matches the value, the display text is left unchanged.
            contactLookup.CustomDisplayText +=new CustomDisplayTextEventHandler(
              (e,args)=>{
                ExtContactTableRow rw= FindContactRow(args.Value);
                if(rw != null) {
                    if(IsContactLocked(rw)) 
                        args.DisplayText = StringResources.GetString(116674003);
                    else {
                        args.DisplayText =   Caltevan.Data.Rules.Field.ToString(rw.ValContactCode) +" * "+ Caltevan.Data.Rules.Field.ToString(rw.ValContactNameFull);
                    }
                }
            }
          );
            // Checks the entry name when the name editor loses focus. Problems are recorded on the
            // row with SetColumnError and not by cancelling the event.
            buttonInputEditor.Validating +=  new CancelEventHandler(
                (e, args) => {
                   CollEventEntryTableRow rw ;
                    // Get the Current Row
                    int row = gvChild.FocusedRowHandle;
                    rw= gvChild.GetDataRow(row) as CollEventEntryTableRow;
                    if (rw == null)
                        return;
                    // The entry kind must be set before anything else is checked. This return
                    // comes before ClearErrors, so the kind error stays until a kind is chosen.
                    if (Field.ToValue(rw.ValEntryKind) == null) {
                        rw.SetColumnError(rw.Table.ColEntryKind, Caltevan.Data.Rules.DataTableRules.ValueMissingText());
                        return;
                    }
                    // Clears every column error on the row, not only the name error, so only the
                    // errors from this pass remain.
                    if (rw.HasErrors)
                        rw.ClearErrors();

                    TextEdit t = e as TextEdit;
                    if (Field.ToValue(t.EditValue) == null) {
                        rw.SetColumnError(rw.Table.ColEntryName, Caltevan.Data.Rules.DataTableRules.ValueMissingText());
                        return;
                    }
                    ShowMessage();
                    try {
                        // Validate if duplicated
                        int test = -1;
                        EventEntryKind eventEntryKind = (EventEntryKind)Convert.ToInt32(rw.ValEntryKind);
                        if (eventEntryKind == EventEntryKind.Accession) {
                            test = ResolveAccession(rw, t.EditValue);
                        } else if (eventEntryKind == EventEntryKind.Item) {
                            test = ResolveItem(rw, t.EditValue);
                        } else if (eventEntryKind == EventEntryKind.Taxon) {
                            test = ResolveTaxon(rw, t.EditValue);
                        }
                        else if (eventEntryKind == EventEntryKind.Location) {
                            test = ResolvePlace(rw, t.EditValue);
                        } else if (eventEntryKind == EventEntryKind.Feature) {
                            test = ResolveFeature(rw, t.EditValue);
                        }
                        else if (eventEntryKind == EventEntryKind.Note) {
                            test = ResolveNote(rw, t.EditValue);
                        }
                        // Each Resolve method returns 0 on success, which refreshes the row.
                        if (test == 0) { 
                            gvChild.RefreshRow(row);
                        }
                        else {
                            // A result of 1 means a duplicate and also raises a warning in the
                            // message panel. Any other non-zero result, such as -1, only sets the
                            // invalid-value text on the name column.
                            string errorMessage = test == 1 ? Strings.DUPLNOTALLOWED : Caltevan.Data.Rules.DataTableRules.ValueInvalidText(); 
                            rw.SetColumnError(rw.Table.ColEntryName, errorMessage);
                            if (test == 1) 
                                this.ShowMessage(PanelMessageType.Warning, errorMessage);
                        }
                        // Errors were cleared above, so HasErrors here reflects this pass only,
                        // and the sound plays only when the entry resolved without error.
                        if (!rw.HasErrors) {
                            if (soundToggle.Down)  {
                                System.Media.SystemSounds.Asterisk.Play();
                            }
                        }
                    }
                    catch (Exception ex) {
                        // Any exception while resolving, including an entry kind that does not
                        // convert to an int, ends up as the same invalid-value error on the name
                        // column.
                        rw.SetColumnError(rw.Table.ColEntryName, Caltevan.Data.Rules.DataTableRules.ValueInvalidText());
                        ex.ToString();
                    }
                }
            );
            // The name editor and the comment memo share one key handler. Pasted text in the name
            // editor goes to PasteMultilineEntries, and changing the kind combo runs
            // OnEntryKindChanged.
            buttonInputEditor.ButtonPressed +=new ButtonPressedEventHandler(this.ChooseEntriesFromPopup);
            buttonInputEditor.KeyDown +=  new KeyEventHandler(this.ChildGridKeyDown);
            buttonInputEditor.EditValueChanging +=  new ChangingEventHandler(this.PasteMultilineEntries);
            commentMemoEditor.KeyDown += new KeyEventHandler(this.ChildGridKeyDown);
            entryKindCombo.EditValueChanged +=  new EventHandler(this.OnEntryKindChanged);
            imageEdit.ImageChanged +=  new EventHandler(this.ApplyImageToRow);
            imageEdit.ButtonPressed +=  new ButtonPressedEventHandler(this.OnImageButtonPressed);
            // Column is not In DataTable
            // Default Sorting when Custom sort is used
            contactLookup.View.CustomColumnSort += new CustomColumnSortEventHandler(this.OnCustomColumnSort);
            // Setting SortMode to Custom is what makes the lookup view raise CustomColumnSort for
            // this column, which the handler attached above then answers.
            contactLookup.View.Columns["calcLongName"].SortMode = ColumnSortMode.Custom;
            browseInputEditor.ButtonPressed +=  new ButtonPressedEventHandler(this.OnDocButtonPressed);
            browseInputEditor.EditValueChanging +=  new ChangingEventHandler(this.UpdateDocButtonsState);
            docEmptyEdit.ButtonPressed +=  new ButtonPressedEventHandler(this.OnDocButtonPressed);
            docEmptyEdit.EditValueChanging +=  new ChangingEventHandler(this.UpdateDocButtonsState);
            // A change of the table mappings reruns ConfigColl, which also clears the loaded event
            // and search results.
            CodeDataSetRules.TableMappingsChangedEventHandler mappingsHandler = new CodeDataSetRules.TableMappingsChangedEventHandler(delegate {
                ConfigColl(); 
            });
            // The event is static, so it would keep a reference to this form. It is unhooked on
            // Disposed so that the event no longer calls into or keeps a closed form.
            CodeDataSetRules.TableMappingsChanged += mappingsHandler;
            this.Disposed += delegate {
                CodeDataSetRules.TableMappingsChanged -= mappingsHandler;
            };
                    
        }

        /// <summary>
        /// SetDetailRules is called before base.OnLoad, so the rules object is set by the time the
        /// base load runs. The binding sources are rebound before the filters are set on them.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            SetDetailRules(eventDataSetRules);
            base.OnLoad(e);
            DataBinding.RebindBindingSource(components, dsCode);
            // init
            eventDataSetRules.PrepareData(eventDataSet, false);
            // Filter for resttables
            // Filter for ResponibleInit - flag = 32
            int collID = UserCredDataSetRules.CollID( StaticDataSet.UserCred);
            // The responsible list is limited to the user's collection and ordered by its sort
            // sequence column.
            codeListBindingSource.Filter = CodeListTableRules.Filter(dsCode.CodeListTable, CodeListType.Responsible, collID );
            codeListBindingSource.Sort = dsCode.CodeListTable.ColSortSeq.ColumnName;
            // Location Type - Table
            locationBindingSource.Filter = dsCode.CollLocationTypeTable.ColPlaceKindType.ColumnName + " = 2";
            locationBindingSource.Sort = dsCode.CollLocationTypeTable.ColSortseq.ColumnName;
            // Each enum combo is filled from its enum type. The entry-kind combo also passes
            // PublicEntryAttribute as a type argument.
            Utility.FillEnumComboBox<EventStatus>((RepositoryItemImageComboBox)imageComboBoxExEditor, true);
            Utility.FillEnumComboBox<EventPriority>((RepositoryItemImageComboBox)priorityCombo, true, true);
            Utility.FillEnumComboBox<EventEntryStatus>((RepositoryItemImageComboBox)entryStatusCombo, true);
            Utility.FillEnumComboBox<ExtContactStatusType>(contactStatusCombo, true);
            Utility.FillEnumComboBox<EventEntryKind, PublicEntryAttribute>((RepositoryItemImageComboBox)entryKindCombo, true);
            if (base.AccessReadOnly()) {
                // Users with read-only access do not see protected contacts in the lookup.
                contactBindingSource.Filter = this.dsCode.ExtContactTable.ColStatus.ColumnName + " <> " + (int)ExtContactStatusType.Protected;
            }
            OptimizeSearchTable(eventSeekDataSet.CollEvent01View  );
            // Grid sorting of the entries is enabled on their sort sequence column.
            base.EnableGridSort(eventDataSet.CollEventEntryTable.ColSortseq.ColumnName);
            // ConfigColl clears the data, so the form is only made active and focused on the key
            // row after it runs.
            ConfigColl();
            base.EnableActions = true;
            base.FocusDataKeyRow();
        }

        #endregion
        /// <summary>
        /// For a Preserved collection, the collection button is hidden and the parent label takes
        /// its place. The label's first Left is saved in Tag only once, so repeated calls keep the
        /// original value. For example, with the label at 120 and the button at 40, the label moves
        /// to 40 with Tag holding 120, and a later non-Preserved collection puts it back at 120.
        /// </summary>
        protected void ConfigColl() {
            
            int collID = UserCredDataSetRules.CollID( StaticDataSet.UserCred);
            if(CollectionTableRules.GetCollType(CollectionTableRules.GetCollData(dsCode.CollectionTable, collID)) == CollType.Preserved) {
                if(lblParent.Tag == null)
                    lblParent.Tag = lblParent.Left;
                lblParent.Left = collectionButton.Left;
                collectionButton.Visible = false;
            }
            else {
                if(lblParent.Tag != null) 
                    lblParent.Left = Convert.ToInt32(lblParent.Tag);
                collectionButton.Visible =   true ;
            }
            // Clears the event data and the search results every time this runs, including from
            // the mapping-change event.
            ClearData();
            eventSeekDataSet.Clear();
        }
        #region TaskActionOverride
        /// <summary>
        /// Turns the loaded event into a new unsaved copy: its values and qualifying entries are
        /// kept, while keys, number, name, status, dates and audit fields are blanked.
        /// </summary>
        protected override void RepeatData() {
            ShowMessage(PanelMessageType.Warning, Strings.REPEATWAIT );
            Cursor.Current = Cursors.WaitCursor;
            try {
                // Select Object
                object[] eventValues = eventDataSet.CollEventTable[0].ItemArray;
                object[] entryValues = null ;
                if (eventDataSet.CollEventEntryTable.Count > 0) {
                    // The array is sized for all entries. Rows that fail the test leave null
                    // slots, which the fill loop below skips.
                    entryValues = new object[eventDataSet.CollEventEntryTable.Count ];
                    int ix = 0   ;
                    foreach(CollEventEntryTableRow rw in eventDataSet.CollEventEntryTable ) {
                            // Only entries with an entry id and an event id greater than 0 are
                            // copied.
                            if(Caltevan.Data.Rules.Field.HasValue(rw.ValEventEntryID ) && 
                                Caltevan.Data.Rules.Field.HasValue(rw.ValEventID) &&
                                Convert.ToInt32(rw.ValEventID) > 0  ) {
                                entryValues[ix] = rw.ItemArray;
                                ix++;
                            }
                    }
                // If no row qualified, leave entryValues null so the entry table is kept as it is instead
                // of being cleared.
                if(ix == 0)
                    entryValues = null;
                }
                //  Take all data but keep the id and no
                // Delete all transactions

                eventDataSet.CollEventTable.Clear();
                // Create new key
                eventDataSetRules.PrepareData(eventDataSet, false);

                // PrepareData has added a fresh row with a new key. Its values are overwritten
                // with the old ones, and then the fields that belong to the old event are set to
                // DBNull.
                CollEventTableRow tblrw = eventDataSet.CollEventTable[0];
                tblrw.ItemArray = eventValues;
                tblrw.ValEventID = DBNull.Value;
                tblrw.ValEventIDRel = DBNull.Value;
                tblrw.ValEventNo = DBNull.Value;
                tblrw.ValEventName = DBNull.Value;
                tblrw.ValEventNameFull = DBNull.Value;
                tblrw.ValEventStatus = DBNull.Value;
                tblrw.ValEventStatusDate = DBNull.Value;
                tblrw.ValStartDate = DBNull.Value;
                tblrw.ValEndDate = DBNull.Value;
                tblrw.ValRegInit = DBNull.Value;
                tblrw.ValRegDate = DBNull.Value;
                tblrw.ValModInit = DBNull.Value;
                tblrw.ValModDate = DBNull.Value;

                // Fill the data
                if (entryValues != null) {
                    // The entry table is replaced only when at least one entry was copied.
                    // Otherwise the existing entries stay as they are.
                    eventDataSet.CollEventEntryTable.Clear();
                    // BeginLoadData and EndLoadData suspend notifications, index upkeep and
                    // constraints while the rows are added.
                    eventDataSet.CollEventEntryTable.BeginLoadData();
                    int ix = 0;
                    foreach (object values in entryValues) {
                        if (values != null) {
                            ix--;
                            CollEventEntryTableRow rw = eventDataSet.CollEventEntryTable.NewRow();
                            rw.ItemArray = values as object[];
                            // The copies get the keys -1, -2, -3 and so on in order, so they
                            // cannot clash with one another or with positive keys.
                            rw.ValEventEntryID = ix;
                            rw.ValEventID = DBNull.Value;
                            rw.ValEntryStatus = DBNull.Value;
                            rw.ValEntryStatusDate = DBNull.Value;
                            rw.ValRegInit = DBNull.Value;
                            rw.ValRegDate = DBNull.Value;
                            rw.ValModInit = DBNull.Value;
                            rw.ValModDate = DBNull.Value;
                            eventDataSet.CollEventEntryTable.AddRow(rw);
                        }
                    }
                    eventDataSet.CollEventEntryTable.EndLoadData();
                }
                ShowMessage(PanelMessageType.Warning, Strings.REPEATOK );
                grdParent.Focus();
            }
            catch (Exception ex ) {
                this.ShowMessage(PanelMessageType.Error, Strings.REPEATERROR, ex.ToString());
            }
            finally {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The base search always runs first with null. A parameter is then handled only in the
        /// form "dpevent#value". For example, "dpevent#123" focuses child "123", while "a#b#c"
        /// splits into three parts and is ignored.
        /// </summary>
        protected override void SeekData(string param) {
            base.SeekData (null);
            if (param == null)
                return ;
            string[] formParams = param.Split("#".ToCharArray());
            if (formParams.Length != 2)
                return ;
            if(formParams[0] =="dpevent")     
                FocusChildRow(formParams[1] );
        }
        /// <summary>
        /// Fills the search row from the current event and, if one is given, the current entry.
        /// PostEditor commits any open entry edit first, so its value is included.
        /// </summary>
        protected override string PrepSearchFieldsAndSort(System.Data.DataRow rwSeek, System.Data.DataRow rwParent, System.Data.DataRow rwChild){
            CollEvent01ViewRow rwSe = rwSeek as CollEvent01ViewRow;
            CollEventTableRow rwP = rwParent as CollEventTableRow; 
            CollEventEntryTableRow rwC = rwChild as CollEventEntryTableRow; 
                
            gvChild.PostEditor();
            // The seek row's table gets the same search setup that OnLoad applies.
            OptimizeSearchTable(rwSe.Table );
            // The search is limited to the current collection and to Funding events, the same kind
            // StoreData writes.
            rwSe.ValCollID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            rwSe.ValEventKind = EventKind.Funding;
            rwSe.ValEventID = rwP.ValEventID;
            rwSe.ValEventNo = rwP.ValEventNo;
            rwSe.ValEventStatus = rwP.ValEventStatus;
            // Dates are turned into search text and then into like-patterns. The event name goes
            // through LikeValueEx instead of LikeValue.
            rwSe.ValEventStatusDate = Field.LikeValue(Misc.ToSearchDate(Field.ToString(rwP.ValEventStatusDate)));
            rwSe.ValEventTypeID = rwP.ValEventTypeID;
            rwSe.ValEventName = Field.LikeValueEx(rwP.ValEventName);
            rwSe.ValPriority = rwP.ValPriority;
            rwSe.ValOwnerInit = rwP.ValOwnerInit;
            rwSe.ValContactID = rwP.ValContactID;
            rwSe.ValStartDate = Field.LikeValue(Misc.ToSearchDate(Field.ToString(rwP.ValStartDate)));
            rwSe.ValEndDate = Field.LikeValue(Misc.ToSearchDate(Field.ToString(rwP.ValEndDate)));
            rwSe.ValCorrStartDate = Field.LikeValue(Misc.ToSearchDate(Field.ToString(rwP.ValCorrStartDate)));
            rwSe.ValCorrEndDate = Field.LikeValue(Misc.ToSearchDate(Field.ToString(rwP.ValCorrEndDate)));
            if(rwC != null) {
                rwSe.ValEntryKind = rwC.ValEntryKind;
                rwSe.ValEntryName = rwC.ValEntryName;
            }
            // The returned text sorts status descending and then priority ascending, and it ends
            // with a comma.
            return rwSe.Table.ColEventStatus.ColumnName  + " desc," + rwSe.Table.ColPriority.ColumnName + " asc,";
        }
        /// <summary>
        /// Passes the search view together with eleven of its columns, from event id to end date.
        /// </summary>
        private static void OptimizeSearchTable(CollEvent01View tab) {            
            DataTableRules.OptimizeTableSearch(tab, true, true, new DataColumn[] { tab.ColEventID , tab.ColEventNo , tab.ColEventStatusDate , 
                tab.ColEventStatus, tab.ColEventName, tab.ColContactID , tab.ColPriority, tab.ColEventTypeID, tab.ColOwnerInit, 
                tab.ColStartDate , tab.ColEndDate  });

        }
        /// <summary>
        /// When updatedata is true, a row is built whose primary key columns take the keys by
        /// position, and that one row is fetched again from the database. When it is false, the row
        /// with those keys is removed from the seek list.
        /// </summary>
        protected override void SyncGridList(object[] keys, bool updatedata) {
            // Seek data
            try{
                DataTable dt = DataBinding.CurrentDataTable(gvSeekList.DataSource);
                if(updatedata) {
                    int i = 0;
                    DataRow rw = dt.NewRow();
                foreach( DataColumn dc in dt.PrimaryKey) {
                    // i advances for every key column, even one whose key is empty, so the keys
                    // stay in step with dt.PrimaryKey.
                    if(Field.HasValue(keys[i]))
                        rw[dc] = keys[i];
                        i++;
                }
                    DataSetRules.SeekDataDirect(DbConfig.DbSettings, dt , rw, null );
                }
                else {
                // We must remove the row.
                    int focusRow = gvSeekList.FocusedRowHandle;
                    DataRow rw = dt.Rows.Find(keys);
                    if(rw != null) 
                        dt.Rows.Remove(rw);
                    // The focused handle is put back, so the focus stays at the same list position
                    // after the removal.
                    gvSeekList.FocusedRowHandle = focusRow;
                }
            }
            catch (Exception  ) {
                // Ignore the eroror is not criticla
            }
            
        }
        protected override void GetData(DataRow rw) {
            base.GetData (rw);
        }
        /// <summary>
        /// Before saving, the event is stamped as Funding with Mixed entries.
        /// </summary>
        protected override bool StoreData() {
            CollEventTableRow rw = base.CurrentRow() as CollEventTableRow;               
            // Every saved event is stamped as a Funding event with mixed entries, whatever the row held before.
            rw.ValEventKind = EventKind.Funding;
            rw.ValEventEntryKind = EventEntryKind.Mixed;
            // The child rows are sorted before the base save, so any change this makes to the
            // entries is saved with them.
            base.SortRows(gvChild);
            return base.StoreData();
        }
        #endregion
        #region private
        /// <summary>
        /// Asks for confirmation in a modal message form. The refresh runs only when ShowDialog
        /// returns DialogResult.Yes.
        /// </summary>
        private void RefreshEntriesFromServer() {
            ShowMessage();
            using (MsgForm askForOK = new MsgForm ()) {
                    askForOK.ShowIcon = MessageBoxIcon.Exclamation;
                    askForOK.ShowMsg = Strings.REFRESHDATA;
                    askForOK.ShowDesc = Strings.REFRESHDATAMSG;
                    askForOK.ShowButtons = MessageBoxButtons.OKCancel;
                    if (askForOK.ShowDialog(this ) != DialogResult.Yes)
                        return;
            }
            try {
                ShowMessage(PanelMessageType.Warning, Strings.REFRESHWAIT );
                Cursor.Current = Cursors.WaitCursor;

                int collID = UserCredDataSetRules.CollID( StaticDataSet.UserCred);
                CollEventEntryTable tabOrg = eventDataSet.CollEventEntryTable;
                // The dataset's own entry table is passed directly, along with the user's
                // collection id and the collection table.
                CollEventEntryTableRules.Refresh(DbConfig.DbSettings, tabOrg, collID, dsCode.CollectionTable);

                ShowMessage(PanelMessageType.Info, Strings.REFRESHOK );
            }
            catch (Exception ex ) {
                this.ShowMessage(PanelMessageType.Error, Strings.REFRESHERROR, ex.ToString());
            }
            finally {
                // The cursor is reset in finally, so it is restored on success and on error.
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion
    }
}

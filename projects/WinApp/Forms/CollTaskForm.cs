/*
 * Edits one collection task and its ordered list of entries, where each entry is an accession,
 * item, taxon, location, feature or note. Entries arrive three ways: typed into the seek cell and
 * checked by the kind-specific Lookup methods during Validating, pasted as several lines and split
 * by SelectMultiple, or picked in reusable popup forms by ButtonPressedSeek. All three paths
 * reject values already in the entry table through CheckUnique and call ValidateEntryKind on each
 * row they add. The constructor only wires events. OnLoad must install the task rules before the
 * base load, then prepare data and apply the collection configuration, which clears any loaded
 * task. Images, the map popup and the grid action handlers also work on the same m_Data entry
 * table.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Media;
using System.Text;
using System.Windows.Forms;
using Caltevan.Common;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraVerticalGrid.Rows;

#endregion

namespace WinApp.Forms
{
    /// <summary>
    /// Form for Collection Tasks administration. 
    /// This form is not bound to any particular data table, but works
    /// on it own data that is managed solely in the form.
    /// </summary>
    public partial class CollTaskForm : BaseParentChildForm
    {
        /// <summary>
        /// Popup created on the first accession or item seek and reused after that; both kinds
        /// share it and differ only in the PopupSelectItems flag set before each show.
        /// </summary>
        private ChildForm m_ObjectForm;
        /// <summary>
        /// Taxon popup, created on the first taxon seek and reused for later picks.
        /// </summary>
        private ChildForm m_TaxonForm;
        /// <summary>
        /// Location popup, created on first use; its selection is read through
        /// ICollLocationFormPopup.
        /// </summary>
        private CollLocationForm m_LocationForm;
        /// <summary>
        /// Feature popup, created on first use; it returns the same CollLocationTable shape as the
        /// location popup.
        /// </summary>
        private FeatureForm m_FeatureForm;
        /// <summary>
        /// Contact popup opened by the second button of the external contact editor.
        /// </summary>
        private ContactForm m_ContactForm;

        /// <summary>
        /// Map popup; UpdateMap recreates it when it is null or has been disposed.
        /// </summary>
        private GMapViewForm m_GMapForm;
        /// <summary>
        /// Large image viewer; ButtonPressedImg recreates it when it is null or has been disposed.
        /// </summary>
        private ImageViewForm m_ImageForm;

        /// <summary>
        /// Task rules built once per form. They are handed to the base class in OnLoad and also
        /// used by PrepareData, both at load and in RepeatData, to rebuild the empty task row.
        /// </summary>
        private EventDataSetRules m_RulesDataSet = 
            new EventDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);

        //----------------------------------------------------------------------

        /// <summary>
        /// The constructor.
        /// </summary>
        public CollTaskForm()
        {
            // Must run first, because every handler below attaches to editors, views and tables
            // that the designer code creates.
            InitializeComponent();

            // Scales the editor buttons of the controls on the form, and then those of the
            // repository items held in the components container.
            Utility.ScaleEditorButton(this);
            Utility.ScaleEditorButton(this, components);
            
            // Each time an in-place editor opens on a cell that uses the seek repository item, its
            // MaxLength is set to 0. This keeps the column's length setting from cutting the text,
            // so a multi-line paste reaches SelectMultiple whole.
            gvChild.ShownEditor += delegate(object sender, EventArgs e)
            {
                ColumnView View = sender as ColumnView;
                // Only the seek column is affected; the editors of other columns keep their own
                // length settings.
                if (View != null && View.FocusedColumn.ColumnEdit == rteButtonSeek)
                {
                    // The active editor is tested with as, because not every in-place editor is a
                    // TextEdit.
                    TextEdit txtedEntry = View.ActiveEditor as TextEdit;
                    if (txtedEntry != null)
                        txtedEntry.Properties.MaxLength = 0;
                }
            };

            gvChild.CellValueChanging += delegate(object sender, CellValueChangedEventArgs e)
            {
                // Runs only for the thumbnail column, while the user is still changing the value.
                if (e.Column.FieldName == m_Data.CollEventEntryTable.ColImageThumb.ColumnName)
                {
                    int Row = gvChild.FocusedRowHandle;
                    CollEventEntryTableRow rwChild = gvChild.GetDataRow(Row) as CollEventEntryTableRow;
                    // A null value means the thumbnail was cleared. The full image is dropped with
                    // it, so the row never keeps a full image without its thumbnail; GetImage
                    // clears both fields in the same way.
                    if(e.Value == null)
                    {
                        // Force remove of full image.
                        rwChild.ValImageFull = Convert.DBNull;
                        rwChild.ValImageThumb = Convert.DBNull;
                    }
                }
            };

            //------------------------------------------------------------------

            rteExtContactSeek.ButtonPressed += new ButtonPressedEventHandler(ButtonPressedEventHandler);
            // The display text is computed from a fresh lookup of the contact row on every paint.
            // If the contact is greyed, the text is the inactive label; otherwise it is code, two
            // spaces, then full name, e.g. code K7 and name Field Team display as "K7  Field
            // Team".
            rteExtContactSeek.CustomDisplayText += delegate(object send, CustomDisplayTextEventArgs e)
            {
                // An empty value or a failed lookup returns null, and the editor then keeps its
                // default display text.
                ExtContactTableRow rw = ExtContactCurrent(e.Value);
                if (rw != null)
                {
                    if (ExtContactGrey(rw))
                        e.DisplayText = Strings.INACTIVE;
                    else
                        e.DisplayText = Field.ToString(rw.ValContactCode) + @"  " + Field.ToString(rw.ValContactNameFull);
                }
            };

            //------------------------------------------------------------------

            rteButtonSeek.Validating += delegate(object send, CancelEventArgs e)
            {
                // Validation always works on the focused grid row, not on the editor alone,
                // because the lookup writes its results into that row.
                int Row = gvChild.FocusedRowHandle;
                CollEventEntryTableRow rwChild = gvChild.GetDataRow(Row) as CollEventEntryTableRow;
                // Without a row or an entry kind, no lookup can be chosen. The kind column is
                // marked as missing and validation returns without cancelling, so the edit is
                // accepted but the row carries an error.
                if (rwChild == null || Field.ToValue(rwChild.ValEntryKind) == null)
                {
                    if (rwChild != null)
                        rwChild.SetColumnError(rwChild.Table.ColEntryKind, DataTableRules.ValueMissingText());
                    return;
                }

                // Earlier errors are cleared here so that only the results of this validation stay
                // on the row.
                if (rwChild.HasErrors)
                    rwChild.ClearErrors();

                TextEdit text = send as TextEdit;
                // An empty entry name gets a missing-value error on the name column, and no lookup
                // is made.
                if (Field.ToValue(text.EditValue) == null)
                {
                    rwChild.SetColumnError(rwChild.Table.ColEntryName, DataTableRules.ValueMissingText());
                    return;
                }
                
                // Called without arguments, it clears any earlier panel message before the lookup
                // runs.
                ShowMessage();
                try
                {
                    // Result codes from the Lookup methods: 0 means found and written into the
                    // row, 1 means duplicate, and anything else means invalid. Starting at -1
                    // makes a kind that no branch matches end up as invalid.
                    int result = -1;

                    EventEntryKind entrykind = (EventEntryKind)Convert.ToInt32(rwChild.ValEntryKind);
                    if (entrykind == EventEntryKind.Accession)
                        result = LookupEntryObject(rwChild, text.EditValue);
                    else if (entrykind == EventEntryKind.Item)
                        result = LookupEntryItem(rwChild, text.EditValue);
                    else if (entrykind == EventEntryKind.Taxon)
                        result = LookupEntryTaxon(rwChild, text.EditValue);
                    else if (entrykind == EventEntryKind.Location)
                        result = LookupEntryLocation(rwChild, text.EditValue);
                    else if (entrykind == EventEntryKind.Feature)
                        result = LookupEntryFeature(rwChild, text.EditValue);
                    else if (entrykind == EventEntryKind.Note)
                        result = LookupEntryNote(rwChild, text.EditValue);

                    // On success the row is refreshed so that the read-only columns filled by the
                    // lookup are shown.
                    if (result == 0)
                        // Set read-only data.
                        gvChild.RefreshRow(Row);
                    else
                    {
                        // Example: a result of 1 gives the duplicate text as the column error and
                        // also as a warning in the panel, while a result of -1 gives only the
                        // invalid-value error on the name column.
                        string Msg = result == 1 ? Strings.DUPLNOTALLOWED : DataTableRules.ValueInvalidText();
                        rwChild.SetColumnError(rwChild.Table.ColEntryName, Msg);
                        if(result == 1)
                            ShowMessage(PanelMessageType.Warning, Msg);
                    }

                    // The confirmation sound plays only when the row ends validation with no
                    // errors and the sound toggle is down.
                    if (!rwChild.HasErrors && tgbEntrySound.Down)
                        SystemSounds.Asterisk.Play();
                }
                catch (Exception)
                {
                    // Any exception from a lookup becomes an invalid-value error on the name
                    // column instead of escaping from Validating.
                    rwChild.SetColumnError(rwChild.Table.ColEntryName, DataTableRules.ValueInvalidText());
                }
            };

            //------------------------------------------------------------------

            rteButtonSeek.ButtonPressed += new ButtonPressedEventHandler(ButtonPressedSeek);
            // Enter in the seek cell commits the row and reopens the editor; see SelectRow.
            rteButtonSeek.KeyDown += new KeyEventHandler(SelectRow);
            // Text that holds more than one line is taken over here and split into one entry per
            // line before it reaches the cell.
            rteButtonSeek.EditValueChanging += new ChangingEventHandler(SelectMultiple);

            //------------------------------------------------------------------

            rteNoteSeek.KeyDown += new KeyEventHandler(SelectRow);

            //------------------------------------------------------------------

            rteImageSeek.ImageChanged += new EventHandler(GetImage);
            // The image editor's button opens the full-size image; see ButtonPressedImg.
            rteImageSeek.ButtonPressed += new ButtonPressedEventHandler(ButtonPressedImg);

            //------------------------------------------------------------------

            m_Data.CollEventEntryTable.TableNewRow += new DataTableNewRowEventHandler(NewChildRow);
            // The contact code column in the lookup view is sorted by CustomCompareColumn instead
            // of the default comparison.
            ColumnView Lookup = rteExtContactSeek.View;
            Lookup.CustomColumnSort += new CustomColumnSortEventHandler(CustomCompareColumn);
            
            Lookup.Columns[dsCode.ExtContactTable.ColContactCode.ColumnName].SortMode = ColumnSortMode.Custom;

            // When code table mappings change, the collection configuration is applied again,
            // which also clears the loaded task and the seek list.
            CodeDataSetRules.TableMappingsChangedEventHandler mappingsHandler = delegate
            {
                ConfigColl();
            };
            CodeDataSetRules.TableMappingsChanged += mappingsHandler;
            // The event is static, so the handler is removed when the form is disposed; otherwise
            // the event would keep the form alive and call ConfigColl on a disposed form.
            Disposed += delegate { CodeDataSetRules.TableMappingsChanged -= mappingsHandler; };
        }

        /// <summary>
        /// Load the form.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // The detail rules must be installed before base.OnLoad, because the base load works
            // with whatever rules are set at that time.
            SetDetailRules(m_RulesDataSet);

            base.OnLoad(e);

            // Binding sources in the components container are rebound to dsCode before any filters
            // or sorts are placed on them below.
            Caltevan.Windows.Forms.DataBinding.RebindBindingSource(components, dsCode);
            // Fills m_Data with its starting rows. RepeatData depends on this call leaving
            // CollEventTable[0] in place.
            m_RulesDataSet.PrepareData(m_Data, false);

            //------------------------------------------------------------------
            // Configure UI on start-up.

            Utility.FillEnumComboBox<EventStatus>(rteEventStatus, true);
            // The combos are filled from enum values. The two entry kind combos take only members
            // that carry PublicEntryAttribute, so kinds without that attribute cannot be chosen
            // for new rows or for seeks.
            Utility.FillEnumComboBox<EventPriority>(rteEventPriority, true, true);
            Utility.FillEnumComboBox<EventEntryStatus>(rteEntryStatus, true);
            Utility.FillEnumComboBox<ExtContactStatusType>(rteExtContactStatus, true);
            Utility.FillEnumComboBox<EventEntryKind, PublicEntryAttribute>(rteEntrykindForm, true);
            Utility.FillEnumComboBox<EventEntryKind, PublicEntryAttribute>(bedEntrykindSeek, true);

            // Inactive items should not be selectable in new editor values.
            if (AccessReadOnly())
                bsCollExtContactSeek.Filter = dsCode.ExtContactTable.ColStatus.ColumnName + @" <> " + 2.ToString();

            // The seek view gets the same column preparation that PrepSearchFieldsAndSort applies
            // before each seek.
            PrepSearchTable(m_Seek.CollEvent01View);

            // Enables user ordering of the child grid by the sort sequence column, which the move
            // up and move down actions rely on.
            EnableGridSort(m_Data.CollEventEntryTable.ColSortseq.ColumnName);
            
            //------------------------------------------------------------------
            // Hide items that are hardwired to values.

            ConfigColl();
            // Actions are enabled only after the configuration is in place, and then the focus
            // moves to the data key row.
            EnableActions = true;
            FocusDataKeyRow();
        }

        /// <summary>
        /// Configure config and code lists based on collection.
        /// </summary>
        protected void ConfigColl()
        {
            // The current collection id comes from the user credentials. Collections of the
            // preserved type move the parent label into the goto button's place and hide the
            // button.
            int CollID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            if(CollectionTableRules.GetCollType(CollectionTableRules.GetCollData(dsCode.CollectionTable, CollID)) == CollType.Preserved)
            {
                // Hide Parent window.
                if (lblParent.Tag == null)
                    lblParent.Tag = lblParent.Left;

                // The label's original Left is stored in Tag only the first time, so repeated
                // calls do not overwrite it with the moved position; the else branch reads it back
                // from Tag.
                lblParent.Left = btnGotoChild.Left;
                btnGotoChild.Visible = false;
            }
            else
            {
                // Show Parent window.
                if (lblParent.Tag != null)
                    lblParent.Left = Convert.ToInt32(lblParent.Tag);

                // Other collection types show the button again and restore the label position, if
                // one was saved.
                btnGotoChild.Visible = true;
            }
            
            // The code lists depend on the collection, so they are filtered again on every
            // configuration pass.
            ConfigCodeLists();

            // Any loaded task and the seek list are cleared, because the lists and the layout they
            // were built against may have changed.
            ClearData();
            m_Seek.Clear();
        }

        protected void ConfigCodeLists()
        {
            // Restricts the event type list to task type codes of the current collection, ordered
            // by their sort sequence column.
            int CollID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            bsCodeListEventTypeForm.Filter = CodeListTableRules.Filter(dsCode.CodeListTable, CodeListType.TaskType, CollID);
            bsCodeListEventTypeForm.Sort = dsCode.CodeListTable.ColSortSeq.ColumnName;
        }

        //----------------------------------------------------------------------

        #region Action method

        protected override void RepeatData()
        {
            // Turns the current task into a new unsaved task. Descriptive fields are kept, while
            // identity, status, dates and audit fields are cleared, and stored entries are copied
            // under temporary keys.
            ShowMessage(PanelMessageType.Warning, Strings.REPEATWAIT);
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            try
            {
                // Store Task data.
                object[] store = m_Data.CollEventTable[0].ItemArray;

                // Store allocated Task child rows.
                object[] storechild = null;
                // Only entries that have an entry id and a positive event id, that is entries
                // already tied to a stored task, are copied. The array is sized to the full count,
                // so slots that are not used stay null. Example: 5 rows with 3 qualifying give an
                // array of 5 holding 3 items and 2 nulls.
                if (m_Data.CollEventEntryTable.Count > 0)
                {
                    storechild = new object[m_Data.CollEventEntryTable.Count];
                    int childcount = 0;
                    foreach (CollEventEntryTableRow rwChild in m_Data.CollEventEntryTable) 
                    {
                        if (Field.HasValue(rwChild.ValEventEntryID) && Field.HasValue(rwChild.ValEventID) && Convert.ToInt32(rwChild.ValEventID) > 0)
                        {
                            storechild[childcount] = rwChild.ItemArray;
                            childcount++;
                        } 
                    }
                    // When no entry qualifies, the array is set to null, which makes the restore
                    // block below skip entirely.
                    if (childcount == 0)
                    {
                        storechild = null;
                    }
                }

                //------------------------------------------------------------------
                // Clear tables.

                m_Data.CollEventTable.Clear();

                // Prepare new record.

                m_RulesDataSet.PrepareData(m_Data, false);

                // PrepareData has just rebuilt row 0; the saved values are copied into it, and
                // then the fields that must not carry over are cleared.
                CollEventTableRow rwParent = m_Data.CollEventTable[0];
                rwParent.ItemArray = store;

                // With no event id, the row is treated as a new task when it is stored.
                rwParent.ValEventID = Convert.DBNull;
                rwParent.ValEventIDRel = Convert.DBNull;
                rwParent.ValEventNo = Convert.DBNull;
                rwParent.ValEventName = Convert.DBNull;
                rwParent.ValEventNameFull = Convert.DBNull;
                rwParent.ValEventStatus = Convert.DBNull;
                rwParent.ValEventStatusDate = Convert.DBNull;
                rwParent.ValStartDate = Convert.DBNull;
                rwParent.ValEndDate = Convert.DBNull;
                rwParent.ValRegInit = Convert.DBNull;
                rwParent.ValRegDate = Convert.DBNull;
                rwParent.ValModInit = Convert.DBNull;
                rwParent.ValModDate = Convert.DBNull;

                //------------------------------------------------------------------
                // Store allocated child rows.

                if (storechild != null)
                {
                    // BeginLoadData suspends notifications, index upkeep and constraints while the
                    // copied rows are added, and EndLoadData restores them.
                    m_Data.CollEventEntryTable.Clear();
                    m_Data.CollEventEntryTable.BeginLoadData();

                    int childcount = 0;
                    foreach (object itemsChild in storechild)
                    {
                        if(itemsChild != null)
                        {
                            // The counter is decremented before use, so the copies get keys -1,
                            // -2, -3 and so on. Negative keys cannot clash with stored positive
                            // ids.
                            childcount -= 1;
                            CollEventEntryTableRow rwChild = m_Data.CollEventEntryTable.NewRow();
                            rwChild.ItemArray = itemsChild as object[];
                            rwChild.ValEventEntryID = childcount;
                            // The copy is detached from the old task; it gets the new task's id
                            // only when it is stored.
                            rwChild.ValEventID = Convert.DBNull;

                            //------------------------------------------------------------------
                            // Initial values.
                            rwChild.ValEntryStatus = Convert.DBNull;
                            // The entry status and audit fields start empty, as they would on a
                            // freshly entered row.
                            rwChild.ValEntryStatusDate = Convert.DBNull;
                            rwChild.ValRegInit = Convert.DBNull;
                            rwChild.ValRegDate = Convert.DBNull;
                            rwChild.ValModInit = Convert.DBNull;
                            rwChild.ValModDate = Convert.DBNull;

                            m_Data.CollEventEntryTable.AddRow(rwChild);
                        }
                    }
                    m_Data.CollEventEntryTable.EndLoadData();
                }

                // Success is reported with the warning panel type, and the focus returns to the
                // parent grid.
                ShowMessage(PanelMessageType.Warning, Strings.REPEATOK);
                grdParent.Focus();
            }
            catch (Exception exception)
            {
                // Any failure shows the error with its full text, and the cursor is always reset
                // in finally.
                ShowMessage(PanelMessageType.Error, Strings.REPEATERROR, exception.ToString());
            }
            finally 
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        public override void WizardRun()
        {
            // The wizard works on m_Data directly, so it is refused while there are unsaved
            // changes.
            if (DataSetRules.HasChanges(m_Data, true))
            {
                ShowMessage(PanelMessageType.Warning, Strings.TASKWIZSAVEDATA);
                return;
            }

            // The data set is handed to the wizard only for the time of the modal dialog, and is
            // detached again before the form is disposed.
            using (CollTaskWizForm form = new CollTaskWizForm())
            {
                form.SetDataSet(m_Data);
                form.ShowDialog(this);
                form.SetDataSet(null);
            }
        }

        public override bool WizardEnable()
        {
            // The wizard is offered only to users with write access to this form's class.
            return UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred,thisClass, AccessLevel.Write);
        }

        #endregion

        //----------------------------------------------------------------------

        #region Seek methods

        /// <summary>
        /// Seek data.
        /// </summary>
        /// <param name="param"></param>
        protected override void SeekData(string param)
        {
            // The base seek always runs first. A parameter must have the form KEY;VALUE with
            // exactly two parts, e.g. OBJECTID;42 focuses the entry for 42, while a;b;c or a bare
            // key is ignored.
            base.SeekData(null);

            if (param == null)
                return;

            string[] Param = param.Split(@";".ToCharArray());

            if (Param.Length != 2)
                return;

            //------------------------------------------------------------------

            if (Param[0] == "OBJECTID")
                FocusChildRow(Param[1]);
        }

        /// <summary>
        /// Prepare seek criterias & sortorder.
        /// </summary>
        /// <param name="rwSeek">Seek data.</param>
        /// <param name="rwParentData">Parent data.</param>
        /// <param name="rwChildData">Child data.</param>
        /// <returns></returns>
        protected override string PrepSearchFieldsAndSort(DataRow rwSeek, DataRow rwParent, DataRow rwChild)
        {
            // Each cast is used without a null check, so callers must pass a seek row and a parent
            // row of these types; the child row may be null.
            CollEvent01ViewRow rwSeekTask = rwSeek as CollEvent01ViewRow;
            CollEventTableRow rwParentTask = rwParent as CollEventTableRow;
            CollEventEntryTableRow rwChildTask = rwChild as CollEventEntryTableRow;

            // Force current child row to data table before seek. If no data in incomplete
            // child row, data may be left in the editor (since no change event is thrown to push
            // values into child row), resulting in false positive hits in seek.
            gvChild.PostEditor();

            // The search columns are prepared again on the table of the row that is actually used
            // for the seek.
            PrepSearchTable(rwSeekTask.Table);

            // Seeks are always limited to the current user's collection.
            rwSeekTask.ValCollID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);

            // Set private properties that are not the entity of the user or interface.
            rwSeekTask.ValEventKind = EventKind.Task;
            
            // Set values from caller data.

            rwSeekTask.ValEventID = rwParentTask.ValEventID;
            // Ids, status, type, priority, owner and contact are copied for exact matching. Dates
            // pass through the search date conversion and LikeValue, and the name through
            // LikeValueEx, so these fields can match in part.
            rwSeekTask.ValEventNo = rwParentTask.ValEventNo;
            rwSeekTask.ValEventStatus = rwParentTask.ValEventStatus;
            rwSeekTask.ValEventStatusDate = Field.LikeValue(Misc.ToSearchDate(Field.ToString(rwParentTask.ValEventStatusDate)));
            rwSeekTask.ValEventTypeID = rwParentTask.ValEventTypeID;
            rwSeekTask.ValEventName = Field.LikeValueEx(rwParentTask.ValEventName);
            rwSeekTask.ValPriority = rwParentTask.ValPriority;
            rwSeekTask.ValOwnerInit = rwParentTask.ValOwnerInit;
            rwSeekTask.ValContactID = rwParentTask.ValContactID;
            rwSeekTask.ValStartDate = Field.LikeValue(Misc.ToSearchDate(Field.ToString(rwParentTask.ValStartDate)));
            rwSeekTask.ValEndDate = Field.LikeValue(Misc.ToSearchDate(Field.ToString(rwParentTask.ValEndDate)));
            rwSeekTask.ValCorrStartDate = Field.LikeValue(Misc.ToSearchDate(Field.ToString(rwParentTask.ValCorrStartDate)));
            rwSeekTask.ValCorrEndDate = Field.LikeValue(Misc.ToSearchDate(Field.ToString(rwParentTask.ValCorrEndDate)));

            // The entry kind criterion comes from the seek combo, with DBNull meaning any kind.
            rwSeekTask.ValEventEntryKind = Field.HasValue(bedEntrykindSeek.EditValue) ? bedEntrykindSeek.EditValue : Convert.DBNull;

            // The entry name filters only when a child row is passed. The returned sort string
            // orders hits by event status and then priority, both ascending.
            if (rwChildTask != null)
				rwSeekTask.ValEntryName = rwChildTask.ValEntryName;

            //------------------------------------------------------------------
            
            return rwSeekTask.Table.ColEventStatus.ColumnName + @" ASC " + ", " +
                rwSeekTask.Table.ColPriority.ColumnName + @" ASC ";        
        }

        /// <summary>
        /// Prepare data table for smart search.
        /// </summary>
        /// <param name="rwTable">Table row.</param>
        private static void PrepSearchTable(CollEvent01View rwTable)
        {
            // Marks the task view's key, number, date, status, name, kind, priority, type, owner
            // and period columns for search optimisation.
            DataTableRules.OptimizeTableSearch(rwTable, true, true, new DataColumn[] { rwTable.ColEventID, rwTable.ColEventNo, rwTable.ColEventStatusDate, rwTable.ColEventStatus,
               rwTable.ColEventName, rwTable.ColEventEntryKind, rwTable.ColPriority, rwTable.ColEventTypeID, rwTable.ColOwnerInit, rwTable.ColStartDate, rwTable.ColEndDate });
        }

        /// <summary>
        /// Keeps the seek list in step after a store or a delete without reloading it. Any
        /// exception is swallowed, which leaves the list as it was.
        /// </summary>
        protected override void SyncGridList(object[] keys, bool updatedata)
        {
            try
            {
                // The table behind the seek list is resolved through its data source.
                DataTable dt = Caltevan.Windows.Forms.DataBinding.CurrentDataTable(gvSeekList.DataSource);

                // For an update, a blank row is built from the key values in primary key order,
                // and that single row is fetched again from the database.
                if (updatedata)
                {
                    // Update only the current row.
                    DataRow rw = dt.NewRow();
                    int nCount = 0;
                    foreach (DataColumn dc in dt.PrimaryKey)
                    {
                        // keys needs at least one value per primary key column. An empty value
                        // leaves its column unset.
                        if (Field.HasValue(keys[nCount]))
                            rw[dc] = keys[nCount];
                        nCount++;
                    }
                    DataSetRules.SeekDataDirect(DbConfig.DbSettings, dt, rw, null);
                }
                else
                {
                    // Delete seek list item without reload.
                    // Get the current focus handle.
                    int Row = gvSeekList.FocusedRowHandle;
                    // For a delete, the row is found by its key values and removed.
                    DataRow rw = dt.Rows.Find(keys);
                    if (rw != null)
                        dt.Rows.Remove(rw);

                    // The saved handle is restored; after the removal it points at the row that
                    // moved into the freed position.
                    gvSeekList.FocusedRowHandle = Row;
                }
            }
            catch
            {
            }
        }

        #endregion

        //----------------------------------------------------------------------

        #region Public data methods

        /// <summary>
        /// Get data into form.
        /// </summary>
        /// <param name="rw"></param>
        protected override void GetData(DataRow rw)
        {
            // No extra loading beyond the base class.
            base.GetData(rw);
        }

        /// <summary>
        /// Store data from form.
        /// </summary>
        /// <returns>True if store is a success.</returns>
        protected override bool StoreData()
        {
            // KIND is set if not done in editor.
            CollEventTableRow CurrentParent = CurrentRow() as CollEventTableRow;
            // The kind is forced to Task on every store, so tasks created here are always stored
            // as tasks even if the editor never set it.
            CurrentParent.ValEventKind = EventKind.Task;

            // Child rows are put in order before the base store writes them.
            SortRows(gvChild);

            return base.StoreData();
        }

        #endregion

        //----------------------------------------------------------------------

        #region Data methods

        private void GetChildData()
        {
            // Reloads the entry rows from the database after the user confirms in a dialog.
            ShowMessage();
            MsgForm msg = new MsgForm();
            try
            {
                msg.ShowIcon = MessageBoxIcon.Warning;
                msg.ShowMsg = Strings.REFRESHDATA;
                msg.ShowDesc = Strings.REFRESHDATAMSG;
                msg.ShowButtons = MessageBoxButtons.OKCancel;

                // Continues only when the dialog returns DialogResult.Yes; any other result
                // returns with nothing refreshed.
                if (msg.ShowDialog(this) != DialogResult.Yes)
                    return;
            }
            finally
            {
                // The dialog is disposed in finally, so it is also released on the early return.
                msg.Dispose();
            }

            try
            {
                ShowMessage(PanelMessageType.Warning, Strings.REFRESHWAIT);
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                int CollID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                
                CollEventEntryTable Table = m_Data.CollEventEntryTable;
                // The entry table is refreshed in place for the current collection.
                CollEventEntryTableRules.Refresh(DbConfig.DbSettings, Table, CollID, dsCode.CollectionTable);

                ShowMessage(PanelMessageType.Info, Strings.REFRESHOK);
            }
            catch (Exception exception)
            {
                ShowMessage(PanelMessageType.Error, Strings.REFRESHERROR,
                    exception.ToString());
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Set default entry type when row inserted.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NewChildRow(object sender, DataTableNewRowEventArgs e)
        {
            // Set the default type in the new record.
            CollEventEntryTableRow rwChild = e.Row as CollEventEntryTableRow;
            // Runs through the TableNewRow event for every new entry row, including rows created
            // in code. The multi-line and popup paths therefore set the kind explicitly after
            // calling NewRow.
            rwChild.ValEntryKind = Field.HasValue(bedEntrykindSeek.EditValue) ? bedEntrykindSeek.EditValue : Convert.DBNull;
        }

        #endregion

        //----------------------------------------------------------------------

        #region Event subroutines

        /// <summary>
        /// Force post of focused child cell.
        /// </summary>
        private void SelectRow(object sender, KeyEventArgs e)
        {
            // Enter is marked handled so that the grid does not act on it.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                int Row = gvChild.FocusedRowHandle;
                // The editor is closed so that its value is pushed into the row before the row is
                // read.
                gvChild.CloseEditor();
                DataRow rw = gvChild.GetDataRow(Row);
                
                // Prevent invalid data edit.
                if (rw != null && !rw.HasErrors) 
                    gvChild.UpdateCurrentRow();
                // Focus goes back to the same row and the name column, and the editor is reopened
                // so the next value can be typed at once.
                gvChild.FocusedRowHandle = Row;

                gvChild.FocusedColumn = gcChild_Name;

                // Show editor.
                gvChild.ShowEditor(); 
            }
        }

        /// <summary>
        /// Make sure data entry allowes multiple rows in the Seek List.
        /// </summary>
        private void SelectMultiple(object sender, ChangingEventArgs e)
        {
            // Only text that holds a line break is considered. Anything else flows on as a normal
            // edit.
            String strValue = Field.ToString(e.NewValue);
            if (strValue.Length == 0 || !strValue.Contains(Environment.NewLine))
                return;

            // Empty lines are dropped. Example: "A1\r\n\r\nA2" gives two lines and is split here,
            // while "A1\r\n" gives one line and is left to normal editing.
            String[] lineChange = strValue.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            if (lineChange.Length <= 1)
                return;

            // The change is cancelled so that the multi-line text never lands in the cell; each
            // line becomes its own row instead.
            e.Cancel = true;

            // The editor is posted first, and then the focused row is used, or a new detached row
            // when the grid has none focused.
            gvChild.PostEditor();
            int Row = gvChild.FocusedRowHandle;
            CollEventEntryTableRow rwChild = gvChild.GetDataRow(Row) as CollEventEntryTableRow;
            if (rwChild == null)
                rwChild = m_Data.CollEventEntryTable.NewRow();
            
            // Without an entry kind no lookup can be chosen, so the kind column is marked and
            // nothing is added.
            if (Field.ToValue(rwChild.ValEntryKind) == null)
            {
                rwChild.SetColumnError(rwChild.Table.ColEntryKind, DataTableRules.ValueMissingText());
                ShowMessage();
                return;
            }

            ShowMessage(PanelMessageType.Warning, Strings.SEEKWAIT);
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // Counts the lines that were rejected as duplicates, for the closing message.
            int Dupl = 0;

            try
            {
                EventEntryKind entrykind = (EventEntryKind)Convert.ToInt32(rwChild.ValEntryKind);

                // For each line, a result of 1 only counts a duplicate, and the same row is reused
                // for the next line. Any other result adds the row if it is still detached,
                // validates it, and starts a new row of the same kind. Example: lines A1 and A1
                // add one row and count one duplicate.
                if (entrykind == EventEntryKind.Accession)
                    foreach (string i in lineChange)
                        if (LookupEntryObject(rwChild, i) == 1)
                            Dupl++;
                        else
                        {
                            if (rwChild.RowState == DataRowState.Detached)
                                m_Data.CollEventEntryTable.AddRow(rwChild);

                            CollEventEntryTableRules.ValidateEntryKind(rwChild);
                            rwChild = m_Data.CollEventEntryTable.NewRow();
                            // The kind is set again here because the TableNewRow default comes
                            // from the seek combo, which may be empty or hold another kind.
                            rwChild.ValEntryKind = EventEntryKind.Accession;
                        }

                else if (entrykind == EventEntryKind.Item)
                    foreach (string i in lineChange)
                        if (LookupEntryItem(rwChild, i) == 1)
                            Dupl++;
                        else
                        {
                            if (rwChild.RowState == DataRowState.Detached)
                                m_Data.CollEventEntryTable.AddRow(rwChild);
                            
                            CollEventEntryTableRules.ValidateEntryKind(rwChild);
                            rwChild = m_Data.CollEventEntryTable.NewRow();
                            rwChild.ValEntryKind = EventEntryKind.Item;
                        }

                else if (entrykind == EventEntryKind.Taxon)
                    foreach (string i in lineChange)
                        if (LookupEntryTaxon(rwChild, i) == 1)
                            Dupl++;
                        else
                        {
                            if (rwChild.RowState == DataRowState.Detached)
                                m_Data.CollEventEntryTable.AddRow(rwChild);
                            
                            CollEventEntryTableRules.ValidateEntryKind(rwChild);
                            rwChild = m_Data.CollEventEntryTable.NewRow();
                            rwChild.ValEntryKind = EventEntryKind.Taxon;
                        }

                else if (entrykind == EventEntryKind.Location)
                    foreach (string i in lineChange)
                        if (LookupEntryLocation(rwChild, i) == 1)
                            Dupl++;
                        else
                        {
                            if (rwChild.RowState == DataRowState.Detached)
                                m_Data.CollEventEntryTable.AddRow(rwChild);
                            
                            CollEventEntryTableRules.ValidateEntryKind(rwChild);
                            rwChild = m_Data.CollEventEntryTable.NewRow();
                            rwChild.ValEntryKind = EventEntryKind.Location;
                        }

                else if (entrykind == EventEntryKind.Feature)
                    foreach (string i in lineChange)
                        if (LookupEntryFeature(rwChild, i) == 1)
                            Dupl++;
                        else
                        {
                            if (rwChild.RowState == DataRowState.Detached)
                                m_Data.CollEventEntryTable.AddRow(rwChild);
                            
                            CollEventEntryTableRules.ValidateEntryKind(rwChild);
                            rwChild = m_Data.CollEventEntryTable.NewRow();
                            rwChild.ValEntryKind = EventEntryKind.Feature;
                        }

                else if (entrykind == EventEntryKind.Note)
                    foreach (string i in lineChange)
                    {
                        // Note lines get no lookup and no duplicate check; the line text goes in
                        // as the entry name.
                        CollEventEntryTableRules.SetEntryValues(rwChild, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, i, Convert.DBNull, Convert.DBNull);
                        if (rwChild.RowState == DataRowState.Detached)
                            m_Data.CollEventEntryTable.AddRow(rwChild);
                        
                        CollEventEntryTableRules.ValidateEntryKind(rwChild);
                        rwChild = m_Data.CollEventEntryTable.NewRow();
                        rwChild.ValEntryKind = EventEntryKind.Note;
                    }

                // The focused row is refreshed and the focus goes back to the row handle used at
                // the start.
                gvChild.RefreshRow(gvChild.FocusedRowHandle);
                gvChild.FocusedRowHandle = Row;

                // Any skipped duplicate gives a warning; otherwise the panel is cleared.
                if (Dupl > 0)
                    ShowMessage(PanelMessageType.Warning, Strings.DUPLIGNORED);
                else
                    ShowMessage();
            }
            catch (Exception exception)
            {
                ShowMessage(PanelMessageType.Error, Strings.GETERROR, exception.ToString());
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        //----------------------------------------------------------------------

        #region Lookup methods

        /// <summary>
        /// Check accession value and set other values accordingly.
        /// </summary>
        /// <param name="rwChild"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private int  LookupEntryObject(CollEventEntryTableRow rwChild, object value)
        {
            // The accession lookup writes its results into the row. If the object id it set is
            // already used in the table, all seven entry values are cleared and 1 is returned.
            int CollID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            int result = CollEventEntryTableRules.LookupAccession(DbConfig.DbSettings, rwChild, value, CollID, dsCode.CollectionTable);
            if (result == 0 && !CheckUnique(rwChild.Table, rwChild.Table.ColObjectID, rwChild.ValObjectID))
            {
                CollEventEntryTableRules.SetEntryValues(rwChild, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull);
                result = 1;
            }

            return result;
        }

        /// <summary>
        /// Check item number value and set other values accordingly.
        /// </summary>
        /// <param name="rwChild"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private int LookupEntryItem(CollEventEntryTableRow rwChild, object value)
        {
            // The same pattern as the accession lookup, with uniqueness checked on the item id.
            int CollID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            int result = CollEventEntryTableRules.LookupItem(DbConfig.DbSettings, rwChild, value, CollID, dsCode.CollectionTable);
            if (result == 0 && !CheckUnique(rwChild.Table, rwChild.Table.ColItemID, rwChild.ValItemID))
            {
                CollEventEntryTableRules.SetEntryValues(rwChild, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull);
                result = 1;
            }
            
            return result;
        }

        /// <summary>
        /// Check taxon name value and set other values accordingly.
        /// </summary>
        /// <param name="rwChild"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private int LookupEntryTaxon(CollEventEntryTableRow rwChild, object value)
        {
            // The same pattern, with uniqueness checked on the taxon id.
            int CollID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            int result = CollEventEntryTableRules.LookupTaxon(DbConfig.DbSettings, rwChild, value, CollID, dsCode.CollectionTable);
            if (result == 0 && !CheckUnique(rwChild.Table, rwChild.Table.ColTaxonID, rwChild.ValTaxonID))
            {
                CollEventEntryTableRules.SetEntryValues(rwChild, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull);
                result = 1;
            }

            return result;
        }

        /// <summary>
        ///  Check location name value and set other values accordingly.
        /// </summary>
        /// <param name="rwChild"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private int LookupEntryLocation(CollEventEntryTableRow rwChild, object value)
        {
            // The location lookup takes no collection table. Uniqueness is checked on the place
            // id.
            int CollID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            int result = CollEventEntryTableRules.LookupLocation(DbConfig.DbSettings, rwChild, value, CollID);
            if (result == 0 && !CheckUnique(rwChild.Table, rwChild.Table.ColPlaceID, rwChild.ValPlaceID))
            {
                CollEventEntryTableRules.SetEntryValues(rwChild, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull);
                result = 1;
            }

            return result;
        }

        /// <summary>
        /// Check feature name value and set other values accordingly.
        /// </summary>
        /// <param name="rwChild"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private int LookupEntryFeature(CollEventEntryTableRow rwChild, object value)
        {
            int CollID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            int result = CollEventEntryTableRules.LookupFeature(DbConfig.DbSettings, rwChild, value, CollID);
            // Features are checked on the same place id column as locations, so a place already
            // entered under either kind counts as a duplicate.
            if (result == 0 && !CheckUnique(rwChild.Table, rwChild.Table.ColPlaceID, rwChild.ValPlaceID))
            {
                CollEventEntryTableRules.SetEntryValues(rwChild, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull);
                result = 1;
            }
            return result;
        }

        /// <summary>
        /// Transform note to message table row.
        /// </summary>
        /// <param name="rwChild"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private int LookupEntryNote(CollEventEntryTableRow rwChild, object value)
        {
            // Notes have no uniqueness rule; the result comes straight from the note rules.
            return CollEventEntryTableRules.LookupNote(rwChild, value);
        }

        #endregion

        //----------------------------------------------------------------------

        #region Button event handling

        /// <summary>
        /// Button click event handling routine. Look up a row.
        /// </summary>
        private void ButtonPressedSeek(object sender, ButtonPressedEventArgs e)
        {
            // Opens the popup that matches the entry kind and adds one entry row per selected
            // record, skipping values already in the table.
            ShowMessage();
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            gvChild.PostEditor();

            int Row = gvChild.FocusedRowHandle;
            CollEventEntryTableRow rwChild = gvChild.GetDataRow(Row) as CollEventEntryTableRow;
            // With no focused row, a detached row is created; it is added to the table only when a
            // selection is applied to it.
            if (rwChild == null)
                rwChild = m_Data.CollEventEntryTable.NewRow();

            // Without an entry kind no popup can be chosen, so the kind column is marked and the
            // method returns.
            if (Field.ToValue(rwChild.ValEntryKind) == null)
            {
                rwChild.SetColumnError(rwChild.Table.ColEntryKind, DataTableRules.ValueMissingText());
                return;
            }

            int Dupl = 0;
            try
            {
                EventEntryKind entrykind = (EventEntryKind)Convert.ToInt32(rwChild.ValEntryKind);

                if (entrykind == EventEntryKind.Accession) 
                {
                    // The popup is created once. Its size is this form's size at that moment minus
                    // 50 pixels each way, e.g. 1000x700 gives 950x650.
                    if (m_ObjectForm == null)
                    {
                        m_ObjectForm = ChildForm.CreateChildForm(ClassName.CollObjectForm, Strings.OBJECTMULTILINK, null);
                        m_ObjectForm.Size = this.Size - new Size(50, 50);
                    }
                    ICollFormPopup form = m_ObjectForm as ICollFormPopup;
                    // Multi-select is always on. With PopupSelectItems false, the shared object
                    // popup picks accessions rather than items.
                    form.PopupMultiSelect = true;
                    form.PopupSelectItems = false;

                    // The popup opens at the current object id. After it returns, a null selection
                    // means nothing was chosen, and nothing is added.
                    m_ObjectForm.ShowAsPopup(this, rwChild.ValObjectID, true);
                    CollObject01View rwSelected = form.GetSelectedRows();
                    if (rwSelected != null)
                    {
                        ShowMessage(PanelMessageType.Warning, Strings.SEEKWAIT);
                        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                        // Add data to listing.
                        foreach (CollObject01ViewRow rw in rwSelected)
                        {
                            // Records already present are counted and skipped, and the same row is
                            // kept for the next record.
                            if (!CheckUnique(rwChild.Table, rwChild.Table.ColObjectID, rw.ValObjectID))
                            {
                                Dupl++;
                                continue;
                            }

                            rwChild.ValEntryKind = EventEntryKind.Accession;
                            // Stores the object id, the full accession number as the entry name
                            // and the taxon name, leaving the other values empty.
                            CollEventEntryTableRules.SetEntryValues(rwChild, rw.ValObjectID, Convert.DBNull, Convert.DBNull, Convert.DBNull, rw.ValAccNoFull, rw.ValTaxonName, Convert.DBNull);

                            // Only a detached row needs adding; the focused row is already in the
                            // table.
                            if (rwChild.RowState == DataRowState.Detached)
                                m_Data.CollEventEntryTable.AddRow(rwChild);

                            CollEventEntryTableRules.ValidateEntryKind(rwChild);
                            // Each following record gets a fresh row. Its kind is set at the top
                            // of the next pass.
                            rwChild = m_Data.CollEventEntryTable.NewRow();
                        }
                        gvChild.RefreshRow(gvChild.FocusedRowHandle);
                        gvChild.FocusedRowHandle = Row;

                        if (Dupl > 0)
                            ShowMessage(PanelMessageType.Warning, Strings.DUPLIGNORED);
                        else
                            ShowMessage();
                    }
                }

                else if (entrykind == EventEntryKind.Item) 
                {
                    if(m_ObjectForm == null)
                    {
                        m_ObjectForm = ChildForm.CreateChildForm(ClassName.CollObjectForm, Strings.OBJECTMULTILINK, null);
                        m_ObjectForm.Size = this.Size - new Size(50, 50);
                    }

                    ICollFormPopup form = m_ObjectForm as ICollFormPopup;
                    form.PopupMultiSelect = true;
                    // The same shared popup is switched to pick items. Each item row stores object
                    // id, item id, item accession number, taxon name and place code tree.
                    form.PopupSelectItems = true;

                    m_ObjectForm.ShowAsPopup(this, rwChild.ValObjectID, true);
                    CollObject01View rwSelected = form.GetSelectedRows();
                    if (rwSelected != null)
                    {
                        ShowMessage(PanelMessageType.Warning, Strings.SEEKWAIT);
                        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                        // Add data to listing.
                        foreach (CollObject01ViewRow rw in rwSelected)
                        {
                            if (!CheckUnique(rwChild.Table, rwChild.Table.ColItemID, rw.ValItemID))
                            {
                                Dupl++;
                                continue;
                            }

                            rwChild.ValEntryKind = EventEntryKind.Item;
                            CollEventEntryTableRules.SetEntryValues(rwChild, rw.ValObjectID, rw.ValItemID, Convert.DBNull, Convert.DBNull, rw.ValItemAccNoFull, rw.ValTaxonName, rw.ValPlaceCodeTree);

                            if (rwChild.RowState == DataRowState.Detached)
                                m_Data.CollEventEntryTable.AddRow(rwChild);

                            CollEventEntryTableRules.ValidateEntryKind(rwChild);
                            rwChild = m_Data.CollEventEntryTable.NewRow();
                        }
                        gvChild.RefreshRow(gvChild.FocusedRowHandle);
                        gvChild.FocusedRowHandle = Row;

                        if (Dupl > 0)
                            ShowMessage(PanelMessageType.Warning, Strings.DUPLIGNORED);
                        else
                            ShowMessage();
                    }
                }

                else if (entrykind == EventEntryKind.Taxon) 
                {
                    if(m_TaxonForm == null)
                    {
                        m_TaxonForm = ChildForm.CreateChildForm(ClassName.TaxonForm, Strings.TAXONMULTILINK, null);
                        m_TaxonForm.Size = this.Size - new Size(50, 50);
                    }

                    ITaxaFormPopup form = m_TaxonForm as ITaxaFormPopup;
                    // The taxon popup has no item switch; only multi-select is set.
                    form.PopupMultiSelect = true;

                    m_TaxonForm.ShowAsPopup(this, rwChild.ValTaxonID, true);
                    Taxon01View rwSelected = form.GetSelectedRows();
                    if (rwSelected != null)
                    {
                        ShowMessage(PanelMessageType.Warning, Strings.SEEKWAIT);
                        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                        // Add data to listing.
                        foreach (Taxon01ViewRow rw in rwSelected)
                        {
                            if (!CheckUnique(rwChild.Table, rwChild.Table.ColTaxonID, rw.ValTaxonID))
                            {
                                Dupl++;
                                continue;
                            }

                            rwChild.ValEntryKind = EventEntryKind.Taxon;
                            // The new taxon name is used when one is present; otherwise the
                            // current name is used.
                            object value = Field.ToValue(rw.ValTaxonNameNew) == null ? rw.ValTaxonName : rw.ValTaxonNameNew;
                            CollEventEntryTableRules.SetEntryValues(rwChild, Convert.DBNull, Convert.DBNull, rw.ValTaxonID, Convert.DBNull, value,Convert.DBNull, Convert.DBNull);

                            if (rwChild.RowState == DataRowState.Detached)
                                m_Data.CollEventEntryTable.AddRow(rwChild);

                            CollEventEntryTableRules.ValidateEntryKind(rwChild);
                            rwChild = m_Data.CollEventEntryTable.NewRow();
                        }
                        gvChild.RefreshRow(gvChild.FocusedRowHandle);
                        gvChild.FocusedRowHandle = Row;

                        if (Dupl > 0)
                            ShowMessage(PanelMessageType.Warning, Strings.DUPLIGNORED);
                        else
                            ShowMessage();
                    }
                }

                else if (entrykind == EventEntryKind.Location) 
                {
                    if (m_LocationForm == null)
                    {
                        m_LocationForm = new CollLocationForm();
                        m_LocationForm.Size = this.Size - new Size(50, 50);
                    }

                    // The location popup opens at the row's current place id.
                    m_LocationForm.ShowAsPopup(this, rwChild.ValPlaceID, true);

                    // The selection is read through the popup interface that both the location and
                    // the feature forms implement.
                    ICollLocationFormPopup form = m_LocationForm;
                    CollLocationTable rwSelected = form.GetSelectedRows();
                    if (rwSelected != null)
                    {
                        ShowMessage(PanelMessageType.Warning, Strings.SEEKWAIT);
                        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                        // Add data to listing.
                        foreach (CollLocationTableRow rw in rwSelected)
                        {
                            if (!CheckUnique(rwChild.Table, rwChild.Table.ColPlaceID, rw.ValPlaceID))
                            {
                                Dupl++;
                                continue;
                            }
                            rwChild.ValEntryKind = EventEntryKind.Location;
                            // Stores the place id, the place code tree as the entry name, and the
                            // default-language text of the place name.
                            CollEventEntryTableRules.SetEntryValues(rwChild, Convert.DBNull, Convert.DBNull, Convert.DBNull, rw.ValPlaceID, rw.ValPlaceCodeTree, LangHandler.GetDefaultText(rw.ValPlaceName), Convert.DBNull);

                            if (rwChild.RowState == DataRowState.Detached)
                                m_Data.CollEventEntryTable.AddRow(rwChild);

                            CollEventEntryTableRules.ValidateEntryKind(rwChild);
                            rwChild = m_Data.CollEventEntryTable.NewRow();
                        }
                        gvChild.RefreshRow(gvChild.FocusedRowHandle);
                        gvChild.FocusedRowHandle = Row;

                        if (Dupl > 0)
                            ShowMessage(PanelMessageType.Warning, Strings.DUPLIGNORED);
                        else
                            ShowMessage();
                    }
                }

                else if (entrykind == EventEntryKind.Feature)
                {
                    if (m_FeatureForm == null)
                    {
                        m_FeatureForm = new FeatureForm();
                        m_FeatureForm.Size = this.Size - new Size(50, 50);
                    }

                    m_FeatureForm.ShowAsPopup(this, rwChild.ValPlaceID, true);

                    // Features return location-shaped rows and are stored the same way as
                    // locations, apart from the kind.
                    ICollLocationFormPopup form = m_FeatureForm;
                    CollLocationTable rwSelected = form.GetSelectedRows();
                    if (rwSelected != null)
                    {
                        ShowMessage(PanelMessageType.Warning, Strings.SEEKWAIT);
                        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                        // Add data to listing.
                        foreach (CollLocationTableRow rw in rwSelected)
                        {
                            if (!CheckUnique(rwChild.Table, rwChild.Table.ColPlaceID, rw.ValPlaceID))
                            {
                                Dupl++;
                                continue;
                            }
                            rwChild.ValEntryKind = EventEntryKind.Feature;
                            CollEventEntryTableRules.SetEntryValues(rwChild, Convert.DBNull, Convert.DBNull, Convert.DBNull, rw.ValPlaceID, rw.ValPlaceCodeTree, LangHandler.GetDefaultText(rw.ValPlaceName), Convert.DBNull);

                            if (rwChild.RowState == DataRowState.Detached)
                                m_Data.CollEventEntryTable.AddRow(rwChild);

                            CollEventEntryTableRules.ValidateEntryKind(rwChild);
                            rwChild = m_Data.CollEventEntryTable.NewRow();
                        }
                        gvChild.RefreshRow(gvChild.FocusedRowHandle);
                        gvChild.FocusedRowHandle = Row;

                        if (Dupl > 0)
                            ShowMessage(PanelMessageType.Warning, Strings.DUPLIGNORED);
                        else
                            ShowMessage();
                    }
                }
            }
            catch (Exception exception)
            {
                // Any failure in a lookup or a popup is shown in the panel, and the cursor is
                // reset in finally.
                ShowMessage(PanelMessageType.Error, Strings.GETERROR, exception.ToString());
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Check that a value is not already used in the entry table.
        /// </summary>
        private static bool CheckUnique(CollEventEntryTable table, DataColumn column, object value)
        {
            // An empty value is treated as unique, so rows that lack the key never count as
            // duplicates of each other.
            if (value == null || Convert.IsDBNull(value))
                return true;

            // The filter joins the column name, a resource string and the value's text. Select
            // returns the matching rows, and no match means the value is unused.
            string filter = column.ColumnName + StringResources.GetString(116685037) + value.ToString();
            return table.Select(filter).Length == 0;
        }

        private void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                // Only the button at index 1 opens the contact popup; other buttons are left to
                // the editor.
                if (e.Button.Index == 1)
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                    BaseEdit Edit = sender as BaseEdit;
                    if (m_ContactForm == null)
                    {
                        m_ContactForm = new ContactForm();
                        m_ContactForm.Size = this.Size - new Size(50, 50);
                    }

                    // The popup opens at the editor's current value. The returned row's contact id
                    // replaces the value, and a null return leaves the value unchanged.
                    ExtContactTableRow rwParent = m_ContactForm.ShowAsPopup(this, Edit.EditValue) as ExtContactTableRow;
                    if (rwParent != null)
                        Edit.EditValue = rwParent.ValContactID;
                }
            }
            catch (Exception ex)
            {
                ShowMessage(PanelMessageType.Error, Strings.GETERROR, ex.ToString());
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        //----------------------------------------------------------------------

        #region Extension methods

        private void CustomCompareColumn(object sender, CustomColumnSortEventArgs e)
        {
            if (e.Column.FieldName == dsCode.ExtContactTable.ColContactCode.ColumnName)
            {
                // Contact codes are compared with AlphanumComparatorFast, and the event is marked
                // handled so the default order is not applied.
                e.Result = new Caltevan.XtraEditors.AlphanumComparatorFast().Compare(e.Value1, e.Value2);
                e.Handled = true;
            }
        }

        private ExtContactTableRow ExtContactCurrent(object value)
        {
            // Empty values skip the database lookup.
            if (!Field.HasValue(value))
                return null;

            // A detached row is created only as a target for the lookup; it is never added to the
            // table.
            ExtContactTableRow rw = dsCode.ExtContactTable.NewRow();
            // The lookup fills the row by key from the database. The row is returned only when the
            // lookup reports success.
            if (DataTableRules.LookupData(DbConfig.DbSettings, dsCode.ExtContactTable, value, rw))
                return rw;

            return null;
        }

        private bool ExtContactGrey(ExtContactTableRow rw)
        {
            // Check if code is grey and set error.
            if (rw == null || !Field.HasValue(rw.ValContactID))
                return false;

            // A contact is greyed only when AccessReadOnly() is true and its status equals the
            // same value that OnLoad excludes from the seek list.
            if (AccessReadOnly() && rw.ValStatus.Equals(2))
                return true;

            return false;
        }

        #endregion

        //----------------------------------------------------------------------

        #region Properties

        /// <summary>
        /// Return data for a given key.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public override object RetrieveData(string key)
        {
            // Answers keyed queries from other forms; unknown and null keys return null.
            if (key == null)
                return null;

            // For EntryColl, the answer is true only when the parent table's mapping type for the
            // current collection is the collection mapping type.
            if (key.Equals(@"EntryColl"))
            {
                int CollId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);

                DataTable parent = Caltevan.Windows.Forms.DataBinding.CurrentDataTable(grdParent.DataSource);

                if (codeRules.GetMappingType(dsCode, parent.TableName, CollId) == CodeDataSetRules.MappingTypeCollection)
                    return true;

                return false;
            }

            return null;
        }

        #endregion

        #region Image

        private void ButtonPressedImg(object sender, ButtonPressedEventArgs e)
        {
            // Only the button at index 1 opens the full image.
            if (e.Button.Index == 1)
            {
                int Row = gvChild.FocusedRowHandle;
                CollEventEntryTableRow rwChild = gvChild.GetDataRow(Row) as CollEventEntryTableRow;
                if (rwChild == null)
                    return;

                // When only the thumbnail is loaded, the full image is fetched from the database
                // first.
                if (Field.HasValue(rwChild.ValImageThumb) && !Field.HasValue(rwChild.ValImageFull))
                {
                    // A row that was unchanged before the fetch gets AcceptChanges, so loading the
                    // image does not count as an edit.
                    bool unchanged = rwChild.RowState == DataRowState.Unchanged;
                    CollEventEntryTableRules.GetImage(DbConfig.DbSettings, rwChild);
                    if (unchanged)
                        rwChild.AcceptChanges();
                }

                // Present a larger image.
                try
                {
                    // With no full image there is nothing to show.
                    if (Convert.IsDBNull(rwChild.ValImageFull))
                        return;

                    if (m_ImageForm == null || m_ImageForm.IsDisposed)
                        m_ImageForm = new ImageViewForm();

                    // The image bytes are turned into an Image for the viewer, and the viewer is
                    // restored from minimised before it is shown.
                    m_ImageForm.Image = ImageHandler.ByteArrayToImage((byte[])rwChild.ValImageFull);

                    if (m_ImageForm.WindowState == FormWindowState.Minimized)
                    {
                        m_ImageForm.WindowState = FormWindowState.Normal;
                    }

                    // Shown modally, so the code after it runs only once the viewer has closed.
                    m_ImageForm.ShowDialog(this);
                    m_ImageForm.BringToFront();
                    m_ImageForm.Editor().Focus();
                }
                catch (Exception exception)
                {
                    ShowMessage(PanelMessageType.Error, Strings.IMAGEERROR, exception.ToString());
                }
            }
        }

        /// <summary>
        /// Event handler for setting image in database.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetImage(object sender, EventArgs e)
        {
            ShowMessage();

            // Rebuilds both image fields whenever the image in the editor changes.
            ImageEdit Thumb = sender as ImageEdit;
            if (Thumb == null)
                return;

            // The image always goes to the focused row; with no row, nothing is stored.
            int Row = gvChild.FocusedRowHandle;
            CollEventEntryTableRow rwChild = gvChild.GetDataRow(Row) as CollEventEntryTableRow;
            if (rwChild == null)
                return;

            if (Thumb.Image != null)
            {
                try
                {
                    bool rotated = false;

                    // Our limit is 3 megapixel for everyone!
                    float maxpixel = 3;
                    // The size is counted in megapixels, e.g. 4000x3000 gives 12, which is above 3
                    // and is resized, while 1600x1200 gives 1.92 and is kept.
                    float imagepixels = (float)Thumb.Image.Width * Thumb.Image.Height / 1000000;
                    // The full image keeps the original format, while the thumbnail is always
                    // encoded as jpg.
                    string type = ImageHandler.GetImageType(Thumb.Image.RawFormat);

                    if (imagepixels > maxpixel)
                    {
                        // The resized copy is disposed once its bytes are stored. The else branch
                        // uses the editor's own image and does not dispose it.
                        using (Image fullImage = ImageHandler.ResizeImage(Thumb.Image, maxpixel, type))
                        {
                            // When the orientation correction turns the image, a warning is shown
                            // after both fields are set.
                            rotated = ImageHandler.ExifRotate(fullImage);

                            // Set database
                            rwChild.ValImageFull = ImageHandler.ImageToByteArray(fullImage, type);
                            using (Image thumb = ImageHandler.CreateThumbnail(fullImage))
                            {
                                rwChild.ValImageThumb = ImageHandler.ImageToByteArray(thumb, "jpg");
                            }
                        }
                    }
                    else
                    {
                        // An image within the limit is stored at its own size, after the same
                        // orientation correction.
                        Image fullImage = Thumb.Image;

                        rotated = ImageHandler.ExifRotate(fullImage);

                        // Set database
                        rwChild.ValImageFull = ImageHandler.ImageToByteArray(fullImage, type);
                        using (Image thumb = ImageHandler.CreateThumbnail(fullImage))
                        {
                            rwChild.ValImageThumb = ImageHandler.ImageToByteArray(thumb, "jpg");
                        }
                    }

                    if (rotated)
                        ShowMessage(PanelMessageType.Warning, Strings.IMAGEROTATED);
                }
                catch (Exception exception)
                {
                    // On failure both fields are cleared, so the row never holds a full image and
                    // a thumbnail that do not match.
                    Logger.LogError(exception);
                    ShowMessage(PanelMessageType.Error, Strings.IMAGEERROR, exception.ToString());

                    rwChild.ValImageFull = Convert.DBNull;
                    rwChild.ValImageThumb = Convert.DBNull;
                }
            }
            else
            {
                // Removing the image clears both fields.
                rwChild.ValImageFull = Convert.DBNull;
                rwChild.ValImageThumb = Convert.DBNull;
            }

            // The editor is refreshed so that it shows the stored values.
            gvChild.RefreshEditor(true);
        }

        #endregion

        #region Data methods

        private void UpdateButtons(object sender, EventArgs e)
        {
            // The entry kind seek combo stays enabled only while the task has no first entry row.
            CollEventEntryTableRow rw = ChildRow(0) as CollEventEntryTableRow;
            bedEntrykindSeek.Enabled = (rw == null);

            // Translate to contions for making edit button group visible.
            // 1. the child grid is visible (always true).
            // 2. there are data rows to display, and/or
            //    there is value in edit type, indicating insert row.
            grdChild.Visible = gvChild.RowCount > 0 || Field.HasValue(bedEntrykindSeek.EditValue);
        }

        #endregion

        //----------------------------------------------------------------------

        #region Image routines

        private void UpdateMapView(object sender, EventArgs e)
        {
            // Opens the map, and then gives the focus back to the parent grid.
            UpdateMap();
            grdParent.Focus();
        }

        /// <summary>
        /// Map button handling.
        /// </summary>
        private void UpdateMap()
        {
            // The map reads the entries from the database, so unsaved entry changes block it with
            // a warning.
            if (DataSetRules.HasChanges(m_Data.CollEventEntryTable, true))
            {
                ShowMessage(PanelMessageType.Warning, Strings.MAPSAVEDATA);
                return;
            }
            ShowMessage();
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            
            try
            {
                int CollID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                // Without a map configuration for the collection, or without a stored task, the
                // method returns with no message.
                CollMapTableRow rwMap = CollMapTableRules.GetCollMapData(dsCode, CollID);
                if (rwMap == null)
                    return;

                CollEventTableRow Parent = CurrentRow() as CollEventTableRow;
                if (Parent == null || !Field.HasValue(Parent.ValEventID))
                    return;

                // Location data for the task is read by event id; an empty first table gives a
                // no-data warning.
                DataSet plot = CodeDataSetRules.GetLocationEventEntry(DbConfig.DbSettings, CollID, Parent.ValEventID);
                if (plot.Tables[0].Rows.Count == 0)
                {
                    ShowMessage(PanelMessageType.Warning, Strings.MAPNODATA);
                    return;
                }

                // The map form is recreated if it was closed and disposed, and sized 50 pixels
                // smaller each way than this form.
                if (m_GMapForm == null || m_GMapForm.IsDisposed)
                {
                    m_GMapForm = new GMapViewForm();
                    m_GMapForm.Size = this.Size - new Size(50, 50);
                }

                string coll = UserCredDataSetRules.CollName(StaticDataSet.UserCred);
                // The title is the collection name, a space and the task's full name. The marker
                // types go in location-then-item order, and the centre and zoom come from the map
                // configuration.
                m_GMapForm.SetMarkers(plot.Tables[0], coll + @" " + Field.ToString(Parent.ValEventNameFull), Convert.ToInt32(rwMap.ValMapType),
                    new MarkerType[2] { (MarkerType)rwMap.ValMarkerTypeLoc, (MarkerType)rwMap.ValMarkerTypeItem },
                    Convert.ToDouble(rwMap.ValCenterLatDD), Convert.ToDouble(rwMap.ValCenterLongDD), Convert.ToInt32(rwMap.ValDefaultZoom));
                m_GMapForm.Zoom();
                // The data set is released once the markers are set.
                plot.Dispose();
                plot = null;
                // Shown as a popup with false as its second argument, the same call pattern used
                // for the other popups.
                m_GMapForm.ShowAsPopup(this, false);
            }
            catch (Exception exception)
            {
                ShowMessage(PanelMessageType.Error, Strings.GETERROR, exception.ToString());
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        //----------------------------------------------------------------------

        #region Action event handling

        private void ActGotoParentUpdate(object sender, EventArgs e)
        {
            // Enabled only for a stored task that has entry rows and whose entry kind is not 0.
            CollEventTableRow Event = CurrentRow() as CollEventTableRow;
            bool enabled = Event != null && Field.HasValue(Event.ValEventID) && gvChild.DataRowCount > 0 && !Event.ValEventEntryKind.Equals(0);
            ((Caltevan.Windows.Forms.Action)sender).Enabled = enabled;
        }

        private void ActMoveSelectedUpExecute(object sender, EventArgs e)
        {
            // Moves the focused entry one step up, then returns the focus to the grid.
            MoveRow(gvChild, gvChild.FocusedRowHandle, -1);
            gvChild.Focus();
        }

        private void ActMoveSelectedUpUpdate(object sender, EventArgs e)
        {
            // Moving up needs at least two rows and a focused row below the first, e.g. a focused
            // handle of 0 disables it.
            bool enabled = gvChild.DataRowCount > 1 && gvChild.FocusedRowHandle > 0;
            ((Caltevan.Windows.Forms.Action)sender).Enabled = enabled;
        }

        private void ActMoveSelectedDownExecute(object sender, EventArgs e)
        {
            // Moves the focused entry one step down, then returns the focus to the grid.
            MoveRow(gvChild, gvChild.FocusedRowHandle, 1);
            gvChild.Focus();
        }

        private void ActMoveSelectedDownUpdate(object sender, EventArgs e)
        {
            // Moving down needs a focused row that is not the last, e.g. with 3 rows a handle of 2
            // disables it.
            bool enabled = gvChild.DataRowCount > 1 && gvChild.FocusedRowHandle >= 0
                && gvChild.FocusedRowHandle < gvChild.RowCount - 1;
            ((Caltevan.Windows.Forms.Action)sender).Enabled = enabled;
        }

        private void ActRefreshSelectedExecute(object sender, EventArgs e)
        {
            // Reloads the entries after confirmation, then returns the focus to the grid.
            GetChildData();
            gvChild.Focus();
        }

        private void ActRefreshSelectedUpdate(object sender, EventArgs e)
        {
            // Refresh is offered only while the entry table holds rows.
            bool enabled = m_Data.CollEventEntryTable.Count > 0;
            ((Caltevan.Windows.Forms.Action)sender).Enabled = enabled;
        }

        #endregion
	}
}

/*
 * Edits observation events: the current event row (CollEventTable) is shown in a vertical grid,
 * and its observation rows (CollObsTable) are shown in a grid view. Both grids are bound to one
 * ObservationDataSet, and code lists come from dsCode. Observation rows are filled from accession
 * numbers, which can be typed, pasted as a multi-line list or picked in a popup item form. Each
 * accession number is resolved through CollObsTableRules, with the collection ID read from the
 * user credentials. Map popups, image storage, row copying and event repetition work on the same
 * data set, and unsaved rows are marked by negative IDs. OnLoad must install the detail rules and
 * prepare the data set before the form is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using Caltevan.Common;
using Caltevan.Data.Rules;
using Caltevan.XtraEditors;
using Caltevan.Windows.Forms;


namespace WinApp.Forms
{
    /// <summary>
    /// Parent-child form. grdParent edits the event through collEventBindingSource, and gvChild
    /// lists the observations through collObsBindingSource; both binding sources point at
    /// observationDataSet. The seek list is bound to observationSeekDataSet and is filled by the
    /// base form's search.
    /// </summary>
    public class CollObsForm : BaseParentChildForm
    {
        /// <summary>
        /// Item picker popup. It is created on the first button press in the accession-number
        /// column and reused by later presses, so its size is set only once.
        /// </summary>
        ChildForm mapChildForm;
        /// <summary>
        /// Single-marker map used by the place-name cell button. It is recreated whenever it is
        /// null or has been disposed.
        /// </summary>
        GMapViewForm gmapForm = null;
        /// <summary>
        /// Full-size image viewer, reused between presses of the image cell's button and disposed
        /// in Dispose.
        /// </summary>
        ImageViewForm imageViewForm = null;
        /// <summary>
        /// Together with mapItemID, holds the place/item ID pair that HasCoords last found
        /// coordinates for. Both are null after a lookup with reset that found no coordinates.
        /// </summary>
        object mapPlaceID = null;
        object mapItemID = null;
        /// <summary>
        /// Map that shows every location of the current event. It is kept separate from gmapForm so
        /// the two popups do not overwrite each other's markers.
        /// </summary>
        GMapViewForm gmapImportForm = null;
        private IContainer components;
        private ObservationDataSet observationDataSet;
        private EditorRow editorRow6;
        private EditorRow editorRow7;
        private PersistentRepository persistentRepository;
        private ObservationSeekDataSet observationSeekDataSet;
        private BindingSource collEventBindingSource;
        private RepositoryItemImageComboBoxEx repositoryItemImageComboBoxEventStatus;
        private RepositoryItemInputEdit repositoryItemInputEditAbundance;
        private RepositoryItemMemoExEdit repositoryItemMemoExEdit1;
        private MultiEditorRow multiEditorRowComments;
        private ImageCollection imageCollection16;
        private RepositoryItemButtonInputEdit repositoryItemButtonInputEdit1;
        private GridColumn gridColumn9;
        private GridColumn gridColumn10;
        private GridColumn gridColumn11;
        private GridColumn gridColumn12;
        private RepositoryItemInputEdit repositoryItemInputEditObsName;
        private MultiEditorRow multiEditorRow4;
        private GridColumn gridColumn1;
        private RepositoryItemInputEdit repositoryItemInputEditNumber;
        private Caltevan.Windows.Forms.Action actionGetLocationAddState;
        private CollectionSeekDataSet collectionParentSeekDataSet;
        private Splitter splitter1;
        private BindingSource collObsBindingSource;
        private MultiEditorRow multiEditorRowObsName;
        private RepositoryItemLookDynEdit repositoryItemLookUpEditDetermination;
        private BindingSource detTaxonListDetBindingSource;
        private GridColumn gridColumn14;
        private GridColumn gridColumn15;
        private GridColumn gridColumn16;
        private RepositoryItemMemoExEdit repositoryItemMemoExEdit31;
        private BindingSource sexCodeListBindingSource;
        private RepositoryItemTextEdit repositoryItemTextEdit5;
        private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEditComment;
        private ToggleButton toggleButtonMoveFirst;
        private DevExpress.Utils.ImageCollection imageCollectionSmallIcons;
        private Caltevan.Windows.Forms.Panel panel1;
        private ActionList actionList1;
        private Caltevan.Windows.Forms.Action actionCopyRow;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopyRow;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEditObs;
        private MultiEditorRowProperties kindOfUnitListParMultiEditorRow;
        private MultiEditorRowProperties observationCoverScaleMultiEditorRow;
        private MultiEditorRowProperties allDetsIntoGridMultiEditorRow;
        private MultiEditorRowProperties eventListPhenologyMultiEditorRow;
        private MultiEditorRowProperties paretUnitBindingSourceCaptionMultiEditorRow;
        private Caltevan.Windows.Forms.Action actionGetLocationKeepAllChild;
        private DevExpress.XtraEditors.SimpleButton simpleButtonGetLocationKeepAllChild;
        private Caltevan.XtraEditors.RepositoryItemInputEdit repositoryItemInputEditReadOnly;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private GridColumn gridColumn13;
        private GridColumn gridColumn17;
        private GridColumn gridColumn18;
        private GridColumn gridColumn19;
        private GridColumn gridColumn20;
        private GridColumn gridColumn21;
        private GridColumn gridColumn22;
        private GridColumn gridColumn23;
        private GridColumn gridColumn24;
        private GridColumn gridColumn25;
        private GridColumn gridColumn26;
        private GridColumn gridColumn27;
        private GridColumn gridColumn28;
        private GridColumn gridColumn29;
        private GridColumn gridColumn30;
        private GridColumn gridColumn31;
        private GridColumn gridColumn32;
        private RepositoryItemLookDynEdit repositoryItemLookUpEditSex;
        private MultiEditorRowProperties coveragePropertiesMultiEditorRow;
        private Caltevan.XtraEditors.RepositoryItemButtonInputEdit repositoryItemButtonInputEditPlaceID;
        private GridColumn gridColumn33;
        private Caltevan.XtraEditors.RepositoryItemInputEdit repositoryItemInputEdit5;
        private DevExpress.XtraEditors.SimpleButton simpleButtonShowEventMap;
        private Caltevan.Windows.Forms.Action actionShowEventMap;
        private BindingSource bioTestBindingSource;
        private RepositoryItemLookDynEdit repositoryItemLookUpEditBioTest;
        private MultiEditorRow multiEditorRow5;
        private MultiEditorRowProperties lifeStageMultiEditorRow;
        private MultiEditorRowProperties multiEditorRowProperties1;
        private GridColumn gridColumn34;
        private MultiEditorRowProperties multiEditorRowProperties2;

        /// <summary>
        /// Rules object built once per form from the global database settings and lookup data.
        /// OnLoad passes it to SetDetailRules, and both OnLoad and RepeatData use it to prepare
        /// observationDataSet.
        /// </summary>
        private Pellavo.Data.Rules.ObservationDataSetRules observationRules =
            new Pellavo.Data.Rules.ObservationDataSetRules(Pellavo.Data.Rules.DbConfig.DbSettings, Pellavo.Data.Rules.StaticDataSet.LookupData);

        /// <summary>
        /// The editor events are wired after InitializeComponent because every handler refers to
        /// repository items the designer code creates. The static TableMappingsChanged subscription
        /// at the end is removed again in Dispose.
        /// </summary>
        public CollObsForm()
        {
            InitializeComponent();
            Utility.ScaleEditorButton(this);   // Scale height of button in editors etc. 
            Utility.ScaleEditorButton(this, components);

            // When the cell editor of the accession-number column opens, its MaxLength is set to
            // 0, which DevExpress treats as no limit. A pasted multi-line list therefore reaches
            // EditValueChanging whole instead of being cut short.
            this.gvChild.ShownEditor += delegate (object sender, EventArgs e)
            {
                ColumnView view = sender as ColumnView;
                if (view != null && view.FocusedColumn.ColumnEdit == this.repositoryItemButtonInputEdit1)
                {
                    TextEdit textEdit = view.ActiveEditor as TextEdit;
                    if (textEdit != null)
                    {
                        textEdit.Properties.MaxLength = 0;
                    }
                }
            };
            // Per-row editor customisation, used to show the place map button only where
            // coordinates exist.
            this.gvChild.CustomRowCellEdit += new CustomRowCellEditEventHandler(this.gvChild_CustomRowCellEdit);
            this.repositoryItemButtonInputEdit1.Validating += new CancelEventHandler(RepositoryItemInputEdit1_Validating);
            // The accession-number cell button opens the item picker in multi-select mode and
            // writes one observation row per selected item.
            this.repositoryItemButtonInputEdit1.ButtonPressed +=
                delegate (object sender, ButtonPressedEventArgs e)
                {
                    base.ShowMessage();    // Clear error msgs
                    Cursor.Current = Cursors.WaitCursor;
                    // The pending cell text is committed first, so the focused row holds its
                    // current values before it is overwritten by the first selected item.
                    this.gvChild.PostEditor();
                    int focusRow = this.gvChild.FocusedRowHandle;
                    CollObsTableRow rw = this.gvChild.GetDataRow(focusRow) as CollObsTableRow;
                    // When no data row is focused, such as on the new-item row, the first item
                    // goes into a new detached row, which is added to the table only after it is
                    // filled.
                    if (rw == null)
                    {
                        rw = this.observationDataSet.CollObsTable.NewRow();
                    }
                    try
                    {
                        if (this.mapChildForm == null)
                        {
                            // Must use ChildForm, ItemRef don't use the form.
                            this.mapChildForm = ChildForm.CreateChildForm("CollItemRefForm", StringResources.GetString(116680598), null);
                            this.mapChildForm.Size = this.Size - new Size(50, 50);
                        }
                        ICollFormPopup obj = this.mapChildForm as ICollFormPopup;
                        obj.PopupMultiSelect = true;
                        obj.PopupSelectItems = true;
                        // Opens the picker with the focused row's object ID. The selection is read
                        // back right after this call returns.
                        mapChildForm.ShowAsPopup(this, rw.ValObjectID, true);
                        // A null result means nothing was chosen, and no row is touched.
                        CollObject01View rows = obj.GetSelectedRows();

                        if (rows != null)
                        {
                            // Wait on 
                            base.ShowMessage(PanelMessageType.Warning, Strings.SEEKWAIT);
                            Cursor.Current = Cursors.WaitCursor;
                            // Example: with an existing row focused and three items chosen, item
                            // one overwrites the focused row, which is already attached and so is
                            // not added again. Items two and three fill new rows that are added.
                            // After the last item, one more detached row is created and never
                            // added.
                            foreach (CollObject01ViewRow siv in rows)
                            {
                                // Make new row to use OnRowChanged as default handler
                                rw.ValEntryKind = EventEntryKind.Item;
                                CollObsTableRules.SetEntryValues(rw,
                                    siv.ValObjectID, siv.ValItemID, siv.ValTaxonID, siv.ValPlaceID, siv.ValItemAccNoFull, siv.ValTaxonName, siv.ValPlaceCodeTree);
                                // If new insert the row
                                if (rw.RowState == DataRowState.Detached)
                                {
                                    // Only a row that is still Detached, meaning it was created by
                                    // NewRow, is inserted. A focused row that already exists is
                                    // updated in place.
                                    this.observationDataSet.CollObsTable.AddRow(rw);
                                }
                                // Set entrykind
                                CollObsTableRules.ValidateEntryKind(rw);
                                rw = this.observationDataSet.CollObsTable.NewRow();
                            }
                            // The grid is refreshed and focus is put back on the original row
                            // handle after the rows have been added.
                            this.gvChild.RefreshRow(this.gvChild.FocusedRowHandle);
                            this.gvChild.FocusedRowHandle = focusRow;
                            base.ShowMessage();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure in the picker or in the rules is shown in the message panel.
                        // The finally block restores the cursor in both cases.
                        this.ShowMessage(PanelMessageType.Error, Strings.GETERROR, ex.ToString());
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }
                };

            this.repositoryItemButtonInputEdit1.KeyDown += new KeyEventHandler(RepositoryItemInputEdit1_KeyDown);
            // Catches a pasted list of accession numbers before it lands in the cell.
            this.repositoryItemButtonInputEdit1.EditValueChanging += new ChangingEventHandler(RepositoryItemInputEdit1_EditValueChanging);

            // ImageChanged turns a newly set image into stored bytes and a thumbnail.
            // ButtonPressed opens the full-size viewer.
            this.repositoryItemImageEditObs.ImageChanged += new EventHandler(RepositoryItemImageEdit1_ImageChanged);
            this.repositoryItemImageEditObs.ButtonPressed += new ButtonPressedEventHandler(RepositoryItemImageEdit1_ButtonPressed);

            // The place-name cell button shows a map with a marker for the focused observation,
            // plus the other located items of the same place.
            this.repositoryItemButtonInputEditPlaceID.ButtonPressed += (object sender, ButtonPressedEventArgs args) =>
            {
                double[] coord;
                CollObsTableRow observationsRow;
                CollMapTableRow mapRow;
                int focusRow = gvChild.FocusedRowHandle;
                observationsRow = gvChild.GetDataRow(focusRow) as CollObsTableRow;
                if (observationsRow == null)
                {
                    // No data row is focused (for example the new-item row), so no map is shown.
                    return;
                }
                // Get map setup for the collection
                int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                mapRow = CollMapTableRules.GetCollMapData(this.dsCode, collId);
                if (mapRow == null)
                {
                    // Without a map setup for the current collection there is no map type, centre
                    // or zoom, so the button does nothing.
                    return;
                }

                if ((gmapForm == null) || (gmapForm.IsDisposed))
                {
                    gmapForm = new GMapViewForm();
                    this.gmapForm.Size = this.Size - new Size(50, 50);
                }

                // Marker position: item coordinates, else place coordinates, else the map centre
                CollItemTable it = new CollItemTable();
                CollItemTableRow itemRow = it.NewRow();

                // LookupData fills the detached itemRow with the item's stored values. If the item
                // is not found, the coordinate fields stay empty and the place is tried next.
                Caltevan.Data.Rules.DataTableRules.LookupData(DbConfig.DbSettings, it, observationsRow.ValItemID, itemRow);

                coord = new double[2];  // Marker position
                // zoomInt is added to the collection's default zoom. It is 2 when the item or
                // place has coordinates, so a default zoom of 10 becomes 12; the map-centre
                // fallback keeps the default zoom.
                int zoomInt=0; // default zoom level is from collMap

                if ((Field.HasValue(itemRow.ValCoordLatDD) && Field.HasValue(itemRow.ValCoordLongDD)))
                {
                    coord[0] = Convert.ToDouble(itemRow.ValCoordLatDD);
                    coord[1] = Convert.ToDouble(itemRow.ValCoordLongDD);
                    zoomInt = 2;
                }
                else
                {

                    CollLocationTable lct = dsCode.CollLocationTable;
                    CollLocationTableRow plactrow = lct.NewRow();
                    // The place row comes from NewRow and is never added to CollLocationTable; it
                    // only receives the looked-up values.
                    Caltevan.Data.Rules.DataTableRules.LookupData(DbConfig.DbSettings, lct, observationsRow.ValPlaceID, plactrow);

                    if ((Field.HasValue(plactrow.ValCoordLatDD) && Field.HasValue(plactrow.ValCoordLongDD)))
                    {
                        coord[0] = Convert.ToDouble(plactrow.ValCoordLatDD);
                        coord[1] = Convert.ToDouble(plactrow.ValCoordLongDD);
                        zoomInt = 2;
                    }
                    else
                    {
                        coord[0] = Convert.ToDouble(mapRow.ValCenterLatDD); 
                        coord[1] = Convert.ToDouble(mapRow.ValCenterLongDD);
                    }
                }
                // The item's consecutive number is shown in parentheses after the accession
                // number. It is an empty string when the item has none.
                string place = (Field.HasValue(itemRow.ValItemConsNo)) ? " (" + Field.ToString(itemRow.ValItemConsNo) + ")" : string.Empty;
                    

                // The marker and the map centre share the chosen coordinates. The title is the
                // collection name, the full accession number and the optional number in
                // parentheses.
                gmapForm.SetSingleMarker(coord[0], coord[1], null,
                    UserCredDataSetRules.CollName(StaticDataSet.UserCred) + " " + Field.ToString(itemRow.ValItemAccNoFull) + place,
                    Convert.ToInt32(mapRow.ValMapType), MarkerType.PinRed, coord[0], coord[1], 
                    Convert.ToInt32(mapRow.ValDefaultZoom)+zoomInt, true);

                // Lookup itempositions
                DataSet itemLocationDataSet = CollectionDataSetRules.GetLocationItems(
                    DbConfig.DbSettings, collId, observationsRow.ValPlaceID, observationsRow.ValItemID);
                // Other item locations for the same place are added with the location and item
                // marker types from the map setup. Only the first table of the returned data set
                // is used.
                if (itemLocationDataSet != null)
                    gmapForm.SetMarkers(itemLocationDataSet.Tables[0], new MarkerType[] { (MarkerType)mapRow.ValMarkerTypeLoc, (MarkerType)mapRow.ValMarkerTypeItem });
                gmapForm.ShowAsPopup(this, false);
            };
            // The handler is static-event wired, so Dispose must unsubscribe it; otherwise the
            // event would keep calling this form after it is closed.
            CodeDataSetRules.TableMappingsChanged += this.CodeDataSetRules_TableMappingsChanged;
        }

        /// <summary>
        /// A change in the table mappings can change which code lists apply to the collection, so
        /// the lists are filtered again and the loaded data is cleared.
        /// </summary>
        private void CodeDataSetRules_TableMappingsChanged(object sender, EventArgs e)
        {
            this.ConfigColl();
        }

        /// <summary>
        /// SetDetailRules runs before base.OnLoad, so the rules are in place for the base load. The
        /// data set is prepared only after the binding sources have been rebound to dsCode.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            SetDetailRules(observationRules);
            base.OnLoad(e);
            Caltevan.Windows.Forms.DataBinding.RebindBindingSource(this.components, dsCode);
            observationRules.PrepareData(this.observationDataSet, false);

            // Fills the event status combo box with the EventStatus enum values.
            Utility.FillEnumComboBox<EventStatus>(this.repositoryItemImageComboBoxEventStatus, true);

            LoadSeekData(this.observationSeekDataSet.CollObs01View);
            // ConfigColl clears the detail and the seek data set, so the form starts empty and
            // filtered for the current collection.
            this.ConfigColl();

            this.EnableActions = true;

            this.FocusDataKeyRow();
        }

        /// <summary>
        /// The code lists are filtered again first. After that the detail data and the seek results
        /// are discarded, because they may belong to the previous configuration.
        /// </summary>
        protected void ConfigColl()
        {
            this.ConfigCodeLists();
            this.ClearData(); // Clear detail
            this.observationSeekDataSet.Clear();
        }

        protected void ConfigCodeLists()
        {
            int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            // The lookup bound to sexCodeListBindingSource lists only code-list entries of type
            // TaxonDetSpecDeterminator for the current collection ID.
            this.sexCodeListBindingSource.Filter = CodeListTableRules.Filter(this.dsCode.CodeListTable, CodeListType.TaxonDetSpecDeterminator, collId);
        }

        /// <summary>
        /// Mass registration of a pasted list. Example: "A1\r\nA2\r\n" splits into A1 and A2 (empty
        /// entries are dropped), so both become rows. "A1\r\n" splits into one entry, so the method
        /// returns and the normal edit goes on.
        /// </summary>
        void RepositoryItemInputEdit1_EditValueChanging(object sender, ChangingEventArgs e)
        {
            string values = Field.ToString(e.NewValue);
            if ((values.Length == 0) || !values.Contains(Environment.NewLine))
            {
                return;
            }
            string[] accnos = values.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            if (accnos.Length <= 1)
            {
                return;
            }
            // Accnos detected abort
            e.Cancel = true;
            // e.Cancel keeps the pasted text out of the cell, and the values are written straight
            // into rows instead. PostEditor commits whatever the editor held before that.
            this.gvChild.PostEditor();
            int focusRow = this.gvChild.FocusedRowHandle;
            CollObsTableRow rw = this.gvChild.GetDataRow(focusRow) as CollObsTableRow;
            if (rw == null)
            {
                rw = this.observationDataSet.CollObsTable.NewRow();
            }
            // Mass Reg wanted
        
            rw.ValEntryKind = EventEntryKind.Item;
            // Wait on 
            base.ShowMessage(PanelMessageType.Warning, Strings.SEEKWAIT);
            Cursor.Current = Cursors.WaitCursor;
            // Counts the numbers for which LookupAccNoFull returns 1, which are reported as
            // duplicates. Such a number leaves rw unadded, so the next number reuses the same row.
            // Example: A1 new, A2 duplicate, A3 new gives two rows and the DUPLIGNORED warning.
            int countDup = 0;
            try
            {
                // The entry kind was set to Item just above, so this check always passes in this
                // method.
                if (Convert.ToInt32(rw.ValEntryKind) == (int)EventEntryKind.Item)
                {
                    foreach (string accNoFull in accnos)
                    {
                        if (this.LookupAccNoFull(rw, accNoFull) == 1)
                        {
                            countDup++;
                        }
                        else
                        {
                            // If new insert the row
                            if (rw.RowState == DataRowState.Detached)
                            {
                                this.observationDataSet.CollObsTable.AddRow(rw);
                            }
                            // Set entrykind
                            CollObsTableRules.ValidateEntryKind(rw);
                            // Each successful number moves on to a fresh detached row, which is
                            // marked as an Item entry again before its lookup.
                            rw = this.observationDataSet.CollObsTable.NewRow();
                            rw.ValEntryKind = EventEntryKind.Item;
                        }
                    }
                }
                this.gvChild.RefreshRow(this.gvChild.FocusedRowHandle);
                this.gvChild.FocusedRowHandle = focusRow;
                if (countDup > 0)
                {
                    // Duplicates are reported only once, after all numbers have been processed,
                    // and the other rows are kept.
                    base.ShowMessage(PanelMessageType.Warning, Strings.DUPLIGNORED);
                }
                else
                {
                    base.ShowMessage();
                }
            }
            catch (Exception ex)
            {
                this.ShowMessage(PanelMessageType.Error, Strings.GETERROR, ex.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Enter commits the cell, saves the row only if it has no errors, and reopens the editor
        /// on the same row, so accession numbers can be entered one after another from the
        /// keyboard.
        /// </summary>
        void RepositoryItemInputEdit1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                int focusRow = this.gvChild.FocusedRowHandle;
                // Closing the editor commits the value and triggers the Validating handler, which
                // runs the lookup before the error check below.
                this.gvChild.CloseEditor();
                System.Data.DataRow rw = this.gvChild.GetDataRow(focusRow);
                if (rw != null)
                {
                    if (!rw.HasErrors)
                    {
                        // A row with lookup errors is not ended here, so it stays in edit for
                        // correction.
                        this.gvChild.UpdateCurrentRow();
                    }
                }
                this.gvChild.FocusedRowHandle = focusRow;
                this.gvChild.ShowEditor();
            }
        }

        // Validate with error provider
        void RepositoryItemInputEdit1_Validating(object sender, CancelEventArgs e)
        {
            base.ShowMessage();    // Clear error msgs
            int focusRow = this.gvChild.FocusedRowHandle;
            CollObsTableRow rw = this.gvChild.GetDataRow(focusRow) as CollObsTableRow;
            if (rw == null)
            {
                return;
            }
            TextEdit editor = sender as TextEdit;
            if (Field.ToValue(editor.EditValue) == null)
            {
                // An empty cell skips the lookup, and any errors already on the row are kept.
                return;
            }
            if (rw.HasErrors)
            {
                // Old errors are removed so that the row's error state reflects only this lookup.
                rw.ClearErrors();
            }
            try
            {
                // A result of 0 refreshes the row so that the values filled in by the lookup
                // become visible.
                if (this.LookupAccNoFull(rw, editor.EditValue) == 0)
                {
                    this.gvChild.RefreshRow(focusRow);
                }
                // When toggleButtonMoveFirst is down, a lookup without errors is confirmed with
                // the system asterisk sound.
                if ((!rw.HasErrors) && (this.toggleButtonMoveFirst.Down))
                {
                    SystemSounds.Asterisk.Play();
                }
            }
            catch (Exception ex)
            {
                // Any exception in the lookup becomes an invalid-value error on the observation
                // name column instead of a panel message.
                rw.SetColumnError(rw.Table.ColObsName, DataTableRules.ValueInvalidText());
                ex.ToString();
            }
            finally
            {
                // Pending window messages are processed before validation returns, also after an
                // error.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Returns the result of CollObsTableRules.LookupItem for the current collection and
        /// collection table. Callers treat 0 as a filled row, and EditValueChanging treats 1 as a
        /// duplicate.
        /// </summary>
        int LookupAccNoFull(CollObsTableRow row, object AccNoFull)
        {
            int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            // Every lookup through here marks the row as an Item entry before the rules fill it.
            row.ValEntryKind = (int)EventEntryKind.Item;
            return CollObsTableRules.LookupItem(DbConfig.DbSettings,
                row, AccNoFull, collId, this.dsCode.CollectionTable);
        }

        protected override void PrintList()
        {
            // BeginUpdate and EndUpdate keep the child grid from repainting while the base class
            // prints.
            this.gvChild.BeginUpdate();
            base.PrintList();
            this.gvChild.EndUpdate();
        }

        /// <summary>
        /// The base search always runs first, with null. The parameter form is
        /// "ObsEvent/&lt;key&gt;": for example "ObsEvent/42" focuses child row "42". Null, a wrong
        /// part count or another prefix only leaves the base search result.
        /// </summary>
        protected override void SeekData(string param)
        {
            base.SeekData(null);
            if (param == null)
            {
                return;
            }
            string[] item = param.Split("/".ToCharArray());
            if (item.Length != 2)
            {
                return;
            }
            if (item[0] == "ObsEvent")
            {
                this.FocusChildRow(item[1]);
            }
        }

        /// <summary>
        /// Copies the parent event's filter values into the seek row. The results are always
        /// limited to Observation events of the current collection, and the method returns the
        /// comma-separated sort columns: status date, then owner initials.
        /// </summary>
        protected override string PrepSearchFieldsAndSort(DataRow rwSeek, DataRow rwParent, DataRow rwChild)
        {
            CollObs01ViewRow row = rwSeek as CollObs01ViewRow;
            CollEventTableRow parentRow = rwParent as CollEventTableRow;

            LoadSeekData(row.Table);
            row.ValCollID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            // Searches are always limited to Observation events of the current collection, whatever
            // the parent row contains.
            row.ValEventKind = EventKind.Observation;
            row.ValEventID = parentRow.ValEventID;
            row.ValEventNo = parentRow.ValEventNo;
            // Text criteria go through Field.LikeValue or Field.LikeValueEx for pattern matching;
            // ID and status fields are copied as they are.
            row.ValEventName = Field.LikeValue(parentRow.ValEventName);
            row.ValOwnerInit = parentRow.ValOwnerInit;
            row.ValEventStatus = parentRow.ValEventStatus;
            // The status date text is first converted with Misc.ToSearchDate and then made into a
            // pattern.
            row.ValEventStatusDate = Field.LikeValue(Misc.ToSearchDate(Field.ToString(parentRow.ValEventStatusDate)));
            row.ValProjectID = parentRow.ValProjectID;
            row.ValComment = Field.LikeValueEx(parentRow.ValComment);

            return row.Table.ColEventStatusDate.ColumnName + "," + row.Table.ColOwnerInit.ColumnName;
        }

        /// <summary>
        /// Optimises searching on the listed event columns of the seek view. It is called both on
        /// load and before each search.
        /// </summary>
        static void LoadSeekData(CollObs01View det)
        {
            DataTableRules.OptimizeTableSearch(det, true, true,
                new DataColumn[] { det.ColEventID, det.ColEventNo, det.ColEventNameFull, det.ColEventStatus,
                det.ColEventStatusDate, det.ColOwnerInit, det.ColProjectID, det.ColComment });
        }

        protected override void ClearData()
        {
            // ClearData and GetData batch their changes to the child grid between BeginUpdate and
            // EndUpdate to avoid a repaint per row.
            grdChild.BeginUpdate();
            base.ClearData();
            grdChild.EndUpdate();
        }

        protected override void GetData(DataRow rw)
        {
            grdChild.BeginUpdate();
            base.GetData(rw);
            grdChild.EndUpdate();
        }

        protected override bool StoreData()
        {
            CollEventTableRow rw = this.CurrentRow() as CollEventTableRow;
            // Every saved event is forced to the Observation kind with Item entry. The child rows are
            // sorted before the base save runs.
            rw.ValEventKind = EventKind.Observation;
            rw.ValEventEntryKind = EventEntryKind.Item;
            // The child grid's rows are sorted before the base save runs, after the kind fields
            // have been forced.
            this.SortRows(this.gvChild);
            return base.StoreData();
        }

        /// <summary>
        /// Asks for confirmation and then refreshes every loaded observation row from the database
        /// through CollObsTableRules.Refresh. Nothing is refreshed unless the dialog returns
        /// DialogResult.Yes.
        /// </summary>
        void PrepareList()
        {
            base.ShowMessage();
            using (var confirmForm = new MsgForm())
            {
                confirmForm.ShowIcon = MessageBoxIcon.Exclamation;
                confirmForm.ShowMsg = Strings.REFRESHDATA;
                confirmForm.ShowDesc = Strings.REFRESHDATAMSG;
                confirmForm.ShowButtons = MessageBoxButtons.OKCancel;
                if (confirmForm.ShowDialog(this) != DialogResult.Yes)
                {
                    return;
                }
            }
            try
            {
                base.ShowMessage(PanelMessageType.Warning, Strings.REFRESHWAIT);
                Cursor.Current = Cursors.WaitCursor;
                int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                CollObsTable det = this.observationDataSet.CollObsTable;
                // The refresh works on the whole CollObsTable, not only the focused row, using the
                // current collection ID.
                CollObsTableRules.Refresh(DbConfig.DbSettings, det, collId, dsCode.CollectionTable);
                base.ShowMessage(PanelMessageType.Info, Strings.REFRESHOK);
            }
            catch (Exception ex)
            {
                this.ShowMessage(PanelMessageType.Error, Strings.REFRESHERROR, ex.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Turns the current event into a new, unsaved copy. The event keeps its other values, and
        /// every stored observation is carried over as a new row.
        /// </summary>
        protected override void RepeatData()
        {
            base.ShowMessage(PanelMessageType.Warning, Strings.REPEATWAIT);
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Save event row
                object[] saveArray = this.observationDataSet.CollEventTable[0].ItemArray;

                // Save stored observation rows
                object[] currentRows = null;
                // Only rows with an observation ID and a positive event ID, that is rows already
                // saved, are carried over. The array is sized to all rows: with 5 rows of which 3
                // are saved, slots 0 to 2 are filled and slots 3 and 4 stay null and are skipped
                // later.
                if (this.observationDataSet.CollObsTable.Count > 0)
                {
                    currentRows = new object[this.observationDataSet.CollObsTable.Count];
                    int nCount = 0;
                    foreach (CollObsTableRow row in this.observationDataSet.CollObsTable)
                    {
                        if ((Field.HasValue(row.ValObsID)) &&
                            (Field.HasValue(row.ValEventID)) &&
                            (Convert.ToInt32(row.ValEventID) > 0))
                        {
                            currentRows[nCount] = row.ItemArray;
                            nCount++;
                        }
                    }
                    if (nCount == 0)
                    {
                        currentRows = null;
                    }
                }

                // Clear
                this.observationDataSet.CollEventTable.Clear();
                // Add new 
                this.observationRules.PrepareData(this.observationDataSet, false);
                CollEventTableRow newRow = this.observationDataSet.CollEventTable[0];
                newRow.ItemArray = saveArray;
                // Clearing the event ID makes the copy a new event. The number, name, status,
                // dates and registration or modification stamps are cleared as well.
                newRow.ValEventID = System.Convert.DBNull;

                // Null details
                newRow.ValEventIDRel = System.Convert.DBNull;
                newRow.ValEventNo = System.Convert.DBNull;
                newRow.ValEventName = System.Convert.DBNull;
                newRow.ValEventNameFull = System.Convert.DBNull;
                newRow.ValEventStatus = System.Convert.DBNull;
                newRow.ValEventStatusDate = System.Convert.DBNull;
                newRow.ValStartDate = System.Convert.DBNull;
                newRow.ValEndDate = System.Convert.DBNull;
                newRow.ValRegInit = System.Convert.DBNull;
                newRow.ValRegDate = System.Convert.DBNull;
                newRow.ValModInit = System.Convert.DBNull;
                newRow.ValModDate = System.Convert.DBNull;

                // Restore
                if (currentRows != null)
                {
                    this.observationDataSet.CollObsTable.Clear();
                    // BeginLoadData suspends notifications while the copied rows are inserted.
                    this.observationDataSet.CollObsTable.BeginLoadData();
                    int count = 0;
                    int valAccNo = this.observationDataSet.CollObsTable.ColAbundance.Ordinal;
                    int columnsCount = this.observationDataSet.CollObsTable.Columns.Count;
                    foreach (var aRowArray in currentRows)
                    {
                        if (aRowArray != null)
                        {
                            // count starts at 0 and is decremented before use, so the copied rows
                            // get IDs -1, -2, -3 and so on, which mark them as unsaved.
                            count--;
                            CollObsTableRow newObjRow = this.observationDataSet.CollObsTable.NewRow();
                            newObjRow.ItemArray = aRowArray as object[];
                            newObjRow.ValObsID = count;
                            newObjRow.ValEventID = System.Convert.DBNull;
                            // Every column from the Abundance column's ordinal to the last column
                            // is reset to DBNull. Only the columns placed before it carry over, so
                            // this step depends on the table's column order.
                            for (int ndx = valAccNo; ndx < columnsCount; ndx++)
                            {
                                newObjRow[ndx] = System.Convert.DBNull;
                            }
                            this.observationDataSet.CollObsTable.AddRow(newObjRow);
                        }
                    }
                    this.observationDataSet.CollObsTable.EndLoadData();
                }
                base.ShowMessage(PanelMessageType.Warning, Strings.REPEATOK);
                this.grdParent.Focus();
            }
            catch (Exception ex)
            {
                this.ShowMessage(PanelMessageType.Error, Strings.REPEATERROR, ex.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Answers only the key "BlockGetLocation": it returns true when the parent table's mapping
        /// type for the current collection is MappingTypeCollection, and false otherwise. Any other
        /// key, and null, returns null.
        /// </summary>
        public override object RetrieveData(string key)
        {
            if (key == null)
            {
                return null;
            }
            if (key.Equals("BlockGetLocation"))
            {
                int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                DataTable parentTable = Caltevan.Windows.Forms.DataBinding.CurrentDataTable(this.grdParent.DataSource);
                if (this.codeRules.GetMappingType(this.dsCode, parentTable.TableName, collId) ==
                    CodeDataSetRules.MappingTypeCollection)
                {
                    return true;
                }
                return false;
            }
            return null;
        }

        /// <summary>
        /// For the place-name column, the first button of the cell's editor is shown and enabled
        /// only when the map module is active, the collection has a map, and the row's item or
        /// place has coordinates.
        /// </summary>
        private void gvChild_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            // Show map button only where coordinates exist
            if (e.Column.FieldName == this.observationDataSet.CollObsTable.ColPlaceName.ColumnName)
            {
                Caltevan.XtraEditors.RepositoryItemButtonInputEdit edit = e.RepositoryItem as Caltevan.XtraEditors.RepositoryItemButtonInputEdit;
                int rowHandle = e.RowHandle;
                CollObsTableRow rw = this.gvChild.GetDataRow(rowHandle) as CollObsTableRow;
                if (!this.HasMap() || rw == null)
                {
                    edit.Properties.Buttons[0].Enabled = false;
                    edit.Properties.Buttons[0].Visible = false;
                    return;
                }
                // Uses the HasCoords cache. Example: the first row with place 5 and item 7 has
                // coordinates, so (5,7) is cached and the button is enabled. A later row with the
                // same pair gets the button's current Enabled state without a database lookup, and
                // a pair without coordinates clears the cache.
                bool state = this.HasCoords(
                    rw.ValPlaceID, rw.ValItemID, edit.Properties.Buttons[0].Enabled, true);
                edit.Properties.Buttons[0].Enabled = state;
                edit.Properties.Buttons[0].Visible = state;
            }
        }

        /// <summary>
        /// Only the editor's second button (index 1) opens the viewer; other buttons are ignored
        /// here.
        /// </summary>
        void RepositoryItemImageEdit1_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index != 1)
            {
                return;
            }
            int focusRow = this.gvChild.FocusedRowHandle;
            CollObsTableRow rw = this.gvChild.GetDataRow(focusRow) as CollObsTableRow;
            if (rw == null)
            {
                return;
            }
            // When only the thumbnail has been loaded, the full image is read from the database. A
            // row that was Unchanged before is accepted again so the read does not mark it as
            // modified.
            if ((Field.HasValue(rw.ValImageThumb)) && (!Field.HasValue(rw.ValImageFull)))
            {
                bool unchanged = rw.RowState == DataRowState.Unchanged;
                CollObsTableRules.GetImage(DbConfig.DbSettings, rw);
                if (unchanged)
                    rw.AcceptChanges();    // Accept changes due to blob not read correct
            }
            try
            {
                if (Convert.IsDBNull(rw.ValImageFull))
                {
                    return;
                }
                if (this.imageViewForm == null || this.imageViewForm.IsDisposed)
                {
                    this.imageViewForm = new ImageViewForm();
                }

                // The viewer opens as a modal dialog, so BringToFront and the editor focus run
                // only after the dialog has closed.
                this.imageViewForm.Image = ImageHandler.ByteArrayToImage((byte[])rw.ValImageFull);
                if (this.imageViewForm.WindowState == FormWindowState.Minimized)
                {
                    this.imageViewForm.WindowState = FormWindowState.Normal;
                }

                this.imageViewForm.ShowDialog(this);
                this.imageViewForm.BringToFront();
                this.imageViewForm.Editor().Focus();
            }
            catch (Exception ex)
            {
                this.ShowMessage(PanelMessageType.Error, Strings.IMAGEERROR, ex.ToString());
            }
        }

        /// <summary>
        /// Stores the image picked in the cell as a full byte array plus a thumbnail. Tag value 1
        /// guards against re-entry, because setting EditValue at the end raises this event again;
        /// the guard is lifted afterwards.
        /// </summary>
        void RepositoryItemImageEdit1_ImageChanged(object sender, EventArgs e)
        {
            base.ShowMessage();    // Clear error msgs
            DevExpress.XtraEditors.ImageEdit edit = sender as DevExpress.XtraEditors.ImageEdit;
            if (edit == null)
            {
                return;
            }
            if (edit.Tag != null)
            {
                if (edit.Tag.Equals(1))
                {
                    return;
                }
            }
            int focusRow = this.gvChild.FocusedRowHandle;
            CollObsTableRow rw = this.gvChild.GetDataRow(focusRow) as CollObsTableRow;
            if (rw == null)
            {
                return;
            }
            edit.Tag = 1;
            if (edit.Image != null)
            {
                try
                {
                    bool bRotate = false;
                    float MAX_SIZE = 3;
                    // fSize is the image area in millions of pixels. Example: 4000x3000 gives 12,
                    // which is above MAX_SIZE (3), so a resized copy is stored; 1600x1200 gives
                    // 1.92, so the image is stored as picked.
                    float fSize = ((float)edit.Image.Width * (float)edit.Image.Height) / 1000000;
                    string sImageType = ImageHandler.GetImageType(edit.Image.RawFormat);
                    if (fSize > MAX_SIZE)
                    {
                        using (Image newImage = ImageHandler.ResizeImage(edit.Image, MAX_SIZE, sImageType))
                        {
                            // ExifRotate reports whether the image was turned, which leads to the
                            // IMAGEROTATED warning below.
                            bRotate = ImageHandler.ExifRotate(newImage);
                            rw.ValImageFull = ImageHandler.ImageToByteArray(newImage, sImageType);
                            using (Image thumb = ImageHandler.CreateThumbnail(newImage))
                            {
                                rw.ValImageThumb = ImageHandler.ImageToByteArray(thumb, StringResources.GetString(116680679));
                            }
                        }
                    }
                    else
                    {
                        // The editor's own image is used here and is not disposed.
                        Image newImage = edit.Image;
                        bRotate = ImageHandler.ExifRotate(newImage);
                        rw.ValImageFull = ImageHandler.ImageToByteArray(newImage, sImageType);
                        using (Image thumb = ImageHandler.CreateThumbnail(newImage))
                        {
                            rw.ValImageThumb = ImageHandler.ImageToByteArray(thumb, StringResources.GetString(116680679));
                        }
                    }
                    if (bRotate)
                        base.ShowMessage(PanelMessageType.Warning, Strings.IMAGEROTATED);
                }
                catch (Exception ex)
                {
                    Caltevan.Common.Logger.LogError(ex);
                    this.ShowMessage(PanelMessageType.Error, Strings.IMAGEERROR, ex.ToString());
                    // After a failed conversion both image columns are cleared, so no half-written
                    // image stays on the row.
                    rw.ValImageFull = System.Convert.DBNull;
                    rw.ValImageThumb = System.Convert.DBNull;
                }
            }
            else
            {
                rw.ValImageFull = System.Convert.DBNull;
                rw.ValImageThumb = System.Convert.DBNull;
            }
            // The cell shows the thumbnail bytes rather than the full image.
            edit.EditValue = rw.ValImageThumb;
            edit.Tag = string.Empty;
        }

        /// <summary>
        /// Adds a copy of a grid row under a new negative ID. The copy keeps the entry kind, the
        /// name, and the item, object, taxon and place IDs and names; all other columns keep their
        /// new-row defaults. Exceptions are only logged.
        /// </summary>
        protected void CopyRow(DevExpress.XtraGrid.Views.Grid.GridView view, int sourceRow)
        {
            try
            {
                // find lowest number
                int valObs = 0;
                // The lowest ID is taken over the view's rows; valObs starts at 0, so the result
                // is never positive. Example: IDs 12, 15 and -1 give -1, so the copy gets -2;
                // all-positive IDs give -1.
                for (int nRow = 0; nRow < view.RowCount; nRow++)
                {
                    CollObsTableRow row = view.GetDataRow(nRow) as CollObsTableRow;
                    if ((row != null)
                        && (row.RowState != DataRowState.Deleted)
                        && (row.RowState != DataRowState.Detached))
                    {
                        if (Convert.ToInt32(row.ValObsID) < valObs)
                        {
                            valObs = Convert.ToInt32(row.ValObsID);
                        }
                    }
                }
                valObs--;    // Set ID to negative
                int sourceRowHandle = view.GetDataSourceRowIndex(sourceRow);
                CollObsTableRow sourceObjRow = view.GetDataRow(sourceRow) as CollObsTableRow;
                CollObsTableRow objRow = this.observationDataSet.CollObsTable.NewRow();
                objRow.ValObsID = valObs;
                objRow.ValEntryKind = sourceObjRow.ValEntryKind;

                objRow.ValObsName = sourceObjRow.ValObsName;
                objRow.ValItemID = sourceObjRow.ValItemID;
                objRow.ValObjectID = sourceObjRow.ValObjectID;
                objRow.ValTaxonID = sourceObjRow.ValTaxonID;
                objRow.ValPlaceID = sourceObjRow.ValPlaceID;
                objRow.ValTaxonName = sourceObjRow.ValTaxonName;
                objRow.ValPlaceName = sourceObjRow.ValPlaceName;

                // Add to table
                this.observationDataSet.CollObsTable.AddRow(objRow);
            }
            catch (Exception e)
            {
                Caltevan.Common.Logger.LogError(e);
            }
        }

        /// <summary>
        /// True only when the Map module bit is set in the system modules and the current
        /// collection's row has a map ID.
        /// </summary>
        private bool HasMap()
        {
            if (!(((int)Pellavo.Data.Rules.SysConfig.Value.Modules & (int)Pellavo.Data.Rules.SysMod.Map) == (int)Pellavo.Data.Rules.SysMod.Map))
            {
                return false;
            }
            int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            CollectionTableRow rw = CollectionTableRules.GetCollData(this.dsCode.CollectionTable, collId);
            return ((rw != null) && (Field.HasValue(rw.ValCollMapID)));
        }

        /// <summary>
        /// Tells whether the item, or failing that the place, has both latitude and longitude. If
        /// the pair equals the cached pair, the passed-in state is returned without a lookup. With
        /// reset, the pair is cached when coordinates were found and the cache is cleared
        /// otherwise.
        /// </summary>
        private bool HasCoords(object valPlaceID, object valItemID, bool state, bool reset)
        {
            // Cache lookup to speed up grid
            bool hasValues = false;
            if (valPlaceID.Equals(this.mapPlaceID) && valItemID.Equals(this.mapItemID))
            {
                return state;
            }
            CollItemTableRow it;
            CollItemTable itt = new CollItemTable();
            it = itt.NewRow();
            Caltevan.Data.Rules.DataTableRules.LookupData(DbConfig.DbSettings, itt, valItemID, it);

            hasValues = (Field.HasValue(it.ValCoordLatDD) && Field.HasValue(it.ValCoordLongDD));

            if (!hasValues)
            {
                CollLocationTable ldt = this.dsCode.CollLocationTable;
                CollLocationTableRow locrow = ldt.NewRow();
                Caltevan.Data.Rules.DataTableRules.LookupData(DbConfig.DbSettings, ldt, valPlaceID, locrow);
                hasValues = (Field.HasValue(locrow.ValCoordLatDD) && Field.HasValue(locrow.ValCoordLongDD));
            }
            if (reset)
            {
                mapPlaceID = hasValues ? valPlaceID : null;
                mapItemID = hasValues ? valItemID : null;
            }
            return hasValues;
        }

        private void ShowEventMap()
        {
            // The event map reads stored locations from the database, so it is refused while
            // observation rows have unsaved changes.
            if (DataSetRules.HasChanges(this.observationDataSet.CollObsTable, true))
            {
                base.ShowMessage(PanelMessageType.Warning, Strings.MAPSAVEDATA);
                return;
            }
            base.ShowMessage();
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                CollMapTableRow mapRow = CollMapTableRules.GetCollMapData(this.dsCode, collId);
                if (mapRow == null)
                {
                    return;
                }
                CollEventTableRow eventRow = this.CurrentRow() as CollEventTableRow;
                if (eventRow == null || !Field.HasValue(eventRow.ValEventID))
                {
                    return;
                }
                DataSet locationDataSet = CodeDataSetRules.GetLocationEventEntry(DbConfig.DbSettings, collId, eventRow.ValEventID);
                // A missing data set or an empty first table means the event has no located
                // entries, and a warning is shown instead of the map.
                if (locationDataSet == null || locationDataSet.Tables[0].Rows.Count == 0)
                {
                    base.ShowMessage(PanelMessageType.Warning, Strings.MAPNODATA);
                    return;
                }
                if ((gmapImportForm == null) || (gmapImportForm.IsDisposed))
                {
                    gmapImportForm = new GMapViewForm();
                    this.gmapImportForm.Size = this.Size - new Size(50, 50);
                }
                string collName = UserCredDataSetRules.CollName(StaticDataSet.UserCred);
                // All event locations are set as markers, using the collection's map type, marker
                // types, centre and default zoom. The title is the collection name and the event's
                // full name.
                gmapImportForm.SetMarkers(locationDataSet.Tables[0],
                    collName + " " + Field.ToString(eventRow.ValEventNameFull),
                    Convert.ToInt32(mapRow.ValMapType),
                    new MarkerType[] { (MarkerType)mapRow.ValMarkerTypeLoc, (MarkerType)mapRow.ValMarkerTypeItem },
                    Convert.ToDouble(mapRow.ValCenterLatDD), Convert.ToDouble(mapRow.ValCenterLongDD),
                    Convert.ToInt32(mapRow.ValDefaultZoom));
                // A route is drawn only when the event's ValUseRoute value equals 1.
                gmapImportForm.SetRoute(eventRow.ValUseRoute.Equals(1));
                gmapImportForm.Zoom();
                locationDataSet.Dispose();
                gmapImportForm.ShowAsPopup(this, false);
            }
            catch (Exception ex)
            {
                this.ShowMessage(PanelMessageType.Error, Strings.GETERROR, ex.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void actionShowEventMap_Execute(object sender, EventArgs e)
        {
            ShowEventMap();
            this.grdParent.Focus();
        }

        /// <summary>
        /// The event map action is enabled only for an event that has an ID and at least one child
        /// row.
        /// </summary>
        private void actionShowEventMap_Update(object sender, EventArgs e)
        {
            CollEventTableRow rw = this.CurrentRow() as CollEventTableRow;
            bool state = (rw != null) && Field.HasValue(rw.ValEventID) && (this.gvChild.DataRowCount > 0);
            ((Caltevan.Windows.Forms.Action)sender).Enabled = state;
        }

        private void actionCopyRow_Execute(object sender, EventArgs e)
        {
            CopyRow(this.gvChild, this.gvChild.FocusedRowHandle);
            this.gvChild.Focus();
        }

        private void actionCopyRow_Update(object sender, EventArgs e)
        {
            // Copying needs at least one data row and a focused row handle of 0 or more. A
            // negative handle, such as the new-item row at the top, disables it.
            bool state = (this.gvChild.DataRowCount > 0) && !(this.gvChild.FocusedRowHandle < 0);
            ((Caltevan.Windows.Forms.Action)sender).Enabled = state;
        }

        private void actionGetLocationKeepAllChild_Execute(object sender, EventArgs e)
        {
            PrepareList();
            this.gvChild.Focus();
        }

        private void actionGetLocationKeepAllChild_Update(object sender, EventArgs e)
        {
            // Refreshing locations is enabled whenever the observation table holds any row.
            bool state = (this.observationDataSet.CollObsTable.Count > 0);
            ((Caltevan.Windows.Forms.Action)sender).Enabled = state;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removes the static event subscription made in the constructor, so the disposed
                // form no longer receives mapping changes.
                CodeDataSetRules.TableMappingsChanged -= this.CodeDataSetRules_TableMappingsChanged;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && imageViewForm != null)
            {
                imageViewForm.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. grdChild, grdParent and the seek list share one persistent repository of
        /// cell editors. The three actions in actionList1 drive the copy, refresh and event-map
        /// buttons through their Execute and Update handlers. Both data sets run with
        /// EnforceConstraints off.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollObsForm));
            SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject2 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject3 = new SerializableAppearanceObject();
            this.repositoryItemInputEditReadOnly = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.paretUnitBindingSourceCaptionMultiEditorRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.repositoryItemInputEditNumber = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.kindOfUnitListParMultiEditorRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.repositoryItemInputEdit5 = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.repositoryItemInputEditObsName = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.observationCoverScaleMultiEditorRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.repositoryItemImageComboBoxEventStatus = new Caltevan.XtraEditors.RepositoryItemImageComboBoxEx();
            this.imageCollection16 = new DevExpress.Utils.ImageCollection(this.components);
            this.allDetsIntoGridMultiEditorRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.repositoryItemLookUpEditBioTest = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.bioTestBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemInputEditAbundance = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.repositoryItemTextEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.sexCodeListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.eventListPhenologyMultiEditorRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.repositoryItemLookUpEditDetermination = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.detTaxonListDetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.observationDataSet = new Pellavo.Data.Common.ObservationDataSet();
            this.editorRow6 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.editorRow7 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.repositoryItemMemoExEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.repositoryItemMemoExEdit31 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.repositoryItemButtonInputEdit1 = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
            this.persistentRepository = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.repositoryItemImageEditObs = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.repositoryItemLookUpEditSex = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.repositoryItemButtonInputEditPlaceID = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
            this.repositoryItemPopupContainerEditComment = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.observationSeekDataSet = new Pellavo.Data.Common.ObservationSeekDataSet();
            this.collEventBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.multiEditorRowComments = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.multiEditorRowProperties2 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.multiEditorRow4 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.actionGetLocationAddState = new Caltevan.Windows.Forms.Action(this.components);
            this.collectionParentSeekDataSet = new Pellavo.Data.Common.CollectionSeekDataSet();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.collObsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.multiEditorRowObsName = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.coveragePropertiesMultiEditorRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.toggleButtonMoveFirst = new ToggleButton();
            this.imageCollectionSmallIcons = new DevExpress.Utils.ImageCollection(this.components);
            this.panel1 = new Caltevan.Windows.Forms.Panel();
            this.simpleButtonGetLocationKeepAllChild = new DevExpress.XtraEditors.SimpleButton();
            this.actionList1 = new Caltevan.Windows.Forms.ActionList(this.components);
            this.actionGetLocationKeepAllChild = new Caltevan.Windows.Forms.Action(this.components);
            this.actionCopyRow = new Caltevan.Windows.Forms.Action(this.components);
            this.actionShowEventMap = new Caltevan.Windows.Forms.Action(this.components);
            this.simpleButtonCopyRow = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonShowEventMap = new DevExpress.XtraEditors.SimpleButton();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn30 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn31 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn32 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn33 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.multiEditorRow5 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.multiEditorRowProperties1 = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.lifeStageMultiEditorRow = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.gridColumn34 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdChild)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvChild)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdParent)).BeginInit();
            this.pnlTopRight.SuspendLayout();
            this.listWindow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSeekList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSeekList)).BeginInit();
            this.headerPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editTemp.Properties)).BeginInit();
            this.pnlTopLeft.SuspendLayout();
            this.headerPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemInputEditReadOnly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemInputEditNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemInputEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemInputEditObsName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxEventStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditBioTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bioTestBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemInputEditAbundance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sexCodeListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditDetermination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detTaxonListDetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.observationDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonInputEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEditObs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditSex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonInputEditPlaceID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEditComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.observationSeekDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collEventBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionParentSeekDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collObsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionSmallIcons)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSubHeading
            // 
            resources.ApplyResources(this.lblSubHeading, StringResources.GetString(116685577));
            // 
            // lblHeading
            // 
            resources.ApplyResources(this.lblHeading, StringResources.GetString(116680697));
            // 
            // grdChild
            // 
            this.grdChild.DataSource = this.collObsBindingSource;
            this.grdChild.ExternalRepository = this.persistentRepository;
            resources.ApplyResources(this.grdChild, StringResources.GetString(116680200));
            // 
            // gvChild
            // 
            this.gvChild.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116680217))));
            this.gvChild.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116680240))));
            this.gvChild.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringResources.GetString(116680298))));
            this.gvChild.Appearance.Empty.Options.UseBackColor = true;
            this.gvChild.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116680350))));
            this.gvChild.Appearance.GroupRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116680370))));
            this.gvChild.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringResources.GetString(116680417))));
            this.gvChild.Appearance.GroupRow.Options.UseBackColor = true;
            this.gvChild.AppearancePrint.Row.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116676886))));
            this.gvChild.AppearancePrint.Row.Options.UseBackColor = true;
            this.gvChild.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn13,
            this.gridColumn17,
            this.gridColumn18,
            this.gridColumn19,
            this.gridColumn20,
            this.gridColumn22,
            this.gridColumn23,
            this.gridColumn25,
            this.gridColumn26,
            this.gridColumn27,
            this.gridColumn24,
            this.gridColumn28,
            this.gridColumn21,
            this.gridColumn29,
            this.gridColumn30,
            this.gridColumn31,
            this.gridColumn32});
            this.gvChild.OptionsBehavior.AllowIncrementalSearch = true;
            this.gvChild.OptionsCustomization.AllowFilter = false;
            this.gvChild.OptionsCustomization.AllowGroup = false;
            this.gvChild.OptionsDetail.EnableMasterViewMode = false;
            this.gvChild.OptionsMenu.EnableColumnMenu = false;
            this.gvChild.OptionsMenu.EnableFooterMenu = false;
            this.gvChild.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvChild.OptionsNavigation.AutoFocusNewRow = true;
            this.gvChild.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvChild.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvChild.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gvChild.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.gvChild.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvChild.OptionsView.ShowFooter = true;
            this.gvChild.OptionsView.ShowGroupPanel = false;
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, StringResources.GetString(116686773));
            // 
            // grdParent
            // 
            this.grdParent.Appearance.BandBorder.Options.UseBackColor = true;
            this.grdParent.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116676938))));
            this.grdParent.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116676991))));
            this.grdParent.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringResources.GetString(116677011))));
            this.grdParent.Appearance.Empty.Options.UseBackColor = true;
            this.grdParent.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116677057))));
            this.grdParent.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116677105))));
            this.grdParent.Appearance.FocusedRow.Options.UseBackColor = true;
            this.grdParent.Appearance.FocusedRow.Options.UseForeColor = true;
            this.grdParent.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116676641))));
            this.grdParent.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116676719))));
            this.grdParent.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.grdParent.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.grdParent.Appearance.ReadOnlyRow.ForeColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116676757))));
            this.grdParent.Appearance.ReadOnlyRow.Options.UseForeColor = true;
            this.grdParent.Appearance.RowHeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116676804))));
            this.grdParent.Appearance.RowHeaderPanel.Options.UseBackColor = true;
            this.grdParent.DataSource = this.collEventBindingSource;
            this.grdParent.ExternalRepository = this.persistentRepository;
            this.grdParent.OptionsView.AutoScaleBands = true;
            this.grdParent.OptionsView.FixRowHeaderPanelWidth = true;
            resources.ApplyResources(this.grdParent, StringResources.GetString(116676848));
            this.grdParent.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.editorRow6,
            this.editorRow7,
            this.multiEditorRowObsName,
            this.multiEditorRow4,
            this.multiEditorRow5,
            this.multiEditorRowComments});
            // 
            // lblChildren
            // 
            resources.ApplyResources(this.lblChildren, StringResources.GetString(116677376));
            // 
            // lblParent
            // 
            resources.ApplyResources(this.lblParent, StringResources.GetString(116677394));
            // 
            // listWindow
            // 
            resources.ApplyResources(this.listWindow, StringResources.GetString(116677410));
            this.listWindow.Controls.SetChildIndex(this.gcSeekList, 0);
            // 
            // gcSeekList
            // 
            resources.ApplyResources(this.gcSeekList, StringResources.GetString(116677453));
            this.gcSeekList.DataSource = this.observationSeekDataSet;
            this.gcSeekList.ExternalRepository = this.persistentRepository;
            // 
            // gvSeekList
            // 
            this.gvSeekList.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116677468))));
            this.gvSeekList.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116677488))));
            this.gvSeekList.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringResources.GetString(116677543))));
            this.gvSeekList.Appearance.Empty.Options.UseBackColor = true;
            this.gvSeekList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn15,
            this.gridColumn1,
            this.gridColumn12,
            this.gridColumn34,
            this.gridColumn14,
            this.gridColumn16,
            this.gridColumn33});
            this.gvSeekList.OptionsBehavior.AllowIncrementalSearch = true;
            this.gvSeekList.OptionsBehavior.Editable = false;
            this.gvSeekList.OptionsCustomization.AllowFilter = false;
            this.gvSeekList.OptionsCustomization.AllowGroup = false;
            this.gvSeekList.OptionsMenu.EnableColumnMenu = false;
            this.gvSeekList.OptionsNavigation.AutoFocusNewRow = true;
            this.gvSeekList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvSeekList.OptionsView.ShowFooter = true;
            this.gvSeekList.OptionsView.ShowGroupPanel = false;
            this.gvSeekList.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn11, DevExpress.Data.ColumnSortOrder.Descending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn15, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // headerPanel1
            // 
            this.headerPanel1.Controls.Add(this.simpleButtonCopyRow);
            this.headerPanel1.Controls.Add(this.panel1);
            resources.ApplyResources(this.headerPanel1, StringResources.GetString(116686795));
            this.headerPanel1.Controls.SetChildIndex(this.panel1, 0);
            this.headerPanel1.Controls.SetChildIndex(this.lblChildren, 0);
            this.headerPanel1.Controls.SetChildIndex(this.simpleButtonCopyRow, 0);
            // 
            // headerPanel2
            // 
            this.headerPanel2.Controls.Add(this.simpleButtonShowEventMap);
            this.headerPanel2.Controls.SetChildIndex(this.lblParent, 0);
            this.headerPanel2.Controls.SetChildIndex(this.simpleButtonShowEventMap, 0);
            // 
            // repositoryItemInputEditReadOnly
            // 
            this.repositoryItemInputEditReadOnly.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116677588))));
            this.repositoryItemInputEditReadOnly.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.repositoryItemInputEditReadOnly, StringResources.GetString(116677617));
            this.repositoryItemInputEditReadOnly.Name = StringResources.GetString(116677617);
            this.repositoryItemInputEditReadOnly.ReadOnly = true;
            // 
            // paretUnitBindingSourceCaptionMultiEditorRow
            // 
            resources.ApplyResources(this.paretUnitBindingSourceCaptionMultiEditorRow, StringResources.GetString(116677127));
            this.paretUnitBindingSourceCaptionMultiEditorRow.FieldName = StringResources.GetString(116682652);
            this.paretUnitBindingSourceCaptionMultiEditorRow.RowEdit = this.repositoryItemInputEditNumber;
            // 
            // repositoryItemInputEditNumber
            // 
            resources.ApplyResources(this.repositoryItemInputEditNumber, StringResources.GetString(116677158));
            this.repositoryItemInputEditNumber.InputData = ((Caltevan.XtraEditors.InputData)(10));
            this.repositoryItemInputEditNumber.Name = StringResources.GetString(116677158);
            // 
            // kindOfUnitListParMultiEditorRow
            // 
            resources.ApplyResources(this.kindOfUnitListParMultiEditorRow, StringResources.GetString(116677172));
            this.kindOfUnitListParMultiEditorRow.FieldName = StringResources.GetString(116677204);
            this.kindOfUnitListParMultiEditorRow.RowEdit = this.repositoryItemInputEdit5;
            // 
            // repositoryItemInputEdit5
            // 
            this.repositoryItemInputEdit5.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116677226))));
            this.repositoryItemInputEdit5.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.repositoryItemInputEdit5, StringResources.GetString(116677248));
            this.repositoryItemInputEdit5.InputData = ((Caltevan.XtraEditors.InputData)(1));
            this.repositoryItemInputEdit5.Name = StringResources.GetString(116677248);
            // 
            // repositoryItemInputEditObsName
            // 
            resources.ApplyResources(this.repositoryItemInputEditObsName, StringResources.GetString(116677267));
            this.repositoryItemInputEditObsName.InputData = ((Caltevan.XtraEditors.InputData)(1));
            this.repositoryItemInputEditObsName.Name = StringResources.GetString(116677267);
            // 
            // observationCoverScaleMultiEditorRow
            // 
            resources.ApplyResources(this.observationCoverScaleMultiEditorRow, StringResources.GetString(116677286));
            this.observationCoverScaleMultiEditorRow.FieldName = StringResources.GetString(116677318);
            this.observationCoverScaleMultiEditorRow.RowEdit = this.repositoryItemImageComboBoxEventStatus;
            // 
            // repositoryItemImageComboBoxEventStatus
            // 
            resources.ApplyResources(this.repositoryItemImageComboBoxEventStatus, StringResources.GetString(116677328));
            this.repositoryItemImageComboBoxEventStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116677375)))))});
            this.repositoryItemImageComboBoxEventStatus.ImmediatePopup = true;
            this.repositoryItemImageComboBoxEventStatus.Name = StringResources.GetString(116677328);
            this.repositoryItemImageComboBoxEventStatus.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repositoryItemImageComboBoxEventStatus.SmallImages = this.imageCollection16;
            // 
            // imageCollection16
            // 
            resources.ApplyResources(this.imageCollection16, StringResources.GetString(116677890));
            this.imageCollection16.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringResources.GetString(116677934))));
            // 
            // allDetsIntoGridMultiEditorRow
            // 
            resources.ApplyResources(this.allDetsIntoGridMultiEditorRow, StringResources.GetString(116677966));
            this.allDetsIntoGridMultiEditorRow.FieldName = StringResources.GetString(116677998);
            this.allDetsIntoGridMultiEditorRow.RowEdit = this.repositoryItemLookUpEditBioTest;
            // 
            // repositoryItemLookUpEditBioTest
            // 
            resources.ApplyResources(this.repositoryItemLookUpEditBioTest, StringResources.GetString(116678014));
            this.repositoryItemLookUpEditBioTest.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116678025)))))});
            this.repositoryItemLookUpEditBioTest.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringResources.GetString(116678032)), resources.GetString(StringResources.GetString(116678075)), ((int)(resources.GetObject(StringResources.GetString(116678109)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringResources.GetString(116678119)))), resources.GetString(StringResources.GetString(116677641)), ((bool)(resources.GetObject(StringResources.GetString(116677651)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringResources.GetString(116677685)))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject(StringResources.GetString(116677727))))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringResources.GetString(116677729)), resources.GetString(StringResources.GetString(116677771)), ((int)(resources.GetObject(StringResources.GetString(116677805)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringResources.GetString(116677814)))), resources.GetString(StringResources.GetString(116677851)), ((bool)(resources.GetObject(StringResources.GetString(116677884)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringResources.GetString(116678401)))))});
            this.repositoryItemLookUpEditBioTest.DataSource = this.bioTestBindingSource;
            this.repositoryItemLookUpEditBioTest.DisplayMember = StringResources.GetString(116678442);
            this.repositoryItemLookUpEditBioTest.DropDownRows = 10;
            this.repositoryItemLookUpEditBioTest.Name = StringResources.GetString(116678014);
            this.repositoryItemLookUpEditBioTest.PopupWidth = 300;
            this.repositoryItemLookUpEditBioTest.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repositoryItemLookUpEditBioTest.ValueMember = StringResources.GetString(116677998);
            // 
            // bioTestBindingSource
            // 
            this.bioTestBindingSource.DataMember = StringResources.GetString(116678452);
            this.bioTestBindingSource.DataSource = this.dsCode;
            // 
            // repositoryItemInputEditAbundance
            // 
            resources.ApplyResources(this.repositoryItemInputEditAbundance, StringResources.GetString(116678474));
            this.repositoryItemInputEditAbundance.InputData = ((Caltevan.XtraEditors.InputData)(15));
            this.repositoryItemInputEditAbundance.Name = StringResources.GetString(116678474);
            // 
            // repositoryItemTextEdit5
            // 
            this.repositoryItemTextEdit5.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116678481))));
            this.repositoryItemTextEdit5.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.repositoryItemTextEdit5, StringResources.GetString(116678542));
            this.repositoryItemTextEdit5.Name = StringResources.GetString(116678542);
            this.repositoryItemTextEdit5.ReadOnly = true;
            // 
            // sexCodeListBindingSource
            // 
            this.sexCodeListBindingSource.DataMember = StringResources.GetString(116685610);
            this.sexCodeListBindingSource.DataSource = this.dsCode;
            // 
            // eventListPhenologyMultiEditorRow
            // 
            resources.ApplyResources(this.eventListPhenologyMultiEditorRow, StringResources.GetString(116678552));
            this.eventListPhenologyMultiEditorRow.FieldName = StringResources.GetString(116678584);
            this.eventListPhenologyMultiEditorRow.RowEdit = this.repositoryItemLookUpEditDetermination;
            // 
            // repositoryItemLookUpEditDetermination
            // 
            resources.ApplyResources(this.repositoryItemLookUpEditDetermination, StringResources.GetString(116678600));
            this.repositoryItemLookUpEditDetermination.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116678613)))))});
            this.repositoryItemLookUpEditDetermination.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringResources.GetString(116678654)), resources.GetString(StringResources.GetString(116678147)), ((int)(resources.GetObject(StringResources.GetString(116678183)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringResources.GetString(116678219)))), resources.GetString(StringResources.GetString(116678255)), ((bool)(resources.GetObject(StringResources.GetString(116678259)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringResources.GetString(116678295)))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject(StringResources.GetString(116678331))))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringResources.GetString(116678367)), resources.GetString(StringResources.GetString(116678371)), ((int)(resources.GetObject(StringResources.GetString(116674823)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringResources.GetString(116674858)))), resources.GetString(StringResources.GetString(116674889)), ((bool)(resources.GetObject(StringResources.GetString(116674924)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringResources.GetString(116674931)))))});
            this.repositoryItemLookUpEditDetermination.DataSource = this.detTaxonListDetBindingSource;
            this.repositoryItemLookUpEditDetermination.DisplayMember = StringResources.GetString(116674966);
            this.repositoryItemLookUpEditDetermination.DropDownRows = 18;
            this.repositoryItemLookUpEditDetermination.Name = StringResources.GetString(116678600);
            this.repositoryItemLookUpEditDetermination.PopupWidth = 350;
            this.repositoryItemLookUpEditDetermination.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repositoryItemLookUpEditDetermination.ValueMember = StringResources.GetString(116674983);
            // 
            // detTaxonListDetBindingSource
            // 
            this.detTaxonListDetBindingSource.DataMember = StringResources.GetString(116674996);
            this.detTaxonListDetBindingSource.DataSource = this.dsCode;
            // 
            // observationDataSet
            // 
            this.observationDataSet.DataSetName = StringResources.GetString(116675012);
            this.observationDataSet.EnforceConstraints = false;
            this.observationDataSet.Locale = new System.Globalization.CultureInfo(StringResources.GetString(116682982));
            this.observationDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // editorRow6
            // 
            this.editorRow6.Appearance.Options.UseTextOptions = true;
            this.editorRow6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.editorRow6, StringResources.GetString(116675055));
            this.editorRow6.Properties.Caption = resources.GetString(StringResources.GetString(116675070));
            this.editorRow6.Properties.FieldName = StringResources.GetString(116674586);
            // 
            // editorRow7
            // 
            resources.ApplyResources(this.editorRow7, StringResources.GetString(116674600));
            this.editorRow7.Properties.Caption = resources.GetString(StringResources.GetString(116674616));
            this.editorRow7.Properties.FieldName = StringResources.GetString(116686266);
            // 
            // repositoryItemMemoExEdit1
            // 
            this.repositoryItemMemoExEdit1.AcceptsTab = false;
            resources.ApplyResources(this.repositoryItemMemoExEdit1, StringResources.GetString(116680747));
            this.repositoryItemMemoExEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116680707)))))});
            this.repositoryItemMemoExEdit1.Name = StringResources.GetString(116680747);
            this.repositoryItemMemoExEdit1.PopupFormSize = new System.Drawing.Size(600, 200);
            this.repositoryItemMemoExEdit1.ShowIcon = false;
            // 
            // repositoryItemMemoExEdit31
            // 
            this.repositoryItemMemoExEdit31.AcceptsReturn = false;
            this.repositoryItemMemoExEdit31.AcceptsTab = false;
            resources.ApplyResources(this.repositoryItemMemoExEdit31, StringResources.GetString(116674645));
            this.repositoryItemMemoExEdit31.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116674663)))))});
            this.repositoryItemMemoExEdit31.Name = StringResources.GetString(116674645);
            this.repositoryItemMemoExEdit31.PopupFormSize = new System.Drawing.Size(600, 200);
            this.repositoryItemMemoExEdit31.ShowIcon = false;
            // 
            // repositoryItemButtonInputEdit1
            // 
            resources.ApplyResources(this.repositoryItemButtonInputEdit1, StringResources.GetString(116674697));
            this.repositoryItemButtonInputEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonInputEdit1.Mask.EditMask = resources.GetString(StringResources.GetString(116674713));
            this.repositoryItemButtonInputEdit1.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject(StringResources.GetString(116674751))));
            this.repositoryItemButtonInputEdit1.Name = StringResources.GetString(116674697);
            // 
            // persistentRepository
            // 
            this.persistentRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBoxEventStatus,
            this.repositoryItemInputEditAbundance,
            this.repositoryItemMemoExEdit1,
            this.repositoryItemButtonInputEdit1,
            this.repositoryItemInputEditObsName,
            this.repositoryItemInputEditNumber,
            this.repositoryItemLookUpEditDetermination,
            this.repositoryItemMemoExEdit31,
            this.repositoryItemTextEdit5,
            this.repositoryItemImageEditObs,
            this.repositoryItemInputEditReadOnly,
            this.repositoryItemLookUpEditSex,
            this.repositoryItemButtonInputEditPlaceID,
            this.repositoryItemInputEdit5,
            this.repositoryItemLookUpEditBioTest});
            // 
            // repositoryItemImageEditObs
            // 
            this.repositoryItemImageEditObs.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116674781)))), resources.GetString(StringResources.GetString(116674791)), ((int)(resources.GetObject(StringResources.GetString(116675336)))), ((bool)(resources.GetObject(StringResources.GetString(116675373)))), ((bool)(resources.GetObject(StringResources.GetString(116675382)))), ((bool)(resources.GetObject(StringResources.GetString(116675419)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(StringResources.GetString(116675452)))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString(StringResources.GetString(116675457)), null, null, ((bool)(resources.GetObject(StringResources.GetString(116675498))))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116675535)))), resources.GetString(StringResources.GetString(116675536)), ((int)(resources.GetObject(StringResources.GetString(116675572)))), ((bool)(resources.GetObject(StringResources.GetString(116675096)))), ((bool)(resources.GetObject(StringResources.GetString(116675132)))), ((bool)(resources.GetObject(StringResources.GetString(116675136)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(StringResources.GetString(116675172)))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString(StringResources.GetString(116675208)), null, null, ((bool)(resources.GetObject(StringResources.GetString(116675244)))))});
            this.repositoryItemImageEditObs.Name = StringResources.GetString(116675248);
            resources.ApplyResources(this.repositoryItemImageEditObs, StringResources.GetString(116675248));
            this.repositoryItemImageEditObs.PictureStoreMode = DevExpress.XtraEditors.Controls.PictureStoreMode.ByteArray;
            this.repositoryItemImageEditObs.PopupFormSize = new System.Drawing.Size(300, 300);
            this.repositoryItemImageEditObs.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // repositoryItemLookUpEditSex
            // 
            resources.ApplyResources(this.repositoryItemLookUpEditSex, StringResources.GetString(116675266));
            this.repositoryItemLookUpEditSex.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116675309)))))});
            this.repositoryItemLookUpEditSex.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringResources.GetString(116675316)), resources.GetString(StringResources.GetString(116675871)), ((int)(resources.GetObject(StringResources.GetString(116675873)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringResources.GetString(116675915)))), resources.GetString(StringResources.GetString(116675949)), ((bool)(resources.GetObject(StringResources.GetString(116675959)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringResources.GetString(116675993))))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString(StringResources.GetString(116676003)), resources.GetString(StringResources.GetString(116676037)), ((int)(resources.GetObject(StringResources.GetString(116676079)))), ((DevExpress.Utils.FormatType)(resources.GetObject(StringResources.GetString(116676081)))), resources.GetString(StringResources.GetString(116675610)), ((bool)(resources.GetObject(StringResources.GetString(116675647)))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject(StringResources.GetString(116675648)))))});
            this.repositoryItemLookUpEditSex.DataSource = this.sexCodeListBindingSource;
            this.repositoryItemLookUpEditSex.DisplayMember = StringResources.GetString(116685960);
            this.repositoryItemLookUpEditSex.DropDownRows = 10;
            this.repositoryItemLookUpEditSex.Name = StringResources.GetString(116675266);
            this.repositoryItemLookUpEditSex.PopupWidth = 100;
            this.repositoryItemLookUpEditSex.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repositoryItemLookUpEditSex.ValueMember = StringResources.GetString(116675685);
            // 
            // repositoryItemButtonInputEditPlaceID
            // 
            this.repositoryItemButtonInputEditPlaceID.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116675704))));
            this.repositoryItemButtonInputEditPlaceID.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.repositoryItemButtonInputEditPlaceID, StringResources.GetString(116675728));
            this.repositoryItemButtonInputEditPlaceID.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(StringResources.GetString(116675773)))), resources.GetString(StringResources.GetString(116675782)), ((int)(resources.GetObject(StringResources.GetString(116675818)))), ((bool)(resources.GetObject(StringResources.GetString(116676366)))), ((bool)(resources.GetObject(StringResources.GetString(116676370)))), ((bool)(resources.GetObject(StringResources.GetString(116676406)))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(StringResources.GetString(116676442)))), ((System.Drawing.Image)(ImageResources.bl())), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, resources.GetString(StringResources.GetString(116676478)), null, null, ((bool)(resources.GetObject(StringResources.GetString(116676482)))))});
            this.repositoryItemButtonInputEditPlaceID.Name = StringResources.GetString(116675728);
            this.repositoryItemButtonInputEditPlaceID.ReadOnly = true;
            // 
            // repositoryItemPopupContainerEditComment
            // 
            this.repositoryItemPopupContainerEditComment.Name = StringResources.GetString(116676518);
            // 
            // observationSeekDataSet
            // 
            this.observationSeekDataSet.DataSetName = StringResources.GetString(116676531);
            this.observationSeekDataSet.EnforceConstraints = false;
            this.observationSeekDataSet.Locale = new System.Globalization.CultureInfo(StringResources.GetString(116682982));
            this.observationSeekDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // collEventBindingSource
            // 
            this.collEventBindingSource.DataMember = StringResources.GetString(116676566);
            this.collEventBindingSource.DataSource = this.observationDataSet;
            // 
            // multiEditorRowComments
            // 
            resources.ApplyResources(this.multiEditorRowComments, StringResources.GetString(116676582));
            this.multiEditorRowComments.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRowProperties2,
            this.paretUnitBindingSourceCaptionMultiEditorRow});
            // 
            // multiEditorRowProperties2
            // 
            resources.ApplyResources(this.multiEditorRowProperties2, StringResources.GetString(116676108));
            this.multiEditorRowProperties2.FieldName = StringResources.GetString(116682623);
            // 
            // gridColumn9
            // 
            resources.ApplyResources(this.gridColumn9, StringResources.GetString(116676140));
            this.gridColumn9.FieldName = StringResources.GetString(116674586);
            this.gridColumn9.Name = StringResources.GetString(116676140);
            // 
            // gridColumn10
            // 
            resources.ApplyResources(this.gridColumn10, StringResources.GetString(116686622));
            this.gridColumn10.FieldName = StringResources.GetString(116686266);
            this.gridColumn10.Name = StringResources.GetString(116686622);
            // 
            // gridColumn11
            // 
            resources.ApplyResources(this.gridColumn11, StringResources.GetString(116676158));
            this.gridColumn11.ColumnEdit = this.repositoryItemInputEditAbundance;
            this.gridColumn11.FieldName = StringResources.GetString(116676171);
            this.gridColumn11.Name = StringResources.GetString(116676158);
            // 
            // gridColumn12
            // 
            resources.ApplyResources(this.gridColumn12, StringResources.GetString(116676177));
            this.gridColumn12.ColumnEdit = this.repositoryItemImageComboBoxEventStatus;
            this.gridColumn12.FieldName = StringResources.GetString(116677318);
            this.gridColumn12.Name = StringResources.GetString(116676177);
            // 
            // multiEditorRow4
            // 
            this.multiEditorRow4.Appearance.Options.UseTextOptions = true;
            this.multiEditorRow4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.multiEditorRow4, StringResources.GetString(116676220));
            this.multiEditorRow4.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.observationCoverScaleMultiEditorRow,
            this.allDetsIntoGridMultiEditorRow,
            this.kindOfUnitListParMultiEditorRow});
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gridColumn1, StringResources.GetString(116676234));
            this.gridColumn1.FieldName = StringResources.GetString(116677204);
            this.gridColumn1.Name = StringResources.GetString(116676234);
            // 
            // actionGetLocationAddState
            // 
            this.actionGetLocationAddState.Checked = false;
            this.actionGetLocationAddState.Enabled = true;
            resources.ApplyResources(this.actionGetLocationAddState, StringResources.GetString(116676245));
            this.actionGetLocationAddState.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actionGetLocationAddState.Visible = true;
            // 
            // collectionParentSeekDataSet
            // 
            this.collectionParentSeekDataSet.DataSetName = StringResources.GetString(116676263);
            this.collectionParentSeekDataSet.EnforceConstraints = false;
            this.collectionParentSeekDataSet.Locale = new System.Globalization.CultureInfo(StringResources.GetString(116682982));
            this.collectionParentSeekDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, StringResources.GetString(116676299));
            this.splitter1.Name = StringResources.GetString(116676299);
            this.splitter1.TabStop = false;
            // 
            // collObsBindingSource
            // 
            this.collObsBindingSource.DataMember = StringResources.GetString(116676309);
            this.collObsBindingSource.DataSource = this.observationDataSet;
            // 
            // multiEditorRowObsName
            // 
            resources.ApplyResources(this.multiEditorRowObsName, StringResources.GetString(116676331));
            this.multiEditorRowObsName.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.eventListPhenologyMultiEditorRow,
            this.coveragePropertiesMultiEditorRow});
            // 
            // coveragePropertiesMultiEditorRow
            // 
            resources.ApplyResources(this.coveragePropertiesMultiEditorRow, StringResources.GetString(116676337));
            this.coveragePropertiesMultiEditorRow.FieldName = StringResources.GetString(116676171);
            this.coveragePropertiesMultiEditorRow.RowEdit = this.repositoryItemInputEditAbundance;
            // 
            // gridColumn14
            // 
            resources.ApplyResources(this.gridColumn14, StringResources.GetString(116672785));
            this.gridColumn14.FieldName = StringResources.GetString(116672802);
            this.gridColumn14.Name = StringResources.GetString(116672785);
            // 
            // gridColumn15
            // 
            resources.ApplyResources(this.gridColumn15, StringResources.GetString(116672818));
            this.gridColumn15.ColumnEdit = this.repositoryItemLookUpEditDetermination;
            this.gridColumn15.FieldName = StringResources.GetString(116678584);
            this.gridColumn15.Name = StringResources.GetString(116672818);
            // 
            // gridColumn16
            // 
            resources.ApplyResources(this.gridColumn16, StringResources.GetString(116672863));
            this.gridColumn16.FieldName = StringResources.GetString(116684984);
            this.gridColumn16.Name = StringResources.GetString(116672863);
            // 
            // toggleButtonMoveFirst
            // 
            this.toggleButtonMoveFirst.Down = false;
            this.toggleButtonMoveFirst.ImageIndex = 0;
            this.toggleButtonMoveFirst.ImageList = this.imageCollectionSmallIcons;
            this.toggleButtonMoveFirst.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.toggleButtonMoveFirst, StringResources.GetString(116672873));
            this.toggleButtonMoveFirst.Name = StringResources.GetString(116672873);
            // 
            // imageCollectionSmallIcons
            // 
            resources.ApplyResources(this.imageCollectionSmallIcons, StringResources.GetString(116672894));
            this.imageCollectionSmallIcons.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringResources.GetString(116672911))));
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.panel1.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.panel1.Controls.Add(this.simpleButtonGetLocationKeepAllChild);
            this.panel1.Controls.Add(this.toggleButtonMoveFirst);
            resources.ApplyResources(this.panel1, StringResources.GetString(116672912));
            this.panel1.Name = StringResources.GetString(116672912);
            // 
            // simpleButtonGetLocationKeepAllChild
            // 
            this.actionList1.SetAction(this.simpleButtonGetLocationKeepAllChild, this.actionGetLocationKeepAllChild);
            this.simpleButtonGetLocationKeepAllChild.Image = ((System.Drawing.Image)(ImageResources.bt()));
            this.simpleButtonGetLocationKeepAllChild.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.simpleButtonGetLocationKeepAllChild, StringResources.GetString(116672935));
            this.simpleButtonGetLocationKeepAllChild.Name = StringResources.GetString(116672935);
            // 
            // actionList1
            // 
            this.actionList1.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
            this.actionCopyRow,
            this.actionGetLocationKeepAllChild,
            this.actionShowEventMap});
            this.actionList1.ImageList = null;
            this.actionList1.ShowTextOnToolBar = false;
            this.actionList1.Tag = null;
            // 
            // actionGetLocationKeepAllChild
            // 
            this.actionGetLocationKeepAllChild.Checked = false;
            this.actionGetLocationKeepAllChild.Enabled = true;
            resources.ApplyResources(this.actionGetLocationKeepAllChild, StringResources.GetString(116672950));
            this.actionGetLocationKeepAllChild.Image = ((System.Drawing.Image)(ImageResources.bt()));
            this.actionGetLocationKeepAllChild.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actionGetLocationKeepAllChild.Visible = true;
            this.actionGetLocationKeepAllChild.Execute += new System.EventHandler(this.actionGetLocationKeepAllChild_Execute);
            this.actionGetLocationKeepAllChild.Update += new System.EventHandler(this.actionGetLocationKeepAllChild_Update);
            // 
            // actionCopyRow
            // 
            this.actionCopyRow.Checked = false;
            this.actionCopyRow.Enabled = true;
            resources.ApplyResources(this.actionCopyRow, StringResources.GetString(116672961));
            this.actionCopyRow.Image = ((System.Drawing.Image)(ImageResources.ba()));
            this.actionCopyRow.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actionCopyRow.Visible = true;
            this.actionCopyRow.Execute += new System.EventHandler(this.actionCopyRow_Execute);
            this.actionCopyRow.Update += new System.EventHandler(this.actionCopyRow_Update);
            // 
            // actionShowEventMap
            // 
            this.actionShowEventMap.Checked = false;
            this.actionShowEventMap.Enabled = true;
            resources.ApplyResources(this.actionShowEventMap, StringResources.GetString(116672983));
            this.actionShowEventMap.Image = ((System.Drawing.Image)(ImageResources.bm()));
            this.actionShowEventMap.Shortcut = System.Windows.Forms.Shortcut.None;
            this.actionShowEventMap.Visible = true;
            this.actionShowEventMap.Execute += new System.EventHandler(this.actionShowEventMap_Execute);
            this.actionShowEventMap.Update += new System.EventHandler(this.actionShowEventMap_Update);
            // 
            // simpleButtonCopyRow
            // 
            this.actionList1.SetAction(this.simpleButtonCopyRow, this.actionCopyRow);
            this.simpleButtonCopyRow.Image = ((System.Drawing.Image)(ImageResources.ba()));
            this.simpleButtonCopyRow.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.simpleButtonCopyRow, StringResources.GetString(116672998));
            this.simpleButtonCopyRow.Name = StringResources.GetString(116672998);
            // 
            // simpleButtonShowEventMap
            // 
            this.actionList1.SetAction(this.simpleButtonShowEventMap, this.actionShowEventMap);
            this.simpleButtonShowEventMap.Image = ((System.Drawing.Image)(ImageResources.bm()));
            this.simpleButtonShowEventMap.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.simpleButtonShowEventMap, StringResources.GetString(116673012));
            this.simpleButtonShowEventMap.Name = StringResources.GetString(116673012);
            this.simpleButtonShowEventMap.TabStop = false;
            // 
            // gridColumn2
            // 
            this.gridColumn2.FieldName = StringResources.GetString(116680626);
            this.gridColumn2.Name = StringResources.GetString(116672523);
            // 
            // gridColumn3
            // 
            this.gridColumn3.FieldName = StringResources.GetString(116674586);
            this.gridColumn3.Name = StringResources.GetString(116672536);
            // 
            // gridColumn4
            // 
            this.gridColumn4.FieldName = StringResources.GetString(116672555);
            this.gridColumn4.Name = StringResources.GetString(116672571);
            // 
            // gridColumn5
            // 
            this.gridColumn5.FieldName = StringResources.GetString(116672580);
            this.gridColumn5.Name = StringResources.GetString(116672602);
            // 
            // gridColumn6
            // 
            resources.ApplyResources(this.gridColumn6, StringResources.GetString(116672613));
            this.gridColumn6.ColumnEdit = this.repositoryItemButtonInputEdit1;
            this.gridColumn6.FieldName = StringResources.GetString(116672628);
            this.gridColumn6.Name = StringResources.GetString(116672613);
            // 
            // gridColumn7
            // 
            this.gridColumn7.FieldName = StringResources.GetString(116672650);
            this.gridColumn7.Name = StringResources.GetString(116672667);
            // 
            // gridColumn8
            // 
            this.gridColumn8.FieldName = StringResources.GetString(116672677);
            this.gridColumn8.Name = StringResources.GetString(116672696);
            // 
            // gridColumn13
            // 
            this.gridColumn13.FieldName = StringResources.GetString(116672712);
            this.gridColumn13.Name = StringResources.GetString(116672734);
            // 
            // gridColumn17
            // 
            this.gridColumn17.FieldName = StringResources.GetString(116684612);
            this.gridColumn17.Name = StringResources.GetString(116681751);
            // 
            // gridColumn18
            // 
            resources.ApplyResources(this.gridColumn18, StringResources.GetString(116672745));
            this.gridColumn18.ColumnEdit = this.repositoryItemLookUpEditSex;
            this.gridColumn18.FieldName = StringResources.GetString(116672762);
            this.gridColumn18.Name = StringResources.GetString(116672745);
            // 
            // gridColumn19
            // 
            resources.ApplyResources(this.gridColumn19, StringResources.GetString(116673290));
            this.gridColumn19.ColumnEdit = this.repositoryItemInputEditObsName;
            this.gridColumn19.FieldName = StringResources.GetString(116673303);
            this.gridColumn19.Name = StringResources.GetString(116673290);
            // 
            // gridColumn20
            // 
            this.gridColumn20.FieldName = StringResources.GetString(116673319);
            this.gridColumn20.Name = StringResources.GetString(116673335);
            // 
            // gridColumn21
            // 
            this.gridColumn21.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116673344))));
            this.gridColumn21.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.gridColumn21, StringResources.GetString(116673402));
            this.gridColumn21.ColumnEdit = this.repositoryItemInputEditAbundance;
            this.gridColumn21.FieldName = StringResources.GetString(116673413);
            this.gridColumn21.Name = StringResources.GetString(116673402);
            this.gridColumn21.OptionsColumn.AllowEdit = false;
            this.gridColumn21.OptionsColumn.ReadOnly = true;
            // 
            // gridColumn22
            // 
            this.gridColumn22.FieldName = StringResources.GetString(116673435);
            this.gridColumn22.Name = StringResources.GetString(116673444);
            // 
            // gridColumn23
            // 
            this.gridColumn23.FieldName = StringResources.GetString(116673458);
            this.gridColumn23.Name = StringResources.GetString(116673502);
            // 
            // gridColumn24
            // 
            resources.ApplyResources(this.gridColumn24, StringResources.GetString(116673511));
            this.gridColumn24.ColumnEdit = this.repositoryItemImageEditObs;
            this.gridColumn24.FieldName = StringResources.GetString(116673520);
            this.gridColumn24.Name = StringResources.GetString(116673511);
            // 
            // gridColumn25
            // 
            this.gridColumn25.FieldName = StringResources.GetString(116673024);
            this.gridColumn25.Name = StringResources.GetString(116673043);
            // 
            // gridColumn26
            // 
            this.gridColumn26.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116673087))));
            this.gridColumn26.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.gridColumn26, StringResources.GetString(116673107));
            this.gridColumn26.ColumnEdit = this.repositoryItemInputEditReadOnly;
            this.gridColumn26.FieldName = StringResources.GetString(116673148);
            this.gridColumn26.Name = StringResources.GetString(116673107);
            // 
            // gridColumn27
            // 
            this.gridColumn27.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116673164))));
            this.gridColumn27.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.gridColumn27, StringResources.GetString(116681816));
            this.gridColumn27.ColumnEdit = this.repositoryItemButtonInputEditPlaceID;
            this.gridColumn27.FieldName = StringResources.GetString(116683803);
            this.gridColumn27.Name = StringResources.GetString(116681816);
            // 
            // gridColumn28
            // 
            resources.ApplyResources(this.gridColumn28, StringResources.GetString(116684969));
            this.gridColumn28.ColumnEdit = this.repositoryItemMemoExEdit31;
            this.gridColumn28.FieldName = StringResources.GetString(116673184);
            this.gridColumn28.Name = StringResources.GetString(116684969);
            // 
            // gridColumn29
            // 
            this.gridColumn29.FieldName = StringResources.GetString(116682623);
            this.gridColumn29.Name = StringResources.GetString(116682604);
            // 
            // gridColumn30
            // 
            this.gridColumn30.FieldName = StringResources.GetString(116682652);
            this.gridColumn30.Name = StringResources.GetString(116682637);
            // 
            // gridColumn31
            // 
            this.gridColumn31.FieldName = StringResources.GetString(116682677);
            this.gridColumn31.Name = StringResources.GetString(116682666);
            // 
            // gridColumn32
            // 
            this.gridColumn32.FieldName = StringResources.GetString(116682714);
            this.gridColumn32.Name = StringResources.GetString(116682699);
            // 
            // gridColumn33
            // 
            this.gridColumn33.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject(StringResources.GetString(116673205))));
            this.gridColumn33.AppearanceCell.Options.UseBackColor = true;
            this.gridColumn33.Name = StringResources.GetString(116673260);
            this.gridColumn33.OptionsColumn.AllowEdit = false;
            this.gridColumn33.OptionsColumn.AllowFocus = false;
            this.gridColumn33.OptionsColumn.AllowMove = false;
            this.gridColumn33.OptionsColumn.FixedWidth = true;
            this.gridColumn33.OptionsColumn.ReadOnly = true;
            resources.ApplyResources(this.gridColumn33, StringResources.GetString(116673260));
            // 
            // multiEditorRow5
            // 
            resources.ApplyResources(this.multiEditorRow5, StringResources.GetString(116673276));
            this.multiEditorRow5.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.multiEditorRowProperties1,
            this.lifeStageMultiEditorRow});
            // 
            // multiEditorRowProperties1
            // 
            resources.ApplyResources(this.multiEditorRowProperties1, StringResources.GetString(116673266));
            this.multiEditorRowProperties1.FieldName = StringResources.GetString(116672802);
            // 
            // lifeStageMultiEditorRow
            // 
            resources.ApplyResources(this.lifeStageMultiEditorRow, StringResources.GetString(116673810));
            this.lifeStageMultiEditorRow.FieldName = StringResources.GetString(116684984);
            this.lifeStageMultiEditorRow.RowEdit = this.repositoryItemMemoExEdit31;
            // 
            // gridColumn34
            // 
            resources.ApplyResources(this.gridColumn34, StringResources.GetString(116673842));
            this.gridColumn34.ColumnEdit = this.repositoryItemLookUpEditBioTest;
            this.gridColumn34.FieldName = StringResources.GetString(116677998);
            this.gridColumn34.Name = StringResources.GetString(116673842);
            // 
            // CollObsForm
            // 
            resources.ApplyResources(this, StringResources.GetString(116685006));
            this.Controls.Add(this.splitter1);
            this.Name = StringResources.GetString(116673885);
            this.Controls.SetChildIndex(this.splitter1, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdChild)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvChild)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdParent)).EndInit();
            this.pnlTopRight.ResumeLayout(false);
            this.listWindow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcSeekList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSeekList)).EndInit();
            this.headerPanel1.ResumeLayout(false);
            this.headerPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editTemp.Properties)).EndInit();
            this.pnlTopLeft.ResumeLayout(false);
            this.headerPanel2.ResumeLayout(false);
            this.headerPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemInputEditReadOnly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemInputEditNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemInputEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemInputEditObsName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxEventStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditBioTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bioTestBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemInputEditAbundance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sexCodeListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditDetermination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detTaxonListDetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.observationDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonInputEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEditObs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditSex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonInputEditPlaceID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEditComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.observationSeekDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collEventBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collectionParentSeekDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collObsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionSmallIcons)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

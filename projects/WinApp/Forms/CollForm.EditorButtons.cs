/*
 * Handles the collection form's editor buttons and field-change events, and repeats the current
 * record. RepeatCollectionRecord copies the current object, its main items and its attributes,
 * clears the dataset except three lookup tables, and reloads it through
 * collectionRules.PrepareData. It then writes the copies back as new rows, with identifiers and
 * registration fields emptied and negative temporary keys. The button handlers branch on
 * e.Button.Index to open popup forms or GMapViewForm map popups, and write the chosen IDs or
 * coordinates back into the focused grid row; each popup form is kept in a field and reused. The
 * coordinate handlers read the collection's map settings through CollMapTableRules and convert
 * latitude/longitude with GeoCoord.Convert2Coord, while the change handlers copy looked-up plot or
 * team data into the focused object row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Pellavo.Data;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraVerticalGrid;

namespace WinApp.Forms
{
    public partial class CollForm : ChildForm, ICollFormPopup
    {
        /// <summary>
        /// Turns the form's current record into a new, unsaved record with the same content. The
        /// order matters: take snapshots, clear the tables, reload through PrepareData, then write
        /// the snapshots back. Without the snapshots, clearing the tables would lose the data being
        /// repeated.
        /// </summary>
        private void RepeatCollectionRecord()
        {
            // An exception at any step shows REPEATERROR with the exception text, instead of the
            // REPEATOK message that ends the normal path.
            try
            {
                // save all data
                object[] collData = collectionData.CollObjectTable[0].ItemArray;
                // Holds one ItemArray per kept item row. The array is sized to the full row count
                // but filled only from the front, so unused trailing slots stay null; the restore
                // loop further down skips those nulls.
                object[] itemData = null;
                {
                    // With no item rows at all, itemData stays null and no items are recreated
                    // after the reload.
                    if (collectionData.CollItemTable.Count > 0)
                    {
                        itemData = new object[collectionData.CollItemTable.Count];
                        int itemCount = 0;
                        foreach (CollItemTableRow row in collectionData.CollItemTable)
                        {
                            // Keeps only saved main items: the ID must be present and positive,
                            // and equal to its own main-item ID. For example, a row with ValItemID
                            // 12 and ValItemIDMain 12 is copied. A row with ID 13 and main ID 12
                            // is skipped, and so is a row with a negative temporary ID.
                            if (Field.HasValue(row.ValItemID) &&
                                  Convert.ToInt32(row.ValItemID) > 0 && row.ValItemID.Equals(row.ValItemIDMain))
                            {
                                itemData[itemCount] = row.ItemArray;
                                itemCount++;
                            }
                        }
                        // If no row passed the filter, itemData becomes null, so the restore block
                        // does not clear or refill CollItemTable.
                        if (itemCount == 0)
                            itemData = null;
                    }

                    // Same snapshot pattern for object attributes: only rows whose ValObjectID is
                    // present and positive are kept, and unused slots stay null.
                    object[] attrData = null;
                    {
                        if (collectionData.CollObjectAttrTable.Count > 0)
                        {
                            attrData = new object[collectionData.CollObjectAttrTable.Count];
                            int attrCount = 0;
                            foreach (CollObjectAttrTableRow row in collectionData.CollObjectAttrTable)
                            {
                                if (Field.HasValue(row.ValObjectID) && Convert.ToInt32(row.ValObjectID) > 0)
                                {
                                    attrData[attrCount] = row.ItemArray;
                                    attrCount++;
                                }
                            }
                            if (attrCount == 0)
                                attrData = null;
                        }

                        // Every table is emptied except TaxonName01View, LocalityTable and
                        // PlotTable. Rows already loaded into those three survive the repeat. This
                        // clearing must come before PrepareData, which fills the dataset again.
                        foreach (DataTable table in collectionData.Tables)
                        {
                            if (!table.TableName.Equals(collectionData.TaxonName01View.TableName) &&
                                 !table.TableName.Equals(collectionData.LocalityTable.TableName) &&
                                 !table.TableName.Equals(collectionData.PlotTable.TableName))
                            {
                                table.Clear();
                            }
                        }

                        // hämta alla collecting_event-data till formet
                        collectionRules.PrepareData(collectionData, false);
                        ShowImageAtRow(-1);
                        tabControl.SelectedTabPage = objectTab;
                        // After PrepareData, row 0 of CollObjectTable is expected to exist. The
                        // saved values are written into it, then the object ID, accession numbers
                        // and UUID, registration and modification initials and dates, collection
                        // number and Ipen number are emptied. The copy therefore keeps no identity
                        // or numbering of the source record.
                        CollObjectTableRow objectRow = collectionData.CollObjectTable[0];
                        // The whole ItemArray is assigned before the DBNull assignments. Reversing
                        // the order would overwrite the emptied fields with the source record's
                        // values.
                        objectRow.ItemArray = collData;
                        objectRow.ValObjectID = DBNull.Value;
                        objectRow.ValAccNo = DBNull.Value;
                        objectRow.ValAccNoFull = DBNull.Value;
                        objectRow.ValAccNoCons = DBNull.Value;
                        objectRow.ValAccUuid = DBNull.Value;
                        objectRow.ValRegInit = DBNull.Value;
                        objectRow.ValRegDate = DBNull.Value;
                        objectRow.ValModInit = DBNull.Value;
                        objectRow.ValModDate = DBNull.Value;
                        objectRow.ValCollNo = DBNull.Value;
                        objectRow.ValIpenNumber = DBNull.Value;
                        objectTab.ImageIndex = 1;

                        {
                            if (itemData != null)
                            {
                                // CollItemTable is cleared again here because PrepareData may have
                                // filled it, and only the snapshots should appear.
                                collectionData.CollItemTable.Clear();
                                int itemCount = 0;
                                foreach (object[] arr in itemData)
                                {
                                    if (arr != null)
                                    {
                                        // The counter is decremented before use, so the restored
                                        // items get IDs -1, -2, -3 and so on. ValItemIDMain gets
                                        // the same number, which makes each restored item its own
                                        // main item. The filter near the top then skips these rows
                                        // if the record is repeated again before they get positive
                                        // IDs.
                                        itemCount--;
                                        CollItemTableRow row = collectionData.CollItemTable.NewRow();
                                        row.ItemArray = arr;
                                        row.ValItemID = itemCount;
                                        row.ValItemIDMain = itemCount;
                                        // Removes the link to the source object and empties item
                                        // numbering, UUID, external reference, status, count,
                                        // matrilines, type references and
                                        // registration/modification data. The remaining columns
                                        // keep the copied values.
                                        row.ValObjectID = DBNull.Value;
                                        row.ValItemNo = DBNull.Value;
                                        row.ValItemAccNoFull = DBNull.Value;
                                        row.ValItemUuid = DBNull.Value;
                                        row.ValExternalRef = DBNull.Value;
                                        row.ValStatusDate = DBNull.Value;
                                        row.ValStatusPerson = DBNull.Value;
                                        row.ValSpecimenCount = DBNull.Value;
                                        row.ValMatrilines = DBNull.Value;
                                        row.ValTypeNameID = DBNull.Value;
                                        row.ValTypeSpecID = DBNull.Value;
                                        row.ValRegInit = DBNull.Value;
                                        row.ValRegDate = DBNull.Value;
                                        row.ValModInit = DBNull.Value;
                                        row.ValModDate = DBNull.Value;
                                        collectionData.CollItemTable.AddRow(row);
                                    }
                                }
                                docsPage.ImageIndex = 1;
                            }
                            {
                                if (attrData != null)
                                {
                                    // Attribute rows follow the same scheme: the table is cleared,
                                    // and each restored row gets a negative ValAttrID (-1, -2,
                                    // ...) and an empty object link.
                                    collectionData.CollObjectAttrTable.Clear();
                                    int attrCount = 0;
                                    foreach (object[] arr in attrData)
                                    {
                                        if (arr != null)
                                        {
                                            attrCount--;
                                            CollObjectAttrTableRow row = this.collectionData.CollObjectAttrTable.NewRow();
                                            row.ItemArray = arr;
                                            row.ValAttrID = attrCount;
                                            row.ValObjectID = DBNull.Value;
                                            row.ValModInit = DBNull.Value;
                                            row.ValModDate = DBNull.Value;
                                            collectionData.CollObjectAttrTable.AddRow(row);
                                        }
                                    }
                                }

                                // Item attributes are not part of the snapshot, so the repeated
                                // record starts without any.
                                collectionData.CollItemAttrTable.Clear();
                                ShowMessage(PanelMessageType.Info, Strings.REPEATOK);
                                collObjectGrid.Focus();
                                
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage(PanelMessageType.Error, Strings.REPEATERROR, ex.ToString());
            }
        }

        /// <summary>
        /// Any change to a column of the data table this handler is attached to sets hasResults
        /// back to false.
        /// </summary>
        private void OnDataColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            hasResults = false;
        }
        /// <summary>
        /// Button 1 opens the locality popup with the editor's current value. Button 2 shows the
        /// focused object's locality as a single marker on a map. Other buttons only toggle the
        /// wait cursor.
        /// </summary>
        private void OnLocalityButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (e.Button.Index == 1) // Ny
                {
                    BaseEdit baseEditor = sender as BaseEdit;
                    // The locality form is created on first use, 50 pixels smaller than this form
                    // in each dimension, and reused afterwards.
                    if (_localityForm == null)
                    {
                        _localityForm = new LocalityForm();
                        _localityForm.Size = Size - new Size(50, 50);
                    }
                    // A LocalityTableRow result means a locality was returned. Its ID is re-read
                    // into LocalityTable before it is put into the editor. PostEditor then pushes
                    // the value into the grid row, and the origin text is rebuilt.
                    LocalityTableRow row = _localityForm.ShowAsPopup(this, baseEditor.EditValue) as LocalityTableRow;
                    if (row != null)
                    {
                        // update localitytable
                        DataTableRules.RefreshData(DbConfig.DbSettings, collectionData.LocalityTable, row.ValLocID);
                        baseEditor.EditValue = row.ValLocID;
                        collObjectGrid.PostEditor();
                        UpdateOriginText(_repositoryLocality, null);
                    }
                    else if (Field.HasValue(baseEditor.EditValue))
                    {
                        // If no row came back but the editor holds a value, that locality is still
                        // re-read from the database and the origin text rebuilt.
                        DataTableRules.RefreshData(DbConfig.DbSettings, collectionData.LocalityTable, baseEditor.EditValue);
                        UpdateOriginText(_repositoryLocality, null);
                    }
                }
                else if (e.Button.Index == 2) // Karta
                {
                    // Posting first makes a locality just chosen in the editor part of the row
                    // before CurrentRow reads ValLocID.
                    collObjectGrid.PostEditor();
                    CollObjectTableRow collObjectTableRow =
                      CurrentRow() as CollObjectTableRow;
                    if (collObjectTableRow == null || !Field.HasValue(collObjectTableRow.ValLocID))
                        return;
                    // A new row from LocalityTable serves as the target that LookupData fills for
                    // the object's locality ID.
                    LocalityTableRow localityRow =
                        collectionData.LocalityTable.NewRow();

                    DataTableRules.LookupData(DbConfig.DbSettings,
                        collectionData.LocalityTable,
                        collObjectTableRow.ValLocID,
                        localityRow);

                    // Both decimal-degree values are needed for a marker. If either is missing,
                    // the handler returns without a message, and finally still restores the
                    // cursor.
                    if (!Field.HasValue(localityRow.ValCoordLatDD) ||
                        !Field.HasValue(localityRow.ValCoordLongDD))
                        return;
                    string collName = UserCredDataSetRules.CollName(StaticDataSet.UserCred);
                    // The map form is created again when the field is null or the previous form
                    // has been disposed.
                    if (_localityMapForm == null || _localityMapForm.IsDisposed)
                    {
                        _localityMapForm = new GMapViewForm();
                        _localityMapForm.Size = Size - new Size(50, 50);
                    }
                    // The marker gets the full locality text, and again the same text with the
                    // collection name and a CR/LF line break in front.
                    _localityMapForm.SetSingleMarker(
                        Convert.ToDouble(localityRow.ValCoordLatDD),
                        Convert.ToDouble(localityRow.ValCoordLongDD),
                        Field.ToString(localityRow.ValLocalityFull),
                        collName + "\r\n" + Field.ToString(localityRow.ValLocalityFull), false);
                    _localityMapForm.ShowAsPopup(this, false);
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
        /// <summary>
        /// Button 1 shows the storage place of the focused item on the map. It uses the place's
        /// coordinates and the collection's map type, location marker type and default zoom.
        /// </summary>
        private void OnPlaceMapButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {

                if (e.Button.Index == 1) // Karta
                {
                    // The item grid's editor is posted so a place just picked is in the row before
                    // GetGridFocusedRow reads ValPlaceID.
                    itemGrid2.PostEditor();
                    CollItemTableRow collItemTableRow =
                        GetGridFocusedRow() as CollItemTableRow; ;
                    if (collItemTableRow == null || !Field.HasValue(collItemTableRow.ValPlaceID))
                        return;
                    // The place is looked up in codeData.CollLocationTable, not in the collection
                    // dataset, using a new row of that table as the target.
                    CollLocationTable colLocationTable = codeData.CollLocationTable;
                    CollLocationTableRow locationRow =
                        colLocationTable.NewRow();

                    DataTableRules.LookupData(DbConfig.DbSettings,
                        colLocationTable,
                        collItemTableRow.ValPlaceID,
                        locationRow);

                    if (!Field.HasValue(locationRow.ValCoordLatDD) ||
                        !Field.HasValue(locationRow.ValCoordLongDD))
                        return;
                    // Without a map-settings row for the user's collection, the handler returns
                    // without a message.
                    int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                    CollMapTableRow collMapTableRow = 
                          CollMapTableRules.GetCollMapData(codeData, collID);
                    if (collMapTableRow == null)
                        return;
                    if (_gmapViewForm == null || _gmapViewForm.IsDisposed)
                    {
                        _gmapViewForm = new GMapViewForm();
                        _gmapViewForm.Size = Size - new Size(50, 50);
                    }
                    // Combines the place code and the default-language place name. For example,
                    // code "A12" and name "Hall" give "A12, Hall". The same text, after the
                    // collection name and a line break, forms the second text argument.
                    string markerText = Field.ToString(locationRow.ValPlaceCode) + ", " +
                                   Field.ToString(LangHandler.GetDefaultText(locationRow.ValPlaceName));
                    // The place coordinates are passed twice, first with the texts and again after
                    // the map type and marker type, before the default zoom and the final false.
                    _gmapViewForm.SetSingleMarker(
                          Convert.ToDouble(locationRow.ValCoordLatDD),
                          Convert.ToDouble(locationRow.ValCoordLongDD),
                          markerText,
                          UserCredDataSetRules.CollName(StaticDataSet.UserCred) + "\r\n" + markerText,
                          Convert.ToInt32(collMapTableRow.ValMapType),
                          (MarkerType)collMapTableRow.ValMarkerTypeLoc,
                          Convert.ToDouble(locationRow.ValCoordLatDD),
                          Convert.ToDouble(locationRow.ValCoordLongDD),
                          Convert.ToInt32(collMapTableRow.ValDefaultZoom), false);

                   _gmapViewForm.ShowAsPopup(this, false);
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

        /// <summary>
        /// Button 0 turns coordinate text typed in a dialog into stored coordinates. Button 1 opens
        /// a map with a draggable marker and stores the point returned from it. Both branches need
        /// a focused item row and the collection's map settings; otherwise they return without a
        /// message.
        /// </summary>
        private void OnCoordButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                // Posting makes pending edits in the item grid part of the row before it is read.
                itemGrid2.PostEditor();
                CollItemTableRow collItemTableRow =
                    GetGridFocusedRow() as CollItemTableRow;
                if (collItemTableRow == null)
                    return;

                int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                CollMapTableRow collMapTableRow = CollMapTableRules.GetCollMapData(codeData, collID);
                if (collMapTableRow == null)
                    return;

                if (e.Button.Index == 0) // Omräkning från inmatad till visad
                {
                    double[] LatLon = null;

                    // The dialog starts with the item's stored ValCoordCalc text and is disposed
                    // in finally, whether or not it was confirmed.
                    CalcCoordForm form = new CalcCoordForm();
                    try
                    {
                        form.CoordText = Field.ToString(collItemTableRow.ValCoordCalc);

                        // Only DialogResult.Yes leads to a change; any other result leaves the row
                        // untouched.
                        if (form.ShowDialog(this) == DialogResult.Yes)
                        {
                            LatLon = form.LatLon;
                            if (LatLon != null)
                            {
                                // When the collection has no datum or format set, WGS84 and
                                // decimal degrees are used.
                                GeoDatumType inDatum = 
                                    (GeoDatumType) (Field.HasValue(collMapTableRow.ValGeoDatum) ? Convert.ToInt32(collMapTableRow.ValGeoDatum) : (int) GeoDatumType.WGS84);
                                CoordFormatType coordType = 
                                     (CoordFormatType)(Field.HasValue(collMapTableRow.ValCoordFormat) ? 
                                             Convert.ToInt32(collMapTableRow.ValCoordFormat) : (int)CoordFormatType.DD);
                                // An empty first element from Convert2Coord counts as a failed
                                // conversion, and the row stays unchanged.
                                string[] coordArr =
                                        GeoCoord.Convert2Coord(LatLon, inDatum, coordType);
                                if (coordArr[0].Length > 0)
                                {
                                    itemGrid2.CloseEditor();

                                    // LatLon[0] is stored as latitude and LatLon[1] as longitude.
                                    // The accepted text is saved to ValCoordCalc, so the next time
                                    // the dialog opens it shows the same input.
                                    collItemTableRow.ValCoordLatDD = LatLon[0];
                                    collItemTableRow.ValCoordLongDD = LatLon[1];
                                    // Every coordinate format gives the X/Y pair in elements 0
                                    // and 1 of the conversion result.
                                    collItemTableRow.ValMapCoordX = coordArr[0];
                                    collItemTableRow.ValMapCoordY = coordArr[1];
                                    collItemTableRow.ValCoordCalc = form.CoordText;

                                    // Putting current editor's data to grid
                                    itemGrid2.Refresh();
                                }
                            }
                        }
                    }
                    finally
                    {
                        ((IDisposable)form).Dispose();
                    }
                }
                else if (e.Button.Index == 1) // Karta
                {
                    // Only the map branch sets the wait cursor; finally resets it to the default
                    // for both branches.
                    Cursor.Current = Cursors.WaitCursor;
                    // try to get coord for place
                    CollItemTableRules.SetCoord(collItemTableRow,
                           codeData, collID);
                    
                    // The map form is created again when the field is null or the previous form
                    // has been disposed, after SetCoord has run on the item row.
                    if (_gmapViewForm == null || _gmapViewForm.IsDisposed)
                    {
                        {
                            _gmapViewForm = new GMapViewForm();
                            _gmapViewForm.Size = Size - new Size(50, 50);
                        }

                    }
                    // The marker position is chosen in this order: the item's own coordinates,
                    // then its place's coordinates, then the collection's map centre. The first
                    // two cases add 2 to the default zoom. With a default zoom of 10, a known
                    // position opens at 12 and the centre fallback at 10.
                    double[] markerCoord = new double[2];
                    int eventZoom = 0;
                    // hasCoord covers only the item's own coordinates. It also chooses between
                    // MARKERDRAG and MARKERDRAGEMPTY, so a marker placed from the place
                    // coordinates still gets the MARKERDRAGEMPTY text.
                    bool hasCoord = Field.HasValue(collItemTableRow.ValCoordLatDD) &&
                          Field.HasValue(collItemTableRow.ValCoordLongDD);

                    if (hasCoord)
                    {
                        markerCoord[0] = Convert.ToDouble(collItemTableRow.ValCoordLatDD);
                        markerCoord[1] = Convert.ToDouble(collItemTableRow.ValCoordLongDD);
                        // increment zoom when object has coord
                        eventZoom = 2;
                    }
                    else
                    {
                        // The place is looked up by the item's ValPlaceID in
                        // codeData.CollLocationTable, using a new row as the target.
                        CollLocationTable locationTable = codeData.CollLocationTable;
                        CollLocationTableRow locationRow =
                            locationTable.NewRow();
                        DataTableRules.LookupData(DbConfig.DbSettings,
                         locationTable,
                         collItemTableRow.ValPlaceID,
                         locationRow);
                        // Har lokalen koordinater?
                        if (Field.HasValue(locationRow.ValCoordLatDD) &&
                          Field.HasValue(locationRow.ValCoordLongDD))
                        {
                            markerCoord[0] = Convert.ToDouble(locationRow.ValCoordLatDD);
                            markerCoord[1] = Convert.ToDouble(locationRow.ValCoordLongDD);
                            // increment zoom when event has coord
                            eventZoom = 2;
                        }
                        else
                        {
                            // set to center 
                            markerCoord[0] = Convert.ToDouble(collMapTableRow.ValCenterLatDD);
                            // The centre coordinates are converted without a HasValue check.
                            markerCoord[1] = Convert.ToDouble(collMapTableRow.ValCenterLongDD);
                        }
                    }

                    // A conservation number is added in brackets directly after the full accession
                    // number, with no space. For example, number 7 adds "(7)"; without a number
                    // nothing is added.
                    string caTrace = (!Field.HasValue(collItemTableRow.ValItemConsNo)) ? string.Empty :
                        "(" + Field.ToString(collItemTableRow.ValItemConsNo) + ")";
                    // The marker is always a red pin, whatever marker types the map settings hold.
                    // The last argument is true here, while the other handlers pass false.
                    _gmapViewForm.SetSingleMarker(
                        markerCoord[0],
                        markerCoord[1],
                        (hasCoord ? Strings.MARKERDRAG : Strings.MARKERDRAGEMPTY),
                           UserCredDataSetRules.CollName(StaticDataSet.UserCred) + "\r\n" +
                         Field.ToString(collItemTableRow.ValItemAccNoFull) + caTrace,
                             Convert.ToInt32(collMapTableRow.ValMapType),
                             MarkerType.PinRed,
                             markerCoord[0],
                             markerCoord[1],
                             Convert.ToInt32(collMapTableRow.ValDefaultZoom) + eventZoom,
                             true);

                    // Receives the collection ID, the place ID and the current item ID. When a
                    // dataset comes back, its first table is drawn as extra markers, with the
                    // location and item marker types from the map settings in that order.
                    DataSet eventItemDataSet = CollectionDataSetRules.GetLocationItems(DbConfig.DbSettings,
                                      collID, collItemTableRow.ValPlaceID,
                                       collItemTableRow.ValItemID);
                    if (eventItemDataSet != null)
                    {
                        _gmapViewForm.SetMarkers(eventItemDataSet.Tables[0], new MarkerType[]{
                             (MarkerType)collMapTableRow.ValMarkerTypeLoc,
                             (MarkerType)collMapTableRow.ValMarkerTypeItem});
                    }
                    // A null result leaves the row unchanged. Otherwise element 0 is stored as
                    // latitude and element 1 as longitude.
                    double[] returnCoord = _gmapViewForm.ShowAsPopup(this, true);
                    if (returnCoord != null)
                    {
                        // The datum and format default to WGS84 and decimal degrees, as in the
                        // button-0 branch.
                        GeoDatumType inDatum =
                            (GeoDatumType)(Field.HasValue(collMapTableRow.ValGeoDatum) ? Convert.ToInt32(collMapTableRow.ValGeoDatum) : (int)GeoDatumType.WGS84);
                        CoordFormatType coordType =
                             (CoordFormatType)(Field.HasValue(collMapTableRow.ValCoordFormat) ?
                                     Convert.ToInt32(collMapTableRow.ValCoordFormat) : (int)CoordFormatType.DD);
                        string[] coordArr =
                                        GeoCoord.Convert2Coord(returnCoord, inDatum, coordType);
                        // As with button 0, an empty first conversion element leaves the row
                        // unchanged. ValCoordCalc is not written in this branch.
                        if (coordArr[0].Length > 0)
                        {
                            itemGrid2.CloseEditor();

                            collItemTableRow.ValCoordLatDD = returnCoord[0];
                            collItemTableRow.ValCoordLongDD = returnCoord[1];
                            collItemTableRow.ValMapCoordX = coordArr[0];
                            collItemTableRow.ValMapCoordY = coordArr[1];

                            // Putting current editor's data to grid
                            itemGrid2.Refresh();
                        }
                    }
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
        /// <summary>
        /// Button 1 opens the reused plot form with the editor's current value. A returned plot's
        /// ID becomes the editor value; other buttons do nothing but toggle the cursor.
        /// </summary>
        private void OnPlotButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if (e.Button.Index == 1) // Ny
                {
                    Cursor.Current = Cursors.WaitCursor;
                    BaseEdit baseEditor = sender as BaseEdit;
                    // The plot form is created on first use, 50 pixels smaller than this form in
                    // each dimension.
                    if (_plotForm == null)
                    {
                        _plotForm = new PlotForm();
                        _plotForm.Size = Size - new Size(50, 50);
                    }
                    PlotTableRow row =
                        _plotForm.ShowAsPopup(this, baseEditor.EditValue) as PlotTableRow;
                    if (row != null)
                    {
                        baseEditor.EditValue = row.ValPlotID;
                    }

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

        /// <summary>
        /// When the plot editor gets a value, the plot is looked up and its locality, collector,
        /// date, project, habitat, aspect and slope are copied into the focused object row.
        /// </summary>
        private void OnPlotChanged(object sender, EventArgs e)
        {
            BaseEdit edt = sender as BaseEdit;
            // An empty editor value ends the handler without a lookup, so clearing the plot keeps
            // the fields copied earlier.
            if (!Field.HasValue(edt.EditValue))
                return;

            PlotTableRow plotRow =
                collectionData.PlotTable.NewRow();

            // LookupData reports success as a bool. On false nothing is copied and the grid is
            // neither posted nor refreshed.
            if (DataTableRules.LookupData(DbConfig.DbSettings,
                collectionData.PlotTable, edt.EditValue,
                plotRow))
            {
                DataRowView rowView =
                    collObjectGrid.GetRecordObject(collObjectGrid.FocusedRecord) as DataRowView;
                if (rowView != null)
                {
                    

                    // The plot's locality is read into LocalityTable, without a target row, before
                    // ValLocID is assigned.
                    DataTableRules.LookupData(DbConfig.DbSettings,
                    collectionData.LocalityTable,
                    plotRow.ValLocID, null);

                    CollObjectTableRow collObjectTableRow =
                        rowView.Row as CollObjectTableRow;

                    // The values are copied as they are, so a plot field with no value also
                    // empties the matching object field.
                    collObjectTableRow.ValPlotID = plotRow.ValPlotID;
                    collObjectTableRow.ValLocID = plotRow.ValLocID;
                    collObjectTableRow.ValCollector = plotRow.ValCollector;
                    collObjectTableRow.ValCollDate = plotRow.ValCollDate;
                    collObjectTableRow.ValProjectID = plotRow.ValProjectID;
                    collObjectTableRow.ValHabitat = plotRow.ValHabitat;
                    collObjectTableRow.ValAspect = plotRow.ValAspect;
                    collObjectTableRow.ValSlope = plotRow.ValSlope;

                }
                // Posting and refreshing happen after every successful lookup, even when no
                // focused record row was found.
                collObjectGrid.PostEditor();
                collObjectGrid.Refresh();
            }

        }

        /// <summary>
        /// Looks up the chosen team in codeData.TeamTable and writes its ValIndNames into the
        /// focused object's ValCollector. An empty value or a failed lookup leaves the row
        /// unchanged.
        /// </summary>
        private void OnCollectorChanged(object sender, EventArgs e)
        {

            BaseEdit edt = sender as BaseEdit;
            if (!Field.HasValue(edt.EditValue))
                return;

            TeamTableRow teamRow =
                codeData.TeamTable.NewRow();

            if (DataTableRules.LookupData(DbConfig.DbSettings,
                codeData.TeamTable, edt.EditValue,
                teamRow))
            {
                DataRowView rowView =
                    collObjectGrid.GetRecordObject(collObjectGrid.FocusedRecord) as DataRowView;
                if (rowView != null)
                {
                    CollObjectTableRow collObjectTableRow =
                        rowView.Row as CollObjectTableRow;
                    collObjectTableRow.ValCollector = teamRow.ValIndNames;
                }
            }
        }

        /// <summary>
        /// Same lookup as for the collector, but the team's ValIndNames go into ValDetPerson of the
        /// focused object.
        /// </summary>
        private void OnDeterminerChanged(object sender, EventArgs e)
        {

            BaseEdit edt = sender as BaseEdit;
            if (!Field.HasValue(edt.EditValue))
                return;

            TeamTableRow teamRow =
                codeData.TeamTable.NewRow();

            if (DataTableRules.LookupData(DbConfig.DbSettings,
                codeData.TeamTable, edt.EditValue,
                teamRow))
            {
                DataRowView rowView =
                    collObjectGrid.GetRecordObject(collObjectGrid.FocusedRecord) as DataRowView;
                if (rowView != null)
                {
                    CollObjectTableRow collObjectTableRow =
                        rowView.Row as CollObjectTableRow;
                    collObjectTableRow.ValDetPerson = teamRow.ValIndNames;
                }
            }
        }

        /// <summary>
        /// Button 1 opens the reused publication form with the editor's current value. A returned
        /// publication's ValPublID becomes the editor value and is posted through permitGrid.
        /// </summary>
        private void OnPublicationButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if (e.Button.Index == 1) // Ny
                {
                    Cursor.Current = Cursors.WaitCursor;
                    BaseEdit baseEditor = sender as BaseEdit;
                    if (_publicationForm == null)
                    {
                        _publicationForm = new PublicationForm();
                        _publicationForm.Size = Size - new Size(50, 50);
                    }
                    PublicationTableRow row =
                        _publicationForm.ShowAsPopup(this, baseEditor.EditValue) as PublicationTableRow;
                    if (row != null)
                    {
                        baseEditor.EditValue = row.ValPublID;
                        permitGrid.PostEditor();
                    }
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

        /// <summary>
        /// Chooses the editor for each clmDocument cell in permitGrid. The cell gets the hyperlink
        /// editor when its int publication ID matches a publication with a document filename;
        /// otherwise it gets the button editor. A DBNull cell or an unknown ID therefore gets the
        /// button editor.
        /// </summary>
        private void OnCustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            // ändra redigerare för knapp
            if (e.Column == clmDocument)
            {
                bool hasDocument = false;
                object value = this.permitGrid.GetRowCellValue(e.RowHandle, e.Column);
                if (value is int)
                {
                    PublicationTableRow row = codeData.PublicationTable.FindByPublID((int)value);
                    if (row != null)
                        hasDocument = Field.HasValue(row.ValDocFilename);
                }
                if (hasDocument)
                    e.RepositoryItem = repositoryItemHyperLinkDoc;
                else
                    e.RepositoryItem = repositoryItemButtonEdit;
           }
        }

        /// <summary>
        /// Button 1 opens the document of the publication whose ID is the editor's int value.
        /// Non-int values and IDs not found in codeData.PublicationTable do nothing. Errors are
        /// logged with Logger.LogError and also shown.
        /// </summary>
        private void OnDocumentButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    BaseEdit baseEdit = sender as BaseEdit;
                    if (baseEdit != null && baseEdit.EditValue != null && baseEdit.EditValue is int)
                    {

                        PublicationTableRow publTableRow = codeData.PublicationTable.FindByPublID((int)baseEdit.EditValue);
                        if (publTableRow != null)
                             PublicationForm.ShowDocumentBase(publTableRow, this);
                    }
                }
                catch (Exception err)
                {
                    Caltevan.Common.Logger.LogError(err);
                    ShowMessage(PanelMessageType.Error, Strings.GETERROR, err.ToString());
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }

        }


        /// <summary>
        /// Int values are shown as their publication type name; any other value keeps its default
        /// display text.
        /// </summary>
        private void OnCustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (e.Value is int)
            {
                e.DisplayText = GetPublicationTypeName((int)e.Value);
            }
        }

        /// <summary>
        /// Finds the publication, then the code-list row whose list type is CatPubl and whose code
        /// equals the publication's type ID. Both are compared as strings, so a type ID of 3 is
        /// matched against code "3". An unknown publication or a missing code-list row gives an
        /// empty string.
        /// </summary>
        private string GetPublicationTypeName(int publID)
        {
            PublicationTableRow publRow =
                codeData.PublicationTable.FindByPublID(publID);
            if (publRow != null)
            {
                CodeListTable codeListTable =
                        codeData.CodeListTable;
                CodeListTableRow type =
                    DataTableRules.FindRowByField(codeListTable, new DataColumn[] 
                                { 
                                 codeListTable.ColCodeListTypeID,
                                 codeListTable.ColCodeID
                                }, new string[] { 
                                 ((int)CodeListType.CatPubl).ToString(),
                                 Field.ToString(publRow.ValPublTypeID)
                             }) as CodeListTableRow;

                if (type != null)
                    return Field.ToString(type.ValCodeName);
            }
            return string.Empty;
        }
        /// <summary>
        /// Button 1 opens the reused permit form. A returned permit is re-read into
        /// collectionData.PermitTable before its ID is put into the editor and posted through
        /// docGrid.
        /// </summary>
        private void OnPermitButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if (e.Button.Index == 1) // Ny
                {
                    Cursor.Current = Cursors.WaitCursor;
                    BaseEdit baseEditor = sender as BaseEdit;
                    if (_permitForm == null)
                    {
                        _permitForm = new PermitForm();
                        _permitForm.Size = Size - new Size(50, 50);
                    }
                    PermitTableRow row =
                        _permitForm.ShowAsPopup(this, baseEditor.EditValue) as PermitTableRow;
                    if (row != null)
                    {
                        DataTableRules.LookupData(DbConfig.DbSettings,
                            collectionData.PermitTable, row.ValPermitID, null);

                        baseEditor.EditValue = row.ValPermitID;

                        docGrid.PostEditor();
                    }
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

        /// <summary>
        /// Fills the comment drop-down with PermitStatusComment values from CollObjectPermitTable,
        /// but only for objects of the user's collection whose ValInActive is null or 0. When
        /// FillComboList returns 0 the opening is cancelled, so the list does not drop down.
        /// </summary>
        private void OnPermitCommentListOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The sender is cast directly, so this handler must only be attached to ComboBoxEdit
            // controls.
            ComboBoxEdit comboBox = (ComboBoxEdit)sender;
            CollObjectPermitTable collObjectPermitTable = collectionData.CollObjectPermitTable;
            CollObjectTable collObjectTable = collectionData.CollObjectTable;
            DataColumn columnValue =
                collObjectPermitTable.ColPermitStatusComment;
            int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            // Builds a subquery filter from the typed tables' column and table names. For
            // collection 5 it reads "<ObjectID> IN (SELECT <ObjectID> FROM <object table> WHERE
            // <CollID>=5 AND IsNull([ValInActive],0)=0)".
            string whereClause = collObjectPermitTable.ColObjectID.ColumnName + " IN " +
                 "(SELECT " + collObjectTable.ColObjectID.ColumnName +
                 " FROM " + collObjectTable.TableName +
                 " WHERE " + collObjectTable.ColCollID.ColumnName + "=" +
                 collID.ToString() + " AND IsNull([ValInActive],0)=0)";

            e.Cancel = Utility.FillComboList(DbConfig.DbSettings, comboBox,
                collObjectPermitTable, columnValue, whereClause) == 0;

        }

    }


}

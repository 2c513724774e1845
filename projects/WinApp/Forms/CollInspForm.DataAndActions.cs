/*
 * Implements the data handling and commands of a parent/child editing form, where a parent event
 * row owns a list of child inspection rows shown in a grid view and a vertical grid. The
 * ClearData, GetData and StoreData overrides wrap the base class's clear, load and save. Load and
 * clear suspend grid updates while the base class works, and save sets the event kinds first.
 * RepeatData clones the current event and its stored child rows into a fresh event. The remaining
 * handlers drive the map popup, image viewing and resizing, child row reordering and the enabling
 * of actions. They share the inspectionData dataset and the lazily created imageForm and mapForm
 * windows, which Dispose releases.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using Caltevan.Common;
using Caltevan.Windows.Forms;


using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using Caltevan.Data.Rules;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraEditors;

namespace WinApp.Forms
{
    public partial class CollInspForm : BaseParentChildForm
    {
        #region override
        /// <summary>
        /// Resets the vertical grid's focused record to the first record, then lets the base class
        /// clear. Both steps run inside a BeginUpdate/EndUpdate pair on the child grid.
        /// </summary>
        protected override void ClearData()
        {
            // force not to refetch collinsp data which may be executed during childrow changed
            grdChild.BeginUpdate();

            // clear current row first
            verticalGrid.FocusedRecord = 0;

            base.ClearData();
            grdChild.EndUpdate();
        }
        protected override void GetData(DataRow rw)
        {
            // force not to refetch collinsp data which may be executed during childrow changed
            grdChild.BeginUpdate();
            verticalGrid.BeginUpdate();

            // clear current row first
            verticalGrid.FocusedRecord = 0;

            // The base class loads the parent row rw while both grids are suspended.
            base.GetData(rw);

            // Both suspended grids must be released here. The explicit Refresh that follows
            // repaints whatever was skipped while they were suspended.
            grdChild.EndUpdate();
            verticalGrid.EndUpdate();

            // avoid un-refreshed control due to force not to refetch collinsp data
            verticalGrid.Refresh();
        }
        /// <summary>
        /// Marks the current event row as an item-entry inspection event before saving, so each
        /// event stored from this form carries these kinds.
        /// </summary>
        protected override bool StoreData()
        {
            CollEventTableRow rw = CurrentRow() as CollEventTableRow;
            rw.ValEventKind = Pellavo.Data.Rules.EventKind.Inspection;
            rw.ValEventEntryKind = Pellavo.Data.Rules.EventEntryKind.Item;

            // sort rows base on sequence number before store data to db
            SortRows(gvChild);

            // Saving is delegated to the base class only after the child rows have been reordered
            // by sequence number.
            return base.StoreData();
        }
        /// <summary>
        /// Asks the user to confirm, then reloads the child inspection table from the database for
        /// the current user's collection. Progress, success or the exception text is reported in
        /// the message panel.
        /// </summary>
        void RefreshInspections()
        {
            #region Refresh
            /*
             * Re-execute inspection data
             */
            DialogResult result;
            ShowMessage();
            // The dialog is disposed by the using block; only its result is kept for the check
            // below.
            using (MsgForm f = new MsgForm())
            {
                f.ShowIcon = MessageBoxIcon.Warning;
                f.ShowMsg = Strings.REFRESHDATA;
                f.ShowDesc = Strings.REFRESHDATAMSG;
                f.ShowButtons = MessageBoxButtons.OKCancel;
                result = f.ShowDialog(this);
            }

            if (result == DialogResult.Yes)
            {
                try
                {
                    ShowMessage(PanelMessageType.Info, Strings.REFRESHWAIT);
                    Cursor.Current = Cursors.WaitCursor;

                    // The collection id comes from the static user-credential data. Together with
                    // the collection table from dsCode, it scopes the refresh.
                    int collid = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                    CollInspTable childTable = inspectionData.CollInspTable;
                    CollInspTableRules.Refresh(
                        DbConfig.DbSettings,
                        childTable,
                        collid,
                        dsCode.CollectionTable
                    );

                    ShowMessage(PanelMessageType.Info, Strings.REFRESHOK);
                }
                catch (Exception exc)
                {
                    this.ShowMessage(PanelMessageType.Error, Strings.REFRESHERROR, exc.ToString());
                }
                finally
                {
                    // The cursor is restored whether the refresh succeeds or throws.
                    Cursor.Current = Cursors.Default;
                }
            }
            #endregion
        }
        /// <summary>
        /// Creates a new event that copies the current event's values and those child rows already
        /// linked to an event. Identity, status and audit fields are cleared on the copies.
        /// </summary>
        protected override void RepeatData()
        {

            #region repeat checked rows
            /* repeat data 
             * 1. save checked child row data, 
             * 1. uncheck child rows      
             * 2. add new row
             * 3. repeat checked child rows data to new row.
             */
            ShowMessage(PanelMessageType.Info, Strings.REPEATWAIT);
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // 1. save checked child data
                CollEventTableRow parentrw = (CollEventTableRow)inspectionData.CollEventTable[0];
                // The parent values are captured before CollEventTable is cleared below, because
                // clearing discards the row.
                object[] parentItemArray = parentrw.ItemArray;

                object[] childRowsData = null;
                if (inspectionData.CollInspTable.Count > 0)
                {
                    // The array is sized for every child row but filled only for qualifying rows.
                    // Trailing slots stay null and are skipped when the rows are recreated.
                    childRowsData = new object[inspectionData.CollInspTable.Count];
                    int seq = 0;
                    foreach (CollInspTableRow r in inspectionData.CollInspTable)
                    {
                        // Only rows with an inspection id and a positive event id are copied. For
                        // example, with three rows where the second has event id 0, slots 0 and 1
                        // are filled and slot 2 stays null.
                        if (Field.HasValue(r.ValInspID) &&
                            Field.HasValue(r.ValEventID) &&
                            Convert.ToInt32(r.ValEventID) > 0)
                        {
                            childRowsData[seq] = r.ItemArray;
                            seq++;
                        }
                    }
                    // If no row qualified, childRowsData becomes null and the child-table rebuild
                    // below is skipped.
                    if (seq == 0)
                        childRowsData = null;
                }
                // 2. uncheck child rows
                inspectionData.CollEventTable.Clear();

                // 3. create new row
                inspectionDataSetRules.PrepareData(inspectionData, false);

                // 4. repeat checked child rows data.
                CollEventTableRow rw = inspectionData.CollEventTable[0];
                // The row created by PrepareData takes all saved parent values. The fields below
                // are then reset to DBNull: event identity, number, names, status, start and end
                // dates, and the registration and modification initials and dates.
                rw.ItemArray = parentItemArray;
                rw.ValEventID = Convert.DBNull;
                rw.ValEventIDRel = Convert.DBNull;
                rw.ValEventNo = Convert.DBNull;
                rw.ValEventName = Convert.DBNull;
                rw.ValEventNameFull = Convert.DBNull;
                rw.ValEventStatus = Convert.DBNull;
                rw.ValEventStatusDate = Convert.DBNull;
                rw.ValStartDate = Convert.DBNull;
                rw.ValEndDate = Convert.DBNull;
                rw.ValRegInit = Convert.DBNull;
                rw.ValRegDate = Convert.DBNull;
                rw.ValModInit = Convert.DBNull;
                rw.ValModDate = Convert.DBNull;
                // repear checked child rows to new same event id
                if (childRowsData != null)
                {
                    // Data updates on the vertical grid are suspended while the child table is
                    // cleared and refilled.
                    verticalGrid.BeginDataUpdate();
                    inspectionData.CollInspTable.Clear();
                    inspectionData.CollInspTable.BeginLoadData();
                    // seq counts down, so each recreated row gets a distinct negative inspection
                    // id: -1, -2 and -3 for three copied rows.
                    int seq = 0;
                    // k is the ordinal of the inspection-date column. The loop below blanks that
                    // column and every column after it, so only the leading columns carry over
                    // into the copy.
                    int k = inspectionData.CollInspTable.ColInspDate.Ordinal;
                    int count = inspectionData.CollInspTable.Columns.Count;

                    foreach (object rowData in childRowsData)
                    {
                        if (rowData != null)
                        {
                            seq--;
                            CollInspTableRow newrw = inspectionData.CollInspTable.NewRow();
                            // The saved values are applied first; the id, event link and entry
                            // status are then overwritten.
                            newrw.ItemArray = rowData as object[];
                            newrw.ValInspID = seq;
                            newrw.ValEventID = Convert.DBNull;
                            newrw.ValEntryStatus = Convert.DBNull;
                            newrw.ValEntryStatusDate = Convert.DBNull;
                            for (int i = k; i < count; i++)
                            {
                                newrw[i] = Convert.DBNull;
                            }
                            inspectionData.CollInspTable.AddRow(newrw);
                        }
                    }
                    inspectionData.CollInspTable.EndLoadData();
                    verticalGrid.EndDataUpdate();
                }

                ShowMessage(PanelMessageType.Info, Strings.REPEATOK);
                // Focus returns to the parent grid after a successful repeat.
                grdParent.Focus();

            }
            catch (Exception exc)
            {
                this.ShowMessage(PanelMessageType.Error, Strings.REPEATERROR, exc.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            #endregion
        }

        #endregion 

        #region Child Grid
        void OnConfigClick(object sender, EventArgs e)
        {
            ConfigColl();
        }
        /// <summary>
        /// Ends any open vertical-grid editor before the child grid re-reads its data source.
        /// </summary>
        void ReloadChildGrid(object sender, EventArgs e)
        {
            verticalGrid.CloseEditor();
            grdChild.RefreshDataSource();
        }
        #endregion

        #region map
        /// <summary>
        /// Answers keyed queries. For the one recognised key it returns true when the mapping type
        /// for the parent grid's table and the user's collection equals 2, and false otherwise. A
        /// null key or any other key gives null.
        /// </summary>
        public override object RetrieveData(string key)
        {
            if (key == null)
                return null;

            if (key.Equals(StringLookup.cm(861094610)))
            {
                int collid = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                DataTable parentTable = DataBinding.CurrentDataTable(grdParent.DataSource);
                if (codeRules.GetMappingType(dsCode, parentTable.TableName, collid) == 2)
                    return true;
                else
                    return false;
            }
            return null;
        }
        /// <summary>
        /// Shows a map popup of location entries for the current event. The collection's map
        /// settings supply the map type, marker types, centre and default zoom.
        /// </summary>
        void ShowMapForEvent()
        {
            // Unsaved child changes block the map, and the user is asked to save first.
            if (DataSetRules.HasChanges(inspectionData.CollInspTable, true))
            {
                this.ShowMessage(PanelMessageType.Info, Strings.MAPSAVEDATA);
                return;
            }

            ShowMessage();
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                int collid = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                CollMapTableRow mapRow = CollMapTableRules.GetCollMapData(
                    this.dsCode,
                    collid);
                // Without map settings for the collection, or without a current event that has an
                // id, the method returns silently. The finally block still restores the cursor.
                if (mapRow == null)
                    return;

                CollEventTableRow parentrw = CurrentRow() as CollEventTableRow;
                if (parentrw == null || !parentrw.ValEventID.HasValue())
                    return;

                DataSet ds = CodeDataSetRules.GetLocationEventEntry(
                    DbConfig.DbSettings,
                    collid,
                    parentrw.ValEventID);
                // Only the first table of the returned dataset is used. When it has no rows, the
                // user gets a no-data message instead of an empty map.
                if (ds.Tables[0].Rows.Count == 0)
                {
                    this.ShowMessage(PanelMessageType.Info, Strings.MAPNODATA);
                    return;
                }


                // The map window is kept in a field and reused. A new one is created only when
                // none exists or the old one was disposed, sized 50 pixels smaller than this form
                // in each dimension.
                if (mapForm == null || mapForm.IsDisposed)
                {
                    mapForm = new GMapViewForm();
                    mapForm.Size = this.Size - new Size(50, 50);
                }
                string collectionname = UserCredDataSetRules.CollName(StaticDataSet.UserCred);
                // The title joins the collection name, a separator string and the event's full
                // name. The two marker types apply to locations and items, in that order.
                mapForm.SetMarkers(
                    ds.Tables[0],
                    collectionname + StringLookup.cm(861094122) + Field.ToString(parentrw.ValEventNameFull),
                    Convert.ToInt32(mapRow.ValMapType),
                    new MarkerType[] {
                        (MarkerType)mapRow.ValMarkerTypeLoc,
                        (MarkerType)mapRow.ValMarkerTypeItem
                    },
                    Convert.ToDouble(mapRow.ValCenterLatDD),
                    Convert.ToDouble(mapRow.ValCenterLongDD),
                    Convert.ToInt32(mapRow.ValDefaultZoom)
                );

                mapForm.SetRoute(true);

                mapForm.Zoom();

                // The dataset is no longer needed once the markers are set, so it is disposed
                // before the popup opens.
                ds.Dispose();
                ds = null;
                mapForm.ShowAsPopup(this, false);
            }
            catch (Exception exc)
            {
                // Failures are logged and their message is shown, instead of propagating out of
                // the click handler.
                Logger.LogError(exc);
                this.ShowMessage(PanelMessageType.Error, exc.Message, exc.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        void OnShowMapClick(object sender, EventArgs e)
        {
            ShowMapForEvent();
            // Focus goes back to the parent grid after the map is requested.
            grdParent.Focus();
        }
        #endregion

        #region image
        /// <summary>
        /// Handles the editor button at index 1. It loads the full-size image from the database on
        /// demand and shows it in a modal viewer.
        /// </summary>
        void OnImageButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                int rowhandle = gvChild.FocusedRowHandle;

                CollInspTableRow rw = gvChild.GetDataRow(rowhandle) as CollInspTableRow;
                if (rw == null)
                    return;

                // A row may hold only its thumbnail. When the full image is missing it is fetched,
                // and AcceptChanges returns a previously unchanged row to Unchanged so the fetch
                // alone does not count as an edit.
                if (rw.ValImageThumb.HasValue() &&
                    !rw.ValImageFull.HasValue())
                {
                    bool unchanged = rw.RowState == DataRowState.Unchanged;
                    CollInspTableRules.GetImage(DbConfig.DbSettings, rw);
                    if (unchanged)
                        rw.AcceptChanges();
                }

                try
                {
                    if (Convert.IsDBNull(rw.ValImageFull))
                        return;

                    // The viewer form is reused across presses and recreated only when it is
                    // absent or disposed.
                    if (imageForm == null || imageForm.IsDisposed)
                        imageForm = new ImageViewForm();

                    imageForm.Image = ImageHandler.ByteArrayToImage((byte[])rw.ValImageFull);
                    if (imageForm.WindowState == FormWindowState.Minimized)
                        imageForm.WindowState = FormWindowState.Normal;

                    // ShowDialog blocks until the viewer closes, so BringToFront and the editor
                    // focus run only afterwards.
                    imageForm.ShowDialog(this);

                    imageForm.BringToFront();
                    imageForm.Editor().Focus();
                }
                catch (Exception exc)
                {
                    this.ShowMessage(PanelMessageType.Error, Strings.IMAGEERROR, exc.ToString());
                }
            }
        }
        /// <summary>
        /// Turns an image placed in the editor into the stored full image and thumbnail, resizing
        /// large images and applying EXIF rotation. Clearing the editor clears both fields.
        /// </summary>
        void OnImageEditChanged(object sender, EventArgs e)
        {
            ShowMessage();

            ImageEdit edit = sender as ImageEdit;
            if (edit == null)
                return;

            // A Tag of 1 marks a change made by this handler itself. It guards against re-entry
            // when setting EditValue below raises this handler again.
            if (edit.Tag != null && edit.Tag.Equals(1))
                return;

            int rowhandle = gvChild.FocusedRowHandle;

            CollInspTableRow rw = gvChild.GetDataRow(rowhandle) as CollInspTableRow;
            if (rw == null)
                return;

            edit.Tag = 1;
            if (edit.Image != null)
            {
              
                try
                {
                    bool bue = false;
                    // orgsize is width times height in millions of pixels. For example, 4000 x
                    // 3000 gives 12, which is above the limit of 3 and gets resized; 1600 x 1200
                    // gives 1.92 and is stored without resizing.
                    float limit = 3;  // mega pixel unit  size in mega
                    {
                        // 1. orginal image
                        float orgsize = ((float)edit.Image.Width * (float)edit.Image.Height) / 1000000;
                        string imgtype = ImageHandler.GetImageType(edit.Image.RawFormat);

                        if (orgsize > limit) // if image is larger than the limit, resize it
                        {
                            // The resized copy is disposed once both byte arrays have been
                            // produced from it.
                            using (Image img = ImageHandler.ResizeImage(edit.Image, limit, imgtype))
                            {

                                bue = ImageHandler.ExifRotate(img);
                                rw.ValImageFull = ImageHandler.ImageToByteArray(img, imgtype);
                                using (Image thumb = ImageHandler.CreateThumbnail(img))
                                    rw.ValImageThumb = ImageHandler.ImageToByteArray(
                                        thumb, StringLookup.cm(861036114));
                            }
                        }
                        else
                        {
                            // Here the editor's own image is used directly and is not disposed,
                            // since the editor still holds it.
                            Image img = edit.Image;
                            bue = ImageHandler.ExifRotate(img);
                            rw.ValImageFull = ImageHandler.ImageToByteArray(img, imgtype);
                            using (Image thumb = ImageHandler.CreateThumbnail(img))
                                rw.ValImageThumb = ImageHandler.ImageToByteArray(
                                    thumb, StringLookup.cm(861036114));
                        }
                    }

                    // bue is the result of ExifRotate; when it is true, the user is told the image
                    // was rotated.
                    if (bue)
                        this.ShowMessage(PanelMessageType.Info, Strings.IMAGEROTATED);
                }
                catch (Exception exc)
                {
                    Logger.LogError(exc);
                    this.ShowMessage(PanelMessageType.Error, Strings.IMAGEERROR, exc.ToString());
                    // On failure both image fields are cleared, so a partly converted image is not
                    // kept on the row.
                    rw.ValImageFull = Convert.DBNull;
                    rw.ValImageThumb = Convert.DBNull;
                }
            }
            else
            {
                rw.ValImageFull = Convert.DBNull;
                rw.ValImageThumb = Convert.DBNull;
            }
            // The editor is set to the stored thumbnail bytes. Tag is then cleared so later user
            // changes are processed again.
            edit.EditValue = rw.ValImageThumb;

            edit.Tag = string.Empty;
        }
        /// <summary>
        /// When the vertical grid's thumbnail cell is set to null, both stored image fields of the
        /// focused child row are cleared.
        /// </summary>
        void OnCellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
            if (e.Row.Properties.FieldName == inspectionData.CollInspTable.ColImageThumb.ColumnName)
            {
                int rowhandle = gvChild.FocusedRowHandle;

                CollInspTableRow rw = gvChild.GetDataRow(rowhandle) as CollInspTableRow;
                if (e.Value == null)
                {
                    rw.ValImageFull = Convert.DBNull;
                    rw.ValImageThumb = Convert.DBNull;
                }
            }
        }
        #endregion

        #region navigation
        void UpdateInspectionEnabled(object sender, EventArgs e)
        {
            // The action is enabled only when the current event has an id and the child view shows
            // at least one row.
            CollEventTableRow rw = CurrentRow() as CollEventTableRow;
            bool en = rw != null && rw.ValEventID.HasValue() &&
                gvChild.DataRowCount > 0;
            (sender as Caltevan.Windows.Forms.Action).Enabled=  en;
        }

        void OnMoveUpClick(object sender, EventArgs e)
        {
            // move row up
            MoveRow(gvChild, gvChild.FocusedRowHandle, -1);
            // MoveRow shifts the focused child row by -1, then focus returns to the child view.
            gvChild.Focus();
        }
        void UpdateMoveUpEnabled(object sender, EventArgs e)
        {
            // Moving up needs at least two rows and a focused row below the first one (handle
            // greater than 0).
            bool en = gvChild.DataRowCount > 1 && gvChild.FocusedRowHandle > 0;
            (sender as Caltevan.Windows.Forms.Action).Enabled = en;
        }

        void OnMoveDownClick(object sender, EventArgs e)
        {
            // move row down
            MoveRow(gvChild, gvChild.FocusedRowHandle, 1);
            gvChild.Focus();
        }
        void UpdateMoveDownEnabled(object sender, EventArgs e)
        {
            // Moving down needs at least two rows and a focused data row that is not the last. For
            // example, with 5 rows, handles 0 to 3 qualify.
            bool en = gvChild.DataRowCount > 1 &&
                gvChild.FocusedRowHandle >= 0 &&
                gvChild.FocusedRowHandle < gvChild.RowCount - 1;
            (sender as Caltevan.Windows.Forms.Action).Enabled = en;
        }


        void OnRefreshClick(object sender, EventArgs e)
        {
            // After the confirmed refresh, or a cancel, focus returns to the child view.
            RefreshInspections();
            gvChild.Focus();

        }


        void UpdateRowsEnabled(object sender, EventArgs e)
        {
            (sender as Caltevan.Windows.Forms.Action).Enabled = inspectionData.CollInspTable.Count > 0;
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The lazily created contact, image and map windows belong to this form. They are
                // disposed with it, but only on an explicit dispose.
                if (contactForm != null) contactForm.Dispose();
                if (imageForm != null) imageForm.Dispose();
                if (mapForm != null) mapForm.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

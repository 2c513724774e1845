/*
 * Handles the map, image and document features of the funding form's parent (event) and child
 * (entry) grids. ShowMap refuses to run while entry rows have pending changes, then loads location
 * markers for the focused event and passes them, with the collection's map settings, to a map
 * window kept in a field and reused. Image cells fetch a missing full-size image on demand for
 * viewing, and a newly set image is shrunk above three megapixels and stored with a JPEG
 * thumbnail. Document buttons and file drops work on a DocData copy from CreateDocData, change it
 * by browse, load or delete, and write it back with StoreDocData. Opening a document writes its
 * bytes to a read-only temp file and starts it as a process.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using System.IO;
using System.Data;
using System.Diagnostics;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.Common;
using Pellavo.Data.Rules;
using Pellavo.Data.Common;


namespace WinApp.Forms
{
    public partial class FundingForm : WinApp.Forms.BaseParentChildForm
    {
        /// <summary>
        /// Shows map markers for the event in the focused parent row.
        /// </summary>
        private void ShowMap()
        {
            // Pending changes in the entry table end the call with a warning, before any data is
            // loaded or the cursor changes.
            if (DataSetRules.HasChanges(this.eventDataSet.CollEventEntryTable, true))
            {
                ShowMessage(PanelMessageType.Warning, Strings.MAPSAVEDATA);
                return;
            }

            // Clears any earlier panel message; the methods in this file call ShowMessage with no
            // arguments in this way before starting work.
            ShowMessage();
            // The finally block resets the cursor on every exit from the try, including the early
            // returns inside it.
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                int collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                CollMapTableRow collMapRow = CollMapTableRules.GetCollMapData(this.dsCode, collID);
                // With no map settings for the collection the call ends without a message, unlike
                // the empty-marker case below.
                if (collMapRow == null)
                {
                    return;
                }


                CollEventTableRow row = this.CurrentRow() as CollEventTableRow;
                // A parent row without an event ID has nothing to look up, so the call ends
                // silently.
                if (row == null || !Field.HasValue(row.ValEventID))
                {
                    return;
                }



                var markerData = CodeDataSetRules.GetLocationEventEntry(
                    DbConfig.DbSettings,
                    collID, row.ValEventID);

                // Only the first table of the returned DataSet is read; zero rows gives a warning
                // instead of an empty map.
                if (markerData.Tables[0].Rows.Count == 0)
                {
                    ShowMessage(PanelMessageType.Warning, Strings.MAPNODATA);
                    return;
                }
                // The map window is created once and then reused; it is rebuilt only after it has
                // been disposed. Its size is 50 pixels smaller than this form in each dimension
                // and is set only at creation, e.g. a 1200x800 form gives 1150x750.
                if (mapForm == null || mapForm.IsDisposed)
                {
                    mapForm = new GMapViewForm();
                    mapForm.Size = this.Size - new Size(50, 50);
                }

                string collName = UserCredDataSetRules.CollName(StaticDataSet.UserCred);
                // The title is the collection name and the event name joined by a hyphen. The
                // marker types go in a fixed order, location first and item second. They come from
                // the same settings row as the map type, the centre coordinates and the default
                // zoom.
                mapForm.SetMarkers(
                    markerData.Tables[0],
                    collName + "-" + Field.ToString(row.ValEventNameFull),
                    Convert.ToInt32(collMapRow.ValMapType),
                    new MarkerType[] { (MarkerType)collMapRow.ValMarkerTypeLoc, (MarkerType)collMapRow.ValMarkerTypeItem },
                    Convert.ToDouble(collMapRow.ValCenterLatDD),
                    Convert.ToDouble(collMapRow.ValCenterLongDD),
                    Convert.ToInt32(collMapRow.ValDefaultZoom));
                // Zoom is applied only after the markers, centre and default zoom are set.
                mapForm.Zoom();


                markerData.Dispose();
                markerData = null;

                // The popup is shown after the marker DataSet has been disposed.
                mapForm.ShowAsPopup(this, false);

            }
            catch (Exception ex)
            {
                // Any failure while loading or showing the map is reported in the panel with the
                // full exception text.
                this.ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, ex.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            return;
        }
        /// <summary>
        /// Only the editor button at index 1 does anything. It shows the full image of the focused
        /// child row in a modal viewer.
        /// </summary>
        private void OnImageButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {

                CollEventEntryTableRow row = this.gvChild.GetDataRow(this.gvChild.FocusedRowHandle) as CollEventEntryTableRow;
                if (row == null)
                {
                    return;
                }

                if (Field.HasValue(row.ValImageThumb) &&
                    !Field.HasValue(row.ValImageFull))
                {
                    //有縮圖但沒高解析度大圖
                    bool unchanged = row.RowState == DataRowState.Unchanged;
                    // GetImage is given the row itself. If the row was Unchanged before the fetch,
                    // AcceptChanges returns it to that state, so only viewing an image is not
                    // counted as an edit to save. A row that was already modified keeps its
                    // pending changes.
                    CollEventEntryTableRules.GetImage(DbConfig.DbSettings, row);
                    if (unchanged)
                        row.AcceptChanges();
                }

                try
                {
                    // If the row still has no full image after the fetch, there is nothing to show
                    // and the method returns quietly.
                    if (Convert.IsDBNull(row.ValImageFull))
                    {
                        return;
                    }

                    // The viewer form is reused across clicks and is recreated only after it has
                    // been disposed.
                    if (imageForm == null || imageForm.IsDisposed)
                    {
                        imageForm = new ImageViewForm();
                    }
                    imageForm.Image = ImageHandler.ByteArrayToImage((byte[])row.ValImageFull);

                    if (imageForm.WindowState == FormWindowState.Minimized)
                    {
                        imageForm.WindowState = FormWindowState.Normal;
                    }
                    imageForm.ShowDialog(this);
                    imageForm.BringToFront();
                    imageForm.Editor().Focus();
                }

                catch (Exception ex)
                {
                    this.ShowMessage(PanelMessageType.Error, Strings.IMAGEERROR, ex.ToString());
                }
            }

        }
        /// <summary>
        /// Takes the image from the sending ImageEdit and writes full-image and thumbnail bytes
        /// into the focused child row, or clears both columns when the editor has no image.
        /// </summary>
        private void ApplyImageToRow(object sender, System.EventArgs e)
        {
            this.ShowMessage();

            var edit = sender as DevExpress.XtraEditors.ImageEdit;
            if (edit == null)
            {
                return;
            }

            int rowHandle = this.gvChild.FocusedRowHandle;
            CollEventEntryTableRow row = this.gvChild.GetDataRow(rowHandle) as CollEventEntryTableRow;
            if (row == null)
            {
                return;
            }

            if (edit.Image != null)
            {
                try
                {
                    //若超過300萬pixel要縮小.
                    bool hasRotate = false;
                    float maxMPixel = 3;
                    // Megapixels are width times height divided by one million. For example,
                    // 2448x1836 is about 4.49 and is resized, while 2000x1500 is exactly 3.0 and
                    // is kept, because only values above 3 are shrunk.
                    float mPixel = (edit.Image.Width * edit.Image.Height) / (1000.0f * 1000.0f);
                    // The full image keeps the source format, while the thumbnail is always
                    // written as jpg.
                    string imageType = ImageHandler.GetImageType(edit.Image.RawFormat);
                    if (mPixel > maxMPixel)
                    {
                        // The resized image is disposed by the using block once its bytes and its
                        // thumbnail have been taken.
                        using (Image tmp = ImageHandler.ResizeImage(edit.Image, maxMPixel, imageType))
                        {
                            // ExifRotate reports whether it turned the image; that result decides
                            // the warning shown after both branches.
                            hasRotate = ImageHandler.ExifRotate(tmp);
                            row.ValImageFull = ImageHandler.ImageToByteArray(tmp, imageType);
                            using (Image thumb = ImageHandler.CreateThumbnail(tmp))
                            {
                                row.ValImageThumb = ImageHandler.ImageToByteArray(thumb, "jpg");
                            }
                        }
                    }
                    else
                    {
                        // This branch uses the editor's own Image object, so there is no using
                        // block to dispose it here.
                        Image tmp = edit.Image;
                        hasRotate = ImageHandler.ExifRotate(tmp);
                        row.ValImageFull = ImageHandler.ImageToByteArray(tmp, imageType);
                        using (Image thumb = ImageHandler.CreateThumbnail(tmp))
                        {
                            row.ValImageThumb = ImageHandler.ImageToByteArray(thumb, "jpg");
                        }
                    }

                    if (hasRotate)
                    {
                        this.ShowMessage(PanelMessageType.Warning, Strings.IMAGEROTATED);
                    }
                }

                catch (Exception ex)
                {
                    Logger.LogError(ex);
                    this.ShowMessage(PanelMessageType.Error, Strings.IMAGEERROR, ex.ToString());
                    // On failure both columns are cleared together, so the row never keeps a full
                    // image without its thumbnail, or the reverse, after a partial write.
                    row.ValImageFull = Convert.DBNull;
                    row.ValImageThumb = Convert.DBNull;
                }
            }
            else
            {
                row.ValImageFull = Convert.DBNull;
                row.ValImageThumb = Convert.DBNull;
            }



            // Refreshes the active cell editor so that it reflects the row's new image values.
            this.gvChild.RefreshEditor(true);
        }

        /// <summary>
        /// Picks a per-cell editor for two entry columns; every other column keeps the editor it
        /// already has.
        /// </summary>
        private void ChooseCellEditor(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {

            var view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (e.Column.FieldName == this.eventDataSet.CollEventEntryTable.ColDocFileName.ColumnName)
            {
                // A cell with a file name gets the browse editor; an empty cell gets the separate
                // empty-document editor.
                if (Field.HasValue(e.CellValue))
                {
                    e.RepositoryItem = this.browseInputEditor;
                }
                else
                {
                    e.RepositoryItem = this.docEmptyEdit;
                }
            }
            else if (e.Column.FieldName == this.eventDataSet.CollEventEntryTable.ColPlaceTypeID.ColumnName)
            {
                CollEventEntryTableRow row = view.GetDataRow(e.RowHandle) as CollEventEntryTableRow;
                // The place-type editor is used only when the row has an item ID and its entry
                // kind equals 3. Every other row, including a null row, gets the import editor.
                if (row != null && Field.HasValue(row.ValItemID) && row.ValEntryKind.Equals(3))
                {
                    e.RepositoryItem = this.placeTypeEditor;
                }
                else
                {
                    e.RepositoryItem = this.importInputEditor;
                }
            }
        }

        #region core

        private void OnMapClick(object sender, System.EventArgs e)
        {
            // Focus returns to the parent grid once ShowMap returns, whichever way it ended.
            this.ShowMap();
            this.grdParent.Focus();
        }


        /// <summary>
        /// The map action is enabled only for a focused parent row that has an event ID, at least
        /// one child row, and an event-entry kind other than 0.
        /// </summary>
        private void UpdateMapActionState(object sender, System.EventArgs e)
        {
            CollEventTableRow[] entities = new CollEventTableRow[] { this.CurrentRow() as CollEventTableRow };
            bool enabled =
                entities[0] != null &&
                Field.HasValue(entities[0].ValEventID) &&
                this.gvChild.DataRowCount > 0 &&
                !entities[0].ValEventEntryKind.Equals(0);

            ((Caltevan.Windows.Forms.Action)sender).Enabled = enabled;
        }
        #endregion

        #region toolbar


        private void MoveRowUp(object sender, EventArgs e)
        {
            // Offset -1 moves the focused child row one place up through MoveRow.
            this.MoveRow(this.gvChild, this.gvChild.FocusedRowHandle, -1);
            this.gvChild.Focus();
        }

        private void UpdateMoveUpState(object sender, EventArgs e)
        {
            // 至少有兩筆資料, 且不是第一筆
            bool enabled = this.gvChild.DataRowCount > 1 && this.gvChild.FocusedRowHandle > 0;
            ((Caltevan.Windows.Forms.Action)sender).Enabled = enabled;
        }



        private void MoveRowDown(object sender, EventArgs e)
        {
            this.MoveRow(this.gvChild, this.gvChild.FocusedRowHandle, +1);
            this.gvChild.Focus();
        }

        private void UpdateMoveDownState(object sender, EventArgs e)
        {
            // 至少有兩筆資料, 且不是最後一筆
            bool enabled = this.gvChild.DataRowCount > 1 && this.gvChild.FocusedRowHandle >= 0 &&
                this.gvChild.FocusedRowHandle < this.gvChild.RowCount - 1;
            ((Caltevan.Windows.Forms.Action)sender).Enabled = enabled;
        }



        private void OnChildAction(object sender, EventArgs e)
        {
            // Reloads the entry rows from the server, then returns focus to the child grid.
            this.RefreshEntriesFromServer();
            this.gvChild.Focus();
        }

        private void UpdateEntryActionState(object sender, EventArgs e)
        {
            // 有資料列
            bool enabled = this.eventDataSet.CollEventEntryTable.Count > 0;
            ((Caltevan.Windows.Forms.Action)sender).Enabled = enabled;
        }

        #endregion

        #region BaaseDynEdit

        /// <summary>
        /// Keeps the delete and open buttons (indexes 1 and 2, as OnDocButtonPressed uses them) in
        /// step with whether the new value is empty. The browse button at index 0 is left alone.
        /// </summary>
        private void UpdateDocButtonsState(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            var edit = (DevExpress.XtraEditors.ButtonEdit)sender;
            if (edit == null)
            {
                return;
            }


            var hasValue = Field.HasValue(e.NewValue);
            edit.Properties.Buttons[1].Enabled = hasValue;
            edit.Properties.Buttons[2].Enabled = hasValue;
        }

        private void OnDocButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                var edit = (DevExpress.XtraEditors.ButtonEdit)sender;
                DataRow row = null;

                DocData docData;
                // The editor's parent grid decides which table's row receives the document; an
                // editor in any other container is ignored.
                if (edit.Parent.Equals(this.grdParent))
                {
                    row = this.CurrentRow() as CollEventTableRow;
                    docData = CreateDocData(row);
                }
                else if (edit.Parent.Equals(this.grdChild))
                {
                    row = this.gvChild.GetDataRow(this.gvChild.FocusedRowHandle) as CollEventEntryTableRow;
                    docData = CreateDocData(row);
                }
                else
                {
                    return;
                }

                // Browse and delete change the DocData copy, show its file name in the editor and
                // write all three fields back to the row. Open leaves the row alone. After a
                // cancelled browse or delete, the copy still holds the row's own values, and those
                // are what gets written back.
                if (e.Button.Equals(edit.Properties.Buttons[0]))
                {
                    BrowseDocument(docData);
                    edit.EditValue = Field.ToString(docData.DocFileName);
                    this.StoreDocData(row, docData);
                }
                else if (e.Button.Equals(edit.Properties.Buttons[1]))
                {
                    this.DeleteDocument(docData);
                    edit.EditValue = Field.ToString(docData.DocFileName);
                    this.StoreDocData(row, docData);
                }
                else if (e.Button.Equals(edit.Properties.Buttons[2]))
                {
                    OpenDocument(docData);
                }
            }
            catch (Exception ex)
            {
                this.ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, ex.ToString());
            }
        }



        private void BrowseDocument(DocData docData)
        {
            this.ShowMessage();

            // Clearing FileName first keeps the dialog from offering the previously chosen file.
            this.openFileDialog.FileName = string.Empty;
            if (this.openFileDialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            try
            {
                // An executable file surfaces as NotSupportedException from LoadDocumentFile and
                // gets the file-type message. Any other read error gets the generic message with
                // details.
                this.LoadDocumentFile(docData, this.openFileDialog.FileName);
            }
            catch (NotSupportedException)
            {
                this.ShowMessage(PanelMessageType.Error, Strings.FILETYPEERROR);
            }
            catch (Exception ex)
            {
                this.ShowMessage(PanelMessageType.Error, Strings.SETERROR, ex.ToString());
            }
        }

        /// <summary>
        /// Fills the DocData from a file on disk. Anything the shell reports as executable is
        /// refused with NotSupportedException before the file is opened.
        /// </summary>
        private void LoadDocumentFile(DocData docData, string fileName)
        {
            if (ShellFileInfo.GetExeType(fileName) != ShellFileInfo.ShellFileType.NonExecutable)
            {
                throw new NotSupportedException();
            }


            FileInfo fileInfo = new FileInfo(fileName);

            byte[] content = null;
            using (FileStream fileStream = fileInfo.OpenRead())
            {
                // A file too long for one byte array produces a message and leaves docData as it
                // was.
                if (fileStream.Length > Int32.MaxValue)
                {
                    this.ShowMessage(PanelMessageType.Error, Strings.FILEMAXSIZEERRFormat(fileInfo.Name));
                    return;
                }

                int size = (int)fileStream.Length;
                content = new byte[size];
                fileStream.Read(content, 0, size);
            }
            // Only the bare file name is kept, and DocType is the extension with its leading dot;
            // for example reports\plan.pdf gives plan.pdf and .pdf.
            docData.DocFileName = Path.GetFileName(fileName);
            docData.DocType = Path.GetExtension(fileName);
            docData.DocContent = content;
        }



        /// <summary>
        /// Fills a DocData from bytes already in memory, using the same field rules as
        /// LoadDocumentFile. Null content leaves the DocData unchanged.
        /// </summary>
        private static void SetDocumentData(DocData docData, byte[] content, string fileName)
        {
            if (content == null)
            {
                return;
            }
            if (content.Length > Int32.MaxValue)
            {
                return;
            }


            docData.DocFileName = fileName;
            docData.DocContent = content;
            docData.DocType = Path.GetExtension(fileName);
        }


        private void OnDocDragEnter(object sender, DragEventArgs e)
        {
            // The copy effect is offered only for file drops with at least one name; any other
            // drag keeps the effect it arrived with.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) == true)
            {
                string[] fileNames = e.Data.GetData(DataFormats.FileDrop) as string[];
                if (fileNames == null || fileNames.Length == 0) { return; }

                e.Effect = DragDropEffects.Copy;
            }
        }

        private void OnDocDragDrop(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(DataFormats.FileDrop)) { return; }

            // The drop point is in screen coordinates, so each grid converts it to its own client
            // space. The parent grid is tested first and focuses the record that was hit; the
            // child grid is tried only on a miss.
            Point point = this.grdParent.PointToClient(new Point(e.X, e.Y));
            int rowIndex = this.grdParent.CalcHitInfo(point).RecordIndex;
            if (rowIndex >= 0)
            {
                this.grdParent.FocusedRecord = rowIndex;
            }
            Control control = this.grdParent;
            if (rowIndex < 0)
            {
                point = this.grdChild.PointToClient(new Point(e.X, e.Y));
                rowIndex = this.gvChild.CalcHitInfo(point).RowHandle;
                if (rowIndex >= 0)
                {
                    this.gvChild.FocusedRowHandle = rowIndex;
                }
                control = this.grdChild;
            }

            // A drop outside every row of both grids does nothing.
            if (rowIndex < 0) { return; }
            this.AttachDroppedFile(e.Data, control);
        }

        private void AttachDroppedFile(IDataObject data, Control control)
        {
            DataRow row = null;
            DocData docData = null;
            if (control.Equals(this.grdParent))
            {
                row = this.CurrentRow() as CollEventTableRow;
                docData = CreateDocData(row);
            }
            else if (control.Equals(this.grdChild))
            {
                row = this.gvChild.GetDataRow(this.gvChild.FocusedRowHandle) as CollEventEntryTableRow;
                docData = CreateDocData(row);
            }
            // With no focused row of a matching type, nothing is attached.
            if (row == null) { return; }


            try
            {
                if (data.GetDataPresent(DataFormats.FileDrop))
                {
                    string[] fileNames = (string[])data.GetData(DataFormats.FileDrop);
                    // Only the first dropped file is attached; any others are ignored.
                    this.LoadDocumentFile(docData, fileNames[0]);

                    this.StoreDocData(row, docData);
                }
            }
            catch (NotSupportedException)
            {
                this.ShowMessage(PanelMessageType.Error, Strings.FILETYPEERROR);
            }
            catch (Exception ex)
            {
                this.ShowMessage(PanelMessageType.Error, Strings.SETERROR, ex.ToString());
            }
        }

        /// <summary>
        /// Asks for confirmation, then sets all three document fields of the DocData to DBNull. The
        /// row changes only when the caller stores the DocData.
        /// </summary>
        private void DeleteDocument(DocData docData)
        {
            this.ShowMessage();

            MsgForm msgBox = new MsgForm();
            try
            {
                msgBox.ShowIcon = MessageBoxIcon.Warning;
                msgBox.ShowMsg = Strings.CONFIRMDELDOC;
                msgBox.ShowDesc = Strings.DELDOC;
                msgBox.ShowDescBackColor = SystemColors.Info;
                msgBox.ShowButtons = MessageBoxButtons.OKCancel;
                if (msgBox.ShowDialog(this) != DialogResult.Yes)
                {
                    return;
                }
            }
            finally
            {
                // The dialog is disposed on every path, including the early return.
                msgBox.Dispose();
            }

            docData.DocFileName = Convert.DBNull;
            docData.DocContent = Convert.DBNull;
            docData.DocType = Convert.DBNull;
        }

        /// <summary>
        /// Wraps ShowDocumentBase with a wait cursor. NotSupportedException, raised for executable
        /// files, becomes the file-type message; other errors are logged and reported.
        /// </summary>
        private void OpenDocument(DocData docData)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                FundingForm.ShowDocumentBase(docData, this);
            }
            catch (NotSupportedException)
            {
                this.ShowMessage(PanelMessageType.Error, Strings.FILETYPEERROR);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                this.ShowMessage(PanelMessageType.Error, Strings.GETERROR, ex.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Uses no form state, only the DocData and a parent control, which owns error dialogs and
        /// receives the process events.
        /// </summary>
        public static void ShowDocumentBase(DocData docData, Control parent)
        {
            if (!Field.HasValue(docData.DocFileName))
            {
                return;
            }

            byte[] content = null;

            // DBNull content is fetched from the database into a new row of the same table that is
            // never added to it and carries only the ID. The bound grid row is therefore left
            // untouched.
            if (docData.DocContent == DBNull.Value)
            {
                if (docData.DocRow is Pellavo.Data.Common.CollEventTableRow)
                {
                    Pellavo.Data.Common.CollEventTableRow newRow = (Pellavo.Data.Common.CollEventTableRow)docData.DocRow.Table.NewRow();
                    newRow.ValEventID = docData.DocID;
                    Pellavo.Data.Rules.CollEventTableRules.GetDocument(Pellavo.Data.Rules.DbConfig.DbSettings, newRow);
                    content = (byte[])newRow.ValDocContent;

                }
                else if (docData.DocRow is Pellavo.Data.Common.CollEventEntryTableRow)
                {
                    Pellavo.Data.Common.CollEventEntryTableRow newRow = (Pellavo.Data.Common.CollEventEntryTableRow)docData.DocRow.Table.NewRow();
                    newRow.ValEventEntryID = docData.DocID;
                    Pellavo.Data.Rules.CollEventEntryTableRules.GetDocument(Pellavo.Data.Rules.DbConfig.DbSettings, newRow);
                    content = (byte[])newRow.ValDocContent;
                }

            }
            else
            {
                content = (byte[])docData.DocContent;
            }



            // Documents go to a subfolder of the user's temp path named by the system code;
            // CreateDirectory does nothing if that folder already exists.
            string dirName = Path.Combine(Path.GetTempPath(), Pellavo.Data.Rules.SysConfig.Value.SystemCode);
            Directory.CreateDirectory(dirName);



            string fileName = Path.Combine(dirName, Field.ToString(docData.DocFileName));
            FileInfo fileInfo = new FileInfo(fileName);
            // An earlier copy may still be read-only from a previous open, so its attribute is
            // reset before deleting. Failures here are swallowed and left to the Create call
            // below.
            if (fileInfo.Exists)
            {
                try
                {
                    fileInfo.Attributes = System.IO.FileAttributes.Normal;
                    fileInfo.Delete();
                }
                catch { }
            }
            using (System.IO.FileStream fileStream = fileInfo.Open(FileMode.Create, FileAccess.Write))
            {
                fileStream.Write(content, 0, content.Length);
            }

            // The executable check runs again on the written file. A match deletes the file and
            // throws, so only non-executable files are started.
            if (ShellFileInfo.GetExeType(fileName) != ShellFileInfo.ShellFileType.NonExecutable)
            {
                try
                {
                    fileInfo.Attributes = System.IO.FileAttributes.Normal;
                    fileInfo.Delete();
                }
                catch { }
                throw new NotSupportedException();
            }

            // The started copy is left read-only, which is why the next open of the same name
            // resets the attribute first.
            fileInfo.Attributes = System.IO.FileAttributes.ReadOnly;

            // ErrorDialog, owned by the parent window, reports a file that cannot be started.
            // Disposing the Process object afterwards releases only that object and does not end
            // the started program.
            Process process = new Process();
            try
            {
                process.StartInfo.FileName = fileName;
                process.StartInfo.ErrorDialog = true;
                process.StartInfo.ErrorDialogParentHandle = parent.Handle;
                process.SynchronizingObject = parent;
                process.EnableRaisingEvents = true;
                process.Start();
            }
            finally
            {
                process.Dispose();
            }

        }

        /// <summary>
        /// Copies the ID and document fields of an event row or an entry row into a new DocData,
        /// and keeps the row for later database fetches. Any other row, including null, returns the
        /// DocData as it was constructed.
        /// </summary>
        DocData CreateDocData(DataRow row)
        {
            var doc = new DocData();
            if (row is CollEventTableRow)
            {
                CollEventTableRow tmp = (CollEventTableRow)row;
                doc.DocID = tmp.ValEventID;
                doc.DocFileName = tmp.ValDocFileName;
                doc.DocType = tmp.ValDocType;
                doc.DocContent = tmp.ValDocContent;
                doc.DocRow = tmp;
            }
            else if (row is Pellavo.Data.Common.CollEventEntryTableRow)
            {
                CollEventEntryTableRow tmp = (CollEventEntryTableRow)row;
                doc.DocID = tmp.ValEventEntryID;
                doc.DocFileName = tmp.ValDocFileName;
                doc.DocType = tmp.ValDocType;
                doc.DocContent = tmp.ValDocContent;
                doc.DocRow = tmp;
            }
            return doc;
        }

        /// <summary>
        /// Writes the three document fields back into an event row or an entry row and returns
        /// true. For null or any other row type it writes nothing and returns false.
        /// </summary>
        bool StoreDocData(DataRow row, DocData doc)
        {
            bool ret = false;
            if (row is CollEventTableRow)
            {
                CollEventTableRow tmp = (CollEventTableRow)row;
                tmp.ValDocFileName = doc.DocFileName;
                tmp.ValDocType = doc.DocType;
                tmp.ValDocContent = doc.DocContent;
                ret = true;
            }
            else if (row is Pellavo.Data.Common.CollEventEntryTableRow)
            {
                CollEventEntryTableRow tmp = (CollEventEntryTableRow)row;
                tmp.ValDocFileName = doc.DocFileName;
                tmp.ValDocType = doc.DocType;
                tmp.ValDocContent = doc.DocContent;
                ret = true;
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// When disposing is true, disposes the popup forms held in fields along with the designer
        /// components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                if (imageForm != null) imageForm.Dispose();
                if (mapForm != null) mapForm.Dispose();
                if (ContactPopupForm != null) ContactPopupForm.Dispose();
                if (FeatureSelectForm != null) FeatureSelectForm.Dispose();
                if (LocationForm != null) LocationForm.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

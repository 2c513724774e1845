using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Caltevan.Common;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraEditors;
using Action = Caltevan.Windows.Forms.Action;

namespace WinApp.Forms
{
    public partial class TourForm : BaseParentChildForm
    {
        /// <summary>
        /// Picks the in-place editor for the child grid's document file name cells: ButtonEdit02
        /// when the cell already holds a value, ButtonEdit03 when it is empty; every other column
        /// keeps its default editor.
        /// </summary>
        private void SetDocRowCellEditor(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.Column.FieldName == this.EventData.CollEventEntryTable.ColDocFileName.ColumnName)
            {
                if (Field.HasValue(e.CellValue))
                {
                    e.RepositoryItem = this.ButtonEdit02;
                    return;
                }
                e.RepositoryItem = this.ButtonEdit03;
            }
        }
        /// <summary>
        /// Redraws the collection map, then returns keyboard focus to the parent grid.
        /// </summary>
        private void RefreshParentAndFocus(object sender, EventArgs e)
        {
            this.ShowCollMap();
            this.grdParent.Focus();
        }
        /// <summary>
        /// Adding is allowed only when the current parent row is a CollEventTableRow that has an
        /// event ID and the child view shows at least one row; sender must be an Action or the cast
        /// throws.
        /// </summary>
        private void UpdateAddEntryEnabled(object sender, EventArgs e)
        {
            CollEventTableRow row = this.CurrentRow() as CollEventTableRow;
            bool enabled = row != null && Field.HasValue(row.ValEventID) && this.gvChild.DataRowCount > 0;
            ((Action)sender).Enabled = enabled;
        }
        private void MoveChildRowUp(object sender, EventArgs e)
        {
            // An offset of -1 moves the focused child row one place up, and focus then goes back
            // to the child grid.
            this.MoveRow(this.gvChild, this.gvChild.FocusedRowHandle, -1);
            this.gvChild.Focus();
        }
        private void UpdateMoveUpEnabled(object sender, EventArgs e)
        {
            // Needs at least two rows and a focused handle above the first one, e.g. with 3 rows,
            // handle 0 disables and handle 1 enables.
            bool enabled = this.gvChild.DataRowCount > 1 && this.gvChild.FocusedRowHandle > 0;
            ((Action)sender).Enabled = enabled;
        }
        private void MoveChildRowDown(object sender, EventArgs e)
        {
            this.MoveRow(this.gvChild, this.gvChild.FocusedRowHandle, 1);
            this.gvChild.Focus();
        }
        private void UpdateMoveDownEnabled(object sender, EventArgs e)
        {
            // Negative handles, meaning no focused data row, are excluded, and the last row
            // (RowCount - 1) cannot move down, e.g. with 3 rows, handle 2 fails 2 < 2 and
            // disables.
            bool enabled = this.gvChild.DataRowCount > 1 && this.gvChild.FocusedRowHandle >= 0 && this.gvChild.FocusedRowHandle < this.gvChild.RowCount - 1;
            ((Action)sender).Enabled = enabled;
        }
        private void AddChildEntry(object sender, EventArgs e)
        {
            this.RefreshEntries();
            this.gvChild.Focus();
        }
        private void UpdateChildHasEntries(object sender, EventArgs e)
        {
            // Counts entries in the dataset table rather than rows visible in the view, so entries
            // hidden by a filter still enable the action.
            bool enabled = this.EventData.CollEventEntryTable.Count > 0;
            ((Action)sender).Enabled = enabled;
        }
        private void OnDocumentEditChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // A sender of the wrong type throws at the cast, so the null check only catches a null
            // sender.
            ButtonEdit edit = (ButtonEdit)sender;
            if (edit == null)
            {
                return;
            }
            bool hasValue = Field.HasValue(e.NewValue);
            // Buttons 1 (clear) and 2 (open) follow whether the new value is non-empty; button 0
            // (browse) is never changed here.
            edit.Properties.Buttons[1].Enabled = hasValue;
            edit.Properties.Buttons[2].Enabled = hasValue;
        }
        private void OnDocumentButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                ButtonEdit edit = (ButtonEdit)sender;
                DataRow row = null;
                TourForm.DocData docData;
                // The grid that hosts the in-place editor decides the target: the parent grid maps
                // to the current CollEventTableRow, the child grid to the focused
                // CollEventEntryTableRow, and any other host does nothing.
                if (((Control)edit).Parent.Equals(this.grdParent))
                {
                    row = this.CurrentRow() as CollEventTableRow;
                    docData = this.ToDocData(row);
                }
                else
                {
                    if (!((Control)edit).Parent.Equals(this.grdChild))
                    {
                        return;
                    }
                    row = this.gvChild.GetDataRow(this.gvChild.FocusedRowHandle) as CollEventEntryTableRow;
                    docData = this.ToDocData(row);
                }
                // Button 0 browses for a file; if the dialog is cancelled, docData is unchanged
                // and the editor and row are rewritten with the same values.
                if (e.Button.Equals(edit.Properties.Buttons[0]))
                {
                    this.BrowseDocumentFile(docData);
                    edit.EditValue = Field.ToString(docData.DocFileName);
                    this.SaveDocToRow(row, docData);
                    return;
                }
                if (e.Button.Equals(edit.Properties.Buttons[1]))
                {
                    // Button 1 clears the document after confirmation, with the same write-back to
                    // the editor and row.
                    this.ConfirmClearDocument(docData);
                    edit.EditValue = Field.ToString(docData.DocFileName);
                    this.SaveDocToRow(row, docData);
                    return;
                }
                if (e.Button.Equals(edit.Properties.Buttons[2]))
                {
                    // Button 2 only opens the document and leaves the row unchanged.
                    this.OpenDocument(docData);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the handler is shown as a system error with the full exception
                // text.
                this.ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, ex.ToString());
            }
        }
        private void BrowseDocumentFile(TourForm.DocData docData)
        {
            base.ShowMessage();
            // Resets the file name so the dialog does not preselect the last chosen file.
            this.FileOpenDialog.FileName = string.Empty;
            if (this.FileOpenDialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            try
            {
                // A NotSupportedException here means the file was classed as executable, and it is
                // shown as a file type error instead of a general one.
                this.LoadDocumentFromFile(docData, this.FileOpenDialog.FileName);
            }
            catch (NotSupportedException)
            {
                base.ShowMessage(PanelMessageType.Error, Strings.FILETYPEERROR);
            }
            catch (Exception exception)
            {
                this.ShowMessage(PanelMessageType.Error, Strings.SETERROR, exception.ToString());
            }
        }
        private void LoadDocumentFromFile(TourForm.DocData docData, string fileName)
        {
            // Any file that ShellFileInfo does not report as NonExecutable is rejected with
            // NotSupportedException, which every caller turns into a file type message.
            if (ShellFileInfo.GetExeType(fileName) != ShellFileInfo.ShellFileType.NonExecutable)
            {
                throw new NotSupportedException();
            }
            FileInfo fileInfo = new FileInfo(fileName);
            byte[] content = null;
            using (FileStream stream = fileInfo.OpenRead())
            {
                // A single byte array holds at most int.MaxValue (2,147,483,647) bytes, so larger
                // files show a size error naming the file and return with docData unchanged.
                if (stream.Length > 2147483647L)
                {
                    base.ShowMessage(PanelMessageType.Error, Strings.FILEMAXSIZEERRFormat(fileInfo.Name));
                    return;
                }
                int length = (int)stream.Length;
                content = new byte[length];
                // The whole file is read into the buffer with one Read call.
                stream.Read(content, 0, length);
            }
            // Only the bare name is kept, e.g. C:\Docs\plan.pdf is stored as plan.pdf with type
            // .pdf.
            docData.DocFileName = Path.GetFileName(fileName);
            docData.DocType = Path.GetExtension(fileName);
            docData.DocContent = content;
        }
        /// <summary>
        /// Fills docData from bytes already in memory and stores fileName exactly as given; null
        /// content leaves docData unchanged.
        /// </summary>
        private static void SetDocumentFromBytes(TourForm.DocData docData, byte[] content, string fileName)
        {
            if (content == null)
            {
                return;
            }
            if ((long)content.Length > 2147483647L)
            {
                return;
            }
            docData.DocFileName = fileName;
            docData.DocContent = content;
            docData.DocType = Path.GetExtension(fileName);
        }
        private void OnDocumentDragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are handled; any other data leaves Effect as it was.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] array = e.Data.GetData(DataFormats.FileDrop) as string[];
                if (array == null || array.Length == 0)
                {
                    return;
                }
                // Only the first dropped file is checked, and its extension must occur within the
                // resource string, ignoring case, for a copy to be allowed.
                if (StringResources.GetString(116716816).Contains(Path.GetExtension(array[0]), StringComparison.InvariantCultureIgnoreCase))
                {
                    e.Effect = DragDropEffects.Copy;
                    return;
                }
                e.Effect = DragDropEffects.None;
            }
        }
        private void OnDocumentDragDrop(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                return;
            }
            // Converts screen coordinates to parent grid coordinates; a negative RecordIndex means
            // the drop missed every parent record.
            Point point = this.grdParent.PointToClient(new Point(e.X, e.Y));
            int hitInfo = this.grdParent.CalcHitInfo(point).RecordIndex;
            Control control = this.grdParent;
            if (hitInfo < 0)
            {
                // Falls back to the child grid, and a hit there focuses that row, because
                // DropDocumentFile reads the focused child row.
                point = this.grdChild.PointToClient(new Point(e.X, e.Y));
                hitInfo = this.gvChild.CalcHitInfo(point).RowHandle;
                if (hitInfo >= 0)
                {
                    this.gvChild.FocusedRowHandle = hitInfo;
                }
                control = this.grdChild;
            }
            // A drop that lands on no row in either grid is ignored.
            if (hitInfo < 0)
            {
                return;
            }
            // DropDocumentFile works on the parent grid's current row or the child grid's focused
            // row.
            this.DropDocumentFile(e.Data, control);
        }
        private void DropDocumentFile(IDataObject data, Control target)
        {
            DataRow row = null;
            TourForm.DocData docData = null;
            // Picks the target row the same way the button handler does, based on which grid
            // received the drop.
            if (target.Equals(this.grdParent))
            {
                row = (this.CurrentRow() as CollEventTableRow);
                docData = this.ToDocData(row);
            }
            else
            {
                if (!target.Equals(this.grdChild))
                {
                    return;
                }
                row = (this.gvChild.GetDataRow(this.gvChild.FocusedRowHandle) as CollEventEntryTableRow);
                docData = this.ToDocData(row);
            }
            // Without a row of either type there is nothing to attach the document to.
            if (row == null)
            {
                return;
            }
            try
            {
                if (data.GetDataPresent(DataFormats.FileDrop))
                {
                    string[] files = (string[])data.GetData(DataFormats.FileDrop);
                    // Only the first dropped file is loaded, then it is written back into the row.
                    this.LoadDocumentFromFile(docData, files[0]);
                    this.SaveDocToRow(row, docData);
                }
            }
            catch (NotSupportedException)
            {
                base.ShowMessage(PanelMessageType.Error, Strings.FILETYPEERROR);
            }
            catch (Exception ex)
            {
                this.ShowMessage(PanelMessageType.Error, Strings.SETERROR, ex.ToString());
            }
        }
        private void ConfirmClearDocument(TourForm.DocData docData)
        {
            base.ShowMessage();
            Caltevan.Windows.Forms.MsgForm msgForm = new Caltevan.Windows.Forms.MsgForm();
            try
            {
                msgForm.ShowIcon = MessageBoxIcon.Exclamation;
                msgForm.ShowMsg = Strings.CONFIRMDELDOC;
                msgForm.ShowDesc = Strings.DELDOC;
                msgForm.ShowDescBackColor = SystemColors.Info;
                msgForm.ShowButtons = MessageBoxButtons.OKCancel;
                // Clearing goes ahead only when the dialog returns Yes; any other result leaves
                // docData unchanged.
                if (msgForm.ShowDialog(this) != DialogResult.Yes)
                {
                    return;
                }
            }
            finally
            {
                ((IDisposable)msgForm).Dispose();
            }
            // All three document fields become DBNull, which the caller then writes to the row
            // through SaveDocToRow.
            docData.DocFileName = DBNull.Value;
            docData.DocContent = DBNull.Value;
            docData.DocType = DBNull.Value;
        }
        private void OpenDocument(TourForm.DocData docData)
        {
            // The wait cursor is restored in finally whether opening succeeds or fails.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                ShowDocumentBase(docData, this);
            }
            catch (NotSupportedException)
            {
                base.ShowMessage(PanelMessageType.Error, Strings.FILETYPEERROR);
            }
            catch (Exception ex)
            {
                // Unexpected errors are logged as well as shown, while file type rejections are
                // only shown.
                Logger.LogError(ex);
                this.ShowMessage(PanelMessageType.Error, Strings.GETERROR, ex.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        public static void ShowDocumentBase(TourForm.DocData docData, Control parent)
        {
            byte[] array = null;
            // Without a file name there is nothing to open, so the method returns silently.
            if (!Field.HasValue(docData.DocFileName))
            {
                return;
            }
            // DBNull content means the bytes were not loaded with the row. A new detached row from
            // the same table gets the ID and is filled by GetDocument, and the bound row is left
            // as it was.
            if (docData.DocContent == DBNull.Value)
            {
                if (docData.DocRow is CollEventTableRow)
                {
                    CollEventTableRow collEventTableRow = (CollEventTableRow)docData.DocRow.Table.NewRow();
                    collEventTableRow.ValEventID = docData.DocID;
                    CollEventTableRules.GetDocument(DbConfig.DbSettings, collEventTableRow);
                    array = (byte[])collEventTableRow.ValDocContent;
                }
                else
                {
                    if (docData.DocRow is CollEventEntryTableRow)
                    {
                        CollEventEntryTableRow collEventEntryTableRow = (CollEventEntryTableRow)docData.DocRow.Table.NewRow();
                        collEventEntryTableRow.ValEventEntryID = docData.DocID;
                        CollEventEntryTableRules.GetDocument(DbConfig.DbSettings, collEventEntryTableRow);
                        array = (byte[])collEventEntryTableRow.ValDocContent;
                    }
                }
            }
            else
            {
                array = (byte[])docData.DocContent;
            }
            // Documents go into a subfolder of the temp path named by the system code;
            // CreateDirectory does nothing if the folder already exists.
            string text = Path.Combine(Path.GetTempPath(), SysConfig.Value.SystemCode);
            Directory.CreateDirectory(text);
            string path = Path.Combine(text, Field.ToString(docData.DocFileName));
            FileInfo fileInfo = new FileInfo(path);
            // A file left from an earlier open may be read-only (see below), so it is made normal
            // before deleting. Errors are swallowed, and if the file is still locked the Open that
            // follows throws to the caller.
            if (fileInfo.Exists)
            {
                try
                {
                    fileInfo.Attributes = FileAttributes.Normal;
                    fileInfo.Delete();
                }
                catch
                {
                }
            }
            using (FileStream fileStream = fileInfo.Open(FileMode.Create, FileAccess.Write))
            {
                fileStream.Write(array, 0, array.Length);
            }
            // The written file is checked again; executable content is deleted and
            // NotSupportedException is raised, which OpenDocument reports as a file type error.
            if (ShellFileInfo.GetExeType(path) != ShellFileInfo.ShellFileType.NonExecutable)
            {
                try
                {
                    fileInfo.Attributes = FileAttributes.Normal;
                    fileInfo.Delete();
                }
                catch
                {
                }
                throw new NotSupportedException();
            }
            // The temp copy is marked read-only before it is started. ErrorDialog shows a start
            // failure in a dialog owned by parent, and disposing the Process object afterwards
            // does not end the started program.
            fileInfo.Attributes = FileAttributes.ReadOnly;
            Process process = new Process();
            try
            {
                process.StartInfo.FileName = path;
                process.StartInfo.ErrorDialog = true;
                process.StartInfo.ErrorDialogParentHandle = parent.Handle;
                process.SynchronizingObject = parent;
                process.EnableRaisingEvents = true;
                process.Start();
            }
            finally
            {
                ((IDisposable)process).Dispose();
            }
        }
        /// <summary>
        /// Copies ID, name, type, content and the row reference for either row type; for a null or
        /// other row it returns a DocData whose fields are left unset.
        /// </summary>
        private TourForm.DocData ToDocData(DataRow row)
        {
            TourForm.DocData docData = new TourForm.DocData();
            if (row is CollEventTableRow)
            {
                CollEventTableRow collEventTableRow = (CollEventTableRow)row;
                docData.DocID = collEventTableRow.ValEventID;
                docData.DocFileName = collEventTableRow.ValDocFileName;
                docData.DocType = collEventTableRow.ValDocType;
                docData.DocContent = collEventTableRow.ValDocContent;
                docData.DocRow = collEventTableRow;
            }
            else
            {
                if (row is CollEventEntryTableRow)
                {
                    CollEventEntryTableRow collEventEntryTableRow = (CollEventEntryTableRow)row;
                    docData.DocID = collEventEntryTableRow.ValEventEntryID;
                    docData.DocFileName = collEventEntryTableRow.ValDocFileName;
                    docData.DocType = collEventEntryTableRow.ValDocType;
                    docData.DocContent = collEventEntryTableRow.ValDocContent;
                    docData.DocRow = collEventEntryTableRow;
                }
            }
            return docData;
        }
        /// <summary>
        /// Writes name, type and content back, but not the ID. It returns true only for the two
        /// known row types and leaves any other row, including null, untouched.
        /// </summary>
        private bool SaveDocToRow(DataRow row, TourForm.DocData docData)
        {
            bool result = false;
            if (row is CollEventTableRow)
            {
                CollEventTableRow collEventTableRow = (CollEventTableRow)row;
                collEventTableRow.ValDocFileName = docData.DocFileName;
                collEventTableRow.ValDocType = docData.DocType;
                collEventTableRow.ValDocContent = docData.DocContent;
                result = true;
            }
            else
            {
                if (row is CollEventEntryTableRow)
                {
                    CollEventEntryTableRow collEventEntryTableRow = (CollEventEntryTableRow)row;
                    collEventEntryTableRow.ValDocFileName = docData.DocFileName;
                    collEventEntryTableRow.ValDocType = docData.DocType;
                    collEventEntryTableRow.ValDocContent = docData.DocContent;
                    result = true;
                }
            }
            return result;
        }
        /// <summary>
        /// Disposes the components container and then each child form that exists, before the base
        /// form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.Components != null)
            {
                this.Components.Dispose();
            }
            if (disposing)
            {
                if (this.ImageChildForm != null) this.ImageChildForm.Dispose();
                if (this.CollLocationChildForm != null) this.CollLocationChildForm.Dispose();
                if (this.FeatureChildForm != null) this.FeatureChildForm.Dispose();
                if (this.MapViewForm != null) this.MapViewForm.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

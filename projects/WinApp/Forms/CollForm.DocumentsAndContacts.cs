/*
 * Manages the collection form's document attachments, contact fields, taxon lookups, item label
 * printing and determination fields. Documents enter the focused document row in docGridView from
 * a file dialog, the clipboard or a drag-drop, through AttachDocumentFile or SetDocumentContent.
 * ShowDocumentBase opens a stored document by writing it to a temp folder and starting it through
 * the shell. Contact and taxon editors look rows up on demand through FindContact, FindTaxonName
 * and DataSetRules seeks. When IsContactReadOnly is true, contact text is masked. A taxon or
 * determination type change clears the determination details on the current collection object, and
 * later detail edits are copied to the matching determination history row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Caltevan.Common;
using Caltevan.Data.Rules;
using Caltevan.Data;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;

using Pellavo.Data.Common;
using Pellavo.Data.Rules;

using DevExpress.Data.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraVerticalGrid.Rows;

namespace WinApp.Forms
{
    public partial class CollForm : ChildForm, ICollFormPopup
    {
        /// <summary>
        /// Only the editor's second button acts, and only for users who hold AccessBits7790 in the
        /// user credential data. The editor, table, column, filter, OnPermitCommentListOpening and
        /// this form are then passed to Utility.ReplaceValues.
        /// </summary>
        private void OnPermitCommentButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                if (!UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, userName, AccessLevel.AccessBits7790))
                {
                    return;
                }
                var be = sender as ComboBoxEdit;
                var cosTable = collectionData.CollObjectPermitTable;
                var cosTable2 = collectionData.CollObjectTable;
                var column = cosTable.ColPermitStatusComment;
                var collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                // The filter keeps rows whose permit status comment is not null and whose object
                // ID belongs to an object of the user's collection. With collID 5, the text ends
                // in "WHERE <collection ID column> = 5)".
                var sqlString = string.Concat(column.ColumnName, " IS NOT NULL AND ", cosTable.ColObjectID.ColumnName, " IN (SELECT ", cosTable2.ColObjectID.ColumnName, " FROM ", cosTable2.TableName, " WHERE ", cosTable2.ColCollID.ColumnName, " = ", collID, ")");
                Utility.ReplaceValues(be, cosTable.TableName, column.ColumnName, sqlString, OnPermitCommentListOpening, this);
            }
        }
        /// <summary>
        /// The second button is enabled from the proposed value, not the committed one, so it
        /// follows the text as it is typed and greys out when the text is cleared.
        /// </summary>
        private void OnRestrictEditChanging(object sender, ChangingEventArgs e)
        {
            var edit = (ButtonEdit)sender;
            if (edit == null) { return; }

            bool enabled = Field.HasValue(e.NewValue);
            edit.Properties.Buttons[1].Enabled = enabled;
        }

        /// <summary>
        /// Acts on the document row focused in docGridView. Button 0 picks a file from disk and
        /// then shows the row's new filename in the editor. Button 1 opens the stored document. Any
        /// exception is shown as a system error warning instead of reaching the grid.
        /// </summary>
        private void OnDocButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                var rw = docGridView.GetDataRow(docGridView.FocusedRowHandle) as CollObjectDocTableRow;
                if (rw == null) { return; }

                var edit = (ButtonEdit)sender;

                if (e.Button.Equals(edit.Properties.Buttons[0]))
                {
                    if (rw != null)
                    {
                        PickDocumentFile(rw);
                        edit.EditValue = Field.ToString(rw.ValDocFilename);
                    }
                }
                else if (e.Button.Equals(edit.Properties.Buttons[1]))
                {
                    if (rw != null)
                    {
                        OpenDocument(rw);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage(PanelMessageType.Warning, Strings.SYSTEMERROR, ex.ToString());
            }
        }

        /// <summary>
        /// The file name is reset so the dialog starts empty. Cancelling leaves the row unchanged.
        /// An executable pick raises NotSupportedException, which is reported as a file type
        /// warning.
        /// </summary>
        private void PickDocumentFile(CollObjectDocTableRow rw)
        {
            ShowMessage();
            openFileDialog.FileName = string.Empty;

            if (openFileDialog.ShowDialog(this) != DialogResult.OK) { return; }
            try
            {
                AttachDocumentFile(rw, openFileDialog.FileName);
            }
            catch (NotSupportedException)
            {
                ShowMessage(PanelMessageType.Warning, Strings.FILETYPEERROR);
            }
            catch (Exception ex)
            {
                ShowMessage(PanelMessageType.Warning, Strings.SETERROR, ex.ToString());
            }
        }

        /// <summary>
        /// Any file the shell classifies as executable is rejected with NotSupportedException.
        /// Otherwise the whole file is read into one array, and the row gets the bare name, the
        /// bytes and the extension with its dot, so "C:\docs\report.pdf" gives "report.pdf" and
        /// ".pdf".
        /// </summary>
        private void AttachDocumentFile(CollObjectDocTableRow rw, string filePath)
        {
            if (ShellFileInfo.GetExeType(filePath) != ShellFileInfo.ShellFileType.NonExecutable) { throw new NotSupportedException(); }
            var file = new FileInfo(filePath);
            byte[] buf = null;
            using (var fs = file.OpenRead())
            {
                // The cast below needs the length to fit in an int. A larger file leaves the row
                // unchanged and shows a size warning naming the file.
                if (fs.Length > int.MaxValue)
                {
                    ShowMessage(PanelMessageType.Warning, Strings.FILEMAXSIZEERRFormat(file.Name));
                    return;
                }
                var bytes = (int)fs.Length;
                buf = new byte[bytes];
                fs.Read(buf, 0, bytes);
            }
            // The row fields are written only after the read has finished, so a read that throws
            // leaves the previous document in place.
            rw.ValDocFilename = Path.GetFileName(filePath);
            rw.ValDocContent = buf;
            rw.ValDocType = Path.GetExtension(filePath);
        }
        /// <summary>
        /// Used for pasted content, where filePath is a generated name such as "TXT_" plus a
        /// timestamp and ".txt". A null buffer leaves the row empty, which PasteDataObject's
        /// finally block then treats as no content.
        /// </summary>
        private static void SetDocumentContent(CollObjectDocTableRow rw, byte[] buf, string filePath)
        {
            if (buf == null) { return; }
            if (buf.Length > int.MaxValue) { return; }
            rw.ValDocFilename = filePath;
            rw.ValDocContent = buf;
            rw.ValDocType = Path.GetExtension(filePath);
        }

        /// <summary>
        /// Only Ctrl+V or Alt+V alone match, because Modifiers must equal a single key.
        /// Ctrl+Shift+V is therefore not taken. Handled stops the editor from running its own
        /// paste.
        /// </summary>
        private void OnPasteKeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Modifiers == Keys.Alt) || (e.Modifiers == Keys.Control))
            {
                if (e.KeyCode == Keys.V)
                {
                    e.Handled = true;
                    PasteFromClipboard();
                }
            }
        }
        private void PasteFromClipboard()
        {
            // The active cell editor is closed before the row's document fields are rewritten by
            // the paste.
            docGridView.CloseEditor();
            PasteDataObject(Clipboard.GetDataObject());
        }
        /// <summary>
        /// Any drop that offers at least one format is accepted as a copy. Whether a usable format
        /// is present is decided only in PasteDataObject.
        /// </summary>
        private void OnDocDragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetFormats().Length != 0)
            {
                e.Effect = DragDropEffects.Copy;
            }
        }
        private void OnDocDragDrop(object sender, DragEventArgs e)
        {
            PasteDataObject(e.Data);
        }
        /// <summary>
        /// Formats are tried in a fixed order: device-independent bitmap, bitmap, file drop, then
        /// the text forms. The first one present decides the outcome, even when it yields nothing.
        /// </summary>
        private void PasteDataObject(IDataObject data)
        {
            var rw = docGridView.GetDataRow(docGridView.FocusedRowHandle) as CollObjectDocTableRow;
            if (rw == null) { return; }

            // The focused row is cleared before the clipboard formats are tried. If no format
            // yields content, the row gets its old document back.
            var oldFilename = rw.ValDocFilename;
            var oldContent = rw.ValDocContent;
            var oldType = rw.ValDocType;
            rw.ValDocFilename = DBNull.Value;
            rw.ValDocContent = DBNull.Value;
            rw.ValDocType = DBNull.Value;

            try
            {
                // The DIB bytes are turned into an Image and re-encoded as PNG. The name is "BMP_"
                // plus the local time as yyyyMMddHHmmss plus ".png". A result of 10 bytes or fewer
                // is dropped, so the finally block restores the old document.
                if (data.GetDataPresent(DataFormats.Dib))
                {
                    const string imgType = @".png";
                    var stream = (MemoryStream)data.GetData(DataFormats.Dib);
                    var img = Utility.DibToImage(stream.ToArray());
                    var buf = ImageHandler.ImageToByteArray(img, imgType);
                    if (buf.Length > 10)
                    {
                        SetDocumentContent(rw, buf, @"BMP_" + DateTime.Now.ToString(@"yyyyMMddHHmmss") + imgType);
                    }
                }
                else if (data.GetDataPresent(DataFormats.Bitmap))
                {
                    const string imgType = @".png";
                    var img = data.GetData(DataFormats.Bitmap) as Image;
                    var buf = ImageHandler.ImageToByteArray(img, imgType);
                    if (buf.Length > 10)
                    {
                        SetDocumentContent(rw, buf, @"BMP_" + DateTime.Now.ToString(@"yyyyMMddHHmmss") + imgType);
                    }
                }
                else if (data.GetDataPresent(DataFormats.FileDrop))
                {
                    // Only the first dropped file is attached. An executable file raises
                    // NotSupportedException and is shown as a file type warning.
                    var listOfStrings = (string[])data.GetData(DataFormats.FileDrop);
                    AttachDocumentFile(rw, listOfStrings[0]);
                }
                else
                {
                    // RTF is stored as ASCII bytes with the type ".rtf". Unicode text, plain text
                    // and string format are stored as UTF-16 bytes with the type ".txt", taken
                    // from the first one present.
                    byte[] buf = null;
                    string imgType = @".txt";
                    if (data.GetDataPresent(DataFormats.Rtf))
                    {
                        buf = Encoding.ASCII.GetBytes(data.GetData(DataFormats.Rtf) as string);
                        imgType = @".rtf";
                    }
                    else if (data.GetDataPresent(DataFormats.UnicodeText))
                    {
                        buf = ToUnicodeBytes(data.GetData(DataFormats.UnicodeText) as string);
                    }
                    else if (data.GetDataPresent(DataFormats.Text))
                    {
                        buf = ToUnicodeBytes(data.GetData(DataFormats.Text) as string);
                    }
                    else if (data.GetDataPresent(DataFormats.StringFormat))
                    {
                        buf = ToUnicodeBytes(data.GetData(DataFormats.StringFormat) as string);
                    }
                    // For UTF-16 text this drops five characters or fewer. "hello" gives 10 bytes
                    // and is ignored, while "hello!" gives 12 and is kept. The return still runs
                    // the finally block.
                    if (buf == null || buf.Length <= 10) { return; }
                    SetDocumentContent(rw, buf, @"TXT_" + DateTime.Now.ToString(@"yyyyMMddHHmmss") + imgType);
                }
            }
            catch (NotSupportedException)
            {
                ShowMessage(PanelMessageType.Warning, Strings.FILETYPEERROR);
            }
            catch (Exception ex)
            {
                ShowMessage(PanelMessageType.Warning, Strings.SETERROR, ex.ToString());
            }
            finally
            {
                // The check uses the filename alone, because each path that stores content also
                // sets a filename.
                if (!Field.HasValue(rw.ValDocFilename))
                {
                    rw.ValDocFilename = oldFilename;
                    rw.ValDocContent = oldContent;
                    rw.ValDocType = oldType;
                }
            }
        }
        /// <summary>
        /// Copies the raw char memory, two bytes per character. On a little-endian machine this
        /// matches UTF-16 without a byte order mark, so "AB" gives 41 00 42 00. A null string
        /// throws, and PasteDataObject reports that as a set error.
        /// </summary>
        private static byte[] ToUnicodeBytes(string text)
        {
            var buf = new byte[text.Length * 2];
            Buffer.BlockCopy(text.ToCharArray(), 0, buf, 0, buf.Length);
            return buf;
        }

        /// <summary>
        /// An executable document is shown as a file type warning. Other errors are logged and
        /// shown as a read error. The wait cursor is reset in every case.
        /// </summary>
        private void OpenDocument(CollObjectDocTableRow rw)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                ShowDocumentBase(rw, this);
            }
            catch (NotSupportedException)
            {
                ShowMessage(PanelMessageType.Warning, Strings.FILETYPEERROR);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                ShowMessage(PanelMessageType.Warning, Strings.GETERROR, ex.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Callable from other forms, with parent owning the error dialog and process events. A row
        /// without a filename does nothing. Content that was not loaded (DBNull) is fetched into a
        /// separate row with the same document ID, so rw itself is not modified.
        /// </summary>
        public static void ShowDocumentBase(CollObjectDocTableRow rw, Control parent)
        {
            if (!Field.HasValue(rw.ValDocFilename))
            {
                return;
            }

            byte[] buf;
            if (rw.ValDocContent == DBNull.Value)
            {
                // NewRow gives a detached row that is never added to the table. Filling it with
                // the document bytes therefore leaves the table's row states as they were.
                var rwDocContent = (CollObjectDocTableRow)rw.Table.NewRow();
                rwDocContent.ValCollObjectDocID = rw.ValCollObjectDocID;
                CollObjectDocTableRules.GetDocument(DbConfig.DbSettings, rwDocContent);
                buf = (byte[])rwDocContent.ValDocContent;
            }
            else
            {
                buf = (byte[])rw.ValDocContent;
            }

            // Files go into a folder named by SystemCode under the user's temp path.
            // CreateDirectory does nothing when the folder exists. The stored filename is used as
            // is, so two documents with the same name share one temp file.
            string tempdir = Path.Combine(Path.GetTempPath(), SysConfig.Value.SystemCode);
            Directory.CreateDirectory(tempdir);
            var filePath = Path.Combine(tempdir, Field.ToString(rw.ValDocFilename));
            var file = new FileInfo(filePath);
            // A file left from an earlier open is set to Normal first, because a read-only file
            // cannot be deleted. Failures are ignored, and the later Open then surfaces any
            // real problem.
            if (file.Exists)
            {
                try
                {
                    file.Attributes = FileAttributes.Normal;
                    file.Delete();
                }
                catch { }
            }
            // FileMode.Create truncates any existing file, which covers the case where the delete
            // above failed on a writable file.
            using (var fs = file.Open(FileMode.Create, FileAccess.Write))
            {
                fs.Write(buf, 0, buf.Length);
            }
            // The written file is checked again because the stored name can come from a paste or
            // from the database. An executable file is removed, and NotSupportedException is
            // thrown.
            if (ShellFileInfo.GetExeType(filePath) != ShellFileInfo.ShellFileType.NonExecutable)
            {
                try
                {
                    file.Attributes = FileAttributes.Normal;
                    file.Delete();
                }
                catch { }
                throw new NotSupportedException();
            }

            // The copy is set to read-only before launch. This is why a later open resets the
            // attributes before deleting it.
            file.Attributes = FileAttributes.ReadOnly;
            // Starting by file path lets the shell choose the associated program. ErrorDialog
            // shows the system error dialog over parent when nothing can open the file. Disposing
            // releases only this handle, and the started program keeps running.
            var process = new Process();
            try
            {
                process.StartInfo.FileName = filePath;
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
        /// The second button opens the contact picker for the current collection object. It is
        /// blocked when the object's current contact is masked as read-only. One ContactForm is
        /// created on first use, reused, and sized 50 pixels smaller than this form in each
        /// direction. Cancelling keeps the value. Exceptions are swallowed, and the cursor is reset
        /// in finally.
        /// </summary>
        private void OnContactSelectPressed(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if (e.Button.Index == 1)
                {
                    var rwOwner = CurrentRow() as CollObjectTableRow;
                    if (rwOwner == null) { return; }

                    var rwContact = FindContact(rwOwner.ValContactID);
                    if (IsContactReadOnly(rwContact))
                    {
                        return;
                    }

                    Cursor.Current = Cursors.WaitCursor;
                    var be = sender as BaseEdit;
                    if (contactForm == null)
                    {
                        contactForm = new ContactForm();
                        contactForm.Size = Size - new Size(50, 50);
                    }
                    var item = contactForm.ShowAsPopup(this, be.EditValue) as ExtContactTableRow;
                    if (item != null)
                    {
                        be.EditValue = item.ValContactID;
                    }
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Only editors placed directly in collObjectGrid update the focused record. Origin name
        /// and donor type are cleared before CopyContactInfo refills the contact data, and Refresh
        /// shows the result. An empty value returns early, so clearing the editor does not clear
        /// the row.
        /// </summary>
        private void OnContactValueChanged(object sender, EventArgs e)
        {
            var edit = sender as BaseEdit;
            if (!Field.HasValue(edit.EditValue))
            {
                return;
            }

            if ((edit.Parent != null) && edit.Parent.Name.Equals(collObjectGrid.Name))
            {
                var grd = collObjectGrid.GetRecordObject(collObjectGrid.FocusedRecord) as DataRowView;
                if (grd != null)
                {
                    var rw = grd.Row as CollObjectTableRow;
                    rw.ValContactID = edit.EditValue;
                    rw.ValOriginName = DBNull.Value;
                    rw.ValDonorTypeID = DBNull.Value;
                    CollObjectTableRules.CopyContactInfo(DbConfig.DbSettings, rw);
                    collObjectGrid.Refresh();
                }
            }
        }
        /// <summary>
        /// With code C12 and full name Field Station, the text is "C12 - Field Station". Contacts
        /// masked as read-only show Strings.ProtectedInfo instead. An unknown ID keeps the default
        /// text. Each call runs a lookup through FindContact.
        /// </summary>
        private void OnContactCustomDisplay(object sender, CustomDisplayTextEventArgs e)
        {
            var rw = FindContact(e.Value);
            if (rw != null)
            {
                if (IsContactReadOnly(rw))
                {
                    e.DisplayText = Strings.ProtectedInfo;
                    return;
                }
                e.DisplayText = Field.ToString(rw.ValContactCode) + @" - " + Field.ToString(rw.ValContactNameFull);
            }
        }
        /// <summary>
        /// Only the full name column uses the alphanumeric comparer, so "Site 2" sorts before "Site
        /// 10". Other columns keep the default sort.
        /// </summary>
        private void OnContactColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            if (e.Column.FieldName == codeData.ExtContactTable.ColContactNameFull.ColumnName)
            {
                e.Result = new AlphanumComparatorFast().Compare(e.Value1, e.Value2);
                e.Handled = true;
            }
        }
        /// <summary>
        /// Works like OnContactSelectPressed, but without a current row and without the read-only
        /// check.
        /// </summary>
        private void OnContactEditPressed(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if (e.Button.Index == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    var be = sender as BaseEdit;
                    if (contactForm == null)
                    {
                        contactForm = new ContactForm();
                        contactForm.Size = Size - new Size(50, 50);
                    }
                    var item = contactForm.ShowAsPopup(this, be.EditValue) as ExtContactTableRow;
                    if (item != null)
                    {
                        be.EditValue = item.ValContactID;
                    }
                }
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Gives the lookup editor the same code, name and masking rules as OnContactCustomDisplay.
        /// </summary>
        private void OnContactLookupDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            var rw = FindContact(e.Value);
            if (rw != null)
            {
                if (IsContactReadOnly(rw))
                {
                    e.DisplayText = Strings.ProtectedInfo;
                    return;
                }
                e.DisplayText = Field.ToString(rw.ValContactCode) + @" - " + Field.ToString(rw.ValContactNameFull);
            }
        }
        private void OnContactLookupColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            if (e.Column.FieldName == codeData.ExtContactTable.ColContactNameFull.ColumnName)
            {
                e.Result = new AlphanumComparatorFast().Compare(e.Value1, e.Value2);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Returns a detached row filled by LookupData, or null when the ID is empty or no row
        /// matches. Each call goes to the database settings in DbConfig.
        /// </summary>
        private ExtContactTableRow FindContact(object contactID)
        {
            if (!Field.HasValue(contactID)) { return null; }
            var rw = codeData.ExtContactTable.NewRow();
            if (DataTableRules.LookupData(DbConfig.DbSettings, codeData.ExtContactTable, contactID, rw))
            {
                return rw;
            }
            return null;
        }
        /// <summary>
        /// True only when the form is in read-only access and the contact's status equals 2. A null
        /// row or a row without an ID counts as not read-only.
        /// </summary>
        private bool IsContactReadOnly(ExtContactTableRow rw)
        {
            if (rw == null) { return false; }
            if (!Field.HasValue(rw.ValContactID)) { return false; }
            if (AccessReadOnly())
            {
                if ((rw.ValStatus).Equals(2))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Follows the same lookup pattern as FindContact, on the taxon name table.
        /// </summary>
        private TaxonNameTableRow FindTaxonName(object taxonNameID)
        {
            if (!Field.HasValue(taxonNameID)) { return null; }
            var rw = taxonData.TaxonNameTable.NewRow();
            if (DataTableRules.LookupData(DbConfig.DbSettings, taxonData.TaxonNameTable, taxonNameID, rw))
            {
                return rw;
            }
            return null;
        }
        /// <summary>
        /// The second button opens the label dialog for the focused item tree node, using the first
        /// label type and count with Label_1. PostEditor commits a pending value from itemGrid2
        /// before the row is read. Rows missing an item ID or type are skipped, and exceptions are
        /// swallowed.
        /// </summary>
        private void OnItemLabelPressed(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if (e.Button.Index == 1)
                {
                    itemGrid2.PostEditor();
                    var node = itemTree.FocusedNode;
                    if (node == null) { return; }
                    var rw = (CollItemTableRow)((DataRowView)itemTree.GetDataRecordByNode(node)).Row;
                    if (rw == null) { return; }
                    if (!Field.HasValue(rw.ValItemID) || !Field.HasValue(rw.ValItemTypeID)) { return; }
                    using (var frm = new ItemLabelForm())
                    {
                        frm.ItemID = rw.ValItemID;
                        frm.ItemTypeID = rw.ValItemTypeID;
                        frm.LabelTypeID = rw.ValLabelTypeID;
                        frm.LabelCount = rw.ValLabelCount;
                        frm.LabelUsage = LabelUsageType.Label_1;
                        frm.ShowDialog(this);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Matches OnItemLabelPressed, but passes the second label type and count and Label_2.
        /// </summary>
        private void OnItemLabelSecondPressed(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if (e.Button.Index == 1)
                {
                    itemGrid2.PostEditor();
                    var node = itemTree.FocusedNode;
                    if (node == null) { return; }
                    var rw = (CollItemTableRow)((DataRowView)itemTree.GetDataRecordByNode(node)).Row;
                    if (rw == null) { return; }
                    if (!Field.HasValue(rw.ValItemID) || !Field.HasValue(rw.ValItemTypeID)) { return; }
                    using (var frm = new ItemLabelForm())
                    {
                        frm.ItemID = rw.ValItemID;
                        frm.ItemTypeID = rw.ValItemTypeID;
                        frm.LabelTypeID = rw.ValLabelTypeID2;
                        frm.LabelCount = rw.ValLabelCount2;
                        frm.LabelUsage = LabelUsageType.Label_2;
                        frm.ShowDialog(this);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Refills TaxonName01View from the typed text, except while the popup is open. Only the
        /// first word is used, and a leading "*" becomes "%", so "*aris alba" searches "%aris"
        /// through Field.LikeValue. When e.Clear is set, only the table is emptied. The restriction
        /// combobox value is put back afterwards, whatever the fill did to it.
        /// </summary>
        private void OnTaxonLookUpFill(object sender, FillLookUpTableEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            var lke = sender as LookUpEdit;
            var dsCollection = DataBinding.CurrentDataTable(collObjectGrid.DataSource).DataSet as CollectionDataSet;
            var temp = restrictComboBox.EditValue;
            if (lke.IsPopupOpen)
            {
                return;
            }
            try
            {
                dsCollection.TaxonName01View.Clear();
                if (e.Clear) { return; }

                var displayVal = (StringExtensions.FirstWord(e.DisplayValue.ToString()));
                if (displayVal.StartsWith(@"*"))
                {
                    displayVal = @"%" + displayVal.Substring(1);
                }

                var rwTree = dsCollection.TaxonName01View.NewRow();
                rwTree.ValTaxonName = Field.LikeValue(displayVal);
                var collID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                // The query is limited to the taxon group of the user's collection. The limit is
                // cleared again afterwards, also when the seek throws, so later queries on this
                // table are not filtered.
                DataTableRules.SetTableAuth(rwTree.Table, CollectionTableRules.GetTaxGroup(DbConfig.DbSettings, codeData.CollectionTable, collID));
                try
                {
                    DataSetRules.SeekDataDirect(DbConfig.DbSettings, dsCollection, rwTree, null);
                }
                finally
                {
                    DataTableRules.SetTableAuth(rwTree.Table, string.Empty);
                }
            }
            catch(Exception ex)
            {
                Logger.LogError(ex);
            }
            finally
            {
                restrictComboBox.EditValue = temp;
                Cursor.Current = Cursors.Default;
            }
            return;
        }

        /// <summary>
        /// The second button opens one reused TaxaForm picker. The chosen taxon is seeked into
        /// TaxonName01View before the edit value is set, so the lookup holds a row for that ID. The
        /// ID is stored as int, and exceptions are discarded.
        /// </summary>
        private void OnTaxaButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if (e.Button.Index == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    var be = sender as BaseEdit;
                    if (taxaForm == null)
                    {
                        taxaForm = new TaxaForm();
                        taxaForm.Size = Size - new Size(50, 50);
                    }
                    var item = taxaForm.ShowAsPopup(this, be.EditValue) as TaxonTableRow;
                    if (item != null)
                    {
                        var table = collectionData.TaxonName01View;
                        var rw = table.NewRow() as TaxonName01ViewRow;
                        rw.ValTaxonID = item.ValTaxonID;
                        DataSetRules.SeekDataDirect(DbConfig.DbSettings, table, rw, null);
                        be.EditValue = (int)item.ValTaxonID;
                    }
                }
            }
            catch (Exception ex)
            { ex.ToString(); }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Returns early when the value already equals the object's taxon. The row is matched on
        /// the ColTaxonIDMod column as text. The object gets that row's taxon and name IDs, or
        /// DBNull when nothing matches. The determination details are then cleared, and the
        /// restriction combobox takes the taxon's restriction.
        /// </summary>
        private void OnTaxonLookUpChanged(object sender, EventArgs e)
        {
            var lke = sender as LookUpEdit;
            var rwOwner = CurrentRow() as CollObjectTableRow;
            if (lke == null || rwOwner == null) { return; }
            if (lke.EditValue != null && (lke.EditValue).Equals(rwOwner.ValTaxonID)) { return; }
            TaxonName01ViewRow rwTaxon = null;
            if (Field.HasValue(lke.EditValue))
            {
                var table = collectionData.TaxonName01View;
                rwTaxon = DataTableRules.FindRowByField(table, table.ColTaxonIDMod, Field.ToString(lke.EditValue)) as TaxonName01ViewRow;
                // For values above 1000000, the real taxon ID of the matched row is seeked into
                // the view and set as the editor value. Events are locked while setting it, so
                // this handler does not run again for that change.
                if (rwTaxon != null && Convert.ToInt32(lke.EditValue) > 1000000)
                {
                    var rwTree = table.NewRow() as TaxonName01ViewRow;
                    rwTree.ValTaxonID = rwTaxon.ValTaxonID;
                    DataSetRules.SeekDataDirect(DbConfig.DbSettings, table, rwTree, null);
                    lke.Properties.LockEvents();
                    lke.EditValue = rwTaxon.ValTaxonID;
                    lke.Properties.UnLockEvents();
                }
            }
            rwOwner.ValTaxonID = rwTaxon != null ? rwTaxon.ValTaxonID : DBNull.Value;
            rwOwner.ValDetNameID = rwTaxon != null ? rwTaxon.ValNameID : DBNull.Value;
            rwOwner.ValDetPerson = DBNull.Value;
            rwOwner.ValDetDate = DBNull.Value;
            rwOwner.ValDetLevelID = DBNull.Value;
            rwOwner.ValDetRefPubl = DBNull.Value;
            rwOwner.ValDetComment = DBNull.Value;
            restrictComboBox.EditValue = rwTaxon != null ? rwTaxon.ValRestrictID : DBNull.Value;
        }

        /// <summary>
        /// A new determination type clears the same determination details as a taxon change. A null
        /// value is stored as DBNull.
        /// </summary>
        private void OnDetTypeChanged(object sender, EventArgs e)
        {
            var lke = sender as BaseEdit;
            var rwOwner = CurrentRow() as CollObjectTableRow;
            if (lke == null || rwOwner == null) { return; }
            if (lke.EditValue != null && (lke.EditValue).Equals(rwOwner.ValDetTypeID)) { return; }
            rwOwner.ValDetTypeID = lke.EditValue != null ? lke.EditValue : DBNull.Value;
            rwOwner.ValDetPerson = DBNull.Value;
            rwOwner.ValDetDate = DBNull.Value;
            rwOwner.ValDetLevelID = DBNull.Value;
            rwOwner.ValDetRefPubl = DBNull.Value;
            rwOwner.ValDetComment = DBNull.Value;
        }

        /// <summary>
        /// Only changes to the level, publication reference and comment columns are copied, using a
        /// list built once on first use. The focused record is committed first. When
        /// IsNewDetHistory reports a new history entry for the current history count, or no history
        /// row matches, nothing is copied.
        /// </summary>
        private void OnDetColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            if (detailColumns == null)
            {
                var table = collectionData.CollObjectTable;
                detailColumns = new List<DataColumn>(new DataColumn[] { table.ColDetLevelID, table.ColDetRefPubl, table.ColDetComment });
            }
            if (!detailColumns.Contains(e.Column)) { return; }

            var rwOwner = CurrentRow() as CollObjectTableRow;
            var count = collectionData.DetHistoryTable.Count;
            collObjectGrid.UpdateFocusedRecord();
            if (CollObjectTableRules.IsNewDetHistory(rwOwner, count))
            {
                return;
            }
            var rwDetHist = FindDetHistoryRow(rwOwner);
            if (rwDetHist == null) { return; }
            // History columns mostly share the collection object's column names. Date and level
            // are mapped to the history table's own column names before the proposed value is
            // written.
            string name = e.Column.ColumnName;
            if (name == collectionData.CollObjectTable.ColDetDate.ColumnName)
            {
                name = collectionData.DetHistoryTable.ColDetDate.ColumnName;
            }
            else if (name == collectionData.CollObjectTable.ColDetLevelID.ColumnName)
            {
                name = collectionData.DetHistoryTable.ColDetLevelID.ColumnName;
            }
            rwDetHist[name] = e.ProposedValue;
        }
    }
}

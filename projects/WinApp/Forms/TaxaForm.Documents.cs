/*
 * Moves document content between the clipboard or drag-and-drop and the focused document row of
 * the lower grid, and opens stored documents with the shell. PasteDocument clears the row's
 * filename, content and type, then fills them from the first data format it finds: image, dropped
 * file, or text. If no filename ends up set, the old values are restored. ShowDocumentBase fetches
 * the content from the database when needed, writes it to a read-only temp file and starts it;
 * OpenDocument wraps this with a wait cursor and error messages.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using Pellavo.Data;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;

namespace WinApp.Forms
{
    public partial class TaxaForm : ChildForm, ITaxaFormPopup
    {
        private void PasteDocument(IDataObject e)
        {
            // Pasting replaces the content of the row focused in the lower grid; without a
            // document row there is nothing to paste into.
            TaxonDocTableRow newDocument = LowerTargetGridView.GetDataRow(LowerTargetGridView.FocusedRowHandle) as TaxonDocTableRow;
            if (newDocument == null)
                return;

            object oldFilename = newDocument.ValDocFilename;
            object oldContent = newDocument.ValDocContent;
            object oldType = newDocument.ValDocType;

            // The three fields are cleared first so the finally block can detect, by an empty
            // filename, that no branch assigned a new document.
            newDocument.ValDocFilename = DBNull.Value;
            newDocument.ValDocContent = DBNull.Value;
            newDocument.ValDocType = DBNull.Value;

            try
            {
                byte[] docContent;
                // image
                if (e.GetDataPresent(DataFormats.Dib))
                {
                    string extension = ".bmp";
                    // A device-independent bitmap arrives as a MemoryStream; its bytes are turned
                    // into an Image and saved as .bmp, and a generated clipboard name with a
                    // timestamp becomes the filename.
                    byte[] imageData = ImageHandler.ImageToByteArray(Utility.DibToImage(((MemoryStream)e.GetData(DataFormats.Dib)).ToArray()), extension);
                    // Results of 10 bytes or fewer are treated as empty and ignored, which leaves
                    // the filename unset so the old values come back.
                    if (imageData.Length > 10)
                    {
                        // ClipBoard
                        AssignDocumentContent(newDocument, imageData, "ClipBoard" + DateTime.Now.ToString("_yyyyMMdd_HHmmss") + extension);
                    }
                }

                else if (e.GetDataPresent(DataFormats.Bitmap))
                {
                    string extension = ".bmp";
                    byte[] imageData = ImageHandler.ImageToByteArray((e.GetData(DataFormats.Bitmap) as Image), extension);
                    if (imageData.Length > 10)
                    {
                        // ClipBoard
                        AssignDocumentContent(newDocument, imageData, "ClipBoard" + DateTime.Now.ToString("_yyyyMMdd_HHmmss") + extension);
                    }
                }

                // file
                else if (e.GetDataPresent(DataFormats.FileDrop))
                {
                    string[] files = (string[])e.GetData(DataFormats.FileDrop);
                    // Only the first dropped file is loaded; any others in the list are ignored.
                    LoadDocumentFile(newDocument, files[0]);
                }
                else
                {
                    docContent = null;
                    string extenstion = ".txt";
                    if (e.GetDataPresent(DataFormats.Rtf))
                    {
                        // RTF is plain markup text, so it is stored as ASCII bytes under a .rtf
                        // name, while other text falls back to .txt.
                        docContent = System.Text.Encoding.ASCII.GetBytes(e.GetData(DataFormats.Rtf) as string);
                        extenstion = ".rtf";
                    }
                    else if (e.GetDataPresent(DataFormats.UnicodeText))
                        docContent = StringToUnicodeBytes(e.GetData(DataFormats.UnicodeText) as string);
                    else if (e.GetDataPresent(DataFormats.Text))
                        docContent = StringToUnicodeBytes(e.GetData(DataFormats.Text) as string);
                    else if (e.GetDataPresent(DataFormats.StringFormat))
                        docContent = StringToUnicodeBytes(e.GetData(DataFormats.StringFormat) as string);

                    // Unicode text uses two bytes per character, so a 5-character string gives 10
                    // bytes and is dropped, while 6 characters give 12 bytes and are kept.
                    if (docContent == null || docContent.Length <= 10)
                        return;

                    AssignDocumentContent(newDocument, docContent, "Opmerkingen" + DateTime.Now.ToString("_yyyyMMdd_HHmmss") + extenstion);
                }
            }
            catch (NotSupportedException)
            {
                // A NotSupportedException is reported as a file-type error rather than the generic
                // set error.
                this.ShowMessage(PanelMessageType.Error, Strings.FILETYPEERROR);
            }
            catch (Exception ex)
            {
                this.ShowMessage(PanelMessageType.Error, Strings.SETERROR, ex.ToString());
            }
            finally
            {
                // Restores the previous document after an early return, an ignored paste or an
                // exception, so a failed paste leaves the row unchanged.
                if (!Field.HasValue(newDocument.ValDocFilename))
                {
                    newDocument.ValDocFilename = oldFilename;
                    newDocument.ValDocContent = oldContent;
                    newDocument.ValDocType = oldType;
                }
            }
        }

        /// <summary>
        /// Copies the raw UTF-16 code units of the string, two bytes per char, so "abc" becomes 6
        /// bytes; this matches the in-memory char order rather than a chosen encoding.
        /// </summary>
        private static byte[] StringToUnicodeBytes(string data)
        {
            byte[] returnData = new byte[data.Length * 2];
            Buffer.BlockCopy(data.ToCharArray(), 0, returnData, 0, returnData.Length);
            return returnData;
        }


        private void OpenDocument(TaxonDocTableRow r)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // A NotSupportedException from here means the content was judged executable and
                // was not started.
                TaxaForm.ShowDocumentBase(r, this);
            }
            catch (NotSupportedException)
            {
                this.ShowMessage(PanelMessageType.Error, Strings.FILETYPEERROR);
            }
            catch (Exception ex)
            {
                Caltevan.Common.Logger.LogError(ex);
                this.ShowMessage(PanelMessageType.Error, Strings.GETERROR, ex.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        public static void ShowDocumentBase(TaxonDocTableRow rw, Control parent)
        {
            if (!Field.HasValue(rw.ValDocFilename))
                return;

            byte[] docContent;

            // Rows may be loaded without their content; a scratch row carrying only the document
            // ID is then filled from the database so the grid row itself is left untouched.
            if (rw.ValDocContent == DBNull.Value)
            {
                TaxonDocTableRow dh = rw.Table.NewRow();
                dh.ValTaxonDocID = rw.ValTaxonDocID;
                TaxonDocTableRules.GetDocument(DbConfig.DbSettings, dh);
                docContent = (byte[])dh.ValDocContent;
            }
            else
                docContent = (byte[])rw.ValDocContent;

            // Documents are written to a folder named after the system code under the user's temp
            // path, keeping the stored filename so the shell can pick a program by its extension.
            string tempDir = Path.Combine(Path.GetTempPath(), SysConfig.Value.SystemCode);
            Directory.CreateDirectory(tempDir);

            string tempFile = Path.Combine(tempDir, Field.ToString(rw.ValDocFilename));
            FileInfo fi = new FileInfo(tempFile);

            // An earlier copy may still be marked read-only from a previous open, so the attribute
            // is reset before deleting; failures are ignored and FileMode.Create then overwrites.
            if (fi.Exists)
            {
                try
                {
                    fi.Attributes = FileAttributes.Normal;
                    fi.Delete();
                }
                catch
                { }
            }

            using (FileStream fs = fi.Open(FileMode.Create, FileAccess.Write))
                fs.Write(docContent, 0, docContent.Length);

            // The written file is checked by its type; anything executable is deleted again and
            // rejected with NotSupportedException.
            if (ShellFileInfo.GetExeType(tempFile) != ShellFileInfo.ShellFileType.NonExecutable)
            {
                try
                {
                    fi.Attributes = FileAttributes.Normal;
                    fi.Delete();
                }
                catch
                { }
                throw new NotSupportedException();
            }
            // The temp copy is made read-only so edits in the opening program are not mistaken for
            // changes to the stored document.
            fi.Attributes = FileAttributes.ReadOnly;

            using (Process proc = new Process())
            {
                // Starting the file path through the shell opens it with its associated program,
                // and ErrorDialog lets the shell show its own error, owned by the parent window,
                // when no association exists.
                proc.StartInfo.FileName = tempFile;
                proc.StartInfo.ErrorDialog = true;
                proc.StartInfo.ErrorDialogParentHandle = parent.Handle;
                proc.SynchronizingObject = parent;
                proc.EnableRaisingEvents = true;
                proc.Start();
            }
        }

        /// <summary>
        /// Besides the designer components, the child forms and editors this form holds are
        /// disposed with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && Components != null)
                Components.Dispose();
            if (disposing)
            {
                if (NextTaxaForm != null) NextTaxaForm.Dispose();
                if (GroupEditor != null) GroupEditor.Dispose();
                if (PublicationEditor != null) PublicationEditor.Dispose();
                if (ImageViewer != null) ImageViewer.Dispose();
                if (SiblingTaxaForm != null) SiblingTaxaForm.Dispose();
                if (SynonymTaxaForm != null) SynonymTaxaForm.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}

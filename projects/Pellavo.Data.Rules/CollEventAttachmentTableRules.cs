/*
 * Validates attachment rows for a collection event and packs one event's attachments into a zip
 * archive. Table validation raises SyncTable, then validates each row. Row validation commits
 * edits, raises SyncRow, skips rows that are deleted, detached or unchanged, assigns a missing ID,
 * decides whether document content may be null, and flags a missing filename or type.
 * CreateAttachmentFile loads one event's attachments and view rows and drops view rows whose
 * permit has no attachment. It writes a tab-separated summary through TableToTSVString and saves
 * it, with each document's bytes, into a zip file.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using Caltevan.Data.Access;
using Caltevan.Data.Rules;

namespace Pellavo.Data.Rules
{
    public class CollEventAttachmentTableRules : DataTableRules
    {
        public CollEventAttachmentTableRules()
            : base() { }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataTableRules.TableRulesSyncTableEventHandler SyncTableEvent;

        /// <summary>
        /// Custom accessors store subscribers in the private delegate fields, so Validate can test
        /// those fields for null and invoke them directly.
        /// </summary>
        public override event DataTableRules.TableRulesSyncTableEventHandler SyncTable
        {
            add { SyncTableEvent = (DataTableRules.TableRulesSyncTableEventHandler)System.Delegate.Combine(SyncTableEvent, value); }
            remove { SyncTableEvent = (DataTableRules.TableRulesSyncTableEventHandler)System.Delegate.Remove(SyncTableEvent, value); }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataTableRules.TableRulesSyncRowEventHandler SyncRowEvent;

        public override event DataTableRules.TableRulesSyncRowEventHandler SyncRow
        {
            add { SyncRowEvent = (DataTableRules.TableRulesSyncRowEventHandler)System.Delegate.Combine(SyncRowEvent, value); }
            remove { SyncRowEvent = (DataTableRules.TableRulesSyncRowEventHandler)System.Delegate.Remove(SyncRowEvent, value); }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private IdGen IdGenSeq = new IdGen();

        /// <summary>
        /// Nothing needs formatting for this table before a seek.
        /// </summary>
        public override void FormatSeek(DataRow rwBase)
        {
        }

        public override void Validate(Caltevan.Data.Access.DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
        {
            // The cast throws InvalidCastException unless dtBase is the generated attachment table
            // type.
            Pellavo.Data.Common.CollEventAttachmentTable tbl = (Pellavo.Data.Common.CollEventAttachmentTable)dtBase;

            // Raised once, with the table as sender, before any row is validated.
            if (this.SyncTableEvent != null)
            {
                this.SyncTableEvent(dtBase, new System.EventArgs());
            }

            for (int i = 0; i < tbl.Count; i++)
            {
                this.Validate(dbSettings, tbl[i], lookupDataSet);
            }
        }

        public override void Validate(Caltevan.Data.Access.DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
        {
            Pellavo.Data.Common.CollEventAttachmentTableRow rw = (Pellavo.Data.Common.CollEventAttachmentTableRow)rwBase;

            // Old errors are cleared so only the ones found on this pass remain, and EndEdit
            // commits pending edits so RowState reflects them.
            if (rw.HasErrors)
            {
                rw.ClearErrors();
            }
            rw.EndEdit();

            // Deleted rows return before SyncRow handlers can see them.
            if (rw.RowState == DataRowState.Deleted)
            {
                return;
            }

            if (this.SyncRowEvent != null)
            {
                this.SyncRowEvent(rw, new System.EventArgs());
            }

            // Checked again because a SyncRow handler may have deleted or detached the row.
            if (rw.RowState == DataRowState.Deleted || rw.RowState == DataRowState.Detached)
            {
                return;
            }

            // An unchanged row needs no ID or content checks.
            if (rw.RowState == DataRowState.Unchanged)
            {
                return;
            }

            // A row whose ID is null, 0 or negative, for example -3, gets the next ID from
            // IdGenSeq for its table.
            if (Convert.IsDBNull(rw.ValEventAttachID) || Convert.ToInt32(rw.ValEventAttachID) <= 0)
            {
                rw.ValEventAttachID = IdGenSeq.NextId(dbSettings, rw.Table);
            }

            // For a modified row with null content, the content is fetched only when the column is
            // marked for update, and null is then allowed. Added rows, and rows with content,
            // require non-null. AllowDBNull is set on the shared column, so it reflects the last
            // row validated.
            if (Convert.IsDBNull(rw.ValDocContent) && rw.RowState != DataRowState.Added)
            {
                if (DataTableRules.GetColUpdate(rw.Table.ColDocContent))
                {
                    CollEventAttachmentTableRules.GetDocument(dbSettings, rw);
                }

                rw.Table.ColDocContent.AllowDBNull = true;
            }
            else
            {
                rw.Table.ColDocContent.AllowDBNull = false;
            }

            // Either a missing filename or a missing type puts the error on the filename column.
            if (Field.ToValue(rw.ValDocFilename) == null || Field.ToValue(rw.ValDocType) == null)
            {
                rw.SetColumnError(rw.Table.ColDocFilename, DataTableRules.ValueMissingText());
            }

            // Called last, after any column error has been set.
            base.PostValidate(rw);
        }

        /// <summary>
        /// Reads only the DocContent column for rw from the database, opening and disposing a
        /// DataSetAccess on every call.
        /// </summary>
        public static void GetDocument(Caltevan.Data.Access.DbSettings dbSettings, Pellavo.Data.Common.CollEventAttachmentTableRow rw)
        {
            using (DataSetAccess dbAccess = new DataSetAccess(dbSettings))
            {
                rw = (Pellavo.Data.Common.CollEventAttachmentTableRow)dbAccess.GetFieldData(rw, new DataColumn[]
                {
                    rw.Table.ColDocContent
                });
            }
        }

        public static void CreateAttachmentFile(Caltevan.Data.Access.DbSettings dbSettings, object eventID, string fileName)
        {
            Pellavo.Data.Common.EventDataSet dstPellavo = new Pellavo.Data.Common.EventDataSet();
            // Constraints are turned off so the two tables in the dataset can be loaded
            // independently.
            dstPellavo.EnforceConstraints = false;

            Pellavo.Data.Common.CollEventEntry01View tblCollView = dstPellavo.CollEventEntry01View;
            Pellavo.Data.Common.CollEventAttachmentTable tblAttachment = dstPellavo.CollEventAttachmentTable;

            Pellavo.Data.Common.CollEventAttachmentTableRow rwAttachment = tblAttachment.NewRow();
            rwAttachment.ValEventID = eventID;
            // Loads the attachment rows for eventID, with the unsaved rwAttachment holding the
            // search value.
            DataSetRules.SeekDataDirect(dbSettings, tblAttachment, rwAttachment, tblAttachment.ColDocFilename.ColumnName);

            // Captions become the TSV header. PermitStatus is switched to string so it can hold
            // enum names in place of numbers.
            tblCollView.ColEntryName.Caption = "Event";
            tblCollView.ColEntryInfo1.Caption = "Permit Info";
            tblCollView.ColPermitStatus.Caption = "Permit Status";
            tblCollView.ColPermitStatus.DataType = typeof(string);
            tblCollView.ColDocFileName.Caption = "File Name";

            OptimizeTableSearch(tblCollView, true, false, new DataColumn[]
            {
                tblCollView.ColEntryName,
                tblCollView.ColEntryInfo1,
                tblCollView.ColPermitID,
                tblCollView.ColPermitStatus,
                tblCollView.ColDocFileName
            });

            Pellavo.Data.Common.CollEventEntry01ViewRow rwCollView = tblCollView.NewRow();
            rwCollView.ValEventID = eventID;
            DataSetRules.SeekDataDirect(dbSettings, tblCollView, rwCollView, tblCollView.ColEntryName.ColumnName);

            // The loop runs backwards because it removes rows as it goes.
            for (int i = tblCollView.Count - 1; i >= 0; i--)
            {
                Pellavo.Data.Common.CollEventEntry01ViewRow row = tblCollView[i];

                // A view row is dropped when it has a permit ID that no attachment row shares,
                // while rows without a permit ID stay. A kept status number is replaced by its
                // PermitStatusType name with underscores turned into spaces, so a name such as A_B
                // becomes "A B".
                if (Field.HasValue(row.ValPermitID) && DataTableRules.FindRowByField(tblAttachment, tblAttachment.ColPermitID, Field.ToString(row.ValPermitID)) == null)
                {
                    tblCollView.RemoveRow(row);
                }
                else if (Field.HasValue(row.ValPermitStatus))
                {
                    row.ValPermitStatus = System.Enum.GetName(typeof(PermitStatusType), Convert.ToInt32(row.ValPermitStatus)).Replace('_', ' ');
                }
            }

            // Hides the permit ID from the summary, although it was still used in the filtering
            // above.
            CollEventAttachmentTableRules.SetColSelect(tblCollView.ColPermitID, false);

            // The summary is null when no view rows remain; no file is written only when both
            // tables are empty.
            string data = CollEventAttachmentTableRules.TableToTSVString(tblCollView);
            if (tblCollView.Count == 0 && tblAttachment.Rows.Count == 0) { return; }

            // Any existing file is deleted so the archive is built fresh.
            if (System.IO.File.Exists(fileName))
            {
                System.IO.File.Delete(fileName);
            }

            string dataDir = "Data";

            using (Ionic.Zip.ZipFile zipFile = new Ionic.Zip.ZipFile())
            {
                // Zip64 is used only if sizes need it; the I/O buffer is 512 KB.
                zipFile.UseZip64WhenSaving = Ionic.Zip.Zip64Option.AsNecessary;
                zipFile.BufferSize = 524288;

                // The summary entry and the Data folder are added only when there are summary
                // rows.
                if (data != null)
                {
                    zipFile.AddEntry("Event Permit Summary.tsv", data);
                    zipFile.AddDirectoryByName(dataDir);
                }

                // Rows with an empty filename are skipped. AttachType 1 places the file under
                // Data/, and the row's content is cleared once its bytes are handed to the entry.
                foreach (Pellavo.Data.Common.CollEventAttachmentTableRow row in tblAttachment.Rows)
                {
                    string name = Field.ToString(row.ValDocFilename);
                    if (name.Length > 0)
                    {
                        if (row.ValAttachType.Equals(1))
                        {
                            name = dataDir + "/" + name;
                        }

                        zipFile.AddEntry(name, (byte[])row.ValDocContent);

                        row.ValDocContent = Convert.DBNull;
                    }
                }

                // A threshold of -1 turns off the library's parallel deflate before saving.
                zipFile.ParallelDeflateThreshold = -1;
                zipFile.Save(fileName);
            }
        }

        /// <summary>
        /// Returns null for a table with no rows. Otherwise it writes a header of selected column
        /// captions and then one line per row in DefaultView order. Every field is quoted with
        /// embedded quotes doubled, so He said "hi" becomes "He said ""hi""".
        /// </summary>
        public static string TableToTSVString(DataTable tbl)
        {
            if (tbl.Rows.Count == 0)
            {
                return null;
            }

            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            int i = 0;
            foreach (DataColumn column in tbl.Columns)
            {
                if (CollEventAttachmentTableRules.GetColSelect(column) )
                {
                    // i counts the selected columns written so far, so a tab goes before every
                    // column but the first.
                    if (i > 0)
                    {
                        builder.Append('\t');
                    }
                    builder.AppendFormat("\"{0}\"", column.Caption.Replace("\"", "\"\""));

                    i++;
                }
            }

            builder.Append(Environment.NewLine);

            i = 0;
            foreach (DataRowView rowView in tbl.DefaultView)
            {
                DataRow row = rowView.Row;
                foreach (DataColumn column in tbl.Columns)
                {
                    if (CollEventAttachmentTableRules.GetColSelect(column))
                    {
                        if (i > 0)
                        {
                            builder.Append('\t');
                        }

                        // DateTime values use a fixed yyyy-MM-dd HH:mm:ss form, and a null date is
                        // written as an empty quoted field.
                        if (column.DataType == typeof(DateTime))
                        {
                            if (Field.HasValue(row[column]))
                            {
                                builder.AppendFormat("\"{0}\"", ((DateTime)row[column]).ToString("yyyy-MM-dd HH:mm:ss"));
                            }
                            else
                            {
                                builder.Append("\"\"");
                            }
                        }
                        else
                        {
                            builder.AppendFormat("\"{0}\"", Field.ToString(row[column]).Replace("\"", "\"\""));
                        }

                        i++;
                    }
                }

                builder.Append(Environment.NewLine);
                // Reset so the next row's first column gets no leading tab.
                i = 0;
            }

            return builder.ToString();
        }
    }
}

/*
 * Backs a modal dialog for the attachments of one event, which is the first row of CollEventTable.
 * The upper grid edits CollEventAttachmentTable. The lower grid lists the event's permits from
 * CollEventEntry01View, which InitLookupTable fills on load. Files reach an attachment row from an
 * open-file dialog, a paste, or a drag. Checked permits are copied in as rows with attach type 1,
 * and attach type 0 marks an ordinary file row. Pending changes stay in mDataSet until StoreData
 * writes them through fDS. CanDeactivate guards Close and Escape, so unsaved edits are dropped
 * only after the user confirms.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.IO;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;

using System.Data;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Pellavo.Data.Rules;
using Pellavo.Data.Common;
using System.Text;
using DevExpress.XtraGrid.Columns;


namespace WinApp.Forms
{

    public partial class AttachmentForm : BaseForm
    {
        #region [DropDownEditors - частная информация]
        /// <summary>
        /// Имя колонки с именем файла документа
        /// </summary>
        private string mFileNameUIColumnName;

        /// <summary>
        /// Форма просмотра разрешения
        /// </summary>
        private PermitForm mPermitForm;

        #endregion

        #region [Client - частная информация]

        /// <summary>
        /// Rules object that StoreData hands the attachment table's data set to. It is built once
        /// per form from the shared database settings and lookup data.
        /// </summary>
        private EventDataSetRules fDS = new EventDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);

        #endregion

        /// <summary>
        /// Конструктор
        /// </summary>
        public AttachmentForm()
        {
            // Вызов InitializeComponent
            InitializeComponent();

            // Устанавливаем правильный размер кнопок
            Utility.ScaleEditorButton(this);
            // The first call scales editor buttons found through the form; the second passes the
            // components container, which holds the persistent repository and its editor items,
            // since these are not controls in the form's tree.
            Utility.ScaleEditorButton(this, components);

            // Add events handlers
            // ==========
            // Редактор ячейки файла в зависимости от типа вложения
            mGridEv.CustomRowCellEdit += (e, c2) =>
            {
                // Runs for every cell the event grid draws or edits, so the handler must stay
                // cheap and must leave other columns untouched.
                GridView view = e as GridView;

                // The document file name column's name is looked up once and cached, after which
                // each call is a single string comparison.
                if (mFileNameUIColumnName == null)
                {
                    mFileNameUIColumnName = this.mDataSet.CollEventAttachmentTable.ColDocFilename.ColumnName;
                }

                // Only the document file name column gets a per-row editor; every other column
                // keeps the editor assigned in the designer.
                if (c2.Column.FieldName == mFileNameUIColumnName)
                {
                    // The row can be null for a handle that has no data row behind it. In that
                    // case the permit branch is skipped and the choice rests on the cell value
                    // alone.
                    CollEventAttachmentTableRow rw = view.GetDataRow(c2.RowHandle) as CollEventAttachmentTableRow;

                    bool hasFile = Field.HasValue(c2.CellValue);
                    // Вложение разрешения
                    if (rw != null && rw.ValAttachType.Equals(1))
                    {
                        // Attach type 1 marks rows created from permits by
                        // aConnectSchemeInLastSelectedRows. These rows get the read-only permit
                        // editor, whose single button only opens the document.
                        c2.RepositoryItem = this.risPermit;
                        return;
                    }

                    // Ordinary attachment rows get one of two three-button editors.
                    // fRepositoryInputEditTT is used when the cell already has a file name, and
                    // risFileName when it is empty. Both are wired to the same handlers below.
                    c2.RepositoryItem = hasFile ? this.fRepositoryInputEditTT : this.risFileName;
                }
            };
            // RowUpdated fills in the attach type of newly entered rows; see
            // grdGridview_RowUpdated.
            mGridEv.RowUpdated += this.grdGridview_RowUpdated;
            mGridEv.ShownEditor += Caltevan.XtraEditors.XtraVerticalGrid.SetGridEditorMaxlength;

            // ==========
            gridControlEvents.DragEnter += this.gridControlEvents_DragEnter;
            // Dropping onto the event grid goes through the same path as pasting, and both write
            // into the current attachment row.
            gridControlEvents.DragDrop += this.gridControlEvents_DragDrop;

            // ==========
            this.risFileName.ButtonPressed += this.risFileName_ButtonPressed;
            // Keeps the delete and open buttons enabled only while the editor holds a file name.
            this.risFileName.EditValueChanging += this.risFileName_EditValueChanging;
            // Ctrl+V and Alt+V are intercepted so that clipboard content becomes the row's
            // document rather than editor text.
            this.risFileName.KeyDown += this.handleCutPasteAttachments;
            // The second file editor shares all three handlers, so its buttons must keep the same
            // order: pick, delete, open.
            this.fRepositoryInputEditTT.ButtonPressed += this.risFileName_ButtonPressed;
            this.fRepositoryInputEditTT.EditValueChanging += this.risFileName_EditValueChanging;
            this.fRepositoryInputEditTT.KeyDown += this.handleCutPasteAttachments;

            // ==========
            this.risPermit.ButtonPressed += (e, c2) =>
            {
                try
                {
                    ButtonEdit edt = (ButtonEdit)e;

                    // Button 0 is the only button on the permit editor. It opens the permit
                    // document stored in the current attachment row.
                    if (c2.Button.Equals(edt.Properties.Buttons[0]))
                    {
                        CollEventAttachmentTableRow rw = this.CurrentGridRow() as CollEventAttachmentTableRow;
                        if (rw != null)
                        {
                            this.showDocument(rw);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while opening is shown in the status strip with the exception
                    // text, so it never escapes the editor event.
                    this.ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, ex.ToString());
                }
            };
            // Enables the open button only while the cell has a value.
            this.risPermit.EditValueChanging += this.risPermit_EditValueChanging;

            // ==========
            this.risPermitForm.ButtonPressed += (e, c2) =>
            {
                try
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                    // Works on the focused row of the permit grid, not the attachment grid.
                    // Without a current permit row the button does nothing.
                    CollEventEntry01ViewRow rw = this.CurrentGridEntryRow() as CollEventEntry01ViewRow;
                    if (rw == null)
                        return;

                    // The permit form is created on first use and then reused for later presses.
                    // The overridden Dispose releases it.
                    if (this.mPermitForm == null)
                    {
                        this.mPermitForm = new PermitForm();
                        // Example: an 800×600 attachment form gives an 850×650 permit window.
                        this.mPermitForm.Size = this.Size + new Size(50, 50);
                    }

                    // Show Form
                    this.mPermitForm.ShowAsPopup(this, rw.ValPermitID, false);
                }
                catch (Exception ex)
                {
                    this.ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, ex.ToString());
                }
                finally
                {
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                }

            };
        }

        /// <summary>
        /// Вызывается при загрузке формы
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Call parent
            base.OnLoad(e);

            // Rebind
            DataBinding.RebindBindingSource(components, this.mDataSet);

            // Заполнить combobox
            Utility.FillEnumComboBox<AttachmentType>(this.risAttachmentStatusType, true);
            // Both image combo editors are filled from their enum types here; the designer leaves
            // their item lists empty.
            Utility.FillEnumComboBox<PermitStatusType>(this.risPermitStatusType, true);

            // Установить высоту строки
            int rowHeight = Utility.CalcGridRowHeight();
            // The same computed row height is applied to every grid on the form.
            Utility.SetGridRowHeightAll(this, rowHeight);

            // Both grids are initialized after the binding sources have been rebound to the
            // current mDataSet, and before InitLookupTable fills the permit view.
            this.gridControlEvents.ForceInitialize();
            this.gridControlAttachments.ForceInitialize();

            // Запрос данных
            this.InitLookupTable();
        }

        /// <summary>
        /// Вызывается при смене видимости формы
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // Вызов parent
            base.OnVisibleChanged(e);

            // Установить фокус только в том случае, если элемент управления виден
            if (this.Visible && this.Enabled)
            {
                // Each time the form becomes visible and enabled, focus goes to the grid's
                // new-item row, ready for a new attachment to be typed in.
                this.mGridEv.FocusedRowHandle = GridControl.NewItemRowHandle;
            }
        }

        /// <summary>
        /// Set event data set.
        /// </summary>
        internal void SetEventData(EventDataSet ds)
        {
            // Only the field is replaced. OnLoad later rebinds the binding sources to this field
            // and InitLookupTable reads it, so the data set must be set before the form loads.
            this.mDataSet = ds;
        }

        /// <summary>
        /// Заполнить таблицу разрешений события.
        /// </summary>
        private void InitLookupTable()
        {
            //Clear old data
            //==========
            this.mDataSet.CollEventEntry01View.Clear();

            // Exit : Если нет данных
            if ((this.mDataSet.CollEventTable.Count == 0) || (this.mDataSet.CollEventEntryTable.Count == 0))
            {
                // An event with no rows, or with no entries, leaves the permit view empty. The
                // SetAllValue, ClearAllValue, SetSelectedValue, ClearSelectedValue and ShowMenu
                // actions then stay disabled, because their Update handlers require the view to
                // have rows.
                return;
            }
            //==========
            CollEventEntry01View table = this.mDataSet.CollEventEntry01View;

            // These four columns are prepared for fast lookup in the permit view.
            DataColumn[] cols = new DataColumn[]
			                    {
			                    	table.ColPermitID,
			                    	table.ColPermitFullName,
			                    	table.ColPermitTypes,
			                    	table.ColDocFileName,
			                    };

            // Настроить таблицу для оптимального поиска
            DataTableRules.OptimizeTableSearch(table, true, false, cols);
            // The document file name column gets a relation expression taken from the lookup
            // string table.
            DataTableRules.SetColRelExpr(table.ColDocFileName, StringLookup.ci(-645953317));

            // Only the first event row is used. The form works on a single event at a time.
            CollEventTableRow orgEvR = this.mDataSet.CollEventTable[0];

            //Fill all data
            //==========            
            CollEventEntry01ViewRow rw = table.NewRow();
            // The new row is never added to the table. It only carries the collection and event
            // keys, which SeekDataDirect uses to fill CollEventEntry01View together with the name
            // of the permit full name column.
            rw.ValCollID = orgEvR.ValCollID;
            rw.ValEventID = orgEvR.ValEventID;
            DataSetRules.SeekDataDirect(DbConfig.DbSettings, this.mDataSet.CollEventEntry01View, rw, rw.Table.ColPermitFullName.ColumnName);
        }


        /// <summary>
        /// Установить всем строкам одинаковое значение поля.
        /// </summary>
        /// <param name="entryCol">Колонка.</param>
        /// <param name="val">Значение</param>
        private void aSetAllForm(GridColumn entryCol, object val)
        {
            // The wait message is cleared in finally, even when setting a value fails.
            base.ShowMessage(PanelMessageType.Info, Strings.UPDATEWAIT);
            // Changes cursor
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            try
            {
                // Row handles 0 to RowCount−1 cover the rows the view currently shows. For
                // example, 4 visible permits get the value written to handles 0, 1, 2 and 3.
                for (int i = 0; i < this.mGridAttachments.RowCount; i++)
                {
                    // Errors from a single cell end the loop silently, because the catch below is
                    // empty. Rows written before the failure keep their new value.
                    this.mGridAttachments.SetRowCellValue(i, entryCol, val);
                }
            }
            catch
            {
            }
            finally
            {
                base.ShowMessage();
                // Changes cursor
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Установить выбранным строкам одинаковое значение поля.
        /// </summary>
        /// <param name="entryCol">Колонка</param>
        /// <param name="val">Значение</param>
        private void aSetSelectedForm(GridColumn entryCol, object val)
        {
            // Changes cursor
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            try
            {
                // For each selected rows
                int[] slctedRows = this.mGridAttachments.GetSelectedRows();
                // GetSelectedRows can contain negative handles, such as the new-item row, and
                // these are skipped.
                foreach (int row in slctedRows)
                {
                    if (row >= 0)
                    {
                        this.mGridAttachments.SetRowCellValue(row, entryCol, val);
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Changes cursor
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Прикрепить к событию документы отмеченных разрешений, ещё не прикреплённых.
        /// </summary>
        private void aConnectSchemeInLastSelectedRows(GridColumn entryCol)
        {
            base.ShowMessage(PanelMessageType.Info, Strings.UPDATEWAIT);
            // Changes cursor
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // Counts only the attachments actually added; the count goes into the closing info
            // message.
            int iCount = 0;
            try
            {
                PermitTable permits = new PermitTable();
                // Every new attachment belongs to the first event row, the same one
                // InitLookupTable used.
                CollEventTableRow orgEvR = this.mDataSet.CollEventTable[0];
                CollEventAttachmentTable attachments = this.mDataSet.CollEventAttachmentTable;

                for (int i = 0; i < this.mGridAttachments.RowCount; i++)
                {
                    // Only rows whose checkbox value equals boxed true are taken. Unchecked and
                    // DBNull cells are skipped.
                    if (!this.mGridAttachments.GetRowCellValue(i, entryCol).Equals(true))
                        continue;

                    // A permit is skipped when an attachment row with the same permit ID already
                    // exists. Example: three checked permits, one of them already attached, add
                    // two rows and report 2.
                    CollEventEntry01ViewRow entR2 = this.mGridAttachments.GetDataRow(i) as CollEventEntry01ViewRow;

                    // Разрешение уже прикреплено
                    if (DataTableRules.FindRowByField(attachments, attachments.ColPermitID, Field.ToString(entR2.ValPermitID)) != null)
                        continue;

                    CollEventAttachmentTableRow attachment = attachments.NewRow();
                    attachment.ValEventID = orgEvR.ValEventID;
                    // Attach type 1 makes CustomRowCellEdit give this row the read-only permit
                    // editor instead of the file editors.
                    attachment.ValAttachType = 1;
                    attachment.ValPermitID = entR2.ValPermitID;
                    attachment.ValAttachName = entR2.ValPermitFullName;
                    attachment.ValDocFilename = entR2.ValDocFileName;
                    // The document type is the file name's extension, dot included. For example,
                    // "scan.pdf" gives ".pdf".
                    attachment.ValDocType = Path.GetExtension(Field.ToString(entR2.ValDocFileName));

                    // Документ разрешения
                    PermitTableRow permit = permits.NewRow();
                    permit.ValPermitID = entR2.ValPermitID;
                    PermitTableRules.GetDocument(DbConfig.DbSettings, permit);
                    attachment.ValDocContent = permit.ValDocContent;

                    // Rows are only added to the in-memory table. They reach the database when
                    // StoreData runs.
                    attachments.AddRow(attachment);
                    iCount++;
                }

                base.ShowMessage(PanelMessageType.Info, Strings.PERMITATTACHOKFormat(iCount));

            }
            catch (System.Exception ex)
            {
                // A failure stops the loop. Rows added before it stay in the table, and the count
                // message is replaced by the error.
                Caltevan.Common.Logger.LogError(ex);
                this.ShowMessage(PanelMessageType.Error, Strings.UPDATEERROR, ex.ToString());
            }
            finally
            {
                // Changes cursor
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Store data
        /// </summary>
        protected bool StoreData()
        {
            // Stays false on every path except a successful store.
            bool stored = false;

            try
            {
                base.ShowMessage(PanelMessageType.Info, Strings.STOREWAIT);
                // Changes cursor
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                // Get table collection
                DataTable table = DataBinding.CurrentDataTable(this.gridControlEvents.MainView.DataSource);

                // End edit
                Utility.EndCurrentEdits(this, components, table.DataSet);

                // The table is the one behind the event grid's binding source. Current edits are
                // ended before the call, so a cell still in its editor is included.
                if (this.fDS.StoreData(table.DataSet, table))
                {
                    // Show message
                    base.ShowMessage(PanelMessageType.Info, Strings.STOREOK);
                    stored = true;

                }
                else
                {
                    // A failed store with row errors on the table shows a data error; any other
                    // failure shows a plain store error.
                    if (table.HasErrors)
                        base.ShowMessage(PanelMessageType.Error, Strings.DATAERROR);
                    else
                        base.ShowMessage(PanelMessageType.Error, Strings.STOREERROR);
                }

                return stored;
            }
            catch (System.Exception ex)
            {
                Caltevan.Common.Logger.LogError(ex);
                this.ShowMessage(PanelMessageType.Error, Strings.STOREERROR, ex.ToString());
                return stored;
            }
            finally
            {
                // Change cursor
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Check if row can be deleted
        /// </summary>
        protected bool CanDeleteRow(ColumnView view)
        {
            // Negative handles, such as the new-item row or no focus at all, cannot be deleted.
            // The DeleteRow action's Update handler uses this result to enable the action.
            if (view.FocusedRowHandle < 0)
                return false;
            return true;
        }

        /// <summary>
        /// Delete focused row
        /// </summary>
        protected void DeleteRow(ColumnView colv)
        {
            // Remove any messages
            base.ShowMessage();

            // Repeats the focus check, because Execute can run without a fresh Update.
            if (colv.FocusedRowHandle < 0)
                return;

            // Get current
            DataRow row = Caltevan.XtraEditors.XtraGrid.GetFocusedGridRow(colv);

            // Set focus (to check value if pressed with mouse)
            colv.GridControl.Focus();

            // Focus is moved back to the grid before the null check, so any pending cell value
            // gets checked even when the button was clicked with the mouse.
            if (row == null)
                return;

            // Check if need to confirm
            bool confirm = !(row.RowState == DataRowState.Added);

            // Display confirm
            if (confirm)
            {
                // Rows added since the last load or store are deleted without asking. Any other
                // row needs confirmation and shows a deletion message afterwards.
                MsgForm msg = new MsgForm();
                try
                {
                    msg.ShowIcon = MessageBoxIcon.Warning;
                    msg.ShowMsg = Strings.CONFIRMDELETE;
                    msg.ShowDesc = Strings.DELLINE;
                    msg.ShowDescBackColor = System.Drawing.SystemColors.Info;
                    msg.ShowButtons = MessageBoxButtons.OKCancel;
                    // The delete goes ahead only when the dialog returns DialogResult.Yes.
                    if (msg.ShowDialog(this) != DialogResult.Yes)
                        return;
                }
                finally
                {
                    msg.Dispose();
                }
            }

            // Delete row
            try
            {
                // Deleting a stored row marks it deleted in the table. The database change happens
                // on the next StoreData.
                colv.DeleteRow(colv.FocusedRowHandle);

                // Messag
                if (confirm)
                    base.ShowMessage(PanelMessageType.Info, Strings.DELDATA);

            }
            catch (System.Exception ex)
            {
                this.ShowMessage(PanelMessageType.Error, Strings.SETERROR, ex.ToString());
            }
        }

        /// <summary>
        /// Check if the form can be left; unsaved changes are discarded after confirmation.
        /// </summary>
        public bool CanDeactivate()
        {
            // Open edits are ended first, so a value still inside an editor counts as a change.
            Utility.EndCurrentEdits(this, components, this.mDataSet);

            // Only the attachment table is checked. Permit checkbox changes in the lookup view
            // never block leaving the form.
            if (!DataSetRules.HasChanges(this.mDataSet.CollEventAttachmentTable, true))
                return true;

            using (MsgForm msg = new MsgForm())
            {
                msg.ShowIcon = MessageBoxIcon.Question;
                msg.ShowMsg = Strings.NOTSAVED;
                msg.ShowDesc = Strings.NOTSAVEDMSG;
                msg.ShowDescBackColor = System.Drawing.SystemColors.Info;
                msg.ShowButtons = MessageBoxButtons.OKCancel;
                // Any result other than DialogResult.No keeps the form open with its changes
                // intact.
                if (msg.ShowDialog(this) != DialogResult.No)
                    return false;

                Application.DoEvents();
            }

            try
            {
                // Discards every pending add, edit and delete in the attachment table. Errors here
                // are ignored, and the form may still be left.
                this.mDataSet.CollEventAttachmentTable.RejectChanges();
            }
            catch
            {
            }

            base.ShowMessage();
            return true;
        }

        /// <summary>
        /// Установить тип вложения новой строки
        /// </summary>
        private void grdGridview_RowUpdated(object sender, RowObjectEventArgs e)
        {
            // The row arrives as a DataRowView; anything else is ignored.
            DataRowView view = e.Row as DataRowView;
            if (view == null)
                return;

            CollEventAttachmentTableRow rw = view.Row as CollEventAttachmentTableRow;
            if (rw == null)
                return;

            // Rows typed in by hand have no attach type. They get 0, which keeps them apart from
            // the permit rows that use 1.
            if (!Field.HasValue(rw.ValAttachType))
            {
                rw.ValAttachType = 0;
                // After refreshing the row, focus moves to the new-item row's attachment name
                // column, so the next entry can start right away.
                this.mGridEv.RefreshRow(e.RowHandle);
                this.mGridEv.FocusedRowHandle = GridControl.NewItemRowHandle;
                this.mGridEv.FocusedColumn = this.gridColumnAttachName;
                base.ShowMessage();
            }
        }

        /// <summary>
        /// Any drag that carries at least one data format is accepted as a copy. What is actually
        /// usable is decided on drop by dragDropCurrentCellValue.
        /// </summary>
        private void gridControlEvents_DragEnter(object sender, DragEventArgs e)
        {
            // Проверяем, есть ли данные для перетаскивания
            if (e.Data.GetFormats().Length != 0)
                e.Effect = DragDropEffects.Copy;
        }

        private void gridControlEvents_DragDrop(object sender, DragEventArgs e)
        {
            // Обработка перетаскивания
            this.dragDropCurrentCellValue(e.Data);
        }

        /// <summary>
        /// Buttons map by position: 0 picks a file, 1 removes the document, 2 opens it. Both file
        /// editors are built with three buttons in this order.
        /// </summary>
        private void risFileName_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                ButtonEdit edt = (ButtonEdit)sender;

                if (e.Button.Equals(edt.Properties.Buttons[0]))
                {
                    CollEventAttachmentTableRow rw = this.CurrentGridRow() as CollEventAttachmentTableRow;
                    if (rw != null)
                    {
                        this.setFileName(rw);
                        // The open editor's value is set from the row, so the cell shows the new
                        // file name even while the editor stays open.
                        edt.EditValue = Field.ToString(rw.ValDocFilename);
                    }
                }
                else if (e.Button.Equals(edt.Properties.Buttons[1]))
                {
                    CollEventAttachmentTableRow rw = this.CurrentGridRow() as CollEventAttachmentTableRow;
                    if (rw != null)
                    {
                        this.deleteFileName(rw);
                        // After a cancelled delete the row keeps its file name, and the editor
                        // shows it unchanged.
                        edt.EditValue = Field.ToString(rw.ValDocFilename);
                    }
                }
                else if (e.Button.Equals(edt.Properties.Buttons[2]))
                {
                    CollEventAttachmentTableRow rw = this.CurrentGridRow() as CollEventAttachmentTableRow;
                    if (rw != null)
                    {
                        this.showDocument(rw);
                    }
                }
            }
            catch (Exception ex)
            {
                // All failures, including those from showDocument's own handling, are reported in
                // the status strip.
                this.ShowMessage(PanelMessageType.Error, Strings.SYSTEMERROR, ex.ToString());
            }
        }

        private void risFileName_EditValueChanging(object sender, ChangingEventArgs e)
        {
            ButtonEdit bedit = (ButtonEdit)sender;
            // The delete and open buttons follow the value being entered. An empty value disables
            // both.
            if (bedit == null)
                return;

            bool bNewValueNotEmpty = Field.HasValue(e.NewValue);
            bedit.Properties.Buttons[1].Enabled = bNewValueNotEmpty;
            bedit.Properties.Buttons[2].Enabled = bNewValueNotEmpty;
        }

        private void risPermit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            ButtonEdit bedit = (ButtonEdit)sender;
            if (bedit == null)
                return;

            bool bNewValueNotEmpty = Field.HasValue(e.NewValue);
            // The permit editor's single open button follows the same rule.
            bedit.Properties.Buttons[0].Enabled = bNewValueNotEmpty;
        }

        /// <summary>
        /// Выбрать файл документа
        /// </summary>
        private void setFileName(CollEventAttachmentTableRow rw)
        {
            base.ShowMessage();

            // The dialog starts with no preselected name. A cancelled dialog leaves the row
            // unchanged.
            this.ofdFile.FileName = string.Empty;
            if (this.ofdFile.ShowDialog(this) != DialogResult.OK)
                return;

            try
            {
                // NotSupportedException from setFileContent means the file was judged executable,
                // and it maps to the file-type message.
                this.setFileContent(rw, this.ofdFile.FileName);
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

        /// <summary>
        /// Загрузить содержимое файла в строку вложения
        /// </summary>
        private void setFileContent(CollEventAttachmentTableRow rw, string fileName)
        {
            // Any file that ShellFileInfo does not report as non-executable is refused before it
            // is read.
            if (ShellFileInfo.GetExeType(fileName) != ShellFileInfo.ShellFileType.NonExecutable)
                throw new NotSupportedException();

            FileInfo info = new FileInfo(fileName);
            byte[] content = null;
            using (FileStream stream = info.OpenRead())
            {
                // Files longer than int.MaxValue bytes cannot fit in one array. The row is then
                // left untouched and an error is shown.
                if (stream.Length > int.MaxValue)
                {
                    base.ShowMessage(PanelMessageType.Error, Strings.FILEMAXSIZEERRFormat(info.Name));
                    return;
                }

                // Example: a 1,500-byte file gives a 1,500-byte array that is read in one call.
                int length = (int)stream.Length;
                content = new byte[length];
                stream.Read(content, 0, length);
            }

            // Only the bare name and extension are stored, without the folder. For example, a path
            // ending in "plan.pdf" stores "plan.pdf" and ".pdf".
            rw.ValDocFilename = Path.GetFileName(fileName);
            rw.ValDocContent = content;
            rw.ValDocType = Path.GetExtension(fileName);
        }

        /// <summary>
        /// Записать данные в строку вложения
        /// </summary>
        private static void setFileContent(CollEventAttachmentTableRow rw, byte[] content, string fileName)
        {
            // Null content leaves the row as it was. dragDropCurrentCellValue then restores the
            // previous document.
            if (content == null)
                return;

            rw.ValDocFilename = fileName;
            rw.ValDocContent = content;
            rw.ValDocType = Path.GetExtension(fileName);
        }

        /// <summary>
        /// Вставка из буфера обмена (Ctrl+V / Alt+V)
        /// </summary>
        private void handleCutPasteAttachments(object sender, KeyEventArgs e)
        {
            // The modifier must be exactly Alt or exactly Control, so Ctrl+Shift+V is not handled
            // here.
            if (e.Modifiers == Keys.Alt || e.Modifiers == Keys.Control)
            {
                if (e.KeyCode == Keys.V)
                {
                    // The key is marked handled so the editor does not process the paste itself.
                    e.Handled = true;
                    this.pasteFromClipboard();
                }
            }
        }

        private void pasteFromClipboard()
        {
            // The cell editor is closed first, so the new document is written to the row and not
            // to a pending editor value.
            this.mGridEv.CloseEditor();
            this.dragDropCurrentCellValue(Clipboard.GetDataObject());
        }

        /// <summary>
        /// Записать перетащенные или вставленные данные в текущую строку вложения
        /// </summary>
        private void dragDropCurrentCellValue(IDataObject data)
        {
            // Works on the current row of the attachment grid's binding source. Without one, drops
            // and pastes are ignored.
            CollEventAttachmentTableRow rw = this.CurrentGridRow() as CollEventAttachmentTableRow;
            if (rw == null)
                return;

            // The old document is saved and the fields cleared. The finally block can then tell
            // from the file name whether a new document was set, and restore the old one if not.
            object oldFilename = rw.ValDocFilename;
            object oldContent = rw.ValDocContent;
            object oldType = rw.ValDocType;

            rw.ValDocFilename = Convert.DBNull;
            rw.ValDocContent = Convert.DBNull;
            rw.ValDocType = Convert.DBNull;

            try
            {
                // Formats are tried in a fixed order: device-independent bitmap, then bitmap, then
                // a file list, then RTF and plain text forms. The first format present wins.
                if (data.GetDataPresent(DataFormats.Dib))
                {
                    string ext = StringLookup.ci(-645953335);
                    // DIB data is converted to an image and encoded with the extension from the
                    // lookup table before it is stored.
                    byte[] image = ImageHandler.ImageToByteArray(Utility.DibToImage(((MemoryStream)data.GetData(DataFormats.Dib)).ToArray()), ext);
                    // Results of 10 bytes or fewer are dropped. The row then falls back to its old
                    // document.
                    if (image.Length > 10)
                    {
                        // The stored name joins a lookup prefix, the current time formatted with a
                        // lookup pattern, and the extension.
                        setFileContent(rw, image, StringLookup.ci(-645953282) + DateTime.Now.ToString(StringLookup.ci(-645953295)) + ext);
                    }
                }
                else if (data.GetDataPresent(DataFormats.Bitmap))
                {
                    string ext = StringLookup.ci(-645953335);
                    byte[] image = ImageHandler.ImageToByteArray(data.GetData(DataFormats.Bitmap) as Image, ext);
                    if (image.Length > 10)
                    {
                        setFileContent(rw, image, StringLookup.ci(-645953282) + DateTime.Now.ToString(StringLookup.ci(-645953295)) + ext);
                    }
                }
                else if (data.GetDataPresent(DataFormats.FileDrop))
                {
                    string[] files = (string[])data.GetData(DataFormats.FileDrop);
                    // Only the first dropped file is used, and it goes through the same executable
                    // and size checks as the file dialog.
                    this.setFileContent(rw, files[0]);
                }
                else
                {
                    byte[] content = null;
                    // Text gets the default extension; only RTF switches to its own extension.
                    string ext = StringLookup.ci(-645953381);
                    if (data.GetDataPresent(DataFormats.Rtf))
                    {
                        content = Encoding.ASCII.GetBytes(data.GetData(DataFormats.Rtf) as string);
                        ext = StringLookup.ci(-645953392);
                    }
                    else if (data.GetDataPresent(DataFormats.UnicodeText))
                    {
                        content = stringToBytes(data.GetData(DataFormats.UnicodeText) as string);
                    }
                    else if (data.GetDataPresent(DataFormats.Text))
                    {
                        content = stringToBytes(data.GetData(DataFormats.Text) as string);
                    }
                    else if (data.GetDataPresent(DataFormats.StringFormat))
                    {
                        content = stringToBytes(data.GetData(DataFormats.StringFormat) as string);
                    }

                    // Text content of 10 bytes or fewer is ignored. With stringToBytes that means
                    // 5 characters or fewer, since 5 characters give 10 bytes.
                    if (content == null || content.Length <= 10)
                        return;

                    setFileContent(rw, content, StringLookup.ci(-645953403) + DateTime.Now.ToString(StringLookup.ci(-645953295)) + ext);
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
            finally
            {
                // Restoring here covers every outcome: an unknown format, content that was too
                // small, a refused file, an oversize file and exceptions.
                if (!Field.HasValue(rw.ValDocFilename))
                {
                    rw.ValDocFilename = oldFilename;
                    rw.ValDocContent = oldContent;
                    rw.ValDocType = oldType;
                }
            }
        }

        private static byte[] stringToBytes(string text)
        {
            // Each char is copied as its two UTF-16 bytes in machine byte order. "AB" becomes 4
            // bytes, for example 41 00 42 00 on a little-endian machine.
            byte[] bytes = new byte[text.Length * 2];
            Buffer.BlockCopy(text.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }

        /// <summary>
        /// Удалить документ из строки вложения
        /// </summary>
        private void deleteFileName(CollEventAttachmentTableRow rw)
        {
            // Rows without a file name return at once, with no dialog.
            if (!Field.HasValue(rw.ValDocFilename))
                return;

            base.ShowMessage();

            MsgForm msg = new MsgForm();
            try
            {
                msg.ShowIcon = MessageBoxIcon.Warning;
                msg.ShowMsg = Strings.CONFIRMDELDOC;
                msg.ShowDesc = Strings.DELDOC;
                msg.ShowDescBackColor = System.Drawing.SystemColors.Info;
                msg.ShowButtons = MessageBoxButtons.OKCancel;
                // The document fields are cleared only when the dialog returns DialogResult.Yes.
                if (msg.ShowDialog(this) != DialogResult.Yes)
                    return;
            }
            finally
            {
                msg.Dispose();
            }

            // All three document fields are cleared together, so the editor then sees an empty
            // value.
            rw.ValDocFilename = Convert.DBNull;
            rw.ValDocContent = Convert.DBNull;
            rw.ValDocType = Convert.DBNull;
        }

        /// <summary>
        /// Открыть документ
        /// </summary>
        private void showDocument(CollEventAttachmentTableRow rw)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            try
            {
                // NotSupportedException from ShowDocumentBase means the saved file was judged
                // executable.
                ShowDocumentBase(rw, this);
            }
            catch (NotSupportedException)
            {
                base.ShowMessage(PanelMessageType.Error, Strings.FILETYPEERROR);
            }
            catch (Exception ex)
            {
                Caltevan.Common.Logger.LogError(ex);
                this.ShowMessage(PanelMessageType.Error, Strings.GETERROR, ex.ToString());
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Сохранить документ во временный каталог и открыть его связанной программой
        /// </summary>
        public static void ShowDocumentBase(CollEventAttachmentTableRow rw, Control parent)
        {
            if (!Field.HasValue(rw.ValDocFilename))
                return;

            byte[] content;
            // Content missing from the row, as with rows loaded without their document, is fetched
            // into the row from the database first. Later calls reuse it.
            if (rw.ValDocContent == DBNull.Value)
            {
                CollEventAttachmentTableRules.GetDocument(DbConfig.DbSettings, rw);
                content = (byte[])rw.ValDocContent;
            }
            else
            {
                content = (byte[])rw.ValDocContent;
            }

            // Documents go to a subfolder of the user's temp path named after the system code.
            // CreateDirectory does nothing when the folder already exists.
            string dir = Path.Combine(Path.GetTempPath(), SysConfig.Value.SystemCode);
            Directory.CreateDirectory(dir);

            string fileName = Path.Combine(dir, Field.ToString(rw.ValDocFilename));
            FileInfo info = new FileInfo(fileName);
            // A copy left from an earlier open was set read-only below. Its attributes are cleared
            // so it can be deleted and rewritten. A failed delete is ignored, and the following
            // Open then decides the outcome.
            if (info.Exists)
            {
                try
                {
                    info.Attributes = FileAttributes.Normal;
                    info.Delete();
                }
                catch
                {
                }
            }

            using (FileStream stream = info.Open(FileMode.Create, FileAccess.Write))
            {
                stream.Write(content, 0, content.Length);
            }

            // The check runs on the written temp file. A refused file is deleted again before
            // NotSupportedException reaches the caller.
            if (ShellFileInfo.GetExeType(fileName) != ShellFileInfo.ShellFileType.NonExecutable)
            {
                try
                {
                    info.Attributes = FileAttributes.Normal;
                    info.Delete();
                }
                catch
                {
                }
                throw new NotSupportedException();
            }

            // The copy is marked read-only before it is opened.
            info.Attributes = FileAttributes.ReadOnly;

            Process process = new Process();
            try
            {
                // The file path itself is started, so the program associated with it opens the
                // document. Startup errors appear in a dialog owned by the parent control.
                process.StartInfo.FileName = fileName;
                process.StartInfo.ErrorDialog = true;
                process.StartInfo.ErrorDialogParentHandle = parent.Handle;
                process.SynchronizingObject = parent;
                process.EnableRaisingEvents = true;
                process.Start();
            }
            finally
            {
                // Disposing releases only this Process object; the started program keeps running.
                process.Dispose();
            }
        }

        /// <summary>
        /// Создать файл вложений события
        /// </summary>
        private void createAttachmentFile()
        {
            base.ShowMessage();

            // The event number and kind of the first event row build the default file name.
            CollEventTableRow orgEvR = this.mDataSet.CollEventTable[0];
            if (orgEvR == null)
                return;

            // The working directory is saved before the dialog and restored in finally, so it is
            // unchanged afterwards whatever happens during save.
            string currentDir = Environment.CurrentDirectory;
            // The numeric event kind is turned into its EventKind member name for the suggested
            // file name.
            string kind = Enum.GetName(typeof(EventKind), Convert.ToInt32(orgEvR.ValEventKind));
            string fileName = string.Format(StringLookup.ci(-645953351), kind, orgEvR.ValEventNo, this.sfdFile.DefaultExt);
            this.sfdFile.FileName = fileName;
            if (this.sfdFile.ShowDialog(this) != DialogResult.OK)
                return;

            // Pending window messages are processed before the blocking file creation starts.
            Application.DoEvents();

            try
            {
                base.ShowMessage(PanelMessageType.Info, Strings.FILEWAIT);
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                // The file is built from the event ID alone. Its action is enabled only while the
                // attachment table has no pending changes.
                CollEventAttachmentTableRules.CreateAttachmentFile(DbConfig.DbSettings, orgEvR.ValEventID, this.sfdFile.FileName);

                base.ShowMessage(PanelMessageType.Info, Strings.FILECREATEDFormat(this.sfdFile.FileName));
            }
            catch (Exception ex)
            {
                this.ShowMessage(PanelMessageType.Error, Strings.SETERROR, ex.ToString());
            }
            finally
            {
                Environment.CurrentDirectory = currentDir;
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Текущая строка вложений
        /// </summary>
        private DataRow CurrentGridRow()
        {
            // The position is −1 when the binding source is empty, and null is returned then.
            BindingSource bs = this.gridControlEvents.MainView.DataSource as BindingSource;
            if (bs == null || bs.Position < 0)
                return null;

            DataRowView view = bs.Current as DataRowView;
            if (view == null)
                return null;

            return view.Row;
        }

        /// <summary>
        /// Текущая строка разрешений
        /// </summary>
        private DataRow CurrentGridEntryRow()
        {
            // The same lookup as CurrentGridRow, but on the permit grid's binding source.
            BindingSource bs = this.gridControlAttachments.MainView.DataSource as BindingSource;
            if (bs == null || bs.Position < 0)
                return null;

            DataRowView view = bs.Current as DataRowView;
            if (view == null)
                return null;

            return view.Row;
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Escape closes the form only when it is shown modally and CanDeactivate allows it.
            // Otherwise the key goes on to normal processing.
            if (keyData == Keys.Escape && this.Modal && this.CanDeactivate())
            {
                // Close and Escape both end the dialog with DialogResult.Ignore.
                this.DialogResult = DialogResult.Ignore;
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }


        #region [Кнопки]

        #region [Store]
        private void AactionStore_Execute(object sender, EventArgs e)
        {
            // The result is ignored here. StoreData reports success or failure in the status strip
            // itself.
            this.StoreData();
        }

        /// <summary>
        /// Storing is possible only while the attachment table has changes.
        /// </summary>
        private void AactionStore_Update(object sender, EventArgs e)
        {
            ((Caltevan.Windows.Forms.Action)sender).Enabled = DataSetRules.HasChanges(this.mDataSet.CollEventAttachmentTable, true);
        }
        #endregion

        #region [Close]
        private void AactionClose_Execute(object sender, EventArgs e)
        {
            // With unsaved changes this shows the discard prompt. Closing happens only after the
            // user confirms.
            if (this.CanDeactivate())
                this.DialogResult = DialogResult.Ignore;
        }

        private void AactionClose_Update(object sender, EventArgs e)
        {
        }
        #endregion

        #region [InsertRow]
        private void AactionInsertRow_Execute(object sender, EventArgs e)
        {
            // Adds the new row to the event grid; grdGridview_RowUpdated then sets its attach
            // type.
            Caltevan.XtraEditors.XtraGrid.InsertGridRow(this.mGridEv);
        }

        /// <summary>
        /// Inserting is always possible.
        /// </summary>
        private void AactionInsertRow_Update(object sender, EventArgs e)
        {
            ((Caltevan.Windows.Forms.Action)sender).Enabled = true;
        }

        #endregion

        #region [DeleteRow]
        private void AactionDeleteRow_Execute(object sender, EventArgs e)
        {
            // Deleting always targets the event grid's focused row.
            this.DeleteRow(this.mGridEv);
        }
        #endregion

        #region [AttachPermits]
        private void AactionAttachPermits_Execute(object sender, EventArgs e)
        {
            // The checkbox column decides which permits are attached.
            this.aConnectSchemeInLastSelectedRows(this.gridColumnSelected);
        }

        private void AactionAttachPermits_Update(object sender, EventArgs e)
        {
        }
        #endregion

        #region [CreateFile]
        private void AactionCreateFile_Execute(object sender, EventArgs e)
        {
            this.createAttachmentFile();
        }
        #endregion

        #region [SetAllValue]
        private void AactionSetAllValue_Execute(object sender, EventArgs e)
        {
            // The menu is hidden first, because these actions are usually run from its own items.
            this.gridControlAttachments.ContextMenuStrip.Hide();
            this.aSetAllForm(this.gridColumnSelected, true);
        }

        /// <summary>
        /// Enabled only while the permit view has rows. The same rule holds for clearing all, and
        /// for showing the menu.
        /// </summary>
        private void AactionSetAllValue_Update(object sender, EventArgs e)
        {
            ((Caltevan.Windows.Forms.Action)sender).Enabled = mDataSet.CollEventEntry01View.Count > 0;
        }
        #endregion

        #region [ClearAllValue]
        private void AactionClearAllValue_Execute(object sender, EventArgs e)
        {
            this.gridControlAttachments.ContextMenuStrip.Hide();
            // Unchecks every visible permit row.
            this.aSetAllForm(this.gridColumnSelected, false);
        }

        private void AactionClearAllValue_Update(object sender, EventArgs e)
        {
            ((Caltevan.Windows.Forms.Action)sender).Enabled = mDataSet.CollEventEntry01View.Count > 0;
        }
        #endregion

        #region [aSetSelectedValue]
        /// <summary>
        /// Needs at least two selected permit rows. With one row selected, for example, the action
        /// stays disabled.
        /// </summary>
        private void AactionSetSelectedValue_Update(object sender, EventArgs e)
        {
            ((Caltevan.Windows.Forms.Action)sender).Enabled = mDataSet.CollEventEntry01View.Count > 0 && mGridAttachments.SelectedRowsCount > 1;
        }
        #endregion

        #region [aClearSelectedValue]
        private void AactionClearSelectedValue_Update(object sender, EventArgs e)
        {
            ((Caltevan.Windows.Forms.Action)sender).Enabled = mDataSet.CollEventEntry01View.Count > 0 && mGridAttachments.SelectedRowsCount > 1;
        }
        #endregion

        #region [ShowMenu]
        private void AactionShowMenu_Execute(object sender, EventArgs e)
        {
            // The context menu opens at the top-left corner of the permit grid.
            this.gridControlAttachments.ContextMenuStrip.Show(this.gridControlAttachments, new System.Drawing.Point(0, 0), ToolStripDropDownDirection.Default);
        }

        private void AactionShowMenu_Update(object sender, EventArgs e)
        {
            ((Caltevan.Windows.Forms.Action)sender).Enabled = mDataSet.CollEventEntry01View.Count > 0;
        }
        #endregion
        #endregion

        #region [Functions]


        /// <summary>
        /// Show status message with info text
        /// </summary>
        public override void ShowMessage(PanelMessageType type, string text, string info)
        {
            // Every message of this form goes to its status strip labels, with the system error
            // text as the fallback caption.
            base.ShowMessage(this.lblMessage, this.panelMsg, type, text, info, Strings.SYSTEMERROR);
        }

        #endregion
    }
}

/*
 * Edits loan events in a parent-child form. The vertical grid grdParent edits the event row in
 * dsEvent, the grid gvChild lists that event's entries, and the seek list shows results from
 * dsEventSeek. For outgoing events, entries are items, added by typing, by pasting several lines
 * or by picking objects in a multi-select popup, and every one of these paths turns away an item
 * ID already in the entry table. For incoming events, entries are free text stored as notes.
 * ChangeGridVisible switches the entry columns when the event row or its type changes, StoreData
 * sets the event and entry kinds before the base save, and DownloadSlip builds a separate data set
 * from lookups and renders it to PDF through a template.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace WinApp.Forms
{
    public partial class LoanForm : BaseParentChildForm
    {
        /// <summary>
        /// Detail rules for the event data set. OnLoad hands them to the base form through
        /// SetDetailRules and then calls PrepareData on dsEvent with them.
        /// </summary>
        private readonly EventDataSetRules eventRules = new EventDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
        /// <summary>
        /// Remembers the attachment dialog's size between openings. Size.Empty means the dialog has
        /// not been shown yet, so ShowAttachmentForm leaves its default size on the first opening
        /// and stores the user's size after each close.
        /// </summary>
        private System.Drawing.Size SizeAttachBox = System.Drawing.Size.Empty;
        /// <summary>
        /// Object picker form, created on the first press of the entry drop-down button and reused
        /// after that. The popup settings are applied again before each showing.
        /// </summary>
        private ChildForm wndCollObject01;
        /// <summary>
        /// Contact picker, created on first use and kept for later popups. It is disposed in the
        /// Dispose override together with the components container.
        /// </summary>
        private ContactForm contactForm;

        public LoanForm()
        {
            InitializeComponent();

            Utility.ScaleEditorButton(this);
            Utility.ScaleEditorButton(this, components);
            actRepeat.Visible = false;

            gvChild.ShownEditor += new EventHandler(EditShowing);
            // The contact lookup editor carries two buttons. Only index 1 is handled here: it
            // opens the contact form as a popup, seeded with the editor's current value, and
            // writes the chosen row's ValContactID back into the editor. If the popup returns
            // nothing that is an ExtContactTableRow, the value stays as it was. Any exception is
            // reported in the message panel, and the finally block restores the cursor on both
            // paths.
            riContact.ButtonPressed += (e, a) =>
            {
                try
                {
                    if (a.Button.Index == 1)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        DevExpress.XtraEditors.BaseEdit edPopupOwner = e as DevExpress.XtraEditors.BaseEdit;

                        if (contactForm == null)
                        {
                            contactForm = new ContactForm();
                            // The popup is made 50 pixels smaller than this form in each
                            // direction, so a 1000x700 form gives a 950x650 contact form. The size
                            // is set only when the form is created, so later resizing of this form
                            // does not reach it.
                            contactForm.Size = Size - new System.Drawing.Size(50, 50);
                        }

                        ExtContactTableRow rwExtContact = contactForm.ShowAsPopup(this, edPopupOwner.EditValue) as ExtContactTableRow;
                        if (rwExtContact != null)
                            edPopupOwner.EditValue = rwExtContact.ValContactID;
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
            };
            riContact.CustomDisplayText += new CustomDisplayTextEventHandler(AddressLoan_CustomDisplayText);
            riItemEntry.Validating += new System.ComponentModel.CancelEventHandler(Date_Validating);
            riItemEntry.ButtonPressed += new ButtonPressedEventHandler(Date_ButtonPressed);
            riItemEntry.KeyDown += new KeyEventHandler(Date_KeyDown);
            riItemEntry.EditValueChanging += new ChangingEventHandler(Date_EditValueChanging);
            riAdditionalEntry.Validating += new System.ComponentModel.CancelEventHandler(UnitDays_Validating);
            // Sorts the contact code column of the lookup's drop-down view with
            // AlphanumComparatorFast instead of plain text order. The handler runs only because
            // the following line sets that column's SortMode to Custom. Other columns are not
            // marked Handled, so they keep the grid's default sorting.
            riContact.View.CustomColumnSort += new CustomColumnSortEventHandler((e, a) =>
                {
                    if (a.Column.FieldName == StringLookup.ci(-645949062))
                    {
                        a.Result = new AlphanumComparatorFast().Compare(a.Value1, a.Value2);
                        a.Handled = true;
                    }
                });
            riContact.View.Columns[StringLookup.ci(-645949062)].SortMode = ColumnSortMode.Custom;
            riEventType.EditValueChanged += new EventHandler(LoanType_EditValueChanged);
            // Any change to an event row, such as loading, editing or saving, re-runs
            // ChangeGridVisible, so the entry columns follow the event type without the form
            // calling it directly.
            dsEvent.CollEventTable.RowChanged += new DataRowChangeEventHandler(EventTable_RowChanged);
            // TableMappingsChanged is a static event, so the subscription outlives the form. The
            // Disposed handler on the next line removes it; without that, a disposed form would
            // keep receiving ClearData calls and could not be collected.
            CodeDataSetRules.TableMappingsChanged += new CodeDataSetRules.TableMappingsChangedEventHandler(CodeDataSetRules_TableMappingsChanged);
            Disposed += delegate { CodeDataSetRules.TableMappingsChanged -= CodeDataSetRules_TableMappingsChanged; };
        }

        #region Overrides

        protected override void OnLoad(System.EventArgs e)
        {
            // The detail rules must be registered before base.OnLoad runs, so the base load
            // already works with them. The binding sources are rebound after the base load so they
            // pick up the data in dsCode.
            SetDetailRules(eventRules);
            base.OnLoad(e);

            Caltevan.Windows.Forms.DataBinding.RebindBindingSource(components, dsCode);
            eventRules.PrepareData(dsEvent, false);
            // The two code-list binding sources are filtered by list type and by the user's
            // collection ID, and both are sorted by the code list's sort-sequence column.
            // chContact feeds riCodeList1 and chContact2 feeds riCodeList2.
            int intCollID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            chContact.Filter = CodeListTableRules.Filter(dsCode.CodeListTable, CodeListType.ExtContactLoan, intCollID);
            chContact.Sort = dsCode.CodeListTable.ColSortSeq.ColumnName;
            chContact2.Filter = CodeListTableRules.Filter(dsCode.CodeListTable, CodeListType.EventSubType, intCollID);
            chContact2.Sort = dsCode.CodeListTable.ColSortSeq.ColumnName;
            Utility.FillEnumComboBox<EventType>(riEventType, true);
            Utility.FillEnumComboBox<EventStatus>(riEventStatus, true);
            Utility.FillEnumComboBox<EventStatus>(riEntryStatus, true);
            Utility.FillEnumComboBox<ExtContactStatusType>(riContactStatus, true);
            // With read-only access, the contact lookup (chAddress feeds riContact) lists only
            // contacts whose status is not Passive. Users with edit access see all contacts.
            if (AccessReadOnly())
                chAddress.Filter = dsCode.ExtContactTable.ColStatus.ColumnName + " <> " + (int)ExtContactStatusType.Passive;

            // Sets the seek view's selected columns before EnableActions lets the base form run
            // searches.
            FillForm(dsEventSeek.CollEvent01View);
            EnableActions = true;
            FocusDataKeyRow();
        }

        /// <summary>
        /// Height needed to show the top panel with the slip button, using the panel's top offset
        /// as a margin above and below. For example, pnlTopRight.Top 8, btnSlip.Top 40 and
        /// btnSlip.Height 23 give 8*2+40+23 = 79.
        /// </summary>
        public override int MinimumTopHeight()
        {
            return pnlTopRight.Top * 2 + btnSlip.Top + btnSlip.Height;
        }

        /// <summary>
        /// Handles the gvChild.ShownEditor event
        /// </summary>
        private void EditShowing(object sender, EventArgs e)
        {
            // Applies only when the active cell uses the item-entry editor. Setting MaxLength to 0
            // lifts the length cap, so a multi-line paste reaches Date_EditValueChanging whole
            // instead of being cut off.
            ColumnView view = sender as ColumnView;
            if (view != null && view.FocusedColumn.ColumnEdit == riItemEntry)
            {
                DevExpress.XtraEditors.TextEdit te = view.ActiveEditor as DevExpress.XtraEditors.TextEdit;
                if (te != null)
                {
                    te.Properties.MaxLength = 0;
                }
            }
        }

        /// <summary>
        /// Handles the riItemEntry.EditValueChanging event. (CTRL-V to paste)
        /// </summary>
        private void Date_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // A change without a line break is ordinary typing and is left to the editor and to
            // Date_Validating.
            string param = Field.ToString(e.NewValue);
            if (param.Length == 0 || !param.Contains(Environment.NewLine))
                return; // nothing to paste

            // Empty lines are dropped, so "A\r\nB\r\n" becomes two values, while "A\r\n" becomes
            // one value and returns here as ordinary input. With two or more values the change is
            // cancelled and each line is handled as a separate entry.
            string[] arr = param.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            if (arr.Length <= 1)
                return; // single line
            e.Cancel = true;
            gvChild.PostEditor();
            // On the new-item row there may be no data row yet, so a detached row is created and
            // is added to the table only once a line produces an entry.
            int intRow = gvChild.FocusedRowHandle;
            CollEventEntryTableRow rwEventEntry = gvChild.GetDataRow(intRow) as CollEventEntryTableRow;
            if (rwEventEntry == null)
                rwEventEntry = dsEvent.CollEventEntryTable.NewRow();
            rwEventEntry.ValEntryKind = EventEntryKind.Item;
            ShowMessage(PanelMessageType.Info, Strings.SEEKWAIT);
            Cursor.Current = Cursors.WaitCursor;
            int intDupl = 0;
            try
            {
                if (Convert.ToInt32(rwEventEntry.ValEntryKind) == (int)EventEntryKind.Item)
                    foreach (string param2 in arr)
                    {
                        // Each pasted line is looked up into the current row. A status of 1 (item
                        // already listed) leaves the row unchanged, so the next line reuses it.
                        // Any other status attaches the row if needed, validates its kind and
                        // starts a fresh item row. Pasting X1, X1, X2 where X1 is new adds two
                        // rows and counts one duplicate.
                        int intStatus = LoadAndSetDate(rwEventEntry, param2);
                        if (intStatus == 1)
                        {
                            intDupl++; // Ignore
                            continue;
                        }

                        if (rwEventEntry.RowState == DataRowState.Detached)
                            dsEvent.CollEventEntryTable.AddRow(rwEventEntry);
                        CollEventEntryTableRules.ValidateEntryKind(rwEventEntry);
                        rwEventEntry = dsEvent.CollEventEntryTable.NewRow();
                        rwEventEntry.ValEntryKind = EventEntryKind.Item;
                    }

                // The focus goes back to the starting row handle, and the panel reports ignored
                // duplicates if any line was skipped.
                gvChild.RefreshRow(gvChild.FocusedRowHandle);
                gvChild.FocusedRowHandle = intRow;
                if (intDupl > 0)
                {
                    ShowMessage(PanelMessageType.Info, Strings.DUPLIGNORED);
                }
                else
                {
                    ShowMessage();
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
        /// Handles the riItemEntry.KeyDown event
        /// </summary>
        private void Date_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the focused row and keeps the user in the entry column. CloseEditor
            // runs validation, and the row is updated only when that left no errors. Focusing the
            // saved handle and reopening the editor lets the next value be typed at once. When the
            // start was the new-item row, its handle leads back to a fresh new-item row.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                int intRow = gvChild.FocusedRowHandle;
                gvChild.CloseEditor();
                DataRow rw = gvChild.GetDataRow(intRow);
                if (rw != null && !rw.HasErrors)
                    gvChild.UpdateCurrentRow();
                gvChild.FocusedRowHandle = intRow;
                gvChild.ShowEditor(); // #2898
            }
        }

        /// <summary>
        /// Handles the textEdit.Validating event
        /// </summary>
        private void Date_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Looks up the typed value as an item when the editor loses focus. Status 0 refreshes
            // the row with the found data. Status 1 puts the duplicate text on the entry-name
            // column and in the panel. Any other status puts only the invalid-value text on the
            // column. The handler does not set e.Cancel, so focus can leave; the problem is shown
            // through the column error.
            ShowMessage();
            int intIndex = gvChild.FocusedRowHandle;
            CollEventEntryTableRow rwEventEntry = gvChild.GetDataRow(intIndex) as CollEventEntryTableRow;
            if (rwEventEntry == null)
                return;

            DevExpress.XtraEditors.TextEdit te = sender as DevExpress.XtraEditors.TextEdit;
            if (Field.ToValue(te.EditValue) == null)
                return; // nothing entered

            // Errors from an earlier attempt are cleared first, so the row's HasErrors further
            // down reflects only this lookup.
            if (rwEventEntry.HasErrors)
                rwEventEntry.ClearErrors();

            try
            {
                int intStatus = LoadAndSetDate(rwEventEntry, te.EditValue);

                if (intStatus == 0)
                {
                    gvChild.RefreshRow(intIndex);
                }
                else
                {
                    string strInvalid = intStatus == 1 ? Strings.DUPLNOTALLOWED : DataTableRules.ValueInvalidText();
                    rwEventEntry.SetColumnError(rwEventEntry.Table.ColEntryName, strInvalid);
                    if (intStatus == 1)
                        ShowMessage(PanelMessageType.Info, strInvalid);
                }
                // With the sound toggle pressed, a successful lookup plays the Asterisk system
                // sound as confirmation.
                if (!rwEventEntry.HasErrors && btnSound.Down)
                    System.Media.SystemSounds.Asterisk.Play();
            }
            catch (Exception ex)
            {
                // A failed lookup is shown as an invalid value on the entry-name column, like a
                // non-zero lookup status.
                rwEventEntry.SetColumnError(rwEventEntry.Table.ColEntryName, DataTableRules.ValueInvalidText());
                string s = ex.ToString();
            }
        }

        /// <summary>
        /// Look up the item for val and set it in the entry row
        /// </summary>
        private int LoadAndSetDate(CollEventEntryTableRow rwEventEntry, object val)
        {
            // Shared by the typing and paste paths. It returns the status from
            // CollEventEntryTableRules.LookupItem, which the callers treat as found when 0.
            int intCollID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);

            rwEventEntry.ValEntryKind = (int)EventEntryKind.Item;
            int intStatus = CollEventEntryTableRules.LookupItem(DbConfig.DbSettings, rwEventEntry, val, intCollID, dsCode.CollectionTable);
            // DuplicationAlreadyExists returns false when another row already carries this ItemID.
            // In that case the values the lookup just wrote are blanked and the status is turned
            // into 1. Example: typing an item whose ID 42 is already listed gives status 1 and an
            // empty row.
            if (intStatus == 0 && !DuplicationAlreadyExists(rwEventEntry.Table, rwEventEntry.Table.ColItemID, rwEventEntry.ValItemID))
            {
                CollEventEntryTableRules.SetEntryValues(rwEventEntry, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value); // Empty
                intStatus = 1; // Duplication not allowed
            }
            return intStatus;
        }

        /// <summary>
        /// Handles the riItemEntry.ButtonPressed event (drop-down)
        /// </summary>
        private void Date_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            // Opens the object picker in multi-select mode, seeded with the focused row's
            // ObjectID. Each selected object whose ItemID is not yet in the entry table fills the
            // current row, which is then attached and validated, and a new row is started. Objects
            // already listed are counted. Selecting three objects with one already present adds
            // two rows and shows DUPLIGNORED.
            ShowMessage();
            Cursor.Current = Cursors.WaitCursor;
            gvChild.PostEditor();
            int intIndex = gvChild.FocusedRowHandle;
            CollEventEntryTableRow rwEventEntry = gvChild.GetDataRow(intIndex) as CollEventEntryTableRow;
            if (rwEventEntry == null)
                rwEventEntry = dsEvent.CollEventEntryTable.NewRow();

            int intRows = 0;
            try
            {
                if (wndCollObject01 == null)
                {
                    // The picker is created from its type name and must implement ICollFormPopup;
                    // if it does not, the as-cast gives null, the next line throws, and the catch
                    // reports the error.
                    wndCollObject01 = ChildForm.CreateChildForm("WinApp.Forms.CollObject01Form", "Loan.FormTextSeek", null);
                    wndCollObject01.Size = Size - new System.Drawing.Size(50, 50);
                }
                ICollFormPopup popup = wndCollObject01 as ICollFormPopup;

                popup.PopupMultiSelect = true;
                popup.PopupSelectItems = true;
                wndCollObject01.ShowAsPopup(this, rwEventEntry.ValObjectID, true);
                // The selection is read after ShowAsPopup returns. A null table, for example when
                // nothing was chosen, skips the whole update and leaves the messages cleared.
                CollObject01View tblCollObject01 = popup.GetSelectedRows();

                if (tblCollObject01 != null)
                {
                    ShowMessage(PanelMessageType.Info, Strings.SEEKWAIT);
                    Cursor.Current = Cursors.WaitCursor;
                    foreach (CollObject01ViewRow rwCollObject01 in tblCollObject01)
                    {
                        if (DuplicationAlreadyExists(rwEventEntry.Table, rwEventEntry.Table.ColItemID, rwCollObject01.ValItemID))
                        {
                            rwEventEntry.ValEntryKind = EventEntryKind.Item;
                            // Fills the row from the picker's view. The typed-entry path gets the
                            // same fields from the lookup, and the two DBNull arguments leave
                            // those values empty.
                            CollEventEntryTableRules.SetEntryValues(rwEventEntry, rwCollObject01.ValObjectID, rwCollObject01.ValItemID, DBNull.Value, DBNull.Value, rwCollObject01.ValItemAccNoFull, rwCollObject01.ValTaxonName, rwCollObject01.ValPlaceCodeTree); // Found!
                            if (rwEventEntry.RowState == DataRowState.Detached)
                                dsEvent.CollEventEntryTable.AddRow(rwEventEntry);
                            CollEventEntryTableRules.ValidateEntryKind(rwEventEntry);
                            rwEventEntry = dsEvent.CollEventEntryTable.NewRow();
                        }
                        else
                        {
                            intRows++; // Ignore
                        }
                    }

                    gvChild.RefreshRow(gvChild.FocusedRowHandle);
                    gvChild.FocusedRowHandle = intIndex;
                    if (intRows > 0)
                    {
                        ShowMessage(PanelMessageType.Info, Strings.DUPLIGNORED);
                    }
                    else
                    {
                        ShowMessage();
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
        /// Handles the textEdit.Validating event
        /// </summary>
        private void UnitDays_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Handles free-text entry for incoming events. A non-empty value marks the row as a
            // Note and is written through SetEntryValues in the position the object picker uses
            // for ValItemAccNoFull, with every other value set to DBNull. No duplicate check is
            // made on this path.
            ShowMessage();
            int intIndex = gvChild.FocusedRowHandle;
            CollEventEntryTableRow rwEventEntry = gvChild.GetDataRow(intIndex) as CollEventEntryTableRow;
            if (rwEventEntry == null)
                return;

            DevExpress.XtraEditors.TextEdit te = sender as DevExpress.XtraEditors.TextEdit;
            if (Field.ToValue(te.EditValue) == null)
                return; // nothing entered

            if (rwEventEntry.HasErrors)
                rwEventEntry.ClearErrors();

            rwEventEntry.ValEntryKind = EventEntryKind.Note;
            CollEventEntryTableRules.SetEntryValues(rwEventEntry, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, te.EditValue, DBNull.Value, DBNull.Value);
            CollEventEntryTableRules.ValidateEntryKind(rwEventEntry);
        }

        /// <summary>
        /// True if the value is empty or not yet in the table
        /// </summary>
        private static bool DuplicationAlreadyExists(CollEventEntryTable dt, DataColumn column, object objValue)
        {
            // Returns true when objValue is null or DBNull, or when no current row matches. For
            // ItemID 42 the filter reads "<column name> = 42". The value is joined into the filter
            // as text without quotes, so this suits numeric keys. The callers treat false as
            // "already listed".
            if (objValue == null || Convert.IsDBNull(objValue))
                return true;
            string strFilter = column.ColumnName + " = " + objValue;
            return dt.Select(strFilter).Length == 0;
        }

        /// <summary>
        /// Shows a stored contact ID as "code - full name" by looking the contact up each time the
        /// text is needed. An empty value, or a lookup that finds nothing, leaves the editor's
        /// default text.
        /// </summary>
        private void AddressLoan_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (!Field.HasValue(e.Value))
                return;
            ExtContactTableRow rw = dsCode.ExtContactTable.NewRow();
            if (DataTableRules.LookupData(DbConfig.DbSettings, dsCode.ExtContactTable, e.Value, rw))
                e.DisplayText = Field.ToString(rw.ValContactCode) + " - " + Field.ToString(rw.ValContactNameFull);
        }

        /// <summary>
        /// Seek data and focus the child row given in param
        /// </summary>
        protected override void SeekData(string param)
        {
            // The base search always runs with null. The parameter is then split on the characters
            // of a separator string and must give exactly two parts. When the first part equals
            // the field name that colEntryID binds to, the second part selects the child row to
            // focus. Any other shape is ignored.
            base.SeekData(null);
            if (param == null)
                return;

            string[] arr = param.Split(StringLookup.ci(-645948719).ToCharArray());
            if (arr.Length != 2)
                return;

            if (arr[0] == StringLookup.ci(-645953905))
                FocusChildRow(arr[1]);
        }

        /// <summary>
        /// Prepare search fields and prepare search sort
        /// </summary>
        protected override string PrepSearchFieldsAndSort(DataRow rwSeek, DataRow rwParent, DataRow rwChild)
        {
            // Copies the edited event into the seek row so the search matches it. Dates go through
            // Misc.ToSearchDate and LikeValue, and the description uses LikeValueEx. The
            // collection ID and loan kind are forced. rwSeek and rwParent must be of the cast
            // types, or the assignments throw.
            CollEvent01ViewRow search = rwSeek as CollEvent01ViewRow;
            CollEventTableRow parent = rwParent as CollEventTableRow;
            CollEventEntryTableRow child = rwChild as CollEventEntryTableRow;

            FillForm(search.Table); // Fill the search fields that are visible

            search.ValCollID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
            search.ValEventKind = EventKind.Loan;
            search.ValEventID = parent.ValEventID;
            search.ValEventNo = parent.ValEventNo;
            search.ValContactID = parent.ValContactID;
            search.ValContact2ID = parent.ValContact2ID;
            search.ValEventType = parent.ValEventType;
            search.ValEventTypeID = parent.ValEventTypeID;
            search.ValEventStatus = parent.ValEventStatus;
            search.ValEventStatusDate = Field.LikeValue(Misc.ToSearchDate(Field.ToString(parent.ValEventStatusDate)));
            search.ValDescr = Field.LikeValueEx(parent.ValDescr);
            search.ValEndDate = Field.LikeValue(Misc.ToSearchDate(Field.ToString(parent.ValEndDate)));
            search.ValCorrEndDate = Field.LikeValue(Misc.ToSearchDate(Field.ToString(parent.ValCorrEndDate)));
            search.ValReference = Field.LikeValue(parent.ValReference);
            search.ValConditionID = parent.ValConditionID;
            search.ValOutAction1Date = Field.LikeValue(Misc.ToSearchDate(Field.ToString(parent.ValOutAction1Date)));
            search.ValInAction1Date = Field.LikeValue(Misc.ToSearchDate(Field.ToString(parent.ValInAction1Date)));
            // The child adds criteria by event type: outgoing events search by the entry's item
            // ID, and incoming events search by like-patterns on the entry name and the first info
            // field. Other types add nothing from the child.
            if (child != null)
                if (search.ValEventType.Equals((int)EventType.Outgoing))
                    search.ValItemID = child.ValItemID;
                else if (search.ValEventType.Equals((int)EventType.Incoming))
                {
                    search.ValEntryName = Field.LikeValue(child.ValEntryName);
                    search.ValEntryInfo1 = Field.LikeValue(child.ValEntryInfo1);
                }

            // Sorts results by event number, highest first, matching the seek list's descending
            // sort on colSeekEventNo.
            return search.Table.ColEventNo.ColumnName + " desc";
        }

        /// <summary>
        /// Select the columns used by the search list
        /// </summary>
        private static void FillForm(CollEvent01View tblLookup)
        {
            // Turns on distinct selection, then resets every column of the seek view. Only the ten
            // columns listed here are marked for select and get; all others, such as ColDescr, are
            // cleared. This is called from OnLoad and from PrepSearchFieldsAndSort, so each search
            // starts from the same column set.
            DataTableRules.SetSelectDistinct(tblLookup, true); // Remove duplicates
            bool isColumnInTable;
            DataColumn[] colNames =
            {
                tblLookup.ColEventID,
                tblLookup.ColEventNo,
                tblLookup.ColContactID,
                tblLookup.ColEventType,
                tblLookup.ColEventTypeID,
                tblLookup.ColEventStatus,
                tblLookup.ColEventStatusDate,
                tblLookup.ColEndDate,
                tblLookup.ColCorrEndDate,
                tblLookup.ColReference,
            };

            foreach(DataColumn col in tblLookup.Columns)
            {
                isColumnInTable = false;
                DataTableRules.ClearColProps(col); // Init properties
                for (int i = 0; i < colNames.Length; i++)
                {
                    if (col.Equals(colNames[i]))
                    {
                        isColumnInTable = true;
                        break; // OK
                    }
                }
                DataTableRules.SetColSelect(col, isColumnInTable);
                DataTableRules.SetColGet(col, isColumnInTable);
            }
        }

        /// <summary>
        /// Clear data in form
        /// </summary>
        protected override void ClearData()
        {
            base.ClearData();
        }

        /// <summary>
        /// Get data from tables and put in controls
        /// </summary>
        /// <param name="rw">Row to be edited, or null for new row</param>
        protected override void GetData(DataRow rw)
        {
            // Attachment content is left out of both get and update, so loading or saving an event
            // does not move document bodies; the attachment dialog works from dsEvent itself.
            // After the base load, the focus goes to the new-item row, ready for the next entry.
            DataTableRules.SetColGet(dsEvent.CollEventAttachmentTable.ColDocContent, false);
            DataTableRules.SetColUpdate(dsEvent.CollEventAttachmentTable.ColDocContent, false);
            base.GetData(rw);
            gvChild.FocusedRowHandle = DevExpress.XtraGrid.GridControl.NewItemRowHandle; // Focus the new item row
        }

        /// <summary>
        /// Check fields and update tables.
        /// </summary>
        /// <returns>True if success</returns>
        protected override bool StoreData()
        {
            // Fixes the event kind to Loan and derives the entry kind from the event type:
            // Outgoing gives Item, Incoming gives Note, and any other value gives DBNull. An empty
            // type leaves the entry kind unchanged. CurrentRow must return an event row, or the
            // first assignment throws.
            CollEventTableRow rwEvent = CurrentRow() as CollEventTableRow;
            rwEvent.ValEventKind = EventKind.Loan;
            if (Field.HasValue(rwEvent.ValEventType))
            {
                EventType eventType = (EventType)Convert.ToInt32(rwEvent.ValEventType);
                if (eventType == EventType.Outgoing)
                    rwEvent.ValEventEntryKind = EventEntryKind.Item;
                else if (eventType == EventType.Incoming)
                    rwEvent.ValEventEntryKind = EventEntryKind.Note;
                else
                    rwEvent.ValEventEntryKind = DBNull.Value;
            }
            return base.StoreData();
        }

        void CodeDataSetRules_TableMappingsChanged(object sender, EventArgs e)
        {
            // When the table mappings change, the loaded event and the previous search results are
            // both discarded.
            ClearData();
            dsEventSeek.Clear();
        }
        #endregion

        #region Events
        void EventTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            ChangeGridVisible();
        }

        void LoanType_EditValueChanged(object sender, EventArgs e)
        {
            // Posts the editor first, so the new event type is in the row before ChangeGridVisible
            // reads it.
            grdParent.PostEditor();
            ChangeGridVisible();
        }

        /// <summary>
        /// Decides the entry grid's layout from the first row of the event table. No event, or a
        /// type that is neither Outgoing nor Incoming, hides the grid. colItemEntryName and
        /// colAdditionalEntryName bind the same field but use different editors: the lookup editor
        /// with the picker button for outgoing, plain input for incoming. VisibleIndex -1 hides a
        /// column.
        /// </summary>
        private void ChangeGridVisible()
        {
            if (dsEvent.CollEventTable.Count == 0)
            {
                grdChild.Visible = false;
                return;
            }

            CollEventTableRow rwEvent = dsEvent.CollEventTable[0];
            if (rwEvent.ValEventType.Equals((int)EventType.Outgoing))
            {
                grdChild.Visible = true;
                colAdditionalEntryName.VisibleIndex = -1;
                colEntryInfo1.VisibleIndex = -1;
                colItemEntryName.VisibleIndex = 0;
                colItemInfo1.VisibleIndex = 1;
                colItemInfo2.VisibleIndex = 2;
            }
            else if (rwEvent.ValEventType.Equals((int)EventType.Incoming))
            {
                grdChild.Visible = true;
                colItemEntryName.VisibleIndex = -1;
                colItemInfo1.VisibleIndex = -1;
                colItemInfo2.VisibleIndex = -1;
                colAdditionalEntryName.VisibleIndex = 0;
                colEntryInfo1.VisibleIndex = 1;
            }
            else
                grdChild.Visible = false;
        }

        /// <summary>
        /// True only when the current row is an event row whose type is Outgoing. SlipButton_Update
        /// uses it to enable the slip.
        /// </summary>
        private bool IsCurrentRowLoan()
        {
            CollEventTableRow rwEvent = CurrentRow() as CollEventTableRow;
            if (rwEvent != null && rwEvent.ValEventType.Equals((int)EventType.Outgoing))
                return true;
            return false;
        }

        /// <summary>
        /// Create the loan slip from the current event and its entries
        /// </summary>
        private void DownloadSlip()
        {
            // Builds a one-event copy for the slip template. Extra string columns are added to the
            // slip's tables before rows are copied in with ItemArray, so the copied values fill
            // the original columns and the extra ones start empty. They are then filled by name
            // from lookups. Lookups that find nothing leave the NewRow fields null, and the
            // Field.HasValue checks skip those fields.
            CollEventTableRow rwCurrent = CurrentRow() as CollEventTableRow;
            if (rwCurrent == null || !rwCurrent.ValEventType.Equals((int)EventType.Outgoing))
                return;

            EventDataSet dsSlip = new EventDataSet();
            LocalityTable tblLocality = new LocalityTable();
            CodeListTable tblCode = new CodeListTable();
            CodeListTable tblCondition = new CodeListTable();
            CodeListTable tblEventType = new CodeListTable();
            ShowMessage(PanelMessageType.Info, Strings.SLIPWAIT);
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                dsSlip.CollEventTable.Columns.Add(StringLookup.ci(-645948675), typeof(string));
                dsSlip.CollEventTable.Columns.Add(StringLookup.ci(-645948692), typeof(string));
                dsSlip.CollEventTable.Columns.Add(StringLookup.ci(-645948777), typeof(string));
                dsSlip.CollEventTable.Columns.Add(StringLookup.ci(-645948798), typeof(string));
                dsSlip.CollEventTable.Columns.Add(StringLookup.ci(-645962247), typeof(string));
                dsSlip.CollEventTable.Columns.Add(StringLookup.ci(-645948752), typeof(string));
                dsSlip.CollEventTable.Columns.Add(StringLookup.ci(-645948838), typeof(string));
                dsSlip.CollEventTable.Columns.Add(StringLookup.ci(-645948857), typeof(string));
                dsSlip.CollEventTable.Columns.Add(StringLookup.ci(-645962269), typeof(string));
                dsSlip.CollEventTable.Columns.Add(StringLookup.ci(-645962350), typeof(string));
                dsSlip.CollEventTable.Columns.Add(StringLookup.ci(-645948812), typeof(string));
                dsSlip.CollEventTable.Columns.Add(StringLookup.ci(-645960844), typeof(string));
                dsSlip.CollEventTable.Columns.Add(StringLookup.ci(-645948827), typeof(string));
                dsSlip.CollEventTable.Columns.Add(StringLookup.ci(-645948906), typeof(string));
                // Copies the first event row of dsEvent, not the CurrentRow checked above, and
                // adds the system title.
                CollEventTableRow rwSlipEvent = dsSlip.CollEventTable.Rows.Add(dsEvent.CollEventTable[0].ItemArray) as CollEventTableRow;
                rwSlipEvent[StringLookup.ci(-645948675)] = SysConfig.Value.SystemTitle;

                // Sender: collection and institution
                CollectionTableRow rwCollection = dsCode.CollectionTable.NewRow();
                DataTableRules.LookupData(DbConfig.DbSettings, dsCode.CollectionTable, rwSlipEvent.ValCollID, rwCollection);
                InstitutionTableRow rwInstitution = dsCode.InstitutionTable.NewRow();
                DataTableRules.LookupData(DbConfig.DbSettings, dsCode.InstitutionTable, rwCollection.ValInstID, rwInstitution);
                CountryTableRow rwInstCountry = dsCode.CountryTable.NewRow();
                DataTableRules.LookupData(DbConfig.DbSettings, dsCode.CountryTable, rwInstitution.ValCountryCode, rwInstCountry);
                // The sender starts with the institution name. When the collection name differs,
                // the collection name is put in front with a separator. The address, post office,
                // country, institution code and email follow, each only when present.
                string strSender = Field.ToString(LangHandler.GetDefaultText(rwInstitution.ValInstName, StringLookup.ci(-645948921)));
                string strCollName = Field.ToString(LangHandler.GetDefaultText(rwCollection.ValCollName, StringLookup.ci(-645948921)));
                if (strSender != strCollName)
                    strSender = strCollName + StringLookup.ci(-645948709) + strSender;
                if (Field.HasValue(rwInstitution.ValAddress))
                    strSender = strSender + StringLookup.ci(-645948866) + Field.ToString(rwInstitution.ValAddress);
                if (Field.HasValue(rwInstitution.ValPostOffice))
                    strSender = strSender + StringLookup.ci(-645948866) + Field.ToString(rwInstitution.ValPostOffice);
                if (Field.HasValue(rwInstCountry.ValCountryName))
                    strSender = strSender + StringLookup.ci(-645948866) + Field.ToString(LangHandler.GetDefaultText(rwInstCountry.ValCountryName, StringLookup.ci(-645948921)));
                if (Field.HasValue(rwInstitution.ValInstCode))
                    strSender = strSender + StringLookup.ci(-645948875) + Field.ToString(rwInstitution.ValInstCode);
                if (Field.HasValue(rwInstitution.ValEMail))
                    strSender = strSender + StringLookup.ci(-645948464) + Field.ToString(rwInstitution.ValEMail);
                rwSlipEvent[StringLookup.ci(-645948777)] = strSender;
                rwSlipEvent[StringLookup.ci(-645948692)] = rwCollection.ValCollCode;

                // Receiver: first contact
                ExtContactTableRow rwContact = dsCode.ExtContactTable.NewRow();
                DataTableRules.LookupData(DbConfig.DbSettings, dsCode.ExtContactTable, rwSlipEvent.ValContactID, rwContact);
                CountryTableRow rwContactCountry = dsCode.CountryTable.NewRow();
                DataTableRules.LookupData(DbConfig.DbSettings, dsCode.CountryTable, rwContact.ValCountryCode, rwContactCountry);
                // The receiver text is built from the first contact's address lines and country,
                // with the event's contact person appended. The first contact's email is stored in
                // its own column.
                string strReceiver = Field.ToString(rwContact.ValContactNameFull);
                if (Field.HasValue(rwContact.ValAddress))
                    strReceiver = strReceiver + StringLookup.ci(-645948866) + Field.ToString(rwContact.ValAddress);
                if (Field.HasValue(rwContact.ValAddress2))
                    strReceiver = strReceiver + StringLookup.ci(-645948429) + Field.ToString(rwContact.ValAddress2);
                if (Field.HasValue(rwContact.ValAddress3))
                    strReceiver = strReceiver + StringLookup.ci(-645948429) + Field.ToString(rwContact.ValAddress3);
                if (Field.HasValue(rwContact.ValPostOffice))
                    strReceiver = strReceiver + StringLookup.ci(-645948866) + Field.ToString(rwContact.ValPostOffice);
                if (Field.HasValue(rwContactCountry.ValCountryName))
                    strReceiver = strReceiver + StringLookup.ci(-645948866) + Field.ToString(LangHandler.GetDefaultText(rwContactCountry.ValCountryName, StringLookup.ci(-645948921)));
                if (Field.HasValue(rwCurrent.ValContactPerson))
                    strReceiver = strReceiver + StringLookup.ci(-645948437) + Field.ToString(rwCurrent.ValContactPerson);
                rwSlipEvent[StringLookup.ci(-645948798)] = strReceiver;
                rwSlipEvent[StringLookup.ci(-645948838)] = Field.ToString(rwContact.ValEMail);

                // Second contact
                ExtContactTableRow rwContact2 = dsCode.ExtContactTable.NewRow();
                DataTableRules.LookupData(DbConfig.DbSettings, dsCode.ExtContactTable, rwSlipEvent.ValContact2ID, rwContact2);
                CountryTableRow rwContact2Country = dsCode.CountryTable.NewRow();
                DataTableRules.LookupData(DbConfig.DbSettings, dsCode.CountryTable, rwContact2.ValCountryCode, rwContact2Country);
                string strContact2 = Field.ToString(rwContact2.ValContactNameFull);
                if (Field.HasValue(rwContact2.ValAddress))
                    strContact2 = strContact2 + StringLookup.ci(-645948866) + Field.ToString(rwContact2.ValAddress);
                if (Field.HasValue(rwContact2.ValAddress2))
                    strContact2 = strContact2 + StringLookup.ci(-645948429) + Field.ToString(rwContact2.ValAddress2);
                if (Field.HasValue(rwContact2.ValAddress3))
                    strContact2 = strContact2 + StringLookup.ci(-645948429) + Field.ToString(rwContact2.ValAddress3);
                if (Field.HasValue(rwContact2.ValPostOffice))
                    strContact2 = strContact2 + StringLookup.ci(-645948866) + Field.ToString(rwContact2.ValPostOffice);
                if (Field.HasValue(rwContact2Country.ValCountryName))
                    strContact2 = strContact2 + StringLookup.ci(-645948866) + Field.ToString(LangHandler.GetDefaultText(rwContact2Country.ValCountryName, StringLookup.ci(-645948921)));
                rwSlipEvent[StringLookup.ci(-645962247)] = strContact2;

                // Delivery address from the second contact if given, else from the first
                ExtContactTableRow rwDelivery = Field.HasValue(rwSlipEvent[StringLookup.ci(-645962247)]) ? rwContact2 : rwContact;
                CountryTableRow rwDeliveryCountry = dsCode.CountryTable.NewRow();
                DataTableRules.LookupData(DbConfig.DbSettings, dsCode.CountryTable, rwDelivery.ValDeliveryCountryCode, rwDeliveryCountry);
                string strDelivery = string.Empty;
                if (Field.HasValue(rwDelivery.ValDeliveryAddress))
                    strDelivery += Field.ToString(rwDelivery.ValDeliveryAddress);
                if (Field.HasValue(rwDelivery.ValDeliveryAddress2))
                    strDelivery = strDelivery + StringLookup.ci(-645948429) + Field.ToString(rwDelivery.ValDeliveryAddress2);
                if (Field.HasValue(rwDelivery.ValDeliveryAddress3))
                    strDelivery = strDelivery + StringLookup.ci(-645948429) + Field.ToString(rwDelivery.ValDeliveryAddress3);
                if (Field.HasValue(rwDelivery.ValDeliveryPostOffice))
                    strDelivery = strDelivery + StringLookup.ci(-645948866) + Field.ToString(rwDelivery.ValDeliveryPostOffice);
                if (Field.HasValue(rwDeliveryCountry.ValCountryName))
                    strDelivery = strDelivery + StringLookup.ci(-645948866) + Field.ToString(LangHandler.GetDefaultText(rwDeliveryCountry.ValCountryName, StringLookup.ci(-645948921)));
                if (Field.HasValue(rwDelivery.ValDeliveryEMail))
                    strDelivery = strDelivery + StringLookup.ci(-645948464) + Field.ToString(rwDelivery.ValDeliveryEMail);
                if (Field.HasValue(rwDelivery.ValDeliveryPhone))
                    strDelivery = strDelivery + StringLookup.ci(-645948524) + Field.ToString(rwDelivery.ValDeliveryPhone);
                rwSlipEvent[StringLookup.ci(-645948752)] = strDelivery;

                // Condition and event type codes
                CodeListTableRow rwCondition = tblCondition.NewRow();
                DataTableRules.LookupData(DbConfig.DbSettings, tblCondition, rwCurrent.ValConditionID, rwCondition);
                // Adds the condition name, the event type's code and name, three dates turned into
                // ISO form by Misc.ToISODate, and the number of entries as text.
                rwSlipEvent[StringLookup.ci(-645960844)] = rwCondition.ValCodeName;
                CodeListTableRow rwEventType = tblEventType.NewRow();
                DataTableRules.LookupData(DbConfig.DbSettings, tblEventType, rwCurrent.ValEventTypeID, rwEventType);
                rwSlipEvent[StringLookup.ci(-645948827)] = rwEventType.ValCodeValue;
                rwSlipEvent[StringLookup.ci(-645948906)] = rwEventType.ValCodeName;
                rwSlipEvent[StringLookup.ci(-645948857)] = Misc.ToISODate(Field.ToString(rwSlipEvent.ValEventStatusDate));
                rwSlipEvent[StringLookup.ci(-645962269)] = Misc.ToISODate(Field.ToString(rwSlipEvent.ValEndDate));
                rwSlipEvent[StringLookup.ci(-645962350)] = Misc.ToISODate(Field.ToString(rwSlipEvent.ValOutAction1Date));
                rwSlipEvent[StringLookup.ci(-645948812)] = Field.ToString(dsEvent.CollEventEntryTable.Count);

                // Entries
                dsSlip.CollEventEntryTable.Columns.Add(StringLookup.ci(-645948487), typeof(string));
                dsSlip.CollEventEntryTable.Columns.Add(StringLookup.ci(-645948500), typeof(string));
                dsSlip.CollEventEntryTable.Columns.Add(StringLookup.ci(-645948580), typeof(string));
                dsSlip.CollEventEntryTable.Columns.Add(StringLookup.ci(-645948595), typeof(string));
                dsSlip.CollEventEntryTable.Columns.Add(StringLookup.ci(-645948608), typeof(string));
                dsSlip.CollEventEntryTable.Columns.Add(StringLookup.ci(-645948560), typeof(string));
                dsSlip.CollEventEntryTable.Columns.Add(StringLookup.ci(-645948641), typeof(string));
                dsSlip.CollEventEntryTable.Columns.Add(StringLookup.ci(-645948662), typeof(string));
                dsSlip.CollEventEntryTable.Columns.Add(StringLookup.ci(-645948619), typeof(string));
                dsSlip.CollEventEntryTable.Columns.Add(StringLookup.ci(-645948638), typeof(string));
                dsSlip.CollEventEntryTable.Columns.Add(StringLookup.ci(-645948209), typeof(string));
                // Each entry is copied, then enriched from the object view, looked up by the key
                // pair ObjectID and ItemID, and from the locality and two code lists. tblCode is
                // reused for both code lookups. Locality, collector, number and date are joined
                // into one column with a separator.
                foreach (CollEventEntryTableRow rwEntry in dsEvent.CollEventEntryTable)
                {
                    CollEventEntryTableRow rwSlipEntry = dsSlip.CollEventEntryTable.Rows.Add(rwEntry.ItemArray) as CollEventEntryTableRow;
                    CollObject01ViewRow rwObject = dsCollectionSeek.CollObject01View.NewRow();
                    DataTableRules.LookupData(DbConfig.DbSettings, dsCollectionSeek.CollObject01View, new object[] { rwSlipEntry.ValObjectID, rwSlipEntry.ValItemID }, rwObject);
                    LocalityTableRow rwLocality = tblLocality.NewRow();
                    DataTableRules.LookupData(DbConfig.DbSettings, tblLocality, rwObject.ValLocID, rwLocality);
                    CodeListTableRow rwProvenance = tblCode.NewRow();
                    DataTableRules.LookupData(DbConfig.DbSettings, tblCode, rwObject.ValProvenanceID, rwProvenance);
                    CodeListTableRow rwPropHist = tblCode.NewRow();
                    DataTableRules.LookupData(DbConfig.DbSettings, tblCode, rwObject.ValPropHistID, rwPropHist);

                    rwSlipEntry[StringLookup.ci(-645948487)] = Field.ToString(rwObject.ValItemAccNoFull);
                    rwSlipEntry[StringLookup.ci(-645948500)] = Field.ToString(rwObject.ValTaxonName);
                    rwSlipEntry[StringLookup.ci(-645948580)] = Field.ToString(rwLocality.ValLocalityFull) + StringLookup.ci(-645948167) + Field.ToString(rwObject.ValCollector) + StringLookup.ci(-645948167) + Field.ToString(rwObject.ValCollNo) + StringLookup.ci(-645948167) + Misc.ToISODate(Field.ToString(rwObject.ValCollDate));
                    rwSlipEntry[StringLookup.ci(-645948595)] = Field.ToString(rwObject.ValOriginName);
                    rwSlipEntry[StringLookup.ci(-645948608)] = Field.ToString(rwObject.ValOriginRef);
                    rwSlipEntry[StringLookup.ci(-645948560)] = Field.ToString(rwObject.ValIpenNumber);
                    rwSlipEntry[StringLookup.ci(-645948641)] = Field.ToString(rwProvenance.ValCodeValue);
                    rwSlipEntry[StringLookup.ci(-645948662)] = Field.ToString(LangHandler.GetDefaultText(rwProvenance.ValCodeName));
                    rwSlipEntry[StringLookup.ci(-645948619)] = Field.ToString(rwPropHist.ValCodeValue);
                    rwSlipEntry[StringLookup.ci(-645948638)] = Field.ToString(LangHandler.GetDefaultText(rwPropHist.ValCodeName));
                    rwSlipEntry[StringLookup.ci(-645948209)] = Misc.ToISODate(Field.ToString(rwObject.ValReceivedDate));
                }

                // Choose the template
                string strTemplate = StringLookup.ci(-645962367);
                List<string> templates = Pellavo.Report.TemplateFile.GetTemplateFileList(DbConfig.DbSettings, StringLookup.ci(-645962322), dsCode.TemplateTable, true);
                if (templates != null && templates.Count > 0)
                {
                    if (templates.Count == 1)
                    {
                        strTemplate = templates[0];
                    }
                    else
                    {
                        using (TemplateListForm frmTemplate = new TemplateListForm())
                        {
                            frmTemplate.FillList(templates);
                            if (frmTemplate.ShowDialog(this) == DialogResult.OK)
                                strTemplate = frmTemplate.GetSelectedTemplate();
                            else
                                strTemplate = null;

                            if (string.IsNullOrEmpty(strTemplate))
                            {
                                ShowMessage();
                                return;
                            }
                        }
                    }
                    strTemplate = strTemplate.Split(new char[] { '|' })[0].Trim();
                }

                // The output name joins the template's file name without its extension and the
                // event number through a format string.
                string strFileName = string.Format(StringLookup.ci(-645948288), System.IO.Path.GetFileNameWithoutExtension(strTemplate), Field.ToString(rwCurrent.ValEventNo));
                // A false result from CreatePdf opens a dialog about the template format, naming
                // the template and the support email. The panel is cleared afterwards in both
                // cases.
                if (!Pellavo.Report.XslToPdf.CreatePdf(DbConfig.DbSettings, dsSlip, strTemplate, strFileName, dsCode.TemplateTable))
                {
                    using (MsgForm frmMsg = new MsgForm())
                    {
                        frmMsg.ShowIcon = MessageBoxIcon.Hand;
                        frmMsg.ShowMsg = Strings.XSLTOLDFORMAT;
                        frmMsg.ShowDesc = Strings.XSLTOLDFORMATMSGFormat(strTemplate, SysConfig.Value.SupportEmail);
                        frmMsg.ShowDescBackColor = System.Drawing.SystemColors.Info;
                        frmMsg.ShowButtons = MessageBoxButtons.OK;
                        frmMsg.ShowDialog(this);
                    }
                }
                ShowMessage();
            }
            catch (Exception ex)
            {
                Caltevan.Common.Logger.LogError(ex);
                ShowMessage(PanelMessageType.Error, Strings.SLIPERROR, ex.ToString());
            }
            finally
            {
                dsSlip.Dispose();
                tblLocality.Dispose();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// True if the event row exists and has been saved
        /// </summary>
        private bool IsSavedRow(CollEventTableRow rwEvent)
        {
            // Rows added since the last accept have no Original version, so a new, unsaved event
            // returns false, as does a null row.
            if (rwEvent == null || !rwEvent.HasVersion(DataRowVersion.Original))
                return false;
            return true;
        }

        /// <summary>
        /// Show the attachments of the current event
        /// </summary>
        private void ShowAttachmentForm()
        {
            CollEventTableRow rwEvent = CurrentRow() as CollEventTableRow;
            if (!IsSavedRow(rwEvent))
                return;

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The dialog works on dsEvent directly. Its size is restored from SizeAttachBox
                // once that has been set, and it is saved again after the dialog closes.
                using (AttachmentForm frmAttachment = new AttachmentForm())
                {
                    if (SizeAttachBox != System.Drawing.Size.Empty)
                        frmAttachment.Size = SizeAttachBox;
                    frmAttachment.SetEventData(dsEvent);
                    frmAttachment.ShowDialog(this);
                    SizeAttachBox = frmAttachment.Size;
                }
            }
            catch (Exception ex)
            {
                Caltevan.Common.Logger.LogError(ex);
                ShowMessage(PanelMessageType.Error, Strings.SETERROR, ex.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void SlipButton_Click(object sender, System.EventArgs e)
        {
            // Processes pending UI messages, so pending edits and repaints are handled before the
            // slip or attachment work begins.
            System.Windows.Forms.Application.DoEvents(); // Make sure all UI is up to date
            DownloadSlip();
        }

        private void SlipButton_Update(object sender, System.EventArgs e)
        {
            // Enables the slip only for users with the Edit role on this form, on a saved row,
            // whose type is Outgoing. The action list calls this handler to refresh the button
            // state.
            bool userRight = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.Edit);
            DataRow rw = CurrentRow();
            bool enable = rw != null && rw.HasVersion(DataRowVersion.Original);
            if (enable)
                enable = IsCurrentRowLoan();

            Caltevan.Windows.Forms.Action action = (Caltevan.Windows.Forms.Action)sender;
            action.Enabled = enable && userRight;
        }

        private void AttachmentButton_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Application.DoEvents(); // Make sure all UI is up to date
            ShowAttachmentForm();
        }

        private void AttachmentButton_Update(object sender, System.EventArgs e)
        {
            bool userRight = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.Edit);
            CollEventTableRow rw = CurrentRow() as CollEventTableRow;

            // Requires the Edit role and a saved event row. IsSavedRow repeats the
            // Original-version check made on the same line.
            bool enable = rw != null && rw.HasVersion(DataRowVersion.Original);
            if (enable)
                enable = IsSavedRow(rw);

            Caltevan.Windows.Forms.Action action = (Caltevan.Windows.Forms.Action)sender;
            action.Enabled = enable && userRight;

            // The caption shows how many attachments are loaded: with none it is a plain label,
            // and with 3 it is a prefix followed by "3".
            int intcount = dsEvent.CollEventAttachmentTable.Count;
            if (intcount == 0)
            {
                action.Text = StringLookup.ci(-645948242);
            }
            else 
            {
                action.Text = StringLookup.ci(-645948327) + intcount.ToString();
            }
        }
        #endregion

        #region Utility

    /// <summary>
    /// Returns UI/Business rules specific to the context of each individual form
    /// </summary>
    /// <param name="key">Key wich represents which Business Rule its beeing asked for</param>
    /// <returns>Returns the key value</returns>
    public override object RetrieveData(string key)
    {
      // Answers "&ShowSlip" with true when the code rules report mapping type 2 for the parent
      // grid's table in the user's collection, and false otherwise. Null and all other keys return
      // null.
      if (key == null)
        return null;
      if (key.Equals("&ShowSlip"))
      {
        int intCollID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
        DataTable dtParent = Caltevan.Windows.Forms.DataBinding.CurrentDataTable(grdParent.DataSource);

        if (codeRules.GetMappingType(dsCode, dtParent.TableName, intCollID) == 2)
          return true;
        else
          return false;
      }
      return null;
    }

        #endregion
  }
}

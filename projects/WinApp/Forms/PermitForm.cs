/*
 * Lets the user search, edit and delete permit records, and attach one document to each permit.
 * The left grid is read-only and shows search results from the seek data set's Permit01View. On
 * the right, a vertical grid edits PermitTable row 0 and a linked grid edits the PermitTypeTable
 * classification rows; both tables belong to dsPermit. Search criteria reach the result view
 * through PrepSearchFieldsAndSort, and SyncGridList refreshes the result view or removes a row
 * from it after a save or delete. A document can come from a file dialog, the clipboard or a
 * drag-drop, and ShowDocumentBase writes it to a temp file and opens it with the shell. The
 * constructor wires the event handlers, OnLoad registers rulesPermit and fills the data, and
 * Dispose removes the one static event subscription.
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
using Caltevan.Windows.Forms;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace WinApp.Forms
{
	/// <summary>
	/// Overrides the split-form hooks for delete, repeat, print, search criteria, grid-list sync
	/// and modification-field binding, and adds document handling for the current permit row.
	/// </summary>
	public class PermitForm  : BaseGridSplitForm
	{
		#region Class Specific Variables

		/// <summary>
		/// Created in InitializeComponent to own the binding sources, the repository and the action
		/// list. The constructor, OnLoad and Dispose all use it, so it must be assigned before any
		/// of them runs.
		/// </summary>
		private IContainer components;
        /// <summary>
        /// The record being edited. DeleteData and RepeatData both work on PermitTable row 0, and
        /// PermitTypeTable feeds the classification grid through bsLinkedGroup.
        /// </summary>
        private PermitDataSet dsPermit;

        /// <summary>
        /// This datatable is used as the grid's data source. It is not the one
        /// being updated, it is the one that is used for search.
        /// It could not be on diffrent dataset because the DocFileName is required
        /// for the form
        /// </summary>
        private PermitSeekDataSet dsPermitSeek;

        /// <summary>
        /// Binds gridControl to dsPermitSeek's Permit01View. SyncGridList reaches that table back
        /// through the grid's data source.
        /// </summary>
        private BindingSource bsSeek;//bindingsource for the grid

        /// <summary>
        /// Built at field initialisation, before the constructor body runs. OnLoad registers it as
        /// the detail rules before base.OnLoad. It then fills dsPermit and performs deletes.
        /// </summary>
        private PermitDataSetRules rulesPermit = new PermitDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);

        /// <summary>
        /// Kept in a field so that Dispose can detach this same delegate from the static
        /// TableMappingsChanged event. A static event holds its handlers, so without that removal a
        /// closed form would stay reachable and keep clearing its data.
        /// </summary>
        private CodeDataSetRules.TableMappingsChangedEventHandler mappingsChanged;

		#endregion

        #region Constructor & OnLoad

        public PermitForm()
        {
            // Must run first, because every handler below attaches to a control or repository item
            // that it creates.
            InitializeComponent();

            //increase width for labels in vertGrid
            this.vertGrid.RowHeaderWidth = 90;

            Utility.ScaleEditorButton(this);
            // The second call also passes the component container, so repository items registered
            // there are scaled as well as the form's child controls.
            Utility.ScaleEditorButton(this, components);

            #region Button click events for vert grid	
            rtbFilename.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(rtbFilename_ButtonPressed);
            rtbFilename.EditValueChanging += new ChangingEventHandler(rtbFilename_EditValueChanging);
            rtbFilename.KeyDown += new KeyEventHandler(rtbFilename_KeyDown);
            repSeek.ButtonPressed += new ButtonPressedEventHandler(rteDocDesc_ButtonPressed);

            // Enter or Space opens a closed memo popup. The key is marked handled only when the
            // popup is actually opened, so the key still works normally while the popup is already
            // showing.
            repFullMemo.KeyDown += new KeyEventHandler(delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Space)
                {
                    MemoExEdit me = sender as MemoExEdit;
                    if (!me.IsPopupOpen)
                    {
                        me.ShowPopup();
                        e.Handled = true;
                    }
                }
            });

            //event handler to disable delete and show document buttons if no docs
            this.vertGrid.CustomRecordCellEdit += new DevExpress.XtraVerticalGrid.Events.GetCustomRowCellEditEventHandler(delegate(object sender, DevExpress.XtraVerticalGrid.Events.GetCustomRowCellEditEventArgs e)
            {
                // Runs when the vertical grid fetches the editor for the document-filename row. It
                // enables button 1 (delete) and button 2 (show) only when the current permit row
                // has a filename. Button 0 (attach) always stays available. Nothing changes when
                // the editor is not a button edit or there is no current permit row.
                if (e.Row.Properties.FieldName == this.dsPermit.PermitTable.ColDocFilename.ColumnName)
                {
                    RepositoryItemButtonEdit rb = e.RepositoryItem as RepositoryItemButtonEdit;
                    PermitTableRow rw = this.CurrentRow() as PermitTableRow;

                    if (rb == null || rw == null)
                        return;

                    bool hasDoc = Field.HasValue(rw.ValDocFilename);
                    rb.Buttons[1].Enabled = hasDoc;
                    rb.Buttons[2].Enabled = hasDoc;
                }
            });

            vertGrid.DragEnter += new DragEventHandler(vertGrid_DragEnter);
            vertGrid.DragDrop += new DragEventHandler(vertGrid_DragDrop);
            #endregion

            #region General Event Handler

            this.editFullText.EditValueChanged +=new EventHandler(editFullText_EditValueChanged);

            // Limits the linked grid's active editor to the column's maximum length each time an
            // editor is shown.
            grdLinkedView.ShownEditor += new EventHandler(Caltevan.XtraEditors.XtraGrid.SetGridEditorMaxlength);
            // Focusing the classification grid rebinds the created and changed fields to its rows;
            // see BindModFields.
            grdLinkedGroup.GotFocus +=new EventHandler(grdLinkedGroup_GotFocus);
            repCode.QueryPopUp +=new System.ComponentModel.CancelEventHandler(cmbPermitIssuer_QueryPopUp);

            #region ButtonPressed
            // Button index 1 is the glyph button defined after the drop-down button. It runs the
            // value replacement only for users with Modify rights, and only when PermitTable has
            // at least one row. The QueryPopUp handler is passed along so the list can be
            // refilled.
            repCode.ButtonPressed += new ButtonPressedEventHandler(delegate(object sender, ButtonPressedEventArgs e)
            {
                if (e.Button.Index == 1)//new
                {
                    if (!UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred,
                        this.thisClass, AccessLevel.Modify))
                        return;

                    ComboBoxEdit cb = sender as ComboBoxEdit;
                    PermitTable dt = dsPermit.PermitTable;

                    if (dt.Count == 0)
                        return;

                    Utility.ReplaceValues(cb, dt.TableName, dt.ColPermitIssuer.ColumnName,
                        cmbPermitIssuer_QueryPopUp, this);
                }
            });
            #endregion

            this.repClassifyingLookUp.CustomDisplayText += new CustomDisplayTextEventHandler(editCode_CustomDisplayText);

            // After the code mappings change, the edited record and the search results are both
            // discarded, and the combo configuration is applied again.
            this.mappingsChanged = new CodeDataSetRules.TableMappingsChangedEventHandler(delegate
                {
                    //invalidate the screen
                    ClearData();
                    dsPermitSeek.Clear();

                    //refill the comboboxes
                    ConfigColl();
                });
            CodeDataSetRules.TableMappingsChanged += this.mappingsChanged;

            #endregion
        }

        /// <summary>
        /// Order matters here. The detail rules must be registered before base.OnLoad uses them,
        /// and the binding sources are rebound to dsCode only after the base load.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            //more setting for the DataSetRules
            this.SetDetailRules(this.rulesPermit);
            
            this.SplitProportion = 0.50f;
            base.OnLoad(e);
            DataBinding.RebindBindingSource(this.components, this.dsCode);
            //hide the docContent column from the grid
            DataTableRules.ClearColProps(this.dsPermit.PermitTable.ColDocContent);
            DataTableRules.SetColGet(this.dsPermit.PermitTable.ColDocContent, false);

            //fill dataset
            this.rulesPermit.PrepareData(this.dsPermit, false);
            this.grdLinkedGroup.ForceInitialize();

            // The classification lookup lists only PermitType codes for the user's collection,
            // sorted first by sort sequence and then by code name. Joining the two column names
            // with a comma gives a two-key DataView sort.
            int collId = UserCredDataSetRules.CollID(StaticDataSet.UserCred);

            this.bsLookupCode.Filter = CodeListTableRules.Filter(dsCode.CodeListTable,
                CodeListType.PermitType, collId);
            this.bsLookupCode.Sort = dsCode.CodeListTable.ColSortSeq.ColumnName +
                "," + dsCode.CodeListTable.ColCodeName.ColumnName;

            //Sub form should not display maximize icon
            this.ShowMaxSearch = false;
            // Prepares the search view before the first search runs against it.
            Optimize_Select_Permit(dsPermitSeek.Permit01View);

            //determine the height of the vertGrid
            this.pnlDetail.Height = Utility.GetVGridRowCount(((DevExpress.XtraVerticalGrid.VGridControlBase)vertGrid).Rows) *
                (((DevExpress.XtraVerticalGrid.VGridControlBase)vertGrid).Rows[0].Height + 1) + 7 + this.headerPanel2.Height;
            this.ConfigColl();
            // The delete action's caption is replaced with a resource string once the base load
            // has set up the actions.
            this.actDelete.Text = StringResources.GetString(116656324);
            base.EnableActions = true;
            base.FocusDataKeyRow();
        }
        #endregion

        #region Custom user method

        #region protected void ConfigColl()
        /// <summary>
        /// Public entry point for the combo setup. It is also called from the mapping-changed
        /// handler, so any new combo settings belong in Coll_Configuration.
        /// </summary>
        protected void ConfigColl()
        {
            Coll_Configuration();
        }//protected void ConfigColl()
        #endregion

        #region private void Coll_Configuration()
        /// <summary>
        /// Combo List Configuration
        /// </summary>
        private void Coll_Configuration()
        {            
            // The replace combo is editable only for users who hold Modify rights on this form's
            // class.
            bool editable = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred,
                this.thisClass, AccessLevel.Modify);

            Utility.EnableReplaceCombo(this.repCode, editable);
        }
        #endregion

        /// <summary>
        /// Groups are collapsed before the base shows the form as a popup. The overload below does
        /// the same.
        /// </summary>
        public override DataRow ShowAsPopup(IWin32Window owner,
            object datakey, bool returndata)
        {
            this.gridView.CollapseAllGroups();
            return base.ShowAsPopup(owner, datakey, returndata);
        }

        public override DataRow ShowAsPopup(IWin32Window owner, object[] datakeys)
        {
            this.gridView.CollapseAllGroups();
            return base.ShowAsPopup(owner, datakeys);
        }

        #region CheckDataChanges
        /// <summary>
        /// Override base class for Permit DataSet
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public override bool HasDataChanges(DataTable dt)
        {
            // The dt argument is ignored. A change in either the permit table or its
            // classification rows counts as a change.
            return DataSetRules.HasChanges(dsPermit.PermitTable, true) ||
                DataSetRules.HasChanges(dsPermit.PermitTypeTable, true);
        }
        #endregion

        #region RejectChanges
        /// <summary>
        /// Both tables are rolled back regardless of dt. Any exception is swallowed, so cancelling
        /// never throws.
        /// </summary>
        public override void RejectChanges(DataTable dt)
        {
            try
            {
                this.dsPermit.PermitTable.RejectChanges();
                this.dsPermit.PermitTypeTable.RejectChanges();
            }
            catch { }
        }
        #endregion
        #endregion

        #region Outside Handlers

        #region Protected Methods

        #region protected override bool DeleteData()

        /// <summary>
        /// Asks for confirmation through the delete dialog, deletes the current permit through
        /// rulesPermit, then removes it from the search list. It returns true only when the rules
        /// report success.
        /// </summary>
        protected override bool DeleteData()
        {
            PermitTable dt;
            // The table is taken from the vertical grid's data source. Row 0's PermitID identifies
            // the record to the dialog.
            dt = DataBinding.CurrentDataTable(this.vertGrid.DataSource) as PermitTable;
            // Closes any open editor before the delete dialog is shown.
            this.vertGrid.CloseEditor();

            this.ShowMessage();
            object movekey;
            // Only a Yes answer continues. The dialog's NewItemId is handed unchanged to
            // rulesPermit.DeleteData as movekey.
            using (PermitDeleteForm fm = new PermitDeleteForm())
            {
                fm.SetItemId(Convert.ToInt32(dt[0].ValPermitID));
                if (fm.ShowDialog(this) != DialogResult.Yes)
                    return false;
                movekey = fm.NewItemId;
            }


            try
            {
                this.ShowMessage(PanelMessageType.Info, Strings.DELETEWAIT);
                Cursor.Current = Cursors.WaitCursor;

                // The list keys are taken before the delete call. SyncGridList uses them
                // afterwards to find and drop the matching search row.
                object[] keys = CreateGridListKey();
                
                if (this.rulesPermit.DeleteData(dt.DataSet as PermitDataSet,
                    dt, movekey))
                {
                    //remove row in gridlist
                    SyncGridList(keys, false);
                    this.ShowMessage(PanelMessageType.Info, Strings.DELETEOK);
                    return true;
                }
                else
                {
                    // Row errors set by the rules produce a data-error message; any other failure
                    // produces the general delete error.
                    if (dt.HasErrors)
                        this.ShowMessage(PanelMessageType.SystemError, Strings.DATAERROR);
                    else
                        this.ShowMessage(PanelMessageType.SystemError, Strings.DELETEERROR);
                }               
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                this.ShowMessage(PanelMessageType.SystemError, Strings.DELETEERROR, ex.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            // Reached after a failed delete or a caught exception.
            return false;
        }
        #endregion

        #region protected override void RepeatData()

        /// <summary>
        /// Turns the current permit into the template for a new one. The values are copied into a
        /// freshly prepared row, and the identifying and audit fields are cleared.
        /// </summary>
        protected override void RepeatData()
        {
            CurrencyManager cm;
            cm = (CurrencyManager)this.BindingContext[this.bsPermit];
            try
            {
                // EndCurrentEdit pushes any pending editor value into the row so the snapshot
                // includes it. SuspendBinding stops the bound controls from reacting while the
                // table is rebuilt. ResumeBinding runs in finally even when this fails.
                cm.EndCurrentEdit();
                cm.SuspendBinding();

                // The full column snapshot is taken before PrepareData replaces the contents of
                // dsPermit, and is written into the new row 0 afterwards.
                object[] k = dsPermit.PermitTable[0].ItemArray;
                this.rulesPermit.PrepareData(this.dsPermit,true);
                this.dsPermit.PermitTable[0].ItemArray = k;

                PermitTableRow row = dsPermit.PermitTable[0];
                
                // These fields are nulled so the copy carries none of the source's ID, full name,
                // number, types or registration and modification stamps.
                row.ValPermitID = DBNull.Value;
                row.ValPermitFullName = DBNull.Value;
                row.ValPermitNumber = DBNull.Value;
                row.ValPermitTypes = DBNull.Value;
                row.ValRegInit = DBNull.Value;
                row.ValRegDate = DBNull.Value;
                row.ValModInit = DBNull.Value;
                row.ValModDate = DBNull.Value;

                this.ShowMessage(PanelMessageType.Info, Strings.REPEATOK);
            }
            catch (Exception ex)
            {
                this.ShowMessage(PanelMessageType.SystemError, Strings.REPEATERROR, ex.ToString());
            }
            finally
            {
                cm.ResumeBinding();
            }
        }
        #endregion

        #region protected override void PrintList()
        /// <summary>
        /// Prints the search-result grid with the system name and the form heading.
        /// </summary>
        protected override void PrintList()
        {
            Caltevan.XtraEditors.XtraPrinting.PrintComponent(gridControl, SysConfig.Value.SystemName,
                lblHeading.Text, this, true);
        }
        #endregion

        #region protected override string PrepSearchFieldsAndSort(DataRow rwSeek, DataRow rwOrg)
        /// <summary>
        /// Prepare Search Fields
        /// </summary>
        /// <param name="rwSeek"></param>
        /// <param name="rwOrg"></param>
        /// <returns></returns>
        protected override string PrepSearchFieldsAndSort(DataRow rwSeek,
            DataRow rwOrg)
        {
            // rwType is the focused classification row, and it is null when no linked row is
            // focused.
            Permit01ViewRow row = rwSeek as Permit01ViewRow;
            PermitTableRow rw = rwOrg as PermitTableRow;
            PermitTypeTableRow rwType =
                this.grdLinkedView.GetDataRow(grdLinkedView.FocusedRowHandle)
                    as PermitTypeTableRow;
            this.grdLinkedView.PostEditor();

            // Re-optimises the seek table before new criteria are written into it.
            Optimize_Select_Permit(row.Table);

            // ID, number and country are copied unchanged. Issuer and classification go through
            // LikeValueEx, and the date is turned into search form by ToSearchDate and then
            // LikeValue.
            row.ValPermitID = rw.ValPermitID;
            row.ValPermitNumber = rw.ValPermitNumber;
            row.ValPermitIssuer = Field.LikeValueEx(rw.ValPermitIssuer);
            
            row.ValPermitDate =
                 Field.LikeValue(Misc.ToSearchDate(Field.ToString(rw.ValPermitDate)));
            row.ValCountryCode = rw.ValCountryCode;
            // The classification criterion is set only when a linked row is focused, so with no
            // focused classification the search ignores the type.
            if (rwType != null)
                row.ValPermitCodeID = Field.LikeValueEx(rwType.ValPermitCodeID);

           
            // Returns an empty string, so this override supplies no sort expression.
            return string.Empty;
        }

        /// <summary>
        /// optimize data view to speed up search
        /// </summary>
        /// <param name="dt"></param>
        static void Optimize_Select_Permit(Permit01View dt)
        {
            // The listed columns are the ones the permit search filters on.
            DataTableRules.OptimizeTableSearch(dt,
                true, true,
                new DataColumn[]{
                    dt.ColPermitID,
                    dt.ColCountryCode,
                    dt.ColPermitDate,
                    dt.ColPermitIssuer,
                    dt.ColPermitNumber,
                    dt.ColPermitTypes
                }
            );
        }
        #endregion

        #region protected override void SyncGridList(object[] keys, bool updatedata)
        /// <summary>
        /// With updatedata true, the listed rows are reloaded from the database; otherwise the
        /// matching row is removed from the view. Any exception is swallowed, so a failed sync
        /// never interrupts a save or delete.
        /// </summary>
        protected override void SyncGridList(object[] keys, bool updatedata)
        {
            try
            {
                Permit01View dt;
                dt = DataBinding.CurrentDataTable(this.gridView.DataSource) as Permit01View;
                if (updatedata)
                {
                    Optimize_Select_Permit(dt);

                    //Refresh data from database
                    DataTableRules.RefreshData(DbConfig.DbSettings,
                        dt, keys);
                }
                else
                {
                    // The focused handle is restored after the removal, so focus stays at the same
                    // position. If handle 3 was focused, handle 3 now shows the row that followed
                    // the removed one.
                    int rowHandle = this.gridView.FocusedRowHandle;


                    DataRow rw = dt.Rows.Find(keys);
                    if (rw != null)
                        dt.Rows.Remove(rw);
                    this.gridView.FocusedRowHandle = rowHandle;
                }

                // Selects whatever row ends up focused, so the selection follows the focus after a
                // refresh or removal.
                this.gridView.SelectRow(this.gridView.FocusedRowHandle);

            }
            catch { }
        }
        #endregion
        #endregion

        #region vert grid events

        #region editFullText_EditValueChanged
        /// <summary>
        /// Shows the current row's full name in the read-only text box. It blanks the box when
        /// there is no permit row or the row has errors.
        /// </summary>
        private void editFullText_EditValueChanged(object sender, EventArgs e)
        {
            TextEdit edit = sender as TextEdit;
            PermitTableRow rw = (PermitTableRow)CurrentRow();
            if (edit == null || rw == null || rw.HasErrors)
            {
                edit.Text = string.Empty;
                return;
            }

            edit.Text = Field.ToString(rw.ValPermitFullName);
        }
        #endregion

        #region cmbPermissIssuer_QueryPopup
        /// <summary>
        /// The issuer list is filled from the database each time it drops down. The popup is
        /// cancelled when no entries were loaded.
        /// </summary>
        private void cmbPermitIssuer_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ComboBoxEdit cb = (ComboBoxEdit)sender;
            PermitTable dt = this.dsPermit.PermitTable;
            DataColumn dc = dt.ColPermitIssuer;
            e.Cancel = Utility.FillComboList(DbConfig.DbSettings, cb, dt, dc) == 0;
        }
        #endregion

        #region editCode_CustomDisplayText
        /// <summary>
        /// Shows a classification as "Name [Value]", for example "Residence [RES]". Values with no
        /// matching code keep their default text.
        /// </summary>
        private void editCode_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            if (!Field.HasValue(e.Value))
                return;

            CodeListTableRow rw = dsCode.CodeListTable.FindByCodeID((int)e.Value);
            if (rw != null)
                e.DisplayText =
                    Field.ToString(rw.ValCodeName) +
                    " [" + Field.ToString(rw.ValCodeValue) + "]";
        }
        #endregion

        #region rteDocDesc_ButtonPressed
        /// <summary>
        /// Button 0 opens the bound text as a URL. Empty text does nothing, and errors go to the
        /// message panel.
        /// </summary>
        private void rteDocDesc_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                ButtonEdit ed = (ButtonEdit)sender;

                if (e.Button.Equals(ed.Properties.Buttons[0]))
                {
                    //URL
                    string s = Field.ToString(ed.EditValue);

                    if (s.Length > 0)
                        Utility.OpenURL(s);
                }
            }
            catch (Exception ex)
            {
                this.ShowMessage(PanelMessageType.SystemError, Strings.SYSTEMERROR, ex.ToString());
            }
        }
        #endregion

        #region rtbFilename_EditValueChanging
        /// <summary>
        /// Keeps the delete and show buttons in step while the value changes, including when a
        /// handler below writes EditValue after an attach or delete.
        /// </summary>
        private void rtbFilename_EditValueChanging(object sender, ChangingEventArgs e)
        {
            ButtonEdit ed = (ButtonEdit)sender;

            if (ed == null)
                return;

            bool hasdoc = Field.HasValue(e.NewValue);

            ed.Properties.Buttons[1].Enabled = hasdoc;
            ed.Properties.Buttons[2].Enabled = hasdoc;
        }
        #endregion

        #region rtbFilename_ButtonPressed
        /// <summary>
        /// Index 0 attaches a file, index 1 clears the document and index 2 opens it. The indices
        /// must match the button order in InitializeComponent.
        /// </summary>
        private void rtbFilename_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                ButtonEdit ed = (ButtonEdit)sender;
                //Get document
                if (e.Button.Equals(ed.Properties.Buttons[0]))
                {
                    //file system
                    PermitTableRow rw = this.CurrentRow() as PermitTableRow;
                    if (rw != null)
                    {
                        this.GetFromFileSystem(rw);
                        // The row was changed directly, so the editor value is written back to
                        // show the new filename and to trigger EditValueChanging for the button
                        // states.
                        ed.EditValue = Field.ToString(rw.ValDocFilename);
                    }
                }
                else if (e.Button.Equals(ed.Properties.Buttons[1]))
                {
                    //delete file
                    PermitTableRow rw = this.CurrentRow() as PermitTableRow;
                    if (rw != null)
                    {
                      DeleteDocument(rw);
                      ed.EditValue = Field.ToString(rw.ValDocFilename);
                    }
                    
                }
                else if (e.Button.Equals(ed.Properties.Buttons[2])) 
                { 
                    //show document
                    PermitTableRow rw = this.CurrentRow() as PermitTableRow;
                    if (rw != null)
                        GetDocument(rw);
                }
            }
            catch (Exception ex)
            {
                this.ShowMessage(PanelMessageType.SystemError, Strings.SYSTEMERROR, ex.ToString());
            }
        }
        #endregion

        #region private void GetFromFileSystem(PermitTableRow rw)
        /// <summary>
        /// The filename is reset so the dialog opens with no previous name. Cancelling the dialog
        /// leaves the row untouched.
        /// </summary>
        private void GetFromFileSystem(PermitTableRow rw)
        {
            this.ShowMessage();

            this.dlgOpenFile.FileName = string.Empty;
            if (this.dlgOpenFile.ShowDialog(this) !=
                DialogResult.OK)
                return;

            try
            {
                this.SetFileInfo(rw, dlgOpenFile.FileName);
            }
            catch (NotSupportedException)
            {
                this.ShowMessage(PanelMessageType.SystemError,
                    Strings.FILETYPEERROR);
            }
            catch (Exception ex)
            {
                this.ShowMessage(PanelMessageType.SystemError,
                    Strings.SETERROR, ex.ToString());
            }
        }
        #endregion

        #region private void SetFileInfo(PermitTableRow rw, string file)
        /// <summary>
        /// Loads a whole file into the row's document fields. Executables throw
        /// NotSupportedException before any bytes are read, and every caller shown catches that to
        /// show the file-type error.
        /// </summary>
        private void SetFileInfo(PermitTableRow rw, string file)
        {
            //only documents
            if (ShellFileInfo.GetExeType(file) !=
                ShellFileInfo.ShellFileType.NonExecutable)
                throw new NotSupportedException();

            FileInfo fi = new FileInfo(file);

            byte[] buffer = null;
            using (FileStream fs = fi.OpenRead())
            {
                // A file longer than int.MaxValue bytes gets an error message, and the row keeps
                // its fields.
                if (fs.Length > int.MaxValue)
                {
                    this.ShowMessage(PanelMessageType.SystemError,
                        Strings.FILEMAXSIZEERRFormat(fi.Name));
                    return;
                }

                int size = (int)fs.Length;

                buffer = new byte[size];
                fs.Read(buffer, 0, size);
            }

            //Set row values
            rw.ValDocFilename = Path.GetFileName(file);
            rw.ValDocContent = buffer;
            rw.ValDocType = Path.GetExtension(file);
        }
        #endregion

        #region private static void SetImage(PermitTableRow rw, byte[] data, string name)
        /// <summary>
        /// Stores bytes that are already in memory, such as a pasted image or text, under a
        /// generated name. A null buffer leaves the row as it was.
        /// </summary>
        private static void SetImage(PermitTableRow rw, byte[] data, string name)
        {
            if (data == null)
                return;

            if (data.Length > int.MaxValue)
                return;

            //Set row values
            rw.ValDocFilename = name;
            rw.ValDocContent = data;
            rw.ValDocType = Path.GetExtension(name);
        }
        #endregion

        #region private void rtbFilename_KeyDown(object sender, KeyEventArgs e)
        /// <summary>
        /// Either Ctrl+V or Alt+V pastes a document. The Modifiers value must match exactly, so
        /// Ctrl+Shift+V is not caught.
        /// </summary>
        private void rtbFilename_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.Alt ||
                e.Modifiers == Keys.Control)
                if (e.KeyCode == Keys.V)
                {
                    e.Handled = true;
                    this.DoPaste();
                }
        }//rtbFilename_KeyDown
        #endregion

        #region private void DoPaste()
        /// <summary>
        /// Closes the open editor before the row's document fields are rewritten from the
        /// clipboard.
        /// </summary>
        private void DoPaste()
        {
            vertGrid.CloseEditor();
            RetrieveData(Clipboard.GetDataObject());
        }//DoPaste()
        #endregion

        #region private void vertGrid_DragDrop(object sender, DragEventArgs e)
        /// <summary>
        /// A drop goes through the same path as a paste.
        /// </summary>
        private void vertGrid_DragDrop(object sender, DragEventArgs e)
        {
            RetrieveData(e.Data);
        }//vertGrid_DragDrop(object sender, DragEventArgs e)
        #endregion

        #region private void RetrieveData(IDataObject data)
        /// <summary>
        /// Reads a clipboard or drag payload into the current row's document. The first format
        /// found wins, in this order: device-independent bitmap, bitmap, dropped file, RTF, Unicode
        /// text, text, string.
        /// </summary>
        private void RetrieveData(IDataObject data)
        {
            PermitTableRow rw = this.CurrentRow() as PermitTableRow;
            if (rw == null)
                return;

            // The current document is cleared before the data is read. If the data turns out
            // unusable or throws, the row gets its old document back.
            object oldFilename = rw.ValDocFilename;
            object oldContent = rw.ValDocContent;
            object oldType = rw.ValDocType;
            rw.ValDocFilename = DBNull.Value;
            rw.ValDocContent = DBNull.Value;
            rw.ValDocType = DBNull.Value;

            byte[] img;
            try
            {
                if (data.GetDataPresent(DataFormats.Dib))
                {
                    // The image is re-encoded as JPEG. Its name comes from the local time to the
                    // second, so two pastes within one second get the same name.
                    string ext = ".jpg";

                    byte[] buffer = Pellavo.Data.Rules.ImageHandler.ImageToByteArray(
                        Utility.DibToImage(((MemoryStream)data.GetData(DataFormats.Dib)).ToArray()),
                        ext);

                    // An image that encodes to 10 bytes or fewer is not attached, and the row
                    // keeps its old document.
                    if (buffer.Length > 10)
                        SetImage(rw, buffer, "Img_"+
                            DateTime.Now.ToString("yyyyMMddHHmmss") + ext);
                }
                else if (data.GetDataPresent(DataFormats.Bitmap))
                {
                    string ext = ".jpg";

                    byte[] buffer = Pellavo.Data.Rules.ImageHandler.ImageToByteArray(
                        data.GetData(DataFormats.Bitmap) as Image,
                        ext);

                    if (buffer.Length > 10)
                        SetImage(rw, buffer, "Img_"+
                            DateTime.Now.ToString("yyyyMMddHHmmss") + ext);
                }
                else if (data.GetDataPresent(DataFormats.FileDrop))
                {
                    // Only the first dropped file is used, and it goes through the same executable
                    // check as the file dialog.
                    string[] files = (string[])data.GetData(DataFormats.FileDrop);
                    //this could only be a document
                    this.SetFileInfo(rw, files[0]);
                }
                else
                {
                    img = null;
                    string fileext = ".txt";
                    if (data.GetDataPresent(DataFormats.Rtf))
                    {
                        // RTF is stored as ASCII bytes with an .rtf extension. The plain-text
                        // formats below are stored as UTF-16 bytes with .txt.
                        img = Encoding.ASCII.GetBytes(data.GetData(DataFormats.Rtf) as string);
                        fileext = ".rtf";
                    }
                    else if (data.GetDataPresent(DataFormats.UnicodeText))
                    {
                        img = ClipboardBoard_to_UnicodeBytes(data.GetData(DataFormats.UnicodeText) as string);
                    }
                    else if (data.GetDataPresent(DataFormats.Text))
                    {
                        img = ClipboardBoard_to_UnicodeBytes(data.GetData(DataFormats.Text) as string);
                    }
                    else if (data.GetDataPresent(DataFormats.StringFormat))
                    {
                        img = ClipboardBoard_to_UnicodeBytes(data.GetData(DataFormats.StringFormat) as string);
                    }

                    // Text of five characters or fewer (10 bytes or fewer as UTF-16) is dropped,
                    // as is a clipboard with no text format. The old document stays in that case.
                    if (img == null || img.Length <= 10)
                        return;

                    SetImage(rw, img,
                        "TEXT_" + DateTime.Now.ToString("yyyyMMddHHmmss") + fileext);
                }
            }
            catch (NotSupportedException)
            {
                this.ShowMessage(PanelMessageType.SystemError,
                    Strings.FILETYPEERROR);
            }
            catch (Exception ex)
            {
                this.ShowMessage(PanelMessageType.SystemError,
                    Strings.SETERROR, ex.ToString());
            }
            finally
            {
                // Runs after every path, including the early return, skipped small images and
                // exceptions. A row that still has no filename gets its previous document back.
                if (!Field.HasValue(rw.ValDocFilename))
                {
                    rw.ValDocFilename = oldFilename;
                    rw.ValDocContent = oldContent;
                    rw.ValDocType = oldType;
                }
            }
        }
        #endregion

        #region private void vertGrid_DragEnter(object sender, DragEventArgs e)
        /// <summary>
        /// Any drag carrying at least one data format is accepted as a copy. The format check
        /// happens later in RetrieveData.
        /// </summary>
        private void vertGrid_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetFormats().Length != 0)
                e.Effect = DragDropEffects.Copy;
        }//vertGrid_DragEnter(object sender, DragEventArgs e)
        #endregion

        #region private static byte[] ClipboardBoard_to_UnicodeBytes(string str)
        /// <summary>
        /// Copies each UTF-16 code unit as two bytes in memory order. "Hello!" has 6 characters and
        /// gives 12 bytes, so it is kept, while "Hi" gives 4 bytes and is dropped by the 10-byte
        /// check in RetrieveData.
        /// </summary>
        private static byte[] ClipboardBoard_to_UnicodeBytes(string str)
        {
            byte[] buffer = new byte[str.Length * 2];
            Buffer.BlockCopy(str.ToCharArray(), 0, buffer, 0, buffer.Length);
            return buffer;
        }
        #endregion

        #region private void DeleteDocument(PermitTableRow rw)
        /// <summary>
        /// Clears the three document fields only after the confirmation dialog returns Yes. The
        /// change stays in the row until the record is saved.
        /// </summary>
        private void DeleteDocument(PermitTableRow rw)
        {
            this.ShowMessage();
            using (MsgForm fm = new MsgForm())
            {
                fm.ShowIcon = MessageBoxIcon.Exclamation;
                fm.ShowMsg = Strings.CONFIRMDELDOC;
                fm.ShowDesc = Strings.DELDOC;
                fm.ShowDescBackColor = SystemColors.Info;
                fm.ShowButtons = MessageBoxButtons.OKCancel;
                if (fm.ShowDialog(this) != DialogResult.Yes)
                    return;
            }

            rw.ValDocFilename = DBNull.Value;
            rw.ValDocContent = DBNull.Value;
            rw.ValDocType = DBNull.Value;
        }
        #endregion

        #region private void GetDocument(PermitTableRow rw)
        /// <summary>
        /// Shows the wait cursor while the document is written and launched, and turns errors into
        /// panel messages.
        /// </summary>
        private void GetDocument(PermitTableRow rw)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                ShowDocumentBase(rw, this);
            }
            catch (NotSupportedException)
            {
                this.ShowMessage(PanelMessageType.SystemError,
                    Strings.FILETYPEERROR);
            }
            catch (System.Exception ex)
            {
                Logger.LogError(ex);
                this.ShowMessage(PanelMessageType.SystemError,
                    Strings.GETERROR, ex.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        #region Main Show Document Method
        #region public static void ShowDocumentBase(PermitTableRow rw, Control parent)
        /// <summary>
        /// Static, so other forms can open a permit document. Content comes from the row, or from
        /// the database when the row holds none. It is written under the temp folder, rejected if
        /// executable, marked read-only and opened with its associated program.
        /// </summary>
        public static void ShowDocumentBase(PermitTableRow rw, Control parent)
        {
            if (!Field.HasValue(rw.ValDocFilename))
                return;

            //A blank DocContent means that the row was first initialised and never
            //saved
            byte[] buffer;
            // NewRow gives a detached scratch row holding only the permit ID. The database content
            // is loaded into it, so the displayed row itself is not changed.
            if (rw.ValDocContent == DBNull.Value)
            {
                PermitTableRow temp = rw.Table.NewRow();
                temp.ValPermitID = rw.ValPermitID;
                PermitTableRules.GetDocument(DbConfig.DbSettings, temp);
                buffer = (byte[])temp.ValDocContent;
            }
            else
                buffer = (byte[])rw.ValDocContent;

            // Files go into a subfolder of the user temp folder named by the system code, for
            // example %TEMP%\<code>\permit.pdf. CreateDirectory does nothing when the folder
            // already exists.
            string temppath =
                Path.Combine(Path.GetTempPath(),
                    SysConfig.Value.SystemCode);
            
            Directory.CreateDirectory(temppath);

            string filename = Path.Combine(temppath,
                Field.ToString(rw.ValDocFilename));

            FileInfo fi = new FileInfo(filename);
            // Earlier opens leave the file read-only, so the attribute is reset before the delete.
            // Errors are ignored.
            if (fi.Exists)
                try
                {
                    fi.Attributes = FileAttributes.Normal;
                    fi.Delete();
                }
                catch { }

            using (FileStream fs = fi.Open(FileMode.Create, FileAccess.Write))
            {
                fs.Write(buffer, 0, buffer.Length);
            }
            //Only document types can be opened
            if (ShellFileInfo.GetExeType(filename) !=
                ShellFileInfo.ShellFileType.NonExecutable)
            {
                //delete temp file and show error message
                try
                {
                    fi.Attributes = FileAttributes.Normal;
                    fi.Delete();
                }
                catch { }

                throw new NotSupportedException();
            }

            //the temp file only gets read only rights
            fi.Attributes = FileAttributes.ReadOnly;

            // The document path is started as the process file name so Windows opens it with its
            // associated program. ErrorDialog shows the system error box over the parent form when
            // it cannot be opened. Disposing releases only the Process object, and the launched
            // program keeps running.
            using (Process p = new Process())
            {
                p.StartInfo.FileName = filename;
                p.StartInfo.ErrorDialog = true;
                p.StartInfo.ErrorDialogParentHandle = parent.Handle;
                p.SynchronizingObject = parent;
                p.EnableRaisingEvents = true;
                p.Start();
            }
        }
        #endregion
        #endregion
        #endregion

        #region grdLinkedGroup events
        #region virtual void DeleteTypeRow(ColumnView cv)
        /// <summary>
        /// Deletes the focused classification row. A row that already existed needs confirmation
        /// and gets a deleted message afterwards. A row still in the Added state is removed
        /// silently, because Delete on an Added row drops it from the table outright.
        /// </summary>
        protected virtual void DeleteTypeRow(ColumnView cv)
        {
            DataRow row = Caltevan.XtraEditors.XtraGrid.GetFocusedGridRow(cv);
            cv.GridControl.Focus();

            if (row == null)
                return;

            bool hasused = !(row.RowState == DataRowState.Added);

            if (hasused)
            {
                //check with the user whether the row should be really deleted
                using (MsgForm fm = new MsgForm())
                {
                    fm.ShowIcon = MessageBoxIcon.Exclamation;
                    fm.ShowMsg = Strings.CONFIRMDELETE;
                    fm.ShowDesc = Strings.DELLINE;
                    fm.ShowDescBackColor = SystemColors.Info;
                    fm.ShowButtons = MessageBoxButtons.OKCancel;
                    if (fm.ShowDialog(this) !=
                        DialogResult.Yes)
                        return;
                }
            }

            //delete the row
            try
            {
                row.Delete();
                //and show the delete message
                if (hasused)
                    this.ShowMessage(PanelMessageType.Info, Strings.DELDATA);
            }
            catch (System.Exception ex)
            {
                this.ShowMessage(PanelMessageType.SystemError,
                    Strings.SETERROR, ex.ToString());
            }
        }
        #endregion

        #region protected override void IndicateRowData()
        /// <summary>
        /// The override is empty, so the base row-indication logic does not run on this form.
        /// </summary>
        protected override void IndicateRowData()
        {
        }
        #endregion

        #region private void grdLinkedGroup_GotFocus(object sender, System.EventArgs e)
        /// <summary>
        /// This will data bind the necessary fields on the form 
        /// to the dataset from the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdLinkedGroup_GotFocus(object sender, System.EventArgs e)
        {
            BindModFields();
        }
        #endregion

        #region protected override void BindModFields()
        /// <summary>
        /// While the classification grid has focus, the form's created and last-changed properties
        /// are bound to its data source instead of the main record. Otherwise the base binding is
        /// used.
        /// </summary>
        protected override void BindModFields()
        {
            if (this.grdLinkedView.IsFocusedView)
            {
                string PropDate_Created = StringResources.GetString(116658684);
                string PropDate_LastChanged = StringResources.GetString(116682714);
                string MemberDate_Created = StringResources.GetString(116682677);
                string MemberDate_LastChanged = StringResources.GetString(116682714);

                //Unbind previous bindings
                try
                {
                    // Existing bindings are removed first, because binding the same property twice
                    // throws. Removal errors are ignored.
                    if (this.DataBindings[PropDate_Created] != null)
                        this.DataBindings.Remove(this.DataBindings[PropDate_Created]);

                    if (this.DataBindings[PropDate_LastChanged] != null)
                        this.DataBindings.Remove(this.DataBindings[PropDate_LastChanged]);
                }
                catch { }


                //No row in top grid, dont need to bind anything.
                //dont refer to "this.CurrentRow()" because currentRow will retrieve grdLinkedGroup
                //focused row. the parent class keeps track of all changed focused rows on the gridcontrol
                this.ShowModified(string.Empty, string.Empty);

                // This is bsLinkedGroup. With no data source the modified fields stay blank.
                object dataSource = this.grdLinkedGroup.DataSource;

                if (dataSource == null)
                    return;

                try
                {

                    //Binding fields
                    this.DataBindings.Add(PropDate_Created, dataSource,
                        MemberDate_Created);
                    this.DataBindings.Add(PropDate_LastChanged, dataSource,
                        MemberDate_LastChanged);
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
            else
                base.BindModFields();
        }
        #endregion

        #region private void tbtnNew_Click(object sender, System.EventArgs e)
        /// <summary>
        /// Adds a new classification row in the linked grid. The delete action's Update handler
        /// checks rights; this one does not.
        /// </summary>
        private void tbtnNew_Click(object sender, System.EventArgs e)
        {
            Caltevan.XtraEditors.XtraGrid.InsertGridRow(this.grdLinkedView);
        }
        #endregion

        #region private void tbtnNew_Update(object sender, System.EventArgs e)
        private void tbtnNew_Update(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region private void tbtnDelete_Click(object sender, System.EventArgs e)
        /// <summary>
        /// Deletes the focused classification row, asking first when the row already existed.
        /// </summary>
        private void tbtnDelete_Click(object sender, System.EventArgs e)
        {
            DeleteTypeRow(grdLinkedView); 
        }
        #endregion
        #endregion

        #region Control Event Handlers

        #region private void cmdPasteDoc_Click(object sender, System.EventArgs e)
        /// <summary>
        /// The paste action runs the same path as Ctrl+V in the filename editor.
        /// </summary>
        private void cmdPasteDoc_Click(object sender, System.EventArgs e)
        {
            DoPaste();
        }
        #endregion

        #region private void tbtnPaste_Update(object sender, System.EventArgs e)
        private void tbtnPaste_Update(object sender, System.EventArgs e)
        {
        }
        #endregion
        #endregion

        #endregion

        #region Dispose

        /// <summary>
        /// Besides the components, the static mapping subscription is removed here, because the
        /// static event would otherwise keep this form alive.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();

            if (disposing && this.mappingsChanged != null)
                CodeDataSetRules.TableMappingsChanged -= this.mappingsChanged;

            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer setup. The search grid is bound through bsSeek to Permit01View, the vertical
        /// grid through bsPermit to PermitTable, and the linked grid through bsLinkedGroup to
        /// PermitTypeTable. All three share repCollection's editors. The delete action's Update
        /// handler enables it only for users with Modify rights and at least one classification
        /// row.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            this.dsPermit = new PermitDataSet();
            this.dsPermitSeek = new PermitSeekDataSet();
            this.bsPermit = new System.Windows.Forms.BindingSource(this.components);
            this.bsSeek = new System.Windows.Forms.BindingSource(this.components);
            this.repCollection = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.rtbFilename = new Caltevan.XtraEditors.RepositoryItemButtonInputEdit();
            this.cmsDetail = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiCut = new System.Windows.Forms.ToolStripMenuItem();
            this.repMemoEmpty = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.repFullMemo = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.repCaseNumber = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.repAgent = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.repDocDescEdit = new Caltevan.XtraEditors.RepositoryItemInputEdit();
            this.repCountryLookUp = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.bsCountryCodeList = new System.Windows.Forms.BindingSource(this.components);
            this.repClassifyingLookUp = new Caltevan.XtraEditors.RepositoryItemLookDynEdit();
            this.bsLookupCode = new System.Windows.Forms.BindingSource(this.components);
            this.repCode = new Caltevan.XtraEditors.RepositoryItemComboBoxEx();
            this.repSeek = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.colFilename1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFileSize1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFileType1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRegDate1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRegInit1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModDate1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModInit1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rowPermitCode = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowCountryCode = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowDocFilename = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowPermitNumber = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowPermitDate = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowPermitIssuer = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowPermitFullName = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.colPermitCodeID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPermitFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPermitNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPermitIssuer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPermitDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCountryCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Top = new System.Windows.Forms.Splitter();
            this.pnlRightBottom = new Caltevan.Windows.Forms.Panel();
            this.grdLinkedGroup = new DevExpress.XtraGrid.GridControl();
            this.bsLinkedGroup = new System.Windows.Forms.BindingSource(this.components);
            this.grdLinkedView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPermitCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDocContent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPermitCodeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.hpnlColl = new Caltevan.Windows.Forms.HeaderPanel();
            this.cmdDeleteColl = new DevExpress.XtraEditors.SimpleButton();
            this.cmdAddColl = new DevExpress.XtraEditors.SimpleButton();
            this.lblCollectHeading = new System.Windows.Forms.Label();
            this.actColl = new Caltevan.Windows.Forms.ActionList(this.components);
            this.tbtnPaste = new Caltevan.Windows.Forms.Action(this.components);
            this.tbtnDelete = new Caltevan.Windows.Forms.Action(this.components);
            this.tbtnNew = new Caltevan.Windows.Forms.Action(this.components);
            this.muliRowContent = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.propFilesize = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.propUploader = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.propFileType = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.multiDates = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRow();
            this.propLastChangeDate = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.propDateCreated = new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties();
            this.rowDocDesc = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowDocReference = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowDeleteDoc = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vertGrid)).BeginInit();
            this.pnlRightTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editFullText.Properties)).BeginInit();
            this.pnlRight.SuspendLayout();
            this.pnlDetail.SuspendLayout();
            this.headerPanel1.SuspendLayout();
            this.pnlTopRightL.SuspendLayout();
            this.headerPanel2.SuspendLayout();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editTemp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPermit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPermitSeek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPermit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSeek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtbFilename)).BeginInit();
            this.cmsDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repMemoEmpty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repFullMemo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCaseNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repAgent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDocDescEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCountryLookUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCountryCodeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repClassifyingLookUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLookupCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repSeek)).BeginInit();
            this.pnlRightBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLinkedGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLinkedGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdLinkedView)).BeginInit();
            this.hpnlColl.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.DataSource = this.bsSeek;
            this.gridControl.ExternalRepository = this.repCollection;
            // 
            // gridView
            // 
            this.gridView.Appearance.Empty.BackColor = System.Drawing.SystemColors.Window;
            this.gridView.Appearance.Empty.BackColor2 = System.Drawing.SystemColors.Control;
            this.gridView.Appearance.Empty.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gridView.Appearance.Empty.Options.UseBackColor = true;
            this.gridView.Appearance.GroupRow.BackColor = System.Drawing.SystemColors.Window;
            this.gridView.Appearance.GroupRow.BackColor2 = System.Drawing.SystemColors.Control;
            this.gridView.Appearance.GroupRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPermitCodeID,
            this.colPermitFullName,
            this.colPermitIssuer,
            this.colPermitDate,
            this.colPermitNumber,
            this.colCountryCode});
            this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsDetail.EnableMasterViewMode = false;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsMenu.EnableFooterMenu = false;
            this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView.OptionsNavigation.AutoFocusNewRow = true;
            this.gridView.OptionsNavigation.UseTabKey = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowGroupPanel = false;
            // 
            // vertGrid
            // 
            this.vertGrid.Appearance.BandBorder.Options.UseBackColor = true;
            this.vertGrid.Appearance.Empty.BackColor = System.Drawing.SystemColors.Window;
            this.vertGrid.Appearance.Empty.BackColor2 = System.Drawing.SystemColors.Control;
            this.vertGrid.Appearance.Empty.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.vertGrid.Appearance.Empty.Options.UseBackColor = true;
            this.vertGrid.Appearance.FocusedRow.BackColor = System.Drawing.SystemColors.Control;
            this.vertGrid.Appearance.FocusedRow.ForeColor = System.Drawing.SystemColors.WindowText;
            this.vertGrid.Appearance.FocusedRow.Options.UseBackColor = true;
            this.vertGrid.Appearance.FocusedRow.Options.UseForeColor = true;
            this.vertGrid.Appearance.HideSelectionRow.BackColor = System.Drawing.SystemColors.Control;
            this.vertGrid.Appearance.HideSelectionRow.ForeColor = System.Drawing.SystemColors.WindowText;
            this.vertGrid.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.vertGrid.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.vertGrid.Appearance.ReadOnlyRow.ForeColor = System.Drawing.SystemColors.WindowText;
            this.vertGrid.Appearance.ReadOnlyRow.Options.UseForeColor = true;
            this.vertGrid.Appearance.RowHeaderPanel.BackColor = System.Drawing.SystemColors.Control;
            this.vertGrid.Appearance.RowHeaderPanel.Options.UseBackColor = true;
            this.vertGrid.DataSource = this.bsPermit;
            this.vertGrid.ExternalRepository = this.repCollection;
            this.vertGrid.OptionsView.AutoScaleBands = true;
            this.vertGrid.OptionsView.FixRowHeaderPanelWidth = true;
            this.vertGrid.RecordWidth = 116;
            this.vertGrid.RowHeaderWidth = 84;
            this.vertGrid.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.muliRowContent,
            this.rowPermitCode,
            this.rowCountryCode,
            this.rowDocDesc,
            this.rowDocFilename,
            this.rowPermitNumber,
            this.rowPermitDate,
            this.rowDocReference,
            this.rowDeleteDoc,
            this.rowPermitIssuer,
            this.rowPermitFullName,
            this.multiDates});
            this.vertGrid.Size = new System.Drawing.Size(373, 246);
            // 
            // editFullText
            // 
            this.editFullText.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPermit, StringResources.GetString(116701274), true));
            this.editFullText.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.editFullText.Properties.Appearance.Options.UseBackColor = true;
            //
            // pnlRight
            //
            this.pnlRight.Controls.Add(this.pnlRightBottom);
            this.pnlRight.Controls.Add(this.Top);
            this.pnlRight.Controls.SetChildIndex(this.editTemp, 0);
            this.pnlRight.Controls.SetChildIndex(this.pnlRightTop, 0);
            this.pnlRight.Controls.SetChildIndex(this.pnlDetail, 0);
            this.pnlRight.Controls.SetChildIndex(this.Top, 0);
            this.pnlRight.Controls.SetChildIndex(this.pnlRightBottom, 0);
            // 
            // pnlDetail
            //
            this.pnlDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDetail.Size = new System.Drawing.Size(375, 277);
            // 
            // dsPermit
            // 
            this.dsPermit.DataSetName = "PermitDataSet";
            this.dsPermit.EnforceConstraints = false;
            this.dsPermit.Locale = new System.Globalization.CultureInfo("en-GB");
            this.dsPermit.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dsPermitSeek
            // 
            this.dsPermitSeek.DataSetName = "PermitSeekDataSet";
            this.dsPermitSeek.EnforceConstraints = false;
            this.dsPermitSeek.Locale = new System.Globalization.CultureInfo("en-GB");
            this.dsPermitSeek.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bsPermit
            // 
            this.bsPermit.DataMember = "PermitTable";
            this.bsPermit.DataSource = this.dsPermit;
            // 
            // bsSeek
            // 
            this.bsSeek.DataMember = "Permit01View";
            this.bsSeek.DataSource = this.dsPermitSeek;
            // 
            // repCollection
            // 
            this.repCollection.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rtbFilename,
            this.repMemoEmpty,
            this.repFullMemo,
            this.repCaseNumber,
            this.repAgent,
            this.repDocDescEdit,
            this.repCountryLookUp,
            this.repClassifyingLookUp,
            this.repCode,
            this.repSeek});
            // 
            // rtbFilename
            // 
            this.rtbFilename.AutoHeight = false;
            this.rtbFilename.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ImageResources.AttachDocument(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, StringResources.GetString(116701384), null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ImageResources.bn(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "Delete document", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "Document", null, null, true)});
            this.rtbFilename.ContextMenuStrip = this.cmsDetail;
            this.rtbFilename.Name = "rtbFilename";
            this.rtbFilename.ReadOnly = true;
            // 
            // cmsDetail
            // 
            this.cmsDetail.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCut});
            this.cmsDetail.Name = "cmsDetail";
            this.cmsDetail.Size = new System.Drawing.Size(165, 26);
            // 
            // tsmiCut
            // 
            this.actColl.SetAction(this.tsmiCut, this.tbtnPaste);
            this.tsmiCut.Image = ImageResources.bp();
            this.tsmiCut.Name = "tsmiCut";
            this.tsmiCut.Size = new System.Drawing.Size(164, 22);
            this.tsmiCut.Text = "Paste document";
            this.tsmiCut.ToolTipText = "Paste contract document";
            // 
            // repMemoEmpty
            // 
            this.repMemoEmpty.AutoHeight = false;
            this.repMemoEmpty.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repMemoEmpty.Name = "repMemoEmpty";
            this.repMemoEmpty.PopupFormSize = new System.Drawing.Size(600, 200);
            this.repMemoEmpty.ShowIcon = false;
            // 
            // repFullMemo
            // 
            this.repFullMemo.AcceptsReturn = false;
            this.repFullMemo.AcceptsTab = false;
            this.repFullMemo.AutoHeight = false;
            this.repFullMemo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repFullMemo.Name = "repFullMemo";
            this.repFullMemo.PopupFormSize = new System.Drawing.Size(600, 200);
            this.repFullMemo.ShowIcon = false;
            // 
            // repCaseNumber
            // 
            this.repCaseNumber.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.repCaseNumber.Appearance.Options.UseBackColor = true;
            this.repCaseNumber.Appearance.Options.UseTextOptions = true;
            this.repCaseNumber.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.repCaseNumber.AutoHeight = false;
            this.repCaseNumber.InputData = Caltevan.XtraEditors.InputData.All;
            this.repCaseNumber.Name = "repCaseNumber";
            // 
            // repAgent
            // 
            this.repAgent.AutoHeight = false;
            this.repAgent.InputData = Caltevan.XtraEditors.InputData.All;
            this.repAgent.Name = "repAgent";
            // 
            // repDocDescEdit
            // 
            this.repDocDescEdit.AutoHeight = false;
            this.repDocDescEdit.InputData = Caltevan.XtraEditors.InputData.All;
            this.repDocDescEdit.Name = "repDocDescEdit";
            // 
            // repCountryLookUp
            // 
            this.repCountryLookUp.AutoHeight = false;
            this.repCountryLookUp.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repCountryLookUp.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ValCountryName", StringResources.GetString(116670143), 79, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.repCountryLookUp.DataSource = this.bsCountryCodeList;
            this.repCountryLookUp.DisplayMember = "ValCountryName";
            this.repCountryLookUp.DropDownRows = 18;
            this.repCountryLookUp.Name = "repCountryLookUp";
            this.repCountryLookUp.NullText = "";
            this.repCountryLookUp.PopupWidth = 200;
            this.repCountryLookUp.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repCountryLookUp.ValueMember = "ValCountryCode";
            // 
            // bsCountryCodeList
            // 
            this.bsCountryCodeList.DataMember = "Country";
            this.bsCountryCodeList.DataSource = this.dsCode;
            // 
            // repClassifyingLookUp
            // 
            this.repClassifyingLookUp.AutoHeight = false;
            this.repClassifyingLookUp.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repClassifyingLookUp.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ValCodeName", StringResources.GetString(116702014), 80, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ValCodeValue", StringResources.GetString(116702003), 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.repClassifyingLookUp.DataSource = this.bsLookupCode;
            this.repClassifyingLookUp.DisplayMember = "ValCodeName";
            this.repClassifyingLookUp.DropDownRows = 16;
            this.repClassifyingLookUp.Name = "repClassifyingLookUp";
            this.repClassifyingLookUp.NullText = "";
            this.repClassifyingLookUp.PopupWidth = 300;
            this.repClassifyingLookUp.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repClassifyingLookUp.ValueMember = "ValCodeID";
            // 
            // bsLookupCode
            // 
            this.bsLookupCode.DataMember = "CodeListTable";
            this.bsLookupCode.DataSource = this.dsCode;
            // 
            // repCode
            // 
            this.repCode.AutoHeight = false;
            this.repCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ImageResources.bx(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, "", null, null, true)});
            this.repCode.DropDownRows = 15;
            this.repCode.ImmediatePopup = true;
            this.repCode.Name = "repCode";
            this.repCode.PopupSizeable = true;
            this.repCode.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            // 
            // repSeek
            // 
            this.repSeek.AutoHeight = false;
            this.repSeek.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ImageResources.OpenUrl(), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, "", null, null, false)});
            this.repSeek.Name = "repSeek";
            // 
            // dlgOpenFile
            // 
            this.dlgOpenFile.Filter = "All files (*.*)|*.*";
            this.dlgOpenFile.RestoreDirectory = true;
            this.dlgOpenFile.Title = "Opening file for the document control system";
            // 
            // colFilename1
            // 
            this.colFilename1.FieldName = StringResources.GetString(116701274);
            this.colFilename1.Name = "colFilename";
            this.colFilename1.Visible = true;
            this.colFilename1.VisibleIndex = 0;
            // 
            // colFileSize1
            // 
            this.colFileSize1.FieldName = StringResources.GetString(116702149);
            this.colFileSize1.Name = "colFileSize";
            this.colFileSize1.Visible = true;
            this.colFileSize1.VisibleIndex = 1;
            // 
            // colFileType1
            // 
            this.colFileType1.FieldName = StringResources.GetString(116702204);
            this.colFileType1.Name = "colFileType";
            this.colFileType1.Visible = true;
            this.colFileType1.VisibleIndex = 2;
            // 
            // colRegDate1
            // 
            this.colRegDate1.FieldName = StringResources.GetString(116701719);
            this.colRegDate1.Name = "colRegDate";
            this.colRegDate1.Visible = true;
            this.colRegDate1.VisibleIndex = 3;
            // 
            // colRegInit1
            // 
            this.colRegInit1.FieldName = "ValCountryCode";
            this.colRegInit1.Name = "colRegInit";
            this.colRegInit1.Visible = true;
            this.colRegInit1.VisibleIndex = 4;
            // 
            // colModDate1
            // 
            this.colModDate1.FieldName = StringResources.GetString(116701746);
            this.colModDate1.Name = "colModDate";
            this.colModDate1.Visible = true;
            this.colModDate1.VisibleIndex = 5;
            // 
            // colModInit1
            // 
            this.colModInit1.FieldName = StringResources.GetString(116701803);
            this.colModInit1.Name = "colModInit";
            this.colModInit1.Visible = true;
            this.colModInit1.VisibleIndex = 6;
            // 
            // rowPermitCode
            // 
            this.rowPermitCode.Name = "rowClassify";
            this.rowPermitCode.Properties.Caption = "Permit Type:";
            this.rowPermitCode.Properties.FieldName = StringResources.GetString(116702204);
            this.rowPermitCode.Properties.RowEdit = this.repCode;
            // 
            // rowCountryCode
            // 
            this.rowCountryCode.Name = "rowCountryCode";
            this.rowCountryCode.Properties.Caption = "Country:";
            this.rowCountryCode.Properties.FieldName = "ValCountryCode";
            this.rowCountryCode.Properties.RowEdit = this.repCountryLookUp;
            // 
            // rowDocFilename
            // 
            this.rowDocFilename.Name = "rowDocumentName";
            this.rowDocFilename.Properties.Caption = "Document:";
            this.rowDocFilename.Properties.FieldName = "ValDocFilename";
            this.rowDocFilename.Properties.RowEdit = this.rtbFilename;
            // 
            // rowPermitNumber
            // 
            this.rowPermitNumber.Height = 17;
            this.rowPermitNumber.Name = "rowContractNo";
            this.rowPermitNumber.Properties.Caption = "Permit No:";
            this.rowPermitNumber.Properties.FieldName = "ValPermitNumber";
            this.rowPermitNumber.Visible = false;
            // 
            // rowPermitDate
            // 
            this.rowPermitDate.Name = "rowVesselName";
            this.rowPermitDate.Properties.Caption = "Date:";
            this.rowPermitDate.Properties.FieldName = "ValPermitDate";
            this.rowPermitDate.Visible = false;
            // 
            // rowPermitIssuer
            // 
            this.rowPermitIssuer.Height = 17;
            this.rowPermitIssuer.Name = "rowVesselCallSign";
            this.rowPermitIssuer.Properties.Caption = "Issuer:";
            this.rowPermitIssuer.Properties.FieldName = "ValPermitIssuer";
            this.rowPermitIssuer.Properties.RowEdit = this.repMemoEmpty;
            // 
            // rowPermitFullName
            // 
            this.rowPermitFullName.Name = "rowVesselIMO";
            this.rowPermitFullName.Properties.Caption = "Details:";
            this.rowPermitFullName.Properties.FieldName = StringResources.GetString(116701746);
            this.rowPermitFullName.Visible = false;
            // 
            // colPermitCodeID
            // 
            this.colPermitCodeID.Caption = "Seq";
            this.colPermitCodeID.FieldName = StringResources.GetString(116701274);
            this.colPermitCodeID.Name = "colPermitDivCode";
            this.colPermitCodeID.Visible = true;
            this.colPermitCodeID.VisibleIndex = 0;
            this.colPermitCodeID.Width = 28;
            // 
            // colPermitFullName
            // 
            this.colPermitFullName.Caption = "Permit ID";
            this.colPermitFullName.FieldName = StringResources.GetString(116702149);
            this.colPermitFullName.Name = "colPermitFullName";
            this.colPermitFullName.Visible = true;
            this.colPermitFullName.VisibleIndex = 1;
            this.colPermitFullName.Width = 60;
            // 
            // colPermitNumber
            // 
            this.colPermitNumber.Caption = "No.";
            this.colPermitNumber.FieldName = StringResources.GetString(116702204);
            this.colPermitNumber.Name = "colPermitNumber";
            this.colPermitNumber.Visible = true;
            this.colPermitNumber.VisibleIndex = 4;
            this.colPermitNumber.Width = 70;
            // 
            // colPermitIssuer
            // 
            this.colPermitIssuer.Caption = "Issuer";
            this.colPermitIssuer.ColumnEdit = this.repDocDescEdit;
            this.colPermitIssuer.FieldName = StringResources.GetString(116701719);
            this.colPermitIssuer.Name = "colPermitIssuer";
            this.colPermitIssuer.Visible = true;
            this.colPermitIssuer.VisibleIndex = 2;
            this.colPermitIssuer.Width = 50;
            // 
            // colPermitDate
            // 
            this.colPermitDate.Caption = "Country";
            this.colPermitDate.FieldName = "ValCountryCode";
            this.colPermitDate.Name = "colPermitDivName";
            this.colPermitDate.Visible = true;
            this.colPermitDate.VisibleIndex = 3;
            this.colPermitDate.Width = 35;
            // 
            // colCountryCode
            // 
            this.colCountryCode.Caption = StringResources.GetString(116702717);
            this.colCountryCode.FieldName = StringResources.GetString(116701746);
            this.colCountryCode.Name = "colVesselClaimFlag";
            this.colCountryCode.Visible = true;
            this.colCountryCode.VisibleIndex = 5;
            this.colCountryCode.Width = 135;
            // 
            // Top
            // 
            this.Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.Top.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Top.Location = new System.Drawing.Point(0, 342);
            this.Top.Name = "Top";
            this.Top.Size = new System.Drawing.Size(375, 5);
            this.Top.TabIndex = 32;
            this.Top.TabStop = false;
            // 
            // pnlRightBottom
            // 
            this.pnlRightBottom.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.pnlRightBottom.Controls.Add(this.grdLinkedGroup);
            this.pnlRightBottom.Controls.Add(this.hpnlColl);
            this.pnlRightBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRightBottom.Location = new System.Drawing.Point(0, 347);
            this.pnlRightBottom.Name = "pnlRightBottom";
            this.pnlRightBottom.Padding = new System.Windows.Forms.Padding(1);
            this.pnlRightBottom.Size = new System.Drawing.Size(375, 88);
            this.pnlRightBottom.TabIndex = 33;
            // 
            // grdLinkedGroup
            // 
            this.grdLinkedGroup.DataSource = this.bsLinkedGroup;
            this.grdLinkedGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdLinkedGroup.ExternalRepository = this.repCollection;
            this.grdLinkedGroup.Location = new System.Drawing.Point(1, 30);
            this.grdLinkedGroup.MainView = this.grdLinkedView;
            this.grdLinkedGroup.Name = "grdLinkedGroup";
            this.grdLinkedGroup.Size = new System.Drawing.Size(373, 57);
            this.grdLinkedGroup.TabIndex = 2;
            this.grdLinkedGroup.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdLinkedView});
            // 
            // bsLinkedGroup
            // 
            this.bsLinkedGroup.DataMember = "PermitTypeTable";
            this.bsLinkedGroup.DataSource = this.dsPermit;
            // 
            // grdLinkedView
            // 
            this.grdLinkedView.Appearance.Empty.BackColor = System.Drawing.SystemColors.Window;
            this.grdLinkedView.Appearance.Empty.BackColor2 = System.Drawing.SystemColors.Control;
            this.grdLinkedView.Appearance.Empty.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.grdLinkedView.Appearance.Empty.Options.UseBackColor = true;
            this.grdLinkedView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grdLinkedView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPermitCode,
            this.colDocContent,
            this.colPermitCodeName});
            this.grdLinkedView.GridControl = this.grdLinkedGroup;
            this.grdLinkedView.Name = "grdLinkedView";
            this.grdLinkedView.OptionsCustomization.AllowFilter = false;
            this.grdLinkedView.OptionsCustomization.AllowGroup = false;
            this.grdLinkedView.OptionsMenu.EnableColumnMenu = false;
            this.grdLinkedView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdLinkedView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.grdLinkedView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.grdLinkedView.OptionsView.ColumnAutoWidth = false;
            this.grdLinkedView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grdLinkedView.OptionsView.ShowGroupPanel = false;
            this.grdLinkedView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedCell;
            // 
            // colPermitCode
            // 
            this.colPermitCode.Caption = StringResources.GetString(116702285);
            this.colPermitCode.FieldName = StringResources.GetString(116702285);
            this.colPermitCode.Name = "colPermitCode";
            // 
            // colDocContent
            // 
            this.colDocContent.Caption = StringResources.GetString(116702318);
            this.colDocContent.FieldName = StringResources.GetString(116702318);
            this.colDocContent.Name = "colDocContent";
            // 
            // colPermitCodeName
            // 
            this.colPermitCodeName.Caption = "Classification for Group 1";
            this.colPermitCodeName.ColumnEdit = this.repClassifyingLookUp;
            this.colPermitCodeName.FieldName = StringResources.GetString(116701803);
            this.colPermitCodeName.Name = "colPermitCodeName";
            this.colPermitCodeName.Visible = true;
            this.colPermitCodeName.VisibleIndex = 0;
            this.colPermitCodeName.Width = 310;
            // 
            // hpnlColl
            // 
            this.hpnlColl.BackColor = System.Drawing.SystemColors.Window;
            this.hpnlColl.BackColor2 = System.Drawing.SystemColors.Control;
            this.hpnlColl.BackColorLight2 = false;
            this.hpnlColl.Controls.Add(this.cmdDeleteColl);
            this.hpnlColl.Controls.Add(this.cmdAddColl);
            this.hpnlColl.Controls.Add(this.lblCollectHeading);
            this.hpnlColl.Dock = System.Windows.Forms.DockStyle.Top;
            this.hpnlColl.GradientDirection = 90;
            this.hpnlColl.Location = new System.Drawing.Point(1, 1);
            this.hpnlColl.Name = "hpnlColl";
            this.hpnlColl.Size = new System.Drawing.Size(373, 29);
            this.hpnlColl.TabIndex = 3;
            // 
            // cmdDeleteColl
            // 
            this.actColl.SetAction(this.cmdDeleteColl, this.tbtnDelete);
            this.cmdDeleteColl.Image = ImageResources.Delete();
            this.cmdDeleteColl.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.cmdDeleteColl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdDeleteColl.Location = new System.Drawing.Point(27, 2);
            this.cmdDeleteColl.Name = "cmdDeleteColl";
            this.cmdDeleteColl.Size = new System.Drawing.Size(24, 24);
            this.cmdDeleteColl.TabIndex = 1;
            this.cmdDeleteColl.TabStop = false;
            this.cmdDeleteColl.Text = "Remove classification record";
            // 
            // cmdAddColl
            // 
            this.actColl.SetAction(this.cmdAddColl, this.tbtnNew);
            this.cmdAddColl.Image = ImageResources.aw();
            this.cmdAddColl.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.cmdAddColl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdAddColl.Location = new System.Drawing.Point(3, 2);
            this.cmdAddColl.Name = "cmdAddColl";
            this.cmdAddColl.Size = new System.Drawing.Size(24, 24);
            this.cmdAddColl.TabIndex = 0;
            this.cmdAddColl.TabStop = false;
            this.cmdAddColl.Text = "Insert classification record";
            // 
            // lblCollectHeading
            // 
            this.lblCollectHeading.AutoSize = true;
            this.lblCollectHeading.BackColor = System.Drawing.Color.Transparent;
            this.lblCollectHeading.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCollectHeading.Location = new System.Drawing.Point(55, 7);
            this.lblCollectHeading.Name = "lblCollectHeading";
            this.lblCollectHeading.Size = new System.Drawing.Size(67, 13);
            this.lblCollectHeading.TabIndex = 0;
            this.lblCollectHeading.Text = "Classification";
            // 
            // actColl
            // 
            this.actColl.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
            this.tbtnNew,
            this.tbtnDelete,
            this.tbtnPaste});
            this.actColl.ImageList = null;
            this.actColl.ShowTextOnToolBar = false;
            this.actColl.Tag = null;
            // 
            // tbtnPaste
            // 
            this.tbtnPaste.Checked = false;
            this.tbtnPaste.Enabled = true;
            this.tbtnPaste.Hint = "Paste contract document";
            this.tbtnPaste.Image = ImageResources.bp();
            this.tbtnPaste.Shortcut = System.Windows.Forms.Shortcut.None;
            this.tbtnPaste.Text = "Paste document";
            this.tbtnPaste.Visible = true;
            this.tbtnPaste.Execute += new System.EventHandler(this.cmdPasteDoc_Click);
            this.tbtnPaste.Update += new System.EventHandler(this.tbtnPaste_Update);
            // 
            // tbtnDelete
            // 
            this.tbtnDelete.Checked = false;
            this.tbtnDelete.Enabled = true;
            this.tbtnDelete.Hint = StringResources.GetString(116702985);
            this.tbtnDelete.Image = ImageResources.Delete();
            this.tbtnDelete.Shortcut = System.Windows.Forms.Shortcut.None;
            this.tbtnDelete.Text = "Remove classification record";
            this.tbtnDelete.Visible = true;
            this.tbtnDelete.Execute += new System.EventHandler(this.tbtnDelete_Click);
            this.tbtnDelete.Update += new System.EventHandler(delegate(object sender, EventArgs e)
            {
                bool editable = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred,
                    this.thisClass, AccessLevel.Modify);
                ((Caltevan.Windows.Forms.Action)sender).Enabled = editable && this.grdLinkedView.DataRowCount > 0;
            });
            // 
            // tbtnNew
            // 
            this.tbtnNew.Checked = false;
            this.tbtnNew.Enabled = true;
            this.tbtnNew.Hint = StringResources.GetString(116703016);
            this.tbtnNew.Image = ImageResources.aw();
            this.tbtnNew.Shortcut = System.Windows.Forms.Shortcut.None;
            this.tbtnNew.Text = "Insert classification record";
            this.tbtnNew.Visible = true;
            this.tbtnNew.Execute += new System.EventHandler(this.tbtnNew_Click);
            this.tbtnNew.Update += new System.EventHandler(this.tbtnNew_Update);
            // 
            // muliRowContent
            // 
            this.muliRowContent.Appearance.Options.UseTextOptions = true;
            this.muliRowContent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.muliRowContent.Name = "muliRowContent";
            this.muliRowContent.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.propFilesize,
            this.propUploader,
            this.propFileType});
            this.muliRowContent.Tag = "Document Information";
            // 
            // propFilesize
            // 
            this.propFilesize.Caption = "Size:";
            this.propFilesize.CellWidth = 41;
            this.propFilesize.FieldName = StringResources.GetString(116701274);
            this.propFilesize.RowEdit = this.repCaseNumber;
            this.propFilesize.Width = 56;
            // 
            // propUploader
            // 
            this.propUploader.Caption = "Upload By:";
            this.propUploader.CellWidth = 97;
            this.propUploader.FieldName = StringResources.GetString(116702149);
            this.propUploader.Width = 49;
            // 
            // propFileType
            // 
            this.propFileType.Caption = "File Type:";
            this.propFileType.CellWidth = 75;
            this.propFileType.FieldName = StringResources.GetString(116701719);
            this.propFileType.RowEdit = this.repDocDescEdit;
            this.propFileType.Width = 33;
            // 
            // multiDates
            // 
            this.multiDates.Name = "multiDates";
            this.multiDates.OptionsRow.AllowFocus = false;
            this.multiDates.OptionsRow.AllowMove = false;
            this.multiDates.PropertiesCollection.AddRange(new DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties[] {
            this.propLastChangeDate,
            this.propDateCreated});
            // 
            // propLastChangeDate
            // 
            this.propLastChangeDate.Caption = "Upload Date:";
            this.propLastChangeDate.FieldName = "ValRegDate";
            this.propLastChangeDate.ReadOnly = true;
            // 
            // propDateCreated
            // 
            this.propDateCreated.Caption = "Created:";
            this.propDateCreated.FieldName = "ValModDate";
            this.propDateCreated.ReadOnly = true;
            this.propDateCreated.RowEdit = this.repAgent;
            // 
            // rowDocDesc
            // 
            this.rowDocDesc.Name = "rowDocDesc";
            this.rowDocDesc.Properties.Caption = "Description:";
            this.rowDocDesc.Properties.FieldName = "ValPermitFullName";
            this.rowDocDesc.Properties.RowEdit = this.repFullMemo;
            // 
            // rowDocReference
            // 
            this.rowDocReference.Name = "rowDocReference";
            this.rowDocReference.Properties.Caption = "Code:";
            this.rowDocReference.Properties.FieldName = "ValPermitID";
            this.rowDocReference.Properties.ReadOnly = false;
            this.rowDocReference.Properties.RowEdit = this.repSeek;
            // 
            // rowDeleteDoc
            // 
            this.rowDeleteDoc.Name = "rowDeleteDoc";
            this.rowDeleteDoc.Properties.Caption = StringResources.GetString(116702777);
            this.rowDeleteDoc.Properties.FieldName = StringResources.GetString(116702795);
            this.rowDeleteDoc.Properties.ReadOnly = false;
            this.rowDeleteDoc.Tag = "Click here to open documents";
            // 
            // PermitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(788, 554);
            this.Name = "PermitForm";
            this.Text = StringResources.GetString(116702717);
            this.Controls.SetChildIndex(this.headerPanel, 0);
            this.Controls.SetChildIndex(this.pnlLeft, 0);
            this.Controls.SetChildIndex(this.ctlSplitter, 0);
            this.Controls.SetChildIndex(this.pnlRight, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dsCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vertGrid)).EndInit();
            this.pnlRightTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.editFullText.Properties)).EndInit();
            this.pnlRight.ResumeLayout(false);
            this.pnlDetail.ResumeLayout(false);
            this.headerPanel1.ResumeLayout(false);
            this.headerPanel1.PerformLayout();
            this.pnlTopRightL.ResumeLayout(false);
            this.headerPanel2.ResumeLayout(false);
            this.headerPanel2.PerformLayout();
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editTemp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPermit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPermitSeek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPermit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSeek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtbFilename)).EndInit();
            this.cmsDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repMemoEmpty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repFullMemo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCaseNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repAgent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDocDescEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCountryLookUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCountryCodeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repClassifyingLookUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLookupCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repSeek)).EndInit();
            this.pnlRightBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdLinkedGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLinkedGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdLinkedView)).EndInit();
            this.hpnlColl.ResumeLayout(false);
            this.hpnlColl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Shared editor store used by the search grid, the vertical grid and the linked grid
        /// alike.
        /// </summary>
        PersistentRepository repCollection;
        DevExpress.XtraEditors.SimpleButton cmdAddColl;
        DevExpress.XtraEditors.SimpleButton cmdDeleteColl;
        System.Windows.Forms.Label lblCollectHeading;
        Caltevan.Windows.Forms.ActionList actColl;
        Caltevan.Windows.Forms.Action tbtnDelete;
        Caltevan.Windows.Forms.Action tbtnNew;
        Caltevan.Windows.Forms.Action tbtnPaste;
        /// <summary>
        /// Read-only filename editor with three buttons in a fixed order: attach, delete and show.
        /// The handlers address them by index 0, 1 and 2.
        /// </summary>
        Caltevan.XtraEditors.RepositoryItemButtonInputEdit rtbFilename;
        DevExpress.XtraVerticalGrid.Rows.MultiEditorRow muliRowContent;
        DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propUploader;
        DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propFilesize;
        DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propFileType;
        DevExpress.XtraVerticalGrid.Rows.MultiEditorRow multiDates;
        DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propLastChangeDate;
        DevExpress.XtraVerticalGrid.Rows.MultiEditorRowProperties propDateCreated;
        DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repMemoEmpty;
        DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repFullMemo;
        Caltevan.XtraEditors.RepositoryItemInputEdit repCaseNumber;
        Caltevan.XtraEditors.RepositoryItemInputEdit repAgent;
        Caltevan.XtraEditors.RepositoryItemInputEdit repDocDescEdit;
        Caltevan.XtraEditors.RepositoryItemLookDynEdit repCountryLookUp;
       
        System.Windows.Forms.BindingSource bsCountryCodeList;
        Caltevan.XtraEditors.RepositoryItemLookDynEdit repClassifyingLookUp;
        System.Windows.Forms.BindingSource bsLookupCode;
        /// <summary>
        /// Permit-type combo. Its second button, index 1, runs the value replacement in the
        /// constructor handler.
        /// </summary>
        Caltevan.XtraEditors.RepositoryItemComboBoxEx repCode;
        DevExpress.XtraVerticalGrid.Rows.EditorRow rowPermitCode;
        DevExpress.XtraVerticalGrid.Rows.EditorRow rowCountryCode;
        DevExpress.XtraVerticalGrid.Rows.EditorRow rowDocFilename;
        DevExpress.XtraVerticalGrid.Rows.EditorRow rowPermitNumber;
        DevExpress.XtraVerticalGrid.Rows.EditorRow rowPermitDate;
        DevExpress.XtraVerticalGrid.Rows.EditorRow rowPermitIssuer;
        DevExpress.XtraVerticalGrid.Rows.EditorRow rowPermitFullName;
        Caltevan.Windows.Forms.HeaderPanel hpnlColl;
        DevExpress.XtraGrid.Columns.GridColumn colPermitCodeID;
        DevExpress.XtraGrid.Columns.GridColumn colPermitFullName;
        DevExpress.XtraGrid.Columns.GridColumn colPermitNumber;
        DevExpress.XtraGrid.Columns.GridColumn colPermitIssuer;
        DevExpress.XtraGrid.Columns.GridColumn colPermitDate;
        DevExpress.XtraGrid.Columns.GridColumn colCountryCode;
        System.Windows.Forms.Splitter Top;
        Caltevan.Windows.Forms.Panel pnlRightBottom;
        DevExpress.XtraGrid.GridControl grdLinkedGroup;
        /// <summary>
        /// Binds the linked grid to PermitTypeTable. BindModFields also binds the form's date
        /// fields to it.
        /// </summary>
        System.Windows.Forms.BindingSource bsLinkedGroup;
        DevExpress.XtraGrid.Views.Grid.GridView grdLinkedView;
        DevExpress.XtraGrid.Columns.GridColumn colPermitCode;
        DevExpress.XtraGrid.Columns.GridColumn colDocContent;
        DevExpress.XtraGrid.Columns.GridColumn colPermitCodeName;
        DevExpress.XtraGrid.Columns.GridColumn colFilename1;
        DevExpress.XtraGrid.Columns.GridColumn colFileSize1;
        DevExpress.XtraGrid.Columns.GridColumn colFileType1;
        DevExpress.XtraGrid.Columns.GridColumn colRegDate1;
        DevExpress.XtraGrid.Columns.GridColumn colRegInit1;
        DevExpress.XtraGrid.Columns.GridColumn colModDate1;
        DevExpress.XtraGrid.Columns.GridColumn colModInit1;
        System.Windows.Forms.ContextMenuStrip cmsDetail;
        System.Windows.Forms.ToolStripMenuItem tsmiCut;
        /// <summary>
        /// Accepts all file types; SetFileInfo rejects executables after a file is chosen.
        /// </summary>
        System.Windows.Forms.OpenFileDialog dlgOpenFile;
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repSeek;
        /// <summary>
        /// Binds the vertical grid and the full-text box to PermitTable in dsPermit. RepeatData
        /// suspends its CurrencyManager while the record is rebuilt.
        /// </summary>
        System.Windows.Forms.BindingSource bsPermit;
       
        DevExpress.XtraVerticalGrid.Rows.EditorRow rowDocDesc;
        DevExpress.XtraVerticalGrid.Rows.EditorRow rowDocReference;
        DevExpress.XtraVerticalGrid.Rows.EditorRow rowDeleteDoc;
    }
}

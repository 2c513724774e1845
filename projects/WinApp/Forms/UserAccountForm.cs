/*
 * Maintains user accounts in a split form: a read-only list bound to a seek view, a vertical-grid
 * editor for the selected account, and a roles grid below it for that account's role assignments.
 * The base form drives loading and saving through the rules object registered in OnLoad. This
 * class overrides change detection, rejection, storing, deletion, copying and list syncing so that
 * the account table and the role table are handled together. Personnel and role-type lookups fill
 * from code tables, and a second button on the role-type editor opens a reusable RoleTypeForm
 * popup. The insert-role and delete-role actions enable themselves from the current user's access
 * level.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Caltevan.Common;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraVerticalGrid.Rows;

namespace WinApp.Forms
{
    public class UserAccountForm : BaseGridSplitForm
    {
        /// <summary>
        /// Created on the first press of the role-type editor's second button and reused after
        /// that; it is not in the components container, so Dispose releases it separately.
        /// </summary>
        private RoleTypeForm roleTypeForm;
        private System.ComponentModel.IContainer components;
        private UserAuthDataSet dsUserAuth;
        private UserAuthSeekDataSet dsUserAuthSeek;
        private BindingSource bsUserAuth;
        private BindingSource bsUserAuthSeek;
        private BindingSource bsCollection;
        private PersistentRepository persistentRepository;
        private Splitter splitterRoles;
        private Caltevan.Windows.Forms.Panel pnlRoles;
        private DevExpress.XtraGrid.GridControl gridRoles;
        private GridView gridViewRoles;
        private Caltevan.Windows.Forms.HeaderPanel headerPanelRoles;
        private DevExpress.XtraEditors.SimpleButton btnDeleteRole;
        private DevExpress.XtraEditors.SimpleButton btnInsertRole;
        private Label lblRoles;
        private ActionList actionList;
        private Caltevan.Windows.Forms.Action actInsertRole;
        private Caltevan.Windows.Forms.Action actDeleteRole;
        private GridColumn colPersonnel;
        private GridColumn colPassword;
        private GridColumn colNote;
        private GridColumn colEntryDate;
        private GridColumn colEntryInit;
        private GridColumn colModInit;
        private GridColumn colModDate;
        private GridColumn colActive;
        private EditorRow rowPersonnel;
        private EditorRow rowPassword;
        private EditorRow rowNote;
        private GridColumn colUserRoleId;
        private GridColumn colRoleUser;
        private GridColumn colCollection;
        private GridColumn colRoleType;
        private GridColumn colValidFrom;
        private GridColumn colValidTo;
        private GridColumn colRoleModInit;
        private GridColumn colRoleModDate;
        private RepositoryItemLookDynEdit repCollection;
        private RepositoryItemLookDynEdit repRoleType;
        private BindingSource bsRoleType;
        private RepositoryItemInputEdit repCodeInput;
        private RepositoryItemLookDynEdit repPersonnel;
        private BindingSource bsPersonnel;
        private RepositoryItemComboBoxEx repPassword;
        private RepositoryItemImageComboBoxEx repActive;
        private DevExpress.Utils.ImageCollection imgCollection;
        private BindingSource bsUserRole;
        private MultiEditorRow rowEntry;
        private MultiEditorRowProperties rowEntryDate;
        private MultiEditorRowProperties rowEntryInit;
        private DevExpress.Utils.ImageCollection imgActive;
        /// <summary>
        /// One rules instance for the whole form: OnLoad registers it with the base as the detail
        /// rules, and PrepareData, DeleteData and the AllowDefaultPwd toggle in StoreData all act
        /// on it.
        /// </summary>
        private UserAuthDataSetRules userAuthRules = new UserAuthDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);

        public UserAccountForm()
        {
            this.InitializeComponent();
            // Replaces the 0x40 header width assigned in InitializeComponent.
            this.vertGrid.RowHeaderWidth = 0x41;
            Utility.ScaleEditorButton(this);
            Utility.ScaleEditorButton(this, this.components);
            this.editFullText.EditValueChanged += new EventHandler(this.EditFullText_EditValueChanged);
            this.vertGrid.ShownEditor += new EventHandler(XtraVerticalGrid.SetGridEditorMaxlength);
            // Rebinding when the roles grid gets focus lets BindModFields see it as the focused
            // view, so the modified-by fields follow the selected role rather than the account.
            this.gridRoles.GotFocus += delegate (object sender, EventArgs e) {
                this.BindModFields();
            };
            this.gridViewRoles.ShownEditor += new EventHandler(XtraGrid.SetGridEditorMaxlength);
            // Looks the value up in the personnel code table and shows the full name followed by
            // the initials, framed by two lookup strings. When the value is empty or the lookup
            // fails, the editor's default display text stays.
            this.repPersonnel.CustomDisplayText += delegate (object sender, CustomDisplayTextEventArgs e) {
                if (Field.HasValue(e.Value))
                {
                    PersonnelTableRow personnel = this.dsCode.PersonnelTable.NewRow();
                    if (DataTableRules.LookupData(DbConfig.DbSettings, this.dsCode.PersonnelTable, e.Value, personnel))
                    {
                        e.DisplayText = Field.ToString(personnel.ValFullName) + StringLookup.cb(699298424) + Field.ToString(personnel.ValPersInit) + StringLookup.cb(699298370);
                    }
                }
            };
            this.repRoleType.ButtonPressed += new ButtonPressedEventHandler(this.RoleType_ButtonPressed);
            this.repPassword.CustomDisplayText += new CustomDisplayTextEventHandler(this.Password_CustomDisplayText);
            CodeDataSetRules.TableMappingsChanged += new CodeDataSetRules.TableMappingsChangedEventHandler(this.CodeTables_MappingsChanged);
            // TableMappingsChanged is static, so without this removal the event would keep a
            // reference to the form after it is disposed.
            Disposed += delegate { CodeDataSetRules.TableMappingsChanged -= CodeTables_MappingsChanged; };
        }

        protected override void OnLoad(EventArgs e)
        {
            // The detail rules must be set before base.OnLoad, which runs the base loading that
            // relies on them.
            base.SetDetailRules(this.userAuthRules);
            base.SplitProportion = 0.4f;
            base.OnLoad(e);
            DataBinding.RebindBindingSource(this.components, this.dsCode);
            this.userAuthRules.PrepareData(this.dsUserAuth, true);
            // Loads the full account list for the left grid; the null argument passes no sort
            // column.
            DataSetRules.FillDataDirect(DbConfig.DbSettings, this.dsUserAuthSeek, this.dsUserAuthSeek.UserAuth01View, null);
            base.gridControl.ForceInitialize();
            this.gridRoles.ForceInitialize();
            // The password dropdown has exactly this one fixed entry.
            this.repPassword.Items.Add(StringLookup.cb(699298405));
            this.bsCollection.Sort = this.dsCode.CollectionTable.ColCollName.ColumnName;
            // With two or fewer collections, a filter on the collection id column narrows what the
            // collection lookup offers.
            if (this.dsCode.CollectionTable.Count <= 2)
            {
                this.bsCollection.Filter = this.dsCode.CollectionTable.ColCollID.ColumnName + StringLookup.cb(699298420);
            }
            this.actSeekAll.Visible = false;
            this.ShowMaxSearch = false;
            // The detail panel height is the row count times (row height + 1), plus 7, plus the
            // header height. For example, 4 rows of 18 px under a 30 px header give 4 × 19 + 7 +
            // 30 = 113. Rows[0] exists because InitializeComponent adds four rows.
            this.pnlDetail.Height = (Utility.GetVGridRowCount(this.vertGrid.Rows) * (this.vertGrid.Rows[0].Height + 1)) + 7 + this.headerPanel2.Height;
            // Hooked after the forced grid initialisation above, so the role-type table reloads
            // only on real lookup fills.
            this.repRoleType.FillLookUpTable += new FillLookUpTableEventHandler(this.RoleType_FillLookUpTable);
            base.EnableActions = true;
            base.FocusDataKeyRow();
        }

        /// <summary>
        /// Collapsing groups first makes the popup open on a flat list before the base locates the
        /// data key.
        /// </summary>
        public override DataRow ShowAsPopup(IWin32Window owner, object datakey, bool returndata)
        {
            this.gridView.CollapseAllGroups();
            return base.ShowAsPopup(owner, datakey, returndata);
        }

        public override DataRow ShowAsPopup(IWin32Window owner, object[] datakeys)
        {
            this.gridView.CollapseAllGroups();
            return base.ShowAsPopup(owner, datakeys);
        }

        /// <summary>
        /// The dt argument is ignored; an unsaved change in either the account table or the role
        /// table counts.
        /// </summary>
        public override bool HasDataChanges(DataTable dt)
        {
            return (DataSetRules.HasChanges(this.dsUserAuth.UserAuthTable, true) || DataSetRules.HasChanges(this.dsUserAuth.UserRoleTable, true));
        }

        /// <summary>
        /// Both tables are rolled back together; any exception is swallowed so the caller
        /// continues.
        /// </summary>
        public override void RejectChanges(DataTable dt)
        {
            try
            {
                this.dsUserAuth.UserAuthTable.RejectChanges();
                this.dsUserAuth.UserRoleTable.RejectChanges();
            }
            catch
            {
            }
        }

        /// <summary>
        /// AllowDefaultPwd is true only while base.StoreData runs and is set back to false right
        /// after, so other validations through these rules keep the flag off.
        /// </summary>
        protected override bool StoreData()
        {
            UserAuthTableRules tableRules = this.userAuthRules.GetTableRules(this.dsUserAuth.UserAuthTable) as UserAuthTableRules;
            tableRules.AllowDefaultPwd = true;
            bool flag = base.StoreData();
            tableRules.AllowDefaultPwd = false;
            return flag;
        }

        /// <summary>
        /// Deletes the account shown in the detail grid through the rules object, then removes it
        /// from the list. It returns true only on success. On failure it reports a row error or a
        /// general delete error. Exceptions are logged and return false, and the cursor is always
        /// restored.
        /// </summary>
        protected override bool DeleteData()
        {
            UserAuthTable currentDataTable = DataBinding.CurrentDataTable(this.vertGrid.DataSource) as UserAuthTable;
            this.vertGrid.CloseEditor();
            base.ShowMessage();
            try
            {
                bool flag = false;
                base.ShowMessage(PanelMessageType.Info, Strings.DELETEWAIT);
                Cursor.Current = Cursors.WaitCursor;
                // The list key is taken before the delete because the current row no longer
                // supplies it afterward.
                object[] keys = base.CreateGridListKey();
                if (this.userAuthRules.DeleteData(currentDataTable.DataSet as UserAuthDataSet, currentDataTable))
                {
                    this.SyncGridList(keys, false);
                    base.ShowMessage(PanelMessageType.Info, Strings.DELETEOK);
                    // Re-prepares the data set after a successful delete so the detail side starts
                    // fresh.
                    this.userAuthRules.PrepareData(currentDataTable.DataSet, true);
                    return true;
                }
                if (currentDataTable.HasErrors)
                {
                    base.ShowMessage(PanelMessageType.Error, Strings.DATAERROR);
                    return flag;
                }
                base.ShowMessage(PanelMessageType.Error, Strings.DELETEERROR);
                return flag;
            }
            catch (Exception exception)
            {
                Logger.LogError(exception);
                base.ShowMessage(PanelMessageType.Error, Strings.DELETEERROR, exception.ToString());
                return false;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Copies the current account's roles into a new account entry. Each role row's values are
        /// captured before PrepareData, role types are reloaded, and the values are added back as
        /// new rows. For example, three role rows give three saved arrays and three added rows.
        /// Binding stays suspended during the rebuild so the grids do not react to intermediate
        /// states; ResumeBinding runs in finally even on error.
        /// </summary>
        protected override void RepeatData()
        {
            CurrencyManager manager = (CurrencyManager)base.BindingContext[this.bsUserAuth];
            try
            {
                manager.EndCurrentEdit();
                manager.SuspendBinding();
                UserRoleTable userRoleTable = this.dsUserAuth.UserRoleTable;
                int count = userRoleTable.Count;
                object[] objArray = new object[count];
                for (int i = 0; i < count; i++)
                {
                    objArray[i] = userRoleTable[i].ItemArray;
                }
                this.userAuthRules.PrepareData(this.dsUserAuth, true);
                RoleTypeTable table3 = this.dsUserAuth.RoleTypeTable;
                table3.Clear();
                DataSetRules.FillDataDirect(DbConfig.DbSettings, this.dsUserAuth, table3, table3.ColRoleName.ColumnName);
                for (int j = 0; j < count; j++)
                {
                    UserRoleTableRow row2 = userRoleTable.NewRow();
                    row2.ItemArray = (object[])objArray[j];
                    // Clearing the id, initials and modification fields keeps the copies from
                    // carrying the source rows' identity. ValidFrom restarts at the current time.
                    row2.ValUserRoleID = Convert.DBNull;
                    row2.ValPersInit = Convert.DBNull;
                    row2.ValValidFrom = DateTime.Now;
                    row2.ValModInit = Convert.DBNull;
                    row2.ValModDate = Convert.DBNull;
                    userRoleTable.AddRow(row2);
                }
                this.gridViewRoles.FocusedRowHandle = 0;
                base.ShowMessage(PanelMessageType.Info, Strings.REPEATOK);
            }
            catch (Exception exception)
            {
                base.ShowMessage(PanelMessageType.Error, Strings.REPEATERROR, exception.ToString());
            }
            finally
            {
                manager.ResumeBinding();
            }
        }

        protected override void PrintList()
        {
            // Prints the list grid with the system name and the form heading as titles.
            XtraPrinting.PrintComponent(base.gridControl, SysConfig.Value.SystemName, this.lblHeading.Text, this, true);
        }

        /// <summary>
        /// When updatedata is true, the rows for keys are re-read from the database. When it is
        /// false, the matching row is removed only from the local view table. Restoring the saved
        /// focused handle keeps focus at the same position, which then holds the next row.
        /// Rows.Find needs the view's primary key to match the keys array. Any exception is
        /// ignored.
        /// </summary>
        protected override void SyncGridList(object[] keys, bool updatedata)
        {
            try
            {
                UserAuth01View dt = DataBinding.CurrentDataTable(this.gridView.DataSource) as UserAuth01View;
                if (updatedata)
                {
                    DataTableRules.RefreshData(DbConfig.DbSettings, dt, keys);
                }
                else
                {
                    int focusedRowHandle = this.gridView.FocusedRowHandle;
                    DataRow row = dt.Rows.Find(keys);
                    if (row != null)
                    {
                        dt.Rows.Remove(row);
                    }
                    this.gridView.FocusedRowHandle = focusedRowHandle;
                }
                this.gridView.SelectRow(this.gridView.FocusedRowHandle);
            }
            catch
            {
            }
        }

        private void CodeTables_MappingsChanged(object sender, EventArgs e)
        {
            // Code-table mappings changed, so the loaded data is cleared.
            this.ClearData();
        }

        /// <summary>
        /// Fills the read-only full-text box with the current account's personnel name and
        /// initials. The initials and their framing strings are added only when the looked-up row
        /// has initials. The box is emptied when there is no current row, the row has errors, or
        /// the lookup finds nothing.
        /// </summary>
        private void EditFullText_EditValueChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.TextEdit edit = sender as DevExpress.XtraEditors.TextEdit;
            UserAuthTableRow row = (UserAuthTableRow)base.CurrentRow();
            if (((edit != null) && (row != null)) && !row.HasErrors)
            {
                string str = string.Empty;
                PersonnelTableRow idRow = this.dsCode.PersonnelTable.NewRow();
                if (DataTableRules.LookupData(DbConfig.DbSettings, this.dsCode.PersonnelTable, row.ValPersInit, idRow))
                {
                    str = Field.ToString(idRow.ValFullName);
                    if (Field.HasValue(idRow.ValPersInit))
                    {
                        str = (str + StringLookup.cb(699298424) + Field.ToString(idRow.ValPersInit)) + StringLookup.cb(699298370);
                    }
                }
                edit.Text = str;
            }
            else
            {
                edit.Text = string.Empty;
            }
        }

        /// <summary>
        /// Deletes the focused row of the given view. A row still in the Added state is removed at
        /// once, without confirmation or a status message. Any other row is deleted only when the
        /// dialog returns DialogResult.Yes, and it then stays marked as deleted until the data is
        /// stored.
        /// </summary>
        protected virtual void DeleteAuthRow(DevExpress.XtraGrid.Views.Base.ColumnView cv)
        {
            DataRow row = XtraGrid.GetFocusedGridRow(cv);
            cv.GridControl.Focus();
            if (row != null)
            {
                bool flag = !(row.RowState == DataRowState.Added);
                if (flag)
                {
                    using (MsgForm form = new MsgForm())
                    {
                        MsgForm form2 = form;
                        form2.ShowIcon = MessageBoxIcon.Exclamation;
                        form2.ShowMsg = Strings.CONFIRMDELETE;
                        form2.ShowDesc = Strings.DELLINE;
                        form2.ShowDescBackColor = SystemColors.Info;
                        form2.ShowButtons = MessageBoxButtons.OKCancel;
                        if (form2.ShowDialog(this) != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                }
                try
                {
                    row.Delete();
                    if (flag)
                    {
                        base.ShowMessage(PanelMessageType.Info, Strings.DELDATA);
                    }
                }
                catch (Exception exception)
                {
                    base.ShowMessage(PanelMessageType.Error, Strings.SETERROR, exception.ToString());
                }
            }
        }

        /// <summary>
        /// Each lookup fill clears the role-type table and reloads it from the database, sorted by
        /// role name, so roles added in RoleTypeForm appear.
        /// </summary>
        private void RoleType_FillLookUpTable(object sender, FillLookUpTableEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            this.dsUserAuth.RoleTypeTable.Clear();
            DataSetRules.FillDataDirect(DbConfig.DbSettings, this.dsUserAuth, this.dsUserAuth.RoleTypeTable, this.dsUserAuth.RoleTypeTable.ColRoleName.ColumnName);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Shows at most the first 16 (0x10) characters of a stored value. A 40-character value
        /// shows 16 characters; a 10-character value shows all 10.
        /// </summary>
        private void Password_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            if (Field.HasValue(e.Value))
            {
                string str = Field.ToString(e.Value);
                e.DisplayText = str.Substring(0, Math.Min(0x10, str.Length));
            }
        }

        private void RoleType_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            // Index 1 is the second, plain button added to repRoleType in InitializeComponent;
            // index 0 is the combo button.
            if (e.Button.Index == 1)
            {
                DevExpress.XtraEditors.LookUpEdit edit = sender as DevExpress.XtraEditors.LookUpEdit;
                Cursor.Current = Cursors.WaitCursor;
                if (this.roleTypeForm == null)
                {
                    this.roleTypeForm = new RoleTypeForm();
                    // The popup is sized 50 px smaller than this form in each direction and keeps
                    // that size on later uses.
                    this.roleTypeForm.Size = base.Size - new System.Drawing.Size(50, 50);
                }
                RoleTypeTableRow row = this.roleTypeForm.ShowAsPopup(this, new object[] { edit.EditValue }, true) as RoleTypeTableRow;
                if (row != null)
                {
                    edit.EditValue = row.ValRoleID;
                    // PostEditor writes the chosen id into the role row at once instead of waiting
                    // for the editor to close.
                    this.gridViewRoles.PostEditor();
                }
            }
        }

        /// <summary>
        /// While the roles grid is focused, the form's two modification-field bindings are pointed
        /// at the roles data source in place of the base bindings. Displayed values are blanked
        /// first so nothing stale remains when that source is null. Errors when removing or adding
        /// bindings are ignored.
        /// </summary>
        protected override void BindModFields()
        {
            if (this.gridViewRoles.IsFocusedView)
            {
                string modField = StringLookup.cb(699299573);
                string modFieldBinding = StringLookup.cb(699299579);
                string dmField = StringLookup.cb(699299529);
                string dmFieldBinding = StringLookup.cb(699299579);
                try
                {
                    if (base.DataBindings[modField] != null)
                    {
                        base.DataBindings.Remove(base.DataBindings[modField]);
                    }
                    if (base.DataBindings[modFieldBinding] != null)
                    {
                        base.DataBindings.Remove(base.DataBindings[modFieldBinding]);
                    }
                }
                catch
                {
                }
                this.ShowModified(string.Empty, string.Empty);
                object dataSource = this.gridViewRoles.DataSource;
                if (dataSource != null)
                {
                    try
                    {
                        base.DataBindings.Add(modField, dataSource, dmField);
                        base.DataBindings.Add(modFieldBinding, dataSource, dmFieldBinding);
                    }
                    catch (Exception exception)
                    {
                        exception.ToString();
                    }
                }
            }
            else
            {
                base.BindModFields();
            }
        }

        private void InsertRole_Execute(object sender, EventArgs e)
        {
            XtraGrid.InsertGridRow(this.gridViewRoles);
        }

        private void InsertRole_Update(object sender, EventArgs e)
        {
            // Adding a role needs Admin access for this form's class.
            bool enable = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, this.thisClass, AccessLevel.Admin);
            (sender as Caltevan.Windows.Forms.Action).Enabled = enable;
        }

        private void DeleteRole_Execute(object sender, EventArgs e)
        {
            this.DeleteAuthRow(this.gridViewRoles);
        }

        private void DeleteRole_Update(object sender, EventArgs e)
        {
            // Deleting needs Edit access and at least one role row.
            bool enable = (Pellavo.Data.Rules.UserCredDataSetRules.IsUserInRole(Pellavo.Data.Rules.StaticDataSet.UserCred, this.thisClass, AccessLevel.Edit) && (this.gridViewRoles.DataRowCount > 0));
            (sender as Caltevan.Windows.Forms.Action).Enabled = enable;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            if (disposing && this.roleTypeForm != null)
            {
                this.roleTypeForm.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The list grid is read-only and sorted by active state and then
        /// personnel; rows whose active value equals 0 get the Control background. The detail
        /// vertical grid binds to bsUserAuth. The roles panel is docked to fill below a top-docked
        /// splitter. All three grids draw their editors from the shared persistentRepository.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.StyleFormatCondition condition = new DevExpress.XtraGrid.StyleFormatCondition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserAccountForm));
            this.colActive = new GridColumn();
            this.repActive = new RepositoryItemImageComboBoxEx();
            this.imgActive = new DevExpress.Utils.ImageCollection(this.components);
            this.dsUserAuth = new UserAuthDataSet();
            this.dsUserAuthSeek = new UserAuthSeekDataSet();
            this.bsUserAuth = new BindingSource(this.components);
            this.bsUserAuthSeek = new BindingSource(this.components);
            this.persistentRepository = new PersistentRepository(this.components);
            this.repCollection = new RepositoryItemLookDynEdit();
            this.bsCollection = new BindingSource(this.components);
            this.repRoleType = new RepositoryItemLookDynEdit();
            this.bsRoleType = new BindingSource(this.components);
            this.repCodeInput = new RepositoryItemInputEdit();
            this.repPersonnel = new RepositoryItemLookDynEdit();
            this.bsPersonnel = new BindingSource(this.components);
            this.repPassword = new RepositoryItemComboBoxEx();
            this.imgCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.splitterRoles = new Splitter();
            this.pnlRoles = new Caltevan.Windows.Forms.Panel();
            this.gridRoles = new DevExpress.XtraGrid.GridControl();
            this.bsUserRole = new BindingSource(this.components);
            this.gridViewRoles = new GridView();
            this.colUserRoleId = new GridColumn();
            this.colRoleUser = new GridColumn();
            this.colCollection = new GridColumn();
            this.colRoleType = new GridColumn();
            this.colValidFrom = new GridColumn();
            this.colValidTo = new GridColumn();
            this.colRoleModInit = new GridColumn();
            this.colRoleModDate = new GridColumn();
            this.headerPanelRoles = new Caltevan.Windows.Forms.HeaderPanel();
            this.btnDeleteRole = new DevExpress.XtraEditors.SimpleButton();
            this.btnInsertRole = new DevExpress.XtraEditors.SimpleButton();
            this.lblRoles = new Label();
            this.actionList = new ActionList(this.components);
            this.actDeleteRole = new Caltevan.Windows.Forms.Action(this.components);
            this.actInsertRole = new Caltevan.Windows.Forms.Action(this.components);
            this.colPersonnel = new GridColumn();
            this.colPassword = new GridColumn();
            this.colNote = new GridColumn();
            this.colEntryDate = new GridColumn();
            this.colEntryInit = new GridColumn();
            this.colModInit = new GridColumn();
            this.colModDate = new GridColumn();
            this.rowPersonnel = new EditorRow();
            this.rowPassword = new EditorRow();
            this.rowNote = new EditorRow();
            this.rowEntry = new MultiEditorRow();
            this.rowEntryDate = new MultiEditorRowProperties();
            this.rowEntryInit = new MultiEditorRowProperties();
            ((System.ComponentModel.ISupportInitialize)this.dsCode).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.vertGrid).BeginInit();
            this.pnlRightTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.editFullText.Properties).BeginInit();
            this.pnlRight.SuspendLayout();
            this.pnlDetail.SuspendLayout();
            this.headerPanel1.SuspendLayout();
            this.pnlTopRightL.SuspendLayout();
            this.headerPanel2.SuspendLayout();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.editTemp.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.repActive).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.imgActive).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dsUserAuth).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dsUserAuthSeek).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.bsUserAuth).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.bsUserAuthSeek).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.repCollection).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.bsCollection).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.repRoleType).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.bsRoleType).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.repCodeInput).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.repPersonnel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.bsPersonnel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.repPassword).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.imgCollection).BeginInit();
            this.pnlRoles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.gridRoles).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.bsUserRole).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridViewRoles).BeginInit();
            this.headerPanelRoles.SuspendLayout();
            base.SuspendLayout();
            this.lblSubHeading.Size = new System.Drawing.Size(0xe3, 13);
            this.lblSubHeading.Text = StringLookup.cb(699298378);
            base.gridControl.DataSource = this.bsUserAuthSeek;
            base.gridControl.ExternalRepository = this.persistentRepository;
            this.gridView.Appearance.Empty.BackColor = SystemColors.Window;
            this.gridView.Appearance.Empty.BackColor2 = SystemColors.Control;
            this.gridView.Appearance.Empty.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gridView.Appearance.Empty.Options.UseBackColor = true;
            this.gridView.Appearance.GroupRow.BackColor = SystemColors.Window;
            this.gridView.Appearance.GroupRow.BackColor2 = SystemColors.Control;
            this.gridView.Appearance.GroupRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridView.Columns.AddRange(new GridColumn[] { this.colPersonnel, this.colActive, this.colPassword, this.colNote, this.colEntryDate, this.colEntryInit, this.colModInit, this.colModDate });
            condition.Appearance.BackColor = SystemColors.Control;
            condition.Appearance.ForeColor = SystemColors.WindowText;
            condition.Appearance.Options.HighPriority = true;
            condition.Appearance.Options.UseBackColor = true;
            condition.Appearance.Options.UseForeColor = true;
            condition.ApplyToRow = true;
            condition.Column = this.colActive;
            condition.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            condition.Value1 = 0;
            this.gridView.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] { condition });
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
            this.gridView.SortInfo.AddRange(new GridColumnSortInfo[] { new GridColumnSortInfo(this.colActive, DevExpress.Data.ColumnSortOrder.Ascending), new GridColumnSortInfo(this.colPersonnel, DevExpress.Data.ColumnSortOrder.Ascending) });
            this.vertGrid.Appearance.BandBorder.Options.UseBackColor = true;
            this.vertGrid.Appearance.Empty.BackColor = SystemColors.Window;
            this.vertGrid.Appearance.Empty.BackColor2 = SystemColors.Control;
            this.vertGrid.Appearance.Empty.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.vertGrid.Appearance.Empty.Options.UseBackColor = true;
            this.vertGrid.Appearance.FocusedRow.BackColor = SystemColors.Control;
            this.vertGrid.Appearance.FocusedRow.ForeColor = SystemColors.WindowText;
            this.vertGrid.Appearance.FocusedRow.Options.UseBackColor = true;
            this.vertGrid.Appearance.FocusedRow.Options.UseForeColor = true;
            this.vertGrid.Appearance.HideSelectionRow.BackColor = SystemColors.Control;
            this.vertGrid.Appearance.HideSelectionRow.ForeColor = SystemColors.WindowText;
            this.vertGrid.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.vertGrid.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.vertGrid.Appearance.ReadOnlyRow.ForeColor = SystemColors.WindowText;
            this.vertGrid.Appearance.ReadOnlyRow.Options.UseForeColor = true;
            this.vertGrid.Appearance.RowHeaderPanel.BackColor = SystemColors.Control;
            this.vertGrid.Appearance.RowHeaderPanel.Options.UseBackColor = true;
            this.vertGrid.DataSource = this.bsUserAuth;
            this.vertGrid.ExternalRepository = this.persistentRepository;
            this.vertGrid.OptionsView.AutoScaleBands = true;
            this.vertGrid.OptionsView.FixRowHeaderPanelWidth = true;
            this.vertGrid.RecordWidth = 0x88;
            this.vertGrid.RowHeaderWidth = 0x40;
            this.vertGrid.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] { this.rowPersonnel, this.rowPassword, this.rowNote, this.rowEntry });
            this.vertGrid.Size = new System.Drawing.Size(0x175, 0xf6);
            this.editFullText.DataBindings.Add(new Binding(StringLookup.cb(699299468), this.bsUserAuth, StringLookup.cb(699298308), true));
            this.editFullText.Properties.Appearance.BackColor = SystemColors.Info;
            this.editFullText.Properties.Appearance.Options.UseBackColor = true;
            this.pnlRight.Controls.Add(this.pnlRoles);
            this.pnlRight.Controls.Add(this.splitterRoles);
            this.pnlRight.Controls.SetChildIndex(this.editTemp, 0);
            this.pnlRight.Controls.SetChildIndex(this.pnlRightTop, 0);
            this.pnlRight.Controls.SetChildIndex(this.pnlDetail, 0);
            this.pnlRight.Controls.SetChildIndex(this.splitterRoles, 0);
            this.pnlRight.Controls.SetChildIndex(this.pnlRoles, 0);
            this.pnlDetail.Dock = DockStyle.Top;
            this.pnlDetail.Size = new System.Drawing.Size(0x177, 0x115);
            this.label2.Size = new System.Drawing.Size(0x2e, 13);
            this.label2.Text = StringLookup.cb(699298325);
            this.label12.Size = new System.Drawing.Size(0x4b, 13);
            this.label12.Text = StringLookup.cb(699298331);
            this.colActive.Caption = StringLookup.cb(699298295);
            this.colActive.ColumnEdit = this.repActive;
            this.colActive.FieldName = StringLookup.cb(699298295);
            this.colActive.Name = StringLookup.cb(699298298);
            this.colActive.OptionsColumn.AllowEdit = false;
            this.colActive.OptionsColumn.AllowFocus = false;
            this.colActive.OptionsColumn.ReadOnly = true;
            this.colActive.Visible = true;
            this.colActive.VisibleIndex = 1;
            this.colActive.Width = 0x48;
            this.repActive.AutoHeight = false;
            this.repActive.Items.AddRange(new ImageComboBoxItem[] { new ImageComboBoxItem(StringLookup.cb(699298250), 0, 0), new ImageComboBoxItem(StringLookup.cb(699298264), 1, 1) });
            this.repActive.Name = StringLookup.cb(699298223);
            this.repActive.ReadOnly = true;
            this.repActive.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.repActive.SmallImages = this.imgActive;
            this.imgActive.ImageSize = new Size(11, 11);
            this.imgActive.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject(StringLookup.cb(699298239));
            this.dsUserAuth.DataSetName = StringLookup.cb(699298207);
            this.dsUserAuth.EnforceConstraints = false;
            this.dsUserAuth.Locale = new System.Globalization.CultureInfo(StringLookup.cb(699299414));
            this.dsUserAuth.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            this.dsUserAuthSeek.DataSetName = StringLookup.cb(699298165);
            this.dsUserAuthSeek.EnforceConstraints = false;
            this.dsUserAuthSeek.Locale = new System.Globalization.CultureInfo(StringLookup.cb(699299414));
            this.dsUserAuthSeek.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            this.bsUserAuth.DataMember = StringLookup.cb(699298127);
            this.bsUserAuth.DataSource = this.dsUserAuth;
            this.bsUserAuthSeek.DataMember = StringLookup.cb(699298140);
            this.bsUserAuthSeek.DataSource = this.dsUserAuthSeek;
            this.persistentRepository.Items.AddRange(new RepositoryItem[] { this.repCollection, this.repRoleType, this.repCodeInput, this.repPersonnel, this.repPassword, this.repActive });
            this.repCollection.AutoHeight = false;
            this.repCollection.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.repCollection.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo(StringLookup.cb(699298095), StringLookup.cb(699298108), 0x39, DevExpress.Utils.FormatType.None, string.Empty, true, DevExpress.Utils.HorzAlignment.Near) });
            this.repCollection.DataSource = this.bsCollection;
            this.repCollection.DisplayMember = StringLookup.cb(699298095);
            this.repCollection.DropDownRows = 10;
            this.repCollection.Name = StringLookup.cb(699298063);
            this.repCollection.NullText = string.Empty;
            this.repCollection.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repCollection.ShowHeader = false;
            this.repCollection.ValueMember = StringLookup.cb(699298075);
            this.bsCollection.DataMember = StringLookup.cb(699298030);
            this.bsCollection.DataSource = this.dsCode;
            this.repRoleType.AutoHeight = false;
            this.repRoleType.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo), new EditorButton() });
            this.repRoleType.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo(StringLookup.cb(699298701), StringLookup.cb(699298749), 0x3d, DevExpress.Utils.FormatType.None, string.Empty, true, DevExpress.Utils.HorzAlignment.Near) });
            this.repRoleType.DataSource = this.bsRoleType;
            this.repRoleType.DisplayMember = StringLookup.cb(699298701);
            this.repRoleType.DropDownRows = 12;
            this.repRoleType.Name = StringLookup.cb(699298041);
            this.repRoleType.NullText = string.Empty;
            this.repRoleType.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repRoleType.ShowHeader = false;
            this.repRoleType.ValueMember = StringLookup.cb(699299484);
            this.bsRoleType.DataMember = StringLookup.cb(699299418);
            this.bsRoleType.DataSource = this.dsUserAuth;
            this.repCodeInput.AutoHeight = false;
            this.repCodeInput.InputData = InputData.All;
            this.repCodeInput.Name = StringLookup.cb(699297995);
            this.repPersonnel.AutoHeight = false;
            this.repPersonnel.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.repPersonnel.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo(StringLookup.cb(699298009), StringLookup.cb(699297966), 0x4b, DevExpress.Utils.FormatType.None, string.Empty, true, DevExpress.Utils.HorzAlignment.Near), new LookUpColumnInfo(StringLookup.cb(699298308), StringLookup.cb(699297971), 0x19, DevExpress.Utils.FormatType.None, string.Empty, true, DevExpress.Utils.HorzAlignment.Near), new LookUpColumnInfo(StringLookup.cb(699297920), StringLookup.cb(699297937), 0x19, DevExpress.Utils.FormatType.DateTime, StringLookup.cb(699297889), true, DevExpress.Utils.HorzAlignment.Near) });
            this.repPersonnel.DataSource = this.bsPersonnel;
            this.repPersonnel.DisplayMember = StringLookup.cb(699298009);
            this.repPersonnel.DropDownRows = 15;
            this.repPersonnel.Name = StringLookup.cb(699297904);
            this.repPersonnel.NullText = string.Empty;
            this.repPersonnel.PopupWidth = 400;
            this.repPersonnel.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repPersonnel.ValueMember = StringLookup.cb(699298308);
            this.bsPersonnel.DataMember = StringLookup.cb(699297869);
            this.bsPersonnel.DataSource = this.dsCode;
            this.repPassword.AutoHeight = false;
            this.repPassword.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.repPassword.Name = StringLookup.cb(699297885);
            this.repPassword.PasswordChar = '●';
            this.repPassword.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.imgCollection.ImageSize = new Size(11, 11);
            this.imgCollection.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject(StringLookup.cb(699297839));
            this.splitterRoles.Dock = DockStyle.Top;
            this.splitterRoles.ImeMode = ImeMode.NoControl;
            this.splitterRoles.Location = new System.Drawing.Point(0, 0x156);
            this.splitterRoles.Name = StringLookup.cb(699299278);
            this.splitterRoles.Size = new System.Drawing.Size(0x177, 5);
            this.splitterRoles.TabIndex = 0x20;
            this.splitterRoles.TabStop = false;
            this.pnlRoles.BorderPadding = new Rectangle(0, 0, 0, 0);
            this.pnlRoles.Controls.Add(this.gridRoles);
            this.pnlRoles.Controls.Add(this.headerPanelRoles);
            this.pnlRoles.Dock = DockStyle.Fill;
            this.pnlRoles.Location = new System.Drawing.Point(0, 0x15b);
            this.pnlRoles.Name = StringLookup.cb(699299238);
            this.pnlRoles.Padding = new Padding(1);
            this.pnlRoles.Size = new System.Drawing.Size(0x177, 0x58);
            this.pnlRoles.TabIndex = 0x21;
            this.gridRoles.DataSource = this.bsUserRole;
            this.gridRoles.Dock = DockStyle.Fill;
            this.gridRoles.ExternalRepository = this.persistentRepository;
            this.gridRoles.Location = new System.Drawing.Point(1, 30);
            this.gridRoles.MainView = this.gridViewRoles;
            this.gridRoles.Name = StringLookup.cb(699297795);
            this.gridRoles.Size = new System.Drawing.Size(0x175, 0x39);
            this.gridRoles.TabIndex = 2;
            this.gridRoles.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewRoles });
            this.bsUserRole.DataMember = StringLookup.cb(699297809);
            this.bsUserRole.DataSource = this.dsUserAuth;
            this.gridViewRoles.Appearance.Empty.BackColor = SystemColors.Window;
            this.gridViewRoles.Appearance.Empty.BackColor2 = SystemColors.Control;
            this.gridViewRoles.Appearance.Empty.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gridViewRoles.Appearance.Empty.Options.UseBackColor = true;
            this.gridViewRoles.BorderStyle = BorderStyles.NoBorder;
            this.gridViewRoles.Columns.AddRange(new GridColumn[] { this.colUserRoleId, this.colRoleUser, this.colCollection, this.colRoleType, this.colValidFrom, this.colValidTo, this.colRoleModInit, this.colRoleModDate });
            this.gridViewRoles.GridControl = this.gridRoles;
            this.gridViewRoles.Name = StringLookup.cb(699301862);
            this.gridViewRoles.OptionsCustomization.AllowFilter = false;
            this.gridViewRoles.OptionsCustomization.AllowGroup = false;
            this.gridViewRoles.OptionsDetail.AllowOnlyOneMasterRowExpanded = true;
            this.gridViewRoles.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewRoles.OptionsMenu.EnableColumnMenu = false;
            this.gridViewRoles.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewRoles.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewRoles.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridViewRoles.OptionsView.ColumnAutoWidth = false;
            this.gridViewRoles.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridViewRoles.OptionsView.ShowGroupPanel = false;
            this.gridViewRoles.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
            this.gridViewRoles.SortInfo.AddRange(new GridColumnSortInfo[] { new GridColumnSortInfo(this.colCollection, DevExpress.Data.ColumnSortOrder.Ascending), new GridColumnSortInfo(this.colRoleType, DevExpress.Data.ColumnSortOrder.Ascending) });
            this.colUserRoleId.Caption = StringLookup.cb(699299427);
            this.colUserRoleId.FieldName = StringLookup.cb(699301877);
            this.colUserRoleId.Name = StringLookup.cb(699301828);
            this.colRoleUser.FieldName = StringLookup.cb(699298308);
            this.colRoleUser.Name = StringLookup.cb(699301840);
            this.colCollection.Caption = StringLookup.cb(699298030);
            this.colCollection.ColumnEdit = this.repCollection;
            this.colCollection.FieldName = StringLookup.cb(699298075);
            this.colCollection.Name = StringLookup.cb(699301805);
            this.colCollection.Visible = true;
            this.colCollection.VisibleIndex = 0;
            this.colCollection.Width = 0x8c;
            this.colRoleType.Caption = StringLookup.cb(699299427);
            this.colRoleType.ColumnEdit = this.repRoleType;
            this.colRoleType.FieldName = StringLookup.cb(699299484);
            this.colRoleType.Name = StringLookup.cb(699298733);
            this.colRoleType.Visible = true;
            this.colRoleType.VisibleIndex = 1;
            this.colRoleType.Width = 160;
            this.colValidFrom.Caption = StringLookup.cb(699301821);
            this.colValidFrom.ColumnEdit = this.repCodeInput;
            this.colValidFrom.FieldName = StringLookup.cb(699301772);
            this.colValidFrom.Name = StringLookup.cb(699301788);
            this.colValidFrom.Visible = true;
            this.colValidFrom.VisibleIndex = 2;
            this.colValidTo.Caption = StringLookup.cb(699301737);
            this.colValidTo.ColumnEdit = this.repCodeInput;
            this.colValidTo.FieldName = StringLookup.cb(699301758);
            this.colValidTo.Name = StringLookup.cb(699301708);
            this.colValidTo.Visible = true;
            this.colValidTo.VisibleIndex = 3;
            this.colRoleModInit.FieldName = StringLookup.cb(699299529);
            this.colRoleModInit.Name = StringLookup.cb(699298951);
            this.colRoleModDate.FieldName = StringLookup.cb(699299579);
            this.colRoleModDate.Name = StringLookup.cb(699298961);
            this.headerPanelRoles.BackColor = SystemColors.Window;
            this.headerPanelRoles.BackColor2 = SystemColors.Control;
            this.headerPanelRoles.BackColorLight2 = false;
            this.headerPanelRoles.Controls.Add(this.btnDeleteRole);
            this.headerPanelRoles.Controls.Add(this.btnInsertRole);
            this.headerPanelRoles.Controls.Add(this.lblRoles);
            this.headerPanelRoles.Dock = DockStyle.Top;
            this.headerPanelRoles.GradientDirection = 90;
            this.headerPanelRoles.Location = new System.Drawing.Point(1, 1);
            this.headerPanelRoles.Name = StringLookup.cb(699298915);
            this.headerPanelRoles.Size = new System.Drawing.Size(0x175, 0x1d);
            this.headerPanelRoles.TabIndex = 3;
            this.actionList.SetAction(this.btnDeleteRole, this.actDeleteRole);
            this.btnDeleteRole.Image = (Image)ImageResources.DeleteItem();
            this.btnDeleteRole.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnDeleteRole.ImeMode = ImeMode.NoControl;
            this.btnDeleteRole.Location = new System.Drawing.Point(0x1b, 2);
            this.btnDeleteRole.Name = StringLookup.cb(699298940);
            this.btnDeleteRole.Size = new System.Drawing.Size(0x18, 0x18);
            this.btnDeleteRole.TabIndex = 1;
            this.btnDeleteRole.TabStop = false;
            this.btnDeleteRole.Text = StringLookup.cb(699298892);
            this.actionList.SetAction(this.btnInsertRole, this.actInsertRole);
            this.btnInsertRole.Image = (Image)ImageResources.InsertItem();
            this.btnInsertRole.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnInsertRole.ImeMode = ImeMode.NoControl;
            this.btnInsertRole.Location = new System.Drawing.Point(3, 2);
            this.btnInsertRole.Name = StringLookup.cb(699298853);
            this.btnInsertRole.Size = new System.Drawing.Size(0x18, 0x18);
            this.btnInsertRole.TabIndex = 0;
            this.btnInsertRole.TabStop = false;
            this.btnInsertRole.Text = StringLookup.cb(699298869);
            this.lblRoles.AutoSize = true;
            this.lblRoles.BackColor = Color.Transparent;
            this.lblRoles.ImeMode = ImeMode.NoControl;
            this.lblRoles.Location = new System.Drawing.Point(0x37, 7);
            this.lblRoles.Name = StringLookup.cb(699298817);
            this.lblRoles.Size = new System.Drawing.Size(0x21, 13);
            this.lblRoles.TabIndex = 0;
            this.lblRoles.Text = StringLookup.cb(699299444);
            this.actionList.Actions.AddRange(new Caltevan.Windows.Forms.Action[] { this.actInsertRole, this.actDeleteRole });
            this.actionList.ImageList = null;
            this.actionList.ShowTextOnToolBar = false;
            this.actionList.Tag = null;
            this.actDeleteRole.Checked = false;
            this.actDeleteRole.Enabled = true;
            this.actDeleteRole.Hint = StringLookup.cb(699298784);
            this.actDeleteRole.Image = (Image)ImageResources.DeleteItem();
            this.actDeleteRole.Shortcut = Shortcut.None;
            this.actDeleteRole.Text = StringLookup.cb(699298892);
            this.actDeleteRole.Visible = true;
            this.actDeleteRole.Execute += new EventHandler(this.DeleteRole_Execute);
            this.actDeleteRole.Update += new EventHandler(this.DeleteRole_Update);
            this.actInsertRole.Checked = false;
            this.actInsertRole.Enabled = true;
            this.actInsertRole.Hint = StringLookup.cb(699298765);
            this.actInsertRole.Image = (Image)ImageResources.InsertItem();
            this.actInsertRole.Shortcut = Shortcut.None;
            this.actInsertRole.Text = StringLookup.cb(699298869);
            this.actInsertRole.Visible = true;
            this.actInsertRole.Execute += new EventHandler(this.InsertRole_Execute);
            this.actInsertRole.Update += new EventHandler(this.InsertRole_Update);
            this.colPersonnel.Caption = StringLookup.cb(699301727);
            this.colPersonnel.ColumnEdit = this.repPersonnel;
            this.colPersonnel.FieldName = StringLookup.cb(699298308);
            this.colPersonnel.Name = StringLookup.cb(699301680);
            this.colPersonnel.Visible = true;
            this.colPersonnel.VisibleIndex = 0;
            this.colPersonnel.Width = 0x131;
            this.colPassword.Caption = StringLookup.cb(699301634);
            this.colPassword.ColumnEdit = this.repActive;
            this.colPassword.FieldName = StringLookup.cb(699301634);
            this.colPassword.Name = StringLookup.cb(699301651);
            this.colNote.Caption = StringLookup.cb(699301613);
            this.colNote.FieldName = StringLookup.cb(699301618);
            this.colNote.Name = StringLookup.cb(699301568);
            this.colEntryDate.AppearanceCell.BackColor = SystemColors.Control;
            this.colEntryDate.AppearanceCell.Options.HighPriority = true;
            this.colEntryDate.AppearanceCell.Options.UseBackColor = true;
            this.colEntryDate.Caption = StringLookup.cb(699301587);
            this.colEntryDate.FieldName = StringLookup.cb(699301538);
            this.colEntryDate.Name = StringLookup.cb(699301552);
            this.colEntryDate.OptionsColumn.AllowEdit = false;
            this.colEntryDate.OptionsColumn.AllowFocus = false;
            this.colEntryDate.OptionsColumn.ReadOnly = true;
            this.colEntryInit.AppearanceCell.BackColor = SystemColors.Control;
            this.colEntryInit.AppearanceCell.Options.HighPriority = true;
            this.colEntryInit.AppearanceCell.Options.UseBackColor = true;
            this.colEntryInit.Caption = StringLookup.cb(699301507);
            this.colEntryInit.ColumnEdit = this.repCodeInput;
            this.colEntryInit.FieldName = StringLookup.cb(699301523);
            this.colEntryInit.Name = StringLookup.cb(699301473);
            this.colEntryInit.OptionsColumn.AllowEdit = false;
            this.colEntryInit.OptionsColumn.AllowFocus = false;
            this.colEntryInit.OptionsColumn.ReadOnly = true;
            this.colModInit.FieldName = StringLookup.cb(699299529);
            this.colModInit.Name = StringLookup.cb(699298643);
            this.colModDate.FieldName = StringLookup.cb(699299579);
            this.colModDate.Name = StringLookup.cb(699298594);
            this.rowPersonnel.Name = StringLookup.cb(699301488);
            this.rowPersonnel.Properties.Caption = StringLookup.cb(699301727);
            this.rowPersonnel.Properties.FieldName = StringLookup.cb(699298308);
            this.rowPersonnel.Properties.RowEdit = this.repPersonnel;
            this.rowPassword.Name = StringLookup.cb(699301442);
            this.rowPassword.Properties.Caption = StringLookup.cb(699301634);
            this.rowPassword.Properties.FieldName = StringLookup.cb(699301634);
            this.rowPassword.Properties.RowEdit = this.repPassword;
            this.rowNote.Name = StringLookup.cb(699301468);
            this.rowNote.Properties.Caption = StringLookup.cb(699301613);
            this.rowNote.Properties.FieldName = StringLookup.cb(699301618);
            this.rowEntry.Appearance.BackColor = SystemColors.Control;
            this.rowEntry.Appearance.Options.HighPriority = true;
            this.rowEntry.Appearance.Options.UseBackColor = true;
            this.rowEntry.Name = StringLookup.cb(699301423);
            this.rowEntry.OptionsRow.AllowFocus = false;
            this.rowEntry.OptionsRow.AllowMove = false;
            this.rowEntry.OptionsRow.ShowInCustomizationForm = false;
            this.rowEntry.PropertiesCollection.AddRange(new MultiEditorRowProperties[] { this.rowEntryDate, this.rowEntryInit });
            this.rowEntryDate.Caption = StringLookup.cb(699301587);
            this.rowEntryDate.FieldName = StringLookup.cb(699301538);
            this.rowEntryInit.Caption = StringLookup.cb(699301434);
            this.rowEntryInit.FieldName = StringLookup.cb(699301523);
            this.rowEntryInit.RowEdit = this.repCodeInput;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x314, 0x22a);
            base.Name = StringLookup.cb(699301391);
            base.Text = StringLookup.cb(699298331);
            ((System.ComponentModel.ISupportInitialize)this.dsCode).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.gridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.gridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.vertGrid).EndInit();
            this.pnlRightTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.editFullText.Properties).EndInit();
            this.pnlRight.ResumeLayout(false);
            this.pnlDetail.ResumeLayout(false);
            this.headerPanel1.ResumeLayout(false);
            this.headerPanel1.PerformLayout();
            this.pnlTopRightL.ResumeLayout(false);
            this.headerPanel2.ResumeLayout(false);
            this.headerPanel2.PerformLayout();
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.editTemp.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.repActive).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.imgActive).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.dsUserAuth).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.dsUserAuthSeek).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.bsUserAuth).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.bsUserAuthSeek).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.repCollection).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.bsCollection).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.repRoleType).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.bsRoleType).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.repCodeInput).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.repPersonnel).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.bsPersonnel).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.repPassword).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.imgCollection).EndInit();
            this.pnlRoles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.gridRoles).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.bsUserRole).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.gridViewRoles).EndInit();
            this.headerPanelRoles.ResumeLayout(false);
            this.headerPanelRoles.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}

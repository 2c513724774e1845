/*
 * Shows the current concurrent user sessions in a grid and lets a user with admin access request
 * logoff for one of them. On load the form sizes the grid rows, shows the command column only for
 * admin access, picks the header text from Exceeded, and fills the bound data set through the
 * rules object. A click on a command cell finds the row under the mouse and hands it to StoreData.
 * StoreData marks that row for logoff, saves its table and reloads the list on success. Exceeded
 * must be set before the form loads, because OnLoad reads it only once.
 */
namespace WinApp.Forms
{
    using Caltevan.Windows.Forms;
    using Pellavo.Data.Common;
    using Pellavo.Data.Rules;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using System;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using WinApp;

    public class UserListForm : BaseForm
    {
        /// <summary>
        /// Runtime type's full name, used as the form key in the admin role check.
        /// </summary>
        private string m_FormName;
        private bool m_exceeded;
        /// <summary>
        /// Shared by OnLoad and StoreData for loading and saving the session list.
        /// </summary>
        private UserCredDataSetRules m_rules = new UserCredDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusMsgLabel;
        private System.Windows.Forms.ToolStripStatusLabel statusErrorLabel;
        private Caltevan.Windows.Forms.HeaderPanel headerPanel;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Button btnOk;
        private Caltevan.Windows.Forms.Panel gridPanel;
        private Caltevan.Windows.Forms.Panel gridInnerPanel;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private Caltevan.Windows.Forms.HeaderPanel gridHeaderPanel;
        private System.Windows.Forms.Label lblGridHeader;
        private Caltevan.Windows.Forms.Panel buttonPanel;
        private Caltevan.Windows.Forms.Panel infoPanel;
        private System.Windows.Forms.Label lblInfo;
        private UserCredDataSet userCredDataSet;
        private GridColumn gridCol1;
        private GridColumn gridCol2;
        private GridColumn gridCol3;
        private GridColumn gridCol4;
        private GridColumn gridCol5;
        private GridColumn gridCol6;
        private GridColumn gridCol7;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit;
        private GridColumn gridColCmnd;

        public UserListForm()
        {
            this.InitializeComponent();
            // GetType is not virtual, so a subclass gets its own type name here.
            this.m_FormName = base.GetType().FullName;
            Utility.ScaleEditorButton((this));
            Utility.ScaleEditorButton((this), this.components);
            // Command clicks are found by hit testing in OnClickGrid rather than by an editor
            // event, and the view is set not editable.
            this.gridView.Click +=new EventHandler(this.OnClickGrid);
            this.btnOk.Click += new EventHandler(this.OnClickOk);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            int ht = Utility.CalcGridRowHeight();
            Utility.SetGridRowHeightAll(this, ht);

            // Hiding the column also stops OnClickGrid from reaching StoreData, since a hidden
            // column cannot be hit.
            this.gridColCmnd.Visible = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, this.m_FormName, AccessLevel.Admin, -1);
            if (this.Exceeded)
            {
                this.lblHeader.Text = Strings.USERLISTEXCEEDEDFormat(SysConfig.UserLimitText);
            }
            else
            {
                this.lblHeader.Text = Strings.USERLISTOKFormat(SysConfig.UserLimitText);
            }
            // Runs after the header is set, filling userCredDataSet, which the grid is bound to.
            this.m_rules.GetConcurrentUsers(this.userCredDataSet);
        }

        private void OnClickGrid(object sender, EventArgs e)
        {
            // Click carries no coordinates, so the current mouse position is converted to grid
            // client coordinates.
            GridHitInfo info = this.gridView.CalcHitInfo(this.gridControl.PointToClient(Control.MousePosition));
            if (info.InRowCell && (info.Column == this.gridColCmnd))
            {
                // "as" gives null for other row types, and StoreData then returns false without
                // saving.
                SysUsageTableRow rw = this.gridView.GetDataRow(info.RowHandle) as SysUsageTableRow;
                this.StoreData(rw);
            }
        }

        private void OnClickOk(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.OK;
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the dialog with OK, like the OK button, but only when shown modally.
            if ((keyData == Keys.Escape) && this.Modal)
            {
                base.DialogResult = DialogResult.OK;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Returns true only when the store succeeds. It returns false for a null row, a failed
        /// store, or an exception, which is logged. The wait cursor is reset in finally on every
        /// path.
        /// </summary>
        protected virtual bool StoreData(SysUsageTableRow rw)
        {
            if (rw == null)
            {
                return false;
            }
            bool flag = false;
            try
            {
                base.ShowMessage(PanelMessageType.Info, Strings.STOREWAIT);
                Cursor.Current = Cursors.WaitCursor;
                System.Data.DataTable table = rw.Table;
                // The whole table of the row is passed to the store, not just this row.
                rw.ValStatus= LogonStatusType.RequestLogOff;
                if (this.m_rules.StoreData(table.DataSet, table))
                {
                    // Reloads so the grid reflects the logoff request.
                    this.m_rules.GetConcurrentUsers(this.userCredDataSet);
                    base.ShowMessage(PanelMessageType.Info, Strings.REMOVEOK);
                    return true;
                }
                // Row errors on the table choose the data-error message over the generic store
                // error.
                if (table.HasErrors)
                {
                    base.ShowMessage(PanelMessageType.Error, Strings.DATAERROR);
                    return flag;
                }
                base.ShowMessage(PanelMessageType.Error, Strings.STOREERROR);
            }
            catch (Exception exception)
            {
                Caltevan.Common.Logger.LogError(exception);
                this.ShowMessage(PanelMessageType.Error, Strings.STOREERROR, exception.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            return flag;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public override void ShowMessage(PanelMessageType type, string text, string info)
        {
            // Routes every message to the two status strip labels.
            base.ShowMessage(this.statusMsgLabel, this.statusErrorLabel, type, text, info, Strings.SYSTEMERROR);
        }

        /// <summary>
        /// Only read in OnLoad, where it chooses between the exceeded and within-limit header
        /// texts.
        /// </summary>
        public bool Exceeded
        {
            get
            {
                return this.m_exceeded;
            }
            set
            {
                this.m_exceeded = value;
            }
        }

        /// <summary>
        /// Builds the layout, binds the grid to userCredDataSet and sorts rows ascending by
        /// gridCol4, which displays a date and time. Filtering and grouping are turned off, and
        /// control names come from ResourceStrings lookups.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserListForm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject = new DevExpress.Utils.SerializableAppearanceObject();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusMsgLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusErrorLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.headerPanel = new Caltevan.Windows.Forms.HeaderPanel();
            this.lblHeader = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.gridPanel = new Caltevan.Windows.Forms.Panel();
            this.gridInnerPanel = new Caltevan.Windows.Forms.Panel();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.userCredDataSet = new UserCredDataSet();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridCol1 = new GridColumn();
            this.gridColCmnd = new GridColumn();
            this.repositoryItemButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridCol2 = new GridColumn();
            this.gridCol3 = new GridColumn();
            this.gridCol4 = new GridColumn();
            this.gridCol5 = new GridColumn();
            this.gridCol6 = new GridColumn();
            this.gridCol7 = new GridColumn();
            this.gridHeaderPanel = new Caltevan.Windows.Forms.HeaderPanel();
            this.lblGridHeader = new System.Windows.Forms.Label();
            this.buttonPanel = new Caltevan.Windows.Forms.Panel();
            this.infoPanel = new Caltevan.Windows.Forms.Panel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.statusStrip.SuspendLayout();
            this.headerPanel.SuspendLayout();
            this.gridPanel.SuspendLayout();
            this.gridInnerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userCredDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit)).BeginInit();
            this.gridHeaderPanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.infoPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.statusMsgLabel,
                this.statusErrorLabel});
            resources.ApplyResources(this.statusStrip, ResourceStrings.GetString(948523850));
            this.statusStrip.Name = ResourceStrings.GetString(948523850);
            // 
            // statusMsgLabel
            // 
            this.statusMsgLabel.Name = ResourceStrings.GetString(948523896);
            resources.ApplyResources(this.statusMsgLabel, ResourceStrings.GetString(948523896));
            this.statusMsgLabel.Spring = true;
            // 
            // statusErrorLabel
            // 
            resources.ApplyResources(this.statusErrorLabel, ResourceStrings.GetString(948523880));
            this.statusErrorLabel.BackColor = System.Drawing.SystemColors.Control;
            this.statusErrorLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.statusErrorLabel.Name = ResourceStrings.GetString(948523880);
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
            this.headerPanel.BackColor2 = System.Drawing.SystemColors.Window;
            this.headerPanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.headerPanel.Controls.Add(this.lblHeader);
            resources.ApplyResources(this.headerPanel, ResourceStrings.GetString(948524182));
            this.headerPanel.Name = ResourceStrings.GetString(948524182);
            // 
            // lblHeader
            // 
            resources.ApplyResources(this.lblHeader, ResourceStrings.GetString(948522270));
            this.lblHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblHeader.Name = ResourceStrings.GetString(948522270);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, ResourceStrings.GetString(948522240));
            this.btnOk.Name = ResourceStrings.GetString(948522240);
            // 
            // gridPanel
            // 
            this.gridPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.gridPanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.gridPanel.Controls.Add(this.gridInnerPanel);
            resources.ApplyResources(this.gridPanel, ResourceStrings.GetString(948533003));
            this.gridPanel.Name = ResourceStrings.GetString(948533003);
            // 
            // gridInnerPanel
            // 
            this.gridInnerPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.gridInnerPanel.Controls.Add(this.gridControl);
            this.gridInnerPanel.Controls.Add(this.gridHeaderPanel);
            resources.ApplyResources(this.gridInnerPanel, ResourceStrings.GetString(948522442));
            this.gridInnerPanel.Name = ResourceStrings.GetString(948522442);
            // 
            // gridControl
            // 
            resources.ApplyResources(this.gridControl, ResourceStrings.GetString(948529555));
            this.gridControl.DataSource = this.userCredDataSet;
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = ResourceStrings.GetString(948529555);
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.repositoryItemButtonEdit});
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gridView});
            // 
            // userCredDataSet
            // 
            this.userCredDataSet.DataSetName = ResourceStrings.GetString(948522429);
            this.userCredDataSet.EnforceConstraints = false;
            this.userCredDataSet.Locale = new System.Globalization.CultureInfo(ResourceStrings.GetString(948523170));
            this.userCredDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridView
            // 
            this.gridView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject(ResourceStrings.GetString(948529550))));
            this.gridView.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject(ResourceStrings.GetString(948529574))));
            this.gridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(ResourceStrings.GetString(948529277))));
            this.gridView.Appearance.Empty.Options.UseBackColor = true;
            this.gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridView.Columns.AddRange(new GridColumn[] {
                this.gridCol1,
                this.gridColCmnd,
                this.gridCol2,
                this.gridCol3,
                this.gridCol4,
                this.gridCol5,
                this.gridCol6,
                this.gridCol7});
            this.gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = ResourceStrings.GetString(948529162);
            this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsNavigation.AutoFocusNewRow = true;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.SortInfo.AddRange(new GridColumnSortInfo[] {
                new GridColumnSortInfo(this.gridCol4, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridCol1
            // 
            resources.ApplyResources(this.gridCol1, ResourceStrings.GetString(948529157));
            this.gridCol1.FieldName = ResourceStrings.GetString(948529194);
            this.gridCol1.Name = ResourceStrings.GetString(948529157);
            // 
            // gridColCmnd
            // 
            this.gridColCmnd.ColumnEdit = this.repositoryItemButtonEdit;
            this.gridColCmnd.Name = ResourceStrings.GetString(948529370);
            this.gridColCmnd.OptionsColumn.FixedWidth = true;
            resources.ApplyResources(this.gridColCmnd, ResourceStrings.GetString(948529370));
            // 
            // repositoryItemButtonEdit
            // 
            resources.ApplyResources(this.repositoryItemButtonEdit, ResourceStrings.GetString(948529354));
            this.repositoryItemButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(
                    ((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(ResourceStrings.GetString(948529402)))),
                    resources.GetString(ResourceStrings.GetString(948529378)),
                    ((int)(resources.GetObject(ResourceStrings.GetString(948529289)))),
                    ((bool)(resources.GetObject(ResourceStrings.GetString(948529328)))),
                    ((bool)(resources.GetObject(ResourceStrings.GetString(948508511)))),
                    ((bool)(resources.GetObject(ResourceStrings.GetString(948508486)))),
                    ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject(ResourceStrings.GetString(948508525)))),
                    null,
                    new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None),
                    serializableAppearanceObject,
                    resources.GetString(ResourceStrings.GetString(948508436)),
                    null,
                    null,
                    ((bool)(resources.GetObject(ResourceStrings.GetString(948508467)))))});
            this.repositoryItemButtonEdit.Name = ResourceStrings.GetString(948529354);
            this.repositoryItemButtonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gridCol2
            // 
            resources.ApplyResources(this.gridCol2, ResourceStrings.GetString(948508634));
            this.gridCol2.FieldName = ResourceStrings.GetString(948508616);
            this.gridCol2.Name = ResourceStrings.GetString(948508634);
            // 
            // gridCol3
            // 
            resources.ApplyResources(this.gridCol3, ResourceStrings.GetString(948508665));
            this.gridCol3.FieldName = ResourceStrings.GetString(948508652);
            this.gridCol3.Name = ResourceStrings.GetString(948508665);
            // 
            // gridCol4
            // 
            resources.ApplyResources(this.gridCol4, ResourceStrings.GetString(948508562));
            this.gridCol4.DisplayFormat.FormatString = ResourceStrings.GetString(948508547);
            this.gridCol4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridCol4.FieldName = ResourceStrings.GetString(948508603);
            this.gridCol4.Name = ResourceStrings.GetString(948508562);
            // 
            // gridCol5
            // 
            resources.ApplyResources(this.gridCol5, ResourceStrings.GetString(948508599));
            this.gridCol5.FieldName = ResourceStrings.GetString(948508583);
            this.gridCol5.Name = ResourceStrings.GetString(948508599);
            // 
            // gridCol6
            // 
            resources.ApplyResources(this.gridCol6, ResourceStrings.GetString(948508242));
            this.gridCol6.FieldName = ResourceStrings.GetString(948508226);
            this.gridCol6.Name = ResourceStrings.GetString(948508242);
            // 
            // gridCol7
            // 
            resources.ApplyResources(this.gridCol7, ResourceStrings.GetString(948508285));
            this.gridCol7.FieldName = ResourceStrings.GetString(948508257);
            this.gridCol7.Name = ResourceStrings.GetString(948508285);
            // 
            // gridHeaderPanel
            // 
            this.gridHeaderPanel.BackColor = System.Drawing.SystemColors.Window;
            this.gridHeaderPanel.BackColor2 = System.Drawing.SystemColors.Control;
            this.gridHeaderPanel.BackColorLight2 = false;
            this.gridHeaderPanel.Controls.Add(this.lblGridHeader);
            resources.ApplyResources(this.gridHeaderPanel, ResourceStrings.GetString(948508176));
            this.gridHeaderPanel.GradientDirection = 90;
            this.gridHeaderPanel.Name = ResourceStrings.GetString(948508176);
            // 
            // lblGridHeader
            // 
            resources.ApplyResources(this.lblGridHeader, ResourceStrings.GetString(948534740));
            this.lblGridHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblGridHeader.Name = ResourceStrings.GetString(948534740);
            // 
            // buttonPanel
            // 
            this.buttonPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.buttonPanel.BorderSide = System.Windows.Forms.Border3DSide.Top;
            this.buttonPanel.Controls.Add(this.btnOk);
            resources.ApplyResources(this.buttonPanel, ResourceStrings.GetString(948521453));
            this.buttonPanel.Name = ResourceStrings.GetString(948521453);
            // 
            // infoPanel
            // 
            this.infoPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.infoPanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.infoPanel.Controls.Add(this.lblInfo);
            resources.ApplyResources(this.infoPanel, ResourceStrings.GetString(948520137));
            this.infoPanel.Name = ResourceStrings.GetString(948520137);
            // 
            // lblInfo
            // 
            this.lblInfo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblInfo, ResourceStrings.GetString(948523871));
            this.lblInfo.Name = ResourceStrings.GetString(948523871);
            // 
            // UserListForm
            // 
            resources.ApplyResources(this, ResourceStrings.GetString(948526942));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.gridPanel);
            this.Controls.Add(this.infoPanel);
            this.Controls.Add(this.buttonPanel);
            this.Controls.Add(this.headerPanel);
            this.Controls.Add(this.statusStrip);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = ResourceStrings.GetString(948508165);
            this.ShowInTaskbar = false;
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.headerPanel.ResumeLayout(false);
            this.gridPanel.ResumeLayout(false);
            this.gridInnerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userCredDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit)).EndInit();
            this.gridHeaderPanel.ResumeLayout(false);
            this.gridHeaderPanel.PerformLayout();
            this.buttonPanel.ResumeLayout(false);
            this.infoPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Caltevan.Data.Rules;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using Pellavo.Data.Common;
using Pellavo.Data.Rules;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraVerticalGrid.Rows;

namespace WinApp.Forms
{
    /// <summary>
    /// The role types and the rights of each (RoleTypeDataSet): the list of role types on the left,
    /// the chosen role type and its rights (class or task role name and access level) on the right.
    /// The user account form picks a role type from it.
    /// </summary>
    public class RoleTypeForm : BaseGridSplitForm
    {
        private System.ComponentModel.IContainer components;
        private RoleTypeDataSet dsRoleType;
        private RoleTypeDataSet dsRoleTypeSeek;
        private BindingSource bsRoleType;
        private BindingSource bsRoleTypeSeek;
        private BindingSource bsRoleAuth;
        private GridColumn colRoleName;
        private EditorRow rowRoleName;
        private Splitter splitterRights;
        private Caltevan.Windows.Forms.Panel pnlRights;
        private DevExpress.XtraGrid.GridControl gridRights;
        private GridView gridViewRights;
        private GridColumn colClass;
        private GridColumn colAccessLevel;
        private RepositoryItemImageComboBox repAccessLevel;
        private Caltevan.Windows.Forms.HeaderPanel headerPanelRights;
        private DevExpress.XtraEditors.SimpleButton btnInsertRight;
        private DevExpress.XtraEditors.SimpleButton btnDeleteRight;
        private Label lblRights;
        private ActionList actionListRights;
        private Caltevan.Windows.Forms.Action actInsertRight;
        private Caltevan.Windows.Forms.Action actDeleteRight;
        private RoleTypeDataSetRules roleTypeRules = new RoleTypeDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);

        public RoleTypeForm()
        {
            this.InitializeComponent();
            Utility.ScaleEditorButton(this);
            Utility.ScaleEditorButton(this, this.components);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.SetDetailRules(this.roleTypeRules);
            base.OnLoad(e);
            this.roleTypeRules.PrepareData(this.dsRoleType, true);
            DataSetRules.FillDataDirect(DbConfig.DbSettings, this.dsRoleTypeSeek, this.dsRoleTypeSeek.RoleTypeTable, this.dsRoleTypeSeek.RoleTypeTable.ColRoleName.ColumnName);
            foreach (AccessLevel level in new AccessLevel[] { AccessLevel.None, AccessLevel.View, AccessLevel.Update, AccessLevel.Delete, AccessLevel.Admin })
            {
                this.repAccessLevel.Items.Add(new ImageComboBoxItem(Enum.GetName(typeof(AccessLevel), level), (int)level, -1));
            }
            base.gridControl.ForceInitialize();
            this.gridRights.ForceInitialize();
            this.actSeekAll.Visible = false;
            this.ShowMaxSearch = false;
            base.EnableActions = true;
            base.FocusDataKeyRow();
        }

        public override bool HasDataChanges(DataTable dt)
        {
            // A role type and its rights are saved together, so a changed right counts as well.
            return DataSetRules.HasChanges(this.dsRoleType.RoleTypeTable, true) || DataSetRules.HasChanges(this.dsRoleType.RoleAuthTable, true);
        }

        public override void RejectChanges(DataTable dt)
        {
            this.dsRoleType.RoleTypeTable.RejectChanges();
            this.dsRoleType.RoleAuthTable.RejectChanges();
        }

        private void InsertRight_Execute(object sender, EventArgs e)
        {
            XtraGrid.InsertGridRow(this.gridViewRights);
        }

        private void DeleteRight_Execute(object sender, EventArgs e)
        {
            DataRow row = XtraGrid.GetFocusedGridRow(this.gridViewRights);
            if (row != null)
            {
                row.Delete();
            }
        }

        private void InsertRight_Update(object sender, EventArgs e)
        {
            (sender as Caltevan.Windows.Forms.Action).Enabled = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, this.thisClass, AccessLevel.Admin);
        }

        private void DeleteRight_Update(object sender, EventArgs e)
        {
            (sender as Caltevan.Windows.Forms.Action).Enabled = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, this.thisClass, AccessLevel.Admin) && this.gridViewRights.DataRowCount > 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dsRoleType = new RoleTypeDataSet();
            this.dsRoleTypeSeek = new RoleTypeDataSet();
            this.bsRoleType = new BindingSource(this.components);
            this.bsRoleTypeSeek = new BindingSource(this.components);
            this.bsRoleAuth = new BindingSource(this.components);
            this.colRoleName = new GridColumn();
            this.rowRoleName = new EditorRow();
            this.splitterRights = new Splitter();
            this.pnlRights = new Caltevan.Windows.Forms.Panel();
            this.gridRights = new DevExpress.XtraGrid.GridControl();
            this.gridViewRights = new GridView();
            this.colClass = new GridColumn();
            this.colAccessLevel = new GridColumn();
            this.repAccessLevel = new RepositoryItemImageComboBox();
            this.headerPanelRights = new Caltevan.Windows.Forms.HeaderPanel();
            this.btnInsertRight = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteRight = new DevExpress.XtraEditors.SimpleButton();
            this.lblRights = new Label();
            this.actionListRights = new ActionList(this.components);
            this.actInsertRight = new Caltevan.Windows.Forms.Action(this.components);
            this.actDeleteRight = new Caltevan.Windows.Forms.Action(this.components);
            ((System.ComponentModel.ISupportInitialize)this.gridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.vertGrid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dsRoleType).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dsRoleTypeSeek).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.bsRoleType).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.bsRoleTypeSeek).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.bsRoleAuth).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridRights).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridViewRights).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.repAccessLevel).BeginInit();
            this.pnlRight.SuspendLayout();
            this.pnlRights.SuspendLayout();
            this.headerPanelRights.SuspendLayout();
            base.SuspendLayout();
            // 
            // data
            // 
            this.dsRoleType.DataSetName = "RoleTypeDataSet";
            this.dsRoleType.EnforceConstraints = false;
            this.dsRoleTypeSeek.DataSetName = "RoleTypeDataSet";
            this.dsRoleTypeSeek.EnforceConstraints = false;
            this.bsRoleType.DataMember = "RoleType";
            this.bsRoleType.DataSource = this.dsRoleType;
            this.bsRoleTypeSeek.DataMember = "RoleType";
            this.bsRoleTypeSeek.DataSource = this.dsRoleTypeSeek;
            this.bsRoleAuth.DataMember = "RoleAuth";
            this.bsRoleAuth.DataSource = this.dsRoleType;
            // 
            // role type list
            // 
            base.gridControl.DataSource = this.bsRoleTypeSeek;
            this.gridView.Columns.AddRange(new GridColumn[] { this.colRoleName });
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.colRoleName.Caption = "Role type";
            this.colRoleName.FieldName = "RoleName";
            this.colRoleName.Name = "colRoleName";
            this.colRoleName.Visible = true;
            this.colRoleName.VisibleIndex = 0;
            // 
            // role type
            // 
            this.vertGrid.DataSource = this.bsRoleType;
            this.vertGrid.Rows.AddRange(new BaseRow[] { this.rowRoleName });
            this.rowRoleName.Name = "rowRoleName";
            this.rowRoleName.Properties.Caption = "Role type";
            this.rowRoleName.Properties.FieldName = "RoleName";
            // 
            // rights
            // 
            this.pnlRight.Controls.Add(this.pnlRights);
            this.pnlRight.Controls.Add(this.splitterRights);
            this.pnlRight.Controls.SetChildIndex(this.pnlDetail, 0);
            this.pnlRight.Controls.SetChildIndex(this.splitterRights, 0);
            this.pnlRight.Controls.SetChildIndex(this.pnlRights, 0);
            this.pnlDetail.Dock = DockStyle.Top;
            this.splitterRights.Dock = DockStyle.Top;
            this.splitterRights.Name = "splitterRights";
            this.splitterRights.Size = new Size(375, 5);
            this.pnlRights.Controls.Add(this.gridRights);
            this.pnlRights.Controls.Add(this.headerPanelRights);
            this.pnlRights.Dock = DockStyle.Fill;
            this.pnlRights.Name = "pnlRights";
            this.pnlRights.Padding = new Padding(1);
            this.gridRights.DataSource = this.bsRoleAuth;
            this.gridRights.Dock = DockStyle.Fill;
            this.gridRights.MainView = this.gridViewRights;
            this.gridRights.Name = "gridRights";
            this.gridRights.RepositoryItems.AddRange(new RepositoryItem[] { this.repAccessLevel });
            this.gridRights.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewRights });
            this.gridViewRights.Columns.AddRange(new GridColumn[] { this.colClass, this.colAccessLevel });
            this.gridViewRights.GridControl = this.gridRights;
            this.gridViewRights.Name = "gridViewRights";
            this.gridViewRights.OptionsView.ShowGroupPanel = false;
            this.colClass.Caption = "Class or task";
            this.colClass.FieldName = "Class";
            this.colClass.Name = "colClass";
            this.colClass.Visible = true;
            this.colClass.VisibleIndex = 0;
            this.colClass.Width = 240;
            this.colAccessLevel.Caption = "Access level";
            this.colAccessLevel.ColumnEdit = this.repAccessLevel;
            this.colAccessLevel.FieldName = "AccessLevel";
            this.colAccessLevel.Name = "colAccessLevel";
            this.colAccessLevel.Visible = true;
            this.colAccessLevel.VisibleIndex = 1;
            this.repAccessLevel.AutoHeight = false;
            this.repAccessLevel.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.repAccessLevel.Name = "repAccessLevel";
            this.headerPanelRights.Controls.Add(this.btnDeleteRight);
            this.headerPanelRights.Controls.Add(this.btnInsertRight);
            this.headerPanelRights.Controls.Add(this.lblRights);
            this.headerPanelRights.Dock = DockStyle.Top;
            this.headerPanelRights.Name = "headerPanelRights";
            this.headerPanelRights.Size = new Size(373, 29);
            this.actionListRights.SetAction(this.btnInsertRight, this.actInsertRight);
            this.btnInsertRight.Image = ImageResources.InsertItem();
            this.btnInsertRight.Location = new Point(3, 2);
            this.btnInsertRight.Name = "btnInsertRight";
            this.btnInsertRight.Size = new Size(24, 24);
            this.btnInsertRight.TabStop = false;
            this.actionListRights.SetAction(this.btnDeleteRight, this.actDeleteRight);
            this.btnDeleteRight.Image = ImageResources.DeleteItem();
            this.btnDeleteRight.Location = new Point(27, 2);
            this.btnDeleteRight.Name = "btnDeleteRight";
            this.btnDeleteRight.Size = new Size(24, 24);
            this.btnDeleteRight.TabStop = false;
            this.lblRights.AutoSize = true;
            this.lblRights.BackColor = Color.Transparent;
            this.lblRights.Location = new Point(55, 7);
            this.lblRights.Name = "lblRights";
            this.lblRights.Text = "Rights";
            this.actionListRights.Actions.AddRange(new Caltevan.Windows.Forms.Action[] { this.actInsertRight, this.actDeleteRight });
            this.actInsertRight.Image = ImageResources.InsertItem();
            this.actInsertRight.Text = "Insert right";
            this.actInsertRight.Execute += new EventHandler(this.InsertRight_Execute);
            this.actInsertRight.Update += new EventHandler(this.InsertRight_Update);
            this.actDeleteRight.Image = ImageResources.DeleteItem();
            this.actDeleteRight.Text = "Delete right";
            this.actDeleteRight.Execute += new EventHandler(this.DeleteRight_Execute);
            this.actDeleteRight.Update += new EventHandler(this.DeleteRight_Update);
            // 
            // RoleTypeForm
            // 
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(700, 450);
            base.Name = "RoleTypeForm";
            base.Text = "Role types";
            ((System.ComponentModel.ISupportInitialize)this.gridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.gridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.vertGrid).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.dsRoleType).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.dsRoleTypeSeek).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.bsRoleType).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.bsRoleTypeSeek).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.bsRoleAuth).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.gridRights).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.gridViewRights).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.repAccessLevel).EndInit();
            this.pnlRight.ResumeLayout(false);
            this.pnlRights.ResumeLayout(false);
            this.headerPanelRights.ResumeLayout(false);
            this.headerPanelRights.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}

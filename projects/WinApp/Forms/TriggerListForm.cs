/*
 * Shows a list of Task Scheduler triggers in a read-only grid and lets the user add, edit or
 * delete them through dialogs before confirming. The caller sets Triggers; on load FillGrid copies
 * each trigger's type name, text and enabled flag into triggerTable, which the grid view displays.
 * Each add, edit or delete changes Triggers first and then rebuilds the whole table.
 * focusedRowIndex, kept in step by RowChanged, serves both as the grid row handle and as the index
 * into Triggers. OK closes with DialogResult.Yes and Esc closes with No.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Caltevan.Windows.Forms;
using Pellavo.Data.Common;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Win32.TaskScheduler;


namespace WinApp.Forms
{
    /// <summary>
    /// 电源设置明细窗口
    /// </summary>
    public class TriggerListForm : BaseForm
    {
        /// <summary>
        /// Grid row handle and Triggers index at once; the two match because FillGrid adds rows in
        /// collection order and the view allows no sorting, filtering or grouping.
        /// </summary>
        private int focusedRowIndex;
        private TriggerCollection triggers;

        private System.ComponentModel.IContainer components = null;
        private HeaderPanel topHeadPanel;
        private Label topHeadLabel;
        private Caltevan.Windows.Forms.Panel bottomButtonPanel;
        private Button cancelButton;
        private Button okButton;
        private Caltevan.Windows.Forms.Panel toolPanel;
        private Caltevan.Windows.Forms.Panel gridPanel;
        private Caltevan.Windows.Forms.Panel gridBorderPanel;
        protected DevExpress.XtraGrid.GridControl gridControl;
        private Button moveTopButton;
        private Button moveDownButton;
        private Button moveUpButton;
        private ActionList actionList;
        private Caltevan.Windows.Forms.Action actionAdd;
        private Caltevan.Windows.Forms.Action actionEdit;
        private Caltevan.Windows.Forms.Action actionDelete;
        private Caltevan.Windows.Forms.Action actionOK;
        private WindowTaskTriggerTable triggerTable;
        private GridColumn addressColumn;
        private GridColumn contentColumn;
        private GridColumn numberColumn;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusLabel;
        private ToolStripStatusLabel typeLabel;
        private GridView triggerGridView;

        /// <summary>
        /// Limits the trigger kinds the edit dialog offers to one-time, daily, weekly, monthly and
        /// registration triggers.
        /// </summary>
        private AvailableTriggers mAvailableTriggers = AvailableTriggers.Time | AvailableTriggers.Daily | AvailableTriggers.Weekly | AvailableTriggers.Monthly | AvailableTriggers.Registration;

        /// <summary>
        /// 电源设置明细窗口
        /// </summary>
        public TriggerListForm()
        {
            InitializeComponent();

            Utility.ScaleEditorButton(this);
            Utility.ScaleEditorButton(this, components);

            // Subscribed after InitializeComponent, so focus changes made while the designer
            // builds the grid are not tracked.
            triggerGridView.FocusedRowChanged += new FocusedRowChangedEventHandler(this.RowChanged);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The computed row height is applied to every grid on the form before any rows are
            // filled.
            int curRowHeight = Utility.CalcGridRowHeight();
            Utility.SetGridRowHeightAll(this, curRowHeight);

            // Makes the grid create its view now, so FillGrid can set FocusedRowHandle while the
            // form is still loading.
            gridControl.ForceInitialize();

            this.focusedRowIndex = 0;
            FillGrid(this.focusedRowIndex);
        }

        /// <summary>
        /// 电源设置触发器列表
        /// </summary>
        [CLSCompliant(false)]
        public TriggerCollection Triggers
        {
            get { return this.triggers; }
            set { this.triggers = value; }
        }

        /// <summary>
        /// 初始化触发器列表数据
        /// </summary>
        private void FillGrid(int initialRowHandle)
        {
            // If Triggers is null or reading any trigger throws, the catch empties the table so no
            // partial list stays visible and reports the error in the status strip.
            try
            {
                this.triggerTable.Clear();
                foreach (var item in Triggers)
                {
                    WindowTaskTriggerTableRow newRow = this.triggerTable.NewRow();
                    // Shows the TaskTriggerType enum member name, for example "Daily", rather than
                    // its numeric value.
                    newRow.ValTriggerType = Enum.GetName(typeof(TaskTriggerType), item.TriggerType);
                    newRow.ValTriggerDetail = item.ToString();
                    newRow.ValTriggerEnabled = item.Enabled;
                    this.triggerTable.AddRow(newRow);
                }

                // Called after the rows exist; a handle past the last row is left for the grid to
                // deal with.
                this.triggerGridView.FocusedRowHandle = initialRowHandle;
            }
            catch (Exception ex)
            {
                this.triggerTable.Clear();
                ShowMessage(PanelMessageType.Warning, Strings.SEEKERROR, ex.ToString());
            }
        }

        /// <summary>
        /// 行切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                int index = e.FocusedRowHandle;
                // Only records the new handle; nothing else reads the focus until an action runs.
                if (this.focusedRowIndex != index)
                {
                    this.focusedRowIndex = index;
                }
            }
            catch (IndexOutOfRangeException) { }
        }

        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.No;
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Esc键关闭窗口
            if (keyData == Keys.Escape)
            {
                // Esc closes the form with No, the same result as cancel, and returning true keeps
                // the key from reaching the focused control.
                DialogResult = DialogResult.No;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        /// <summary>
        /// 添加新的触发器
        /// </summary>
        private void AddNewTrigger()
        {
            try
            {
                TriggerEditDialog triggerEditDialog = new TriggerEditDialog();
                try
                {
                    triggerEditDialog.Text = Strings.PLCSCHINFO;
                    // Restricts the trigger kinds offered, as in EditTrigger.
                    triggerEditDialog.AvailableTriggers = mAvailableTriggers;
                    Trigger editedTrigger = triggerEditDialog.Trigger;
                    // A new trigger with no execution limit gets a default of three days; a
                    // non-zero limit is kept unchanged.
                    if (editedTrigger.ExecutionTimeLimit == TimeSpan.Zero)
                    {
                        editedTrigger.ExecutionTimeLimit = TimeSpan.FromDays(3);
                    }
                    triggerEditDialog.Trigger = editedTrigger;
                    if (triggerEditDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        Triggers.Add(triggerEditDialog.Trigger);

                        // The new trigger is appended last, so with two triggers Count becomes 3
                        // and focus goes to row 2.
                        this.focusedRowIndex = Triggers.Count - 1;
                        FillGrid(this.focusedRowIndex);
                    }
                }
                finally
                {
                    // Disposed in finally so the dialog is released whether it was confirmed,
                    // cancelled or threw.
                    triggerEditDialog.Dispose();
                }
            }
            catch (Exception ex)
            {
                ShowMessage(PanelMessageType.Warning, Strings.SETERROR, ex.ToString());
            }
        }

        /// <summary>
        /// 编辑当前触发器
        /// </summary>
        private void EditTrigger()
        {
            try
            {
                // Uses the tracked focus as the collection index; an index out of range throws and
                // is reported by the general catch.
                Trigger trigger = Triggers[this.focusedRowIndex];
                // Same three-day default as AddNewTrigger, applied before the dialog shows the
                // trigger.
                if (trigger.ExecutionTimeLimit == TimeSpan.Zero)
                {
                    trigger.ExecutionTimeLimit = TimeSpan.FromDays(3);
                }

                TriggerEditDialog triggerEditDialog = new TriggerEditDialog(trigger, false, this.mAvailableTriggers);
                try
                {
                    triggerEditDialog.Text = Strings.ChangePlcSchInfo;
                    if (triggerEditDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // Only a confirmed dialog writes back; on any other result the slot is
                        // left unchanged.
                        Triggers[this.focusedRowIndex] = triggerEditDialog.Trigger;
                        FillGrid(this.focusedRowIndex);
                    }
                }
                finally
                {
                    triggerEditDialog.Dispose();
                }
            }
            catch (ArgumentException argex)
            {
                // Argument errors show only their message, with line breaks replaced by spaces so
                // the text fits on one status line; every other exception shows its full text.
                base.ShowMessage(PanelMessageType.Warning, argex.Message.Replace(Environment.NewLine, " "));
            }
            catch (Exception ex)
            {
                ShowMessage(PanelMessageType.Warning, Strings.SETERROR, ex.ToString());
            }
        }

        /// <summary>
        /// 删除当前项
        /// </summary>
        private void DeleteFocusedItem()
        {
            MsgForm msgForm = new MsgForm();
            try
            {
                msgForm.ShowIcon = MessageBoxIcon.Warning;
                msgForm.ShowMsg = Strings.CONFIRMDELETE;
                msgForm.ShowDesc = Strings.DELETE;
                msgForm.ShowDescBackColor = SystemColors.Info;
                msgForm.ShowButtons = MessageBoxButtons.OKCancel;
                // Deletion goes ahead only when the message form returns Yes; any other result
                // leaves Triggers untouched.
                if (msgForm.ShowDialog(this) != DialogResult.Yes) return;
            }
            finally
            {
                msgForm.Dispose();
            }

            try
            {
                // Removal shifts the later triggers up one place, so focus is reset to the first
                // row instead of being kept.
                Triggers.RemoveAt(this.focusedRowIndex);
                this.focusedRowIndex = 0;
                FillGrid(this.focusedRowIndex);
            }
            catch (Exception ex)
            {
                ShowMessage(PanelMessageType.Warning, Strings.DELETEERROR, ex.ToString());
            }
        }



        #region Action Events
        private void actionAdd_Execute(object sender, System.EventArgs e)
        {
            AddNewTrigger();
        }

        /// <summary>
        /// Adding is always allowed, even when the list is empty.
        /// </summary>
        private void actionAdd_Update(object sender, System.EventArgs e)
        {
            ((Caltevan.Windows.Forms.Action)sender).Enabled = true;
        }

        private void actionEdit_Execute(object sender, System.EventArgs e)
        {
            EditTrigger();
        }

        /// <summary>
        /// Shared by the edit and delete actions. Both are enabled only while the focused handle is
        /// a real data row, from 0 to RowCount minus 1. With three rows, handle 2 enables them,
        /// while handle 3 or any negative handle disables them.
        /// </summary>
        private void actionEdit_Update(object sender, System.EventArgs e)
        {
            ((Caltevan.Windows.Forms.Action)sender).Enabled = this.triggerGridView.FocusedRowHandle >= 0 && this.triggerGridView.FocusedRowHandle < this.triggerGridView.RowCount;
        }

        private void actionDelete_Execute(object sender, System.EventArgs e)
        {
            DeleteFocusedItem();
        }

        private void actionOK_Execute(object sender, System.EventArgs e)
        {
            // Yes is the confirming result; Esc gives No.
            DialogResult = DialogResult.Yes;
        }

        private void actionOK_Update(object sender, System.EventArgs e)
        {
            // Confirming needs at least one trigger, so deleting the last row disables OK.
            this.actionOK.Enabled = this.triggerGridView.RowCount > 0;
        }
        #endregion

        #region Methods
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the action list and its actions, so they are disposed together with
            // the form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public override void ShowMessage(PanelMessageType type, string text, string info)
        {
            // Routes every message to this form's status strip, with statusLabel holding the text
            // and typeLabel the message type.
            base.ShowMessage(this.statusLabel, this.typeLabel, type, text, info, Strings.SYSTEMERROR);
        }



        #endregion

        #region Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TriggerListForm));
            this.topHeadPanel = new Caltevan.Windows.Forms.HeaderPanel();
            this.topHeadLabel = new System.Windows.Forms.Label();
            this.bottomButtonPanel = new Caltevan.Windows.Forms.Panel();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.toolPanel = new Caltevan.Windows.Forms.Panel();
            this.moveTopButton = new System.Windows.Forms.Button();
            this.moveDownButton = new System.Windows.Forms.Button();
            this.moveUpButton = new System.Windows.Forms.Button();
            this.gridPanel = new Caltevan.Windows.Forms.Panel();
            this.gridBorderPanel = new Caltevan.Windows.Forms.Panel();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.triggerTable = new Pellavo.Data.Common.WindowTaskTriggerTable();
            this.triggerGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.addressColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.contentColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.numberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.actionList = new Caltevan.Windows.Forms.ActionList(this.components);
            this.actionOK = new Caltevan.Windows.Forms.Action(this.components);
            this.actionDelete = new Caltevan.Windows.Forms.Action(this.components);
            this.actionEdit = new Caltevan.Windows.Forms.Action(this.components);
            this.actionAdd = new Caltevan.Windows.Forms.Action(this.components);
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.typeLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.topHeadPanel.SuspendLayout();
            this.bottomButtonPanel.SuspendLayout();
            this.toolPanel.SuspendLayout();
            this.gridPanel.SuspendLayout();
            this.gridBorderPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.triggerTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.triggerGridView)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // topHeadPanel
            // 
            this.topHeadPanel.BackColor = System.Drawing.SystemColors.Window;
            this.topHeadPanel.BackColor2 = System.Drawing.SystemColors.Window;
            this.topHeadPanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.topHeadPanel.Controls.Add(this.topHeadLabel);
            resources.ApplyResources(this.topHeadPanel, "topHeadPanel");
            this.topHeadPanel.Name = "topHeadPanel";
            // 
            // topHeadLabel
            // 
            this.topHeadLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.topHeadLabel, "topHeadLabel");
            this.topHeadLabel.Name = "topHeadLabel";
            // 
            // bottomButtonPanel
            // 
            this.bottomButtonPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.bottomButtonPanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.bottomButtonPanel.Controls.Add(this.cancelButton);
            this.bottomButtonPanel.Controls.Add(this.okButton);
            resources.ApplyResources(this.bottomButtonPanel, "bottomButtonPanel");
            this.bottomButtonPanel.Name = "bottomButtonPanel";
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            // 
            // okButton
            // 
            this.actionList.SetAction(this.okButton, this.actionOK);
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            // 
            // toolPanel
            // 
            this.toolPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.toolPanel.BorderSide = System.Windows.Forms.Border3DSide.Bottom;
            this.toolPanel.Controls.Add(this.moveTopButton);
            this.toolPanel.Controls.Add(this.moveDownButton);
            this.toolPanel.Controls.Add(this.moveUpButton);
            resources.ApplyResources(this.toolPanel, "toolPanel");
            this.toolPanel.Name = "toolPanel";
            // 
            // moveTopButton
            // 
            this.actionList.SetAction(this.moveTopButton, this.actionDelete);
            resources.ApplyResources(this.moveTopButton, "moveTopButton");
            this.moveTopButton.Name = "moveTopButton";
            // 
            // moveDownButton
            // 
            this.actionList.SetAction(this.moveDownButton, this.actionEdit);
            resources.ApplyResources(this.moveDownButton, "moveDownButton");
            this.moveDownButton.Name = "moveDownButton";
            // 
            // moveUpButton
            // 
            this.actionList.SetAction(this.moveUpButton, this.actionAdd);
            resources.ApplyResources(this.moveUpButton, "moveUpButton");
            this.moveUpButton.Name = "moveUpButton";
            // 
            // gridPanel
            // 
            this.gridPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.gridPanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.gridPanel.Controls.Add(this.gridBorderPanel);
            resources.ApplyResources(this.gridPanel, "gridPanel");
            this.gridPanel.Name = "gridPanel";
            // 
            // gridBorderPanel
            // 
            this.gridBorderPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.gridBorderPanel.BorderSide = ((System.Windows.Forms.Border3DSide)((((System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top) 
            | System.Windows.Forms.Border3DSide.Right) 
            | System.Windows.Forms.Border3DSide.Bottom)));
            this.gridBorderPanel.Controls.Add(this.gridControl);
            resources.ApplyResources(this.gridBorderPanel, "gridBorderPanel");
            this.gridBorderPanel.Name = "gridBorderPanel";
            // 
            // gridControl
            // 
            this.gridControl.DataSource = this.triggerTable;
            resources.ApplyResources(this.gridControl, "gridControl");
            this.gridControl.MainView = this.triggerGridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.triggerGridView});
            // 
            // triggerTable
            // 
            this.triggerTable.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.triggerTable.PrimaryKey = new System.Data.DataColumn[0];
            this.triggerTable.TableName = "WindowTaskTriggerTable";
            // 
            // triggerGridView
            // 
            this.triggerGridView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.Empty.BackColor")));
            this.triggerGridView.Appearance.Empty.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.Empty.BackColor2")));
            this.triggerGridView.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView.Appearance.Empty.GradientMode")));
            this.triggerGridView.Appearance.Empty.Options.UseBackColor = true;
            this.triggerGridView.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.GroupRow.BackColor")));
            this.triggerGridView.Appearance.GroupRow.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridView.Appearance.GroupRow.BackColor2")));
            this.triggerGridView.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView.Appearance.GroupRow.GradientMode")));
            this.triggerGridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.triggerGridView.BestFitMaxRowCount = 30;
            this.triggerGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.triggerGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.addressColumn,
            this.contentColumn,
            this.numberColumn});
            this.triggerGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.triggerGridView.GridControl = this.gridControl;
            resources.ApplyResources(this.triggerGridView, "triggerGridView");
            this.triggerGridView.Name = "triggerGridView";
            this.triggerGridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.triggerGridView.OptionsBehavior.Editable = false;
            this.triggerGridView.OptionsBehavior.ReadOnly = true;
            this.triggerGridView.OptionsCustomization.AllowColumnMoving = false;
            this.triggerGridView.OptionsCustomization.AllowFilter = false;
            this.triggerGridView.OptionsCustomization.AllowGroup = false;
            this.triggerGridView.OptionsCustomization.AllowSort = false;
            this.triggerGridView.OptionsDetail.EnableMasterViewMode = false;
            this.triggerGridView.OptionsMenu.EnableColumnMenu = false;
            this.triggerGridView.OptionsMenu.EnableFooterMenu = false;
            this.triggerGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.triggerGridView.OptionsNavigation.AutoFocusNewRow = true;
            this.triggerGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.triggerGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.triggerGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.triggerGridView.OptionsView.ShowGroupPanel = false;
            this.triggerGridView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
            // 
            // addressColumn
            // 
            resources.ApplyResources(this.addressColumn, "addressColumn");
            this.addressColumn.FieldName = "valTriggerType";
            this.addressColumn.Name = "addressColumn";
            // 
            // contentColumn
            // 
            resources.ApplyResources(this.contentColumn, "contentColumn");
            this.contentColumn.FieldName = "valTriggerDetail";
            this.contentColumn.Name = "contentColumn";
            // 
            // numberColumn
            // 
            resources.ApplyResources(this.numberColumn, "numberColumn");
            this.numberColumn.FieldName = "valTriggerEnabled";
            this.numberColumn.Name = "numberColumn";
            // 
            // actionList
            // 
            this.actionList.Actions.AddRange(new Caltevan.Windows.Forms.Action[] {
            this.actionAdd,
            this.actionEdit,
            this.actionDelete,
            this.actionOK});
            this.actionList.ImageList = null;
            this.actionList.ShowTextOnToolBar = false;
            this.actionList.Tag = null;
            // 
            // actionOK
            // 
            this.actionOK.Checked = false;
            this.actionOK.Enabled = true;
            this.actionOK.Hint = null;
            this.actionOK.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actionOK, "actionOK");
            this.actionOK.Visible = true;
            this.actionOK.Execute += new System.EventHandler(this.actionOK_Execute);
            this.actionOK.Update += new System.EventHandler(this.actionOK_Update);
            // 
            // actionDelete
            // 
            this.actionDelete.Checked = false;
            this.actionDelete.Enabled = true;
            this.actionDelete.Hint = null;
            this.actionDelete.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actionDelete, "actionDelete");
            this.actionDelete.Visible = true;
            this.actionDelete.Execute += new System.EventHandler(this.actionDelete_Execute);
            this.actionDelete.Update += new System.EventHandler(this.actionEdit_Update);
            // 
            // actionEdit
            // 
            this.actionEdit.Checked = false;
            this.actionEdit.Enabled = true;
            this.actionEdit.Hint = null;
            this.actionEdit.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actionEdit, "actionEdit");
            this.actionEdit.Visible = true;
            this.actionEdit.Execute += new System.EventHandler(this.actionEdit_Execute);
            this.actionEdit.Update += new System.EventHandler(this.actionEdit_Update);
            // 
            // actionAdd
            // 
            this.actionAdd.Checked = false;
            this.actionAdd.Enabled = true;
            this.actionAdd.Hint = null;
            this.actionAdd.Shortcut = System.Windows.Forms.Shortcut.None;
            resources.ApplyResources(this.actionAdd, "actionAdd");
            this.actionAdd.Visible = true;
            this.actionAdd.Execute += new System.EventHandler(this.actionAdd_Execute);
            this.actionAdd.Update += new System.EventHandler(this.actionAdd_Update);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.typeLabel});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            resources.ApplyResources(this.statusLabel, "statusLabel");
            this.statusLabel.Spring = true;
            // 
            // typeLabel
            // 
            resources.ApplyResources(this.typeLabel, "typeLabel");
            this.typeLabel.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.typeLabel.Name = "typeLabel";
            // 
            // TriggerListForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ControlBox = false;
            this.Controls.Add(this.gridPanel);
            this.Controls.Add(this.toolPanel);
            this.Controls.Add(this.topHeadPanel);
            this.Controls.Add(this.bottomButtonPanel);
            this.Controls.Add(this.statusStrip);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TriggerListForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.topHeadPanel.ResumeLayout(false);
            this.bottomButtonPanel.ResumeLayout(false);
            this.toolPanel.ResumeLayout(false);
            this.gridPanel.ResumeLayout(false);
            this.gridBorderPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.triggerTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.triggerGridView)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion




    }
}

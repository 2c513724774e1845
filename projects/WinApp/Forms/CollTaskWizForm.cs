/*
 * Collects the task wizard's choices into one TaskWizardParam and, on Apply, passes it with the
 * dataset given through SetDataSet to TaskWizard.CreateTask. The constructor fills the method list
 * and wires handlers. OnLoad reads the current user's task events into eventDataSet's table and
 * copies them into eventDataSet1, so each of the two source lookups has its own table and view to
 * filter. Every handler writes its part of wizardParam and then calls Validate, which re-checks
 * the whole parameter set, enables or clears the copy options and switches the Apply button.
 * SetDataSet must run before the form loads, because OnLoad dereferences eventDS.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using Caltevan.Data.Rules;
using Pellavo.Data.Common;
using Caltevan.Common;
using Caltevan.Windows.Forms;
using Pellavo.Data.Rules;

namespace WinApp.Forms
{
    public partial class CollTaskWizForm
    {
        #region Elements
        
        /// <summary>
        /// Dataset supplied by the caller. It is passed to TaskWizard.CreateTask and used for
        /// column names in filter strings. It is not the designer's eventDataSet or eventDataSet1,
        /// which only back the two lookup lists.
        /// </summary>
        EventDataSet eventDS;
        
        /// <summary>
        /// The single place where user choices accumulate. Each handler overwrites only its own
        /// fields, and Validate and CreateTask read the whole object.
        /// </summary>
        TaskWizardParam wizardParam = new TaskWizardParam();

        /// <summary>
        /// Base row filter on entry kind, shared by both lookup views. The source-event handlers
        /// append an exclusion of the other editor's event ID to it.
        /// </summary>
        string wizardFilter = String.Empty;

        #endregion

        #region Constructors

        /// <summary>
        /// InitializeComponent must come first because every later step touches designer controls.
        /// FillMethodListBox runs before the handlers are attached, so its SelectedIndex = -1 does
        /// not reach ilbCollTaskWizMethod_SelectedValueChanged or Validate.
        /// </summary>
        public CollTaskWizForm()
            : base()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //
            // Scale Editor Buttons
            //
            Utility.ScaleEditorButton(this);
            Utility.ScaleEditorButton(this, components);

            //
            // Fill method list box
            //
            FillMethodListBox();

            //
            // Register event handler
            //
            teCollTaskWizNewEventName.EditValueChanged += new EventHandler(teCollTaskWizNewEventName_EditValueChanged);
            lceCollTaskWizNewEventType.EditValueChanged += new EventHandler(lceCollTaskWizNewEventType_EditValueChanged);
            // The lookups show text built by EventIDLookUp (name and number) instead of the plain
            // DisplayMember column.
            dceCollTaskWizSrcEvent1.CustomDisplayText += new CustomDisplayTextEventHandler(dceCollTaskWizSrcEvent1_CustomDisplayText);
            dceCollTaskWizSrcEvent1.EditValueChanged += new EventHandler(dceCollTaskWizSrcEvent1_EditValueChanged);
            dceCollTaskWizSrcEvent2.CustomDisplayText += new CustomDisplayTextEventHandler(dceCollTaskWizSrcEvent2_CustomDisplayText);
            dceCollTaskWizSrcEvent2.EditValueChanged += new EventHandler(dceCollTaskWizSrcEvent2_EditValueChanged);
            cceCollTaskWizSrcStatus1.EditValueChanged += new EventHandler(cceCollTaskWizSrcStatus1_EditValueChanged);
            cceCollTaskWizSrcStatus2.EditValueChanged += new EventHandler(cceCollTaskWizSrcStatus2_EditValueChanged);
            ceCollTaskWizeDstComment.EditValueChanged += new EventHandler(ceCollTaskWizeDstComment_EditValueChanged);
            ceCollTaskWizDstImage.EditValueChanged += new EventHandler(ceCollTaskWizDstImage_EditValueChanged);
            // A method change maps the selected row's value back to TaskWizardMethod.
            ilbCollTaskWizMethod.SelectedValueChanged += new EventHandler(ilbCollTaskWizMethod_SelectedValueChanged);
            // Apply and Cancel close the dialog by setting DialogResult rather than through
            // AcceptButton/CancelButton.
            btnApply.Click += new EventHandler(btnApply_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Fills the editors and loads the event lists once the form is loading. A null eventDS
        /// here throws at the wizardFilter line, so SetDataSet must have been called.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Runs the base load first, so Load subscribers see the editors before they are
            // filled.
            base.OnLoad(e);

            //
            // Set the maximum length
            //
            teCollTaskWizNewEventName.Properties.MaxLength = eventDataSet.CollEventTable.ColEventName.MaxLength;

            //
            // Fill Entry Kind
            //
            Utility.FillEnumComboBox<EventEntryKind, WizardEntryAttribute>(lceCollTaskWizNewEventType, true);
            // Both status editors get the same EventEntryStatus items, so either can take any
            // status.
            Utility.FillEnumComboBox<EventEntryStatus>(cceCollTaskWizSrcStatus1, true);
            Utility.FillEnumComboBox<EventEntryStatus>(cceCollTaskWizSrcStatus2, true);

            //
            // Set list filter
            //
            SetSrcEventFilter(eventDataSet.CollEventTable, eventDataSet1.CollEventTable);

            //
            // Set list sort
            //
            eventDataView.Sort = eventDataSet.CollEventTable.ColEventName.ColumnName;
            // Both lists sort by event name. The wizardFilter computed next is only stored, not
            // applied, so both views stay unfiltered until the type editor or a source editor sets
            // a filter.
            eventDataView1.Sort = eventDataSet1.CollEventTable.ColEventName.ColumnName;

            //
            // Determine the initial filter
            //
            wizardFilter = eventDS.CollEventTable.ColEventEntryKind.ColumnName + "<>" + (int)EventEntryKind.Feature;
        }

        /// <summary>
        /// Keeps the paired editors and their "or" labels laid out when the form is resized.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Skips layout while the form is hidden, for example during construction.
            if (Visible)
            {
                // Sizes the two source-event editors as a pair using the 0.5 factor and 6 spacing
                // argument.
                Utility.SetControlWidth(dceCollTaskWizSrcEvent1, dceCollTaskWizSrcEvent2, 0.5f, 6);
                // Places the "or" label one pixel left of the second editor so it follows that
                // editor's new position.
                lblCollTaskWizSrcOr.Left = dceCollTaskWizSrcEvent2.Left - 1;
                Utility.SetControlWidth(cceCollTaskWizSrcStatus1, cceCollTaskWizSrcStatus2, 0.5f, 6);
                // Same placement for the status pair's label.
                lblCollTaskWizSrcStatusOr.Left = cceCollTaskWizSrcStatus2.Left - 1;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// 设置 EventDataSet 数据集。
        /// </summary>
        public void SetDataSet(EventDataSet ds)
        {
            // Only stores the reference. Validate keeps Apply disabled while it is null.
            eventDS = ds;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// 创建新事件记录，并根据记录创建新的事项记录。
        /// </summary>
        bool CreateTask()
        {
            // Stays true unless the wizard reports no rows or throws. A false result keeps the
            // dialog open.
            bool result = true;
            // The wait message and cursor are set before the database call, so they show while it
            // runs.
            ShowMessage(PanelMessageType.Info, Strings.TASKWIZWAIT);
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // A positive return counts as success. Zero or a negative value takes the "no
                // rows" branch.
                if (TaskWizard.CreateTask(DbConfig.DbSettings, eventDS, wizardParam) > 0)
                {
                    ShowMessage();
                }
                else
                {
                    result = false;
                    // Not an error: the user is told nothing was created and can change settings
                    // and retry.
                    ShowMessage(PanelMessageType.Info, Strings.TASKWIZNOROWS);
                }
            }
            catch (Exception err)
            {
                result = false;
                Logger.LogError(err);
                // The exception text goes to the detail label through the ShowMessage override at
                // the end of the class.
                ShowMessage(PanelMessageType.Error, Strings.TASKWIZERROR, err.ToString());
            }
            finally
            {
                // Restores the cursor on every path, including after an exception.
                Cursor.Current = Cursors.Default;
            }
            return result;
        }

        /// <summary>
        /// 设置方法列表。
        /// </summary>
        void FillMethodListBox()
        {
            //
            // Create a virtual dataset with 3 columns
            //
            DataTable table = new DataTable();
            // An in-memory table only used for binding, so an invariant culture avoids
            // locale-dependent comparisons.
            table.Locale = System.Globalization.CultureInfo.InvariantCulture;
            // Column names come from TaskWizardParam constants so the ValueMember, DisplayMember
            // and ImageIndexMember settings below match them.
            table.Columns.Add(TaskWizardParam.Method_, typeof(int));
            table.Columns.Add(TaskWizardParam.MethodText_, typeof(string));
            table.Columns.Add(TaskWizardParam.MethodImage_, typeof(int));            

            //
            // Add rows
            //
            table.Rows.Add(new object[] { (int)TaskWizardMethod.Difference, Strings.TASKWIZMETHODPOPLIST, 0 });
            // The third value is an index into imageCollection. The four rows use indexes 0, 1, 3
            // and 4.
            table.Rows.Add(new object[] { (int)TaskWizardMethod.Complement, Strings.TASKWIZMETHODFOLLOW, 1 });
            table.Rows.Add(new object[] { (int)TaskWizardMethod.Union, Strings.TASKWIZMETHODWIDEN, 3 });
            table.Rows.Add(new object[] { (int)TaskWizardMethod.Intersect, Strings.TASKWIZMETHODJOIN, 4 });

            //
            // Fill the list box
            //
            ilbCollTaskWizMethod.Items.Clear();
            // Binding the DataTable makes SelectedValue return the Method_ column as an int.
            ilbCollTaskWizMethod.DataSource = table;
            ilbCollTaskWizMethod.ValueMember = TaskWizardParam.Method_;
            ilbCollTaskWizMethod.DisplayMember = TaskWizardParam.MethodText_;
            ilbCollTaskWizMethod.ImageIndexMember = TaskWizardParam.MethodImage_;
            // Starts with nothing selected, so Method is only set once the user clicks an entry.
            ilbCollTaskWizMethod.SelectedIndex = -1;
        }

        #region Event Handler

        /// <summary>
        /// 当用户选择一个方法的时候产生。
        /// </summary>
        void ilbCollTaskWizMethod_SelectedValueChanged(object sender, EventArgs e)
        {
            //
            // Set the method
            //
            object val = ilbCollTaskWizMethod.SelectedValue;
            // Anything that isn't a positive int, including the empty selection at index -1, maps
            // to TaskWizardMethod.Unknown.
            if (val is int && (int)val > 0)
                wizardParam.Method = (TaskWizardMethod)val;
            else
                wizardParam.Method = TaskWizardMethod.Unknown;
            
            //
            // Validate
            //
            Validate();
        }

        /// <summary>
        /// 当用户修改“新事件名称”框的时候产生。
        /// </summary>
        void teCollTaskWizNewEventName_EditValueChanged(object sender, EventArgs e)
        {
            //
            // Set the name
            //
            wizardParam.EventName = Field.ToString(teCollTaskWizNewEventName.EditValue);

            //
            // Validate
            //
            Validate();
        }

        /// <summary>
        /// 当用户修改“新事件类型”下拉菜单的时候产生。
        /// </summary>
        void lceCollTaskWizNewEventType_EditValueChanged(object sender, EventArgs e)
        {
            //
            // Accept EditValue
            //
            object val = lceCollTaskWizNewEventType.EditValue;

            //
            // Copy values
            //
            if (val is int && (int)val > 0)
                wizardParam.EntryKindRes = (EventEntryKind)val;
            else 
                wizardParam.EntryKindRes = (EventEntryKind)(-1);

            //
            // Determine wizardFilter
            //
            bool clearEventID1 = false;
            // These flags mark source selections whose kind no longer fits the new type.
            bool clearEventID2 = false;
            // A Feature result may only draw from Feature sources, and any other result only from
            // non-Feature sources. For example, switching to Feature while source 1 is a
            // non-Feature event marks source 1 for clearing.
            if (wizardParam.EntryKindRes == EventEntryKind.Feature)
            {
                // Row filter showing only rows whose entry-kind column equals the integer value of
                // Feature.
                wizardFilter = eventDS.CollEventTable.ColEventEntryKind.ColumnName + " IN (" + (int)EventEntryKind.Feature + ")";
                if (wizardParam.EntryKind1 != EventEntryKind.Feature)
                    clearEventID1 = true;
                if (wizardParam.EntryKind2 != EventEntryKind.Feature)
                    clearEventID2 = true;
            }
            else
            {
                // The complement: every kind except Feature. This is also the branch for the -1
                // "no type" value.
                wizardFilter = eventDS.CollEventTable.ColEventEntryKind.ColumnName + "<>" + (int)EventEntryKind.Feature;
                if (wizardParam.EntryKind1 == EventEntryKind.Feature)
                    clearEventID1 = true;
                if (wizardParam.EntryKind2 == EventEntryKind.Feature)
                    clearEventID2 = true;
            }

            //
            // Filter list
            //
            eventDataView.Filter = wizardFilter;
            // Both views get the bare base filter, which drops any exclusion of the other editor's
            // event added by the source handlers.
            eventDataView1.Filter = wizardFilter;


            //
            // Clear current selection
            //
            if (clearEventID1)
            {
                //
                // Set Results
                //
                wizardParam.EventID1 = 0;
                // Resets this source to "no event" in wizardParam, so validation and copy
                // permissions no longer count it.
                wizardParam.EntryKind1 = EventEntryKind.Undefined;
            }
            if (clearEventID2)
            {
                //
                // Set Results
                //
                wizardParam.EventID2 = 0;
                // Same reset for the second source.
                wizardParam.EntryKind2 = EventEntryKind.Undefined;
            }

            //
            // Validate
            //
            Validate();
        }

        /// <summary>
        /// 当用户从“来源事件”中选择一个事件时产生。
        /// </summary>
        void dceCollTaskWizSrcEvent1_EditValueChanged(object sender, EventArgs e)
        {
            // Editor 1 is bound to eventDataSet, so its row is looked up there.
            CollEventTable table = eventDataSet.CollEventTable;
            CollEventTableRow row = null;
            // A non-int value or ID 0 leaves row null and falls into the "no selection" branch.
            if (dceCollTaskWizSrcEvent1.EditValue is int)
            {
                int ieventID = (int)dceCollTaskWizSrcEvent1.EditValue;
                // Zero is treated as no selection, not as a key to look up.
                if (ieventID != 0)
                    row = table.FindByEventID(ieventID);
            }

            //
            // Copy values
            //
            if (row != null)
            {
                //
                // Set Results
                //
                wizardParam.EventID1 = (int)row.ValEventID;
                // The same composed text as EventIDLookUp: name, TABCHQUE, "^", number, "^",
                // TABCHQUE.
                wizardParam.EventName1 = Field.ToString(row.ValEventName) + Strings.TABCHQUE + "^" + Field.ToString(row.ValEventNo) + "^" + Strings.TABCHQUE;
                // Stored so the type handler can clear this source and Validate can decide the
                // copy options. Next, the second list excludes this event; with EventID1 = 42 its
                // filter becomes the base filter followed by " AND " and the ID column "<>42".
                wizardParam.EntryKind1 = (EventEntryKind)(int)row.ValEventEntryKind;

                //
                // Modify dceCollTaskWizSrcEvent2
                //
                eventDataView1.Filter = wizardFilter + " AND " + table.ColEventID.ColumnName + "<>" + wizardParam.EventID1;

                //
                // Reset ID2 if entered the same value
                //
                if (wizardParam.EventID1 == wizardParam.EventID2)
                {
                    // Only the ID is reset when both editors point at the same event. EntryKind2
                    // and EventName2 keep their earlier values.
                    wizardParam.EventID2 = 0;
                }
            }
            else
            {
                //
                // Set Results
                //
                wizardParam.EventID1 = 0;
                // With no first source, the second list returns to the plain base filter.
                wizardParam.EntryKind1 = EventEntryKind.Undefined;

                //
                // Modify dceCollTaskWizSrcEvent2
                //
                eventDataView1.Filter = wizardFilter;
            }

            //
            // Validate
            //
            Validate();
        }

        /// <summary>
        /// 当用户从“或 来源事件”中选择一个事件时产生。
        /// </summary>
        void dceCollTaskWizSrcEvent2_EditValueChanged(object sender, EventArgs e)
        {
            // Editor 2 reads from eventDataSet1, the copy made in SetSrcEventFilter.
            CollEventTable table = eventDataSet1.CollEventTable;
            CollEventTableRow row = null;
            if (dceCollTaskWizSrcEvent2.EditValue is int)
            {
                int ieventID = (int)dceCollTaskWizSrcEvent2.EditValue;
                // As for editor 1, ID 0 means no selection.
                if (ieventID != 0)
                    row = table.FindByEventID(ieventID);
            }

            //
            // Copy values
            //
            if (row != null)
            {
                //
                // Set Results
                //
                wizardParam.EventID2 = (int)row.ValEventID;
                // Same name format as for source 1.
                wizardParam.EventName2 = Field.ToString(row.ValEventName) + Strings.TABCHQUE + "^" + Field.ToString(row.ValEventNo) + "^" + Strings.TABCHQUE;
                // Kept for the Feature checks in the type handler.
                wizardParam.EntryKind2 = (EventEntryKind)(int)row.ValEventEntryKind;

                //
                // Modify dceCollTaskWizSrcEvent1
                //
                eventDataView.Filter = wizardFilter + " AND " + table.ColEventID.ColumnName + "<>" + wizardParam.EventID2;

                //
                // Reset ID1 if entered the same value
                //
                if (wizardParam.EventID2 == wizardParam.EventID1)
                {
                    // Mirrors the editor 1 handler: only EventID1 is cleared on a duplicate
                    // choice.
                    wizardParam.EventID1 = 0;
                }
            }
            else
            {
                //
                // Set Results
                //
                wizardParam.EventID2 = 0;
                // No second source, so the first list goes back to the base filter.
                wizardParam.EntryKind2 = EventEntryKind.Undefined;

                //
                // Modify dceCollTaskWizSrcEvent1
                //
                eventDataView.Filter = wizardFilter;
            }

            //
            // Validate
            //
            Validate();
        }

        /// <summary>
        /// 当用户从“来源事项状态”中选择一个状态时产生。
        /// </summary>
        void cceCollTaskWizSrcStatus1_EditValueChanged(object sender, EventArgs e)
        {
            //
            // Set Results
            //
            wizardParam.EntryStatus1 = Field.ToString(cceCollTaskWizSrcStatus1.EditValue);
            // Keeps both the checked-items value string and the editor's displayed text.
            wizardParam.EntryStatusText1 = Field.ToString(cceCollTaskWizSrcStatus1.Text);

            //
            // Validate
            //
            Validate();
        }

        /// <summary>
        /// 当用户从“或 来源事项状态”中选择一个状态时产生。
        /// </summary>
        void cceCollTaskWizSrcStatus2_EditValueChanged(object sender, EventArgs e)
        {
            //
            // Set Results
            //
            wizardParam.EntryStatus2 = Field.ToString(cceCollTaskWizSrcStatus2.EditValue);
            // Same pair of values for the second status editor.
            wizardParam.EntryStatusText2 = Field.ToString(cceCollTaskWizSrcStatus2.Text);

            //
            // Validate
            //
            Validate();
        }
        
        /// <summary>
        /// 当用户修改“复制来源事件备注”开关时产生。
        /// </summary>
        void ceCollTaskWizeDstComment_EditValueChanged(object sender, EventArgs e)
        {
            //
            // Validate EditValue
            //
            object val = ceCollTaskWizeDstComment.EditValue;
            // A non-bool value such as null counts as unchecked.
            if (val is bool)
                wizardParam.InclComment = (bool)val;
            else
                wizardParam.InclComment = false;

            //
            // Validate
            //
            Validate();
        }

        /// <summary>
        /// 当用户修改“复制来源事件附件”开关时产生。
        /// </summary>
        void ceCollTaskWizDstImage_EditValueChanged(object sender, EventArgs e)
        {
            //
            // Validate EditValue
            //
            object val = ceCollTaskWizDstImage.EditValue;
            // Same null-to-false rule for the image option.
            if (val is bool)
                wizardParam.InclImage = (bool)val;
            else
                wizardParam.InclImage = false;

            //
            // Validate
            //
            Validate();
        }

        /// <summary>
        /// Recomputes everything derived from wizardParam after any change and is called by every
        /// handler. It declares its own parameterless void Validate instead of using the one
        /// inherited from Form.
        /// </summary>
        void Validate()
        {
            // TaskWizard decides validity; a missing dataset then forces it false.
            bool valiParam = TaskWizard.ValidateParam(wizardParam);
            //
            // Data state
            //
            if (eventDS == null)
                valiParam = false;
            //
            // Enable or disable options
            //
            ceCollTaskWizeDstComment.Enabled = TaskWizard.AllowCopyComment(wizardParam.EntryKindRes, wizardParam.EntryKind1);
            // A disabled option is forced off. If the value changes, its EditValueChanged handler
            // sets the matching flag in wizardParam to false and calls Validate again.
            if (ceCollTaskWizeDstComment.Enabled == false)
                ceCollTaskWizeDstComment.EditValue = false;
            // Copy permissions depend only on the result type and the first source's kind; the
            // second source is not passed.
            ceCollTaskWizDstImage.Enabled = TaskWizard.AllowCopyImage(wizardParam.EntryKindRes, wizardParam.EntryKind1);
            // Same forced reset for the image option.
            if (ceCollTaskWizDstImage.Enabled == false)
                ceCollTaskWizDstImage.EditValue = false;
            //
            // Disable apply button if there is something wrong with current setting
            //
            btnApply.Enabled = valiParam;
            //
            // Set result message
            //
            ShowMessage();
        }

        /// <summary>
        /// 从“标签”返回数值转换为文本。
        /// </summary>
        void dceCollTaskWizSrcEvent1_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // Only int values get the composed text; any other value keeps the editor's own
            // display text.
            if (e.Value is int)
                e.DisplayText = EventIDLookUp((int)e.Value, eventDataSet.CollEventTable);

        }
        /// <summary>
        /// 从数值返回数值转换为文本。
        /// </summary>
        void dceCollTaskWizSrcEvent2_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // Uses eventDataSet1, the table behind editor 2.
            if (e.Value is int)
                e.DisplayText = EventIDLookUp((int)e.Value, eventDataSet1.CollEventTable);
        }

        /// <summary>
        /// 转换标签值为事件全名。
        /// </summary>
        static string EventIDLookUp(int ieventID, CollEventTable table)
        {
            // An ID missing from the table yields an empty string, so the editor shows blank text.
            CollEventTableRow row = table.FindByEventID(ieventID);
            if (row != null)
                return Field.ToString(row.ValEventName) + Strings.TABCHQUE + "^" + Field.ToString(row.ValEventNo) + "^" + Strings.TABCHQUE;
            else
                return String.Empty;
        }

        #endregion

        #region Button

        /// <summary>
        /// 设置来源事件查询列表过滤设定。
        /// </summary>
        void SetSrcEventFilter(CollEventTable eventTable, CollEventTable eventTable1)
        {
            // Loads the source-event lists from the database into both tables and shows a wait
            // cursor while doing so.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                //
                // Clear table
                //
                eventTable.Clear();
                // After clearing, the table is prepared for the search with the ID, number, name
                // and entry-kind columns.
                DataTableRules.OptimizeTableSearch(eventTable, false, false,
                    new DataColumn[] { eventTable.ColEventID,
                    eventTable.ColEventNo,
                    eventTable.ColEventName,
                    eventTable.ColEventEntryKind });
                //
                // Adding menu filter
                // 
                CollEventTableRow row = eventTable.NewRow();
                // Uses a template row as search criteria: the current user's collection and the
                // task event kind only.
                row.ValCollID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);
                // The task kind is the second criterion. SetColRelExpr then applies the wizard's
                // relation expression to the entry-kind column before the direct search fills
                // eventTable.
                row.ValEventKind = (int)EventKind.Task;
                //
                // Prepare special column
                //
                DataTableRules.SetColRelExpr(eventTable.ColEventEntryKind, EventEntryKindRelationExpressions.Wizard);
                //
                // Main search
                // 
                DataSetRules.SeekDataDirect(DbConfig.DbSettings, eventTable, row, null);

                //
                // Copy to another table
                //
                eventTable1.Clear();
                // Copies every row into the second table so each lookup has its own view. A filter
                // on one list can then exclude the other's choice without affecting it.
                foreach (CollEventTableRow rowsrc in eventTable)
                {
                    // The description column is set on the source row before copying, so both
                    // tables carry it.
                    rowsrc.ValDescr = (EventEntryKind)(int)rowsrc.ValEventEntryKind;
                    CollEventTableRow rowdest = eventTable1.NewRow();
                    // Copies the values into a new row of the second table, not a reference to the
                    // first table's row.
                    rowdest.ItemArray = rowsrc.ItemArray;
                    eventTable1.AddRow(rowdest);
                }


            }
            catch (Exception err)
            {
                // Failure is logged and reported in the status strip. The form stays open with
                // whatever rows were loaded.
                Logger.LogError(err);
                ShowMessage(PanelMessageType.Error, Strings.SEEKERROR, err.ToString());
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// 创建新的事件记录。
        /// </summary>
        void btnApply_Click(object sender, EventArgs e)
        {
            // On failure CreateTask has already shown a message, and returning here leaves the
            // dialog open.
            if (!CreateTask())
                return;
            // Yes closes a modal dialog and tells the caller events were created.
            DialogResult = DialogResult.Yes;
        }

        /// <summary>
        /// 取消创建新事件记录。
        /// </summary>
        void btnCancel_Click(object sender, EventArgs e)
        {
            // Returns No. The Escape key, handled in ProcessCmdKey, returns Cancel instead, so a
            // caller can tell the two apart.
            DialogResult = DialogResult.No;
        }

        #endregion

        #region System Message

        /// <summary>
        /// 显示消息。
        /// </summary>
        public override void ShowMessage(PanelMessageType type, string text, string info)
        {
            // Routes every message to the status strip: main text in lblStatus, detail in
            // lblStatusInfo, with SYSTEMERROR passed as the extra text.
            base.ShowMessage(lblStatus, lblStatusInfo, type, text, info, Strings.SYSTEMERROR);
        }

        #endregion
        #endregion
    }
}

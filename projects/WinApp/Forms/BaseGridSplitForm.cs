using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Security.Permissions;
using DevExpress.XtraGrid.Views.Grid;
using Caltevan.Windows.Forms;
using Caltevan.XtraEditors;
using Caltevan.Common;
using Caltevan.Data.Rules;
using Pellavo.Data.Rules;
using Pellavo.Data.Common;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraVerticalGrid.Events;
using Action = Caltevan.Windows.Forms.Action;

namespace WinApp.Forms
{
    /// <summary>
    /// Form for displaying list and single item of data, single screen.
    /// Must be inherited to new form which uses 'BaseGridSplitForm.resx' resources.
    /// System auth params: 1, 3, 7.
    /// </summary>
    public partial class BaseGridSplitForm : ChildForm
    {
        /// <summary>
        /// Class full-namespace, gets value in derived form.
        /// </summary>
        protected string thisClass;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DataSetRules   rulesDetail = null;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private object[]       seekKeys = null;
        
        /// <summary>
        /// Set to true after a seek found rows, reset on any column change; skips the unsaved-data check while set.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool skipUnsavedCheck = false;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] 
        private System.ComponentModel.IContainer components;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripPanel TopToolStripPanel;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private MenuStrip menuStripMain;
        
        /// <summary>
        /// File-menu.
        /// </summary>
        protected ToolStripMenuItem fileToolStripMenuItem;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripMenuItem cancelToolStripMenuItem;
        
        /// <summary>
        /// Data-menu.
        /// </summary>
        protected ToolStripMenuItem menuData;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripMenuItem seekToolStripMenuItem;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripMenuItem actSeekActiveToolStripMenuItem;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripMenuItem actSeekPassiveToolStripMenuItem;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripSeparator toolStripSeparator3;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripMenuItem clearToolStripMenuItem;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripMenuItem undoToolStripMenuItem;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripMenuItem repeatToolStripMenuItem;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripSeparator toolStripSeparator9;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripMenuItem printListToolStripMenuItem;
        
        /// <summary>
        /// Help-menu.
        /// </summary>
        protected ToolStripMenuItem helpToolStripMenuItem;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripMenuItem masterHelpToolStripMenuItem;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripMenuItem helptextToolStripMenuItem;
        
        /// <summary>
        /// Sub-heading placed on form, gets value in derived form.
        /// </summary>
        protected Label lblSubHeading;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Label label1;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private StatusStrip statusStrip;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripStatusLabel statusMessage;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripStatusLabel statusMessageType;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripStatusLabel statusSeekInfo;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripStatusLabel statusModified;
        
        /// <summary>
        /// Toolbar-menu.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStrip toolStrip;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripButton toolSeekAll;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripSeparator toolStripSeparator4;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripButton toolClear;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripButton toolUndo;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripButton toolRepeat;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripSeparator toolStripSeparator5;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripButton toolPrintList;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ActionList actionList;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Button btnCommit;
        
        /// <summary>
        /// Main heading placed on form, gets value in derived form.
        /// </summary>
        protected Label lblHeading;
        
        /// <summary>
        /// Code-dataset, gets value in derived form.
        /// </summary>
        protected CodeDataSet dsCode;
        
        /// <summary>
        /// Action object.
        /// </summary>
        protected Action actClear;
        
        /// <summary>
        /// Action object.
        /// </summary>
        protected Action actSeekAll;
        
        /// <summary>
        /// Action object.
        /// </summary>
        protected Action actSeekActive;
        
        /// <summary>
        /// Action object.
        /// </summary>
        protected Action actSeekPassive;
        
        /// <summary>
        /// Action object.
        /// </summary>
        protected Action actUndo;
        
        /// <summary>
        /// Action object.
        /// </summary>
        protected Action actRepeat;
        
        /// <summary>
        /// Action object.
        /// </summary>
        protected Action actPrintList;
        
        /// <summary>
        /// Action object.
        /// </summary>
        protected Action actStore;

        /// <summary>
        /// Gridcontrol where data-list is shown, gets value in derived form.
        /// </summary>
        protected DevExpress.XtraGrid.GridControl gridControl;

        /// <summary>
        /// Gridview is attached to gridcontrol, gets value in derived form.
        /// </summary>
        protected DevExpress.XtraGrid.Views.Grid.GridView gridView;

        /// <summary>
        /// Panel placed on form, gets value in derived form.
        /// </summary>
        protected System.Windows.Forms.Panel pnlLeft;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripMenuItem okayToolStripMenuItem;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripSeparator toolStripSeparator1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripButton toolOkay;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripButton toolCancel;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Action actOkay;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Action actCancel;
        
        /// <summary>
        /// Splitter between list and detail panels.
        /// </summary>
        protected Splitter ctlSplitter;

        /// <summary>
        /// Vertical grid-control on form for display of data, gets value in derived form.
        /// </summary>
        protected DevExpress.XtraVerticalGrid.VGridControl vertGrid;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Button btnDelete;

        /// <summary>
        /// Panel placed on form, gets value in derived form.
        /// </summary>
        protected Caltevan.Windows.Forms.Panel pnlRightTop;
        
        /// <summary>
        /// Memo-textbox placed on form, gets value in derived form.
        /// </summary>
        protected DevExpress.XtraEditors.MemoEdit editFullText;
        
        /// <summary>
        /// Action object.
        /// </summary>
        protected Action actDelete;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripSeparator toolStripSeparator10;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripSeparator toolStripSeparator11;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripLabel toolStripLabel1;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripComboBox seekMaxItems;
        
        /// <summary>
        /// Panel placed on form, gets value in derived form.
        /// </summary>
        protected Caltevan.Windows.Forms.Panel pnlRight;

        /// <summary>
        /// Panel placed on form, gets value in derived form.
        /// </summary>
        protected Caltevan.Windows.Forms.Panel pnlDetail;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Action actPrintMaster;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripMenuItem actPrintMasterToolStripMenuItem;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripSeparator toolStripSeparator2;

        /// <summary>
        /// Label placed on form, gets value in derived form.
        /// </summary>
        protected Label label2;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripMenuItem recentToolStripMenuItem;
        
        /// <summary>
        /// Action object.
        /// </summary>
        protected Action actMruList;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripButton toolFocusList;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripButton toolShowPrev;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripButton toolShowNext;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripSeparator toolStripSeparator12;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Action actFocusList;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Action actShowPrev;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Action actShowNext;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripMenuItem focusListToolStripMenuItem;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripMenuItem previousToolStripMenuItem;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripMenuItem nextToolStripMenuItem;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripSeparator toolStripSeparator13;
        
        /// <summary>
        /// Header panel above the list.
        /// </summary>
        protected HeaderPanel headerPanel1;
        
        /// <summary>
        /// Label placed on form, gets value in derived form.
        /// </summary>
        protected Label label12;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ImageCollection vertGridImages;
        
        /// <summary>
        /// Panel placed on form, gets value in derived form.
        /// </summary>
        protected Caltevan.Windows.Forms.Panel pnlTopRightR;
        
        /// <summary>
        /// Panel placed on form, gets value in derived form.
        /// </summary>
        protected Caltevan.Windows.Forms.Panel pnlTopRightL;
        
        /// <summary>
        /// Header panel above the details.
        /// </summary>
        protected HeaderPanel headerPanel2;
        
        /// <summary>
        /// Header panel at the top of the form.
        /// </summary>
        protected HeaderPanel headerPanel;
        
        /// <summary>
        /// Hidden temporary single row inputedit.
        /// </summary>
        protected Caltevan.XtraEditors.InputEdit editTemp;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Caltevan.Windows.Forms.Panel pnlLeftInner;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Action actClearKeepData;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripButton toolClearKeep;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripSeparator toolStripSeparator8;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ToolStripMenuItem actClearKeepToolStripMenuItem;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Action actMasterHelp;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Action actShowHelp;
        
        /// <summary>
        /// Code-rules.
        /// </summary>
        protected CodeDataSetRules codeRules = new CodeDataSetRules( DbConfig.DbSettings, StaticDataSet.LookupData );

        /// <summary>
        /// Mru (most recently used) list.
        /// </summary>
        protected MruList<MruItem> mruList = new MruList<MruItem>(10);

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private float pnlLeftProportion = 0.5F;

        /// <summary>
        /// Constructor.
        /// </summary>
        public BaseGridSplitForm()
        {
            InitializeComponent();
            
            // Captured once from the runtime type, so permission checks use the derived form's
            // full name unless InheritParentAuth replaces it later.
            thisClass = GetType().FullName;
            
            // The no-limit entry is appended after the designer's resource items, so it sits last
            // in the list; OnLoad then selects index 0, the first designer item, so seeks start
            // limited.
            seekMaxItems.Items.Add(Strings.NOMAXLIMIT);
            
            ctlSplitter.SplitterMoving += new SplitterEventHandler(OnPanelSplitterMoving);
            gridControl.FocusedViewChanged += new DevExpress.XtraGrid.ViewFocusEventHandler(OnGridControlFocusedViewChanged);
            gridView.ShownEditor += new EventHandler(Caltevan.XtraEditors.XtraGrid.SetGridEditorMaxlength);
            gridView.Click += new EventHandler(OnGridViewClick);
            gridControl.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(OnGridControlProcessGridKey);
            gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(ShowSeekListInfo);

            vertGrid.ShownEditor += new EventHandler(Caltevan.XtraEditors.XtraVerticalGrid.SetGridEditorMaxlength);
            
            // Rebuilds the whole recent menu on every list change. Only items whose CollKey
            // matches the current user's collection key are shown, and numbering counts shown
            // items only, so hidden items leave no gaps.
            mruList.ListChanged += new EventHandler<EventArgs>(delegate(object i_sender, EventArgs i_e)
            {
                recentToolStripMenuItem.DropDownItems.Clear();

                int itemNo = 0;
                foreach ( MruItem mruItem in mruList.List )
                {
                    if ( mruItem.CollKey == UserCredDataSetRules.CollKey( StaticDataSet.UserCred ) )
                    {
                        ToolStripMenuItem menuItem = new ToolStripMenuItem( ResourceStrings.GetString(948526955) + itemNo.ToString() + ResourceStrings.GetString(948526947) + mruItem.Text );
                        menuItem.Tag = mruItem;
                        recentToolStripMenuItem.DropDownItems.Add( menuItem );
                        itemNo ++;
                    }
                }
            });
            
            // The clicked item's Tag carries the MruItem; OnRecentMenuItemClicked ignores items
            // without one.
            recentToolStripMenuItem.DropDownItemClicked += new ToolStripItemClickedEventHandler(OnRecentMenuItemClicked);
        }

        /// <summary>
        /// Overriden onload.
        /// </summary>
        /// <param name="e">Event's arguments.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            
            if (!DesignMode)
            {
                // The designer-created dsCode is replaced by the shared static code dataset at run
                // time; RetrieveData reads mappings from this instance.
                dsCode = StaticDataSet.Code;
                
                lblHeading.Text = Text;
                // The resource text for the sub-heading is used as a format string with the
                // lower-cased form title as argument {0}; a text without a placeholder is left
                // unchanged.
                lblSubHeading.Text = string.Format(lblSubHeading.Text, Text.ToLower());

                gridControl.ForceInitialize();
                gridView.BestFitMaxRowCount = 30;
                int gridRowHeigth = Utility.CalcGridRowHeight();
                Utility.SetGridRowHeightAll(this, gridRowHeigth);
                seekMaxItems.SelectedIndex = 0;
                
                // rulesDetail must already be set through SetDetailRules by the derived form
                // before load; otherwise this line throws. vertGrid must also be bound to a table
                // that belongs to a DataSet.
                DataTable dt = DataBinding.CurrentDataTable(vertGrid.DataSource);
                rulesDetail.PrepareData(dt.DataSet, false);
                
                // Any edit in the detail table clears skipUnsavedCheck, so a row picked by a seek
                // is protected again once the user changes it.
                dt.ColumnChanged += DataTable_ColumnChanged;

                // Both actions start hidden; derived forms turn them on after base.OnLoad if they
                // support recent items or clear-keep.
                actMruList.Visible = false;
                actClearKeepData.Visible = false;
                BindModFields();

                statusSeekInfo.Width = Utility.ScaleFieldWidth(statusSeekInfo.Width, this);
                statusModified.Width = Utility.ScaleFieldWidth(statusModified.Width, this);
            }
        }

        /// <summary>
        /// Overriden visiblity-changed for ctrl-focus and splitter proportion.
        /// </summary>
        /// <param name="e">Event's arguments.</param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            
            // A form that is disabled while it becomes visible keeps its current focus and
            // splitter width.
            if (Visible && Enabled)
            {
                vertGrid.FocusedRecordCellIndex = 0;
                vertGrid.Focus();
                if (Modal)
                {
                    SetSplitProportion();
                }
            }
        }

        /// <summary>
        /// Overriden resize.
        /// </summary>
        /// <param name="e">Event's arguments.</param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            
            // Pumps pending messages so docked panels finish their layout before the proportion is
            // applied against the new Width.
            System.Windows.Forms.Application.DoEvents();
            
            if (Visible)
            {
                SetSplitProportion();
            }
        }
        
        /// <summary>
        /// Overriden closing.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Only a modal dialog can veto closing because of unsaved data; as an embedded child
            // the host decides through CanDeactivate itself.
            if (Modal)
            {
                e.Cancel = !CanDeactivate();
            }

            base.OnClosing(e);
        }
        
        private void OnPanelSplitterMoving(object sender, SplitterEventArgs e)
        {
            // Stores the split as a fraction of the form width so a later resize keeps the same
            // ratio. Example: SplitX 300 on a 1000 px form gives 0.3.
            pnlLeftProportion = (float)e.SplitX / (float)Width;
        }

        /// <summary>
        /// Get/set panel-splitter proportion for containing pnLeft.
        /// Values outside (0, 1) fall back to 0.5.
        /// </summary>
        protected float SplitProportion
        {
            get { return pnlLeftProportion; }
            set
            {
                // Rejects 0, 1 and anything outside, which would leave one panel empty or negative
                // in width.
                if (value <= 0f || value >= 1f)
                {
                    value = 0.5F;
                }
                pnlLeftProportion = value;
            }
        }

        /// <summary>
        /// Apply the stored panel-splitter proportion to pnlLeft.
        /// </summary>
        protected void SetSplitProportion()
        {
            // A minimized or zero-width form would give a zero panel width and lose the layout, so
            // the stored proportion is applied only once a real width exists.
            if (WindowStateMain == FormWindowState.Minimized || Width == 0)
            {
                return;
            }

            // The private field can still be set to 0 or below by the splitter handler (SplitX 0);
            // such a value is skipped rather than collapsing the list.
            if (pnlLeftProportion > 0)
            {
                // Example: proportion 0.5 on an 800 px form gives pnlLeft 400 px. The inner panel
                // is then sized to keep its left offset and an equal top and bottom margin.
                pnlLeft.Width = (int)(pnlLeftProportion * Width);

                pnlLeftInner.Width = pnlLeft.Width - pnlLeftInner.Left;
                pnlLeftInner.Height = pnlLeft.Height - (pnlLeftInner.Top * 2);
            }

            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Show form as modal popup, with auth check.
        /// </summary>
        /// <param name="owner">Owner form.</param>
        /// <param name="datakey">Pkey to show.</param>
        /// <param name="returndata">Okay-action is hidden if data should not be returned.</param>
        /// <returns>Effectively the selected row.</returns>
        public override DataRow ShowAsPopup(IWin32Window owner, object datakey, bool returndata)
        {
            // Without read access the dialog never opens and the caller receives null, the same as
            // a cancel.
            if (!UserCredDataSetRules.IsUserInRole( StaticDataSet.UserCred, thisClass, AccessLevel.ReadOnly ) )
                return null;

            ModalFormSetup(returndata);
            // Only remembered here; FocusDataKeyRow, called by the derived form, applies the key
            // after the dialog loads.
            seekKeys = new object[] { datakey };
            
            if ( ShowDialog( owner ) == DialogResult.OK )
            {
                // The result is the detail grid's current row, not the grid-list row; it is null
                // if no detail record is bound.
                return CurrentRow();
            }
            else
            {
                return null;
            }
        }
        
        /// <summary>
        /// Show form as modal popup, with auth check.
        /// </summary>
        /// <param name="owner">Owner form.</param>
        /// <param name="datakey">Pkey to show.</param>
        /// <returns>Effectively the selected row.</returns>
        public override DataRow ShowAsPopup(IWin32Window owner, object datakey)
        {
            return ShowAsPopup(owner, datakey, true);
        }
        
        /// <summary>
        /// Show form as modal popup, with auth check.
        /// </summary>
        /// <param name="owner">Owner form.</param>
        /// <param name="datakeys">Pkeys and other seek-keys, e.g. for extra maintenance scenarios.</param>
        /// <param name="returndata">Okay-action is hidden if data should not be returned.</param>
        /// <returns>Effectively the selected row.</returns>
        public override DataRow ShowAsPopup(IWin32Window owner, object[] datakeys, bool returndata)
        {
            // Same read-access gate as the single-key overload; datakeys is kept as passed,
            // including null or empty.
            if ( !UserCredDataSetRules.IsUserInRole( StaticDataSet.UserCred, thisClass, AccessLevel.ReadOnly ) )
                return null;

            ModalFormSetup(returndata);
            seekKeys = datakeys;

            if (ShowDialog(owner) == DialogResult.OK)
            {
                return CurrentRow();
            }
            else
            {
                return null;
            }
        }
        
        /// <summary>
        /// Show form as modal popup.
        /// </summary>
        /// <param name="owner">Owner form.</param>
        /// <param name="datakeys">Pkeys and other seek-keys, e.g. for extra maintenance scenarios.</param>
        /// <returns>Effectively the selected row.</returns>
        public override DataRow ShowAsPopup(IWin32Window owner, object[] datakeys)
        {
            return ShowAsPopup(owner, datakeys, true);
        }

        /// <summary>
        /// Configure form for modal display.
        /// </summary>
        /// <param name="returndata">Okay-action is hidden if data should not be returned.</param>
        private void ModalFormSetup(bool returndata)
        {
            // The designer builds the form borderless for embedding; a popup needs a frame,
            // control box and centring instead.
            FormBorderStyle = FormBorderStyle.Sizable;
            ShowIcon = false;
            ControlBox = true;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            BringToFront();
            
            Utility.SetToolbarHeight(TopToolStripPanel, AppConfig.GlobalOptions.LargeToolbar);
            // The Okay action stays hidden when the caller does not want a row back, leaving only
            // Cancel to close.
            actOkay.Visible = returndata;
            actCancel.Visible = true;
            // Collapses the big heading panel to 1 px to give the dialog more room; 0 is not used
            // here.
            headerPanel.Height = 1;

            ShowMessage();
        }

        /// <summary>
        /// Focus the data-row from the initially passed seek-keys.
        /// A single key is taken as primary-key and the row is shown in the grid.
        /// Otherwise the keys are name/value pairs seeded into the detail row before seeking.
        /// </summary>
        protected void FocusDataKeyRow()
        {
            if (seekKeys == null)
                return;
            
            // A first key that has no value means "start empty": the detail is cleared and no seek
            // runs.
            if (seekKeys.Length > 0 && !Field.HasValue(seekKeys[0]))
            {
                ClearData();
                return;
            }
            
            int i;

            DataTable dtgrid = DataBinding.CurrentDataTable( gridControl.MainView.DataSource );
            // The grid list is emptied before the seek so only the result of this key is shown.
            dtgrid.Clear();
            if (seekKeys.Length == 1)
            {
                // A single key fills only the first primary-key column, so it assumes a grid table
                // with a one-column primary key.
                DataRow firstRw = dtgrid.NewRow();
                firstRw[dtgrid.PrimaryKey[0].ColumnName] = seekKeys[0];
                
                GetData( firstRw );
                BindingSource src = gridControl.MainView.DataSource as BindingSource;
                if (src == null)
                    return;

                // Finds the fetched key in the list; when the list lacks it (pos -1) the detail is
                // still loaded but the list focus stays put.
                int pos = src.Find(dtgrid.PrimaryKey[0].ColumnName, seekKeys[0]);
                if (pos >= 0)
                {
                    src.Position = pos;
                    gridView.MakeRowVisible( gridView.FocusedRowHandle, false );
                }
            }
            else // Show row in vertgrid with customized seeding of data.
            {
                // Clearing first makes PrepareData give a fresh detail row that the name/value
                // pairs below are written into.
                ClearData();
                
                DataTable dtrow = DataBinding.CurrentDataTable( vertGrid.DataSource );
                if (dtrow.Rows.Count == 0)
                    return;
                
                string seedFieldNm = null;
                DataRow rw = dtrow.Rows[0];
                // Keys are read in pairs (name, value). An odd trailing name is ignored. A pair
                // whose name equals a fixed resource marker is not copied to the row; its value
                // becomes the argument passed to SeekData.
                for (i = 0; i < seekKeys.Length - 1; i = i + 2)
                {
                    if (Field.ToString(seekKeys[i]) == ResourceStrings.GetString(948526975))
                    {
                        seedFieldNm = Field.ToString(seekKeys[i + 1]);
                    }
                    else
                    {
                        // The column name must exist in the detail table, otherwise the indexer
                        // throws.
                        rw[ Field.ToString(seekKeys[i]) ] = seekKeys[i + 1];
                    }
                }
                SeekData( seedFieldNm );
            }
        }

        /// <summary>
        /// Inherit the authentication for class-name passed.
        /// </summary>
        /// <param name="classname">Form to inherit permissions from.</param>
        public void InheritParentAuth(string classname)
        {
            // Lets a popup check permissions under another form's name; call it before
            // ShowAsPopup, since the check there reads thisClass.
            thisClass = classname;
        }

        /// <summary>
        /// Get currently selected data-row of the detail grid.
        /// </summary>
        /// <returns></returns>
        protected DataRow CurrentRow()
        {
            BindingSource src = vertGrid.DataSource as BindingSource;
            // Position -1 means the binding has no current record, for example an empty table.
            if ( src == null || src.Position < 0 ) return null;
            
            DataRowView rwv = src.Current as DataRowView;
            if ( rwv == null ) return null;
            
            return rwv.Row;
        }
        
        /// <summary>
        /// Get/set enabled state of all actions.
        /// </summary>
        protected bool EnableActions
        {
            get { return actionList.Enabled; }
            set { actionList.Enabled = value; }
        }
        
        /// <summary>
        /// Set detail-form data-rules.
        /// </summary>
        /// <param name="rules"></param>
        protected void SetDetailRules( DataSetRules rules )
        {
            rulesDetail = rules;
        }
        
        /// <summary>
        /// Get/set visibility for maximum-limiter in seeking data.
        /// </summary>
        protected bool ShowMaxSearch
        {
            get { return seekMaxItems.Visible; }
            set
            {
                seekMaxItems.Visible = value;
                toolStripLabel1.Visible = value;
                toolStripSeparator11.Visible = value;
            }
        }
        
        #region grid2dataset_logic
        
        /// <summary>
        /// Validate if okay to leave current form.
        /// Flushes data and asks the user if detail-data is unsaved.
        /// </summary>
        public override bool CanDeactivate()
        {
            // With the global option off, or for users without write rights, leaving never prompts
            // and any edits stay in the table.
            if ( AppConfig.GlobalOptions.ConfirmUnsaved )
            {
                if ( UserCredDataSetRules.IsUserInRole( StaticDataSet.UserCred, thisClass, AccessLevel.ReadWrite ) )
                {
                    // Set right after a seek or a load of a single hit, so moving through freshly
                    // found rows does not ask; any column change clears it.
                    if ( skipUnsavedCheck )
                        return true;

                    DataTable dt = DataBinding.CurrentDataTable( vertGrid.DataSource );
                    // Pending editor values are pushed into the table first, otherwise the last
                    // typed value would not count as a change.
                    Utility.EndCurrentEdits( this, this.components, dt.DataSet );

                    if ( ( HasDataChanges(dt) ) )
                    {
                        using (MsgForm msgWin = new MsgForm())
                        {
                            msgWin.ShowIcon = System.Windows.Forms.MessageBoxIcon.Question;
                            msgWin.ShowMsg = Strings.NOTSAVED;
                            msgWin.ShowDesc = Strings.NOTSAVEDMSG;
                            msgWin.ShowDescBackColor = System.Drawing.SystemColors.Info;
                            msgWin.ShowButtons = System.Windows.Forms.MessageBoxButtons.OKCancel;
                            
                            // Only a No answer discards the edits and allows leaving; every other
                            // result, including OK and Cancel, keeps the user on the form.
                            if ( msgWin.ShowDialog( this ) != DialogResult.No )
                            {
                                return false;
                            }
                            // Lets the message box repaint away before the data is reset.
                            System.Windows.Forms.Application.DoEvents();
                        }
                        try
                        {
                            // A failing reject is ignored because the table is prepared anew on
                            // the next line anyway.
                            RejectChanges(dt);
                        }
                        catch
                        {
                        }
                        // Rebuilds the detail data after the reject so the grid shows a consistent
                        // row again.
                        rulesDetail.PrepareData(dt.DataSet, false);
                        return true;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Check if edits/additions/deletes exist in passed table.
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public virtual bool HasDataChanges( DataTable dt )
        {
            // The second argument is passed as true; derived forms override this to check related
            // tables too.
            return DataSetRules.HasChanges( dt, true );
        }
        
        /// <summary>
        /// Simple reject-changes for passed table.
        /// </summary>
        /// <param name="dt"></param>
        public virtual void RejectChanges( DataTable dt )
        {
            dt.RejectChanges();
        }

        /// <summary>
        /// Clear everything and make room for new data.
        /// </summary>
        protected virtual void ClearData()
        {
            DataTable dtrow = DataBinding.CurrentDataTable( vertGrid.DataSource );
            
            // The true flag sets up the detail as new, unlike the false used after undo or reject.
            rulesDetail.PrepareData(dtrow.DataSet, true);

            // Removes the yellow marking that a seek stopped at the row limit.
            seekMaxItems.BackColor = System.Drawing.SystemColors.Window;

            ShowMessage();
        }
        
        /// <summary>
        /// Clear data except keepfields.
        /// </summary>
        protected virtual void ClearKeepData()
        { }
        
        /// <summary>
        /// Get/set clear-keep visibility.
        /// </summary>
        protected bool ClearKeepVisible
        {
            get { return actClearKeepData.Visible; }
            set { actClearKeepData.Visible = value; }
        }
        
        /// <summary>
        /// Hook called after the seek-list position info has been updated.
        /// </summary>
        protected virtual void ConfirmClear()
        { }
        
        /// <summary>
        /// Show details of the clicked grid row.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnGridViewClick(object sender, EventArgs e)
        {
            try
            {
                // Only mouse clicks go on; a click raised without mouse data is ignored.
                if ((e as DevExpress.Utils.DXMouseEventArgs) == null)
                    return;

                // Clicks on headers, group rows or empty space have a negative handle and do not
                // load details.
                if (gridView.CalcHitInfo( ((DevExpress.Utils.DXMouseEventArgs)e).Location ).RowHandle < 0)
                    return;

                if (gridView.FocusedRowHandle < 0)
                    return;

                DataRow rw = gridView.GetDataRow(gridView.FocusedRowHandle);
                if (rw == null) return;

                GetData(rw);

                System.Windows.Forms.Application.DoEvents();
            }
            catch (IndexOutOfRangeException)
            {
                ClearData();
            }
        }

        /// <summary>
        /// User presses space in grid to show detail, left/minus collapses the group.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnGridControlProcessGridKey(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space) // Retrieve-data.
            {
                // Space is always consumed here, even when no row is focused, so the grid never
                // gets it.
                e.Handled = true;
                
                try
                {
                    if (gridView.FocusedRowHandle < 0)
                        return;

                    DataRow rw = gridView.GetDataRow(gridView.FocusedRowHandle);
                    if (rw == null) return;

                    GetData(rw);

                    System.Windows.Forms.Application.DoEvents();
                }
                catch (IndexOutOfRangeException)
                {
                    ClearData();
                }
            }
            else if (e.KeyData == Keys.Left || e.KeyData == Keys.Subtract)
            {
                int gridParentRow = gridView.GetParentRowHandle(gridView.FocusedRowHandle);
                // GetParentRowHandle returns Int32.MinValue for a row without a group; the key
                // then goes on to the grid as usual.
                if (gridParentRow != System.Int32.MinValue)
                {
                    // Collapses the group and moves focus and selection onto the group row, so the
                    // user does not stay on a hidden row.
                    gridView.CollapseGroupRow(gridParentRow);
                    gridView.ClearSelection();
                    gridView.SelectRow(gridParentRow);
                    gridView.FocusedRowHandle = gridParentRow;
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Seek data in list and auto-retrieve details.
        /// </summary>
        /// <param name="param">Param to use in seek in inherited form.</param>
        protected virtual void SeekData(string param)
        {
            try
            {
                ShowMessage( PanelMessageType.Info, Strings.SEEKWAIT );
                Cursor.Current = Cursors.WaitCursor;
                seekMaxItems.BackColor = System.Drawing.SystemColors.Window;

                DataTable dtgrid = DataBinding.CurrentDataTable(gridControl.MainView.DataSource);
                // Empties the list before the new search; the detail row stays as the source of
                // criteria.
                dtgrid.Clear();

                // Close editors before the current row is used as seek-criteria.
                vertGrid.CloseEditor();
                // Clears limits and settings left over from the previous seek on this table before
                // new ones are set.
                DataTableRules.ClearTableProps(dtgrid);

                int seekmaxint = -1; // Default max value, no max-limit.
                if (!seekMaxItems.Text.Equals(Strings.NOMAXLIMIT))
                {
                    // The combo text must be an integer unless it is the no-limit entry; a
                    // non-numeric text throws and ends up in the catch as a seek error.
                    seekmaxint = Convert.ToInt32(seekMaxItems.Text);
                    DataTableRules.SetSelectMaxRows(dtgrid, seekmaxint);
                }

                DataRow rwseek;
                // The current detail row may be null when nothing is bound;
                // PrepSearchFieldsAndSort must cope with that.
                DataRow rworig = CurrentRow();
                rwseek = dtgrid.NewRow();
                // The base version leaves the criteria row empty and returns a null sort, which a
                // plain seek-all passes on.
                string sort = PrepSearchFieldsAndSort(rwseek, rworig);

                DataSetRules.SeekDataDirect(DbConfig.DbSettings, dtgrid, rwseek, sort);

                // One hit is focused and its details loaded at once, and the unsaved check is
                // skipped for that load.
                if ( gridView.DataRowCount == 1 ) // Show data-details immediately if only one row.
                {
                    gridView.FocusedRowHandle = 0;
                    skipUnsavedCheck = true;

                    DataRow rw = gridView.GetDataRow(0);
                    GetData(rw);
                }
                else if ( gridView.DataRowCount > 1 )
                {
                    // Automatically expand grid if grouping is used.
                    if ( gridView.GetRow( -1 ) != null )
                        if ( gridView.GetRow( -2 ) == null )
                            gridView.ExpandGroupRow( -1 );

                    skipUnsavedCheck = true;

                    // Example: limit 100 and 100 rows back counts as "maybe more", so the combo
                    // turns yellow and the limit message shows; 99 rows means complete.
                    if ( seekmaxint < 0 || gridView.DataRowCount < seekmaxint )
                    {
                        ShowMessage();
                    }
                    else
                    {
                        ShowMessage( PanelMessageType.Info, Strings.SEEKMAXROWS );
                        seekMaxItems.BackColor = Color.Yellow;
                    }
                }
                else ShowMessage( PanelMessageType.Info, Strings.SEEKNOTFOUND );
            }
            catch (System.Exception E)
            {
                Caltevan.Common.Logger.LogError(E);
                ShowMessage( PanelMessageType.Error, Strings.SEEKERROR, E.ToString() );
            }
            finally
            {
                // The cursor is restored on every path, also after an error.
                Cursor.Current = Cursors.Default;
            }
        }
        
        /// <summary>
        /// Prepare seek-criteria and sort for seek.
        /// Base case sets nothing and returns no sort.
        /// </summary>
        /// <param name="rwSeek"></param>
        /// <param name="rwOrg"></param>
        /// <returns></returns>
        protected virtual string PrepSearchFieldsAndSort(DataRow rwSeek, DataRow rwOrg)
        {
            return null;
        }

        /// <summary>
        /// Print the grid-list.
        /// </summary>
        protected virtual void PrintList()
        {
            // Prints the grid list under the system name and the form heading.
            Caltevan.XtraEditors.XtraPrinting.PrintComponent(gridControl, SysConfig.Value.SystemName, lblHeading.Text, this);
        }
        
        /// <summary>
        /// Reset detail-data, reset changes in datarow and refresh vertgrid.
        /// </summary>
        protected virtual void ResetUnsavedData()
        {
            try
            {
                DataTable dt = DataBinding.CurrentDataTable( vertGrid.DataSource );
                if (dt == null) return;
                
                // The open editor is closed first so its pending value is part of what is
                // rejected.
                vertGrid.CloseEditor();
                RejectChanges(dt);
                rulesDetail.PrepareData(dt.DataSet, false);
                vertGrid.Refresh();
                
                ShowMessage();
            }
            catch (System.Exception E)
            {
                Caltevan.Common.Logger.LogError(E);
                ShowMessage( PanelMessageType.Error, Strings.SYSTEMERROR, E.ToString() );
            }
        }
        
        /// <summary>
        /// Repeat data, empty in base form.
        /// </summary>
        protected virtual void RepeatData()
        {}

        /// <summary>
        /// Move in grid-view with data in vert-grid.
        /// </summary>
        /// <param name="offset">Positive/negative scroll value.</param>
        private void MoveInGrid(int offset)
        {
            try
            {
                int rwpos = gridView.FocusedRowHandle;
                // On a group row the step is not used; focus jumps to that group's first data row.
                if (gridView.IsGroupRow(rwpos))
                {
                    rwpos = gridView.GetDataRowHandleByGroupRowHandle(rwpos);
                }
                else
                {
                    // Example: focused handle 4 with offset -1 goes to handle 3; going past either
                    // end gives no row.
                    rwpos += offset;
                }

                DataRow rw = gridView.GetDataRow(rwpos);
                // Past either end no row exists; the user is told and the focus stays put.
                if (rw == null)
                {
                    ShowMessage( PanelMessageType.Info, Strings.SCROLLNOTFOUND );
                    return;
                }

                gridView.FocusedRowHandle = rwpos;
                GetData(rw);
            }
            catch (IndexOutOfRangeException)
            {
                // An exception at the first or last row is treated as the end of the list;
                // elsewhere the detail is cleared.
                if (gridView.IsFirstRow || gridView.IsLastRow)
                {
                    ShowMessage( PanelMessageType.Info, Strings.SCROLLNOTFOUND );
                }
                else
                {
                    ClearData();
                }
            }
        }

        /// <summary>
        /// Get data for specified datarow.
        /// Copies the primary-key values and gets the details from db.
        /// </summary>
        /// <param name="rw">Passthru.</param>
        protected virtual void GetData( DataRow rw )
        {
            try
            {
                // The unsaved-data prompt runs before anything is fetched; declining keeps the
                // current detail unchanged.
                if ( !CanDeactivate() )
                    return;

                ShowMessage( PanelMessageType.Info, Strings.GETWAIT );
                Cursor.Current = Cursors.WaitCursor;

                DataTable dtrow = DataBinding.CurrentDataTable( vertGrid.DataSource );
                DataRow rwnew = dtrow.NewRow();
                // Only primary-key columns present in both tables are copied; a missing column
                // leaves that key part empty in the fetch row.
                foreach ( DataColumn dc in rwnew.Table.PrimaryKey)
                {
                    DataColumn dcTo;
                    if ((dcTo = rw.Table.Columns[dc.ColumnName]) != null)
                    {
                        rwnew[ dc ] = rw[ dcTo ];
                    }
                }

                // Update is suspended during the fetch so the grid does not redraw for each filled
                // column.
                vertGrid.BeginUpdate();
                try
                {
                    rulesDetail.GetData(dtrow.DataSet, rwnew);
                }
                finally
                {
                    vertGrid.EndUpdate();
                }
                vertGrid.Refresh();

                // A key no longer in the database leaves an empty table, shown as "not found"
                // rather than as an error.
                if (dtrow.Rows.Count == 0)
                {
                    ShowMessage( PanelMessageType.Info, Strings.SEEKNOTFOUND );
                }
                else
                {
                    ShowMessage();
                }
            }
            catch (System.Exception E)
            {
                Caltevan.Common.Logger.LogError(E);
                ShowMessage( PanelMessageType.Error, Strings.GETERROR, E.ToString() );
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Store data from vertgrid to DB and signal success if OK and sync to grid, otherwise message to user.
        /// </summary>
        /// <returns></returns>
        protected virtual bool StoreData()
        {
            bool success = false;

            try
            {
                ShowMessage( PanelMessageType.Info, Strings.STOREWAIT );
                Cursor.Current = Cursors.WaitCursor;

                DataTable dt = DataBinding.CurrentDataTable(vertGrid.DataSource);
                // Flushes open editors into the table; a value still in an editor would otherwise
                // not be stored.
                Utility.EndCurrentEdits(this, this.components, dt.DataSet);
                
                // Only a successful store refreshes the list row and adds a recent item; on
                // failure the user's edits stay in the detail.
                if (rulesDetail.StoreData(dt.DataSet, dt))
                {
                    // The key is built from the detail row after storing, so a key assigned during
                    // the store is used.
                    SyncGridList(CreateGridListKey(), true);
                    AddMruItem();
                    ShowMessage( PanelMessageType.Info, Strings.STOREOK );
                    success = true;
                }
                else if (dt.HasErrors)
                {
                    ShowMessage( PanelMessageType.Error, Strings.DATAERROR );
                }
                else
                {
                    ShowMessage( PanelMessageType.Error, Strings.STOREERROR );
                }
                return success;
            }
            catch (System.Exception E)
            {
                Caltevan.Common.Logger.LogError(E);
                ShowMessage( PanelMessageType.Error, Strings.STOREERROR, E.ToString() );
                return success;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Delete data from vertgrid and signal success if OK and sync to grid, otherwise message to user.
        /// </summary>
        /// <returns></returns>
        protected virtual bool DeleteData()
        {
            bool success = false;
            DataTable dt = DataBinding.CurrentDataTable(vertGrid.DataSource);

            // The open editor is closed before the question is asked, so the user confirms the
            // value now in the row.
            vertGrid.CloseEditor();
            ShowMessage();

            if (!ConfirmDelete()) { return success; }

            try
            {
                ShowMessage( PanelMessageType.Info, Strings.DELETEWAIT );
                Cursor.Current = Cursors.WaitCursor;

                // Key and recent item are taken before the delete, because the detail row no
                // longer has these values afterwards.
                object[] gridListKey = CreateGridListKey();
                MruItem delItem = CreateMruItem();

                if ( rulesDetail.DeleteData( dt.DataSet, dt ) )
                {
                    // Removes the deleted row from the list only when the delete succeeded.
                    SyncGridList( gridListKey, false );
                    DeleteMruItem( delItem );
                    ShowMessage( PanelMessageType.Info, Strings.DELETEOK );
                    success = true;
                }
                else if ( dt.HasErrors )
                {
                    ShowMessage( PanelMessageType.Error, Strings.DATAERROR );
                }
                else
                {
                    ShowMessage( PanelMessageType.Error, Strings.DELETEERROR );
                }
                return success;
            }
            catch (System.Exception E)
            {
                Caltevan.Common.Logger.LogError(E);
                ShowMessage( PanelMessageType.Error, Strings.DELETEERROR, E.ToString() );
                return success;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        
        /// <summary>
        /// Ask the user to confirm delete.
        /// Called by DeleteData().
        /// </summary>
        protected virtual bool ConfirmDelete()
        {
            using (MsgForm msgWin = new MsgForm())
            {
                msgWin.ShowIcon = System.Windows.Forms.MessageBoxIcon.Exclamation;
                msgWin.ShowMsg = Strings.CONFIRMDELETE;
                msgWin.ShowDesc = Strings.DELETE;
                msgWin.ShowDescBackColor = System.Drawing.SystemColors.Info;
                msgWin.ShowButtons = System.Windows.Forms.MessageBoxButtons.OKCancel;
                // Only a Yes answer counts as confirmation; OK or Cancel both return false.
                if ( msgWin.ShowDialog( this ) != DialogResult.Yes )
                {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Allow delete of data.
        /// </summary>
        /// <returns></returns>
        protected virtual bool AllowDelete()
        {
            // The roles are combined with a bitwise OR into one argument; what that means is
            // decided by IsUserInRole.
            bool btn = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.ReadWrite | AccessLevel.Modify );
            // Trick to interact with buttons only if original row exists.
            DataRow rw = CurrentRow();
            // Rows with an Original version come from the database; a new unsaved row cannot be
            // deleted. The non-short-circuit & still needs both parts true.
            return ( rw != null && rw.HasVersion( DataRowVersion.Original ) ) & btn;
        }

        /// <summary>
        /// Sync grid after store or delete (if datarow still exists).
        /// </summary>
        /// <param name="keys"></param>
        /// <param name="updatedata"></param>
        protected virtual void SyncGridList(object[] keys, bool updatedata)
        {
            try
            {
                DataTable dt = DataBinding.CurrentDataTable(gridView.DataSource);
                if (updatedata)
                {
                    // After a store the list row is read again from the database by key, so a new
                    // record also shows up in the list.
                    DataTableRules.RefreshData(DbConfig.DbSettings, dt, keys);
                }
                else
                {
                    // The focused handle is saved and put back after the removal so focus stays at
                    // the same position, which is now the next row.
                    int rwpos = gridView.FocusedRowHandle;
                    // Find needs the grid table's primary key and a key array of matching length
                    // and order.
                    DataRow rwfound = dt.Rows.Find(keys);
                    if (rwfound != null)
                    {
                        dt.Rows.Remove( rwfound );
                    }
                    gridView.FocusedRowHandle = rwpos;
                }
                gridView.SelectRow(gridView.FocusedRowHandle);
            }
            catch {}
        }

        /// <summary>
        /// Build the grid's primary-key values from the current detail row.
        /// </summary>
        /// <returns></returns>
        protected object[] CreateGridListKey()
        {
            DataRow rw = CurrentRow();
            if (rw == null) return null;

            DataTable dtGrid = DataBinding.CurrentDataTable(gridView.DataSource);

            int i;
            // The array always has the grid key's length; columns missing in the detail table
            // leave trailing null entries.
            object[] key = new object[dtGrid.PrimaryKey.Length];
            i = 0;
            DataColumn dcrow = null;

            foreach (DataColumn dc in dtGrid.PrimaryKey)
            {
                if ((dcrow = rw.Table.Columns[dc.ColumnName]) != null)
                {
                    key[i] = rw[dcrow];
                    i ++;
                }
            }

            return key;
        }

        /// <summary>
        /// Add Mru-item to list.
        /// </summary>
        private void AddMruItem()
        {
            // Adds a null entry when the derived form does not override CreateMruItem; MruList
            // must accept that.
            mruList.Add( CreateMruItem() );
        }

        /// <summary>
        /// Delete Mru-item from list.
        /// </summary>
        /// <param name="delItem">Record to delete.</param>
        private void DeleteMruItem( MruItem delItem )
        {
            mruList.Remove( delItem );
        }

        /// <summary>
        /// Create Mru-item, none in base form.
        /// </summary>
        /// <returns></returns>
        protected virtual MruItem CreateMruItem()
        {
            return null;
        }

        /// <summary>
        /// A change of focused view rebinds the modified-by fields to the data source now in use.
        /// </summary>
        private void OnGridControlFocusedViewChanged(object sender, DevExpress.XtraGrid.ViewFocusEventArgs e)
        {
            BindModFields();
        }
        
        private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            skipUnsavedCheck = false;
        }

        /// <summary>
        /// Bind modified user and stamp fields of the detail data.
        /// </summary>
        protected virtual void BindModFields()
        {
            // Note that col2 and fieldDate use the same resource id; the second binding is keyed
            // by that name.
            string col1 = ResourceStrings.GetString(948525054), col2 = ResourceStrings.GetString(948525032);
            string fieldUser = ResourceStrings.GetString(948524954);
            string fieldDate = ResourceStrings.GetString(948525032);

            try
            {
                // Old bindings are removed first; DataBindings throws when a property is bound
                // twice.
                if ( DataBindings[col1] != null )
                    DataBindings.Remove( DataBindings[col1] );
                if ( DataBindings[col2] != null )
                    DataBindings.Remove( DataBindings[col2] );
            }
            catch
            {}

            // Blanks the modified-by status until the new binding supplies values.
            ShowModified(string.Empty, string.Empty);

            object ds = vertGrid.DataSource;
            // With a data member the field path becomes member plus separator plus field,
            // otherwise just the field name.
            string datamember = string.IsNullOrEmpty(vertGrid.DataMember) ? string.Empty : vertGrid.DataMember + ResourceStrings.GetString(948524948);
            
            if (ds == null)
                return;

            try
            {
                // Binding fails when the source lacks these fields; the error is swallowed so
                // forms without them still load.
                DataBindings.Add(col1, ds, datamember + fieldUser);
                DataBindings.Add(col2, ds, datamember + fieldDate);
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// Retrieving of various key-values from forms.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public override object RetrieveData( string key )
        {
            // Only one key is recognised; any other key, and null, gives null.
            if ( key == null ) return null;

            if (key.Equals(ResourceStrings.GetString(948524940)))
            {
                int collID = UserCredDataSetRules.CollID( StaticDataSet.UserCred );
                DataTable dt = DataBinding.CurrentDataTable(vertGrid.DataSource);
                int typ = codeRules.GetMappingType(dsCode, dt.TableName, collID);
                // Mapping type 2 answers true, 1 false, and any other value null, meaning "not
                // set".
                if (typ == 2)
                    return true;
                else if (typ == 1)
                    return false;
                else
                    return null;
            }
            else
                return null;
        }

        /// <summary>
        /// Indicate with row image if something has been entered to children; expands the row instead if error.
        /// </summary>
        /// <param name="rowMain"></param>
        protected static void IndicateVGridRowData(DevExpress.XtraVerticalGrid.Rows.BaseRow rowMain)
        {
            int indx = -1;
            DataRow rw;
            bool err = false;

            DevExpress.XtraVerticalGrid.VGridControl Vg = rowMain.Grid as DevExpress.XtraVerticalGrid.VGridControl;
            
            if (Vg == null)
                return;

            DataRowView rwv = Vg.GetRecordObject( Vg.FocusedRecord ) as DataRowView;
            if (rwv == null) return;

            rw = rwv.Row;
            
            // Only a collapsed section is looked at; expanded sections keep their image as it is.
            if (!rowMain.Expanded && rw != null)
            {
                foreach (BaseRow row in rowMain.ChildRows)
                {
                    if (row is MultiEditorRow)
                    {
                        MultiEditorRow me = (MultiEditorRow)row;
                        if (me.Visible == true)
                        {
                            foreach (MultiEditorRowProperties mulp in me.PropertiesCollection)
                            {
                                if (!string.IsNullOrEmpty(mulp.FieldName))
                                {
                                    // Image 1 marks that at least one visible child field has a
                                    // value; -1 means none.
                                    if (Field.HasValue(rw[mulp.FieldName]))
                                        indx = 1;
                                    if (Field.HasValue(rw.GetColumnError(mulp.FieldName)))
                                        err = true;
                                }
                            }
                        }
                    }
                    else if (row is EditorRow)
                    {
                        EditorRow ed = (EditorRow)row;

                        if (ed.Visible == true && !string.IsNullOrEmpty(ed.Properties.FieldName))
                        {
                            if (Field.HasValue(rw[ed.Properties.FieldName]))
                                indx = 1;
                            if (Field.HasValue(rw.GetColumnError(ed.Properties.FieldName)))
                                err = true;
                        }
                    }
                }
                // A child with an error opens the section and drops the image so the error can be
                // seen directly.
                if (err)
                {
                    rowMain.Expanded = true;
                    indx = -1;
                }
            }
            // The image is set only when it changes, which avoids a redraw on each update pass.
            if (indx != rowMain.Properties.ImageIndex)
                rowMain.Properties.ImageIndex = indx;
        }

        /// <summary>
        /// Set row indicators for master and child-rows.
        /// </summary>
        protected virtual void IndicateRowData()
        { }
        
        /// <summary>
        /// Process Save and Cancel hotkeys.
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        [SecurityPermissionAttribute( SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode )]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F9)
            {
                // F9 presses the commit button, so it follows the same enabled state and store
                // path as a click.
                btnCommit.PerformClick();
            }
            else if (keyData == Keys.Escape && Modal)
            {
                // Escape is handled only in a modal dialog; setting DialogResult closes it, and
                // OnClosing may still veto.
                DialogResult = DialogResult.Cancel;
            }
            else return base.ProcessCmdKey(ref msg, keyData);
            // Reached only for F9 or a modal Escape, which marks the key as handled.
            return true;
        }

        /// <summary>
        /// Check if user has only 'read' access in form.
        /// </summary>
        /// <returns></returns>
        protected bool AccessReadOnly()
        {
            return !UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.ReadWrite);
        }
        #endregion grid2dataset_logic

        #region implementing_iportfolio
        /// <summary>
        /// Place fixed toolbar in toolbar manager.
        /// </summary>
        /// <param name="panel"></param>
        /// <param name="visible"></param>
        public override void ParentToolStrip(ToolStripPanel panel, bool visible)
        {
            if (visible)
            {
                panel.Join(toolStrip);
            }
            else
            {
                panel.Controls.Remove(toolStrip);
            }
        }

        /// <summary>
        /// Merge menustrip as top-level as dictated by client caller.
        /// </summary>
        /// <param name="strip"></param>
        /// <param name="visible"></param>
        public override void ParentMenuStrip(MenuStrip strip, bool visible)
        {
            if (visible)
            {
                ToolStripManager.Merge(menuStripMain, strip);
            }
            else
            {
                ToolStripManager.RevertMerge(strip, menuStripMain);
            }
            // The form's own menu is hidden once merged into the host's menu, and stays hidden
            // after unmerging.
            menuStripMain.Visible = false;
        }

        /// <summary>
        /// Display modifications and errors in main hosts statusbar.
        /// </summary>
        /// <param name="strip"></param>
        /// <param name="visible"></param>
        public override void ParentStatusStrip(StatusStrip strip, bool visible)
        {
            if (visible)
            {
                // The host strip is emptied first so only this form's status items show.
                strip.Items.Clear();
                ToolStripManager.Merge(statusStrip, strip);
            }
            else
            {
                ToolStripManager.RevertMerge(strip, statusStrip);
            }
            statusStrip.Visible = false;
        }

        /// <summary>
        /// Visualize information regarding last modification made by user.
        /// </summary>
        /// <param name="moduser"></param>
        /// <param name="moddate"></param>
        public override void ShowModified(string moduser, string moddate)
        {
            // Both values must be non-null, since Trim is called on them.
            statusModified.Text = moduser.Trim() + ResourceStrings.GetString(948524981) + moddate.Trim();
        }
        #endregion implementing_iportfolio

        #region extras

        /// <summary>
        /// Display message in information-panel with currently selected record-no of total no of selected records.
        /// </summary>
        public void ShowSeekListInfo(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            DevExpress.XtraGrid.Views.Base.BaseView view = sender as DevExpress.XtraGrid.Views.Base.BaseView;
            if (view == null || view.DataRowCount == 0)
            {
                statusSeekInfo.Text = string.Empty;
                return;
            }
            
            try
            {
                // A negative handle, such as a group row, shows only the total number of rows.
                if (e.FocusedRowHandle < 0) // No data-row focused, show total count.
                {
                    statusSeekInfo.Text = view.DataRowCount.ToString();
                }
                else
                {
                    // Shows a 1-based position. Example: handle 0 of 25 rows formats as 1 and 25.
                    statusSeekInfo.Text = string.Format( ResourceStrings.GetString(948524973), (e.FocusedRowHandle + 1).ToString(), view.DataRowCount.ToString() );
                }
                // Runs after every focus move so derived forms can react to the change in the
                // list.
                ConfirmClear();
            }
            catch
            {
                statusSeekInfo.Text = string.Empty;
            }
        }
        
        /// <summary>
        /// Display message in status-message-panel with various icon- and color-coding.
        /// </summary>
        public override void ShowMessage(PanelMessageType type, string text, string info)
        {
            base.ShowMessage(statusMessage, statusMessageType, type, text, info, Strings.SYSTEMERROR);
        }

        #region term_codesplitform

        /// <summary>
        /// Click on seek-all button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void seekAll_Execute(object sender, EventArgs e)
        {
            SeekData( null );
        }
        
        /// <summary>
        /// Click on seek-active button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void seekActive_Execute(object sender, EventArgs e)
        {
            SeekData(ResourceStrings.GetString(948526874));
        }
        
        private void seekActive_Update(object sender, EventArgs e)
        {
            Action act = (Action)sender;
            DataRow rw = CurrentRow();
            // Seeks are allowed only from a new, not yet stored detail row, so a loaded record is
            // not used as criteria.
            bool isnew = rw != null && !rw.HasVersion( DataRowVersion.Original );
            act.UpdateEx(act.Visible & isnew, act.Visible, false);
        }
        
        /// <summary>
        /// Click on seek-passive button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void seekPassive_Execute(object sender, EventArgs e)
        {
            SeekData(ResourceStrings.GetString(948526866));
        }
        
        private void seekPassive_Update(object sender, EventArgs e)
        {
            Action act = (Action)sender;
            DataRow rw = CurrentRow();
            bool isnew = rw != null && !rw.HasVersion( DataRowVersion.Original );
            act.UpdateEx(act.Visible & isnew, act.Visible, false);
        }

        /// <summary>
        /// Set focus to the grid-list.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void focusList_Execute(object sender, EventArgs e)
        {
            gridView.Focus();
        }

        /// <summary>
        /// Show previous record of the list.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void actShowPrev_Execute(object sender, EventArgs e)
        {
            MoveInGrid(-1);
        }

        private void actShowPrev_Update(object sender, EventArgs e)
        {
            // Needs at least two rows; with one row there is nothing to move to.
            bool enabled = gridView.DataRowCount > 1;
            ((Action)sender).Enabled = enabled;
        }
        
        private void actShowNext_Update(object sender, EventArgs e)
        {
            bool enabled = gridView.DataRowCount > 1;
            ((Action)sender).Enabled = enabled;
        }

        /// <summary>
        /// Clear fields.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void clear_Execute(object sender, EventArgs e)
        {
            if (!CanDeactivate())
            {
                return;
            }
            ClearData();
        }
        
        private void clear_Update(object sender, EventArgs e)
        {
            Action act = (Action)sender;
            act.UpdateEx(act.Visible, act.Visible, false);
            // The Update handler also refreshes the detail section images, which keeps them
            // current on each idle pass.
            IndicateRowData();
        }

        private void clearKeep_Update(object sender, EventArgs e)
        {
            Action act = (Action)sender;
            act.UpdateEx(act.Visible, act.Visible, false);
            IndicateRowData();
        }
        
        private void undo_Update(object sender, EventArgs e)
        {
            Action act = (Action)sender;
            act.UpdateEx(act.Visible, act.Visible, false);
        }

        /// <summary>
        /// Repeat data.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void repeat_Execute(object sender, EventArgs e)
        {
            RepeatData();
        }
        
        private void printList_Update(object sender, EventArgs e)
        {
            Action act = (Action)sender;
            // Printing needs at least one row in the list.
            act.UpdateEx(act.Visible && gridView.RowCount > 0, act.Visible, false);
        }

        /// <summary>
        /// Store data.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void store_Execute(object sender, EventArgs e)
        {
            StoreData();
        }
        
        private void store_Update(object sender, EventArgs e)
        {
            Action act = (Action)sender;
            bool btn = UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, thisClass, AccessLevel.ReadWrite);
            // Only write rights enable saving; the current row is not checked.
            act.Enabled = btn;
        }

        /// <summary>
        /// Delete data and signal success if OK, otherwise message to user.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void delete_Execute(object sender, EventArgs e)
        {
            DeleteData();
        }

        private void delete_Update(object sender, EventArgs e)
        {
            Action act = (Action)sender;
            act.Enabled = AllowDelete();
        }

        /// <summary>
        /// Keep the cancel action always enabled.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancel_Update(object sender, EventArgs e)
        {
            Action act = (Action)sender;
            // Cancel must always work so a modal dialog can be left even when other actions are
            // off.
            act.Enabled = true;
        }

        /// <summary>
        /// Show the Mru-list.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mruList_Execute(object sender, EventArgs e)
        {
            recentToolStripMenuItem.ShowDropDown();
        }

        /// <summary>
        /// Select a record from a list of Mru-items.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnRecentMenuItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            MruItem rw = e.ClickedItem.Tag as MruItem;
            if (rw == null) return;
            
            DataTable dt = DataBinding.CurrentDataTable( gridView.DataSource );
            DataRow rwnew = dt.NewRow();
            // Only the first primary-key column is set from the item's Id; the grid table must
            // have a one-column key.
            rwnew[ dt.PrimaryKey[0] ] = rw.Id;
            
            GetData(rwnew);
        }
        
        /// <summary>
        /// Dispose event.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Print the form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMasterPrintClick(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Application.DoEvents();
                // Waits a second after pumping messages so menus and dialogs are gone before the
                // form image is printed.
                Thread.Sleep(1000);
                PrintForm printForm = new PrintForm();
                printForm.Print(actPrintMaster.Text, true, this);
            }
            catch (Exception ex)
            {
                Caltevan.Common.Logger.LogError(ex);
                ShowMessage( PanelMessageType.Error, Strings.PRINTERROR, ex.ToString() );
            }
        }

        /// <summary>
        /// Show help in parentform-window.
        /// </summary>
        /// <param name="sender">Object passthru.</param>
        /// <param name="e">Arguments passthru.</param>
        private void OnMasterHelpClick(object sender, EventArgs e)
        {
            Caltevan.Windows.Forms.ParentForm pf = Utility.GetParentForm(this);
            if (pf == null) return;

            pf.DisplayData(ResourceStrings.GetString(948524637), this);
        }

        /// <summary>
        /// Show detail-help in parentform-window.
        /// </summary>
        /// <param name="sender">Passthru, not used here.</param>
        /// <param name="e">Passthru, not used here.</param>
        private void OnShowHelpClick(object sender, EventArgs e)
        {
            Caltevan.Windows.Forms.ParentForm pf = Utility.GetParentForm(this);
            if (pf == null) return;

            pf.DisplayData(ResourceStrings.GetString(948524614), this);
        }

        #endregion term_codesplitform

        #endregion extras
    }
}

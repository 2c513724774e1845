// Stand-in for the DevExpress grid control (DevExpress.XtraGrid.GridControl): a control on plain
// Windows Forms that shows its MainView's rows in a DataGridView (in virtual mode: the view
// gives the rows, group rows, texts and appearances), edits a cell with the column's
// repository-item editor placed over it (EditorContainer), shows the column totals in a footer
// and hands its rows to printing (IPrintable). Data comes from DataSource and DataMember, read by
// the main view through the form's BindingContext.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Printing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid
{
    [DefaultEvent("Click"), Docking(DockingBehavior.Ask)]
    public class GridControl : EditorContainer, IPrintable
    {
        /// <summary>The handle standing for no row.</summary>
        public const int InvalidRowHandle = int.MinValue;

        /// <summary>The handle of the row in which a new row is typed.</summary>
        public const int NewItemRowHandle = int.MinValue + 1;

        static readonly object processGridKey = new object(), focusedViewChanged = new object();

        readonly GridDataView grid;
        readonly GridFooter footer;
        BaseView mainView;
        object dataSource;
        string dataMember = string.Empty;
        int initCount, updateCount;
        ColumnView editView;
        int editHandle = InvalidRowHandle;
        GridColumn editColumn;
        object editValue;

        public GridControl()
        {
            ViewCollection = new ViewRepositoryCollection(this);
            LevelTree = new GridLevelTree();
            EmbeddedNavigator = new ControlNavigator();
            grid = new GridDataView(this) { Dock = DockStyle.Fill };
            footer = new GridFooter(this) { Dock = DockStyle.Bottom, Visible = false };
            Controls.Add(grid);
            Controls.Add(footer);
            SetStyle(ControlStyles.Selectable, true);
        }

        protected override Size DefaultSize { get { return new Size(400, 200); } }

        internal GridDataView Grid { get { return grid; } }

        #region data and views
        /// <summary>The rows to show: a DataTable, DataView, DataSet (with DataMember), BindingSource or list.</summary>
        [AttributeProvider(typeof(IListSource)), DefaultValue(null)]
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (ReferenceEquals(dataSource, value)) return;
                dataSource = value;
                OnDataChanged();
            }
        }

        /// <summary>The table (or list property) of the DataSource to show.</summary>
        [DefaultValue("")]
        public string DataMember
        {
            get { return dataMember; }
            set
            {
                value = value ?? string.Empty;
                if (dataMember == value) return;
                dataMember = value;
                OnDataChanged();
            }
        }

        void OnDataChanged()
        {
            if (initCount > 0) return;
            EnsureMainView();
            (mainView as ColumnView)?.Bind();
        }

        /// <summary>The view the grid shows.</summary>
        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView == value) return;
                BaseView previous = mainView;
                if (previous is ColumnView)
                {
                    HideViewEditor((ColumnView)previous);
                }
                mainView = value;
                if (value != null && value.GridControl != this) value.GridControl = this;
                (previous as ColumnView)?.Bind();
                if (initCount == 0)
                {
                    (value as ColumnView)?.Bind();
                    ApplyLayout();
                }
                (Events[focusedViewChanged] as ViewFocusEventHandler)?.Invoke(this, new ViewFocusEventArgs());
            }
        }

        /// <summary>The main view (a grid view is made when none is set).</summary>
        [Browsable(false)]
        public BaseView DefaultView { get { EnsureMainView(); return mainView; } }

        /// <summary>The view that has the focus: the main view, as no detail views are shown.</summary>
        [Browsable(false)]
        public BaseView FocusedView { get { return mainView; } }

        /// <summary>The views the designer made for this grid.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ViewRepositoryCollection ViewCollection { get; private set; }

        /// <summary>The views of the grid: the main view and the views of the view collection.</summary>
        [Browsable(false)]
        public BaseViewInfoCollection Views
        {
            get
            {
                var views = new List<BaseView>();
                if (mainView != null) views.Add(mainView);
                foreach (BaseView v in ViewCollection) if (!views.Contains(v)) views.Add(v);
                return new BaseViewInfoCollection(views);
            }
        }

        /// <summary>The detail levels (relations and template views) of the grid.</summary>
        public GridLevelTree LevelTree { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ControlNavigator EmbeddedNavigator { get; private set; }

        public event ViewFocusEventHandler FocusedViewChanged { add { Events.AddHandler(focusedViewChanged, value); } remove { Events.RemoveHandler(focusedViewChanged, value); } }

        /// <summary>Raised for each key pressed in the grid, before the grid handles it.</summary>
        public event KeyEventHandler ProcessGridKey { add { Events.AddHandler(processGridKey, value); } remove { Events.RemoveHandler(processGridKey, value); } }

        internal void RaiseProcessGridKey(KeyEventArgs e) { (Events[processGridKey] as KeyEventHandler)?.Invoke(this, e); }

        void EnsureMainView()
        {
            if (mainView == null && initCount == 0 && !IsDisposed) MainView = new GridView { GridControl = this };
        }

        /// <summary>Makes the main view and reads the data now, instead of when the grid is first shown.</summary>
        public void ForceInitialize()
        {
            EnsureMainView();
            (mainView as ColumnView)?.Bind();
            ApplyLayout();
        }

        /// <summary>Reads the rows of the data source again.</summary>
        public void RefreshDataSource()
        {
            (mainView as ColumnView)?.Bind();
        }

        public override void BeginInit()
        {
            initCount++;
            base.BeginInit();
        }

        public override void EndInit()
        {
            base.EndInit();
            if (initCount > 0) initCount--;
            if (initCount > 0) return;
            EnsureMainView();
            (mainView as ColumnView)?.Bind();
            ApplyLayout();
        }

        public void BeginUpdate()
        {
            updateCount++;
            grid.SuspendLayout();
        }

        public void EndUpdate()
        {
            if (updateCount == 0) return;
            updateCount--;
            grid.ResumeLayout();
            if (updateCount == 0) ApplyLayout();
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            if (initCount == 0 && dataSource != null) (mainView as ColumnView)?.Bind();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (initCount == 0)
            {
                EnsureMainView();
                ApplyLayout();
            }
        }
        #endregion

        #region focus and input
        /// <summary>True while the grid or its editor has the focus.</summary>
        [Browsable(false)]
        public bool IsFocused { get { return ContainsFocus; } }

        protected override void OnGotFocus(EventArgs e)
        {
            if (ActiveEditor == null && grid.CanFocus)
            {
                grid.Focus();
                return;
            }
            base.OnGotFocus(e);
        }

        public override bool AllowDrop
        {
            get { return base.AllowDrop; }
            set { base.AllowDrop = value; grid.AllowDrop = value; }
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            grid.ContextMenuStrip = ContextMenuStrip;
        }

        // The inner grid passes its events on as the grid control's own.
        internal void RaiseGotFocusFromGrid(EventArgs e) { base.OnGotFocus(e); }
        internal void RaiseKeyDownFromGrid(KeyEventArgs e) { base.OnKeyDown(e); }
        internal void RaiseClickFromGrid(EventArgs e) { base.OnClick(e); }
        internal void RaiseDoubleClickFromGrid(EventArgs e) { base.OnDoubleClick(e); }
        internal void RaiseMouseDownFromGrid(MouseEventArgs e) { base.OnMouseDown(e); }
        internal void RaiseMouseMoveFromGrid(MouseEventArgs e) { base.OnMouseMove(e); }
        internal void RaiseDragEnterFromGrid(DragEventArgs e) { base.OnDragEnter(e); }
        internal void RaiseDragOverFromGrid(DragEventArgs e) { base.OnDragOver(e); }
        internal void RaiseDragDropFromGrid(DragEventArgs e) { base.OnDragDrop(e); }
        internal void RaiseDragLeaveFromGrid(EventArgs e) { base.OnDragLeave(e); }

        /// <summary>Tab, Enter and Escape in the cell editor close it; Tab then moves on in the grid.</summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (ActiveEditor != null && editView != null)
            {
                Keys key = keyData & Keys.KeyCode;
                if (key == Keys.Escape)
                {
                    HideViewEditor(editView);
                    return true;
                }
                if (key == Keys.Enter || key == Keys.Tab)
                {
                    ColumnView view = editView;
                    if (!PostViewEditor(view)) return true;
                    HideViewEditor(view);
                    if (key == Keys.Tab) grid.ProcessKeyFromEditor(new KeyEventArgs(keyData));
                    return true;
                }
            }
            return base.ProcessDialogKey(keyData);
        }
        #endregion

        #region layout and painting (called by the views)
        internal ColumnView ShownView { get { return mainView as ColumnView; } }

        /// <summary>Builds the inner grid's columns and settings from the main view.</summary>
        internal void ApplyLayout()
        {
            if (initCount > 0 || updateCount > 0 || IsDisposed) return;
            ColumnView view = ShownView;
            if (view != null && editView == view) HideViewEditor(view);
            grid.ApplyLayout(view);
            UpdateFooter();
        }

        internal void OnViewLayoutChanged(BaseView view)
        {
            if (view == mainView) ApplyLayout();
        }

        /// <summary>Shows a column's changed caption, width or editor; a change the inner column cannot take re-lays the grid.</summary>
        internal void OnViewColumnChanged(ColumnView view, GridColumn column)
        {
            if (view != mainView || initCount > 0 || updateCount > 0) return;
            if (!grid.UpdateColumn(view, column)) ApplyLayout();
            footer.Invalidate();
        }

        internal void OnViewRowsChanged(ColumnView view)
        {
            if (view != mainView || initCount > 0) return;
            grid.UpdateRows(view);
            footer.Invalidate();
        }

        internal void OnViewFocusedRowChanged(ColumnView view)
        {
            if (view == mainView) grid.SyncCurrentCell(view);
        }

        internal void OnViewSelectionChanged(ColumnView view)
        {
            if (view == mainView) grid.SyncSelection(view);
        }

        internal void InvalidateView(ColumnView view)
        {
            if (view == mainView) grid.Invalidate();
        }

        internal void InvalidateViewRow(ColumnView view, int rowHandle)
        {
            if (view != mainView) return;
            int r = grid.RowIndexOf(view, rowHandle);
            if (r >= 0 && r < grid.RowCount) grid.InvalidateRow(r);
        }

        internal void InvalidateFooter() { footer.Invalidate(); }

        void UpdateFooter()
        {
            var view = mainView as GridView;
            footer.Height = grid.RowTemplate.Height + 4;
            footer.Visible = view != null && view.OptionsView.ShowFooter;
            footer.Invalidate();
        }

        internal int GetDefaultRowHeight() { return grid.RowTemplate.Height; }

        internal int GetTopRowIndex(ColumnView view) { return view == mainView ? grid.GetTopRowIndex(view) : 0; }

        internal void SetTopRowIndex(ColumnView view, int index) { if (view == mainView) grid.SetTopRowIndex(view, index); }

        internal void MakeViewRowVisible(ColumnView view, int rowHandle) { if (view == mainView) grid.MakeRowVisible(view, rowHandle); }

        internal RowVisibleState GetViewRowVisibleState(ColumnView view, int rowHandle)
        {
            return view == mainView ? grid.GetRowVisibleState(view, rowHandle) : RowVisibleState.Hidden;
        }

        internal int GetViewRowHeight(ColumnView view, int rowHandle) { return grid.GetRowHeight(view, rowHandle); }

        internal GridHitInfo CalcViewHitInfo(ColumnView view, Point point) { return grid.CalcHitInfo(view, point); }

        internal GridViewRects GetViewRects(ColumnView view) { return grid.GetViewRects(view); }
        #endregion

        #region cell editor (called by the views)
        internal BaseEdit GetViewEditor(ColumnView view) { return editView == view ? ActiveEditor : null; }

        /// <summary>Opens the editor of the view's focused cell, placed over the cell.</summary>
        internal void ShowViewEditor(ColumnView view)
        {
            if (view != mainView || !Visible) return;
            int handle = view.FocusedRowHandle;
            GridColumn column = view.FocusedColumn ?? grid.CurrentGridColumn;
            if (!view.CanEditCell(handle, column)) return;
            if (ActiveEditor != null && editView == view && editHandle == handle && editColumn == column) return;
            if (ActiveEditor != null && !PostViewEditor(editView)) return;
            HideViewEditor(editView);
            view.SetFocusedColumnCore(column);
            Rectangle cell = grid.GetCellBounds(view, handle, column);
            if (cell.IsEmpty) return;
            object value = view.GetRowCellValue(handle, column);
            RepositoryItem item = view.GetCellEdit(handle, column, value, true);
            if (item is RepositoryItemCheckEdit) return;
            BaseEdit edit;
            try { edit = ActivateEditor(item, new Rectangle(cell.X + grid.Left, cell.Y + grid.Top, cell.Width, cell.Height), value); }
            catch (InvalidOperationException) { return; }
            editView = view;
            editHandle = handle;
            editColumn = column;
            editValue = value;
            if (column.OptionsColumn.ReadOnly) edit.Properties.ReadOnly = true;
            view.RaiseShownEditor(EventArgs.Empty);
        }

        protected override void OnActiveEditorValueChanged(object sender, EventArgs e)
        {
            if (editView != null && sender == ActiveEditor)
                editView.RaiseCellValueChanging(new CellValueChangedEventArgs(editColumn, ActiveEditor.EditValue));
        }

        protected override void OnActiveEditorLeave(object sender, EventArgs e)
        {
            var edit = sender as BaseEdit;
            if (edit == null || !IsHandleCreated) return;
            BeginInvoke((MethodInvoker)delegate
            {
                if (edit == ActiveEditor && editView != null && !edit.EditorContainsFocus && !edit.IsDisposed)
                    editView.CloseEditor();
            });
        }

        /// <summary>Writes the editor's value into the cell when it changed; false when the row refused it.</summary>
        internal bool PostViewEditor(ColumnView view)
        {
            if (view == null || editView != view || ActiveEditor == null) return true;
            object value;
            bool modified = PostEditor(out value);
            if (!modified && Equals(value, editValue)) return true;
            if (ActiveEditor.Properties.ReadOnly) return true;
            try
            {
                view.SetRowCellValue(editHandle, editColumn, value);
                editValue = value;
                return true;
            }
            catch (Exception ex)
            {
                if (ex is System.Reflection.TargetInvocationException && ex.InnerException != null) ex = ex.InnerException;
                MessageBox.Show(FindForm(), ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        internal void HideViewEditor(ColumnView view)
        {
            if (view == null || editView != view) return;
            BaseEdit edit = ActiveEditor;
            int handle = editHandle;
            editView = null;
            editHandle = InvalidRowHandle;
            editColumn = null;
            editValue = null;
            bool hadFocus = edit != null && edit.ContainsFocus;
            HideActiveEditor();
            if (hadFocus && grid.CanFocus) grid.Focus();
            InvalidateViewRow(view, handle);
        }

        internal void RefreshViewEditor(ColumnView view, bool updateEditorValue)
        {
            if (editView != view || ActiveEditor == null) return;
            if (updateEditorValue)
            {
                editValue = view.GetRowCellValue(editHandle, editColumn);
                ActiveEditor.EditValue = editValue;
                ActiveEditor.IsModified = false;
            }
            ActiveEditor.Refresh();
        }

        /// <summary>Closes the editor without saving when the grid scrolls under it.</summary>
        internal void OnGridScroll()
        {
            if (editView != null && PostViewEditor(editView)) HideViewEditor(editView);
        }
        #endregion

        #region printing
        string[] IPrintable.GetPrintHeaders() { return new ViewPrintInfo(ShownView).GetHeaders(); }

        IEnumerable<string[]> IPrintable.GetPrintRows() { return new ViewPrintInfo(ShownView).GetRows(); }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (BaseView v in Views) (v as ColumnView)?.Unbind();
            }
            base.Dispose(disposing);
        }
    }
}

// Part of the DevExpress stand-in (DevExpress.XtraGrid): the DataGridView inside a GridControl.
// It runs in virtual mode over the grid's main view: each DataGridView row is a row the view
// shows (after an optional new-item row), each column a visible GridColumn. Cell values are the
// view's display texts (check states for check-box columns), styles come from the view's
// appearances and style events, group rows are painted across the row with an expand button,
// and the grid's mouse, key and focus events are passed on to the view and the grid control.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Scrolling;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    internal class GridDataView : DataGridView
    {
        const int GroupIndent = 16, GlyphSize = 9;

        readonly GridControl owner;
        readonly Dictionary<int, AppearanceObject> rowAppearances = new Dictionary<int, AppearanceObject>();
        ColumnView view;
        bool syncing;
        int rowOffset;
        Keys pendingKey;

        public GridDataView(GridControl owner)
        {
            this.owner = owner;
            VirtualMode = true;
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            AutoGenerateColumns = false;
            EditMode = DataGridViewEditMode.EditProgrammatically;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            RowHeadersWidth = 24;
            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            DoubleBuffered = true;
            BorderStyle = BorderStyle.None;
            BackgroundColor = SystemColors.Window;
            ShowCellToolTips = false;
        }

        internal ColumnView View { get { return view; } }

        /// <summary>The grid column of the current cell, or null.</summary>
        internal GridColumn CurrentGridColumn { get { return CurrentCell == null ? null : Columns[CurrentCell.ColumnIndex].Tag as GridColumn; } }

        #region layout
        /// <summary>Builds the columns and settings from a view (null clears the grid).</summary>
        internal void ApplyLayout(ColumnView newView)
        {
            view = newView;
            syncing = true;
            try
            {
                RowCount = 0;
                Columns.Clear();
                if (view == null) return;
                var gv = view as GridView;
                bool fill = gv == null || gv.OptionsView.ColumnAutoWidth;
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                RowHeadersVisible = gv == null || gv.OptionsView.ShowIndicator;
                ColumnHeadersVisible = gv == null || gv.OptionsView.ShowColumnHeaders;
                MultiSelect = view.IsMultiSelect;
                StandardTab = gv != null && !gv.OptionsNavigation.UseTabKey;
                AllowUserToOrderColumns = gv != null && gv.OptionsCustomization.AllowColumnMoving;
                AllowUserToResizeColumns = gv == null || gv.OptionsCustomization.AllowColumnResizing;
                AllowUserToResizeRows = gv != null && gv.OptionsCustomization.AllowRowSizing;
                AutoSizeRowsMode = gv != null && gv.OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.DisplayedCells : DataGridViewAutoSizeRowsMode.None;
                BorderStyle = view.BorderStyle == XtraEditors.Controls.BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.FixedSingle;
                CellBorderStyle = gv != null && gv.OptionsView.ShowHorizontalLines == DefaultBoolean.False
                    ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.Single;
                RowTemplate.Height = gv != null && gv.HasRowHeight ? gv.RowHeight : Font.Height + 7;
                ScrollBars = ScrollInfo.GetScrollBars(view);
                AppearanceObject empty = gv != null ? gv.Appearance.Empty : (view as CardView)?.Appearance.EmptySpace;
                BackgroundColor = empty != null && !empty.BackColor.IsEmpty ? empty.BackColor : SystemColors.Window;
                AppearanceObject row = view.RowAppearance;
                DefaultCellStyle.BackColor = row != null && !row.BackColor.IsEmpty ? row.BackColor : SystemColors.Window;
                DefaultCellStyle.ForeColor = row != null && !row.ForeColor.IsEmpty ? row.ForeColor : SystemColors.WindowText;
                if (row != null && row.HasFont) DefaultCellStyle.Font = row.Font;
                foreach (GridColumn c in view.GetVisibleColumnList()) Columns.Add(CreateColumn(c, fill));
                if (fill && Columns.Count > 0) AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                UpdateSortGlyphs();
            }
            finally
            {
                syncing = false;
            }
            UpdateRows(view);
        }

        DataGridViewColumn CreateColumn(GridColumn c, bool fill)
        {
            bool check = c.ColumnEdit is RepositoryItemCheckEdit || (c.ColumnEdit == null && view.GetColumnType(c) == typeof(bool));
            DataGridViewColumn col = check ? new DataGridViewCheckBoxColumn { ThreeState = true }
                : c.ColumnEdit is RepositoryItemPictureEdit ? new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom }
                : (DataGridViewColumn)new DataGridViewTextBoxColumn();
            if (col is DataGridViewImageColumn) col.DefaultCellStyle.NullValue = null;
            col.Tag = c;
            col.Name = c.Name;
            col.HeaderText = c.OptionsColumn.ShowCaption ? c.GetCaption() : string.Empty;
            col.SortMode = DataGridViewColumnSortMode.Programmatic;
            col.MinimumWidth = Math.Max(2, c.MinWidth);
            if (fill) col.FillWeight = Math.Max(1, Math.Min(c.Width, 1000));
            else col.Width = Math.Max(col.MinimumWidth, c.Width);
            col.Resizable = c.OptionsColumn.AllowSize && !c.OptionsColumn.FixedWidth ? DataGridViewTriState.True : DataGridViewTriState.False;
            HorzAlignment h = c.AppearanceCell.TextOptions.HAlignment;
            if (h == HorzAlignment.Default && !check && IsNumeric(view.GetColumnType(c)) && c.ColumnEdit == null) h = HorzAlignment.Far;
            col.DefaultCellStyle.Alignment = h == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight
                : h == HorzAlignment.Center || check ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
            return col;
        }

        /// <summary>Takes a column's caption, width and alignment; false when the column must be made again.</summary>
        internal bool UpdateColumn(ColumnView v, GridColumn c)
        {
            if (v != view || view == null) return false;
            int index = ColumnIndexOf(c);
            if (index < 0) return c.VisibleIndex < 0;
            bool fill = AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill;
            DataGridViewColumn made = CreateColumn(c, fill), col = Columns[index];
            if (made.GetType() != col.GetType()) return false;
            syncing = true;
            try
            {
                col.HeaderText = made.HeaderText;
                col.MinimumWidth = made.MinimumWidth;
                if (fill) col.FillWeight = made.FillWeight;
                else col.Width = made.Width;
                col.Resizable = made.Resizable;
                col.DefaultCellStyle.Alignment = made.DefaultCellStyle.Alignment;
                col.Name = made.Name;
            }
            finally
            {
                syncing = false;
                made.Dispose();
            }
            InvalidateColumn(index);
            return true;
        }

        static bool IsNumeric(Type t)
        {
            return t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(decimal) || t == typeof(double) || t == typeof(float) || t == typeof(byte);
        }

        void UpdateSortGlyphs()
        {
            foreach (DataGridViewColumn col in Columns)
            {
                var c = (GridColumn)col.Tag;
                ColumnSortOrder order = c.SortOrder;
                col.HeaderCell.SortGlyphDirection = order == ColumnSortOrder.Ascending ? SortOrder.Ascending
                    : order == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
            }
        }

        /// <summary>Takes the number of rows the view shows.</summary>
        internal void UpdateRows(ColumnView v)
        {
            if (v != view) return;
            SafeRun(() =>
            {
                syncing = true;
                try
                {
                    rowOffset = view != null && view.IsNewItemRowShown ? 1 : 0;
                    int count = view == null || Columns.Count == 0 ? 0 : view.RowCount + rowOffset;
                    if (RowCount != count) RowCount = count;
                    UpdateSortGlyphs();
                    Invalidate();
                }
                finally
                {
                    syncing = false;
                }
                if (view != null)
                {
                    SyncCurrentCell(view);
                    SyncSelection(view);
                }
            });
        }

        /// <summary>Runs a change of rows or current cell now, or later when the grid is busy with one.</summary>
        void SafeRun(Action action)
        {
            try
            {
                action();
            }
            catch (InvalidOperationException)
            {
                syncing = false;
                if (IsHandleCreated) BeginInvoke(action);
            }
        }
        #endregion

        #region rows and handles
        internal int RowIndexOf(ColumnView v, int rowHandle)
        {
            if (v != view || view == null) return -1;
            if (rowHandle == GridControl.NewItemRowHandle) return rowOffset == 1 ? 0 : -1;
            int visibleIndex = view.GetVisibleIndex(rowHandle);
            return visibleIndex < 0 ? -1 : visibleIndex + rowOffset;
        }

        internal int HandleOf(int rowIndex)
        {
            if (view == null || rowIndex < 0) return GridControl.InvalidRowHandle;
            if (rowIndex < rowOffset) return GridControl.NewItemRowHandle;
            return view.GetVisibleRowHandle(rowIndex - rowOffset);
        }

        int ColumnIndexOf(GridColumn column)
        {
            if (column == null) return -1;
            for (int i = 0; i < Columns.Count; i++) if (Columns[i].Tag == column) return i;
            return -1;
        }

        GridColumn ColumnAt(int columnIndex) { return columnIndex >= 0 && columnIndex < Columns.Count ? Columns[columnIndex].Tag as GridColumn : null; }

        /// <summary>Moves the current cell to the view's focused row and column.</summary>
        internal void SyncCurrentCell(ColumnView v)
        {
            if (syncing || v != view || view == null) return;
            int r = RowIndexOf(view, view.FocusedRowHandle);
            int c = ColumnIndexOf(view.FocusedColumn);
            if (c < 0) c = CurrentCell != null ? CurrentCell.ColumnIndex : FirstFocusableColumn();
            SafeRun(() =>
            {
                syncing = true;
                try
                {
                    if (r < 0 || c < 0 || r >= RowCount || c >= Columns.Count)
                    {
                        if (CurrentCell != null && r < 0) CurrentCell = null;
                    }
                    else
                    {
                        if (CurrentCell == null || CurrentCell.RowIndex != r || CurrentCell.ColumnIndex != c) CurrentCell = this[c, r];
                        if (!MultiSelect && !Rows[r].Selected)
                        {
                            ClearSelection();
                            Rows[r].Selected = true;
                        }
                    }
                }
                finally
                {
                    syncing = false;
                }
            });
            if (view.FocusedColumn == null && c >= 0 && c < Columns.Count) view.SetFocusedColumnCore(ColumnAt(c));
        }

        int FirstFocusableColumn()
        {
            for (int i = 0; i < Columns.Count; i++) if (ColumnAt(i).OptionsColumn.AllowFocus) return i;
            return Columns.Count > 0 ? 0 : -1;
        }

        /// <summary>Selects the rows the view holds selected (multi-select views).</summary>
        internal void SyncSelection(ColumnView v)
        {
            if (v != view || view == null || !MultiSelect) return;
            syncing = true;
            try
            {
                ClearSelection();
                foreach (int handle in view.GetSelectedRows())
                {
                    int r = RowIndexOf(view, handle);
                    if (r >= 0 && r < RowCount) Rows[r].Selected = true;
                }
            }
            finally
            {
                syncing = false;
            }
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            if (syncing || view == null || !MultiSelect) return;
            var handles = new List<int>();
            foreach (DataGridViewRow row in SelectedRows)
            {
                int h = HandleOf(row.Index);
                if (view.IsDataRow(h)) handles.Add(h);
            }
            view.SetSelection(handles);
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (syncing || view == null || CurrentCell == null) return;
            int handle = HandleOf(CurrentCell.RowIndex);
            GridColumn column = ColumnAt(CurrentCell.ColumnIndex);
            syncing = true;
            try
            {
                if (column != view.FocusedColumn)
                {
                    view.CloseEditor();
                    view.SetFocusedColumnCore(column);
                }
                view.FocusedRowHandle = handle;
            }
            finally
            {
                syncing = false;
            }
        }
        #endregion

        #region values and styles
        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            base.OnCellValueNeeded(e);
            if (view == null) return;
            int handle = HandleOf(e.RowIndex);
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (column == null || view.IsGroupRow(handle)) { e.Value = null; return; }
            object value = view.GetRowCellValue(handle, column);
            if (Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                var check = view.GetCellEdit(handle, column, value, true) as RepositoryItemCheckEdit;
                e.Value = check != null ? check.GetCheckState(value)
                    : value is bool ? ((bool)value ? CheckState.Checked : CheckState.Unchecked) : CheckState.Indeterminate;
                return;
            }
            if (Columns[e.ColumnIndex] is DataGridViewImageColumn) { e.Value = ImageData.ToImage(value); return; }
            if (handle == GridControl.NewItemRowHandle && view.GetRow(handle) == null) { e.Value = string.Empty; return; }
            e.Value = view.GetDisplayText(handle, column, value);
        }

        AppearanceObject GetRowAppearance(int rowIndex, int handle)
        {
            AppearanceObject a;
            if (!rowAppearances.TryGetValue(rowIndex, out a))
            {
                a = view.GetRowAppearance(handle);
                if (handle == GridControl.NewItemRowHandle && view is GridView) ColumnView.Merge(a, ((GridView)view).Appearance.TopNewRow);
                rowAppearances[rowIndex] = a;
            }
            return a;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            rowAppearances.Clear();
            base.OnPaint(e);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (view == null || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            int handle = HandleOf(e.RowIndex);
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (column == null || view.IsGroupRow(handle)) return;
            AppearanceObject a = view.GetCellAppearance(handle, column, GetRowAppearance(e.RowIndex, handle));
            if (!a.BackColor.IsEmpty) e.CellStyle.BackColor = a.BackColor;
            if (!a.ForeColor.IsEmpty) e.CellStyle.ForeColor = a.ForeColor;
            if (a.HasFont) e.CellStyle.Font = a.Font;
            if (a.TextOptions.HAlignment != HorzAlignment.Default)
                e.CellStyle.Alignment = a.TextOptions.HAlignment == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight
                    : a.TextOptions.HAlignment == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
            var gv = view as GridView;
            if (gv != null && !MultiSelect && !gv.OptionsSelection.EnableAppearanceFocusedRow)
            {
                e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
                e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
            }
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (view == null || e.Handled || e.ColumnIndex < 0) return;
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (column == null) return;
            if (e.RowIndex == -1)
            {
                if (!view.HasCustomDrawColumnHeader) return;
                view.RaiseCustomDrawColumnHeader(new ColumnHeaderCustomDrawEventArgs());
                return;
            }
            if (!view.HasCustomDrawCell || Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn || Columns[e.ColumnIndex] is DataGridViewImageColumn) return;
            int handle = HandleOf(e.RowIndex);
            if (view.IsGroupRow(handle)) return;
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            var a = new AppearanceObject
            {
                BackColor = selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor,
                ForeColor = selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor,
                Font = e.CellStyle.Font,
            };
            Color back = a.BackColor, fore = a.ForeColor;
            string text = e.FormattedValue as string ?? string.Empty;
            var args = new RowCellCustomDrawEventArgs(a, handle, column, text);
            view.RaiseCustomDrawCell(args);
            if (args.Handled)
            {
                e.Handled = true;
                return;
            }
            if (args.DisplayText == text && a.BackColor == back && a.ForeColor == fore) return;
            using (var b = new SolidBrush(a.BackColor.IsEmpty ? back : a.BackColor)) e.Graphics.FillRectangle(b, e.CellBounds);
            if (!a.BackColor2.IsEmpty) a.FillBackground(e.Graphics, e.CellBounds);
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
            Rectangle r = Rectangle.Inflate(e.CellBounds, -2, 0);
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            DataGridViewContentAlignment align = e.CellStyle.Alignment;
            if (align == DataGridViewContentAlignment.MiddleRight) flags |= TextFormatFlags.Right;
            else if (align == DataGridViewContentAlignment.MiddleCenter) flags |= TextFormatFlags.HorizontalCenter;
            TextRenderer.DrawText(e.Graphics, args.DisplayText ?? string.Empty, a.Font, r, a.ForeColor.IsEmpty ? fore : a.ForeColor, flags);
            e.Handled = true;
        }

        protected override void OnRowPrePaint(DataGridViewRowPrePaintEventArgs e)
        {
            base.OnRowPrePaint(e);
            if (view == null) return;
            int handle = HandleOf(e.RowIndex);
            if (!view.IsGroupRow(handle)) return;
            PaintGroupRow(e.Graphics, e.RowBounds, handle, (e.State & DataGridViewElementStates.Selected) != 0);
            e.Handled = true;
        }

        void PaintGroupRow(Graphics g, Rectangle bounds, int handle, bool selected)
        {
            AppearanceObject app = (view as GridView)?.Appearance.GroupRow;
            Color fore = app != null && !app.ForeColor.IsEmpty ? app.ForeColor : SystemColors.ControlText;
            if (selected)
            {
                using (var b = new SolidBrush(DefaultCellStyle.SelectionBackColor)) g.FillRectangle(b, bounds);
                fore = DefaultCellStyle.SelectionForeColor;
            }
            else if (app != null && !app.BackColor.IsEmpty) app.FillBackground(g, bounds);
            else g.FillRectangle(SystemBrushes.Control, bounds);
            using (var pen = new Pen(GridColor)) g.DrawLine(pen, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
            Rectangle glyph = GlyphBounds(bounds, handle);
            CellPainter.DrawExpandButton(g, glyph, view.GetGroupExpanded(handle));
            var text = new Rectangle(glyph.Right + 6, bounds.Top, Math.Max(0, bounds.Right - glyph.Right - 6), bounds.Height);
            Font font = app != null && app.HasFont ? app.Font : Font;
            TextRenderer.DrawText(g, view.GetGroupRowText(handle), font, text, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
        }

        Rectangle GlyphBounds(Rectangle rowBounds, int handle)
        {
            int x = rowBounds.Left + (RowHeadersVisible ? RowHeadersWidth : 0) - HorizontalScrollingOffset + view.GetGroupLevel(handle) * GroupIndent + 4;
            return new Rectangle(x, rowBounds.Top + (rowBounds.Height - GlyphSize) / 2, GlyphSize - 1, GlyphSize - 1);
        }
        #endregion

        #region mouse
        MouseEventArgs ToOwner(MouseEventArgs e) { return new DXMouseEventArgs(e.Button, e.Clicks, e.X + Left, e.Y + Top, e.Delta); }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            MouseEventArgs o = ToOwner(e);
            view?.RaiseMouseDown(o);
            owner.RaiseMouseDownFromGrid(o);
            if (o is DXMouseEventArgs && ((DXMouseEventArgs)o).Handled) return;
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            MouseEventArgs o = ToOwner(e);
            view?.RaiseMouseMove(o);
            owner.RaiseMouseMoveFromGrid(o);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            view?.RaiseClick(e);
            owner.RaiseClickFromGrid(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            view?.RaiseDoubleClick(e);
            owner.RaiseDoubleClickFromGrid(e);
        }

        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);
            if (view == null || e.ColumnIndex < -1) return;
            if (e.RowIndex == -1)
            {
                if (e.ColumnIndex >= 0) OnHeaderClick(ColumnAt(e.ColumnIndex), e);
                return;
            }
            int handle = HandleOf(e.RowIndex);
            if (view.IsGroupRow(handle))
            {
                Rectangle row = GetRowDisplayRectangle(e.RowIndex, false);
                Rectangle glyph = Rectangle.Inflate(GlyphBounds(row, handle), 3, 3);
                Rectangle cell = e.ColumnIndex >= 0 ? GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false) : GetRowDisplayRectangle(e.RowIndex, false);
                if (e.Button == MouseButtons.Left && glyph.Contains(cell.X + e.X, cell.Y + e.Y))
                    view.SetGroupExpanded(handle, !view.GetGroupExpanded(handle), false);
                return;
            }
            if (e.Button != MouseButtons.Left || e.ColumnIndex < 0) return;
            GridColumn column = ColumnAt(e.ColumnIndex);
            if (Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) { ToggleCheck(handle, column); return; }
            if (view.CanEditCell(handle, column) && IsHandleCreated)
                BeginInvoke((MethodInvoker)delegate { if (view != null && view.FocusedRowHandle == handle && view.FocusedColumn == column) view.ShowEditor(); });
        }

        protected override void OnCellMouseDoubleClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseDoubleClick(e);
            if (view == null || e.RowIndex < 0) return;
            int handle = HandleOf(e.RowIndex);
            if (view.IsGroupRow(handle)) view.SetGroupExpanded(handle, !view.GetGroupExpanded(handle), false);
        }

        void OnHeaderClick(GridColumn column, MouseEventArgs e)
        {
            if (column == null) return;
            var gv = view as GridView;
            if (e.Button == MouseButtons.Right)
            {
                if (gv != null && gv.OptionsMenu.EnableColumnMenu && CanSort(column))
                    new GridViewMenu(gv, column).Show(this, e.Location + new Size(GetColumnDisplayRectangle(ColumnIndexOf(column), false).Location));
                return;
            }
            if (e.Button != MouseButtons.Left || !CanSort(column)) return;
            ColumnSortOrder order = column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            if ((ModifierKeys & Keys.Control) != 0) order = ColumnSortOrder.None;
            view.SortBy(column, order, (ModifierKeys & Keys.Shift) != 0);
        }

        bool CanSort(GridColumn column)
        {
            var gv = view as GridView;
            if (column.OptionsColumn.AllowSort == DefaultBoolean.False) return false;
            return column.OptionsColumn.AllowSort == DefaultBoolean.True || gv == null || gv.OptionsCustomization.AllowSort;
        }

        void ToggleCheck(int handle, GridColumn column)
        {
            if (!view.CanEditCell(handle, column) || column.OptionsColumn.ReadOnly) return;
            object value = view.GetRowCellValue(handle, column);
            var check = view.GetCellEdit(handle, column, value, true) as RepositoryItemCheckEdit;
            if (check != null && check.ReadOnly) return;
            CheckState state = check != null ? check.GetCheckState(value) : value is bool && (bool)value ? CheckState.Checked : CheckState.Unchecked;
            CheckState next = state == CheckState.Checked ? (check != null && check.AllowGrayed ? CheckState.Indeterminate : CheckState.Unchecked)
                : state == CheckState.Unchecked ? CheckState.Checked : CheckState.Unchecked;
            view.SetRowCellValue(handle, column, check != null ? check.GetValueByState(next) : (object)(next == CheckState.Checked));
        }

        /// <summary>What is at a point of the grid control.</summary>
        internal GridHitInfo CalcHitInfo(ColumnView v, Point point)
        {
            var info = new GridHitInfo(point);
            if (v != view || view == null) return info;
            HitTestInfo ht = HitTest(point.X - Left, point.Y - Top);
            switch (ht.Type)
            {
                case DataGridViewHitTestType.Cell:
                    info.RowHandle = HandleOf(ht.RowIndex);
                    if (view.IsGroupRow(info.RowHandle)) info.HitTest = GridHitTest.GroupRow;
                    else
                    {
                        info.HitTest = GridHitTest.RowCell;
                        info.Column = ColumnAt(ht.ColumnIndex);
                    }
                    break;
                case DataGridViewHitTestType.RowHeader:
                    info.RowHandle = HandleOf(ht.RowIndex);
                    info.HitTest = view.IsGroupRow(info.RowHandle) ? GridHitTest.GroupRow : GridHitTest.RowIndicator;
                    break;
                case DataGridViewHitTestType.ColumnHeader:
                    info.Column = ColumnAt(ht.ColumnIndex);
                    info.HitTest = GridHitTest.Column;
                    break;
                default:
                    if (ClientRectangle.Contains(point.X - Left, point.Y - Top)) info.HitTest = GridHitTest.EmptyRow;
                    break;
            }
            return info;
        }
        #endregion

        #region keys and focus
        protected override void OnHandleCreated(EventArgs e)
        {
            // The new handle's first current cell is not a move of the user: the view's focus stays.
            syncing = true;
            try { base.OnHandleCreated(e); }
            finally { syncing = false; }
            if (view != null) SyncCurrentCell(view);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            view?.RaiseGotFocus(e);
            owner.RaiseGotFocusFromGrid(e);
        }

        /// <summary>ProcessGridKey, then the view's and the grid control's KeyDown handlers; true when one handled the key.</summary>
        bool RaiseKeyHandlers(KeyEventArgs e)
        {
            owner.RaiseProcessGridKey(e);
            if (!e.Handled) view?.RaiseKeyDown(e);
            if (!e.Handled) owner.RaiseKeyDownFromGrid(e);
            return e.Handled;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            if (key == Keys.Tab || key == Keys.Enter || key == Keys.Escape)
            {
                if (RaiseKeyHandlers(new KeyEventArgs(keyData))) return true;
                if (key == Keys.Enter && TryShowEditor()) return true;
                pendingKey = keyData;
                bool done = base.ProcessDialogKey(keyData);
                if (done) pendingKey = Keys.None;
                return done;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyData == pendingKey) pendingKey = Keys.None;
            else if (RaiseKeyHandlers(e)) return;
            if (HandleGridKey(e))
            {
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (view != null && !char.IsControl(e.KeyChar) && e.KeyChar != ' ')
            {
                GridColumn column = CurrentGridColumn;
                if (column != null && !(Columns[CurrentCell.ColumnIndex] is DataGridViewCheckBoxColumn) && view.CanEditCell(view.FocusedRowHandle, column))
                {
                    view.ShowEditor();
                    EditorContainer.TypeInto(view.ActiveEditor, e.KeyChar);
                    e.Handled = true;
                    return;
                }
            }
            base.OnKeyPress(e);
        }

        /// <summary>The grid's own keys: F2 and Enter open the editor, Space toggles a check cell, arrows expand groups.</summary>
        bool HandleGridKey(KeyEventArgs e)
        {
            if (view == null) return false;
            int handle = view.FocusedRowHandle;
            if (view.IsGroupRow(handle))
            {
                if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Add) { view.SetGroupExpanded(handle, true, false); return true; }
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Subtract) { view.SetGroupExpanded(handle, false, false); return true; }
                return false;
            }
            if (e.KeyCode == Keys.F2 && e.Modifiers == Keys.None) return TryShowEditor();
            if (e.KeyCode == Keys.Space && e.Modifiers == Keys.None && CurrentCell != null && Columns[CurrentCell.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                ToggleCheck(handle, CurrentGridColumn);
                return true;
            }
            return false;
        }

        bool TryShowEditor()
        {
            if (view == null || CurrentCell == null || Columns[CurrentCell.ColumnIndex] is DataGridViewCheckBoxColumn) return false;
            if (!view.CanEditCell(view.FocusedRowHandle, CurrentGridColumn)) return false;
            view.ShowEditor();
            return view.ActiveEditor != null;
        }

        /// <summary>A key the cell editor passed on when it closed (Tab): the handlers, then the move to the next cell.</summary>
        internal void ProcessKeyFromEditor(KeyEventArgs e)
        {
            if (CanFocus) Focus();
            if (RaiseKeyHandlers(e) || CurrentCell == null) return;
            bool back = (e.Modifiers & Keys.Shift) != 0;
            int c = CurrentCell.ColumnIndex + (back ? -1 : 1), r = CurrentCell.RowIndex;
            if (c >= Columns.Count) { c = 0; r++; }
            else if (c < 0) { c = Columns.Count - 1; r--; }
            if (r >= 0 && r < RowCount && c >= 0) CurrentCell = this[c, r];
        }
        #endregion

        #region scrolling and columns
        protected override void OnScroll(ScrollEventArgs e)
        {
            base.OnScroll(e);
            owner.OnGridScroll();
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            owner.InvalidateFooter();
            if (syncing || AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill) return;
            (e.Column.Tag as GridColumn)?.SetWidthCore(e.Column.Width);
        }

        protected override void OnColumnDisplayIndexChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnDisplayIndexChanged(e);
            if (syncing) return;
            foreach (DataGridViewColumn col in Columns) (col.Tag as GridColumn)?.SetVisibleIndexCore(col.DisplayIndex);
        }

        internal int GetTopRowIndex(ColumnView v)
        {
            if (v != view || !IsHandleCreated || RowCount == 0) return 0;
            return Math.Max(0, FirstDisplayedScrollingRowIndex - rowOffset);
        }

        internal void SetTopRowIndex(ColumnView v, int index)
        {
            if (v != view || RowCount == 0) return;
            int r = Math.Max(0, Math.Min(index + rowOffset, RowCount - 1));
            SafeRun(() => FirstDisplayedScrollingRowIndex = r);
        }

        internal void MakeRowVisible(ColumnView v, int rowHandle)
        {
            int r = RowIndexOf(v, rowHandle);
            if (r < 0 || r >= RowCount || !IsHandleCreated) return;
            SafeRun(() =>
            {
                int first = FirstDisplayedScrollingRowIndex, shown = Math.Max(1, DisplayedRowCount(false));
                if (first < 0 || r < first) FirstDisplayedScrollingRowIndex = r;
                else if (r >= first + shown) FirstDisplayedScrollingRowIndex = Math.Max(0, r - shown + 1);
            });
        }

        internal RowVisibleState GetRowVisibleState(ColumnView v, int rowHandle)
        {
            int r = RowIndexOf(v, rowHandle);
            if (r < 0 || r >= RowCount || !IsHandleCreated) return RowVisibleState.Hidden;
            Rectangle full = GetRowDisplayRectangle(r, false), cut = GetRowDisplayRectangle(r, true);
            if (cut.Height <= 0) return RowVisibleState.Hidden;
            return cut.Height < full.Height ? RowVisibleState.Partially : RowVisibleState.Visible;
        }

        internal int GetRowHeight(ColumnView v, int rowHandle)
        {
            int r = RowIndexOf(v, rowHandle);
            return r >= 0 && r < RowCount ? Rows.SharedRow(r).Height : RowTemplate.Height;
        }

        /// <summary>The cell of a row and column, scrolled into view, in this grid's coordinates.</summary>
        internal Rectangle GetCellBounds(ColumnView v, int rowHandle, GridColumn column)
        {
            int r = RowIndexOf(v, rowHandle), c = ColumnIndexOf(column);
            if (r < 0 || c < 0 || r >= RowCount || !IsHandleCreated) return Rectangle.Empty;
            if (CurrentCell == null || CurrentCell.RowIndex != r || CurrentCell.ColumnIndex != c)
            {
                syncing = true;
                try { CurrentCell = this[c, r]; }
                catch (InvalidOperationException) { return Rectangle.Empty; }
                finally { syncing = false; }
            }
            return GetCellDisplayRectangle(c, r, true);
        }

        internal GridViewRects GetViewRects(ColumnView v)
        {
            Rectangle data = DisplayRectangle;
            int bottom = data.Bottom - (HorizontalScrollBar.Visible ? HorizontalScrollBar.Height : 0);
            int rowsBottom = data.Top + (ColumnHeadersVisible ? ColumnHeadersHeight : 0);
            int shown = v == view && IsHandleCreated && RowCount > 0 ? DisplayedRowCount(true) : 0;
            if (shown > 0)
                rowsBottom = GetRowDisplayRectangle(Math.Min(RowCount - 1, FirstDisplayedScrollingRowIndex + shown - 1), true).Bottom;
            return new GridViewRects { EmptyRows = new Rectangle(Left, Top + rowsBottom, data.Width, Math.Max(0, bottom - rowsBottom)) };
        }
        #endregion

        #region drag and drop (passed on to the grid control)
        protected override void OnDragEnter(DragEventArgs e) { base.OnDragEnter(e); owner.RaiseDragEnterFromGrid(e); }
        protected override void OnDragOver(DragEventArgs e) { base.OnDragOver(e); owner.RaiseDragOverFromGrid(e); }
        protected override void OnDragDrop(DragEventArgs e) { base.OnDragDrop(e); owner.RaiseDragDropFromGrid(e); }
        protected override void OnDragLeave(EventArgs e) { base.OnDragLeave(e); owner.RaiseDragLeaveFromGrid(e); }
        #endregion
    }

    /// <summary>The strip under the rows showing the column totals (GridView.OptionsView.ShowFooter).</summary>
    internal class GridFooter : Control
    {
        readonly GridControl owner;

        public GridFooter(GridControl owner)
        {
            this.owner = owner;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = SystemColors.Control;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, Width, 0);
            GridDataView grid = owner.Grid;
            ColumnView view = grid.View;
            if (view == null) return;
            for (int i = 0; i < grid.Columns.Count; i++)
            {
                var column = grid.Columns[i].Tag as GridColumn;
                if (column == null || column.Summary.Count == 0) continue;
                Rectangle cell = grid.GetColumnDisplayRectangle(i, true);
                if (cell.Width <= 0) continue;
                var texts = new List<string>();
                foreach (GridSummaryItem item in column.Summary) texts.Add(item.GetDisplayText(item.SummaryValue));
                var r = new Rectangle(cell.X + grid.Left + 2, 2, cell.Width - 4, Height - 4);
                TextRenderer.DrawText(e.Graphics, string.Join(" ", texts), Font, r, ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            }
        }
    }
}

// Stand-in for the DevExpress vertical grid (DevExpress.XtraVerticalGrid.VGridControlBase,
// VGridControl): a control drawn on plain Windows Forms that shows the records of its DataSource
// (with DataMember) as columns beside a header of row captions. Each row shows a field of every
// record (see Rows). The focused record follows the form's CurrencyManager of the same source both
// ways, so a grid and a vertical grid on one BindingSource show the same current record.
//
// The records share the width beside the header (RecordWidth each, stretched to fill the width when
// OptionsView.AutoScaleBands is on; FixRowHeaderPanelWidth keeps the header's width). Cells are
// edited with the row's repository item (RowEdit, as CustomRecordCellEdit leaves it) through the
// EditorContainer: ShownEditor follows the opening, CellValueChanging reports the editor's changes,
// and the posted value is written into the record. CustomDrawRowValueCell may change a value cell's
// text and colours.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data.Utils;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    public class VGridControlBase : EditorContainer
    {
        static readonly object customRecordCellEdit = new object(), customDrawRowValueCell = new object(), cellValueChanging = new object(),
            shownEditor = new object();

        const int LevelIndent = 12, ButtonSize = 9;

        internal readonly BoundRecords records;
        readonly System.Windows.Forms.VScrollBar vScroll = new System.Windows.Forms.VScrollBar();
        readonly System.Windows.Forms.HScrollBar hScroll = new System.Windows.Forms.HScrollBar();
        readonly List<BaseRow> shownRows = new List<BaseRow>();
        BaseRow focusedRow, editingRow;
        int focusedRecord = -1, focusedCell, editingRecord = -1, editingCell;
        int topRow, leftRecord, rowHeaderWidth = 100, recordWidth = 100, updateCount, dataUpdateCount;
        bool shownDirty = true, recordCleared, syncingPosition, painting, initializing, vShown, hShown;
        RepositoryItem defaultCheckItem, defaultTextItem;

        public VGridControlBase()
        {
            records = new BoundRecords(this);
            records.ListChanged += Records_ListChanged;
            records.PositionChanged += Records_PositionChanged;
            Rows = new VGridRows(null) { Grid = this };
            Appearance = new VGridAppearanceCollection();
            Appearance.Changed += (s, e) => Invalidate();
            OptionsView = new VGridOptionsView();
            OptionsBehavior = new VGridOptionsBehavior();
            SetStyle(ControlStyles.Selectable, true);
            vScroll.Dock = DockStyle.Right;
            vScroll.Visible = false;
            vScroll.TabStop = false;
            vScroll.ValueChanged += (s, e) => { if (topRow != vScroll.Value) { topRow = vScroll.Value; LayoutChangedCore(); } };
            hScroll.Dock = DockStyle.Bottom;
            hScroll.Visible = false;
            hScroll.TabStop = false;
            hScroll.ValueChanged += (s, e) => { if (leftRecord != hScroll.Value) { leftRecord = hScroll.Value; LayoutChangedCore(); } };
            Controls.Add(vScroll);
            Controls.Add(hScroll);
        }

        protected override Size DefaultSize { get { return new Size(200, 150); } }

        #region settings
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public VGridRows Rows { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public VGridAppearanceCollection Appearance { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public VGridOptionsView OptionsView { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public VGridOptionsBehavior OptionsBehavior { get; private set; }

        /// <summary>The width of the captions' column.</summary>
        public int RowHeaderWidth { get { return rowHeaderWidth; } set { rowHeaderWidth = Math.Max(0, value); LayoutChangedCore(); } }

        /// <summary>The width of one record's column.</summary>
        public int RecordWidth { get { return recordWidth; } set { recordWidth = Math.Max(10, value); LayoutChangedCore(); } }

        /// <summary>Images shown in row headers by the rows' ImageIndex.</summary>
        public object ImageList { get; set; }

        /// <summary>The rows shown: visible rows whose parents are expanded, top to bottom.</summary>
        [Browsable(false)]
        public ReadOnlyCollection<BaseRow> VisibleRows { get { return ShownRows.AsReadOnly(); } }

        internal int DefaultRowHeight { get { return Math.Max(18, Font.Height + 5); } }
        #endregion

        #region records
        /// <summary>Follows a new data source.</summary>
        protected void BindRecords(object dataSource, string dataMember)
        {
            if (initializing) return;
            HideEditor();
            records.Bind(dataSource, dataMember);
            recordCleared = false;
            SyncFocusedRecord();
            LayoutChangedCore();
        }

        [Browsable(false)]
        public int RecordCount { get { return records.Count; } }

        /// <summary>The record at the index, or null.</summary>
        public object GetRecordObject(int recordIndex) { return records[recordIndex]; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int FocusedRecord
        {
            get { return focusedRecord; }
            set
            {
                if (value < -1 || value >= records.Count) value = value < 0 ? -1 : records.Count - 1;
                if (!CloseEditorCore()) return;
                recordCleared = value < 0;
                if (focusedRecord == value) return;
                focusedRecord = value;
                if (value >= 0)
                {
                    syncingPosition = true;
                    try { records.Position = value; }
                    finally { syncingPosition = false; }
                }
                MakeRecordVisible(value);
                LayoutChangedCore();
            }
        }

        /// <summary>The focused cell of a multi-editor row.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int FocusedRecordCellIndex
        {
            get { return focusedCell; }
            set
            {
                if (!CloseEditorCore()) return;
                focusedCell = Math.Max(0, value);
                Invalidate();
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BaseRow FocusedRow
        {
            get { return focusedRow; }
            set
            {
                if (value == focusedRow || value != null && value.Grid != this) return;
                if (!CloseEditorCore()) return;
                focusedRow = value;
                focusedCell = 0;
                if (value != null) MakeRowVisible(value);
                LayoutChangedCore();
            }
        }

        void SyncFocusedRecord()
        {
            if (recordCleared) return;
            int position = records.Position;
            int value = position >= 0 ? position : Math.Min(Math.Max(focusedRecord, 0), records.Count - 1);
            if (value == focusedRecord) return;
            if (editingRecord >= 0) HideEditor();
            focusedRecord = value;
            MakeRecordVisible(value);
        }

        void Records_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (dataUpdateCount > 0) return;
            if (e.ListChangedType != ListChangedType.ItemChanged)
            {
                if (editingRecord >= records.Count) HideEditor();
                SyncFocusedRecord();
            }
            if (editingRecord < 0) LayoutChangedCore();
            else Invalidate();
        }

        void Records_PositionChanged(object sender, EventArgs e)
        {
            if (syncingPosition || dataUpdateCount > 0) return;
            CloseEditorCore();
            recordCleared = false;
            SyncFocusedRecord();
            LayoutChangedCore();
        }

        public void BeginDataUpdate() { dataUpdateCount++; BeginUpdate(); }

        public void EndDataUpdate()
        {
            if (dataUpdateCount > 0) dataUpdateCount--;
            if (dataUpdateCount == 0) SyncFocusedRecord();
            EndUpdate();
        }

        /// <summary>Reads the data source again.</summary>
        public void RefreshDataSource()
        {
            HideEditor();
            records.Bind(records.DataSource, records.DataMember);
            SyncFocusedRecord();
            LayoutChangedCore();
        }

        /// <summary>Posts the editor and commits the focused record's pending changes.</summary>
        public void UpdateFocusedRecord()
        {
            if (!CloseEditorCore()) return;
            records.EndCurrentEdit();
        }

        public object GetCellValue(BaseRow row, int recordIndex)
        {
            return row == null ? null : GetValue(row.Properties, recordIndex);
        }

        object GetValue(RowProperties p, int recordIndex)
        {
            object record = records[recordIndex];
            return record == null || p == null ? null : records.GetValue(record, p.FieldName);
        }

        /// <summary>Writes a cell's value into its record.</summary>
        void SetCellValueCore(BaseRow row, int recordIndex, int cellIndex, object value)
        {
            RowProperties p = row.GetCellProperties(cellIndex);
            object record = records[recordIndex];
            if (record == null || p == null) return;
            records.SetValue(record, p.FieldName, value);
            Invalidate();
        }

        /// <summary>The row showing the field, or null.</summary>
        public BaseRow GetRowByFieldName(string fieldName)
        {
            return FindRow(Rows, r =>
            {
                for (int i = 0; i < Math.Max(1, r.CellCount); i++)
                    if (string.Equals(r.GetCellProperties(i).FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return true;
                return false;
            });
        }

        static BaseRow FindRow(VGridRows rows, Predicate<BaseRow> match)
        {
            foreach (BaseRow r in rows)
            {
                if (match(r)) return r;
                BaseRow child = FindRow(r.ChildRows, match);
                if (child != null) return child;
            }
            return null;
        }
        #endregion

        #region rows
        internal void OnRowsChanged()
        {
            shownDirty = true;
            LayoutChangedCore();
        }

        internal void OnRowChanged(BaseRow row)
        {
            shownDirty = true;
            if (!row.Visible && focusedRow != null && (focusedRow == row || IsAncestor(row, focusedRow)) || !row.Expanded && focusedRow != null && IsAncestor(row, focusedRow))
            {
                HideEditor();
                focusedRow = row.Visible ? row : null;
            }
            LayoutChangedCore();
        }

        static bool IsAncestor(BaseRow ancestor, BaseRow row)
        {
            for (BaseRow p = row.ParentRow; p != null; p = p.ParentRow) if (p == ancestor) return true;
            return false;
        }

        List<BaseRow> ShownRows
        {
            get
            {
                if (shownDirty)
                {
                    shownRows.Clear();
                    AddShown(Rows);
                    shownDirty = false;
                }
                return shownRows;
            }
        }

        void AddShown(VGridRows rows)
        {
            foreach (BaseRow r in rows)
            {
                if (!r.Visible) continue;
                shownRows.Add(r);
                if (r.Expanded) AddShown(r.ChildRows);
            }
        }

        static bool CanFocusRow(BaseRow row) { return row != null && !(row is CategoryRow) && row.OptionsRow.AllowFocus && row.CellCount > 0; }

        /// <summary>Focuses the first row that takes the focus.</summary>
        public void FocusFirst()
        {
            foreach (BaseRow r in ShownRows)
                if (CanFocusRow(r)) { FocusedRow = r; return; }
        }

        /// <summary>Focuses the next row that takes the focus.</summary>
        public void FocusNext() { MoveRow(1); }

        void MoveRow(int offset)
        {
            List<BaseRow> shown = ShownRows;
            int index = focusedRow == null ? -1 : shown.IndexOf(focusedRow);
            for (int i = index + offset; i >= 0 && i < shown.Count; i += Math.Sign(offset))
                if (CanFocusRow(shown[i])) { FocusedRow = shown[i]; return; }
        }

        void MoveCell(int offset)
        {
            if (focusedRow != null && focusedRow.CellCount > 1)
            {
                int cell = focusedCell + offset;
                if (cell >= 0 && cell < focusedRow.CellCount) { FocusedRecordCellIndex = cell; return; }
            }
            if (focusedRecord + offset >= 0 && focusedRecord + offset < records.Count) FocusedRecord = focusedRecord + offset;
        }

        #endregion

        #region editing
        RepositoryItem GetCellItem(BaseRow row, int recordIndex, int cellIndex)
        {
            RowProperties p = row.GetCellProperties(cellIndex);
            RepositoryItem item = p.RowEdit ?? CellPainter.DefaultItem(records.GetFieldType(p.FieldName), ref defaultCheckItem, ref defaultTextItem);
            var e = new GetCustomRowCellEditEventArgs(row, recordIndex, cellIndex, item);
            RaiseEvent(customRecordCellEdit, e);
            return e.RepositoryItem ?? item;
        }

        bool CanEdit(BaseRow row)
        {
            return OptionsBehavior.Editable && row != null && row.Enabled && CanFocusRow(row) && Enabled;
        }

        /// <summary>Opens the editor of the focused cell.</summary>
        public void ShowEditor()
        {
            if (ActiveEditor != null || focusedRecord < 0 || focusedRecord >= records.Count || !CanEdit(focusedRow)) return;
            BaseRow row = focusedRow;
            int cell = Math.Min(focusedCell, row.CellCount - 1);
            MakeRowVisible(row);
            MakeRecordVisible(focusedRecord);
            Rectangle bounds = GetValueCellBounds(row, focusedRecord, cell);
            if (bounds.IsEmpty) return;
            RowProperties p = row.GetCellProperties(cell);
            RepositoryItem item = GetCellItem(row, focusedRecord, cell);
            editingRow = row;
            editingRecord = focusedRecord;
            editingCell = cell;
            BaseEdit editor = ActivateEditor(item, bounds, GetValue(p, focusedRecord));
            if (p.ReadOnly) editor.Properties.ReadOnly = true;
            RaiseEvent(shownEditor, EventArgs.Empty);
        }

        protected override void OnActiveEditorValueChanged(object sender, EventArgs e)
        {
            var editor = sender as BaseEdit;
            if (editor == null || editor != ActiveEditor || editingRow == null) return;
            RaiseEvent(cellValueChanging, new CellValueChangedEventArgs(editingRow, editingRecord, editingCell, editor.EditValue));
        }

        protected override void OnActiveEditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Handled || sender != ActiveEditor) return;
            bool plainText = !(sender is PopupBaseEdit) && !(sender is MemoEdit);
            if (plainText && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && e.Modifiers == Keys.None)
            {
                int offset = e.KeyCode == Keys.Up ? -1 : 1;
                e.Handled = true;
                BeginInvoke((MethodInvoker)delegate
                {
                    if (!CloseEditorCore()) return;
                    Focus();
                    MoveRow(offset);
                });
            }
        }

        protected override void OnActiveEditorLeave(object sender, EventArgs e)
        {
            CloseEditor();
        }

        /// <summary>Writes the editor's value into the record; false when the value is refused.</summary>
        public bool PostEditor()
        {
            if (ActiveEditor == null || editingRow == null) return true;
            object value;
            if (!PostEditor(out value)) return true;
            try
            {
                SetCellValueCore(editingRow, editingRecord, editingCell, value);
            }
            catch (Exception ex) when (ex is ArgumentException || ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ConstraintException || ex is NoNullAllowedException)
            {
                MessageBox.Show(FindForm(), ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (ActiveEditor != null) ActiveEditor.Focus();
                return false;
            }
            return true;
        }

        /// <summary>Posts the editor's value and closes the editor; a refused value keeps it open.</summary>
        public void CloseEditor() { CloseEditorCore(); }

        bool CloseEditorCore()
        {
            if (ActiveEditor == null) return true;
            if (!PostEditor()) return false;
            HideEditor();
            return true;
        }

        /// <summary>Closes the editor without posting its value.</summary>
        internal void HideEditor()
        {
            if (ActiveEditor == null) return;
            editingRow = null;
            editingRecord = -1;
            HideActiveEditor();
            Invalidate();
        }

        /// <summary>Flips a check cell's value without opening its editor.</summary>
        void ToggleCheck(BaseRow row, int recordIndex, int cellIndex, RepositoryItemCheckEdit item)
        {
            RowProperties p = row.GetCellProperties(cellIndex);
            if (!CanEdit(row) || p.ReadOnly || item.ReadOnly) return;
            CheckState state = item.GetCheckState(GetValue(p, recordIndex));
            object value = item.GetValueByState(state == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked);
            RaiseEvent(cellValueChanging, new CellValueChangedEventArgs(row, recordIndex, cellIndex, value));
            SetCellValueCore(row, recordIndex, cellIndex, value);
        }
        #endregion

        #region events
        public event GetCustomRowCellEditEventHandler CustomRecordCellEdit { add { Events.AddHandler(customRecordCellEdit, value); } remove { Events.RemoveHandler(customRecordCellEdit, value); } }
        public event CustomDrawRowValueCellEventHandler CustomDrawRowValueCell { add { Events.AddHandler(customDrawRowValueCell, value); } remove { Events.RemoveHandler(customDrawRowValueCell, value); } }
        public event CellValueChangedEventHandler CellValueChanging { add { Events.AddHandler(cellValueChanging, value); } remove { Events.RemoveHandler(cellValueChanging, value); } }
        public event EventHandler ShownEditor { add { Events.AddHandler(shownEditor, value); } remove { Events.RemoveHandler(shownEditor, value); } }
        #endregion

        #region layout
        public override void BeginInit()
        {
            base.BeginInit();
            initializing = true;
        }

        public override void EndInit()
        {
            initializing = false;
            base.EndInit();
            OnInitialized();
        }

        /// <summary>Binds what the designer set up.</summary>
        protected virtual void OnInitialized() { LayoutChangedCore(); }

        public void BeginUpdate() { updateCount++; }

        public void EndUpdate()
        {
            if (updateCount > 0) updateCount--;
            if (updateCount == 0) LayoutChangedCore();
        }

        /// <summary>The area inside the border and beside the scroll bars.</summary>
        Rectangle DataBounds
        {
            get
            {
                Rectangle r = ClientRectangle;
                if (vShown) r.Width -= vScroll.Width;
                if (hShown) r.Height -= hScroll.Height;
                return r;
            }
        }

        /// <summary>The header width and the record width after stretching, and how many records fit.</summary>
        void CalcBands(out int headerWidth, out int width, out int count)
        {
            Rectangle r = DataBounds;
            headerWidth = Math.Min(rowHeaderWidth, Math.Max(0, r.Width - 10));
            int available = Math.Max(10, r.Width - headerWidth);
            count = Math.Max(1, Math.Min(Math.Max(1, records.Count), available / recordWidth));
            width = recordWidth;
            if (!OptionsView.AutoScaleBands) return;
            if (!OptionsView.FixRowHeaderPanelWidth)
            {
                double scale = (double)r.Width / (rowHeaderWidth + count * recordWidth);
                headerWidth = (int)(rowHeaderWidth * scale);
                available = Math.Max(10, r.Width - headerWidth);
            }
            width = Math.Max(10, available / count);
        }

        int VisibleRecordCount { get { int h, w, c; CalcBands(out h, out w, out c); return c; } }

        void LayoutChangedCore()
        {
            if (painting) return;
            UpdateScrollBars();
            if (ActiveEditor != null && editingRow != null)
            {
                Rectangle r = GetValueCellBounds(editingRow, editingRecord, editingCell);
                if (r.IsEmpty) HideEditor();
                else ActiveEditor.Bounds = r;
            }
            if (updateCount == 0) Invalidate();
        }

        void UpdateScrollBars()
        {
            List<BaseRow> shown = ShownRows;
            int total = 0;
            foreach (BaseRow r in shown) total += r.Height;
            int records = this.records.Count, fit = VisibleRecordCount;
            bool h = records > fit;
            if (hShown != h) { hShown = h; hScroll.Visible = h; }
            bool v = total > DataBounds.Height;
            if (vShown != v) { vShown = v; vScroll.Visible = v; }
            fit = VisibleRecordCount;
            leftRecord = Math.Max(0, Math.Min(leftRecord, records - fit));
            hScroll.Minimum = 0;
            hScroll.Maximum = Math.Max(0, records - 1);
            hScroll.LargeChange = Math.Max(1, fit);
            if (hScroll.Value != leftRecord) hScroll.Value = leftRecord;
            int rowsFit = 0, y = 0;
            for (int i = shown.Count - 1; i >= 0 && y + shown[i].Height <= DataBounds.Height; i--) { y += shown[i].Height; rowsFit++; }
            topRow = Math.Max(0, Math.Min(topRow, shown.Count - rowsFit));
            vScroll.Minimum = 0;
            vScroll.Maximum = Math.Max(0, shown.Count - 1);
            vScroll.LargeChange = Math.Max(1, rowsFit);
            if (vScroll.Value != topRow) vScroll.Value = topRow;
        }

        void MakeRowVisible(BaseRow row)
        {
            for (BaseRow p = row.ParentRow; p != null; p = p.ParentRow) if (!p.Expanded) p.Expanded = true;
            List<BaseRow> shown = ShownRows;
            int index = shown.IndexOf(row);
            if (index < 0) return;
            if (index < topRow) topRow = index;
            else
            {
                int y = 0;
                for (int i = topRow; i <= index; i++) y += shown[i].Height;
                while (y > DataBounds.Height && topRow < index) y -= shown[topRow++].Height;
            }
            LayoutChangedCore();
        }

        void MakeRecordVisible(int recordIndex)
        {
            if (recordIndex < 0) return;
            int fit = VisibleRecordCount;
            if (recordIndex < leftRecord) leftRecord = recordIndex;
            else if (recordIndex >= leftRecord + fit) leftRecord = recordIndex - fit + 1;
        }

        /// <summary>The top of a shown row, or -1 when it is scrolled away.</summary>
        int RowTop(BaseRow row)
        {
            List<BaseRow> shown = ShownRows;
            int y = DataBounds.Y;
            for (int i = topRow; i < shown.Count && y < DataBounds.Bottom; i++)
            {
                if (shown[i] == row) return y;
                y += shown[i].Height;
            }
            return -1;
        }

        Rectangle RecordBounds(int recordIndex, int top, int height)
        {
            int headerWidth, width, count;
            CalcBands(out headerWidth, out width, out count);
            int slot = recordIndex - leftRecord;
            if (slot < 0 || slot >= count) return Rectangle.Empty;
            return new Rectangle(DataBounds.X + headerWidth + slot * width, top, width, height);
        }

        /// <summary>Splits a width among a row's cells by their share.</summary>
        static Rectangle Part(BaseRow row, int cellIndex, Rectangle whole, bool header)
        {
            var multi = row as MultiEditorRow;
            if (multi == null || multi.PropertiesCollection.Count <= 1) return whole;
            int total = 0, before = 0;
            for (int i = 0; i < multi.PropertiesCollection.Count; i++)
            {
                MultiEditorRowProperties p = multi.PropertiesCollection[i];
                int share = header ? p.Width : p.CellWidth;
                if (i < cellIndex) before += share;
                total += share;
            }
            MultiEditorRowProperties cell = multi.PropertiesCollection[cellIndex];
            int x0 = whole.X + whole.Width * before / total, x1 = whole.X + whole.Width * (before + (header ? cell.Width : cell.CellWidth)) / total;
            return new Rectangle(x0, whole.Y, x1 - x0, whole.Height);
        }

        Rectangle GetValueCellBounds(BaseRow row, int recordIndex, int cellIndex)
        {
            int top = RowTop(row);
            if (top < 0) return Rectangle.Empty;
            Rectangle record = RecordBounds(recordIndex, top, row.Height - 1);
            if (record.IsEmpty) return record;
            return Part(row, cellIndex, new Rectangle(record.X, record.Y, record.Width - 1, record.Height), false);
        }

        /// <summary>What lies under a point of the control.</summary>
        public VGridHitInfo CalcHitInfo(Point point)
        {
            Rectangle data = DataBounds;
            if (!data.Contains(point)) return new VGridHitInfo(HitInfoTypeEnum.None, null, -1, -1);
            int headerWidth, width, count;
            CalcBands(out headerWidth, out width, out count);
            int recordIndex = point.X >= data.X + headerWidth ? leftRecord + (point.X - data.X - headerWidth) / width : -1;
            if (recordIndex >= records.Count) recordIndex = -1;
            List<BaseRow> shown = ShownRows;
            int y = data.Y;
            for (int i = topRow; i < shown.Count && y < data.Bottom; i++)
            {
                BaseRow row = shown[i];
                if (point.Y < y + row.Height)
                {
                    if (recordIndex < 0)
                    {
                        int indent = data.X + row.Level * LevelIndent;
                        if (row.HasChildren && point.X >= indent && point.X < indent + LevelIndent + 2)
                            return new VGridHitInfo(HitInfoTypeEnum.ExpandButton, row, -1, -1);
                        return new VGridHitInfo(HitInfoTypeEnum.HeaderCell, row, -1, HeaderCellAt(row, point.X, headerWidth));
                    }
                    if (row is CategoryRow) return new VGridHitInfo(HitInfoTypeEnum.HeaderCell, row, recordIndex, -1);
                    Rectangle rec = RecordBounds(recordIndex, y, row.Height);
                    for (int c = 0; c < row.CellCount; c++)
                        if (Part(row, c, rec, false).Contains(point)) return new VGridHitInfo(HitInfoTypeEnum.ValueCell, row, recordIndex, c);
                    return new VGridHitInfo(HitInfoTypeEnum.ValueCell, row, recordIndex, 0);
                }
                y += row.Height;
            }
            return new VGridHitInfo(HitInfoTypeEnum.Empty, null, recordIndex, -1);
        }

        int HeaderCellAt(BaseRow row, int x, int headerWidth)
        {
            var whole = new Rectangle(DataBounds.X, 0, headerWidth, 1);
            for (int c = 0; c < row.CellCount; c++)
                if (Part(row, c, whole, true).Contains(x, 0)) return c;
            return 0;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutChangedCore();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            LayoutChangedCore();
        }
        #endregion

        #region painting
        protected override void OnPaint(PaintEventArgs e)
        {
            painting = true;
            try
            {
                Graphics g = e.Graphics;
                Rectangle data = DataBounds;
                using (var b = new SolidBrush(SystemColors.Window)) g.FillRectangle(b, ClientRectangle);
                Appearance.Empty.FillBackground(g, data);
                int headerWidth, width, count;
                CalcBands(out headerWidth, out width, out count);
                int shownRecords = Math.Min(count, Math.Max(0, records.Count - leftRecord));
                Color line = Appearance.BandBorder.BackColor.IsEmpty ? SystemColors.ControlDark : Appearance.BandBorder.BackColor;
                List<BaseRow> shown = ShownRows;
                int y = data.Y;
                using (var pen = new Pen(line))
                {
                    for (int i = topRow; i < shown.Count && y < data.Bottom; i++)
                    {
                        BaseRow row = shown[i];
                        int h = row.Height;
                        var header = new Rectangle(data.X, y, headerWidth, h);
                        if (row is CategoryRow)
                            DrawCategory(g, row, new Rectangle(data.X, y, headerWidth + shownRecords * width, h));
                        else
                        {
                            DrawHeader(g, row, header);
                            for (int r = leftRecord; r < leftRecord + shownRecords; r++)
                                DrawRecordCells(g, row, r, RecordBounds(r, y, h));
                        }
                        g.DrawLine(pen, data.X, y + h - 1, data.X + headerWidth + shownRecords * width - 1, y + h - 1);
                        y += h;
                    }
                    int bottom = Math.Min(y, data.Bottom);
                    for (int r = 0; r <= shownRecords; r++)
                    {
                        int x = data.X + headerWidth + r * width - 1;
                        if (x >= data.X) g.DrawLine(pen, x, data.Y, x, bottom - 1);
                    }
                }
            }
            finally
            {
                painting = false;
            }
        }

        void DrawCategory(Graphics g, BaseRow row, Rectangle bounds)
        {
            AppearanceObject a = CellPainter.Combine(row.Appearance, Appearance.Category,
                new AppearanceObject { BackColor = SystemColors.ControlDark, ForeColor = SystemColors.ControlLightLight });
            a.FillBackground(g, bounds);
            int x = DrawIndent(g, row, bounds);
            using (var bold = new Font(a.Font, FontStyle.Bold))
            {
                var text = new AppearanceObject { Font = bold };
                text.TextOptions.HAlignment = a.TextOptions.HAlignment;
                CellPainter.DrawText(g, new Rectangle(x, bounds.Y, bounds.Right - x, bounds.Height), row.Properties.Caption, text, a.ForeColor);
            }
        }

        void DrawHeader(Graphics g, BaseRow row, Rectangle bounds)
        {
            bool focused = row == focusedRow;
            AppearanceObject state = focused ? (ContainsFocus ? Appearance.FocusedRow : Appearance.HideSelectionRow) : null;
            AppearanceObject a = CellPainter.Combine(state, row.Appearance, Appearance.RowHeaderPanel,
                new AppearanceObject { BackColor = SystemColors.Control, ForeColor = SystemColors.ControlText });
            a.FillBackground(g, bounds);
            int x = DrawIndent(g, row, bounds);
            Color fore = row.Enabled ? a.ForeColor : SystemColors.GrayText;
            Font font = focused ? new Font(a.Font, FontStyle.Bold) : a.Font;
            try
            {
                var text = new AppearanceObject { Font = font };
                text.TextOptions.HAlignment = a.TextOptions.HAlignment;
                var rest = new Rectangle(x, bounds.Y, Math.Max(0, bounds.Right - x), bounds.Height);
                for (int c = 0; c < Math.Max(1, row.CellCount); c++)
                    CellPainter.DrawText(g, Part(row, c, rest, true), row.GetCellProperties(c).Caption, text, fore);
            }
            finally
            {
                if (font != a.Font) font.Dispose();
            }
        }

        /// <summary>Draws the expand button and the row image; returns where the caption begins.</summary>
        int DrawIndent(Graphics g, BaseRow row, Rectangle bounds)
        {
            int x = bounds.X + row.Level * LevelIndent + 2;
            if (row.HasChildren)
            {
                CellPainter.DrawExpandButton(g, new Rectangle(x + 1, bounds.Y + (bounds.Height - ButtonSize) / 2, ButtonSize, ButtonSize), row.Expanded);
            }
            x += LevelIndent;
            Image image = ImageCollection.GetImage(ImageList, row.Properties.ImageIndex);
            if (image != null)
            {
                int s = Math.Min(16, bounds.Height - 2);
                g.DrawImage(image, new Rectangle(x, bounds.Y + (bounds.Height - s) / 2, s, s));
                x += s + 2;
            }
            return x;
        }

        void DrawRecordCells(Graphics g, BaseRow row, int recordIndex, Rectangle record)
        {
            if (record.IsEmpty) return;
            for (int c = 0; c < row.CellCount; c++)
            {
                Rectangle bounds = Part(row, c, new Rectangle(record.X, record.Y, record.Width - 1, record.Height - 1), false);
                RowProperties p = row.GetCellProperties(c);
                AppearanceObject a = CellPainter.Combine(p.ReadOnly ? Appearance.ReadOnlyRow : null, row.Appearance, Appearance.RecordValue,
                    new AppearanceObject { BackColor = SystemColors.Window, ForeColor = SystemColors.WindowText });
                object value = GetValue(p, recordIndex);
                RepositoryItem item = GetCellItem(row, recordIndex, c);
                string text = item.GetDisplayText(p.Format.IsEmpty ? item.DisplayFormat : p.Format, value);
                var e = new CustomDrawRowValueCellEventArgs(a, row, recordIndex, c, text);
                RaiseEvent(customDrawRowValueCell, e);
                e.Appearance.FillBackground(g, bounds);
                if (row == editingRow && recordIndex == editingRecord && c == editingCell && ActiveEditor != null) continue;
                bool enabled = row.Enabled && Enabled;
                if (e.CellText != text)
                    CellPainter.DrawText(g, bounds, e.CellText, e.Appearance, !enabled ? SystemColors.GrayText : e.Appearance.ForeColor.IsEmpty ? SystemColors.WindowText : e.Appearance.ForeColor);
                else
                    CellPainter.Draw(g, bounds, item, value, text, e.Appearance, enabled);
                if (row == focusedRow && recordIndex == focusedRecord && c == focusedCell && Focused)
                    ControlPaint.DrawFocusRectangle(g, bounds);
            }
        }
        #endregion

        #region mouse and keys
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (CanFocus && !ContainsFocus) Focus();
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            VGridHitInfo hit = CalcHitInfo(e.Location);
            if (hit.Row == null) return;
            if (hit.HitInfoType == HitInfoTypeEnum.ExpandButton || hit.Row is CategoryRow && hit.RecordIndex < 0)
            {
                hit.Row.Expanded = !hit.Row.Expanded;
                return;
            }
            if (!CanFocusRow(hit.Row)) return;
            FocusedRow = hit.Row;
            if (focusedRow != hit.Row) return;
            if (hit.RecordIndex >= 0) FocusedRecord = hit.RecordIndex;
            if (hit.CellIndex >= 0) FocusedRecordCellIndex = hit.CellIndex;
            if (hit.HitInfoType != HitInfoTypeEnum.ValueCell || focusedRecord != hit.RecordIndex) return;
            var check = GetCellItem(hit.Row, hit.RecordIndex, focusedCell) as RepositoryItemCheckEdit;
            if (check != null) ToggleCheck(hit.Row, hit.RecordIndex, focusedCell, check);
            else ShowEditor();
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            VGridHitInfo hit = CalcHitInfo(e.Location);
            if (hit.Row != null && hit.HitInfoType == HitInfoTypeEnum.HeaderCell && hit.Row.HasChildren) hit.Row.Expanded = !hit.Row.Expanded;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!vShown) return;
            CloseEditorCore();
            topRow -= Math.Sign(e.Delta) * SystemInformation.MouseWheelScrollLines;
            LayoutChangedCore();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right:
                case Keys.PageUp: case Keys.PageDown: case Keys.Home: case Keys.End:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (ActiveEditor != null)
            {
                switch (keyData)
                {
                    case Keys.Enter:
                        if (CloseEditorCore()) Focus();
                        return true;
                    case Keys.Escape:
                        HideEditor();
                        Focus();
                        return true;
                }
            }
            else if (Focused && (keyData == Keys.Enter || keyData == Keys.F2))
            {
                ShowEditor();
                if (ActiveEditor != null) return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || ActiveEditor != null) return;
            switch (e.KeyCode)
            {
                case Keys.Up: MoveRow(-1); break;
                case Keys.Down: MoveRow(1); break;
                case Keys.Left: MoveCell(-1); break;
                case Keys.Right: MoveCell(1); break;
                case Keys.Home: if (e.Control) FocusedRecord = 0; else FocusFirst(); break;
                case Keys.End: if (e.Control) FocusedRecord = records.Count - 1; else MoveRow(ShownRows.Count); break;
                case Keys.Add: if (focusedRow != null) focusedRow.Expanded = true; break;
                case Keys.Subtract: if (focusedRow != null) focusedRow.Expanded = false; break;
                case Keys.F2: ShowEditor(); break;
                case Keys.Space:
                    if (focusedRow == null || focusedRecord < 0) return;
                    var check = GetCellItem(focusedRow, focusedRecord, focusedCell) as RepositoryItemCheckEdit;
                    if (check != null) ToggleCheck(focusedRow, focusedRecord, focusedCell, check);
                    break;
                default: return;
            }
            e.Handled = true;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || ActiveEditor != null || char.IsControl(e.KeyChar) || e.KeyChar == ' ') return;
            ShowEditor();
            e.Handled = TypeInto(ActiveEditor, e.KeyChar);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (focusedRow == null) FocusFirst();
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override void OnLeave(EventArgs e)
        {
            CloseEditorCore();
            base.OnLeave(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing) records.Unhook();
            base.Dispose(disposing);
        }
    }

    public class VGridControl : VGridControlBase
    {
        object dataSource;
        string dataMember = string.Empty;

        [AttributeProvider(typeof(IListSource)), DefaultValue(null)]
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (dataSource == value) return;
                dataSource = value;
                BindRecords(dataSource, dataMember);
            }
        }

        [DefaultValue("")]
        public string DataMember
        {
            get { return dataMember; }
            set
            {
                value = value ?? string.Empty;
                if (dataMember == value) return;
                dataMember = value;
                BindRecords(dataSource, dataMember);
            }
        }

        protected override void OnInitialized()
        {
            BindRecords(dataSource, dataMember);
            base.OnInitialized();
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            BindRecords(dataSource, dataMember);
        }
    }
}

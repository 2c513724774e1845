// Stand-in for the DevExpress column view (DevExpress.XtraGrid.Views.Base.ColumnView), continued:
// the editor and display text of each cell, row and cell appearances (format conditions and the
// style events), column totals, the in-place editor (shown by the grid control) and the layout
// stored to a stream.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Base
{
    public partial class ColumnView
    {
        static readonly object focusedRowChanged = new object(), cellValueChanged = new object(), cellValueChanging = new object(),
            customColumnSort = new object(), customColumnDisplayText = new object(), shownEditor = new object(),
            rowUpdated = new object(), selectionChanged = new object(), customRowCellEdit = new object(), rowStyle = new object(),
            rowCellStyle = new object(), customDrawCell = new object(), customDrawColumnHeader = new object(),
            customSummaryCalculate = new object();

        readonly Dictionary<Type, RepositoryItem> defaultEdits = new Dictionary<Type, RepositoryItem>();

        #region events
        public event FocusedRowChangedEventHandler FocusedRowChanged { add { Events.AddHandler(focusedRowChanged, value); } remove { Events.RemoveHandler(focusedRowChanged, value); } }
        public event CellValueChangedEventHandler CellValueChanged { add { Events.AddHandler(cellValueChanged, value); } remove { Events.RemoveHandler(cellValueChanged, value); } }
        /// <summary>Raised while the user changes the value in the cell editor, before it is saved.</summary>
        public event CellValueChangedEventHandler CellValueChanging { add { Events.AddHandler(cellValueChanging, value); } remove { Events.RemoveHandler(cellValueChanging, value); } }
        public event CustomColumnSortEventHandler CustomColumnSort { add { Events.AddHandler(customColumnSort, value); } remove { Events.RemoveHandler(customColumnSort, value); } }
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText { add { Events.AddHandler(customColumnDisplayText, value); } remove { Events.RemoveHandler(customColumnDisplayText, value); } }
        public event EventHandler ShownEditor { add { Events.AddHandler(shownEditor, value); } remove { Events.RemoveHandler(shownEditor, value); } }
        public event RowObjectEventHandler RowUpdated { add { Events.AddHandler(rowUpdated, value); } remove { Events.RemoveHandler(rowUpdated, value); } }
        public event SelectionChangedEventHandler SelectionChanged { add { Events.AddHandler(selectionChanged, value); } remove { Events.RemoveHandler(selectionChanged, value); } }
        public event CustomRowCellEditEventHandler CustomRowCellEdit { add { Events.AddHandler(customRowCellEdit, value); } remove { Events.RemoveHandler(customRowCellEdit, value); } }
        public event RowStyleEventHandler RowStyle { add { Events.AddHandler(rowStyle, value); } remove { Events.RemoveHandler(rowStyle, value); } }
        public event RowCellStyleEventHandler RowCellStyle { add { Events.AddHandler(rowCellStyle, value); } remove { Events.RemoveHandler(rowCellStyle, value); } }
        public event RowCellCustomDrawEventHandler CustomDrawCell { add { Events.AddHandler(customDrawCell, value); } remove { Events.RemoveHandler(customDrawCell, value); } }
        public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader { add { Events.AddHandler(customDrawColumnHeader, value); } remove { Events.RemoveHandler(customDrawColumnHeader, value); } }
        public event CustomSummaryEventHandler CustomSummaryCalculate { add { Events.AddHandler(customSummaryCalculate, value); } remove { Events.RemoveHandler(customSummaryCalculate, value); } }

        void RaiseFocusedRowChanged(FocusedRowChangedEventArgs e) { (Events[focusedRowChanged] as FocusedRowChangedEventHandler)?.Invoke(this, e); }
        void RaiseCellValueChanged(CellValueChangedEventArgs e) { (Events[cellValueChanged] as CellValueChangedEventHandler)?.Invoke(this, e); }
        internal void RaiseCellValueChanging(CellValueChangedEventArgs e) { (Events[cellValueChanging] as CellValueChangedEventHandler)?.Invoke(this, e); }
        void RaiseCustomColumnSort(CustomColumnSortEventArgs e) { (Events[customColumnSort] as CustomColumnSortEventHandler)?.Invoke(this, e); }
        internal void RaiseShownEditor(EventArgs e) { (Events[shownEditor] as EventHandler)?.Invoke(this, e); }
        void RaiseRowUpdated(RowObjectEventArgs e) { (Events[rowUpdated] as RowObjectEventHandler)?.Invoke(this, e); }
        void RaiseSelectionChanged(SelectionChangedEventArgs e) { (Events[selectionChanged] as SelectionChangedEventHandler)?.Invoke(this, e); }
        internal void RaiseCustomDrawCell(RowCellCustomDrawEventArgs e) { (Events[customDrawCell] as RowCellCustomDrawEventHandler)?.Invoke(this, e); }
        internal bool HasCustomDrawCell { get { return Events[customDrawCell] != null; } }
        internal void RaiseCustomDrawColumnHeader(ColumnHeaderCustomDrawEventArgs e) { (Events[customDrawColumnHeader] as ColumnHeaderCustomDrawEventHandler)?.Invoke(this, e); }
        internal bool HasCustomDrawColumnHeader { get { return Events[customDrawColumnHeader] != null; } }
        #endregion

        #region cell editors and display text
        /// <summary>Whether the view takes edits (OptionsBehavior.Editable and not ReadOnly).</summary>
        internal virtual bool IsEditable { get { return true; } }

        /// <summary>Whether the focused cell of a row can get an in-place editor.</summary>
        internal bool CanEditCell(int rowHandle, GridColumn column)
        {
            if (column == null || !IsEditable || !column.OptionsColumn.AllowEdit || !column.OptionsColumn.AllowFocus) return false;
            return IsDataRow(rowHandle) || (rowHandle == GridControl.NewItemRowHandle && IsNewItemRowShown);
        }

        /// <summary>The editor of a cell: the column's ColumnEdit (or the default for its type), as CustomRowCellEdit leaves it.</summary>
        internal RepositoryItem GetCellEdit(int rowHandle, GridColumn column, object value, bool raiseCustom)
        {
            RepositoryItem item = column.ColumnEdit ?? GetDefaultEdit(column);
            if (raiseCustom)
            {
                var handler = Events[customRowCellEdit] as CustomRowCellEditEventHandler;
                if (handler != null)
                {
                    var e = new CustomRowCellEditEventArgs(rowHandle, column, item, value);
                    handler(this, e);
                    if (e.RepositoryItem != null) item = e.RepositoryItem;
                }
            }
            return item;
        }

        RepositoryItem GetDefaultEdit(GridColumn column)
        {
            Type type = GetColumnType(column) == typeof(bool) ? typeof(RepositoryItemCheckEdit) : typeof(RepositoryItemTextEdit);
            RepositoryItem item;
            if (!defaultEdits.TryGetValue(type, out item)) defaultEdits[type] = item = (RepositoryItem)Activator.CreateInstance(type);
            return item;
        }

        /// <summary>The text of a cell value: the editor's text under the column's display format, as CustomColumnDisplayText leaves it.</summary>
        internal string GetDisplayText(int rowHandle, GridColumn column, object value) { return GetDisplayTextCore(rowHandle, column, value, true); }

        string GetDisplayTextCore(int rowHandle, GridColumn column, object value, bool raiseCustom)
        {
            RepositoryItem item = GetCellEdit(rowHandle, column, value, raiseCustom);
            FormatInfo format = column.DisplayFormat.IsEmpty ? item.DisplayFormat : column.DisplayFormat;
            string text;
            try { text = item.GetDisplayText(format, value); }
            catch (Exception) { text = value == null || value is DBNull ? string.Empty : value.ToString(); }
            if (raiseCustom)
            {
                var handler = Events[customColumnDisplayText] as CustomColumnDisplayTextEventHandler;
                if (handler != null)
                {
                    var e = new CustomColumnDisplayTextEventArgs(rowHandle, column, value, text);
                    handler(this, e);
                    text = e.DisplayText;
                }
            }
            return text ?? string.Empty;
        }

        /// <summary>The text of a group row: the column caption, the group value and the row count.</summary>
        internal string GetGroupRowText(int rowHandle)
        {
            GroupRow g = GetGroup(rowHandle);
            if (g == null) return string.Empty;
            string value = GetDisplayText(g.First, g.Column, g.Value);
            return g.Column.GetCaption() + ": " + value + " (" + g.DataCount + ")";
        }

        internal int GetGroupLevel(int rowHandle)
        {
            GroupRow g = GetGroup(rowHandle);
            return g == null ? 0 : g.Level;
        }

        internal bool GetGroupExpanded(int rowHandle)
        {
            GroupRow g = GetGroup(rowHandle);
            return g != null && g.Expanded;
        }

        /// <summary>The value of the grouped column of a group row, or null.</summary>
        public object GetGroupRowValue(int rowHandle)
        {
            GroupRow g = GetGroup(rowHandle);
            return g == null ? null : g.Value;
        }

        #endregion

        #region appearances
        /// <summary>The view's appearance of data rows (Appearance.Row of a grid view).</summary>
        internal virtual AppearanceObject RowAppearance { get { return null; } }

        /// <summary>The state of a row for RowStyle handlers.</summary>
        internal GridRowCellState GetRowState(int rowHandle)
        {
            GridRowCellState state = GridRowCellState.Default;
            if (rowHandle == focusedHandle) state |= GridRowCellState.Focused;
            if (IsRowSelected(rowHandle)) state |= GridRowCellState.Selected;
            return state;
        }

        /// <summary>The appearance of a row: the view's row appearance, row format conditions, then RowStyle handlers.</summary>
        internal AppearanceObject GetRowAppearance(int rowHandle)
        {
            var a = new AppearanceObject();
            Merge(a, RowAppearance);
            foreach (StyleFormatCondition c in FormatConditions)
                if (c.ApplyToRow && c.Column != null && c.CheckValue(GetRowCellValue(rowHandle, c.Column))) Merge(a, c.Appearance);
            var handler = Events[rowStyle] as RowStyleEventHandler;
            if (handler != null) handler(this, new RowStyleEventArgs(rowHandle, GetRowState(rowHandle), a));
            return a;
        }

        /// <summary>The appearance of a cell: its row's, the column's, cell format conditions, then RowCellStyle handlers.</summary>
        internal AppearanceObject GetCellAppearance(int rowHandle, GridColumn column, AppearanceObject rowAppearance)
        {
            var a = new AppearanceObject();
            Merge(a, rowAppearance);
            Merge(a, column.AppearanceCell);
            foreach (StyleFormatCondition c in FormatConditions)
                if (!c.ApplyToRow && c.Column == column && c.CheckValue(GetRowCellValue(rowHandle, column))) Merge(a, c.Appearance);
            var handler = Events[rowCellStyle] as RowCellStyleEventHandler;
            if (handler != null) handler(this, new RowCellStyleEventArgs(rowHandle, column, a));
            return a;
        }

        /// <summary>Copies the settings of an appearance that it uses onto another.</summary>
        internal static void Merge(AppearanceObject target, AppearanceObject source)
        {
            if (source == null) return;
            if (!source.BackColor.IsEmpty && source.Options.UseBackColor)
            {
                target.BackColor = source.BackColor;
                target.BackColor2 = source.BackColor2;
                target.GradientMode = source.GradientMode;
            }
            if (!source.ForeColor.IsEmpty && source.Options.UseForeColor) target.ForeColor = source.ForeColor;
            if (source.HasFont && source.Options.UseFont) target.Font = source.Font;
            if (source.TextOptions.HAlignment != HorzAlignment.Default) target.TextOptions.HAlignment = source.TextOptions.HAlignment;
            if (source.TextOptions.VAlignment != VertAlignment.Default) target.TextOptions.VAlignment = source.TextOptions.VAlignment;
        }
        #endregion

        #region totals
        /// <summary>Calculates the column totals again.</summary>
        public void UpdateSummary() { UpdateTotals(); }

        internal bool HasTotals
        {
            get
            {
                foreach (GridColumn c in Columns) if (c.Summary.Count > 0) return true;
                return false;
            }
        }

        void UpdateTotals()
        {
            if (!HasTotals) return;
            foreach (GridColumn c in Columns)
                foreach (GridSummaryItem item in c.Summary)
                    item.SummaryValue = CalcTotal(item);
            if (IsShown) GridControl.InvalidateFooter();
        }

        object CalcTotal(GridSummaryItem item)
        {
            switch (item.SummaryType)
            {
                case SummaryItemType.Count:
                    return dataRows.Length;
                case SummaryItemType.Custom:
                    {
                        var handler = Events[customSummaryCalculate] as CustomSummaryEventHandler;
                        var e = new CustomSummaryEventArgs(item, CustomSummaryProcess.Start);
                        if (handler == null) return null;
                        handler(this, e);
                        if (!e.TotalValueReady)
                        {
                            for (int h = 0; h < dataRows.Length && !e.TotalValueReady; h++)
                            {
                                e.SummaryProcess = CustomSummaryProcess.Calculate;
                                handler(this, e);
                            }
                            e.SummaryProcess = CustomSummaryProcess.Finalize;
                            handler(this, e);
                        }
                        return e.TotalValue;
                    }
                default:
                    return null;
            }
        }
        #endregion

        #region in-place editor (shown by the grid control)
        [Browsable(false)]
        public override BaseEdit ActiveEditor { get { return IsShown ? GridControl.GetViewEditor(this) : null; } }

        /// <summary>Opens the editor of the focused cell.</summary>
        public override void ShowEditor()
        {
            if (IsShown) GridControl.ShowViewEditor(this);
        }

        public override bool PostEditor() { return !IsShown || GridControl.PostViewEditor(this); }

        public override void CloseEditor()
        {
            if (IsShown && PostEditor()) GridControl.HideViewEditor(this);
        }

        internal override void HideEditor()
        {
            if (IsShown) GridControl.HideViewEditor(this);
        }

        /// <summary>Shows the current value in the active editor again.</summary>
        public void RefreshEditor(bool updateEditorValue)
        {
            if (IsShown) GridControl.RefreshViewEditor(this, updateEditorValue);
        }
        #endregion

        #region layout
        /// <summary>Writes the column layout (positions, widths, sorting, grouping) as XML.</summary>
        public virtual void SaveLayoutToStream(Stream stream)
        {
            var settings = new XmlWriterSettings { Indent = true, CloseOutput = false };
            using (XmlWriter w = XmlWriter.Create(stream, settings))
            {
                w.WriteStartElement("Layout");
                w.WriteAttributeString("GroupCount", GroupCount.ToString());
                foreach (GridColumn c in Columns)
                {
                    w.WriteStartElement("Column");
                    w.WriteAttributeString("Name", c.Name);
                    w.WriteAttributeString("FieldName", c.FieldName);
                    w.WriteAttributeString("VisibleIndex", c.VisibleIndex.ToString());
                    w.WriteAttributeString("Width", c.Width.ToString());
                    w.WriteEndElement();
                }
                foreach (GridColumnSortInfo s in SortInfo)
                {
                    w.WriteStartElement("Sort");
                    w.WriteAttributeString("Column", s.Column.Name);
                    w.WriteAttributeString("Order", s.SortOrder.ToString());
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
        }

        /// <summary>Reads a layout written by SaveLayoutToStream; columns are matched by name, then by field.</summary>
        public virtual void RestoreLayoutFromStream(Stream stream)
        {
            var doc = new XmlDocument();
            doc.Load(stream);
            XmlElement root = doc.DocumentElement;
            if (root == null || root.Name != "Layout") return;
            BeginUpdate();
            try
            {
                var order = new List<KeyValuePair<GridColumn, int>>();
                foreach (XmlElement e in root.SelectNodes("Column"))
                {
                    GridColumn c = FindLayoutColumn(e.GetAttribute("Name"), e.GetAttribute("FieldName"));
                    if (c == null) continue;
                    int width;
                    if (int.TryParse(e.GetAttribute("Width"), out width)) c.Width = width;
                    int index;
                    if (int.TryParse(e.GetAttribute("VisibleIndex"), out index)) order.Add(new KeyValuePair<GridColumn, int>(c, index));
                }
                foreach (var p in order) p.Key.SetVisibleIndexCore(p.Value);
                NormalizeVisibleIndexes();
                var infos = new List<GridColumnSortInfo>();
                foreach (XmlElement e in root.SelectNodes("Sort"))
                {
                    GridColumn c = FindLayoutColumn(e.GetAttribute("Column"), null);
                    ColumnSortOrder sortOrder;
                    if (c != null && Enum.TryParse(e.GetAttribute("Order"), out sortOrder)) infos.Add(new GridColumnSortInfo(c, sortOrder));
                }
                int groups;
                int.TryParse(root.GetAttribute("GroupCount"), out groups);
                SortInfo.Clear();
                groupCount = groups;
                SortInfo.AddRange(infos.ToArray());
            }
            finally
            {
                EndUpdate();
            }
        }

        GridColumn FindLayoutColumn(string name, string fieldName)
        {
            GridColumn c = string.IsNullOrEmpty(name) ? null : Columns.ColumnByName(name);
            return c ?? (string.IsNullOrEmpty(fieldName) ? null : Columns.ColumnByFieldName(fieldName));
        }
        #endregion
    }
}

// Stand-in for the DevExpress column view (DevExpress.XtraGrid.Views.Base.ColumnView): the rows of
// the grid's data source under the view's columns.
//
// Rows and handles: the view reads the list of its grid's DataSource/DataMember (through the
// form's CurrencyManager, so that the focused row and the binding position follow each other),
// keeps the rows that pass its filter (ActiveFilterString, ActiveFilter), and sorts them by
// SortInfo. Data rows have the handles 0..DataRowCount-1 in that order. The first GroupCount
// entries of SortInfo group the rows: each group is a group row with a negative handle (-1, -2,
// ... in display order) that can be expanded or collapsed. RowCount counts the rows shown;
// visible index i is the i-th row shown. GridControl.InvalidRowHandle stands for "no row" and
// GridControl.NewItemRowHandle for the row where a new row is typed (NewItemRowPosition).
//
// Editing: values are written into the row object through its field's property descriptor,
// inside an IEditableObject edit that UpdateCurrentRow (or leaving the row) ends.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public partial class ColumnView : BaseView
    {
        static readonly ValueComparer Comparer = new ValueComparer();

        /// <summary>A group row: the rows (data handles first..last) sharing the values of the grouped columns.</summary>
        internal class GroupRow
        {
            public int Handle, Level, First, Last, Parent;
            public GridColumn Column;
            public object Value;
            public string Key;
            public bool Expanded;
            public readonly List<GroupRow> Children = new List<GroupRow>();
            public int DataCount { get { return Last - First + 1; } }
        }

        IList list = ListSource.Empty;
        CurrencyManager currency;
        IBindingList bindingList;
        PropertyDescriptorCollection fields = PropertyDescriptorCollection.Empty;
        int[] dataRows = new int[0];
        int[] handleOfListIndex = new int[0];
        readonly List<GroupRow> groups = new List<GroupRow>();
        readonly List<GroupRow> rootGroups = new List<GroupRow>();
        readonly List<int> visibleRows = new List<int>();
        readonly Dictionary<int, int> visibleIndexOfHandle = new Dictionary<int, int>();
        readonly Dictionary<string, bool> expandedGroups = new Dictionary<string, bool>();
        readonly Dictionary<object, Dictionary<GridColumn, object>> unboundValues = new Dictionary<object, Dictionary<GridColumn, object>>();
        int groupCount, dataUpdateCount, focusedHandle = GridControl.InvalidRowHandle;
        object focusedRow;
        string focusedGroupKey;
        GridColumn focusedColumn;
        bool rowsDirty, syncingPosition, addingNew;
        string activeFilterString = string.Empty;

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
            FormatConditions = new StyleFormatConditionCollection();
            ActiveFilter = new ViewFilter(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridColumnCollection Columns { get; private set; }

        public GridColumnSortInfoCollection SortInfo { get; private set; }

        public StyleFormatConditionCollection FormatConditions { get; private set; }

        public ViewFilter ActiveFilter { get; private set; }

        public ShowButtonModeEnum ShowButtonMode { get; set; } = ShowButtonModeEnum.Default;

        /// <summary>A filter expression over the rows' fields (DataColumn expression syntax); empty shows all rows.</summary>
        public string ActiveFilterString
        {
            get { return activeFilterString; }
            set
            {
                value = value ?? string.Empty;
                if (value == activeFilterString) return;
                activeFilterString = value;
                OnFilterChanged();
            }
        }

        #region columns
        /// <summary>The visible columns in their order.</summary>
        [Browsable(false)]
        public GridColumnReadOnlyCollection VisibleColumns { get { return new GridColumnReadOnlyCollection(GetVisibleColumnList()); } }

        internal List<GridColumn> GetVisibleColumnList()
        {
            var visible = new List<GridColumn>();
            foreach (GridColumn c in Columns) if (c.VisibleIndex >= 0) visible.Add(c);
            visible.Sort((a, b) => a.VisibleIndex != b.VisibleIndex ? a.VisibleIndex.CompareTo(b.VisibleIndex) : Columns.IndexOf(a).CompareTo(Columns.IndexOf(b)));
            return visible;
        }

        /// <summary>The visible column at a position, or null.</summary>
        public GridColumn GetVisibleColumn(int visibleIndex)
        {
            List<GridColumn> visible = GetVisibleColumnList();
            return visibleIndex >= 0 && visibleIndex < visible.Count ? visible[visibleIndex] : null;
        }

        /// <summary>Numbers the visible columns 0..n-1 in their present order.</summary>
        void NormalizeVisibleIndexes()
        {
            List<GridColumn> visible = GetVisibleColumnList();
            for (int i = 0; i < visible.Count; i++) visible[i].SetVisibleIndexCore(i);
        }

        internal void SetColumnVisibleIndex(GridColumn column, int value)
        {
            if (IsInitializing)
            {
                column.SetVisibleIndexCore(value < 0 ? -1 : value);
                return;
            }
            List<GridColumn> visible = GetVisibleColumnList();
            visible.Remove(column);
            if (value >= 0) visible.Insert(Math.Min(value, visible.Count), column);
            else column.SetVisibleIndexCore(-1);
            for (int i = 0; i < visible.Count; i++) visible[i].SetVisibleIndexCore(i);
            if (value < 0 && focusedColumn == column) focusedColumn = null;
            LayoutChanged();
        }

        internal void OnColumnAdded(GridColumn column)
        {
            if (IsInitializing) return;
            NormalizeVisibleIndexes();
            LayoutChanged();
        }

        internal void OnColumnChanged(GridColumn column, bool layout)
        {
            if (!layout) InvalidateRows();
            else if (!IsLockUpdate && IsShown) GridControl.OnViewColumnChanged(this, column);
        }

        /// <summary>The index of a field among the fields of the rows, or -1.</summary>
        internal int GetFieldIndex(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName)) return -1;
            for (int i = 0; i < fields.Count; i++)
                if (string.Equals(fields[i].Name, fieldName, StringComparison.Ordinal)) return i;
            return -1;
        }

        internal PropertyDescriptor GetField(string fieldName)
        {
            int i = GetFieldIndex(fieldName);
            return i < 0 ? null : fields[i];
        }

        /// <summary>The type of a column's values, from its field or its unbound type.</summary>
        internal Type GetColumnType(GridColumn column)
        {
            PropertyDescriptor pd = GetField(column.FieldName);
            if (pd != null) return Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
            return column.UnboundType == UnboundColumnType.Integer ? typeof(int) : typeof(object);
        }

        /// <summary>Columns for every field of the rows, when the view has none (OptionsBehavior.AutoPopulateColumns).</summary>
        void PopulateColumns()
        {
            if (Columns.Count > 0 || !AutoPopulateColumns) return;
            foreach (PropertyDescriptor pd in fields)
            {
                if (typeof(IList).IsAssignableFrom(pd.PropertyType)) continue;
                Columns.AddField(pd.Name);
            }
        }

        /// <summary>Whether columns are made for the fields of a view without columns.</summary>
        internal virtual bool AutoPopulateColumns { get { return true; } }
        #endregion

        #region sorting and grouping
        /// <summary>The number of SortInfo entries (from the first) that group the rows.</summary>
        public int GroupCount
        {
            get { return Math.Max(0, Math.Min(groupCount, SortInfo.Count)); }
            set
            {
                groupCount = Math.Max(0, value);
                if (!IsInitializing) OnSortInfoChanged();
            }
        }

        [Browsable(false)]
        public GridColumnReadOnlyCollection GroupedColumns
        {
            get
            {
                var list = new List<GridColumn>();
                for (int i = 0; i < GroupCount; i++) list.Add(SortInfo[i].Column);
                return new GridColumnReadOnlyCollection(list);
            }
        }

        /// <summary>The columns that sort the rows, grouped ones included, in sort order.</summary>
        [Browsable(false)]
        public GridColumnReadOnlyCollection SortedColumns
        {
            get
            {
                var list = new List<GridColumn>();
                foreach (GridColumnSortInfo info in SortInfo) if (info.SortOrder != ColumnSortOrder.None) list.Add(info.Column);
                return new GridColumnReadOnlyCollection(list);
            }
        }

        /// <summary>Removes the sorting of the columns that do not group.</summary>
        public void ClearSorting() { SortInfo.ClearSorting(); }

        /// <summary>Sorts by the column alone, or, with keepOthers or for a grouping column, besides the sorting there is (the header click and menu).</summary>
        internal void SortBy(GridColumn column, ColumnSortOrder order, bool keepOthers)
        {
            CloseEditor();
            if (keepOthers || column.GroupIndex >= 0)
            {
                column.SortOrder = order;
                return;
            }
            BeginDataUpdate();
            try
            {
                ClearSorting();
                column.SortOrder = order;
            }
            finally
            {
                EndDataUpdate();
            }
        }

        internal int GetColumnGroupIndex(GridColumn column)
        {
            int index = SortInfo.IndexOf(column);
            return index >= 0 && index < GroupCount ? index : -1;
        }

        internal void SetColumnGroupIndex(GridColumn column, int value)
        {
            int current = GetColumnGroupIndex(column);
            if (IsInitializing && current < 0 && value < 0) return;
            GridColumnSortInfo info = SortInfo[column];
            ColumnSortOrder order = info == null || info.SortOrder == ColumnSortOrder.None ? ColumnSortOrder.Ascending : info.SortOrder;
            int groups = GroupCount;
            if (SortInfo.RemoveCore(column) && current >= 0) groups--;
            if (value >= 0)
            {
                SortInfo.InsertCore(Math.Min(value, groups), new GridColumnSortInfo(column, order));
                groups++;
            }
            groupCount = groups;
            OnSortInfoChanged();
        }

        internal ColumnSortOrder GetColumnSortOrder(GridColumn column)
        {
            GridColumnSortInfo info = SortInfo[column];
            return info == null ? ColumnSortOrder.None : info.SortOrder;
        }

        internal void SetColumnSortOrder(GridColumn column, ColumnSortOrder value)
        {
            GridColumnSortInfo info = SortInfo[column];
            if (value == ColumnSortOrder.None)
            {
                if (info == null) return;
                if (GetColumnGroupIndex(column) >= 0) SetColumnGroupIndex(column, -1);
                else SortInfo.Remove(column);
                return;
            }
            if (info != null)
            {
                if (info.SortOrder == value) return;
                info.SortOrder = value;
                OnSortInfoChanged();
            }
            else SortInfo.Add(column, value);
        }

        internal int GetColumnSortIndex(GridColumn column)
        {
            int index = SortInfo.IndexOf(column);
            return index >= GroupCount ? index - GroupCount : -1;
        }

        internal void SetColumnSortIndex(GridColumn column, int value)
        {
            if (GetColumnGroupIndex(column) >= 0) return;
            GridColumnSortInfo info = SortInfo[column];
            SortInfo.RemoveCore(column);
            if (value >= 0)
                SortInfo.InsertCore(GroupCount + value, info ?? new GridColumnSortInfo(column, ColumnSortOrder.Ascending));
            OnSortInfoChanged();
        }

        internal void OnSortInfoChanged()
        {
            if (IsInitializing) return;
            RefreshRows();
        }

        internal void OnSortInfoCleared()
        {
            groupCount = 0;
            OnSortInfoChanged();
        }

        internal void OnSortInfoRemoved(int index)
        {
            if (index < groupCount) groupCount--;
            OnSortInfoChanged();
        }

        internal void OnFilterChanged()
        {
            if (IsInitializing) return;
            RefreshRows();
        }
        #endregion

        #region data source
        /// <summary>
        /// The grid's DataSource when it has no DataMember, else the list of the member; null for a
        /// view the grid does not show.
        /// </summary>
        [Browsable(false)]
        public override object DataSource
        {
            get
            {
                if (!IsShown) return null;
                return string.IsNullOrEmpty(GridControl.DataMember) ? GridControl.DataSource : (object)list;
            }
        }

        /// <summary>Takes the rows of the grid's data source (or none, for a view the grid does not show).</summary>
        internal void Bind()
        {
            IList newList = ListSource.Empty;
            CurrencyManager newCurrency = null;
            // A DataSet with no DataMember shows its first table, as the DevExpress grid does.
            string member = GridControl.DataMember;
            DataSet dataSet = GridControl.DataSource as DataSet;
            if (string.IsNullOrEmpty(member) && dataSet != null && dataSet.Tables.Count > 0) member = dataSet.Tables[0].TableName;
            if (IsShown && GridControl.DataSource != null)
                newList = ListSource.Bind(GridControl, GridControl.DataSource, member, out newCurrency);
            if (ReferenceEquals(newList, list) && newCurrency == currency)
            {
                RefreshRows();
                return;
            }
            HideEditor();
            if (bindingList != null) bindingList.ListChanged -= List_ListChanged;
            if (currency != null) currency.PositionChanged -= Currency_PositionChanged;
            list = newList ?? ListSource.Empty;
            currency = newCurrency;
            bindingList = list as IBindingList;
            if (bindingList != null) bindingList.ListChanged += List_ListChanged;
            if (currency != null) currency.PositionChanged += Currency_PositionChanged;
            editingRow = null;
            newItemRow = null;
            unboundValues.Clear();
            selectedRows.Clear();
            focusedRow = null;
            focusedGroupKey = null;
            focusedHandle = GridControl.InvalidRowHandle;
            ReadFields();
            PopulateColumns();
            RefreshRows();
        }

        /// <summary>Stops following the data source (the grid is disposed).</summary>
        internal void Unbind()
        {
            if (bindingList != null) bindingList.ListChanged -= List_ListChanged;
            if (currency != null) currency.PositionChanged -= Currency_PositionChanged;
            bindingList = null;
            currency = null;
        }

        void ReadFields()
        {
            var typed = list as ITypedList;
            fields = typed != null ? typed.GetItemProperties(null) : ListBindingHelper.GetListItemProperties(list);
            if (fields == null) fields = PropertyDescriptorCollection.Empty;
        }

        void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                InvalidateRows();
                UpdateTotals();
                return;
            }
            if (e.ListChangedType == ListChangedType.Reset || e.ListChangedType == ListChangedType.PropertyDescriptorAdded
                || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
            {
                ReadFields();
                PopulateColumns();
            }
            // A row the view adds itself is taken in by the view once it is added.
            if (e.ListChangedType == ListChangedType.ItemAdded && (addingNew || newItemRow != null)) return;
            RefreshRows();
        }

        void Currency_PositionChanged(object sender, EventArgs e)
        {
            if (syncingPosition || currency == null) return;
            int position = currency.Position;
            if (position < 0 || position >= list.Count || position >= handleOfListIndex.Length) return;
            if (newItemRow != null && ReferenceEquals(list[position], newItemRow)) return;
            int handle = GetRowHandle(position);
            if (handle != GridControl.InvalidRowHandle && handle != focusedHandle) FocusedRowHandle = handle;
        }

        public override void RefreshData()
        {
            if (IsShown) Bind();
        }

        public override void BeginDataUpdate()
        {
            dataUpdateCount++;
            base.BeginDataUpdate();
        }

        public override void EndDataUpdate()
        {
            if (dataUpdateCount > 0) dataUpdateCount--;
            if (dataUpdateCount == 0 && rowsDirty) RefreshRows();
            base.EndDataUpdate();
        }

        protected override void OnEndInit()
        {
            NormalizeVisibleIndexes();
            if (IsShown) Bind();
            base.OnEndInit();
        }

        protected override void OnGridControlChanged()
        {
            if (!IsInitializing && IsShown) Bind();
        }
        #endregion

        #region building the rows
        /// <summary>Builds the rows again from the list, keeping the focused row.</summary>
        internal void RefreshRows() { RefreshRows(null); }

        /// <summary>Builds the rows again from the list and focuses a row (null keeps the focused one).</summary>
        void RefreshRows(object rowToFocus)
        {
            if (dataUpdateCount > 0 || IsInitializing)
            {
                rowsDirty = true;
                return;
            }
            rowsDirty = false;
            int prevHandle = focusedHandle;
            object prevRow = focusedRow;
            string prevGroup = focusedGroupKey;
            // A focused data row follows the binding's current row, which the data source may have moved.
            if (rowToFocus != null) prevRow = rowToFocus;
            else if (prevRow != null && currency != null && currency.Position >= 0 && currency.Position < list.Count)
                prevRow = list[currency.Position];
            HideEditor();

            BuildDataRows();
            BuildGroups();
            BuildVisibleRows();

            int handle = GridControl.InvalidRowHandle;
            if (prevRow != null)
            {
                handle = FindHandleOfRow(prevRow);
                if (handle == GridControl.InvalidRowHandle && prevHandle >= 0 && dataRows.Length > 0)
                    handle = Math.Min(prevHandle, dataRows.Length - 1);
            }
            else if (prevGroup != null)
            {
                GroupRow g = groups.Find(x => x.Key == prevGroup);
                if (g != null) handle = g.Handle;
            }
            else if (prevHandle == GridControl.NewItemRowHandle && IsNewItemRowShown)
                handle = prevHandle;
            if (handle == GridControl.InvalidRowHandle) handle = DefaultFocusedHandle();
            selectedRows.RemoveWhere(r => FindHandleOfRow(r) == GridControl.InvalidRowHandle);
            SetFocusedRowCore(handle, true);
            UpdateTotals();
            if (IsShown) GridControl.OnViewRowsChanged(this);
        }

        int DefaultFocusedHandle()
        {
            if (currency != null && groups.Count == 0 && currency.Position >= 0 && currency.Position < list.Count)
            {
                int h = GetRowHandle(currency.Position);
                if (h != GridControl.InvalidRowHandle) return h;
            }
            return visibleRows.Count > 0 ? visibleRows[0] : GridControl.InvalidRowHandle;
        }

        void BuildDataRows()
        {
            var rows = new List<int>(list.Count);
            HashSet<DataRow> passing = FilterRows();
            for (int i = 0; i < list.Count; i++)
            {
                object row = list[i];
                if (newItemRow != null && ReferenceEquals(row, newItemRow)) continue;
                if (passing != null)
                {
                    DataRow dr = ToDataRow(row);
                    if (dr == null || !passing.Contains(dr)) continue;
                }
                rows.Add(i);
            }
            int sortCount = SortInfo.Count;
            if (sortCount > 0 && rows.Count > 1)
            {
                var infos = new GridColumnSortInfo[sortCount];
                for (int s = 0; s < sortCount; s++) infos[s] = SortInfo[s];
                var keys = new Dictionary<int, object[]>(rows.Count);
                foreach (int i in rows)
                {
                    var k = new object[sortCount];
                    for (int s = 0; s < sortCount; s++) k[s] = GetSortKey(i, infos[s].Column);
                    keys[i] = k;
                }
                rows.Sort((a, b) =>
                {
                    object[] ka = keys[a], kb = keys[b];
                    for (int s = 0; s < sortCount; s++)
                    {
                        int r = CompareSortKeys(infos[s].Column, ka[s], kb[s], a, b, infos[s].SortOrder);
                        if (r != 0) return infos[s].SortOrder == ColumnSortOrder.Descending ? -r : r;
                    }
                    return a.CompareTo(b);
                });
            }
            dataRows = rows.ToArray();
            handleOfListIndex = new int[list.Count];
            for (int i = 0; i < handleOfListIndex.Length; i++) handleOfListIndex[i] = GridControl.InvalidRowHandle;
            for (int h = 0; h < dataRows.Length; h++) handleOfListIndex[dataRows[h]] = h;
        }

        /// <summary>The rows passing the filter expressions, or null when there is no filter.</summary>
        HashSet<DataRow> FilterRows()
        {
            string filter = activeFilterString;
            if (!ActiveFilter.IsEmpty)
                filter = filter.Length == 0 ? ActiveFilter.NonColumnFilter : "(" + filter + ") AND (" + ActiveFilter.NonColumnFilter + ")";
            if (filter.Length == 0) return null;
            DataTable table = null;
            foreach (object row in list)
            {
                DataRow dr = ToDataRow(row);
                if (dr != null) { table = dr.Table; break; }
            }
            var passing = new HashSet<DataRow>();
            if (table == null) return passing;
            var view = new DataView(table, filter, null, DataViewRowState.CurrentRows | DataViewRowState.Deleted);
            foreach (DataRowView drv in view) passing.Add(drv.Row);
            return passing;
        }

        static DataRow ToDataRow(object row)
        {
            var drv = row as DataRowView;
            return drv != null ? drv.Row : row as DataRow;
        }

        /// <summary>What a column sorts and groups a row by: its value, or its display text.</summary>
        object GetSortKey(int listIndex, GridColumn column)
        {
            object value = GetListValue(list[listIndex], column, column.SortFieldName);
            if (GetSortMode(column) == ColumnSortMode.DisplayText)
                return GetDisplayTextCore(GridControl.InvalidRowHandle, column, value, false);
            return value;
        }

        ColumnSortMode GetSortMode(GridColumn column)
        {
            if (column.SortMode != ColumnSortMode.Default) return column.SortMode;
            DevExpress.XtraEditors.Repository.RepositoryItem edit = column.ColumnEdit;
            return edit is DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase || edit is DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox
                ? ColumnSortMode.DisplayText : ColumnSortMode.Value;
        }

        int CompareSortKeys(GridColumn column, object a, object b, int listIndexA, int listIndexB, ColumnSortOrder order)
        {
            if (column.SortMode == ColumnSortMode.Custom)
            {
                var e = new CustomColumnSortEventArgs(column, a, b);
                RaiseCustomColumnSort(e);
                if (e.Handled) return e.Result;
            }
            return Comparer.Compare(a, b);
        }

        void BuildGroups()
        {
            groups.Clear();
            rootGroups.Clear();
            int levels = GroupCount;
            if (levels == 0 || dataRows.Length == 0) return;
            BuildGroupLevel(0, levels, 0, dataRows.Length - 1, null, string.Empty);
        }

        void BuildGroupLevel(int level, int levels, int first, int last, GroupRow parent, string parentKey)
        {
            GridColumn column = SortInfo[level].Column;
            int i = first;
            while (i <= last)
            {
                object key = GetSortKey(dataRows[i], column);
                int j = i + 1;
                while (j <= last && CompareSortKeys(column, key, GetSortKey(dataRows[j], column), dataRows[i], dataRows[j], SortInfo[level].SortOrder) == 0) j++;
                var g = new GroupRow
                {
                    Level = level,
                    Column = column,
                    Value = GetListValue(list[dataRows[i]], column, column.FieldName),
                    First = i,
                    Last = j - 1,
                    Parent = parent == null ? GridControl.InvalidRowHandle : parent.Handle,
                };
                g.Handle = -(groups.Count + 1);
                g.Key = parentKey + "\u0001" + level + ":" + Convert.ToString(key);
                bool expanded;
                g.Expanded = expandedGroups.TryGetValue(g.Key, out expanded) ? expanded : AutoExpandAllGroups;
                groups.Add(g);
                if (parent == null) rootGroups.Add(g);
                else parent.Children.Add(g);
                if (level + 1 < levels) BuildGroupLevel(level + 1, levels, i, j - 1, g, g.Key);
                i = j;
            }
        }

        /// <summary>Whether groups start expanded (OptionsBehavior.AutoExpandAllGroups).</summary>
        internal virtual bool AutoExpandAllGroups { get { return false; } }

        void BuildVisibleRows()
        {
            visibleRows.Clear();
            visibleIndexOfHandle.Clear();
            if (groups.Count == 0)
                for (int h = 0; h < dataRows.Length; h++) visibleRows.Add(h);
            else
                foreach (GroupRow g in rootGroups) AddVisibleGroup(g);
            for (int i = 0; i < visibleRows.Count; i++) visibleIndexOfHandle[visibleRows[i]] = i;
        }

        void AddVisibleGroup(GroupRow g)
        {
            visibleRows.Add(g.Handle);
            if (!g.Expanded) return;
            if (g.Children.Count > 0)
                foreach (GroupRow c in g.Children) AddVisibleGroup(c);
            else
                for (int h = g.First; h <= g.Last; h++) visibleRows.Add(h);
        }

        internal GroupRow GetGroup(int handle)
        {
            if (handle >= 0 || handle == GridControl.InvalidRowHandle || handle == GridControl.NewItemRowHandle) return null;
            int index = -handle - 1;
            return index < groups.Count ? groups[index] : null;
        }

        /// <summary>Expands or collapses a group row; the rows shown are rebuilt.</summary>
        internal void SetGroupExpanded(int handle, bool expanded, bool recursive)
        {
            GroupRow g = GetGroup(handle);
            if (g == null) return;
            SetGroupExpandedCore(g, expanded, recursive);
            OnVisibleRowsChanged();
        }

        void SetGroupExpandedCore(GroupRow g, bool expanded, bool recursive)
        {
            g.Expanded = expanded;
            expandedGroups[g.Key] = expanded;
            if (recursive) foreach (GroupRow c in g.Children) SetGroupExpandedCore(c, expanded, true);
        }

        internal void SetAllGroupsExpanded(bool expanded)
        {
            foreach (GroupRow g in groups) SetGroupExpandedCore(g, expanded, false);
            OnVisibleRowsChanged();
        }

        void OnVisibleRowsChanged()
        {
            HideEditor();
            BuildVisibleRows();
            if (focusedHandle >= 0 && !visibleIndexOfHandle.ContainsKey(focusedHandle))
            {
                int parent = GetParentGroupHandle(focusedHandle);
                while (parent != GridControl.InvalidRowHandle && !visibleIndexOfHandle.ContainsKey(parent)) parent = GetParentGroupHandle(parent);
                if (parent != GridControl.InvalidRowHandle) SetFocusedRowCore(parent, false);
            }
            if (IsShown) GridControl.OnViewRowsChanged(this);
        }

        internal int GetParentGroupHandle(int handle)
        {
            if (handle >= 0 && handle < dataRows.Length)
            {
                GroupRow found = null;
                foreach (GroupRow g in groups)
                    if (g.Children.Count == 0 && handle >= g.First && handle <= g.Last) { found = g; break; }
                return found == null ? GridControl.InvalidRowHandle : found.Handle;
            }
            GroupRow group = GetGroup(handle);
            return group == null ? GridControl.InvalidRowHandle : group.Parent;
        }

        /// <summary>Expands the groups around a data row so that it is shown.</summary>
        internal void MakeRowShown(int handle)
        {
            bool changed = false;
            for (int parent = GetParentGroupHandle(handle); parent != GridControl.InvalidRowHandle; parent = GetParentGroupHandle(parent))
            {
                GroupRow g = GetGroup(parent);
                if (g != null && !g.Expanded) { SetGroupExpandedCore(g, true, false); changed = true; }
            }
            if (changed)
            {
                BuildVisibleRows();
                if (IsShown) GridControl.OnViewRowsChanged(this);
            }
        }
        #endregion

        #region handles
        public override int DataRowCount { get { return dataRows.Length; } }

        public override int RowCount { get { return visibleRows.Count; } }

        /// <summary>Whether a handle is a data row of the view.</summary>
        internal bool IsDataRow(int rowHandle) { return rowHandle >= 0 && rowHandle < dataRows.Length; }

        public bool IsGroupRow(int rowHandle) { return GetGroup(rowHandle) != null; }

        internal bool IsValidRowHandle(int rowHandle)
        {
            return IsDataRow(rowHandle) || IsGroupRow(rowHandle) || (rowHandle == GridControl.NewItemRowHandle && IsNewItemRowShown);
        }

        /// <summary>The handle of the row at a position of the data source list, or InvalidRowHandle.</summary>
        public int GetRowHandle(int listSourceRowIndex)
        {
            return listSourceRowIndex >= 0 && listSourceRowIndex < handleOfListIndex.Length ? handleOfListIndex[listSourceRowIndex] : GridControl.InvalidRowHandle;
        }

        /// <summary>The position in the data source list of a data row, or InvalidRowHandle.</summary>
        public int GetDataSourceRowIndex(int rowHandle)
        {
            if (IsDataRow(rowHandle)) return dataRows[rowHandle];
            if (rowHandle == GridControl.NewItemRowHandle && newItemRow != null) return list.IndexOf(newItemRow);
            return GridControl.InvalidRowHandle;
        }

        /// <summary>The handle of the row shown at a position, or InvalidRowHandle.</summary>
        public int GetVisibleRowHandle(int rowVisibleIndex)
        {
            return rowVisibleIndex >= 0 && rowVisibleIndex < visibleRows.Count ? visibleRows[rowVisibleIndex] : GridControl.InvalidRowHandle;
        }

        /// <summary>The position among the rows shown, or -1 for a row not shown.</summary>
        public int GetVisibleIndex(int rowHandle)
        {
            int index;
            return visibleIndexOfHandle.TryGetValue(rowHandle, out index) ? index : -1;
        }

        int FindHandleOfRow(object row)
        {
            if (newItemRow != null && ReferenceEquals(row, newItemRow)) return GridControl.NewItemRowHandle;
            int index = list.IndexOf(row);
            return GetRowHandle(index);
        }

        /// <summary>The row object (a DataRowView for tables) of a data row; null for group rows and invalid handles.</summary>
        public object GetRow(int rowHandle)
        {
            if (IsDataRow(rowHandle)) return list[dataRows[rowHandle]];
            if (rowHandle == GridControl.NewItemRowHandle) return newItemRow;
            return null;
        }

        /// <summary>The DataRow of a data row, or null.</summary>
        public DataRow GetDataRow(int rowHandle) { return ToDataRow(GetRow(rowHandle)); }

        public DataRow GetFocusedDataRow() { return GetDataRow(focusedHandle); }

        /// <summary>The handle of the row holding a DataRow, or InvalidRowHandle.</summary>
        public int FindRowHandleByDataRow(DataRow row)
        {
            if (row == null) return GridControl.InvalidRowHandle;
            for (int h = 0; h < dataRows.Length; h++)
                if (ToDataRow(list[dataRows[h]]) == row) return h;
            return GridControl.InvalidRowHandle;
        }

        /// <summary>The handle of the first row whose field holds the value, or InvalidRowHandle.</summary>
        public int LocateByValue(string fieldName, object value, Delegate completed)
        {
            GridColumn column = Columns.ColumnByFieldName(fieldName);
            for (int h = 0; h < dataRows.Length; h++)
            {
                object v = column != null ? GetRowCellValue(h, column) : ListSource.GetValue(list[dataRows[h]], fieldName);
                if (Equals(v, value) || (v != null && value != null && Comparer.Compare(v, value) == 0 && v.GetType() == value.GetType())) return h;
            }
            return GridControl.InvalidRowHandle;
        }
        #endregion

        #region values
        object GetListValue(object row, GridColumn column, string fieldName)
        {
            if (row == null) return null;
            PropertyDescriptor pd = GetField(fieldName);
            if (pd != null) return pd.GetValue(row);
            Dictionary<GridColumn, object> values;
            object value;
            return unboundValues.TryGetValue(row, out values) && values.TryGetValue(column, out value) ? value : null;
        }

        /// <summary>The value of a cell; a group row gives its first data row's value.</summary>
        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (column == null) return null;
            GroupRow g = GetGroup(rowHandle);
            if (g != null) rowHandle = g.First;
            return GetListValue(GetRow(rowHandle), column, column.FieldName);
        }

        internal object GetRowCellValue(int rowHandle, string fieldName)
        {
            GridColumn column = Columns.ColumnByFieldName(fieldName);
            if (column != null) return GetRowCellValue(rowHandle, column);
            GroupRow g = GetGroup(rowHandle);
            if (g != null) rowHandle = g.First;
            return ListSource.GetValue(GetRow(rowHandle), fieldName);
        }

        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(focusedHandle, fieldName); }

        /// <summary>The text a cell shows.</summary>
        internal string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            return GetDisplayText(rowHandle, column, GetRowCellValue(rowHandle, column));
        }

        /// <summary>
        /// Writes a value into a cell of a data row (or the new-item row), inside an edit of the row
        /// that UpdateCurrentRow ends, and raises CellValueChanged.
        /// </summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column == null) return;
            if (rowHandle == GridControl.NewItemRowHandle && newItemRow == null) StartNewItemRow();
            object row = GetRow(rowHandle);
            if (row == null || !BeginRowEdit(row)) return;
            PropertyDescriptor pd = GetField(column.FieldName);
            if (pd != null)
            {
                if (pd.IsReadOnly) return;
                pd.SetValue(row, ConvertValue(value, pd.PropertyType));
            }
            else
            {
                Dictionary<GridColumn, object> values;
                if (!unboundValues.TryGetValue(row, out values)) unboundValues[row] = values = new Dictionary<GridColumn, object>();
                values[column] = value;
            }
            InvalidateRow(rowHandle);
            RaiseCellValueChanged(new CellValueChangedEventArgs(column, value));
        }

        /// <summary>A value of the type a field takes: null for DBNull on objects, converted text and numbers.</summary>
        static object ConvertValue(object value, Type type)
        {
            if (value == null || value is DBNull || type == typeof(object) || type.IsInstanceOfType(value)) return value;
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            try
            {
                if (value is string && ((string)value).Length == 0 && target != typeof(string)) return null;
                if (target.IsEnum) return Enum.ToObject(target, value);
                if (value is IConvertible) return Convert.ChangeType(value, target, System.Globalization.CultureInfo.CurrentCulture);
            }
            catch (FormatException) { }
            catch (InvalidCastException) { }
            return value;
        }
        #endregion

        #region row edits
        object editingRow, newItemRow;

        /// <summary>Starts an edit of the row (ending another row's edit first); false when that other row was kept.</summary>
        bool BeginRowEdit(object row)
        {
            if (ReferenceEquals(editingRow, row)) return true;
            if (editingRow != null && !EndRowEdit(false)) return false;
            var editable = row as IEditableObject;
            if (editable == null) return true;
            editable.BeginEdit();
            editingRow = row;
            return true;
        }

        /// <summary>Commits the row being edited (or the new-item row); false when the data source refused it.</summary>
        bool EndRowEdit(bool focusCommitted)
        {
            object row = editingRow;
            bool wasNew = newItemRow != null && ReferenceEquals(row ?? newItemRow, newItemRow);
            if (row == null && !wasNew) return true;
            if (wasNew) row = newItemRow;
            try
            {
                if (currency != null && currency.Position >= 0 && currency.Position < list.Count && ReferenceEquals(currency.Current, row))
                    currency.EndCurrentEdit();
                else
                    (row as IEditableObject)?.EndEdit();
            }
            catch (Exception ex) when (ex is DataException || ex is ArgumentException || ex is InvalidOperationException || ex is FormatException)
            {
                // The row is refused (a constraint, a missing value): the user corrects it, or its
                // changes are dropped.
                if (AskCorrectRow(ex)) return false;
                CancelUpdateCurrentRow();
                return true;
            }
            editingRow = null;
            if (wasNew)
            {
                newItemRow = null;
                RefreshRows();
                int handle = FindHandleOfRow(row);
                if (focusCommitted && handle != GridControl.InvalidRowHandle) SetFocusedRowCore(handle, true);
            }
            RaiseRowUpdated(new RowObjectEventArgs(FindHandleOfRow(row), row));
            return true;
        }

        /// <summary>Tells the user why the row was refused; true when the user keeps editing it.</summary>
        bool AskCorrectRow(Exception ex)
        {
            IWin32Window owner = IsShown ? GridControl.FindForm() : null;
            return MessageBox.Show(owner, ex.Message + Environment.NewLine + Environment.NewLine + "Do you want to correct the value?",
                IsShown ? GridControl.Text : string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes;
        }

        public override bool UpdateCurrentRow()
        {
            CloseEditor();
            return EndRowEdit(true);
        }

        /// <summary>Drops the changes of the row being edited.</summary>
        public void CancelUpdateCurrentRow()
        {
            HideEditor();
            object row = editingRow ?? newItemRow;
            editingRow = null;
            if (row == null) return;
            if (ReferenceEquals(row, newItemRow))
            {
                newItemRow = null;
                if (currency != null && ReferenceEquals(currency.Current, row)) currency.CancelCurrentEdit();
                else (row as IEditableObject)?.CancelEdit();
                RefreshRows();
                return;
            }
            (row as IEditableObject)?.CancelEdit();
            InvalidateRows();
        }

        /// <summary>Adds a row to the data source and focuses it.</summary>
        public void AddNewRow()
        {
            CloseEditor();
            if (!EndRowEdit(false)) return;
            object row = AddNewCore();
            if (row == null) return;
            int prev = focusedHandle;
            editingRow = row;
            RefreshRows(row);
            int handle = FindHandleOfRow(row);
            if (handle == GridControl.InvalidRowHandle) return;
            MakeRowShown(handle);
            if (handle == prev) RaiseFocusedRowChanged(new FocusedRowChangedEventArgs(handle));
        }

        object AddNewCore()
        {
            var bl = list as IBindingList;
            if (bl == null || !bl.AllowNew) return null;
            syncingPosition = addingNew = true;
            try { return bl.AddNew(); }
            finally { syncingPosition = addingNew = false; }
        }

        /// <summary>Makes the pending row of the new-item row on its first value.</summary>
        void StartNewItemRow()
        {
            object row = AddNewCore();
            if (row == null) return;
            newItemRow = row;
            editingRow = row;
            RefreshRows(row);
        }

        /// <summary>Whether the new-item row is shown over the rows.</summary>
        internal virtual bool IsNewItemRowShown { get { return false; } }

        /// <summary>Deletes a data row from the data source (the pending new-item row is dropped).</summary>
        public void DeleteRow(int rowHandle)
        {
            if (rowHandle == GridControl.NewItemRowHandle) { CancelUpdateCurrentRow(); return; }
            object row = GetRow(rowHandle);
            if (row == null) return;
            HideEditor();
            if (ReferenceEquals(row, editingRow)) editingRow = null;
            var drv = row as DataRowView;
            if (drv != null) drv.Delete();
            else if (!list.IsReadOnly && !list.IsFixedSize) list.Remove(row);
            if (bindingList == null) RefreshRows();
        }

        #endregion

        #region focus
        /// <summary>The focused row: a data row handle, a (negative) group row handle, or InvalidRowHandle.</summary>
        [Browsable(false)]
        public int FocusedRowHandle
        {
            get { return focusedHandle; }
            set
            {
                if (!IsValidRowHandle(value)) return;
                if (value != focusedHandle) CloseEditor();
                if (IsDataRow(value)) MakeRowShown(value);
                SetFocusedRowCore(value, false);
            }
        }

        void SetFocusedRowCore(int handle, bool force)
        {
            int prev = focusedHandle;
            object prevRow = focusedRow;
            object row = GetRow(handle);
            if (!force && handle == prev && ReferenceEquals(row, prevRow)) return;
            bool leavingEdit = editingRow != null && !ReferenceEquals(editingRow, row) && !ReferenceEquals(editingRow, newItemRow);
            if (leavingEdit || (newItemRow != null && handle != GridControl.NewItemRowHandle))
            {
                // Committing may rebuild the rows: the target is found again by its row or group.
                GroupRow targetGroup = GetGroup(handle);
                string groupKey = targetGroup == null ? null : targetGroup.Key;
                if (!EndRowEdit(false))
                {
                    // The refused row keeps the focus.
                    if (IsShown) GridControl.OnViewFocusedRowChanged(this);
                    return;
                }
                prev = focusedHandle;
                if (row != null) handle = FindHandleOfRow(row);
                else if (groupKey != null) { GroupRow g2 = groups.Find(x => x.Key == groupKey); handle = g2 == null ? GridControl.InvalidRowHandle : g2.Handle; }
            }
            focusedHandle = IsValidRowHandle(handle) ? handle : GridControl.InvalidRowHandle;
            focusedRow = GetRow(focusedHandle);
            GroupRow g = GetGroup(focusedHandle);
            focusedGroupKey = g == null ? null : g.Key;
            SyncPosition();
            if (IsShown) GridControl.OnViewFocusedRowChanged(this);
            if (focusedHandle != prev || !ReferenceEquals(focusedRow, prevRow))
            {
                RaiseFocusedRowChanged(new FocusedRowChangedEventArgs(focusedHandle));
                RaiseSelectionChanged(new SelectionChangedEventArgs());
            }
        }

        void SyncPosition()
        {
            if (currency == null || syncingPosition || focusedRow == null) return;
            int index = list.IndexOf(focusedRow);
            if (index < 0 || index == currency.Position) return;
            syncingPosition = true;
            try { currency.Position = index; }
            catch (Exception ex) when (ex is DataException || ex is ArgumentException || ex is InvalidOperationException || ex is FormatException)
            {
                // The binding's current row was refused when the position left it.
                MessageBox.Show(IsShown ? GridControl.FindForm() : null, ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally { syncingPosition = false; }
        }

        /// <summary>The focused column; set it to move the focus along the row.</summary>
        [Browsable(false)]
        public GridColumn FocusedColumn
        {
            get { return focusedColumn; }
            set
            {
                if (value == focusedColumn || (value != null && value.View != this)) return;
                CloseEditor();
                focusedColumn = value;
                if (IsShown) GridControl.OnViewFocusedRowChanged(this);
            }
        }

        internal void SetFocusedColumnCore(GridColumn column) { focusedColumn = column; }

        [Browsable(false)]
        public bool IsEmpty { get { return visibleRows.Count == 0; } }

        [Browsable(false)]
        public bool IsFirstRow { get { return visibleRows.Count > 0 && GetVisibleIndex(focusedHandle) == 0; } }

        [Browsable(false)]
        public bool IsLastRow { get { return visibleRows.Count > 0 && GetVisibleIndex(focusedHandle) == visibleRows.Count - 1; } }

        public void MoveLast() { if (visibleRows.Count > 0) FocusedRowHandle = visibleRows[visibleRows.Count - 1]; }
        #endregion

        #region selection
        readonly HashSet<object> selectedRows = new HashSet<object>();

        /// <summary>Whether several rows can be selected (OptionsSelection.MultiSelect).</summary>
        internal virtual bool IsMultiSelect { get { return false; } }

        /// <summary>The selected rows in display order; without multi-select, the focused row.</summary>
        public int[] GetSelectedRows()
        {
            if (!IsMultiSelect)
                return IsValidRowHandle(focusedHandle) && focusedHandle != GridControl.NewItemRowHandle ? new[] { focusedHandle } : new int[0];
            var handles = new List<int>();
            foreach (object row in selectedRows)
            {
                int h = FindHandleOfRow(row);
                if (IsDataRow(h)) handles.Add(h);
            }
            handles.Sort();
            return handles.ToArray();
        }

        [Browsable(false)]
        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }

        internal bool IsRowSelected(int rowHandle)
        {
            if (!IsMultiSelect) return rowHandle == focusedHandle;
            object row = GetRow(rowHandle);
            return row != null && selectedRows.Contains(row);
        }

        public void SelectRow(int rowHandle)
        {
            if (!IsMultiSelect) return;
            object row = GetRow(rowHandle);
            if (row == null || !selectedRows.Add(row)) return;
            OnSelectionChanged();
        }

        public void UnselectRow(int rowHandle)
        {
            object row = GetRow(rowHandle);
            if (row == null || !selectedRows.Remove(row)) return;
            OnSelectionChanged();
        }

        public void ClearSelection()
        {
            if (selectedRows.Count == 0) return;
            selectedRows.Clear();
            OnSelectionChanged();
        }

        /// <summary>Takes the rows the user selected in the grid.</summary>
        internal void SetSelection(IEnumerable<int> handles)
        {
            selectedRows.Clear();
            foreach (int h in handles) { object row = GetRow(h); if (row != null) selectedRows.Add(row); }
            RaiseSelectionChanged(new SelectionChangedEventArgs());
        }

        void OnSelectionChanged()
        {
            if (IsShown) GridControl.OnViewSelectionChanged(this);
            RaiseSelectionChanged(new SelectionChangedEventArgs());
        }
        #endregion

        internal void InvalidateRows()
        {
            if (IsShown) GridControl.InvalidateView(this);
        }

        internal void InvalidateRow(int rowHandle)
        {
            if (IsShown) GridControl.InvalidateViewRow(this, rowHandle);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Unbind();
            base.Dispose(disposing);
        }
    }
}

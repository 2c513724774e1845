// Stand-in for the DevExpress repository items of list editors (DevExpress.XtraEditors.Repository):
// combo boxes over an item list, and look-ups over a data source (DataSource, DisplayMember,
// ValueMember) whose edit value is the ValueMember of the chosen row.
using System;
using System.Collections;
using DevExpress.Data.Utils;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ListControls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemComboBox : RepositoryItemPopupBaseAutoSearchEdit
    {
        ComboBoxItemCollection items;
        bool sorted;

        public RepositoryItemComboBox() { }

        public override string EditorTypeName { get { return "ComboBoxEdit"; } }

        public ComboBoxItemCollection Items
        {
            get
            {
                if (items == null)
                {
                    items = CreateItemCollection();
                    items.Changed += (s, e) => OnPropertiesChanged();
                }
                return items;
            }
        }

        protected virtual ComboBoxItemCollection CreateItemCollection() { return new ComboBoxItemCollection(this); }

        public int DropDownRows { get; set; } = 7;
        public bool AutoComplete { get; set; } = true;
        public int PopupFormWidth { get; set; }

        public bool Sorted
        {
            get { return sorted; }
            set { sorted = value; if (value) Items.Sort(); OnPropertiesChanged(); }
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemComboBox;
                if (source == null) return;
                DropDownRows = source.DropDownRows;
                AutoComplete = source.AutoComplete;
                PopupFormWidth = source.PopupFormWidth;
                sorted = source.sorted;
                Items.Assign(source.Items);
            }
            finally
            {
                EndUpdate();
            }
        }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public override string EditorTypeName { get { return "ImageComboBoxEdit"; } }

        public new ImageComboBoxItemCollection Items { get { return (ImageComboBoxItemCollection)base.Items; } }

        protected override ComboBoxItemCollection CreateItemCollection() { return new ImageComboBoxItemCollection(this); }

        /// <summary>Images by item ImageIndex: an ImageCollection or a WinForms ImageList.</summary>
        public object SmallImages { get; set; }
        public object LargeImages { get; set; }
        public HorzAlignment GlyphAlignment { get; set; } = HorzAlignment.Near;

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemImageComboBox;
                if (source == null) return;
                SmallImages = source.SmallImages;
                LargeImages = source.LargeImages;
                GlyphAlignment = source.GlyphAlignment;
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>The description of the item holding the value, else the value's own text.</summary>
        internal override string ConvertToText(FormatInfo format, object value)
        {
            ImageComboBoxItem item = Items.GetItem(value);
            return item != null ? item.Description ?? string.Empty : base.ConvertToText(format, value);
        }
    }

    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBaseAutoSearchEdit
    {
        static readonly object processNewValue = new object();
        object dataSource;
        string displayMember = string.Empty, valueMember = string.Empty;

        public override string EditorTypeName { get { return "LookUpEditBase"; } }

        /// <summary>The rows to choose from: a DataTable, DataView, BindingSource, DataSet with DataMember or a list.</summary>
        public object DataSource { get { return dataSource; } set { dataSource = value; OnDataChanged(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value ?? string.Empty; OnDataChanged(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value ?? string.Empty; OnDataChanged(); } }

        public event ProcessNewValueEventHandler ProcessNewValue { add { Events.AddHandler(processNewValue, value); } remove { Events.RemoveHandler(processNewValue, value); } }

        protected internal virtual void RaiseProcessNewValue(ProcessNewValueEventArgs e) { RaiseEvent(processNewValue, e); }

        internal virtual void OnDataChanged() { OnPropertiesChanged(); }

        /// <summary>The rows of the data source.</summary>
        internal IList GetList() { return ListSource.GetList(dataSource); }

        /// <summary>Index in the data source of the row whose ValueMember equals the value, or -1.</summary>
        internal int FindRowByValue(object value)
        {
            if (value == null || value is DBNull) return -1;
            IList list = GetList();
            string member = string.IsNullOrEmpty(valueMember) ? displayMember : valueMember;
            for (int i = 0; i < list.Count; i++)
                if (ImageComboBoxItemCollection.ValueEquals(ListSource.GetValue(list[i], member), value)) return i;
            return -1;
        }

        /// <summary>The data-source row whose ValueMember equals the key, or null.</summary>
        public object GetDataSourceRowByKeyValue(object keyValue)
        {
            int i = FindRowByValue(keyValue);
            return i < 0 ? null : GetList()[i];
        }

        internal override string ConvertToText(FormatInfo format, object value)
        {
            object row = GetDataSourceRowByKeyValue(value);
            if (row == null) return string.Empty;
            object display = ListSource.GetValue(row, string.IsNullOrEmpty(displayMember) ? valueMember : displayMember);
            return display == null || display is DBNull ? string.Empty : base.ConvertToText(format, display);
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemLookUpEditBase;
                if (source == null) return;
                dataSource = source.dataSource;
                displayMember = source.displayMember;
                valueMember = source.valueMember;
            }
            finally
            {
                EndUpdate();
            }
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        LookUpListDataAdapter dataAdapter;

        public RepositoryItemLookUpEdit()
        {
            Columns = new LookUpColumnInfoCollection();
        }

        public override string EditorTypeName { get { return "LookUpEdit"; } }

        public LookUpColumnInfoCollection Columns { get; private set; }
        public int DropDownRows { get; set; } = 7;
        /// <summary>Width of the drop-down list; 0 takes the editor's width.</summary>
        public int PopupWidth { get; set; }
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public bool ShowLines { get; set; } = true;
        public SearchMode SearchMode { get; set; } = SearchMode.AutoComplete;

        /// <summary>The list the drop-down shows: rows of the data source, filtered while the user types.</summary>
        protected internal LookUpListDataAdapter DataAdapter { get { return dataAdapter ?? (dataAdapter = CreateDataAdapter()); } }

        protected virtual LookUpListDataAdapter CreateDataAdapter() { return new LookUpListDataAdapter(this); }

        internal override void OnDataChanged()
        {
            dataAdapter?.Reset();
            base.OnDataChanged();
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemLookUpEdit;
                if (source == null) return;
                Columns.Assign(source.Columns);
                DropDownRows = source.DropDownRows;
                PopupWidth = source.PopupWidth;
                ShowHeader = source.ShowHeader;
                ShowFooter = source.ShowFooter;
                ShowLines = source.ShowLines;
                SearchMode = source.SearchMode;
                dataAdapter?.Reset();
            }
            finally
            {
                EndUpdate();
            }
        }
    }

    public enum GridLookUpViewType { Default, GridView }

    public class RepositoryItemGridLookUpEditBase : RepositoryItemLookUpEditBase
    {
        public override string EditorTypeName { get { return "GridLookUpEditBase"; } }
    }

    /// <summary>
    /// A look-up whose drop-down is a grid view. The View property and its type come with the grid
    /// (DevExpress.XtraGrid), which completes this partial class; without it the drop-down lists the
    /// DisplayMember column.
    /// </summary>
    public partial class RepositoryItemGridLookUpEdit : RepositoryItemGridLookUpEditBase
    {
        public RepositoryItemGridLookUpEdit()
        {
            RepositoryItems = new RepositoryItemCollection();
        }

        public override string EditorTypeName { get { return "GridLookUpEdit"; } }

        public GridLookUpViewType ViewType { get; set; } = GridLookUpViewType.Default;

        /// <summary>Editors of the drop-down view's columns.</summary>
        public RepositoryItemCollection RepositoryItems { get; private set; }

        /// <summary>The columns the drop-down lists, as field name and caption; the grid part fills it from the view.</summary>
        internal System.Collections.Generic.List<LookUpColumnInfo> GetPopupColumns()
        {
            var columns = new System.Collections.Generic.List<LookUpColumnInfo>();
            AddViewColumns(columns);
            if (columns.Count == 0)
                columns.Add(new LookUpColumnInfo(string.IsNullOrEmpty(DisplayMember) ? ValueMember : DisplayMember));
            return columns;
        }

        /// <summary>Filled in by the grid part: the visible columns of View.</summary>
        partial void AddViewColumns(System.Collections.Generic.List<LookUpColumnInfo> columns);

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemGridLookUpEdit;
                if (source == null) return;
                ViewType = source.ViewType;
                AssignView(source);
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>Filled in by the grid part: takes over the source's View.</summary>
        partial void AssignView(RepositoryItemGridLookUpEdit source);
    }
}

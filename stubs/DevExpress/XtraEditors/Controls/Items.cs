// Stand-in for DevExpress editor item lists (DevExpress.XtraEditors.Controls): combo items, image
// combo items, radio items, checked items and look-up columns.
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public class ComboBoxItem
    {
        public ComboBoxItem() { }

        public object Value { get; set; }

        public override string ToString() { return Value == null ? string.Empty : Value.ToString(); }
    }

    public class ImageComboBoxItem : ComboBoxItem
    {
        public ImageComboBoxItem() { ImageIndex = -1; }

        public ImageComboBoxItem(string description, object value) : this(description, value, -1) { }

        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }

        public string Description { get; set; }
        public int ImageIndex { get; set; }

        public override string ToString() { return Description ?? base.ToString(); }
    }

    /// <summary>The items of a combo box: strings or any objects, kept sorted when the combo is Sorted.</summary>
    public class ComboBoxItemCollection : IList
    {
        readonly List<object> list = new List<object>();
        int updateCount;

        public ComboBoxItemCollection(RepositoryItemComboBox properties) { Properties = properties; }

        protected RepositoryItemComboBox Properties { get; private set; }

        internal event EventHandler Changed;

        public int Count { get { return list.Count; } }

        public object this[int index] { get { return list[index]; } set { list[index] = value; OnChanged(); } }

        public virtual int Add(object item)
        {
            list.Add(item);
            OnChanged();
            return list.IndexOf(item);
        }

        public void AddRange(object[] items)
        {
            BeginUpdate();
            try { foreach (var i in items) list.Add(i); }
            finally { EndUpdate(); }
        }

        public void Insert(int index, object item) { list.Insert(index, item); OnChanged(); }

        public void Remove(object item) { if (list.Remove(item)) OnChanged(); }

        public void RemoveAt(int index) { list.RemoveAt(index); OnChanged(); }

        public void Clear() { list.Clear(); OnChanged(); }

        public bool Contains(object item) { return IndexOf(item) >= 0; }

        public int IndexOf(object item)
        {
            for (int i = 0; i < list.Count; i++)
                if (Equals(list[i], item)) return i;
            return -1;
        }

        public void BeginUpdate() { updateCount++; }

        public void EndUpdate()
        {
            if (updateCount > 0) updateCount--;
            if (updateCount == 0) OnChanged();
        }

        /// <summary>Copies the source's items into this collection.</summary>
        public void Assign(ComboBoxItemCollection source)
        {
            list.Clear();
            list.AddRange(source.list);
            OnChanged();
        }

        /// <summary>The comparer used to sort the items when the combo is Sorted.</summary>
        protected virtual IComparer CreateComparer() { return new TextComparer(); }

        internal void Sort()
        {
            IComparer comparer = CreateComparer();
            list.Sort(comparer.Compare);
        }

        /// <summary>Orders items by their text.</summary>
        class TextComparer : IComparer
        {
            public int Compare(object a, object b)
            {
                return string.Compare(a == null ? string.Empty : a.ToString(), b == null ? string.Empty : b.ToString(), StringComparison.CurrentCulture);
            }
        }

        void OnChanged()
        {
            if (updateCount > 0) return;
            if (Properties != null && Properties.Sorted) Sort();
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }

        bool IList.IsFixedSize { get { return false; } }
        bool IList.IsReadOnly { get { return false; } }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return list; } }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)list).CopyTo(array, index); }
    }

    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public ImageComboBoxItemCollection(RepositoryItemImageComboBox properties) : base(properties) { }

        public new ImageComboBoxItem this[int index] { get { return (ImageComboBoxItem)base[index]; } }

        public int Add(ImageComboBoxItem item) { return base.Add(item); }

        public void AddRange(ImageComboBoxItem[] items) { base.AddRange(items); }

        public void Insert(int index, ImageComboBoxItem item) { base.Insert(index, item); }

        public void Remove(ImageComboBoxItem item) { base.Remove(item); }

        /// <summary>The item whose Value equals the value, or null.</summary>
        public ImageComboBoxItem GetItem(object value)
        {
            foreach (object o in this)
            {
                var item = o as ImageComboBoxItem;
                if (item != null && ValueEquals(item.Value, value)) return item;
            }
            return null;
        }

        internal static bool ValueEquals(object a, object b)
        {
            if (Equals(a, b)) return true;
            if (a == null || b == null || a is DBNull || b is DBNull) return false;
            if (a is Enum || b is Enum || a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
            {
                try { return Convert.ToDecimal(a) == Convert.ToDecimal(b); }
                catch (Exception) { return false; }
            }
            return false;
        }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }

        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
    }

    public class RadioGroupItemCollection : IEnumerable
    {
        readonly List<RadioGroupItem> list = new List<RadioGroupItem>();

        internal event EventHandler Changed;

        public int Count { get { return list.Count; } }

        public RadioGroupItem this[int index] { get { return list[index]; } }

        public void AddRange(RadioGroupItem[] items) { list.AddRange(items); Changed?.Invoke(this, EventArgs.Empty); }

        public int GetItemIndexByValue(object value)
        {
            for (int i = 0; i < list.Count; i++)
                if (ImageComboBoxItemCollection.ValueEquals(list[i].Value, value)) return i;
            return -1;
        }

        public void Assign(RadioGroupItemCollection source) { list.Clear(); list.AddRange(source.list); Changed?.Invoke(this, EventArgs.Empty); }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem(object value, string description) { Value = value; Description = description; }

        public object Value { get; set; }
        public string Description { get; set; }

        public override string ToString() { return Description ?? (Value == null ? string.Empty : Value.ToString()); }
    }

    public class CheckedListBoxItemCollection : IEnumerable
    {
        readonly List<CheckedListBoxItem> list = new List<CheckedListBoxItem>();
        int updateCount;

        internal event EventHandler Changed;

        public int Add(object value, string description) { return Add(new CheckedListBoxItem(value, description)); }

        public int Add(CheckedListBoxItem item) { list.Add(item); OnChanged(); return list.Count - 1; }

        public void Clear() { list.Clear(); OnChanged(); }

        public void BeginUpdate() { updateCount++; }

        public void EndUpdate() { if (updateCount > 0) updateCount--; OnChanged(); }

        public void Assign(CheckedListBoxItemCollection source)
        {
            list.Clear();
            foreach (var i in source.list) list.Add(new CheckedListBoxItem(i.Value, i.Description));
            OnChanged();
        }

        void OnChanged() { if (updateCount == 0) Changed?.Invoke(this, EventArgs.Empty); }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>A column shown in a look-up editor's drop-down list.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() : this(string.Empty) { }

        public LookUpColumnInfo(string fieldName) : this(fieldName, fieldName) { }

        public LookUpColumnInfo(string fieldName, string caption) : this(fieldName, caption, 0) { }

        public LookUpColumnInfo(string fieldName, string caption, int width)
            : this(fieldName, caption, width, FormatType.None, string.Empty, true, HorzAlignment.Default) { }

        public LookUpColumnInfo(string fieldName, int width, string caption) : this(fieldName, caption, width) { }

        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
            : this(fieldName, caption, width, formatType, formatString, visible, alignment, ColumnSortOrder.None) { }

        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment, ColumnSortOrder sortOrder)
        {
            FieldName = fieldName ?? string.Empty;
            Caption = caption;
            Width = width;
            FormatType = formatType;
            FormatString = formatString ?? string.Empty;
            Visible = visible;
            Alignment = alignment;
            SortOrder = sortOrder;
        }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        public bool Visible { get; set; }
        public HorzAlignment Alignment { get; set; }
        public ColumnSortOrder SortOrder { get; set; }

        public void Assign(LookUpColumnInfo source)
        {
            FieldName = source.FieldName;
            Caption = source.Caption;
            Width = source.Width;
            FormatType = source.FormatType;
            FormatString = source.FormatString;
            Visible = source.Visible;
            Alignment = source.Alignment;
            SortOrder = source.SortOrder;
        }

        /// <summary>The value as the column shows it.</summary>
        internal string Format(object value)
        {
            return new FormatInfo { FormatType = FormatType, FormatString = FormatString }.GetDisplayText(value);
        }
    }

    public class LookUpColumnInfoCollection : IEnumerable
    {
        readonly List<LookUpColumnInfo> list = new List<LookUpColumnInfo>();

        public LookUpColumnInfo this[int index] { get { return list[index]; } }

        public LookUpColumnInfo this[string fieldName] { get { return list.Find(c => c.FieldName == fieldName); } }

        public int Add(LookUpColumnInfo column) { list.Add(column); return list.Count - 1; }

        public void AddRange(LookUpColumnInfo[] columns) { list.AddRange(columns); }

        public void Clear() { list.Clear(); }

        public void Assign(LookUpColumnInfoCollection source)
        {
            list.Clear();
            foreach (var c in source.list) { var n = new LookUpColumnInfo(); n.Assign(c); list.Add(n); }
        }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }
}

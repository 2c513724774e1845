// Stand-in for the DevExpress repository items of the other editors
// (DevExpress.XtraEditors.Repository): check box, picture, radio group, track bar, date, colour,
// memo and image popups, popup container and checked combo.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = string.Empty;

        public override string EditorTypeName { get { return "CheckEdit"; } }

        public string Caption { get { return caption; } set { caption = value ?? string.Empty; OnPropertiesChanged(); } }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public bool AllowGrayed { get; set; }
        public StyleIndeterminate NullStyle { get; set; } = StyleIndeterminate.Grayed;
        public HorzAlignment GlyphAlignment { get; set; } = HorzAlignment.Near;
        public bool FullFocusRect { get; set; }

        /// <summary>The check state a value stands for.</summary>
        public CheckState GetCheckState(object value)
        {
            if (ImageComboBoxItemCollection.ValueEquals(value, ValueChecked)) return CheckState.Checked;
            if (ImageComboBoxItemCollection.ValueEquals(value, ValueUnchecked)) return CheckState.Unchecked;
            if (value == null || value is DBNull || ImageComboBoxItemCollection.ValueEquals(value, ValueGrayed))
                return NullStyle == StyleIndeterminate.Unchecked ? CheckState.Unchecked : CheckState.Indeterminate;
            return CheckState.Unchecked;
        }

        /// <summary>The value a check state stands for.</summary>
        public object GetValueByState(CheckState state)
        {
            return state == CheckState.Checked ? ValueChecked : state == CheckState.Unchecked ? ValueUnchecked : ValueGrayed;
        }

        internal override string ConvertToText(FormatInfo format, object value)
        {
            CheckState state = GetCheckState(value);
            return Localizer.Active.GetLocalizedString(state == CheckState.Checked ? StringId.CheckChecked
                : state == CheckState.Unchecked ? StringId.CheckUnchecked : StringId.CheckIndeterminate);
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemCheckEdit;
                if (source == null) return;
                caption = source.caption;
                ValueChecked = source.ValueChecked;
                ValueUnchecked = source.ValueUnchecked;
                ValueGrayed = source.ValueGrayed;
                AllowGrayed = source.AllowGrayed;
                NullStyle = source.NullStyle;
                GlyphAlignment = source.GlyphAlignment;
                FullFocusRect = source.FullFocusRect;
            }
            finally
            {
                EndUpdate();
            }
        }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode sizeMode = PictureSizeMode.Clip;

        public override string EditorTypeName { get { return "PictureEdit"; } }

        public PictureSizeMode SizeMode { get { return sizeMode; } set { sizeMode = value; OnPropertiesChanged(); } }
        public PictureStoreMode PictureStoreMode { get; set; } = PictureStoreMode.Default;
        public bool ShowMenu { get; set; } = true;

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemPictureEdit;
                if (source == null) return;
                sizeMode = source.sizeMode;
                PictureStoreMode = source.PictureStoreMode;
                ShowMenu = source.ShowMenu;
            }
            finally
            {
                EndUpdate();
            }
        }

        internal override string ConvertToText(FormatInfo format, object value) { return string.Empty; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        int columns;

        public RepositoryItemRadioGroup()
        {
            Items = new RadioGroupItemCollection();
            Items.Changed += (s, e) => OnPropertiesChanged();
        }

        public override string EditorTypeName { get { return "RadioGroup"; } }

        public RadioGroupItemCollection Items { get; private set; }

        /// <summary>Number of columns the buttons are laid out in; 0 puts them all in one row.</summary>
        public int Columns { get { return columns; } set { columns = value; OnPropertiesChanged(); } }

        internal override string ConvertToText(FormatInfo format, object value)
        {
            int i = Items.GetItemIndexByValue(value);
            return i < 0 ? base.ConvertToText(format, value) : Items[i].Description ?? string.Empty;
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemRadioGroup;
                if (source == null) return;
                columns = source.columns;
                Items.Assign(source.Items);
            }
            finally
            {
                EndUpdate();
            }
        }
    }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        public override string EditorTypeName { get { return "TrackBarControl"; } }

        public int Minimum { get; set; }
        public int Maximum { get; set; } = 10;
        public int SmallChange { get; set; } = 1;
        public int LargeChange { get; set; } = 5;
        public int TickFrequency { get; set; } = 1;
        public bool AutoSize { get; set; } = true;

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            var source = item as RepositoryItemTrackBar;
            if (source == null) return;
            Minimum = source.Minimum;
            Maximum = source.Maximum;
            SmallChange = source.SmallChange;
            LargeChange = source.LargeChange;
            TickFrequency = source.TickFrequency;
            AutoSize = source.AutoSize;
        }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit()
        {
            VistaTimeProperties = new RepositoryItemTimeEdit();
            DisplayFormat.FormatType = FormatType.DateTime;
            DisplayFormat.FormatString = "d";
            EditFormat.FormatType = FormatType.DateTime;
            EditFormat.FormatString = "d";
        }

        public override string EditorTypeName { get { return "DateEdit"; } }

        /// <summary>Settings of the time part shown under the calendar.</summary>
        public RepositoryItemTimeEdit VistaTimeProperties { get; private set; }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            var source = item as RepositoryItemDateEdit;
            if (source != null) VistaTimeProperties.Assign(source.VistaTimeProperties);
        }
    }

    public class RepositoryItemColorEdit : RepositoryItemPopupBase
    {
        public override string EditorTypeName { get { return "ColorEdit"; } }

        /// <summary>Keeps the colour as its ARGB integer instead of a Color.</summary>
        public bool StoreColorAsInteger { get; set; }

        internal override string ConvertToText(FormatInfo format, object value)
        {
            Color c = ColorOf(value);
            return c.IsEmpty ? string.Empty : c.IsNamedColor ? c.Name : string.Format("{0}, {1}, {2}", c.R, c.G, c.B);
        }

        internal static Color ColorOf(object value)
        {
            if (value is Color) return (Color)value;
            if (value is int) return Color.FromArgb((int)value);
            return Color.Empty;
        }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            var source = item as RepositoryItemColorEdit;
            if (source != null) StoreColorAsInteger = source.StoreColorAsInteger;
        }
    }

    public class RepositoryItemBlobBaseEdit : RepositoryItemPopupBase
    {
        public RepositoryItemBlobBaseEdit()
        {
            ShowDropDown = ShowDropDown.DoubleClick;
            PopupFormSize = new Size(0, 150);
        }

        public override string EditorTypeName { get { return "BlobBaseEdit"; } }

        /// <summary>Shows an icon in the edit box instead of the first line of the content.</summary>
        public bool ShowIcon { get; set; } = true;

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            var source = item as RepositoryItemBlobBaseEdit;
            if (source != null) ShowIcon = source.ShowIcon;
        }
    }

    public class RepositoryItemMemoExEdit : RepositoryItemBlobBaseEdit
    {
        public override string EditorTypeName { get { return "MemoExEdit"; } }

        public bool AcceptsTab { get; set; }
        public bool AcceptsReturn { get; set; } = true;
        public bool WordWrap { get; set; } = true;
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Both;

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            var source = item as RepositoryItemMemoExEdit;
            if (source == null) return;
            AcceptsTab = source.AcceptsTab;
            AcceptsReturn = source.AcceptsReturn;
            WordWrap = source.WordWrap;
            ScrollBars = source.ScrollBars;
        }
    }

    public class RepositoryItemImageEdit : RepositoryItemBlobBaseEdit
    {
        static readonly object imageChanged = new object();

        public override string EditorTypeName { get { return "ImageEdit"; } }

        public PictureStoreMode PictureStoreMode { get; set; } = PictureStoreMode.Default;
        public PictureSizeMode SizeMode { get; set; } = PictureSizeMode.Zoom;

        public event EventHandler ImageChanged { add { Events.AddHandler(imageChanged, value); } remove { Events.RemoveHandler(imageChanged, value); } }

        protected internal virtual void RaiseImageChanged(EventArgs e) { RaiseEvent(imageChanged, e); }

        internal override string ConvertToText(FormatInfo format, object value) { return string.Empty; }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            var source = item as RepositoryItemImageEdit;
            if (source == null) return;
            PictureStoreMode = source.PictureStoreMode;
            SizeMode = source.SizeMode;
        }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        static readonly object queryResultValue = new object(), queryDisplayText = new object();

        public override string EditorTypeName { get { return "PopupContainerEdit"; } }

        /// <summary>The panel shown in the popup.</summary>
        public PopupContainerControl PopupControl { get; set; }
        public bool ShowPopupCloseButton { get; set; } = true;
        public bool CloseOnLostFocus { get; set; } = true;
        public bool CloseOnOuterMouseClick { get; set; } = true;

        public event QueryResultValueEventHandler QueryResultValue { add { Events.AddHandler(queryResultValue, value); } remove { Events.RemoveHandler(queryResultValue, value); } }
        public event QueryDisplayTextEventHandler QueryDisplayText { add { Events.AddHandler(queryDisplayText, value); } remove { Events.RemoveHandler(queryDisplayText, value); } }

        protected internal virtual void RaiseQueryResultValue(QueryResultValueEventArgs e) { RaiseEvent(queryResultValue, e); }
        protected internal virtual void RaiseQueryDisplayText(QueryDisplayTextEventArgs e) { RaiseEvent(queryDisplayText, e); }

        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            var e = new QueryDisplayTextEventArgs(editValue, base.GetDisplayText(format, editValue));
            RaiseQueryDisplayText(e);
            return e.DisplayText ?? string.Empty;
        }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            var source = item as RepositoryItemPopupContainerEdit;
            if (source == null) return;
            PopupControl = source.PopupControl;
            ShowPopupCloseButton = source.ShowPopupCloseButton;
            CloseOnLostFocus = source.CloseOnLostFocus;
            CloseOnOuterMouseClick = source.CloseOnOuterMouseClick;
        }
    }

    /// <summary>
    /// A drop-down of check boxes over Items or a data source; the edit value is the checked values
    /// joined with SeparatorChar and a space.
    /// </summary>
    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupContainerEdit
    {
        object dataSource;

        public RepositoryItemCheckedComboBoxEdit()
        {
            Items = new CheckedListBoxItemCollection();
            Items.Changed += (s, e) => OnPropertiesChanged();
        }

        public override string EditorTypeName { get { return "CheckedComboBoxEdit"; } }

        public CheckedListBoxItemCollection Items { get; private set; }
        public object DataSource { get { return dataSource; } set { dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get; set; } = string.Empty;
        public string ValueMember { get; set; } = string.Empty;
        public char SeparatorChar { get; set; } = ',';
        public bool SelectAllItemVisible { get; set; } = true;
        public int DropDownRows { get; set; } = 7;

        /// <summary>The checkable entries: Items, or the rows of DataSource.</summary>
        internal System.Collections.Generic.List<CheckedListBoxItem> GetEntries()
        {
            var entries = new System.Collections.Generic.List<CheckedListBoxItem>();
            if (dataSource != null)
            {
                foreach (object row in DevExpress.Data.Utils.ListSource.GetList(dataSource))
                {
                    object value = DevExpress.Data.Utils.ListSource.GetValue(row, ValueMember);
                    object text = DevExpress.Data.Utils.ListSource.GetValue(row, string.IsNullOrEmpty(DisplayMember) ? ValueMember : DisplayMember);
                    entries.Add(new CheckedListBoxItem(value, text == null ? string.Empty : text.ToString()));
                }
            }
            else
            {
                foreach (CheckedListBoxItem item in Items) entries.Add(item);
            }
            return entries;
        }

        internal string Separator { get { return SeparatorChar + " "; } }

        /// <summary>The checked values of an edit value, as their texts.</summary>
        internal string[] SplitValue(object editValue)
        {
            if (editValue == null || editValue is DBNull) return new string[0];
            string[] parts = editValue.ToString().Split(SeparatorChar);
            for (int i = 0; i < parts.Length; i++) parts[i] = parts[i].Trim();
            return Array.FindAll(parts, p => p.Length > 0);
        }

        internal override string ConvertToText(FormatInfo format, object value)
        {
            string[] values = SplitValue(value);
            var texts = new System.Collections.Generic.List<string>();
            foreach (CheckedListBoxItem entry in GetEntries())
                if (entry.Value != null && Array.IndexOf(values, entry.Value.ToString()) >= 0) texts.Add(entry.Description);
            return string.Join(Separator, texts.ToArray());
        }

        public override void Assign(RepositoryItem item) { Assign(item, true); }

        /// <summary>Copies the settings, and the items too when assignItems is set.</summary>
        public void Assign(RepositoryItem item, bool assignItems)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemCheckedComboBoxEdit;
                if (source == null) return;
                dataSource = source.dataSource;
                DisplayMember = source.DisplayMember;
                ValueMember = source.ValueMember;
                SeparatorChar = source.SeparatorChar;
                SelectAllItemVisible = source.SelectAllItemVisible;
                DropDownRows = source.DropDownRows;
                if (assignItems) Items.Assign(source.Items);
            }
            finally
            {
                EndUpdate();
            }
        }
    }
}

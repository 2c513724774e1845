// Part of the DevExpress stand-in, shared by the tree list (DevExpress.XtraTreeList) and the
// vertical grid (DevExpress.XtraVerticalGrid):
//   BoundRecords follows a control's DataSource/DataMember through the form's CurrencyManager (so
//     the control and the other controls bound to the same source share one current record), reads
//     and writes the fields of its records and reports list and position changes;
//   CellPainter draws a cell's value the way its repository item shows it (check box, picture,
//     image combo item, or the item's display text), and the expand buttons (also the grid's).
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Data.Utils
{
    internal sealed class BoundRecords
    {
        readonly Control owner;
        object dataSource;
        string dataMember = string.Empty;
        CurrencyManager manager;
        IBindingList bindingList;
        IList list = ListSource.Empty;
        PropertyDescriptorCollection properties = PropertyDescriptorCollection.Empty;

        public BoundRecords(Control owner) { this.owner = owner; }

        /// <summary>Raised when rows are added, removed, changed or reset.</summary>
        public event ListChangedEventHandler ListChanged;

        /// <summary>Raised when the shared current record moves.</summary>
        public event EventHandler PositionChanged;

        public object DataSource { get { return dataSource; } }
        public string DataMember { get { return dataMember; } }
        public IList List { get { return list; } }
        public int Count { get { return list.Count; } }

        /// <summary>The record at the index, or null outside the list.</summary>
        public object this[int index] { get { return index >= 0 && index < list.Count ? list[index] : null; } }

        /// <summary>Follows a new source; call again when the owner's BindingContext changes.</summary>
        public void Bind(object source, string member)
        {
            Unhook();
            dataSource = source;
            dataMember = member ?? string.Empty;
            list = ListSource.Bind(owner, source, dataMember, out manager);
            properties = manager != null ? manager.GetItemProperties() : ListBindingHelper.GetListItemProperties(list);
            if (manager != null)
            {
                manager.ListChanged += OnListChanged;
                manager.PositionChanged += OnPositionChanged;
            }
            else
            {
                bindingList = list as IBindingList;
                if (bindingList != null) bindingList.ListChanged += OnListChanged;
            }
        }

        public void Unhook()
        {
            if (manager != null)
            {
                manager.ListChanged -= OnListChanged;
                manager.PositionChanged -= OnPositionChanged;
            }
            if (bindingList != null) bindingList.ListChanged -= OnListChanged;
            manager = null;
            bindingList = null;
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted
                || e.ListChangedType == ListChangedType.PropertyDescriptorChanged || e.ListChangedType == ListChangedType.Reset)
                properties = manager != null ? manager.GetItemProperties() : ListBindingHelper.GetListItemProperties(list);
            ListChanged?.Invoke(this, e);
        }

        void OnPositionChanged(object sender, EventArgs e) { PositionChanged?.Invoke(this, e); }

        /// <summary>The shared current record's index; -1 when there is none.</summary>
        public int Position
        {
            get { return manager != null ? (manager.Count == 0 ? -1 : manager.Position) : -1; }
            set
            {
                if (manager == null || value < 0 || value >= manager.Count || manager.Position == value) return;
                manager.Position = value;
            }
        }

        /// <summary>Commits the pending edit of the current record, as leaving a record does.</summary>
        public void EndCurrentEdit()
        {
            if (manager != null && manager.Count > 0) manager.EndCurrentEdit();
        }

        /// <summary>What identifies a record across reloads: the DataRow behind a DataRowView, else the record.</summary>
        public static object Identity(object record)
        {
            var view = record as DataRowView;
            return view != null ? view.Row : record;
        }

        /// <summary>The type of a field, or null when the records have no such field.</summary>
        public Type GetFieldType(string field)
        {
            if (string.IsNullOrEmpty(field)) return null;
            PropertyDescriptor pd = properties.Find(field, true);
            return pd == null ? null : pd.PropertyType;
        }

        /// <summary>A field of a record; null when the record or the field is missing.</summary>
        public object GetValue(object record, string field)
        {
            if (string.IsNullOrEmpty(field)) return null;
            DataRow row = (record as DataRowView)?.Row;
            if (row != null && (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached && !row.HasVersion(DataRowVersion.Proposed))) return null;
            return ListSource.GetValue(record, field);
        }

        /// <summary>Writes a field of a record; null becomes DBNull for a data row.</summary>
        public void SetValue(object record, string field, object value)
        {
            if (record == null || string.IsNullOrEmpty(field)) return;
            var view = record as DataRowView;
            if (view != null)
            {
                DataRow row = view.Row;
                if (!row.Table.Columns.Contains(field)) return;
                object v = value ?? DBNull.Value;
                if (Equals(row[field], v)) return;
                row[field] = v;
                return;
            }
            PropertyDescriptor pd = TypeDescriptor.GetProperties(record).Find(field, true);
            if (pd == null || pd.IsReadOnly) return;
            if (value is DBNull) value = null;
            if (value != null && !pd.PropertyType.IsInstanceOfType(value))
            {
                Type target = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
                value = target.IsEnum ? Enum.ToObject(target, value) : Convert.ChangeType(value, target);
            }
            pd.SetValue(record, value);
        }
    }
}

namespace DevExpress.XtraEditors.Container
{
    internal static class CellPainter
    {
        /// <summary>The item that shows a field of the type when the cell names none.</summary>
        public static RepositoryItem DefaultItem(Type fieldType, ref RepositoryItem checkItem, ref RepositoryItem textItem)
        {
            Type t = fieldType == null ? null : Nullable.GetUnderlyingType(fieldType) ?? fieldType;
            if (t == typeof(bool)) return checkItem ?? (checkItem = new RepositoryItemCheckEdit());
            return textItem ?? (textItem = new RepositoryItemTextEdit());
        }

        /// <summary>Draws the value in the bounds with the item's look, in the appearance's colours.</summary>
        public static void Draw(Graphics g, Rectangle bounds, RepositoryItem item, object value, string text, AppearanceObject appearance, bool enabled)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0) return;
            Color fore = appearance.ForeColor.IsEmpty ? SystemColors.WindowText : appearance.ForeColor;
            if (!enabled) fore = SystemColors.GrayText;
            var check = item as RepositoryItemCheckEdit;
            if (check != null)
            {
                int size = Math.Min(13, Math.Min(bounds.Width, bounds.Height) - 2);
                if (size <= 0) return;
                var box = new Rectangle(bounds.X + (bounds.Width - size) / 2, bounds.Y + (bounds.Height - size) / 2, size, size);
                CheckState state = check.GetCheckState(value);
                ButtonState bs = state == CheckState.Checked ? ButtonState.Checked : ButtonState.Normal;
                if (state == CheckState.Indeterminate) bs |= ButtonState.Inactive | ButtonState.Checked;
                if (check.ReadOnly || !enabled) bs |= ButtonState.Inactive;
                ControlPaint.DrawCheckBox(g, box, bs | ButtonState.Flat);
                return;
            }
            if (item is RepositoryItemPictureEdit)
            {
                Image image = ImageData.ToImage(value);
                if (image != null) DrawImage(g, bounds, image);
                return;
            }
            var imageCombo = item as RepositoryItemImageComboBox;
            if (imageCombo != null)
            {
                var comboItem = imageCombo.Items.GetItem(value);
                Image glyph = comboItem == null ? null : ImageCollection.GetImage(imageCombo.SmallImages, comboItem.ImageIndex);
                if (glyph != null)
                {
                    int w = Math.Min(glyph.Width, bounds.Height);
                    var r = new Rectangle(bounds.X + 1, bounds.Y + (bounds.Height - w) / 2, w, w);
                    g.DrawImage(glyph, r);
                    bounds = new Rectangle(r.Right + 2, bounds.Y, Math.Max(0, bounds.Right - r.Right - 2), bounds.Height);
                }
            }
            DrawText(g, bounds, text, appearance, fore);
        }

        public static void DrawText(Graphics g, Rectangle bounds, string text, AppearanceObject appearance, Color fore)
        {
            if (string.IsNullOrEmpty(text)) return;
            // A cell of two lines' height or more wraps its text; a lower one shows the first line.
            bool multiline = bounds.Height >= 2 * appearance.Font.Height + 2;
            TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix
                | (multiline ? TextFormatFlags.WordBreak | TextFormatFlags.Top : TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            HorzAlignment h = appearance.TextOptions.HAlignment;
            if (h == HorzAlignment.Center) flags |= TextFormatFlags.HorizontalCenter;
            else if (h == HorzAlignment.Far) flags |= TextFormatFlags.Right;
            var r = Rectangle.Inflate(bounds, -2, multiline ? -1 : 0);
            int eol = text.IndexOfAny(new[] { '\r', '\n' });
            if (eol >= 0 && !multiline) text = text.Substring(0, eol);
            TextRenderer.DrawText(g, text, appearance.Font, r, fore, flags);
        }

        /// <summary>Draws the plus/minus box that expands and collapses a row.</summary>
        public static void DrawExpandButton(Graphics g, Rectangle box, bool expanded)
        {
            g.FillRectangle(SystemBrushes.Window, box);
            g.DrawRectangle(SystemPens.ControlDark, box);
            int midY = box.Top + box.Height / 2, midX = box.Left + box.Width / 2;
            g.DrawLine(SystemPens.ControlText, box.Left + 2, midY, box.Right - 2, midY);
            if (!expanded) g.DrawLine(SystemPens.ControlText, midX, box.Top + 2, midX, box.Bottom - 2);
        }

        /// <summary>Draws the image scaled down to fit, centred.</summary>
        static void DrawImage(Graphics g, Rectangle bounds, Image image)
        {
            double scale = Math.Min(1.0, Math.Min((double)bounds.Width / image.Width, (double)bounds.Height / image.Height));
            int w = (int)(image.Width * scale), h = (int)(image.Height * scale);
            g.DrawImage(image, new Rectangle(bounds.X + (bounds.Width - w) / 2, bounds.Y + (bounds.Height - h) / 2, w, h));
        }

        /// <summary>The colours of the first appearance that sets them, in order.</summary>
        public static AppearanceObject Combine(params AppearanceObject[] layers)
        {
            var result = new AppearanceObject();
            for (int i = layers.Length - 1; i >= 0; i--)
            {
                AppearanceObject a = layers[i];
                if (a == null) continue;
                if (!a.BackColor.IsEmpty) { result.BackColor = a.BackColor; result.BackColor2 = a.BackColor2; result.GradientMode = a.GradientMode; }
                if (!a.ForeColor.IsEmpty) result.ForeColor = a.ForeColor;
                if (a.HasFont) result.Font = a.Font;
                if (a.TextOptions.HAlignment != HorzAlignment.Default) result.TextOptions.HAlignment = a.TextOptions.HAlignment;
            }
            return result;
        }
    }
}

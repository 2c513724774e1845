// Part of the DevExpress stand-in (DevExpress.XtraEditors.Popup): the drop-down list of a look-up
// editor, a ListView of the editor's popup rows and columns. It leaves the focus in the editor,
// which passes it the arrow keys; a click or Enter chooses the row.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Popup
{
    public class PopupLookUpEditForm : PopupBaseForm
    {
        readonly ListView view;
        readonly Label empty;
        IList rows = new object[0];
        IList<LookUpColumnInfo> columns = new List<LookUpColumnInfo>();

        public PopupLookUpEditForm(LookUpEditBase ownerEdit) : base(ownerEdit)
        {
            view = new ListView
            {
                Dock = DockStyle.Fill,
                View = View.Details,
                FullRowSelect = true,
                MultiSelect = false,
                HideSelection = false,
                VirtualMode = true,
                BorderStyle = BorderStyle.None,
                TabStop = false
            };
            view.RetrieveVirtualItem += View_RetrieveVirtualItem;
            view.MouseClick += (s, e) => { if (view.HitTest(e.Location).Item != null) ClosePopup(); };
            empty = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Visible = false };
            Controls.Add(view);
            Controls.Add(empty);
        }

        public new LookUpEditBase OwnerEdit { get { return (LookUpEditBase)base.OwnerEdit; } }

        protected override bool ActivateOnShow { get { return false; } }

        public override object ResultValue
        {
            get
            {
                int i = SelectedRow;
                return i < 0 ? OwnerEdit.EditValue : ListSource.GetValue(rows[i], OwnerEdit.ValueField);
            }
        }

        int SelectedRow { get { return view.SelectedIndices.Count > 0 ? view.SelectedIndices[0] : -1; } }

        public override void ShowPopupForm()
        {
            columns = OwnerEdit.PopupColumns;
            view.BeginUpdate();
            view.Columns.Clear();
            foreach (LookUpColumnInfo c in columns)
            {
                var header = view.Columns.Add(c.Caption ?? c.FieldName, c.Width > 0 ? c.Width : 100);
                header.TextAlign = c.Alignment == DevExpress.Utils.HorzAlignment.Far ? HorizontalAlignment.Right
                    : c.Alignment == DevExpress.Utils.HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            }
            view.HeaderStyle = OwnerEdit.PopupShowHeader ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.None;
            view.GridLines = OwnerEdit.PopupShowLines;
            view.EndUpdate();
            RefreshRows(null);
            base.ShowPopupForm();
            if (columns.Count == 1) view.Columns[0].Width = view.ClientSize.Width;
        }

        /// <summary>Reads the rows again and selects the edit value's row, or the first row starting with the text.</summary>
        internal void RefreshRows(string text)
        {
            rows = OwnerEdit.PopupRows;
            view.SelectedIndices.Clear();
            view.VirtualListSize = rows.Count;
            empty.Text = Localizer.Active.GetLocalizedString(StringId.DataEmpty);
            empty.Visible = rows.Count == 0;
            view.Visible = rows.Count > 0;
            int select = -1;
            if (!string.IsNullOrEmpty(text))
            {
                for (int i = 0; i < rows.Count && select < 0; i++)
                {
                    object v = ListSource.GetValue(rows[i], OwnerEdit.DisplayField);
                    if (v != null && v.ToString().StartsWith(text, StringComparison.CurrentCultureIgnoreCase)) select = i;
                }
            }
            else
            {
                for (int i = 0; i < rows.Count && select < 0; i++)
                    if (ImageComboBoxItemCollection.ValueEquals(ListSource.GetValue(rows[i], OwnerEdit.ValueField), OwnerEdit.EditValue)) select = i;
            }
            Select(select);
        }

        void Select(int i)
        {
            view.SelectedIndices.Clear();
            if (i < 0 || i >= rows.Count) return;
            view.SelectedIndices.Add(i);
            view.FocusedItem = view.Items[i];
            view.EnsureVisible(i);
        }

        void View_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            string[] texts = new string[Math.Max(1, columns.Count)];
            for (int c = 0; c < columns.Count; c++) texts[c] = e.ItemIndex < rows.Count ? OwnerEdit.PopupCellText(columns[c], rows, e.ItemIndex) : string.Empty;
            e.Item = new ListViewItem(texts);
        }

        protected override Size CalcFormSize()
        {
            Size size = OwnerEdit.PopupSize;
            int rowHeight = Font.Height + 4;
            if (size.Width <= 0)
            {
                int w = 4;
                foreach (LookUpColumnInfo c in columns) w += c.Width > 0 ? c.Width : 100;
                size.Width = columns.Count > 1 ? Math.Max(OwnerEdit.Width, w) : OwnerEdit.Width;
            }
            if (size.Height <= 0)
                size.Height = Math.Max(1, Math.Min(OwnerEdit.PopupRowCount, Math.Max(1, rows.Count))) * rowHeight + (OwnerEdit.PopupShowHeader ? rowHeight + 4 : 4);
            var p = OwnerEdit.Properties;
            return new Size(Math.Max(size.Width, p.PopupFormMinSize.Width), Math.Max(size.Height, p.PopupFormMinSize.Height));
        }

        protected internal override bool ProcessNavigationKey(Keys keyData)
        {
            int count = rows.Count;
            if (count == 0) return false;
            int i = SelectedRow, page = Math.Max(1, OwnerEdit.PopupRowCount);
            switch (keyData)
            {
                case Keys.Up: i = Math.Max(0, i - 1); break;
                case Keys.Down: i = Math.Min(count - 1, i + 1); break;
                case Keys.PageUp: i = Math.Max(0, i - page); break;
                case Keys.PageDown: i = Math.Min(count - 1, i + page); break;
                default: return false;
            }
            Select(i);
            return true;
        }
    }
}

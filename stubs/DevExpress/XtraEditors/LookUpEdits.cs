// Stand-in for DevExpress look-up editors (DevExpress.XtraEditors.LookUpEditBase, LookUpEdit,
// GridLookUpEdit): the edit value is the ValueMember of a data-source row, the text is that row's
// DisplayMember. Typing filters or searches the drop-down list; leaving the editor takes the row
// whose display text was typed (ProcessNewValue handlers are asked about unknown text).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class LookUpEditBase : PopupBaseAutoSearchEdit
    {
        bool textTyped;

        public override string EditorTypeName { get { return "LookUpEditBase"; } }

        public new RepositoryItemLookUpEditBase Properties { get { return (RepositoryItemLookUpEditBase)base.Properties; } }

        protected override bool CanShowPopup { get { return Properties.GetList().Count > 0; } }

        protected override PopupBaseForm CreatePopupForm() { return new PopupLookUpEditForm(this); }

        /// <summary>Typed text filters the list; the value changes only when a row is chosen.</summary>
        protected override void OnMaskBox_ValueChanged(object sender, EventArgs e)
        {
            textTyped = true;
            SetFilterText(MaskBox.Text);
            var form = PopupForm as PopupLookUpEditForm;
            if (IsPopupOpen && form != null) form.RefreshRows(MaskBox.Text);
            else if (Properties.ImmediatePopup && MaskBox.Text.Length > 0) ShowPopup();
        }

        protected override void DoShowPopup()
        {
            if (!textTyped) SetFilterText(string.Empty);
            base.DoShowPopup();
        }

        protected override void AcceptPopupValue(object value)
        {
            textTyped = false;
            base.AcceptPopupValue(value);
        }

        /// <summary>Takes the row whose display text was typed; empty text clears the value.</summary>
        protected override void ParseEditorValue()
        {
            if (textTyped)
            {
                textTyped = false;
                string text = MaskBox.Text.Trim();
                if (text.Length == 0) EditValue = null;
                else
                {
                    int row = FindRowByText(text);
                    if (row < 0)
                    {
                        var e = new ProcessNewValueEventArgs(text);
                        Properties.RaiseProcessNewValue(e);
                        if (e.Handled) row = FindRowByText(text);
                    }
                    if (row >= 0) EditValue = ListSource.GetValue(Properties.GetList()[row], ValueField);
                }
                SetFilterText(string.Empty);
            }
            base.ParseEditorValue();
        }

        /// <summary>The row whose display text is the text, else the first that starts with it, or -1.</summary>
        int FindRowByText(string text)
        {
            IList list = Properties.GetList();
            int prefix = -1;
            for (int i = 0; i < list.Count; i++)
            {
                object v = ListSource.GetValue(list[i], DisplayField);
                if (v == null) continue;
                string s = v.ToString();
                if (string.Equals(s, text, StringComparison.CurrentCultureIgnoreCase)) return i;
                if (prefix < 0 && s.StartsWith(text, StringComparison.CurrentCultureIgnoreCase)) prefix = i;
            }
            return prefix;
        }

        /// <summary>Chooses the next row whose display text starts with the typed character.</summary>
        protected override void ProcessAutoSearchChar(KeyPressEventArgs e)
        {
            IList list = Properties.GetList();
            int count = list.Count, start = Properties.FindRowByValue(EditValue);
            for (int k = 1; k <= count; k++)
            {
                int i = (start + k + count) % count;
                object v = ListSource.GetValue(list[i], DisplayField);
                string s = v == null ? string.Empty : v.ToString();
                if (s.Length > 0 && char.ToUpperInvariant(s[0]) == char.ToUpperInvariant(e.KeyChar))
                {
                    EditValue = ListSource.GetValue(list[i], ValueField);
                    IsModified = true;
                    break;
                }
            }
            e.Handled = true;
        }

        internal string DisplayField { get { return string.IsNullOrEmpty(Properties.DisplayMember) ? Properties.ValueMember : Properties.DisplayMember; } }

        internal string ValueField { get { return string.IsNullOrEmpty(Properties.ValueMember) ? Properties.DisplayMember : Properties.ValueMember; } }

        #region what the drop-down shows
        internal virtual void SetFilterText(string text) { }

        /// <summary>Whether typed text filters the rows, or only selects the first match.</summary>
        internal virtual bool FilterRows { get { return true; } }

        internal virtual IList PopupRows { get { return Properties.GetList(); } }

        internal virtual IList<LookUpColumnInfo> PopupColumns
        {
            get { return new List<LookUpColumnInfo> { new LookUpColumnInfo(DisplayField) }; }
        }

        /// <summary>The text of a column in a row of the list taken from PopupRows.</summary>
        internal virtual string PopupCellText(LookUpColumnInfo column, IList rows, int rowIndex)
        {
            return column.Format(ListSource.GetValue(rows[rowIndex], column.FieldName));
        }

        internal virtual bool PopupShowHeader { get { return false; } }

        internal virtual bool PopupShowLines { get { return false; } }

        internal virtual int PopupRowCount { get { return 7; } }

        internal virtual Size PopupSize { get { return Properties.PopupFormSize; } }
        #endregion
    }

    public class LookUpEdit : LookUpEditBase
    {
        public override string EditorTypeName { get { return "LookUpEdit"; } }

        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }

        internal override void SetFilterText(string text)
        {
            Properties.DataAdapter.FilterPrefix = FilterRows ? text : string.Empty;
        }

        internal override bool FilterRows { get { return Properties.SearchMode != SearchMode.AutoComplete; } }

        internal override IList PopupRows { get { return Properties.DataAdapter.Rows; } }

        internal override IList<LookUpColumnInfo> PopupColumns
        {
            get
            {
                var columns = new List<LookUpColumnInfo>();
                foreach (LookUpColumnInfo c in Properties.Columns) if (c.Visible) columns.Add(c);
                return columns.Count > 0 ? columns : base.PopupColumns;
            }
        }

        internal override string PopupCellText(LookUpColumnInfo column, IList rows, int rowIndex)
        {
            return Properties.DataAdapter.GetCellString(column, rowIndex);
        }

        internal override bool PopupShowHeader { get { return Properties.ShowHeader; } }

        internal override bool PopupShowLines { get { return Properties.ShowLines; } }

        internal override int PopupRowCount { get { return Properties.DropDownRows; } }

        internal override Size PopupSize { get { return new Size(Properties.PopupWidth, Properties.PopupFormSize.Height); } }
    }

    public class GridLookUpEditBase : LookUpEditBase
    {
        public override string EditorTypeName { get { return "GridLookUpEditBase"; } }
    }

    /// <summary>A look-up whose drop-down shows the columns of its grid view (or the display column).</summary>
    public class GridLookUpEdit : GridLookUpEditBase
    {
        string filterText = string.Empty;

        public override string EditorTypeName { get { return "GridLookUpEdit"; } }

        public new RepositoryItemGridLookUpEdit Properties { get { return (RepositoryItemGridLookUpEdit)base.Properties; } }

        internal override void SetFilterText(string text)
        {
            filterText = text ?? string.Empty;
        }

        internal override IList PopupRows
        {
            get { return ListSource.Filter(Properties.GetList(), FilterText.StartsWith(DisplayField, filterText), DisplayField, filterText, null); }
        }

        internal override IList<LookUpColumnInfo> PopupColumns { get { return Properties.GetPopupColumns(); } }

        internal override bool PopupShowHeader { get { return true; } }

        internal override bool PopupShowLines { get { return true; } }
    }
}

// Stand-in for DevExpress popup-container editors (DevExpress.XtraEditors.PopupContainerEdit,
// PopupContainerControl, CheckedComboBoxEdit, DateEdit, ColorEdit): editors whose popup is a panel
// of the form's own, a checked list, a calendar or the colour dialog.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A panel of the form shown as the popup of a PopupContainerEdit; hidden until then.</summary>
    [ToolboxItem(true), DesignTimeVisible(true)]
    public class PopupContainerControl : Panel, ISupportInitialize
    {
        public PopupContainerControl()
        {
            Visible = false;
            BorderStyle = BorderStyle.None;
        }

        /// <summary>The editor whose popup shows this panel, while it does.</summary>
        [Browsable(false)]
        public PopupContainerEdit OwnerEdit { get; internal set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class PopupContainerEdit : PopupBaseEdit
    {
        public override string EditorTypeName { get { return "PopupContainerEdit"; } }

        public new RepositoryItemPopupContainerEdit Properties { get { return (RepositoryItemPopupContainerEdit)base.Properties; } }

        protected override bool CanShowPopup { get { return Properties.PopupControl != null; } }

        protected override PopupBaseForm CreatePopupForm() { return new PopupContainerForm(this); }

        /// <summary>QueryResultValue handlers say what value the popup gives.</summary>
        protected override void AcceptPopupValue(object value)
        {
            var e = new QueryResultValueEventArgs(value);
            Properties.RaiseQueryResultValue(e);
            base.AcceptPopupValue(e.Value);
        }
    }

    /// <summary>A drop-down of check boxes; the edit value is the checked values joined with the separator.</summary>
    public class CheckedComboBoxEdit : PopupContainerEdit
    {
        public override string EditorTypeName { get { return "CheckedComboBoxEdit"; } }

        public new RepositoryItemCheckedComboBoxEdit Properties { get { return (RepositoryItemCheckedComboBoxEdit)base.Properties; } }

        protected override bool CanShowPopup { get { return true; } }

        internal override bool CanType { get { return false; } }

        protected override PopupBaseForm CreatePopupForm() { return new PopupCheckedListForm(this); }
    }

    public class DateEdit : PopupBaseEdit
    {
        public override string EditorTypeName { get { return "DateEdit"; } }

        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        protected override PopupBaseForm CreatePopupForm() { return new PopupDateEditForm(this); }

        protected override void OnMaskBox_ValueChanged(object sender, EventArgs e) { }

        /// <summary>The typed text as a date; text that is no date leaves the value as it was.</summary>
        protected override void ParseEditorValue()
        {
            string text = MaskBox.Text.Trim();
            DateTime d;
            if (text.Length == 0) EditValue = null;
            else if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out d)) EditValue = d;
            base.ParseEditorValue();
        }
    }

    /// <summary>A colour editor: its button opens the colour dialog.</summary>
    public class ColorEdit : PopupBaseEdit
    {
        public override string EditorTypeName { get { return "ColorEdit"; } }

        public new RepositoryItemColorEdit Properties { get { return (RepositoryItemColorEdit)base.Properties; } }

        internal override bool CanType { get { return false; } }

        public Color Color
        {
            get { return RepositoryItemColorEdit.ColorOf(EditValue); }
            set { EditValue = Properties.StoreColorAsInteger ? (object)value.ToArgb() : value; }
        }

        protected override void DoShowPopup()
        {
            using (var dialog = new ColorDialog { Color = Color, FullOpen = true })
            {
                if (dialog.ShowDialog(FindForm()) != DialogResult.OK) return;
                Color = dialog.Color;
                IsModified = true;
            }
        }
    }
}

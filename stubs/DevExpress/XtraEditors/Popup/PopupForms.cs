// Part of the DevExpress stand-in (DevExpress.XtraEditors.Popup): the popups of the memo, image,
// popup-container, checked-combo and date editors.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>Base of the popups with OK and Cancel buttons under their content.</summary>
    public class PopupBaseSizeableForm : PopupBaseForm
    {
        public PopupBaseSizeableForm(PopupBaseEdit ownerEdit) : base(ownerEdit)
        {
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 30, Padding = new Padding(2) };
            var cancel = new Button { Text = Localizer.Active.GetLocalizedString(StringId.Cancel), AutoSize = true };
            var ok = new Button { Text = Localizer.Active.GetLocalizedString(StringId.OK), AutoSize = true };
            cancel.Click += (s, e) => CancelPopup();
            ok.Click += (s, e) => ClosePopup();
            bar.Controls.Add(cancel);
            bar.Controls.Add(ok);
            Controls.Add(bar);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.Enter)) { ClosePopup(); return true; }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }

    /// <summary>The popup of a MemoExEdit: a memo editor for the whole text.</summary>
    public class MemoExPopupForm : PopupBaseSizeableForm
    {
        public MemoExPopupForm(MemoExEdit ownerEdit) : base(ownerEdit)
        {
            Memo = new MemoEdit { Dock = DockStyle.Fill };
            Controls.Add(Memo);
            Memo.BringToFront();
        }

        public new MemoExEdit OwnerEdit { get { return (MemoExEdit)base.OwnerEdit; } }

        /// <summary>The memo the text is edited in.</summary>
        public MemoEdit Memo { get; private set; }

        public override object ResultValue { get { return Memo.EditValue; } }

        public override void ShowPopupForm()
        {
            UpdateMemo();
            Memo.EditValue = OwnerEdit.EditValue;
            Memo.IsModified = false;
            base.ShowPopupForm();
            FocusFormControl(Memo);
        }

        /// <summary>Gives the memo the settings of the owner editor.</summary>
        protected void UpdateMemo()
        {
            RepositoryItemMemoExEdit p = OwnerEdit.Properties;
            RepositoryItemMemoEdit m = Memo.Properties;
            m.BeginUpdate();
            m.AcceptsReturn = p.AcceptsReturn;
            m.AcceptsTab = p.AcceptsTab;
            m.WordWrap = p.WordWrap;
            m.ScrollBars = p.ScrollBars;
            m.MaxLength = p.MaxLength;
            m.ReadOnly = p.ReadOnly;
            m.CharacterCasing = p.CharacterCasing;
            m.Appearance.Assign(p.Appearance);
            m.BorderStyle = BorderStyles.NoBorder;
            m.EndUpdate();
        }
    }

    /// <summary>The popup of an ImageEdit: the picture, which its menu can load, paste or clear.</summary>
    public class PopupImageEditForm : PopupBaseSizeableForm
    {
        readonly PictureEdit picture;

        public PopupImageEditForm(ImageEdit ownerEdit) : base(ownerEdit)
        {
            picture = new PictureEdit { Dock = DockStyle.Fill };
            Controls.Add(picture);
            picture.BringToFront();
        }

        public new ImageEdit OwnerEdit { get { return (ImageEdit)base.OwnerEdit; } }

        public override object ResultValue { get { return ImageData.FromImage(picture.Image, OwnerEdit.Properties.PictureStoreMode); } }

        public override void ShowPopupForm()
        {
            picture.Properties.SizeMode = OwnerEdit.Properties.SizeMode;
            picture.Properties.ReadOnly = OwnerEdit.Properties.ReadOnly;
            picture.Image = OwnerEdit.Image;
            base.ShowPopupForm();
            FocusFormControl(picture);
        }
    }

    /// <summary>The popup of a PopupContainerEdit: it hosts the item's PopupControl while open.</summary>
    public class PopupContainerForm : PopupBaseForm
    {
        PopupContainerControl control;
        Control homeParent;
        DockStyle homeDock;

        public PopupContainerForm(PopupContainerEdit ownerEdit) : base(ownerEdit) { }

        public new PopupContainerEdit OwnerEdit { get { return (PopupContainerEdit)base.OwnerEdit; } }

        public override void ShowPopupForm()
        {
            control = OwnerEdit.Properties.PopupControl;
            if (control != null)
            {
                homeParent = control.Parent;
                homeDock = control.Dock;
                control.OwnerEdit = OwnerEdit;
                control.Parent = this;
                control.Dock = DockStyle.Fill;
            }
            base.ShowPopupForm();
            if (control != null)
            {
                control.Visible = true;
                FocusFormControl(control);
            }
        }

        protected override Size CalcFormSize()
        {
            Size size = base.CalcFormSize();
            if (control != null && OwnerEdit.Properties.PopupFormSize.IsEmpty)
                size = new Size(Math.Max(OwnerEdit.Width, control.Width) + 2, control.Height + 2);
            return size;
        }

        internal override void HidePopupForm()
        {
            base.HidePopupForm();
            if (control == null) return;
            control.Visible = false;
            control.Dock = homeDock;
            control.Parent = homeParent;
            control.OwnerEdit = null;
            control = null;
        }
    }

    /// <summary>The popup of a CheckedComboBoxEdit: a checked list of the item's entries.</summary>
    public class PopupCheckedListForm : PopupBaseSizeableForm
    {
        readonly CheckedListBox list;
        List<CheckedListBoxItem> entries = new List<CheckedListBoxItem>();

        public PopupCheckedListForm(CheckedComboBoxEdit ownerEdit) : base(ownerEdit)
        {
            list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, BorderStyle = BorderStyle.None, IntegralHeight = false };
            Controls.Add(list);
            list.BringToFront();
        }

        public new CheckedComboBoxEdit OwnerEdit { get { return (CheckedComboBoxEdit)base.OwnerEdit; } }

        public override object ResultValue
        {
            get
            {
                var values = new List<string>();
                foreach (int i in list.CheckedIndices)
                    if (entries[i].Value != null) values.Add(entries[i].Value.ToString());
                return values.Count == 0 ? null : string.Join(OwnerEdit.Properties.Separator, values.ToArray());
            }
        }

        public override void ShowPopupForm()
        {
            entries = OwnerEdit.Properties.GetEntries();
            string[] checkedValues = OwnerEdit.Properties.SplitValue(OwnerEdit.EditValue);
            list.BeginUpdate();
            list.Items.Clear();
            foreach (CheckedListBoxItem e in entries)
            {
                bool on = e.Value != null && Array.IndexOf(checkedValues, e.Value.ToString()) >= 0;
                list.Items.Add(e.Description, on);
            }
            list.EndUpdate();
            base.ShowPopupForm();
            FocusFormControl(list);
        }

        protected override Size CalcFormSize()
        {
            Size size = base.CalcFormSize();
            if (OwnerEdit.Properties.PopupFormSize.Height <= 0)
                size.Height = Math.Max(1, Math.Min(OwnerEdit.Properties.DropDownRows, entries.Count)) * (list.ItemHeight + 2) + 36;
            return size;
        }
    }

    /// <summary>The popup of a DateEdit: a month calendar.</summary>
    public class PopupDateEditForm : PopupBaseForm
    {
        readonly MonthCalendar calendar;

        public PopupDateEditForm(DateEdit ownerEdit) : base(ownerEdit)
        {
            calendar = new MonthCalendar { MaxSelectionCount = 1, Location = new Point(1, 1) };
            calendar.DateSelected += (s, e) => ClosePopup();
            Controls.Add(calendar);
        }

        public new DateEdit OwnerEdit { get { return (DateEdit)base.OwnerEdit; } }

        /// <summary>The chosen day, with the time of day of the old value.</summary>
        public override object ResultValue
        {
            get
            {
                DateTime day = calendar.SelectionStart.Date;
                object old = OwnerEdit.EditValue;
                return old is DateTime ? day + ((DateTime)old).TimeOfDay : day;
            }
        }

        public override void ShowPopupForm()
        {
            object value = OwnerEdit.EditValue;
            calendar.SetDate(value is DateTime ? (DateTime)value : DateTime.Today);
            base.ShowPopupForm();
            FocusFormControl(calendar);
        }

        protected override Size CalcFormSize() { return new Size(calendar.Width + 2, calendar.Height + 2); }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter) { ClosePopup(); return true; }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}

// Stand-in for DevExpress popup editors (DevExpress.XtraEditors.PopupBaseEdit and the combo
// boxes): a button editor whose action button, F4, Alt+Down or a click opens a popup window.
// ShowPopup raises QueryPopUp (cancellable) and Popup; closing raises QueryCloseUp and, when
// accepted, makes the popup's ResultValue the edit value.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class PopupBaseEdit : ButtonEdit
    {
        PopupBaseForm popupForm;
        bool isPopupOpen;

        public override string EditorTypeName { get { return "PopupBaseEdit"; } }

        public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }

        public event CancelEventHandler QueryPopUp { add { Properties.QueryPopUp += value; } remove { Properties.QueryPopUp -= value; } }
        public event CancelEventHandler QueryCloseUp { add { Properties.QueryCloseUp += value; } remove { Properties.QueryCloseUp -= value; } }

        [Browsable(false)]
        public bool IsPopupOpen { get { return isPopupOpen; } }

        /// <summary>The popup window, once it has been shown.</summary>
        [Browsable(false)]
        protected internal PopupBaseForm PopupForm { get { return popupForm; } }

        /// <summary>Makes the popup window; editors without a popup return null.</summary>
        protected virtual PopupBaseForm CreatePopupForm() { return null; }

        /// <summary>Whether there is something to show in the popup.</summary>
        protected virtual bool CanShowPopup { get { return true; } }

        public override bool EditorContainsFocus
        {
            get { return base.EditorContainsFocus || isPopupOpen && popupForm != null && popupForm.ContainsFocus; }
        }

        public virtual void ShowPopup()
        {
            if (isPopupOpen || Properties.ReadOnly || !Enabled || !CanShowPopup) return;
            var e = new CancelEventArgs();
            Properties.RaiseQueryPopUp(e);
            if (e.Cancel) return;
            DoShowPopup();
        }

        /// <summary>Makes the popup if needed, shows it and raises Popup.</summary>
        protected virtual void DoShowPopup()
        {
            if (isPopupOpen) return;
            if (!ContainsFocus && CanFocus) Focus();
            if (popupForm == null || popupForm.IsDisposed) popupForm = CreatePopupForm();
            if (popupForm == null) return;
            isPopupOpen = true;
            popupForm.ShowPopupForm();
            Properties.RaisePopup(EventArgs.Empty);
        }

        /// <summary>Closes the popup and takes its value.</summary>
        public void ClosePopup() { ClosePopup(PopupCloseMode.Normal); }

        /// <summary>Closes the popup without changing the value.</summary>
        public void CancelPopup() { ClosePopup(PopupCloseMode.Cancel); }

        public virtual void ClosePopup(PopupCloseMode closeMode)
        {
            if (!isPopupOpen) return;
            bool accept = closeMode != PopupCloseMode.Cancel;
            if (accept)
            {
                var q = new CancelEventArgs();
                Properties.RaiseQueryCloseUp(q);
                if (q.Cancel) return;
            }
            object value = accept ? popupForm.ResultValue : EditValue;
            bool hadFocus = popupForm.ContainsFocus;
            isPopupOpen = false;
            popupForm.HidePopupForm();
            if (accept) AcceptPopupValue(value);
            if (hadFocus && CanFocus) Focus();
            UpdateMaskBoxDisplayText();
        }

        /// <summary>Takes the value chosen in the popup as the edit value.</summary>
        protected virtual void AcceptPopupValue(object value)
        {
            if (Equals(value, EditValue)) return;
            EditValue = value;
            IsModified = true;
        }

        protected override void OnPressButton(EditorButtonObjectInfoArgs buttonInfo)
        {
            base.OnPressButton(buttonInfo);
            if (buttonInfo.Button.Index != Properties.ActionButtonIndex) return;
            if (isPopupOpen) ClosePopup(PopupCloseMode.ButtonClick);
            else ShowPopup();
        }

        protected override void OnEditorKeyDown(KeyEventArgs e)
        {
            if (!e.Handled)
            {
                bool toggle = e.KeyData == Keys.F4 || e.KeyData == (Keys.Alt | Keys.Down) || e.KeyData == (Keys.Alt | Keys.Up)
                    || Properties.CloseUpKey != null && Properties.CloseUpKey.IsExist && e.KeyData == Properties.CloseUpKey.Key;
                if (isPopupOpen)
                {
                    if (e.KeyData == Keys.Escape) { CancelPopup(); e.Handled = true; }
                    else if (e.KeyData == Keys.Enter || toggle) { ClosePopup(PopupCloseMode.CloseUpKey); e.Handled = true; }
                    else if (popupForm.ProcessNavigationKey(e.KeyData)) e.Handled = true;
                }
                else if (toggle)
                {
                    ShowPopup();
                    e.Handled = true;
                }
            }
            base.OnEditorKeyDown(e);
        }

        internal override bool IsMaskBoxInputKey(Keys keyData)
        {
            return isPopupOpen && (keyData == Keys.Enter || keyData == Keys.Escape || keyData == Keys.Up || keyData == Keys.Down);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Properties.ShowDropDown == ShowDropDown.SingleClick && Properties.TextEditStyle != TextEditStyles.Standard)
            {
                if (isPopupOpen) ClosePopup();
                else ShowPopup();
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (Properties.ShowDropDown == ShowDropDown.DoubleClick && !isPopupOpen) ShowPopup();
        }

        internal override void OnMaskBoxLostFocus(EventArgs e)
        {
            base.OnMaskBoxLostFocus(e);
            if (isPopupOpen && IsHandleCreated) BeginInvoke(new MethodInvoker(CloseIfFocusAway));
        }

        void CloseIfFocusAway()
        {
            if (isPopupOpen && !ContainsFocus && !popupForm.ContainsFocus && Form.ActiveForm != popupForm) CancelPopup();
        }

        protected override void OnLeave(EventArgs e)
        {
            if (isPopupOpen && !popupForm.ContainsFocus) CancelPopup();
            base.OnLeave(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && popupForm != null) { popupForm.Dispose(); popupForm = null; }
            base.Dispose(disposing);
        }
    }

    public class PopupBaseAutoSearchEdit : PopupBaseEdit
    {
        public new RepositoryItemPopupBaseAutoSearchEdit Properties { get { return (RepositoryItemPopupBaseAutoSearchEdit)base.Properties; } }

        /// <summary>A character typed while the text box takes no typing: searches the list.</summary>
        protected virtual void ProcessAutoSearchChar(KeyPressEventArgs e) { }

        protected override void OnEditorKeyPress(KeyPressEventArgs e)
        {
            if (!CanType && !e.Handled && !char.IsControl(e.KeyChar)) ProcessAutoSearchChar(e);
            base.OnEditorKeyPress(e);
        }

        protected override void OnMaskBox_ValueChanged(object sender, EventArgs e)
        {
            base.OnMaskBox_ValueChanged(sender, e);
            if (Properties.ImmediatePopup && !IsPopupOpen && MaskBox.Text.Length > 0) ShowPopup();
        }
    }

    /// <summary>A combo box: the edit value is one of Items (or typed text while typing is allowed).</summary>
    public class ComboBoxEdit : PopupBaseAutoSearchEdit
    {
        int lastIndex = -1;

        public override string EditorTypeName { get { return "ComboBoxEdit"; } }

        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        protected override PopupBaseForm CreatePopupForm() { return new PopupListBoxForm(this); }

        /// <summary>The edit value an item stands for.</summary>
        internal virtual object ItemValue(object item) { return item; }

        /// <summary>The text an item shows.</summary>
        internal virtual string ItemText(object item) { return item == null ? string.Empty : item.ToString(); }

        internal virtual int FindItemIndex(object value) { return Properties.Items.IndexOf(value); }

        [Browsable(false)]
        public int SelectedIndex
        {
            get { return FindItemIndex(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? ItemValue(Properties.Items[value]) : null; }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            int index = SelectedIndex;
            if (index != lastIndex)
            {
                lastIndex = index;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Moves the selection by the step within the items.</summary>
        void Step(int step)
        {
            int count = Properties.Items.Count;
            if (count == 0 || Properties.ReadOnly) return;
            int i = SelectedIndex;
            i = i < 0 ? (step > 0 ? 0 : count - 1) : Math.Max(0, Math.Min(count - 1, i + step));
            SelectedIndex = i;
            IsModified = true;
        }

        protected override void OnEditorKeyDown(KeyEventArgs e)
        {
            base.OnEditorKeyDown(e);
            if (e.Handled || IsPopupOpen) return;
            if (e.KeyData == Keys.Up || e.KeyData == Keys.Down)
            {
                Step(e.KeyData == Keys.Up ? -1 : 1);
                e.Handled = true;
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!DXMouseEventArgs.GetMouseArgs(e).Handled && !IsPopupOpen && ContainsFocus && e.Delta != 0)
                Step(e.Delta > 0 ? -1 : 1);
        }

        /// <summary>Selects the next item whose text starts with the typed character.</summary>
        protected override void ProcessAutoSearchChar(KeyPressEventArgs e)
        {
            int count = Properties.Items.Count, start = SelectedIndex;
            for (int k = 1; k <= count; k++)
            {
                int i = (start + k + count) % count;
                string text = ItemText(Properties.Items[i]);
                if (text.Length > 0 && char.ToUpperInvariant(text[0]) == char.ToUpperInvariant(e.KeyChar))
                {
                    SelectedIndex = i;
                    IsModified = true;
                    break;
                }
            }
            e.Handled = true;
        }
    }

    /// <summary>A combo box of ImageComboBoxItems: the edit value is the chosen item's Value.</summary>
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        public override string EditorTypeName { get { return "ImageComboBoxEdit"; } }

        public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)base.Properties; } }

        internal override object ItemValue(object item)
        {
            var i = item as ImageComboBoxItem;
            return i != null ? i.Value : item;
        }

        internal override string ItemText(object item)
        {
            var i = item as ImageComboBoxItem;
            return i != null ? i.Description ?? string.Empty : base.ItemText(item);
        }

        internal override int FindItemIndex(object value)
        {
            ImageComboBoxItem item = Properties.Items.GetItem(value);
            return item == null ? -1 : Properties.Items.IndexOf(item);
        }

        Image SelectedImage
        {
            get
            {
                ImageComboBoxItem item = Properties.Items.GetItem(EditValue);
                return item == null ? null : ImageCollection.GetImage(Properties.SmallImages, item.ImageIndex);
            }
        }

        internal override Rectangle TextRectangle
        {
            get
            {
                Rectangle r = base.TextRectangle;
                if (Properties.SmallImages != null) { r.X += 18; r.Width -= 18; }
                return r;
            }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Image img = SelectedImage;
            if (img == null) return;
            Rectangle c = ContentRectangle;
            int s = Math.Min(16, c.Height);
            e.Graphics.DrawImage(img, new Rectangle(c.X + 1, c.Y + (c.Height - s) / 2, s, s));
        }
    }
}

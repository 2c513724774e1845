// Stand-in for DevExpress popup windows (DevExpress.XtraEditors.Popup): a borderless window shown
// under a popup editor. ResultValue is what the editor takes when the popup closes with
// acceptance; list popups leave the focus in the editor, the others take it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Popup
{
    [ToolboxItem(false)]
    public class PopupBaseForm : Form
    {
        int updateCount;

        public PopupBaseForm(PopupBaseEdit ownerEdit)
        {
            OwnerEdit = ownerEdit;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            KeyPreview = true;
            BackColor = SystemColors.Window;
            Padding = new Padding(1);
        }

        public PopupBaseEdit OwnerEdit { get; private set; }

        /// <summary>The value the editor takes when the popup closes with acceptance.</summary>
        public virtual object ResultValue { get { return OwnerEdit.EditValue; } }

        /// <summary>Whether the popup takes the focus when shown.</summary>
        protected virtual bool ActivateOnShow { get { return true; } }

        protected override bool ShowWithoutActivation { get { return !ActivateOnShow; } }

        /// <summary>Fills the popup from the editor, places it under the editor and shows it.</summary>
        public virtual void ShowPopupForm()
        {
            Size size = CalcFormSize();
            Point below = OwnerEdit.PointToScreen(new Point(0, OwnerEdit.Height));
            Bounds = new Rectangle(ControlUtils.CalcLocation(below, OwnerEdit.PointToScreen(Point.Empty), size), size);
            Form owner = OwnerEdit.FindForm();
            if (owner != null && owner != this && !Visible) Show(owner);
            else Show();
            if (ActivateOnShow) Activate();
        }

        /// <summary>The popup's size from the item's PopupFormSize, the editor's width and PopupFormMinSize.</summary>
        protected virtual Size CalcFormSize()
        {
            var p = OwnerEdit.Properties;
            Size size = p.PopupFormSize;
            if (size.Width <= 0) size.Width = OwnerEdit.Width;
            if (size.Height <= 0) size.Height = DefaultPopupHeight;
            size.Width = Math.Max(size.Width, p.PopupFormMinSize.Width);
            size.Height = Math.Max(size.Height, p.PopupFormMinSize.Height);
            return size;
        }

        internal virtual int DefaultPopupHeight { get { return 200; } }

        internal virtual void HidePopupForm() { Hide(); }

        /// <summary>Closes the popup; the editor takes ResultValue.</summary>
        public virtual void ClosePopup() { OwnerEdit.ClosePopup(); }

        /// <summary>Closes the popup without changing the editor's value.</summary>
        public virtual void CancelPopup() { OwnerEdit.CancelPopup(); }

        protected void BeginControlUpdate() { if (updateCount++ == 0) SuspendLayout(); }

        protected void EndControlUpdate() { if (updateCount > 0 && --updateCount == 0) ResumeLayout(true); }

        protected void FocusFormControl(Control control)
        {
            if (control == null) return;
            ActiveControl = control;
            if (control.CanFocus) control.Focus();
        }

        /// <summary>Handles a navigation key the editor passes on while the popup is open.</summary>
        protected internal virtual bool ProcessNavigationKey(Keys keyData) { return false; }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape) { CancelPopup(); return true; }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            if (OwnerEdit.IsPopupOpen && !OwnerEdit.ContainsFocus) BeginInvoke(new MethodInvoker(CancelIfAway));
        }

        void CancelIfAway()
        {
            if (OwnerEdit.IsPopupOpen && !ContainsFocus && !OwnerEdit.ContainsFocus) CancelPopup();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }

    /// <summary>The drop-down list of a combo box.</summary>
    public class PopupListBoxForm : PopupBaseForm
    {
        readonly ListBox list;

        public PopupListBoxForm(ComboBoxEdit ownerEdit) : base(ownerEdit)
        {
            list = new ListBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None, IntegralHeight = false, TabStop = false };
            list.DrawMode = DrawMode.OwnerDrawFixed;
            list.DrawItem += List_DrawItem;
            list.MouseClick += (s, e) => { if (list.IndexFromPoint(e.Location) >= 0) ClosePopup(); };
            Controls.Add(list);
        }

        public new ComboBoxEdit OwnerEdit { get { return (ComboBoxEdit)base.OwnerEdit; } }

        protected override bool ActivateOnShow { get { return false; } }

        public override object ResultValue
        {
            get { return list.SelectedIndex < 0 ? OwnerEdit.EditValue : OwnerEdit.ItemValue(list.SelectedItem); }
        }

        public override void ShowPopupForm()
        {
            list.BeginUpdate();
            list.Items.Clear();
            foreach (object item in OwnerEdit.Properties.Items) list.Items.Add(item);
            list.EndUpdate();
            list.SelectedIndex = Math.Min(OwnerEdit.SelectedIndex, list.Items.Count - 1);
            base.ShowPopupForm();
        }

        protected override Size CalcFormSize()
        {
            var p = OwnerEdit.Properties;
            int rows = Math.Max(1, Math.Min(p.DropDownRows, Math.Max(1, p.Items.Count)));
            int width = p.PopupFormWidth > 0 ? p.PopupFormWidth : p.PopupFormSize.Width > 0 ? p.PopupFormSize.Width : OwnerEdit.Width;
            return new Size(Math.Max(width, p.PopupFormMinSize.Width), Math.Max(rows * list.ItemHeight + 4, p.PopupFormMinSize.Height));
        }

        protected internal override bool ProcessNavigationKey(Keys keyData)
        {
            int count = list.Items.Count;
            if (count == 0) return false;
            int i = list.SelectedIndex, page = Math.Max(1, list.ClientSize.Height / Math.Max(1, list.ItemHeight));
            switch (keyData)
            {
                case Keys.Up: i = Math.Max(0, i - 1); break;
                case Keys.Down: i = Math.Min(count - 1, i + 1); break;
                case Keys.PageUp: i = Math.Max(0, i - page); break;
                case Keys.PageDown: i = Math.Min(count - 1, i + page); break;
                case Keys.Control | Keys.Home: i = 0; break;
                case Keys.Control | Keys.End: i = count - 1; break;
                default: return false;
            }
            list.SelectedIndex = i;
            return true;
        }

        void List_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0) return;
            object item = list.Items[e.Index];
            Rectangle r = e.Bounds;
            var image = item as ImageComboBoxItem;
            var p = OwnerEdit.Properties as RepositoryItemImageComboBox;
            if (image != null && p != null)
            {
                Image img = ImageCollection.GetImage(p.SmallImages, image.ImageIndex);
                if (img != null)
                {
                    e.Graphics.DrawImage(img, new Rectangle(r.X + 1, r.Y + (r.Height - Math.Min(r.Height, img.Height)) / 2, Math.Min(r.Height, img.Width), Math.Min(r.Height, img.Height)));
                    r.X += r.Height + 2;
                    r.Width -= r.Height + 2;
                }
            }
            TextRenderer.DrawText(e.Graphics, OwnerEdit.ItemText(item), e.Font, r, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            e.DrawFocusRectangle();
        }
    }
}

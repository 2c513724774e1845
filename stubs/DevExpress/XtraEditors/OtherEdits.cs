// Stand-in for the other DevExpress editors (DevExpress.XtraEditors.CheckEdit, PictureEdit,
// RadioGroup, TrackBarControl): WinForms check box, drawn picture, radio buttons and track bar
// inside an editor, whose EditValue follows the part's state.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
    /// <summary>A check box; the edit value is ValueChecked, ValueUnchecked or ValueGrayed.</summary>
    public class CheckEdit : BaseEdit
    {
        readonly CheckBox box;
        bool syncing;

        public CheckEdit()
        {
            box = new CheckBox { Dock = DockStyle.Fill, AutoCheck = true, BackColor = Color.Transparent };
            Controls.Add(box);
            box.CheckStateChanged += Box_CheckStateChanged;
            box.KeyDown += (s, e) => OnKeyDown(e);
            box.KeyPress += (s, e) => OnKeyPress(e);
            box.Click += (s, e) => OnClick(e);
            box.GotFocus += (s, e) => OnGotFocus(e);
            box.LostFocus += (s, e) => OnLostFocus(e);
            AttachToolTipPart(box);
            EditValue = Properties.ValueUnchecked;
            OnPropertiesChanged();
        }

        protected override Size DefaultSize { get { return new Size(75, 19); } }

        /// <summary>A check box has a border only when one is asked for.</summary>
        internal override bool DrawsBorder { get { return Properties.BorderStyle != BorderStyles.NoBorder && Properties.BorderStyle != BorderStyles.Default; } }

        public override string EditorTypeName { get { return "CheckEdit"; } }

        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }

        internal override Control FocusTarget { get { return box; } }

        public event EventHandler CheckedChanged;

        [Bindable(true)]
        public bool Checked
        {
            get { return CheckState == CheckState.Checked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        public CheckState CheckState
        {
            get { return Properties.GetCheckState(EditValue); }
            set { EditValue = Properties.GetValueByState(value); }
        }

        void Box_CheckStateChanged(object sender, EventArgs e)
        {
            if (syncing) return;
            if (Properties.ReadOnly) { SyncBox(); return; }
            IsModified = true;
            CheckState = box.CheckState;
        }

        void SyncBox()
        {
            if (box == null) return;
            syncing = true;
            try { box.CheckState = CheckState; }
            finally { syncing = false; }
        }

        bool lastChecked;

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            if (Checked != lastChecked)
            {
                lastChecked = Checked;
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void RefreshDisplay()
        {
            SyncBox();
            base.RefreshDisplay();
        }

        protected override void OnPropertiesChanged()
        {
            if (box == null) return;
            box.Text = Properties.Caption;
            box.ThreeState = Properties.AllowGrayed;
            box.CheckAlign = Properties.GlyphAlignment == DevExpress.Utils.HorzAlignment.Far ? ContentAlignment.MiddleRight
                : Properties.GlyphAlignment == DevExpress.Utils.HorzAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            base.OnPropertiesChanged();
        }

        protected override void OnAppearanceApplied(Color back, Color fore)
        {
            if (box == null) return;
            box.ForeColor = fore;
            box.Font = Font;
        }

        public override string Text { get { return box == null ? string.Empty : box.Text; } set { Properties.Caption = value; } }
    }

    /// <summary>A picture; the edit value is an Image or the bytes of one (PictureStoreMode.ByteArray).</summary>
    public class PictureEdit : BaseEdit
    {
        PictureMenu menu;

        public PictureEdit()
        {
            SetStyle(ControlStyles.Selectable, true);
            TabStop = true;
        }

        protected override Size DefaultSize { get { return new Size(100, 96); } }

        public override string EditorTypeName { get { return "PictureEdit"; } }

        public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }

        protected internal new PictureEditViewInfo ViewInfo { get { return (PictureEditViewInfo)base.ViewInfo; } }

        public virtual Image Image
        {
            get { return ImageData.ToImage(EditValue); }
            set { EditValue = ImageData.FromImage(value, Properties.PictureStoreMode); }
        }

        /// <summary>The context menu shown on a right click.</summary>
        protected virtual PictureMenu Menu { get { return menu ?? (menu = new PictureMenu(this)); } }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            LayoutChanged();
        }

        protected override void LayoutChanged()
        {
            PictureEditViewInfo vi = ViewInfo;
            vi.Image = Image;
            vi.CalcViewInfo(ContentRectangle);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Image img = ViewInfo.Image;
            if (img == null)
            {
                if (!string.IsNullOrEmpty(Properties.NullText))
                    TextRenderer.DrawText(e.Graphics, Properties.NullText, Font, ContentRectangle, SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                return;
            }
            e.Graphics.SetClip(ContentRectangle);
            e.Graphics.DrawImage(img, ViewInfo.PictureRect);
            e.Graphics.ResetClip();
            if (Focused) ControlPaint.DrawFocusRectangle(e.Graphics, ContentRectangle);
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }

        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right && Properties.ShowMenu)
                Menu.Show(this, e.Location, Properties.ReadOnly, Image != null);
        }

        protected override void OnEditorKeyDown(KeyEventArgs e)
        {
            base.OnEditorKeyDown(e);
            if (e.Handled || Properties.ReadOnly) return;
            if (e.KeyData == (Keys.Control | Keys.V) || e.KeyData == (Keys.Shift | Keys.Insert)) { if (Clipboard.ContainsImage()) SetImageFromMenu(Clipboard.GetImage()); e.Handled = true; }
            else if (e.KeyData == (Keys.Control | Keys.C) || e.KeyData == (Keys.Control | Keys.Insert)) { CopyImage(); e.Handled = true; }
            else if (e.KeyData == Keys.Delete) { SetImageFromMenu(null); e.Handled = true; }
        }

        internal void SetImageFromMenu(Image image)
        {
            if (Properties.ReadOnly) return;
            Image = image;
            IsModified = true;
        }

        internal void CopyImage()
        {
            Image img = Image;
            if (img != null) Clipboard.SetImage(img);
        }

        internal void LoadImage()
        {
            using (var dialog = new OpenFileDialog { Filter = Localizer.Active.GetLocalizedString(StringId.PictureEditOpenFileFilter) })
            {
                if (dialog.ShowDialog(FindForm()) != DialogResult.OK) return;
                using (var img = Image.FromFile(dialog.FileName)) SetImageFromMenu(new Bitmap(img));
            }
        }

        internal void SaveImage()
        {
            Image img = Image;
            if (img == null) return;
            using (var dialog = new SaveFileDialog { Filter = Localizer.Active.GetLocalizedString(StringId.PictureEditSaveFileFilter) })
            {
                if (dialog.ShowDialog(FindForm()) != DialogResult.OK) return;
                var format = dialog.FilterIndex == 2 ? System.Drawing.Imaging.ImageFormat.Jpeg
                    : dialog.FilterIndex == 3 ? System.Drawing.Imaging.ImageFormat.Bmp : System.Drawing.Imaging.ImageFormat.Png;
                img.Save(dialog.FileName, format);
            }
        }
    }

    /// <summary>Radio buttons for Properties.Items; the edit value is the chosen item's Value.</summary>
    public class RadioGroup : BaseEdit
    {
        readonly TableLayoutPanel panel;
        bool syncing;

        public RadioGroup()
        {
            panel = new TableLayoutPanel { Dock = DockStyle.Fill, BackColor = Color.Transparent };
            Controls.Add(panel);
            OnPropertiesChanged();
        }

        public override string EditorTypeName { get { return "RadioGroup"; } }

        public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }

        [Browsable(false)]
        public int SelectedIndex
        {
            get { return Properties.Items.GetItemIndexByValue(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }

        protected override void OnPropertiesChanged()
        {
            if (panel == null) return;
            if (panel.Controls.Count != Properties.Items.Count) BuildButtons();
            base.OnPropertiesChanged();
        }

        void BuildButtons()
        {
            panel.SuspendLayout();
            panel.Controls.Clear();
            int count = Properties.Items.Count;
            int columns = Properties.Columns > 0 ? Properties.Columns : Math.Max(1, count);
            int rows = Math.Max(1, (count + columns - 1) / columns);
            panel.ColumnCount = columns;
            panel.RowCount = rows;
            panel.ColumnStyles.Clear();
            panel.RowStyles.Clear();
            for (int c = 0; c < columns; c++) panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / columns));
            for (int r = 0; r < rows; r++) panel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / rows));
            for (int i = 0; i < count; i++)
            {
                RadioGroupItem item = Properties.Items[i];
                var button = new RadioButton { Text = item.Description, Tag = i, Dock = DockStyle.Fill, AutoCheck = false, Enabled = item.Enabled };
                button.Click += Button_Click;
                button.KeyDown += (s, e) => OnKeyDown(e);
                panel.Controls.Add(button, i % columns, i / columns);
            }
            panel.ResumeLayout();
        }

        void Button_Click(object sender, EventArgs e)
        {
            if (syncing || Properties.ReadOnly) return;
            IsModified = true;
            SelectedIndex = (int)((Control)sender).Tag;
        }

        protected override void RefreshDisplay()
        {
            if (panel != null)
            {
                syncing = true;
                int index = SelectedIndex;
                foreach (Control c in panel.Controls)
                {
                    var b = c as RadioButton;
                    if (b != null) b.Checked = (int)b.Tag == index;
                }
                syncing = false;
            }
            base.RefreshDisplay();
        }

        protected override void OnAppearanceApplied(Color back, Color fore)
        {
            if (panel == null) return;
            foreach (Control c in panel.Controls) { c.ForeColor = fore; c.Font = Font; }
        }
    }

    /// <summary>A track bar; the edit value is its integer Value.</summary>
    public class TrackBarControl : BaseEdit
    {
        readonly TrackBar bar;
        bool syncing;

        public TrackBarControl()
        {
            bar = new TrackBar { Dock = DockStyle.Fill, TickStyle = TickStyle.BottomRight };
            Controls.Add(bar);
            bar.ValueChanged += (s, e) => { if (!syncing) { IsModified = true; Value = bar.Value; } };
            AttachToolTipPart(bar);
            EditValue = 0;
            OnPropertiesChanged();
        }

        public override string EditorTypeName { get { return "TrackBarControl"; } }

        internal override bool DrawsBorder { get { return Properties.BorderStyle != BorderStyles.NoBorder && Properties.BorderStyle != BorderStyles.Default; } }

        public new RepositoryItemTrackBar Properties { get { return (RepositoryItemTrackBar)base.Properties; } }

        public event EventHandler ValueChanged;

        public int Value
        {
            get { return EditValue == null || EditValue is DBNull ? 0 : Convert.ToInt32(EditValue); }
            set { EditValue = Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, value)); }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void RefreshDisplay()
        {
            if (bar != null)
            {
                syncing = true;
                bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, Value));
                syncing = false;
            }
            base.RefreshDisplay();
        }

        protected override void OnPropertiesChanged()
        {
            if (bar == null) return;
            RepositoryItemTrackBar p = Properties;
            bar.AutoSize = p.AutoSize;
            bar.Minimum = p.Minimum;
            bar.Maximum = Math.Max(p.Minimum, p.Maximum);
            bar.SmallChange = p.SmallChange;
            bar.LargeChange = p.LargeChange;
            bar.TickFrequency = p.TickFrequency;
            base.OnPropertiesChanged();
        }
    }
}

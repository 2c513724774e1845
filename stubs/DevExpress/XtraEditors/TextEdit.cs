// Stand-in for DevExpress text editors (DevExpress.XtraEditors.TextEdit, MemoEdit): the value is
// edited in a borderless TextBox (the MaskBox) inside the editor's border. Typing updates EditValue
// at once with the typed text; leaving the editor parses and reformats it.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : BaseEdit
    {
        readonly MaskBox maskBox;
        bool settingText;

        public TextEdit()
        {
            maskBox = new MaskBox(this);
            Controls.Add(maskBox);
            maskBox.TextChanged += MaskBox_TextChanged;
            maskBox.MouseDown += (s, e) => OnMouseDown(ToEditor(maskBox, e));
            maskBox.MouseUp += (s, e) => OnMouseUp(ToEditor(maskBox, e));
            maskBox.MouseMove += (s, e) => OnMouseMove(ToEditor(maskBox, e));
            maskBox.Click += (s, e) => OnClick(e);
            maskBox.DoubleClick += (s, e) => OnDoubleClick(e);
            maskBox.MouseDoubleClick += (s, e) => OnMouseDoubleClick(ToEditor(maskBox, e));
            maskBox.GotFocus += (s, e) => OnMaskBoxGotFocus(e);
            maskBox.LostFocus += (s, e) => OnMaskBoxLostFocus(e);
            AttachToolTipPart(maskBox);
            OnPropertiesChanged();
        }

        public override string EditorTypeName { get { return "TextEdit"; } }

        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

        /// <summary>The text box the user types into.</summary>
        protected MaskBox MaskBox { get { return maskBox; } }

        protected bool IsMaskBoxAvailable { get { return !maskBox.IsDisposed && maskBox.Visible; } }

        internal override Control FocusTarget { get { return maskBox; } }

        /// <summary>Whether the tooltips of the editor are shown.</summary>
        public bool ShowToolTips { get; set; } = true;

        internal override DevExpress.Utils.ToolTipControlInfo GetToolTipInfo(Point point)
        {
            return ShowToolTips ? base.GetToolTipInfo(point) : null;
        }

        public override string Text
        {
            get { return maskBox == null ? base.Text : maskBox.Text; }
            set { base.Text = value; }
        }

        public int SelectionStart { get { return maskBox.SelectionStart; } set { maskBox.SelectionStart = value; } }
        public string SelectedText { get { return maskBox.SelectedText; } set { maskBox.SelectedText = value; } }

        public void SelectAll() { maskBox.SelectAll(); }

        public void ScrollToCaret() { maskBox.ScrollToCaret(); }

        /// <summary>Whether the text box takes typed text (Standard style, not read-only).</summary>
        internal virtual bool CanType { get { return !Properties.ReadOnly; } }

        void MaskBox_TextChanged(object sender, EventArgs e)
        {
            if (settingText || IsInternalTextChange) return;
            IsModified = true;
            OnMaskBox_ValueChanged(sender, e);
            OnTextChanged(e);
        }

        /// <summary>Takes the typed text as the edit value.</summary>
        protected virtual void OnMaskBox_ValueChanged(object sender, EventArgs e)
        {
            BeginInternalTextChange();
            try
            {
                EditValue = MaskBox.GetEditValue();
            }
            finally
            {
                EndInternalTextChange();
            }
        }

        /// <summary>Shows the current value in the text box again.</summary>
        public void UpdateMaskBoxDisplayText() { RefreshDisplay(); }

        protected override void RefreshDisplay()
        {
            if (IsInternalTextChange) return;
            string text = GetDisplayTextForState() ?? string.Empty;
            if (maskBox.Text != text)
            {
                settingText = true;
                try { maskBox.Text = text; }
                finally { settingText = false; }
                if (maskBox.Focused) maskBox.SelectionStart = text.Length;
            }
            base.RefreshDisplay();
        }

        /// <summary>The editor's handling of a character when the text box does not take typing.</summary>
        protected virtual void ProcessChar(KeyPressEventArgs e) { }

        protected override void OnEditorKeyPress(KeyPressEventArgs e)
        {
            base.OnEditorKeyPress(e);
            if (!e.Handled) ProcessChar(e);
        }

        #region mask box messages
        internal void ProcessMaskBoxKeyDown(KeyEventArgs e) { OnKeyDown(e); }

        internal void ProcessMaskBoxKeyPress(KeyPressEventArgs e) { OnKeyPress(e); }

        internal void ProcessMaskBoxKeyUp(KeyEventArgs e) { OnKeyUp(e); }

        internal void ProcessMaskBoxMouseWheel(MouseEventArgs e) { OnMouseWheel(ToEditor(maskBox, e)); }

        /// <summary>Keys the text box passes to the editor instead of the form (arrows and Enter of open popups).</summary>
        internal virtual bool IsMaskBoxInputKey(Keys keyData) { return false; }

        internal virtual void OnMaskBoxGotFocus(EventArgs e) { OnGotFocus(e); }

        internal virtual void OnMaskBoxLostFocus(EventArgs e) { OnLostFocus(e); }
        #endregion

        protected override void OnPropertiesChanged()
        {
            if (maskBox == null) return;
            RepositoryItemTextEdit p = Properties;
            maskBox.MaxLength = p.MaxLength == 0 ? 32767 : p.MaxLength;
            maskBox.PasswordChar = p.PasswordChar;
            maskBox.CharacterCasing = p.CharacterCasing;
            maskBox.ReadOnly = !CanType;
            maskBox.TextAlign = p.Appearance.TextOptions.ToHorizontalAlignment();
            base.OnPropertiesChanged();
        }

        protected override void OnAppearanceApplied(Color back, Color fore)
        {
            if (maskBox == null) return;
            maskBox.BackColor = back;
            maskBox.ForeColor = fore;
            maskBox.Font = Font;
        }

        /// <summary>The area left for the text box.</summary>
        internal virtual Rectangle TextRectangle { get { return ContentRectangle; } }

        protected override void LayoutChanged()
        {
            if (maskBox == null) return;
            Rectangle r = TextRectangle;
            if (maskBox.Multiline)
                maskBox.Bounds = r;
            else
            {
                int h = Math.Min(r.Height, maskBox.PreferredHeight);
                maskBox.Bounds = new Rectangle(r.X, r.Y + (r.Height - h) / 2, Math.Max(0, r.Width), h);
            }
            base.LayoutChanged();
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            MaskBox.Multiline = true;
            OnPropertiesChanged();
        }

        protected override Size DefaultSize { get { return new Size(100, 96); } }

        public override string EditorTypeName { get { return "MemoEdit"; } }

        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }

        protected override void OnPropertiesChanged()
        {
            if (MaskBox == null) return;
            MaskBox.Multiline = true;
            MaskBox.ScrollBars = Properties.ScrollBars;
            MaskBox.AcceptsTab = Properties.AcceptsTab;
            MaskBox.AcceptsReturn = Properties.AcceptsReturn;
            MaskBox.WordWrap = Properties.WordWrap;
            base.OnPropertiesChanged();
        }
    }
}

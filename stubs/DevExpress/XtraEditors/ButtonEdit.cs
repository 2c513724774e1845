// Stand-in for the DevExpress button editor (DevExpress.XtraEditors.ButtonEdit): a text editor with
// the buttons of Properties.Buttons beside the text. Pressing a button calls OnPressButton (which
// raises ButtonPressed) and then raises ButtonClick; a button's Shortcut key presses it too.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
    public class ButtonEdit : TextEdit
    {
        readonly List<EditorButtonControl> buttonControls = new List<EditorButtonControl>();
        const int ButtonWidth = 18;

        public ButtonEdit() { }

        public override string EditorTypeName { get { return "ButtonEdit"; } }

        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        public event ButtonPressedEventHandler ButtonClick { add { Properties.ButtonClick += value; } remove { Properties.ButtonClick -= value; } }
        public event ButtonPressedEventHandler ButtonPressed { add { Properties.ButtonPressed += value; } remove { Properties.ButtonPressed -= value; } }

        internal override bool CanType { get { return base.CanType && Properties.TextEditStyle == TextEditStyles.Standard; } }

        /// <summary>The layout info of a button, made by the view info.</summary>
        EditorButtonObjectInfoArgs GetButtonInfo(EditorButton button)
        {
            var vi = ViewInfo as ButtonEditViewInfo;
            return vi != null ? vi.GetButtonInfo(button, button.Index) : new EditorButtonObjectInfoArgs(button);
        }

        /// <summary>A button is pressed: raises ButtonPressed.</summary>
        protected virtual void OnPressButton(EditorButtonObjectInfoArgs buttonInfo)
        {
            Properties.RaiseButtonPressed(new ButtonPressedEventArgs(buttonInfo.Button));
        }

        /// <summary>A button is clicked: raises ButtonClick.</summary>
        protected virtual void OnClickButton(EditorButtonObjectInfoArgs buttonInfo)
        {
            Properties.RaiseButtonClick(new ButtonPressedEventArgs(buttonInfo.Button));
        }

        /// <summary>Presses and clicks a button as the mouse would.</summary>
        public void PerformClick(EditorButton button)
        {
            if (button == null || !button.Enabled || !Enabled) return;
            EditorButtonObjectInfoArgs info = GetButtonInfo(button);
            OnPressButton(info);
            OnClickButton(info);
        }

        protected override void OnEditorKeyDown(KeyEventArgs e)
        {
            base.OnEditorKeyDown(e);
            if (e.Handled) return;
            foreach (EditorButton b in Properties.Buttons)
            {
                if (b.Visible && b.Shortcut != null && b.Shortcut.IsExist && b.Shortcut.Key == e.KeyData)
                {
                    PerformClick(b);
                    e.Handled = true;
                    return;
                }
            }
        }

        internal override ToolTipControlInfo GetToolTipInfo(Point point)
        {
            foreach (EditorButtonControl c in buttonControls)
            {
                if (!c.Bounds.Contains(point)) continue;
                EditorButtonObjectInfoArgs info = GetButtonInfo(c.Button);
                return string.IsNullOrEmpty(info.Button.ToolTip) ? null : new ToolTipControlInfo(info.Button, info.Button.ToolTip);
            }
            return base.GetToolTipInfo(point);
        }

        protected override void OnPropertiesChanged()
        {
            if (buttonControls != null) SyncButtons();
            base.OnPropertiesChanged();
        }

        /// <summary>Makes one button control for each visible button.</summary>
        void SyncButtons()
        {
            var wanted = new List<EditorButton>();
            foreach (EditorButton b in Properties.Buttons) if (b.Visible) wanted.Add(b);
            bool same = wanted.Count == buttonControls.Count;
            for (int i = 0; same && i < wanted.Count; i++) same = buttonControls[i].Button == wanted[i];
            if (!same)
            {
                foreach (var c in buttonControls) { Controls.Remove(c); c.Dispose(); }
                buttonControls.Clear();
                foreach (EditorButton b in wanted)
                {
                    var c = new EditorButtonControl(this, b);
                    buttonControls.Add(c);
                    Controls.Add(c);
                    AttachToolTipPart(c);
                }
            }
            foreach (var c in buttonControls) c.UpdateLook();
        }

        internal override Rectangle TextRectangle
        {
            get
            {
                Rectangle r = base.TextRectangle;
                if (buttonControls == null) return r;
                foreach (var c in buttonControls)
                {
                    int w = c.PreferredButtonWidth;
                    if (c.Button.IsLeft) { r.X += w; r.Width -= w; }
                    else r.Width -= w;
                }
                return r;
            }
        }

        protected override void LayoutChanged()
        {
            if (buttonControls != null)
            {
                Rectangle content = ContentRectangle;
                int left = content.Left, right = content.Right;
                foreach (var c in buttonControls)
                {
                    int w = c.PreferredButtonWidth;
                    if (c.Button.IsLeft) { c.Bounds = new Rectangle(left, content.Top, w, content.Height); left += w; }
                    else { right -= w; c.Bounds = new Rectangle(right, content.Top, w, content.Height); }
                }
            }
            base.LayoutChanged();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (buttonControls != null) foreach (var c in buttonControls) c.UpdateLook();
        }

        /// <summary>The control showing one editor button; it does not take the focus.</summary>
        sealed class EditorButtonControl : Button
        {
            readonly ButtonEdit owner;

            public EditorButtonControl(ButtonEdit owner, EditorButton button)
            {
                this.owner = owner;
                Button = button;
                SetStyle(ControlStyles.Selectable, false);
                TabStop = false;
                FlatStyle = FlatStyle.Flat;
                FlatAppearance.BorderSize = 0;
                Padding = Padding.Empty;
            }

            public EditorButton Button { get; private set; }

            public int PreferredButtonWidth
            {
                get
                {
                    if (Button.Width > 0) return Button.Width;
                    if (Button.Kind == ButtonPredefines.Glyph && Button.Image == null && Button.Caption.Length > 0)
                        return TextRenderer.MeasureText(Button.Caption, Font).Width + 6;
                    return ButtonWidth;
                }
            }

            public void UpdateLook()
            {
                Enabled = Button.Enabled && owner.Enabled;
                Image = Button.Kind == ButtonPredefines.Glyph ? Button.Image : null;
                Text = Button.Kind == ButtonPredefines.Glyph ? (Button.Image == null ? Button.Caption : string.Empty) : Glyph(Button.Kind);
                BackColor = Button.Appearance.BackColor.IsEmpty ? SystemColors.Control : Button.Appearance.BackColor;
            }

            static string Glyph(ButtonPredefines kind)
            {
                switch (kind)
                {
                    case ButtonPredefines.Combo: return "\u25BE";
                    case ButtonPredefines.SpinUp: return "\u25B4";
                    default: return "\u2026";
                }
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                if (e.Button == MouseButtons.Left && Enabled) owner.OnPressButton(owner.GetButtonInfo(Button));
            }

            protected override void OnClick(EventArgs e)
            {
                base.OnClick(e);
                if (Enabled) owner.OnClickButton(owner.GetButtonInfo(Button));
            }
        }
    }
}

// Stand-in for the DevExpress editor base classes (DevExpress.XtraEditors.BaseControl, BaseEdit):
// a WinForms control that holds an edit value (object, null or DBNull), shows it through its
// repository item (Properties) and raises the item's events with itself as sender.
//
// How the value flows: EditValue set (by code, data binding, a popup or the typed text) raises
// EditValueChanging (cancellable, NewValue replaceable) and then EditValueChanged, and the display
// text is refreshed from Properties.GetDisplayText. Typed text marks the editor IsModified; when
// the editor is validated (leaving it, or a host calling DoValidate) ParseEditorValue turns the
// text into the final value and IsModified is cleared. EditValue is the bindable property
// (EditValueChanged is its change event).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
    public class BaseControl : Control, IToolTipSource
    {
        ToolTipController toolTipController;

        public BaseControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            ToolTipController.DefaultController.Attach(this);
        }

        /// <summary>The text the tooltip controller shows over this control.</summary>
        public string ToolTip { get; set; } = string.Empty;

        /// <summary>The controller showing this control's tooltips; null means the default controller.</summary>
        public ToolTipController ToolTipController
        {
            get { return toolTipController; }
            set
            {
                if (toolTipController == value) return;
                foreach (Control c in ToolTipControls()) (toolTipController ?? ToolTipController.DefaultController).Detach(c);
                toolTipController = value;
                foreach (Control c in ToolTipControls()) (toolTipController ?? ToolTipController.DefaultController).Attach(c);
            }
        }

        /// <summary>Attaches an inner part so that its mouse moves are asked for tooltips too.</summary>
        internal void AttachToolTipPart(Control part) { (toolTipController ?? ToolTipController.DefaultController).Attach(part); }

        System.Collections.Generic.IEnumerable<Control> ToolTipControls()
        {
            yield return this;
            foreach (Control c in Controls) yield return c;
        }

        /// <summary>The object and text of the tooltip at a point of this control.</summary>
        internal virtual ToolTipControlInfo GetToolTipInfo(Point point)
        {
            return string.IsNullOrEmpty(ToolTip) ? null : new ToolTipControlInfo(this, ToolTip);
        }

        ToolTipControlInfo IToolTipSource.GetToolTipInfo(Point point) { return GetToolTipInfo(point); }
    }

    [DefaultBindingProperty("EditValue"), DefaultEvent("EditValueChanged")]
    public class BaseEdit : BaseControl, ISupportInitialize
    {
        readonly RepositoryItem properties;
        BaseEditViewInfo viewInfo;
        object editValue;
        int internalTextChange;
        bool initializing;

        public BaseEdit()
        {
            properties = CreateRepositoryItem();
            properties.SetOwnerEdit(this);
            properties.PropertiesChanged += (s, e) => OnPropertiesChanged();
            SetStyle(ControlStyles.Selectable, true);
            base.BackColor = SystemColors.Window;
        }

        protected override Size DefaultSize { get { return new Size(100, 20); } }

        ErrorProvider errorProvider;

        /// <summary>The error shown beside the editor (an error icon whose tooltip is the text); empty for none.</summary>
        [DefaultValue("")]
        public string ErrorText
        {
            get { return errorProvider == null ? string.Empty : errorProvider.GetError(this); }
            set
            {
                if (errorProvider == null)
                {
                    if (string.IsNullOrEmpty(value)) return;
                    errorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
                    Disposed += (s, e) => errorProvider.Dispose();
                }
                errorProvider.SetError(this, value ?? string.Empty);
            }
        }

        /// <summary>The registered name of this editor; its Properties and view info come from that entry.</summary>
        [Browsable(false)]
        public virtual string EditorTypeName { get { return "BaseEdit"; } }

        /// <summary>The settings of this editor.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItem Properties { get { return properties; } }

        protected virtual RepositoryItem CreateRepositoryItem()
        {
            EditorClassInfo info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
            if (info == null)
                throw new InvalidOperationException("No editor is registered under the name '" + EditorTypeName + "'.");
            return info.CreateRepositoryItem();
        }

        /// <summary>The layout of this editor, made from the registered view-info class.</summary>
        protected internal BaseEditViewInfo ViewInfo
        {
            get
            {
                if (viewInfo == null)
                {
                    EditorClassInfo info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
                    viewInfo = info != null ? info.CreateViewInfo(properties) : new BaseEditViewInfo(properties);
                    viewInfo.EditValue = editValue;
                }
                return viewInfo;
            }
        }

        #region value
        [Bindable(true), DefaultValue(null), RefreshProperties(RefreshProperties.All)]
        public virtual object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(value, editValue)) return;
                var e = new ChangingEventArgs(value);
                if (!initializing) properties.RaiseEditValueChanging(e);
                if (e.Cancel)
                {
                    RefreshDisplay();
                    return;
                }
                editValue = e.NewValue;
                ViewInfo.EditValue = editValue;
                OnEditValueChanged();
            }
        }

        /// <summary>The value the editor displays; the edit value unless a subclass says otherwise.</summary>
        protected virtual object RealEditValue { get { return EditValue; } }

        public event EventHandler EditValueChanged { add { properties.EditValueChanged += value; } remove { properties.EditValueChanged -= value; } }
        public event ChangingEventHandler EditValueChanging { add { properties.EditValueChanging += value; } remove { properties.EditValueChanging -= value; } }
        public event CustomDisplayTextEventHandler CustomDisplayText { add { properties.CustomDisplayText += value; } remove { properties.CustomDisplayText -= value; } }

        protected virtual void OnEditValueChanged()
        {
            if (!initializing) properties.RaiseEditValueChanged(EventArgs.Empty);
            RefreshDisplay();
        }

        /// <summary>True once the user has changed the value since the last validation.</summary>
        [Browsable(false)]
        public virtual bool IsModified { get; set; }

        /// <summary>Makes the typed input the edit value and clears IsModified; false when the input is refused.</summary>
        public virtual bool DoValidate()
        {
            if (IsModified)
            {
                ParseEditorValue();
                IsModified = false;
            }
            RefreshDisplay();
            return true;
        }

        /// <summary>Turns the input into the edit value; ParseEditValue handlers may convert it.</summary>
        protected virtual void ParseEditorValue()
        {
            var e = new ConvertEditValueEventArgs(EditValue);
            properties.RaiseParseEditValue(e);
            if (e.Handled) EditValue = e.Value;
        }

        /// <summary>Marks a change made by the editor itself, so that it is not taken as typed input.</summary>
        protected void BeginInternalTextChange() { internalTextChange++; }

        protected void EndInternalTextChange() { if (internalTextChange > 0) internalTextChange--; }

        protected bool IsInternalTextChange { get { return internalTextChange > 0; } }

        /// <summary>The text for the value: the display text, or the edit text while the editor has focus.</summary>
        protected virtual string GetDisplayTextForState()
        {
            if (properties == null) return string.Empty;
            object value = RealEditValue;
            if (EditorContainsFocus && (value == null || value is DBNull)) return string.Empty;
            return properties.GetDisplayText(EditorContainsFocus ? properties.EditFormat : properties.DisplayFormat, value);
        }

        /// <summary>Shows the current value again.</summary>
        protected virtual void RefreshDisplay() { Invalidate(); }

        public override string Text
        {
            get { return GetDisplayTextForState(); }
            set { EditValue = value; }
        }
        #endregion

        #region focus, validation, keys
        /// <summary>True while the editor or one of its parts (popup, dialog) has the focus.</summary>
        [Browsable(false)]
        public virtual bool EditorContainsFocus { get { return ContainsFocus; } }

        /// <summary>Whether the editor takes the focus when clicked.</summary>
        [Browsable(false)]
        public virtual bool IsNeedFocus { get { return false; } }

        /// <summary>The binding manager of the editor's first data binding.</summary>
        [Browsable(false)]
        public BindingManagerBase BindingManager { get { return DataBindings.Count > 0 ? DataBindings[0].BindingManagerBase : null; } }

        /// <summary>The inner part that takes the focus, or null when the editor takes it itself.</summary>
        internal virtual Control FocusTarget { get { return null; } }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Control target = FocusTarget;
            if (target != null && !target.Focused && target.CanFocus) target.Focus();
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            ApplyAppearance();
            RefreshDisplay();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            properties.RaiseLeave(e);
            ApplyAppearance();
            RefreshDisplay();
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            if (!DoValidate()) e.Cancel = true;
            if (!e.Cancel) properties.RaiseValidating(e);
            base.OnValidating(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled) properties.RaiseKeyDown(e);
            if (!e.Handled) OnEditorKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled) OnEditorKeyPress(e);
        }

        /// <summary>The editor's own handling of a key that no KeyDown handler took.</summary>
        protected virtual void OnEditorKeyDown(KeyEventArgs e) { }

        /// <summary>The editor's own handling of a character that no KeyPress handler took.</summary>
        protected virtual void OnEditorKeyPress(KeyPressEventArgs e) { }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (IsNeedFocus && !ContainsFocus && properties.AllowFocused) Focus();
            base.OnMouseDown(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            ApplyAppearance();
        }

        /// <summary>Hands an inner part's mouse event to the editor in the editor's coordinates.</summary>
        internal MouseEventArgs ToEditor(Control part, MouseEventArgs e)
        {
            return new DXMouseEventArgs(e.Button, e.Clicks, e.X + part.Left, e.Y + part.Top, e.Delta);
        }
        #endregion

        #region appearance and layout
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            properties.EnsureLoaded();
            OnPropertiesChanged();
        }

        /// <summary>Applies changed settings: appearance, layout and the shown value.</summary>
        protected virtual void OnPropertiesChanged()
        {
            ApplyAppearance();
            LayoutChanged();
            RefreshDisplay();
        }

        /// <summary>Lays the editor out again after a change of size or settings.</summary>
        protected virtual void LayoutChanged()
        {
            ViewInfo.CalcViewInfo(ClientRectangle);
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutChanged();
        }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set { properties.Appearance.BackColor = value; }
        }

        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set { properties.Appearance.ForeColor = value; }
        }

        /// <summary>The appearance for the current state: disabled, read-only, focused or normal.</summary>
        internal AppearanceObject StateAppearance
        {
            get
            {
                if (!Enabled) return properties.AppearanceDisabled;
                if (properties.ReadOnly) return properties.AppearanceReadOnly;
                if (ContainsFocus) return properties.AppearanceFocused;
                return properties.Appearance;
            }
        }

        /// <summary>Colours and font from the state appearance, falling back to the normal one.</summary>
        protected void ApplyAppearance()
        {
            AppearanceObject state = StateAppearance, normal = properties.Appearance;
            Color back = !state.BackColor.IsEmpty ? state.BackColor : !normal.BackColor.IsEmpty ? normal.BackColor
                : Enabled ? SystemColors.Window : SystemColors.Control;
            Color fore = !state.ForeColor.IsEmpty ? state.ForeColor : !normal.ForeColor.IsEmpty ? normal.ForeColor
                : Enabled ? SystemColors.WindowText : SystemColors.GrayText;
            base.BackColor = back;
            base.ForeColor = fore;
            if (state.HasFont) Font = state.Font;
            else if (normal.HasFont) Font = normal.Font;
            else if (AppearanceObject.DefaultFont != null) Font = AppearanceObject.DefaultFont;
            OnAppearanceApplied(back, fore);
        }

        /// <summary>Passes the editor's colours on to its inner parts.</summary>
        protected virtual void OnAppearanceApplied(Color back, Color fore) { }

        /// <summary>Whether the editor draws a border; NoBorder turns it off.</summary>
        internal virtual bool DrawsBorder { get { return properties.BorderStyle != BorderStyles.NoBorder; } }

        /// <summary>The inside of the border.</summary>
        internal Rectangle ContentRectangle
        {
            get
            {
                Rectangle r = ClientRectangle;
                if (DrawsBorder) r.Inflate(-2, -2);
                return r;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            properties.Appearance.FillBackground(e.Graphics, ClientRectangle);
            base.OnPaint(e);
            if (DrawsBorder)
            {
                Color border = properties.Appearance.BorderColor.IsEmpty ? SystemColors.ControlDark : properties.Appearance.BorderColor;
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, border, ButtonBorderStyle.Solid);
            }
        }
        #endregion

        #region ISupportInitialize
        public virtual void BeginInit() { initializing = true; }

        public virtual void EndInit()
        {
            initializing = false;
            OnPropertiesChanged();
        }
        #endregion
    }
}

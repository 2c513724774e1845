// Stand-in for DevExpress repository items (DevExpress.XtraEditors.Repository.RepositoryItem): the
// settings and event handlers of an editor, kept apart from the editor so that one item can serve
// a standalone editor (its Properties) or the cells of a grid, tree or vertical grid. A host asks
// the item for an editor with CreateEditor() (a new editor whose Properties are a copy of the item,
// handlers included) and for a cell's text with GetDisplayText(value).
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;

namespace DevExpress.XtraEditors.Repository
{
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class RepositoryItem : Component, ISupportInitialize
    {
        static readonly object editValueChanged = new object(), editValueChanging = new object(), validating = new object(),
            keyDown = new object(), leave = new object(), customDisplayText = new object(),
            formatEditValue = new object(), parseEditValue = new object();

        BaseEdit ownerEdit;
        int updateCount, lockEvents;
        bool initializing, loaded, changedWhileLocked;
        bool readOnly, allowFocused = true, autoHeight = true;
        BorderStyles borderStyle = BorderStyles.Default;
        string nullText = string.Empty;
        DefaultBoolean allowHtmlDraw = DefaultBoolean.Default;
        ContextMenuStrip contextMenuStrip;

        public RepositoryItem()
        {
            Appearance = NewAppearance();
            AppearanceDisabled = NewAppearance();
            AppearanceFocused = NewAppearance();
            AppearanceReadOnly = NewAppearance();
            DisplayFormat = new FormatInfo();
            EditFormat = new FormatInfo();
        }

        AppearanceObject NewAppearance()
        {
            var a = new AppearanceObject();
            a.Changed += (s, e) => OnPropertiesChanged();
            return a;
        }

        /// <summary>The registered name of the editor this item belongs to.</summary>
        [Browsable(false)]
        public virtual string EditorTypeName { get { return string.Empty; } }

        /// <summary>The editor whose Properties this item is; null for an item of a host's repository.</summary>
        [Browsable(false)]
        public BaseEdit OwnerEdit { get { return ownerEdit; } }

        internal void SetOwnerEdit(BaseEdit edit) { ownerEdit = edit; }

        public string Name { get; set; } = string.Empty;

        public AppearanceObject Appearance { get; private set; }
        public AppearanceObject AppearanceDisabled { get; private set; }
        public AppearanceObject AppearanceFocused { get; private set; }
        public AppearanceObject AppearanceReadOnly { get; private set; }

        public FormatInfo DisplayFormat { get; private set; }
        public FormatInfo EditFormat { get; private set; }

        public virtual bool ReadOnly { get { return readOnly; } set { if (readOnly == value) return; readOnly = value; OnPropertiesChanged(); } }
        public bool AllowFocused { get { return allowFocused; } set { allowFocused = value; OnPropertiesChanged(); } }
        public virtual bool AutoHeight { get { return autoHeight; } set { autoHeight = value; OnPropertiesChanged(); } }
        public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; OnPropertiesChanged(); } }
        public string NullText { get { return nullText; } set { nullText = value ?? string.Empty; OnPropertiesChanged(); } }
        public DefaultBoolean AllowHtmlDraw { get { return allowHtmlDraw; } set { allowHtmlDraw = value; } }
        public ContextMenuStrip ContextMenuStrip { get { return contextMenuStrip; } set { contextMenuStrip = value; OnPropertiesChanged(); } }

        #region events
        public event EventHandler EditValueChanged { add { Events.AddHandler(editValueChanged, value); } remove { Events.RemoveHandler(editValueChanged, value); } }
        public event ChangingEventHandler EditValueChanging { add { Events.AddHandler(editValueChanging, value); } remove { Events.RemoveHandler(editValueChanging, value); } }
        public event CancelEventHandler Validating { add { Events.AddHandler(validating, value); } remove { Events.RemoveHandler(validating, value); } }
        public event KeyEventHandler KeyDown { add { Events.AddHandler(keyDown, value); } remove { Events.RemoveHandler(keyDown, value); } }
        public event EventHandler Leave { add { Events.AddHandler(leave, value); } remove { Events.RemoveHandler(leave, value); } }
        public event CustomDisplayTextEventHandler CustomDisplayText { add { Events.AddHandler(customDisplayText, value); } remove { Events.RemoveHandler(customDisplayText, value); } }
        public event ConvertEditValueEventHandler FormatEditValue { add { Events.AddHandler(formatEditValue, value); } remove { Events.RemoveHandler(formatEditValue, value); } }
        public event ConvertEditValueEventHandler ParseEditValue { add { Events.AddHandler(parseEditValue, value); } remove { Events.RemoveHandler(parseEditValue, value); } }

        /// <summary>Raised to the owner editor when a setting changes.</summary>
        internal event EventHandler PropertiesChanged;

        /// <summary>The sender of this item's events: the editor using it, else the item.</summary>
        protected object EventSender { get { return (object)ownerEdit ?? this; } }

        /// <summary>Calls the handlers stored under the key, unless events are locked.</summary>
        protected void RaiseEvent(object key, EventArgs e)
        {
            if (lockEvents == 0) InvokeHandlers(Events[key], EventSender, e);
        }

        /// <summary>Calls stored handlers (of any delegate type); an exception of a handler comes out as it was thrown.</summary>
        internal static void InvokeHandlers(Delegate handler, object sender, EventArgs e)
        {
            if (handler == null) return;
            try
            {
                handler.DynamicInvoke(sender, e);
            }
            catch (System.Reflection.TargetInvocationException ex) when (ex.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }

        protected internal virtual void RaiseEditValueChanged(EventArgs e) { RaiseEvent(editValueChanged, e); }
        protected internal virtual void RaiseEditValueChanging(ChangingEventArgs e) { RaiseEvent(editValueChanging, e); }
        protected internal virtual void RaiseValidating(CancelEventArgs e) { RaiseEvent(validating, e); }
        protected internal virtual void RaiseKeyDown(KeyEventArgs e) { RaiseEvent(keyDown, e); }
        protected internal virtual void RaiseLeave(EventArgs e) { RaiseEvent(leave, e); }
        protected internal virtual void RaiseCustomDisplayText(CustomDisplayTextEventArgs e) { RaiseEvent(customDisplayText, e); }
        protected internal virtual void RaiseFormatEditValue(ConvertEditValueEventArgs e) { RaiseEvent(formatEditValue, e); }
        protected internal virtual void RaiseParseEditValue(ConvertEditValueEventArgs e) { RaiseEvent(parseEditValue, e); }

        /// <summary>Stops this item's events until UnLockEvents.</summary>
        public void LockEvents() { lockEvents++; }

        public void UnLockEvents() { if (lockEvents > 0) lockEvents--; }
        #endregion

        #region update and loading
        public virtual void BeginUpdate() { updateCount++; }

        public virtual void EndUpdate()
        {
            if (updateCount > 0) updateCount--;
            if (updateCount == 0 && changedWhileLocked) OnPropertiesChanged();
        }

        /// <summary>Tells the owner editor that a setting changed, once per Begin/EndUpdate pair.</summary>
        protected internal virtual void OnPropertiesChanged()
        {
            if (updateCount > 0) { changedWhileLocked = true; return; }
            changedWhileLocked = false;
            PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }

        public virtual void BeginInit() { initializing = true; }

        public virtual void EndInit()
        {
            initializing = false;
            EnsureLoaded();
            OnPropertiesChanged();
        }

        /// <summary>Runs once, after the designer has set the item up or when its editor first shows.</summary>
        protected virtual void OnLoaded() { }

        internal void EnsureLoaded()
        {
            if (loaded || initializing) return;
            loaded = true;
            OnLoaded();
        }
        #endregion

        /// <summary>Copies the settings and the event handlers of another item into this one.</summary>
        public virtual void Assign(RepositoryItem item)
        {
            if (item == null || item == this) return;
            BeginUpdate();
            try
            {
                Appearance.Assign(item.Appearance);
                AppearanceDisabled.Assign(item.AppearanceDisabled);
                AppearanceFocused.Assign(item.AppearanceFocused);
                AppearanceReadOnly.Assign(item.AppearanceReadOnly);
                DisplayFormat.Assign(item.DisplayFormat);
                EditFormat.Assign(item.EditFormat);
                readOnly = item.readOnly;
                allowFocused = item.allowFocused;
                autoHeight = item.autoHeight;
                borderStyle = item.borderStyle;
                nullText = item.nullText;
                allowHtmlDraw = item.allowHtmlDraw;
                contextMenuStrip = item.contextMenuStrip;
                loaded = item.loaded;
                Events.AddHandlers(item.Events);
                OnPropertiesChanged();
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>A new item of the same class with the same settings.</summary>
        public virtual object Clone()
        {
            var item = (RepositoryItem)Activator.CreateInstance(GetType());
            item.Assign(this);
            item.Name = Name;
            return item;
        }

        /// <summary>
        /// The text shown for a value: NullText for null or DBNull, else the value after
        /// FormatEditValue handlers, formatted; CustomDisplayText handlers have the last word.
        /// </summary>
        public virtual string GetDisplayText(FormatInfo format, object editValue)
        {
            var convert = new ConvertEditValueEventArgs(editValue);
            RaiseFormatEditValue(convert);
            object value = convert.Handled ? convert.Value : editValue;
            string text = value == null || value is DBNull ? NullText : ConvertToText(format ?? DisplayFormat, value);
            var e = new CustomDisplayTextEventArgs(editValue, text);
            RaiseCustomDisplayText(e);
            return e.DisplayText ?? string.Empty;
        }

        public string GetDisplayText(object editValue) { return GetDisplayText(DisplayFormat, editValue); }

        /// <summary>The formatted text of a non-null value.</summary>
        internal virtual string ConvertToText(FormatInfo format, object value)
        {
            return format.GetDisplayText(value);
        }

        /// <summary>A new editor of this item's kind, with a copy of this item as its Properties.</summary>
        public virtual BaseEdit CreateEditor()
        {
            EditorClassInfo info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
            if (info == null)
                throw new InvalidOperationException("No editor is registered under the name '" + EditorTypeName + "'.");
            BaseEdit edit = info.CreateEditor();
            edit.Properties.Assign(this);
            edit.Properties.Name = Name;
            return edit;
        }
    }
}

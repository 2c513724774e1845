// Stand-in for the DevExpress repository items of text-based editors
// (DevExpress.XtraEditors.Repository): text, memo, button and popup editors.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength;
        char passwordChar;
        CharacterCasing characterCasing = CharacterCasing.Normal;

        public RepositoryItemTextEdit()
        {
            Mask = new MaskProperties();
            Mask.Changed += (s, e) => OnPropertiesChanged();
        }

        public override string EditorTypeName { get { return "TextEdit"; } }

        /// <summary>Longest text the user may type; 0 means no limit.</summary>
        public int MaxLength { get { return maxLength; } set { maxLength = Math.Max(0, value); OnPropertiesChanged(); } }
        public char PasswordChar { get { return passwordChar; } set { passwordChar = value; OnPropertiesChanged(); } }
        public CharacterCasing CharacterCasing { get { return characterCasing; } set { characterCasing = value; OnPropertiesChanged(); } }
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
        public MaskProperties Mask { get; private set; }

        /// <summary>Extra store for settings that editors remember, such as a resized popup.</summary>
        protected internal Hashtable PropertyStore { get; } = new Hashtable();

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemTextEdit;
                if (source == null) return;
                maxLength = source.maxLength;
                passwordChar = source.passwordChar;
                characterCasing = source.characterCasing;
                AllowNullInput = source.AllowNullInput;
                Mask.Assign(source.Mask);
            }
            finally
            {
                EndUpdate();
            }
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        ScrollBars scrollBars = ScrollBars.Vertical;
        bool acceptsTab, acceptsReturn = true, wordWrap = true;

        public override string EditorTypeName { get { return "MemoEdit"; } }

        public ScrollBars ScrollBars { get { return scrollBars; } set { scrollBars = value; OnPropertiesChanged(); } }
        public bool AcceptsTab { get { return acceptsTab; } set { acceptsTab = value; OnPropertiesChanged(); } }
        public bool AcceptsReturn { get { return acceptsReturn; } set { acceptsReturn = value; OnPropertiesChanged(); } }
        public bool WordWrap { get { return wordWrap; } set { wordWrap = value; OnPropertiesChanged(); } }

        /// <summary>Lines a host shows for a memo cell; 0 means as many as fit.</summary>
        public int LinesCount { get; set; }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemMemoEdit;
                if (source == null) return;
                scrollBars = source.scrollBars;
                acceptsTab = source.acceptsTab;
                acceptsReturn = source.acceptsReturn;
                wordWrap = source.wordWrap;
                LinesCount = source.LinesCount;
            }
            finally
            {
                EndUpdate();
            }
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        static readonly object buttonClick = new object(), buttonPressed = new object();

        /// <summary>How the text box behaves: typing allowed, read-only, or text shown only.</summary>
        protected TextEditStyles fTextEditStyle = TextEditStyles.Standard;

        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection();
            Buttons.Changed += (s, e) => OnPropertiesChanged();
            CreateDefaultButton();
        }

        public override string EditorTypeName { get { return "ButtonEdit"; } }

        public EditorButtonCollection Buttons { get; private set; }

        public virtual TextEditStyles TextEditStyle
        {
            get { return fTextEditStyle; }
            set { fTextEditStyle = value; OnPropertiesChanged(); }
        }

        public event ButtonPressedEventHandler ButtonClick { add { Events.AddHandler(buttonClick, value); } remove { Events.RemoveHandler(buttonClick, value); } }
        public event ButtonPressedEventHandler ButtonPressed { add { Events.AddHandler(buttonPressed, value); } remove { Events.RemoveHandler(buttonPressed, value); } }

        protected internal virtual void RaiseButtonClick(ButtonPressedEventArgs e) { RaiseEvent(buttonClick, e); }
        protected internal virtual void RaiseButtonPressed(ButtonPressedEventArgs e) { RaiseEvent(buttonPressed, e); }

        /// <summary>Adds the button a new editor of this kind starts with.</summary>
        public virtual void CreateDefaultButton()
        {
            Buttons.Add(new EditorButton(DefaultButtonKind));
        }

        internal virtual ButtonPredefines DefaultButtonKind { get { return ButtonPredefines.Ellipsis; } }

        /// <summary>The designer adds the buttons it stored, so the default button goes.</summary>
        public override void BeginInit()
        {
            base.BeginInit();
            Buttons.Clear();
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemButtonEdit;
                if (source == null) return;
                Buttons.Assign(source.Buttons);
                fTextEditStyle = source.fTextEditStyle;
            }
            finally
            {
                EndUpdate();
            }
        }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        public override string EditorTypeName { get { return "TimeEdit"; } }

        internal override ButtonPredefines DefaultButtonKind { get { return ButtonPredefines.SpinUp; } }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        static readonly object queryPopUp = new object(), queryCloseUp = new object(), popup = new object();

        public override string EditorTypeName { get { return "PopupBaseEdit"; } }

        internal override ButtonPredefines DefaultButtonKind { get { return ButtonPredefines.Combo; } }

        public ShowDropDown ShowDropDown { get; set; } = ShowDropDown.SingleClick;
        /// <summary>Size of the popup; a width of 0 takes the editor's width.</summary>
        public Size PopupFormSize { get; set; }
        public Size PopupFormMinSize { get; set; }
        public bool PopupSizeable { get; set; } = true;
        public KeyShortcut CloseUpKey { get; set; } = new KeyShortcut(Keys.F4);
        /// <summary>Index of the button that opens the popup.</summary>
        public int ActionButtonIndex { get; set; }

        public event CancelEventHandler QueryPopUp { add { Events.AddHandler(queryPopUp, value); } remove { Events.RemoveHandler(queryPopUp, value); } }
        public event CancelEventHandler QueryCloseUp { add { Events.AddHandler(queryCloseUp, value); } remove { Events.RemoveHandler(queryCloseUp, value); } }
        public event EventHandler Popup { add { Events.AddHandler(popup, value); } remove { Events.RemoveHandler(popup, value); } }

        protected internal virtual void RaiseQueryPopUp(CancelEventArgs e) { RaiseEvent(queryPopUp, e); }
        protected internal virtual void RaiseQueryCloseUp(CancelEventArgs e) { RaiseEvent(queryCloseUp, e); }
        protected internal virtual void RaisePopup(EventArgs e) { RaiseEvent(popup, e); }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                var source = item as RepositoryItemPopupBase;
                if (source == null) return;
                ShowDropDown = source.ShowDropDown;
                PopupFormSize = source.PopupFormSize;
                PopupFormMinSize = source.PopupFormMinSize;
                PopupSizeable = source.PopupSizeable;
                CloseUpKey = source.CloseUpKey;
                ActionButtonIndex = source.ActionButtonIndex;
            }
            finally
            {
                EndUpdate();
            }
        }
    }

    public class RepositoryItemPopupBaseAutoSearchEdit : RepositoryItemPopupBase
    {
        /// <summary>Opens the popup as soon as the user types.</summary>
        public bool ImmediatePopup { get; set; }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            var source = item as RepositoryItemPopupBaseAutoSearchEdit;
            if (source != null) ImmediatePopup = source.ImmediatePopup;
        }
    }
}

// Stand-in for DevExpress editor buttons (DevExpress.XtraEditors.Controls): the buttons a
// ButtonEdit shows beside its text, and their collection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButton
    {
        ButtonPredefines kind;
        string caption = string.Empty, toolTip = string.Empty;
        int width = -1;
        bool enabled = true, visible = true, isLeft;
        Image image;

        public EditorButton() : this(ButtonPredefines.Ellipsis) { }

        public EditorButton(ButtonPredefines kind)
        {
            this.kind = kind;
            Appearance = new AppearanceObject();
            Shortcut = KeyShortcut.Empty;
        }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip,
            object tag, object superTip, bool enableImageTransparency)
            : this(kind)
        {
            this.caption = caption ?? string.Empty;
            this.width = width;
            this.enabled = enabled;
            this.visible = visible;
            this.isLeft = isLeft;
            this.image = image;
            Shortcut = shortcut ?? KeyShortcut.Empty;
            if (appearance != null) Appearance.Assign(appearance);
            this.toolTip = toolTip ?? string.Empty;
            Tag = tag;
        }

        internal event EventHandler Changed;

        internal EditorButtonCollection Collection { get; set; }

        public ButtonPredefines Kind { get { return kind; } set { kind = value; OnChanged(); } }
        public virtual string Caption { get { return caption; } set { caption = value ?? string.Empty; OnChanged(); } }
        public virtual int Width { get { return width; } set { width = value; OnChanged(); } }
        public virtual string ToolTip { get { return toolTip; } set { toolTip = value ?? string.Empty; } }
        public bool Enabled { get { return enabled; } set { enabled = value; OnChanged(); } }
        public bool Visible { get { return visible; } set { visible = value; OnChanged(); } }
        public bool IsLeft { get { return isLeft; } set { isLeft = value; OnChanged(); } }
        public Image Image { get { return image; } set { image = value; OnChanged(); } }
        public KeyShortcut Shortcut { get; set; }
        public AppearanceObject Appearance { get; private set; }
        public object Tag { get; set; }

        /// <summary>Position in the owning collection, -1 when not in one.</summary>
        public int Index { get { return Collection == null ? -1 : Collection.IndexOf(this); } }

        /// <summary>A copy of this button (of the same class) for another editor.</summary>
        internal EditorButton Clone()
        {
            var b = (EditorButton)MemberwiseClone();
            b.Collection = null;
            b.Changed = null;
            b.Appearance = new AppearanceObject();
            b.Appearance.Assign(Appearance);
            return b;
        }

        void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class EditorButtonCollection : IEnumerable
    {
        readonly List<EditorButton> list = new List<EditorButton>();

        /// <summary>Raised when buttons are added, removed or changed.</summary>
        internal event EventHandler Changed;

        public int Count { get { return list.Count; } }

        public EditorButton this[int index] { get { return list[index]; } }

        public int Add(EditorButton button)
        {
            Attach(button);
            list.Add(button);
            OnChanged();
            return list.Count - 1;
        }

        public void AddRange(EditorButton[] buttons)
        {
            foreach (var b in buttons) { Attach(b); list.Add(b); }
            OnChanged();
        }

        public void Clear()
        {
            foreach (var b in list) { b.Collection = null; b.Changed -= Button_Changed; }
            list.Clear();
            OnChanged();
        }

        public int IndexOf(EditorButton button) { return list.IndexOf(button); }

        /// <summary>Replaces the buttons by copies of the source's buttons.</summary>
        public void Assign(EditorButtonCollection source)
        {
            foreach (var b in list) { b.Collection = null; b.Changed -= Button_Changed; }
            list.Clear();
            foreach (var b in source.list) { var c = b.Clone(); Attach(c); list.Add(c); }
            OnChanged();
        }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }

        void Attach(EditorButton b)
        {
            b.Collection = this;
            b.Changed += Button_Changed;
        }

        void Button_Changed(object sender, EventArgs e) { OnChanged(); }

        void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }
}

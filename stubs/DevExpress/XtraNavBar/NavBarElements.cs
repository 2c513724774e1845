// Stand-in for the DevExpress navigation bar's elements (DevExpress.XtraNavBar): items (the commands,
// with caption, image, hint, enabled and visible state and a LinkClicked event), groups (a caption
// with the links to items shown under it when expanded), their collections, the hit information and
// the appearances the NavBarControl paints with.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraNavBar
{
    /// <summary>How a group shows its links; this stand-in draws every group as image and text rows.</summary>
    public enum NavBarGroupStyle { Default, LargeIconsText }

    public enum NavBarDragDrop { None }

    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class NavBarLinkEventArgs : EventArgs { }

    /// <summary>A command of the navigation bar, shown through links in groups.</summary>
    public class NavBarItem : NavElement
    {
        string caption = "", hint;
        bool enabled = true, visible = true;
        Image smallImage;

        public NavBarItem() { }

        public string Caption { get { return caption; } set { if (caption == (value ?? "")) return; caption = value ?? ""; Changed(); } }

        /// <summary>Tool tip shown while the mouse is over one of the item's links.</summary>
        public string Hint { get { return hint; } set { hint = value; } }

        public bool Enabled { get { return enabled; } set { if (enabled == value) return; enabled = value; Changed(); } }

        public bool Visible { get { return visible; } set { if (visible == value) return; visible = value; Changed(); } }

        public Image SmallImage { get { return smallImage; } set { if (smallImage == value) return; smallImage = value; Changed(); } }

        /// <summary>Raised when a link to this item is clicked while the item is enabled.</summary>
        public event NavBarLinkEventHandler LinkClicked;

        internal void RaiseLinkClicked() { LinkClicked?.Invoke(this, new NavBarLinkEventArgs()); }

        void Changed() { NavBar?.LayoutChanged(); }
    }

    /// <summary>An item as shown in one group.</summary>
    public class NavBarItemLink
    {
        internal NavBarItemLink(NavBarItem item) { Item = item; }

        public NavBarItem Item { get; private set; }
    }

    public class NavLinkCollection : Collection<NavBarItemLink>
    {
        readonly NavBarGroup group;

        internal NavLinkCollection(NavBarGroup group) { this.group = group; }

        /// <summary>Shows the item in the group, after the links already there.</summary>
        public NavBarItemLink Add(NavBarItem item)
        {
            var link = new NavBarItemLink(item);
            Add(link);
            return link;
        }

        protected override void InsertItem(int index, NavBarItemLink item) { base.InsertItem(index, item); group.Changed(); }

        protected override void RemoveItem(int index) { base.RemoveItem(index); group.Changed(); }

        protected override void ClearItems() { base.ClearItems(); group.Changed(); }
    }

    /// <summary>A captioned group of links; its links show while it is expanded.</summary>
    public class NavBarGroup : NavElement
    {
        string caption = "", name = "";
        bool expanded;
        Image smallImage;

        public NavBarGroup() { ItemLinks = new NavLinkCollection(this); }

        /// <summary>The key by which NavBarControl.Groups[name] finds the group.</summary>
        public string Name { get { return name; } set { name = value ?? ""; } }

        public string Caption { get { return caption; } set { if (caption == (value ?? "")) return; caption = value ?? ""; Changed(); } }

        public bool Expanded { get { return expanded; } set { if (expanded == value) return; expanded = value; Changed(); } }

        public Image SmallImage { get { return smallImage; } set { if (smallImage == value) return; smallImage = value; Changed(); } }

        public NavBarGroupStyle GroupStyle { get; set; }

        public NavLinkCollection ItemLinks { get; private set; }

        internal void Changed() { NavBar?.LayoutChanged(); }
    }

    /// <summary>An item or group: it knows the bar it belongs to, to have it laid out again.</summary>
    public abstract class NavElement : Component
    {
        internal NavBarControl NavBar { get; set; }
    }

    /// <summary>The items or groups of a bar; any change lays the bar out again.</summary>
    public abstract class NavElementCollection<T> : Collection<T> where T : NavElement
    {
        internal NavElementCollection(NavBarControl owner) { Owner = owner; }

        internal NavBarControl Owner { get; private set; }

        public new T Add(T element)
        {
            base.Add(element);
            return element;
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            item.NavBar = Owner;
            Owner.LayoutChanged();
        }

        protected override void RemoveItem(int index)
        {
            T item = this[index];
            base.RemoveItem(index);
            Dropped(item);
            Owner.LayoutChanged();
        }

        protected override void ClearItems()
        {
            var items = new T[Count];
            CopyTo(items, 0);
            base.ClearItems();
            foreach (T item in items) Dropped(item);
            Owner.LayoutChanged();
        }

        internal virtual void Dropped(T item) { item.NavBar = null; }
    }

    public class NavBarItemCollection : NavElementCollection<NavBarItem>
    {
        internal NavBarItemCollection(NavBarControl owner) : base(owner) { }

        /// <summary>An item taken out of the bar loses its links in every group.</summary>
        internal override void Dropped(NavBarItem item)
        {
            base.Dropped(item);
            foreach (NavBarGroup group in Owner.Groups)
                for (int i = group.ItemLinks.Count - 1; i >= 0; i--)
                    if (group.ItemLinks[i].Item == item) group.ItemLinks.RemoveAt(i);
        }
    }

    public class NavBarGroupCollection : NavElementCollection<NavBarGroup>
    {
        internal NavBarGroupCollection(NavBarControl owner) : base(owner) { }

        /// <summary>The group of that Name, or null.</summary>
        public NavBarGroup this[string name]
        {
            get
            {
                foreach (NavBarGroup g in this)
                    if (g.Name == name) return g;
                return null;
            }
        }
    }

    /// <summary>What lies under a point of the NavBarControl.</summary>
    public class NavBarHitInfo
    {
        internal NavBarHitInfo(NavBarGroup group, bool inCaption, bool inButton, NavBarItemLink link)
        {
            Group = group;
            InGroupCaption = inCaption;
            InGroupButton = inButton;
            Link = link;
        }

        /// <summary>The group whose caption or links are under the point, or null.</summary>
        public NavBarGroup Group { get; private set; }

        public bool InGroupCaption { get; private set; }

        /// <summary>True over the expand/collapse button inside a group caption.</summary>
        public bool InGroupButton { get; private set; }

        internal NavBarItemLink Link { get; private set; }
    }

    public class NavBarAppearances
    {
        public AppearanceObject Background { get; } = new AppearanceObject();
        public AppearanceObject GroupBackground { get; } = new AppearanceObject();
        public AppearanceObject GroupHeader { get; } = new AppearanceObject();
        public AppearanceObject GroupHeaderActive { get; } = new AppearanceObject();
        public AppearanceObject GroupHeaderHotTracked { get; } = new AppearanceObject();
        public AppearanceObject GroupHeaderPressed { get; } = new AppearanceObject();
        public AppearanceObject Item { get; } = new AppearanceObject();
        public AppearanceObject ItemActive { get; } = new AppearanceObject();
        public AppearanceObject ItemDisabled { get; } = new AppearanceObject();
        public AppearanceObject ItemHotTracked { get; } = new AppearanceObject();
        public AppearanceObject ItemPressed { get; } = new AppearanceObject();
        public AppearanceObject NavigationPaneHeader { get; } = new AppearanceObject();

        internal void ForEach(Action<AppearanceObject> action)
        {
            foreach (AppearanceObject a in new[] { Background, GroupBackground, GroupHeader, GroupHeaderActive, GroupHeaderHotTracked,
                GroupHeaderPressed, Item, ItemActive, ItemDisabled, ItemHotTracked, ItemPressed, NavigationPaneHeader })
                action(a);
        }
    }

    /// <summary>Settings of the navigation-pane view (not the explorer view this stand-in draws).</summary>
    public class NavPaneOptions
    {
        public int ExpandedWidth { get; set; }
    }
}

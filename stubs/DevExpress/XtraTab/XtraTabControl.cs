// Stand-in for the DevExpress tab control (DevExpress.XtraTab): XtraTabControl and XtraTabPage over
// the WinForms TabControl and TabPage. SelectedPageChanged is raised when another page is shown;
// PageVisible hides a page (it leaves TabPages) and shows it again at its place among the others;
// the page-client appearance gives the pages their back colour.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangedEventArgs : EventArgs { }

    /// <summary>Appearances of a page's header (normal and active) and of its client area.</summary>
    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        // Every page in its order, hidden ones included, so a page shown again returns to its place.
        readonly List<XtraTabPage> pages = new List<XtraTabPage>();
        XtraTabPage hiding, prevPage;

        public XtraTabControl()
        {
            AppearancePage.PageClient.Changed += (s, e) => { foreach (XtraTabPage p in pages) p.ApplyBackColor(); };
        }

        /// <summary>The control's own appearance (border colour).</summary>
        public new AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>Appearance for all pages; a page's own Appearance takes precedence.</summary>
        public PageAppearance AppearancePage { get; } = new PageAppearance();

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        public event TabPageChangedEventHandler SelectedPageChanged;

        public void BeginInit() { }

        public void EndInit() { prevPage = SelectedTabPage; }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            XtraTabPage page = SelectedTabPage;
            if (page == prevPage) return;
            prevPage = page;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs());
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            XtraTabPage page = e.Control as XtraTabPage;
            if (page == null) return;
            if (!pages.Contains(page)) pages.Add(page);
            page.ApplyBackColor();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (prevPage == null) prevPage = SelectedTabPage;
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            XtraTabPage page = e.Control as XtraTabPage;
            if (page != null && page != hiding) pages.Remove(page);
        }

        /// <summary>Takes the page out of the tabs or puts it back at its place.</summary>
        internal void SetPageVisible(XtraTabPage page, bool visible)
        {
            bool shown = TabPages.Contains(page);
            if (visible == shown || !pages.Contains(page)) return;
            if (!visible)
            {
                hiding = page;
                try { TabPages.Remove(page); }
                finally { hiding = null; }
                return;
            }
            int index = 0;
            foreach (XtraTabPage p in pages)
            {
                if (p == page) break;
                if (TabPages.Contains(p)) index++;
            }
            TabPages.Insert(index, page);
        }
    }

    public class XtraTabPage : TabPage
    {
        bool pageVisible = true;
        XtraTabControl owner;

        public XtraTabPage()
        {
            Appearance.PageClient.Changed += (s, e) => ApplyBackColor();
        }

        public PageAppearance Appearance { get; } = new PageAppearance();

        /// <summary>False takes the page's tab out of the control until it is set true again.</summary>
        [DefaultValue(true)]
        public bool PageVisible
        {
            get { return pageVisible; }
            set
            {
                if (pageVisible == value) return;
                pageVisible = value;
                (Parent as XtraTabControl ?? owner)?.SetPageVisible(this, value);
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent is XtraTabControl) owner = (XtraTabControl)Parent;
        }

        /// <summary>The page-client back colour: the page's own, else the control's.</summary>
        internal void ApplyBackColor()
        {
            AppearanceObject client = Appearance.PageClient;
            if (!client.Options.UseBackColor && owner != null) client = owner.AppearancePage.PageClient;
            if (client.Options.UseBackColor && !client.BackColor.IsEmpty) BackColor = client.BackColor;
        }
    }
}

// Stand-in for DevExpress menu items (DevExpress.Utils.Menu): an entry of an editor's context menu
// over a WinForms ToolStripMenuItem.
using System;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem(string caption, EventHandler click)
        {
            Item = new ToolStripMenuItem(caption, null, click);
        }

        internal ToolStripMenuItem Item { get; private set; }

        public bool Visible { get { return Item.Available; } set { Item.Available = value; } }

        public bool Enabled { get { return Item.Enabled; } set { Item.Enabled = value; } }
    }
}

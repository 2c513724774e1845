// Stand-in for the DevExpress grid blending component (DevExpress.XtraGrid.Blending): it made a
// grid's parts translucent over a background image. This grid draws no translucency, so the
// component keeps its settings only.
using System.ComponentModel;

namespace DevExpress.XtraGrid.Blending
{
    public class XtraGridBlending : Component
    {
        public XtraGridBlending() { }

        public XtraGridBlending(IContainer container) : this() { container?.Add(this); }

        public GridControl GridControl { get; set; }

        public bool Enabled { get; set; } = true;
    }
}

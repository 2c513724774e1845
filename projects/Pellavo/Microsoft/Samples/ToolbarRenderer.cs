using System.Windows.Forms;

namespace Microsoft.Samples
{
    /// <summary>
    /// Renders the navigation toolbar flat in the tan colours: square corners and no border, so
    /// the strip blends into the panel it sits on.
    /// </summary>
    public class ToolbarRenderer : ToolStripProfessionalRenderer
    {
        public ToolbarRenderer()
            : base(new TanColorTable())
        {
            RoundedEdges = false;
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            // Drop-down menus keep their frame; the toolbar itself gets none.
            if (e.ToolStrip is ToolStripDropDown)
                base.OnRenderToolStripBorder(e);
        }
    }
}

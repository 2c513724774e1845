// Stand-in for the DevExpress layout view namespace (DevExpress.XtraGrid.Views.Layout): the program
// only names the namespace in a using directive, so the view is here without members.
namespace DevExpress.XtraGrid.Views.Layout
{
    public class LayoutView
    {
    }
}

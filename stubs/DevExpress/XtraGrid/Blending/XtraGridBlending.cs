// Stand-in for the DevExpress grid blending namespace (DevExpress.XtraGrid.Blending): the program
// only names the namespace in a using directive, so the component is here without members.
namespace DevExpress.XtraGrid.Blending
{
    public class XtraGridBlending
    {
    }
}

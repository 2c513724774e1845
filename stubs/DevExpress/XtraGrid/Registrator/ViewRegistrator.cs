// Stand-in for the DevExpress view registration namespace (DevExpress.XtraGrid.Registrator): the
// program only names the namespace in a using directive; grids here make their grid views directly.
namespace DevExpress.XtraGrid.Registrator
{
    public class ViewRegistrator
    {
    }
}

// Stand-in for the DevExpress card view layout namespace (DevExpress.XtraGrid.Views.Card.ViewInfo):
// the program only names the namespace in a using directive, so the layout type is here without
// members.
namespace DevExpress.XtraGrid.Views.Card.ViewInfo
{
    public class CardViewInfo
    {
    }
}

// Stand-in for the DevExpress banded grid view (DevExpress.XtraGrid.Views.BandedGrid): a grid
// view whose column bands are not drawn; its rows and columns are the grid view's.
namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridView : Grid.GridView
    {
        public BandedGridView() { }
    }
}

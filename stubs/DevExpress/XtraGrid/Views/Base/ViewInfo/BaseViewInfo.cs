// Stand-in for the DevExpress view layout base (DevExpress.XtraGrid.Views.Base.ViewInfo): the
// on-screen layout of a view, read from the grid control that shows it.
namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
    public class BaseViewInfo
    {
        public BaseViewInfo(BaseView view) { View = view; }

        public BaseView View { get; private set; }
    }
}

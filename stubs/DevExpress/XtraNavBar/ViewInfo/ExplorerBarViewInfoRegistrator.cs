// Stand-in for the DevExpress navigation bar's view choice (DevExpress.XtraNavBar.ViewInfo): the
// explorer-bar view, the one view the stand-in NavBarControl draws.
namespace DevExpress.XtraNavBar.ViewInfo
{
    public class ExplorerBarViewInfoRegistrator
    {
    }
}
